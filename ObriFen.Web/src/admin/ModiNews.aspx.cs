/*
 * Edits one news item chosen by the newsId request value. On the first load, BindData fills the
 * form from AddNews.GetCurrentNews. UpdateBtn_Click rebuilds a NewsInfo from the form, stores the
 * flags as 1 or 0, and saves it with EditorForNews. It redirects to the news list when more than
 * zero is returned. Parse errors and save failures are shown in a browser alert instead of
 * propagating.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;

using ObriFen.BLL;
using ObriFen.Common;
using ObriFen.Model;



namespace ObriFen.Web.admin
{
    public partial class ModiNews : System.Web.UI.Page
    {
        public string _newsId = "";
        protected void Page_Load(object sender, EventArgs e)
        {
            // A missing newsId is null, not "", so it passes this test and leaves _newsId null.
            if (Request["newsId"] != "")
            {
                _newsId = Request["newsId"];
            }
            else
            {
                alert.showAndGo("参数传递错误！", "ComNews_Manage.aspx");
            }
            if (!Page.IsPostBack)
            {
                //绑定数据
                BindData(_newsId);
            }
        }

        public void BindData(string newsid)
        {
            AddNews _news = new AddNews();
            NewsInfo _newsInfo = new NewsInfo();
            _newsInfo = _news.GetCurrentNews(newsid);
            title.Text = _newsInfo.YX_Title;
            author.Text = _newsInfo.YX_Writer;
            keywords.Text = _newsInfo.YX_KeyWord;
            FCKeditor1.Value = _newsInfo.YX_Count;
            // Only the date part is shown, so saving without editing writes the time back as
            // midnight.
            dates.Text = _newsInfo.YX_AddNewTime.ToShortDateString();
            hits.Text = _newsInfo.YX_Hit.ToString();
            // Each flag is checked only for a stored value of 1; any other value leaves its box
            // unchecked.
            if (_newsInfo.YX_OnTop == 1)
            {
                ontop.Checked = true;
            }
            else
            {
                ontop.Checked = false;
            }
            if (_newsInfo.YX_IsCommend == 1)
            {
                tj.Checked = true;
            }
            else
            {
                tj.Checked = false;
            }
            if (_newsInfo.YX_CurrentStatus == 1)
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
            // Author and hits may be empty, but title, content, keywords and date are required. If
            // a required field is empty, nothing happens and no message is shown.
            if (!string.IsNullOrEmpty(title.Text) && !string.IsNullOrEmpty(FCKeditor1.Value) && !string.IsNullOrEmpty(keywords.Text) && !string.IsNullOrEmpty(dates.Text))
            {
                try
                {
                    NewsInfo _newsInfo = new NewsInfo();
                    _newsInfo.YX_ID = int.Parse(_newsId);
                    _newsInfo.YX_Title = WebUtility.InputText(title.Text);
                    _newsInfo.YX_Count = WebUtility.InputText(FCKeditor1.Value);
                    _newsInfo.YX_KeyWord = WebUtility.InputText(keywords.Text);
                    _newsInfo.YX_Writer = WebUtility.InputText(author.Text);
                    _newsInfo.YX_AddNewTime = DateTime.Parse(dates.Text);
                    // An empty hits box defaults to 100, while non-numeric text makes int.Parse
                    // throw into the catch below.
                    _newsInfo.YX_Hit = string.IsNullOrEmpty(hits.Text) ? 100 : int.Parse(hits.Text);
                    _newsInfo.YX_OnTop = ontop.Checked ? 1 : 0;
                    _newsInfo.YX_IsCommend = tj.Checked ? 1 : 0;
                    _newsInfo.YX_CurrentStatus = sh.Checked ? 1 : 0;
                    
                    int result = new AddNews().EditorForNews(_newsInfo);
                    if (result > 0)
                    {
                        alert.showAndGo("修改成功！", "ComNews_Manage.aspx");
                    }
                }
                catch (Exception ex)
                {
                    this.ClientScript.RegisterStartupScript(this.GetType(),"Error","alert('"+ex.ToString()+"')",true);
                }
            }
        }
    }
}
