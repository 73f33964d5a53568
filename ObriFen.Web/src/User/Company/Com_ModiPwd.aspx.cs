/*
 * Lets a signed-in company user change their password. The first load shows the YX_UserName of the
 * Enterprise record for the inherited userid and adds blur handlers to both password inputs. On
 * postback the click handler cleans both inputs, hashes the new value and stores it through
 * EnterprisePwd_Update, then clears the inputs and reports the outcome in msg.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using ObriFen.BLL;
using ObriFen.DBUtility;
using ObriFen.Common;
namespace ObriFen.Web.User.Company
{
    public partial class Com_ModiPwd : PageBase
    {
        protected void Page_Load(object sender, EventArgs e)
        {
            if (!this.Page.IsPostBack)
            {
                WebUtility.HtmlControlOnblur(newPwd_text);
                WebUtility.HtmlControlOnblur(newPwdBak_text);
                Enterprise bllE = new Enterprise();
                userName_text.Text = bllE.EnterpriseInfo_Select(userid).YX_UserName;
                // Returning checkVal()'s result lets client script cancel the postback when it
                // returns false.
                editPwdBtn.Attributes.Add("onclick", "return checkVal()");
            }
        }

        protected void editPwdBtn_Click(object sender, EventArgs e)
        {
            string str_newPwd = WebUtility.InputText(newPwd_text.Value.ToString(), newPwd_text.Value.ToString().Length);
            string str_aginPwd = WebUtility.InputText(newPwdBak_text.Value.ToString(), newPwdBak_text.Value.ToString().Length);
            // If either value is empty or the two differ, the handler ends without touching msg or
            // the inputs.
            if (!string.IsNullOrEmpty(str_newPwd) && !string.IsNullOrEmpty(str_aginPwd) && str_aginPwd == str_newPwd)
            {
                // The stored value is the MD5 digest as 32 uppercase hex characters, not the typed
                // text.
                string pwd = System.Web.Security.FormsAuthentication.HashPasswordForStoringInConfigFile(str_newPwd, "md5");
                Enterprise bllE = new Enterprise();
                bool upd = bllE.EnterprisePwd_Update(userid, pwd);
                if (upd)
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
