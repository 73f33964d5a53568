/*
 * Flips the in-use flag of one resume row belonging to the signed-in user, then sends the browser
 * back to the resume list page.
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

namespace ObriFen.Web.User.Person
{
    public partial class IsShiYongJianLi : PageBase
    {
        protected void Page_Load(object sender, EventArgs e)
        {
            try
            {
                // The subquery maps 0 to 1 and 1 to 0, and any other value to NULL. The outer
                // WHERE limits the update to a row owned by this user with YX_ComType 0, so an id
                // belonging to someone else updates nothing.
                string strJian = string.Format("update YX_Jianli set YX_IsShiYong=(Select case YX_IsShiYong when 0 then 1 when 1 then 0 end from YX_Jianli where YX_ID=@YX_ID) where YX_ID=@YX_ID and YX_ComType={0} and YX_UserID=@UserID", 0);
                SqlParameter[] parms = { new SqlParameter("@YX_ID", Request.QueryString["YX_ID"]), new SqlParameter("@UserID", userid) };
                SqlHelper.ExecuteNonQuery(SqlHelper.ConnectionStringLocalTransactionHr, CommandType.Text, strJian, parms);
                Response.Redirect("JianLiLeiBiao.aspx");
            }
            catch { }
        }
    }
}
