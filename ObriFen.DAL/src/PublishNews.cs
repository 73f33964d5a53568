/*
 * Writes and reads news rows in YX_News through SqlHelper, mapping each row to a NewsInfo model.
 * The insert uses a parameter array that cacheNewsPara builds once and stores in SqlHelper under
 * the INSERT text. publishNews fills that array by position, so its order must track the column
 * list. The reads copy columns one by one from a SqlDataReader, and the edit rewrites every column
 * except YX_UserID and YX_TypeId for one YX_ID. Inserts and edits return a row count or -1; reads
 * return an empty list or a blank model when anything throws.
 */
using System;
using System.Data;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Text;
using ObriFen.DBUtility;
using ObriFen.Model;

namespace ObriFen.DAL
{
    /// <summary>
    /// 发布新闻资讯
    /// </summary>
    public class PublishNews : ObriFen.IDAL.INews
    {
        /// <summary>
        /// Eleven columns and eleven placeholders in the same order. cacheNewsPara builds its
        /// parameters in this order and publishNews assigns them by index 0 to 10, so adding a
        /// column means changing all three together.
        /// </summary>
        private const string INSERT = "insert into YX_News(YX_UserID,YX_TypeId,YX_Count,YX_AddNewTime,YX_Hit,YX_IsCommend,YX_Title,YX_Writer,YX_OnTop,YX_CurrentStatus,YX_KeyWord)values(@YX_UserID,@YX_TypeId,@YX_Count,@YX_AddNewTime,@YX_Hit,@YX_IsCommend,@YX_Title,@YX_Writer,@YX_OnTop,@YX_CurrentStatus,@YX_KeyWord)";
        
        /// <summary>
        /// 发布新闻
        /// </summary>
        /// <param name="__info"></param>
        /// <returns></returns>
        public int publishNews(ObriFen.Model.NewsInfo __info)
        {
            try
            {
                // Every slot gets a new Value here, so nothing from an earlier call survives. A
                // null title, writer or keyword is sent as an empty string, while YX_Count is
                // passed as given.
                SqlParameter[] cmdtext = cacheNewsPara();
                cmdtext[0].Value = __info.YX_UserID;
                cmdtext[1].Value = __info.YX_TypeId;
                cmdtext[2].Value = __info.YX_Count;				
                cmdtext[3].Value = __info.YX_AddNewTime;
			    cmdtext[4].Value = __info.YX_Hit;
			    cmdtext[5].Value = __info.YX_IsCommend;
			    cmdtext[6].Value = __info.YX_Title ?? "";
			    cmdtext[7].Value = __info.YX_Writer ?? "";
			    cmdtext[8].Value = __info.YX_OnTop;
			    cmdtext[9].Value = __info.YX_CurrentStatus;
                cmdtext[10].Value = __info.YX_KeyWord ?? "";
                // Returns the number of inserted rows, normally 1. Any exception while filling or
                // running the insert is caught and turned into -1.
                return SqlHelper.ExecuteNonQuery(SqlHelper.ConnectionStringLocalTransactionHr, CommandType.Text, INSERT,cmdtext);
            }
            catch
            {
                return -1;
            }
        }
        //cacheNewsPara
        internal SqlParameter[] cacheNewsPara()
        {
            // Looks up an array stored under the INSERT text. Only when none is stored yet does it
            // build one and store it, so later calls skip the construction.
            SqlParameter[] Para = SqlHelper.GetCachedParameters(INSERT);
            if (Para == null)
            {
                // Types follow the insert's columns. YX_Count goes as Text, YX_Title and YX_Writer
                // as VarChar of size 50, and YX_KeyWord as VarChar of size 100.
                Para = new SqlParameter[]{
                new SqlParameter("@YX_UserID", SqlDbType.Int),
                new SqlParameter("@YX_TypeId", SqlDbType.Int),
                new SqlParameter("@YX_Count", SqlDbType.Text),                
                new SqlParameter("@YX_AddNewTime", SqlDbType.DateTime),
                new SqlParameter("@YX_Hit", SqlDbType.Int), 
                new SqlParameter("@YX_IsCommend", SqlDbType.Int), 
                new SqlParameter("@YX_Title", SqlDbType.VarChar, 50), 
                new SqlParameter("@YX_Writer", SqlDbType.VarChar, 50), 
                new SqlParameter("@YX_OnTop", SqlDbType.Int), 
                new SqlParameter("@YX_CurrentStatus", SqlDbType.Int),
                new SqlParameter("@YX_KeyWord", SqlDbType.VarChar, 100)};

                SqlHelper.CacheParameters(INSERT, Para);
            }
            return Para;
        }

        /// <summary>
        /// 删除新闻
        /// </summary>
        /// <param name="id">新闻ID</param>
        /// <returns></returns>
        public int DeleteNews(string id)
        {
            // The ID arrives as a string and the parameter type is inferred from it, so SQL Server
            // converts it when comparing with YX_ID. There is no try here, so a failed conversion
            // or connection error reaches the caller. Otherwise the result is the deleted row
            // count, 0 when no news has that ID.
            SqlParameter[] parameters = { new SqlParameter("@YX_ID", id) };
            return SqlHelper.ExecuteNonQuery(SqlHelper.ConnectionStringLocalTransactionHr, CommandType.Text, "delete from YX_News where YX_ID=@YX_ID", parameters);
        }

        /// <summary>
        /// 获得当前登录用户已发布的某类新闻
        /// </summary>
        /// <param name="UserId"></param>
        /// <param name="TypeId"></param>
        /// <returns></returns>
        public IList<ObriFen.Model.NewsInfo> GetCurrentUserNews(string UserId,string TypeId)
        {
            // The list is created before the query, so the caller always gets a list, which is
            // empty when nothing matches or the query fails.
            IList<ObriFen.Model.NewsInfo> ReturnList= new List<ObriFen.Model.NewsInfo>();
            try
            { 
                SqlParameter[] parameters = { new SqlParameter("@UserId", UserId), new SqlParameter("@TypeId", TypeId) };
                // The using block closes the reader even when a column read throws.
                using (SqlDataReader read = SqlHelper.ExecuteReader(SqlHelper.ConnectionStringLocalTransactionHr, CommandType.Text, "select * from YX_News where YX_UserID=@UserId and YX_TypeId=@TypeId", parameters))
                {
                    while (read.Read())
                    {
                        ObriFen.Model.NewsInfo info = new Model.NewsInfo();
                        // GetString, GetInt32 and GetDateTime throw on a NULL column. The catch
                        // then ends the loop, and the list keeps only the rows completed before
                        // that one.
                        info.YX_ID = read.GetInt32(read.GetOrdinal("YX_ID"));
                        info.YX_KeyWord= read.GetString(read.GetOrdinal("YX_KeyWord"));
                        info.YX_AddNewTime= read.GetDateTime(read.GetOrdinal("YX_AddNewTime"));
                        info.YX_Count= read.GetString(read.GetOrdinal("YX_Count"));
                        info.YX_CurrentStatus= read.GetInt32(read.GetOrdinal("YX_CurrentStatus"));
                        info.YX_Hit= read.GetInt32(read.GetOrdinal("YX_Hit"));
                        info.YX_IsCommend= read.GetInt32(read.GetOrdinal("YX_IsCommend"));
                        info.YX_OnTop= read.GetInt32(read.GetOrdinal("YX_OnTop"));
                        info.YX_Title= read.GetString(read.GetOrdinal("YX_Title"));
                        info.YX_TypeId= read.GetInt32(read.GetOrdinal("YX_TypeId"));
                        info.YX_UserID= read.GetInt32(read.GetOrdinal("YX_UserID"));
                        info.YX_Writer= read.GetString(read.GetOrdinal("YX_Writer"));
                        ReturnList.Add(info);
                    }
                }
            }
            catch
            {
            }
            return ReturnList;
        }

        /// <summary>
        /// 获得当前值的详细信息
        /// </summary>
        /// <param name="newId"></param>
        /// <returns></returns>
        public ObriFen.Model.NewsInfo GetCurrentNews(string newId)
        {
            // A blank NewsInfo comes back when no row matches or an exception is caught, so a
            // missing row shows up as default field values, not as null.
            ObriFen.Model.NewsInfo info = new Model.NewsInfo();
            try
            {
                SqlParameter[] parameters = { new SqlParameter("@YX_ID", newId) };
                using (SqlDataReader read = SqlHelper.ExecuteReader(SqlHelper.ConnectionStringLocalTransactionHr, CommandType.Text, "select * from YX_News where YX_ID=@YX_ID", parameters))
                {
                    // If several rows matched, each would overwrite the same object and the last
                    // one read would remain.
                    while (read.Read())
                    {
                        info.YX_ID = read.GetInt32(read.GetOrdinal("YX_ID"));
                        info.YX_KeyWord = read.GetString(read.GetOrdinal("YX_KeyWord"));
                        info.YX_AddNewTime = read.GetDateTime(read.GetOrdinal("YX_AddNewTime"));
                        info.YX_Count = read.GetString(read.GetOrdinal("YX_Count"));
                        info.YX_CurrentStatus = read.GetInt32(read.GetOrdinal("YX_CurrentStatus"));
                        info.YX_Hit = read.GetInt32(read.GetOrdinal("YX_Hit"));
                        info.YX_IsCommend = read.GetInt32(read.GetOrdinal("YX_IsCommend"));
                        info.YX_OnTop = read.GetInt32(read.GetOrdinal("YX_OnTop"));
                        info.YX_Title = read.GetString(read.GetOrdinal("YX_Title"));
                        info.YX_TypeId = read.GetInt32(read.GetOrdinal("YX_TypeId"));
                        info.YX_UserID = read.GetInt32(read.GetOrdinal("YX_UserID"));
                        info.YX_Writer = read.GetString(read.GetOrdinal("YX_Writer"));
                    }
                }
            }
            catch
            {
            }
            return info;
        }

        /// <summary>
        /// 编辑新闻
        /// </summary>
        /// <param name="__info"></param>
        /// <returns></returns>
        public int EditorForNews(ObriFen.Model.NewsInfo __info)
        {
            try
            {
                // Parameter types are inferred from the values, and null strings become empty
                // strings. YX_UserID and YX_TypeId are left out, so an edit keeps the item's owner
                // and type.
                SqlParameter[] parameters = {
                    new SqlParameter("@YX_Count", __info.YX_Count ?? ""),
                    new SqlParameter("@YX_AddNewTime", __info.YX_AddNewTime),
                    new SqlParameter("@YX_Hit", __info.YX_Hit),
                    new SqlParameter("@YX_IsCommend", __info.YX_IsCommend),
                    new SqlParameter("@YX_Title", __info.YX_Title ?? ""),
                    new SqlParameter("@YX_Writer", __info.YX_Writer ?? ""),
                    new SqlParameter("@YX_OnTop", __info.YX_OnTop),
                    new SqlParameter("@YX_CurrentStatus", __info.YX_CurrentStatus),
                    new SqlParameter("@YX_KeyWord", __info.YX_KeyWord ?? ""),
                    new SqlParameter("@YX_ID", __info.YX_ID)};
                // Returns the number of updated rows: 0 when no row has that YX_ID, or -1 if an
                // exception is caught.
                return SqlHelper.ExecuteNonQuery(SqlHelper.ConnectionStringLocalTransactionHr, CommandType.Text, "update YX_News set YX_Count=@YX_Count,YX_AddNewTime=@YX_AddNewTime,YX_Hit=@YX_Hit,YX_IsCommend=@YX_IsCommend,YX_Title=@YX_Title,YX_Writer=@YX_Writer,YX_OnTop=@YX_OnTop,YX_CurrentStatus=@YX_CurrentStatus,YX_KeyWord=@YX_KeyWord where yx_id=@YX_ID", parameters);
            }
            catch
            {
                return -1;
            }
        }
    }
}
