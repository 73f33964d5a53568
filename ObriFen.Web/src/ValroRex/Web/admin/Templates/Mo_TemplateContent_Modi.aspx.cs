/*
 * Edits one YX_Templates row, chosen by the Mo_ID request value. On the first request the
 * template-type list is bound before the row is read, and the columns are then copied into the
 * form by position. Saving calls TemplateDo.UpdateTemplate, which takes channel and type from the
 * request, not from the hidden fields that BindData fills. When Mo_ID is missing, both buttons are
 * hidden and a not-found message appears instead.
 */
namespace ValroRex.Web.admin.Templates
{
    using System;
    using System.Data;
    using System.Data.SqlClient;
    using System.Web;
    using System.Web.UI;
    using System.Web.UI.HtmlControls;
    using System.Web.UI.WebControls;
    using ObriFen.Common;
    using ObriFen.DBUtility;
    using ObriFen.TemplateAction;
    using ObriFen.Web;
    using ObriFen.Web.admin;

    public class Mo_TemplateContent_Modi : AdminValidatePages
    {
        protected HtmlForm form1;
        protected Label msg;
        protected Label msgbtn;
        protected Label msgkind;
        protected Button ModiBtn;
        protected TextBox MO_Name;
        protected CheckBox isDefault;
        protected HtmlInputHidden channelBak;
        protected HtmlInputHidden typeBak;
        protected DropDownList TP_List;
        protected TextBox templateContent;
        protected Button viewBtn;

        public void BindData(string _id)
        {
            // Binding first means SelectedValue is matched against loaded items; a stored type
            // that is not in the list throws, the empty catch swallows it, and the fields after it
            // stay blank.
            this.Tp_List_Bind();
            try
            {
                string cmdText = "select * from YX_Templates where Mo_ID=@id";
                SqlDataReader reader = SqlHelper.ExecuteReader(SqlHelper.ConnectionStringLocalTransactionHr, CommandType.Text, cmdText, new SqlParameter[] { new SqlParameter("@id", _id) });
                // Columns are read by ordinal: 1 is the name, 2 the template type, 3 the channel,
                // 4 the type, 5 the content, and 6 the default flag, stored as "1" for true. With
                // several matching rows the last one wins; with none, the form stays empty.
                while (reader.Read())
                {
                    this.MO_Name.Text = reader[1].ToString();
                    this.TP_List.SelectedValue = reader[2].ToString();
                    this.channelBak.Value = reader[3].ToString();
                    this.typeBak.Value = reader[4].ToString();
                    this.templateContent.Text = reader[5].ToString();
                    this.isDefault.Checked = reader[6].ToString() == "1";
                }
                reader.Close();
            }
            catch
            {
            }
        }

        protected void ModiBtn_Click(object sender, EventArgs e)
        {
            // Needs Mo_ID, a selected template type, and channel and type in the request; if any
            // is missing, the click does nothing and shows no message.
            if (!string.IsNullOrEmpty(base.Request["Mo_ID"]) && ((this.TP_List.SelectedIndex != -1) && (!string.IsNullOrEmpty(base.Request["channel"]) && !string.IsNullOrEmpty(base.Request["type"]))))
            {
                // Also needs a name and template content; the channel and type checks repeat those
                // of the outer condition.
                if ((!string.IsNullOrEmpty(this.MO_Name.Text) && !string.IsNullOrEmpty(this.TP_List.SelectedValue)) && ((!string.IsNullOrEmpty(base.Request["channel"]) && !string.IsNullOrEmpty(base.Request["type"])) && !string.IsNullOrEmpty(this.templateContent.Text)))
                {
                    try
                    {
                        // Any result above -1 counts as success; the default flag is sent as "1"
                        // or "0", the same encoding BindData reads back from column 6.
                        if (TemplateDo.UpdateTemplate(base.Request["Mo_ID"], this.MO_Name.Text, this.TP_List.SelectedValue, base.Request["channel"], base.Request["type"], this.templateContent.Text, this.isDefault.Checked ? "1" : "0") > -1)
                        {
                            this.msg.Text = "<font color='red'>温馨提示：修改模板<font color='blue'>" + this.MO_Name.Text + "</font>成功！</font>";
                        }
                    }
                    catch
                    {
                    }
                }
            }
        }

        protected void Page_Load(object sender, EventArgs e)
        {
            if (!base.IsPostBack)
            {
                if (!string.IsNullOrEmpty(base.Request["Mo_ID"]))
                {
                    this.BindData(base.Request["Mo_ID"]);
                }
                else
                {
                    // The same not-found text goes to both msg and msgbtn, with a link back to the
                    // previous page.
                    this.msg.Text = "<font color='red'>温馨提示：对不起！模板信息已经不存在！</font><a href=# onclick='history.back(-1);'>返回</a>";
                    this.ModiBtn.Visible = false;
                    this.viewBtn.Visible = false;
                    this.msgbtn.Text = "<font color='red'>温馨提示：对不起！模板信息已经不存在！</font><a href=# onclick='history.back(-1);'>返回</a>";
                }
                // Runs on every first request, whether or not Mo_ID was given.
                WebUtility.WebControlOnblur(this.MO_Name);
            }
        }

        public void Tp_List_Bind()
        {
            // Items show TP_Name and hold TP_ID as their value, which is what BindData matches
            // against column 2.
            this.TP_List.DataSource = TemplateDo.GetTemplateList();
            this.TP_List.DataTextField = "TP_Name";
            this.TP_List.DataValueField = "TP_ID";
            this.TP_List.DataBind();
        }

        protected void viewBtn_Click(object sender, EventArgs e)
        {
        }
    }
}
