/*
 * Business-layer facade for job templates. Each method passes its argument straight to an
 * IJobTemplate object from DataAccess and returns an int, a bool, one YX_JobTemplate or a DataSet,
 * exactly as that object produces them.
 */
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using ObriFen.IDAL;
using ObriFen.DALFactory;
using ObriFen.Model;

namespace ObriFen.BLL
{
    public class JobTemplate
    {
        /// <summary>
        /// Field initialization sets this before the empty constructor body runs, so every method
        /// can use it at once.
        /// </summary>
        private IJobTemplate dal = DataAccess.CreateJobTemplate();
        public JobTemplate()
        { 
           
        }

        public int PublishNewJobTemplate(YX_JobTemplate Info)
        {
           return dal.PublishNewJobTemplate(Info);
        }

        public bool PublishJobTemplate_Modi(YX_JobTemplate Info)
        {
            return dal.PublishJobTemplate_Modi(Info);
        }

        public YX_JobTemplate JobTemplate_Select(string _jobTemplateId) {
            return dal.JobTemplate_Select(_jobTemplateId);
        }

        public DataSet JobTemplate_SelectAll(string _comId)
        {
            return dal.JobTemplate_SelectAll(_comId);
        }
       
    }
}
