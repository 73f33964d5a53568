using ObriFen.Model;
using System.Data.SqlClient;
namespace ObriFen.IDAL
{
    /// <summary>
    /// School resume contract; getCurrentUserInfo is overloaded, taking either an owner id with a
    /// condition or a record id alone.
    /// </summary>
    public interface IStudentInfo
    {
        #region 函数接口
        /// <summary>
        /// 发布学校资料
        /// </summary>
        /// <param name="info"></param>
        /// <returns></returns>
        int AddStudentInfo(SchoolInfo info);
        /// <summary>
        /// 获取当前用户的学校简历
        /// </summary>
        /// <param name="currentId"></param>
        /// <param name="conditionId"></param>
        /// <returns></returns>
        SchoolInfo getCurrentUserInfo(string currentId,int conditionId);
        /// <summary>
        /// 编辑学校资料
        /// </summary>
        /// <param name="info"></param>
        /// <returns></returns>
        int EditorForCurrentInfo(SchoolInfo info);
        /// <summary>
        /// 获取当前学校简历的细节
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        SchoolInfo getCurrentUserInfo(int id);
        /// <summary>
        /// 删除当前用户的信息
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        int DelCurrentUserInfo(int id);
        #endregion
    }
}
