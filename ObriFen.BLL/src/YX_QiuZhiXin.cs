/*
 * Handles cover-letter records by forwarding to a static IYX_QiuZhiXin shared by all instances:
 * add, update, delete, load by YX_ID, and a DataTable built from SQL text.
 */
using System.Data;
using ObriFen.DALFactory;
using ObriFen.IDAL;
using ObriFen.Model;

namespace ObriFen.BLL
{
    /// <summary>
    /// 求职信
    /// </summary>
    public class YX_QiuZhiXin
    {
        /// <summary>
        /// Built once per type when it is first used.
        /// </summary>
        private static readonly IYX_QiuZhiXin dal = DataAccess.CreateYX_QiuZhiXin();
        public YX_QiuZhiXin()
        { }
        #region  BasicMethod
        /// <summary>
        /// 增加一条数据
        /// </summary>
        public void Add(ObriFen.Model.YX_QiuZhiXin model)
        {
            // Returns nothing, so the caller gets no id back.
            dal.Add(model);
        }

        /// <summary>
        /// 更新一条数据
        /// </summary>
        public void Update(ObriFen.Model.YX_QiuZhiXin model)
        {
            dal.Update(model);
        }

        /// <summary>
        /// 删除一条数据
        /// </summary>
        public void Delete(int YX_ID)
        {

            dal.Delete(YX_ID);
        }

        /// <summary>
        /// 得到一个对象实体
        /// </summary>
        public ObriFen.Model.YX_QiuZhiXin GetModel(int YX_ID)
        {

            // Returns whatever the data layer gives for that id.
            return dal.GetModel(YX_ID);
        }
        /// <summary>
        /// 获得数据列表
        /// </summary>
        public DataTable GetDataTable(string sql)
        {
            // The sql text reaches the data layer unchanged; this layer adds no checks.
            return dal.GetDataTable(sql);
        }
        #endregion  BasicMethod
    }
}
