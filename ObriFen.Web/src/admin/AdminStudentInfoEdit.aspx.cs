/*
 * Edits the student text of a SchoolInfo record from an admin page. On first load the YX_ID query
 * value picks the record, and its school id, type and text fill the form. On submit the form
 * values, not the query string, rebuild the model that Student.EditorForCurrentInfo saves. The
 * result alert and the back button send the browser to the url query value only when
 * GetLocalReturnUrl accepts it as a relative path.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using ObriFen.Common;
using ObriFen.BLL;
using ObriFen.Model;

namespace ObriFen.Web.admin
{
    public partial class AdminStudentInfoEdit : System.Web.UI.Page
    {
        protected void Page_Load(object sender, EventArgs e)
        {
            if (!IsPostBack)
            {
                if (Request.QueryString["YX_ID"] != null)
                {
                    try
                    {
                        // int.Parse throws on a non-numeric YX_ID, and the empty catch then leaves
                        // the form blank.
                        SchoolInfo model = new Student().getCurrentUserInfo(int.Parse(Request.QueryString["YX_ID"]));
                        if (model != null)
                        {
                            txtUserID.Text = model.YX_SchoolId.ToString();
                            txtType.Text = model.YX_Type.ToString();
                            txtStudentInfo.Value = model.YX_StudentInfo;
                        }
                    }
                    catch { }

                }
            }
        }

        protected void btnSubmit_Click(object sender, EventArgs e)
        {
            try
            {
                SchoolInfo model = new SchoolInfo();
                // A parse failure here lands in the catch below, which shows the failure alert
                // without navigating.
                model.YX_SchoolId = int.Parse(txtUserID.Text);
                model.YX_Type = int.Parse(txtType.Text);
                model.YX_StudentInfo = WebUtility.InputText(txtStudentInfo.Value);
                int result = new Student().EditorForCurrentInfo(model);
                // A positive affected count means the record was saved. With no accepted return
                // url the script assigns an empty location.href, which reloads the current page.
                // JavaScriptStringEncode keeps quotes and backslashes inside the single-quoted
                // literal.
                if (result > 0)
                    ClientScript.RegisterStartupScript(this.GetType(), "OK", string.Format("alert('修改成功');location.href='{0}';", HttpUtility.JavaScriptStringEncode(GetLocalReturnUrl() ?? "")), true);
                else
                    ClientScript.RegisterStartupScript(this.GetType(), "OK", string.Format("alert('修改失败');location.href='{0}';", HttpUtility.JavaScriptStringEncode(GetLocalReturnUrl() ?? "")), true);

            }
            catch
            {
                ClientScript.RegisterStartupScript(this.GetType(), "OK", "alert('修改失败');", true);
            }
 
        }
        protected void back_Click(object sender, EventArgs e)
        {
            string url = GetLocalReturnUrl();
            // A url that is not accepted leaves the user on this page.
            if (url != null)
                Response.Redirect(url);
        }

        private string GetLocalReturnUrl()
        {
            string url = Request.QueryString["url"];
            if (string.IsNullOrEmpty(url))
                return null;
            url = url.Trim();
            Uri uri;
            if (url.StartsWith("//") || url.Contains("\\") || !Uri.TryCreate(url, UriKind.Relative, out uri))
                return null;
            return url;
        }
    }
}
