/*
 * Admin page for editing one YX_Css style record and the .css file it names. On first load with a
 * Css_ID in the request, it fills the template list, copies the row into the form and reads the
 * file's text; without a Css_ID it hides the save button. On save it writes the file first and
 * then updates the row. GetCssFilePath maps every file name to a path inside ~/skins/Css/.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using ObriFen.TemplateAction;
using System.Data.SqlClient;
using ObriFen.Web;
using ObriFen.DBUtility;
using ObriFen.Common;


namespace ValroRex.Web.admin.Templates
{
    public partial class Mo_Style_Modi : System.Web.UI.Page
    {
        protected void Page_Load(object sender, EventArgs e)
        {
            if (!IsPostBack)
            {
                if (!string.IsNullOrEmpty(Request["Css_ID"]))
                {
                    BindData(Request["Css_ID"]);
                }
                else
                {
                    msg.Text = "<font color='red'>温馨提示：对不起！css样式信息已经不存在！</font><a href=# onclick='history.back(-1);'>返回</a>";
                    modiBtn.Visible = false;
                    msgbtn.Text = "<font color='red'>温馨提示：对不起！css样式信息已经不存在！</font><a href=# onclick='history.back(-1);'>返回</a>";
                }
                WebUtility.WebControlOnblur(cssName);
            }
        }

        public void BindData(string _id)
        {
            // The template list is bound before the row is read, so setting SelectedValue to the
            // stored Css_TP can find its item. If no item matches, the setter throws and the empty
            // catch leaves the later fields unfilled.
            Tp_List_Bind();
            try
            {
                string sql = "select * from YX_Css where Css_ID=@Css_ID";
                SqlParameter[] param = { new SqlParameter("@Css_ID", _id) };
                SqlDataReader dr = SqlHelper.ExecuteReader(SqlHelper.ConnectionStringLocalTransactionHr, CommandType.Text, sql, param);
                while (dr.Read())
                {
                    //编辑初始化
                    cssName.Text = dr["Css_Name"].ToString();
                    TP_List.SelectedValue = dr["Css_TP"].ToString();
                    cssFileName.Text = dr["Css_FileName"].ToString();
                    cssContent.Text = fileHelper.ReadTextFile(GetCssFilePath(dr["Css_FileName"].ToString()), System.Text.Encoding.Default);
                    isDefault.Checked = dr["Css_IsDefault"].ToString() == "1" ? true : false;
                }
                dr.Close();
            }
            catch
            {
            
            }
        }

        /// <summary>
        /// Builds the absolute path of fileName plus ".css" under ~/skins/Css/. GetFullPath
        /// collapses ".." segments before the prefix test, so "blue" maps to &lt;base&gt;blue.css,
        /// while "../web" resolves outside the folder and throws ArgumentException.
        /// </summary>
        private string GetCssFilePath(string fileName)
        {
            string baseDir = System.IO.Path.GetFullPath(Server.MapPath("~/skins/Css/"));
            // The trailing separator keeps the prefix test from accepting a sibling folder whose
            // name only begins with "Css", such as "Css2".
            if (!baseDir.EndsWith(System.IO.Path.DirectorySeparatorChar.ToString()))
            {
                baseDir += System.IO.Path.DirectorySeparatorChar;
            }
            string fullPath = System.IO.Path.GetFullPath(System.IO.Path.Combine(baseDir, fileName + ".css"));
            if (!fullPath.StartsWith(baseDir, StringComparison.OrdinalIgnoreCase))
            {
                throw new ArgumentException("Invalid css file name.");
            }
            return fullPath;
        }

        public void Tp_List_Bind()
        {
            TP_List.DataSource = TemplateDo.GetTemplateList();
            TP_List.DataTextField = "TP_Name";
            TP_List.DataValueField = "TP_ID";
            TP_List.DataBind();
        }

        protected void modiBtn_Click(object sender, EventArgs e)
        {
            // All three text boxes must be filled and a template selected; otherwise the click
            // does nothing and shows no message.
            if (!string.IsNullOrEmpty(cssName.Text) && !string.IsNullOrEmpty(cssFileName.Text) && !string.IsNullOrEmpty(cssContent.Text))
            {
                if (TP_List.SelectedIndex != -1)
                {
                    try
                    {
                        // The file is written before the update. A rejected file name therefore
                        // skips the update and shows the failure text, while an update failure
                        // leaves the new file content in place.
                        fileHelper.WriteTextFile(GetCssFilePath(cssFileName.Text), cssContent.Text, false, false, System.Text.Encoding.Default);
                        string sql = "update  YX_Css set Css_TP=@Css_TP,Css_Name=@Css_Name,Css_FileName=@Css_FileName,Css_IsDefault=@Css_IsDefault where Css_ID=@Css_ID";
                        // Css_ID is read from the query string rather than the form, and becomes
                        // DBNull when absent.
                        SqlParameter[] param = { new SqlParameter("@Css_TP", TP_List.SelectedValue), new SqlParameter("@Css_Name", cssName.Text), new SqlParameter("@Css_FileName", cssFileName.Text), new SqlParameter("@Css_IsDefault", (object)(isDefault.Checked ? 1 : 0)), new SqlParameter("@Css_ID", (object)Request.QueryString["Css_ID"] ?? DBNull.Value) };
                        SqlHelper.ExecuteNonQuery(SqlHelper.ConnectionStringLocalTransactionHr, CommandType.Text, sql, param);
                        msg.Text = "<font color='red'>修改css样式成功！ </font>";
                    }
                    catch
                    {
                        msg.Text="<font color='red'>修改css样式失败！ </font>";
                    }
                }
            }
        }
    }
}
