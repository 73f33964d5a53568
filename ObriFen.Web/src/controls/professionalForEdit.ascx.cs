/*
 * User control for editing one professional course entry. On the first load it reads yx_id from
 * the query string, fills the two text boxes from Professional.getList and keeps the entry's
 * school id in Session["schoolId"]. Without yx_id it redirects to ProfessionalAdmin.aspx.
 * UpdatePwd_Click rebuilds the entry from the boxes, the query-string id and that session value,
 * then saves it with EditSelectProfessional.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using ObriFen.Model;
using ObriFen.BLL;
namespace ObriFen.Web.controls
{
    public partial class ProfessionalForEdit : System.Web.UI.UserControl
    {
        protected void Page_Load(object sender, EventArgs e)
        {
            if (!IsPostBack)
            {
                if (string.IsNullOrEmpty(Request.QueryString["yx_id"]))
                {
                    Response.Redirect("ProfessionalAdmin.aspx");
                }
                else
                {
                    Professional pro = new Professional();
                    ProfessionalInfo model = pro.getList(Request.QueryString["yx_id"]);
                    TextBox1.Text = model.YX_ZhuanYeName;
                    TextBox2.Text = model.YX_KeChengSheZi;
                    // The school id is carried in the session from the first load to the save, so
                    // it must still be there when UpdatePwd_Click runs.
                    Session["schoolId"] = model.YX_ShoolID;
                }
            }
        }
        /// <summary>
        /// 修改某条专业课程
        /// </summary>
        protected void UpdatePwd_Click(object sender, EventArgs e)
        {
            ProfessionalInfo model = new ProfessionalInfo();
            model.YX_KeChengSheZi = TextBox2.Text;
            model.YX_ZhuanYeName = TextBox1.Text;
            // The id is read again from the query string on postback; int.Parse throws if it is
            // missing or not a number.
            model.YX_ID = int.Parse(Request.QueryString["yx_id"]);
            model.YX_ShoolID = int.Parse(Session["schoolId"].ToString());

            Professional pro = new Professional();
            pro.EditSelectProfessional(model);
        }
    }
}
