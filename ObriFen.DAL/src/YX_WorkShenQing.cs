/*
 * Data access for the YX_WorkShenQing table: each method opens its own call through SqlHelper
 * against the ConnectionStringLocalTransactionHr connection string, so no state is shared between
 * calls. Exists, Count and GetDataTable run SQL text supplied by the caller, while Add, Update,
 * Delete and GetModel build their own statements. Add passes values as parameters; Update, Delete
 * and GetModel append the integer key straight into the SQL text. Most methods discard exceptions
 * and return a default, but Add and GetDataTable let them reach the caller.
 */
using System;
using System.Data;
using System.Text;
using System.Data.SqlClient;
using ObriFen.IDAL;
using ObriFen.DBUtility;//Please add references
using ObriFen.Common;
namespace ObriFen.DAL
{
    /// <summary>
    /// 数据访问类:YX_WorkShenQing
    /// </summary>
    public class YX_WorkShenQing:IYX_WorkShenQing
    {
        public YX_WorkShenQing()
        { }
        #region  BasicMethod

        /// <summary>
        /// 是否存在该记录
        /// </summary>
        public bool Exists(string sql)
        {
            // Returns true whenever the scalar is not null, whatever its value; any exception,
            // such as bad SQL, also yields false, so false does not prove the row is absent.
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
                return false;
            }

        }
        //统计表的行数
        public int Count(string sql)
        {
            // Stays 0 when the query returns no rows or throws, so callers cannot tell an empty
            // result from a failure.
            int tongzhi = 0;
            try
            {
                using (SqlDataReader dr = SqlHelper.ExecuteReader(SqlHelper.ConnectionStringLocalTransactionHr, CommandType.Text, sql, null))
                {
                    while (dr.Read())
                    {
                        // The caller's SQL must return a column named tongzhi; each row overwrites
                        // the value, so rows of 3 then 5 give 5.
                        tongzhi = Convert.ToInt32(dr["tongzhi"]);
                    }
                    dr.Close();
                }
            }
            catch
            {

            }
            return tongzhi;
        }
        /// <summary>
        /// 增加一条数据
        /// </summary>
        public void Add(ObriFen.Model.YX_WorkShenQing model)
        {
            try
            {
                StringBuilder strSql = new StringBuilder();
                strSql.Append("insert into YX_WorkShenQing(");
                strSql.Append("YX_JobID,YX_ZhiWeiName,YX_CompanyName,YX_ShengQingTime,YX_FaBu,YX_UserName,YX_Type");
                strSql.Append(")");
                strSql.Append(" values (");
                strSql.Append("@YX_JobID,@YX_ZhiWeiName,@YX_CompanyName,@YX_ShengQingTime,@YX_FaBu,@YX_UserName,@YX_Type");
                strSql.Append(")");
                // A null property becomes DBNull.Value so the column is stored as SQL NULL; the
                // parameter names must match the placeholders built above.
                SqlParameter[] parms = new SqlParameter[] {
                    new SqlParameter("@YX_JobID", (object)model.YX_JobID ?? DBNull.Value),
                    new SqlParameter("@YX_ZhiWeiName", (object)model.YX_ZhiWeiName ?? DBNull.Value),
                    new SqlParameter("@YX_CompanyName", (object)model.YX_CompanyName ?? DBNull.Value),
                    new SqlParameter("@YX_ShengQingTime", (object)model.YX_ShengQingTime ?? DBNull.Value),
                    new SqlParameter("@YX_FaBu", (object)model.YX_FaBu ?? DBNull.Value),
                    new SqlParameter("@YX_UserName", (object)model.YX_UserName ?? DBNull.Value),
                    new SqlParameter("@YX_Type", (object)model.YX_Type ?? DBNull.Value)};
                SqlHelper.ExecuteNonQuery(SqlHelper.ConnectionStringLocalTransactionHr, CommandType.Text, strSql.ToString(), parms);
            }
            catch
            {
                // Rethrows unchanged, so insert failures reach the caller, unlike most other
                // methods here.
                throw;
            }

        }
        /// <summary>
        /// 更新一条数据
        /// </summary>
        public void Update(ObriFen.Model.YX_WorkShenQing model)
        {

            try
            {
                StringBuilder strSql = new StringBuilder();
                strSql.Append("update YX_WorkShenQing set ");
                // Only YX_Type is changed, set to 2 for the row whose YX_ID matches; every other
                // field of the model is ignored.
                strSql.Append(" YX_Type=2");
                strSql.Append(" where YX_ID=" + model.YX_ID + " ");
                SqlHelper.ExecuteNonQuery(SqlHelper.ConnectionStringLocalTransactionHr, CommandType.Text, strSql.ToString(), null);
                // Runs only after the update returns without throwing; if it throws, the call is
                // skipped and the exception is discarded.
                alert.showAndGo("申请成功", "JobFavorite.aspx");
            }
            catch
            {

            }

        }

        /// <summary>
        /// 删除一条数据
        /// </summary>
        public void Delete(int YX_ID)
        {
            try
            {
                StringBuilder strSql = new StringBuilder();
                strSql.Append("delete YX_WorkShenQing ");
                // A key that matches no row deletes nothing and raises no error; exceptions are
                // discarded, so the caller gets no sign of failure.
                strSql.Append(" where YX_ID=" + YX_ID + "");
                SqlHelper.ExecuteNonQuery(SqlHelper.ConnectionStringLocalTransactionHr, CommandType.Text, strSql.ToString());
            }
            catch
            {

            }
        }

        /// <summary>
        /// 得到一个对象实体
        /// </summary>
        public ObriFen.Model.YX_WorkShenQing GetModel(int YX_ID)
        {
            // A model is always returned, even when no row matches or the query fails.
            ObriFen.Model.YX_WorkShenQing model = new ObriFen.Model.YX_WorkShenQing();
            try
            {
                StringBuilder strSql = new StringBuilder();
                strSql.Append("select * from YX_WorkShenQing ");
                strSql.Append(" where YX_ID=" + YX_ID + "");
                DataSet ds = SqlHelper.ExecuteDataSet(SqlHelper.ConnectionStringLocalTransactionHr, strSql.ToString());
                // Set before the row check, so a missing row yields a model holding only this key
                // and default values.
                model.YX_ID = YX_ID;
                if (ds.Tables[0].Rows.Count > 0)
                {
                    // DBNull.ToString() gives an empty string, so a NULL column leaves the
                    // property at its default instead of failing to parse.
                    if (ds.Tables[0].Rows[0]["YX_JobID"].ToString() != "")
                    {
                        model.YX_JobID = int.Parse(ds.Tables[0].Rows[0]["YX_JobID"].ToString());
                    }
                    model.YX_ZhiWeiName = ds.Tables[0].Rows[0]["YX_ZhiWeiName"].ToString();
                    model.YX_CompanyName = ds.Tables[0].Rows[0]["YX_CompanyName"].ToString();
                    if (ds.Tables[0].Rows[0]["YX_ShengQingTime"].ToString() != "")
                    {
                        model.YX_ShengQingTime = DateTime.Parse(ds.Tables[0].Rows[0]["YX_ShengQingTime"].ToString());
                    }
                    if (ds.Tables[0].Rows[0]["YX_FaBu"].ToString() != "")
                    {
                        model.YX_FaBu = DateTime.Parse(ds.Tables[0].Rows[0]["YX_FaBu"].ToString());
                    }
                    model.YX_UserName = ds.Tables[0].Rows[0]["YX_UserName"].ToString();
                    if (ds.Tables[0].Rows[0]["YX_Type"].ToString() != "")
                    {
                        model.YX_Type = int.Parse(ds.Tables[0].Rows[0]["YX_Type"].ToString());
                    }
                    // YX_LiuYan is read here but never written by Add.
                    model.YX_LiuYan = ds.Tables[0].Rows[0]["YX_LiuYan"].ToString();
                }
            }
            catch
            {

            }
            return model;
        }

        /// <summary>
        /// 返回数据表
        /// </summary>
        public DataTable GetDataTable(string sql)
        {
            string connectionstring = SqlHelper.ConnectionStringLocalTransactionHr;
            using (SqlConnection connection = new SqlConnection(connectionstring))
            {
                // No try block here, so connection or query errors reach the caller; the using
                // block disposes the connection after the table is returned.
                connection.Open();
                SqlDataAdapter sda = new SqlDataAdapter(sql, connection);
                DataTable dt = new DataTable();
                sda.Fill(dt);
                return dt;
            }
        }
        #endregion  BasicMethod
    }
}
