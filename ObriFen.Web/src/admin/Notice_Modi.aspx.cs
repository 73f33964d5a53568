/*
 * Admin editor for one YX_Notice row chosen by noticId. The first load copies its title and
 * content into the text box and FCKeditor, and the button writes them back with today's date.
 */
using System;
using System.Data;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Data.SqlClient;
using ObriFen.DBUtility;
using ObriFen.Common;

namespace ObriFen.Web.admin
{
    public partial class Notice_Modi : System.Web.UI.Page
    {
       
        protected void Page_Load(object sender, EventArgs e)
        {
            // Only an empty noticId is caught here; otherwise the value is passed on as a query
            // parameter.
            if (Request["noticId"] == "")
            {
                alert.showAndGo("参数传递错误！ ", "Notice_Manage.aspx");
            }
            if (!IsPostBack)
            {
                BindData();
            }
        }
        //数据绑定
        public void BindData()
        {
            SqlDataReader dr = null;
            dr = SqlHelper.ExecuteReader(SqlHelper.ConnectionStringLocalTransactionHr,CommandType.Text, "select * from YX_Notice where YX_ID=@YX_ID", new SqlParameter[] { new SqlParameter("@YX_ID", Request["noticId"]) });
            // If several rows share the id, the last one read fills the controls.
            while (dr.Read())
            {
                title.Text = dr["YX_Title"].ToString();
                FCKeditor1.Value = dr["YX_Content"].ToString();
            }
            dr.Close();
        }
        protected void addBtn_Click(object sender, EventArgs e)
        {
            // Page.IsValid reflects the validators on the page, such as RequiredFieldValidator1.
            if (Page.IsValid)
            {
                if (!string.IsNullOrEmpty(FCKeditor1.Value) && Request["noticId"] != "")
                {
                    // Short date text from the server clock in the current culture, written into
                    // the statement as a quoted literal.
                    string currentDate = System.DateTime.Now.ToShortDateString();
                    string sql = "update YX_Notice set YX_Title=@YX_Title,YX_Content=@YX_Content,YX_Date='"+currentDate+"' where YX_ID=@YX_ID";
                    // The title goes through WebUtility.InputText before saving, while the editor
                    // HTML is saved as submitted.
                    SqlParameter[] parms = new SqlParameter[] {
                        new SqlParameter("@YX_Title", WebUtility.InputText(this.title.Text)),
                        new SqlParameter("@YX_Content", FCKeditor1.Value),
                        new SqlParameter("@YX_ID", Request["noticId"]) };
                    int ret = SqlHelper.ExecuteNonQuery(SqlHelper.ConnectionStringLocalTransactionHr,CommandType.Text,sql,parms);
                    // The success message and redirect happen only when a row was updated;
                    // otherwise the page stays with no message.
                    if (ret > 0)
                    {
                        alert.showAndGo("修改成功！", "Notice_Manage.aspx");
                    }
                }
            }
        }        
    }
}
