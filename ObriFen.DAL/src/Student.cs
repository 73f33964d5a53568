/*
 * Reads and writes YX_SchoolInfo rows through SqlHelper, using ConnectionStringLocalTransactionHr
 * for every call. Rows are found either by the pair yx_schoolId and yx_Type (add, lookup, edit) or
 * by YX_ID (lookup, delete). Write methods return the affected row count, or -1 when any exception
 * is caught. Read methods return a new SchoolInfo that stays unfilled when nothing matches or an
 * error is caught, so a miss and a failure look the same to the caller.
 */
using System;
using System.Linq;
using System.Text;
using ObriFen.DBUtility;//Please add references
using ObriFen.Model;
using System.Data.SqlClient;
using System.Data;

namespace ObriFen.DAL
{
    public class Student : ObriFen.IDAL.IStudentInfo
    {
        /// <summary>
        /// Both statements address rows by the yx_schoolId and yx_Type pair. INSERT serves
        /// AddStudentInfo and SELECT serves the two-argument getCurrentUserInfo overload.
        /// </summary>
        private const string INSERT = "INSERT INTO YX_SchoolInfo(yx_studentInfo,yx_schoolId,yx_Type)VALUES(@yx_studentInfo,@yx_schoolId,@yx_Type)";

        private const string SELECT = "select * from YX_SchoolInfo where yx_schoolId=@yx_schoolId and yx_Type=@yx_Type";

        #region Common
        /// <summary>
        /// 增加学生信息
        /// </summary>
        /// <param name="info"></param>
        /// <returns></returns>
        public int AddStudentInfo(Model.SchoolInfo info)
        {
            try
            {
                // A null YX_StudentInfo is sent as an empty string, and the school id is passed in
                // its string form.
                SqlParameter[] parameters = {
                    new SqlParameter("@yx_studentInfo", info.YX_StudentInfo ?? string.Empty),
                    new SqlParameter("@yx_schoolId", info.YX_SchoolId.ToString()),
                    new SqlParameter("@yx_Type", info.YX_Type)};
                return DBUtility.SqlHelper.ExecuteNonQuery(DBUtility.SqlHelper.ConnectionStringLocalTransactionHr, CommandType.Text, INSERT, parameters);
            }
            catch
            {
                // Any exception during parameter building or execution becomes -1; otherwise the
                // result is the row count from ExecuteNonQuery.
                return -1;
            }
        }

        /// <summary>
        /// 获取当前用户信息
        /// </summary>
        /// <param name="currentId"></param>
        /// <param name="conditionId"></param>
        /// <returns></returns>
        public ObriFen.Model.SchoolInfo getCurrentUserInfo(string currentId, int conditionId)
        {
            SchoolInfo schoolInfo = new SchoolInfo();
            try
            {
                SqlParameter[] parameters = {
                    new SqlParameter("@yx_schoolId", currentId),
                    new SqlParameter("@yx_Type", conditionId)};
                using (SqlDataReader sdr = DBUtility.SqlHelper.ExecuteReader(DBUtility.SqlHelper.ConnectionStringLocalTransactionHr, CommandType.Text, SELECT, parameters))
                {
                    // Each matching row overwrites the same object, so if two rows match, the
                    // second row's values are returned. YX_Type is not read and keeps its default.
                    while (sdr.Read())
                    {
                        schoolInfo.YX_ID = sdr.GetInt32(sdr.GetOrdinal("YX_ID"));
                        schoolInfo.YX_SchoolId = sdr.GetInt32(sdr.GetOrdinal("yx_schoolId"));
                        schoolInfo.YX_StudentInfo = sdr.GetString(sdr.GetOrdinal("yx_studentInfo"));
                    }
                }
            }
            catch
            { }
            // With no match the object comes back as newly constructed. If reading throws partway,
            // the fields already copied are kept.
            return schoolInfo;
        }

        /// <summary>
        /// 编辑当前用户信息
        /// </summary>
        /// <param name="info"></param>
        /// <returns></returns>
        public int EditorForCurrentInfo(ObriFen.Model.SchoolInfo info)
        {
            // Updates every row that shares the school id and type. It returns that count, 0 when
            // none match, or -1 on any exception.
            string sql = "update YX_SchoolInfo set yx_studentInfo=@yx_studentInfo where yx_schoolId=@yx_schoolId and yx_Type=@yx_Type";
            try
            {
                SqlParameter[] parameters = {
                    new SqlParameter("@yx_studentInfo", info.YX_StudentInfo ?? string.Empty),
                    new SqlParameter("@yx_schoolId", info.YX_SchoolId),
                    new SqlParameter("@yx_Type", info.YX_Type)};
                return DBUtility.SqlHelper.ExecuteNonQuery(DBUtility.SqlHelper.ConnectionStringLocalTransactionHr, CommandType.Text, sql, parameters);
            }
            catch
            {
                return -1;
            }
        }

        #endregion Common
        /// <summary>
        /// 获取当前用户信息
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        public SchoolInfo getCurrentUserInfo(int id)
        {
            SchoolInfo info = new SchoolInfo();
            try
            {
                // The id is an int, so the formatted text holds only digits and an optional minus
                // sign.
                string sql = string.Format("Select * from YX_SchoolInfo where YX_ID={0}", id);
                SqlDataReader sdReader = DBUtility.SqlHelper.ExecuteReader(DBUtility.SqlHelper.ConnectionStringLocalTransactionHr, CommandType.Text, sql);
                // Only the first row is read. YX_ID is taken from the argument, and a NULL
                // yx_studentInfo becomes an empty string through ToString.
                if (sdReader.Read())
                {
                    info.YX_ID = id;
                    info.YX_SchoolId = Convert.ToInt32(sdReader["yx_schoolId"]);
                    info.YX_StudentInfo = sdReader["yx_studentInfo"].ToString();
                    info.YX_Type = Convert.ToInt32(sdReader["yx_Type"]);
                }
                sdReader.Close();
            }
            catch
            {
            }
            return info;
        }

        /// <summary>
        /// 删除当前用户信息
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        public int DelCurrentUserInfo(int id)
        {
            try
            {
                // Returns the number of rows removed, 0 for an unknown id, or -1 when the command
                // throws.
                string sql = string.Format("Delete YX_SchoolInfo where YX_ID={0}", id);
                return DBUtility.SqlHelper.ExecuteNonQuery(DBUtility.SqlHelper.ConnectionStringLocalTransactionHr, CommandType.Text, sql);
            }
            catch
            {
                return -1;
            }
        }

    }
}
