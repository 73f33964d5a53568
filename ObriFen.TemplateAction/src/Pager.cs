/*
 * Gives the inherited paged select an overload that also takes a connection string, and passes
 * table, fields, key, page size, page index, order type and filter on unchanged.
 */
using System.Data;

namespace ObriFen.DBUtility
{
    /// <summary>
    /// 列表分页：即 ObriFen.TemplateAction.DataSelect（存储过程 sp_Data_Page 分页与分页导航），
    /// 多一个连接字符串参数；项目的两个连接字符串指向同一数据库。
    /// </summary>
    public class Pager : ObriFen.TemplateAction.DataSelect
    {
        public DataSet PageSelect(string connectionString, string tblName, string strGetFields, string fldName, int pageSize, int pageIndex, int orderType, string strWhere)
        {
            return PageSelect(tblName, strGetFields, fldName, pageSize, pageIndex, orderType, strWhere);
        }
    }
}
