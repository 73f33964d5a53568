/*
 * Lets a company user edit one of its own news items. Page_Load reads newsId from the request and
 * loads that item through the business layer. The item must belong to the current userid and have
 * type 4; if it does not, or the id is missing, the user gets an error alert and is sent back to
 * ManageNews.aspx. On the first request BindData fills the form from the stored item. On postback
 * UpdateBtn_Click builds a NewsInfo from the form and _newsId and saves it with EditorForNews.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
namespace ObriFen.Web.User.Company
{
    public partial class ModiNews : PageBase
    {
        /// <summary>
        /// Starts as "0" and is replaced by the newsId request value on every load, so BindData and
        /// UpdateBtn_Click both work on the id from the current request.
        /// </summary>
        public string _newsId="0";
        protected void Page_Load(object sender, EventArgs e)
        {
            if (!string.IsNullOrEmpty(Request["newsId"]))
            {
                _newsId = Request["newsId"];
                ObriFen.Model.NewsInfo owner = new ObriFen.BLL.AddNews().GetCurrentNews(_newsId);
                // The stored owner id is compared with userid as a string, and the type must be 4;
                // either mismatch triggers the alert and redirect.
                if (owner.YX_UserID.ToString() != userid || owner.YX_TypeId != 4) //只能修改本企业的新闻
                {
                    ObriFen.Common.alert.showAndGo("参数传递错误！", "ManageNews.aspx");
                }
            }
            else
            {
                ObriFen.Common.alert.showAndGo("参数传递错误！", "ManageNews.aspx");
            }
            // Binding only on the first load keeps the user's edits in the controls on postback,
            // so UpdateBtn_Click reads what was typed rather than the stored values.
            if (!Page.IsPostBack)
            {
                BindData(_newsId);
            }
        }

        public void BindData(string _newsid)
        {
            ObriFen.BLL.AddNews _bll = new ObriFen.BLL.AddNews();
            ObriFen.Model.NewsInfo model = new ObriFen.Model.NewsInfo();
            // If loading fails, the exception is swallowed and the empty NewsInfo created above is
            // bound instead.
            try
            {
                model = _bll.GetCurrentNews(_newsid);
            }

            catch { }
            title.Text = model.YX_Title;
            author.Text = model.YX_Writer;
            keywords.Text = model.YX_KeyWord;
            FCKeditor1.Value = model.YX_Count;
            // Only the date part is shown, and UpdateBtn_Click parses this text back with
            // DateTime.Parse, so a save stores the date with no time of day.
            dates.Text = model.YX_AddNewTime.ToShortDateString();
            hits.Text = model.YX_Hit.ToString();
            // The three flags are stored as 1 or 0; any stored value other than 1 leaves the box
            // unchecked, and the save writes them back as 1 or 0.
            if (model.YX_OnTop == 1)
            {
                ontop.Checked = true;
            }
            else
            {
                ontop.Checked = false;
            }

            if (model.YX_IsCommend == 1)
            {
                tj.Checked = true;
            }
            else
            {
                tj.Checked = false;
            }
            if (model.YX_CurrentStatus == 1)
            {
                sh.Checked = true;
            }
            else
            {
                sh.Checked = false;
            }
        }

        protected void UpdateBtn_Click(object sender, EventArgs e)
        {
            // Title, content, keywords and date must all be non-empty, otherwise nothing is saved
            // and no message is shown; author and hits may be empty.
            if (!string.IsNullOrEmpty(title.Text) && !string.IsNullOrEmpty(FCKeditor1.Value) && !string.IsNullOrEmpty(keywords.Text) && !string.IsNullOrEmpty(dates.Text))
            {
                ObriFen.Model.NewsInfo model = new ObriFen.Model.NewsInfo();
                try
                {
                    model.YX_ID = int.Parse(_newsId);
                    model.YX_Title = this.title.Text;
                    model.YX_Count = this.FCKeditor1.Value;
                    model.YX_KeyWord = this.keywords.Text;
                    model.YX_Writer = this.author.Text;
                    model.YX_AddNewTime = DateTime.Parse(this.dates.Text);
                    // An empty hits box saves 100. Non-numeric hits or date text throws, and the
                    // catch below drops the whole save without a message.
                    model.YX_Hit = string.IsNullOrEmpty(this.hits.Text) ? 100 : int.Parse(this.hits.Text);
                    model.YX_OnTop = ontop.Checked ? 1 : 0;
                    model.YX_IsCommend = tj.Checked ? 1 : 0;
                    model.YX_CurrentStatus = sh.Checked ? 1 : 0;

                    ObriFen.BLL.AddNews _bll = new ObriFen.BLL.AddNews();
                    int num = _bll.EditorForNews(model);
                    // Only a positive affected-row count shows the success alert and returns to
                    // ManageNews.aspx; zero leaves the page as it is.
                    if (num > 0)
                    {
                        Common.alert.showAndGo("修改成功！", "ManageNews.aspx");
                    }
                }
                catch { }
            }

        }
    }
}
