using ObriFen.Model;
using System.Data.SqlClient;

namespace ObriFen.IDAL
{
    /// <summary>
    /// Employer account contract; login returns an int rather than a bool, so callers can receive
    /// an id or a status.
    /// </summary>
    public interface IEnterprise
    {
        #region  函数接口
        /// <summary>
        /// 企业帐号登陆
        /// </summary>
        /// <param name="_userName"></param>
        /// <param name="_password"></param>
        /// <returns></returns>

        int Enterprise_LoginCheck(string _userName, string _password);
        /// <summary>
        /// 企业帐号注册
        /// </summary>
        /// <param name="com"></param>
        /// <returns></returns>
        bool Enterprise_Add(YX_Company com);

        /// <summary>
        /// 查询用户信息---修改资料
        /// </summary>
        /// <param name="comId"></param>
        /// <returns></returns>
        YX_Company EnterpriseInfo_Select(string comId);

        /// <summary>
        /// 修改企业资料
        /// </summary>
        /// <param name="com"></param>
        /// <returns></returns>
        bool EnterpriseInfo_Update(YX_Company com);

        /// <summary>
        /// 企业修改登陆密码
        /// </summary>
        /// <param name="comId"></param>
        /// <param name="pass"></param>
        /// <returns></returns>
        bool EnterprisePwd_Update(string comId, string pass);

        /// <summary>
        /// 收藏简历
        /// </summary>
        /// <param name="_JLid"></param>
        /// <param name="comType"></param>
        /// <param name="comId"></param>
        void Enterprise_SCJL(string comId, string _JLid, string comType);

        /// <summary>
        /// 查询收藏简历
        /// </summary>
        /// <param name="SCJL_ID"></param>
        /// <param name="Com_Id"></param>
        /// <param name="Com_Type"></param>
        /// <returns></returns>
        YX_Jianli GetModel(string SCJL_ID, string Com_Id, string Com_Type);
        /// <summary>
        /// Returns the total count of employer records as an int, with no filter argument.
        /// </summary>
        int Com_Count();

        /// <summary>
        /// Reports whether the employer with this id has passed review; the id is passed as a
        /// string.
        /// </summary>
        bool IsPass(string _comID);
        /// <summary>
        /// 查询简历注册时间
        /// </summary>
        /// <returns></returns>
        string GetReg_Date(int id);
        /// <summary>
        /// 更新审核状态
        /// </summary>
        /// <param name="YX_ID"></param>
        /// <param name="Flag"></param>
        /// <returns></returns>
        int UpdateFlag(int YX_ID, int Flag);
        #endregion

    }
}
