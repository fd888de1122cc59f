/*
 * Holds five independent install flags: app server, database server, client, product body and
 * patch. Each is a plain read/write property with no validation or derived logic.
 */
namespace UFida.U8.PUB.DetectorTool
{
    public class U8ProdCheck
    {
        /// <summary>
        /// 是否已经安装应用服务器
        /// </summary>
        private bool isExAppServ;
        /// <summary>
        /// 是否已经安装数据库服务器
        /// </summary>
        private bool isExDBServ;
        /// <summary>
        /// 是否已经安装客户端
        /// </summary>
        private bool isExClient;
        /// <summary>
        /// 是否已安装产品主体
        /// </summary>
        private bool isSetProd;
        /// <summary>
        /// 是否已安装补丁
        /// </summary>
        private bool isSetPatch;

        /// <summary>
        /// Setting one flag never changes another, so a caller that needs them consistent must set
        /// each one itself.
        /// </summary>
        public bool IsSetProd
        {
            get { return isSetProd; }
            set { isSetProd = value; }
        }

        public bool IsSetPatch
        {
            get { return isSetPatch; }
            set { isSetPatch = value; }
        }

        public bool IsExAppServ
        {
            get { return isExAppServ; }
            set { isExAppServ = value; }
        }

        public bool IsExDBServ
        {
            get { return isExDBServ; }
            set { isExDBServ = value; }
        }

        public bool IsExClient
        {
            get { return isExClient; }
            set { isExClient = value; }
        }

    }
}
