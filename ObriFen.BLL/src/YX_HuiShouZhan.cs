/*
 * Adds, updates, deletes and loads single records keyed by YX_ID by forwarding each call to a
 * static IYX_HuiShouZhan that every instance shares.
 */
using ObriFen.DALFactory;
using ObriFen.IDAL;
using ObriFen.Model;

namespace ObriFen.BLL
{
    public class YX_HuiShouZhan
    {
        /// <summary>
        /// Built once by the factory when the type is first used.
        /// </summary>
        private static readonly IYX_HuiShouZhan dal = DataAccess.CreateYX_HuiShouZhan();
        public YX_HuiShouZhan()
        { }
        #region  BasicMethod
        /// <summary>
        /// 增加一条数据
        /// </summary>
        public void Add(ObriFen.Model.YX_HuiShouZhan model)
        {
            // Returns nothing, so the caller gets no id or status back.
            dal.Add(model);
        }

        /// <summary>
        /// 更新一条数据
        /// </summary>
        public void Update(ObriFen.Model.YX_HuiShouZhan model)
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
        public ObriFen.Model.YX_HuiShouZhan GetModel(int YX_ID)
        {

            // Returns whatever the data layer gives for an id.
            return dal.GetModel(YX_ID);
        }
        #endregion  BasicMethod
    }
}
