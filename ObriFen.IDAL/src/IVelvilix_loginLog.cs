using System.Data;
using ObriFen.Model;
namespace ObriFen.IDAL
{
	/// <summary>
	/// 接口层Velvilix_loginLog
	/// </summary>
    public interface IVelvilix_loginLog
	{
		#region  函数接口
		/// <summary>
		/// 得到最大ID
		/// </summary>
		int GetMaxId();
		/// <summary>
		/// 是否存在该记录
		/// </summary>
		bool Exists(int ID);

		/// <summary>
		/// 增加一条数据
		/// </summary>
		int Add(ObriFen.Model.Velvilix_loginLog model);

		/// <summary>
		/// 更新一条数据
		/// </summary>
		void Update(ObriFen.Model.Velvilix_loginLog model);

		/// <summary>
		/// 删除一条数据
		/// </summary>
		void Delete(int ID);
		/// <summary>
		/// 得到一个对象实体
		/// </summary>
		ObriFen.Model.Velvilix_loginLog GetModel(int ID);
		/// <summary>
		/// 获得数据列表
		/// </summary>
		System.Data.DataSet GetList(string strWhere);
		#endregion

	}
}
