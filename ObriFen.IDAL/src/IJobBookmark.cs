using System.Data;
using System.Data.SqlClient;
using ObriFen.Model;
namespace ObriFen.IDAL
{
    /// <summary>
    /// Saved-job contract; IsExist returns an int, so Add callers can check it first to avoid
    /// saving the same job twice for one user.
    /// </summary>
    public interface IJobBookmark
    {
        #region 接口函数

        /// <summary>
        /// 收藏此职位
        /// </summary>
        /// <param name="job"></param>
        /// <returns></returns>
        int Add(JobSC job);

        /// <summary>
        /// 职位收藏查询
        /// </summary>
        /// <param name="YX_UserID"></param>
        /// <param name="start"></param>
        /// <param name="end"></param>
        /// <returns></returns>
        DataSet SearchList(int YX_UserID, string start, string end);

        /// <summary>
        /// 删除此职位
        /// </summary>
        /// <param name="YX_ID"></param>
        /// <returns></returns>
        int Delete(int YX_ID);

        /// <summary>
        /// 判断收藏中该职位是否已存在
        /// </summary>
        /// <param name="userid"></param>
        /// <param name="jobid"></param>
        /// <returns></returns>
        int IsExist(int userid, int jobid);
        #endregion
    }
}
