/*
 * HTTP handler through which a logged-in company changes or removes resume-related records and
 * then returns the browser to the page it came from. ProcessRequest checks the user id cookie and
 * hands JL_ID and action to JL_Action, which picks one fixed SQL statement by action name. Every
 * statement binds both the record id and the cookie's user id as parameters and matches only rows
 * tied to that company, so an id belonging to another company changes nothing. JL_Recycle builds
 * the delCancel and delTrue links that call it.
 */
using System.Data;
using System.Data.SqlClient;
using System.Web;
using System.Web.Services;
using ObriFen.BLL;
using ObriFen.DBUtility;

namespace ObriFen.Web.User.Company
{
    /// <summary>
    /// JLAction 的摘要说明
    /// </summary>
    [WebService(Namespace = "http://tempuri.org/")]
    [WebServiceBinding(ConformsTo = WsiProfiles.BasicProfile1_1)]
    public class JLAction : IHttpHandler  {
        
        public void ProcessRequest (HttpContext context) {
            context.Response.ContentType = "text/plain";
            if (string.IsNullOrEmpty(Cookie.getCookie(2, "userid")))
            {
                // Response.Redirect with only a URL ends the response, so no action runs without a
                // user id cookie.
                context.Response.Redirect("/User/Login.aspx");
            }
            // Only the empty string is screened out here; JL_Action repeats the test with
            // IsNullOrEmpty.
            if (context.Request["JL_ID"] != "" && context.Request["action"] != "")
            {
                JL_Action(context.Request["JL_ID"].ToString(), context.Request["action"].ToString());
            }
        }
        /// <summary>
        /// 简历操作
        /// </summary>
        /// <param name="_JLId">简历ID</param>
        /// <param name="_action">操作类型:delto,删除到回收站;delTrue,删除;delCancel还原;delFace删除照片;delSc删除简历评语;delFaceT删除简历模版照片</param>
        public void JL_Action(string _JLId, string _action)
        {
            if (!string.IsNullOrEmpty(_JLId) && !string.IsNullOrEmpty(_action))
            {
                // The same two parameters serve every case below; @ComID is the user id from the
                // cookie, not from the query string.
                SqlParameter[] idParms = new SqlParameter[] { new SqlParameter("@YX_ID", _JLId), new SqlParameter("@ComID", Cookie.getCookie(2, "userid")) }; //只操作当前企业自己的记录
                // Resume rows are matched through their job: YX_JobID must belong to a YX_Job
                // whose YX_CompanyID is the caller. pass, nopass and wait write YX_Falg 1, 2 and
                // 3; delto and delCancel set YX_Callback to 1 and 0. An unknown action runs no
                // statement but still redirects.
                switch (_action)
                {
                    case "pass":
                        SqlHelper.ExecuteNonQuery(SqlHelper.ConnectionStringLocalTransactionHr, CommandType.Text, "update YX_Resume set YX_Falg=1 where YX_ID=@YX_ID and YX_JobID in (select YX_ID from YX_Job where YX_CompanyID=@ComID)", idParms);
                        break;
                    case "nopass":
                        SqlHelper.ExecuteNonQuery(SqlHelper.ConnectionStringLocalTransactionHr, CommandType.Text, "update YX_Resume set  YX_Falg=2 where YX_ID=@YX_ID and YX_JobID in (select YX_ID from YX_Job where YX_CompanyID=@ComID)", idParms);
                        break;
                    case "wait": //待定
                        SqlHelper.ExecuteNonQuery(SqlHelper.ConnectionStringLocalTransactionHr, CommandType.Text, "update YX_Resume set  YX_Falg=3 where YX_ID=@YX_ID and YX_JobID in (select YX_ID from YX_Job where YX_CompanyID=@ComID)", idParms);
                        break;
                    case "delto": //删除到回收站
                        SqlHelper.ExecuteNonQuery(SqlHelper.ConnectionStringLocalTransactionHr, CommandType.Text, "update YX_Resume set  YX_Callback=1 where YX_ID=@YX_ID and YX_JobID in (select YX_ID from YX_Job where YX_CompanyID=@ComID)", idParms);
                        break;
                    case "delTrue":  //删除简历
                        SqlHelper.ExecuteNonQuery(SqlHelper.ConnectionStringLocalTransactionHr, CommandType.Text, "delete from  YX_Resume  where YX_ID=@YX_ID and YX_JobID in (select YX_ID from YX_Job where YX_CompanyID=@ComID)", idParms);
                        break;
                    case "delCancel":  //还原简历
                        SqlHelper.ExecuteNonQuery(SqlHelper.ConnectionStringLocalTransactionHr, CommandType.Text, "update YX_Resume set  YX_Callback=0  where YX_ID=@YX_ID and YX_JobID in (select YX_ID from YX_Job where YX_CompanyID=@ComID)", idParms);
                        break;
                    case "delFace":  //删除简历照片
                        // Photo, comment and template-photo rows are matched on the company column
                        // of their own table instead of through YX_Job.
                        SqlHelper.ExecuteNonQuery(SqlHelper.ConnectionStringLocalTransactionHr, CommandType.Text, "delete from  YX_Face where YX_ID=@YX_ID and YX_CompanyID=@ComID", idParms);
                        break;
                    case "delSc": //删除评语
                        // Only comments with ComType=0 are deleted.
                        SqlHelper.ExecuteNonQuery(SqlHelper.ConnectionStringLocalTransactionHr, CommandType.Text, "delete from  YX_JianliSC   where YX_ID=@YX_ID and Com_ID=@ComID and ComType=0", idParms);
                        break;
                    case "delFaceT"://删除简历模版照片
                        SqlHelper.ExecuteNonQuery(SqlHelper.ConnectionStringLocalTransactionHr, CommandType.Text, "delete from  YX_FaceTemplate   where YX_ID=@YX_ID and YX_CompanyID=@ComID", idParms);
                        break;
                }
                // The redirect goes to the referring page whether or not a row matched.
                HttpContext.Current.Response.Redirect(HttpContext.Current.Request.UrlReferrer.ToString());
            }
            else { HttpContext.Current.Response.Redirect(HttpContext.Current.Request.UrlReferrer.ToString());
            }
        }
        /// <summary>
        /// Returning false makes ASP.NET create a new handler instance for each request.
        /// </summary>
        public bool IsReusable {
            get {
                return false;
            }
        }

    }
}
