/*
 * Gives callers the SQL cache dependency, or null when no CacheAssembly setting is configured.
 */
using System.Configuration;
using System.Web.Caching;


namespace ObriFen.CacheDependencyFactory
{
    public static class DependencyFacade
    {
        /// <summary>
        /// Read once, when the class is first used.
        /// </summary>
        private static readonly string path = ConfigurationManager.AppSettings["CacheAssembly"];

        public static AggregateCacheDependency GetSqlCacheDependy()
        {
            if (!string.IsNullOrEmpty(path))
            {
                return DependencyAccess.CreateSqlCacheDepenency().GetDependecncy();
            }
            return null;
        }      
    }
}
