/*
 * Admin page that sets a new password for the organization account given by clientId. On first
 * load it shows that account's username. UpdatePwd builds an OrganInfo from the textbox username,
 * the account's current YX_Flag and the MD5 hash of txtPwd, then saves it with UpdateUserInfo. On
 * success it returns to a list chosen by userTypeId.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using ObriFen.BLL;
using ObriFen.Common;
using ObriFen.Model;


namespace ObriFen.Web.admin
{
    public partial class WebFormEditUserPd : System.Web.UI.Page
    {

        protected void Page_Load(object sender, EventArgs e)
        {
            if (Session["admin"] == null)
            {
                alert.RedirectUrl("Default.aspx");
            }
            if (!IsPostBack)
            {
                OrganInfo model = new InterRegInfo().GetOneOrganInfo(int.Parse(Request.QueryString["clientId"]));
                txtusername.Text = model.YX_UserName;
            }

        }

        protected void UpdatePwd_Click(object sender, EventArgs e)
        {
            // A missing or non-numeric clientId throws inside int.Parse, and the catch below ends
            // the handler without a message.
            try
            {
                OrganInfo modelNew = new OrganInfo();
                modelNew.YX_UserName = txtusername.Text;
                // The flag is read again from the stored record so the update keeps its current
                // value.
                modelNew.YX_Flag = new InterRegInfo().GetOneOrganInfo(int.Parse(Request.QueryString["clientId"])).YX_Flag;
                modelNew.yx_interPawd = System.Web.Security.FormsAuthentication.HashPasswordForStoringInConfigFile(this.txtPwd.Text, "md5"); ;
                int flag = new InterRegInfo().UpdateUserInfo(Request.QueryString["clientId"], modelNew);

                if (flag > 0)
                {
                    // Type "1" returns to the inter admin list; any other type returns to
                    // WebFormOtherInsite, carrying the same userTypeId.
                    if (Request["userTypeId"] == "1")
                    {
                        alert.showAndGo("修改成功", "webforminteradmin.aspx");
                    }
                    else
                    {
                        alert.showAndGo("修改成功", "WebFormOtherInsite.aspx?userType=" + Request.QueryString["userTypeId"]);
                    }
                }
            }
            catch { }
        }
}
}
