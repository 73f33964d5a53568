/*
 * Edits one training record chosen by the newsId request value: the first load copies its title,
 * content, date and flag into the form, and the button writes the edited values back and returns
 * to ProfessionalAdmin.aspx.
 */
using System;
using System.Data;
using System.Linq;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Data.SqlClient;
using ObriFen.Common;
using ObriFen.DBUtility;

namespace ObriFen.Web.admin
{
    public partial class ModiTrainInfo : System.Web.UI.Page
    {
        protected void Page_Load(object sender, EventArgs e)
        {
            // Only an empty string is checked here; a missing parameter reaches the query as
            // DBNull.
            if (Request["newsId"] == "")
            {
                alert.showAndGo("参数传递错误！", "ProfessionalAdmin.aspx");
            }
            if (!IsPostBack)
            {
                BindData();
            }
        }


        /// <summary>
        /// 绑定
        /// </summary>
        public void BindData()
        {
            SqlDataReader myreader = null;
            myreader=SqlHelper.ExecuteReader(SqlHelper.ConnectionStringLocalTransactionHr, CommandType.Text, "select * from YX_TrainingInfo where YX_ID=@ID", new SqlParameter("@ID", (object)Request["newsId"] ?? DBNull.Value));
            // With no matching row the controls keep their markup values; the flag is ticked only
            // when YX_Flag reads exactly "1".
            while (myreader.Read())
            {
                title.Text = myreader["YX_Title"].ToString();
                FCKeditor1.Value = myreader["YX_Content"].ToString();
                sxdate.Text = myreader["YX_Date"].ToString();
                if (myreader["YX_Flag"].ToString() == "1")
                {
                    isflag.Checked = true;
                }
                else { isflag.Checked = false; }
            }
            myreader.Close();
        }

        protected void addBtn_Click(object sender, EventArgs e)
        {
            // All three fields must be non-empty, otherwise the click does nothing.
            if (!string.IsNullOrEmpty(title.Text) && !string.IsNullOrEmpty(FCKeditor1.Value) && !string.IsNullOrEmpty(sxdate.Text))
            {
                try
                {
                    string flag = isflag.Checked ? "1" : "0";
                    // The flag is joined into the SQL text, but it can only be "1" or "0" from the
                    // line above; the other values are parameters.
                    string sqlAdd = "update   YX_TrainingInfo set YX_Title=@Title,YX_Content=@Content,YX_Date=@Date,YX_Flag=" + flag + " where YX_ID=@ID";
                    SqlParameter[] parms = {
                        new SqlParameter("@Title", WebUtility.InputText(title.Text)),
                        new SqlParameter("@Content", WebUtility.InputText(FCKeditor1.Value)),
                        new SqlParameter("@Date", WebUtility.InputText(sxdate.Text)),
                        new SqlParameter("@ID", (object)Request["newsId"] ?? DBNull.Value)
                    };
                    int count = SqlHelper.ExecuteNonQuery(DBUtility.SqlHelper.ConnectionStringLocalTransactionHr, CommandType.Text, sqlAdd, parms);
                    // Zero updated rows shows no message and keeps the user on the page.
                    if (count > 0)
                    {
                        alert.showAndGo("修改成功！", "ProfessionalAdmin.aspx");
                    }
                }
                catch (Exception ex)
                {
                    // Any failure is shown to the user as an alert holding the exception text.
                    ClientScript.RegisterStartupScript(GetType(), "Error", "alert('" + ex.ToString() + "')", true);
                }
            }
        }
    }
}
