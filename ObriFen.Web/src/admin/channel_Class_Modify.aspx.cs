/*
 * Admin page for editing one channel class. Page_Load checks for an admin session, takes Class_ID
 * from the request and, on the first load, fills the form through BindClass. BindClass loads the
 * class through VelvilixChannelClass and looks up its channel's name with a parameterised query.
 * It also builds the channel navigation bar and shows either a top-level label or the parent
 * class's name. modiBtn_Click cleans the edited name and description, saves them with
 * UpdateChannelClassDetail and rebinds the form from the stored values.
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
namespace ObriFen.Web.admin
{
    public partial class Channel_Class_Modify : System.Web.UI.Page
    {
        /// <summary>
        /// Set by BindClass to the navigation built from the class's channel id.
        /// </summary>
        public string channelBar = "";
        public string ClassID = "";

        protected void Page_Load(object sender, EventArgs e)
        {
            if (Session["admin"] == null)
            {
                ObriFen.Common.alert.RedirectUrl("Default.aspx");
            }
            // When Class_ID is missing, only an alert is shown and ClassID stays empty, so
            // BindClass is still called with an empty string.
            if (Request["Class_ID"] != null)
            {
                ClassID = Request["Class_ID"].ToString();
            }
            else
            {
                ObriFen.Common.alert.show("对不起！参数传递错误！");
            }
            if (!this.Page.IsPostBack)
            {
                BindClass(ClassID);//绑定栏目信息
                // The onblur handler strips all whitespace from the name in the browser before it
                // is posted.
                Class_Name.Attributes.Add("onblur", "this.value=this.value.replace(/\\s/g,'');");
            }

        }
        public void BindClass(string Class_ID)
        {
            ObriFen.BLL.VelvilixChannelClass ClassBll = new ObriFen.BLL.VelvilixChannelClass();
            ObriFen.Model.TBClass Class = ClassBll.GetSingleClassInfo(Class_ID);
            ObriFen.BLL.VelvilixChannel channelBll = new ObriFen.BLL.VelvilixChannel();

            string sqlStr = "Select YX_Name from YX_InforChannel where YX_ID=@channelId";
            SqlParameter[] channelParams = { new SqlParameter("@channelId", Class.Channel_ID) };

            // ToString is called on the scalar directly, so the class's channel id must match a
            // YX_InforChannel row.
            string channelName = DBUtility.SqlHelper.ExecuteScalar(DBUtility.SqlHelper.ConnectionStringLocalTransactionHr, System.Data.CommandType.Text, sqlStr, channelParams).ToString();

            Class_Channel.Text = channelName;
            channelBar = channelBll.ChannelNavigation(Class.Channel_ID.ToString());
            // A Parent_ID of 0 marks a top-level class; otherwise the parent class is loaded by id
            // only to show its name.
            if (Class.Parent_ID.ToString() == "0")
            {
                Class_Kind.Text = "顶级栏目";
            }
            else
            {
                Class_Kind.Text = ClassBll.GetSingleClassInfo(Class.Parent_ID.ToString()).Class_Name.ToString();
            }

            Class_Name.Text = Class.Class_Name.ToString();
            Class_Des.Text = Class.Class_Des.ToString();
            Parent_ID.Text = Class.Parent_ID.ToString();
            Class_Id.Text = Class.Class_ID.ToString();
            // The depth is placed inside HTML markup within the label text.
            Class_Depth.Text = "该类别属于第:<b><font color='red'>" + Class.Class_Depth.ToString() + "</font></b>级类别";
        }

        //点击修改栏目
        protected void modiBtn_Click(object sender, EventArgs e)
        {
            string txtClass_Name = WebUtility.InputText(Class_Name.Text.ToString(), Class_Name.Text.ToString().Length);
            // The description is cleaned with InputText at its full length and then passed with
            // 800 to GetLengthAll. The name and ids get only InputText at their own length.
            string txtClass_Des = WebUtility.GetLengthAll(WebUtility.InputText(Class_Des.Text.ToString(), Class_Des.Text.ToString().Length), 800);
            string txtFrontClass_ID = WebUtility.InputText(Parent_ID.Text.ToString(), Parent_ID.Text.ToString().Length);
            string txtClass_ID = WebUtility.InputText(Class_Id.Text.ToString(), Class_Id.Text.ToString().Length);

            // Name, parent id and class id must be non-empty after cleaning. Only the class id,
            // name and description reach the update; the parent id is checked but not saved.
            if (txtClass_Name != "" && txtFrontClass_ID != "" && txtClass_ID != "")
            {
                ObriFen.BLL.VelvilixChannelClass ClassBLL = new ObriFen.BLL.VelvilixChannelClass();
                // A return value of 0 is treated as success; any other value shows the failure
                // alert.
                if (ClassBLL.UpdateChannelClassDetail(txtClass_ID, txtClass_Name, txtClass_Des) == 0)
                {
                    ObriFen.Common.alert.showOnly("修改成功!");
                }
                else
                {
                    ObriFen.Common.alert.showOnly("修改失败!");
                }

            }
            // Rebinding runs whether or not the save ran, so the form shows the values now stored
            // rather than what was typed.
            BindClass(ClassID);//绑定栏目信息
        }
    }
}
