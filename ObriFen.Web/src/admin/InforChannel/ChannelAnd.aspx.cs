/*
 * Admin form that adds or edits an information channel in YX_InforChannel. An id query value
 * switches it to edit mode: BindData fills the name, folder and type from the row, and the folder
 * box is locked. In edit mode, submit updates only the name and type. In add mode it checks the
 * folder name against the site's top-level directories, inserts the row, then creates that folder
 * and copies four page files into it from ~/ChanneModel. Results reach the user as script alerts,
 * and errors inside the try blocks are swallowed.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using ObriFen.DBUtility;
using System.Data.SqlClient;
using ObriFen.Common;

namespace ObriFen.Web.admin.InforChannel
{
    public class ChannelAnd : AdminValidatePages
    {
        protected TextBox txtName;
        protected TextBox txtFolder;
        protected RadioButtonList rblType;
        protected Button submit;

        protected void Page_Load(object sender, EventArgs e)
        {
            if (!IsPostBack)
            {
                string Title = "频道添加";
                if (!string.IsNullOrEmpty(Request.QueryString["id"]))
                {
                    Title = "频道修改";
                    BindData();
                    // The folder is fixed once created because its directory already holds the
                    // copied pages; the update in submit_Click never writes YX_DirName.
                    txtFolder.Enabled = false;
                }
                this.Title = Title;
                ((System.Web.UI.WebControls.Label)Master.FindControl("lblName")).Text = Title;
            }
        }

        private void BindData()
        {
            // If parsing fails, ID stays 0, an alert is registered and the query still runs for
            // YX_ID=0.
            int ID = 0;
            try
            {
                ID = int.Parse(Request.QueryString["id"]);
            }
            catch
            {
                ClientScript.RegisterClientScriptBlock(GetType(), "error", "alert('参数不正确');", true);
            }

            string sql = "Select * from YX_InforChannel where YX_ID=" + ID;

            try
            {
                SqlDataReader dr = SqlHelper.ExecuteReader(SqlHelper.ConnectionStringLocalTransactionHr, CommandType.Text, sql, null);
                if (dr.Read())
                {
                    // The values were saved through WebUtility.StringToHtml in submit_Click and
                    // pass through WebUtility.HtmlToString here for editing.
                    txtName.Text = WebUtility.HtmlToString(dr["YX_Name"].ToString());
                    txtFolder.Text = WebUtility.HtmlToString(dr["YX_DirName"].ToString());
                    // Setting rblType.Text selects the list item whose value matches the stored
                    // Type.
                    rblType.Text = dr["Type"].ToString();

                }
                dr.Close();
            }
            catch
            {
            }
        }

        protected void submit_Click(object sender, EventArgs e)
        {
            string Name = WebUtility.StringToHtml(txtName.Text);
            string folder = WebUtility.StringToHtml(txtFolder.Text);
            if (!string.IsNullOrEmpty(Request.QueryString["id"]))//修改
            {
                try
                {
                    string sql = "Update YX_InforChannel set YX_Name=@Name,Type=@Type  where YX_ID=@ID";
                    SqlParameter[] parms = new SqlParameter[] { new SqlParameter("@Name", Name), new SqlParameter("@Type", rblType.Text), new SqlParameter("@ID", Request.QueryString["id"]) };

                    if (SqlHelper.ExecuteNonQuery(SqlHelper.ConnectionStringLocalTransactionHr, CommandType.Text, sql, parms) > 0)
                        ClientScript.RegisterStartupScript(GetType(), "OK", "alert('修改频道成功');location.href='ChannelManage.aspx';", true);
                    else
                        ClientScript.RegisterStartupScript(GetType(), "error", "alert('修改频道失败');", true);

                }
                catch
                {
                }
            }
            else//添加
            {
                try
                {
                    // Only direct subfolders of the application root are compared, using exact,
                    // case-sensitive equality with the encoded folder text.
                    System.IO.DirectoryInfo dirToDelete = new System.IO.DirectoryInfo(System.Web.HttpContext.Current.Server.MapPath("~/"));
                    System.IO.DirectoryInfo[] allDirs = dirToDelete.GetDirectories();
                    foreach (System.IO.DirectoryInfo dir in allDirs)
                    {
                        string foldername = dir.Name;
                        if (folder == foldername)
                        {
                            ClientScript.RegisterStartupScript(GetType(), "error", "alert('文件夹名称已经存在！');", true);
                            return;
                        }
                    }
                    string sql = "Insert YX_InforChannel(YX_Name,YX_DirName,Type) Values(@Name,@DirName,@Type)";
                    SqlParameter[] parms = new SqlParameter[] { new SqlParameter("@Name", Name), new SqlParameter("@DirName", folder), new SqlParameter("@Type", rblType.Text) };
                    // The directory is created and the files copied only after the insert reports
                    // at least one row.
                    if (SqlHelper.ExecuteNonQuery(SqlHelper.ConnectionStringLocalTransactionHr, CommandType.Text, sql, parms) > 0)
                    {
                        string file = System.Web.HttpContext.Current.Server.MapPath("~/ChanneModel");
                        string dirName = System.Web.HttpContext.Current.Server.MapPath("~/" + folder) + "\\";
                        System.IO.Directory.CreateDirectory(dirName);
                        fileHelper fh = new fileHelper();
                        // CopyTo gets false as its third argument for each of the four pages:
                        // Index, info, list and Onepage.
                        fh.CopyTo(file + "\\Index.aspx", dirName + "Index.aspx", false);
                        fh.CopyTo(file + "\\info.aspx", dirName + "info.aspx", false);
                        fh.CopyTo(file + "\\list.aspx", dirName + "list.aspx", false);
                        fh.CopyTo(file + "\\Onepage.aspx", dirName + "Onepage.aspx", false);

                        ClientScript.RegisterStartupScript(GetType(), "OK", "alert('添加频道成功');location.href='ChannelManage.aspx';", true);
                    }

                    else
                        ClientScript.RegisterStartupScript(GetType(), "error", "alert('添加频道失败');", true);

                }
                catch
                {
                }
            }
        }
    }
}
