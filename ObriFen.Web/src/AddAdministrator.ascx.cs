/*
 * Registers new administrator accounts, checks name availability through an ASP.NET client
 * callback, lists existing admins and deletes them. Page_Load defines a client CallServer function
 * tied to this control's callback. RaiseCallbackEvent then stores "ok" or "no" in ReturnValue,
 * which GetCallbackResult returns to the client. Bind runs on every request, postbacks included,
 * so GridView1 is refilled from AdminManger each time. adminAdd_Click builds a Velvilix_admin from
 * the form, hashes the password with MD5, and redirects only when AddAdmin does not return -1.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;

using ObriFen.Common;
using System.Data.SqlClient;
using System.Data;
using ObriFen.Model;
using ObriFen.BLL;
using ObriFen.DBUtility;


namespace ObriFen.Web
{
    public partial class AddAdministrator : System.Web.UI.UserControl, ICallbackEventHandler
    {
        protected void Page_Load(object sender, EventArgs e)
        {
            // The generated reference passes the client value "arg" to this control's callback,
            // and the server reply is delivered to a client function named RecServer.
            string strGetCode = Page.ClientScript.GetCallbackEventReference(this, "arg", "RecServer", "context");
            string strClientCode = "function CallServer(arg,context){" + strGetCode + ";}";
            Page.ClientScript.RegisterClientScriptBlock(this.GetType(), "CallServer", strClientCode, true);
            Bind();
        }

        protected void adminAdd_Click(object sender, EventArgs e)
        {
            Velvilix_admin ya = new Velvilix_admin();
            // The name is read from the raw request field adminName and its own length is passed
            // as the limit; if the field is absent, Request returns null and .Length throws.
            ya.username = WebUtility.InputText(Request["adminName"],Request["adminName"].Length);
            ya.realName = WebUtility.InputText(adminRealName.Text,adminRealName.Text.Length);
            ya.Sex = int.Parse(adminSex.SelectedValue);
            ya.Password = FormsAuthentication.HashPasswordForStoringInConfigFile(adminPassword.Text, "md5");
            // A selected value of "0" maps to false; any other value maps to true.
            ya.IsManyUserLogin = adminLogin.SelectedValue == "0" ? false : true;
            ya.lastLoginIP = Request.UserHostAddress;

            if (new AdminManger().AddAdmin(ya) != -1)
            {
                ObriFen.Common.alert.showAndGo("管理员注册成功", "Admin_Add.aspx");
            }
        }
        /// <summary>
        /// Filled by RaiseCallbackEvent and read back by GetCallbackResult within the same callback
        /// request.
        /// </summary>
        protected string ReturnValue;
        public string GetCallbackResult()
        {
            return ReturnValue;
        }

        public void RaiseCallbackEvent(string eventArgument)
        {
            AdminManger adm = new AdminManger();
            if (adm.IsUserNameExists(eventArgument))
                ReturnValue = "no";
            else
                ReturnValue = "ok";
        }

        internal void Bind()
        {
            AdminManger admin=new AdminManger();
            GridView1.DataSource = admin.GetAdministrators();
            GridView1.DataBind();
        }

        public string GetJJ(bool flag)
        {
            if (flag)
            {
                return "允许多人登陆";
            }
            else
            {
                return "不允许多人登陆";
            }
        }

        protected void GridView1_RowDeleting(object sender, GridViewDeleteEventArgs e)
        {
            if(SqlHelper.ExecuteNonQuery(SqlHelper.ConnectionStringLocalTransaction,CommandType.Text,
                string.Format("delete Velvilix_admin where id={0}",GridView1.DataKeys[e.RowIndex].Value))!=-1)
            Bind();
        }

    }
}
