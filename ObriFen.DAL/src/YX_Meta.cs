/*
 * Reads and writes rows of the YX_Meta table through SqlHelper, running every statement against
 * the ConnectionStringLocalTransactionHr connection string. Each method builds its own SQL text
 * and parameter array and makes a single SqlHelper call, so the methods share no state and can be
 * called in any order. Add, Update and Delete return the affected row count, or -1 when an
 * exception is caught. Exists, GetModel and GetList rethrow any exception to the caller.
 */
using System;
using System.Text;
using ObriFen.DBUtility;//Please add references
using System.Data;
using System.Data.SqlClient;

namespace ObriFen.DAL
{
    /// <summary>
    /// 数据访问类:YX_Meta
    /// </summary>
    public class YX_Meta : ObriFen.IDAL.IYX_Meta
    {
        #region  BasicMethod

        /// <summary>
        /// 是否存在该记录
        /// </summary>
        public bool Exists(int YX_ID)
        {
            try
            {
                StringBuilder strSql = new StringBuilder();
                strSql.Append("select count(1) from YX_Meta");
                strSql.Append(" where YX_ID= @YX_ID");
                SqlParameter[] parameters = {
					new SqlParameter("@YX_ID", SqlDbType.Int,4)			};
                parameters[0].Value = YX_ID;

                // ExecuteScalar returns the count as an object, so Convert.ToInt32 turns it into
                // an int. Any count above zero means a row with this id is present.
                return Convert.ToInt32(SqlHelper.ExecuteScalar(SqlHelper.ConnectionStringLocalTransactionHr, CommandType.Text, strSql.ToString(), parameters)) > 0;
            }
            catch
            {
                throw;
            }
        }


        /// <summary>
        /// 增加一条数据
        /// </summary>
        public int Add(ObriFen.Model.YX_Meta model)
        {
            try
            {
                StringBuilder strSql = new StringBuilder();
                strSql.Append("insert into YX_Meta(");
                // Only YX_Name is written. YX_ID, YX_TagName, YX_Key and YX_Des are not supplied
                // by this statement.
                strSql.Append("YX_Name)");
                strSql.Append(" values (");
                strSql.Append("@YX_Name)");
                SqlParameter[] parameters = {
					new SqlParameter("@YX_Name", SqlDbType.VarChar,50)};
                parameters[0].Value = model.YX_Name;


                int rows = SqlHelper.ExecuteNonQuery(SqlHelper.ConnectionStringLocalTransactionHr, CommandType.Text, strSql.ToString(), parameters);

                // This is the ExecuteNonQuery row count, which is normally 1 for this single-row
                // insert. The new YX_ID is not returned to the caller.
                return rows;
            }
            catch
            {
                // -1 lets callers tell a failure apart from a 0-row result, but the exception
                // itself is discarded.
                return -1;
            }
        }
        /// <summary>
        /// 更新一条数据
        /// </summary>
        public int Update(ObriFen.Model.YX_Meta model)
        {
            try
            {
                StringBuilder strSql = new StringBuilder();
                strSql.Append("update YX_Meta set ");
                strSql.Append("YX_Name=@YX_Name,");
                strSql.Append("YX_TagName=@YX_TagName,");
                strSql.Append("YX_Key=@YX_Key,");
                strSql.Append("YX_Des=@YX_Des");
                strSql.Append(" where YX_ID=@YX_ID");
                SqlParameter[] parameters = {
					new SqlParameter("@YX_ID", SqlDbType.Int,4),
					new SqlParameter("@YX_Name", SqlDbType.VarChar,50),
					new SqlParameter("@YX_TagName", SqlDbType.VarChar,400),
					new SqlParameter("@YX_Key", SqlDbType.VarChar,4000),
					new SqlParameter("@YX_Des", SqlDbType.VarChar,4000)};
                // These assignments depend on the array order above. Index 0 is the id used in the
                // where clause, and indexes 1 to 4 are the four columns being set.
                parameters[0].Value = model.YX_ID;
                parameters[1].Value = model.YX_Name;
                parameters[2].Value = model.YX_TagName;
                parameters[3].Value = model.YX_Key;
                parameters[4].Value = model.YX_Des;

                int rows = SqlHelper.ExecuteNonQuery(SqlHelper.ConnectionStringLocalTransactionHr, CommandType.Text, strSql.ToString(), parameters);

                // An id that matches no row gives 0, not -1, because the update still runs without
                // error.
                return rows;
            }
            catch
            {
                return -1;
            }
        }

        /// <summary>
        /// 删除一条数据
        /// </summary>
        public int Delete(int YX_ID)
        {
            try
            {
                StringBuilder strSql = new StringBuilder();
                strSql.Append("delete YX_Meta ");
                strSql.Append(" where YX_ID=@YX_ID");
                SqlParameter[] parameters = {
					new SqlParameter("@YX_ID", SqlDbType.Int,4)			};
                parameters[0].Value = YX_ID;

                int rows = SqlHelper.ExecuteNonQuery(SqlHelper.ConnectionStringLocalTransactionHr, CommandType.Text, strSql.ToString(), parameters);

                // The result is 1 when the id existed and 0 when it did not. -1 is returned only
                // when an exception is caught.
                return rows;
            }
            catch
            {
                return -1;
            }

        }

        /// <summary>
        /// 得到一个对象实体
        /// </summary>
        public ObriFen.Model.YX_Meta GetModel(int YX_ID)
        {
            // The model is created before the query runs. If no row matches, the caller gets this
            // model with default values instead of null.
            ObriFen.Model.YX_Meta model = new ObriFen.Model.YX_Meta();
            try
            {
                StringBuilder strSql = new StringBuilder();
                strSql.Append("select * from YX_Meta ");
                strSql.Append(" where YX_ID=@YX_ID");
                SqlParameter[] parameters = {
					new SqlParameter("@YX_ID", SqlDbType.Int,4)			};
                parameters[0].Value = YX_ID;

                DataSet ds = SqlHelper.ExecuteDataSet(SqlHelper.ConnectionStringLocalTransactionHr, CommandType.Text, strSql.ToString(), parameters);
                if (ds.Tables[0].Rows.Count > 0)
                {
                    // Only the four text columns are copied, so YX_ID is not set from the row. A
                    // DBNull value becomes an empty string through ToString.
                    model.YX_Name = ds.Tables[0].Rows[0]["YX_Name"].ToString();
                    model.YX_TagName = ds.Tables[0].Rows[0]["YX_TagName"].ToString();
                    model.YX_Key = ds.Tables[0].Rows[0]["YX_Key"].ToString();
                    model.YX_Des = ds.Tables[0].Rows[0]["YX_Des"].ToString();

                }
            }
            catch
            {
                throw;
            }
            return model;
        }

        /// <summary>
        /// 获得数据列表
        /// </summary>
        public DataSet GetList(string strWhere)
        {
            DataSet ds = new DataSet();
            try
            {
                StringBuilder strSql = new StringBuilder();
                strSql.Append("select [YX_ID],[YX_Name],[YX_TagName],[YX_Key],[YX_Des] ");
                strSql.Append(" FROM YX_Meta ");
                // A null strWhere throws at Trim, and that exception is rethrown. An empty or
                // blank strWhere selects every row. Any other text is appended as given, so
                // "YX_Name='a'" produces "... FROM YX_Meta  where YX_Name='a'".
                if (strWhere.Trim() != "")
                {
                    strSql.Append(" where " + strWhere);
                }
                // No parameters are passed here, so any values in the filter must already be
                // written into strWhere.
                ds = SqlHelper.ExecuteDataSet(SqlHelper.ConnectionStringLocalTransactionHr, CommandType.Text, strSql.ToString());
            }
            catch
            {
                throw;
            }
            return ds;
        }

        #endregion  BasicMethod
    }
}
