/*
 * Admin page that backs up the database into App_Data and lists and deletes files there. The grid
 * is rebound on every request and again after each change. Button2_Click builds a .bak path from
 * the typed name, checks with InFolder that the path stays inside App_Data and is not already
 * taken, then calls SqlHelper.BackUpDataBase. GridView1_RowDeleting takes the file name from the
 * row's data key and deletes it from App_Data or, when dirPath is in the query string, from the
 * folder TemplateCategory resolves.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;

using ObriFen.DBUtility;
using ObriFen.Common;
using System.IO;

namespace ObriFen.Web.admin
{
    public partial class BackUpDB : System.Web.UI.Page
    {
        protected void Page_Load(object sender, EventArgs e)
        {
            //鼠标离开文本框的时候相应的文本颜色改变
            WebUtility.WebControlOnblur(txtBackFileName);
            Bind();
        }

        protected void Button2_Click(object sender, EventArgs e)
        {
            try
            {
                if (txtBackFileName.Text.Trim() != "" && txtBackFileName.Text.Trim() != null)
                {
                    // For the name "nightly" the target is App_Data\nightly.bak.
                    string backFileName = txtBackFileName.Text.Trim() + ".bak";
                    string path = Server.MapPath("../App_Data");
                    string DestinationPath = path + "\\" + backFileName;
                    // A name like "..\x" resolves outside App_Data, fails InFolder, and the
                    // failure message is shown instead of a backup being made.
                    if (!InFolder(path, DestinationPath))
                    {
                        Bind();
                        alert.showAndGo("对不起，创建备份设备失败，请重试！", "BackUpDB.aspx");
                    }
                    else if (System.IO.File.Exists(DestinationPath))
                    {
                        alert.show("该备份文件已经存在，请换用另一个备份文件名！");
                    }
                    else
                    {
                        try
                        {
                            // Only the return value "1" counts as success; success clears the box
                            // and rebinds without a message, while any other value or an exception
                            // shows the failure message and reloads the page.
                            if (SqlHelper.BackUpDataBase(backFileName, DestinationPath) == "1")
                            {
                                txtBackFileName.Text = "";
                                Bind();
                            }
                            else
                            {
                                Bind();
                                alert.showAndGo("对不起，创建备份设备失败，请重试！", "BackUpDB.aspx");
                            }
                        }
                        catch
                        {
                            Bind();
                            alert.showAndGo("对不起，创建备份设备失败，请重试！", "BackUpDB.aspx");
                        }
                    }
                }
            }
            catch
            { 
            }
        }
        /// <summary>
        /// 文件是否在目录之下（备份文件名不能带出 App_Data）
        /// </summary>
        private static bool InFolder(string folder, string file)
        {
            // Both paths are normalized by GetFullPath before an ordinal, case-insensitive prefix
            // test. The trailing separator on the folder keeps a sibling such as App_Data2\a.bak
            // from matching App_Data.
            return Path.GetFullPath(file).StartsWith(Path.GetFullPath(folder + "\\"), StringComparison.OrdinalIgnoreCase);
        }
        /// <summary>
        /// 绑定文件
        /// </summary>

        protected void Bind()
        {
            try
            {
                GridView1.DataSource = ObriFen.Common.TemplateCategory.GetCategorysAndFile(Server.MapPath("../App_Data"));
                GridView1.DataBind();
            }
            catch
            {
            }
        }

        protected void GridView1_RowCreated(object sender, GridViewRowEventArgs e)
        {
            if (e.Row.RowType == DataControlRowType.DataRow) 
            {
                e.Row.Cells[0].Attributes.Add("onclick", "AttempToGetValue();");
            }
            
        }
        /// <summary>
        /// 删除所选的文件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected void GridView1_RowDeleting(object sender, GridViewDeleteEventArgs e)
        {
            try
            {
                // The key may hold markup before the name; only the text after the last '>' is
                // kept, so "<b>db.bak" becomes "db.bak", and a key without '>' is used whole.
                string str = (string) GridView1.DataKeys[e.RowIndex].Value;
                str = str.Substring(str.LastIndexOf('>') + 1);
                if (string.IsNullOrEmpty(Request.QueryString["dirPath"]))
                {
                    string path = Server.MapPath("../App_Data"), file = path + "\\" + str;
                    // A file outside App_Data, or one that no longer exists, is skipped with no
                    // message.
                    if (InFolder(path, file) && File.Exists(file))
                    {
                        File.Delete(file);
                        ObriFen.Common.alert.showAndGo("恭喜你，删除成功！", "BackUpDB.aspx");
                        Bind();
                    }
                }
                else
                {
                    string filepath = ObriFen.Common.TemplateCategory.TraversingCategorys(Request.QueryString["dirPath"]);
                    string path = ObriFen.Common.TemplateCategory.TraversingCategorys(cutString(GridView1.DataKeys[e.RowIndex].Value.ToString()));
                    // The file to delete is the folder resolved from dirPath plus the trimmed key.
                    path = filepath + "\\" + cutString(GridView1.DataKeys[e.RowIndex].Value.ToString());
                    if (ObriFen.Common.TemplateCategory.Delete(path))
                    {
                        ObriFen.Common.alert.showAndGo("恭喜你，删除成功！", "BackUpDB.aspx");
                        Bind();
                    }
                }


            }
            catch 
            {
                throw;
            }
 
        }

        public string cutString(string value)
        {
            return value.Substring(value.LastIndexOf('>')+1);
        }
    }
}
