/*
 * Reads and writes YX_Region rows holding a user name, password, email and YX_IsJieShou on the
 * ConnectionStringLocalTransactionHr connection. The password and email updates and one GetModel
 * look up rows by user name, while Delete and the other GetModel use YX_ID. Exists, Add, Update
 * and GetModel(string) let exceptions reach the caller. UpdateEmail, Delete and GetModel(int) drop
 * them silently. Exists and GetDataTable run the SQL text they are handed exactly as given.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Text;
using ObriFen.Common;
using ObriFen.DBUtility;
using ObriFen.IDAL;
using ObriFen.Model;
namespace ObriFen.DAL
{
	/// <summary>
	/// 数据访问类:YX_Region
	/// </summary>
	public class YX_Region:IYX_Region
	{
		public YX_Region()
		{}
		#region  BasicMethod

		/// <summary>
		/// 是否存在该记录
		/// </summary>
		public bool Exists(string sql)
		{
			// Returns true whenever SqlHelper.ExecuteScalar gives a non-null result for the
			// caller's SQL, so the query itself decides what counts as existing. The catch
			// rethrows, so exceptions propagate unchanged.
			try
			{
				object obj = null;
				obj = SqlHelper.ExecuteScalar(SqlHelper.ConnectionStringLocalTransactionHr, CommandType.Text, sql, null);
				if (obj == null)
				{
					return false;
				}
				else
				{
					return true;
				}
			}
			catch
			{
				throw;
			}
		}
		/// <summary>
		/// 增加一条数据
		/// </summary>
		public void Add(ObriFen.Model.YX_Region model)
		{
			try
			{
				StringBuilder strSql=new StringBuilder();
				strSql.Append("insert into YX_Region(");
				strSql.Append("YX_UserName,YX_Pwd,Email,YX_IsJieShou");
				strSql.Append(")");
				strSql.Append(" values (");
				strSql.Append("@YX_UserName,");
				strSql.Append("@YX_Pwd,");
				strSql.Append("@Email,");
				// YX_IsJieShou is appended as literal text, and the other three columns are
				// parameters.
				strSql.Append(model.YX_IsJieShou);
				strSql.Append(")");
				SqlParameter[] parameters = {
					new SqlParameter("@YX_UserName", (object)model.YX_UserName ?? ""),
					new SqlParameter("@YX_Pwd", (object)model.YX_Pwd ?? ""),
					new SqlParameter("@Email", (object)model.Email ?? "")
				};
				SqlHelper.ExecuteNonQuery(SqlHelper.ConnectionStringLocalTransactionHr, CommandType.Text, strSql.ToString(), parameters);
				
			}
			catch{ throw; }
		}
		/// <summary>
		/// 更新一条数据
		/// </summary>
		public void Update(ObriFen.Model.YX_Region model)
		{
			try
			{
				StringBuilder strSql=new StringBuilder();
				strSql.Append("update YX_Region set ");
				strSql.Append("YX_Pwd=@YX_Pwd");
				// Every row whose YX_UserName matches gets the new password; a name with no row
				// changes nothing and raises no error.
				strSql.Append(" where YX_UserName=@YX_UserName");
				SqlParameter[] parameters = {
					new SqlParameter("@YX_Pwd", (object)model.YX_Pwd ?? ""),
					new SqlParameter("@YX_UserName", (object)model.YX_UserName ?? "")
				};
				SqlHelper.ExecuteNonQuery(SqlHelper.ConnectionStringLocalTransactionHr, CommandType.Text, strSql.ToString(), parameters);

			}
			catch{ throw; }
		}
		public void UpdateEmail(ObriFen.Model.YX_Region model)
		{
			try
			{
				StringBuilder strSql = new StringBuilder();
				strSql.Append("update YX_Region set ");
				strSql.Append("Email=@Email");
				strSql.Append(" where YX_UserName=@YX_UserName");
				SqlParameter[] parameters = {
					new SqlParameter("@Email", (object)model.Email ?? ""),
					new SqlParameter("@YX_UserName", (object)model.YX_UserName ?? "")
				};
				SqlHelper.ExecuteNonQuery(SqlHelper.ConnectionStringLocalTransactionHr, CommandType.Text, strSql.ToString(), parameters);
				// The alert runs only after the update succeeds. An exception skips it, and the
				// empty catch gives the caller no sign of the failure.
				alert.showAndGo("修改成功", "UpdateEmail.aspx");
			}
			catch { }
		}
		/// <summary>
		/// 删除一条数据
		/// </summary>
		public void Delete(int YX_ID)
		{
			try
			{
				StringBuilder strSql=new StringBuilder();
				strSql.Append("delete YX_Region ");
				// The integer id is appended to the SQL, and any failure is dropped by the empty
				// catch.
				strSql.Append(" where YX_ID="+YX_ID);
				SqlHelper.ExecuteNonQuery(SqlHelper.ConnectionStringLocalTransactionHr, CommandType.Text, strSql.ToString());
				
			}
			catch{}
		}
		/// <summary>
		/// 得到一个对象实体
		/// </summary>
		public ObriFen.Model.YX_Region GetModel(string YX_UserName)
		{
			ObriFen.Model.YX_Region model = new ObriFen.Model.YX_Region();
			try
			{
				StringBuilder strSql=new StringBuilder();
				strSql.Append("select * from YX_Region ");
				strSql.Append(" where YX_UserName=@YX_UserName");
				// An adapter built from a connection string owns its connection, and Fill opens
				// and closes it around the query.
				SqlDataAdapter ad = new SqlDataAdapter(strSql.ToString(), SqlHelper.ConnectionStringLocalTransactionHr);
				ad.SelectCommand.Parameters.Add(new SqlParameter("@YX_UserName", (object)YX_UserName ?? ""));
				DataSet ds = new DataSet();
				ad.Fill(ds);
				// No matching row leaves the model with its defaults, so callers get an empty
				// object, not null.
				if(ds.Tables[0].Rows.Count>0)
				{
					// Convert.ToInt32 throws on a NULL YX_ID, and the rethrowing catch passes that
					// exception to the caller.
					model.YX_ID=Convert.ToInt32(ds.Tables[0].Rows[0]["YX_ID"]);
					model.YX_UserName=ds.Tables[0].Rows[0]["YX_UserName"].ToString();
					model.YX_Pwd=ds.Tables[0].Rows[0]["YX_Pwd"].ToString();
					model.Email=ds.Tables[0].Rows[0]["Email"].ToString();
					if(ds.Tables[0].Rows[0]["YX_IsJieShou"].ToString()!="")
					{
						model.YX_IsJieShou=int.Parse(ds.Tables[0].Rows[0]["YX_IsJieShou"].ToString());
					}
				}
			}
			catch{ throw; }
			return model;
		}
		public ObriFen.Model.YX_Region GetModel(int YX_ID)
		{
			ObriFen.Model.YX_Region model = new ObriFen.Model.YX_Region();
			try
			{
				StringBuilder strSql=new StringBuilder();
				strSql.Append("select * from YX_Region ");
				strSql.Append(" where YX_ID="+YX_ID);
				// Any error in this method is dropped by the empty catch, which again returns the
				// model as it stands.
				DataSet ds=SqlHelper.ExecuteDataSet(SqlHelper.ConnectionStringLocalTransactionHr, strSql.ToString());
				if(ds.Tables[0].Rows.Count>0)
				{
					model.YX_UserName=ds.Tables[0].Rows[0]["YX_UserName"].ToString();
					model.YX_Pwd=ds.Tables[0].Rows[0]["YX_Pwd"].ToString();
					model.Email=ds.Tables[0].Rows[0]["Email"].ToString();
					if(ds.Tables[0].Rows[0]["YX_IsJieShou"].ToString()!="")
					{
						model.YX_IsJieShou=int.Parse(ds.Tables[0].Rows[0]["YX_IsJieShou"].ToString());
					}
				}
			}
			catch{}
			return model;
		}

		/// <summary>
		/// 获得数据列表
		/// </summary>
		public DataTable GetDataTable(string sql)
		{

			string strcon = SqlHelper.ConnectionStringLocalTransactionHr;
			using (SqlConnection con = new SqlConnection(strcon))
			{
				con.Open();
				// The adapter runs on the connection opened just above it.
				SqlDataAdapter ad = new SqlDataAdapter(sql, con);
				DataTable dt = new DataTable();
				ad.Fill(dt);
				// The DataTable holds its rows in memory, so it stays usable after the using block
				// closes the connection.
				return dt;
			}
		}
		#endregion  BasicMethod
	}
}
