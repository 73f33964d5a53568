/*
 * Manages the folders and uploaded label files under ../Template/UserLabel. The dirPath query
 * value selects a subfolder, which TemplateCategory.TraversingCategorys resolves to a disk path;
 * without it, the root mapped through Server.MapPath is used. Page_Load lists that folder in
 * GridView1 and builds an up-link in InitPath. The buttons create a folder or save an upload into
 * the same folder and then rebind, and row deletion removes the named entry. Every upload passes
 * IsAllowedLabelFileName before it is saved.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using System.IO;
using ObriFen.Common;

namespace ObriFen.Web.controls
{
    public partial class LabelManager : System.Web.UI.UserControl
    {
        /// <summary>
        /// HTML for the up-folder link. Page_Load writes it, and it stays empty at the root.
        /// </summary>
        public string InitPath = "";
        protected void Page_Load(object sender, EventArgs e)
        {
            if (!this.Page.IsPostBack)
            {
                if (string.IsNullOrEmpty(Request.QueryString["dirPath"]))
                {
                    Bind();
                }
                else
                {
                    string path = TemplateCategory.TraversingCategorys(Request.QueryString["dirPath"]);
                    BindOther(path);
                }
                if (!string.IsNullOrEmpty(Request.QueryString["dirPath"]))
                {

                    DirectoryInfo di = new DirectoryInfo(TemplateCategory.TraversingCategorys(Request.QueryString["dirPath"]));
                    // At the first level below the root the link goes to the root page with no
                    // dirPath, and deeper folders link to their parent. The parent is compared by
                    // its string form.
                    if (di.Parent.ToString() != "../Template/UserLabel")
                    {

                        InitPath = "<a href='labelManager.aspx?dirPath=" + di.Parent.ToString() + "'><img src='image/folder.up.gif' border='0'></a>";
                    }
                    else
                    {
                        InitPath = "<a href='labelManager.aspx'><img src='image/folder.up.gif' border='0'></a>";
                    }
                }
            }

        }

        /// <summary>
        /// 为什么要这样写,因为点击链接或者按钮时不会触发GridView自己的事件
        /// 所以必须要单独添加点击事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected void GridView1_RowCreated(object sender, GridViewRowEventArgs e)
        {
            if (e.Row.RowType == DataControlRowType.DataRow)
            {
                // Only data rows get the handler; header and footer rows are skipped.
                e.Row.Cells[0].Attributes.Add("onclick", "AttempToGetValue();");
            }
        }



        #region 绑定数据
        protected void Bind()
        {
            this.GridView1.DataSource = TemplateCategory.
                GetCategorysAndFile(Server.MapPath("../Template/UserLabel"));
            this.GridView1.DataBind();
        }


        protected void BindOther(string path)
        {
            this.GridView1.DataSource = TemplateCategory.
                GetCategorysAndFile(path);
            this.GridView1.DataBind();
        }
        #endregion

        #region 新建目录
        protected void Button1_Click(object sender, EventArgs e)
        {
            if (string.IsNullOrEmpty(Request.QueryString["dirPath"]))
            {
                try
                {
                    // The new folder name is appended after a backslash. A false return from
                    // CreateCategory shows a failure alert, and an exception shows its full text.
                    if (TemplateCategory.CreateCategory(
                        Server.MapPath("../Template/UserLabel") + "\\" + this.newFloderName.Text))
                    {
                        Bind();
                    }
                    else
                    {
                        alert.show("创建文件夹失败");
                    }
                }
                catch (Exception ex)
                {
                    alert.show(ex.ToString());
                }
            }
            else
            {
                try
                {
                    string path = TemplateCategory.TraversingCategorys(Request.QueryString["dirPath"]);
                    if (TemplateCategory.CreateCategory(path + "\\" + this.newFloderName.Text))
                    {
                        BindOther(path);
                    }
                    else
                    {
                        alert.show("创建文件夹失败");
                    }
                }
                catch (Exception ex)
                {
                    alert.show(ex.ToString());
                }
            }



        }
        #endregion

        #region 创建模板标签
        protected void Button2_Click(object sender, EventArgs e)
        {
            if (string.IsNullOrEmpty(Request.QueryString["dirPath"]))
            {
                try
                {
                    // FileName is empty when no file was chosen, and the click then does nothing.
                    if (!string.IsNullOrEmpty(this.FileUpload1.FileName))
                    {
                        //切取文件名与
                        //文件存放路径
                        string filename = this.FileUpload1.PostedFile.FileName.
                            Substring(FileUpload1.PostedFile.FileName.LastIndexOf('\\') + 1);
                        if (!IsAllowedLabelFileName(filename))
                        {
                            alert.show("对不起，不允许上传该类型的文件！");
                            return;
                        }
                        string filepath = Server.MapPath("../Template/UserLabel") + "\\" + filename;
                        this.FileUpload1.SaveAs(filepath);
                        Bind();
                    }

                }
                catch
                {
                    alert.show("对不起，自定义标签上传失败，请重试！");
                }
            }
            else
            {
                try
                {
                    if (!string.IsNullOrEmpty(this.FileUpload1.FileName))
                    {
                        string category = Request.QueryString["dirPath"];
                        //切取文件名与
                        //文件存放路径
                        string filename = this.FileUpload1.PostedFile.FileName.
                            Substring(FileUpload1.PostedFile.FileName.LastIndexOf('\\') + 1);
                        if (!IsAllowedLabelFileName(filename))
                        {
                            alert.show("对不起，不允许上传该类型的文件！");
                            return;
                        }
                        string path =
                            TemplateCategory.TraversingCategorys(category);
                        string filepath = path + "\\";

                        this.FileUpload1.SaveAs(filepath + filename);
                        BindOther(path);
                    }

                }
                catch
                {
                    alert.show("对不起，自定义标签上传失败，请重试！");
                }
            }
        }
        #endregion

        #region 删除文件或文件夹
        protected void GridView1_RowDeleting(object sender, GridViewDeleteEventArgs e)
        {
            try
            {
                // Only the part of the key after the last '>' is used, so "x>t.htm" gives "t.htm".
                // Text without '>' is kept whole because LastIndexOf returns -1.
                string path = (string)this.GridView1.DataKeys[e.RowIndex].Value;
                path = path.Substring(path.LastIndexOf('>') + 1);
                if (string.IsNullOrEmpty(Request.QueryString["dirPath"]))
                {
                    if (TemplateCategory.Delete(Server.MapPath("../Template/UserLabel\\" + path)))
                    {
                        Bind();
                        // After a successful delete the user goes back to the root listing,
                        // whatever folder was open.
                        alert.showAndGo("恭喜你，删除成功！", "labelManager.aspx");
                    }
                  
                }
                else
                {
                    string src = TemplateCategory.TraversingCategorys(Request.QueryString["dirPath"]);
                    string flag =TemplateCategory.TraversingCategorys(cutString(this.GridView1.DataKeys[e.RowIndex].Value.ToString()));
                    // The entry is resolved as the current folder path plus a backslash and the
                    // cut key.
                    flag = src + "\\" + cutString(this.GridView1.DataKeys[e.RowIndex].Value.ToString());
                    if (TemplateCategory.Delete(flag))
                    {
                        BindOther(src);
                        alert.showAndGo("恭喜你，删除成功！", "labelManager.aspx");
                    }
                }

            }
            catch (Exception ex)
            {
                alert.show(ex.ToString());
            }
        }
        #endregion

        public string cutString(string value)
        {
            // This is the same cut used in deletion: "x>t.htm" gives "t.htm".
            return value.Substring(value.LastIndexOf('>') + 1);
        }

        /// <summary>
        /// Extensions an upload may not have, in lower case with the dot. They are compared against
        /// the lowered extension in IsAllowedLabelFileName.
        /// </summary>
        private static readonly string[] BlockedExtensions = {
            ".aspx", ".asp", ".ascx", ".ashx", ".asmx", ".asa", ".asax", ".axd", ".cer", ".cdx",
            ".config", ".cs", ".vb", ".master", ".svc", ".soap", ".rem", ".shtml", ".shtm", ".stm",
            ".php", ".jsp", ".exe", ".dll", ".bat", ".cmd", ".cshtml", ".vbhtml", ".resx", ".browser",
            ".skin", ".sitemap", ".compiled", ".licx", ".xamlx", ".xoml", ".rules", ".idc", ".htr",
            ".printer", ".pl", ".cgi" };

        private static bool IsAllowedLabelFileName(string filename)
        {
            // Empty names are rejected, as are names containing ';', ':', '/' or '\\', so an
            // accepted name holds no path separator or colon.
            if (string.IsNullOrEmpty(filename) || filename.IndexOfAny(new char[] { ';', ':', '/', '\\' }) >= 0)
                return false;
            // Trailing dots and spaces are trimmed before the extension is taken, so "a.ASPX. "
            // gives ".aspx" and is refused. A name with no extension gives "" and is allowed.
            string ext = Path.GetExtension(filename.TrimEnd('.', ' ')).ToLowerInvariant();
            return Array.IndexOf(BlockedExtensions, ext) < 0;
        }
    }
}
