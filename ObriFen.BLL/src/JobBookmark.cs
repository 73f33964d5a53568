/*
 * Saves jobs to a user's bookmarks, lists them for a user between a start and an end value,
 * deletes them and checks for an existing pair. Every call goes to an IJobBookmark object, which
 * the factory builds for each instance.
 */
using System.Data;
using ObriFen.Model;
using ObriFen.IDAL;
using ObriFen.DALFactory;
namespace ObriFen.BLL
{
    public class JobBookmark
    {
        /// <summary>
        /// An instance field, not static, so each JobBookmark creates its own data-access object.
        /// </summary>
        private IJobBookmark dal = DataAccess.CreateJobBoolmark();
        public JobBookmark()
        { }

        #region  BasicMethod

        /// <summary>
        /// 增加一条数据
        /// </summary>
        public int Add(JobSC model)
        {
            return dal.Add(model);
        }
        public DataSet SearchList(int YX_UserID, string start, string end)
        {
            return dal.SearchList(YX_UserID, start, end);
        }

        public int Delete(int id)
        {
            return dal.Delete(id);
        }

        /// <summary>
        /// 是否存在该记录
        /// </summary>
        public int IsExist(int userid, int jobid)
        {
            // Takes both the user id and the job id, so one user can be checked against one job.
            return dal.IsExist(userid,jobid);
        }

        #endregion  BasicMethod
    }
}
