using ObriFen.Model;
namespace ObriFen.IDAL
{
	/// <summary>
	/// 接口层YX_Link
	/// </summary>
	public interface IYX_Link
	{
		#region  函数接口

		/// <summary>
		/// 增加一条数据
		/// </summary>
		void Add(ObriFen.Model.YX_Link model);

		/// <summary>
		/// 更新一条数据
		/// </summary>
		void Update(ObriFen.Model.YX_Link model);

		/// <summary>
		/// 删除一条数据
		/// </summary>
		void Delete(int YX_LinkID);

		/// <summary>
		/// 得到一个对象实体
		/// </summary>
		ObriFen.Model.YX_Link GetModel(int YX_LinkID);

		#endregion

	}
}
