/*
 * Lets a signed-in administrator edit an existing article. On first load Page_Load reads the
 * article, channel and class ids from the query string, attaches client-side script handlers to
 * the form controls, and calls BindData. BindData loads the article through the business layer and
 * fills every control, calling BindDropDownList_Channel to fill the channel list and preselect the
 * article's channel. On postback modiArtBtn_Click checks the required fields and optionally
 * uploads a thumbnail. It then passes every field to UpdateArticle and, on success, returns to the
 * article list for the same channel and class.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;

using ObriFen.BLL;
using ObriFen.Common;
using ObriFen.DBUtility;
using ObriFen.Model;

namespace ObriFen.Web.admin
{
    public partial class Article_Modify : System.Web.UI.Page
    {
        #region 变量声明
        /// <summary>
        /// Article id taken from the query string. It is filled on every request, postbacks
        /// included, because modiArtBtn_Click passes it to UpdateArticle.
        /// </summary>
        public string articleID_Temp = "";
        /// <summary>
        /// Channel and class ids used only to build the return link to Article_Manage.aspx after a
        /// successful save. The defaults "1" and "0" are replaced unless the matching parameter is
        /// present and empty.
        /// </summary>
        public string _channelID = "1";
        public string _classID = "0";
        #endregion
        protected void Page_Load(object sender, EventArgs e)
        {
            // Session "admin" marks a logged-in administrator; without it the user is sent to the
            // login page.
            if (Session["admin"] == null)
            {
                alert.RedirectUrl("Default.aspx");
            }
            if (Request["channelID"] != "")
            {
                articleID_Temp = Request["articleId"];
            }
            else
            {
                alert.show("参数传递错误！该文章不存在！");
            }
            if (Request["channelID"] != "")
            {
                _channelID = Request.QueryString["channelID"];
            }
            if (Request["Class_ID"] != "")
            {
                _classID = Request.QueryString["Class_ID"];
            }
            if (!this.Page.IsPostBack)
            {
                // Script hooks are attached only on the first load, before BindData fills the
                // controls.
                WebUtility.WebControlOnblur(title_text);
                WebUtility.WebControlOnblur(subtitle_text);
                WebUtility.WebControlOnblur(author_text);
                WebUtility.WebControlOnblur(artFrom_text);
                WebUtility.WebControlOnblur(artUrl_text);
                WebUtility.WebControlOnblur(artKeyword_text);
                WebUtility.WebControlOnblur(hits_text);
                WebUtility.WebControlOnblur(createDate_text);
                WebUtility.WebControlOnblur(modiDate_text);
                WebUtility.WebControlOnblur(inputerl_text);

                // onChangeVal, load, isNumber, checkDateTime and checkVal are client-side
                // functions on the page. The button's onclick returns checkVal's result, so a
                // false result cancels the submit.
                classId_droplist.Attributes.Add("onchange", "onChangeVal()");
                channelId_droplist.Attributes.Add("onchange", "load(this.options[this.selectedIndex].value)");
                hits_text.Attributes.Add("onblur", "isNumber(this.value)");
                modiArtBtn.Attributes.Add("onclick", "return checkVal();");
                createDate_text.Attributes.Add("onblur", "checkDateTime(this)");
                modiDate_text.Attributes.Add("onblur", "checkDateTime(this)");
               
                // Binding only when the request is not a postback keeps the administrator's edits
                // from being overwritten by the stored article when the form is submitted.
                BindData(articleID_Temp);
            }
        }
        /// <summary>
        /// 绑定文章初始化信息信息
        /// </summary>
        /// <param name="articleId"></param>
        protected void BindData(string articleId)
        {
            try
            {
                // Loads the article by id. Any exception, such as one from ToString on a null
                // field, is swallowed by the empty catch, and the form stays empty or partly
                // filled.
                VelvilixArticle ya = new VelvilixArticle();
                Velvilix_Article yi = new Velvilix_Article();
                yi = ya.GetSingleArticleInfo(articleId);

                // The channel list is bound before the other fields so the article's own channel
                // can be preselected.
                BindDropDownList_Channel(yi.channelID.ToString());

                title_text.Text = yi.title.ToString();
                subtitle_text.Text = yi.subTitle.ToString();
                author_text.Text = yi.author.ToString();
                inputerl_text.Text = yi.inputer.ToString();
                artFrom_text.Text = yi.copyFrom.ToString();
                artUrl_text.Text = yi.linkUrl.ToString();
                artDes_text.Text = yi.articleInstr.ToString();
                FCKeditor1.Value = yi.content.ToString();
                artKeyword_text.Text = yi.keyWord.ToString();
                hits_text.Text = yi.hits.ToString();
                // Dates are shown in the server culture's short date format; checkDateTime checks
                // edits on blur.
                createDate_text.Text = yi.createTime.ToShortDateString();
                modiDate_text.Text = yi.updateTime.ToShortDateString();
                // Each stored flag maps to one checkbox. stateNow counts as checked only when it
                // equals 1.
                if (yi.isPic == true)
                {
                    isPic_text.Checked = true;
                }
                else
                { 
                    isPic_text.Checked = false;
                }
                // picTitle holds the stored thumbnail path, so an article can keep its existing
                // picture without a new upload.
                picPath.Text = yi.picTitle.ToString();
                if (yi.onTop == true)
                {
                    isTop_cbox.Checked = true;
                }
                else
                {
                    isTop_cbox.Checked = false;
                }
                if (yi.elite == true)
                {
                    isTj_cbox.Checked = true;
                }
                else
                {
                    isTj_cbox.Checked = false;
                }
                if (yi.stateNow == 1)
                {
                    stateNow_lable.Checked = true;
                }
                else
                {
                    stateNow_lable.Checked = false;
                }
            }
            catch
            {
            }
        }
       /// <summary>
        /// 绑定频道列表
       /// </summary>
       /// <param name="_channelId"></param>
        public void BindDropDownList_Channel(string _channelId)
        {
            try
            {
                // Loads every row of YX_InforChannel; YX_Name is displayed and YX_ID is the item
                // value.
                channelId_droplist.DataSource = SqlHelper.ExecuteDataSet(SqlHelper.ConnectionStringLocalTransaction, CommandType.Text, "SELECT * FROM YX_InforChannel");

                channelId_droplist.DataTextField = "YX_Name";
                channelId_droplist.DataValueField = "YX_ID";
                channelId_droplist.DataBind();
                // If _channelId is not among the bound values, setting SelectedValue throws. The
                // empty catch then leaves the list bound with no article-specific selection.
                channelId_droplist.SelectedValue = _channelId;
            }
            catch
            {
            }
        }
        //修改文章
        protected void modiArtBtn_Click(object sender, EventArgs e)
        {
            try
            {
                // After this alert the save is still guarded by the combined check below, which
                // also requires content.
                if (FCKeditor1.Value == "")
                {
                    alert.show("请输入文章内容！");
                }
                // Channel, class, description, keywords and content are all required; the class
                // comes from the hidden field classId_droplistVal, which the page script fills. If
                // any is empty nothing is saved, and only the content check above shows a message.
                if (channelId_droplist.SelectedValue != "" && classId_droplistVal.Value != "" && artDes_text.Text != ""
                && artKeyword_text.Text != "" && FCKeditor1.Value != "")
                {

                    //0：不包含缩略图片    1：包含缩略图片
                    if (isPic_text.Checked)
                    {
                        // A newly chosen file takes priority over a typed path; on success the
                        // returned name replaces picPath.Text so it is saved below.
                        if (!string.IsNullOrEmpty(FileUpload1.FileName.ToString()))
                        {
                            string fileName = UploadFile.UploadPicFile(FileUpload1, "ArtUploadPic", "Art", Convert.ToInt32(UploadFile.ArticleMaxSize));
                            // UploadPicFile signals failure with text containing "error", and that
                            // text is appended to the message. The update below still runs with
                            // the previous picPath.
                            if (fileName.IndexOf("error") == -1)
                            {
                                picPath.Text = fileName;
                            }
                            else
                            {
                                alert.show("上传失败！" + fileName);
                            }
                        }
                        else
                        {
                            // With neither a file nor a typed path a warning is shown, but the
                            // update below still runs.
                            if (string.IsNullOrEmpty(picPath.Text.ToString()))
                            {
                                alert.show("你设置该文章为：包含缩略图片，但你当前尚未选择所要上传的图片或直接在 [缩略图片路径]中输入指定图片路径，请检查！");
                            }
                        }
                    }

                    VelvilixArticle yixArt = new VelvilixArticle();
                    // Each text value is passed through WebUtility.InputText with its own length
                    // as the limit. The checkbox flags are sent as "1" or "0".
                    int result = yixArt.UpdateArticle(articleID_Temp,
                        WebUtility.InputText(channelId_droplist.SelectedValue.ToString(), channelId_droplist.SelectedValue.ToString().Length),
                        WebUtility.InputText(classId_droplistVal.Value.ToString(), classId_droplistVal.Value.ToString().Length),
                        WebUtility.InputText(title_text.Text.ToString(), title_text.Text.ToString().Length),
                        WebUtility.InputText(subtitle_text.Text.ToString(), subtitle_text.Text.ToString().Length),
                        WebUtility.InputText(author_text.Text.ToString(), author_text.Text.ToString().Length),
                        WebUtility.InputText(artFrom_text.Text.ToString(), artFrom_text.Text.ToString().Length),
                        WebUtility.InputText(artUrl_text.Text.ToString(), artUrl_text.Text.ToString().Length),
                        WebUtility.InputText(inputerl_text.Text.ToString(), inputerl_text.Text.ToString().Length),
                        WebUtility.InputText(inputerl_text.Text.ToString(), inputerl_text.Text.ToString().Length),
                        WebUtility.InputText(artKeyword_text.Text.ToString(), artKeyword_text.Text.ToString().Length),
                        WebUtility.InputText(hits_text.Text.ToString(), hits_text.Text.ToString().Length),
                        WebUtility.InputText(artDes_text.Text.ToString(), artDes_text.Text.ToString().Length),
                        WebUtility.InputText(createDate_text.Text.ToString(), createDate_text.Text.ToString().Length),
                        WebUtility.InputText(modiDate_text.Text.ToString(), modiDate_text.Text.ToString().Length),
                        isTop_cbox.Checked ? "1" : "0",
                        isTj_cbox.Checked ? "1" : "0",
                        FCKeditor1.Value.ToString(),
                        isPic_text.Checked ? "1" : "0",
                        "0",
                        "0",
                        stateNow_lable.Checked ? "1" : "0",
                        WebUtility.InputText(picPath.Text.ToString(), picPath.Text.ToString().Length)
                        );

                    // Only a return value of 1 counts as success; any other value reports failure.
                    if (result == 1)
                    {
                        alert.showAndGo("修改文章成功！",
                        "Article_Manage.aspx?Class_ID=" + _classID + "&channelID=" + _channelID);
                    }
                    else
                    {
                        alert.show("出现异常！修改文章失败！");
                    }
                }
            }
            catch (System.Threading.ThreadAbortException)
            {
                // A ThreadAbortException, as raised by Response.Redirect or Response.End, is
                // rethrown so the general handler below does not report it as a failed update.
                throw;
            }
            catch
            {
                alert.show("出现异常！修改文章失败！");
            }
        }
    }
}
