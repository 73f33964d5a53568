/*
 * Admin page for editing a record loaded through Professional.getList by the yx_id request value.
 * The first load copies YX_ZhuanYeName and YX_KeChengSheZi into the two text boxes. The click
 * handler cleans both values, fetches the stored YX_ShoolID again and saves through
 * EditSelectProfessional, going to ZYManage.aspx when the result is above 0.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using ObriFen.Common;
using ObriFen.Model;
using ObriFen.BLL;
using ObriFen.DBUtility;
namespace ObriFen.Web.admin
{
    public partial class ZYModi : System.Web.UI.Page
    {
        public string _newsId = "0";
        public string _schoolid = "0";
        protected void Page_Load(object sender, EventArgs e)
        {
            // A missing yx_id gives null, which is not "", so _newsId becomes null and the load
            // below is skipped.
            if (Request["yx_id"] != "")
            {
                _newsId = Request["yx_id"];
            }
            else
            {
                alert.showAndGo("参数传递错误！", "ZYManage.aspx");
            }
            if (!IsPostBack)
            {
                if (!string.IsNullOrEmpty(_newsId))
                {
                    ProfessionalInfo pinfo = new Professional().getList(_newsId);
                    TextBox1.Text = pinfo.YX_ZhuanYeName;
                    TextBox2.Text = pinfo.YX_KeChengSheZi;
                    _schoolid = pinfo.YX_ShoolID.ToString();
                }
            }
        }

        protected void UpdatePwd_Click(object sender, EventArgs e)
        {
            try
            {
                ProfessionalInfo pinfo = new ProfessionalInfo();
                pinfo.YX_KeChengSheZi = WebUtility.InputText(TextBox2.Text);
                pinfo.YX_ZhuanYeName = WebUtility.InputText(TextBox1.Text);
                pinfo.YX_ID = int.Parse(_newsId);
                // _schoolid is a per-request field that is "0" again on postback, so the school id
                // is read from the stored record instead.
                pinfo.YX_ShoolID = new Professional().getList(_newsId).YX_ShoolID;
                int result = new Professional().EditSelectProfessional(pinfo);
                if (result > 0)
                {
                    alert.showAndGo("操作成功", "ZYManage.aspx");
                }
            }
            catch (Exception ef)
            {
                // Any exception, including int.Parse failing on a null or non-numeric id, is shown
                // in a browser alert.
                ClientScript.RegisterStartupScript(this.GetType(), "Error", "alert('" + ef.ToString() + "')", true);
            }
        }
    }
}
