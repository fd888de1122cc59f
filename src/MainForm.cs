using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace UFida.U8.PUB.DetectorTool
{
	/// <summary>
	/// The window a host opens through IMainForm: it picks the checks that suit the installed
	/// roles, runs them and reports.
	/// </summary>
	[ComVisible(true)]
	[Guid("0CFA0A4F-938C-4B01-BD0A-2C73EE36ABDF")]
	[ClassInterface(ClassInterfaceType.None)]
	public partial class MainForm : Form, IMainForm
	{
		private SystemChecks systemChecks = new SystemChecks();
		private List<ICheck> todoList = new List<ICheck>();

		public MainForm()
		{
			InitializeComponent();
			picTitle.Image = Properties.Resources.title;
			imageList.Images.Add("ask", Properties.Resources.ask);
			imageList.Images.Add("right", Properties.Resources.right);
			imageList.Images.Add("wrong", Properties.Resources.wrong);
			// Subscribed once here, so repeated Start clicks don't stack handlers.
			systemChecks.CheckCompleteEvent += new CheckCompleteEventDeleagte(systemChecks_CheckCompleteEvent);
		}

		/// <summary>
		/// Shows the window modally and returns its DialogResult.
		/// </summary>
		int IMainForm.Show()
		{
			return (int)ShowDialog();
		}

		private void MainForm_Load(object sender, EventArgs e)
		{
			U8Version version = U8Version.GetCurrentInstalledVersion();
			U8ProdCheck prodCheck = new U8ProdCheck();
			prodCheck.IsSetProd = version != null;
			if (prodCheck.IsSetProd)
			{
				prodCheck.IsSetPatch = version.IsPatchVersion;
				prodCheck.IsExClient = version.IsClient;
				prodCheck.IsExAppServ = version.IsAppserver;
				prodCheck.IsExDBServ = version.IsDbServer;
				lblVersion.Text = string.Format("已安装版本：{0} {1}", version.Name, version.Patchname);
			}
			else
			{
				lblVersion.Text = "没有安装U8";
			}

			// Each role flag that is set adds to the mask: a client plus an application server
			// gives Client | AppSrv.
			Category category = Category.None;
			if (prodCheck.IsExClient)
			{
				category |= Category.Client;
			}
			if (prodCheck.IsExAppServ)
			{
				category |= Category.AppSrv;
			}
			if (prodCheck.IsExDBServ)
			{
				category |= Category.DataSrv;
			}
			systemChecks.SetInstalledCateCategory(category);
			txtHostName.Text = systemChecks.HostName;
		}

		private void btnStart_Click(object sender, EventArgs e)
		{
			systemChecks.HostName = txtHostName.Text;
			systemChecks.AuthHostname = txtAuthHostname.Text;
			systemChecks.Pop3Hostname = txtPop3Hostname.Text;
			systemChecks.SMTPHostname = txtSMTPHostname.Text;
			systemChecks.FSHostname = txtFSHostname.Text;

			todoList = systemChecks.GetTodoList();
			lvChecks.Items.Clear();
			txtReport.Clear();
			foreach (ICheck check in todoList)
			{
				lvChecks.Items.Add(new ListViewItem(new string[] { check.Title, string.Empty }, "ask"));
			}

			using (FormAutoClose formAutoClose = new FormAutoClose())
			{
				// Shown before CheckAll, so the checks start only after that window closes.
				formAutoClose.ShowDialog(this);
			}
			systemChecks.CheckAll();
			txtReport.Text = systemChecks.GetReportText();
		}

		/// <summary>
		/// Marks the finished check's row right or wrong and shows its result.
		/// </summary>
		private void systemChecks_CheckCompleteEvent(object sender, EventArgs e)
		{
			ICheck check = (ICheck)sender;
			// IndexOf relies on the sender being the same object that GetTodoList returned for
			// this run.
			ListViewItem item = lvChecks.Items[todoList.IndexOf(check)];
			item.ImageKey = check.IsConform ? "right" : "wrong";
			item.SubItems[1].Text = check.ResultString;
			// Repaints now, because the checks run on the UI thread and the list would otherwise
			// refresh only after all of them finish.
			lvChecks.Update();
		}
	}
}
