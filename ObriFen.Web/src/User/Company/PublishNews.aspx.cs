/*
 * Publishes a news item for the signed-in company. The button handler checks that title, body,
 * keywords and date are filled in, copies the form into a NewsInfo model, and passes it to
 * AddNews.publishNews. Nothing is saved on the first page load.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using ObriFen.BLL;
using ObriFen.Model;
using ObriFen.Common;
namespace ObriFen.Web.User.Company
{
    public partial class PublishNews : PageBase
    {
        protected void Page_Load(object sender, EventArgs e)
        {

        }
        protected void UpdatePwd_Click(object sender, EventArgs e)
        {

            // Writer (TextBox3) and hit count (TextBox5) are optional. If any of the other four
            // fields is empty, the click does nothing and shows no message.
            if (!string.IsNullOrEmpty(this.TextBox1.Text) && !string.IsNullOrEmpty(this.FCKeditor1.Value) && !string.IsNullOrEmpty(this.TextBox2.Text) && !string.IsNullOrEmpty(this.TextBox4.Text))
            {
                NewsInfo model = new NewsInfo();
                model.YX_Title = this.TextBox1.Text;
                model.YX_Count = this.FCKeditor1.Value;
                model.YX_KeyWord = this.TextBox2.Text;
                model.YX_Writer = this.TextBox3.Text;
                DateTime addTime;
                if (!DateTime.TryParse(this.TextBox4.Text, out addTime))
                {
                    ClientScript.RegisterStartupScript(this.GetType(), "dateMsg", "alert('日期格式不正确！');", true);
                    return;
                }
                model.YX_AddNewTime = addTime;
                // A blank hit count defaults to 100. A non-numeric one makes int.Parse throw here,
                // outside the try block.
                model.YX_Hit = string.IsNullOrEmpty(this.TextBox5.Text) ? 100 : int.Parse(this.TextBox5.Text);
                model.YX_OnTop = this.CheckBox1.Checked ? 1 : 0;
                model.YX_IsCommend = this.CheckBox2.Checked ? 1 : 0;
                model.YX_CurrentStatus = this.CheckBox3.Checked ? 1 : 0;
                model.YX_UserID = Convert.ToInt32(this.userid);
                model.YX_TypeId = 4;//标记为新闻动态
                try
                {
                    int flag = new AddNews().publishNews(model);
                    // A result of zero or less shows no message and leaves the page as it is.
                    if (flag > 0)
                    {
                        alert.showAndGo("添加成功！", "ManageNews.aspx");
                    }
                }
                catch
                {
                    ClientScript.RegisterStartupScript(this.GetType(), "saveMsg", "alert('添加失败！');", true);
                }

            }
        }
    }
}
