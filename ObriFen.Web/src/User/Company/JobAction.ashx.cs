namespace ObriFen.Web.User.Company
{
    using System;
    using System.Data;
    using System.Data.SqlClient;
    using System.Web;
    using System.Web.Services;
    using ObriFen.DBUtility;

    [WebService(Namespace="http://tempuri.org/"), WebServiceBinding(ConformsTo=WsiProfiles.BasicProfile1_1)]
    public class JobAction : IHttpHandler
    {
        public void ProcessRequest(HttpContext context)
        {
            context.Response.ContentType = "text/plain";
            if ((context.Request["jobID"] != "") && (context.Request["action"] != ""))
            {
                this.Job_Action(context.Request["jobID"].ToString(), context.Request["action"].ToString());
            }
        }

        public void Job_Action(string _jobId, string _action)
        {
            if (!(string.IsNullOrEmpty(_jobId) || string.IsNullOrEmpty(_action)))
            {
                string str = DateTime.Now.ToShortDateString();
                switch (_action)
                {
                    case "on":
                        SqlHelper.ExecuteNonQuery(SqlHelper.ConnectionStringLocalTransactionHr, CommandType.Text, "update YX_Job set YX_Issuance=1 where YX_ID=@jobId", new SqlParameter[] { new SqlParameter("@jobId", _jobId) });
                        break;

                    case "pause":
                        SqlHelper.ExecuteNonQuery(SqlHelper.ConnectionStringLocalTransactionHr, CommandType.Text, "update YX_Job set YX_Issuance=2 where YX_ID=@jobId", new SqlParameter[] { new SqlParameter("@jobId", _jobId) });
                        break;

                    case "onDate":
                        SqlHelper.ExecuteNonQuery(SqlHelper.ConnectionStringLocalTransactionHr, CommandType.Text, "update YX_Job set YX_Issuance=1,YX_AddTime='" + str + "' where YX_ID=@jobId", new SqlParameter[] { new SqlParameter("@jobId", _jobId) });
                        break;

                    case "delTrue":
                        SqlHelper.ExecuteNonQuery(SqlHelper.ConnectionStringLocalTransactionHr, CommandType.Text, "delete from YX_Job where YX_ID=@jobId", new SqlParameter[] { new SqlParameter("@jobId", _jobId) });
                        break;

                    case "delTo":
                        SqlHelper.ExecuteNonQuery(SqlHelper.ConnectionStringLocalTransactionHr, CommandType.Text, "update   YX_Job  set YX_Callback=1 where YX_ID=@jobId", new SqlParameter[] { new SqlParameter("@jobId", _jobId) });
                        break;

                    case "cancelDel":
                        SqlHelper.ExecuteNonQuery(SqlHelper.ConnectionStringLocalTransactionHr, CommandType.Text, "update   YX_Job  set YX_Callback=0 where YX_ID=@jobId", new SqlParameter[] { new SqlParameter("@jobId", _jobId) });
                        break;

                    case "delTemplate":
                        SqlHelper.ExecuteNonQuery(SqlHelper.ConnectionStringLocalTransactionHr, CommandType.Text, "delete from   YX_JobTemplate  where YX_ID=@jobId", new SqlParameter[] { new SqlParameter("@jobId", _jobId) });
                        break;
                }
                HttpContext.Current.Response.Redirect(HttpContext.Current.Request.UrlReferrer.ToString());
            }
            else
            {
                HttpContext.Current.Response.Redirect(HttpContext.Current.Request.UrlReferrer.ToString());
            }
        }

        public bool IsReusable
        {
            get
            {
                return false;
            }
        }
    }
}
