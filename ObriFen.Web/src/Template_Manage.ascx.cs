/*
 * Lets a manager browse and change the folders and files under ~/Template through one GridView.
 * The optional dirPath query value picks the folder to show. It is resolved by TraversingCategorys
 * and must pass IsInTemplateFolder, or the root listing is used. Folder creation, upload and
 * delete each work either at the root or in that resolved folder, and then rebind the same
 * listing. IsServerExecutable also screens the names of uploaded files. InitPath carries the HTML
 * for an up-one-level link.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.IO;
using ObriFen.Common;

namespace ObriFen.Web
{
    /// <summary>
    /// 模板管理
    /// </summary>
    public partial class TemplateManage : System.Web.UI.UserControl
    {
        /// <summary>
        /// Holds HTML for the up-one-level link; it is filled only on a first load that has
        /// dirPath, and stays empty otherwise.
        /// </summary>
        public string InitPath = "";
        
        #region Page_Load 页面加载事件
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
                    // The separator is added before the check so the template root itself passes:
                    // "...\Template" would not start with the root string "...\Template\", but
                    // "...\Template\" does.
                    string str = ObriFen.Common.TemplateCategory.TraversingCategorys(Request.QueryString["dirPath"]);
                    if (IsInTemplateFolder(str + "\\"))
                    {
                        BindOther(str);
                    }
                    else
                    {
                        // A folder that resolves outside the template root falls back to the root
                        // listing instead of raising an error.
                        Bind();
                    }
                }

                if (!string.IsNullOrEmpty(HttpContext.Current.Request.QueryString["dirPath"]))
                {
                    DirectoryInfo dirFile = new DirectoryInfo(ObriFen.Common.TemplateCategory.TraversingCategorys(Request.QueryString["dirPath"]));
                    // Compares the parent's string form with "Template" to choose a link back to
                    // the plain root page or a link to the parent folder.
                    if (dirFile.Parent.ToString() != "Template")
                    {
                        InitPath = "<a href='Template_Manage.aspx?dirPath=" + dirFile.Parent.ToString() + "'><img src='image/folder.up.gif' border='0'></a>";
                    }
                    else
                    {
                        InitPath = "<a href='Template_Manage.aspx'><img src='image/folder.up.gif' border='0'></a>";
                    }
                }
            }
        }
        #endregion

        #region GridView1 RowCreated事件
        /// <summary>
        /// GridView1 RowCreated事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected void GridView1_RowCreated(object sender, GridViewRowEventArgs e)
        {
            if (e.Row.RowType == DataControlRowType.DataRow)
            {
                // Only data rows get the click handler, so header and footer cells never call the
                // client-side AttempToGetValue.
                e.Row.Cells[0].Attributes.Add("onclick", "AttempToGetValue();");
            }
        }
        #endregion

        #region Bind 绑定第一层数据
        /// <summary>
        /// Bind 绑定第一层数据
        /// </summary>
        protected void Bind()
        {
            GridView1.DataSource = ObriFen.Common.TemplateCategory.GetCategorysAndFile(Server.MapPath("~/Template"));
            GridView1.DataBind();
        }
        #endregion

        #region BindOther 绑定其余数据
        /// <summary>
        /// BindOther 绑定其余数据
        /// </summary>
        /// <param name="path"></param>
        protected void BindOther(string path)
        {
            GridView1.DataSource = ObriFen.Common.TemplateCategory.GetCategorysAndFile(path);
            GridView1.DataBind();
        }
        #endregion

        #region 创建文件夹
        /// <summary>
        /// 创建文件夹
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected void Button1_Click(object sender, EventArgs e)
        {
            if (string.IsNullOrEmpty(Request.QueryString["dirPath"]))
            {
                try
                {
                    string newPath = Server.MapPath("~/Template") + "\\" + newFloderName.Text;
                    // The && means CreateCategory runs only for a path inside the template root,
                    // so a name like "..\x", which normalizes to a folder beside Template, is
                    // reported as a failure and nothing is created.
                    bool isCreate = IsInTemplateFolder(newPath) && ObriFen.Common.TemplateCategory.CreateCategory(newPath);
                    if (isCreate)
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
                    throw new Exception(ex.Message);
                }
            }
            else
            {
                try
                {
                    string path = ObriFen.Common.TemplateCategory.TraversingCategorys(Request.QueryString["dirPath"]);
                    string newPath = path + "\\" + newFloderName.Text;
                    bool isCreate = IsInTemplateFolder(newPath) && ObriFen.Common.TemplateCategory.CreateCategory(newPath);
                    if (isCreate)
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
                    throw new Exception(ex.Message);
                }
            }
        }
        #endregion

        #region 上传新文件
        /// <summary>
        /// Saves the posted file into the current folder. An empty file name does nothing and shows
        /// no message.
        /// </summary>
        protected void Button2_Click(object sender, EventArgs e)
        {
            if (string.IsNullOrEmpty(Request.QueryString["dirPath"]))
            {
                try
                {
                    if (!string.IsNullOrEmpty(FileUpload1.FileName))
                    {
                        // Path.GetFileName keeps only the last part of the client-sent name, so a
                        // full client path such as "C:\docs\a.htm" becomes "a.htm".
                        string fileName = Path.GetFileName(FileUpload1.PostedFile.FileName);
                        string path = Server.MapPath("/Template")+"\\"+fileName;
                        // At the root only the extension screen applies before saving; a blocked
                        // name gets the failure alert and no file is written.
                        if (!IsServerExecutable(fileName))
                        {
                            FileUpload1.SaveAs(path);
                            Bind();
                        }
                        else
                        {
                            alert.show("上传失败！");
                        }
                    }
                }
                catch (Exception ex)
                {
                    throw new Exception(ex.Message);
                }
            }
            else
            {
                try
                {
                    if (!string.IsNullOrEmpty(FileUpload1.FileName))
                    {
                        string dirpath = Request.QueryString["dirPath"];
                        string fileName = Path.GetFileName(FileUpload1.PostedFile.FileName);
                        string path = ObriFen.Common.TemplateCategory.TraversingCategorys(dirpath);
                        string folder = path + "\\";
                        // In a subfolder the target must both stay inside the template root and
                        // pass the extension screen.
                        if (IsInTemplateFolder(folder + fileName) && !IsServerExecutable(fileName))
                        {
                            FileUpload1.SaveAs(folder+fileName);
                            BindOther(path);
                        }
                        else
                        {
                            alert.show("上传失败！");
                        }
                    }
                }
                catch (Exception ex)
                {
                    throw new Exception(ex.Message);
                }
            }
        }
        #endregion

        #region 删除数据
        protected void GridView1_RowDeleting(object sender,GridViewDeleteEventArgs e)
        {
            try
            {
                // The data key may carry markup before the item name, and the text after the last
                // '>' is the name: "<img src='x.gif'>news" gives "news". When there is no '>',
                // LastIndexOf returns -1, so +1 gives 0 and the whole key is kept.
                string para = (string)GridView1.DataKeys[e.RowIndex].Value;
                para = para.Substring(para.LastIndexOf('>') + 1);
                if (string.IsNullOrEmpty(Request.QueryString["dirPath"]))
                {
                    // Root-level items are mapped straight under ~/Template by name before the
                    // containment check.
                    string rootItem = Server.MapPath("~/Template/" + para);
                    if (IsInTemplateFolder(rootItem) && ObriFen.Common.TemplateCategory.Delete(rootItem))
                    {
                        alert.showAndGo("恭喜你，删除成功！","Template_Manage.aspx");
                        Bind();
                    }
                }
                else
                {
                    string path = ObriFen.Common.TemplateCategory.TraversingCategorys(Request.QueryString["dirPath"]);

                    string temppath = ObriFen.Common.TemplateCategory.TraversingCategorys(cutString(GridView1.DataKeys[e.RowIndex].Value.ToString()));

                    // The item to delete is the resolved current folder plus the item name with
                    // its markup removed.
                    temppath = path + "\\" + cutString(GridView1.DataKeys[e.RowIndex].Value.ToString());

                    // Delete runs only when the path stays inside the template root. A false
                    // result from either check ends the handler with no message.
                    if (IsInTemplateFolder(temppath) && ObriFen.Common.TemplateCategory.Delete(temppath))
                    {
                        alert.showAndGo("恭喜你，删除成功！", "Template_Manage.aspx");
                        BindOther(path);
                    }
                }
            }
            catch
            {
                throw;
            }
        }
        #endregion

        #region 截取字符串
        /// <summary>
        /// Applies the same rule as the row-delete handler: the text after the last '&gt;', or the
        /// whole value when there is none.
        /// </summary>
        public string cutString(string value)
        {
            return value.Substring(value.LastIndexOf('>') + 1);
        }

        /// <summary>
        /// Both paths are normalized with GetFullPath so ".." segments are resolved before
        /// comparing. The root gets exactly one trailing separator, so a sibling like
        /// "...\Template2\a" does not match "...\Template\". Case is ignored, as Windows paths are.
        /// </summary>
        private bool IsInTemplateFolder(string path)
        {
            string root = Path.GetFullPath(Server.MapPath("~/Template")).TrimEnd(Path.DirectorySeparatorChar) + Path.DirectorySeparatorChar;
            return Path.GetFullPath(path).StartsWith(root, StringComparison.OrdinalIgnoreCase);
        }

        private static bool IsServerExecutable(string fileName)
        {
            // Any name with a colon is treated as blocked.
            if (fileName.IndexOf(':') >= 0) return true;
            // Trailing dots and spaces are trimmed first because Windows drops them when saving,
            // so "page.aspx. " is checked as ".aspx". Lower-casing makes ".ASPX" match the list.
            string ext = Path.GetExtension(fileName.TrimEnd('.', ' ')).ToLowerInvariant();
            string[] blocked = { ".aspx", ".asp", ".ashx", ".asmx", ".asax", ".ascx", ".axd", ".asa", ".cer", ".cshtml", ".vbhtml", ".config", ".cs", ".vb", ".dll", ".exe", ".svc", ".soap", ".rem", ".master", ".php", ".jsp" };
            return Array.IndexOf(blocked, ext) >= 0;
        }
        #endregion
    }
}
