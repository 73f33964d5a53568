/*
 * Reads a named column from the reader's current row and maps DBNull to a fixed default: an empty
 * string, 0 or DateTime.MinValue. Any other value is converted with ToString, Convert.ToInt32 or
 * Convert.ToDateTime.
 */
using System;
using System.Data;

namespace ObriFen.DBUtility
{
    /// <summary>
    /// 从 DataReader 安全读取字段值（DBNull 时返回默认值）
    /// </summary>
    public class GetSafeData
    {
        public static string ValidateDataReader_S(IDataReader reader, string colName)
        {
            object val = reader[colName];
            return val == DBNull.Value ? string.Empty : val.ToString();
        }

        public static int ValidateDataReader_N(IDataReader reader, string colName)
        {
            object val = reader[colName];
            // A non-null value outside the int range, such as a large bigint, throws
            // OverflowException instead of defaulting to 0.
            return val == DBNull.Value ? 0 : Convert.ToInt32(val);
        }

        public static DateTime ValidateDataReader_T(IDataReader reader, string colName)
        {
            object val = reader[colName];
            return val == DBNull.Value ? DateTime.MinValue : Convert.ToDateTime(val);
        }
    }
}
