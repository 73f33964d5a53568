/*
 * Admin page that saves a new CSS style for a chosen template scheme. The text is written to a
 * .css file under ~/skins/Css/, and a matching row with Css_IsDefault 0 is inserted into YX_Css.
 * The template drop-down is filled on first load; when it is empty, the list and add button are
 * hidden and links to Mo_Add.aspx are shown instead. The file is written before the row is
 * inserted, so a failing insert leaves the file on disk and shows the failure message.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.IO;
using System.Text;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using ObriFen.Common;
using ObriFen.DBUtility;
using ObriFen.TemplateAction;
using ObriFen.Web;

namespace ValroRex.Web.admin.Templates
{
    public partial class Mo_Style_Add : System.Web.UI.Page
    {
        protected void Page_Load(object sender, EventArgs e)
        {
            if (!IsPostBack)
            {
                WebUtility.WebControlOnblur(cssName);
                BindData();
            }
        }
        public void BindData()
        {
            Tp_List_Bind();
            if (!(TP_List.Items.Count > 0))
            {
                TP_List.Visible = false;
                msgkind.Text ="请[<a href='Mo_Add.aspx' style='color:red'>添加模板方案</a>]";
                addBtn.Visible = false;
                msgbtn.Text = "温馨提示：当前暂无任何模板方案！请先[<a href='Mo_Add.aspx' style='color:red'>添加模板方案</a>]";
            }
        }
        public void Tp_List_Bind()
        {
            TP_List.DataSource = TemplateDo.GetTemplateList();
            TP_List.DataTextField = "TP_Name";
            TP_List.DataValueField = "TP_ID";
            TP_List.DataBind();
        }


        protected void addBtn_Click(object sender, EventArgs e)
        {
            // Nothing happens, and no message is shown, unless the name, file name and content are
            // all filled in and a template is selected.
            if (!string.IsNullOrEmpty(cssName.Text) && !string.IsNullOrEmpty(cssFileName.Text) && !string.IsNullOrEmpty(cssContent.Text))
            {
                if (!(TP_List.SelectedIndex == -1))
                {
                    try
                    {
                        string cssPath = GetCssFilePath(cssFileName.Text);
                        if (cssPath == null)
                        {
                            msg.Text = "<font color='red'>添加css样式失败！[<a href='Mo_Style_Manage.aspx'>管理Css样式</a>]</font>";
                            return;
                        }
                        fileHelper.WriteTextFile(cssPath, cssContent.Text, false, false, Encoding.Default);
                        string sql = "insert into YX_Css(Css_TP,Css_Name,Css_FileName,Css_IsDefault) values(@CssTP,@CssName,@CssFileName,0)";
                        SqlParameter[] parms = {
                            new SqlParameter("@CssTP", TP_List.SelectedValue),
                            new SqlParameter("@CssName", cssName.Text),
                            new SqlParameter("@CssFileName", cssFileName.Text)
                        };
                        SqlHelper.ExecuteNonQuery(SqlHelper.ConnectionStringLocalTransactionHr, CommandType.Text, sql, parms);
                        msg.Text = "<font color='red'>添加css样式成功！[<a href='Mo_Style_Manage.aspx'>管理Css样式</a>]</font>";
                    }
                    catch
                    {
                        msg.Text = "<font color='red'>添加css样式失败！[<a href='Mo_Style_Manage.aspx'>管理Css样式</a>]</font>";
                    }
                }
            }
        }

        private string GetCssFilePath(string fileName)
        {
            // The trailing separator makes the prefix test below match only whole folder names, so
            // a sibling folder such as skins\Css2 does not pass.
            string baseDir = Path.GetFullPath(Server.MapPath("~/skins/Css/")).TrimEnd(Path.DirectorySeparatorChar, Path.AltDirectorySeparatorChar) + Path.DirectorySeparatorChar;
            string fullPath = Path.GetFullPath(Path.Combine(baseDir, fileName + ".css"));
            // For example, "blue" resolves to ...\skins\Css\blue.css and is accepted, while
            // "..\blue" resolves to ...\skins\blue.css, fails this test and yields null. The
            // comparison ignores case.
            if (!fullPath.StartsWith(baseDir, StringComparison.OrdinalIgnoreCase))
            {
                return null;
            }
            return fullPath;
        }
    }
}
