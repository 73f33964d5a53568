/*
 * Admin form that adds a user-defined template label, stored under the wrapped name "{@YX_" +
 * entered name + "}", so Footer becomes {@YX_Footer}. The kind drop-down is bound on first load.
 * When it holds no kinds, msgDiv is shown and addBtn_Click does nothing. A name that CusLabelDo
 * reports as taken blocks the insert and shows a message.
 */
using System;
using System.Data.SqlClient;
using System.Web;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using ObriFen.Common;
using ObriFen.DBUtility;
using ObriFen.TemplateAction;
using ObriFen.Web;

namespace ObriFen.Web.admin.Templates
{
    public partial class Mo_CustomLabel_Add : AdminValidatePages
    {
        protected void Page_Load(object sender, EventArgs e)
        {
            // Runs on every request, postbacks included.
            WebUtility.WebControlOnblur(CusLabelName);
            if (!IsPostBack)
            {
                DataBindLabelKind();
            }
        }
        public void DataBindLabelKind()
        {
            try
            {
                CusLabelKind.DataSource = CusLabelDo.GetLabelKindName();
                CusLabelKind.DataTextField = "CusLabelKind_Name";
                CusLabelKind.DataValueField = "CusLabelKind_ID";
                CusLabelKind.DataBind();
            }
            catch { }
            // A failed load is swallowed, which leaves the list empty so the message div is shown.
            if (!(CusLabelKind.Items.Count > 0))
            {
                msgDiv.Visible = true;
            }
            else
            {
                msgDiv.Visible = false;
            }
        }


        protected void addBtn_Click(object sender, EventArgs e)
        {
            if (CusLabelKind.Items.Count > 0)
            {
                if (!string.IsNullOrEmpty(CusLabelName.Text) && !string.IsNullOrEmpty(CusLabelContent.Text))
                {
                    // A result of 1 means the wrapped name already exists; "0" is passed here
                    // where the edit page passes the label's own ID.
                    if (!(CusLabelDo.CheckLabelNameSame("0", "{@YX_" + CusLabelName.Text + "}") == 1))
                    {
                        // An exception in this block is swallowed and leaves msg unchanged.
                        try
                        {
                            int Flag = CusLabelDo.AddCusLabel("{@YX_" + CusLabelName.Text + "}", CusLabelKind.SelectedValue, CusLabelDes.Text, CusLabelContent.Text);
                            // Any value above -1 counts as success.
                            if (Flag > -1)
                            {
                                CusLabelDes.Text = "";
                                CusLabelContent.Text = "";
                                msg.Text = "<font color='red'>操作提示：添加</font><font color='blue'>{@YX_" + CusLabelName.Text + "}</font><font color='red'>用户自定义标签成功！</font>";
                                // The name is cleared only after the message is built, because the
                                // message still needs it to show the added label.
                                CusLabelName.Text = "";
                            }
                            else {
                                msg.Text = "<font color='red'>操作提示：添加</font><font color='blue'>{@YX_" + CusLabelName.Text + "}</font><font color='red'>用户自定义标签失败！</font>";
                            }
                        }
                        catch { }
                    }
                    else
                    {
                        msg.Text = "<font color='red'>温馨提示：对不起！你所添加的</font><font color='blue'>{@YX_" + CusLabelName.Text + "}</font><font color='red'>用户自定义标签名称已经存在，请另换一个！</font>";
                    }
                }
            }
        }
    }
}
