/*
 * Admin form that edits one user-defined label, chosen by LabelID from the request. On first load
 * it binds the kind list, then fills the fields from the stored row, showing the bare name without
 * its {@YX_ wrapper; without a LabelID, msgDiv is shown instead. Saving wraps the name again,
 * checks it against existing labels and updates the row, reporting the result in msg. The view
 * button hands the current request to another page.
 */
using System;
using System.Data;
using System.Web;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using ObriFen.TemplateAction;
using ObriFen.Web;

namespace ObriFen.Web.admin.Templates
{
    public partial class Mo_ModiCusLabel : AdminValidatePages
    {
        /// <summary>
        /// Set only on a first load that has a LabelID; it stays "" on postbacks.
        /// </summary>
        public string LabelId = "";
        /// <summary>
        /// Holds the stored, wrapped name, unlike the bare name shown in CusLabelName.
        /// </summary>
        public string LabelName = "";
        protected void Page_Load(object sender, EventArgs e)
        {
            WebUtility.WebControlOnblur(CusLabelName);
            if (!IsPostBack)
            {
                if (!string.IsNullOrEmpty(Request["LabelID"]))
                {
                    msgDiv.Visible = false;
                    LabelId = Request["LabelID"];
                    DataBind(Request["LabelID"]);
                }
                else
                {
                    msgDiv.Visible = true;
                }
            }
        }
        public void DataBind(string _id)
        {
            if (!string.IsNullOrEmpty(_id))
            {
                // Kinds are bound before the row is read, because setting SelectedValue needs the
                // matching item to exist.
                DataBindLabelKind();
                DataSet ds = new DataSet();
                try
                {
                    ds = CusLabelDo.GetCusLabel(_id);
                    if (ds.Tables[0].Rows.Count > 0)
                    {
                        DataRow dr = ds.Tables[0].Rows[0];
                        try
                        {
                            // For example, {@YX_Footer} becomes Footer; every "}" in the name is
                            // removed, not only the last one.
                            CusLabelName.Text = dr["CusLabel_Name"].ToString().Replace("{@YX_", "").Replace("}", "");
                            LabelName = dr["CusLabel_Name"].ToString();
                        }
                        catch { }
                        CusLabelDes.Text = dr["CusLabel_Des"].ToString();
                        // If the stored kind is not in the list, this line throws to the outer
                        // catch and the content field below stays empty.
                        CusLabelKind.SelectedValue = dr["CusLabel_Kind"].ToString();
                       
                        CusLabelContent.Text = dr["CusLabel_Content"].ToString();
                    }
                }
                catch
                { }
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
            if (!(CusLabelKind.Items.Count > 0))
            {
                msgDiv.Visible = true;
            }
            else
            {
                msgDiv.Visible = false;
            }
        }
        protected void modiBtn_Click(object sender, EventArgs e)
        {
            // Any exception is swallowed and leaves msg unchanged.
            try
            {
                // LabelID is read from the request again on the postback, so it must still be in
                // the URL or the posted form.
                if (!string.IsNullOrEmpty(Request["LabelID"]))
                {
                    if (CusLabelKind.Items.Count > 0)
                    {
                        if (!string.IsNullOrEmpty(CusLabelName.Text) && !string.IsNullOrEmpty(CusLabelContent.Text))
                        {
                            // The label's own ID is passed along with the wrapped name; a result
                            // of 1 blocks the update and shows a message.
                            if (!(CusLabelDo.CheckLabelNameSame(Request["LabelID"], "{@YX_" + CusLabelName.Text + "}") == 1))
                            {
                                int Flag = CusLabelDo.UpdateCusLabel(Request["LabelID"], "{@YX_" + CusLabelName.Text + "}", CusLabelKind.SelectedValue, CusLabelDes.Text, CusLabelContent.Text);
                                if (Flag > -1)
                                {
                                    msg.Text = "<font color='red'>操作提示：修改</font><font color='blue'>{@YX_" + CusLabelName.Text + "}</font><font color='red'>用户自定义标签成功！</font>";
                                }
                                else
                                {
                                    msg.Text = "<font color='red'>操作提示：修改</font><font color='blue'>{@YX_" + CusLabelName.Text + "}</font><font color='red'>用户自定义标签失败！</font>";
                                }
                            }
                            else
                            {
                                msg.Text = "<font color='red'>温馨提示：对不起！你所修改的</font><font color='blue'>{@YX_" + CusLabelName.Text + "}</font><font color='red'>用户自定义标签名称已经存在，请另换一个！</font>";
                            }
                        }
                    }
                }
            }
            catch { }
        }
        protected void viewBtn_Click(object sender, EventArgs e)
        {
            // Server.Transfer runs the target page within the same request, so that page sees this
            // request's posted form values and the browser address does not change.
            Server.Transfer("Mo_ViewModiCusLabel.aspx");
        }
    }
}
