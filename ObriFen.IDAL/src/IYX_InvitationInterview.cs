using System.Data;
using ObriFen.Model;
namespace ObriFen.IDAL
{
	/// <summary>
	/// 接口层YX_InvitationInterview
	/// </summary>
	public interface IYX_InvitationInterview
	{
		#region  函数接口

		/// <summary>
		/// 是否存在该记录
		/// </summary>
		bool Exists(int YX_II_ID);

		/// <summary>
		/// 增加一条数据
		/// </summary>
		int Add(ObriFen.Model.YX_InvitationInterview model);

		/// <summary>
		/// 更新一条数据
		/// </summary>
		void Update(ObriFen.Model.YX_InvitationInterview model);

		/// <summary>
		/// 删除一条数据
		/// </summary>
		void Delete(int YX_II_ID);

		/// <summary>
		/// 得到一个对象实体
		/// </summary>
		ObriFen.Model.YX_InvitationInterview GetModel(int YX_II_ID);

		/// <summary>
		/// 获得数据列表
		/// </summary>
		System.Data.DataSet GetList(string strWhere);
		#endregion

	}
}
