/*
 * Renders one channel's category tree as an HTML table string in allstr, with the channel's
 * navigation path in channelBar; both are public fields for the page markup. InitBindData reads
 * the channel's Class rows in Class_Order and indents each row by its depth. Each row gets links
 * to modify, move, add articles to, manage and delete the category. Every tr carries the category
 * id, channel id, parent id and path as attributes.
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
using System.Text;

using ObriFen.Common;
using ObriFen.BLL;
using ObriFen.Model;
using ObriFen.DBUtility;

namespace ObriFen.Web.admin
{
    public partial class test : System.Web.UI.Page
    {
        //频道Id编号
        public string channelID = "";
        public string allstr = "";
        public string channelBar="";
        protected void Page_Load(object sender, EventArgs e)
        {
            // With no channelID, only an alert is shown; execution continues and InitBindData
            // still runs with an empty id.
            if (!string.IsNullOrEmpty(Request["channelID"]))
            {
                channelID = Request["channelID"].ToString();
            }
            else
            {
                alert.show("提供的频道ID有误！");
            }

            if (!Page.IsPostBack)
            {
                InitBindData(channelID);
            }
        }
        public void InitBindData(string channelId)
        {
            //显示频道路径
            VelvilixChannel _channel = new VelvilixChannel();
            channelBar = _channel.ChannelNavigation(channelId);

            //初始化类别树
            SqlDataReader rd;
            // Rows are emitted in the order the query returns, Class_Order, with no grouping by
            // parent in this code.
            rd = SqlHelper.ExecuteReader(SqlHelper.ConnectionStringLocalTransaction, CommandType.Text,
                "SELECT Class_ID,Class_Name,Class_Depth,Class_Path,Parent_ID,Channel_ID FROM Class WHERE Channel_ID=@ChannelId  ORDER BY Class_Order ", new SqlParameter[] { new SqlParameter("@ChannelId", (object)channelId ?? DBNull.Value) });
            StringBuilder strb = new StringBuilder();
            // The header row and the spacer row both carry 0 in id, title and name, the same
            // attributes that category rows use for id, parent and path.
            strb.Append("<table width='100%' border='1' bordercolor='#DEE7F6'  style=' border-collapse:collapse'  cellpadding='1' cellspacing='2'    id='classdrag'><tbody><tr id='0' title='0'  name='0'  bgcolor='#ABCCED'><td width='60%'   height=20><b>类别名称</b></td><td colspan='2' align='center'><b>操作</b></td></tr><tr id='0' title='0' name='0'   ><td height=10 collspan='3'><!--<font color='#6BC5E7'>作为顶级</font>--></td></tr>");
            while (rd.Read())
            {
                strb.Append("<tr id='" + rd[0].ToString() + "'  channelId='" + rd["Channel_ID"].ToString() + "'    title='" + rd["Parent_ID"].ToString() + "'    name='" + rd["Class_Path"].ToString() + "'   ><td height=20    style='cursor:hand' >");
                // Depth 1 gets no indent, and each deeper level adds four non-breaking spaces; for
                // example, depth 3 gives eight.
                for (int i = 1; i < Convert.ToInt32(rd["Class_Depth"]); i++)
                {
                    strb.Append("&nbsp;&nbsp;&nbsp;&nbsp;");
                }
                string str = "";
                // Top-level categories (depth 1) get more.gif, and all deeper ones get less.gif.
                if (rd["Class_Depth"].ToString() == "1")
                {
                    str = "<img src='image/more.gif'>";
                }
                else
                    str = "<img src='image/less.gif'>";
                //输出普通行
                strb.Append(str + rd[1].ToString() + "&nbsp;</td><td align='center'><a href='Channel_Class_Modify.aspx?Class_ID=" + rd[0].ToString() + "' title='修改类别名称和描述'>修改</a>&nbsp;<font color='#4C799D'>|</font>&nbsp;<a href='Channel_Class_Change.aspx?Class_ID=" + rd[0].ToString() + "&channelID=" + rd["Channel_ID"].ToString() + "' title='移动该类别'>移动</a>&nbsp;<font color='#4C799D'>|</font>&nbsp;<a href='Add_Article.aspx?Class_ID=" + rd[0].ToString() + "&channelID=" + rd["Channel_ID"].ToString() + "' title='添加属于该类别的文章'>添加文章</a>&nbsp;<font color='#4C799D'>|</font>&nbsp;<a href='Article_Manage.aspx?Class_ID=" + rd[0].ToString() + "&channelID=" + rd["Channel_ID"].ToString() + "'  title='管理属于该类别的文章'>文章管理</a><td  align='center'>&nbsp;<a href='Channel_Class_Del.ashx?Class_ID=" + rd[0].ToString() + "&action=del'  onclick='javascript:if(confirm(\"你确定要删除吗？此操作将删除属于该分类的所有文章！此操作不可恢复！\"))return true;else return false;'>删除</a></td></tr>");
            }
            strb.Append("</tbody></table>");
            allstr = strb.ToString();
            rd.Close();
        }
    }
}
