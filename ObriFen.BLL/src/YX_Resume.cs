/*
 * Business-layer facade for resumes that relays calls to one IYX_Resume object shared by all
 * instances, with an extra Update overload and two reader methods outside the region. Exists and
 * GetList take a raw SQL string rather than an id and pass it through unchanged.
 */
using System.Data;
using ObriFen.Model;
using ObriFen.IDAL;
using ObriFen.DALFactory;
using System.Data.SqlClient;
namespace ObriFen.BLL
{
    /// <summary>
    /// 业务逻辑类YX_Resume 的摘要说明。
    /// </summary>
    public class YX_Resume
    {
        /// <summary>
        /// This object is static readonly and created once for the type. An exception from the
        /// factory here would surface as a TypeInitializationException on first use of the class.
        /// </summary>
        private static readonly IYX_Resume dal = DataAccess.CreateYX_Resume();
        public YX_Resume()
        { }
        #region  成员方法

        /// <summary>
        /// 是否存在该条记录
        /// </summary>
        public bool Exists(string sql)
        {
            return dal.Exists(sql);
        }

        /// <summary>
        /// 增加一条数据
        /// </summary>
        public void Add(ObriFen.Model.YX_Resume model)
        {
            dal.Add(model);
        }
        /// <summary>
        /// 更新一条数据
        /// </summary>
        public void Update(ObriFen.Model.YX_Resume model)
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
        public ObriFen.Model.YX_Resume GetModel(int YX_ID)
        {

            return dal.GetModel(YX_ID);
        }

        /// <summary>
        /// 获得数据列表
        /// </summary>
        public DataSet GetList(string strSql)
        {
            return dal.GetList(strSql);
        }

        #endregion  成员方法

        /// <summary>
        /// This overload passes an id with two strings and returns the data layer's int, while the
        /// model-based Update returns nothing.
        /// </summary>
        public int Update(int id, string facetitle, string facecontent)
        {
            return dal.Update(id, facetitle, facecontent);
        }
        /// <summary>
        /// The SqlDataReader is returned without being closed or disposed here, so the caller owns
        /// it and must close it when done.
        /// </summary>
        public SqlDataReader Resume_Job(string id) { return dal.Resume_Job(id); }
        /// <summary>
        /// This method has the same ownership rule as Resume_Job: the caller must close the
        /// returned reader.
        /// </summary>
        public SqlDataReader Resume_JianLi(string id) { return dal.Resume_JianLi(id); }
        
    }
}
