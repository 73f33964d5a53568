/*
 * Contract for types that supply an aggregate ASP.NET cache dependency.
 */
using System.Web.Caching;

namespace ObriFen.ICacheDependency
{
    /// <summary>
    /// 缓存依赖接口
    /// </summary>
    public interface IYXJobCacheDependency
    {
        AggregateCacheDependency GetDependecncy();
    }
}
