using System;
using System.Collections.Generic;

using System.Reflection;

using System.Windows.Forms;
using log4net;
namespace UFida.U8.PUB.DetectorTool
{
    /// <summary>
    /// 检查总管理类
    /// </summary>
    public class SystemChecks
    {
        /// <summary>
        /// 检查列表
        /// </summary>
        private List<ICheck> checkList = new List<ICheck>();
        /// <summary>
        /// 检查项目list
        /// </summary>
        private List<ICheck> todoList = new List<ICheck>();
        /// <summary>
        /// 已安装的模块
        /// </summary>
        private Category installedCategory;

        /// <summary>
        /// 日志对象
        /// </summary>
        private static ILog log = LogManager.GetLogger(typeof(SystemChecks));

        /// <summary>
        /// 主机名称
        /// </summary>
        private string hostName = "localhost";
        /// <summary>
        /// 应用服务器主机名称
        /// </summary>
        private string appSrvHostName = string.Empty;
       /// <summary>
        /// 认证服务器主机名称
       /// </summary>
        private string authHostName = string.Empty;

        /// <summary>
        /// POP3服务器主机名称
        /// </summary>
        private string pop3HostName = string.Empty;

        /// <summary>
        /// SMTP服务器主机名称
        /// </summary>
        private string smtpHostName = string.Empty;

        /// <summary>
        /// 服务器主机名
        /// </summary>
        public string HostName
        {
            get { return hostName; }
            set { hostName = value; }
        }
        /// <summary>
       /// 应用服务器主机名
        /// </summary>
        public string AppSrvHostName
        {
            get { return appSrvHostName; }
            set { appSrvHostName = value; }
        }
        /// <summary>
        /// 认证服务器主机名
        /// </summary>
        public string AuthHostname
        {
            get { return authHostName; }
            set { authHostName = value; }
        }

        /// <summary>
        ///Pop3服务器主机名
        /// </summary>
        public string Pop3Hostname
        {
            get { return pop3HostName; }
            set { pop3HostName = value; }
        }

        /// <summary>
        /// SMTP服务器主机名
        /// </summary>
        public string SMTPHostname
        {
            get { return smtpHostName; }
            set { smtpHostName = value; }
        }
        /// <summary>
        /// 文件服务器主机名
        /// </summary>
        private string fsHostName = string.Empty;
        /// <summary>
        /// 设置文件服務器的虛擬名
        /// </summary>
        public string FSHostname
        {
            get { return fsHostName; }
            set { fsHostName = value; }
        }
        /// <summary>
        /// The order of these additions is the order in which checks run and appear in the report.
        /// </summary>
        public SystemChecks()
		{
			checkList.Add(new WMICheck());
			checkList.Add(new IISPortCheck());
			checkList.Add(new RemotingCheck());
			checkList.Add(new ReportServiceCheck("报表", 9023));
            checkList.Add(new AuthServerCheck());
            checkList.Add(new Pop3Check());
            checkList.Add(new FileServerCheck());
            checkList.Add(new SMTPCheck());
            checkList.Add(new ADSICheck());
            checkList.Add(new AVCheck());
            checkList.Add(new AclCheck());
            checkList.Add(new DNSCheck());
            checkList.Add(new FilesRegistCheck());
            checkList.Add(new SQLCheck());
		}
		/// <summary>
		/// 设置已安装的模块
		/// </summary>
		/// <param name="category"></param>
        public void SetInstalledCateCategory(Category category)
		{
			// Until this is called, installedCategory keeps its default of 0 (Category.None), and
			// every IsToBeDone receives that value.
			installedCategory = category;
		}
		/// <summary>
		/// 获得需要检查的项目列表
		/// </summary>
		/// <returns></returns>
        public List<ICheck> GetTodoList()
		{
			// Clearing first lets this run again after the category changes. The returned list is
			// the same instance CheckAll walks, so a caller that edits it changes what runs.
			todoList.Clear();
			foreach (ICheck check in checkList)
			{
				// For WMICheck this is true only when the category is exactly Client; Common (7)
				// skips it.
				if (check.IsToBeDone(installedCategory))
				{
					todoList.Add(check);
                    //使用参数名相同的属性给检测项赋值
                    UnsingSameNamePorperytAssignParamsWithCustomAttribute(check);
				}
			}
			return todoList;
		}

        /// <summary>
        /// 从带有检测项属性的属性里里获取参数在本类中取出并赋值给check
        /// </summary>
        /// <param name="check">检测项</param>
        private void UnsingSameNamePorperytAssignParamsWithCustomAttribute(ICheck check)
        {
            Type type = check.GetType();
            PropertyInfo[] propertyInfos = type.GetProperties(BindingFlags.Instance
                        | BindingFlags.Public);

            for (int i = 0; i < propertyInfos.Length; i++)
            {
                PropertyInfo propertyInfo = propertyInfos[i];
                // Only public instance properties marked with CheckPropertyAttribute are filled,
                // each matched by exact, case-sensitive name to a public property here. For
                // WMICheck, HostName receives this class's HostName, "localhost" by default, while
                // UserName and Password carry no attribute and are left alone.
                if (Attribute.GetCustomAttribute(propertyInfo, typeof(CheckPropertyAttribute)) != null)
                {
                    PropertyInfo property = this.GetType().GetProperty(propertyInfo.Name);
                    if (property != null)
                    {
                        object value = property.GetGetMethod().Invoke(this, null);

                        // Unset host names here are string.Empty rather than null, so they are
                        // still copied and overwrite the check's value.
                        if (value != null)
                        {
                            try
                            {
                                // A failing set, including a marked property with no public
                                // setter, is logged, and the remaining properties are still
                                // processed.
                                propertyInfo.GetSetMethod().Invoke(check, new object[] { value });
                            }
                            catch (Exception ex)
                            {
                                SystemChecks.log.Error(ex.Message);
                            }
                        }
                    }
                }
            }
        }

		/// <summary>
		/// 獲得報表內容
		/// </summary>
		/// <returns></returns>
		public string GetReportText()
		{
			string result = string.Empty;
			// A failing check adds "Title\r\n\t检测结果:R\t建议:T\r\n"; a passing one omits the tab and
			// 建议 part.
			foreach (ICheck check in todoList)
			{
                string strResult = check.Title + "\r\n";
                strResult += "\t检测结果:" + check.ResultString;
                if (!check.IsConform)
                {
                    strResult += "\t建议:" + check.TodoString;
                }
                result += strResult + "\r\n";
			}
			return result;
		}

        /// <summary>
        /// 检查完成后的事件
        /// </summary>
        public event CheckCompleteEventDeleagte CheckCompleteEvent;

        /// <summary>
        /// 进行检查的主体程序
        /// </summary>
        public void CheckAll()
        {
            foreach (ICheck check in todoList)
            {
                // An exception from one check is logged and does not stop the loop, and the event
                // is still raised for that check with whatever results it set before failing.
                try
                {
                    check.Check();//程序主要用来检测todolist
                }
                catch (Exception ex)
                {
                    log.Error(ex.Message);
                    log.Debug(ex.StackTrace);                  
                }

                if (CheckCompleteEvent != null)
                {
                    // The check itself is the sender, so a handler can read its Title and
                    // ResultString.
                    CheckCompleteEvent(check, EventArgs.Empty);
                }                
            }
        }

	}//end class
}
