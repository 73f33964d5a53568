/*
 * Saves an interview invitation from a company to a job seeker and shows a popup saying whether it
 * was added. The company id comes from the logged-in user's id, the seeker's id from the "userid"
 * query value, and the title and content are taken from the trimmed text boxes.
 */
namespace ObriFen.Web.User.Company
{
	using System;
	using System.Web;
	using System.Web.Security; 
	using System.Web.UI;
	using System.Web.UI.WebControls;
	using System.Web.UI.WebControls.WebParts;
	using System.Web.UI.HtmlControls;
	using ObriFen.BLL;  
	public partial class IIAdd : PageBase
	{
        protected void Submit_OnClick(object sender, EventArgs e)
        {
            // If either id is missing or not a number, int.Parse throws and the empty catch ends
            // the handler with no popup.
            try
            {
                ObriFen.Model.YX_InvitationInterview model = new ObriFen.Model.YX_InvitationInterview();
                YX_InvitationInterview bll = new YX_InvitationInterview();
                model.YX_II_ComID = int.Parse(this.userid);
                model.YX_II_UserID = int.Parse(Request.QueryString["userid"]);
                model.YX_II_Title = this.txtTitle.Text.Trim();
                model.YX_II_Content = this.txtContent.Text.Trim();
                // The invitation counts as saved only when Add returns a positive number.
                if (bll.Add(model)>0)
                {
                 ObriFen.Common.alert.showOnly("添加成功");
                }
                else
                {
                    ObriFen.Common.alert.showOnly("添加失败");
                }
            }
            catch {}
        }
    }
}
