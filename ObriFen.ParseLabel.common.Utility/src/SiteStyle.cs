/*
 * Reads the current style path as the scalar returned by the parameterless stored procedure
 * sp_GetCurrentStyleDefaultURL on the local-transaction connection.
 */
using System.Data;
using System.Data.SqlClient;
using ObriFen.DBUtility;

namespace ObriFen.ParseLabel.common.Utility
{
	/// <summary>
	/// 站点样式相关操作
	/// </summary>
	public class SiteStyle
	{
		///<summary> 获取当前样式路径 </summary>
		/// <returns></returns>
		public static string GetCurrentStylePath() 
		{
            return (string)SqlHelper.ExecuteScalar(SqlHelper.ConnectionStringLocalTransaction, CommandType.StoredProcedure, "sp_GetCurrentStyleDefaultURL", (SqlParameter[])null);
		}
	}
}
