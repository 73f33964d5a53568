/*
 * Inserts, updates, deletes and loads rows of YX_Link, each holding YX_Http, YX_WebName,
 * YX_ZhanZhang, YX_Type, YX_Order and YX_Pic. All statements run through SqlHelper on the
 * ConnectionStringLocalTransactionHr connection. Every method rethrows what it catches, so
 * failures reach the caller, and the writes return nothing. GetModel maps the row with a given
 * YX_LinkID back into a YX_Link model.
 */
using System;
using System.Data;
using System.Text;
using System.Data.SqlClient;
using ObriFen.IDAL;
using ObriFen.DBUtility;
namespace ObriFen.DAL
{
	/// <summary>
	/// 数据访问类:YX_Link
	/// </summary>
	public class YX_Link:IYX_Link
	{
		
		/// <summary>
		///增加一条数据
		/// </summary>
		public void Add(ObriFen.Model.YX_Link model)
		{
            // Any exception while building or running the insert is passed on, so the
            // caller can tell whether the row was added.
            try
            {
			    StringBuilder strSql=new StringBuilder();
			    strSql.Append("insert into YX_Link(");
			    strSql.Append("YX_Http,YX_WebName,YX_ZhanZhang,YX_Type,YX_Order,YX_Pic");
			    strSql.Append(")");
			    strSql.Append(" values (");
			    strSql.Append("@YX_Http,");
			    strSql.Append("@YX_WebName,");
			    strSql.Append("@YX_ZhanZhang,");
			    strSql.Append("@YX_Type,");
			    strSql.Append("@YX_Order,");
			    strSql.Append("@YX_Pic");
			    strSql.Append(")");
			    // Null strings are sent as empty strings, while YX_Type and YX_Order go with types
			    // inferred from the model values.
			    SqlParameter[] parameters = {
					    new SqlParameter("@YX_Http", model.YX_Http ?? ""),
					    new SqlParameter("@YX_WebName", model.YX_WebName ?? ""),
					    new SqlParameter("@YX_ZhanZhang", model.YX_ZhanZhang ?? ""),
					    new SqlParameter("@YX_Type", model.YX_Type),
					    new SqlParameter("@YX_Order", model.YX_Order),
					    new SqlParameter("@YX_Pic", model.YX_Pic ?? "")};
                SqlHelper.ExecuteNonQuery(SqlHelper.ConnectionStringLocalTransactionHr, CommandType.Text,strSql.ToString(),parameters);
            }
            catch(Exception ee)
            {
                throw;
            }
        }
		/// <summary>
		/// 更新一条数据
		/// </summary>
		public void Update(ObriFen.Model.YX_Link model)
		{
            try
            {
			    StringBuilder strSql=new StringBuilder();
			    strSql.Append("update YX_Link set ");
			    strSql.Append("YX_Http=@YX_Http,");
			    strSql.Append("YX_WebName=@YX_WebName,");
			    strSql.Append("YX_ZhanZhang=@YX_ZhanZhang,");
			    strSql.Append("YX_Type=@YX_Type,");
			    strSql.Append("YX_Order=@YX_Order,");
			    strSql.Append("YX_Pic=@YX_Pic");
			    // YX_LinkID only selects the row; its value is not changed.
			    strSql.Append(" where YX_LinkID=@YX_LinkID");
			    SqlParameter[] parameters = {
					    new SqlParameter("@YX_Http", model.YX_Http ?? ""),
					    new SqlParameter("@YX_WebName", model.YX_WebName ?? ""),
					    new SqlParameter("@YX_ZhanZhang", model.YX_ZhanZhang ?? ""),
					    new SqlParameter("@YX_Type", model.YX_Type),
					    new SqlParameter("@YX_Order", model.YX_Order),
					    new SqlParameter("@YX_Pic", model.YX_Pic ?? ""),
					    new SqlParameter("@YX_LinkID", model.YX_LinkID)};
                // The affected row count is discarded, so updating a YX_LinkID that does not exist
                // completes without any signal.
                SqlHelper.ExecuteNonQuery(SqlHelper.ConnectionStringLocalTransactionHr, CommandType.Text,strSql.ToString(),parameters);
            }
            catch(Exception ee)
            {
                throw;
            }
		}

		/// <summary>
		/// 删除一条数据
		/// </summary>
		public void Delete(int YX_LinkID)
		{
            try
            {
			
			    StringBuilder strSql=new StringBuilder();
			    strSql.Append("delete YX_Link ");
			    // The int ID is joined into the text, so no parameters are passed. An ID with no
			    // row deletes nothing and raises no error.
			    strSql.Append(" where YX_LinkID="+YX_LinkID+"" );
                SqlHelper.ExecuteNonQuery(SqlHelper.ConnectionStringLocalTransactionHr, CommandType.Text,strSql.ToString());
            }
            catch(Exception Eee)
            {
                throw;
            }
		}
		
		/// <summary>
		/// 得到一个对象实体
		/// </summary>
		public ObriFen.Model.YX_Link GetModel(int YX_LinkID)
		{
            // The model is created before the query, so the caller gets an object back
            // even when the row is missing; an exception from the query is passed on.
            ObriFen.Model.YX_Link model = new ObriFen.Model.YX_Link();
            try
            {
			    StringBuilder strSql=new StringBuilder();
			    strSql.Append("select * from YX_Link ");
			    strSql.Append(" where YX_LinkID="+YX_LinkID+"" );
			    DataSet ds=SqlHelper.ExecuteDataSet(SqlHelper.ConnectionStringLocalTransactionHr, strSql.ToString());
			
		
			    // YX_LinkID is set from the argument before the row check, so a missing row still
			    // yields a model carrying the requested ID, with its other fields at defaults.
			    model.YX_LinkID=YX_LinkID;
			    if(ds.Tables[0].Rows.Count>0)
			    {
				    model.YX_Http=ds.Tables[0].Rows[0]["YX_Http"].ToString();
				    model.YX_WebName=ds.Tables[0].Rows[0]["YX_WebName"].ToString();
				    model.YX_ZhanZhang=ds.Tables[0].Rows[0]["YX_ZhanZhang"].ToString();
				    // The empty-text checks cover NULL columns, whose DBNull ToString is an empty
				    // string, and leave the property at its default. A non-numeric value makes
				    // int.Parse throw, and that exception is rethrown.
				    if(ds.Tables[0].Rows[0]["YX_Type"].ToString()!="")
				    {
					    model.YX_Type=int.Parse(ds.Tables[0].Rows[0]["YX_Type"].ToString());
				    }
				    if(ds.Tables[0].Rows[0]["YX_Order"].ToString()!="")
				    {
					    model.YX_Order=int.Parse(ds.Tables[0].Rows[0]["YX_Order"].ToString());
				    }
				    model.YX_Pic=ds.Tables[0].Rows[0]["YX_Pic"].ToString();
			    }
            }
            catch(Exception ee)
            {
                throw;
            }
            return model;
		}

	}
}
