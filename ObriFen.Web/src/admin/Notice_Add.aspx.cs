/*
 * Inserts a notice into YX_Notice with a title, rich-text content from the FCKeditor and today's
 * date, then redirects to the notice list when a row is written. Both the page validators and a
 * non-empty editor are required; otherwise the click does nothing.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using System.Data.SqlClient;

using ObriFen.Common;
using ObriFen.DBUtility;

namespace ObriFen.Web.admin
{
    public partial class Notice_Add : System.Web.UI.Page
    {
        protected void Page_Load(object sender, EventArgs e)
        {
 
        }

        protected void addBtn_Click(object sender, EventArgs e)
        {
            if (Page.IsValid)
            {
                if (!string.IsNullOrEmpty(FCKeditor1.Value))
                {
                    // The date is stored as the server's short date string in its current culture,
                    // not as a DateTime value.
                    string dates = DateTime.Now.ToShortDateString();
                    string sql = "insert into YX_Notice(YX_Title,YX_Content,YX_Date) values(@Title,@Content,@Date)";
                    SqlParameter[] parms = new SqlParameter[] {
                        new SqlParameter("@Title", (object)WebUtility.InputText(title.Text) ?? DBNull.Value),
                        new SqlParameter("@Content", FCKeditor1.Value),
                        new SqlParameter("@Date", dates) };
                    // A result above zero means a row was inserted; otherwise the page stays as it
                    // is, with no message.
                    int result = SqlHelper.ExecuteNonQuery(SqlHelper.ConnectionStringLocalTransactionHr, CommandType.Text, sql, parms);
                    if (result > 0)
                    {
                        alert.showAndGo("添加成功！", "Notice_Manage.aspx");
                    }
                }
            }
        }
    }
}
