/*
 * Adds an interview template for the signed-in company. When the validators pass and both boxes
 * hold text, the button handler inserts one YX_FaceTemplate row with parameterized values, stamped
 * with today's date. It then shows a message and sends the user back to the list page
 * Face_Template.aspx.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using ObriFen.DBUtility;
using ObriFen.BLL;
using ObriFen.Model;
using ObriFen.Common;

namespace ObriFen.Web.User.Company
{
    public class Face_Template_Add : PageBase
    {
        protected HtmlForm form1;
        protected ObriFen.Web.controls.allHead allHead1;
        protected ComLeft ComLeft1;
        protected TextBox title;
        protected RequiredFieldValidator RequiredFieldValidator1;
        protected TextBox content;
        protected RequiredFieldValidator RequiredFieldValidator3;
        protected Button sendFace;
        protected ObriFen.Web.controls.allBottom allBottom1;

        protected void Page_Load(object sender, EventArgs e)
        {
        }

        protected void AddFace_Click(object sender, EventArgs e)
        {
            if (Page.IsValid)
            {
                // Repeats the emptiness test on the server; text made only of spaces still passes.
                if (title.Text.ToString() != "" && content.Text.ToString() != "")
                {
                    SqlParameter[] parms = new SqlParameter[]
                    {
                        new SqlParameter("@CompanyID", (object)userid ?? DBNull.Value),
                        new SqlParameter("@Title", title.Text.ToString()),
                        new SqlParameter("@Content", content.Text.ToString()),
                        new SqlParameter("@Date", DateTime.Now.ToShortDateString())
                    };
                    SqlHelper.ExecuteNonQuery(SqlHelper.ConnectionStringLocalTransactionHr, CommandType.Text, "insert into YX_FaceTemplate(YX_CompanyID,YX_Title,YX_Content,YX_Date)values(@CompanyID,@Title,@Content,@Date)", parms);
                    // The message says the add succeeded, then the user goes back to the template
                    // list.
                    alert.showAndGo("添加成功！", "Face_Template.aspx");
                }
            }
        }
    }
}
