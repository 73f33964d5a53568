using ObriFen.Model;
using System.Collections;
using System.Collections.Generic;



namespace ObriFen.BLL
{
    public class InterRegInfo
    {
        private ObriFen.IDAL.IOrganInfo Idal = ObriFen.DALFactory.DataAccess.createInstance();


        //中心管理系统信息注册
        /// <summary>
        /// 中心管理系统信息注册
        /// </summary>
        /// <param name="info"></param>
        /// <returns></returns>
        public int InterReg(OrganInfo info)
        {
            return Idal.InterReg(info);
        }


        /// <summary>
        /// 站点注册
        /// </summary>
        /// <param name="name"></param>
        /// <param name="pwd"></param>
        /// <param name="flag"></param>
        /// <returns></returns>
        public int SiteIn(string name, string pwd, int flag)
        {
            string pass = System.Web.Security.FormsAuthentication.HashPasswordForStoringInConfigFile(pwd, "md5");
            return Idal.SiteIn(name, pass, flag);
        }



        //查询中心管理系统单位信息
        /// <summary>
        /// 查询中心管理系统单位信息
        /// </summary>
        /// <param name="userTypeId"></param>
        /// <returns></returns>
        public ObriFen.Model.OrganInfo GetAllOrganInfo(int commpanyId, int falg)
        {
            return Idal.GetAllOrganInfo(commpanyId, falg);
        }


        //中心管理系统信息修改
        /// <summary>
        /// 中心管理系统信息修改
        /// </summary>
        /// <param name="info"></param>
        /// <param name="commpanyId"></param>
        /// <returns></returns>
        public int InterModify(int commpanyId, OrganInfo info)
        {
            return Idal.InterModify(commpanyId, info);
        }

        /// <summary>
        /// 更新企业登陆信息
        /// </summary>
        /// <param name="info"></param>
        /// <returns></returns>
        public int InterModify(OrganInfo info)
        {
            return Idal.InterModify(info);
        }

        /// <summary>
        /// 更新企业登陆信息
        /// </summary>
        /// <param name="clientId"></param>
        /// <param name="info"></param>
        /// <returns></returns>
        public int UpdateUserInfo(string clientId, OrganInfo info)
        {
            return Idal.UpdateUserInfo(clientId, info);

        }


        //统计中心信息的数量
        /// <summary>
        /// 统计中心信息的数量
        /// </summary>
        /// <param name="userTypeId"></param>
        /// <returns></returns>
        public long UserCount(long userTypeId)
        {
            return Idal.UserCount(userTypeId);
        }

        //查询所有中心信息
        /// <summary>
        /// 查询所有中心信息
        /// </summary>
        /// <param name="userTypeId"></param>
        /// <returns></returns>
        public IList<ObriFen.Model.OrganInfo> GetAllOrganInfo()
        {
            return Idal.GetAllOrganInfo();
        }

        //中心管理系统信息删除
        /// <summary>
        /// 中心管理系统信息删除
        /// </summary>
        /// <param name="commpanyId"></param>
        /// <returns></returns>
        public int InterDelete(int commpanyId)
        {
            return Idal.InterDelete(commpanyId);
        }


        //按条件查询中心信息列表
        /// <summary>
        /// 按条件查询中心信息列表
        /// </summary>
        /// <param name="userTypeId"></param>
        /// <returns></returns>
        public IList<ObriFen.Model.OrganInfo> GetAllOrganInfo(int userTypeId)
        {
            return Idal.GetAllOrganInfo(userTypeId);
        }

        /// <summary>
        ///  检测企业管理员帐户名和密码是否正确
        /// </summary>
        /// <param name="_userName"></param>
        /// <param name="_passWord"></param>
        /// <returns></returns>
        public int Center_LoginCheck(string _userName, string _password, string _flag)
        {
            return Idal.Center_LoginCheck(_userName, _password, _flag);
        }


        /// <summary>
        /// 查询用户商家等级
        /// </summary>
        /// <param name="userTypeId"></param>
        /// <returns></returns>
        public int GetUserTypeInfor(int id)
        {
            return Idal.GetUserTypeInfor(id);
        }

        /// <summary>
        /// 查询用户企业信息
        /// </summary>
        /// <param name="userId"></param>
        /// <returns></returns>
        public ObriFen.Model.OrganInfo GetOneOrganInfo(int commpanyId)
        {
            return Idal.GetOneOrganInfo(commpanyId);
        }

        /// <summary>
        /// 更改用户会员类型
        /// </summary>
        /// <param name="type"></param>
        /// <param name="newtype"></param>
        /// <returns></returns>
        public int UodateType(int type, int newtype)
        {
            return Idal.UpdateType(type,newtype);
        }

        /// <summary>
        /// 查询用户免费 日期时间函数
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        public string GetReg_Date(int id)
        {
            return Idal.GetReg_Date(id);
        }

        /// <summary>
        /// 设置用户会员类型 
        /// </summary>
        /// <param name="YX_ID"></param>
        /// <param name="Flag"></param>
        /// <returns></returns>
        public int UpdateFlag(int YX_ID, int Flag)
        {

            return Idal.UpdateFlag(YX_ID, Flag);
        }

        

    }
}
