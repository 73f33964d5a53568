/*
 * Adds a YX_TrainingInfo row for the current user; users without role |4| are sent to
 * Admin_Index.aspx. The add handler requires title, content and date, and it checks that the date
 * parses. It then inserts the row with the flag, user id and type, and goes to
 * TrainingInfo_Manage.aspx on success.
 */
using System;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Data;
using System.Data.SqlClient;
namespace ObriFen.Web.User.Organization
{
    public partial class TrainingInfo : PageBase
    {
        protected void Page_Load(object sender, EventArgs e)
        {
            if (!userrole.Contains("|4|"))
            {
                Response.Redirect("Admin_Index.aspx");
                return;
            }
        }

        protected void addBtn_Click(object sender, EventArgs e)
        {
            if (!string.IsNullOrEmpty(title.Text) && !string.IsNullOrEmpty(FCKeditor1.Value) && !string.IsNullOrEmpty(sxdate.Text))
            {
                try
                {
                    // The parse only validates the date; the raw text is still what is sent as
                    // @Date.
                    DateTime t = Convert.ToDateTime(sxdate.Text);
                }
                catch
                {
                    ObriFen.Common.alert.showOnly("日期格式不正确！");
                    return;
                }
                // The checkbox becomes 1 or 0 for YX_Flag.
                var isF=isflag.Checked?"1":"0";
                string _SQLstr = "insert into YX_TrainingInfo(YX_Title,YX_Content,YX_Date,YX_Flag,schoolID,ComType) values(@Title,@Content,@Date," + isF + "," + userid + "," + usertype + ")";
                SqlParameter[] parms = new SqlParameter[]
                {
                    new SqlParameter("@Title", title.Text),
                    new SqlParameter("@Content", FCKeditor1.Value),
                    new SqlParameter("@Date", sxdate.Text)
                };
                try
                {
                    int k = ObriFen.DBUtility.SqlHelper.ExecuteNonQuery(ObriFen.DBUtility.SqlHelper.ConnectionStringLocalTransactionHr, CommandType.Text, _SQLstr, parms);
                    // Zero rows or an exception leave the page with no message.
                    if (k > 0)
                    {
                        ObriFen.Common.alert.showAndGo("添加成功！", "TrainingInfo_Manage.aspx");
                    }
                }
                catch
                {
                }
            }
        }
    }
}
