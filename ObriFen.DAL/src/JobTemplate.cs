/*
 * Reads and writes rows of YX_JobTemplate in SQL Server through SqlHelper on the HR connection
 * string. Inserts use parameterized SQL text with a parameter array built once and cached under
 * that SQL text. Updates call sp_JobTemplate_Update and read its return value, and single reads
 * map a sp_JobTemplate_Select reader onto a model. Listing runs a plain query that filters by
 * company. Each method catches every exception and returns a fallback instead: -1, false, a blank
 * or partly filled entity, or an empty DataSet.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using ObriFen.IDAL;
using ObriFen.Model;
using ObriFen.DBUtility;
using ObriFen.Common;

namespace ObriFen.DAL
{
    /// <summary>
    /// 数据访问类:JobTemplate
    /// </summary>
    public class JobTemplate : IJobTemplate
    {
        #region 发布新职位模板
        ///<summary>
        ///连接配置文件中的数据库发布新职位模板
        ///</summary>
        ///<param name="Info">发布职位实体类</param>
        /// <returns>是否成功</returns> 
        private const string PUBLISHNEWJOBTemplate = "insert into " +
        "YX_JobTemplate" +
        "(YX_TempName,YX_CompanyID,YX_NumberID,YX_Kind,YX_Term,  YX_NumberPeople,YX_Address,YX_Description,YX_Deal,YX_Experience,YX_Schoolage,       YX_Language,YX_LanguageNL,YX_onoff_Address,YX_onoff_Phone,YX_onoff_Fax,YX_onoff_Email,  YX_Incept,YX_onoff_sendEmail,YX_Issuance,YX_Falg,YX_Callback,YX_AddTime,YX_Type,YX_Trade,  yx_tradeSec,YX_JobName) "
       + "  values(@YX_TempName,@YX_CompanyID,@YX_NumberID,@YX_Kind,@YX_Term,@YX_NumberPeople,   @YX_Address,@YX_Description,@YX_Deal,@YX_Experience,@YX_Schoolage,@YX_Language,@YX_LanguageNL,@YX_onoff_Address,@YX_onoff_Phone,@YX_onoff_Fax,@YX_onoff_Email,@YX_Incept,@YX_onoff_sendEmail,@YX_Issuance,@YX_Falg,@YX_Callback,@YX_AddTime,@YX_Type,@YX_Trade,@yx_tradeSec,@YX_JobName )";
        /// <summary>
        /// Returns the row count from ExecuteNonQuery, or -1 when anything throws, including a null
        /// Info.
        /// </summary>
        public int PublishNewJobTemplate(YX_JobTemplate Info)
        {
            try
            {

                // The indices below must follow the order of the array built in
                // publishJobTemplate; moving a parameter there silently shifts values into the
                // wrong columns.
                SqlParameter[] parameters = publishJobTemplate();
                parameters[0].Value = Info.YX_TempName;
                parameters[1].Value = Info.YX_CompanyID;
                parameters[2].Value = Info.YX_NumberID;
                parameters[3].Value = Info.YX_Kind;
                parameters[4].Value = Info.YX_Term;
                parameters[5].Value = Info.YX_NumberPeople;
                parameters[6].Value = Info.YX_Address;
                parameters[7].Value = Info.YX_Description;
                parameters[8].Value = Info.YX_Deal;
                parameters[9].Value = Info.YX_Experience;
                parameters[10].Value = Info.YX_Schoolage;
                parameters[11].Value = Info.YX_Language;
                parameters[12].Value = Info.YX_LanguageNL;
                parameters[13].Value = Info.YX_onoff_Address;
                parameters[14].Value = Info.YX_onoff_Phone;
                parameters[15].Value = Info.YX_onoff_Fax;
                parameters[16].Value = Info.YX_onoff_Email;
                parameters[17].Value = Info.YX_Incept;
                parameters[18].Value = Info.YX_onoff_sendEmail;
                parameters[19].Value = Info.YX_Issuance;
                parameters[20].Value = Info.YX_Falg;
                parameters[21].Value = Info.YX_Callback;
                // Sent as DateTime; the caller supplies the add time rather than the database.
                parameters[22].Value = Info.YX_AddTime;
                parameters[23].Value = Info.YX_Type;
                parameters[24].Value = Info.YX_Trade;
                // The model's YX_TradeSec fills the parameter named @YX_tradeSec, which matches
                // the yx_tradeSec column in the insert.
                parameters[25].Value = Info.YX_TradeSec;
                parameters[26].Value = Info.YX_JobName;
                 
                // Runs as CommandType.Text against the PUBLISHNEWJOBTemplate insert, with one
                // parameter for each of the 27 listed columns.
                return DBUtility.SqlHelper.ExecuteNonQuery(DBUtility.SqlHelper.ConnectionStringLocalTransactionHr, CommandType.Text, PUBLISHNEWJOBTemplate, parameters);
            }
            catch
            {
                // Every failure, from a database error to a missing model value, collapses into
                // -1, so callers cannot tell the causes apart.
                return -1;
            }
        }
            /// <summary>
            /// The SQL text itself is the cache key, so the insert statement and this parameter
            /// list stay paired.
            /// </summary>
            private SqlParameter[] publishJobTemplate()
        {
            SqlParameter[] parameters = DBUtility.SqlHelper.GetCachedParameters(PUBLISHNEWJOBTemplate);
            // The array is only built on a cache miss, normally the first call after the cache is
            // empty.
            if (parameters == null)
            {
                // Sizes and types must match the YX_JobTemplate columns; strings longer than the
                // given size, such as 50 for names, can be cut or rejected by the server.
                parameters = new SqlParameter[] { 
                new SqlParameter("@YX_TempName", SqlDbType.VarChar, 50),
                new SqlParameter("@YX_CompanyID", SqlDbType.Int),
                new SqlParameter("@YX_NumberID", SqlDbType.Int),
                new SqlParameter("@YX_Kind", SqlDbType.VarChar, 50),
                new SqlParameter("@YX_Term", SqlDbType.Int),
                new SqlParameter("@YX_NumberPeople", SqlDbType.Int),
                new SqlParameter("@YX_Address", SqlDbType.VarChar, 50),
                new SqlParameter("@YX_Description", SqlDbType.VarChar, 200),
                new SqlParameter("@YX_Deal", SqlDbType.VarChar, 200),
                new SqlParameter("@YX_Experience", SqlDbType.Int),
                new SqlParameter("@YX_Schoolage", SqlDbType.VarChar, 50),
                new SqlParameter("@YX_Language", SqlDbType.VarChar, 50),
                new SqlParameter("@YX_LanguageNL", SqlDbType.VarChar, 50),
                new SqlParameter("@YX_onoff_Address", SqlDbType.Int),
                new SqlParameter("@YX_onoff_Phone", SqlDbType.Int),
                new SqlParameter("@YX_onoff_Fax", SqlDbType.Int),
                new SqlParameter("@YX_onoff_Email", SqlDbType.Int),
                new SqlParameter("@YX_Incept", SqlDbType.Int),
                new SqlParameter("@YX_onoff_sendEmail", SqlDbType.Int),
                new SqlParameter("@YX_Issuance", SqlDbType.Int),
                new SqlParameter("@YX_Falg", SqlDbType.Int),
                new SqlParameter("@YX_Callback", SqlDbType.Int),
                new SqlParameter("@YX_AddTime", SqlDbType.DateTime),
                new SqlParameter("@YX_Type", SqlDbType.Int),
                new SqlParameter("@YX_Trade", SqlDbType.Int),
                new SqlParameter("@YX_tradeSec", SqlDbType.Int),
                new SqlParameter("@YX_JobName", SqlDbType.VarChar,50)
                     };

                // Stores the array so later calls skip rebuilding it.
                DBUtility.SqlHelper.CacheParameters(PUBLISHNEWJOBTemplate, parameters);
            }
            return parameters;
        }
        #endregion

        /// <summary>
        /// 修改职位模板
        /// </summary>
        public bool PublishJobTemplate_Modi(YX_JobTemplate Info)
        {
            try
            {
                // Built fresh on every call, not cached; the first 27 entries mirror the insert
                // list, then the template id and a return-value slot.
                SqlParameter[] parameters = { 
                new SqlParameter("@YX_TempName", SqlDbType.VarChar, 50),
                new SqlParameter("@YX_CompanyID", SqlDbType.Int),
                new SqlParameter("@YX_NumberID", SqlDbType.Int),
                new SqlParameter("@YX_Kind", SqlDbType.VarChar, 50),
                new SqlParameter("@YX_Term", SqlDbType.Int),
                new SqlParameter("@YX_NumberPeople", SqlDbType.Int),
                new SqlParameter("@YX_Address", SqlDbType.VarChar, 50),
                new SqlParameter("@YX_Description", SqlDbType.VarChar, 200),
                new SqlParameter("@YX_Deal", SqlDbType.VarChar, 200),
                new SqlParameter("@YX_Experience", SqlDbType.Int),
                new SqlParameter("@YX_Schoolage", SqlDbType.VarChar, 50),
                new SqlParameter("@YX_Language", SqlDbType.VarChar, 50),
                new SqlParameter("@YX_LanguageNL", SqlDbType.VarChar, 50),
                new SqlParameter("@YX_onoff_Address", SqlDbType.Int),
                new SqlParameter("@YX_onoff_Phone", SqlDbType.Int),
                new SqlParameter("@YX_onoff_Fax", SqlDbType.Int),
                new SqlParameter("@YX_onoff_Email", SqlDbType.Int),
                new SqlParameter("@YX_Incept", SqlDbType.Int),
                new SqlParameter("@YX_onoff_sendEmail", SqlDbType.Int),
                new SqlParameter("@YX_Issuance", SqlDbType.Int),
                new SqlParameter("@YX_Falg", SqlDbType.Int),
                new SqlParameter("@YX_Callback", SqlDbType.Int),
                new SqlParameter("@YX_AddTime", SqlDbType.DateTime),
                new SqlParameter("@YX_Type", SqlDbType.Int),
                new SqlParameter("@YX_Trade", SqlDbType.Int),
                new SqlParameter("@YX_tradeSec", SqlDbType.Int),
                 new SqlParameter("@YX_JobName", SqlDbType.VarChar,50),
                new SqlParameter("@jobID", SqlDbType.Int),
                new SqlParameter("@retVal", SqlDbType.Int) };

                parameters[0].Value = Info.YX_TempName;
                parameters[1].Value = Info.YX_CompanyID;
                parameters[2].Value = Info.YX_NumberID;
                parameters[3].Value = Info.YX_Kind;
                parameters[4].Value = Info.YX_Term;
                parameters[5].Value = Info.YX_NumberPeople;
                parameters[6].Value = Info.YX_Address;
                parameters[7].Value = Info.YX_Description;
                parameters[8].Value = Info.YX_Deal;
                parameters[9].Value = Info.YX_Experience;
                parameters[10].Value = Info.YX_Schoolage;
                parameters[11].Value = Info.YX_Language;
                parameters[12].Value = Info.YX_LanguageNL;
                parameters[13].Value = Info.YX_onoff_Address;
                parameters[14].Value = Info.YX_onoff_Phone;
                parameters[15].Value = Info.YX_onoff_Fax;
                parameters[16].Value = Info.YX_onoff_Email;
                parameters[17].Value = Info.YX_Incept;
                parameters[18].Value = Info.YX_onoff_sendEmail;
                parameters[19].Value = Info.YX_Issuance;
                parameters[20].Value = Info.YX_Falg;
                parameters[21].Value = Info.YX_Callback;
                parameters[22].Value = Info.YX_AddTime;
                parameters[23].Value = Info.YX_Type;
                parameters[24].Value = Info.YX_Trade;
                parameters[25].Value = Info.YX_TradeSec;
                parameters[26].Value = Info.YX_JobName;
                // YX_ID picks the row to update through @jobID.
                parameters[27].Value = Info.YX_ID;
                // Holds the stored procedure's RETURN value once ExecuteNonQuery completes.
                parameters[28].Direction = ParameterDirection.ReturnValue;
             
                // The affected-row count is ignored; success is judged only from the return value
                // below.
                SqlHelper.ExecuteNonQuery(SqlHelper.ConnectionStringLocalTransactionHr, CommandType.StoredProcedure, "sp_JobTemplate_Update", parameters);
                // Only a return value of exactly 1 counts as success; 0, any other number or a
                // null value (which makes the cast throw) ends as false.
                if (((int)parameters[28].Value) == 1)
                    return true;
                else
                    return false;
            }
            catch
            {
                // Database errors and a null Info both end here as false.
                return false;
            }
        }
         
        /// <summary>
        /// 获取一个模板实体
        /// </summary>
        ///<param name="_jobTemplateId">模板ID</param>
        public YX_JobTemplate JobTemplate_Select(string _jobTemplateId)
        {
            // Created up front so every path, errors included, returns a non-null entity.
            YX_JobTemplate Info = new YX_JobTemplate();
            try
            {
                // A null or empty id skips the database and returns the blank entity.
                if (!string.IsNullOrEmpty(_jobTemplateId))
                {
                    SqlParameter parameter = new SqlParameter("@jobTemplateId", SqlDbType.VarChar, 50);
                    parameter.Value = _jobTemplateId;
                    SqlDataReader dr = null;
                    // The id is passed as a 50-character varchar, not parsed as a number here.
                    dr = SqlHelper.ExecuteReader(SqlHelper.ConnectionStringLocalTransactionHr, CommandType.StoredProcedure, "sp_JobTemplate_Select", parameter);
                    try
                    {
                    // Each row overwrites the same entity, so if the procedure returns several
                    // rows the last one wins; with no rows the entity stays blank.
                    while (dr.Read())
                    {
                        Info.YX_TempName = dr["YX_TempName"].ToString();
                        // Numeric columns go through ToString and Convert.ToInt32, so a NULL
                        // column gives an empty string that throws; the outer catch then returns
                        // the fields set so far.
                        Info.YX_CompanyID = Convert.ToInt32(dr["YX_CompanyID"].ToString());
                        Info.YX_NumberID = Convert.ToInt32(dr["YX_NumberID"].ToString());
                        Info.YX_Kind = dr["YX_Kind"].ToString();
                        Info.YX_Term = Convert.ToInt32(dr["YX_Term"].ToString());
                        Info.YX_NumberPeople = Convert.ToInt32(dr["YX_NumberPeople"].ToString());
                        Info.YX_Address = dr["YX_Address"].ToString();
                        Info.YX_Description = dr["YX_Description"].ToString();
                        Info.YX_Deal = dr["YX_Deal"].ToString();
                        Info.YX_Experience = Convert.ToInt32(dr["YX_Experience"].ToString());
                        Info.YX_Schoolage = dr["YX_Schoolage"].ToString();
                        Info.YX_Language = dr["YX_Language"].ToString();
                        Info.YX_LanguageNL = dr["YX_LanguageNL"].ToString();
                        Info.YX_onoff_Address = Convert.ToInt32(dr["YX_onoff_Address"].ToString());
                        Info.YX_onoff_Phone = Convert.ToInt32(dr["YX_onoff_Phone"].ToString());
                        Info.YX_onoff_Fax = Convert.ToInt32(dr["YX_onoff_Fax"].ToString());
                        Info.YX_onoff_Email = Convert.ToInt32(dr["YX_onoff_Email"].ToString());
                        Info.YX_Incept = Convert.ToInt32(dr["YX_Incept"].ToString());
                        Info.YX_onoff_sendEmail = Convert.ToInt32(dr["YX_onoff_sendEmail"].ToString());
                        Info.YX_Issuance = Convert.ToInt32(dr["YX_Issuance"].ToString());
                        Info.YX_Falg = Convert.ToInt32(dr["YX_Falg"].ToString());
                        Info.YX_Callback = Convert.ToInt32(dr["YX_Callback"].ToString());
                        // Parsed from text, so the result depends on the server culture's date
                        // format.
                        Info.YX_AddTime = Convert.ToDateTime(dr["YX_AddTime"].ToString());
                        Info.YX_Type =Convert.ToInt32(dr["YX_Type"].ToString());
                        Info.YX_JobName = dr["YX_JobName"].ToString();
                        Info.YX_Trade = Convert.ToInt32(dr["YX_Trade"].ToString());
                        Info.YX_TradeSec = Convert.ToInt32(dr["YX_TradeSec"].ToString());
                    }
                    }
                    finally
                    {
                        // Closes the reader even when a conversion throws partway through a row.
                        dr.Close();
                    }
                    return Info;
                }
                else
                {
                    return Info;
                }
            }
            catch
            { return Info; }
        }

        /// <summary>
        /// 获取企业下所有职位模板
        /// </summary>
        /// <param name="_comId">企业ID</param>
        public DataSet JobTemplate_SelectAll(string _comId)
        {
            // Stays empty unless the query succeeds, so invalid input and failures both return an
            // empty DataSet.
            DataSet ds = new DataSet();
            try
            {
                int comId;
                // Text such as "12a" or an empty string returns at once without a query.
                if (!int.TryParse(_comId, out comId))
                    return ds;
                // Only templates with YX_Type 0 for that company are listed, and only their YX_ID
                // and YX_TempName columns; the parsed integer is appended to the SQL text.
                ds = SqlHelper.ExecuteDataSet(SqlHelper.ConnectionStringLocalTransactionHr, "select YX_ID,YX_TempName from YX_JobTemplate where YX_Type=0 and  YX_CompanyID=" + comId);
            }
            catch
            { }
            // Any exception from the query leaves ds as the empty DataSet created above.
            return ds;

        }

    }
}
