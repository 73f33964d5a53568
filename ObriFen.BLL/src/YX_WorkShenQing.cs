/*
 * Handles job-application records through a static IYX_WorkShenQing shared by all instances.
 * Exists, Count and GetDataTable each take caller-built SQL text. The other methods add, update,
 * delete and load records by YX_ID.
 */
using System;
using System.Data;
using ObriFen.IDAL;
using ObriFen.DALFactory;
using ObriFen.Model;

namespace ObriFen.BLL
{
    public class YX_WorkShenQing
    {
        /// <summary>
        /// Created once by the factory and reused by every instance.
        /// </summary>
        private static readonly IYX_WorkShenQing dal = DataAccess.CreateYX_WorkShenQing();
        public YX_WorkShenQing()
        { }
        #region  BasicMethod

        /// <summary>
        /// 是否存在该记录
        /// </summary>
        public bool Exists(string sql)
        {
            return dal.Exists(sql);
        }

        /// <summary>
        /// 根据sql来统计数据
        /// </summary>
        /// <param name="sql"></param>
        /// <returns></returns>
        public int Count(string sql)
        {
            // The count comes from whatever query text the caller passes.
            return dal.Count(sql);
        }

        /// <summary>
        /// 增加一条数据
        /// </summary>
        public void Add(ObriFen.Model.YX_WorkShenQing model)
        {
            // Returns nothing, so no id or status comes back.
            dal.Add(model);
        }

        /// <summary>
        /// 更新一条数据
        /// </summary>
        public void Update(ObriFen.Model.YX_WorkShenQing model)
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
        public ObriFen.Model.YX_WorkShenQing GetModel(int YX_ID)
        {

            return dal.GetModel(YX_ID);
        }

        /// <summary>
        /// 获得数据列表
        /// </summary>
        public DataTable GetDataTable(string sql)
        {
            // The sql string reaches the data layer unchanged.
            return dal.GetDataTable(sql);
        }
        #endregion  BasicMethod
    }
}
