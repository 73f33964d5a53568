/*
 * Inserts, updates, deletes and loads single rows of the YX_HuiShouZhan table through SqlHelper on
 * the ConnectionStringLocalTransactionHr connection. Add and Update build the same five-column
 * parameter list: a null name or user name becomes an empty string, and other null fields become
 * DBNull. Add, Update and Delete pass any exception on to the caller, while GetModel swallows
 * exceptions and returns whatever it has filled in. Delete also calls alert.GoHref once the delete
 * succeeds.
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
	/// 数据访问类:YX_HuiShouZhan
	/// </summary>
	public class YX_HuiShouZhan:ObriFen.IDAL.IYX_HuiShouZhan
	{
		public YX_HuiShouZhan()
		{}
		#region  BasicMethod

		/// <summary>
		/// 增加一条数据
		/// </summary>
        public void Add(ObriFen.Model.YX_HuiShouZhan model)
		{
            // The catch only rethrows, so failures reach the caller with their original stack.
            try
            {
                StringBuilder strSql = new StringBuilder();
                strSql.Append("insert into YX_HuiShouZhan(");
                strSql.Append("YX_MingCheng,YX_JianLiType,TX_AddTime,YX_UserName,YX_Hit");
                strSql.Append(")");
                strSql.Append(" values (");
                strSql.Append("@YX_MingCheng,");
                strSql.Append("@YX_JianLiType,");
                strSql.Append("@TX_AddTime,");
                strSql.Append("@YX_UserName,");
                strSql.Append("@YX_Hit");
                strSql.Append(")");

                // YX_MingCheng and YX_UserName fall back to an empty string, while YX_JianLiType,
                // TX_AddTime and YX_Hit fall back to DBNull, so a null name is stored as an empty
                // string rather than NULL.
                SqlParameter[] parameters = {
                    new SqlParameter("@YX_MingCheng", (object)model.YX_MingCheng ?? ""),
                    new SqlParameter("@YX_JianLiType", (object)model.YX_JianLiType ?? DBNull.Value),
                    new SqlParameter("@TX_AddTime", (object)model.TX_AddTime ?? DBNull.Value),
                    new SqlParameter("@YX_UserName", (object)model.YX_UserName ?? ""),
                    new SqlParameter("@YX_Hit", (object)model.YX_Hit ?? DBNull.Value)
                };
                
                // Nothing is returned, so the caller learns of exceptions but gets no row count.
                SqlHelper.ExecuteNonQuery(SqlHelper.ConnectionStringLocalTransactionHr, CommandType.Text,  strSql.ToString(), parameters);

            }
            catch
            {
                throw;
            }

            

		}
		/// <summary>
		/// 更新一条数据
		/// </summary>
        public void Update(ObriFen.Model.YX_HuiShouZhan model)
		{
            try
            {
                StringBuilder strSql = new StringBuilder();
                strSql.Append("update YX_HuiShouZhan set ");
                strSql.Append("YX_MingCheng=@YX_MingCheng,");
                strSql.Append("YX_JianLiType=@YX_JianLiType,");
                strSql.Append("TX_AddTime=@TX_AddTime,");
                strSql.Append("YX_UserName=@YX_UserName,");
                strSql.Append("YX_Hit=@YX_Hit");
                // The row is chosen by YX_ID concatenated into the text; the YX_ID column itself
                // is not changed.
                strSql.Append(" where YX_ID=" + model.YX_ID );

                // Uses the same null handling as Add, so both parameter lists must stay in step
                // with the column lists built above them.
                SqlParameter[] parameters = {
                    new SqlParameter("@YX_MingCheng", (object)model.YX_MingCheng ?? ""),
                    new SqlParameter("@YX_JianLiType", (object)model.YX_JianLiType ?? DBNull.Value),
                    new SqlParameter("@TX_AddTime", (object)model.TX_AddTime ?? DBNull.Value),
                    new SqlParameter("@YX_UserName", (object)model.YX_UserName ?? ""),
                    new SqlParameter("@YX_Hit", (object)model.YX_Hit ?? DBNull.Value)
                };

                SqlHelper.ExecuteNonQuery(SqlHelper.ConnectionStringLocalTransactionHr, CommandType.Text, strSql.ToString(), parameters);

            }
            catch
            {
                throw;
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
                strSql.Append("delete YX_HuiShouZhan ");
                strSql.Append(" where YX_ID=" + YX_ID);

                // This overload takes no parameters because the id is already in the SQL text.
                SqlHelper.ExecuteNonQuery(SqlHelper.ConnectionStringLocalTransactionHr, CommandType.Text, strSql.ToString());

                // Runs only after the delete succeeds, since an exception skips it and goes to the
                // rethrow.
                alert.GoHref("HuiShouZhan.aspx");
            }
            catch
            {
                throw;
            }

        }


        
		#endregion  BasicMethod
		#region  ExtensionMethod

        /// <summary>
        /// 得到一个对象实体
        /// </summary>
        public ObriFen.Model.YX_HuiShouZhan GetModel(int YX_ID)
        {
            // The model is created up front, so the caller always gets an object, even when no row
            // matches or the query fails.
            ObriFen.Model.YX_HuiShouZhan model = new ObriFen.Model.YX_HuiShouZhan();

            try
            {
                StringBuilder strSql = new StringBuilder();
                strSql.Append("select * from YX_HuiShouZhan ");
                strSql.Append(" where YX_ID=" + YX_ID);

                DataSet ds = SqlHelper.ExecuteDataSet(SqlHelper.ConnectionStringLocalTransactionHr, strSql.ToString());

                // YX_ID is set from the argument before the row check, so a missing row still
                // returns a model carrying the requested id, with the other fields at their
                // defaults.
                model.YX_ID = YX_ID;

                if (ds.Tables[0].Rows.Count > 0)
                {
                    model.YX_MingCheng = ds.Tables[0].Rows[0]["YX_MingCheng"].ToString();
                    // Empty text stands for a NULL column here, so the field is left unset instead
                    // of failing int.Parse; YX_Hit is never read back.
                    if (ds.Tables[0].Rows[0]["YX_JianLiType"].ToString() != "")
                    {
                        model.YX_JianLiType = int.Parse(ds.Tables[0].Rows[0]["YX_JianLiType"].ToString());
                    }
                    if (ds.Tables[0].Rows[0]["TX_AddTime"].ToString() != "")
                    {
                        // A parse failure throws into the catch below, which leaves YX_UserName
                        // unset.
                        model.TX_AddTime = DateTime.Parse(ds.Tables[0].Rows[0]["TX_AddTime"].ToString());
                    }
                    model.YX_UserName = ds.Tables[0].Rows[0]["YX_UserName"].ToString();
                }
            }
            catch
            {
                //获取一般为空,可以不用错误处理机制
            }


            return model;
        }
		#endregion  ExtensionMethod
    }
}
