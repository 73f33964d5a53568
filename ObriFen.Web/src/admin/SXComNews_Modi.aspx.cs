/*
 * Edits a news item chosen by the newsId parameter. On first load BindData reads the item through
 * AddNews.GetCurrentNews and fills the text boxes, the editor and three checkboxes.
 * UpdateBtn_Click builds a NewsInfo from the form, saves it with EditorForNews and, on success,
 * returns to SXComNews_Manage.aspx. _newsId is set on every request so the click handler can parse
 * it.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using ObriFen.BLL;
using ObriFen.DBUtility;
using ObriFen.Common;
using ObriFen.Model;



namespace ObriFen.Web.admin
{
    public partial class ModiSXComNews : System.Web.UI.Page
    {
        public string _newsId = "";
        
        protected void Page_Load(object sender, EventArgs e)
        {
            if (Session["admin"] == null)
            {
                alert.RedirectUrl("Default.aspx");
            }
            if (Request["newsId"] != "")
            {
                _newsId = Request["newsId"];
            }
            else
            {
                alert.showAndGo("参数传递错误！","SXComNews_Manage.aspx");
            }

            if (!this.Page.IsPostBack)
            {
                // Only on first load, so submitted edits are not replaced by the stored values.
                BindData(_newsId);
             
            }
        }
      #region 初始化编辑内容
       public void BindData(string newsid)
            {
                 AddNews nb = new AddNews();
                 NewsInfo ni = new NewsInfo();
                 ni = nb.GetCurrentNews(newsid);
                 title.Text = ni.YX_Title;
                 author.Text = ni.YX_Writer;
                 keywords.Text = ni.YX_KeyWord;
                 FCKeditor1.Value = ni.YX_Count;
                 // Only the short date is shown. Because the handler parses this text back with
                 // DateTime.Parse, the saved value loses its time of day.
                 dates.Text = ni.YX_AddNewTime.ToShortDateString();
                 hits.Text = ni.YX_Hit.ToString();
                // Each flag shows as checked only when it equals 1. Any other stored value shows
                // unchecked and is saved back as 0.
                if (ni.YX_OnTop == 1)
                {
                    ontop.Checked = true;
                }
                else
                {
                    ontop.Checked = false;
                }
                if (ni.YX_IsCommend == 1)
                {
                    tj.Checked = true;
                }
                else
                {
                    tj.Checked = false;
                }
                if (ni.YX_CurrentStatus == 1)
                {
                    sh.Checked = true;
                }
                else
                {
                    sh.Checked = false;
                }
            }
        #endregion 
      #region 编辑方法
        protected void UpdateBtn_Click(object sender, EventArgs e)
        {
            // Title, content, keywords and date must be non-empty, while author and hits may be
            // empty. If a required field is empty the click does nothing and shows no message.
            if (!string.IsNullOrEmpty(title.Text) && !string.IsNullOrEmpty(FCKeditor1.Value) && !string.IsNullOrEmpty(keywords.Text) && !string.IsNullOrEmpty(dates.Text)) {  
                NewsInfo ni_update = new NewsInfo();
                // A non-numeric id, a malformed date or a non-numeric hits value throws from these
                // parses.
                ni_update.YX_ID = int.Parse(_newsId);
                ni_update.YX_Title = title.Text;
                ni_update.YX_Count = FCKeditor1.Value;
                ni_update.YX_KeyWord = keywords.Text;
                ni_update.YX_Writer = author.Text;
                ni_update.YX_AddNewTime =DateTime.Parse(dates.Text);
                // An empty hits box stores 100: "" becomes 100, while "37" stays 37.
                ni_update.YX_Hit = string.IsNullOrEmpty(hits.Text) ? 100 : int.Parse(hits.Text);
                ni_update.YX_OnTop = ontop.Checked ? 1 : 0;
                ni_update.YX_IsCommend = tj.Checked ? 1 : 0;
                ni_update.YX_CurrentStatus = sh.Checked ? 1 : 0;
                AddNews nb = new AddNews();
                int i = nb.EditorForNews(ni_update);
                // Only a positive result redirects; zero leaves the page as it is, with no
                // message.
                if (i > 0)
                {
                    alert.showAndGo("修改成功！","SXComNews_Manage.aspx");
                }
                      
            }
        }
       #endregion

    }
}
