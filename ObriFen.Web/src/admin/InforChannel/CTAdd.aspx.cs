/*
 * Adds or edits a channel template row in YX_ChannelTemplates. The first load fills the channel
 * list from YX_InforChannel. When an id query value is present, it then switches the title to edit
 * mode and loads that row into the form. submit_Click sends the form values as SQL parameters,
 * updating the row named by id or inserting a new one. On success it sends the browser to
 * ChannelTemplates.aspx for the chosen channel.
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
using ObriFen.DBUtility;
namespace ObriFen.Web.admin.InforChannel
{
    public partial class CTAdd : AdminValidatePages 
    {
        protected void Page_Load(object sender, EventArgs e)
        {
            if (!IsPostBack)
            {
                string title = "频道模板添加";
                // This runs before BindData so that the channel value BindData assigns matches a
                // loaded list item.
                ChannelTBind();

                if (!string.IsNullOrEmpty(Request.QueryString["id"]))
                {
                    title = "频道模板修改";
                    BindData();
                }
                this.Title = title;
                // The master page must hold a Label with ID lblName; otherwise the cast yields
                // null and setting Text throws.
                Label lblName = (Label)Master.FindControl("lblName");
                lblName.Text = title;
                
            }
        }

        private void BindData()
        {
            try
            {
                int id = 0;
                try
                {
                    id = int.Parse(Request.QueryString["id"]);
                }
                catch
                {
                    ClientScript.RegisterClientScriptBlock(this.GetType(), "OK", "alert('参数不正确');", true);
                }

                // id is an int here, so only digits reach the query text.
                string sql = "Select * from YX_ChannelTemplates where YX_ID=" + id;
                SqlDataReader sdr = SqlHelper.ExecuteReader(SqlHelper.ConnectionStringLocalTransactionHr, CommandType.Text, sql, null);
                // Only the first matching row is read, and when no row matches the form keeps its
                // defaults.
                if (sdr.Read())
                {
                    ddlChannelName.Text = sdr["ChannelID"].ToString();
                    ddlType.Text = sdr["type"].ToString();
                    txtContent.Text = sdr["Content"].ToString();
                }

                sdr.Close();
            }
            catch
            {
            }

        }

        private void ChannelTBind()
        {
            try
            {
                 ddlChannelName.DataSource = SqlHelper.ExecuteDataSet(SqlHelper.ConnectionStringLocalTransactionHr, CommandType.Text, "Select YX_Name,YX_ID from YX_InforChannel", null);
                ddlChannelName.DataTextField = "YX_Name";
                ddlChannelName.DataValueField = "YX_ID";
                ddlChannelName.DataBind();
            }
            catch
            {
            }
        }

        protected void submit_Click(object sender, EventArgs e)
        {
            SqlParameter [] parms=new SqlParameter[]{
                new SqlParameter("@type",SqlDbType.Int),
                new SqlParameter("@ChannelID",SqlDbType.Int),
                new SqlParameter("@Content",SqlDbType.Text),
                new SqlParameter("@YX_ID",SqlDbType.Int)
            
            };

            // SqlClient converts these string values to the declared Int and Text types when the
            // command runs, and a non-numeric value fails at that point.
            parms[0].Value = ddlType.Text;
            parms[1].Value = ddlChannelName.Text;
            parms[2].Value = txtContent.Text;

            if (!string.IsNullOrEmpty(Request.QueryString["id"]))
            {
                // The id is passed as a string to the Int parameter and converted when the command
                // runs.
                parms[3].Value = Request.QueryString["id"];
                string sql = "Update YX_ChannelTemplates set ChannelID=@ChannelID,type=@type,Content=@Content  where YX_ID=@YX_ID";
                // An exception during the update is swallowed, and no alert is shown.
                try
                {
                    if (SqlHelper.ExecuteNonQuery(SqlHelper.ConnectionStringLocalTransactionHr ,CommandType.Text, sql, parms) > 0)
                        ClientScript.RegisterStartupScript(this.GetType(), "OK", "alert('修改频道模板成功');location.href='ChannelTemplates.aspx?id=" + ddlChannelName.Text + "';", true);
                    else
                        ClientScript.RegisterStartupScript(this.GetType(), "OK", "alert('修改频道模板失败');", true);
                }
                catch { }
            }
            else
            {
                string sql = "Insert YX_ChannelTemplates(ChannelID,type,Content) Values(@ChannelID,@type,@Content)";
                // A positive affected count means success, and the redirect carries the selected
                // channel id.
                if (SqlHelper.ExecuteNonQuery(SqlHelper.ConnectionStringLocalTransactionHr ,CommandType.Text, sql, parms) > 0)
                    ClientScript.RegisterStartupScript(this.GetType(), "OK", "alert('添加频道模板成功');location.href='ChannelTemplates.aspx?id=" + ddlChannelName.Text + "';", true);
                else
                    ClientScript.RegisterStartupScript(this.GetType(), "OK", "alert('添加频道模板失败');", true);
            }
        }
 
    }
}
