/*
 * Reads and writes job postings in the YX_Job table through SqlHelper, always on the
 * ConnectionStringLocalTransactionHr connection. Inserts and updates fill positional SqlParameter
 * arrays from a JobInfo, and the insert's array is cached under its own SQL text. The list readers
 * copy each row into a JobInfo column by column, while the DataSet methods return joins with the
 * company or organisation tables. Every public method catches all exceptions and reports failure
 * through a fallback value instead: 0, -1, false, a default or partly filled JobInfo, a partly
 * filled list, or an empty DataSet.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data;
using System.Data.SqlClient;
using ObriFen.DBUtility;
using ObriFen.Model;
using ObriFen.IDAL;

namespace ObriFen.DAL
{
    /// <summary>
    /// Implements IPublishJob and holds no instance state, so each call opens its own command
    /// through SqlHelper and the methods can be called in any order.
    /// </summary>
    public class PublishJob : IPublishJob
    {
        #region 发布，修改职位SQL语句

        /// <summary>
        /// The @ names here are matched by name to the array that publishJob builds. The same
        /// string is also the key that array is cached under, so editing the SQL text makes the
        /// next call build and cache a new array.
        /// </summary>
        private const string PUBLISHNEWJOB = "insert into Yx_Job(YX_CompanyID,YX_Kind,YX_Term,YX_NumberPeople,YX_Address,YX_Description,YX_Deal,YX_Experience,YX_Schoolage,YX_Language,YX_LanguageNL,YX_onoff_Address,YX_onoff_Phone,YX_onoff_Fax,YX_onoff_Email,  YX_Incept,YX_onoff_sendEmail,YX_Issuance,YX_Falg,YX_Callback,YX_Type,YX_Trade,  yx_tradeSec,YX_JobName)   values(@YX_CompanyID,@YX_Kind,@YX_Term,@YX_NumberPeople,   @YX_Address,@YX_Description,@YX_Deal,@YX_Experience,@YX_Schoolage,@YX_Language,@YX_LanguageNL,@YX_onoff_Address,@YX_onoff_Phone,@YX_onoff_Fax,@YX_onoff_Email,@YX_Incept,@YX_onoff_sendEmail,@YX_Issuance,@YX_Falg,@YX_Callback,@YX_Type,@YX_Trade,@yx_tradeSec,@YX_JobName)";

        #endregion

        #region 获取该用户的职位列表SQL
        private const string GETCURRENTUSERJOBLIST = "select * from yx_job where YX_CompanyID={0} and  YX_Type=1";
        #endregion

        /// <summary>
        /// 发布新职位 
        /// </summary>
        /// <returns>1:发布成功 </returns>
        public int PublishNewJob(JobInfo Info)
        {
            // Any exception, such as a failed connection, a value too long for its declared size
            // or a constraint violation, leads to the catch and a return value of 0.
            try
            {
                // Comes from publishJob, from the cache or newly built; the index positions below
                // only mean something if they follow the order of entries in that array.
                SqlParameter[] parms = publishJob();
                // Index-to-field mapping: 0 is the company id, 20 is the add time and 24 is the
                // job name. Adding or moving an entry in publishJob shifts every index after it,
                // so both lists must be changed together.
                parms[0].Value = Info.YX_CompanyID;
                parms[1].Value = Info.YX_Kind;
                parms[2].Value = Info.YX_Term;
                parms[3].Value = Info.YX_NumberPeople;
                parms[4].Value = Info.YX_Address;
                parms[5].Value = Info.YX_Description;
                parms[6].Value = Info.YX_Deal;
                parms[7].Value = Info.YX_Experience;
                parms[8].Value = Info.YX_Schoolage;
                parms[9].Value = Info.YX_Language;
                parms[10].Value = Info.YX_LanguageNL;
                parms[11].Value = Info.YX_onoff_Address;
                parms[12].Value = Info.YX_onoff_Phone;
                parms[13].Value = Info.YX_onoff_Fax;
                parms[14].Value = Info.YX_onoff_Email;
                parms[15].Value = Info.YX_Incept;
                parms[16].Value = Info.YX_onoff_sendEmail;
                parms[17].Value = Info.YX_Issuance;
                parms[18].Value = Info.YX_Falg;
                parms[19].Value = Info.YX_Callback;
                parms[20].Value = Info.YX_AddTime;
                parms[21].Value = Info.YX_Type;
                parms[22].Value = Info.YX_Trade;
                parms[23].Value = Info.YX_TradeSec;
                parms[24].Value = Info.YX_JobName;

                // ExecuteNonQuery returns the number of rows affected, so a single-row insert
                // gives 1, which is the success value the summary documents.
                return SqlHelper.ExecuteNonQuery(SqlHelper.ConnectionStringLocalTransactionHr, CommandType.Text, PUBLISHNEWJOB, parms);
            }
            catch
            {
                // Callers cannot tell a thrown error apart from an insert that affected no rows,
                // because both come back as 0.
                return 0;
            }
        }

        #region 参数
        /// <summary>
        /// 发布职位的参数
        /// </summary>
        private SqlParameter[] publishJob()
        {
            // Looks up a parameter array stored under the insert SQL text; a null result means
            // nothing has been cached yet for that key.
            SqlParameter[] parms = SqlHelper.GetCachedParameters(PUBLISHNEWJOB);

            if (parms == null)
            {
                // Holds 25 entries in a fixed order that PublishNewJob addresses by index. VarChar
                // sizes are 50, except the description and deal fields, which are 200.
                parms = new SqlParameter[]{
					new SqlParameter("@YX_CompanyID",SqlDbType.Int), 
					new SqlParameter("@YX_Kind",SqlDbType.VarChar,50),
					new SqlParameter("@YX_Term",SqlDbType.Int),
					new SqlParameter("@YX_NumberPeople",SqlDbType.Int),
					new SqlParameter("@YX_Address",SqlDbType.VarChar,50),
					new SqlParameter("@YX_Description",SqlDbType.VarChar,200),
					new SqlParameter("@YX_Deal",SqlDbType.VarChar,200),
					new SqlParameter("@YX_Experience",SqlDbType.Int),
					new SqlParameter("@YX_Schoolage",SqlDbType.VarChar,50),
					new SqlParameter("@YX_Language",SqlDbType.VarChar,50),
					new SqlParameter("@YX_LanguageNL",SqlDbType.VarChar,50),
					new SqlParameter("@YX_onoff_Address",SqlDbType.Int),
					new SqlParameter("@YX_onoff_Phone",SqlDbType.Int),
					new SqlParameter("@YX_onoff_Fax",SqlDbType.Int),
					new SqlParameter("@YX_onoff_Email",SqlDbType.Int),
					new SqlParameter("@YX_Incept",SqlDbType.Int),
					new SqlParameter("@YX_onoff_sendEmail",SqlDbType.Int),
					new SqlParameter("@YX_Issuance",SqlDbType.Int),
					new SqlParameter("@YX_Falg",SqlDbType.Int),
					new SqlParameter("@YX_Callback",SqlDbType.Int),
					new SqlParameter("@YX_AddTime",SqlDbType.DateTime),
					
					new SqlParameter("@YX_Type",SqlDbType.Int),
					new SqlParameter("@YX_Trade",SqlDbType.Int),
					new SqlParameter("@YX_tradeSec",SqlDbType.Int),
                    new SqlParameter("@YX_JobName",SqlDbType.VarChar,50)
                                        };

                // Stores the new array under the SQL text, so later calls take the cached branch
                // above and skip building it again.
                SqlHelper.CacheParameters(PUBLISHNEWJOB, parms);
            }

            // Returns either the cached array or the one just built; the caller sets Value on
            // every entry before running the command.
            return parms;
        }
        #endregion


        /// <summary>
        /// 修改职位
        /// </summary>
        public bool PublishNewJob_Modi(JobInfo Info)
        {
            // An exception anywhere, including the cast of the return value below, ends up in the
            // catch and returns false.
            try
            {
                // Built fresh on each call and not cached. It has 27 entries: the first 25 follow
                // the same order as the insert, then @jobID selects the row to update and @retVal
                // receives the stored procedure's return code.
                SqlParameter[] parms = {
					new SqlParameter("@YX_CompanyID",SqlDbType.Int), 
					new SqlParameter("@YX_Kind",SqlDbType.VarChar,50),
					new SqlParameter("@YX_Term",SqlDbType.Int),
					new SqlParameter("@YX_NumberPeople",SqlDbType.Int),
					new SqlParameter("@YX_Address",SqlDbType.VarChar,50),
					new SqlParameter("@YX_Description",SqlDbType.VarChar,200),
					new SqlParameter("@YX_Deal",SqlDbType.VarChar,200),
					new SqlParameter("@YX_Experience",SqlDbType.Int),
					new SqlParameter("@YX_Schoolage",SqlDbType.VarChar,50),
					new SqlParameter("@YX_Language",SqlDbType.VarChar,50),
					new SqlParameter("@YX_LanguageNL",SqlDbType.VarChar,50),
					new SqlParameter("@YX_onoff_Address",SqlDbType.Int),
					
					new SqlParameter("@YX_onoff_Phone",SqlDbType.Int),
					new SqlParameter("@YX_onoff_Fax",SqlDbType.Int),
					new SqlParameter("@YX_onoff_Email",SqlDbType.Int),
					new SqlParameter("@YX_Incept",SqlDbType.Int),
					new SqlParameter("@YX_onoff_sendEmail",SqlDbType.Int),
					new SqlParameter("@YX_Issuance",SqlDbType.Int),
					
					new SqlParameter("@YX_Falg",SqlDbType.Int),
					new SqlParameter("@YX_Callback",SqlDbType.Int),
					new SqlParameter("@YX_AddTime",SqlDbType.DateTime),
					new SqlParameter("@YX_Type",SqlDbType.Int),
					new SqlParameter("@YX_Trade",SqlDbType.Int),
					new SqlParameter("@YX_tradeSec",SqlDbType.Int),
					new SqlParameter("@YX_JobName",SqlDbType.VarChar,50),
                    
                    
                    new SqlParameter("@jobID",SqlDbType.Int),
					new SqlParameter("@retVal",SqlDbType.Int)
					
				};

                // Indexes 0 to 24 follow the same field order as PublishNewJob, with the add time
                // at 20 and the job name at 24.
                parms[0].Value = Info.YX_CompanyID;
                parms[1].Value = Info.YX_Kind;
                parms[2].Value = Info.YX_Term;
                parms[3].Value = Info.YX_NumberPeople;
                parms[4].Value = Info.YX_Address;
                parms[5].Value = Info.YX_Description;
                parms[6].Value = Info.YX_Deal;
                parms[7].Value = Info.YX_Experience;

                parms[8].Value = Info.YX_Schoolage;
                parms[9].Value = Info.YX_Language;
                parms[10].Value = Info.YX_LanguageNL;
                parms[11].Value = Info.YX_onoff_Address;
                parms[12].Value = Info.YX_onoff_Phone;
                parms[13].Value = Info.YX_onoff_Fax;
                parms[14].Value = Info.YX_onoff_Email;
                parms[15].Value = Info.YX_Incept;
                parms[16].Value = Info.YX_onoff_sendEmail;
                parms[17].Value = Info.YX_Issuance;
                parms[18].Value = Info.YX_Falg;
                parms[19].Value = Info.YX_Callback;
                parms[20].Value = Info.YX_AddTime;
                parms[21].Value = Info.YX_Type;
                parms[22].Value = Info.YX_Trade;
                parms[23].Value = Info.YX_TradeSec;
                parms[24].Value = Info.YX_JobName;
                // The job to update is identified by the JobInfo's own YX_ID, so that field must
                // be set by the caller; the company id alone does not select the row.
                parms[25].Value = Info.YX_ID;   //JobId
                // Marks @retVal as the procedure's RETURN value, so ADO.NET fills parms[26].Value
                // after the call instead of sending a value in.
                parms[26].Direction = ParameterDirection.ReturnValue;

                // The scalar result is discarded. Success is judged only by the return code in
                // parms[26]: 1 gives true, any other code gives false, and a null or non-int value
                // makes the cast throw, which the catch also turns into false.
                SqlHelper.ExecuteScalar(SqlHelper.ConnectionStringLocalTransactionHr, CommandType.StoredProcedure, "sp_JobInfo_Update", parms);

                /*
                 * 返回1:修改成功
                 */

                if ((int)parms[26].Value == 1)
                {

                    return true;
                }
                else
                {
                    return false;
                }



            }
            catch
            {
                // Failures to connect or run the procedure look the same to callers as a return
                // code other than 1.
                return false;
            }
        }


        /// <summary>
        /// 查询职位
        /// </summary>
        /// <param name="_jobId">职位Id</param>
        public JobInfo Job_Select(string _jobId)
        {
            // Created before the try so that every exit returns an object. A null or empty id, or
            // a job that is not found, gives a JobInfo that still has its default field values.
            JobInfo Info = new JobInfo();
            try
            {
                // Skips the database entirely for a null or empty id and goes to the return after
                // this block.
                if (!string.IsNullOrEmpty(_jobId))
                {
                    // The id is sent as VarChar(50), so any string is passed to sp_JobInfo_Select
                    // unchanged and it is up to the procedure to match it.
                    SqlParameter Param = new SqlParameter("@jobId", SqlDbType.VarChar, 50);
                    Param.Value = _jobId;
                    SqlDataReader reader = null;
                    reader = SqlHelper.ExecuteReader(SqlHelper.ConnectionStringLocalTransactionHr,
                       CommandType.StoredProcedure, "sp_JobInfo_Select", Param);
                    // Every returned row overwrites the same Info, so if the procedure returns
                    // several rows the last one wins.
                    while (reader.Read())
                    {
                        // Each value goes through ToString before conversion. A NULL column
                        // becomes an empty string, Convert.ToInt32 throws on that, and the catch
                        // then returns Info filled only up to that column.
                        Info.YX_CompanyID = Convert.ToInt32(reader["YX_CompanyID"].ToString());
                        Info.YX_Kind = reader["YX_Kind"].ToString();
                        Info.YX_Term = Convert.ToInt32(reader["YX_Term"].ToString());
                        Info.YX_NumberPeople = Convert.ToInt32(reader["YX_NumberPeople"].ToString());
                        Info.YX_Address = reader["YX_Address"].ToString();
                        Info.YX_Description = reader["YX_Description"].ToString();
                        Info.YX_Deal = reader["YX_Deal"].ToString();
                        Info.YX_Experience = Convert.ToInt32(reader["YX_Experience"].ToString());
                        Info.YX_Schoolage = reader["YX_Schoolage"].ToString();
                        Info.YX_Language = reader["YX_Language"].ToString();
                        Info.YX_LanguageNL = reader["YX_LanguageNL"].ToString();
                        Info.YX_onoff_Address = Convert.ToInt32(reader["YX_onoff_Address"].ToString());
                        Info.YX_onoff_Phone = Convert.ToInt32(reader["YX_onoff_Phone"].ToString());
                        Info.YX_onoff_Fax = Convert.ToInt32(reader["YX_onoff_Fax"].ToString());
                        Info.YX_onoff_Email = Convert.ToInt32(reader["YX_onoff_Email"].ToString());
                        Info.YX_Incept = Convert.ToInt32(reader["YX_Incept"].ToString());
                        Info.YX_onoff_sendEmail = Convert.ToInt32(reader["YX_onoff_sendEmail"].ToString());
                        Info.YX_Issuance = Convert.ToInt32(reader["YX_Issuance"].ToString());
                        Info.YX_Falg = Convert.ToInt32(reader["YX_Falg"].ToString());
                        Info.YX_Callback = Convert.ToInt32(reader["YX_Callback"].ToString());
                        // The date is rebuilt from its string form, so the conversion depends on
                        // the thread's current culture matching the format ToString produced.
                        Info.YX_AddTime = Convert.ToDateTime(reader["YX_AddTime"].ToString());
                        Info.YX_Type = Convert.ToInt32(reader["YX_Type"].ToString());
                        Info.YX_JobName = reader["YX_JobName"].ToString();
                        Info.YX_Trade = Convert.ToInt32(reader["YX_Trade"].ToString());
                        Info.YX_TradeSec = Convert.ToInt32(reader["YX_TradeSec"].ToString());

                    }
                    // The reader is closed only on this path. Unlike the list readers below, it is
                    // not in a using block.
                    reader.Close();
                    return Info;
                }
                return Info;
            }
            catch
            {
                // A conversion or database error still returns Info, possibly with some fields set
                // from the row, so callers cannot tell a partial read from a full one.
                return Info;
            }
        }



        /// <summary>
        /// 职位 报表统计
        /// </summary>
        /// <param name="_infoType">1：职位列表，2：花样职位 3：浏览</param>
        public int JobReport(string _comId, string _infoType)
        {
            try
            {
                // Both values are passed as VarChar(50), company id included, and are left to
                // sp_JobReport_Count to interpret. The summary lists the info types as 1, 2 and 3.
                SqlParameter[] parm ={
									  new SqlParameter("@YX_CompanyID",SqlDbType.VarChar,50),
									  new SqlParameter("@infoType",SqlDbType.VarChar,50)};
                parm[0].Value = _comId;
                parm[1].Value = _infoType;

                // The unboxing cast needs the procedure's first column to be an int. A null result
                // or another numeric type throws, and the catch returns 0.
                return (int)SqlHelper.ExecuteScalar(SqlHelper.ConnectionStringLocalTransactionHr, CommandType.StoredProcedure, "sp_JobReport_Count", parm);
            }
            catch
            {
                // 0 means both a real count of zero and a failure.
                return 0;
            }




        }
        /// <summary>
        /// 获取该用户的职位列表
        /// </summary>
        public IList<JobInfo> GetCurrentUserPublishJobs(string _jobId)
        {
            // The list is created before the try, so the caller always gets a list, even if it is
            // empty.
            IList<JobInfo> li = new List<JobInfo>();
            try
            {
                // Although the argument is named _jobId, it is bound to @companyId and compared
                // with YX_CompanyID, so callers pass a company id here.
                SqlParameter Param = new SqlParameter("@companyId", SqlDbType.VarChar, 50);
                Param.Value = _jobId;
                // Formatting GETCURRENTUSERJOBLIST with "@companyId" gives "select * from yx_job
                // where YX_CompanyID=@companyId and  YX_Type=1". The using block closes the reader
                // even when a row conversion throws.
                using (SqlDataReader rd = SqlHelper.ExecuteReader(SqlHelper.ConnectionStringLocalTransactionHr, CommandType.Text, string.Format(GETCURRENTUSERJOBLIST, "@companyId"), Param))
                {
                    while (rd.Read())
                    {
                        JobInfo info = new JobInfo();
                        // Unlike Job_Select, the list readers also copy yx_id, so each item can be
                        // passed back to PublishNewJob_Modi or DeleteCurrentJob.
                        info.YX_ID = int.Parse(rd["yx_id"].ToString());
                        info.YX_CompanyID = Convert.ToInt32(rd["YX_CompanyID"].ToString());
                        info.YX_Kind = rd["YX_Kind"].ToString();
                        info.YX_Term = Convert.ToInt32(rd["YX_Term"].ToString());
                        info.YX_NumberPeople = Convert.ToInt32(rd["YX_NumberPeople"].ToString());
                        info.YX_Address = rd["YX_Address"].ToString();
                        info.YX_Description = rd["YX_Description"].ToString();
                        info.YX_Deal = rd["YX_Deal"].ToString();
                        info.YX_Experience = Convert.ToInt32(rd["YX_Experience"].ToString());
                        info.YX_Schoolage = rd["YX_Schoolage"].ToString();
                        info.YX_Language = rd["YX_Language"].ToString();
                        info.YX_LanguageNL = rd["YX_LanguageNL"].ToString();
                        info.YX_onoff_Address = Convert.ToInt32(rd["YX_onoff_Address"].ToString());
                        info.YX_onoff_Phone = Convert.ToInt32(rd["YX_onoff_Phone"].ToString());
                        info.YX_onoff_Fax = Convert.ToInt32(rd["YX_onoff_Fax"].ToString());
                        info.YX_onoff_Email = Convert.ToInt32(rd["YX_onoff_Email"].ToString());
                        info.YX_Incept = Convert.ToInt32(rd["YX_Incept"].ToString());
                        info.YX_onoff_sendEmail = Convert.ToInt32(rd["YX_onoff_sendEmail"].ToString());
                        info.YX_Issuance = Convert.ToInt32(rd["YX_Issuance"].ToString());
                        info.YX_Falg = Convert.ToInt32(rd["YX_Falg"].ToString());
                        info.YX_Callback = Convert.ToInt32(rd["YX_Callback"].ToString());
                        info.YX_AddTime = Convert.ToDateTime(rd["YX_AddTime"].ToString());
                        info.YX_Type = Convert.ToInt32(rd["YX_Type"].ToString());
                        info.YX_JobName =  rd["YX_JobName"].ToString();
                        info.YX_Trade = Convert.ToInt32(rd["YX_Trade"].ToString());
                        info.YX_TradeSec = Convert.ToInt32(rd["YX_TradeSec"].ToString());
                        // An item is added only after all its columns convert. If a later row
                        // throws, the rows added so far are kept and the rest are dropped.
                        li.Add(info);
                    }
                }
            }
            catch
            {
            }
            // Reached after both a full read and a caught exception, so an empty list can mean no
            // jobs or a failure.
            return li;
        }

        /// <summary>
        /// 获取该用户的职位列表
        /// </summary>
        /// <param name="type">职位类型</param>
        public IList<JobInfo> GetCurrentUserPublishJobs(string _jobId,int type)
        {
            // Same as the overload above, except YX_Type comes from the caller instead of being
            // fixed at 1.
            IList<JobInfo> li = new List<JobInfo>();
            try
            {
                SqlParameter Param = new SqlParameter("@companyId", SqlDbType.VarChar, 50);
                Param.Value = _jobId;
                // The company id stays a bound parameter, while type is an int and is formatted
                // straight into the SQL text. For example, type 2 gives "... YX_Type=2".
                using (SqlDataReader rd = SqlHelper.ExecuteReader(SqlHelper.ConnectionStringLocalTransactionHr, CommandType.Text, string.Format("select * from yx_job where YX_CompanyID=@companyId and  YX_Type={0}", type), Param))
                {
                    while (rd.Read())
                    {
                        JobInfo info = new JobInfo();
                        info.YX_ID = int.Parse(rd["yx_id"].ToString());
                        info.YX_CompanyID = Convert.ToInt32(rd["YX_CompanyID"].ToString());
                        info.YX_Kind = rd["YX_Kind"].ToString();
                        info.YX_Term = Convert.ToInt32(rd["YX_Term"].ToString());
                        info.YX_NumberPeople = Convert.ToInt32(rd["YX_NumberPeople"].ToString());
                        info.YX_Address = rd["YX_Address"].ToString();
                        info.YX_Description = rd["YX_Description"].ToString();
                        info.YX_Deal = rd["YX_Deal"].ToString();
                        info.YX_Experience = Convert.ToInt32(rd["YX_Experience"].ToString());
                        info.YX_Schoolage = rd["YX_Schoolage"].ToString();
                        info.YX_Language = rd["YX_Language"].ToString();
                        info.YX_LanguageNL = rd["YX_LanguageNL"].ToString();
                        info.YX_onoff_Address = Convert.ToInt32(rd["YX_onoff_Address"].ToString());
                        info.YX_onoff_Phone = Convert.ToInt32(rd["YX_onoff_Phone"].ToString());
                        info.YX_onoff_Fax = Convert.ToInt32(rd["YX_onoff_Fax"].ToString());
                        info.YX_onoff_Email = Convert.ToInt32(rd["YX_onoff_Email"].ToString());
                        info.YX_Incept = Convert.ToInt32(rd["YX_Incept"].ToString());
                        info.YX_onoff_sendEmail = Convert.ToInt32(rd["YX_onoff_sendEmail"].ToString());
                        info.YX_Issuance = Convert.ToInt32(rd["YX_Issuance"].ToString());
                        info.YX_Falg = Convert.ToInt32(rd["YX_Falg"].ToString());
                        info.YX_Callback = Convert.ToInt32(rd["YX_Callback"].ToString());
                        info.YX_AddTime = Convert.ToDateTime(rd["YX_AddTime"].ToString());
                        info.YX_Type = Convert.ToInt32(rd["YX_Type"].ToString());
                        info.YX_JobName = rd["YX_JobName"].ToString();
                        info.YX_Trade = Convert.ToInt32(rd["YX_Trade"].ToString());
                        info.YX_TradeSec = Convert.ToInt32(rd["YX_TradeSec"].ToString());
                        li.Add(info);
                    }
                }
            }
            catch
            {
            }
            // As above, this may return only part of the result if a row fails to convert.
            return li;
        }


        /// <summary>
        /// Deletes by primary key and returns the number of rows removed: 1 when the job existed, 0
        /// when it did not, and -1 when an exception was caught.
        /// </summary>
        public int DeleteCurrentJob(string id)
        {
            try
            {
                // The id is sent as VarChar(50), so the database converts it when comparing with
                // yx_id. A non-numeric id fails at that point and ends in the -1 branch.
                SqlParameter Param = new SqlParameter("@id", SqlDbType.VarChar, 50);
                Param.Value = id;

                return SqlHelper.ExecuteNonQuery(SqlHelper.ConnectionStringLocalTransactionHr, CommandType.Text, "delete from YX_Job where yx_id=@id", Param);

            }
            catch
            {
                // -1 lets callers tell an error apart from a delete that matched no row.
                return -1;
            }

        }

        /// <summary>
        /// 获取政府职位列表
        /// </summary>
        public IList<JobInfo> GetRelInterJobInfo(int TypeId)
        {
            // Selects every job whose YX_Type equals TypeId, across all companies.
            IList<JobInfo> li = new List<JobInfo>();
            try
            {
                // TypeId is an int joined directly into the SQL text, and null is passed as the
                // parameter set, so no parameters are bound.
                using (SqlDataReader rd = SqlHelper.ExecuteReader(SqlHelper.ConnectionStringLocalTransactionHr, CommandType.Text, "select * from YX_Job where YX_Type=" + TypeId, null))
                {
                    while (rd.Read())
                    {
                        JobInfo info = new JobInfo();
                        info.YX_ID = int.Parse(rd["yx_id"].ToString());
                        info.YX_CompanyID = Convert.ToInt32(rd["YX_CompanyID"].ToString());
                        info.YX_Kind = rd["YX_Kind"].ToString();
                        info.YX_Term = Convert.ToInt32(rd["YX_Term"].ToString());
                        info.YX_NumberPeople = Convert.ToInt32(rd["YX_NumberPeople"].ToString());
                        info.YX_Address = rd["YX_Address"].ToString();
                        info.YX_Description = rd["YX_Description"].ToString();
                        info.YX_Deal = rd["YX_Deal"].ToString();
                        info.YX_Experience = Convert.ToInt32(rd["YX_Experience"].ToString());
                        info.YX_Schoolage = rd["YX_Schoolage"].ToString();
                        info.YX_Language = rd["YX_Language"].ToString();
                        info.YX_LanguageNL = rd["YX_LanguageNL"].ToString();
                        info.YX_onoff_Address = Convert.ToInt32(rd["YX_onoff_Address"].ToString());
                        info.YX_onoff_Phone = Convert.ToInt32(rd["YX_onoff_Phone"].ToString());
                        info.YX_onoff_Fax = Convert.ToInt32(rd["YX_onoff_Fax"].ToString());
                        info.YX_onoff_Email = Convert.ToInt32(rd["YX_onoff_Email"].ToString());
                        info.YX_Incept = Convert.ToInt32(rd["YX_Incept"].ToString());
                        info.YX_onoff_sendEmail = Convert.ToInt32(rd["YX_onoff_sendEmail"].ToString());
                        info.YX_Issuance = Convert.ToInt32(rd["YX_Issuance"].ToString());
                        info.YX_Falg = Convert.ToInt32(rd["YX_Falg"].ToString());
                        info.YX_Callback = Convert.ToInt32(rd["YX_Callback"].ToString());
                        info.YX_AddTime = Convert.ToDateTime(rd["YX_AddTime"].ToString());
                        info.YX_Type = Convert.ToInt32(rd["YX_Type"].ToString());
                        info.YX_JobName = rd["YX_JobName"].ToString();
                        info.YX_Trade = Convert.ToInt32(rd["YX_Trade"].ToString());
                        info.YX_TradeSec = Convert.ToInt32(rd["YX_TradeSec"].ToString());
                        li.Add(info);
                    }
                }
            }
            catch
            {
            }
            // May hold only the rows that converted before an exception.
            return li;
        }

        /// <summary>
        /// 获取政府职位列表
        /// </summary>
        public IList<JobInfo> GetInfo(int TypeId)
        {
            // The opposite filter of GetRelInterJobInfo: every job whose YX_Type is not TypeId, so
            // the two calls with the same TypeId split the table between them.
            IList<JobInfo> li = new List<JobInfo>();
            try
            {
                // TypeId is concatenated as an int, so for example 1 gives "select * from YX_Job
                // where YX_Type<>1".
                using (SqlDataReader rd = SqlHelper.ExecuteReader(SqlHelper.ConnectionStringLocalTransactionHr, CommandType.Text, "select * from YX_Job where YX_Type<>" + TypeId, null))
                {
                    while (rd.Read())
                    {
                        JobInfo info = new JobInfo();
                        info.YX_ID = int.Parse(rd["yx_id"].ToString());
                        info.YX_CompanyID = Convert.ToInt32(rd["YX_CompanyID"].ToString());
                        info.YX_Kind = rd["YX_Kind"].ToString();
                        info.YX_Term = Convert.ToInt32(rd["YX_Term"].ToString());
                        info.YX_NumberPeople = Convert.ToInt32(rd["YX_NumberPeople"].ToString());
                        info.YX_Address = rd["YX_Address"].ToString();
                        info.YX_Description = rd["YX_Description"].ToString();
                        info.YX_Deal = rd["YX_Deal"].ToString();
                        info.YX_Experience = Convert.ToInt32(rd["YX_Experience"].ToString());
                        info.YX_Schoolage = rd["YX_Schoolage"].ToString();
                        info.YX_Language = rd["YX_Language"].ToString();
                        info.YX_LanguageNL = rd["YX_LanguageNL"].ToString();
                        info.YX_onoff_Address = Convert.ToInt32(rd["YX_onoff_Address"].ToString());
                        info.YX_onoff_Phone = Convert.ToInt32(rd["YX_onoff_Phone"].ToString());
                        info.YX_onoff_Fax = Convert.ToInt32(rd["YX_onoff_Fax"].ToString());
                        info.YX_onoff_Email = Convert.ToInt32(rd["YX_onoff_Email"].ToString());
                        info.YX_Incept = Convert.ToInt32(rd["YX_Incept"].ToString());
                        info.YX_onoff_sendEmail = Convert.ToInt32(rd["YX_onoff_sendEmail"].ToString());
                        info.YX_Issuance = Convert.ToInt32(rd["YX_Issuance"].ToString());
                        info.YX_Falg = Convert.ToInt32(rd["YX_Falg"].ToString());
                        info.YX_Callback = Convert.ToInt32(rd["YX_Callback"].ToString());
                        info.YX_AddTime = Convert.ToDateTime(rd["YX_AddTime"].ToString());
                        info.YX_Type = Convert.ToInt32(rd["YX_Type"].ToString());
                        info.YX_JobName = rd["YX_JobName"].ToString();
                        info.YX_Trade = Convert.ToInt32(rd["YX_Trade"].ToString());
                        info.YX_TradeSec = Convert.ToInt32(rd["YX_TradeSec"].ToString());
                        li.Add(info);
                    }
                }
            }
            catch
            {
            }
            // Returns whatever rows were added before any failure.
            return li;
        }


      /// <summary>
      /// Takes a comma-separated list of job ids and returns one DataSet that joins each job with
      /// its YX_Company row on the company id.
      /// </summary>
      public DataSet ID_JobInfor(string idList)
        {
            DataSet ds = new DataSet();
            try
            {
                // Each piece becomes its own numbered parameter. For example, "3, '7'" splits into
                // "3" and " '7'", the trim of spaces and single quotes leaves 3 and 7, and these
                // are bound to @id0 and @id1.
                string[] ids = idList.Split(',');
                string[] names = new string[ids.Length];
                SqlParameter[] parms = new SqlParameter[ids.Length];
                for (int i = 0; i < ids.Length; i++)
                {
                    names[i] = "@id" + i;
                    parms[i] = new SqlParameter(names[i], SqlDbType.Int);
                    // A piece that is not an integer after trimming makes int.Parse throw. An
                    // empty or null idList does the same, and the catch then returns the empty
                    // DataSet created above.
                    parms[i].Value = int.Parse(ids[i].Trim(' ', '\''));
                }
                // Only the generated names are joined into the SQL text, giving "... where
                // YX_Job.YX_ID in (@id0,@id1)" for the example above, while the values stay in
                // parms.
                string strSql = string.Format("Select * from YX_Job inner join YX_Company on YX_Job.YX_CompanyID=YX_Company.YX_ID where YX_Job.YX_ID in ({0})", string.Join(",", names));
                ds = SqlHelper.ExecuteDataSet(SqlHelper.ConnectionStringLocalTransactionHr, CommandType.Text, strSql, parms);
            }
            catch
            {
            }
            // An empty DataSet with no tables is returned both on failure and when nothing was
            // run.
            return ds;
        }



      /// <summary>
      /// 获取发布职位的企业或机构信息
      /// </summary>
      public DataSet Com_Infor(string jobID)
      {
          // Works in two steps: it first reads the job's type, then picks which owner table to
          // join.
          DataSet ds = new DataSet();
          try
          {
              // Reads only the company id and type. The id is bound as VarChar(50) and converted
              // by the database when compared with YX_ID.
              string strSql = "Select YX_CompanyID,YX_Type from YX_Job where YX_ID=@jobID";
              SqlParameter Param = new SqlParameter("@jobID", SqlDbType.VarChar, 50);
              Param.Value = jobID;
              SqlDataReader sdr = SqlHelper.ExecuteReader(SqlHelper.ConnectionStringLocalTransactionHr, CommandType.Text, strSql, Param);
              
              while (sdr.Read())
              {
                  string commandText = string.Empty;
                  // This conversion uses the raw value with no ToString, so a NULL type makes it
                  // throw and the method returns the empty DataSet.
                  int type = Convert.ToInt32(sdr["YX_Type"]);

                  switch (type)
                  {
                      // Type 0 joins YX_Company and exposes YX_CompanyName under the alias
                      // ComName.
                      case 0:
                          commandText = "Select *,YX_CompanyName as ComName from YX_Job a inner join YX_Company b on a.YX_CompanyID=b.YX_id where a.YX_ID=@jobID";
                          break;
                      default:
                          // Any other type joins YX_OrganInfo and aliases its name and area as
                          // ComName and YX_Address, so callers can read the same column names from
                          // either branch.
                          commandText = "Select *,yx_InterName as ComName, yx_interArea as YX_Address  from YX_Job a inner join YX_OrganInfo b on a.YX_CompanyID=b.YX_ID where a.YX_ID=@jobID";
                          break;
                  }

                  // A new parameter object is built for the second query instead of reusing Param.
                  SqlParameter jobParam = new SqlParameter("@jobID", SqlDbType.VarChar, 50);
                  jobParam.Value = jobID;
                  // Replaces ds, so if several rows matched, only the result for the last row is
                  // returned. If no row matched, ds stays empty.
                  ds = SqlHelper.ExecuteDataSet(SqlHelper.ConnectionStringLocalTransactionHr, CommandType.Text, commandText, jobParam);

              }
              // The first reader stays open while the second query runs and is closed only here on
              // the normal path.
              sdr.Close();
          }
          catch
          {
          }
          return ds;

      }

        /// <summary>
        /// Returns the plain YX_Job row for one id, with no join. The int is formatted directly
        /// into the SQL text, for example 5 gives "Select * from YX_Job where YX_ID=5".
        /// </summary>
        public DataSet ID_GetInfo(int id)
        {
            DataSet ds = new DataSet();
            try
            {
                string strSql = string.Format("Select * from YX_Job where YX_ID={0}", id);
                ds = SqlHelper.ExecuteDataSet(SqlHelper.ConnectionStringLocalTransactionHr, CommandType.Text, strSql, null);
            }
            catch
            {
            }
            // Empty when the query fails, and holding an empty table when no job has that id.
            return ds;
        }

    }
}
