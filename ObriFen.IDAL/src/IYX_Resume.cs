using System.Data;
using ObriFen.Model;
namespace ObriFen.IDAL
{
	/// <summary>
	/// 接口层YX_Resume
	/// </summary>
	public interface IYX_Resume
	{
		#region  函数接口

		/// <summary>
		/// 是否存在该记录
		/// </summary>
		bool Exists(string sql);

		/// <summary>
		/// 增加一条数据
		/// </summary>
		void Add(ObriFen.Model.YX_Resume model);

		/// <summary>
		/// 更新一条数据
		/// </summary>
		void Update(ObriFen.Model.YX_Resume model);
		/// <summary>
		/// 增加自动回复
		/// </summary>
		/// <param name="id"></param>
		/// <param name="facetitle"></param>
		/// <param name="facecontent"></param>
		/// <returns></returns>
		int Update(int id,string facetitle,string facecontent);

		/// <summary>
		/// 删除一条数据
		/// </summary>
		void Delete(int YX_ID);

		/// <summary>
		/// 得到一个对象实体
		/// </summary>
		ObriFen.Model.YX_Resume GetModel(int YX_ID);

		/// <summary>
		/// 获得数据列表
		/// </summary>
		System.Data.DataSet GetList(string strSql);
		#endregion

		#region 待处理简历
		/// <summary>
		/// Returns an open SqlDataReader, so the caller must close it to release the connection.
		/// </summary>
		System.Data.SqlClient.SqlDataReader Resume_Job(string id);
		/// <summary>
		/// Same as above; the caller owns the reader and must close it.
		/// </summary>
		System.Data.SqlClient.SqlDataReader Resume_JianLi(string id);
		#endregion
	}
}
