using System;

namespace UFida.U8.PUB.DetectorTool
{
    public delegate void CheckCompleteEventDeleagte(object sender, EventArgs e);

    /// <summary>
    /// Values are powers of two so roles can be combined. Common is 1 + 2 + 4 = 7.
    /// </summary>
    public enum Category
    {
        /// <summary>
        /// 未知
        /// </summary>
        None = 0,
        /// <summary>
        /// 客户端
        /// </summary>
        Client = 1,
        /// <summary>
        /// 应用服务器
        /// </summary>
        AppSrv = 2,
        /// <summary>
        /// 数据库服务器
        /// </summary>
        DataSrv = 4,
        /// <summary>
        /// 全部
        /// </summary>
        Common = Client + AppSrv + DataSrv,
    }

	public interface ICheck
	{
		/// <summary>
		/// 检测标题
		/// </summary>
		string Title
		{
			get ;
		}

		/// <summary>
		/// 检测详细描述
		/// </summary>
		string Detial
		{
			get;
		}

		/// <summary>
		/// 检测结果
		/// </summary>
		string ResultString
		{
			get;
		}

		/// <summary>
		/// 是否已安装相关组件
		/// </summary>
		bool IsInstalled
		{
			get;
		}

		/// <summary>
		/// 检测项所属类别
		/// </summary>
		Category CheckCategory
		{
			get;
		}

		/// <summary>
		/// 是否符合要求
		/// </summary>
		bool IsConform
		{
			get;
		}

		/// <summary>
		/// 开始检测
		/// </summary>
		void Check();

		/// <summary>
		/// 如果检测没有通过，显示建议信息
		/// </summary>
		string TodoString
		{
			get;
		}

        /// <summary>
        /// 警告信息
        /// </summary>
        string WarningString
        {
            get;
        }

		/// <summary>
		/// 是否需要检测，建议通过已安装的版本信息进行判断
		/// </summary>
        /// <param name="istalledCategory"></param>
		/// <returns></returns>
		bool IsToBeDone(Category istalledCategory);
	}
}
