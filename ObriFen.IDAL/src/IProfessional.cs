using System.Collections.Generic;
using System.Data.SqlClient;
using ObriFen.Model;
namespace ObriFen.IDAL
{
    /// <summary>
    /// Professional entries are listed per user and per type; the type is a string in one lookup
    /// and an int in another.
    /// </summary>
    public interface IProfessional
    {
        #region 函数接口
        /// <summary>
        /// 添加专业信息
        /// </summary>
        /// <param name="info"></param>
        /// <returns></returns>
        int AddProfessional(ProfessionalInfo info);

        /// <summary>
        /// 获取当前用户信息
        /// </summary>
        /// <param name="userId"></param>
        /// <returns></returns>
        IList<ProfessionalInfo> GetCurrenUserList(string userId,string  _type);
        /// <summary>
        /// 删除当前选中的专业特点
        /// </summary>
        /// <param name="clientId"></param>
        /// <returns></returns>
        int DeleteProfessional(string clientId);
        /// <summary>
        /// 措施当前的专业特点
        /// </summary>
        /// <param name="info"></param>
        /// <returns></returns>
        int EditSelectProfessional(ProfessionalInfo info);
        /// <summary>
        /// 获取所有的专业信息
        /// </summary>
        /// <returns></returns>
        IList<ProfessionalInfo> GetAllProfessioanl(int TypeId);
        /// <summary>
        /// 获取所有专业特点的纪录
        /// </summary>
        /// <returns></returns>
        ProfessionalInfo GetRecord(string id);
        #endregion
    }
}
