/*
 * Shows the logged-in person's current email in a label and saves a new address typed into the
 * text box. The update is keyed by username, and on success the label is reloaded so it shows the
 * new value.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using ObriFen.BLL;
using ObriFen.Model;
using ObriFen.DBUtility;
using ObriFen.Common;

namespace ObriFen.Web.admin.Individual
{
    public partial class UpdateEmail : ObriFen.Web.User.Person.PageBase
    {
        protected void Page_Load(object sender, EventArgs e)
        {
            if (!IsPostBack)
            {
                BindData();
            }
        }

        private void BindData()
        {
            try
            {
                ObriFen.BLL.YX_GeRenInfo getusername = new ObriFen.BLL.YX_GeRenInfo();
                // The record is looked up by the numeric user id; a failed lookup leaves the label
                // unchanged.
                ObriFen.Model.YX_GeRenInfo info = getusername.GetModel(Convert.ToInt32(userid));
                Label1.Text = info.YX_Mail;
            }
            catch { }
        }

        protected void Button1_Click(object sender, EventArgs e)
        {
            try
            {
                string date = TextBox1.Text.ToString();
                ObriFen.Model.YX_Region region = new ObriFen.Model.YX_Region();
                ObriFen.Model.YX_GeRenInfo model = new ObriFen.Model.YX_GeRenInfo();
                // Only the mail and username are set on the model, and UpdaGeRenInfor is called
                // with mode 2; a positive result counts as success.
                model.YX_Mail = date;
                model.YX_UserName = username;
                ObriFen.BLL.YX_GeRenInfo bll = new ObriFen.BLL.YX_GeRenInfo();
                if (bll.UpdaGeRenInfor(2, model) > 0)
                {
                    // The current time is used as the script key, so each click's alert has its
                    // own key and is registered again.
                    ClientScript.RegisterStartupScript(this.GetType(), System.DateTime.Now.ToString(), "alert('修改电子邮箱成功')", true);
                    BindData();
                }
                else
                    ClientScript.RegisterStartupScript(this.GetType(), System.DateTime.Now.ToString(), "alert('修改电子邮箱失败，请稍后再试')", true);
            }
            catch { }
        }
    }
}
