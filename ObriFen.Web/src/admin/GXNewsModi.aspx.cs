/*
 * Admin form for editing one news record whose id comes from the newsId request value. On the
 * first load BindData fetches the record with AddNews.GetCurrentNews and copies its fields into
 * the text boxes, editor and three check boxes; on postbacks the controls keep their posted values
 * instead. UpdateBtn_Click reads the controls back into a new NewsInfo and passes it to
 * AddNews.EditorForNews. When a positive count comes back, it shows a message and moves to
 * GXComNews_Manage.aspx. Page_Load fills _newsId before either path runs, and both rely on it.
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

namespace ObriFen.Web.admin
{
    public class GXNewsModi : System.Web.UI.Page
    {
        protected HtmlForm form1;
        protected AdminValidate AdminValidate1;
        protected TextBox title;
        protected RequiredFieldValidator dd;
        protected TextBox author;
        protected RequiredFieldValidator RequiredFieldValidator1;
        protected TextBox keywords;
        protected RequiredFieldValidator RequiredFieldValidator2;
        protected FredCK.FCKeditorV2.FCKeditor FCKeditor1;
        protected TextBox dates;
        protected TextBox hits;
        protected RegularExpressionValidator RegularExpressionValidator1;
        protected CheckBox ontop;
        protected CheckBox tj;
        protected CheckBox sh;
        protected Button UpdateBtn;

        /// <summary>
        /// Holds the raw newsId text for this request; BindData and UpdateBtn_Click both depend on
        /// Page_Load having set it.
        /// </summary>
        public String _newsId = "";
        protected void Page_Load(object sender, EventArgs e)
        {
            if (Session["admin"] == null)
            {
                alert.RedirectUrl("Default.aspx");
            }
            // Only an empty string goes to the error branch; a missing newsId gives null, which is
            // not equal to "" and is copied into _newsId.
            if (Request["newsId"] != "")
            {
                _newsId = (Request["newsId"]);
            }
            else
            {
                alert.showAndGo("参数传递错误！", "GXComNews_Manage.aspx");
            }
            if (!this.Page.IsPostBack)
            {
                BindData(_newsId);
            }
        }

        /// <summary>
        /// 绑定数据
        /// </summary>
        /// <param name="newsid"></param>
        public void BindData(String newsid)
        {
            AddNews bll = new AddNews();
            NewsInfo Info = new NewsInfo();
            Info = bll.GetCurrentNews(newsid);

            this.title.Text = Info.YX_Title;
            this.author.Text = Info.YX_Writer;
            this.keywords.Text = Info.YX_KeyWord;
            this.FCKeditor1.Value = Info.YX_Count;
            // ToShortDateString uses the server's current culture, and UpdateBtn_Click later reads
            // this text back with DateTime.Parse under the same culture.
            this.dates.Text = Info.YX_AddNewTime.ToShortDateString();
            this.hits.Text = Info.YX_Hit.ToString();
            // The three flags are stored as ints where 1 means set; any other value leaves its box
            // unchecked.
            if (Info.YX_OnTop == 1)
            {
                this.ontop.Checked = true;
            }
            else
            {
                this.ontop.Checked = false;
            }
            if (Info.YX_IsCommend == 1)
            {
                this.tj.Checked = true;
            }
            else
            {
                this.tj.Checked = false;
            }
            if (Info.YX_CurrentStatus == 1)
            {
                this.sh.Checked = true;
            }
            else
            {
                this.sh.Checked = false;
            }

        }

        protected void UpdateBtn_Click(object sender, EventArgs e)
        {
            // The author and hit count are not part of this check. If any of the four listed
            // fields is empty, nothing is saved and no message appears.
            if (!String.IsNullOrEmpty(title.Text) && !String.IsNullOrEmpty(FCKeditor1.Value) && !String.IsNullOrEmpty(keywords.Text) && !String.IsNullOrEmpty(dates.Text))
            {
                NewsInfo mo = new NewsInfo();
                mo.YX_ID = int.Parse(_newsId);
                mo.YX_Title = this.title.Text;
                mo.YX_Count = this.FCKeditor1.Value;
                mo.YX_KeyWord = this.keywords.Text;
                mo.YX_Writer = this.author.Text;
                mo.YX_AddNewTime = DateTime.Parse(dates.Text);
                // A blank hit count is saved as 100; non-numeric text makes int.Parse throw.
                mo.YX_Hit = string.IsNullOrEmpty(hits.Text) ? 100 : int.Parse(hits.Text);
                mo.YX_OnTop = ontop.Checked ? 1 : 0;
                mo.YX_IsCommend = tj.Checked ? 1 : 0;
                mo.YX_CurrentStatus = sh.Checked ? 1 : 0;
                int num = new AddNews().EditorForNews(mo);
                // A count of zero gives no feedback, and the form stays as it was posted.
                if (num > 0)
                {
                    alert.showAndGo("修改成功！", "GXComNews_Manage.aspx");
                }

            }
        }
    }
}
