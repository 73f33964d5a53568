/*
 * Admin form for editing one link record selected by the id request value. On the first load,
 * BindData reads the record through BLL.YX_Link.GetModel and fills the check box and text boxes.
 * modi_btn_Click builds a Model.YX_Link from the posted values, passes it to BLL.YX_Link.Update
 * and moves back to Link.aspx.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using ObriFen.Model;
using ObriFen.BLL;
using ObriFen.Common;
using ObriFen.DBUtility;

namespace ObriFen.Web.admin
{
    public class Link_Modify : System.Web.UI.Page
    {
        protected HtmlForm form1;
        protected AdminValidate AdminValidate1;
        protected HtmlInputCheckBox linktype_cb;
        protected TextBox webname_text;
        protected RequiredFieldValidator RequiredFieldValidator1;
        protected TextBox url_text;
        protected RequiredFieldValidator RequiredFieldValidator2;
        protected TextBox logo_text;
        protected TextBox webman_text;
        protected TextBox order_text;
        protected RequiredFieldValidator RequiredFieldValidator4;
        protected RegularExpressionValidator RegularExpressionValidator1;
        protected Button modi_btn;

        /// <summary>
        /// Defaults to "0" and is replaced by the id request value whenever that value is
        /// non-empty.
        /// </summary>
        public String Id = "0";
        protected void Page_Load(object sender, EventArgs e)
        {
            if (!string.IsNullOrEmpty(Request["id"]))
            {
                Id = Request["id"].ToString();
            }
            else
            {
                alert.showAndGo("参数传递错误！", "Link.aspx");
            }
            if (!this.Page.IsPostBack)
            {
                BindData(Id);
            }
        }

        /// <summary>
        /// 绑定数据
        /// </summary>
        /// <param name="_id"></param>
        public void BindData(String _id)
        {
            BLL.YX_Link bll = new BLL.YX_Link();
            Model.YX_Link YX_Link_Model = new Model.YX_Link();
            YX_Link_Model = bll.GetModel(Int32.Parse(_id));

            // Only type 1 checks the box; for any other type the box keeps the state set by the
            // page markup.
            if (YX_Link_Model.YX_Type == 1)
                linktype_cb.Checked = true;
            webname_text.Text = YX_Link_Model.YX_WebName;
            url_text.Text = YX_Link_Model.YX_Http;
            logo_text.Text = YX_Link_Model.YX_Pic;
            webman_text.Text = YX_Link_Model.YX_ZhanZhang;
            order_text.Text = YX_Link_Model.YX_Order.ToString();
        }

        /// <summary>
        /// 修改连接
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected void modi_btn_Click(object sender, EventArgs e)
        {

            // Page_Load always leaves Id non-empty, so in practice this check depends on the name
            // and URL boxes.
            if (!String.IsNullOrEmpty(webname_text.Text)&&!String.IsNullOrEmpty(url_text.Text)&&!String.IsNullOrEmpty(Id))
            {
                Model.YX_Link mo = new global::ObriFen.Model.YX_Link();
                mo.YX_LinkID = Int32.Parse(Id);
                // Each call passes the box's own text length as the second argument to InputText.
                mo.YX_WebName = WebUtility.InputText(webname_text.Text, webname_text.Text.Length);
                mo.YX_Http = WebUtility.InputText(url_text.Text, url_text.Text.Length);
                mo.YX_Type = linktype_cb.Checked ? 1 : 0;
                mo.YX_Pic = WebUtility.InputText(logo_text.Text, logo_text.Text.Length);
                // Only an exactly empty order box becomes 0; whitespace or non-numeric text makes
                // Int32.Parse throw.
                mo.YX_Order = order_text.Text == "" ? 0 : Int32.Parse(order_text.Text);
                mo.YX_ZhanZhang = WebUtility.InputText(webman_text.Text, webman_text.Text.Length);

                BLL.YX_Link bll = new BLL.YX_Link();
                // Update's return value is not checked, so the message below appears whatever it
                // returns.
                bll.Update(mo);

                alert.showAndGo("修改成功！", "Link.aspx");
            }

        }
    }
}
