/*
 * Lets a logged-in company edit one of its own interview templates. Page_Load reads Face_ID and
 * checks that a YX_FaceTemplate row with that ID belongs to the current userid; if not, it sends
 * the user back to Face_Template.aspx. On first load, BindData fills the title and content boxes
 * from that row, and ModiFace_Click writes the edited text back along with today's date. _YX_ID is
 * set again on every request, so the click handler depends on Page_Load having run first to know
 * which row to update.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using ObriFen.Common;
using System.Data.SqlClient;
using ObriFen.DBUtility;

namespace ObriFen.Web.User.Company
{
    public partial class Face_Template_Modi : PageBase
    {
        /// <summary>
        /// Template ID taken from Face_ID; it stays empty when the parameter is missing.
        /// </summary>
        public string _YX_ID = "";
        protected void Page_Load(object sender, EventArgs e)
        {
            if (!string.IsNullOrEmpty(Request["Face_ID"]))
            {
                _YX_ID = Request["Face_ID"].ToString();
                // The count is 0 both when the ID does not exist and when the row belongs to
                // another company, so either case takes the error path.
                if (Convert.ToInt32(SqlHelper.ExecuteScalar(SqlHelper.ConnectionStringLocalTransactionHr, CommandType.Text, "select count(*) from YX_FaceTemplate where YX_ID=@id and YX_CompanyID=@com", new SqlParameter("@id", _YX_ID), new SqlParameter("@com", userid))) == 0)
                {
                    alert.showAndGo("参数传递错误！", "Face_Template.aspx"); //只能修改本企业的面试模版
                }
            }
            else
            {
                alert.showAndGo("参数传递错误！", "Face_Template.aspx");
            }
            // Binding only on the first request keeps the user's edits in the boxes on postback,
            // where the click handler reads them.
            if (!this.Page.IsPostBack)
            {
                BindData(_YX_ID); //修改时绑定数据
            }
        }

        //修改时绑定数据
        public void BindData(string _id)
        {
            try
            {
                SqlDataReader reader = SqlHelper.ExecuteReader(SqlHelper.ConnectionStringLocalTransactionHr, CommandType.Text, "select YX_Title,YX_Content from YX_FaceTemplate where YX_ID=@id", new SqlParameter[] { new SqlParameter("@id", _id) });
                // If no row matches, both boxes stay empty; if several match, the last row's
                // values remain.
                while (reader.Read())
                {
                    title.Text = reader["YX_Title"].ToString();
                    content.Text = reader["YX_Content"].ToString();
                }
                // Any exception from the query is caught below, leaving the boxes as they were.
                reader.Close();
            }
            catch { }
        }

        //修改
        protected void ModiFace_Click(object sender, EventArgs e)
        {
            if (this.Page.IsValid)
            {
                // Server-side repeat of the required-field rule: an empty title or content means
                // nothing is written and no message appears.
                if (!string.IsNullOrEmpty(title.Text.ToString()) && !string.IsNullOrEmpty(content.Text.ToString()))
                {
                    try
                    {
                        SqlParameter[] parms = new SqlParameter[]
                        {
                            new SqlParameter("@title", title.Text.ToString()),
                            new SqlParameter("@content", content.Text.ToString()),
                            new SqlParameter("@date", DateTime.Now.ToShortDateString()),
                            new SqlParameter("@id", _YX_ID)
                        };
                        SqlHelper.ExecuteNonQuery(SqlHelper.ConnectionStringLocalTransactionHr, CommandType.Text, "update YX_FaceTemplate set YX_Title=@title,YX_Content=@content,YX_Date=@date where YX_ID=@id", parms);

                        alert.showAndGo("修改成功！", "Face_Template.aspx");
                    }
                    catch { }
                }
            }
        }
}
}
