/*
 * Handles company-type records through a static IYX_OtherComType. The basic CRUD and list methods
 * forward unchanged. GetExists adds the only logic: it parses a type id and reports whether that
 * TypeID is still free.
 */
using System.Data;
using ObriFen.DALFactory;
using ObriFen.IDAL;
using ObriFen.Model;

namespace ObriFen.BLL
{
    public class YX_OtherComType
    {
        private static readonly IYX_OtherComType dal = DataAccess.CreateYX_OtherComType();
        public YX_OtherComType()
        { }
        #region  BasicMethod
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
        public int Add(ObriFen.Model.YX_OtherComType model)
        {
            // Returns the data layer's integer as is.
            return dal.Add(model);
        }

        /// <summary>
        /// 更新一条数据
        /// </summary>
        public void Update(ObriFen.Model.YX_OtherComType model)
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
        public ObriFen.Model.YX_OtherComType GetModel(int YX_ID)
        {

            return dal.GetModel(YX_ID);
        }
        #endregion  BasicMethod

        #region  ExtensionMethod
        /// <summary>
        /// 获得数据列表
        /// </summary>
        public DataSet GetList(string strWhere)
        {
            // strWhere is passed on as text, with no escaping here.
            return dal.GetList(strWhere);
        }
        /// <summary>
        /// 获得所有类型列表
        /// </summary>
        public DataSet GetAllList()
        {
            // Passes an empty condition, used for the full list.
            return GetList("");
        }
        /// <summary>
        /// 判断类型是否可用：已存在该记录时返回false
        /// </summary>
        public bool GetExists(string typeID)
        {
            int id;
            // Input that is not an int, including null or "", returns true and runs no query.
            if (!int.TryParse(typeID, out id))
            {
                return true;
            }

            // Only the parsed int goes into the filter text. For example, "7" becomes " TypeID=7".
            DataSet ds = GetList(" TypeID=" + id);
            // Any matching row means the type is taken, so the method returns false; no rows, or a
            // null DataSet, return true.
            if (ds != null && ds.Tables[0] != null && ds.Tables[0].Rows.Count >= 1)
            {
                return false;
            }
            else
            {
                return true;
            }

        }
        #endregion  ExtensionMethod
    }
}
