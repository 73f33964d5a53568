/*
 * Admin page that publishes a news item from a title, a rich-text body and a picture. On submit it
 * checks the validators and the admin session, then uploads the chosen file or requires a typed
 * picture path. It saves a NewsInfo with type id 10 through AddNews and returns to
 * ScollManage.aspx when the result is positive.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using ObriFen.Common;
using ObriFen.Model;
using ObriFen.BLL;
using ObriFen.DBUtility;

namespace ObriFen.Web.admin
{
    public partial class ScollAdd : System.Web.UI.Page
    {
        /// <summary>
        /// The admin session is checked only when the button is clicked, not on load.
        /// </summary>
        protected void Page_Load(object sender, EventArgs e)
        {
           
        }

        protected void Button1_Click(object sender, EventArgs e)
        {
            if (Page.IsValid)
            {
                if (Session["admin"] == null)
                {
                    alert.RedirectUrl("Default.aspx");
                    return;
                }
                else
                {

                    //进行变量有效性的判断    
                    if (!string.IsNullOrEmpty(this.FCKeditor1.Value) && !string.IsNullOrEmpty(title.Text))
                    {

                        // A chosen file takes precedence over a typed path, and the uploaded
                        // file's path replaces the text box value.
                        if (!string.IsNullOrEmpty(FileUpload1.FileName.ToString()))
                        {
                            string FileInfo;

                            FileInfo = UploadFile.UploadPicFile(this.FileUpload1, "ArtUploadPic", "Art", System.Convert.ToInt32(UploadFile.ArticleMaxSize));
                            // A failed upload is detected by the word "error" in the returned
                            // text, which is then shown to the user.
                            if (FileInfo.IndexOf("error") == -1)
                            {
                                this.picPath.Text = FileInfo;
                            }
                            else
                            {
                                alert.show("上传失败！" + FileInfo);
                                return;
                            }
                        }
                        else
                        {
                            if (string.IsNullOrEmpty(picPath.Text.ToString()))
                            {
                                alert.show("你当前尚未选择所要上传的图片或直接在 [图片路径]中输入指定图片路径，请检查！");
                                return;
                            }
                        }

                        ObriFen.Model.NewsInfo model = new NewsInfo();
                        //实例化一个要增补的业务实体
                        model.YX_Title = this.title.Text;
                        model.YX_Count = this.FCKeditor1.Value;
                        // The picture path is stored in YX_KeyWord.
                        model.YX_KeyWord = this.picPath.Text;
                        model.YX_Writer = "";
                        

                        // Today's date, with the time set to midnight.
                        model.YX_AddNewTime = System.Convert.ToDateTime(System.DateTime.Now.ToShortDateString());
                        model.YX_Hit = 0;
                        model.YX_OnTop = 0;
                        model.YX_IsCommend = 0;
                        model.YX_CurrentStatus = 0;
                        model.YX_UserID =0;
                        model.YX_TypeId = 10;

                        ObriFen.BLL.AddNews newsadd = new AddNews();
                        //实例化一个要增补的业务层
                        int result = newsadd.publishNews(model);
                        // Only a result above zero counts as success; otherwise nothing is shown.
                        if (result > 0)
                        {
                            alert.showAndGo("添加成功！","ScollManage.aspx");
                        }
                        

                    }


                }
            }
        }
    }
}
