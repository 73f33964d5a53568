using System.Collections.Generic;
using ObriFen.Model;
namespace ObriFen.IDAL
{
    /// <summary>
    /// Contract for the international news list; deletion takes an int id even though the parameter
    /// is named channelId.
    /// </summary>
    public interface IInterNews
    {
        #region 函数接口
        /// <summary>
        /// 发布国际新闻
        /// </summary>
        /// <param name="info"></param>
        /// <returns></returns>
        int AddInterNews(InterNews info);
        /// <summary>
        /// 获取所有国际信息
        /// </summary>
        /// <returns></returns>
        IList<InterNews> GetAllInfo();
        /// <summary>
        /// 删除信息
        /// </summary>
        /// <param name="channelId"></param>
        /// <returns></returns>
        int DeleteInterNews(int channelId);
        #endregion
    }
}
