/*
 * On the first load of the control, checks whether the signed-in organization's record is still
 * enabled and sends it to Err.aspx if not. The exit link clears a cookie and sends the browser to
 * the home page.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using ObriFen.Common;
namespace ObriFen.Web.User.Organization
{
    public partial class left : ControlsBase
    {
        protected void Page_Load(object sender, EventArgs e)
        {
            if (!Page.IsPostBack)
            {
                 String strFileName =  Request.ServerVariables["SCRIPT_NAME"];
                 bool isCheck = false;
                 // The check is skipped on ModifyUserInfo.aspx and runs only when
                 // Session["Center_UserId"] is set.
                 if (!strFileName.Contains("ModifyUserInfo.aspx")) isCheck = true;
                 if (isCheck)
                {
                    if (null != Session["Center_UserId"])
                     {
                         
                         CheckError_Go();
                     }
                }
            }
        }
        /// <summary>
        /// 检测企业是否已经关闭
        /// </summary>
        public void  CheckError_Go()
        {
            // Starts as an error and is cleared only when a YX_Flag of "1" is read. No matching
            // row, any other flag or a database exception all lead to the redirect.
            bool YX_Iserror = true;
            try
            {
                
                 using (SqlDataReader sdr = ObriFen.DBUtility.SqlHelper.ExecuteReader(
                     ObriFen.DBUtility.SqlHelper.ConnectionStringLocalTransactionHr,
                      CommandType.Text ,
                      "select YX_Flag from YX_OrganInfo where YX_ID=@YX_ID",
                      new SqlParameter[] { new SqlParameter("@YX_ID", Session["Center_UserId"]) } ))
                 {
                     while (sdr.Read())
                     {
                         if (sdr[0].ToString() == "1")  { YX_Iserror = false; }

                     }
                     sdr.Close();
                 }
    
            
            }
            catch { }
            if (YX_Iserror)
            {
                Response.Redirect("Err.aspx");
            }
        }
          protected void exitgo_Click(object sender, EventArgs e)
        {
            ObriFen.BLL.Cookie.delCookie(3);
            Response.Write("<script>alert('退出成功');location.href='/Index.aspx'</script>");

        }
    }
}
