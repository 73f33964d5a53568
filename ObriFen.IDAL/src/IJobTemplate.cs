using ObriFen.Model;
using System.Data;
using System.Data.SqlClient;
namespace ObriFen.IDAL
{
    /// <summary>
    /// Job title template contract; creation returns an int while modification returns a bool, so
    /// the two report results differently.
    /// </summary>
    public interface IJobTemplate
    {
        #region  函数接口
        /// <summary>
        /// 发布职位名称模板
        /// </summary>
        /// <param name="Info"></param>
        /// <returns></returns>
        int PublishNewJobTemplate(YX_JobTemplate Info);
        /// <summary>
        /// 修改职位名称模板
        /// </summary>
        /// <param name="Info"></param>
        /// <returns></returns>
        bool PublishJobTemplate_Modi(YX_JobTemplate Info);
        /// <summary>
        /// 查询指定职位名称模板的信息
        /// </summary>
        /// <param name="_jobTemplateId"></param>
        /// <returns></returns>
        YX_JobTemplate JobTemplate_Select(string _jobTemplateId);
        /// <summary>
        /// 查询发布者的所有职位名称模板的信息
        /// </summary>
        /// <param name="_comId"></param>
        /// <returns></returns>
        DataSet JobTemplate_SelectAll(string _comId);
        #endregion
    }
}
