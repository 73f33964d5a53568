/*
 * Reads and writes rows of the YX_OrganInfo table through SqlHelper, with
 * SqlHelper.ConnectionStringLocalTransactionHr as the connection for every call. Registration,
 * listing, single lookup and deletion run stored procedures. Edits, logins, counts and type or
 * flag changes send SQL text. Some values are formatted straight into that text and others are
 * bound as SqlParameter values. Every public method catches all exceptions and returns a sentinel
 * instead: -1 or 0, an empty list, a default OrganInfo or an empty string. Both InterModify
 * overloads share the update-parameter array that updatepAra caches in SqlHelper under the update
 * text.
 */
using System;

using System.Web;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using ObriFen.DBUtility;//Please add references
using ObriFen.IDAL;
using ObriFen.Model;

namespace ObriFen.DAL
{
    /// <summary>
    /// 数据库访问操作类
    /// </summary>
    public class OrganInfo : IOrganInfo
    {
        //注册企业的学校信息
        public int InterReg(ObriFen.Model.OrganInfo info)
        {
            try
            {
                // GetAddPara builds a fresh array on each call, and indexes 0 to 13 below must
                // follow its declaration order. The stored procedure receives the names declared
                // there, such as @yx_interAreal and @yx_pwd, not the model's property names.
                SqlParameter[] parms = GetAddPara();
                parms[0].Value = info.YX_UserName;
                parms[1].Value = info.yx_Interlinkman;
                parms[2].Value = info.yx_interTel;
                parms[3].Value = info.yx_interEmail;
                parms[4].Value = info.yx_interFax;
                parms[5].Value = info.yx_interZip;
                parms[6].Value = info.yx_interAddress;
                parms[7].Value = info.yx_interUrl;
                parms[8].Value = info.yx_interArea; 
                parms[9].Value = info.YX_Type;
                parms[10].Value = info.YX_Count;
                parms[11].Value = info.yx_interPawd;
                parms[12].Value = info.yx_InterName; ;
                parms[13].Value = info.YX_Flag;
                // Returns the row count from ExecuteNonQuery. When the procedure suppresses row
                // counts, ADO.NET reports -1, which is the same value the catch returns.
                return SqlHelper.ExecuteNonQuery(SqlHelper.ConnectionStringLocalTransactionHr, CommandType.StoredProcedure, "sp_RegInterInfo", parms);
            }
            catch
            {
                return -1;
            }
        }

        //获取所有企业信息
        public IList<ObriFen.Model.OrganInfo> GetAllOrganInfo()
        {
            // The list is created before the try, so a failed query still returns an empty list
            // rather than null.
            List<ObriFen.Model.OrganInfo> list = new List<ObriFen.Model.OrganInfo>();
            try
            {
                using (SqlDataReader dr = SqlHelper.ExecuteReader(SqlHelper.ConnectionStringLocalTransactionHr, CommandType.StoredProcedure, "sp_GetALLInterInfo", null))
                {
                    while (dr.Read())
                    {
                        // The _N and _S helpers read numeric and string columns by name. This
                        // argument order must match the OrganInfo constructor's parameter order
                        // exactly, from YX_ID through LogoUrl.
                        ObriFen.Model.OrganInfo outInter = new ObriFen.Model.OrganInfo(GetSafeData.ValidateDataReader_N(dr, "YX_ID"), GetSafeData.ValidateDataReader_N(dr, "YX_Type"), GetSafeData.ValidateDataReader_S(dr, "YX_Count"), GetSafeData.ValidateDataReader_S(dr, "YX_UserName"), GetSafeData.ValidateDataReader_S(dr, "yx_Interlinkman"), GetSafeData.ValidateDataReader_S(dr, "yx_interTel"), GetSafeData.ValidateDataReader_S(dr, "yx_interEmail"), GetSafeData.ValidateDataReader_S(dr, "yx_interFax"), GetSafeData.ValidateDataReader_S(dr, "yx_interZip"), GetSafeData.ValidateDataReader_S(dr, "yx_interAddress"), GetSafeData.ValidateDataReader_S(dr, "yx_interUrl"), GetSafeData.ValidateDataReader_S(dr, "yx_interArea"), GetSafeData.ValidateDataReader_S(dr, "yx_interPawd"), GetSafeData.ValidateDataReader_S(dr, "yx_InterName"), GetSafeData.ValidateDataReader_N(dr, "YX_Flag"), GetSafeData.ValidateDataReader_S(dr, "LogoUrl"));
                        list.Add(outInter);
                    }
                }
            }
            catch
            {
            }
            // Rows read before an exception stay in the list, so a failure partway through returns
            // a partial list.
            return list;
        }

        /// <summary>
        /// Holds ten @ parameters bound from updatepAra in the same order, plus two String.Format
        /// slots: {0} for the company id and {1} for the flag. The same string is also the cache
        /// key in updatepAra.
        /// </summary>
        private const string update = "update YX_OrganInfo set yx_interArea=@yx_interArea,yx_interAddress=@yx_interAddress,yx_interZip=@yx_interZip,yx_interTel=@yx_interTel,yx_Interlinkman=@yx_Interlinkman,yx_interEmail=@yx_interEmail,YX_Count=@YX_Count,yx_interFax=@yx_interFax,yx_interUrl=@yx_interUrl,LogoUrl=@LogoUrl where YX_ID={0} and YX_Flag={1}";
        //修改指定的企业信息
        public int InterModify(int commpanyId, ObriFen.Model.OrganInfo info)
        {
            try
            {
                // The array may be the cached instance, so each call overwrites the values left by
                // the previous call before executing.
                SqlParameter[] parms = this.updatepAra();
                parms[0].Value = info.yx_interArea;
                parms[1].Value = info.yx_interAddress;
                parms[2].Value = info.yx_interZip;
                parms[3].Value = info.yx_interTel;
                parms[4].Value = info.yx_Interlinkman;
                parms[5].Value = info.yx_interEmail;
                parms[6].Value = info.YX_Count;
                parms[7].Value = info.yx_interFax;
                parms[8].Value = info.yx_interUrl;
                parms[9].Value = info.LogoUrl;
                // With commpanyId 12 and YX_Flag 1, the statement ends "where YX_ID=12 and
                // YX_Flag=1". A record whose flag differs is left unchanged, and the method
                // returns 0.
                return SqlHelper.ExecuteNonQuery(SqlHelper.ConnectionStringLocalTransactionHr, CommandType.Text, String.Format(update, commpanyId,info.YX_Flag), parms);
            }
            catch
            {
                return -1;
            }
        }
        //后台修改企业的信息
        public int InterModify(ObriFen.Model.OrganInfo info)
        {
            // Unlike the first overload, this statement writes YX_Flag and matches on YX_ID alone,
            // so it can change a record's flag. Slot {0} takes the flag and {1} takes the id.
            string sqlStr = "update YX_OrganInfo set yx_interArea=@yx_interArea,yx_interAddress=@yx_interAddress,yx_interZip=@yx_interZip,yx_interTel=@yx_interTel,yx_Interlinkman=@yx_Interlinkman,yx_interEmail=@yx_interEmail,YX_Count=@YX_Count,yx_interFax=@yx_interFax,yx_interUrl=@yx_interUrl,LogoUrl=@LogoUrl,YX_Flag={0} where YX_ID={1}";
            try
            {
                SqlParameter[] parms = this.updatepAra();
                parms[0].Value = info.yx_interArea;
                parms[1].Value = info.yx_interAddress;
                parms[2].Value = info.yx_interZip;
                parms[3].Value = info.yx_interTel;
                parms[4].Value = info.yx_Interlinkman;
                parms[5].Value = info.yx_interEmail;
                parms[6].Value = info.YX_Count;
                parms[7].Value = info.yx_interFax;
                parms[8].Value = info.yx_interUrl;
                parms[9].Value = info.LogoUrl;
                // With YX_Flag 2 and YX_ID 7, the text ends "YX_Flag=2 where YX_ID=7".
                return SqlHelper.ExecuteNonQuery(SqlHelper.ConnectionStringLocalTransactionHr, CommandType.Text, string.Format(sqlStr, info.YX_Flag, info.YX_ID), parms);
            }
            catch
            {
                return -1;
            }
        }
        //删除选中记录
        public int InterDelete(int commpanyId)
        {
            try
            {
                SqlParameter[] parms = new SqlParameter[] { 
                  new SqlParameter("@yx_id",SqlDbType.Int)};
                parms[0].Value = commpanyId;
                // Deletion runs through the sq_DeleteInterUser procedure with the id as its only
                // parameter. The method returns the affected count, or -1 on error.
                return SqlHelper.ExecuteNonQuery(SqlHelper.ConnectionStringLocalTransactionHr, CommandType.StoredProcedure, "sq_DeleteInterUser", parms);
            }
            catch
            {
                return -1;
            }
        }
        //获取指定的企业信息
        public ObriFen.Model.OrganInfo GetAllOrganInfo(int commpanyId, int flag)
        {
            // The default object is returned when no row matches or the query fails, so callers
            // never receive null.
            ObriFen.Model.OrganInfo info = new ObriFen.Model.OrganInfo();
            try
            {
                SqlParameter[] parms = new SqlParameter[]{
                  new SqlParameter("@yxid",SqlDbType.Int),
                  new SqlParameter("@YX_Flag",SqlDbType.Int)
                };
                parms[0].Value = commpanyId;
                parms[1].Value = flag;
                using (SqlDataReader dr = SqlHelper.ExecuteReader(SqlHelper.ConnectionStringLocalTransactionHr, CommandType.StoredProcedure, "sp_GetSelectInterInfor", parms))
                {
                    // If the procedure returns several rows, each one overwrites info, and the
                    // last row wins.
                    while (dr.Read())
                    {
                        info = new ObriFen.Model.OrganInfo(GetSafeData.ValidateDataReader_N(dr, "YX_ID"), GetSafeData.ValidateDataReader_N(dr, "YX_Type"), GetSafeData.ValidateDataReader_S(dr, "YX_Count"), GetSafeData.ValidateDataReader_S(dr, "YX_UserName"), GetSafeData.ValidateDataReader_S(dr, "yx_Interlinkman"), GetSafeData.ValidateDataReader_S(dr, "yx_interTel"), GetSafeData.ValidateDataReader_S(dr, "yx_interEmail"), GetSafeData.ValidateDataReader_S(dr, "yx_interFax"), GetSafeData.ValidateDataReader_S(dr, "yx_interZip"), GetSafeData.ValidateDataReader_S(dr, "yx_interAddress"), GetSafeData.ValidateDataReader_S(dr, "yx_interUrl"), GetSafeData.ValidateDataReader_S(dr, "yx_interArea"), GetSafeData.ValidateDataReader_S(dr, "yx_interPawd"), GetSafeData.ValidateDataReader_S(dr, "yx_InterName"), GetSafeData.ValidateDataReader_N(dr, "YX_Flag"), GetSafeData.ValidateDataReader_S(dr, "LogoUrl")); ;
                    }
                }
            }
            catch
            {
            }
            return info;
        }
        //获取一个企业信息
        public ObriFen.Model.OrganInfo GetOneOrganInfo(int commpanyId)
        {
            ObriFen.Model.OrganInfo info = new ObriFen.Model.OrganInfo();
            try
            {
                SqlParameter par = new SqlParameter("@yxid", SqlDbType.Int);
                par.Value = commpanyId;
                // Unlike the overload above, this query filters by id only, with no flag
                // condition.
                using (SqlDataReader dr = SqlHelper.ExecuteReader(SqlHelper.ConnectionStringLocalTransactionHr, CommandType.Text, "select * from  YX_OrganInfo where yx_id=@yxid",
                    new SqlParameter[] { par }))
                {
                    while (dr.Read())
                    {
                        info = new ObriFen.Model.OrganInfo(GetSafeData.ValidateDataReader_N(dr, "YX_ID"), GetSafeData.ValidateDataReader_N(dr, "YX_Type"), GetSafeData.ValidateDataReader_S(dr, "YX_Count"), GetSafeData.ValidateDataReader_S(dr, "YX_UserName"), GetSafeData.ValidateDataReader_S(dr, "yx_Interlinkman"), GetSafeData.ValidateDataReader_S(dr, "yx_interTel"), GetSafeData.ValidateDataReader_S(dr, "yx_interEmail"), GetSafeData.ValidateDataReader_S(dr, "yx_interFax"), GetSafeData.ValidateDataReader_S(dr, "yx_interZip"), GetSafeData.ValidateDataReader_S(dr, "yx_interAddress"), GetSafeData.ValidateDataReader_S(dr, "yx_interUrl"), GetSafeData.ValidateDataReader_S(dr, "yx_interArea"), GetSafeData.ValidateDataReader_S(dr, "yx_interPawd"), GetSafeData.ValidateDataReader_S(dr, "yx_InterName"), GetSafeData.ValidateDataReader_N(dr, "YX_Flag"), GetSafeData.ValidateDataReader_S(dr, "LogoUrl")); ;
                    }
                }
            }
            catch
            {
            }
            return info;
        }

        //添加参数
        private SqlParameter[] GetAddPara()
        {
            // The Text type for @YX_Count allows long content. The VarChar sizes set the maximum
            // length sent for each field, for example 11 for the telephone number.
            SqlParameter[] parameters = {    
                    new SqlParameter("@YX_UserName",SqlDbType.VarChar,50),
					new SqlParameter("@yx_Interlinkman",SqlDbType.VarChar,50),
					new SqlParameter("@yx_interTel",SqlDbType.VarChar,11),
					new SqlParameter("@yx_interEmail",SqlDbType.VarChar,50),
					new SqlParameter("@yx_interFax",SqlDbType.VarChar,50),
					new SqlParameter("@yx_interZip",SqlDbType.VarChar,50),
					new SqlParameter("@yx_interAddress",SqlDbType.VarChar,50),
					new SqlParameter("@yx_interUrl",SqlDbType.VarChar,50),
					new SqlParameter("@yx_interAreal", SqlDbType.VarChar,50), //地区
                   new SqlParameter("@YX_Type",SqlDbType.Int),
                    new SqlParameter("@YX_Count", SqlDbType.Text), 
					new SqlParameter("@yx_pwd",SqlDbType.VarChar,100),
					new SqlParameter("@yx_InterName", SqlDbType.VarChar,50),//企业名
					new SqlParameter("@YX_Flag",SqlDbType.Int) ,		//是否经过审核标志位
                                      }; 
            return parameters;
        }

        //修改参数
        private SqlParameter[] updatepAra()
        {
            // Returns null on the first call. The array is then built below and stored under the
            // update text.
            SqlParameter[] parameters =SqlHelper.GetCachedParameters(update);
            if (parameters == null)
            {
                parameters = new SqlParameter[]{  
					new SqlParameter("@yx_interArea",SqlDbType.VarChar,50),//地区
					new SqlParameter("@yx_interAddress",SqlDbType.VarChar,60),
					new SqlParameter("@yx_interZip",SqlDbType.VarChar,60),
					new SqlParameter("@yx_interTel",SqlDbType.VarChar,20),
					new SqlParameter("@yx_Interlinkman", SqlDbType.VarChar,50),
					new SqlParameter("@yx_interEmail",SqlDbType.VarChar,30),
                    new SqlParameter("@YX_Count", SqlDbType.Text),
					new SqlParameter("@yx_interFax",SqlDbType.VarChar,20),
					new SqlParameter("@yx_interUrl",SqlDbType.VarChar,50),
					new SqlParameter("@LogoUrl",SqlDbType.VarChar,100)};

                // Later calls get back these same parameter objects. Each caller must assign all
                // ten values before executing.
                SqlHelper.CacheParameters(update, parameters);
            }
            return parameters;
        }

        //登录
        public int SiteIn(string name, string pwd, int flag)
        {
            try
            {
                // If no row matches, ExecuteScalar yields null and the (int) cast throws, so the
                // catch returns 0. The flag argument is formatted into the yx_StructType
                // condition, not YX_Flag.
                int flag1 = (int)SqlHelper.ExecuteScalar(SqlHelper.ConnectionStringLocalTransactionHr,
                     CommandType.Text, string.Format("select yx_id  from YX_OrganInfo where YX_UserName=@name and yx_interPawd=@pwd and yx_StructType={0}", flag),
                     new SqlParameter[] { new SqlParameter("@name", name), new SqlParameter("@pwd", pwd) });
                // A matched id of 0 cannot be told apart from "no match", because both return 0.
                if (flag1 != 0)
                {
                    return flag1;
                }
                return 0;
            }
            catch
            {
                return 0;
            }
        }

        /// <summary>
        /// Slot {0} takes the flag via string.Format while the three @ values are bound. The string
        /// also serves as the parameter cache key.
        /// </summary>
        private const string UpdateUserInfo = "update YX_OrganInfo set YX_UserName=@YX_UserName,yx_interPawd=@yx_interPawd where yx_id=@yx_id and YX_Flag={0}";
        /// <summary>
        /// This is an explicit interface implementation, so it can be called only through an
        /// IOrganInfo reference.
        /// </summary>
        int IOrganInfo.UpdateUserInfo(string clientId, ObriFen.Model.OrganInfo info)
        {
            try
            {
                SqlParameter[] parms = SqlHelper.GetCachedParameters(UpdateUserInfo);
                if (parms == null)
                {
                    parms = new SqlParameter[]{
                  new SqlParameter("@YX_UserName",SqlDbType.VarChar,50),
                  new SqlParameter("@yx_interPawd",SqlDbType.VarChar,100),
                  new SqlParameter("@yx_id",SqlDbType.Int)};
                    SqlHelper.CacheParameters(UpdateUserInfo, parms);
                }
                parms[0].Value = info.YX_UserName;
                parms[1].Value = info.yx_interPawd;
                // A string is assigned to an Int parameter, and it is converted when the command
                // runs. A non-numeric clientId makes execution throw, and the method returns -1.
                parms[2].Value = clientId;
                return SqlHelper.ExecuteNonQuery(SqlHelper.ConnectionStringLocalTransactionHr, CommandType.Text, string.Format(UpdateUserInfo, info.YX_Flag), parms);
            }
            catch
            {
                return -1;
            }
        }

        /// <param name="type">类型</param>
        /// <param name="newtype">新类型</param>
        public int UpdateType(int type, int newtype)
        {
            try
            {
                // With type 3 and newtype 5, the SQL is "Update YX_OrganInfo set YX_Type=5 where
                // YX_Type=3", which moves every row of type 3 at once.
                string sql = string.Format("Update YX_OrganInfo set YX_Type={0} where YX_Type={1}", newtype, type);

                return (int)SqlHelper.ExecuteNonQuery(SqlHelper.ConnectionStringLocalTransactionHr, CommandType.Text, sql, null);

            }
            catch
            {
                // An error returns 0, the same value as an update that matched no rows.
                return 0;
            }
        }

        /// <summary>
        /// 统计指定类型的企业数目
        /// </summary>
        public long UserCount(long userTypeId)
        {
            try
            {

                // Convert.ToInt64 turns the count(*) scalar into a long. Any error yields 0, which
                // looks like an empty type.
                return Convert.ToInt64(SqlHelper.ExecuteScalar(SqlHelper.ConnectionStringLocalTransactionHr, CommandType.Text, "select count(*) from YX_OrganInfo where YX_Type=" + userTypeId, null));
            }
            catch
            {
                return 0;
            }
        }

        /// <summary>
        /// 查询指定类型的企业信息
        /// </summary>
        public IList<ObriFen.Model.OrganInfo> GetAllOrganInfo(int userTypeId)
        {
            List<ObriFen.Model.OrganInfo> list = new List<ObriFen.Model.OrganInfo>();
            try
            {
                // The filter is yx_structType, the column SiteIn also tests, not YX_Type as in
                // UserCount.
                using (SqlDataReader dr = SqlHelper.ExecuteReader(SqlHelper.ConnectionStringLocalTransactionHr, CommandType.Text, "select * from YX_OrganInfo  where  yx_structType=" + userTypeId, null))
                {
                    while (dr.Read())
                    {
                        ObriFen.Model.OrganInfo outInter = new ObriFen.Model.OrganInfo(GetSafeData.ValidateDataReader_N(dr, "YX_ID"), GetSafeData.ValidateDataReader_N(dr, "YX_Type"), GetSafeData.ValidateDataReader_S(dr, "YX_Count"), GetSafeData.ValidateDataReader_S(dr, "YX_UserName"), GetSafeData.ValidateDataReader_S(dr, "yx_Interlinkman"), GetSafeData.ValidateDataReader_S(dr, "yx_interTel"), GetSafeData.ValidateDataReader_S(dr, "yx_interEmail"), GetSafeData.ValidateDataReader_S(dr, "yx_interFax"), GetSafeData.ValidateDataReader_S(dr, "yx_interZip"), GetSafeData.ValidateDataReader_S(dr, "yx_interAddress"), GetSafeData.ValidateDataReader_S(dr, "yx_interUrl"), GetSafeData.ValidateDataReader_S(dr, "yx_interArea"), GetSafeData.ValidateDataReader_S(dr, "yx_interPawd"), GetSafeData.ValidateDataReader_S(dr, "yx_InterName"), GetSafeData.ValidateDataReader_N(dr, "YX_Flag"), GetSafeData.ValidateDataReader_S(dr, "LogoUrl"));
                        list.Add(outInter);
                    }
                }
            }
            catch
            {
            }
            return list;
        }
        //企业登录
        public int Center_LoginCheck(string _userName, string _password, string _flag)
        {
            try
            {
                int id=0;
                // If any of the three inputs is null or empty, the method returns 0 without
                // querying.
                if (!string.IsNullOrEmpty(_userName) && !string.IsNullOrEmpty(_password) && !string.IsNullOrEmpty(_flag))
                {
                    using (SqlDataReader reader = SqlHelper.ExecuteReader(SqlHelper.ConnectionStringLocalTransactionHr, CommandType.Text, "Select distinct  YX_id from YX_OrganInfo where YX_UserName=@userName and yx_interPawd=@password and YX_Flag=@flag",
                        new SqlParameter[] { new SqlParameter("@userName", _userName), new SqlParameter("@password", _password), new SqlParameter("@flag", _flag) }))
                    {
                        while (reader.Read())
                        {
                            // If more than one id matches, the loop keeps the last one read. With
                            // no rows, id stays 0.
                            id = int.Parse(reader[0].ToString());
                        }

                        reader.Close();
                        return id;
                    }
                }
                return 0;
            }
            catch
            {
                return 0;
            }
        }

        /// <summary>
        /// 验证YX_Type类型
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        public int GetUserTypeInfor(int id)
        {
            try
            {
                string sql = string.Format("Select YX_Type from YX_OrganInfo where YX_ID={0}", id);
                // Convert.ToInt32 turns a null scalar into 0, so an unknown id returns 0. Only an
                // exception gives -1.
                return Convert.ToInt32(SqlHelper.ExecuteScalar(SqlHelper.ConnectionStringLocalTransactionHr, CommandType.Text, sql, null));

            }
            catch
            {
                return -1;
            }
        }
        /// <summary>
        /// 获取注册时间
        /// </summary>
        public string GetReg_Date(int id)
        {
            try
            {
                string sql = string.Format("Select yx_regTime from YX_OrganInfo where YX_ID={0}", id);


                // An unknown id makes ExecuteScalar return null, and the ToString call then
                // throws, so the method returns "". The date text follows the server's current
                // culture formatting.
                return SqlHelper.ExecuteScalar(SqlHelper.ConnectionStringLocalTransactionHr, CommandType.Text, sql, null).ToString();

            }
            catch
            {
                return "";
            }
        }

        /// <summary>
        /// 更新Flag
        /// </summary>
        public int UpdateFlag(int YX_ID,int Flag)
        {
            try
            {
                // With Flag 1 and YX_ID 9, the SQL is "Update YX_OrganInfo set YX_Flag=1 where
                // YX_ID=9". Returns the affected count, or -1 on error.
                string sql = string.Format("Update YX_OrganInfo set YX_Flag={0} where YX_ID={1}", Flag, YX_ID);

                return (int)SqlHelper.ExecuteNonQuery(SqlHelper.ConnectionStringLocalTransactionHr, CommandType.Text, sql, null);

            }
            catch
            {
                return -1;
            }
        }
    }
}
