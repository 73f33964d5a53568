/*
 * Lets a logged-in company change the state of one of its own job postings, or delete one of its
 * job templates, and then sends the browser back to the page it came from. ProcessRequest checks
 * the company cookie and passes the jobID and action request values to Job_Action. Job_Action
 * picks one SQL statement by the action name and runs it on the HR connection. Every statement
 * only touches rows whose company column equals the cookie's user id.
 */
namespace ObriFen.Web.User.Company
{
    using System;
    using System.Data;
    using System.Data.SqlClient;
    using System.Web;
    using System.Web.Services;
    using ObriFen.BLL;
    using ObriFen.DBUtility;

    [WebService(Namespace="http://tempuri.org/"), WebServiceBinding(ConformsTo=WsiProfiles.BasicProfile1_1)]
    public class JobAction : IHttpHandler
    {
        public void ProcessRequest(HttpContext context)
        {
            context.Response.ContentType = "text/plain";
            // Response.Redirect with only a URL ends the response, so a request without the cookie
            // never reaches Job_Action.
            if (string.IsNullOrEmpty(Cookie.getCookie(2, "userid")))
            {
                context.Response.Redirect("/User/Login.aspx");
            }
            if ((context.Request["jobID"] != "") && (context.Request["action"] != ""))
            {
                this.Job_Action(context.Request["jobID"].ToString(), context.Request["action"].ToString());
            }
        }

        public void Job_Action(string _jobId, string _action)
        {
            // If either value is empty, nothing is changed and the browser is only sent back.
            if (!(string.IsNullOrEmpty(_jobId) || string.IsNullOrEmpty(_action)))
            {
                // Only the onDate case uses this value. It is written into that statement as a
                // quoted literal in the server's current-culture short date format.
                string str = DateTime.Now.ToShortDateString();
                string comId = Cookie.getCookie(2, "userid"); //只操作当前企业自己的职位和模版
                // An action name that matches no case runs no statement but still redirects. An id
                // owned by another company matches zero rows, so nothing changes in that case
                // either.
                switch (_action)
                {
                    // "on" and "onDate" both set the issuance flag to 1, and "pause" sets it to 2.
                    // onDate also resets the add time to today.
                    case "on":
                        SqlHelper.ExecuteNonQuery(SqlHelper.ConnectionStringLocalTransactionHr, CommandType.Text, "update YX_Job set YX_Issuance=1 where YX_ID=@jobId and YX_CompanyID=@comId", new SqlParameter[] { new SqlParameter("@jobId", _jobId), new SqlParameter("@comId", comId) });
                        break;

                    case "pause":
                        SqlHelper.ExecuteNonQuery(SqlHelper.ConnectionStringLocalTransactionHr, CommandType.Text, "update YX_Job set YX_Issuance=2 where YX_ID=@jobId and YX_CompanyID=@comId", new SqlParameter[] { new SqlParameter("@jobId", _jobId), new SqlParameter("@comId", comId) });
                        break;

                    case "onDate":
                        SqlHelper.ExecuteNonQuery(SqlHelper.ConnectionStringLocalTransactionHr, CommandType.Text, "update YX_Job set YX_Issuance=1,YX_AddTime='" + str + "' where YX_ID=@jobId and YX_CompanyID=@comId", new SqlParameter[] { new SqlParameter("@jobId", _jobId), new SqlParameter("@comId", comId) });
                        break;

                    // delTrue removes the row for good. delTo and cancelDel only set the callback
                    // flag to 1 or back to 0, so that pair can be undone.
                    case "delTrue":
                        SqlHelper.ExecuteNonQuery(SqlHelper.ConnectionStringLocalTransactionHr, CommandType.Text, "delete from YX_Job where YX_ID=@jobId and YX_CompanyID=@comId", new SqlParameter[] { new SqlParameter("@jobId", _jobId), new SqlParameter("@comId", comId) });
                        break;

                    case "delTo":
                        SqlHelper.ExecuteNonQuery(SqlHelper.ConnectionStringLocalTransactionHr, CommandType.Text, "update   YX_Job  set YX_Callback=1 where YX_ID=@jobId and YX_CompanyID=@comId", new SqlParameter[] { new SqlParameter("@jobId", _jobId), new SqlParameter("@comId", comId) });
                        break;

                    case "cancelDel":
                        SqlHelper.ExecuteNonQuery(SqlHelper.ConnectionStringLocalTransactionHr, CommandType.Text, "update   YX_Job  set YX_Callback=0 where YX_ID=@jobId and YX_CompanyID=@comId", new SqlParameter[] { new SqlParameter("@jobId", _jobId), new SqlParameter("@comId", comId) });
                        break;

                    case "delTemplate":
                        // Here the jobID value is used as the template id.
                        SqlHelper.ExecuteNonQuery(SqlHelper.ConnectionStringLocalTransactionHr, CommandType.Text, "delete from   YX_JobTemplate  where YX_ID=@jobId and YX_CompanyID=@comId", new SqlParameter[] { new SqlParameter("@jobId", _jobId), new SqlParameter("@comId", comId) });
                        break;
                }
                HttpContext.Current.Response.Redirect(HttpContext.Current.Request.UrlReferrer.ToString());
            }
            else
            {
                HttpContext.Current.Response.Redirect(HttpContext.Current.Request.UrlReferrer.ToString());
            }
        }

        /// <summary>
        /// Returns false, so ASP.NET builds a new handler for each request.
        /// </summary>
        public bool IsReusable
        {
            get
            {
                return false;
            }
        }
    }
}
