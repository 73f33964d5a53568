/*
 * Admin form for editing one organisation member, chosen by the clientId query value. The first
 * load reads the record with InterRegInfo.GetOneOrganInfo and fills the boxes, the hidden province
 * and city fields and the flag list. btnUpdate_Click rebuilds an OrganInfo from the posted values
 * and saves it with InterModify. btnUpLoad_Click uploads a logo image and puts its path in
 * txtLogo, so the next update stores it.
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

namespace ObriFen.Web.admin
{
    public class WebFormEditMemInfo : System.Web.UI.Page
    {
        protected HtmlForm form1;
        protected AdminValidate AdminValidate1;
        protected HtmlInputHidden provBak;
        protected HtmlInputHidden cityBak;
        protected TextBox txtAddress;
        protected TextBox txtzip;
        protected TextBox txtTel;
        protected RequiredFieldValidator RequiredFieldValidator2;
        protected TextBox txtlinkman;
        protected RequiredFieldValidator RequiredFieldValidator3;
        protected TextBox txtEmial;
        protected RegularExpressionValidator RegularExpressionValidator1;
        protected TextBox txtDes;
        protected RequiredFieldValidator RequiredFieldValidator4;
        protected TextBox txtFax;
        protected TextBox txtSite;
        protected RegularExpressionValidator RegularExpressionValidator2;
        protected TextBox txtLogo;
        protected FileUpload fldImg;
        protected Button btnUpLoad;
        protected RadioButtonList rbtFalg;
        protected Button btnUpdate;

        /// <summary>
        /// Set on the first load from yx_InterName for the page to display; postbacks leave it
        /// empty.
        /// </summary>
        public string CurrentName = string.Empty;
        protected void Page_Load(object sender, EventArgs e)
        {
            if (Session["admin"] == null)
            {
                alert.RedirectUrl("Default.aspx");
            }
            if (!IsPostBack)
            {
                OrganInfo dol = new InterRegInfo().GetOneOrganInfo(int.Parse(Request.QueryString["clientId"].ToString()));
                CurrentName = dol.yx_InterName;
                // yx_interArea is stored as province,city; a value without a comma makes index 1
                // throw.
                provBak.Value = dol.yx_interArea.Split(',')[0];
                cityBak.Value = dol.yx_interArea.Split(',')[1];
                txtAddress.Text = dol.yx_interAddress;
                txtzip.Text = dol.yx_interZip;
                txtTel.Text = dol.yx_interTel;
                txtlinkman.Text = dol.yx_Interlinkman;
                txtEmial.Text = dol.yx_interEmail;
                txtDes.Text = dol.YX_Count;
                txtFax.Text = dol.yx_interFax;
                txtSite.Text = dol.yx_interUrl;
                txtLogo.Text = dol.LogoUrl;
                // Selects the radio item whose value equals the stored flag number.
                rbtFalg.Text = dol.YX_Flag.ToString();
            }
        }
        /// <summary>
        /// 修改
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected void btnUpdate_Click(object sender, EventArgs e)
        {
            try
            {
                OrganInfo _entity = new OrganInfo();

                _entity.LogoUrl = WebUtility.InputText(txtLogo.Text);
                _entity.yx_interAddress = WebUtility.InputText(txtAddress.Text);
                _entity.yx_interZip = WebUtility.InputText(txtzip.Text);
                _entity.yx_interTel = WebUtility.InputText(txtTel.Text);
                _entity.yx_Interlinkman = WebUtility.InputText(txtlinkman.Text);
                _entity.yx_interEmail = WebUtility.InputText(txtEmial.Text);
                _entity.YX_Count = WebUtility.InputText(txtDes.Text);
                _entity.yx_interFax = WebUtility.InputText(txtFax.Text);
                _entity.yx_interUrl = WebUtility.InputText(txtSite.Text);
                // Province and city come from the raw posted fields prov and city, not the hidden
                // controls, and are joined with a comma to match the split in Page_Load.
                _entity.yx_interArea = Request["prov"] + "," + Request["city"];
                _entity.YX_Flag = int.Parse(rbtFalg.Text);
                _entity.YX_ID = int.Parse(Request.QueryString["clientId"].ToString());

                if (new InterRegInfo().InterModify(_entity) > 0)
                {
                    // After a save the page reloads itself with the same clientId and userTypeId,
                    // so the first-load branch reads the record again.
                    alert.showAndGo("修改成功", "WebFormEditMemInfo.aspx?clientId=" + Request.QueryString["clientId"]
                                                + "&userTypeId=" + Request.QueryString["userTypeId"]);
                }
            }
            catch
            {
            }
        }
        /// <summary>
        /// 图片上传
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected void btnUpLoad_Click(object sender, EventArgs e)
        {
            if (fldImg.PostedFile.FileName != null)
            {
                string path = "/userfiles/image/Oteher/Logo";
                // UploadPicFile returns text that is either the stored path or a message, and the
                // check below tells them apart by prefix.
                string returnStr = UploadFile.UploadPicFile(fldImg, path, "OtherLogo", 1024);

                // Example: a result starting with /userfiles/image/Oteher/Logo is taken as the
                // saved path, while any other text is shown in an alert. A result shorter than
                // that prefix makes Substring throw.
                if (path == returnStr.Substring(0, path.Length))
                    txtLogo.Text = returnStr;
                else
                {
                    ClientScript.RegisterStartupScript(GetType(), "error", "alert('" + returnStr + "')", true);
                }
            }
        }
    }
}
