/*
 * Builds one aggregate cache dependency over the tables named, comma-separated, in the app setting
 * whose key a subclass passes in. For each table it enables SQL change notifications through the
 * "sqlconnn" connection string, then adds a SQL cache dependency on that table to the shared
 * aggregate that GetDependecncy returns.
 */
using System;
using System.Web;
using System.Web.Caching;
using System.Configuration;
using ObriFen.ICacheDependency;

namespace ObriFen.TableCacheDependency
{

    public abstract class TableCacheDependency : IYXJobCacheDependency
    {
        protected char[] configurationSeparator = new char[] { ',' };
        protected AggregateCacheDependency dependency = new AggregateCacheDependency();

        protected TableCacheDependency(string configKey)
        {
            string cacheDataBaseName = ConfigurationManager.AppSettings["CacheDataBaseName"];

            string tableString = ConfigurationManager.AppSettings[configKey];

            string[] tables = tableString.Split(configurationSeparator);
            foreach (string table in tables)
            {
                try
                {
                    //启动table
                    SqlCacheDependencyAdmin.EnableTableForNotifications(ConfigurationManager.ConnectionStrings["sqlconnn"].ConnectionString, table);
                    // create SQL notification dependency object
                    SqlCacheDependency dep = new SqlCacheDependency(cacheDataBaseName, table);
                    //增加dependency
                    dependency.Add(new CacheDependency[] { dep });
                }
                catch (Exception ex)
                {
                    // A failure on any table ends construction, and the rethrown HttpException
                    // carries only the original message.
                    throw new HttpException(ex.Message);
                }
            }
        }
        public AggregateCacheDependency GetDependecncy()
        {
            return dependency;
        }
    }
}
