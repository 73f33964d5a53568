/*
 * Adds, updates, deletes and loads link records by YX_LinkID, forwarding each call to a static
 * IYX_Link shared by all instances.
 */
using ObriFen.IDAL;
using ObriFen.DALFactory;
using ObriFen.Model;
namespace ObriFen.BLL
{
    /// <summary>
    /// 友情链接
    /// </summary>
    public class YX_Link
    {
        /// <summary>
        /// Static readonly: the factory runs once and every YX_Link uses the same object.
        /// </summary>
        private static readonly IYX_Link dal = DataAccess.CreateYX_Link();
        public YX_Link()
        { }
        #region  BasicMethod

        /// <summary>
        /// 增加一条数据
        /// </summary>
        public void Add(ObriFen.Model.YX_Link model)
        {
            // Returns nothing, so no new id comes back to the caller.
            dal.Add(model);
        }

        /// <summary>
        /// 更新一条数据
        /// </summary>
        public void Update(ObriFen.Model.YX_Link model)
        {
            dal.Update(model);
        }

        /// <summary>
        /// 删除一条数据
        /// </summary>
        public void Delete(int YX_LinkID)
        {

            dal.Delete(YX_LinkID);
        }

        /// <summary>
        /// 得到一个对象实体
        /// </summary>
        public ObriFen.Model.YX_Link GetModel(int YX_LinkID)
        {

            // The result is whatever the data layer returns for that id.
            return dal.GetModel(YX_LinkID);
        }

        #endregion  BasicMethod

    }
}
