/*
 * Reads and writes page templates keyed by YX_ID through IVelvilix_template, created for each
 * instance. Each basic method maps onto one data-layer call. The list methods take a raw WHERE
 * fragment, and GetAllList passes an empty one. SetUse marks a template as in use.
 */
using System.Data;
using ObriFen.IDAL;
using ObriFen.DALFactory;
using ObriFen.Model;
namespace ObriFen.BLL
{
    /// <summary>
    /// Velvilix_template
    /// </summary>
    public class Velvilix_template
    {
        /// <summary>
        /// readonly instance field, so each Velvilix_template builds its own data-access object.
        /// </summary>
        private readonly ObriFen.IDAL.IVelvilix_template dal = ObriFen.DALFactory.DataAccess.CreateVelvilix_template();
        public Velvilix_template()
        { }

        #region  BasicMethod
        /// <summary>
        /// 获取最大的ID主键值+1
        /// </summary>
        public int GetMaxId()
        {
            return dal.GetMaxId();
        }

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
        public int Add(ObriFen.Model.Velvilix_template model)
        {
            // Returns the data layer's integer as is.
            return dal.Add(model);
        }

        /// <summary>
        /// 更新一条数据
        /// </summary>
        public void Update(ObriFen.Model.Velvilix_template model)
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
        public ObriFen.Model.Velvilix_template GetModel(int YX_ID)
        {

            return dal.GetModel(YX_ID);
        }

        /// <summary>
        /// 得到一个对象实体
        /// </summary>
        public ObriFen.Model.Velvilix_template GetModelByCache(int YX_ID)
        {

            // Goes to dal.GetModel exactly like GetModel; nothing is cached here.
            return dal.GetModel(YX_ID);
        }
        #endregion  BasicMethod

        #region  ExtensionMethod
        /// <summary>
        /// 获得数据列表
        /// </summary>
        public DataSet GetList(string strWhere)
        {
            // strWhere is passed through as text, with no escaping in this layer.
            return dal.GetList(strWhere);
        }
        /// <summary>
        /// 获得数据列表
        /// </summary>
        public DataSet GetAllList()
        {
            // An empty string is passed as the condition for the full list.
            return GetList("");
        }
        /// <summary>
        /// 设置模版启用状态
        /// </summary>
        public void SetUse(int YX_ID)
        {
            // Returns nothing; whether other templates change state as a result is decided by the
            // data layer.
            dal.SetUse(YX_ID);
        }
        #endregion  ExtensionMethod
    }
}
