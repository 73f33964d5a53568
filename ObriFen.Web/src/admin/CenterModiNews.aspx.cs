/*
 * Admin page that edits one news item. Page_Load checks the admin session and reads newsId into
 * _newsId on every request, so UpdateBtn_Click, which runs on a postback, still has the id.
 * BindData fills the form through AddNews.GetCurrentNews only on the first load, so edits made
 * before a postback are not overwritten. The click handler rebuilds a NewsInfo from the form and
 * saves it with EditorForNews.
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
    public partial class CenterModiNews : System.Web.UI.Page
    {
        #region string _newsId = "";//新闻ID
         /// <summary>
         /// Holds the raw newsId query value, which is parsed to int only when saving.
         /// </summary>
         public string _newsId = "";//新闻ID
        #endregion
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
                alert.showAndGo("参数传递错误！", "CenterComNews_Manage.aspx");
            }
            if (!this.Page.IsPostBack)
            {
                BindData(_newsId);
            }
        }

        /// <summary>
        /// 绑定数据
        /// </summary>
        public void BindData(string newsid)
        {
            AddNews bll = new AddNews();
            NewsInfo model = new NewsInfo();
            model=bll.GetCurrentNews(newsid);
            title.Text=model.YX_Title;
            author.Text=model.YX_Writer;
            keywords.Text=model.YX_KeyWord;
            FCKeditor1.Value=model.YX_Count;
            // ToShortDateString uses the current culture, and the saved value is read back with
            // DateTime.Parse in the same culture.
            dates.Text=model.YX_AddNewTime.ToShortDateString();
            hits.Text=model.YX_Hit.ToString();
              // A stored flag of 1 means set, and any other value leaves the box unchecked.
              if(model.YX_OnTop==1)
              {
                  ontop.Checked=true;
              }
              else
              {
                  ontop.Checked=false;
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

        /// <summary>
        /// 修改数据
        /// </summary>
        protected void UpdateBtn_Click(object sender, EventArgs e)
        {
            // Author and hits are not required. If any required field is empty, the click does
            // nothing and shows no message.
            if (!string.IsNullOrEmpty(title.Text) && !string.IsNullOrEmpty(FCKeditor1.Value) && !string.IsNullOrEmpty(keywords.Text) && !string.IsNullOrEmpty(dates.Text))
            {
                NewsInfo _model = new NewsInfo();
                // int.Parse throws if newsId is not numeric.
                _model.YX_ID = int.Parse(_newsId);
                _model.YX_Title = title.Text;
                _model.YX_Count = FCKeditor1.Value;
                _model.YX_KeyWord = keywords.Text;
                _model.YX_Writer = author.Text;
                _model.YX_AddNewTime = DateTime.Parse(dates.Text);
                // An empty hits box stores 100, and "25" stores 25.
                _model.YX_Hit = string.IsNullOrEmpty(hits.Text) ? 100 : int.Parse(hits.Text);
                _model.YX_OnTop = ontop.Checked ? 1 : 0;
                _model.YX_IsCommend = tj.Checked ? 1 : 0;
                _model.YX_CurrentStatus = sh.Checked ? 1 : 0;
              
                AddNews _bll=new AddNews();

                int result = _bll.EditorForNews(_model);
                // Only a positive result redirects to the manage page; otherwise the form stays as
                // posted.
                if (result > 0)
                {
                    alert.showAndGo("修改成功！", "CenterComNews_Manage.aspx");
                }
            }
        }
    }
}
