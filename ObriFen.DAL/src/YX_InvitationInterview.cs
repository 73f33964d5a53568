/*
 * Reads and writes rows of the YX_InvitationInterview table for the IYX_InvitationInterview
 * data-access contract, sending each statement through SqlHelper on the
 * ConnectionStringLocalTransactionHr connection. Each method builds its SQL text in a
 * StringBuilder and binds values as named parameters, except GetList, which appends a condition
 * supplied by the caller. The methods share no state between calls, so they can be called in any
 * order. Exists, Add and GetList turn exceptions into a default result, while Update, Delete and
 * GetModel let exceptions reach the caller.
 */
using System;
using System.Text;
using System.Data;
using System.Data.SqlClient;
using ObriFen.DBUtility;
using ObriFen.Model;
using ObriFen.Common;
namespace ObriFen.DAL
{
    public class YX_InvitationInterview : ObriFen.IDAL.IYX_InvitationInterview
    {

        public YX_InvitationInterview()
        { }

        /// <summary>
        /// Reports whether a row with this ID exists: a count above zero gives true, and a null or
        /// DBNull scalar counts as zero. Any exception also yields false, so false cannot tell a
        /// missing row from a failed query.
        /// </summary>
        public bool Exists(int YX_II_ID)
        {
            try
            {
                StringBuilder sb = new StringBuilder();
                sb.Append("select count(1) from YX_InvitationInterview");
                sb.Append(" where YX_II_ID= @YX_II_ID");
                SqlParameter[] parameters = {
				new SqlParameter("@YX_II_ID",SqlDbType.Int,4)			};
                parameters[0].Value = YX_II_ID;
                object obj = SqlHelper.ExecuteScalar(SqlHelper.ConnectionStringLocalTransactionHr, CommandType.Text, sb.ToString(), parameters);
                int i = obj == null || obj == DBNull.Value ? 0 : Convert.ToInt32(obj);
                return i > 0 ? true : false;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Inserts the model's user, company, title and content. The ID and date columns are not
        /// named, so their values come from the table definition. Returns the result of
        /// SqlHelper.ExecuteNonQuery, or -1 if any exception is thrown.
        /// </summary>
        public int Add(ObriFen.Model.YX_InvitationInterview model)
        {
            try
            {
                StringBuilder sb = new StringBuilder();
                sb.Append("insert into YX_InvitationInterview(");
                sb.Append("YX_II_UserID,YX_II_ComID,YX_II_Title,YX_II_Content)");
                sb.Append(" values (");
                sb.Append("@YX_II_UserID,@YX_II_ComID,@YX_II_Title,@YX_II_Content)");
                // Title is bound as NVarChar and content as Text. The array order must match the
                // index assignments below.
                SqlParameter[] parameters = {
				new SqlParameter("@YX_II_UserID",SqlDbType.Int,4),	
				new SqlParameter("@YX_II_ComID",SqlDbType.Int,4),	
				new SqlParameter("@YX_II_Title",SqlDbType.NVarChar),
				new SqlParameter("@YX_II_Content",SqlDbType.Text)};
                parameters[0].Value = model.YX_II_UserID;
                parameters[1].Value = model.YX_II_ComID;
                parameters[2].Value = model.YX_II_Title;
                parameters[3].Value = model.YX_II_Content;

                return SqlHelper.ExecuteNonQuery(SqlHelper.ConnectionStringLocalTransactionHr, CommandType.Text, sb.ToString(), parameters);
            }
            catch
            {
                return -1;
            }

        }
        /// <summary>
        /// Overwrites the user, company, title and content of the row whose ID equals
        /// model.YX_II_ID. If that ID is absent, no row changes. Database errors propagate to the
        /// caller.
        /// </summary>
        public void Update(ObriFen.Model.YX_InvitationInterview model)
        {
            try
            {
                StringBuilder sb = new StringBuilder();
                sb.Append("update YX_InvitationInterview set ");
                sb.Append("YX_II_UserID=@YX_II_UserID,");
                sb.Append("YX_II_ComID=@YX_II_ComID,");
                sb.Append("YX_II_Title=@YX_II_Title,");
                sb.Append("YX_II_Content=@YX_II_Content");
                sb.Append(" where YX_II_ID=@YX_II_ID");
                SqlParameter[] parameters = {
				new SqlParameter("@YX_II_ID",SqlDbType.Int,4),	
				new SqlParameter("@YX_II_UserID",SqlDbType.Int,4),	
				new SqlParameter("@YX_II_ComID",SqlDbType.Int,4),	
				new SqlParameter("@YX_II_Title",SqlDbType.NVarChar),
				new SqlParameter("@YX_II_Content",SqlDbType.Text)};
                // Index 0 is the key used in the where clause, and the other indices follow the
                // order of the parameter array.
                parameters[0].Value = model.YX_II_ID;
                parameters[1].Value = model.YX_II_UserID;
                parameters[2].Value = model.YX_II_ComID;
                parameters[3].Value = model.YX_II_Title;
                parameters[4].Value = model.YX_II_Content;

                SqlHelper.ExecuteNonQuery(SqlHelper.ConnectionStringLocalTransactionHr, CommandType.Text, sb.ToString(), parameters);
            }
            catch
            {
                throw;
            }
        }
        /// <summary>
        /// Deletes the row with this ID. An unknown ID affects nothing, and database errors are
        /// rethrown.
        /// </summary>
        public void Delete(int YX_II_ID)
        {
            try
            {
                StringBuilder sb = new StringBuilder();
                sb.Append("delete YX_InvitationInterview ");
                sb.Append(" where YX_II_ID=@YX_II_ID");
                SqlParameter[] parameters = {
					new SqlParameter("@YX_II_ID", SqlDbType.Int,4)			};
                parameters[0].Value = YX_II_ID;

                SqlHelper.ExecuteNonQuery(SqlHelper.ConnectionStringLocalTransactionHr, CommandType.Text, sb.ToString(), parameters);
            }
            catch
            {
                throw;
            }
        }
        /// <summary>
        /// Loads one row by ID into a new model. The returned model always carries the requested
        /// ID, even when no row matches. In that case every other field keeps the model's defaults.
        /// </summary>
        public ObriFen.Model.YX_InvitationInterview GetModel(int YX_II_ID)
        {
            ObriFen.Model.YX_InvitationInterview model = new ObriFen.Model.YX_InvitationInterview();
            try
            {
                StringBuilder sb = new StringBuilder();
                sb.Append("select * from YX_InvitationInterview ");
                sb.Append(" where YX_II_ID=@YX_II_ID");
                SqlParameter[] parameters = {
					new SqlParameter("@YX_II_ID", SqlDbType.Int,4)			};
                parameters[0].Value = YX_II_ID;

                DataSet ds = SqlHelper.ExecuteDataSet(SqlHelper.ConnectionStringLocalTransactionHr, CommandType.Text, sb.ToString(), parameters);

                model.YX_II_ID = YX_II_ID;
                if (ds.Tables[0].Rows.Count > 0)
                {
                    // A NULL column reads as DBNull, whose ToString gives an empty string. The
                    // check then skips int.Parse and leaves the model's default instead of
                    // throwing.
                    if (ds.Tables[0].Rows[0]["YX_II_UserID"].ToString() != "")
                    {
                        model.YX_II_UserID = int.Parse(ds.Tables[0].Rows[0]["YX_II_UserID"].ToString());
                    }
                    if (ds.Tables[0].Rows[0]["YX_II_ComID"].ToString() != "")
                    {
                        model.YX_II_ComID = int.Parse(ds.Tables[0].Rows[0]["YX_II_ComID"].ToString());
                    }
                    // Text columns are copied as strings, so NULL becomes an empty string. The
                    // date is also stored on the model in its string form.
                    model.YX_II_Title = ds.Tables[0].Rows[0]["YX_II_Title"].ToString();
                    model.YX_II_Content = ds.Tables[0].Rows[0]["YX_II_Content"].ToString();
                    model.YX_II_Date = ds.Tables[0].Rows[0]["YX_II_Date"].ToString();
                }

            }
            catch
            {
                throw;
            }
            return model;
        }

        /// <summary>
        /// 待商 邀请
        /// </summary>
        /// <param name="strWhere"></param>
        /// <returns></returns>
        public DataSet GetList(string strWhere)
        {
            // Returns all six columns, filtered by strWhere when it is not blank. strWhere is
            // appended verbatim after where, so it must be a complete SQL condition such as
            // YX_II_UserID=5.
            DataSet ds = new DataSet();
            try
            {
                StringBuilder sb = new StringBuilder();
                sb.Append("select [YX_II_ID],[YX_II_UserID],[YX_II_ComID],[YX_II_Title],[YX_II_Content],[YX_II_Date] ");
                sb.Append(" FROM YX_InvitationInterview ");
                if (strWhere.Trim() != "")
                {
                    sb.Append(" where " + strWhere);
                }
                ds = SqlHelper.ExecuteDataSet(SqlHelper.ConnectionStringLocalTransactionHr, CommandType.Text, sb.ToString(), null);
            }
            catch
            {
                // Any failure, including a null strWhere reaching Trim, leaves ds as the empty
                // DataSet created above. Callers then get a DataSet with no tables rather than an
                // exception.
                ;
            }
            return ds;
        }


    }
}
