/*
 * Lists the templates of the channel given by the id query value and lets an admin delete one,
 * mark one as the template in use for its type, or run a batch operation. Row actions arrive as a
 * LinkButton's CommandName and CommandArgument, and results are reported by a startup alert that
 * reloads the current URL on success. Without an id, the page redirects to ChannelManage.aspx.
 */
namespace ObriFen.Web.admin.InforChannel
{
    using Common;
    using System;
    using System.Data;
    using System.Data.SqlClient;
    using System.Web;
    using System.Web.UI;
    using System.Web.UI.WebControls;

    public class ChannelTemplates : AdminValidatePages
    {
        protected Repeater rptChannelT;
        protected HiddenField valuelist;
        protected Button Button2;

        private bool Del(string id)
        {
            try
            {
                string cmdText = "Delete YX_ChannelTemplates where YX_ID=@id";
                // Returns true only when a row was deleted; an unknown id and a database error
                // both give false.
                int num = DBUtility.SqlHelper.ExecuteNonQuery(DBUtility.SqlHelper.ConnectionStringLocalTransactionHr, CommandType.Text, cmdText, new SqlParameter[] { new SqlParameter("@id", id) });
                return (num > 0);
            }
            catch
            {
                return false;
            }
        }

        protected void BatchOperation_OnClick(object sender, EventArgs e)
        {
            try
            {
                // Passes the hidden valuelist field and the clicked control to BatchOperation for
                // YX_ChannelTemplates, then reloads the page so the repeater shows the new state.
                DBUtility.BatchOperation.Operation(this.valuelist, sender, "YX_ChannelTemplates");
                base.Response.Redirect(base.Request.Url.AbsoluteUri);
            }
            catch
            {
            }
        }

        protected void Operate_OnClick(object sender, EventArgs e)
        {
            try
            {
                // "Del" takes a plain row id; "Use" expects "id,type", for example "12,3". Any
                // other command name does nothing.
                string commandName = ((LinkButton) sender).CommandName;
                string commandArgument = ((LinkButton) sender).CommandArgument;
                string str4 = commandName;
                if (str4 != null)
                {
                    if (!(str4 == "Del"))
                    {
                        if (str4 == "Use")
                        {
                            if (this.Use(commandArgument))
                            {
                                // JavaScriptStringEncode escapes the URL so it can sit inside the
                                // single-quoted script string.
                                base.ClientScript.RegisterStartupScript(base.GetType(), "OK", "alert('设置成功');location.href='" + HttpUtility.JavaScriptStringEncode(base.Request.Url.AbsoluteUri) + "'", true);
                            }
                            else
                            {
                                // On failure, the alert appears without a reload.
                                base.ClientScript.RegisterStartupScript(base.GetType(), "OK", "alert('设置失败');", true);
                            }
                        }
                    }
                    else if (this.Del(commandArgument))
                    {
                        base.ClientScript.RegisterStartupScript(base.GetType(), "OK", "alert('删除成功');location.href='" + HttpUtility.JavaScriptStringEncode(base.Request.Url.AbsoluteUri) + "'", true);
                    }
                    else
                    {
                        base.ClientScript.RegisterStartupScript(base.GetType(), "OK", "alert('删除失败');", true);
                    }
                }
            }
            catch
            {
            }
        }

        protected void Page_Load(object sender, EventArgs e)
        {
            ((System.Web.UI.WebControls.Label) base.Master.FindControl("lblName")).Text = "频道模板管理&nbsp;&nbsp;&nbsp;<a href='CTAdd.aspx'>[添加频道模板]</a>";
            if (!base.IsPostBack)
            {
                try
                {
                    if (string.IsNullOrEmpty(base.Request.QueryString["id"]))
                    {
                        // Response.Redirect ends the request here, so the query below never runs
                        // without an id.
                        base.Response.Redirect("ChannelManage.aspx");
                    }
                    string cmdText = "Select * from YX_ChannelTemplates where ChannelID=@id";
                    this.rptChannelT.DataSource = DBUtility.SqlHelper.ExecuteDataSet(DBUtility.SqlHelper.ConnectionStringLocalTransactionHr, CommandType.Text, cmdText, new SqlParameter[] { new SqlParameter("@id", base.Request.QueryString["id"]) });
                    this.rptChannelT.DataBind();
                }
                catch
                {
                }
            }
        }

        /// <summary>
        /// Turns a template type code into its display label: "1" through "4" each have a label,
        /// and any other value, or null, gives an empty string.
        /// </summary>
        protected string TypeName(string value)
        {
            string str = value;
            if (str != null)
            {
                if (!(str == "1"))
                {
                    if (str == "2")
                    {
                        return "列表页";
                    }
                    if (str == "3")
                    {
                        return "详细页";
                    }
                    if (str == "4")
                    {
                        return "单页";
                    }
                }
                else
                {
                    return "首页";
                }
            }
            return "";
        }

        private bool Use(string list)
        {
            try
            {
                char[] separator = new char[] { ',' };
                string[] strArray = list.Split(separator);
                // The batch first clears IsUse for every template of this channel and type, then
                // sets it on the chosen row, which leaves at most one in use per channel and type.
                // The returned count adds up both updates, so a positive result can come from the
                // first statement alone.
                string cmdText = "Update YX_ChannelTemplates set IsUse=0 where ChannelID=@channelId and type=@type;Update YX_ChannelTemplates set IsUse=1 where ChannelID=@channelId and type=@type and YX_ID=@id";
                // An argument without a comma makes strArray[1] throw, which the catch turns into
                // false; the channel comes from the id query value.
                SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@channelId", base.Request.QueryString["id"]), new SqlParameter("@type", strArray[1]), new SqlParameter("@id", strArray[0]) };
                int num = DBUtility.SqlHelper.ExecuteNonQuery(DBUtility.SqlHelper.ConnectionStringLocalTransactionHr, CommandType.Text, cmdText, parameters);
                return (num > 0);
            }
            catch
            {
                return false;
            }
        }
    }
}
