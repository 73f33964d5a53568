using System.Collections.Generic;
using ObriFen.Model;
namespace ObriFen.IDAL
{
    /// <summary>
    /// 培训看点数据接口
    /// </summary>
    public interface ItrainInsite
    {
        #region  函数接口
        /// <summary>
        /// 添加培训机构
        /// </summary>
        /// <param name="info"></param>
        /// <returns></returns>
        int publishclassByTr(Training info);
        /// <summary>
        /// 获取当前用户
        /// </summary>
        /// <param name="userId"></param>
        /// <returns></returns>
        IList<Training> GetSelectInfo(int userId);
        /// <summary>
        /// 发布或下线培训机构
        /// </summary>
        /// <param name="id"></param>
        /// <param name="status"></param>
        /// <returns></returns>
        int updatestatus(string id,string status);
        /// <summary>
        /// 查询指定培训机构的id
        /// </summary>
        /// <param name="ObjId"></param>
        Training ObtainInstance(int ObjId); 
        /// <summary>
        /// 修改培训机构
        /// </summary>
        /// <param name="info"></param>
        /// <returns></returns>
        int updateInfo(Training info);
        /// <summary>
        /// 查询所有的培训信息
        /// </summary>
        /// <returns></returns>
        IList<Training> GetAll();
        #endregion

    }
}
