/*
 * A fixed-size dialog asks for a user name and password, and the caller reads them through
 * UserName and Password after it closes with OK. Its tip text says the credentials are the
 * administrator password on the application server, used to compare installed versions. Cancel
 * closes the dialog both through its DialogResult and through Close().
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace UFida.U8.PUB.DetectorTool
{
	/// <summary>
	/// Summary description for AuthForm.
	/// </summary>
	public class AuthForm : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.TextBox userNameTB;
		private System.Windows.Forms.Button confBT;
		private System.Windows.Forms.TextBox pwdTB;
		private System.Windows.Forms.Button cancleBT;
		private System.Windows.Forms.Panel panel1;
		private System.Windows.Forms.Label TipLabel;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		public AuthForm()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
		}

		private void cancleBT_Click(object sender, System.EventArgs e)
		{
			Close();
		}

		/// <summary>
		/// Warns about an empty user name or password and keeps the dialog open. Otherwise it
		/// closes the dialog with OK.
		/// </summary>
		private void confBT_Click(object sender, System.EventArgs e)
		{
			// Only empty text is rejected; whitespace-only input is accepted. While a field is
			// empty, DialogResult stays unset and the dialog stays open.
			if(userNameTB.Text =="" || pwdTB.Text == "")
				MessageBox.Show("请输入用户名和密码","提示",MessageBoxButtons.OK,MessageBoxIcon.Warning); 
			else
				DialogResult = DialogResult.OK;
		}

		public string UserName
		{
			get
			{
				return userNameTB.Text;
			}
		}

		public string Password
		{
			get
			{
				// Returns the raw text as typed; the '*' PasswordChar only masks the display.
				return pwdTB.Text;
			}
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Components are released only during explicit disposal, not during finalization.
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AuthForm));
		
			this.label1 = new System.Windows.Forms.Label();
			this.label2 = new System.Windows.Forms.Label();
			this.userNameTB = new System.Windows.Forms.TextBox();
			this.confBT = new System.Windows.Forms.Button();
			this.pwdTB = new System.Windows.Forms.TextBox();
			this.cancleBT = new System.Windows.Forms.Button();
			this.panel1 = new System.Windows.Forms.Panel();
			this.TipLabel = new System.Windows.Forms.Label();
			this.panel1.SuspendLayout();
			this.SuspendLayout();
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Location = new System.Drawing.Point(56, 69);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(46, 13);
			this.label1.TabIndex = 0;
			this.label1.Text = "用户名:";
			// 
			// label2
			// 
			this.label2.AutoSize = true;
			this.label2.Location = new System.Drawing.Point(56, 111);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(34, 13);
			this.label2.TabIndex = 1;
			this.label2.Text = "密码:";
			// 
			// userNameTB
			// 
			this.userNameTB.Location = new System.Drawing.Point(136, 69);
			this.userNameTB.Name = "userNameTB";
			this.userNameTB.Size = new System.Drawing.Size(120, 20);
			this.userNameTB.TabIndex = 1;
			// 
			// confBT
			// 
			this.confBT.Location = new System.Drawing.Point(51, 149);
			this.confBT.Name = "confBT";
			this.confBT.Size = new System.Drawing.Size(67, 25);
			this.confBT.TabIndex = 3;
			this.confBT.Text = "确定";
			this.confBT.UseVisualStyleBackColor = true;
			this.confBT.Click += new System.EventHandler(this.confBT_Click);
			// 
			// pwdTB
			// 
			this.pwdTB.Location = new System.Drawing.Point(136, 111);
			this.pwdTB.Name = "pwdTB";
			this.pwdTB.PasswordChar = '*';
			this.pwdTB.Size = new System.Drawing.Size(119, 20);
			this.pwdTB.TabIndex = 2;
			// 
			// cancleBT
			// 
			this.cancleBT.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.cancleBT.Location = new System.Drawing.Point(189, 149);
			this.cancleBT.Name = "cancleBT";
			this.cancleBT.Size = new System.Drawing.Size(67, 25);
			this.cancleBT.TabIndex = 4;
			this.cancleBT.Text = "取消";
			this.cancleBT.UseVisualStyleBackColor = true;
			this.cancleBT.Click += new System.EventHandler(this.cancleBT_Click);
			// 
			// panel1
			// 
			this.panel1.Controls.Add(this.TipLabel);
			this.panel1.Controls.Add(this.cancleBT);
			this.panel1.Controls.Add(this.pwdTB);
			this.panel1.Controls.Add(this.confBT);
			this.panel1.Controls.Add(this.userNameTB);
			this.panel1.Controls.Add(this.label2);
			this.panel1.Controls.Add(this.label1);
			this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panel1.Location = new System.Drawing.Point(0, 0);
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size(315, 193);
			this.panel1.TabIndex = 0;
			// 
			// TipLabel
			// 
			this.TipLabel.Location = new System.Drawing.Point(36, 22);
			this.TipLabel.Name = "TipLabel";
			this.TipLabel.Size = new System.Drawing.Size(253, 33);
			this.TipLabel.TabIndex = 4;
			this.TipLabel.Text = "为了验证客户端与应用服务器的安装版本是否一致，需要您输入应用服务器上的管理员密码";
			// 
			// AuthForm
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = System.Drawing.SystemColors.ButtonHighlight;
			this.ClientSize = new System.Drawing.Size(315, 193);
			this.Controls.Add(this.panel1);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.Name = "AuthForm";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "用户信息";
			this.panel1.ResumeLayout(false);
			this.panel1.PerformLayout();
			this.ResumeLayout(false);
		}
		#endregion
	}
}
