/*
 * Implements SqlCacheDependy for the sqlCacheDependy table: outPut returns its text unchanged,
 * GetAccess loads every row into a DataSet, and Insert adds one name. GetAccess connects with the
 * "sqlconnn" entry from configuration, while Insert uses
 * SqlHelper.ConnectionStringLocalTransaction, so the two can reach different databases if those
 * settings differ. Insert takes its parameter array from GetPreHandlePara, which keeps it in
 * SqlHelper's parameter cache under the insert statement's text.
 */
using System;
using ObriFen.IDAL;
using ObriFen.Model;
using System.Data;
using System.Data.SqlClient;
using System.Configuration;
using ObriFen.DBUtility;

namespace ObriFen.DAL
{
    public class sqlCacheDependy : SqlCacheDependy
    {
        #region  语句常量
        private const string INSER_SQL = "insert into sqlCacheDependy(name)values(@name)";
        private const string NAME = "@name";
        #endregion
        /// <summary>
        /// 输出数据
        /// </summary>
        /// <param name="text">需要输出的数据</param>
        /// <returns></returns>
        public override string outPut(string text)
        {
            return text;
        }
        /// <summary>
        /// 获得访问代理
        /// </summary>
        /// <returns></returns>
        public override DataSet GetAccess()
        {
            DataSet sqlDs = new DataSet();
            using (SqlConnection conn = new SqlConnection(ConfigurationManager.ConnectionStrings["sqlconnn"].ConnectionString))
            {
                try
                {
                    SqlDataAdapter dapter = new SqlDataAdapter(@"select * from sqlCacheDependy", conn);
                    dapter.Fill(sqlDs);
                }
                catch (Exception err)
                {
                    // The new Exception carries only the message text, so the original exception
                    // type and stack trace are not passed on.
                    throw new Exception(err.Message);
                }
            }
            return sqlDs;
        }
        /// <summary>
        /// 插入信息
        /// </summary>
        /// <param name="info">操作表的info</param>
        /// <returns></returns>
        public override int Insert(Model.sqlCacheDependy info)
        {
            // Index 0 is the @name parameter built by GetPreHandlePara, and its value is set
            // before every execution.
            SqlParameter[] paras = GetPreHandlePara();
            paras[0].Value = info.name;
            return SqlHelper.ExecuteNonQuery(SqlHelper.ConnectionStringLocalTransaction, System.Data.CommandType.Text, INSER_SQL, paras);
        }
        public static SqlParameter[] GetPreHandlePara()
        {
            SqlParameter[] paras = SqlHelper.GetCachedParameters(INSER_SQL);
            // On the first call nothing is cached yet, so one NVarChar(50) @name parameter is
            // built and stored under INSER_SQL; later calls use what GetCachedParameters returns.
            if (paras == null)
            {
                paras = new SqlParameter[] { new SqlParameter(NAME, SqlDbType.NVarChar, 50) };
                SqlHelper.CacheParameters(INSER_SQL, paras);
            }
            return paras;
        }
    }
}
