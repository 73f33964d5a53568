/*
 * Lists the signed-in user's own YX_QiuZhiXin records in a grid and lets the user add a new one
 * from two text boxes. The user name held in session drives both the query and the new record's
 * owner.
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

namespace ObriFen.Web.User.Person
{
    public partial class QiuZhiXin : System.Web.UI.Page
    {
        protected void Page_Load(object sender, EventArgs e)
        {
            if (!IsPostBack)
            {
                if (Session["YX_UserName"] == null)
                {
                    Response.Redirect("Default.aspx");
                }
            }
            // Binding runs on every request, postbacks included, and before Button1_Click, so a
            // record added by the click shows in the grid only on the next request.
            QiuZhiXinDataBind();
        }


        private void QiuZhiXinDataBind()
        {
            try
            {
                // Doubling single quotes keeps a quote in the user name inside the SQL string
                // literal, so O'Neil becomes 'O''Neil'.
                string sb = "select * from YX_QiuZhiXin where YX_UserName='" + Convert.ToString(Session["YX_UserName"]).Replace("'", "''") + "'";
                ObriFen.BLL.YX_WorkShenQing ShenQingManger = new ObriFen.BLL.YX_WorkShenQing();
                DataTable dt = ShenQingManger.GetDataTable(sb);
                GridView1.DataSource = dt;
                GridView1.DataKeyNames = new string[] { "YX_ID" };
                GridView1.DataBind();
            }
            catch
            { }

        }

        protected void Button1_Click(object sender, EventArgs e)
        {
            try
            {
                ObriFen.Model.YX_QiuZhiXin yxqzx = new ObriFen.Model.YX_QiuZhiXin();
                yxqzx.TX_Title = TextBox1.Text.ToString();
                yxqzx.YX_Count = TextBox2.Text.ToString();
                // If the session has expired this throws, and the catch below shows the failure
                // alert.
                yxqzx.YX_UserName = Session["YX_UserName"].ToString();
                yxqzx.YX_AddTime = System.DateTime.Now;
                ObriFen.BLL.YX_QiuZhiXin qzManger = new ObriFen.BLL.YX_QiuZhiXin();
                qzManger.Add(yxqzx);
            }
            catch
            {
                ClientScript.RegisterStartupScript(this.GetType(), "AddQiuZhiXinError", "alert('添加失败！');", true);
            }
        }
    }
}
