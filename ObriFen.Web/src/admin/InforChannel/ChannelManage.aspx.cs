/*
 * Admin page for information channels in YX_InforChannel: it lists every channel, deletes one or
 * many, and flips a channel's IsUse flag. Deleting a channel also removes its Class and
 * Velvilix_Article rows through Del, and removes the folder named by the channel's YX_DirName
 * under the site root. The single-row handlers report the outcome with a startup alert, while the
 * batch handler ends by redirecting to the same URL. Errors are caught inside each handler, so a
 * failed step shows only as a missing success alert or an unchanged list.
 */
using System;
using System.Data;
using System.IO;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using ObriFen.DBUtility;
using System.Data.SqlClient;
namespace ObriFen.Web.admin.InforChannel
{
    public partial class ChannelManage : AdminValidatePages
    {

        protected void Page_Load(object sender, EventArgs e)
        {
            ((Label)Master.FindControl("lblName")).Text = "频道管理&nbsp;&nbsp;<a href='ChannelAnd.aspx'>[添加频道]</a>";
            if (!IsPostBack)
            {
                string str = "Select * from YX_InforChannel";
                try
                {
                    // If the query throws, nothing is bound and the list renders empty.
                    rptChannel.DataSource = SqlHelper.ExecuteDataSet(SqlHelper.ConnectionStringLocalTransactionHr, CommandType.Text, str, null);
                    rptChannel.DataBind();
                }
                catch
                {
                }
            }
        }
        protected void BatchOperation_OnClick(object sender, EventArgs e)
        {
            try
            {
                string type = ((Button)sender).CommandName;

                switch (type)
                {
                    case "DelAll":

                        // valuelist holds comma-separated ids, and the loop stops at the first
                        // empty entry; for "3,8," it handles 3 and 8 and then ends.
                        string[] idList = this.valuelist.Value.Split(',');
                        foreach (string id in idList)
                        {
                            if (id == "")
                            {
                                break;
                            }
                            string ShenSearch = "Select YX_DirName from YX_InforChannel where YX_ID=@id";
                            // Each folder name is read before Del removes the row that holds it.
                            // If no row matches, the result is null, and the resulting throw
                            // reaches the outer catch and ends the loop.
                            string ShenName = SqlHelper.ExecuteScalar(SqlHelper.ConnectionStringLocalTransactionHr, CommandType.Text, ShenSearch, new SqlParameter[] { new SqlParameter("@id", id) }).ToString();
                            string DirName = Server.MapPath("~/" + ShenName);
                            // A blank name would map to the site root itself, so the recursive
                            // folder delete is skipped for it.
                            if (ShenName.Trim() != "")
                                Directory.Delete(DirName, true);
                            Del(id);
                        }
                        break;
                    default:
                        break;
                }
            }
            catch
            { }
            // This runs after the switch whatever the command name, passing the same hidden field
            // and the table name to the shared batch helper.
            BatchOperation.Operation(valuelist, sender, "YX_InforChannel");//批量删除属性
            Response.Redirect(Request.Url.AbsoluteUri);
        }

        protected void Operate_OnClick(object sender, EventArgs e)
        {
            string type = ((LinkButton)sender).CommandName;//获得操作类型
            string name = ((LinkButton)sender).CommandArgument;//按钮参数

            try
            {
                switch (type)
                {
                    case "Del":
                        // For Del, CommandArgument is "id,folder"; for example, "5,news" deletes
                        // channel 5 and then ~/news, and the folder is removed only after the row
                        // delete succeeds.
                        string[] commands = name.Split(',');
                        if (Del(commands[0]))
                        {
                            string DirName = Server.MapPath("~/" + commands[1]);
                            if (commands[1].Trim() != "")
                                Directory.Delete(DirName, true);
                            ClientScript.RegisterStartupScript(this.GetType(), "OK", "alert('删除成功');location.href='ChannelManage.aspx'", true);
                        }
                        else
                        {
                            ClientScript.RegisterStartupScript(this.GetType(), "OK", "alert('删除失败');", true);
                        }
                    break;
                    case "Use":
                    if (Use(name))
                    {
                        ClientScript.RegisterStartupScript(this.GetType(), "OK", "alert('设置成功');location.href='ChannelManage.aspx'", true);
                    }
                    else
                    {
                        ClientScript.RegisterStartupScript(this.GetType(), "OK", "alert('设置失败');", true);
                    }
                    break;
                    default:
                        break;
                }
            }
            catch
            { }
        }
        /// <summary>
        /// 频道删除
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        private bool Del(string id)
        {
            // Child rows in Class and Velvilix_Article are removed first, each in its own try, so
            // a failure there does not stop the channel delete; only the channel row count decides
            // the return value.
            string Del_Channel = "Delete YX_InforChannel where YX_ID=@id";
            string Edel_Class = "Delete Class where Channel_ID=@id";
            string Edel_Article = "Delete Velvilix_Article where channelID=@id";
            try
            {
                SqlHelper.ExecuteNonQuery(SqlHelper.ConnectionStringLocalTransactionHr, CommandType.Text, Edel_Class, new SqlParameter[] { new SqlParameter("@id", id) });
            }
            catch
            {
            }
            try
            {
                SqlHelper.ExecuteNonQuery(SqlHelper.ConnectionStringLocalTransactionHr, CommandType.Text, Edel_Article, new SqlParameter[] { new SqlParameter("@id", id) });
            }
            catch
            {
            }
            try
            {
                if (SqlHelper.ExecuteNonQuery(SqlHelper.ConnectionStringLocalTransactionHr, CommandType.Text, Del_Channel, new SqlParameter[] { new SqlParameter("@id", id) }) > 0)
                {
                    return true;
                }
                else { return false; }
            }
            catch
            {
                return false;
            }
        }
        /// <summary>
        /// 设置频道使用
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        private bool Use(string id)
        {
            // The subquery reads the row's current IsUse and the CASE flips it: 1 becomes 0 and 0
            // becomes 1, while any other value, such as NULL, yields NULL. The table name is
            // formatted into both places marked {0}.
            string Sql = string.Format("Update {0} set IsUse=(Select case IsUse when 1 then 0 when 0 then 1 end from {0} where YX_ID=@id) where YX_ID=@id", 
                                       "YX_InforChannel");
            try
            {
                if (SqlHelper.ExecuteNonQuery(SqlHelper.ConnectionStringLocalTransactionHr, CommandType.Text, Sql, new SqlParameter[] { new SqlParameter("@id", id) }) > 0)
                    return true;
                else
                    return false;
            }
            catch
            {
                return false;
            }

        }
    }
}
