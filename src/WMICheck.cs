/*
 * Reads two uninstall display names from a remote host's registry through WMI's StdRegProv and
 * passes only when both entries exist. Check asks for credentials with AuthForm and hands them,
 * with the host name, to GetRemotingKeyValue. It then maps the resulting exceptions to result
 * messages and lets the user retry after access is refused. The host name comes from SystemChecks
 * through the CheckProperty-marked HostName; the user name and password come only from the dialog.
 */
using System;
using System.Management; 
using System.Windows.Forms;

namespace UFida.U8.PUB.DetectorTool
{
	public class WMICheck:AbstractCheck 
	{
        /// <summary>
        /// Passed as hDefKey, so every subKeyName is read under the local-machine hive of the
        /// remote host.
        /// </summary>
        private const uint HKEY_LOCAL_MACHINE = 0x80000002;   


        private ConnectionOptions options = null;

        /// <summary>
        /// 主机名
        /// </summary>
        protected string host = string.Empty;
        /// <summary>
        /// 域用户名
        /// </summary>
        protected string userName = string.Empty;
        /// <summary>
        /// 域用户密码
        /// </summary>
        protected string password = string.Empty;

        /// <summary>
        /// 主机名属性
        /// </summary>
        [CheckPropertyAttribute]
        public string HostName
        {
            get { return host; }
            set { host = value; }
        }
        /// <summary>
        /// 域用户名属性
        /// </summary>
        public string UserName
        {
            get { return userName; }
            set { userName = value; }
        }
        /// <summary>
        /// 域用户密码
        /// </summary>
        public string Password
        {
            get { return password; }
            set { password = value; }
        }

        public WMICheck()
        {
            title = "检查U8客户端与服务端版本是否一致";
            checkCategory = Category.Client;
        }

        #region ICheck 成员


        /// <summary>
        /// Runs only when the installed category is exactly Client; Common (7), or Client combined
        /// with another flag, does not match.
        /// </summary>
        public override bool IsToBeDone(Category istalledCategory)
        {
            return (istalledCategory == checkCategory);
        }

        public override void  Check()
		{
			// Starting at false means every exit except the success path below reports a failed
			// check.
			isConform = false;
            AuthForm authForm = new AuthForm();
            while (true)
            {
                // A result other than OK or Cancel keeps the previous credentials, initially
                // empty, and still attempts the read.
                DialogResult result = authForm.ShowDialog();
                if (result == DialogResult.OK)
                {
                    userName = authForm.UserName;
                    password = authForm.Password;
                }
                else if (result == DialogResult.Cancel)
                {
                    resultString = "用户取消了对版本一致性的检查";
                    break;
                }
                try
                {
                    string appver;
                    string appver1;
                    try
                    {
			            // Only the presence of both values decides the outcome; the values read
			            // are never compared. A missing first key ends the loop before the second
			            // key is tried.
			            appver = GetRemotingKeyValue(host, userName, password, @"SOFTWARE\Microsoft\Windows\CurrentVersion\Uninstall\{7998801B-FB44-4D11-8BA7-8616089111F6}", "DisplayName");
                    }
                    catch (KeyNotExistException)
                    {
                        resultString = "应用服务器没有安装U870";
                        break;
                    }
                    try
                    {
                        appver1 = GetRemotingKeyValue(host, userName, password, @"SoftWare\Microsoft\Windows\CurrentVersion\Uninstall\{78AD4430-4258-439C-8E1D-7525E7A3888A}", "DisplayName");
                    }
                    catch (KeyNotExistException)
                    {
                        resultString = "应用服务器没有安装U870SP1";
                        break;
                    }
                    isConform = true;

                    if (isConform)
                    {
                        resultString = "版本一致为U870+SP1";
                    }
                }
                catch (ImpersonationLevelException)
                {
                    // This is the only path that loops: Retry reopens the credential dialog, while
                    // Cancel falls to the final break and leaves resultString as it was.
                    if (MessageBox.Show("访问被拒绝，是否重试?", "", MessageBoxButtons.RetryCancel) == DialogResult.Retry)
                    {
                        continue;
                    }
                }
                catch (KeyNotExistException)
                {
                    log.Error("");
                }
                catch (Exception ex)
                {
                    log.Error(ex.Message);
                    // Any other failure, such as a connection error from scope.Connect or an
                    // unmapped return code, ends the check with the message as its result.
                    resultString = "出现异常:" + ex.Message;
                }
                break;
            }
            authForm.Dispose();
		}
        #endregion

		/// <param name="remotinghost">应用服务器主机IP地址</param>
		/// <param name="user">用户名</param>
		/// <param name="pwd">密码</param>
		/// <param name="subKeyName">键的变量名</param>
		/// <param name="valueName">主键名</param>
		/// <returns></returns>
        internal string GetRemotingKeyValue(string remotinghost, string user, string pwd, string subKeyName, string valueName)
        {
            // Each call builds fresh options from the given credentials, connects to root\default
            // on the host and calls StdRegProv.GetStringValue. A return code of 0 yields the
            // string, 1346 becomes ImpersonationLevelException, 2 becomes KeyNotExistException,
            // and any other code becomes an ApplicationException carrying the number.
            try
            {
                //用options一次性指定权限，用法如下
                options = new ConnectionOptions();

                //assemble connection string, username, password, authentication, imporsonation, privileges
                //通过options设置连接参数

                string strStd = @"\\" + remotinghost + @"\root\default";
                options.Authentication = AuthenticationLevel.Default;
                options.Impersonation = ImpersonationLevel.Impersonate;
                options.EnablePrivileges = true;
                options.Locale = "MS_409";
                options.Username = user;
                options.Password = pwd;

                ManagementScope scope = new ManagementScope(strStd, options);
                scope.Connect();//建立连接
                //调用默认的远程调用方法
                ManagementClass cls = new ManagementClass(scope, new ManagementPath("StdRegProv"), new ObjectGetOptions(scope.Options.Context));//参数已定义，不可随便改动
                ManagementBaseObject inparam = cls.GetMethodParameters("GetStringValue");
                inparam["hDefKey"] = HKEY_LOCAL_MACHINE;//注册表信息已定义，不可改变
                inparam["sSubKeyName"] = subKeyName;
                inparam["sValueName"] = valueName;

                // The provider reports failure through returnValue instead of throwing, so the
                // code is checked before sValue is read.
                ManagementBaseObject outparams = cls.InvokeMethod("GetStringValue", inparam, null);
                uint uintRet = (uint)(outparams.Properties["returnValue"].Value);
                log.Debug("Get string value result is : " + uintRet);
                if (uintRet == 0)
                {
                    return outparams.Properties["sValue"].Value.ToString();
                }
                else if (uintRet == 1346)
                {
                    log.Error("ImpersonationLevelException");
                    throw new ImpersonationLevelException();
                }
                else if (uintRet == 2)
                {
                    log.Error("KeyNotExistException");
                    throw new KeyNotExistException();
                }
                else
                {
                    throw new ApplicationException(uintRet.ToString());
                }
            
              }
            catch (ImpersonationLevelException )
            {
                // Both mapped exceptions were already logged before being thrown, so they pass
                // through unchanged; only other exceptions are logged here with full details.
                throw;
            }
            catch (KeyNotExistException)
            {
                throw;
            }
            catch (Exception e)
            {
                log.Error(e);
                throw;
            }
        }


	}
}
