/*
 * Business-layer facade for YX_Meta records that forwards each call to a readonly IYX_Meta object
 * from DataAccess. Update and Delete pass back the int the data object returns.
 */
using System.Data;
using ObriFen.Model;
using ObriFen.IDAL;
using ObriFen.DALFactory;

namespace ObriFen.BLL
{
    /// <summary>
    /// 业务逻辑类YX_Meta 的摘要说明。
    /// </summary>
    public class YX_Meta
    {
        /// <summary>
        /// Readonly instance field: it is assigned once per object at construction and never
        /// replaced afterward.
        /// </summary>
        private readonly IYX_Meta dal = DataAccess.CreateYX_Meta();
        public YX_Meta()
        { }
        #region  成员方法

        /// <summary>
        /// 是否存在该记录
        /// </summary>
        public bool Exists(int YX_ID)
        {
            return dal.Exists(YX_ID);
        }

        /// <summary>
        /// 增加一条数据
        /// </summary>
        public int Add(ObriFen.Model.YX_Meta model)
        {
            return dal.Add(model);
        }
        /// <summary>
        /// 更新一条数据
        /// </summary>
        public int Update(ObriFen.Model.YX_Meta model)
        {
            return dal.Update(model);
        }

        /// <summary>
        /// 删除一条数据
        /// </summary>
        public int Delete(int YX_ID)
        {

            return dal.Delete(YX_ID);
        }


        /// <summary>
        /// 得到一个对象实体
        /// </summary>
        public ObriFen.Model.YX_Meta GetModel(int YX_ID)
        {

            return dal.GetModel(YX_ID);
        }

        /// <summary>
        /// 获得数据列表
        /// </summary>
        public DataSet GetList(string strWhere)
        {
            // The filter string is not checked here.
            return dal.GetList(strWhere);
        }
        /// <summary>
        /// 获得全部数据列表
        /// </summary>
        public DataSet GetAllList()
        {
            // Delegates to GetList with an empty filter, so it shares that method's data call.
            return GetList("");
        }

        #endregion  成员方法
    }
}
