/*
 * Admin page for adding a category under one channel. Page_Load reads the channel id from the
 * request on every hit, postbacks included, so the add handler can use it. On first load,
 * BindAddInfo fills the navigation bar, the channel name and the parent list. ClassAddBtn_Click
 * cleans the name and description, then sends them to AddChannelClass with the chosen parent and
 * the channel id, and redirects to the manage page whatever the result.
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
using ObriFen.BLL;
using ObriFen.DBUtility;
using ObriFen.Common;
namespace ObriFen.Web.admin
{
    public partial class Channel_Class_Add : System.Web.UI.Page
    {
        /// <summary>
        /// Not kept across postbacks: Page_Load sets it again on each request before any click
        /// handler runs, and it stays empty when the request has no channelID.
        /// </summary>
        private string channelID = "";
        public string channelBar = "";
        protected void Page_Load(object sender, EventArgs e)
        {
            if (!string.IsNullOrEmpty(Request["channelID"]))
            {
                channelID = Request["channelID"].ToString();
            }
            else
            {
                alert.show("提供的频道ID有误！");
            }
            if (!this.Page.IsPostBack)
            {
                BindAddInfo(channelID);
                // In the browser, this strips every whitespace character from the class name when
                // the box loses focus, so ' a b ' becomes 'ab'.
                ClassName_Text.Attributes.Add("onblur", "this.value=this.value.replace(/\\s/g,'');");
            }
        }
        public void BindAddInfo(string channelId)
        {
            ObriFen.BLL.VelvilixChannel yxchannel = new ObriFen.BLL.VelvilixChannel();
            this.channelBar = yxchannel.ChannelNavigation(channelId);
            // The channel name comes from a parameterised scalar lookup on YX_InforChannel; an
            // empty channelId is sent as an empty string, and only null becomes DBNull.
            this.ChannelID_Text.Text = SqlHelper.ExecuteScalar(SqlHelper.ConnectionStringLocalTransactionHr, CommandType.Text, "SELECT YX_Name FROM YX_InforChannel where YX_ID=@YX_ID", new SqlParameter("@YX_ID", (object)channelId ?? DBNull.Value)).ToString();
            BindDropDownList(channelId, this.ParentID_List);
        }
        public void BindDropDownList(string channelId, DropDownList dlist)
        {
            SqlDataReader reader = new ObriFen.BLL.VelvilixChannelClass().SelectChannelClass_Reader(channelId);
            BLL.VelvilixChannelClass bll_Class = new ObriFen.BLL.VelvilixChannelClass();
            bll_Class.BindDropDownList_Class(channelId, dlist, reader);
        }

        protected void ClassAddBtn_Click(object sender, EventArgs e)
        {
            ObriFen.BLL.VelvilixChannelClass chclass = new ObriFen.BLL.VelvilixChannelClass();
            // InputText is given the text's own length as its limit; the description is then
            // capped at 800 by GetLengthAll.
            string className = WebUtility.InputText(this.ClassName_Text.Text.ToString(), this.ClassName_Text.Text.ToString().Length);
            string classdes = WebUtility.GetLengthAll(WebUtility.InputText(this.ClassDes_Text.Text.ToString(), this.ClassDes_Text.Text.ToString().Length), 800);
            // SelectedIndex is -1 when the parent list has no selected item, for example when it
            // has no entries at all.
            if (this.ParentID_List.SelectedIndex != -1)
            {
                int n = chclass.AddChannelClass(className, Convert.ToInt32(this.ParentID_List.SelectedValue.ToString()), classdes, Convert.ToInt32(this.channelID));
                // A result of 0 from AddChannelClass counts as failure and any other value as
                // success; both cases redirect to the manage page for the same channel.
                if (n != 0)
                {
                    alert.showAndGo("添加类别成功！", "Channel_Class_Manage.aspx?channelID=" + this.channelID);
                }
                else
                {
                    alert.showAndGo("发生异常！添加类别失败！", "Channel_Class_Manage.aspx?channelID=" + this.channelID);
                }
            }
            else
            {
                alert.show("操作失败！请选择所属的类别！");
            }
        }
    }
}
