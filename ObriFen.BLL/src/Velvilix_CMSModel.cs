/*
 * Reads and writes CMS model records keyed by YX_ID through IVelvilix_CMSModel, created for each
 * instance. The basic methods map one-to-one onto the data layer. The list methods take a raw
 * WHERE fragment, and GetAllList passes an empty one.
 */
using System.Data;
using ObriFen.Model;
using ObriFen.IDAL;
using ObriFen.DALFactory;
namespace ObriFen.BLL
{
	/// <summary>
	/// Velvilix_CMSModel
	/// </summary>
	public class Velvilix_CMSModel
	{
        private readonly ObriFen.IDAL.IVelvilix_CMSModel dal = ObriFen.DALFactory.DataAccess.CreateVelvilix_CMSModel();
		public Velvilix_CMSModel()
		{}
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
		public int Add(ObriFen.Model.Velvilix_CMSModel model)
		{
			// Returns the data layer's integer as is.
			return dal.Add(model);
		}

		/// <summary>
		/// 更新一条数据
		/// </summary>
		public void Update(ObriFen.Model.Velvilix_CMSModel model)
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
		public ObriFen.Model.Velvilix_CMSModel GetModel(int YX_ID)
		{
			
			return dal.GetModel(YX_ID);
		}

		/// <summary>
		/// 得到一个对象实体
		/// </summary>
		public ObriFen.Model.Velvilix_CMSModel GetModelByCache(int YX_ID)
		{
			
			// Calls the same dal.GetModel as GetModel; no cache is read or written here.
			return dal.GetModel(YX_ID);
		}
		#endregion  BasicMethod

		#region  ExtensionMethod
        /// <summary>
        /// 获得数据列表
        /// </summary>
        public DataSet GetList(string strWhere)
        {
            // strWhere is passed as text, with no escaping in this layer.
            return dal.GetList(strWhere);
        }
        /// <summary>
        /// 获得数据列表
        /// </summary>
        public DataSet GetAllList()
        {
            // Passes an empty string as the condition for the full list.
            return GetList("");
        }
		#endregion  ExtensionMethod
	}
}
