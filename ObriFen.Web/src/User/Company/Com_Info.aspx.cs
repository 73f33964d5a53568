/*
 * Lets the logged-in company view and edit its own record. On first load, BindData fills the form
 * from Enterprise.EnterpriseInfo_Select for the inherited userid, and each text input is passed to
 * WebUtility.HtmlControlOnblur. Stored province, city and trade classes go into hidden fields.
 * editBtn_Click optionally uploads a new logo and reads the posted values. When the required
 * fields are all present, it writes them back through EnterpriseInfo_Update under the same userid
 * and reloads the page on success.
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
using ObriFen.Common;
using ObriFen.DBUtility;

namespace ObriFen.Web.User.Company
{
    public class Com_Info : PageBase
    {
        protected System.Web.UI.HtmlControls.HtmlForm form1;
        protected ObriFen.Web.controls.allHead allHead1;
        /// <summary>
        /// This page's script name contains Com_Info.aspx, so the embedded ComLeft control skips
        /// its IsPass redirect here.
        /// </summary>
        protected ComLeft ComLeft1;
        protected System.Web.UI.WebControls.Label comName_label;
        /// <summary>
        /// These hidden fields only carry the stored province and city to the page. The edited
        /// values come back in the separately posted prov and city fields.
        /// </summary>
        protected System.Web.UI.HtmlControls.HtmlInputHidden provBak;
        protected System.Web.UI.HtmlControls.HtmlInputHidden cityBak;
        protected System.Web.UI.HtmlControls.HtmlInputText addr_text;
        protected System.Web.UI.HtmlControls.HtmlInputText post_text;
        protected System.Web.UI.HtmlControls.HtmlInputText phone_text;
        protected System.Web.UI.WebControls.RequiredFieldValidator RequiredFieldValidator2;
        protected System.Web.UI.HtmlControls.HtmlInputText linkName_text;
        protected System.Web.UI.WebControls.RequiredFieldValidator RequiredFieldValidator1;
        protected System.Web.UI.WebControls.RadioButtonList sex_radio;
        protected System.Web.UI.WebControls.TextBox des_text;
        protected System.Web.UI.WebControls.RequiredFieldValidator RequiredFieldValidator6;
        /// <summary>
        /// Holds the current logo path across the postback. A successful upload overwrites it, and
        /// whatever it holds is saved as YX_Logo.
        /// </summary>
        protected System.Web.UI.HtmlControls.HtmlInputHidden logo_text;
        protected System.Web.UI.WebControls.FileUpload picUpload;
        protected System.Web.UI.HtmlControls.HtmlSelect kind_select;
        protected System.Web.UI.HtmlControls.HtmlSelect scope_select;
        protected System.Web.UI.HtmlControls.HtmlInputText fax_text;
        protected System.Web.UI.HtmlControls.HtmlInputText url_text;
        protected System.Web.UI.HtmlControls.HtmlInputHidden tradeClassBak;
        protected System.Web.UI.HtmlControls.HtmlInputHidden tradeClassSecBak;
        protected System.Web.UI.HtmlControls.HtmlInputText emailTitle_text;
        protected System.Web.UI.WebControls.RequiredFieldValidator RequiredFieldValidator3;
        protected System.Web.UI.HtmlControls.HtmlInputText email_text;
        protected System.Web.UI.WebControls.RequiredFieldValidator RequiredFieldValidator4;
        protected System.Web.UI.WebControls.TextBox emailContent_text;
        protected System.Web.UI.WebControls.RequiredFieldValidator RequiredFieldValidator5;
        protected System.Web.UI.WebControls.ValidationSummary ValidationSummary1;
        protected System.Web.UI.WebControls.Button editBtn;
        protected ObriFen.Web.controls.allBottom allBottom1;

        protected void Page_Load(object sender, System.EventArgs e)
        {
            if (!this.Page.IsPostBack)
            {
                // Loading only on the first request means a postback from editBtn keeps the user's
                // edits instead of reloading the stored values.
                BindData(userid);
                WebUtility.HtmlControlOnblur(addr_text);
                WebUtility.HtmlControlOnblur(post_text);
                WebUtility.HtmlControlOnblur(phone_text);
                WebUtility.HtmlControlOnblur(linkName_text);
                WebUtility.HtmlControlOnblur(fax_text);
                WebUtility.HtmlControlOnblur(url_text);
                WebUtility.HtmlControlOnblur(emailTitle_text);
                WebUtility.HtmlControlOnblur(email_text);
            }
        }


        //Data绑定
        public void BindData(string comId)
        {

            Model.YX_Company comM = new YX_Company();
            comM = new Enterprise().EnterpriseInfo_Select(comId);

            comName_label.Text = comM.Name;
            provBak.Value = comM.YX_Province;
            cityBak.Value = comM.YX_City;
            addr_text.Value = comM.YX_Address;
            post_text.Value = comM.YX_Post;
            phone_text.Value = comM.YX_Phone;
            linkName_text.Value = comM.YX_LinkName;
            des_text.Text = comM.YX_Des;
            logo_text.Value = comM.YX_Logo;
            kind_select.Value = comM.YX_Kind;
            scope_select.Value = comM.YX_Scope.ToString();
            fax_text.Value = comM.YX_Fax;
            url_text.Value = comM.YX_Url;
            emailTitle_text.Value = comM.YX_SendEmailTitle;
            email_text.Value = comM.YX_SendEmail;
            emailContent_text.Text = comM.YX_SendEmailBody;
            // Only a stored value of 1 selects the first radio item. Any other value, including 0,
            // selects the second.
            if (comM.LX_LinkSex == 1)
            {
                sex_radio.SelectedIndex = 0;
            }
            else
            {
                sex_radio.SelectedIndex = 1;
            }
            //分类
            tradeClassBak.Value = comM.YX_Trade.ToString();
            tradeClassSecBak.Value = comM.YX_TradeSec.ToString();

        }


        //数据修改
        protected void editBtn_Click(object sender, System.EventArgs e)
        {

            //上传图片
            if (picUpload.FileName.ToString() != "")
            {
                // The upload counts as failed when the returned text contains "error" anywhere.
                // Otherwise the returned text becomes the new logo path. On failure, logo_text
                // keeps its earlier value.
                string picName = UploadFile.UploadPicFile(picUpload, "ComLogoPic", "Logo", Convert.ToInt32(UploadFile.QYLogoMaxSize));
                if (picName.IndexOf("error") == -1)
                {
                    logo_text.Value = picName;
                }
                else
                {
                    alert.showAndGo("上传失败！" + picName, "Com_Info.aspx");
                }
            }



            // Both prov and city must be posted; if either is missing, reading .Length on null
            // throws.
            string prov = WebUtility.InputText(Request["prov"], (Request["prov"]).Length);
            string city = WebUtility.InputText(Request["city"], Request["city"].Length);
            string addr = addr_text.Value;
            string post = post_text.Value;
            string phone = phone_text.Value;
            string linkName = linkName_text.Value;
            string sex = sex_radio.SelectedValue;
            string des = des_text.Text;
            string logo = logo_text.Value;
            string kind = kind_select.Value;
            string scope = scope_select.Value;
            string fax = fax_text.Value;
            string url = url_text.Value;
            string trade = Request["tradeClass"];
            string tradeSec = Request["tradeClassSec"];
            string emailTitle = emailTitle_text.Value;
            string email = email_text.Value;
            string emailContent = emailContent_text.Text;

            // Address, post code, fax, URL, email title, email body, province, city, logo and the
            // second trade level are not required. If any listed field is empty, nothing is saved
            // and no message is shown.
            if (!string.IsNullOrEmpty(phone) && !string.IsNullOrEmpty(linkName) && !string.IsNullOrEmpty(email) && !string.IsNullOrEmpty(des) && !string.IsNullOrEmpty(kind) && !string.IsNullOrEmpty(scope) && !string.IsNullOrEmpty(trade))
            {

                Model.YX_Company comM = new YX_Company();
                comM.YX_id = Convert.ToInt32(userid);
                comM.YX_Province = prov;
                comM.YX_City = city;
                comM.YX_Address = addr;
                comM.YX_Post = post;
                comM.YX_Phone = phone;
                comM.YX_LinkName = linkName;
                // sex is the radio list's selected value. With no item selected it is empty, and
                // Convert.ToInt32 throws.
                comM.LX_LinkSex = Convert.ToInt32(sex);
                comM.YX_Des = des;
                comM.YX_Logo = logo;
                comM.YX_Kind = kind;
                comM.YX_Scope = scope;
                comM.YX_Fax = fax;
                comM.YX_Url = url;
                comM.YX_Trade = Convert.ToInt32(trade);
                // tradeSec is not checked above. A missing (null) value converts to 0, while an
                // empty string throws.
                comM.YX_TradeSec = Convert.ToInt32(tradeSec);
                comM.YX_SendEmailTitle = emailTitle;
                comM.YX_SendEmail = email;
                comM.YX_SendEmailBody = emailContent;



                Enterprise b = new Enterprise();
                // A failed update shows no message and leaves the form as posted.
                if (b.EnterpriseInfo_Update(comM))
                {
                    alert.showAndGo("修改成功！", "Com_Info.aspx");
                }
            }
        }
    }
}
