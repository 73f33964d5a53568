/*
 * Maps admin page file names to permission codes and sets the admin title and meta tags. RoleList
 * builds a fixed comma-separated table of "file.aspx|code" entries. RoleValidate lowercases both
 * the table and the requested file name and returns the code of the first entry whose name equals
 * it; the admin guard control then compares that code with the session's role list. Meta is static
 * and does not use the table.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using ObriFen.BLL;
using ObriFen.Common;
using ObriFen.Model;
using System.Text;

namespace ObriFen.Web.admin
{
    /// <summary>
    /// Holds no state; each call to RoleValidate rebuilds the whole table through RoleList.
    /// </summary>
    class Role
    {
        //判断权限
        public string RoleValidate(string filename)                      //拿到filename  和 rolelist 中的 filename 做比较，
        {
            // An empty or null name is sent to the error page through the alert helper.
            if (string.IsNullOrEmpty(filename)) { alert.GoHref("/Admin/Error.html"); }
            filename = filename.ToLower();
            string _roleValue = ""; 
            // Lowercasing both sides makes the lookup case-insensitive, so "typemanage.aspx" and
            // "TypeManage.aspx" find the same entry.
            string _roleList =RoleList().ToLower();
            // The substring test is only a quick filter; the exact name comparison below decides.
            // For example, "x.aspx" is contained in "index.aspx|," yet matches no entry.
            if (_roleList.Contains(filename))
            {
                // The trailing comma leaves an empty last element, whose name part "" never equals
                // a non-empty file name.
                foreach (string strTemp in _roleList.Split(','))
                {
                    // The first matching entry wins. roleList.aspx is listed with 121 and again
                    // with an empty code, so it yields 121; Mo_ViewCusLabel.aspx, listed under 412
                    // and 413, yields 412.
                    if (strTemp.Split('|')[0].Equals(filename))
                    {
                        _roleValue = strTemp.Split('|')[1];
                        break;
                    }
                }
            }
            // Returns "" both for unlisted files and for files listed with an empty code, such as
            // index.aspx.
            return _roleValue;
        }


        //权限列表
        public string RoleList()
        {
            // Every entry ends with a comma, the last one included. Each code is a three-digit
            // string shared by all pages of one block.
            StringBuilder _roleValue = new StringBuilder();
            _roleValue.Append("system_Config.aspx|111,");
            _roleValue.Append("LoginLog.aspx|112,");

            _roleValue.Append("Area_Manage.aspx|113,");
            _roleValue.Append("CityManage.aspx|113,");

            _roleValue.Append("Trade_Info.aspx|114,");
            _roleValue.Append("Trade_Class_Add.aspx|114,");
            _roleValue.Append("Trade_Class_Sec.aspx|114,");
            _roleValue.Append("Trade_Info_Sec.aspx|114,");

            _roleValue.Append("Link.aspx|115,");
            _roleValue.Append("Link_Add.aspx|115,");
            _roleValue.Append("Link_Modify.aspx|115,");

            _roleValue.Append("Notice_Add.aspx|116,");
            _roleValue.Append("Notice_Manage.aspx|116,");
            _roleValue.Append("Notice_Modi.aspx|116,");

            // Admin_Modify.aspx and roleList.aspx share code 121 with Admin_Add.aspx, so one role
            // grant covers all three.
            _roleValue.Append("Admin_Add.aspx|121,");
            _roleValue.Append("Admin_Modify.aspx|121,");
            _roleValue.Append("roleList.aspx|121,");
            _roleValue.Append("adminChangePwd.aspx|122,");
            _roleValue.Append("BackUpDB.aspx|131,");
            _roleValue.Append("InitializationDB.aspx|131,");



            _roleValue.Append("ShenQingZhiWei.aspx|211,");
            _roleValue.Append("JobView.aspx|211,");
            _roleValue.Append("JobBookMark.aspx|211,");
            _roleValue.Append("JianliGuanLi.aspx|211,");
            _roleValue.Append("JianLiZhong.aspx|211,");
            _roleValue.Append("JianLiEng.aspx|211,");

            _roleValue.Append("DelJianli.aspx|211,");
            _roleValue.Append("IsShiYongJianLi.aspx|211,");

            _roleValue.Append("ComJobManage.aspx|221,");
            _roleValue.Append("Job_Modi.aspx|221,");
            _roleValue.Append("ComJLManage.aspx|221,");
            _roleValue.Append("InvitationInterview.aspx|221,");
            _roleValue.Append("Com_New.aspx|221,");

            _roleValue.Append("EmploymentMangent.aspx|231,");
            _roleValue.Append("EditEmployProfile.aspx|231,");
            _roleValue.Append("InterJobManager.aspx|231,");
            _roleValue.Append("EditEmployResume.aspx|231,");
            _roleValue.Append("ZYManage.aspx|231,");
            _roleValue.Append("ZYModi.aspx|231,");
            _roleValue.Append("CurriculaManage.aspx|231,");
            _roleValue.Append("ModiCurricula.aspx|231,");
            _roleValue.Append("ProfessionalAdmin.aspx|231,");
            _roleValue.Append("ModiTrainInfo.aspx|231,");
            _roleValue.Append("AdminStudentInfo.aspx|231,");
            _roleValue.Append("AdminStudentInfoEdit.aspx|231,");
            _roleValue.Append("ComNews_Manage.aspx|231,");
            _roleValue.Append("ModiNews.aspx|231,");

            _roleValue.Append("GeRenHuiYanManage.aspx|311,");
            _roleValue.Append("ChangePwd.aspx|311,");
            _roleValue.Append("UpdateGerenHuiYuan.aspx|311,");


            _roleValue.Append("ComManage.aspx|321,");
            _roleValue.Append("Job_Reports.aspx|321,");
            _roleValue.Append("ComInfo.aspx|321,");

            _roleValue.Append("TypeManage.aspx|331,");
            _roleValue.Append("TypeOperation.aspx|331,");

            _roleValue.Append("WebFormOtherInsite.aspx|332,");
            _roleValue.Append("WebFormEditMemInfo.aspx|332,");
            _roleValue.Append("WebFormEditUserPd.aspx|332,");


            _roleValue.Append("Mo_Manage.aspx|411,");
            _roleValue.Append("Mo_Add.aspx|411,");
            _roleValue.Append("Mo_ViewTemplateContent.aspx|411,");
            _roleValue.Append("Mo_ModiNameDes.aspx|411,");

            _roleValue.Append("Mo_CusLabelManage.aspx|412,");
            _roleValue.Append("Mo_CustomLabel_Add.aspx|412,");
            _roleValue.Append("CusLabelKind_Add.aspx|412,");
            _roleValue.Append("Mo_ViewModiCusLabel.aspx|412,");
            _roleValue.Append("Mo_ViewCusLabel.aspx|412,");
            _roleValue.Append("Mo_ModiCusLabel.aspx|412,");

            _roleValue.Append("Mo_Dynamic.aspx|413,");
            _roleValue.Append("Mo_Dynamic_Manage.aspx|413,");
            _roleValue.Append("Mo_Dynamic_Modi.aspx|413,");
            _roleValue.Append("Mo_TemplateContent_Add.aspx|413,");
            _roleValue.Append("Mo_TemplateContent_Manage.aspx|413,");
            _roleValue.Append("Mo_TemplateContent_Modi.aspx|413,");
            // This second Mo_ViewCusLabel.aspx entry under 413 is never returned, because the
            // lookup stops at the earlier 412 entry.
            _roleValue.Append("Mo_ViewCusLabel.aspx|413,");

            _roleValue.Append("Mo_Style_Manage.aspx|413,");

            _roleValue.Append("ChannelManage.aspx|413,");


            _roleValue.Append("Article_Manage.aspx|511,");
            _roleValue.Append("Article_Modify.aspx|511,");
            _roleValue.Append("Add_Article.aspx|511,");

            _roleValue.Append("Channel_Class_Add.aspx|511,");
            _roleValue.Append("Channel_Class_Manage.aspx|511,");
            _roleValue.Append("Channel_Class_Change.aspx|511,");
            _roleValue.Append("Channel_Class_Modify.aspx|511,");

            _roleValue.Append("ChannelTemplates.aspx|511,");
            _roleValue.Append("CTAdd.aspx|511,");

            _roleValue.Append("ChannelAnd.aspx|511,");



            // Entries from here on carry an empty code, so RoleValidate returns "" for them and
            // the guard control then looks for "||" in the session role list.
            _roleValue.Append("Add_Channel.aspx|,");
            _roleValue.Append("CenterComNews_Manage.aspx|,");
            _roleValue.Append("CenterModiNews.aspx|,");
            _roleValue.Append("Channel_List.aspx|,");
            _roleValue.Append("ComFaceManage.aspx|,");
            _roleValue.Append("ComModiPWD.aspx|,"); 
            _roleValue.Append("ComViewJL.aspx|,");  
            _roleValue.Append("CourseAdmin.aspx|,"); 
            _roleValue.Append("CouseModify.aspx|,"); 
            _roleValue.Append("CurriculaManageP.aspx|,");
            _roleValue.Append("Default.aspx|,"); 
            _roleValue.Append("EditTemplate.aspx|,");
            _roleValue.Append("Edit_Channel.aspx|,");
            _roleValue.Append("EnvironmentInfo.aspx|,");
            _roleValue.Append("Generate.aspx|,");
            _roleValue.Append("GXComNews_Manage.aspx|,");
            _roleValue.Append("GXNewsModi.aspx|,"); 
            _roleValue.Append("index.aspx|,");
            _roleValue.Append("JobModel.aspx|,");
            _roleValue.Append("labelManager.aspx|,");
            _roleValue.Append("ModiArticle.aspx|,");
            _roleValue.Append("ModiCurriculaP.aspx|,");
            _roleValue.Append("modify_Admin.aspx|,");
            _roleValue.Append("ModiSXComNews.aspx|,");
            _roleValue.Append("ProfessionalForEidt.aspx|,");
            // readMe.aspx is listed here, but the guard control returns before looking it up.
            _roleValue.Append("readMe.aspx|,");
            // This second roleList.aspx entry is never reached, because the earlier entry with
            // code 121 matches first.
            _roleValue.Append("roleList.aspx|,");
            _roleValue.Append("ScollAdd.aspx|,");
            _roleValue.Append("ScollManage.aspx|,");
            _roleValue.Append("ScollModi.aspx|,");
            _roleValue.Append("selectTemplate.aspx|,");
            _roleValue.Append("selectTemplate1.aspx|,");
            _roleValue.Append("SXComNews_Manage.aspx|,");
            _roleValue.Append("Template_Manage.aspx|,");
            _roleValue.Append("TrainNewsModi.aspx|,");
            _roleValue.Append("TrainNews_Manage.aspx|,");
            _roleValue.Append("ViewJobUser.aspx|,");
            _roleValue.Append("WebFormInterAdmin.aspx|,");
            _roleValue.Append("ZYManageP.aspx|,");
            _roleValue.Append("ZYModiP.aspx|,");
            return _roleValue.ToString();
        }



        /// <summary>
        /// 设置网页搜索标签
        /// </summary>
        public static void Meta(Page page)
        {
            // Any exception, for example from the config lookup or from a page without a
            // server-side head, is swallowed so the page still loads without the extra tags.
            try
            {
                // The site name comes from the webName config key and is used with the same prefix
                // for the title, keywords and description.
                string webName = new ObriFen.BLL.VelvilixConfig().GetKey_Value("webName");
                page.Title = "管理后台-" + webName;//设置title
                HtmlMeta meta = new HtmlMeta();
                meta.Name = "Keywords";
                meta.Content = "管理后台-" + webName;
                page.Header.Controls.Add(meta);//设置关键词
                HtmlMeta meta2 = new HtmlMeta();
                meta2.Name = "Description";  
                meta2.Content = "管理后台-" + webName;
                page.Header.Controls.Add(meta2);//设置描述
            }
            catch
            { }
        }
    }
}
