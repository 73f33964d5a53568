/*
 * Builds a NewsInfo from the form and passes it to AddNews.publishNews when the button is clicked.
 * The owner and type ids are fixed at 14 and 15.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using ObriFen.BLL;
using ObriFen.Model;
using ObriFen.Common;

namespace ObriFen.Web.controls
{
    public partial class publishNews : System.Web.UI.UserControl
    {
        protected void Page_Load(object sender, EventArgs e)
        {
            
        }

        /// <summary>
        /// 发布新闻
        /// </summary>
        protected void UpdatePwd_Click(object sender, EventArgs e)
        {
            NewsInfo model = new NewsInfo();
            model.YX_Title = TextBox1.Text;
            model.YX_Count = FCKeditor1.Value;
            model.YX_KeyWord = TextBox2.Text;
            model.YX_Writer = TextBox3.Text;
            DateTime addNewTime;
            // An unparseable date falls back to the current time.
            model.YX_AddNewTime = DateTime.TryParse(TextBox4.Text, out addNewTime) ? addNewTime : DateTime.Now;
            // An empty box gives 100, and a non-numeric value makes int.Parse throw.
            model.YX_Hit = string.IsNullOrEmpty(TextBox5.Text) ? 100 : int.Parse(TextBox5.Text);
            // Each checked box stores 1 and each unchecked box stores 0.
            model.YX_OnTop = CheckBox1.Checked ? 1 : 0;
            model.YX_IsCommend = CheckBox2.Checked ? 1 : 0;
            model.YX_CurrentStatus = CheckBox3.Checked ? 1 : 0;
            model.YX_UserID = 14;
            model.YX_TypeId = 15;
            int result = new ObriFen.BLL.AddNews().publishNews(model);

        }
    }
}
