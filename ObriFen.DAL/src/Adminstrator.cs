/*
 * Reads and writes rows of the Velvilix_admin table through SqlHelper on the
 * ConnectionStringLocalTransaction connection, implementing the ObriFen.IDAL.Adminstrator
 * contract. Inserts and updates fill parameter arrays that are built once per SQL text and cached
 * with SqlHelper. Values go into those arrays by index, so each builder's order and the matching
 * setter's order must agree. Queries turn each reader row into a Velvilix_admin model through the
 * GetSafeData helpers. Every data method catches its own exceptions and reports -1, false, null or
 * an empty list instead of throwing, so those results may also mean the query failed.
 */
using System;
using System.Collections.Generic;
using ObriFen.Model;
using ObriFen.DBUtility;
using System.Data;
using System.Data.SqlClient;
using System.Web.Security;

namespace ObriFen.DAL
{
    public class Adminstrator : ObriFen.IDAL.Adminstrator
    {
        #region Sql命令

        /// <summary>
        /// The column order here matches the parameter array from __SetPara; ID, lastLoginTime and
        /// isOnline are not supplied by this insert.
        /// </summary>
        internal const string SQL_ADD_ADMIN =
            "insert into Velvilix_admin(username,realName,Sex,Password,lastLoginIP,isManyUserLogin)values(@username,@realName,@Sex,@Password,@lastLoginIP,@isManyUserLogin)";

        #endregion
        /// <summary>
        /// These parameter names are shared by __SetPara and getUpdatePara, so they must match the
        /// @ names in both SQL_ADD_ADMIN and SQL_UPDATE_ADMIN.
        /// </summary>
        string USERNAME = "@username"; 
        string REALNAME = "@realName";
        string SEX = "@Sex";
        string PASSWORD = "@Password";
        string LASTLOGINIP = "@lastLoginIP";
        string ISMANYUSERLOGIN = "@isManyUserLogin";  

        #region 新增方法
        /// <summary>
        ///  新建子对象记录 
        /// </summary>
        public override int AddAdmin(ObriFen.Model.Velvilix_admin _info)
        { 


            try
            {
                // Values are assigned by index into the array __SetPara returns, from index 0 for
                // @username to index 5 for @isManyUserLogin; reordering the builder without
                // changing these lines would put values in the wrong columns.
                SqlParameter[] parameters = __SetPara();

                parameters[0].Value = _info.username;
                parameters[1].Value = _info.realName;
                parameters[2].Value = _info.Sex;
                // Password is written exactly as given, so callers must pass the same MD5 form
                // that Login compares against.
                parameters[3].Value = _info.Password;
                parameters[4].Value = _info.lastLoginIP;
                // The bool is stored as 1 or 0 for the Bit parameter; for example, IsManyUserLogin
                // true writes 1.
                parameters[5].Value = _info.IsManyUserLogin ? 1 : 0;

                // Returns the ExecuteNonQuery result as is; any exception from filling or running
                // the command yields -1 instead.
                return SqlHelper.ExecuteNonQuery(SqlHelper.ConnectionStringLocalTransaction, CommandType.Text,
                                                SQL_ADD_ADMIN, parameters);
            }
            catch
            {
                return -1;
            }
        }

        /// <summary>
        /// Returns the parameter list for SQL_ADD_ADMIN and creates it only when SqlHelper has none
        /// cached under that SQL text; the sizes here (30 for the names, 100 for password and IP)
        /// bound what the insert accepts.
        /// </summary>
        internal SqlParameter[] __SetPara()
        {
            SqlParameter[] parms = SqlHelper.GetCachedParameters(SQL_ADD_ADMIN);
            if (parms == null)
            {
                parms = new SqlParameter[] {
                            new SqlParameter(USERNAME,SqlDbType.VarChar,30),
                            new SqlParameter(REALNAME,SqlDbType.VarChar,30),
                            new SqlParameter(SEX,SqlDbType.Int),
                            new SqlParameter(PASSWORD,SqlDbType.VarChar,100),
                            new SqlParameter(LASTLOGINIP,SqlDbType.VarChar,100),
                            new SqlParameter(ISMANYUSERLOGIN,SqlDbType.Bit)
                    };

                SqlHelper.CacheParameters(SQL_ADD_ADMIN, parms);
            }
            return parms;
        }
        #endregion 新增

        #region 查询 
        /// <summary>
        /// 查询所有管理员
        /// </summary>
        public override IList<ObriFen.Model.Velvilix_admin> GetAdministrators()
        {
            IList<ObriFen.Model.Velvilix_admin> l = new List<ObriFen.Model.Velvilix_admin>();
            try
            {
                // Passes no parameters and reads every row of the table, with no filter and no set
                // order.
                using (SqlDataReader reader = SqlHelper.ExecuteReader(SqlHelper.ConnectionStringLocalTransaction,  CommandType.Text, "select ID,username,realName,Sex,Password,lastLoginIP,lastLoginTime,isOnline,isManyUserLogin from Velvilix_admin", null))
                {
                    while (reader.Read())
                    {
                        // isOnline and isManyUserLogin are cast straight to bool rather than read
                        // through GetSafeData, so a NULL in either throws; the catch then ends the
                        // loop, and the list keeps only the rows read so far.
                        ObriFen.Model.Velvilix_admin _info = new ObriFen.Model.Velvilix_admin(
                         GetSafeData.ValidateDataReader_S(reader, "username"),
                         GetSafeData.ValidateDataReader_S(reader, "realName"),
                         GetSafeData.ValidateDataReader_N(reader, "Sex"),
                         GetSafeData.ValidateDataReader_S(reader, "Password"),
                         GetSafeData.ValidateDataReader_S(reader, "lastLoginIP"),
                         GetSafeData.ValidateDataReader_T(reader, "lastLoginTime"),
                         (bool)reader["isOnline"],
                         (bool)reader["isManyUserLogin"],
                         GetSafeData.ValidateDataReader_N(reader, "ID")

                     );
                        l.Add(_info);
                    }
                }
            }
            catch { }
            // The list is empty when the table is empty or when the query fails before the first
            // row.
            return l;
        }
        /// <summary>
        /// 用户名是否存在
        /// </summary>
        public override bool IsUserNameExists(string name)
        {
            try
            {
                // A null name is sent as DBNull, and because the where clause compares with =, it
                // matches no row and the method returns false.
                SqlParameter[] parameters = { new SqlParameter("@username", (object)name ?? DBNull.Value) };
                // Returns true only when a non-empty username string comes back; no match, a
                // stored empty username, or any exception gives false.
                if (!string.IsNullOrEmpty((string)SqlHelper.ExecuteScalar(SqlHelper.ConnectionStringLocalTransaction,  CommandType.Text,
                                  "select username from Velvilix_admin where username=@username ", parameters)))
                    return true;
                return false;
            }
            catch { return false; }
        }

        /// <summary>
        /// 用户名是否存在
        /// </summary>
        public override bool IsUserNameExists(string name, int id)
        {
            try
            {
                SqlParameter[] parameters = { new SqlParameter("@username", (object)name ?? DBNull.Value) };
                // The id is formatted into the SQL text to exclude that record. For example,
                // editing admin 5 while keeping the name 'admin' returns false unless another row
                // also holds 'admin'.
                if (!string.IsNullOrEmpty((string)SqlHelper.ExecuteScalar(SqlHelper.ConnectionStringLocalTransaction,  CommandType.Text,
                                  string.Format("select username from Velvilix_admin where username=@username and id<>{0}", id), parameters)))
                    return true;
                return false;
            }
            catch { return false; }
        }
        /// <summary>
        /// 根据ID查找
        /// </summary>
        public override ObriFen.Model.Velvilix_admin GetAdministratorById(int id)
        {
            // Stays null when no row has this id or the query throws.
            ObriFen.Model.Velvilix_admin m = null;
            try
            {
                using (SqlDataReader reader = SqlHelper.ExecuteReader(SqlHelper.ConnectionStringLocalTransaction,  CommandType.Text,
                    string.Format("select ID,username,realName,Sex,Password,lastLoginIP,lastLoginTime,isOnline,isManyUserLogin from Velvilix_admin where id={0}", id), null))
                {
                    // The loop keeps the last row read, so if several rows shared an id, the last
                    // one would win.
                    while (reader.Read())
                    {
                        m = new ObriFen.Model.Velvilix_admin(
                           GetSafeData.ValidateDataReader_S(reader, "username"),
                             GetSafeData.ValidateDataReader_S(reader, "realName"),
                             GetSafeData.ValidateDataReader_N(reader, "Sex"),
                             GetSafeData.ValidateDataReader_S(reader, "Password"),
                             GetSafeData.ValidateDataReader_S(reader, "lastLoginIP"),
                             GetSafeData.ValidateDataReader_T(reader, "lastLoginTime"),
                             (bool)reader["isOnline"],
                             (bool)reader["isManyUserLogin"],
                             GetSafeData.ValidateDataReader_N(reader, "ID")
                             );
                    }
                }
            }
            catch { }
            return m;
        }
        /// <summary>
        /// 更改管理初
        /// </summary>
        public override int Update(int Id, ObriFen.Model.Velvilix_admin __Info)
        {
            try
            {
                // Indexes 0 to 4 follow the order in getUpdatePara; there is no lastLoginIP here,
                // so IsManyUserLogin sits at index 4.
                SqlParameter[] parameters = getUpdatePara();

                parameters[0].Value = __Info.username;
                parameters[1].Value = __Info.realName;
                parameters[2].Value = __Info.Sex;
                parameters[3].Value = __Info.Password;
                parameters[4].Value = __Info.IsManyUserLogin ? 1 : 0;
                // Id goes into the where clause through string.Format on SQL_UPDATE_ADMIN, so
                // lastLoginIP, lastLoginTime and isOnline keep their stored values; any exception
                // returns -1.
                return SqlHelper.ExecuteNonQuery(SqlHelper.ConnectionStringLocalTransaction,  CommandType.Text,
                                                    string.Format(SQL_UPDATE_ADMIN, Id), parameters);
            }
            catch
            {
                return -1;
            }
        }
        /// <summary>
        /// 更改管理初
        /// </summary>
        internal const string SQL_UPDATE_ADMIN = " update Velvilix_admin set username=@username,realName=@realName,Sex=@Sex,Password=@Password,isManyUserLogin=@isManyUserLogin where id={0}"; 
        #endregion 查询

        /// <summary>
        /// Uses the same caching pattern as __SetPara, keyed by the unformatted SQL_UPDATE_ADMIN
        /// text, so one cached array serves every Id.
        /// </summary>
        internal SqlParameter[] getUpdatePara()
        {
            SqlParameter[] parms = SqlHelper.GetCachedParameters(SQL_UPDATE_ADMIN);
            if (parms == null)
            {
                parms = new SqlParameter[] {
                            new SqlParameter(USERNAME,SqlDbType.VarChar,30),
                            new SqlParameter(REALNAME,SqlDbType.VarChar,30),
                            new SqlParameter(SEX,SqlDbType.Int),
                            new SqlParameter(PASSWORD,SqlDbType.VarChar,100),
                            new SqlParameter(ISMANYUSERLOGIN,SqlDbType.Bit)
                    };

                SqlHelper.CacheParameters(SQL_UPDATE_ADMIN, parms);
            }
            return parms;
        }

        #region 登陆查询
        /// <summary>
        /// 登录
        /// </summary>
        public override bool Login(string username, string password)
        {
            bool b = false;
            try
            {
                SqlParameter[] Parameters = { 
                                          new SqlParameter("@UserName", SqlDbType.VarChar, 50),
                                          new SqlParameter("@password", SqlDbType.VarChar, 120)
                                      };
                Parameters[0].Value = username;
                // The plain password is turned into an MD5 hex string by FormsAuthentication, and
                // that string is what must equal the stored Password column.
                Parameters[1].Value = FormsAuthentication.HashPasswordForStoringInConfigFile(password, "md5");

                // The scalar result is cast to int, and a null or non-int result throws, which the
                // catch turns into false; any other value except -1 counts as a successful login.
                int count = (int)SqlHelper.ExecuteScalar(SqlHelper.ConnectionStringLocalTransaction, CommandType.Text,
                    "select * from Velvilix_admin where username=@UserName and Password=@password", Parameters);
                if (count != -1)
                {
                    b = true;
                }
                else
                {
                    b = false;
                }
            }
            catch
            { }
            // Returns false on any exception, so a database failure looks the same as wrong
            // credentials.
            return b;
        }
        #endregion 登陆查询

        public Adminstrator()
        {
        }
    }
}
