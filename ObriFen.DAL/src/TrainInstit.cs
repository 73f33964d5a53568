/*
 * Stores, changes and reads rows of the YX_Training table, mapping each row onto a Training
 * object. The two writes get their SqlParameter arrays from SqlHelper's parameter cache, keyed by
 * the SQL text. cacheTr must build its array in the order that publishclassByTr fills by index,
 * and getcacheTr must do the same for updateInfo. The reads open a reader on the Hr connection
 * string and copy columns through GetSafeData, which turns DBNull into "" or 0. Every public
 * method catches all exceptions: writes then return -1, and reads return whatever was built before
 * the failure.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using ObriFen.DBUtility;
using ObriFen.Model;
using ObriFen.IDAL;
namespace ObriFen.DAL
{
    public class TrainInstit : ItrainInsite
    {
        #region 变量申明
        private const string INSERT = @" insert into YX_Training(YX_TypeID,YX_Curricula,YX_teachers,yx_RegWay,yx_Suitablefor,yx_userId,yx_Details,ProveiceId,city,yx_Price,yx_status,YX_addtime)"
                                     + "values(@YX_TypeID,@YX_Curricula,@YX_teachers,@yx_RegWay,@yx_Suitablefor,@yx_userId,@yx_Details,@ProveiceId,@city,@yx_Price,@yx_status,@addtime)";
        /// <summary>
        /// string.Format fills {0} with info.YX_ID inside updateInfo, while the other values bind
        /// by name. The unformatted template is also the cache key in getcacheTr. yx_userId and
        /// YX_addtime are not in the SET list, so an update keeps the row's owner and creation
        /// time.
        /// </summary>
        private const string UPDATE = @"update YX_Training set YX_TypeID=@YX_TypeID,YX_Curricula=@YX_Curricula,YX_teachers=@YX_teachers,yx_RegWay=@yx_RegWay,yx_Suitablefor=@yx_Suitablefor,yx_Details=@yx_Details,ProveiceId=@ProveiceId,city=@city,yx_Price=@yx_Price,yx_status=@yx_status where yx_id={0}";
        #endregion
        /// <summary>
        /// 发布一条培训单位信息
        /// </summary>
        /// <param name="info"></param>
        /// <returns></returns>
        public int publishclassByTr(Training info)
        {
            try
            {
                // Indexes 0 to 11 follow the order declared in cacheTr, so index 5 is @yx_userId
                // and index 11 is @addtime.
                SqlParameter[] prams = cacheTr();
                prams[0].Value = info.YX_TypeID;
                prams[1].Value = info.YX_Curricula;
                prams[2].Value = info.YX_teachers;
                prams[3].Value = info.yx_RegWay;
                prams[4].Value = info.yx_Suitablefor;
                prams[5].Value = info.yx_userId;
                prams[6].Value = info.yx_Details;
                // The model property ProviceId feeds the @ProveiceId parameter; the two spellings
                // differ.
                prams[7].Value = info.ProviceId;
                prams[8].Value = info.CityId;
                prams[9].Value = info.YX_Price;
                prams[10].Value = info.YX_Status;
                prams[11].Value = info.YX_addtime;
                // A null property value reaches the database as NULL, because PrepareCommand swaps
                // it for DBNull. One inserted row returns 1, and any exception becomes -1.
                return SqlHelper.ExecuteNonQuery(SqlHelper.ConnectionStringLocalTransactionHr, CommandType.Text, INSERT, prams);     
            }
            catch { return -1; }
        }
        /// <summary>
        /// On the first call the cache has no entry, so the array is created, cached under the
        /// INSERT text and returned as is. That same array then gets values from publishclassByTr,
        /// and later clones copy them, but every index is overwritten before each use.
        /// </summary>
        private SqlParameter[] cacheTr()
        {
            SqlParameter[] param = SqlHelper.GetCachedParameters(INSERT);
            if (param == null)
            {
                SqlParameter[] prams ={
                              new SqlParameter("@YX_TypeID",SqlDbType.NVarChar,100),
                              new SqlParameter("@YX_Curricula",SqlDbType.Text),
                              new SqlParameter("@YX_teachers",SqlDbType.Text),
                              new SqlParameter("@yx_RegWay",SqlDbType.Text),
                              new SqlParameter("@yx_Suitablefor",SqlDbType.Text),
                              new SqlParameter("@yx_userId",SqlDbType.Int,4),
                              new SqlParameter("@yx_Details",SqlDbType.Text),
                              new SqlParameter("@ProveiceId",SqlDbType.Int,4),
                              new SqlParameter("@city",SqlDbType.Int,4),
                              new SqlParameter("@yx_Price",SqlDbType.Money,8),
                              new SqlParameter("@yx_status",SqlDbType.Int,4),
                              new SqlParameter("@addtime",SqlDbType.DateTime)
                                      };
                param = prams;
                SqlHelper.CacheParameters(INSERT, param);
            }
            return param;
        }

        /// <summary>
        /// 查询培训单位信息
        /// </summary>
        /// <param name="userId"></param>
        /// <returns></returns>
        public IList<Training> GetSelectInfo(int userId)
        {
            // An empty list means either that the user has no rows or that the query failed,
            // because the catch below swallows the error.
            List<Training> list = new List<Training>();
            try
            {
                // userId is an int, so the formatted clause reads, for example, "where
                // yx_userId=42".
                SqlDataReader dr = SqlHelper.ExecuteReader(SqlHelper.ConnectionStringLocalTransactionHr, CommandType.Text, string.Format("select * from  YX_Training where yx_userId={0}", userId));
                // Disposing the reader also closes its connection, because SqlHelper.ExecuteReader
                // opened it with CommandBehavior.CloseConnection.
                using(dr)
                {
                    while(dr.Read())
                    {
                        Training info=new Training();
                        info.YX_teachers=GetSafeData.ValidateDataReader_S(dr,"YX_teachers");
                        info.YX_ID=GetSafeData.ValidateDataReader_N(dr,"YX_ID");
                        info.yx_RegWay=GetSafeData.ValidateDataReader_S(dr,"yx_RegWay");
                        info.yx_Suitablefor=GetSafeData.ValidateDataReader_S(dr,"yx_Suitablefor");
                        info.YX_TypeID=GetSafeData.ValidateDataReader_S(dr,"YX_TypeID");
                        info.yx_userId=GetSafeData.ValidateDataReader_N(dr,"yx_userId");
                        info.YX_Curricula=GetSafeData.ValidateDataReader_S(dr,"YX_Curricula");
                        info.ProviceId=GetSafeData.ValidateDataReader_N(dr,"ProveiceId");
                        info.yx_Details=GetSafeData.ValidateDataReader_S(dr,"yx_Details");
                        // city and yx_Price go through Parse on their string form instead of
                        // GetSafeData. A NULL in either gives "", which throws FormatException;
                        // that ends the loop, and rows already added are kept.
                        info.CityId=int.Parse(dr["city"].ToString());
                        info.YX_Status=GetSafeData.ValidateDataReader_N(dr,"yx_status");
                        info.YX_Price=decimal.Parse(dr["yx_Price"].ToString()); 
                        list.Add(info);
                    }
                }
            }
            catch { }
            return list;
        }
        /// <summary>
        /// 修改培训单位状态
        /// </summary>
        /// <param name="id"></param>
        /// <param name="status"></param>
        /// <returns></returns>
        public int updatestatus(string id,string status)
        {
            try
            {
                // The status toggles: "0" writes 1, and any other string writes 0. A null status,
                // or an id that Convert.ToInt32 can't read such as "abc", throws inside the try
                // and returns -1.
                if (status.Equals("0"))
                {
                    return SqlHelper.ExecuteNonQuery(SqlHelper.ConnectionStringLocalTransactionHr, CommandType.Text, "update YX_Training set yx_status=1 where yx_id=@yx_id", new SqlParameter("@yx_id", Convert.ToInt32(id)));

                }
                else 
                {
                    return SqlHelper.ExecuteNonQuery(SqlHelper.ConnectionStringLocalTransactionHr, CommandType.Text, "update YX_Training set yx_status=0 where yx_id=@yx_id", new SqlParameter("@yx_id", Convert.ToInt32(id)));
                }
            }
            catch
            {
                // -1 marks a failure, while 0 would mean that no row has that id.
                return -1;
            }
        }
        /// <summary>
        /// 根据编号获取此条信息
        /// </summary>
        /// <param name="ObjId"></param>
        /// <returns></returns>
        public Training ObtainInstance(int ObjId)
        {
            // If no row matches, or the read fails before the first row, the object comes back
            // with Training's default values.
            Training info = new Training();
            try
            {
                SqlDataReader dr = SqlHelper.ExecuteReader(SqlHelper.ConnectionStringLocalTransactionHr, CommandType.Text, string.Format("select * from  YX_Training where yx_id={0}", ObjId));
                using (dr)
                {
                    // If several rows share the id, each one overwrites the last, so the final row
                    // read wins.
                    while (dr.Read())
                    {
                         info.YX_teachers=GetSafeData.ValidateDataReader_S(dr,"YX_teachers");
                        info.YX_ID=GetSafeData.ValidateDataReader_N(dr,"YX_ID");
                        info.yx_RegWay=GetSafeData.ValidateDataReader_S(dr,"yx_RegWay");
                        info.yx_Suitablefor=GetSafeData.ValidateDataReader_S(dr,"yx_Suitablefor");
                        info.YX_TypeID=GetSafeData.ValidateDataReader_S(dr,"YX_TypeID");
                        info.yx_userId=GetSafeData.ValidateDataReader_N(dr,"yx_userId");
                        info.YX_Curricula=GetSafeData.ValidateDataReader_S(dr,"YX_Curricula");
                        info.ProviceId=GetSafeData.ValidateDataReader_N(dr,"ProveiceId");
                        info.yx_Details=GetSafeData.ValidateDataReader_S(dr,"yx_Details");
                        info.CityId=int.Parse(dr["city"].ToString());
                        info.YX_Status=GetSafeData.ValidateDataReader_N(dr,"yx_status");
                        info.YX_Price=decimal.Parse(dr["yx_Price"].ToString());
                    }
                }
            }
            catch { }
            return info;
        }
        /// <summary>
        /// 修改信息
        /// </summary>
        /// <param name="info"></param>
        /// <returns></returns>
        public int updateInfo(Training info)
        {
            try
            {
                // These indexes differ from the INSERT list: index 5 is @yx_Details here, and
                // there is no user id or add time.
                SqlParameter[] prams = getcacheTr();
                prams[0].Value = info.YX_TypeID;
                prams[1].Value = info.YX_Curricula;
                prams[2].Value = info.YX_teachers;
                prams[3].Value = info.yx_RegWay;
                prams[4].Value = info.yx_Suitablefor;
                prams[5].Value = info.yx_Details;
                prams[6].Value = info.ProviceId;
                prams[7].Value = info.CityId;
                prams[8].Value = info.YX_Price;
                prams[9].Value = info.YX_Status;
                // A YX_ID of 7 formats the tail to "where yx_id=7". The call returns the number of
                // rows changed, which is 0 when no row has that id.
                return SqlHelper.ExecuteNonQuery(SqlHelper.ConnectionStringLocalTransactionHr, CommandType.Text, string.Format(UPDATE, info.YX_ID),prams);
            }
            catch { return -1; }
        }
        /// <summary>
        /// Does the same as cacheTr, but for the ten UPDATE parameters and keyed by the UPDATE
        /// template.
        /// </summary>
        private SqlParameter[] getcacheTr()
        {
            SqlParameter[] param = SqlHelper.GetCachedParameters(UPDATE);
            if (param == null)
            {
                SqlParameter[] prams ={
                              new SqlParameter("@YX_TypeID",SqlDbType.NVarChar,100),
                              new SqlParameter("@YX_Curricula",SqlDbType.Text),
                              new SqlParameter("@YX_teachers",SqlDbType.Text),
                              new SqlParameter("@yx_RegWay",SqlDbType.Text),
                              new SqlParameter("@yx_Suitablefor",SqlDbType.Text),
                              new SqlParameter("@yx_Details",SqlDbType.Text),
                              new SqlParameter("@ProveiceId",SqlDbType.Int,4),
                              new SqlParameter("@city",SqlDbType.Int,4),
                              new SqlParameter("@yx_Price",SqlDbType.Money,8),
                              new SqlParameter("@yx_status",SqlDbType.Int,4)
                                      };
                param = prams;
                SqlHelper.CacheParameters(UPDATE, param);
            }
            return param;
        }

        /// <summary>
        /// 查询全部培训机构信息
        /// </summary>
        /// <returns></returns>
        public IList<Training> GetAll()
        {
            List<Training> list = new List<Training>();
            try
            {
                // Reads the whole table with no filter, and maps and parses each row the same way
                // as GetSelectInfo.
                SqlDataReader dr = SqlHelper.ExecuteReader(SqlHelper.ConnectionStringLocalTransactionHr, CommandType.Text, "select * from  YX_Training ");
                using(dr)
                {
                    while(dr.Read())
                    {
                        Training info=new Training();
                        info.YX_teachers=GetSafeData.ValidateDataReader_S(dr,"YX_teachers");
                        info.YX_ID=GetSafeData.ValidateDataReader_N(dr,"YX_ID");
                        info.yx_RegWay=GetSafeData.ValidateDataReader_S(dr,"yx_RegWay");
                        info.yx_Suitablefor=GetSafeData.ValidateDataReader_S(dr,"yx_Suitablefor");
                        info.YX_TypeID=GetSafeData.ValidateDataReader_S(dr,"YX_TypeID");
                        info.yx_userId=GetSafeData.ValidateDataReader_N(dr,"yx_userId");
                        info.YX_Curricula=GetSafeData.ValidateDataReader_S(dr,"YX_Curricula");
                        info.ProviceId=GetSafeData.ValidateDataReader_N(dr,"ProveiceId");
                        info.yx_Details=GetSafeData.ValidateDataReader_S(dr,"yx_Details");
                        info.CityId=int.Parse(dr["city"].ToString());
                        info.YX_Status=GetSafeData.ValidateDataReader_N(dr,"yx_status");
                        info.YX_Price=decimal.Parse(dr["yx_Price"].ToString());
                        list.Add(info);
                    }
                }
            }
            catch { }
            return list;
        }
    }
}
