/*
 * Loads the site's basic configuration into an admin form, writes the edited values back, and
 * manages a list of meta records shown in a repeater. Page_Load fills the controls from
 * VelvilixConfig.GetBasicConfig only on the first request; on postbacks the controls keep the
 * posted values, which btnSaveInfo_Click then reads. Saving first uploads any chosen logo or
 * banner so that the new path lands in its text box. It then builds a fresh config model, calls
 * Update, and updates every meta row by its id. Adding or deleting a meta record rebinds the
 * repeater through BindMetaData so it shows the current rows.
 */
using System;

namespace ObriFen.Web
{
    public partial class BasicConfig : System.Web.UI.UserControl
    {
        protected void Page_Load(object sender, EventArgs e)
        {
            //阻止非法字符到数据库
            WebUtility.WebControlOnblur(WebName);
            WebUtility.WebControlOnblur(WebTitle);
            WebUtility.WebControlOnblur(WebAddress);
            WebUtility.WebControlOnblur(WebInstallDir);

            WebUtility.WebControlOnblur(WebAdminName);
            WebUtility.WebControlOnblur(WebAdminEmail);
            WebUtility.WebControlOnblur(WebAdminPassword);
            WebUtility.WebControlOnblur(WebAdminEmailName);
            WebUtility.WebControlOnblur(WebEamilServer);
            // Filling runs only on the first request because Page_Load runs before the click
            // handlers, so refilling on a postback would replace the user's edits with the stored
            // values before btnSaveInfo_Click reads them.
            if (!IsPostBack)
            {
                ObriFen.Model.Velvilix_config model = new ObriFen.BLL.VelvilixConfig().GetBasicConfig();
                WebName.Text = model.webName;
                WebTitle.Text = model.webTitle;
                WebAddress.Text = model.webUrl;
                WebInstallDir.Text = model.installDir;
                // The stored isOpen is matched against webOpen's item values as text, so 2 selects
                // the item whose value is "2".
                webOpen.SelectedValue = model.isOpen.ToString(); ;
                WebCloseDes.Text = model.closeRead;
                WebLogoAddress.Text = model.logoUrl;
                WebFilterDirtoy.Text = model.badWords;
                WebCopyRight.Text = model.copyRight;
                WebAdminName.Text = model.managerName;
                WebAdminEmail.Text = model.Email;
                WebAdminPassword.Text = model.smtpPassword;
                WebAdminEmailName.Text = model.smtpUser;
                WebEamilServer.Text = model.smtpServer;
                WebMeta.Text = model.metaContent;
                WebMeataKey.Text = model.metaKeywords;
                fileUrl.Text = "(提示：默认Logo图片路径为：Images/Logo/)";

                WebBannerAddress.Text = model.WebBannerAddress;

                // For a RadioButtonList, Text reads and sets the selected value, so each flag
                // selects the item whose value equals the stored number; saving parses it back
                // with int.Parse.
                rbtIs_Reg.Text = model.Is_Reg.ToString();
                rbtIs_EmailValidate.Text = model.Is_EmailValidate.ToString();
                rbtIs_Flag.Text = model.Is_Flag.ToString();
                rbtIs_EmailOneByOne.Text = model.Is_EmailOneByOne.ToString();
                rbtIs_ValidateImg.Text = model.Is_ValidateImg.ToString();
                rbtIs_ValidateQ.Text = model.Is_ValidateQ.ToString();
                txtQ_1.Text = model.Q_1;
                txtA_1.Text = model.A_1;
                txtQ_2.Text = model.Q_2;
                txtA_2.Text = model.A_2;
                txtQ_3.Text = model.Q_3;
                txtA_3.Text = model.A_3;
                txtUserNameShort.Text = model.UserNameShort.ToString();
                txtUserNameLength.Text = model.UserNameLength.ToString();
                txtNo_Reg_UserName.Text = model.No_Reg_UserName;

                BindMetaData();
            }
        }

        /// <summary>
        /// 绑定数据
        /// </summary>
        private void BindMetaData()
        {
            // Rebinds rptMeta from all YX_Meta rows. It is called on the first load and after each
            // add or delete, since otherwise the repeater keeps rebuilding the rows it was last
            // bound with.
            ObriFen.BLL.YX_Meta bll = new ObriFen.BLL.YX_Meta();

            rptMeta.DataSource = bll.GetAllList();
            rptMeta.DataBind();
        }



        //修改操作
        protected void btnSaveInfo_Click(object sender, EventArgs e)
        {
            string result;

            //上传logo
            if (FileUpload1.FileName.ToString() != "")
            {
                // Uploads happen before the model is built so that the new path, written into
                // WebLogoAddress, is what gets saved. A result containing "error" counts as a
                // failure, and anything else is taken as the stored file path.
                result = ObriFen.DBUtility.UploadFile.UploadPicFile(FileUpload1, "Images/Logo", "Logo", Convert.ToInt32(ObriFen.DBUtility.UploadFile.LogoMaxSize));
                if (result.IndexOf("error") == -1)
                {
                    WebLogoAddress.Text = result;
                }
                else
                {
                    ObriFen.Common.alert.showAndGo("上传失败！" + result, "system_Config.aspx");
                }
            }
            //上传Banner
            if (FileUpload3.FileName.ToString() != "")
            {
                // The banner uses the same folder and the logo size limit; only the name prefix
                // differs.
                result = ObriFen.DBUtility.UploadFile.UploadPicFile(FileUpload3, "Images/Logo", "Banner", Convert.ToInt32(ObriFen.DBUtility.UploadFile.LogoMaxSize));
                if (result.IndexOf("error") == -1)
                {
                    WebBannerAddress.Text = result;
                }
                else
                {
                    ObriFen.Common.alert.showAndGo("上传失败！" + result, "system_Config.aspx");
                }
            }

            // The model is created empty rather than loaded, so only the fields assigned below
            // carry form values into Update.
            ObriFen.Model.Velvilix_config model = new ObriFen.Model.Velvilix_config();
            model.webName = WebUtility.InputText(WebName.Text, WebName.Text.Length);
            model.webTitle = WebUtility.InputText(WebTitle.Text, WebTitle.Text.Length);
            model.webUrl = WebUtility.InputText(WebAddress.Text, WebAddress.Text.Length);
            model.installDir = WebUtility.InputText(WebInstallDir.Text, WebInstallDir.Text.Length);
            model.isOpen = int.Parse(webOpen.SelectedValue);
            model.closeRead = WebCloseDes.Text;
            model.logoUrl = WebUtility.InputText(WebLogoAddress.Text, WebLogoAddress.Text.Length);
            model.badWords = WebUtility.InputText(WebFilterDirtoy.Text, WebFilterDirtoy.Text.Length);
            model.copyRight = WebCopyRight.Text;
            model.managerName = WebUtility.InputText(WebAdminName.Text, WebAdminName.Text.Length);
            model.Email = WebUtility.InputText(WebAdminEmail.Text, WebAdminEmail.Text.Length);
            model.smtpPassword = WebUtility.InputText(WebAdminPassword.Text, WebAdminPassword.Text.Length);
            model.smtpUser = WebUtility.InputText(WebAdminEmailName.Text, WebAdminEmailName.Text.Length);
            model.smtpServer = WebUtility.InputText(WebEamilServer.Text, WebEamilServer.Text.Length);
            model.metaContent = WebUtility.InputText(WebMeta.Text, WebMeta.Text.Length);
            model.metaKeywords = WebUtility.InputText(WebMeataKey.Text, WebMeataKey.Text.Length);
            model.WebBannerAddress = WebUtility.InputText(WebBannerAddress.Text, WebBannerAddress.Text.Length);

            // int.Parse throws FormatException when no radio item is selected, because Text is
            // then empty, and nothing in this handler catches it.
            model.Is_Reg = int.Parse(rbtIs_Reg.Text);
            model.Is_EmailValidate = int.Parse(rbtIs_EmailValidate.Text);
            model.Is_Flag = int.Parse(rbtIs_Flag.Text);
            model.Is_EmailOneByOne = int.Parse(rbtIs_EmailOneByOne.Text);
            model.Is_ValidateImg = int.Parse(rbtIs_ValidateImg.Text);

            model.Is_ValidateQ = int.Parse(rbtIs_ValidateQ.Text);
            model.Q_1 = WebUtility.InputText(txtQ_1.Text, txtQ_1.Text.Length);
            model.A_1 = WebUtility.InputText(txtA_1.Text, txtA_1.Text.Length);
            model.Q_2 = WebUtility.InputText(txtQ_2.Text, txtQ_2.Text.Length);
            model.A_2 = WebUtility.InputText(txtA_2.Text, txtA_2.Text.Length);
            model.Q_3 = WebUtility.InputText(txtQ_3.Text, txtQ_3.Text.Length);
            model.A_3 = WebUtility.InputText(txtA_3.Text, txtA_3.Text.Length);
            // Non-numeric text in these boxes makes int.Parse throw before Update is reached.
            model.UserNameShort = int.Parse(WebUtility.InputText(txtUserNameShort.Text, txtUserNameShort.Text.Length));
            model.UserNameLength = int.Parse(WebUtility.InputText(txtUserNameLength.Text, txtUserNameLength.Text.Length));
            model.No_Reg_UserName = WebUtility.InputText(txtNo_Reg_UserName.Text, txtNo_Reg_UserName.Text.Length);

            ObriFen.BLL.VelvilixConfig bll = new ObriFen.BLL.VelvilixConfig();
            bll.Update(model);

            // Each repeater row is written back by its id, whether or not it was edited. The local
            // txtMetaName is the row's Label and hides the page field of the same name that
            // btnMetaAdd_Click uses.
            for (int i = 0; i < rptMeta.Items.Count; i++)
            {
                System.Web.UI.WebControls.Label lblID = (System.Web.UI.WebControls.Label)rptMeta.Items[i].FindControl("lblID");
                System.Web.UI.WebControls.Label txtMetaName = (System.Web.UI.WebControls.Label)rptMeta.Items[i].FindControl("txtMetaName");
                System.Web.UI.WebControls.TextBox txtMetaTag = (System.Web.UI.WebControls.TextBox)rptMeta.Items[i].FindControl("txtMetaTag");
                System.Web.UI.WebControls.TextBox txtMetaKey = (System.Web.UI.WebControls.TextBox)rptMeta.Items[i].FindControl("txtMetaKey");
                System.Web.UI.WebControls.TextBox txtMetaContent = (System.Web.UI.WebControls.TextBox)rptMeta.Items[i].FindControl("txtMetaContent");

                ObriFen.Model.YX_Meta model_meta = new ObriFen.Model.YX_Meta();
                // lblID's text must be a whole number; empty or non-numeric text makes
                // Convert.ToInt32 throw FormatException.
                model_meta.YX_ID = Convert.ToInt32(lblID.Text);
                model_meta.YX_Name = WebUtility.InputText(txtMetaName.Text);
                model_meta.YX_TagName = WebUtility.InputText(txtMetaTag.Text);
                model_meta.YX_Key = WebUtility.InputText(txtMetaKey.Text);
                model_meta.YX_Des = WebUtility.InputText(txtMetaContent.Text);

                ObriFen.BLL.YX_Meta bll_meta = new ObriFen.BLL.YX_Meta();
                bll_meta.Update(model_meta);
            }


            notice.Visible = true;
            notice.Text = "系统基本配置信息，修改成功！";
        }

        protected void btnMetaAdd_Click(object sender, EventArgs e)
        {
            try
            {
                // Only the name is set, so the other YX_Meta fields are left at their defaults for
                // this new record.
                string YX_Name = WebUtility.InputText(txtMetaName.Text, txtMetaName.Text.Length);

                ObriFen.BLL.YX_Meta bll_meta = new ObriFen.BLL.YX_Meta();
                ObriFen.Model.YX_Meta model_meta = new ObriFen.Model.YX_Meta();
                model_meta.YX_Name = YX_Name;

                // Add returning more than zero counts as success. The repeater is then rebound so
                // the new row appears, and the input is cleared for the next entry.
                if (bll_meta.Add(model_meta) > 0)
                {
                    ObriFen.Common.alert.showOnly("添加Meta成功");
                    this.BindMetaData();
                    this.txtMetaName.Text = "";
                }
                else
                {
                    ObriFen.Common.alert.showOnly("添加Meta失败");
                }
            }
            catch (Exception ex)
            {
                // Any exception is shown to the user with its full ToString text, including the
                // stack trace.
                ObriFen.Common.alert.showOnly("错误提示：" + ex.ToString());
            }
        }

        protected void Btn_OnClick(object sender, EventArgs e)
        {
            try
            {
                // The clicked button's CommandArgument carries the id of the record to delete.
                // int.Parse throws on a missing or non-numeric value, and the catch below reports
                // that.
                string did = ((System.Web.UI.WebControls.Button)sender).CommandArgument;

                ObriFen.BLL.YX_Meta bll_meta = new ObriFen.BLL.YX_Meta();
                // Delete returning more than zero counts as success, after which the repeater is
                // rebound without the removed row.
                if (bll_meta.Delete(int.Parse(did)) > 0)
                {
                    ObriFen.Common.alert.showOnly("删除Meta成功");
                    this.BindMetaData();
                }
                else
                {
                    ObriFen.Common.alert.showOnly("删除Meta失败");
                }
            }
            catch (Exception ex)
            {
                ObriFen.Common.alert.showOnly("错误提示：" + ex.ToString());
            }
        }
    }
}
