/*
 * Shows server and runtime details to a logged-in administrator and probes whether certain COM
 * components can be created. On first load Page_Load fills labels from server variables, the
 * User-Agent header, and the session and application collections. It then runs
 * WebUtility.checkResult for each fixed ProgID and reports how long this took. checkBtn_Click
 * probes a component name typed into the other text box.
 */
using System;
using System.Web;
using System.Web.UI;
using ObriFen.Common;

namespace ObriFen.Web.admin
{
    public partial class EnvironmentInfo : System.Web.UI.Page
    {
        protected void Page_Load(object sender, EventArgs e)
        {
            if (Session["admin"] == null)
            {
                alert.RedirectUrl("Default.aspx");
            }
            if (!this.Page.IsPostBack)
            {
                WebUtility.WebControlOnblur(other);
                // t1 and t2 bracket the whole gathering step, so fast shows its duration in
                // milliseconds.
                DateTime t1 = DateTime.Now;
                SERVER_NAME.Text = Request.ServerVariables["SERVER_NAME"];
                MachineName.Text = Server.MachineName;
                LOCAL_ADDR.Text = Request.ServerVariables["LOCAL_ADDR"];
                SERVER_PORT.Text = Request.ServerVariables["SERVER_PORT"];
                ServerDateTime.Text = DateTime.Now.ToString();
                SERVER_SOFTWARE.Text = Request.ServerVariables["SERVER_SOFTWARE"];
                ScriptTimeout.Text = Server.ScriptTimeout.ToString();
                APPL_PHYSICAL_PATH.Text = Request.ServerVariables["APPL_PHYSICAL_PATH"];
                char[] splitChar = new char[1] { ';' };
                string str;
                string[] tempstr;
                // The User-Agent is split on ';'. For "X (A; B; C)" the pieces are "X (A", " B"
                // and " C)". runtime gets the last piece with ")" replaced by a space, OS gets
                // index 2 (" C)") and ServerView gets index 1 (" B"). Shorter strings leave OS or
                // ServerView empty.
                str = Request.ServerVariables["HTTP_USER_AGENT"].ToString();
                tempstr = str.Split(splitChar);
                runtime.Text = tempstr[tempstr.Length - 1].Replace(")", " ");
                OS.Text = tempstr.Length > 2 ? tempstr[2] : "";
                ServerView.Text = tempstr.Length > 1 ? tempstr[1] : "";
                // Environment.Version is the version of the common language runtime running the
                // page.
                netV.Text = Environment.Version.ToString();

                WebUtility.checkResult(access, "ADODB.RecordSet");
                WebUtility.checkResult(fso, "Scripting.FileSystemObject");
                WebUtility.checkResult(sendmail, "CDONTS.NewMail");
                WebUtility.checkResult(jmail, "JMail.SMTPMail");
                WebUtility.checkResult(lyupload, "LyfUpload.UploadFile");
                WebUtility.checkResult(aspupload, "Persits.Upload");
                WebUtility.checkResult(aspemail, "Persits.MailSender");
                WebUtility.checkResult(aspcn, "aspcn.Upload");

                sessioncount.Text = Session.Contents.Count.ToString();
                appcount.Text = Application.Contents.Count.ToString();
                
                DateTime t2 = DateTime.Now;
                fast.Text = (t2 - t1).TotalMilliseconds.ToString();
            }
        }
        protected void checkBtn_Click(object sender, EventArgs e)
        {
            // The typed name is filtered through InputText before checkObj probes it; the result
            // label echoes the unfiltered text.
            if (WebUtility.checkObj(WebUtility.InputText(other.Text.ToString(), other.Text.ToString().Length)))
                checkok.Text = "检测结果：" + other.Text.ToString() + " 组件存在";
            else
                checkok.Text = "检测结果：" + other.Text.ToString() + " 组件不存在";
        }
    }
}
