using System.Collections.Generic;
using ObriFen.Model;
using System.Data.SqlClient;
using System.Collections;
namespace ObriFen.IDAL
{
    /// <summary>
    /// Organisation account contract; GetAllOrganInfo and InterModify are overloaded, and the
    /// argument types decide which version runs.
    /// </summary>
    public interface IOrganInfo
    {
        #region  函数接口
        /// <summary>
        /// 新注册用户
        /// </summary>
        /// <param name="info"></param>
        int InterReg(OrganInfo info);
        /// <summary>
        /// 获取所有用户
        /// </summary>
        /// <returns></returns>
        IList<OrganInfo> GetAllOrganInfo();
        /// <summary>
        /// 修改用户信息
        /// </summary>
        /// <param name="commpanyId"></param>
        /// <param name="info"></param>
        /// <returns></returns>
        int InterModify(int commpanyId, OrganInfo info);
        /// <summary>
        /// 删除用户
        /// </summary>
        /// <param name="commpanyId"></param>
        /// <returns></returns>
        int InterDelete(int commpanyId);
        /// <summary>
        /// 获取所有用户信息
        /// </summary>
        /// <param name="commpanyId"></param>
        /// <returns></returns>
        OrganInfo GetAllOrganInfo(int commpanyId, int flag);
        /// <summary>
        /// 查询用户信息
        /// </summary>
        /// <param name="commpanyId"></param>
        /// <returns></returns>
        OrganInfo GetOneOrganInfo(int commpanyId);
        /// <summary>
        /// 用户登录
        /// </summary>
        /// <param name="name"></param>
        /// <param name="pwd"></param>
        /// <returns></returns>
        int SiteIn(string name, string pwd, int Flag);
        /// <summary>
        /// 更新用户信息
        /// </summary>
        /// <param name="clientId"></param>
        /// <param name="info"></param>
        /// <returns></returns>
        int UpdateUserInfo(string clientId, OrganInfo info);
        /// <summary>
        /// 修改用户密码
        /// </summary>
        /// <param name="info"></param>
        /// <returns></returns>
        int InterModify(OrganInfo info);
        /// <summary>
        /// 获取用户类型的总数
        /// </summary>
        /// <param name="userTypeId"></param>
        /// <returns></returns>
        long UserCount(long userTypeId);
        /// <summary>
        /// 根据用户类型获取他的所有者
        /// </summary>
        /// <param name="userTypeId"></param>
        /// <returns></returns>
        IList<OrganInfo> GetAllOrganInfo(int userTypeId);
        /// <summary>
        /// 用户登录——后台管理
        /// </summary>
        /// <param name="_userName"></param>
        /// <param name="_password"></param>
        /// <param name="_flag"></param>
        /// <returns></returns>
        int Center_LoginCheck(string _userName, string _password, string _flag);
        /// <summary>
        /// Takes an account id and returns the user type as an int.
        /// </summary>
        int GetUserTypeInfor(int id);
        /// <summary>
        /// Changes records from one type value to another; both values are plain ints.
        /// </summary>
        int UpdateType(int type, int newtype);
        /// <summary>
        /// 查询简历注册时间
        /// </summary>
        /// <returns></returns>
        string GetReg_Date(int id);
        /// <summary>
        /// 更新用户状态
        /// </summary>
        /// <param name="YX_ID"></param>
        /// <param name="Flag"></param>
        /// <returns></returns>
        int UpdateFlag(int YX_ID, int Flag);
        #endregion
    }
}
