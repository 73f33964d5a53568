/*
 * Admin list of yx_news rows with YX_UserID=0 and YX_TypeId=10, bound to a Repeater. A row is
 * deleted when the id and action=del request values are present.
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
using ObriFen.Common;
using ObriFen.Model;
using ObriFen.BLL;
using ObriFen.DBUtility;
namespace ObriFen.Web.admin
{
    public class ScollManage : System.Web.UI.Page
    {
        protected HtmlForm form1;
        protected AdminValidate AdminValidate1;
        protected Repeater Repeater1;

        protected void Page_Load(object sender, EventArgs e)
        {
            // This delete check runs on every request, postback or not, and deletes only when an
            // admin session value exists.
            if (!String.IsNullOrEmpty(Request["id"]) && Request["action"]=="del")
            {
                if (Session["admin"] == null)
                {
                    alert.RedirectUrl("Default.aspx");
                }
                else
                {
                    // DelData rebinds the list itself, so a first load with action=del binds it
                    // twice: once after the delete and again below.
                    DelData();
                }
            }
            if (!IsPostBack)
            {
                if (Session["admin"] == null)
                {
                    alert.RedirectUrl("Default.aspx");
                }
                else
                {
                    BindData();
                }
            }
        }
        //绑定数据
        public void BindData()
        {
            Repeater1.DataSource = SqlHelper.ExecuteDataSet(SqlHelper.ConnectionStringLocalTransactionHr, CommandType.Text, "select * from yx_news where YX_UserID=0 and YX_TypeId=10", null);
            Repeater1.DataBind();
        }
        public void DelData()
        {
            // The id goes to SQL as a parameter, and the provider infers its type from the string
            // value.
            SqlParameter[] parms = new SqlParameter[] { new SqlParameter("@id", Request["id"]) };
            SqlHelper.ExecuteNonQuery(SqlHelper.ConnectionStringLocalTransactionHr, CommandType.Text, "delete from yx_news where yx_id=@id", parms);
            BindData();
        }
    }

}
