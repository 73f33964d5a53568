using System.Data;
using ObriFen.Model;
namespace ObriFen.IDAL
{
	/// <summary>
	/// 接口层YX_QiuZhiXin
	/// </summary>
	public interface IYX_QiuZhiXin
	{
		#region  函数接口
		/// <summary>
		/// 增加一条数据
		/// </summary>
		void Add(ObriFen.Model.YX_QiuZhiXin model);

		/// <summary>
		/// 更新一条数据
		/// </summary>
		void Update(ObriFen.Model.YX_QiuZhiXin model);

		/// <summary>
		/// 删除一条数据
		/// </summary>
		void Delete(int YX_ID);

		/// <summary>
		/// 得到一个对象实体
		/// </summary>
		ObriFen.Model.YX_QiuZhiXin GetModel(int YX_ID);

		/// <summary>
		/// 返回DataTable
		/// </summary>
		System.Data.DataTable GetDataTable(string sql);
		#endregion
	}
}
