/*
 * Business-layer facade for interview invitation records. Each method forwards to an
 * IYX_InvitationInterview object from DataAccess. GetAllList reuses GetList instead of calling the
 * data layer directly.
 */
using System.Data;
using ObriFen.Model;
using ObriFen.IDAL;
using ObriFen.DALFactory;
namespace ObriFen.BLL
{
    /// <summary>
    /// 业务逻辑类YX_InvitationInterview 的摘要说明。
    /// </summary>
    public class YX_InvitationInterview
    {
        private IYX_InvitationInterview dal = DataAccess.CreateYX_InvitationInterview();
        public YX_InvitationInterview()
        { }
        #region  成员方法

        /// <summary>
        /// 是否存在该条记录
        /// </summary>
        public bool Exists(int YX_II_ID)
        {
            return dal.Exists(YX_II_ID);
        }

        /// <summary>
        /// 增加一条数据
        /// </summary>
        public int Add(ObriFen.Model.YX_InvitationInterview model)
        {
            return dal.Add(model);
        }
        /// <summary>
        /// 更新一条数据
        /// </summary>
        public void Update(ObriFen.Model.YX_InvitationInterview model)
        {
            // Update and Delete return void, unlike Add, so this facade reports no result for them
            // to the caller.
            dal.Update(model);
        }

        /// <summary>
        /// 删除一条数据
        /// </summary> 
        public void Delete(int YX_II_ID)
        {
            dal.Delete(YX_II_ID);
        }


        /// <summary>
        /// 得到一个对象实体
        /// </summary>
        public ObriFen.Model.YX_InvitationInterview GetModel(int YX_II_ID)
        {

            return dal.GetModel(YX_II_ID);
        }

        /// <summary>
        /// 获得数据列表
        /// </summary>
        public DataSet GetList(string strWhere)
        {
            // strWhere reaches the data layer untouched; this class does no filtering or checking
            // of it.
            return dal.GetList(strWhere);
        }
        /// <summary>
        /// 获得全部数据列表
        /// </summary>
        public DataSet GetAllList()
        {
            // Sends an empty filter string through GetList, so it follows the same data call as
            // any filtered list.
            return GetList("");
        }

        #endregion  成员方法
    }
}
