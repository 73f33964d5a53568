/*
 * Lists YX_News rows with YX_TypeId 0, 15 per page, and deletes one when the request carries
 * action=del and a newsId. Page_Load sets pageIndexNow from the query string before any delete or
 * bind, because both paths end in BindData, which pages with it. ShowTitle and Status are display
 * helpers for shortened titles and flag labels.
 */
namespace ObriFen.Web.admin
{
    using Common;
    using System;
    using System.Web;
    using System.Web.UI;
    using System.Web.UI.HtmlControls;
    using System.Web.UI.WebControls;
    using ObriFen.BLL;
    using ObriFen.DBUtility;

    public class TrainNews_Manage : Page
    {
        protected AdminValidate AdminValidate1;
        public int pageIndexNow = 1;
        protected HtmlForm form1;
        protected Repeater NewsList;
        public string ShowPageText = "";

        public void BindData()
        {
            Pager pager = new Pager();
            this.NewsList.DataSource = pager.PageSelect(SqlHelper.ConnectionStringLocalTransactionHr, "YX_News", "*", "YX_ID", 15, this.pageIndexNow, 1, "  YX_TypeId=0 ");
            this.NewsList.DataBind();
            this.ShowPageText = pager.PageText("TrainNews_Manage.aspx");
        }

        public void DelData(string newsid)
        {
            new AddNews().DeleteNews(newsid);
            // Rebinds straight after deleting, so a delete on a postback still refreshes the list.
            this.BindData();
        }

        protected void Page_Load(object sender, EventArgs e)
        {
            if (base.Session["admin"] == null)
            {
                ObriFen.Common.alert.RedirectUrl("Default.aspx");
            }
            if (base.Request.QueryString["page"] != null)
            {
                // Convert.ToInt32 throws FormatException on a non-numeric page value; without one,
                // page 1 is used.
                this.pageIndexNow = Convert.ToInt32(base.Request.QueryString["page"]);
            }
            else
            {
                this.pageIndexNow = 1;
            }
            // An absent newsId is null, which differs from "", so only action=del decides whether
            // DelData runs. On a first request with a delete, BindData runs twice: once inside
            // DelData and once below.
            if ((this.Request["newsId"] != "") && (this.Request["action"] == "del"))
            {
                this.DelData(this.Request["newsId"]);
            }
            if (!base.Page.IsPostBack)
            {
                this.BindData();
            }
        }

        public string ShowTitle(string str)
        {
            // Shortens the title with a length argument of 6.
            return WebUtility.GetLengthAll(str, 6);
        }

        /// <summary>
        /// _type picks the flag: "1" is reviewed, "2" recommended, "3" pinned to top. _val "1"
        /// gives the set label and any other value the unset label, so ("1","3") gives the pinned
        /// label. Any other _type, or null, gives an empty string.
        /// </summary>
        public string Status(string _val, string _type)
        {
            string str = "";
            string str2 = _type;
            if (str2 != null)
            {
                string str3;
                string str4;
                string str5;
                if (!(str2 == "1"))
                {
                    if (str2 == "2")
                    {
                        if (_val == "1")
                        {
                            str3 = "已推荐";
                        }
                        else
                        {
                            str3 = "未推荐";
                        }
                        str = str3;
                    }
                    else if (str2 == "3")
                    {
                        if (_val == "1")
                        {
                            str4 = "已置顶";
                        }
                        else
                        {
                            str4 = "未置顶";
                        }
                        str = str4;
                    }
                }
                else
                {
                    if (_val == "1")
                    {
                        str5 = "已审核";
                    }
                    else
                    {
                        str5 = "未审核";
                    }
                    str = str5;
                }
            }
            return str;
        }
    }
}
