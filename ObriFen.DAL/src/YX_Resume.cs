/*
 * Implements IYX_Resume with inline SQL against the YX_Resume table, all run through SqlHelper on
 * ConnectionStringLocalTransactionHr. Numeric and date fields are concatenated into the SQL text,
 * while free-text fields go in as parameters. Error handling differs by method: Add and
 * Update(model) rethrow, Update(id, ...) returns -1, Delete and GetList swallow errors, GetModel
 * returns a partly filled model, and the two reader methods return null. The reader methods return
 * an open SqlDataReader, which the caller must close.
 */
using System;
using System.Data;
using System.Text;
using ObriFen.DBUtility;
using System.Data.SqlClient;
using ObriFen.IDAL;
namespace ObriFen.DAL
{
    /// <summary>
    /// 简历数据库的操作类接口实现
    /// </summary>
    public class YX_Resume:IYX_Resume
    {
        public YX_Resume()
        { }

        /// <summary>
        /// 数据库是否存在相应数据
        /// </summary>
        /// <param name="sql">查询语句</param>
        /// <returns></returns>
        public bool Exists(string sql)
        {
            // Runs whatever SQL text the caller supplies. The result is true whenever
            // ExecuteScalar returns any object, including DBNull.Value, so a row whose first
            // column is NULL still counts as existing. No row, or a query error, gives false.
            try
            {
                object result = null;
                result = SqlHelper.ExecuteScalar(SqlHelper.ConnectionStringLocalTransactionHr, CommandType.Text, sql);
                if (result == null)
                {
                    return false;
                }
                return true;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// 添加简历
        /// </summary>
        /// <param name="model"></param>
		public void Add(ObriFen.Model.YX_Resume model)
		{
            try
            {
                StringBuilder strSql = new StringBuilder();
                strSql.Append("insert into YX_Resume(");
                // The column list must stay in the same order as the values appended below,
                // because the INSERT matches them by position.
                strSql.Append("YX_ISFace,YX_AddTime,YX_Falg,YX_Callback,YX_JobID,PersonlDel,FaceTitle,FaceContent,JL_ID,QiuZhiTitle,QiuZhiContent");
                strSql.Append(")");
                strSql.Append(" values (");
                strSql.Append(model.YX_ISFace + ",");
                // The date goes in as quoted text from the DateTime's ToString. Its format follows
                // the current culture, so SQL Server must be able to parse that culture's date
                // format.
                strSql.Append("'" + model.YX_AddTime + "',");
                strSql.Append(model.YX_Falg + ",");
                strSql.Append(model.YX_Callback + ",");
                strSql.Append(model.YX_JobID + ",");
                strSql.Append(model.PersonlDel + ",");
                strSql.Append("@FaceTitle,");
                strSql.Append("@FaceContent,");
                strSql.Append(model.JL_ID + ",");
                strSql.Append("@QiuZhiTitle,");
                strSql.Append("@QiuZhiContent");
                strSql.Append(")");
                // The four text columns are parameters, and a null becomes "", so these columns
                // never receive NULL from this method.
                SqlParameter[] parameters = {
                    new SqlParameter("@FaceTitle", model.FaceTitle ?? ""),
                    new SqlParameter("@FaceContent", model.FaceContent ?? ""),
                    new SqlParameter("@QiuZhiTitle", model.QiuZhiTitle ?? ""),
                    new SqlParameter("@QiuZhiContent", model.QiuZhiContent ?? "")};

                SqlHelper.ExecuteNonQuery(SqlHelper.ConnectionStringLocalTransactionHr, CommandType.Text, strSql.ToString(), parameters);
            }
            catch
            {
                // A bare throw rethrows the original exception with its stack trace, so failures
                // reach the caller.
                throw;
            }
		}

        /// <summary>
        /// 更新简历信息
        /// </summary>
        /// <param name="model"></param>
        public void Update(ObriFen.Model.YX_Resume model)
        {
            try
            {
                StringBuilder strSql = new StringBuilder();
                // Only YX_ISFace, YX_AddTime, YX_Falg and YX_Callback are written. YX_JobID,
                // JL_ID, PersonlDel and the text columns keep their stored values. A YX_ID that
                // matches no row changes nothing, and the method gives no sign of that.
                strSql.Append("update YX_Resume set ");
                strSql.Append("YX_ISFace=" + model.YX_ISFace + ",");
                strSql.Append("YX_AddTime='" + model.YX_AddTime + "',");
                strSql.Append("YX_Falg=" + model.YX_Falg + ",");
                strSql.Append("YX_Callback=" + model.YX_Callback);
                strSql.Append(" where YX_ID=" + model.YX_ID);
                SqlHelper.ExecuteNonQuery(SqlHelper.ConnectionStringLocalTransactionHr,
                                          CommandType.Text, strSql.ToString());
            }
            catch
            {
                throw;
            }
        }
        /// <summary>
        /// 职位申请时更新简历信息
        /// </summary>
        /// <param name="id">简历ID</param>
        /// <param name="facetitle">面谈留言标题</param>
        /// <param name="facecontent">面谈留言内容</param>
        /// <returns></returns>
        public int Update( int id,string facetitle,string facecontent)
        {
            try
            {
                // Always sets YX_ISFace to 1 along with the two face fields. The return value is
                // the number of rows changed: 1 for an existing id and 0 for a missing one. The
                // catch returns -1.
                string Txtsql = string.Format("Update YX_Resume set YX_ISFace=1,FaceTitle=@facetitle,FaceContent=@facecontent where YX_ID={0}", id);
                SqlParameter[] parameters = {
                    new SqlParameter("@facetitle", facetitle ?? ""),
                    new SqlParameter("@facecontent", facecontent ?? "")};
                return SqlHelper.ExecuteNonQuery(SqlHelper.ConnectionStringLocalTransactionHr,
                                          CommandType.Text, Txtsql, parameters);
            }
            catch
            {
                return -1;
            }
        }


        /// <summary>
        /// 删除简历
        /// </summary>
        public void Delete(int YX_ID)
        {
            // Errors are swallowed, and the method returns nothing, so callers cannot tell whether
            // a row was deleted.
            try
            {
                StringBuilder strSql = new StringBuilder();
                strSql.Append("delete YX_Resume ");
                strSql.Append(" where YX_ID=" + YX_ID);
                SqlHelper.ExecuteNonQuery(SqlHelper.ConnectionStringLocalTransactionHr, CommandType.Text, strSql.ToString());
            }
            catch
            {
            }
        }

        /// <summary>
        /// 得到一个对象实体
        /// </summary>
        public ObriFen.Model.YX_Resume GetModel(int YX_ID)
        {
            // Only the first row is read. Each column is copied only when its text is non-empty,
            // so NULL columns keep the model's defaults.
            ObriFen.Model.YX_Resume model = new ObriFen.Model.YX_Resume();
            try
            {
                StringBuilder strSql = new StringBuilder();
                strSql.Append("select * from YX_Resume ");
                strSql.Append(" where YX_ID=" + YX_ID);
                DataSet ds = SqlHelper.ExecuteDataSet(SqlHelper.ConnectionStringLocalTransactionHr, strSql.ToString());
                // YX_ID is set before the row check, so a model returned for a missing row still
                // carries the requested id. Callers cannot use YX_ID to detect that the row was
                // not found. If ExecuteDataSet throws, YX_ID is never set.
                model.YX_ID = YX_ID;
                if (ds.Tables[0].Rows.Count > 0)
                {
                    if (ds.Tables[0].Rows[0]["YX_ISFace"].ToString() != "")
                    {
                        model.YX_ISFace = int.Parse(ds.Tables[0].Rows[0]["YX_ISFace"].ToString());
                    }
                    if (ds.Tables[0].Rows[0]["YX_AddTime"].ToString() != "")
                    {
                        model.YX_AddTime = DateTime.Parse(ds.Tables[0].Rows[0]["YX_AddTime"].ToString());
                    }
                    if (ds.Tables[0].Rows[0]["YX_Falg"].ToString() != "")
                    {
                        model.YX_Falg = int.Parse(ds.Tables[0].Rows[0]["YX_Falg"].ToString());
                    }
                    if (ds.Tables[0].Rows[0]["YX_Callback"].ToString() != "")
                    {
                        model.YX_Callback = int.Parse(ds.Tables[0].Rows[0]["YX_Callback"].ToString());
                    }
                    if (ds.Tables[0].Rows[0]["YX_JobID"].ToString() != "")
                    {
                        model.YX_JobID = int.Parse(ds.Tables[0].Rows[0]["YX_JobID"].ToString());
                    }
                    if (ds.Tables[0].Rows[0]["PersonlDel"].ToString() != "")
                    {
                        model.PersonlDel = int.Parse(ds.Tables[0].Rows[0]["PersonlDel"].ToString());
                    }
                    if (ds.Tables[0].Rows[0]["FaceTitle"].ToString() != "")
                    {
                        model.FaceTitle = ds.Tables[0].Rows[0]["FaceTitle"].ToString();
                    }
                    if (ds.Tables[0].Rows[0]["FaceContent"].ToString() != "")
                    {
                        model.FaceContent = ds.Tables[0].Rows[0]["FaceContent"].ToString();
                    }
                    if (ds.Tables[0].Rows[0]["JL_ID"].ToString() != "")
                    {
                        model.JL_ID = int.Parse(ds.Tables[0].Rows[0]["JL_ID"].ToString());
                    }
                    if (ds.Tables[0].Rows[0]["QiuZhiTitle"].ToString() != "")
                    {
                        model.QiuZhiTitle = ds.Tables[0].Rows[0]["QiuZhiTitle"].ToString();
                    }
                    if (ds.Tables[0].Rows[0]["QiuZhiContent"].ToString() != "")
                    {
                        model.QiuZhiContent = ds.Tables[0].Rows[0]["QiuZhiContent"].ToString();
                    }
                }
            }
            catch
            {
            }

            return model;
        }

        /// <summary>
        /// 获取简历 列表
        /// </summary>
        /// <param name="strSql"></param>
        /// <returns></returns>
        public DataSet GetList(string strSql)
        {
            // On failure the caller gets this new DataSet, which has no tables, so code that reads
            // Tables[0] must check Tables.Count first.
            DataSet ds = new DataSet();
            try
            {
                ds =SqlHelper.ExecuteDataSet(SqlHelper.ConnectionStringLocalTransactionHr,CommandType.Text,strSql);
            }
            catch
            {
            }

            return ds;
        }

        /// <summary>
        /// 查看简历对应企业职位(条件查询视图)
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        public SqlDataReader Resume_Job(string id)
        {
            try
            {
                // Joins each resume to its job through YX_JobID. A resume whose job row is missing
                // therefore returns no rows.
                string TxtSql = "Select * from yx_resume a inner join yx_job b on a.YX_JobID=b.yx_id where a.yx_id=@id";
                return SqlHelper.ExecuteReader(SqlHelper.ConnectionStringLocalTransactionHr, CommandType.Text, TxtSql, new SqlParameter("@id", id));
            }
            catch
            {
                return null;
            }
        }

        /// <summary>
        /// 查看简历(条件查询视图)
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        public SqlDataReader Resume_JianLi(string id)
        {
            try
            {
                // Joins the resume to its yx_jianli record through JL_ID and returns the reader
                // open. The caller must close it, and on error the method returns null rather than
                // throwing.
                string TxtSql = "Select * from yx_resume a inner join yx_jianli b on a.JL_ID=b.yx_id where a.yx_id=@id";
                return SqlHelper.ExecuteReader(SqlHelper.ConnectionStringLocalTransactionHr, CommandType.Text, TxtSql, new SqlParameter("@id", id));
            }
            catch
            {
                return null;
            }
        }
    }
}
