/*
 * Lets a user holding role 3 add a professional record for their own school: the first load looks
 * up the organization name for display, and the button builds a model from the two text boxes and
 * the session IDs and saves it.
 */
using System;
using System.Linq;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using ObriFen.BLL;
using ObriFen.Model;
using ObriFen.Common;
namespace ObriFen.Web.User.Organization
{
    public partial class AddProfessional : PageBase
    {
        public string CurrentName = string.Empty;
        protected void Page_Load(object sender, EventArgs e)
        {
            // Without "|3|" in the role list the user is redirected before any data is read.
            if (!userrole.Contains("|3|"))
            {
                Response.Redirect("Admin_Index.aspx");
            }
            if (!IsPostBack)
            {
                ObriFen.BLL.InterRegInfo bll = new ObriFen.BLL.InterRegInfo();
                ObriFen.Model.OrganInfo model = new ObriFen.Model.OrganInfo();
                model = bll.GetAllOrganInfo(int.Parse(userid),1);
                if (model != null)
                {
                    CurrentName = model.yx_InterName;
                }
                else { ClientScript.RegisterStartupScript(GetType(), "error", "alert('不存在的信息');", true); }
            }
        }

        protected void UpdatePwd_Click(object sender, EventArgs e)
        {
            ProfessionalInfo model = new ProfessionalInfo();
            model.YX_KeChengSheZi = TextBox2.Text;
            // A user ID or type that is not a number leaves that property at its default instead
            // of stopping the save.
            try { model.YX_ShoolID = int.Parse(userid); } catch { }
            model.YX_ZhuanYeName = TextBox1.Text;
            try { model.YX_TypeId = int.Parse(usertype); }
            catch { }
            try 
            {
                int abc = new Professional().AddProfessional(model);
                // A result of zero or less shows nothing; only an exception shows the failure
                // alert.
                if (abc > 0)
                { alert.showAndGo("添加成功", "AddProfessional.aspx"); }
            }
            catch { ClientScript.RegisterStartupScript(GetType(), "error", "alert('添加失败');", true); }
        }
    }
}
