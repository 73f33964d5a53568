/*
 * Handles company accounts in the business layer. Each method forwards its arguments unchanged to
 * one IEnterprise data-access object, which the factory makes and a static field holds for all
 * instances. Covered operations are registration, login checks, profile reads and updates,
 * password changes, saving résumés for a company, counting, approval status, registration date and
 * a flag update. Nothing is validated or converted here, so return values come straight from the
 * data layer.
 */
using System.Web.Security;
using ObriFen.DALFactory;
using ObriFen.IDAL;
using ObriFen.Model;

namespace ObriFen.BLL
{
    public class Enterprise
    { 
        /// <summary>
        /// Created once when the type is first used; every Enterprise instance calls the same
        /// object.
        /// </summary>
        private static readonly IEnterprise dal = DataAccess.CreateEnterprise();
        public Enterprise()
        { }
        #region  BasicMethod
        /// <summary>
        /// 增加企业用户信息
        /// </summary>
        public bool Enterprise_Add(YX_Company com)
        {
            return dal.Enterprise_Add(com);
        }


        /// <summary>
        ///  检测企业管理员帐户名和密码是否正确
        /// </summary>
        /// <param name="_userName"></param>
        /// <param name="_passWord"></param>
        /// <returns></returns>
        public int Enterprise_LoginCheck(string _userName, string _password)
        {
            // Returns the data layer's integer as is; what each value means is set by the
            // IEnterprise implementation.
            return dal.Enterprise_LoginCheck(_userName, _password);
        }


        /// <summary>
        /// 企业详细信息选择
        /// </summary>
        /// <param name="_comId"></param>
        /// <returns></returns>
        public YX_Company EnterpriseInfo_Select(string comId)
        {
            // comId is passed as a string; any parsing happens in the data layer.
            return dal.EnterpriseInfo_Select(comId);
        }

        /// <summary>
        /// 更改企业资料(修改)
        /// </summary>
        public bool EnterpriseInfo_Update(YX_Company com)
        {
            return dal.EnterpriseInfo_Update(com);
        }

        /// <summary>
        /// 更改企业登陆密码
        /// </summary>
        public bool EnterprisePwd_Update(string comId, string pass)
        {
            return dal.EnterprisePwd_Update(comId, pass);
        }
        #endregion
        #region 收藏简历
        /// <summary>
        /// Returns nothing, so the caller gets no success signal from this call.
        /// </summary>
        public void Enterprise_SCJL(string comId, string _JLid, string comType)
        {
            dal.Enterprise_SCJL(comId,_JLid,comType);
        }

        public ObriFen.Model.YX_Jianli GetModel(string SCJL_ID, string Com_Id, string Com_Type)
        {
            // The lookup uses three values together: the saved-résumé id, the company id and the
            // company type.
            return dal.GetModel(SCJL_ID, Com_Id, Com_Type);
        }
        #endregion
        /// <summary>
        /// 统计企业信息的数量
        /// </summary>
        /// <param name="userTypeId"></param>
        /// <returns></returns>
        public int Com_Count()
        {
            return dal.Com_Count();
        }

        /// <summary>
        /// 是否通过
        /// </summary>
        /// <param name="_comID"></param>
        /// <returns></returns>
        public bool IsPass(string _comID)
        {
            return dal.IsPass(_comID);
        }

        #region 
        /// <summary>
        /// 根据注册时间查询
        /// </summary>
        /// <param name="_comID"></param>
        /// <returns></returns>
        public string GetReg_Date(int id)
        {
            return dal.GetReg_Date(id);
        }

        /// <summary>
        /// 根据ID更新Flag
        /// </summary>
        /// <param name="_comID"></param>
        /// <returns></returns>
        public int UpdateFlag(int YX_ID, int Flag)
        {
            // Returns the data layer's integer unchanged.
            return dal.UpdateFlag(YX_ID, Flag);
        }
        #endregion
    }
}
