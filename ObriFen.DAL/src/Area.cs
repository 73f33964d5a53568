/*
 * Looks up one display name for a region by passing an id and a type code to the sp_Area_Select
 * stored procedure on SqlHelper's Hr connection string. It returns null instead of throwing when
 * either argument is empty or the call fails.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using ObriFen.DBUtility;
using ObriFen.IDAL;

namespace ObriFen.DAL
{
    /// <summary>
    /// 数据访问类:Area
    /// </summary>
    public class Area:IArea
    {
        public Area()
        { }

        #region  BasicMethod
        /// <summary>
        /// 显示地区分类
        /// </summary>
        /// <param name="_id"></param>
        /// <param name="_type">1:省分 2：城市 其它：地区</param>
        /// <returns></returns>
        public string ShowAreaName(string _id, string _type)
        {
            try
            {
                if (!String.IsNullOrEmpty(_id)&&!String.IsNullOrEmpty(_type))
                {

                    SqlParameter[] paras ={
                        new SqlParameter("@id",SqlDbType.VarChar,50),
                        new SqlParameter("@type",SqlDbType.VarChar,50)
                                    };
                    paras[0].Value = _id;
                    paras[1].Value = _type;
                    // The scalar result is cast to string, so a database null or a non-string
                    // result throws here, and the catch turns that into null just as for empty
                    // input.
                    return (string)SqlHelper.ExecuteScalar(SqlHelper.ConnectionStringLocalTransactionHr, CommandType.StoredProcedure, "sp_Area_Select", paras);
                }
                else { return null; }
            }
            catch
            { return null; }
        }
        #endregion  BasicMethod
    }
}
