using System.Collections.Generic;
using ObriFen.Model;
using System.Data;
using System.Data.SqlClient;
namespace ObriFen.IDAL
{
    /// <summary>
    /// Job posting contract; ids are mostly strings, but lookups by type and by company take ints.
    /// </summary>
    public interface IPublishJob
    {
        /// <summary>
        /// 发布新职位
        /// </summary>
        /// <param name="Info"></param>
        /// <returns></returns>
        int PublishNewJob(JobInfo Info);
        /// <summary>
        /// 查询指定职位id信息
        /// </summary>
        /// <param name="_jobId"></param>
        /// <returns></returns>
        JobInfo Job_Select(string _jobId);
        /// <summary>
        /// 修改发布职位信息
        /// </summary>
        /// <param name="Info"></param>
        /// <returns></returns>
        bool PublishNewJob_Modi(JobInfo Info);
        /// <summary>
        /// 职位/企业举报
        /// </summary>
        /// <param name="_comId"></param>
        /// <param name="_infoType"></param>
        /// <returns></returns>
        int JobReport(string _comId, string _infoType);
        /// <summary>
        /// 得到当前用户发布的所有职位列表
        /// </summary>
        /// <param name="_jobId"></param>
        /// <returns></returns>
        System.Collections.Generic.IList<JobInfo> GetCurrentUserPublishJobs(string _jobId);
        /// <summary>
        /// Overload of the list above that also narrows the jobs by an int type.
        /// </summary>
        System.Collections.Generic.IList<JobInfo> GetCurrentUserPublishJobs(string _jobId,int type);
        /// <summary>
        /// 删除当前用户的发布职位
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        int DeleteCurrentJob(string id);
        /// <summary>
        /// 取出关联的职位信息
        /// </summary>
        /// <param name="TypeId"></param>
        /// <returns></returns>
        System.Collections.Generic.IList<JobInfo> GetRelInterJobInfo(int TypeId);
        /// <summary>
        /// 根据ID获取相应的职位信息(修改)
        /// </summary>
        /// <param name="idList"></param>
        /// <returns></returns>
        DataSet ID_JobInfor(string idList);
        /// <summary>
        /// 获取当前公司信息
        /// </summary>
        /// <param name="jobID"></param>
        /// <returns></returns>
        DataSet Com_Infor(string jobID);
        /// <summary>
        /// 获取最新的公司职位信息
        /// </summary>
        /// <param name="TypeId"></param>
        /// <returns></returns>
        IList<JobInfo> GetInfo(int TypeId);
        /// <summary>
        /// 根据公司ID查询最新职位信息
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        DataSet ID_GetInfo(int id);
    }
}
