/*
 * Data-access class for IResume, holding only an empty parameterless constructor.
 */
using System.Data.SqlClient;
using ObriFen.IDAL;
using ObriFen.DBUtility;
namespace ObriFen.DAL
{
    /// <summary>
    /// 数据访问类:Resume
    /// </summary>
    public class Resume : IResume
    {
        public Resume()
        { }
    }
}
