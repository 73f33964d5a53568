/*
 * Edits one yx_news row chosen by the id parameter: the title, the body in FCKeditor1, and an
 * image path kept in YX_KeyWord. On first load with an admin session, BindData fills the fields.
 * Button1_Click can upload a new image, then writes the title, body, current date and path back
 * with a parameterized update. On success it returns to ScollManage.aspx.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using System.Data.SqlClient;
using ObriFen.Common;
using ObriFen.DBUtility;

namespace ObriFen.Web.admin
{
    public class ScollModi : System.Web.UI.Page
    {

        #region PageUserControl
        protected System.Web.UI.HtmlControls.HtmlHead Head1;
        protected System.Web.UI.HtmlControls.HtmlForm form1;
        
        protected AdminValidate AdminValidate1;
        #endregion

        protected System.Web.UI.WebControls.TextBox title;
        protected System.Web.UI.WebControls.RequiredFieldValidator RequiredFieldValidator1;
        protected System.Web.UI.WebControls.TextBox picPath;
        protected System.Web.UI.WebControls.FileUpload FileUpload1;
        protected FredCK.FCKeditorV2.FCKeditor FCKeditor1;
        protected System.Web.UI.WebControls.Button Button1;
        protected void Page_Load(object sender, EventArgs e)
        {
            // Without id, the page alerts and heads back to ScollManage.aspx on every request,
            // postbacks included.
            if (!string.IsNullOrEmpty(Request["id"]))
            {
                // Loading only on the first request keeps the edits in the form when Button1 posts
                // back.
                if(!IsPostBack)
                {
                    if (Session["admin"] == null)
                    {
                        Response.Redirect("Default.aspx");
                    }
                    else
                    { 
                        BindData();
                    }
                }
            }
            else
            {
              alert.showAndGo("参数传递错误！","ScollManage.aspx");
            }
        }

        public void BindData()
        {
            string str = "select * from yx_news where  YX_ID=@id";
            // The id is passed as text. With no matching row the fields stay empty; if several
            // rows match, the last one read fills them.
            SqlDataReader reader = SqlHelper.ExecuteReader(ObriFen.DBUtility.SqlHelper.ConnectionStringLocalTransactionHr, CommandType.Text, str, new SqlParameter[] { new SqlParameter("@id", Request["id"]) });
            while (reader.Read())
            {
              title.Text = reader["YX_Title"].ToString();
              FCKeditor1.Value = reader["YX_Count"].ToString();
              picPath.Text = reader["YX_KeyWord"].ToString();
            }
            reader.Close();
        }

        protected void Button1_Click(object sender, EventArgs e)
        {
            if (this.Page.IsValid)
            {
                if (Session["admin"] == null)
                {
                    alert.RedirectUrl("Default.aspx");
                }
                else
                {
                    // Body, title and id must all be present; otherwise the click does nothing.
                    if (!string.IsNullOrEmpty(FCKeditor1.Value) && !string.IsNullOrEmpty(title.Text) && !string.IsNullOrEmpty(Request["id"]))
                    {
                        string picName;

                        // A new upload replaces whatever path was typed into picPath. Without an
                        // upload, the typed path is kept.
                        if (!string.IsNullOrEmpty(FileUpload1.FileName.ToString()))
                        {
                            //上传图片
                            picName = UploadFile.UploadPicFile(FileUpload1, "ArtUploadPic", "Art", Convert.ToInt32(UploadFile.ArticleMaxSize));
                            // A result containing "error" counts as a failed upload. The message
                            // is shown, and the return skips the update.
                            if (picName.IndexOf("error") == -1)
                            {
                                picPath.Text = picName;
                            }
                            else
                            {
                                alert.show("上传失败！" + picName);                                
                                return;
                            }
                        }
                        else
                        {
                            if (string.IsNullOrEmpty(picPath.Text.ToString()))
                            {
                                alert.show("你当前尚未选择所要上传的图片或直接在 [图片路径]中输入指定图片路径，请检查！");
                            }
                        }

                        
                        string conn = ObriFen.DBUtility.SqlHelper.ConnectionStringLocalTransactionHr;
                        SqlParameter[] parms = new SqlParameter[] {
                            new SqlParameter("@title", title.Text),
                            new SqlParameter("@count", FCKeditor1.Value),
                            new SqlParameter("@time", System.DateTime.Now.ToShortDateString()),
                            new SqlParameter("@keyword", picPath.Text),
                            new SqlParameter("@id", Request["id"]) };
                        int result = SqlHelper.ExecuteNonQuery(conn, CommandType.Text, "update yx_news set YX_Title=@title,YX_Count=@count,YX_AddNewTime=@time,YX_KeyWord=@keyword where yx_id=@id", parms);
                        // result counts the updated rows. With 0, no row had that id and no
                        // message is shown.
                        if (result > 0)
                        {
                            alert.showAndGo("修改成功！", "ScollManage.aspx");
                        }
                    }
                }
            }
        }
   }
}
