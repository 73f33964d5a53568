/*
 * Moves a class to a new parent within one channel. The class and channel IDs are read from the
 * request on every load; the first load fills the list with allowed targets and the navigation
 * bar, and the change button passes the chosen parent to the channel class business layer and
 * returns to the class manager for that channel.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Data.SqlClient; 
using ObriFen.BLL;
using System.Data.Sql;
using ObriFen.DBUtility;
using ObriFen.Model;
using ObriFen.Common;




namespace ObriFen.Web.admin
{
    public partial class Channel_Class_Change :  System.Web.UI.Page
    {
        /// <summary>
        /// Set only from the request in Page_Load and read through ClassID and ChannelID; they stay
        /// empty when either parameter is an empty string.
        /// </summary>
        private string _classID = "";
        private string _channelID = "";
        private string ClassID
        {
            get { return _classID; }
        }
        private string ChannelID
        {
            get { return _channelID; }
        }

        /// <summary>
        /// Navigation markup for the channel, filled by BindChannelClass.
        /// </summary>
        public string channelBar = "";

        protected void Page_Load(object sender, EventArgs e)
        {
            if (Session["admin"] == null)
            {
                alert.RedirectUrl("Default.aspx");
            }

            if(Request["Class_ID"] != "" && Request["channelID"] != "")
            {
                _classID = Request["Class_ID"].ToString();
                _channelID = Request["channelID"].ToString();
            }
            else
            {
                alert.show("发现异常！参数传递错误！");
            }

            if (!Page.IsPostBack)
            {
                BindChannelClass(ClassID, ChannelID, ClassList);
                // The confirm prompt lets the user cancel the postback before the move runs.
                changeBtn.Attributes.Add("onclick", "javascript:return confirm('你确认要执行此操作吗？')");
            }

        }

        public void BindChannelClass(string classId,string channelId,ListBox listbox)
        {
            VelvilixChannel bllchannel = new VelvilixChannel();
            listbox.Items.Clear();
            //取得频道的导航菜单
            this.channelBar = bllchannel.ChannelNavigation(channelId);
            string connStr = SqlHelper.ConnectionStringLocalTransaction;
            CommandType cmdType = CommandType.Text;
            // Pipes around both values make the match whole-segment: ID 3 is found in |1|3| but
            // not in |1|13|, so classes whose path holds this ID as a segment are left out as
            // targets.
            string sqlQuery = "SELECT  Class_ID,Class_Name,Class_Depth FROM Class WHERE Channel_ID=@ChannelID AND CHARINDEX('|'+@ClassID+'|','|'+Class_Path+'|',0)=0  ORDER BY Class_Order ";
            SqlParameter[] parms = {
                new SqlParameter("@ChannelID", channelId),
                new SqlParameter("@ClassID", WebUtility.InputText(classId, classId.Length))
            };
            SqlDataReader dr = SqlHelper.ExecuteReader(connStr, cmdType, sqlQuery, parms);
            // The value "0" offers the top level as a target and is always the first item.
            listbox.Items.Add(new ListItem("→转换成顶级类别", "0"));
            while (dr.Read())
            {
                string show = "";
                string pix = "";
                // Depth 1 gets no prefix and depth 3 gets two prefix characters, indenting each
                // name by its level.
                for (int j = 1; j < Convert.ToInt32(dr["Class_Depth"]); j++)
                {
                    pix += "\uE800";
                }
                show = pix + "→" + dr[1].ToString();
                listbox.Items.Add(new ListItem(show, dr[0].ToString()));
            }
            dr.Close();
        }

        protected void changeBtn_Click(object sender, ImageClickEventArgs e)
        {
            if (ClassList.SelectedIndex == -1)
            {
                alert.show("请选择一个你所要转换至的类别！");
            }
            else
            {
                int abcd = this.Update_Class(this.ClassID, ClassList.SelectedValue.ToString(), this._channelID);
                // Update_Class signals success with 0; any other value is reported as a failure.
                if (abcd == 0)
                {
                    alert.showAndGo("转换成功！", "Channel_Class_Manage.aspx?channelID=" + ChannelID);
                }
                else
                {
                    alert.showAndGo("发生异常！转换失败！", "Channel_Class_Manage.aspx?channelID=" + ChannelID);
                }
            }
        }

        public int Update_Class(string Class_ID, string Parent_ID ,string Channel_ID)
        {
          
            VelvilixChannelClass yc = new VelvilixChannelClass();
            return yc.UpdateChannelClassSimple(Class_ID, Parent_ID, Channel_ID);
        }

        protected void changeResetBtn_Click(object sender, ImageClickEventArgs e)
        {
            alert.GoHref("Channel_Class_Manage.aspx?channelID=" + ChannelID);
        }

    }
}
