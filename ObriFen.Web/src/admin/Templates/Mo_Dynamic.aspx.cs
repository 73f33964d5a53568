/*
 * Adds a dynamic page from a name, a text and template content through TemplateDo.AddDynamicPage,
 * then alerts and moves on to Mo_Dynamic_Manage.aspx; the AdminValidatePages base checks admin
 * access first.
 */
namespace ObriFen.Web.admin.Templates
{
    using Common;
    using System;
    using System.Web;
    using System.Web.SessionState;
    using System.Web.UI;
    using System.Web.UI.HtmlControls;
    using System.Web.UI.WebControls;
    using ObriFen.Common;
    using ObriFen.TemplateAction;
    using ObriFen.Web;
    using ObriFen.Web.admin;

    public class Mo_Dynamic : AdminValidatePages
    {
        protected Button addBtn;
        protected HtmlForm form1;
        protected TextBox TemplateContent;
        protected TextBox DynamicPageName;
        protected TextBox DynamicPageText;

        protected void addBtn_Click(object sender, EventArgs e)
        {
            // Name and content are required, and the text may be empty; a missing required field,
            // a result below 0 or an exception all end the click without any feedback.
            if (!string.IsNullOrEmpty(this.DynamicPageName.Text) && !string.IsNullOrEmpty(this.TemplateContent.Text))
            {
                try
                {
                    if (TemplateDo.AddDynamicPage(this.DynamicPageName.Text, this.DynamicPageText.Text, this.TemplateContent.Text) > -1)
                    {
                        alert.showAndGo("恭喜你！添加动态页面成功！", "Mo_Dynamic_Manage.aspx");
                    }
                }
                catch
                {
                }
            }
        }

        protected void Page_Load(object sender, EventArgs e)
        {
        }
    }
}
