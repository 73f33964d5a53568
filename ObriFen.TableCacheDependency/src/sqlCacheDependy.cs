/*
 * Table dependency whose table list comes from the "sqlCacheTable" app setting.
 */
using System.Web.Caching;

namespace ObriFen.TableCacheDependency
{
    public class sqlCacheDependy : TableCacheDependency
    {
        public sqlCacheDependy()
             : base("sqlCacheTable")
        { }
    }
}
