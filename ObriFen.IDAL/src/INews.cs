using System.Collections.Generic;
using ObriFen.Model;
namespace ObriFen.IDAL
{
    /// <summary>
    /// News contract; ids are passed as strings here, so callers hand over the raw request value.
    /// </summary>
    public interface INews
    {
        #region 函数接口
        /// <summary>
        /// 发布新闻
        /// </summary>
        /// <param name="__info"></param>
        /// <returns></returns>
        int publishNews(NewsInfo __info);
        /// <summary>
        /// 删除新闻
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        int DeleteNews(string id);
        /// <summary>
        /// 获取当前用户的新闻
        /// </summary>
        /// <param name="UserId"></param>
        /// <param name="TypeId"></param>
        /// <returns></returns>
        IList<NewsInfo> GetCurrentUserNews(string UserId, string TypeId);
        /// <summary>
        /// 获取当前的新闻
        /// </summary>
        /// <param name="newId"></param>
        /// <returns></returns>
        NewsInfo GetCurrentNews(string newId);
        /// <summary>
        /// 编辑新闻
        /// </summary>
        /// <param name="__info"></param>
        /// <returns></returns>
        int EditorForNews(NewsInfo __info);
        #endregion
    }
}
