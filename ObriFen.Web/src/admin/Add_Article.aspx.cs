/*
 * Admin page that adds an article. On the first load it checks that at least one channel exists,
 * fills the channel list and default field values, and attaches client-side checks. On submit it
 * validates the required fields, optionally uploads a thumbnail, and passes every field to
 * VelvilixArticle.AddArticle. Page_Load decides the first-load work, while BindAllData and
 * BindDropDownList_Channel fill the controls. After an add, the user is sent back to this page
 * with the channel and class ids held in the fields below.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;

using ObriFen.Common;
using ObriFen.DBUtility;
using ObriFen.BLL;
using ObriFen.Model;

namespace ObriFen.Web.admin
{
    public partial class Add_Article : System.Web.UI.Page
    {
        /// <summary>
        /// Channel and class ids read from the request on the first load. They are used to
        /// preselect the channel and to build the return URL after an add.
        /// </summary>
        public string channelId_temp = "";
        public string classId_temp = "";

        protected void Page_Load(object sender, EventArgs e)
        {
            if (Session["admin"] == null)
            {
                alert.RedirectUrl("Default.aspx");
            }
            if (!Page.IsPostBack)
            {
                // Request[] looks in the query string, then the form, cookies and server
                // variables; a missing key gives null.
                channelId_temp = Request["channelID"];
                classId_temp = Request["Class_ID"];

                //阻止数据框的无效输入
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

                //触发事件
                classId_droplist.Attributes.Add("onchange", "onChangeVal()");
                channelId_droplist.Attributes.Add("onchange", "load(this.options[this.selectedIndex].value)");
                hits_text.Attributes.Add("onblur", "isNumber(this.value)");
                addArtBtn.Attributes.Add("onclick", "return checkVal();");
                createDate_text.Attributes.Add("onblur", "checkDateTime(this)");
                modiDate_text.Attributes.Add("onblur", "checkDateTime(this)");

                BindAllData(channelId_temp, classId_temp);
                if (Session["admin"] == null)
                {
                    alert.RedirectUrl("Default.aspx");
                }
            }
        }

        //绑定所有默认数据
        public void BindAllData(string _channelId, string _classId)
        {
            // Any exception here is swallowed, leaving the remaining steps undone without a
            // message.
            try
            {
                //检测当前系统中是否存在频道，如果不存在直接提示先添加频道才能添加文章!
                string Commandtext = "SELECT Count(0) FROM YX_InforChannel";
                // Count(0) counts every channel row. With none, the user is sent to the
                // channel-adding page instead of the list being bound.
                int rowcount = Convert.ToInt32(SqlHelper.ExecuteScalar(SqlHelper.ConnectionStringLocalTransaction, CommandType.Text, Commandtext, null));
                if (rowcount == 0)
                {
                    alert.showAndGo("对不起!目前暂无任何频道存在，请先添加频道后再添加文章！", "InforChannel/ChannelAnd.aspx");
                }
                else
                {

                    BindDropDownList_Channel();

                    // An empty id leaves the first channel selected; a non-empty one must match a
                    // YX_ID value in the list.
                    if (_channelId != "")
                    {
                        channelId_droplist.SelectedValue = _channelId;
                    }
                }
                #region 初始化
                // Defaults are the site name as the source, 0 hits, and today's date for both
                // dates in the server culture's short date format. These run even when no channel
                // exists.
                artFrom_text.Text = new VelvilixConfig().GetBasicConfig().webName.ToString();
                hits_text.Text = "0";
                createDate_text.Text = DateTime.Now.ToShortDateString();
                modiDate_text.Text = DateTime.Now.ToShortDateString();
                #endregion
            }
            catch
            {

            }
        }

        //绑定频道数据
        public void BindDropDownList_Channel()
        {
            try
            {
                channelId_droplist.DataSource = SqlHelper.ExecuteDataSet(SqlHelper.ConnectionStringLocalTransaction, CommandType.Text,
                    "SELECT * FROM YX_InforChannel ", null);

                // Channels show by name and post back their YX_ID, which AddArticle receives as
                // the channel id.
                channelId_droplist.DataTextField = "YX_Name";
                channelId_droplist.DataValueField = "YX_ID";
                channelId_droplist.DataBind();
            }
            catch
            {

            }
        }

        // 添加文章
        protected void addArtBtn_Click(object sender, EventArgs e)
        {
            // Exceptions anywhere in this handler are swallowed without a message.
            try
            {
                // The alert does not stop the handler, but the empty content also fails the check
                // below, so nothing is saved.
                if (FCKeditor1.Value == "")
                {
                    alert.show("请输入文章内容！");

                }

                // Channel, class hidden value, description, keywords and content must all be
                // non-empty; otherwise the click does nothing further.
                if (channelId_droplist.SelectedValue != "" &&
                    classId_droplistVal.Value != "" &&
                    artDes_text.Text != "" &&
                    artKeyword_text.Text != "" &&
                    FCKeditor1.Value != "")
                {
                    string result;

                    //如果上传了图片
                    if (isPic_text.Checked == true)
                    {
                        //上传图片logo
                        if (!string.IsNullOrEmpty(FileUpload1.FileName.ToString()))
                        {
                            result = UploadFile.UploadPicFile(FileUpload1, "ArtUploadPic", "Art",Convert.ToInt32(UploadFile.ArticleMaxSize));
                            // A result containing "error" is a failure; otherwise it is the stored
                            // path and replaces picPath.
                            if (result.IndexOf("error") == -1)
                            {
                                picPath.Text = result;
                            }
                            else
                            {
                                alert.show("上传失败！" + result);
                                return;
                            }

                        }
                        else
                        {

                            if (string.IsNullOrEmpty(picPath.Text.ToString()))
                            {
                                alert.show("你设置该文章为：包含缩略图片，但你当前尚未选择所要上传的图片或直接在 [缩略图片路径]中输入指定图片路径，请检查！");
                                return;

                            }
                        }
                    }

                    VelvilixArticle artBll = new VelvilixArticle();
                    // Arguments are positional and must stay in this order. The inputer box
                    // supplies both the inputer and the modifier, and flags are passed as "1" or
                    // "0".
                    int artLogResult = artBll.AddArticle(
                        WebUtility.InputText(channelId_droplist.SelectedValue.ToString(), channelId_droplist.SelectedValue.ToString().Length),//频道id,-1
                        WebUtility.InputText(classId_droplistVal.Value.ToString(), classId_droplistVal.Value.ToString().Length),//栏目id,-1
                        WebUtility.InputText(title_text.Text.ToString(), title_text.Text.ToString().Length),//文章主题
                        WebUtility.InputText(subtitle_text.Text.ToString(), subtitle_text.Text.ToString().Length),//文章副题
                        WebUtility.InputText(author_text.Text.ToString(), author_text.Text.ToString().Length),//作者
                        WebUtility.InputText(artFrom_text.Text.ToString(), artFrom_text.Text.ToString().Length),//文章来源
                        WebUtility.InputText(artUrl_text.Text.ToString(), artUrl_text.Text.ToString().Length),//文章来源地址
                        WebUtility.InputText(inputerl_text.Text.ToString(), inputerl_text.Text.ToString().Length),//录入者
                        WebUtility.InputText(inputerl_text.Text.ToString(), inputerl_text.Text.ToString().Length),//修改者
                        WebUtility.InputText(artKeyword_text.Text.ToString(), artKeyword_text.Text.ToString().Length),//文章关健字
                        WebUtility.InputText(hits_text.Text.ToString(), hits_text.Text.ToString().Length),//点击率
                        WebUtility.InputText(artDes_text.Text.ToString(), artDes_text.Text.ToString().Length),//文章描述
                        WebUtility.InputText(createDate_text.Text.ToString(), createDate_text.Text.ToString().Length),//文章发布日期
                        WebUtility.InputText(modiDate_text.Text.ToString(), modiDate_text.Text.ToString().Length),//录入时间，系统默认的
                        isTop_cbox.Checked == true ? "1" : "0",//是否置顶
                        isTj_cbox.Checked == true ? "1" : "0",//是否在推荐栏目显示
                        FCKeditor1.Value.ToString(),//文章内容
                        isPic_text.Checked == true ? "1" : "0",//是否包含标题图片
                        "0",//没有投票标记，默认为反对-1,赞成为-2,从无-0
                        "0",//新评论数量，默认为0
                        stateNow_lable.Checked == true ? "1" : "0",//标记为当前最新阅读
                        isPic_text.Checked == true ? WebUtility.InputText(picPath.Text.ToString(), picPath.Text.ToString().Length) : ""//文章缩略图路径
                         );

                    // Only a return of exactly 1 counts as success; both outcomes send the user
                    // back here with the remembered ids.
                    if (artLogResult == 1)
                    {
                        alert.showAndGo("添加文章成功！", "Add_Article.aspx?channelID=" + channelId_temp + "&Class_ID=" + classId_temp);

                    }
                    else
                    {
                        alert.showAndGo("出现异常！添加文章失败！", "Add_Article.aspx?channelID=" + channelId_temp + "&Class_ID=" + classId_temp);
                    }

                }
            }
            catch
            {

            }
        }
    }
}
