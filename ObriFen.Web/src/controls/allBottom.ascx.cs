/*
 * Footer user control that fills its bottomStr label with the content returned by
 * TemplateDo.GetAnalysisContent(8, 2).
 */
using System;
using System.Data.SqlClient;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using System.Text;
using ObriFen.TemplateAction;
using ObriFen.Common;

namespace ObriFen.Web.controls
{
    public class allBottom : System.Web.UI.UserControl
    {
        protected Label bottomStr;

        private System.Text.Encoding defaultEncoding = System.Text.Encoding.Default;

        protected void Page_Load(object sender, EventArgs e)
        {
            // Runs on postbacks too, so the footer text is fetched again on every request.
            bottomStr.Text = BindData();
        }

        #region 获取底部信息显示
        public string BindData()
        {
            return TemplateDo.GetAnalysisContent(8, 2);
        }

        #endregion
    }
}
