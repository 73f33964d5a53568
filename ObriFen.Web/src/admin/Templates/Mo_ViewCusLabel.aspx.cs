/*
 * Loads the content of one custom label by LabelID and passes it through
 * GetStringData.GetResultStr. The result goes into msg, and the LabelName request value goes into
 * msgName, for the page to show.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using ObriFen.TemplateAction;
namespace ObriFen.Web.admin.Templates
{
    public class Mo_ViewCusLabel : AdminValidatePages
    {
        public string msg = "";
        public string msgName = "";
        protected void Page_Load(object sender, EventArgs e)
        {

            if (!string.IsNullOrEmpty(Request["LabelID"]))
            {
                msgName = Request["LabelName"];
               
                try
                {
                    // Reads the first row of the first table. An empty result throws, the catch
                    // swallows it, and msg stays empty.
                    string Content = CusLabelDo.GetCusLabel(Request["LabelID"]).Tables[0].Rows[0]["CusLabel_Content"].ToString();

                    GetStringData getSelectCondition = new GetStringData();
                    msg = getSelectCondition.GetResultStr(Content); 
              
                }
                catch
                {
                }
            }
        }
    }
}
