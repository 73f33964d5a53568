/*
 * Reads and writes rows of the Velvilix_loginLog table through SqlHelper, with each method
 * building its own SQL text and opening its own connection, so calls share no state and need no
 * order. Add inserts one log entry, Update and Delete target a row by its integer ID, GetModel
 * maps one row onto a model and GetList returns a DataSet filtered by a caller-supplied clause.
 * Each method that touches the database catches any exception and falls back to 0, a default
 * model, an empty DataSet or nothing. GetMaxId and Exists return constants without querying.
 */
using System;
using System.Data;
using System.Text;
using System.Data.SqlClient;
using ObriFen.IDAL;
using ObriFen.DBUtility;
using ObriFen.Common;
namespace ObriFen.DAL
{
	/// <summary>
	/// 数据访问类:Velvilix_loginLog
	/// </summary>
	public class Velvilix_loginLog:IVelvilix_loginLog
	{
		public Velvilix_loginLog()
		{}
		#region  BasicMethod



		/// <summary>
		/// 得到最大ID
		/// </summary>
		public int GetMaxId()
		{
		// Always returns 0, whatever the table holds.
		return 0;
		}

		/// <summary>
		/// 是否存在该记录
		/// </summary>
		public bool Exists(int ID)
		{
			// Always returns false for any ID; no query is made.
			return false;
		}


		/// <summary>
		/// 增加一条数据
		/// </summary>
		public int Add(ObriFen.Model.Velvilix_loginLog model)
		{
			// Only five columns are named, so ID, loginInTime and loginOutTime get no value from
			// this statement.
			StringBuilder strSql=new StringBuilder();
			strSql.Append("insert into Velvilix_loginLog(");
			strSql.Append("userName,loginIP,loginResult,tryPWD,operate");
			strSql.Append(")");
			strSql.Append(" values (");
			strSql.Append("@userName,");
			strSql.Append("@loginIP,");
			strSql.Append("@loginResult,");
			strSql.Append("@tryPWD,");
			strSql.Append("@operate");
			strSql.Append(")");
			// A null string is sent as an empty string, so these columns receive '' rather than
			// SQL NULL.
			SqlParameter[] parameters = {
					new SqlParameter("@userName", model.userName ?? ""),
					new SqlParameter("@loginIP", model.loginIP ?? ""),
					new SqlParameter("@loginResult", model.loginResult ?? ""),
					new SqlParameter("@tryPWD", model.tryPWD ?? ""),
					new SqlParameter("@operate", model.operate ?? "")};
            try
            {
                // The connection is opened here and handed to SqlHelper; the using block disposes
                // it whether or not the command succeeds.
                using (SqlConnection conn = new SqlConnection(SqlHelper.ConnectionStringLocalTransaction))
                {
                    conn.Open();
                    SqlHelper.ExecuteNonQuery(conn, CommandType.Text, strSql.ToString(), parameters);
                    // Returns 1 once the command runs, regardless of rows affected; any exception,
                    // including a failed Open, yields 0.
                    return 1;
                }
            }
            catch
            {
                return 0;
            }
		}
		/// <summary>
		/// 更新一条数据
		/// </summary>
		public void Update(ObriFen.Model.Velvilix_loginLog model)
		{
			try
            {
                StringBuilder strSql = new StringBuilder();
                strSql.Append("update Velvilix_loginLog set ");
                strSql.Append("userName=@userName,");
                strSql.Append("loginIP=@loginIP,");
                strSql.Append("loginInTime=@loginInTime,");
                strSql.Append("loginOutTime=@loginOutTime,");
                strSql.Append("loginResult=@loginResult,");
                strSql.Append("tryPWD=@tryPWD,");
                strSql.Append("operate=@operate");
                // ID is an int, so only digits are concatenated; if no row matches, nothing
                // changes and the caller is not told.
                strSql.Append(" where ID=" + model.ID + " ");
                // Unlike Add, null times and a null loginResult become DBNull (SQL NULL), while
                // the other strings still become "".
                SqlParameter[] parameters = {
                    new SqlParameter("@userName", model.userName ?? ""),
                    new SqlParameter("@loginIP", model.loginIP ?? ""),
                    new SqlParameter("@loginInTime", (object)model.loginInTime ?? DBNull.Value),
                    new SqlParameter("@loginOutTime", (object)model.loginOutTime ?? DBNull.Value),
                    new SqlParameter("@loginResult", (object)model.loginResult ?? DBNull.Value),
                    new SqlParameter("@tryPWD", model.tryPWD ?? ""),
                    new SqlParameter("@operate", model.operate ?? "")};

                // Any failure is swallowed, and the void return gives the caller no sign of it.
                SqlHelper.ExecuteNonQuery(SqlHelper.ConnectionStringLocalTransaction, CommandType.Text, strSql.ToString(), parameters);
            }
			catch{
			}
		}

		/// <summary>
		/// 删除一条数据
		/// </summary>
		public void Delete(int ID)
		{
			try
            {
                // As in Update, errors are swallowed and a missing ID deletes nothing silently.
                SqlHelper.ExecuteNonQuery(SqlHelper.ConnectionStringLocalTransaction, CommandType.Text, "delete from Velvilix_loginLog  where ID=" + ID + "");
            }
            catch
            {
            }
		}


		/// <summary>
		/// 得到一个对象实体
		/// </summary>
		public  ObriFen.Model.Velvilix_loginLog GetModel(int ID)
		{
			// Created before the query, so a missing row or any failure returns this default model
			// rather than null.
			ObriFen.Model.Velvilix_loginLog model=new ObriFen.Model.Velvilix_loginLog();
			try
            {
                StringBuilder strSql = new StringBuilder();
                strSql.Append("select   ");
                strSql.Append(" ID,userName,loginIP,loginInTime,loginOutTime,loginResult,tryPWD,operate ");
                strSql.Append(" from Velvilix_loginLog ");
                strSql.Append(" where ID=" + ID + " ");
                DataSet ds = SqlHelper.ExecuteDataSet(SqlHelper.ConnectionStringLocalTransaction, strSql.ToString());
                // Only the first row is read.
                if (ds.Tables[0].Rows.Count > 0)
                {
                    // DBNull.ToString() is "", so these checks leave a NULL column at the model's
                    // default.
                    if (ds.Tables[0].Rows[0]["ID"].ToString() != "")
                    {
                        model.ID = int.Parse(ds.Tables[0].Rows[0]["ID"].ToString());
                    }
                    model.userName = ds.Tables[0].Rows[0]["userName"].ToString();
                    model.loginIP = ds.Tables[0].Rows[0]["loginIP"].ToString();
                    if (ds.Tables[0].Rows[0]["loginInTime"].ToString() != "")
                    {
                        // A parse failure jumps to the catch, keeping fields already set and
                        // leaving later ones at defaults.
                        model.loginInTime = DateTime.Parse(ds.Tables[0].Rows[0]["loginInTime"].ToString());
                    }
                    if (ds.Tables[0].Rows[0]["loginOutTime"].ToString() != "")
                    {
                        model.loginOutTime = DateTime.Parse(ds.Tables[0].Rows[0]["loginOutTime"].ToString());
                    }
                    // A NULL string column comes back as "".
                    model.loginResult = ds.Tables[0].Rows[0]["loginResult"].ToString();
                    model.tryPWD = ds.Tables[0].Rows[0]["tryPWD"].ToString();
                    model.operate = ds.Tables[0].Rows[0]["operate"].ToString();
                }
            }
            catch
            {
            }
			return model;
		}

		/// <summary>
		/// 获得数据列表
		/// </summary>
		public DataSet GetList(string strWhere)
		{
			// This empty DataSet is what the caller gets if anything below throws.
			DataSet ds = new DataSet();
            try
            {
                StringBuilder strSql = new StringBuilder();
                strSql.Append("select ID,userName,loginIP,loginInTime,loginOutTime,loginResult,tryPWD,operate ");
                strSql.Append(" FROM Velvilix_loginLog ");
                // A null strWhere throws in Trim and yields the empty DataSet; whitespace-only
                // returns the whole table.
                if (strWhere.Trim() != "")
                {
                    // strWhere is appended as-is after " where ", so it must be a complete
                    // condition such as "userName='x'".
                    strSql.Append(" where " + strWhere);
                }
                ds = SqlHelper.ExecuteDataSet(SqlHelper.ConnectionStringLocalTransaction, strSql.ToString());
            }
            catch
            {
            }
            return ds;
		}
		#endregion  BasicMethod
   

	}
}
