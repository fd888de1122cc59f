namespace UFida.U8.PUB.DetectorTool
{
	partial class MainForm
	{
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Windows Form Designer generated code

		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.picTitle = new System.Windows.Forms.PictureBox();
			this.lblVersion = new System.Windows.Forms.Label();
			this.lblHostName = new System.Windows.Forms.Label();
			this.txtHostName = new System.Windows.Forms.TextBox();
			this.lblAuthHostname = new System.Windows.Forms.Label();
			this.txtAuthHostname = new System.Windows.Forms.TextBox();
			this.lblPop3Hostname = new System.Windows.Forms.Label();
			this.txtPop3Hostname = new System.Windows.Forms.TextBox();
			this.lblSMTPHostname = new System.Windows.Forms.Label();
			this.txtSMTPHostname = new System.Windows.Forms.TextBox();
			this.lblFSHostname = new System.Windows.Forms.Label();
			this.txtFSHostname = new System.Windows.Forms.TextBox();
			this.btnStart = new System.Windows.Forms.Button();
			this.lvChecks = new System.Windows.Forms.ListView();
			this.colTitle = new System.Windows.Forms.ColumnHeader();
			this.colResult = new System.Windows.Forms.ColumnHeader();
			this.imageList = new System.Windows.Forms.ImageList(this.components);
			this.txtReport = new System.Windows.Forms.TextBox();
			((System.ComponentModel.ISupportInitialize)(this.picTitle)).BeginInit();
			this.SuspendLayout();
			// 
			// picTitle
			// 
			this.picTitle.Dock = System.Windows.Forms.DockStyle.Top;
			this.picTitle.Name = "picTitle";
			this.picTitle.Size = new System.Drawing.Size(560, 60);
			this.picTitle.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
			this.picTitle.TabStop = false;
			// 
			// lblVersion
			// 
			this.lblVersion.Location = new System.Drawing.Point(12, 68);
			this.lblVersion.Name = "lblVersion";
			this.lblVersion.Size = new System.Drawing.Size(536, 20);
			// 
			// lblHostName
			// 
			this.lblHostName.Location = new System.Drawing.Point(12, 98);
			this.lblHostName.Name = "lblHostName";
			this.lblHostName.Size = new System.Drawing.Size(90, 20);
			this.lblHostName.Text = "服务器:";
			// 
			// txtHostName
			// 
			this.txtHostName.Location = new System.Drawing.Point(110, 95);
			this.txtHostName.Name = "txtHostName";
			this.txtHostName.Size = new System.Drawing.Size(200, 20);
			this.txtHostName.TabIndex = 0;
			// 
			// lblAuthHostname
			// 
			this.lblAuthHostname.Location = new System.Drawing.Point(12, 125);
			this.lblAuthHostname.Name = "lblAuthHostname";
			this.lblAuthHostname.Size = new System.Drawing.Size(90, 20);
			this.lblAuthHostname.Text = "加密服务器:";
			// 
			// txtAuthHostname
			// 
			this.txtAuthHostname.Location = new System.Drawing.Point(110, 122);
			this.txtAuthHostname.Name = "txtAuthHostname";
			this.txtAuthHostname.Size = new System.Drawing.Size(200, 20);
			this.txtAuthHostname.TabIndex = 1;
			// 
			// lblPop3Hostname
			// 
			this.lblPop3Hostname.Location = new System.Drawing.Point(12, 152);
			this.lblPop3Hostname.Name = "lblPop3Hostname";
			this.lblPop3Hostname.Size = new System.Drawing.Size(90, 20);
			this.lblPop3Hostname.Text = "POP3服务器:";
			// 
			// txtPop3Hostname
			// 
			this.txtPop3Hostname.Location = new System.Drawing.Point(110, 149);
			this.txtPop3Hostname.Name = "txtPop3Hostname";
			this.txtPop3Hostname.Size = new System.Drawing.Size(200, 20);
			this.txtPop3Hostname.TabIndex = 2;
			// 
			// lblSMTPHostname
			// 
			this.lblSMTPHostname.Location = new System.Drawing.Point(12, 179);
			this.lblSMTPHostname.Name = "lblSMTPHostname";
			this.lblSMTPHostname.Size = new System.Drawing.Size(90, 20);
			this.lblSMTPHostname.Text = "SMTP服务器:";
			// 
			// txtSMTPHostname
			// 
			this.txtSMTPHostname.Location = new System.Drawing.Point(110, 176);
			this.txtSMTPHostname.Name = "txtSMTPHostname";
			this.txtSMTPHostname.Size = new System.Drawing.Size(200, 20);
			this.txtSMTPHostname.TabIndex = 3;
			// 
			// lblFSHostname
			// 
			this.lblFSHostname.Location = new System.Drawing.Point(12, 206);
			this.lblFSHostname.Name = "lblFSHostname";
			this.lblFSHostname.Size = new System.Drawing.Size(90, 20);
			this.lblFSHostname.Text = "文件服务器:";
			// 
			// txtFSHostname
			// 
			this.txtFSHostname.Location = new System.Drawing.Point(110, 203);
			this.txtFSHostname.Name = "txtFSHostname";
			this.txtFSHostname.Size = new System.Drawing.Size(200, 20);
			this.txtFSHostname.TabIndex = 4;
			// 
			// btnStart
			// 
			this.btnStart.Location = new System.Drawing.Point(330, 95);
			this.btnStart.Name = "btnStart";
			this.btnStart.Size = new System.Drawing.Size(100, 25);
			this.btnStart.TabIndex = 5;
			this.btnStart.Text = "开始检测";
			this.btnStart.Click += new System.EventHandler(this.btnStart_Click);
			// 
			// lvChecks
			// 
			this.lvChecks.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] { this.colTitle, this.colResult });
			this.lvChecks.FullRowSelect = true;
			this.lvChecks.Location = new System.Drawing.Point(12, 232);
			this.lvChecks.Name = "lvChecks";
			this.lvChecks.Size = new System.Drawing.Size(536, 170);
			this.lvChecks.SmallImageList = this.imageList;
			this.lvChecks.TabIndex = 6;
			this.lvChecks.View = System.Windows.Forms.View.Details;
			// 
			// colTitle
			// 
			this.colTitle.Text = "检测项目";
			this.colTitle.Width = 200;
			// 
			// colResult
			// 
			this.colResult.Text = "检测结果";
			this.colResult.Width = 320;
			// 
			// txtReport
			// 
			this.txtReport.Location = new System.Drawing.Point(12, 410);
			this.txtReport.Multiline = true;
			this.txtReport.Name = "txtReport";
			this.txtReport.ReadOnly = true;
			this.txtReport.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
			this.txtReport.Size = new System.Drawing.Size(536, 140);
			this.txtReport.TabIndex = 7;
			// 
			// MainForm
			// 
			this.ClientSize = new System.Drawing.Size(560, 562);
			this.Controls.Add(this.picTitle);
			this.Controls.Add(this.lblVersion);
			this.Controls.Add(this.lblHostName);
			this.Controls.Add(this.txtHostName);
			this.Controls.Add(this.lblAuthHostname);
			this.Controls.Add(this.txtAuthHostname);
			this.Controls.Add(this.lblPop3Hostname);
			this.Controls.Add(this.txtPop3Hostname);
			this.Controls.Add(this.lblSMTPHostname);
			this.Controls.Add(this.txtSMTPHostname);
			this.Controls.Add(this.lblFSHostname);
			this.Controls.Add(this.txtFSHostname);
			this.Controls.Add(this.btnStart);
			this.Controls.Add(this.lvChecks);
			this.Controls.Add(this.txtReport);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.MaximizeBox = false;
			this.Name = "MainForm";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "环境检测工具";
			this.Load += new System.EventHandler(this.MainForm_Load);
			((System.ComponentModel.ISupportInitialize)(this.picTitle)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		#endregion

		private System.Windows.Forms.PictureBox picTitle;
		private System.Windows.Forms.Label lblVersion;
		private System.Windows.Forms.Label lblHostName;
		private System.Windows.Forms.TextBox txtHostName;
		private System.Windows.Forms.Label lblAuthHostname;
		private System.Windows.Forms.TextBox txtAuthHostname;
		private System.Windows.Forms.Label lblPop3Hostname;
		private System.Windows.Forms.TextBox txtPop3Hostname;
		private System.Windows.Forms.Label lblSMTPHostname;
		private System.Windows.Forms.TextBox txtSMTPHostname;
		private System.Windows.Forms.Label lblFSHostname;
		private System.Windows.Forms.TextBox txtFSHostname;
		private System.Windows.Forms.Button btnStart;
		private System.Windows.Forms.ListView lvChecks;
		private System.Windows.Forms.ColumnHeader colTitle;
		private System.Windows.Forms.ColumnHeader colResult;
		private System.Windows.Forms.ImageList imageList;
		private System.Windows.Forms.TextBox txtReport;
	}
}
