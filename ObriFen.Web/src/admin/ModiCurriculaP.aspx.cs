/*
 * Admin page for editing one course row in YX_Curricula, chosen by the newsId request value. On
 * the first request it checks for an admin session and fills the text boxes and status checkbox
 * from the row. On save it checks the session again, writes the edited values back to the same
 * row, and returns to the course list when a row changed.
 */
using System;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using ObriFen.Common;
using ObriFen.Model;
using ObriFen.BLL;
using ObriFen.DBUtility;
using System.Data;
using System.Data.SqlClient;

namespace ObriFen.Web.admin
{
    public partial class ModiCurriculaP : System.Web.UI.Page
    {
        protected void Page_Load(object sender, EventArgs e)
        {
            // Only an empty newsId triggers this redirect; a missing one is null and passes, and
            // then the query binds DBNull, so no row matches.
            if (Request["newsId"] == "")
            {
                alert.showAndGo("参数传递错误！", "CurriculaManageP.aspx");
            }
            if (!IsPostBack)
            {
                if (Session["admin"] == null)
                {
                    alert.RedirectUrl("Default.aspx");
                    return;
                }
                else
                {

                    BindData();
                }

            }
        }
        public void BindData()
        {
            SqlDataReader sdr = null;
            string strsql = "select * from YX_Curricula where YX_ID=@Id";
            sdr = SqlHelper.ExecuteReader(SqlHelper.ConnectionStringLocalTransactionHr, CommandType.Text, strsql, new SqlParameter[] { new SqlParameter("@Id", (object)Request["newsId"] ?? DBNull.Value) });
            // With no matching row the controls keep their markup values.
            while (sdr.Read())
            {
                kckind.Text = sdr["YX_Kind"].ToString();
                kcName.Text = sdr["YX_Name"].ToString();
                kcPrice.Text = sdr["YX_Price"].ToString();
                kcDes.Text = sdr["YX_Content"].ToString();
                // Status is checked only when YX_Flag is "1".
                if (sdr["YX_Flag"].ToString() == "1")
                {
                    status.Checked = true;
                }
                else { status.Checked = false; }
                // Only the date part is shown, in the server culture's short format; this text is
                // sent back as @Addtime on save.
                kcDate.Text = Convert.ToDateTime(sdr["YX_Addtime"]).ToShortDateString();
            }
            sdr.Close();


        }

        protected void UpdatePwd_Click(object sender, EventArgs e)
        {
            if (Session["admin"] == null)
            {
                alert.RedirectUrl("Default.aspx");
                return;
            }
            else
            {
                if (Page.IsValid)
                {
                    // An empty kind skips the update with no message.
                    if (!string.IsNullOrEmpty(kckind.Text))
                    {
                        // Status becomes 1 when checked and 0 otherwise; it is built into the SQL
                        // text as an integer, and every other value is a parameter.
                        int flag = 0;
                        if (status.Checked)
                            flag = 1;

                        string strsql = "update YX_Curricula set YX_Name=@Name, YX_Price=@Price, YX_Content=@Content, YX_Flag=" + flag + ", YX_Addtime=@Addtime, YX_Kind=@Kind where YX_ID=@Id";
                        SqlParameter[] parms = new SqlParameter[] {
                            new SqlParameter("@Name", kcName.Text),
                            new SqlParameter("@Price", kcPrice.Text),
                            new SqlParameter("@Content", kcDes.Text),
                            new SqlParameter("@Addtime", kcDate.Text),
                            new SqlParameter("@Kind", kckind.Text),
                            new SqlParameter("@Id", (object)Request["newsId"] ?? DBNull.Value)
                        };
                        int i = SqlHelper.ExecuteNonQuery(SqlHelper.ConnectionStringLocalTransactionHr, CommandType.Text, strsql, parms);
                        // When no row changed, no message is shown and the page stays.
                        if (i > 0)
                        {
                            alert.showAndGo("修改成功!", "CurriculaManageP.aspx");
                        }
                    }
                }

            }
        }
    }
}
