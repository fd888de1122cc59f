using System;
using UFida.U8.PUB.DetectorTool;

namespace DetectorHost
{
	/// <summary>
	/// Does what the COM host does: creates the window through IMainForm and shows it.
	/// </summary>
	internal static class Program
	{
		[STAThread]
		private static int Main()
		{
			IMainForm mainForm = new MainForm();
			return mainForm.Show();
		}
	}
}
