/*
 * Admin page for editing one training news item, named by the newsId request value. Page_Load
 * keeps that id on every request and, on the first request, fills the form from
 * AddNews.GetCurrentNews. UpdateBtn_Click builds a NewsInfo from the form and saves it with
 * AddNews.EditorForNews.
 */
namespace ObriFen.Web.admin
{
    using FredCK.FCKeditorV2;
    using System;
    using System.Web.UI;
    using System.Web.UI.HtmlControls;
    using System.Web.UI.WebControls;
    using ObriFen.BLL;
    using ObriFen.Common;
    using ObriFen.Model;

    public class TrainNewsModi : Page
    {
        protected TextBox author;
        /// <summary>
        /// Reassigned in every Page_Load before the button event runs, so the save updates the item
        /// that was loaded.
        /// </summary>
        public string _newsId = "";
        protected HtmlForm form1;
        protected AdminValidate AdminValidate1;
        protected FCKeditor FCKeditor1;
        protected TextBox hits;
        protected TextBox keywords;
        protected CheckBox ontop;
        protected RequiredFieldValidator RequiredFieldValidator1;
        protected RequiredFieldValidator RequiredFieldValidator2;
        protected RegularExpressionValidator RegularExpressionValidator1;
        protected TextBox title;
        protected Button UpdateBtn;
        protected RequiredFieldValidator dd;
        protected TextBox dates;
        protected CheckBox sh;
        protected CheckBox tj;

        public void BindData(string newsid)
        {
            AddNews news = new AddNews();
            NewsInfo currentNews = new NewsInfo();
            currentNews = news.GetCurrentNews(newsid);
            this.title.Text = currentNews.YX_Title;
            this.author.Text = currentNews.YX_Writer;
            this.keywords.Text = currentNews.YX_KeyWord;
            // The article body is stored in YX_Count and edited in the rich text editor.
            this.FCKeditor1.Value = currentNews.YX_Count;
            // Only the date part is shown. On save, DateTime.Parse turns it back into midnight of
            // that day, so the stored time of day is not kept.
            this.dates.Text = currentNews.YX_AddNewTime.ToShortDateString();
            this.hits.Text = currentNews.YX_Hit.ToString();
            // Each check box is checked only for a stored value of exactly 1.
            if (currentNews.YX_OnTop == 1)
            {
                this.ontop.Checked = true;
            }
            else
            {
                this.ontop.Checked = false;
            }
            if (currentNews.YX_IsCommend == 1)
            {
                this.tj.Checked = true;
            }
            else
            {
                this.tj.Checked = false;
            }
            if (currentNews.YX_CurrentStatus == 1)
            {
                this.sh.Checked = true;
            }
            else
            {
                this.sh.Checked = false;
            }
        }

        protected void Page_Load(object sender, EventArgs e)
        {
            if (base.Session["admin"] == null)
            {
                alert.RedirectUrl("Default.aspx");
            }
            if (base.Request["newsId"] != "")
            {
                this._newsId = base.Request["newsId"];
            }
            else
            {
                alert.showAndGo("参数传递错误！", "TrainNews_Manage.aspx");
            }
            if (!base.IsPostBack)
            {
                // Runs only on the first request, so a postback keeps the edited values instead of
                // reloading them.
                this.BindData(this._newsId);
            }
        }

        protected void UpdateBtn_Click(object sender, EventArgs e)
        {
            // Title, body, keywords and date are required, while author and hits may be empty. If
            // the check fails, nothing is saved and no message is shown.
            if (((!string.IsNullOrEmpty(this.title.Text) && !string.IsNullOrEmpty(this.FCKeditor1.Value)) && !string.IsNullOrEmpty(this.keywords.Text)) && !string.IsNullOrEmpty(this.dates.Text))
            {
                NewsInfo info = new NewsInfo();
                info.YX_ID = int.Parse(this._newsId);
                info.YX_Title = this.title.Text;
                info.YX_Count = this.FCKeditor1.Value;
                info.YX_KeyWord = this.keywords.Text;
                info.YX_Writer = this.author.Text;
                info.YX_AddNewTime = DateTime.Parse(this.dates.Text);
                // An empty hits box saves 100. A non-numeric value makes int.Parse throw.
                info.YX_Hit = string.IsNullOrEmpty(this.hits.Text) ? 100 : int.Parse(this.hits.Text);
                // Flags are written back as 1 or 0, so any stored value other than 1 becomes 0
                // after a save. For example, a status of 2 loads unchecked and is saved as 0.
                info.YX_OnTop = this.ontop.Checked ? 1 : 0;
                info.YX_IsCommend = this.tj.Checked ? 1 : 0;
                info.YX_CurrentStatus = this.sh.Checked ? 1 : 0;
                // Success is a positive return value. Otherwise the form stays as it is with no
                // message.
                if (new AddNews().EditorForNews(info) > 0)
                {
                    alert.showAndGo("修改成功！", "TrainNews_Manage.aspx");
                }
            }
        }
    }
}
