/*
 * Reads and writes rows of the YX_ZhuanYeManage table through SqlHelper on the
 * ConnectionStringLocalTransactionHr connection, and maps them to and from ProfessionalInfo
 * objects. The add, edit and delete methods return whatever SqlHelper.ExecuteNonQuery returns, or
 * -1 when any exception is thrown. The read methods copy the YX_ID, YX_KeChengSheZi,
 * YX_ZhuanYeName and YX_ShoolID columns into new models. On an error they drop the exception and
 * return what they had built by then. YX_TypeId is written on insert and used as a filter, but it
 * is never read back into a model, and an edit leaves it unchanged.
 */
using System.Collections.Generic;
using System.Data.SqlClient;
using ObriFen.DBUtility;
using ObriFen.IDAL;
using ObriFen.Model;

namespace ObriFen.DAL
{
    public class Professional : IProfessional
    {
        /// <summary>
        /// YX_ID is not in the column list, so the insert never sets it; the four values come from
        /// the parameters built in AddProfessional.
        /// </summary>
        const string INSERT = @"INSERT INTO YX_ZhuanYeManage(YX_ShoolID,YX_ZhuanYeName,YX_KeChengSheZi,YX_TypeId)values(@YX_ShoolID,@YX_ZhuanYeName,@YX_KeChengSheZi,@YX_TypeId)";
        const string DELETE = @"delete from  YX_ZhuanYeManage where yx_id=@yx_id";
        /// <summary>
        /// Keyed on yx_id; YX_TypeId is not in the SET list, so an edited record keeps its original
        /// type.
        /// </summary>
        const string MODIFY = @" UPDATE  YX_ZhuanYeManage SET YX_ZhuanYeName=@YX_ZhuanYeName,YX_KeChengSheZi=@YX_KeChengSheZi,YX_ShoolID=@YX_ShoolID where yx_id=@yx_id";

        /// <summary>
        /// 增加专业
        /// </summary>
        /// <param name="info"></param>
        /// <returns></returns>
        public int AddProfessional(ProfessionalInfo info)
        {
            try
            {
                // The cast binds before ??, so a null name or KeChengSheZi is stored as an empty
                // string rather than NULL.
                SqlParameter[] parameters = {
                    new SqlParameter("@YX_ShoolID", (object)info.YX_ShoolID),
                    new SqlParameter("@YX_ZhuanYeName", (object)info.YX_ZhuanYeName ?? ""),
                    new SqlParameter("@YX_KeChengSheZi", (object)info.YX_KeChengSheZi ?? ""),
                    new SqlParameter("@YX_TypeId", (object)info.YX_TypeId)
                };
                return SqlHelper.ExecuteNonQuery(SqlHelper.ConnectionStringLocalTransactionHr, System.Data.CommandType.Text
                                                 , INSERT, parameters);

            }
            catch
            {
                // Any exception from building parameters or running the insert ends here, so
                // callers see -1 and no exception.
                return -1;
            }
        }
        /// <summary>
        /// 根据当前登录Id和说选行业类型来获得专业
        /// </summary>
        /// <param name="userId">当前登录Id</param>
        /// <param name="_type">所选择行业Id</param>
        /// <returns>专业表</returns>
        public IList<ProfessionalInfo> GetCurrenUserList(string userId, string _type)
        {
            List<ProfessionalInfo> tmp = new List<ProfessionalInfo>();
            try
            {
                // Both values are passed exactly as given, so the row must match the school id and
                // the type id at once.
                SqlParameter[] parameters = {
                    new SqlParameter("@YX_ShoolID", (object)userId),
                    new SqlParameter("@YX_TypeId", (object)_type)
                };
                using (SqlDataReader dr = SqlHelper.ExecuteReader(SqlHelper.ConnectionStringLocalTransactionHr
                                                        , System.Data.CommandType.Text, "select * from YX_ZhuanYeManage where YX_ShoolID=@YX_ShoolID and YX_TypeId=@YX_TypeId", parameters))
                {
                    // Each row becomes a new ProfessionalInfo. GetString throws on a NULL column.
                    // The empty catch below then ends the loop and returns the rows read before
                    // that one.
                    while (dr.Read())
                    {
                        ProfessionalInfo info = new ProfessionalInfo();
                        info.YX_ID = dr.GetInt32(dr.GetOrdinal("YX_ID"));
                        info.YX_KeChengSheZi = dr.GetString(dr.GetOrdinal("YX_KeChengSheZi"));
                        info.YX_ZhuanYeName = dr.GetString(dr.GetOrdinal("YX_ZhuanYeName"));
                        info.YX_ShoolID = dr.GetInt32(dr.GetOrdinal("YX_ShoolID"));
                        tmp.Add(info);
                    }
                }
            }
            catch
            {
            }
            // An empty list can mean that no row matched or that the query failed; the caller
            // cannot tell which.
            return tmp;
        }
        /// <summary>
        /// 删除专业
        /// </summary>
        /// <param name="clientId"></param>
        /// <returns></returns>
        public int DeleteProfessional(string clientId)
        {
            try
            {
                // clientId is matched against yx_id, so it must be the record's id and not a
                // client key; failures return -1 as in AddProfessional.
                return SqlHelper.ExecuteNonQuery(SqlHelper.ConnectionStringLocalTransactionHr, System.Data.CommandType.Text
                                                     , DELETE, new SqlParameter[] { new SqlParameter("@yx_id", (object)clientId) });
            }
            catch
            {
                return -1;
            }
        }
        /// <summary>
        /// 修改操作
        /// </summary>
        /// <param name="info">专业底表</param>
        /// <returns></returns>
        public int EditSelectProfessional(ProfessionalInfo info)
        {
            try
            {
                // yx_id picks the row to change; null strings become empty strings as on insert.
                SqlParameter[] parameters = {
                    new SqlParameter("@YX_ZhuanYeName", (object)info.YX_ZhuanYeName ?? ""),
                    new SqlParameter("@YX_KeChengSheZi", (object)info.YX_KeChengSheZi ?? ""),
                    new SqlParameter("@YX_ShoolID", (object)info.YX_ShoolID),
                    new SqlParameter("@yx_id", (object)info.YX_ID)
                };
                return SqlHelper.ExecuteNonQuery(SqlHelper.ConnectionStringLocalTransactionHr, System.Data.CommandType.Text
                                                     , MODIFY, parameters);
            }
            catch
            {
                return -1;
            }
        }
        /// <summary>
        /// 根据Id查询记录
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        public ProfessionalInfo GetRecord(string id)
        {
            // The model is created before the query, so an id with no row, or a failed query,
            // returns a default ProfessionalInfo rather than null.
            ProfessionalInfo info = new ProfessionalInfo();
            try
            {
                using (SqlDataReader dr = SqlHelper.ExecuteReader(SqlHelper.ConnectionStringLocalTransactionHr
                                                        , System.Data.CommandType.Text, "select * from YX_ZhuanYeManage where yx_id=@yx_id", new SqlParameter[] { new SqlParameter("@yx_id", (object)id) }))
                {
                    // Every matching row overwrites the same object, so if several rows matched,
                    // the last one read wins.
                    while (dr.Read())
                    {
                        info.YX_KeChengSheZi = dr.GetString(dr.GetOrdinal("YX_KeChengSheZi"));
                        info.YX_ZhuanYeName = dr.GetString(dr.GetOrdinal("YX_ZhuanYeName"));
                        info.YX_ID = dr.GetInt32(dr.GetOrdinal("YX_ID"));
                        info.YX_ShoolID = dr.GetInt32(dr.GetOrdinal("YX_ShoolID"));
                    }
                }
            }
            catch
            {
            }
            return info;
        }
        /// <summary>
        /// 得到所有专业
        /// </summary>
        /// <returns></returns>
        public IList<ProfessionalInfo> GetAllProfessioanl(int id)
        {
            List<ProfessionalInfo> tmp = new List<ProfessionalInfo>();
            try
            {
                // The integer is appended to the SQL text and no parameters are passed; for
                // example id 3 gives "... where YX_TypeId=3".
                using (SqlDataReader dr = SqlHelper.ExecuteReader(SqlHelper.ConnectionStringLocalTransactionHr
                                                        , System.Data.CommandType.Text, "select * from YX_ZhuanYeManage where YX_TypeId=" + id, null))
                {
                    while (dr.Read())
                    {
                        ProfessionalInfo info = new ProfessionalInfo();
                        info.YX_ID = dr.GetInt32(dr.GetOrdinal("YX_ID"));
                        info.YX_KeChengSheZi = dr.GetString(dr.GetOrdinal("YX_KeChengSheZi"));
                        info.YX_ZhuanYeName = dr.GetString(dr.GetOrdinal("YX_ZhuanYeName"));
                        info.YX_ShoolID = dr.GetInt32(dr.GetOrdinal("YX_ShoolID"));
                        tmp.Add(info);
                    }
                }
            }
            catch
            {
            }
            // As in GetCurrenUserList, an error yields the rows collected before it, possibly
            // none.
            return tmp;
        }
    }
}
