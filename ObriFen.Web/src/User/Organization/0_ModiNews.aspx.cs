/*
 * Lets an organization member edit one of its own news items. Page_Load runs on every request: it
 * sends users whose role string lacks "|6|" to the admin index, reads newsId from the request, and
 * sends the user back to CenterNews.aspx unless the item's owner id and type match the current
 * user's. Only on the first load does BindData fill the form from the stored item. On postback,
 * UpdateBtn_Click reads the edited form and saves it under the _newsId that Page_Load has just set
 * again.
 */
using System;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;

namespace ObriFen.Web.User.Organization// 会员管理-企业-修改信息发布
{
    public partial class ModiNews : PageBase
    {
        /// <summary>
        /// Starts as "0" on every request because a new page object is built each time, so
        /// Page_Load must set it before UpdateBtn_Click uses it to pick the row.
        /// </summary>
        public string _newsId = "0";
        protected void Page_Load(object sender, EventArgs e)
        {
            // userrole is matched as a pipe-delimited list: "|2|6|" contains the "|6|" token and
            // passes, while "|16|" does not.
            if (!userrole.Contains("|6|"))
            {
                Response.Redirect("Admin_Index.aspx");
            }
            if (Request["newsId"] != "")
            {
                _newsId = Request["newsId"];
                Model.NewsInfo owner = new BLL.AddNews().GetCurrentNews(_newsId);
                // Both the owner's user id and owner type are compared as strings, so an item with
                // the same user id under a different type is rejected as well.
                if (owner.YX_UserID.ToString() != userid || owner.YX_TypeId.ToString() != usertype) //只能修改本机构的信息
                {
                    Common.alert.showAndGo("参数传递错误！", "CenterNews.aspx");
                }
            }
            else
            {
                Common.alert.showAndGo("参数传递错误！", "CenterNews.aspx");
            }
            // Filling the form only on the first request keeps what the user typed when the update
            // button posts back.
            if (!Page.IsPostBack)
            {
                BindData(_newsId);
            }
        }

        public void BindData(string _newsid)
        {
            BLL.AddNews news = new BLL.AddNews();
            Model.NewsInfo ni = new Model.NewsInfo();
            try
            {
                // If the lookup throws, ni stays a freshly constructed NewsInfo and the form is
                // filled from its values instead.
                ni = news.GetCurrentNews(_newsid);

            }
            catch
            { }
            this.title.Text = ni.YX_Title;
            this.author.Text =ni.YX_Writer;
            this.keywords.Text = ni.YX_KeyWord;
            this.FCKeditor1.Value = ni.YX_Count;//文章内容
            this.dates.Text = ni.YX_AddNewTime.ToShortDateString();
            this.hits.Text = ni.YX_Hit.ToString();//浏览次数
            // The flags are stored as ints; only 1 ticks a box, and any other value leaves it
            // clear.
            if (ni.YX_OnTop == 1)//是否置顶
            {
                this.ontop.Checked = true;
            }
            else
            {
                this.ontop.Checked = false;
            }
            if (ni.YX_IsCommend == 1)//是否推荐
            {
                this.tj.Checked = true;
            }
            else
            {
                this.tj.Checked = false;
            }
            if (ni.YX_CurrentStatus == 1)//是否审核
            {
                this.sh.Checked = true;
            }
            else
            {
                this.sh.Checked = false;
            }
        }

        // 修改按钮
        protected void UpdateBtn_Click(object sender, EventArgs e)
        {
            // The four nested checks make title, content, keywords and date required; if any is
            // empty the handler returns silently, while author and hits may be left blank.
            if (!string.IsNullOrEmpty(this.title.Text))
            {
                if (!string.IsNullOrEmpty(this.FCKeditor1.Value )) 
                {
                    if (!string.IsNullOrEmpty(this.keywords.Text)) 
                    {
                        if (!string.IsNullOrEmpty(this.dates.Text)) 
                        {
                            try
                            {
                                //将TextBox中的数值传到对应的对象属性中
                                Model.NewsInfo ni = new Model.NewsInfo();
                                // For example, newsId "15" gives YX_ID 15, which tells
                                // EditorForNews which row to overwrite.
                                ni.YX_ID = int.Parse(_newsId);//新闻id
                                ni.YX_Title = this.title.Text;
                                ni.YX_Count = this.FCKeditor1.Value;
                                ni.YX_KeyWord = this.keywords.Text;//关键字
                                ni.YX_Writer = this.author.Text;
                                ni.YX_AddNewTime = DateTime.Parse(this.dates.Text);
                                // Blank hits default to 100 and "37" gives 37, while "abc" makes
                                // int.Parse throw and lands in the format-error catch below.
                                ni.YX_Hit = string.IsNullOrEmpty(this.hits.Text) ? 100 : int.Parse(this.hits.Text);
                                // Each checkbox is written back as 1 or 0, the same encoding
                                // BindData reads.
                                ni.YX_OnTop = (this.ontop.Checked == true) ? 1 : 0;
                                ni.YX_IsCommend = (this.tj.Checked == true) ? 1 : 0;
                                ni.YX_CurrentStatus = (this.sh.Checked == true) ? 1 : 0;

                                //调用相应BLL层添加方法，并接收返回值
                                int result = new BLL.AddNews().EditorForNews(ni);
                                //根据返回值判定是否添加成功
                                if (result > 0)
                                {
                                    // A positive count from EditorForNews counts as success; zero
                                    // or less registers the failure alert instead.
                                    Common.alert.showAndGo("修改成功！", "CenterNews.aspx");
                                }
                                else
                                {
                                    ClientScript.RegisterStartupScript(GetType(), "modiNewsErr", "alert('修改失败！');", true);
                                }
                            }
                            catch (System.Threading.ThreadAbortException)
                            {
                                // A call that ends the response, such as a redirect, raises
                                // ThreadAbortException; rethrowing it keeps the generic catch
                                // below from reporting a failed save.
                                throw;
                            }
                            catch
                            {
                                // Any other exception, including a bad date or hit-count format,
                                // leaves the form as typed and shows a format hint.
                                ClientScript.RegisterStartupScript(GetType(), "modiNewsErr", "alert('修改失败，请检查日期和浏览次数格式！');", true);
                            }
                        }
                    }
                }
            }
        }
    }
}
