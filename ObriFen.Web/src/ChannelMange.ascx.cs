/*
 * Shows all channels in a grid on the first load; when there are none, a notice label describing
 * the setup order is shown instead. The public string helpers turn bound field values into display
 * text: an on or off label, the channel kind, a template summary, and a full address built from
 * the site's base URL. Deleting a row passes its data key to VelvilixChannel.DeleteChannel and
 * redirects when the result is nonzero. RowDataBound gives data rows a hover highlight through
 * inline script attributes.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Web;

using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using ObriFen.DBUtility;
using ObriFen.Model;
using ObriFen.BLL;
using ObriFen.Common;

namespace ObriFen.Web
{
    public partial class ChannelMange : System.Web.UI.UserControl
    {
        protected void Page_Load(object sender, EventArgs e)
        {
            if (!Page.IsPostBack)
            {
                IList<ObriFen.Model.Velvilix_channel> channels = new ObriFen.BLL.VelvilixChannel().GetAllChannelInfo();
                // The grid is bound only when at least one channel exists; an empty list leaves it
                // unbound and makes the notice visible instead.
                if (channels.Count > 0)
                {
                    GridView1.DataSource = channels;
                    GridView1.DataBind();
                }
                else
                {
                    notice.Visible = true;
                    //提示语句
                    notice.Text = "<table border='0' style='border:solid 1px #A3C7E2' cellpadding='3' cellspacing='0' height='150' bgcolor='#EFF8FE' bordercolor='#ABCCED' align='center' width='100%'><tr><td  ><td width='40'></td><td><font color='#ef3f12'><b>温馨提示</b>：当前暂无任何频道信息，请添加频道！</font><br><br><b>本系统操作流程是</b>：<br>&nbsp;&nbsp;①.请先检查是否存在所要使用的模板(如果不存在请先添加);<br>&nbsp;&nbsp;②.添加频道;<br>&nbsp;&nbsp;③.添加频道的文章类别;<br>&nbsp;&nbsp;④.发布文章;<br>&nbsp;&nbsp;⑤.生成或查看前台页面信息.....</td></tr></table>";
                }
            }
        }
        public string TemplateConter(bool par1)
        {
            // True maps to the first label and false to the second.
            if (par1)
                return "开启";
            else
                return "关闭";
        }
        /// <summary>
        /// ChannelType 0=文章频道,1=单页
        /// </summary>
        /// <param name="type"></param>
        /// <returns></returns>
        public string ChannelType(int type)
        {
            // Any positive type counts as a single page, while zero and negative values show as an
            // article channel; for example, type 2 also shows 单页.
            if (type > 0)
                return "单页";
            else
                return "文章频道";
        }

        /// <summary>
        /// 模板显示
        /// </summary>
        /// <param name="linkUrl"></param>
        /// <param name="type"></param>
        /// <param name="indexTemp"></param>
        /// <param name="listTemp"></param>
        /// <param name="contentTemp"></param>
        /// <returns></returns>
        public string ShowTempleateStr(string linkUrl, int type, string indexTemp, string listTemp, string contentTemp)
        {
            string _str = "";
            // An external link takes priority, and the template names are ignored when linkUrl is
            // non-empty. Otherwise, single pages (type > 0) show only the index template, and
            // article channels show index, list and content templates on separate lines.
            if (!string.IsNullOrEmpty(linkUrl))
            {
                _str = "<font color='gray'>外部链接地址:" + linkUrl + "</font>";
            }
            else
            {
                if (type > 0)
                {
                    _str = "<font color='gray'>首页模板" + indexTemp + "</font>";
                }
                else
                {
                    _str = "<font color='gray'>首页模板" + indexTemp + "<br>列表页模板" + listTemp + "<br>内容页模板" + contentTemp + "</font>";
                }
            }
            return _str;
        }



        #region 数据操作
        protected void GridView1_RowDeleting(object sender, GridViewDeleteEventArgs e)
        {
            // The clicked row's data key is converted to an int channel id. A result of 0 leaves
            // the page as it is, with no message.
            int result = new VelvilixChannel().DeleteChannel(Convert.ToInt32(GridView1.DataKeys[e.RowIndex].Value));

            if (result != 0)
            {
                alert.showAndGo("操作成功!", "Channel_List.aspx");
            }
        }
        protected void GridView1_SelectedIndexChanged(object sender, EventArgs e)
        {

        }
        protected void GridView1_RowCommand(object sender, GridViewCommandEventArgs e)
        {
            switch (e.CommandName)
            {
                case "PreView":
                    break;
                case "Process":
                    // Process looks the channel up by the command argument as a string and reads
                    // its channelDefTemp; PreView takes no action.
                    Velvilix_channel channel = new VelvilixChannel().GetSingleChannelInfo(e.CommandArgument.ToString());
                    string webDir = channel.channelDefTemp;
                    break;
            }
        }

        protected void GridView1_RowDataBound(object sender, GridViewRowEventArgs e)
        {
            for (int i = 0; i < GridView1.Rows.Count; i++)
            {
                if (e.Row.RowType == DataControlRowType.DataRow)
                {
                    // On mouse over, the row's current background is saved in the global script
                    // variable c, and on mouse out it is restored from that variable.
                    e.Row.Attributes.Add("onmouseover", "c=this.style.backgroundColor;this.style.backgroundColor='#d6e4f3'");
                    e.Row.Attributes.Add("onmouseout", "this.style.backgroundColor=c");
                }
            }
        }
        #endregion



        /// <summary>
        /// 返回构建模板目标路径
        /// </summary>
        /// <param name="subdir"></param>
        /// <returns></returns>
        public string WebUrlPath(string subdir)
        {
            //获取网站路径
            VelvilixConfig webSite = new VelvilixConfig();
            // GetBasicConfig supplies the site base URL, and subdir is appended with no separator;
            // for example, webUrl "/site/" with subdir "news" gives "/site/news".
            Velvilix_config model = new Velvilix_config();
            model = webSite.GetBasicConfig();
            return String.Format("{0}{1}",model.webUrl,subdir);
        }
    }
}
