/*
 * Lets a user with role |7| edit the YX_StudentInfo text in a rich-text editor. On first load it
 * reads the OrganInfo name and any saved record; when a record exists, it shows the update button
 * instead of the add button. Both save handlers build the same model from the editor text, user id
 * and type. On success they reload the page so the first-load path runs again.
 */
using System;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Data.SqlClient;
using ObriFen.Common;
namespace ObriFen.Web.User.Organization
{
    public partial class StudentInfo : PageBase
    {
        /// <summary>
        /// Stays empty if the OrganInfo lookup fails.
        /// </summary>
        public string CurrentName = string.Empty;
        protected void Page_Load(object sender, EventArgs e)
        {
            if (!userrole.Contains("|7|"))
            {
                Response.Redirect("Admin_Index.aspx");
                return;
            }
            if (!IsPostBack)
            {
                //获取用户选择的院校！
                
                try
                {
            ObriFen.Model.OrganInfo model = new ObriFen.BLL.InterRegInfo().GetAllOrganInfo(int.Parse(userid), 1);
                    CurrentName = model.yx_InterName;
                }
                catch{}
                
                try
                {
                    ObriFen.Model.SchoolInfo model=new ObriFen.BLL.Student().getCurrentUserInfo(userid,int.Parse(usertype));
                    FCKeditor1.Value = model.YX_StudentInfo;
                    // A non-zero YX_ID means a record exists, so saving must update rather than
                    // insert.
                    if (model.YX_ID != 0)
                    {
                        Button1.Visible = false;
                        Button2.Visible = true;
                    }
                }
                catch
                {
                   
                }

            }
        }
        protected void Button1_Click(object sender, EventArgs e)
        {
            try
            {

                ObriFen.Model.SchoolInfo model = new ObriFen.Model.SchoolInfo();
                model.YX_StudentInfo = FCKeditor1.Value;
                model.YX_SchoolId = int.Parse(userid);
                model.YX_Type = int.Parse(usertype);
                int pk = new ObriFen.BLL.Student().AddStudentInfo(model);
                // A key above zero means success; zero or less shows nothing, while an exception,
                // including a non-numeric user id or type, shows the failure alert.
                if (pk > 0)
                {                    
                    alert.showAndGo("添加成功!", "StudentInfo.aspx");
                }
            }
            catch
            {
                ClientScript.RegisterStartupScript(GetType(), "addError", "alert('添加失败!');", true);
            }
        }
        protected void Button2_Click(object sender, EventArgs e)
        {
            try
            {

                ObriFen.Model.SchoolInfo model = new ObriFen.Model.SchoolInfo();
                model.YX_StudentInfo = FCKeditor1.Value;
                model.YX_SchoolId = int.Parse(userid);
                model.YX_Type = int.Parse(usertype);
                int pk = new ObriFen.BLL.Student().EditorForCurrentInfo(model);
                if (pk > 0)
                {
                    alert.showAndGo("修改成功!", "StudentInfo.aspx");
                }
            }
            catch
            {
                ClientScript.RegisterStartupScript(GetType(), "editError", "alert('修改失败!');", true);
            }
        }
    }
}
