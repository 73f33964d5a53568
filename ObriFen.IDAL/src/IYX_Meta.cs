using System.Data;
using ObriFen.Model;
namespace ObriFen.IDAL
{
	/// <summary>
	/// 接口层YX_Meta
	/// </summary>
	public interface IYX_Meta
	{
		#region  函数接口

		/// <summary>
		/// 是否存在该记录
		/// </summary>
		bool Exists(int YX_ID);

		/// <summary>
		/// 增加一条数据
		/// </summary>
		int Add(ObriFen.Model.YX_Meta model);

		/// <summary>
		/// 更新一条数据
		/// </summary>
		int Update(ObriFen.Model.YX_Meta model);

		/// <summary>
		/// 删除一条数据
		/// </summary>
		int Delete(int YX_ID);

		/// <summary>
		/// 得到一个对象实体
		/// </summary>
		ObriFen.Model.YX_Meta GetModel(int YX_ID);

		/// <summary>
		/// 获得数据列表
		/// </summary>
		System.Data.DataSet GetList(string strWhere);
		#endregion

	}
}
