/*
 * Keeps per-user job bookmarks in the YX_JobSC table, each row pairing a userID with a WorkID, and
 * runs every statement through SqlHelper on the ConnectionStringLocalTransactionHr connection. The
 * insert and delete return the affected row count, or -1 when an exception is caught, and the
 * listing falls back to an empty DataSet. Counting a user/job pair is a separate query, because
 * the insert does not look for an existing row.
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
	/// 数据访问类:YX_JobSC
	/// </summary>
    public class JobBookmark : IJobBookmark
	{
		/// <summary>
		/// Inserts one bookmark row, and ExecuteNonQuery then normally gives 1. Any exception while
		/// building or running the insert becomes -1.
		/// </summary>
		public int Add(ObriFen.Model.JobSC model)
		{
            try
            {
			    StringBuilder strSql=new StringBuilder();
			    strSql.Append("insert into YX_JobSC(");
			    strSql.Append("userID,WorkID)");
			    strSql.Append(" values (");
			    strSql.Append("@userID,@WorkID)");
			    SqlParameter[] parameters = {
					    new SqlParameter("@userID", SqlDbType.Int,4),
					    new SqlParameter("@WorkID", SqlDbType.Int,4)};
			    parameters[0].Value = model.userID;
			    parameters[1].Value = model.WorkID;
			    return SqlHelper.ExecuteNonQuery(SqlHelper.ConnectionStringLocalTransactionHr, CommandType.Text,strSql.ToString(),parameters);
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
            // Removes the row whose YX_ID matches. The result is 0 when no row has that ID and -1
            // when an exception is caught.
            try
            {
			    StringBuilder strSql=new StringBuilder();
			    strSql.Append("delete YX_JobSC ");
			    strSql.Append(" where YX_ID=@YX_ID");
			    SqlParameter[] parameters = {
					    new SqlParameter("@YX_ID", SqlDbType.Int,4)
			    };
			    parameters[0].Value = YX_ID;

			    return SqlHelper.ExecuteNonQuery(SqlHelper.ConnectionStringLocalTransactionHr, CommandType.Text,strSql.ToString(),parameters);
            }
            catch
            {
                return -1;
            }
		}
        /// <summary>
        /// 简历搜藏夹
        /// </summary>
        /// <param name="YX_UserID"></param>
        /// <param name="start">起始时间</param>
        /// <param name="end">结束时间</param>
        /// <returns></returns>
        public DataSet SearchList(int YX_UserID, string start, string end)
        {
            // Picks one of four queries by which bounds are non-empty. With both bounds, AddDate
            // must fall within an inclusive BETWEEN; with only start, AddDate must be strictly
            // after it; with only end, strictly before it. With neither, the unfiltered query runs
            // with no parameters. For example, a non-empty start with an empty end takes the
            // second branch: userID={id} and AddDate>@start. The bounds are sent as strings, which
            // SQL Server must convert for the comparison.
            DataSet ds = new DataSet();
            try
            {
                string sql = string.Format("Select * from YX_JobSC where userID={0}", YX_UserID);
                SqlParameter[] parameters = null;
                if (start != "" && end != "")
                {
                    sql = string.Format("Select * from YX_JobSC where userID={0} and AddDate between @start and @end", YX_UserID);
                    parameters = new SqlParameter[] { new SqlParameter("@start", start ?? ""), new SqlParameter("@end", end ?? "") };
                }
                else if (start != "")
                {
                    sql = string.Format("Select * from YX_JobSC where userID={0} and AddDate>@start", YX_UserID);
                    parameters = new SqlParameter[] { new SqlParameter("@start", start ?? "") };
                }
                else if (end != "")
                {
                    sql = string.Format("Select * from YX_JobSC where userID={0} and AddDate<@end", YX_UserID);
                    parameters = new SqlParameter[] { new SqlParameter("@end", end ?? "") };
                }
                ds = SqlHelper.ExecuteDataSet(SqlHelper.ConnectionStringLocalTransactionHr, CommandType.Text, sql, parameters);
            }
            catch
            {
            }
            // On any exception the DataSet created at the start comes back empty, so an error and
            // a search with no matches look the same to the caller.
            return ds;
        }

        /// <summary>
        /// 检查是否已经添加
        /// </summary>
        /// <param name="userid"></param>
        /// <param name="jobid"></param>
        /// <returns></returns>
        public int IsExist(int userid,int jobid)
        {
            // Returns how many rows hold this user/job pair, so 0 means the job is not yet
            // bookmarked. Exceptions are not caught here and reach the caller.
            string sql = string.Format("Select count(1) from YX_JobSC where userID={0} and WorkID={1}", userid, jobid);
            return Convert.ToInt32(SqlHelper.ExecuteScalar(SqlHelper.ConnectionStringLocalTransactionHr, CommandType.Text, sql));
        }
	}
}
