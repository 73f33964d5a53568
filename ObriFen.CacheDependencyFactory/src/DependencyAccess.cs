/*
 * Creates the SQL cache-dependency object by reflection, from the assembly named in the
 * CacheAssembly app setting.
 */
using System.Configuration;
using System.Reflection;
using ObriFen.ICacheDependency;
namespace ObriFen.CacheDependencyFactory
{
    public static class DependencyAccess
    {
        public static IYXJobCacheDependency CreateSqlCacheDepenency()
        {
            string className = "sqlCacheDependy";
            return LoadInstance(className);
        }
        private static IYXJobCacheDependency LoadInstance(string className)
        {
            string assemblyName = ConfigurationManager.AppSettings["CacheAssembly"];
            string classFullName = assemblyName + "." + className;
            // The full name assumes a namespace equal to the assembly name; if no such type
            // exists, CreateInstance returns null.
            return (IYXJobCacheDependency)Assembly.Load(assemblyName).CreateInstance(classFullName);
        }
    }
}
