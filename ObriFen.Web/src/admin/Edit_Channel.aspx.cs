/*
 * Shows one channel's settings in an admin form and saves the editable ones back. The channel is
 * picked by the channelID request value. Page_Load copies that value into _channelID on every
 * request, postbacks included, so chnEdit_Click can read it. BindData fills the controls only on
 * the first load, so values typed by the user survive the postback. Name, directory and type are
 * only displayed. On save, just the open flag, note, link URL and three template values go to
 * VelvilixChannel.UpdateChannel.
 */
using System;
using System.Data.SqlClient;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using ObriFen.BLL;
using ObriFen.Model;
using ObriFen.Common;

namespace ObriFen.Web.admin
{
    public partial class Edit_Channel : System.Web.UI.Page
    {
        /// <summary>
        /// Page fields are not kept between requests, so this is empty until Page_Load sets it from
        /// the request; chnEdit_Click depends on that having run first.
        /// </summary>
        public string _channelID = "";
        protected void Page_Load(object sender, System.EventArgs e)
        {
            if (Session["admin"] == null)
            {
                alert.RedirectUrl("Default.aspx");
            }
            if (!string.IsNullOrEmpty(Request["channelID"]))
            {
                _channelID = Request["channelID"];
            }
            else
            {
                alert.show("该频道不存在！");
            }
            // The client-side submitCheck() runs before the postback, and a false return from it
            // cancels the submit.
            chnEdit.Attributes.Add("onclick", "return submitCheck()");
            // Binding only on the first load stops the stored values from overwriting what the
            // user edited before chnEdit_Click reads the controls.
            if (!this.Page.IsPostBack)
            {
                BindData(_channelID);
            }
        }

        /// <summary>
        /// Reads one channel through GetSingleChannelInfo and copies it into the controls; the
        /// hidden fields chtype_text and linkurl_text hold the raw type and the internal/external
        /// flag for page script.
        /// </summary>
        public void BindData(string channelId)
        {
            VelvilixChannel bll = new VelvilixChannel();
            ObriFen.Model.Velvilix_channel model = bll.GetSingleChannelInfo(channelId);
            chname.Text = model.channelName.ToString();
            chdir.Text = model.channelDir.ToString();
            chtype_text.Value = model.channelType.ToString();
            // Type 0 gets the article-channel label, and every other value gets the single-page
            // label.
            if (model.channelType == 0)
            {
                chtype.Text = "文章频道";
            }
            else
            {
                chtype.Text = "系统单页";
            }
            if (model.isOpen)
            {
                isOpen.Checked = true;
            }
            else
            {
                isOpen.Checked = false;
            }
            // A non-empty linkUrl marks the channel as external ("1" in linkurl_text); null or
            // empty marks it internal ("0").
            if (!string.IsNullOrEmpty(model.linkUrl))
            {
                chinorout.Text = "外部频道";
                linkurl_text.Value = "1";
            }
            else
            {
                linkurl_text.Value = "0";
                chinorout.Text = "内部频道";
            }
            linkUrl.Text = model.linkUrl;
            channelNote.Text = model.channelNote;
            chndefTep.Value = model.channelDefTemp;
            chnlstTep.Value = model.channelLstTemp;
            chncntTep.Value = model.channelCntTemp;
        }

        protected void chnEdit_Click(object sender, System.EventArgs e)
        {
            if (!string.IsNullOrEmpty(_channelID))
            {
                VelvilixChannel bll = new VelvilixChannel();
                // isOpen is sent as "1" or "0". The note and link URL pass through
                // WebUtility.InputText with each text's full length. The template inputs go as
                // typed. A true result leads to the success message and a false one to the failure
                // message; both return to Channel_List.aspx.
                if (bll.UpdateChannel(_channelID, isOpen.Checked ? "1" : "0", WebUtility.InputText(channelNote.Text.ToString(), channelNote.Text.ToString().Length), WebUtility.InputText(linkUrl.Text.ToString(), linkUrl.Text.ToString().Length), chndefTep.Value.ToString(), chnlstTep.Value.ToString(), chncntTep.Value.ToString()))
                {
                    alert.showAndGo("修改成功！", "Channel_List.aspx");
                }
                else
                {
                    alert.showAndGo("出现异常！修改失败！", "Channel_List.aspx");
                }

            }
        }
    }
}
