/*
 * Handles content categories within a channel by forwarding to IVelvilixChannelClass, built for
 * each instance. It adds, lists as a DataSet or as an open SqlDataReader, loads one, deletes,
 * updates in two ways, fills a web DropDownList and lists classes for an item number. It uses
 * System.Web controls and SqlClient types, so callers need those assemblies.
 */
using System.Collections.Generic;
using System.Data;
using ObriFen.Model;
using ObriFen.IDAL;
using System.Web.UI.WebControls;
using System.Data.SqlClient;
namespace ObriFen.BLL
{
    public class VelvilixChannelClass
    {
        private ObriFen.IDAL.IVelvilixChannelClass IDAL = ObriFen.DALFactory.DataAccess.CreateVelvilixChannelClass();

        /// <summary>
        /// 模型类别添加
        /// </summary>
        public int AddChannelClass(string __chnClassName, int __classParentID, string __ClassDes, int _classChannel)
        {
            // The parent id and channel number are passed through without checks.
            return IDAL.AddChannelClass(__chnClassName, __classParentID, __ClassDes, _classChannel);
        }

        /// <summary>
        /// 得到所有模型类别
        /// </summary>
        /// <returns></returns>
        public DataSet SelectChannelClass(string _channelID)
        {
            return IDAL.SelectChannelClass(_channelID);
        }

        /// <summary>
        /// 得到所有模型类别
        /// 返回SqlDataReader
        /// </summary>
        /// <returns></returns>
        public SqlDataReader SelectChannelClass_Reader(string _channelID)
        {
            // A SqlDataReader keeps its connection while open, so the caller has to read it to the
            // end and close or dispose it.
            return IDAL.SelectChannelClass_Reader(_channelID);
        }

        /// <summary>
        /// 得到某一个模型类别情况
        /// </summary>
        /// <returns></returns>
        public ObriFen.Model.TBClass GetSingleClassInfo(string _classID)
        {
            return IDAL.GetSingleClassInfo(_classID);
        }


        /// <summary>
        /// 删除模型类别
        /// </summary>
        public int DeleteChannelClass(string _classID)
        {
            return IDAL.DeleteChannelClass(_classID);
        }

        /// <summary>
        /// 模型类别修改传递出DataSet
        /// </summary>
        public int UpdateChannelClassSimple(string _classID, string _parentID, string _channelID)
        {
            // Changes parent and channel only; name and description go through
            // UpdateChannelClassDetail.
            return IDAL.UpdateChannelClassSimple(_classID, _parentID, _channelID);
        }

        /// <summary>
        /// 模型类别修改传递出DataReader
        /// </summary>
        public int UpdateChannelClassDetail(string _classID, string _className, string _classDes)
        {
            return IDAL.UpdateChannelClassDetail(_classID, _className, _classDes);
        }

        /// <summary>
        /// 动态绑定DropDwonList 栏目类别
        /// </summary>
        public void BindDropDownList_Class(string channelId, DropDownList dlist, SqlDataReader dr)
        {
            // The control and the reader are handed over as they are; what happens to dlist and dr
            // is decided in the data layer.
            IDAL.BindDropDownList_Class(channelId, dlist, dr);
        }


        /// <summary>
        /// 取得栏目类别列表
        /// </summary>
        /// <param name="item">1 新闻； 2 产品 ； 3 招贤纳士； 4 行业知识； 5 荣誉资质; 6 在线培训 ；7 资源中心 ；8文件服务器</param>
        /// <returns></returns>
        public IList<ObriFen.Model.TBClass> GetClassList(int item)
        {
            // item is not checked here against the codes listed above; it goes straight to the
            // data layer.
            return IDAL.GetClassList(item);
        }

    }
}
