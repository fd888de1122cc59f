/*
 * COM-visible interface with a fixed GUID, exposing one Show method that returns an int.
 */
using System;
using System.Runtime.InteropServices;
using System.Windows.Forms;
namespace UFida.U8.PUB.DetectorTool
{
	#region STA
	[ComVisible(true)]
	[Guid("D7DB3714-D2C7-4415-A0A2-5AC1DCCDA36E")]
	public interface IMainForm
	{
		int Show();
	}
	#endregion
}
