using System.Data.SqlClient;
using ObriFen.Model;
namespace ObriFen.IDAL
{
    /// <summary>
    /// 接口层YX_GeRenInfo
    /// </summary>
    public interface IYX_GeRenInfo
    {
        #region  函数接口
        /// <summary>
        /// 是否存在该记录
        /// </summary>
        bool Exists(string UserName);

        /// <summary>
        /// 增加一条数据
        /// </summary>
        int Add(ObriFen.Model.YX_GeRenInfo model);

        /// <summary>
        /// 更新一条数据
        /// </summary>
        void Update(ObriFen.Model.YX_GeRenInfo model);
        /// <summary>
        /// 更新求职者邮箱
        /// </summary>
        /// <param name="model"></param>
        void UpdateEmail(ObriFen.Model.YX_GeRenInfo model);
        /// <summary>
        /// 更新求职者图片
        /// </summary>
        /// <param name="model"></param>
        void Updatephoto(ObriFen.Model.YX_GeRenInfo model);
        /// <summary>
        /// The dateType argument selects which part of the job-seeker record the update writes.
        /// </summary>
        int UpdateGeRenInfor(int dateType, ObriFen.Model.YX_GeRenInfo model);
        /// <summary>
        /// 更新求职者信息
        /// </summary>
        /// <param name="model"></param>
        /// <returns></returns>
        int UpdateAll(ObriFen.Model.YX_GeRenInfo model);
        /// <summary>
        /// 更新为推荐简历
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        int UpdateIsTJ(int id);
        /// <summary>
        /// 删除一条数据
        /// </summary>
        /// <param name="YX_ID"></param>
        void Delete(int YX_ID);

        /// <summary>
        /// 得到一个对象实体
        /// </summary>
        ObriFen.Model.YX_GeRenInfo GetModel(string YX_UserName);

        /// <summary>
        /// 得到一个对象实体
        /// </summary>
        ObriFen.Model.YX_GeRenInfo GetModel(int YX_ID);

        /// <summary>
        /// 查询注册时间
        /// </summary>
        /// <param name="YX_ID"></param>
        /// <returns></returns>
        string GetReg_Date(int YX_ID);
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
