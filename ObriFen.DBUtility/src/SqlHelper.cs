/*
 * Wraps ADO.NET calls to SQL Server. Each Execute method that takes a connection string creates
 * its own connection. Every command goes through PrepareCommand, which opens the connection if
 * needed, sets the text and type, and attaches the parameters. ExecuteReader leaves its connection
 * open for the reader that it returns, which closes it when disposed, while the other
 * connection-string overloads dispose theirs before returning. A synchronized Hashtable caches
 * parameter arrays by key, and GetCachedParameters hands out clones of them.
 */
using System;
using System.Collections;
using System.Configuration;
using System.Data;
using System.Data.SqlClient;
using System.IO;

namespace ObriFen.DBUtility
{
    /// <summary>
    /// 数据库访问辅助类（SQL Server）
    /// </summary>
    public abstract class SqlHelper
    {
        //两个连接字符串均取自 web.config 的 connectionStrings，指向同一数据库
        public static readonly string ConnectionStringLocalTransaction = ConfigurationManager.ConnectionStrings["ConnectionStringLocalTransaction"].ConnectionString;
        /// <summary>
        /// Both strings are read from the connectionStrings section when the type is initialized. A
        /// missing entry makes the indexer return null, so the type fails to initialize and every
        /// SqlHelper call throws TypeInitializationException.
        /// </summary>
        public static readonly string ConnectionStringLocalTransactionHr = ConfigurationManager.ConnectionStrings["ConnectionStringLocalTransactionHr"].ConnectionString;

        //管理员权限列表：权限编号-权限名称（编号为 Role.cs 中的页面编号，"||" 为未列出编号的公共页面）
        public static readonly string RoleList = "|111|-网站配置,|112|-登录日志,|113|-地区管理,|114|-行业管理,|115|-友情链接,|116|-公告管理,|121|-管理员管理,|122|-修改密码,|131|-数据库维护,|211|-个人简历管理,|221|-企业职位管理,|231|-机构信息管理,|311|-个人会员管理,|321|-企业会员管理,|331|-会员类型管理,|332|-机构会员管理,|411|-模板方案管理,|412|-自定义标签,|413|-动态页面与模板内容,|511|-文章与栏目管理,||-公共页面";

        //其他会员类型（机构）权限列表
        public static readonly string OtherTypeRoleList = "|1|-职位管理,|2|-人才简历,|3|-专业管理,|4|-课程管理,|5|-培训信息,|6|-新闻管理,|7|-学员信息";

        /// <summary>
        /// Shared by all callers for the life of the process; the Synchronized wrapper locks each
        /// write, so concurrent CacheParameters calls don't corrupt the table.
        /// </summary>
        private static Hashtable parmCache = Hashtable.Synchronized(new Hashtable());

        /// <summary>
        /// The connection is opened by PrepareCommand and closed by the using block, even when the
        /// command throws.
        /// </summary>
        public static int ExecuteNonQuery(string connectionString, CommandType cmdType, string cmdText, params SqlParameter[] commandParameters)
        {
            using (SqlConnection conn = new SqlConnection(connectionString))
            {
                return ExecuteNonQuery(conn, cmdType, cmdText, commandParameters);
            }
        }

        public static int ExecuteNonQuery(SqlConnection connection, CommandType cmdType, string cmdText, params SqlParameter[] commandParameters)
        {
            SqlCommand cmd = new SqlCommand();
            PrepareCommand(cmd, connection, cmdType, cmdText, commandParameters);
            // Returns the number of rows affected for INSERT, UPDATE and DELETE, and -1 for other
            // statements.
            int val = cmd.ExecuteNonQuery();
            // A SqlParameter can belong to only one command's collection at a time, so clearing it
            // here lets the same objects be added to another command later.
            cmd.Parameters.Clear();
            return val;
        }

        /// <summary>
        /// The connection is not in a using block because it must stay open while the caller reads.
        /// CloseConnection ties its closing to the reader, and if preparing or executing fails, the
        /// catch closes it and rethrows.
        /// </summary>
        public static SqlDataReader ExecuteReader(string connectionString, CommandType cmdType, string cmdText, params SqlParameter[] commandParameters)
        {
            SqlConnection conn = new SqlConnection(connectionString);
            try
            {
                SqlCommand cmd = new SqlCommand();
                PrepareCommand(cmd, conn, cmdType, cmdText, commandParameters);
                SqlDataReader rdr = cmd.ExecuteReader(CommandBehavior.CloseConnection);
                cmd.Parameters.Clear();
                return rdr;
            }
            catch
            {
                conn.Close();
                throw;
            }
        }

        public static object ExecuteScalar(string connectionString, CommandType cmdType, string cmdText, params SqlParameter[] commandParameters)
        {
            using (SqlConnection conn = new SqlConnection(connectionString))
            {
                return ExecuteScalar(conn, cmdType, cmdText, commandParameters);
            }
        }

        public static object ExecuteScalar(SqlConnection connection, CommandType cmdType, string cmdText, params SqlParameter[] commandParameters)
        {
            SqlCommand cmd = new SqlCommand();
            PrepareCommand(cmd, connection, cmdType, cmdText, commandParameters);
            // Returns the first column of the first row, null when there are no rows, or
            // DBNull.Value when that cell is NULL.
            object val = cmd.ExecuteScalar();
            cmd.Parameters.Clear();
            return val;
        }

        public static DataSet ExecuteDataSet(string connectionString, string cmdText)
        {
            return ExecuteDataSet(connectionString, CommandType.Text, cmdText);
        }

        public static DataSet ExecuteDataSet(string connectionString, CommandType cmdType, string cmdText, params SqlParameter[] commandParameters)
        {
            using (SqlConnection conn = new SqlConnection(connectionString))
            {
                SqlCommand cmd = new SqlCommand();
                PrepareCommand(cmd, conn, cmdType, cmdText, commandParameters);
                DataSet ds = new DataSet();
                // The connection is already open from PrepareCommand, so Fill leaves it open for
                // the using block to close. Each result set becomes one table in the DataSet.
                new SqlDataAdapter(cmd).Fill(ds);
                cmd.Parameters.Clear();
                return ds;
            }
        }

        public static void CacheParameters(string cacheKey, params SqlParameter[] commandParameters)
        {
            // Stores the array itself under the key and replaces any earlier entry, so later
            // changes the caller makes to these objects show in the cache.
            parmCache[cacheKey] = commandParameters;
        }

        public static SqlParameter[] GetCachedParameters(string cacheKey)
        {
            SqlParameter[] cachedParms = (SqlParameter[])parmCache[cacheKey];
            if (cachedParms == null)
                return null;
            // Each parameter is cloned through ICloneable so callers can set values freely. A
            // clone keeps the name, type and size, and the value held at the time it is cloned.
            SqlParameter[] clonedParms = new SqlParameter[cachedParms.Length];
            for (int i = 0, j = cachedParms.Length; i < j; i++)
                clonedParms[i] = (SqlParameter)((ICloneable)cachedParms[i]).Clone();
            return clonedParms;
        }

        /// <summary>
        /// 备份数据库到指定目录，成功返回"1"，否则返回错误信息
        /// </summary>
        public static string BackUpDataBase(string fileName, string destPath)
        {
            try
            {
                // The database name comes from Initial Catalog of the non-Hr string. A "]" is
                // doubled so the name stays one bracketed identifier, so "a]b" becomes [a]]b].
                // BACKUP writes destPath on the SQL Server machine's disk.
                string dbName = new SqlConnectionStringBuilder(ConnectionStringLocalTransaction).InitialCatalog;
                ExecuteNonQuery(ConnectionStringLocalTransaction, CommandType.Text, "BACKUP DATABASE [" + dbName.Replace("]", "]]") + "] TO DISK = @path", new SqlParameter("@path", destPath));
                return "1";
            }
            catch (Exception ex)
            {
                // Any failure returns the exception text instead of "1", so callers compare the
                // result with "1".
                return ex.Message;
            }
        }

        private static void PrepareCommand(SqlCommand cmd, SqlConnection conn, CommandType cmdType, string cmdText, SqlParameter[] cmdParms)
        {
            // Opens the connection only when it isn't already open, so a caller can pass an open
            // connection and reuse it.
            if (conn.State != ConnectionState.Open)
                conn.Open();
            cmd.Connection = conn;
            cmd.CommandText = cmdText;
            cmd.CommandType = cmdType;
            if (cmdParms != null)
            {
                foreach (SqlParameter parm in cmdParms)
                {
                    // Null entries in the array are skipped rather than added.
                    if (parm != null)
                    {
                        // A null Value would make SQL Server report the parameter as not supplied,
                        // so input parameters send DBNull instead. Output-only parameters are left
                        // alone.
                        if (parm.Value == null && (parm.Direction == ParameterDirection.Input || parm.Direction == ParameterDirection.InputOutput))
                            parm.Value = DBNull.Value;
                        cmd.Parameters.Add(parm);
                    }
                }
            }
        }
    }
}
