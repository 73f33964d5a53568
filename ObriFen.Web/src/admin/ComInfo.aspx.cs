/*
 * Admin page for viewing and editing one company's profile, chosen by the comid query value.
 * Page_Load stores that id on every request and, on the first request, fills the form from
 * Enterprise.EnterpriseInfo_Select. editBtn_Click optionally uploads a new logo, reads the form
 * and a few raw request fields, checks the required values and writes a YX_Company through
 * Enterprise.EnterpriseInfo_Update. Province, city and trade values travel two ways: BindData puts
 * the stored ones into hidden fields, while the save reads prov, city, tradeClass and
 * tradeClassSec straight from the request.
 */
namespace ObriFen.Web.admin
{
    using System;
    using System.Web.UI;
    using System.Web.UI.HtmlControls;
    using System.Web.UI.WebControls;
    using ObriFen.BLL;
    using ObriFen.Common;
    using ObriFen.DBUtility;
    using ObriFen.Model;

    public class ComInfo : Page
    {
        /// <summary>
        /// Page_Load overwrites this on every request before the button event runs, so the update
        /// targets the same company that was loaded.
        /// </summary>
        public string _comId = "0";
        protected HtmlInputText addr_text;
        protected Label comName_label;
        protected TextBox des_text;
        protected HtmlInputText email_text;
        protected TextBox emailContent_text;
        protected HtmlInputText emailTitle_text;
        protected Button editBtn;
        protected HtmlInputText fax_text;
        protected HtmlForm form1;
        protected HtmlSelect kind_select;
        protected HtmlInputText linkName_text;
        /// <summary>
        /// Holds the logo path. A successful upload replaces it before the save reads it, so
        /// without a new file the stored logo is kept.
        /// </summary>
        protected HtmlInputHidden logo_text;
        protected AdminValidate AdminValidate1;
        protected HtmlInputHidden cityBak;
        protected HtmlInputText phone_text;
        protected FileUpload picUpload;
        protected HtmlInputText post_text;
        protected HtmlInputHidden provBak;
        protected RequiredFieldValidator RequiredFieldValidator1;
        protected RequiredFieldValidator RequiredFieldValidator2;
        protected RequiredFieldValidator RequiredFieldValidator3;
        protected RequiredFieldValidator RequiredFieldValidator4;
        protected RequiredFieldValidator RequiredFieldValidator5;
        protected HtmlSelect scope_select;
        protected RadioButtonList sex_radio;
        protected HtmlInputHidden tradeClassBak;
        protected HtmlInputHidden tradeClassSecBak;
        protected HtmlInputText url_text;

        public void BindData(string comId)
        {
            Enterprise enterprise = new Enterprise();
            YX_Company company = new YX_Company();
            company = enterprise.EnterpriseInfo_Select(comId);
            this.comName_label.Text = company.Name;
            this.provBak.Value = company.YX_Province;
            this.cityBak.Value = company.YX_City;
            this.addr_text.Value = company.YX_Address;
            this.post_text.Value = company.YX_Post;
            this.phone_text.Value = company.YX_Phone;
            this.linkName_text.Value = company.YX_LinkName;
            this.des_text.Text = company.YX_Des;
            this.logo_text.Value = company.YX_Logo;
            this.kind_select.Value = company.YX_Kind;
            this.scope_select.Value = company.YX_Scope.ToString();
            this.fax_text.Value = company.YX_Fax;
            this.url_text.Value = company.YX_Url;
            this.emailTitle_text.Value = company.YX_SendEmailTitle;
            this.email_text.Value = company.YX_SendEmail;
            this.emailContent_text.Text = company.YX_SendEmailBody;
            // A stored link sex of 1 selects the first radio item. Any other value, including 0,
            // selects the second.
            if (company.LX_LinkSex == 1)
            {
                this.sex_radio.SelectedIndex = 0;
            }
            else
            {
                this.sex_radio.SelectedIndex = 1;
            }
            // These hidden fields carry the stored trade classes as numbers in text form.
            this.tradeClassBak.Value = company.YX_Trade.ToString();
            this.tradeClassSecBak.Value = company.YX_TradeSec.ToString();
        }

        protected void editBtn_Click(object sender, EventArgs e)
        {
            string str;
            // FileName is empty when no file was chosen, and the logo is then left as it is.
            if (this.picUpload.FileName.ToString() != "")
            {
                str = UploadFile.UploadPicFile(this.picUpload, "ComLogoPic", "Logo", Convert.ToInt32(UploadFile.QYLogoMaxSize));
                // The upload helper reports failure in its returned string. Any result containing
                // "error" sends the user away with that message.
                if (str.IndexOf("error") == -1)
                {
                    this.logo_text.Value = str;
                }
                else
                {
                    alert.showAndGo("上传失败！" + str, "Com_Info.aspx");
                }
            }
            string province = base.Request["prov"];
            string str3 = base.Request["city"];
            string address = WebUtility.InputText(this.addr_text.Value);
            string post = WebUtility.InputText(this.post_text.Value);
            string phone = WebUtility.InputText(this.phone_text.Value);
            string linkName = WebUtility.InputText(this.linkName_text.Value);
            string sex = this.sex_radio.SelectedValue;
            // The description is the only form text taken without passing through
            // WebUtility.InputText.
            string s_des = this.des_text.Text;
            string logo = WebUtility.InputText(this.logo_text.Value);
            string kind = WebUtility.InputText(this.kind_select.Value);
            string str11 = WebUtility.InputText(this.scope_select.Value);
            string fax = WebUtility.InputText(this.fax_text.Value);
            string url = WebUtility.InputText(this.url_text.Value);
            // Province, city and both trade classes come from posted request values, not from the
            // hidden backup fields.
            string str14 = base.Request["tradeClass"];
            string str15 = base.Request["tradeClassSec"];
            string s_emailTitle = WebUtility.InputText(this.emailTitle_text.Value);
            string s_email = WebUtility.InputText(this.email_text.Value);
            string contnet = WebUtility.InputText(this.emailContent_text.Text);
            // Phone, contact name, email, description, kind, scope and the first trade class must
            // all be non-empty. Otherwise the click saves nothing and shows no message.
            if ((((((!string.IsNullOrEmpty(phone) && !string.IsNullOrEmpty(linkName)) && !string.IsNullOrEmpty(s_email)) && !string.IsNullOrEmpty(s_des)) && !string.IsNullOrEmpty(kind)) && !string.IsNullOrEmpty(str11)) && !string.IsNullOrEmpty(str14))
            {
                YX_Company info = new YX_Company();
                info.YX_id = Convert.ToInt32(this._comId);
                info.YX_Province = province;
                info.YX_City = str3;
                info.YX_Address = address;
                info.YX_Post = post;
                info.YX_Phone = phone;
                info.YX_LinkName = linkName;
                // Convert.ToInt32 maps a missing (null) value to 0 but throws on an empty or
                // non-numeric string.
                info.LX_LinkSex = Convert.ToInt32(sex);
                info.YX_Des = s_des;
                info.YX_Logo = logo;
                info.YX_Kind = kind;
                info.YX_Scope = str11;
                info.YX_Fax = fax;
                info.YX_Url = url;
                info.YX_Trade = Convert.ToInt32(str14);
                // The second trade class is not among the required values. If tradeClassSec is
                // absent, it is stored as 0.
                info.YX_TradeSec = Convert.ToInt32(str15);
                info.YX_SendEmailTitle = s_emailTitle;
                info.YX_SendEmail = s_email;
                info.YX_SendEmailBody = contnet;
                // The user is only told and redirected when the update returns true. On false, the
                // form is shown again with no message.
                if (new Enterprise().EnterpriseInfo_Update(info))
                {
                    alert.showAndGo("修改成功！", "ComManage.aspx");
                }
            }
        }

        protected void Page_Load(object sender, EventArgs e)
        {
            if (base.Session["admin"] == null)
            {
                alert.RedirectUrl("Default.aspx");
            }
            // Without a comid value, the user is sent back to the company list.
            if (!string.IsNullOrEmpty(base.Request["comid"]))
            {
                this._comId = base.Request["comid"].ToString();
            }
            else
            {
                alert.showAndGo("参数传递错误!", "ComManage.aspx");
            }
            if (!base.IsPostBack)
            {
                // This block runs only on the first request, together with loading the stored
                // values, so a postback keeps what the user typed.
                WebUtility.HtmlControlOnblur(this.addr_text);
                WebUtility.HtmlControlOnblur(this.post_text);
                WebUtility.HtmlControlOnblur(this.phone_text);
                WebUtility.HtmlControlOnblur(this.linkName_text);
                WebUtility.HtmlControlOnblur(this.fax_text);
                WebUtility.HtmlControlOnblur(this.url_text);
                WebUtility.HtmlControlOnblur(this.emailTitle_text);
                WebUtility.HtmlControlOnblur(this.email_text);
                this.BindData(this._comId);
            }
        }
    }
}
