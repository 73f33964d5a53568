using System.Data.SqlClient;
using ObriFen.Model;
using System.Collections.Generic;
namespace ObriFen.IDAL
{
	/// <summary>
	/// 频道管理的数据接口
	/// </summary>
	public abstract class IVelvilixChannel
	{
		/// <summary>
		/// Protected because the class is abstract; only concrete data-access subclasses construct
		/// it.
		/// </summary>
		protected IVelvilixChannel()
		{
		}
		#region 公共方法
	 
		/// <summary>
		/// 新建一个频道
		/// </summary>
        public abstract int AddChannel(ObriFen.Model.Velvilix_channel __info, string flag);
		 
		/// <summary>
		/// 关闭或者开启一个频道
		/// </summary>
		public abstract int CloseOrOpenChannel(string __chnName, bool flag);
		
		/// <summary>
		/// 获得单个频道对象
		/// </summary>
		public abstract ObriFen.Model.Velvilix_channel GetSingleChannelInfo(string _channelID);
		
		/// <summary>
		/// 得到一个载有所有频道对象集合
		/// </summary>
		public abstract IList<Velvilix_channel> GetAllChannelInfo();
        /// <summary>
        /// 删除指定的频道
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        public abstract int DeleteChannel(int id);
        /// <summary>
        /// Returns the navigation as a single string built for the given channel id, not a list of
        /// channel objects.
        /// </summary>
        public abstract string ChannelNavigation(string _channelId);//频道导航
        /// <summary>
        /// 更改频道的信息
        /// </summary>
        /// <param name="_channelId"></param>
        /// <param name="isOpen"></param>
        /// <param name="des"></param>
        /// <param name="indexTemp"></param>
        /// <param name="listTemp"></param>
        /// <param name="contentTemp"></param>
        /// <returns></returns>
        public abstract bool UpdateChannel(string _channelId, string isOpen, string des, string linkUrl, string indexTemp, string listTemp, string contentTemp);
        /// <summary>
        /// 获取频道的存放位置
        /// </summary>
        /// <param name="_dir"></param>
        /// <returns></returns>
        public abstract bool GetChannelDir(string _dir);
		#endregion
	}
}
