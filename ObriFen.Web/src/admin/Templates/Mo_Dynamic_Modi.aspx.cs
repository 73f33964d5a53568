/*
 * Admin editor for a dynamic page template identified by dyID. The first load fills name, content
 * and intro from TemplateAction.TemplateDo.GetDynamicPage, and ModiBtn_Click sends them back
 * through UpdateDynamicPage, reporting the outcome in msg.
 */
using System;
using System.Data;
using System.Web;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;

namespace ObriFen.Web.admin.Templates
{
    public partial class Mo_Dynamic_Modi : AdminValidatePages
    {
        protected void Page_Load(object sender, EventArgs e)
        {
            if (!IsPostBack)
            {
                // Without dyID the form stays blank.
                if (!string.IsNullOrEmpty(Request["dyID"]))
                {
                    DataBind(Request["dyID"]);
                }
            }
        }
        //数据绑定
        public void DataBind(string _id)
        {
            if (!string.IsNullOrEmpty(_id))
            {
                DataSet ds = new DataSet();
                try
                {
                    ds = TemplateAction.TemplateDo.GetDynamicPage("*", _id);
                    // Only the first returned row is used; an empty table leaves the boxes
                    // unchanged.
                    if (ds.Tables[0].Rows.Count > 0)
                    {
                        DataRow dr = ds.Tables[0].Rows[0];
                        DynamicPageName.Text = dr["DynamicPage_Name"].ToString();//动态页名称
                        TemplateContent.Text = dr["DynamicPage_Content"].ToString();//模版内容
                        DynamicPageText.Text = dr["DynamicPage_Text"].ToString();//简介
                    }
                }
                catch { }
            }
        }
        //提交修改
        protected void ModiBtn_Click(object sender, EventArgs e)
        {
            // Exceptions from the update are swallowed, so a failed click can show no message at
            // all.
            try
            {
                // Name, content and dyID are required; the intro may be empty.
                if (!string.IsNullOrEmpty(DynamicPageName.Text) && !string.IsNullOrEmpty(TemplateContent.Text) && !string.IsNullOrEmpty(Request["dyID"]))
                {
                    int OK = TemplateAction.TemplateDo.UpdateDynamicPage(Request["dyID"], DynamicPageName.Text, DynamicPageText.Text, TemplateContent.Text);
                    // Any result above -1, including 0, is reported as success.
                    if (OK > -1)
                    {
                        msg.Text = "<font color='red'>修改成功！</font>";
                    }
                    else { msg.Text = "<font color='red'>修改失败！</font>"; }
                }
            }
            catch { }
        }
    }
}
