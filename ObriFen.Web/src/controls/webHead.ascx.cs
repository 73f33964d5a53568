/*
 * Header user control that fills its label with the template content returned by
 * TemplateDo.GetAnalysisContent(8, 1) on every load, postbacks included.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using ObriFen.BLL;
using ObriFen.TemplateAction;

namespace ObriFen.Web.controls
{
    public partial class WebHead : System.Web.UI.UserControl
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
