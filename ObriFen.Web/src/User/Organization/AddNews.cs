/*
 * Handles a news-adding page. The load step sends users whose inherited role string lacks the |6|
 * token to Admin_Index.aspx. The button handler copies the form fields into a NewsInfo object and
 * passes it to the business-layer AddNews.publishNews. The date, hit count, user id and type id
 * are parsed from text, each in its own try block, so one bad value only affects its own field.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using ObriFen.Model;
using ObriFen.BLL;
using ObriFen.Common;

namespace ObriFen.Web.User.Organization
{
    public partial class AddNews : PageBase
    {
        protected void Page_Load(object sender, EventArgs e)
        {

            if (!userrole.Contains("|6|"))
            {
                Response.Redirect("Admin_Index.aspx"); 
            }
        }

        protected void UpdatePwd_Click(object sender, EventArgs e)
        {
            // Title, editor body, keywords and date must all be non-empty, but the writer field
            // and hit count may be blank; if any required field is empty, the click does nothing.
            if (!string.IsNullOrEmpty(TextBox1.Text) && !string.IsNullOrEmpty(FCKeditor1.Value) && !string.IsNullOrEmpty(TextBox2.Text) && !string.IsNullOrEmpty(TextBox4.Text))
            {
                NewsInfo ni = new NewsInfo();
                ni.YX_Title = TextBox1.Text;
                ni.YX_Count = FCKeditor1.Value;
                ni.YX_KeyWord = TextBox2.Text;
                ni.YX_Writer = TextBox3.Text;
                try
                {
                    ni.YX_AddNewTime = DateTime.Parse(TextBox4.Text);
                }
                catch
                {
                    // An unparsable date shows an alert and returns before anything is saved.
                    ClientScript.RegisterStartupScript(GetType(), "dateError", "alert('日期格式不正确！');", true);
                    return;
                }
                try
                {
                    // A blank hit count becomes 100; for non-numeric text the parse throws, and
                    // this code assigns nothing to YX_Hit.
                    ni.YX_Hit = string.IsNullOrEmpty(TextBox5.Text) ? 100 : int.Parse(TextBox5.Text);
                }
                catch
                { }
                ni.YX_OnTop = CheckBox1.Checked ? 1 : 0;
                ni.YX_IsCommend = CheckBox2.Checked ? 1 : 0;
                ni.YX_CurrentStatus = CheckBox3.Checked ? 1 : 0;

                try
                {
                    ni.YX_UserID = Convert.ToInt32(userid);
                }
                catch
                { }
                try
                {
                    ni.YX_TypeId = int.Parse(usertype);
                }
                catch
                { }
                ObriFen.BLL.AddNews an = new ObriFen.BLL.AddNews();
                try
                {
                    int result = an.publishNews(ni);
                    // Only a positive result from publishNews leads on to CenterNews.aspx; a
                    // result of zero or less shows no message.
                    if (result > 0)
                    {
                        
                            alert.showAndGo("添加成功！", "CenterNews.aspx");
                        
                    }

                }
                catch
                {
                    ClientScript.RegisterStartupScript(GetType(), "publishError", "alert('添加失败！');", true);
                }
            }
        }
    }
}
