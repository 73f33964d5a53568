/*
 * Builds the admin home frame's two navigation menus as raw HTML strings: one entry per member
 * type and one per information channel. Page_Load sends visitors without an admin session to
 * Default.aspx. On first load it fills the lbluser literal through BindData and channelMenu
 * through GetChannelMenu. GetChannelMenu also sets defaultChannelID to the first channel read; on
 * postbacks both fields keep their initial values.
 */
using System;
using System.Data;
using System.Text;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;


public partial class Web_admin_index : System.Web.UI.Page
{
    public string channelMenu = "";
    /// <summary>
    /// Holds "1" until GetChannelMenu reads at least one channel.
    /// </summary>
    public string defaultChannelID = "1";
    protected void Page_Load(object sender, EventArgs e)
    {
        if (Session["admin"] == null)
        {
            ObriFen.Common.alert.RedirectUrl("Default.aspx");
        }
        if (!Page.IsPostBack)
        {
            Page.Title = "后台管理系统";
            BindData();
            channelMenu = GetChannelMenu();
        }
      
    }
    public void BindData()
    {
        try
        {
            StringBuilder sbr = new StringBuilder();
            ObriFen.BLL.YX_OtherComType bll = new ObriFen.BLL.YX_OtherComType();
            DataSet ds = bll.GetAllList();
            // A DataSet with no tables throws at Tables[0], and the catch leaves lbluser
            // unchanged; with zero rows the literal is set to an empty string.
            if (ds != null && ds.Tables[0] != null && ds.Tables[0].Rows.Count > 0)
            {
                foreach (DataRow row in ds.Tables[0].Rows)
                {
                    // For TypeID 3 the item id is othertypeuser3, and the link opens
                    // WebFormOtherInsite.aspx?userType=3 in the rightframe frame.
                    sbr.Append(string.Format("<li onclick=\"ChangBG(this)\" id=\"{0}\">", "othertypeuser" + row["TypeID"].ToString()));
                    sbr.Append("<img src=\"images/icon01.png\" style=\"vertical-align:middle\" border=\"0\">&nbsp;<span style=\"vertical-align: bottom\">");

                    sbr.Append(string.Format("<a href='{0}' target='rightframe'>{1}</a>", "WebFormOtherInsite.aspx?userType="+row["TypeID"].ToString(),row["KindName"].ToString()+"会员管理"));
                    sbr.Append("</span></li>");
                }
            }
            lbluser.Text = sbr.ToString();
        }
        catch
        {
        }
    }
    protected void exit_Click(object sender, EventArgs e)
    {
        // Clearing the session makes the check in Page_Load send the next request back to
        // Default.aspx.
        Session["admin"] = null;
        ObriFen.Common.alert.RedirectUrl("Default.aspx");
    }
    protected string GetChannelMenu()
    {
        StringBuilder sbr = new StringBuilder();
        try
        {
            string sql = "Select YX_ID,YX_Name from YX_InforChannel";
            System.Data.SqlClient.SqlDataReader ds = ObriFen.DBUtility.SqlHelper.ExecuteReader(ObriFen.DBUtility.SqlHelper.ConnectionStringLocalTransactionHr, System.Data.CommandType.Text, sql, null);
            // Only the first channel's submenu id gets the 9999 prefix, because first is cleared
            // after the first row; ids 4 then 7 give sub99994 and sub7.
            string first = "9999";
            int i = 0;
            while (ds.Read())
            {
                if (i == 0)
                {
                    // The query has no ORDER BY, so the default channel is whichever row the
                    // reader returns first.
                    defaultChannelID = ds["YX_ID"].ToString();
                }
                sbr.Append("<div class='menutitle' onclick=\"SwitchMenu('sub" + first + ds["YX_ID"].ToString() + "')\">" + ds["YX_Name"].ToString() + "</div><ul class='submenu' id='sub" + first + ds["YX_ID"].ToString() + "'>");
                first = "";
                // Each channel gets article, class, template and settings links that open in
                // rightframe, and most of them pass its id in the query string.
                sbr.Append("<li ><img src='images/icon02.png'  style='vertical-align:middle' border='0'  width='16' height='16' /><a href='Article_Manage.aspx?channelID=" + ds["YX_ID"].ToString() + "' target='rightframe' >文章中心管理</a>");
                sbr.Append("</li><li><img src='images/icon02.png'  width='16' height='16' style='vertical-align:middle' border='0' /><a href='Add_Article.aspx?channelID=" + ds["YX_ID"].ToString() + "' target='rightframe' >添加</a>&nbsp;&nbsp;|&nbsp;&nbsp;<a href='Article_Manage.aspx?channelID=" + ds["YX_ID"].ToString() + "' target='rightframe' >管理</a>");
                sbr.Append("</li><li><img src='images/icon02.png'   width='16' height='16'  style='vertical-align:middle' border='0'/><a href='Channel_Class_Add.aspx?channelID=" + ds["YX_ID"].ToString() + "' target='rightframe' >添加栏目</a>&nbsp;&nbsp;|&nbsp;&nbsp;<a href='Channel_Class_Manage.aspx?channelID=" + ds["YX_ID"].ToString() + "' target='rightframe' >管理</a>");
                sbr.Append("</li><li><img src='images/icon02.png'   width='16' height='16'  style='vertical-align:middle' border='0'/><a href='InforChannel/ChannelTemplates.aspx?id=" + ds["YX_ID"].ToString() + "' target='rightframe' >文章模板页管理</a>&nbsp;&nbsp;|&nbsp;&nbsp;<a href='InforChannel/CTAdd.aspx' target='rightframe' >添加</a>");
                sbr.Append("</li><li><img src='images/icon02.png'   width='16' height='16'  style='vertical-align:middle' border='0'/><a href='InforChannel/ChannelAnd.aspx?id=" + ds["YX_ID"].ToString() + "' target='rightframe' >" + ds["YX_Name"].ToString() + "管理</a>");
                sbr.Append("</li></ul>");
                i++;
            }
            ds.Close();
        }
        catch
        {
        }
        // If reading fails partway, the HTML built so far is returned, possibly with an unclosed
        // submenu.
        return sbr.ToString();

    }
}
