/*
 * Checks that the file server accepts TCP connections on port 80, using the connection test
 * inherited from TCPPortCheck and reporting the outcome in the shared result fields. A missing
 * server name fails the check without any connection attempt.
 */
namespace UFida.U8.PUB.DetectorTool
{
    class FileServerCheck : TCPPortCheck
    {
        private string fsHostName = string.Empty;
        [CheckProperty]
        public string FSHostname
        {
            get
            {
                return fsHostName;
            }
            set 
            {
                this.fsHostName = value;
                // Kept in step with the base class host field so both hold the same server name.
                base.host = value;
            }
        }

        public FileServerCheck()
        {
            this.title = "文件服务";
            port = 80;
            this.checkCategory = Category.AppSrv;
        }

        public override void Check()
        {

            if (this.fsHostName == null || this.fsHostName == string.Empty)
            {
                this.isConform = false;
                this.resultString = "没有指定文件服务器";
                this.todoString = "如果需要检测文件服务，请指明文件服务器";
            }
            else
            {

                // The inherited overload's result becomes the pass or fail state, and the message
                // below is chosen from it.
                this.isConform = Check(this.fsHostName, this.port);

                if (this.isConform)
                {
                    this.resultString = "连接成功";

                }
                else
                {

                    this.resultString = string.Format("端口{0}连接失败", this.port);
                }
            }
        }
    }
}
