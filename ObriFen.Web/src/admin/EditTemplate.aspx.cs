/*
 * Lets a signed-in admin load an .htm or .html file under the site root into an FCKeditor, save
 * the edited text back, or reload it to discard edits. Each action re-reads TemplateName from the
 * query string and passes it through IsTemplateFile before touching the file.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Text;
using ObriFen.Common;
using FredCK.FCKeditorV2;
using ObriFen.TemplateAction;
namespace ObriFen.Web.admin
{
    public partial class EditTemplate1 : System.Web.UI.Page
    {
        /// <summary>
        /// Reads and writes both use gb2312, so text is saved in the same encoding it was read
        /// with.
        /// </summary>
        Encoding encoding = Encoding.GetEncoding("gb2312");
        protected void Page_Load(object sender, EventArgs e)
        {
            if (!IsPostBack)
            {
                if (Session["admin"] == null)
                {
                    ObriFen.Common.alert.RedirectUrl("Default.aspx");
                }
                if (!string.IsNullOrEmpty(Request.QueryString["TemplateName"]))
                {
                    string TemplateName = Server.UrlDecode(Request.QueryString["TemplateName"]);
                    // A rejected name leaves the editor empty.
                    if (!IsTemplateFile(TemplateName)) return;
                    FCKeditor1.Value = FileAccessHelper.ReadTextFile(Server.MapPath("~/" + TemplateName), encoding);
                }
            }
        }


        protected void SaveTemplate_Click1(object sender, EventArgs e)
        {
            //获取传递过来的模板名
            string TemplateName = Server.UrlDecode(Request.QueryString["TemplateName"]);
            if (!IsTemplateFile(TemplateName)) return;
            //保存后台编辑的内容到文件
            string SaveFileName = Server.MapPath("~/" + TemplateName);
            FileAccessHelper.WriteTextFile(string.Format("{0}", SaveFileName), FCKeditor1.Value, false, false, encoding);
        }

        /// <summary>
        /// Rejects empty names and any name containing "..", then accepts only .htm or .html in any
        /// letter case. For example, "tpl/Index.HTML" passes and "web.config" fails.
        /// </summary>
        private static bool IsTemplateFile(string name)
        {
            if (string.IsNullOrEmpty(name) || name.Contains("..")) return false;
            string ext = System.IO.Path.GetExtension(name).ToLowerInvariant();
            return ext == ".htm" || ext == ".html";
        }

        /// <summary>
        /// Reloads the file from disk, replacing whatever is in the editor without saving it.
        /// </summary>
        protected void RestoreTemplate_Click(object sender, EventArgs e)
        {
            string TemplateName = Server.UrlDecode(Request.QueryString["TemplateName"]);
            if (!IsTemplateFile(TemplateName)) return;
            FCKeditor1.Value = FileAccessHelper.ReadTextFile(Server.MapPath("~/" + TemplateName), encoding);
        }
    }
}
