using System.Net.Sockets;
using log4net;

namespace UFida.U8.PUB.DetectorTool
{
	/// <summary>
	/// Base for every check: subclasses fill the protected fields in their constructor and in
	/// Check, and callers read them back through the read-only properties.
	/// </summary>
	public abstract class AbstractCheck: ICheck
	{
		protected Category checkCategory;  

		/// <summary>
		/// 检验标题
		/// </summary>
		public string Title 
		{
			get
			{
				return title;
			}
		}

		/// <summary>
		/// 检验的说明
		/// </summary>
		public string Detial
		{
			get
			{
				return detial;
			}
		}
		/// <summary>
		/// casue of checkResult,descript it for user
		/// </summary>
		public string ResultString
		{
			get
			{
				return resultString;
			}
		}

		/// <summary>
		/// surpose to exist,but exist
		/// </summary>
		public bool IsInstalled
		{
			get
			{
				return isInstalled;
			}
		}
        /// <summary>
        /// Need to check on which component
        /// </summary>
		public Category CheckCategory
		{
			get
			{
				return checkCategory;
			}
		}
		/// <summary>
		/// whether conform to requireMent
		/// </summary>
		public bool IsConform
		{
			get
			{
				return isConform;
			}
		}
		/// <summary>
		/// How to resolve check Error
		/// </summary>
		public string TodoString
		{
			get
			{
				return todoString;
			}
		}


		/// <summary>
		/// the message need to notice to customer
		/// </summary>
		public string WarningString
		{
			get
			{
				return warningString;
			}
		}
		/// <summary>
		/// All result fields start empty or false, so a check that never runs reports as not
		/// conforming.
		/// </summary>
		protected string warningString = string.Empty;
		protected string todoString = string.Empty;
		protected bool isConform = false;
		protected bool isInstalled = false;
		protected string resultString = string.Empty;
		protected string detial = string.Empty;
		protected string title = string.Empty;
		protected static ILog log = LogManager.GetLogger(typeof(AbstractCheck));
		/// <summary>
		/// Default constructor
		/// </summary>
		protected AbstractCheck()
		{
			
		}
		#region ICheck 成员

		public abstract void Check();

		#endregion

		#region ICheck 成员

		/// <summary>
		/// True when the check's category shares at least one flag with the installed one. For
		/// example, Client|AppSrv against AppSrv runs, and AppSrv against Client is skipped.
		/// </summary>
		public virtual bool IsToBeDone(Category istalledCategory)
		{
			return(!((checkCategory&istalledCategory)==Category.None));
		}

		#endregion
	}
}
