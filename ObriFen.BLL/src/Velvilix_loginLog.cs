/*
 * Reads and writes login-log records keyed by ID through IVelvilix_loginLog, created for each
 * instance. Each basic method maps onto one data-layer call. The list methods take a raw WHERE
 * fragment, and GetAllList passes an empty one.
 */
using System.Data;
using ObriFen.Model;
using ObriFen.IDAL;
using ObriFen.DALFactory;
namespace ObriFen.BLL
{
	/// <summary>
	/// Velvilix_loginLog
	/// </summary>
	public class Velvilix_loginLog
	{
        private readonly ObriFen.IDAL.IVelvilix_loginLog dal = ObriFen.DALFactory.DataAccess.CreateVelvilix_loginLog();
		public Velvilix_loginLog()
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
		public bool Exists(int ID)
		{
			return dal.Exists(ID);
		}

		/// <summary>
		/// 增加一条数据
		/// </summary>
		public int Add(ObriFen.Model.Velvilix_loginLog model)
		{
			// Returns the data layer's integer unchanged.
			return dal.Add(model);
		}

		/// <summary>
		/// 更新一条数据
		/// </summary>
		public void Update(ObriFen.Model.Velvilix_loginLog model)
		{
			dal.Update(model);
		}

		/// <summary>
		/// 删除一条数据
		/// </summary>
		public void Delete(int ID)
		{
			
			dal.Delete(ID);
		}
		/// <summary>
		/// 得到一个对象实体
		/// </summary>
		public ObriFen.Model.Velvilix_loginLog GetModel(int ID)
		{
			
			return dal.GetModel(ID);
		}

		/// <summary>
		/// 得到一个对象实体
		/// </summary>
		public ObriFen.Model.Velvilix_loginLog GetModelByCache(int ID)
		{
			
			// Calls the same dal.GetModel as GetModel; no cache is used in this method.
			return dal.GetModel(ID);
		}
		#endregion  BasicMethod

		#region  ExtensionMethod
        /// <summary>
        /// 获得数据列表
        /// </summary>
        public DataSet GetList(string strWhere)
        {
            // strWhere goes to the data layer unchanged, with no escaping here.
            return dal.GetList(strWhere);
        }
        /// <summary>
        /// 获得数据列表
        /// </summary>
        public DataSet GetAllList()
        {
            // An empty string is the condition for the full list.
            return GetList("");
        }
		#endregion  ExtensionMethod
	}
}
