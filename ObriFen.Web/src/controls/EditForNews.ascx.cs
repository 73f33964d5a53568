/*
 * User control that edits one news item named by the yx_id query key. On a first load it copies
 * the item from AddNews.GetCurrentNews into the text fields and checkboxes. UpdatePwd_Click builds
 * a NewsInfo from those controls and passes it to AddNews.EditorForNews.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using ObriFen.Model;
using ObriFen.BLL;

namespace ObriFen.Web.controls
{
    public partial class EditForNews : System.Web.UI.UserControl
    {
        protected void Page_Load(object sender, EventArgs e)
        {
            if (!IsPostBack)
            {
                NewsInfo news=new AddNews().GetCurrentNews(Request.QueryString["yx_id"]);
                TextBox1.Text=news.YX_Title;
                TextBox3.Text = news.YX_Writer;
                TextBox2.Text = news.YX_KeyWord;
                FCKeditor1.Value = news.YX_Count;
                TextBox4.Text = news.YX_AddNewTime.ToString();
                TextBox5.Text = news.YX_Hit.ToString();
                // Each checkbox is ticked only when its field equals 1; saving maps it back to 1
                // or 0.
                CheckBox1.Checked = (news.YX_OnTop == 1 ? true : false);
                CheckBox2.Checked = (news.YX_IsCommend == 1 ? true : false);
                CheckBox3.Checked = (news.YX_CurrentStatus == 1 ? true : false);
            }
        }

        protected void UpdatePwd_Click(object sender, EventArgs e)
        {
            NewsInfo news = new NewsInfo();
            news.YX_Title = TextBox1.Text;
            news.YX_Writer = TextBox3.Text;
            news.YX_KeyWord = TextBox2.Text;
            news.YX_Count = FCKeditor1.Value;
            // DateTime.Parse and int.Parse throw on text that does not parse in the server
            // culture, and nothing here catches the exception.
            news.YX_AddNewTime = DateTime.Parse(TextBox4.Text);
            news.YX_Hit = int.Parse(TextBox5.Text);
            news.YX_OnTop = (CheckBox1.Checked == true) ? 1 : 0;
            news.YX_IsCommend = (CheckBox2.Checked == true) ? 1 : 0;
            news.YX_CurrentStatus = (CheckBox3.Checked == true) ? 1 : 0;
            // The id is read from the query string again, not from the loaded item, so the save
            // targets whatever yx_id the post URL carries.
            news.YX_ID = int.Parse(Request.QueryString["yx_id"]);
            int row = new AddNews().EditorForNews(news);
        }
    }
}
