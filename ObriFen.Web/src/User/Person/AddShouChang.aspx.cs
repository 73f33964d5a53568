/*
 * Bookmarks one or more jobs for the current user from a comma-separated VanID list. It alerts for
 * each job whether it was added or already saved, then closes the window by script. A VanID that
 * fails the digits-and-commas pattern gets an error alert and a step back in history instead.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using ObriFen.Common;
using System.Text.RegularExpressions;

namespace ObriFen.Web.User.Person
{
    public partial class AddShouChang : PageBase
    {
        protected void Page_Load(object sender, EventArgs e)
        {
            string VanID = Request["VanID"];
            if (VanID != null && IsIDList(VanID))
            {
                string[] VanIname = VanID.Split(new char[] { ',' });
                ObriFen.BLL.JobBookmark Res = new ObriFen.BLL.JobBookmark();
                ObriFen.Model.JobSC Model = new ObriFen.Model.JobSC();
                try
                {
                    // If userid is not numeric, userID keeps its default and each IsExist call
                    // below throws, so no job is added.
                    Model.userID = Convert.ToInt32(this.userid);
                }
                catch {}
                foreach (string item in VanIname)
                {
                    try
                    {
                        // A count of zero or less means not yet bookmarked. The one Model object
                        // is reused, with only WorkID changed for each job.
                        if(Res.IsExist(int.Parse(this.userid),int.Parse(item))<=0)
                        {
                            Model.WorkID = int.Parse(item);
                            Res.Add(Model);
                            // Each script key gets a new Guid because RegisterStartupScript drops
                            // a second script registered under the same type and key.
                            ClientScript.RegisterStartupScript(this.GetType(), "OK" + Guid.NewGuid().ToString(), "alert('温馨提示：职位" + item + ",收藏成功');", true);
                        }
                        else
                        {
                            ClientScript.RegisterStartupScript(this.GetType(), "OK" + Guid.NewGuid().ToString(), "alert('温馨提示：职位" + item + ",已经收藏');", true);
                        }
                        
                    }
                    catch { }
                }
                ClientScript.RegisterStartupScript(this.GetType(), "close" + Guid.NewGuid().ToString(), "window.close();", true);
            }
            else
            {
                ClientScript.RegisterStartupScript(this.GetType(), "Error" + Guid.NewGuid().ToString(), "alert('参数错误');history.go(-1);", true);
            }
        }
        public static bool IsIDList(string inputData)
        {
            Match m = RegList.Match(inputData);
            return m.Success;
        }
        /// <summary>
        /// Matches "12" or "12,34" but not "12,", ",12" or "12 34". A digit run too large for int
        /// still matches and then fails inside that item's try, which skips it silently.
        /// </summary>
        private static Regex RegList = new Regex(@"^([0-9]+)(,[0-9]+)*$");
    }
}
