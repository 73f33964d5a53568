/*
 * Control for editing an administrator account. Page_Load reads client_user_id into user_id on
 * every request, and on first load fills the username, real name and sex from
 * GetAdministratorById. adminAdd_Click builds a Velvilix_admin from the form, including the MD5
 * hash of the password field, and saves it with Update for the same user_id.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using ObriFen.Common;
using ObriFen.Model;
using ObriFen.BLL;


namespace ObriFen.Web
{
    public partial class modifUser : System.Web.UI.UserControl
    {
        protected void Page_Load(object sender, EventArgs e)
        {
            // Only an empty value takes the error path; a missing parameter gives user_id 0,
            // because Convert.ToInt32 of a null string returns 0.
            if (Request.QueryString["client_user_id"]!="")
            {
                user_id = Convert.ToInt32(Request.QueryString["client_user_id"]);

            }
            else
            {
                alert.showAndGo("参数传递错误!","Admin_Modify.aspx");
            }

            if (!IsPostBack)
            {
                // The string form of an int is never empty, so the lookup always runs on first
                // load.
                if (user_id.ToString()!="")
                {
 	                Velvilix_admin model = new AdminManger().GetAdministratorById(user_id);
                    adminn.Text = model.username;
                    adminRealName.Text = model.realName;
                    adminSex.SelectedValue = model.Sex.ToString();
                }
            }

        }
        protected string ReturnValue;
        
        protected void adminAdd_Click(object sender, EventArgs e)
        {
            if (this.Page.IsValid)
            {
                Velvilix_admin model = new ObriFen.Model.Velvilix_admin();

                model.username = adminn.Text;
                model.realName = adminRealName.Text;
                model.Sex =int.Parse(adminSex.SelectedValue);
                // The password field is hashed and saved on every update, so each save replaces
                // the password.
                model.Password = FormsAuthentication.HashPasswordForStoringInConfigFile(adminPassword.Text,"MD5");//转换为MD5格式

                Int32 result = new AdminManger().Update(user_id, model);
                // As the comment says, -1 means failure; any other result counts as success.
                if (result != -1)//修改成功
                {
                    alert.showAndGo("修改成功", "Admin_Add.aspx");
                }
            }

        }
        public string adminName;
        /// <summary>
        /// Set in Page_Load on each request and read by adminAdd_Click on postback.
        /// </summary>
        public int user_id;
    }
}
