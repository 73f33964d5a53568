/*
 * Handles region records through a static IYX_Region that all instances share. It checks existence
 * from SQL text, adds, updates all fields or only the email, deletes, loads by user name or id,
 * and reads a DataTable from SQL text.
 */
using System.Data;
using ObriFen.Model;
using ObriFen.IDAL;
using ObriFen.DALFactory;
namespace ObriFen.BLL
{
    /// <summary>
    /// YX_Region
    /// </summary>
    public class YX_Region
    {
        /// <summary>
        /// Static readonly: one data-access object for every YX_Region.
        /// </summary>
        private static readonly IYX_Region dal= DataAccess.CreateYX_Region();
        public YX_Region()
        { }

        #region  BasicMethod

        /// <summary>
        /// 是否存在该记录
        /// </summary>
        public bool Exists(string sql)
        {
            // The sql text goes to the data layer unchanged.
            return dal.Exists(sql);
        }
        /// <summary>
        /// 增加一条数据
        /// </summary>
        public void Add(ObriFen.Model.YX_Region model)
        {
            dal.Add(model);
        }
        /// <summary>
        /// 更新一条数据,更新全部属性
        /// </summary>
        public void Update(ObriFen.Model.YX_Region model)
        {

            dal.Update(model);
        }

        /// <summary>
        /// 更新一条数据，只更新Email属性
        /// </summary>
        public void UpdateEmail(ObriFen.Model.YX_Region model)
        {

            // Separate from Update so that only the email is written, per the method's own
            // summary.
            dal.UpdateEmail(model);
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
        public ObriFen.Model.YX_Region GetModel(string YX_UserName)
        {

            // String overload; an int argument selects the id lookup below instead.
            return dal.GetModel(YX_UserName);
        }

        /// <summary>
        /// 得到一个对象实体
        /// </summary>
        public ObriFen.Model.YX_Region GetModel(int YX_ID)
        {

            return dal.GetModel(YX_ID);
        }

        /// <summary>
        /// 获得数据列表
        /// </summary>
        public DataTable GetDataTable(string sql)
        {
            // sql is passed through as is.
            return dal.GetDataTable(sql);
        }
        #endregion  BasicMethod

    }
}
