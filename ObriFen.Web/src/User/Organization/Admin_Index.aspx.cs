/*
 * Fills an organization's dashboard: its name, counts of its jobs, resumes and news items, and the
 * first four jobs and resumes for two list controls. Each query is filtered by the page's userid
 * and usertype, passed as parameters from UserParams. Each query runs in its own try block, so a
 * failing query leaves only its own control unfilled.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using ObriFen.DBUtility;
using System.Data.SqlClient;
namespace ObriFen.Web.User.Organization
{
    public partial class Admin_Index : PageBase
    {
        /// <summary>
        /// BindData runs on postbacks too, not only on the first load, so every request re-queries
        /// all figures.
        /// </summary>
        protected void Page_Load(object sender, EventArgs e)
        {

            BindData();
        }

        /// <summary>
        /// A new array is built for each query so no SqlParameter instance is shared between two
        /// commands.
        /// </summary>
        private SqlParameter[] UserParams()
        {
            return new SqlParameter[] { new SqlParameter("@userid", userid), new SqlParameter("@usertype", usertype) };
        }

        public void BindData()
        {

            try
            {
                userName.Text = (string)SqlHelper.ExecuteScalar(SqlHelper.ConnectionStringLocalTransactionHr, CommandType.Text, "select  yx_InterName from YX_OrganInfo where YX_ID=@userid and YX_Type=@usertype", UserParams());
            }
            catch { }
             try
            {
                // count(*) returns an int, so the cast holds. The organization id is matched
                // against YX_CompanyID here but against YX_UserID in the resume and news queries.
                int num = (int)SqlHelper.ExecuteScalar(SqlHelper.ConnectionStringLocalTransactionHr, CommandType.Text, "select count(*) from yx_job where YX_CompanyID=@userid and  YX_Type=@usertype", UserParams());

                zwNum.Text = num.ToString();

            }
            catch { }
             try
             {
                 int num = (int)SqlHelper.ExecuteScalar(SqlHelper.ConnectionStringLocalTransactionHr, CommandType.Text, "select count(*) from YX_Jianli where YX_UserID=@userid and YX_ComType=@usertype", UserParams());
                 qzNum.Text = num.ToString();
             }
             catch { }

             try
             {
                 // News items are matched on YX_TypeId equal to the user type, the same column the
                 // company news page checks for type 4.
                 int num = (int)SqlHelper.ExecuteScalar(SqlHelper.ConnectionStringLocalTransactionHr, CommandType.Text, "select count(*) from YX_News where  YX_TypeId=@usertype  and  YX_UserID=@userid", UserParams());
                 newsNum.Text = num.ToString();
             }
             catch { }
            try
            {
                // top 4 has no order by, so which four rows appear is left to the database.
                zwList.DataSource = SqlHelper.ExecuteDataSet(SqlHelper.ConnectionStringLocalTransactionHr,CommandType.Text, "select top 4 * from yx_job where YX_CompanyID=@userid and  YX_Type=@usertype", UserParams());

                zwList.DataBind();
            }
            catch { }
            try
            {
                renc.DataSource = SqlHelper.ExecuteDataSet(SqlHelper.ConnectionStringLocalTransactionHr, CommandType.Text, "select top 4  * from YX_Jianli where YX_ComType=@usertype and YX_UserID=@userid", UserParams());

                renc.DataBind();
            }

            catch { }
        }
    }
}
