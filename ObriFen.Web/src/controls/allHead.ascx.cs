/*
 * User control that sets the topStr label, on every load including postbacks, to the text
 * TemplateDo.GetAnalysisContent returns for the arguments 8 and 1.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using ObriFen.TemplateAction;

namespace ObriFen.Web.controls
{
    public partial class allHead : System.Web.UI.UserControl
    {
        protected void Page_Load(object sender, EventArgs e)
        {
            topStr.Text = BindData();
        }

        public string BindData()
        {
            return TemplateDo.GetAnalysisContent(8, 1);
        }
    }
}
