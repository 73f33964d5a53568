using System.Data;
using ObriFen.Model;
namespace ObriFen.IDAL
{
	/// <summary>
	/// 接口层YX_Region
	/// </summary>
	public interface IYX_Region
	{
		#region  函数接口

		/// <summary>
		/// 是否存在该记录
		/// </summary>
		bool Exists(string UserName);

		/// <summary>
		/// 增加一条数据
		/// </summary>
		void Add(ObriFen.Model.YX_Region model);

		/// <summary>
		/// 更新一条数据
		/// </summary>
		void Update(ObriFen.Model.YX_Region model);
		/// <summary>
		/// 更新邮箱
		/// </summary>
		/// <param name="model"></param>
		void UpdateEmail(ObriFen.Model.YX_Region model);
		/// <summary>
		/// 删除一条数据
		/// </summary>
		void Delete(int YX_ID);

		/// <summary>
		/// 得到一个对象实体
		/// </summary>
		ObriFen.Model.YX_Region GetModel(string YX_UserName);

		/// <summary>
		/// 得到一个对象实体
		/// </summary>
		ObriFen.Model.YX_Region GetModel(int YX_ID);

		/// <summary>
		/// 返回DataTable
		/// </summary>
		System.Data.DataTable GetDataTable(string sql);
		#endregion

	}
}
