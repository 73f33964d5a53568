/*
 * Lists YX_Curricula rows whose YX_Type is 0, 15 per page, optionally narrowed to one YX_Kind.
 * When called with action=del and a newsId, it deletes that row. Page_Load handles the page
 * number, then any delete, then the kind filter, and binds on the first request; a delete also
 * rebinds on its own.
 */
using System;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Data.SqlClient;
using System.Data;
using ObriFen.DBUtility;

namespace ObriFen.Web.admin
{
    public partial class CurriculaManageP : System.Web.UI.Page
    {
        public int pageIndexNow = 1;
        public string ShowPageText = "";
        public string _kindid = "0";
        protected void Page_Load(object sender, EventArgs e)
        {
            //转化页码
            if (Request.QueryString["page"] != null)
            {
                try
                {
                    pageIndexNow = Convert.ToInt32(Request.QueryString["page"]);
                }
                catch
                {
                    pageIndexNow = 1;
                }
            }
            else
            {
                pageIndexNow = 1;
            }
            //执行删除
            if(Request["newsId"]!="" && Request["action"]=="del")
            {
                if (Session["admin"] == null)
                {
                    ObriFen.Common.alert.RedirectUrl("Default.aspx");
                }
                else
                {
                    // The delete runs only when an admin session exists and happens before the
                    // kind filter is read.
                    DelData(Request["newsId"]);
                }
            }

            // A missing kindid is null, which passes this test. _kindid then becomes null, and
            // BindData adds no kind filter.
            if (Request["kindid"] != "")
            {
                _kindid = Request["kindid"];
            }
            if (!this.Page.IsPostBack)
            {
                if (Session["admin"] == null)
                {
                    Common.alert.RedirectUrl("Default.aspx");
                }
                else
                {
                    BindData();
                }
                   
            }
        }
        /// <summary>
        /// 绑定数据
        /// </summary>
        public void BindData()
        {
            string _TypeId = "";
            if (!string.IsNullOrEmpty(_kindid))
            {
                int kind;
                // A non-numeric kind parses to 0. For example, kindid=5 gives "    YX_Type=0   and
                // YX_Kind=5", while kindid=abc gives YX_Kind=0.
                int.TryParse(_kindid, out kind);
                _TypeId = "   and YX_Kind=" + kind;
            }
            try
            { 
                ObriFen.DBUtility.Pager pager = new Pager();
                NewsList.DataSource = pager.PageSelect(ObriFen.DBUtility.SqlHelper.ConnectionStringLocalTransactionHr, "YX_Curricula", "*", "YX_ID", 15, pageIndexNow, 1, "    YX_Type=0"+_TypeId);
                NewsList.DataBind();
                ShowPageText = pager.PageText("CurriculaManageP.aspx");
            }
            catch
            { 
            }

        }

        /// <summary>
        /// 删除数据
        /// </summary>
        /// <param name="newsid"></param>
        public void DelData(string newsid)
        { 
            string sql="delete from YX_Curricula where YX_ID=@id";
            // The id is sent as a SQL parameter, and the list is rebound straight after so it
            // reflects the deletion.
            SqlHelper.ExecuteNonQuery(DBUtility.SqlHelper.ConnectionStringLocalTransactionHr, CommandType.Text, sql, new SqlParameter("@id", newsid));
            BindData();
        }

        //查询类型名称
        public string ShowName(string kindId)
        { 
           // Returns null when no row matches. The cast throws InvalidCastException if the stored
           // name is DB null.
           return  (string)SqlHelper.ExecuteScalar(DBUtility.SqlHelper.ConnectionStringLocalTransactionHr,CommandType.Text,"select YX_ZhuanYeName from YX_ZhuanYeManage where YX_ID=@id", new SqlParameter("@id", kindId));
        }
    }
}
