/*
 * Admin page that sets a new password for an enterprise account. The comid query value identifies
 * the account, and its user name is shown on first load. On click, the two password boxes must be
 * non-empty and equal. The new password's MD5 hex digest from FormsAuthentication is then written
 * with Enterprise.EnterprisePwd_Update.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using ObriFen.Common;
using ObriFen.BLL;
using ObriFen.Model;

namespace ObriFen.Web.admin
{
    public partial class ComModiPWD : System.Web.UI.Page
    {
        #region string _comId = "0";//企业ID
         public string _comId = "0";//企业ID
         #endregion
        protected void Page_Load(object sender, EventArgs e)
        {
            if (Session["admin"] == null)
            {
                alert.RedirectUrl("Default.aspx");

            }
            if (!string.IsNullOrEmpty(Request["comid"]))
            {
                // The id is read on every request so the click handler, which runs on a postback,
                // still has it.
                _comId = Request["comid"].ToString();
            }
            else
            {
                alert.showAndGo("参数传递错误!", "ComManage.aspx");
            }
            if (!this.Page.IsPostBack)
            {
                WebUtility.HtmlControlOnblur(newPwd_text);
                 WebUtility.HtmlControlOnblur(newPwdBak_text);
                Enterprise comBll = new Enterprise();
                userName_text.Text = comBll.EnterpriseInfo_Select(_comId).YX_UserName;
                 // The button's postback goes ahead only when the client function checkVal returns
                 // true.
                 editPwdBtn.Attributes.Add("onclick", "return checkVal()");
            }
        }

         protected void editPwdBtn_Click(object sender, EventArgs e)
         {
             string newpwd = WebUtility.InputText(newPwd_text.Value.ToString(), newPwd_text.Value.ToString().Length);
             string bakpwd = WebUtility.InputText(newPwdBak_text.Value.ToString(), newPwdBak_text.Value.ToString().Length);
             // On a mismatch or an empty box the handler does nothing and shows no message.
             if (!string.IsNullOrEmpty(newpwd) && !string.IsNullOrEmpty(bakpwd) && bakpwd == newpwd)
             {
                 string md5pwd = System.Web.Security.FormsAuthentication.HashPasswordForStoringInConfigFile(newpwd, "md5");//密码md5
                 Enterprise pbll = new Enterprise();
                 // Both boxes are cleared on success and on failure; only the message differs.
                 if (pbll.EnterprisePwd_Update(_comId, md5pwd))
                 {
                     newPwd_text.Value = "";
                     newPwdBak_text.Value = "";
                     msg.Text = "<font color='red'>修改成功！ </font>";
                 }
                 else
                 {
                     newPwd_text.Value = "";
                     newPwdBak_text.Value = "";
                     msg.Text = "<font color='red'>修改失败！ </font>";
                 }
             }

        }
    }
}
