/*
 * Gives admins a list of YX_News rows with YX_TypeId 2, paged 15 at a time, with deletion through
 * the query string. Page_Load checks the admin session, reads the page number, deletes first when
 * action is del, and then binds on the first load. Status and ShowTitle format values for the list
 * markup.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using ObriFen.Common;
using ObriFen.Model;
using ObriFen.BLL;
using ObriFen.DBUtility;
using ObriFen.Web;

namespace ObriFen.Web.admin
{
    public partial class GXComNews_Manage : System.Web.UI.Page
    {
        public int pageIndexNow = 1;
        public string ShowPageText = "";

        protected void Page_Load(object sender, EventArgs e)
        {

            if (Session["admin"] == null)
            {
                alert.RedirectUrl("Default.aspx");
            }
            if (Request.QueryString["page"]!=null)
            {
                // BindData reads the page number set here through pageIndexNow.
                pageIndexNow = Convert.ToInt32(Request.QueryString["page"]);
            }
            else
            {
                pageIndexNow = 1;
            }
            // Deletion runs before the first-load bind, and DelData rebinds by itself, so a GET
            // delete binds the list twice.
            if (Request["newsId"] != "" && Request["action"] == "del")
            {
                DelData(Request["newsId"]);
            }
            
            if (!Page.IsPostBack)
                {
                    BindData();
                }
            }

        public void BindData()
        {
          
            
                Pager pager = new Pager();
                NewsList.DataSource = pager.PageSelect(SqlHelper.ConnectionStringLocalTransactionHr, "YX_News", "*", "YX_ID", 15, pageIndexNow, 1, "  YX_TypeId=2 ");
                NewsList.DataBind();

                // Pager links lead back to this page, where BindData applies the same fixed type
                // filter.
                ShowPageText = pager.PageText("GXComNews_Manage.aspx");
   

            
        }

      
        public void DelData(string newsid )
        {
          
                
                    AddNews news = new AddNews();
                    news.DeleteNews(newsid);               
                    BindData();
                
            
        
        }
        /// <summary>
        /// Maps a flag to an audit, recommend or top label for _type 1, 2 or 3. Status("1","2")
        /// gives 已推荐, any other _val gives the 未 form, and an unknown _type gives "".
        /// </summary>
        public string Status(string _val, string _type)
        {
            string _outText = "";
            switch (_type)
            {
                case "1":
                    _outText = (_val == "1") ? "已审核" : "未审核";
                    break;
                case "2":
                    _outText = (_val == "1") ? "已推荐" : "未推荐";
                    break;
                case "3":
                    _outText = (_val == "1") ? "已置顶" : "未置顶";
                    break;
                default:
                    _outText = "";
                    break;
            }
            return _outText;
        }
        /// <summary>
        /// 截取指定数量中文字符
        /// </summary>
        /// <param name="str"></param>
        /// <returns></returns>
        public string ShowTitle(string str)
        {
            
            return WebUtility.GetLengthAll(str, 6);

        }
    }
}
