/*
 * Merges two database sub-checks into one DataSrv check that passes when either sub-check passes
 * and reports on whichever is installed.
 */
namespace UFida.U8.PUB.DetectorTool
{
    public class SQLCheck:AbstractCheck 
    {
        private SQL2000Check check2000 = new SQL2000Check();
        private SQL2005Check check2005 = new SQL2005Check();
		public SQLCheck()
		{
			title = "数据库";
			checkCategory = Category.DataSrv;
 		}
        #region ICheck 成员
        /// <summary>
        /// Both sub-checks run before any result is read, and isConform ORs their IsConform values
        /// regardless of installation. The four branches cover every install combination: if
        /// exactly one is installed, its own strings are used; if none is, a fixed message is shown
        /// and both suggestions are joined by 或; if both are, the results are joined by "; ".
        /// </summary>
        public override void Check()
		{
            check2000.Check();
            check2005.Check();
            isConform = check2000.IsConform || check2005.IsConform ;
            if (check2000.IsInstalled && !check2005.IsInstalled)
            {
                resultString = check2000.ResultString;
                todoString = check2000.TodoString;
            }
            else if (!check2000.IsInstalled && check2005.IsInstalled)
            {
                resultString = check2005.ResultString;
                todoString = check2005.TodoString;
            }
            else if (!check2000.IsInstalled && !check2005.IsInstalled)
            {
                resultString = "没有安装数据库";
                todoString = check2000.TodoString + "或" + check2005.TodoString;
            }
            else if (check2000.IsInstalled && check2005.IsInstalled)
            {
                resultString = check2000.ResultString + "; "+ check2005.ResultString;
                todoString = check2000.TodoString + "或" + check2005.TodoString;
            }
 		}

        #endregion
    }
}
