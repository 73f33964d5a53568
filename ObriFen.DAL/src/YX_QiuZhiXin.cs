/*
 * Stores and reads YX_QiuZhiXin rows over the Hr connection string. After each completed insert,
 * update or delete it calls alert.showAndGo with a message and the QiuZhiXin.aspx page. Update,
 * Delete and GetModel write YX_ID into the SQL text directly. Add and Update pass the other values
 * as parameters, turning null ones into empty strings or DBNull. GetDataTable runs caller-supplied
 * SQL for paging.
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
    public class YX_QiuZhiXin : ObriFen.IDAL.IYX_QiuZhiXin
    {

        public YX_QiuZhiXin()
        { }

        /// <summary>
        /// Inserts title, count, user name and time; a null text value is sent as an empty string
        /// and a null time as DBNull. The alert runs only after ExecuteNonQuery returns, since an
        /// exception skips it and is rethrown to the caller.
        /// </summary>
        public void Add(ObriFen.Model.YX_QiuZhiXin model)
        {
            try
            {
                StringBuilder sb = new StringBuilder();
                sb.Append("insert into YX_QiuZhiXin(");
                sb.Append("TX_Title,YX_Count,YX_UserName,YX_AddTime");
                sb.Append(")");
                sb.Append(" values (");
                sb.Append("@TX_Title,");
                sb.Append("@YX_Count,");
                sb.Append("@YX_UserName,");
                sb.Append("@YX_AddTime");

                sb.Append(")");
                SqlParameter[] parameters = {
                    new SqlParameter("@TX_Title", (object)model.TX_Title ?? ""),
                    new SqlParameter("@YX_Count", (object)model.YX_Count ?? ""),
                    new SqlParameter("@YX_UserName", (object)model.YX_UserName ?? ""),
                    new SqlParameter("@YX_AddTime", (object)model.YX_AddTime ?? DBNull.Value)};

                SqlHelper.ExecuteNonQuery(SqlHelper.ConnectionStringLocalTransactionHr, CommandType.Text, sb.ToString(), parameters);
             
                            
              
                alert.showAndGo("保存成功", "QiuZhiXin.aspx");
            }
            catch
            {
                throw;
            }

        }
        /// <summary>
        /// Updates title, count and time of the row whose YX_ID is written into the WHERE text;
        /// YX_UserName is left unchanged. Failures are rethrown, and the alert follows only a
        /// completed update.
        /// </summary>
        public void Update(ObriFen.Model.YX_QiuZhiXin model)
        {
            try
            {

                StringBuilder sb = new StringBuilder();
                sb.Append("update YX_QiuZhiXin set ");
                sb.Append("TX_Title=@TX_Title,");
                sb.Append("YX_Count=@YX_Count,");
                sb.Append("YX_AddTime=@YX_AddTime");
                sb.Append(" where YX_ID=" + model.YX_ID + "");
                SqlParameter[] parameters = {
                    new SqlParameter("@TX_Title", (object)model.TX_Title ?? ""),
                    new SqlParameter("@YX_Count", (object)model.YX_Count ?? ""),
                    new SqlParameter("@YX_AddTime", (object)model.YX_AddTime ?? DBNull.Value)};

                SqlHelper.ExecuteNonQuery(SqlHelper.ConnectionStringLocalTransactionHr, CommandType.Text, sb.ToString(), parameters);
                alert.showAndGo("修改成功", "QiuZhiXin.aspx");

            }
            catch
            {
                throw;
            }
        }
        /// <summary>
        /// Deletes by YX_ID and then shows the alert. Any exception, including one from the alert,
        /// is swallowed, so the caller gets no sign of failure.
        /// </summary>
        public void Delete(int YX_ID)
        {
            try
            {
                StringBuilder sb = new StringBuilder();
                sb.Append("delete YX_QiuZhiXin ");
                sb.Append(" where YX_ID=" + YX_ID + "");

                SqlHelper.ExecuteNonQuery(SqlHelper.ConnectionStringLocalTransactionHr, CommandType.Text, sb.ToString());
                alert.showAndGo("删除成功", "QiuZhiXin.aspx");

            }
            catch
            {
                ;
            }
        }
        /// <summary>
        /// Loads one row into a new model and sets YX_ID after the query. Text fields come over as
        /// strings, and YX_AddTime is parsed with DateTime.Parse under the current culture only
        /// when non-empty. Exceptions are rethrown; with no matching row the model keeps only its
        /// id.
        /// </summary>
        public ObriFen.Model.YX_QiuZhiXin GetModel(int YX_ID)
        {
            ObriFen.Model.YX_QiuZhiXin model = new ObriFen.Model.YX_QiuZhiXin();
            try
            {
                StringBuilder sb = new StringBuilder();
                sb.Append("select * from YX_QiuZhiXin ");
                sb.Append(" where YX_ID=" + YX_ID + "");

                DataSet ds = SqlHelper.ExecuteDataSet(SqlHelper.ConnectionStringLocalTransactionHr, sb.ToString());

                model.YX_ID = YX_ID;

                if (ds.Tables[0].Rows.Count > 0)
                {
                    model.TX_Title = ds.Tables[0].Rows[0]["TX_Title"].ToString();
                    model.YX_Count = ds.Tables[0].Rows[0]["YX_Count"].ToString();
                    model.YX_UserName = ds.Tables[0].Rows[0]["YX_UserName"].ToString();
                    if (ds.Tables[0].Rows[0]["YX_AddTime"].ToString() != "")
                    {
                        model.YX_AddTime = DateTime.Parse(ds.Tables[0].Rows[0]["YX_AddTime"].ToString());
                    }
                }
            }
            catch
            {
                throw;
            }
            return model;
        }
        #region 分页
        /// <summary>
        /// 分页用到
        /// </summary>
        /// <param name="sql"></param>
        /// <returns></returns>
        public DataTable GetDataTable(string sql)
        {
            // Runs the given SQL on its own connection and fills a DataTable. The connection is
            // opened before Fill, so Fill leaves it open and the using block closes it, while the
            // filled table stays usable after return. Exceptions are not caught.
            string connstr = SqlHelper.ConnectionStringLocalTransactionHr;
            using (SqlConnection conn = new SqlConnection(connstr))
            {
                conn.Open();
                SqlDataAdapter sda = new SqlDataAdapter(sql, conn);
                DataTable ds = new DataTable();
                sda.Fill(ds);
                return ds;
            }
        }
        #endregion
    }
}
