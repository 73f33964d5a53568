using System.Data; 
using System.Data.SqlClient;
using ObriFen.Model;
using System.Collections.Generic;
namespace ObriFen.IDAL
{
	/// <summary>
	/// 频道类别管理的数据接口
	/// </summary>
	public abstract class IVelvilixChannelClass
    {

        /// <summary>
        /// 新加类别
        /// </summary>
        /// <param name="__chnClassName"></param>
        /// <param name="__classParentID"></param>
        /// <param name="__ClassDes"></param>
        /// <param name="_classChannel"></param>
        /// <returns></returns>
        public abstract int AddChannelClass(string __chnClassName, int __classParentID, string __ClassDes, int _classChannel); 
		
		/// <summary>
		/// 更新类别的的基本信息
		/// </summary>
		/// <returns></returns>
        public abstract int UpdateChannelClassSimple(string _classID, string _parentID, string _channelID);
		
		/// <summary>
		/// 更新类别的的常规信息
		/// </summary>
		/// <returns></returns>
        public abstract int UpdateChannelClassDetail(string _classID, string _className, string _classDes);
		
		/// <summary>
		/// 删除一个类别
		/// </summary>
		/// <returns></returns>	
		public abstract int DeleteChannelClass(string _classID);
		
		/// <summary>
		/// 获取类别入口
		/// </summary>
		/// <returns></returns>	
		public abstract System.Data.SqlClient.SqlDataReader SelectChannelClass_Reader(string channelId);
		
		/// <summary>
		/// 获取类别Dataset对象
		/// </summary>
		/// <returns></returns>	
		public abstract System.Data.DataSet SelectChannelClass(string _channelID);
		
		/// <summary>
		/// 获取类别对象
		/// </summary>
		/// <returns></returns>	
		public abstract ObriFen.Model.TBClass GetSingleClassInfo(string _classID);
		
		/// <summary>
		/// 根据频道ID填充一个窗体的下拉列表序列
		/// </summary>
		/// <returns></returns>	
		public abstract void BindDropDownList_Class(string channelId, System.Web.UI.WebControls.DropDownList dlist, System.Data.SqlClient.SqlDataReader dr);

        /// <summary>
        /// 获取类别的信息
        /// </summary>
        /// <returns></returns>
        public abstract System.Collections.Generic.IList<Model.TBClass> GetClassList(int item);
	} 
}
