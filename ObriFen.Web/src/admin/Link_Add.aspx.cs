/*
 * Saves a new link record: when the page's validators pass, add_btn_Click copies the inputs into a
 * Model.YX_Link, stores it through BLL.YX_Link.Add, and redirects to Link.aspx with a message.
 */
using System;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using ObriFen.Common;
using ObriFen.DBUtility;

namespace ObriFen.Web.admin
{
    //添加友情链接（Role.cs 中的 Link_Add.aspx，字段同 Link_Modify）
    public class Link_Add : System.Web.UI.Page
    {
        protected HtmlInputCheckBox linktype_cb;
        protected TextBox webname_text;
        protected TextBox url_text;
        protected TextBox logo_text;
        protected TextBox webman_text;
        protected TextBox order_text;

        protected void add_btn_Click(object sender, EventArgs e)
        {
            if (this.Page.IsValid)
            {
                Model.YX_Link mo = new Model.YX_Link();
                mo.YX_WebName = WebUtility.InputText(webname_text.Text, webname_text.Text.Length);
                mo.YX_Http = WebUtility.InputText(url_text.Text, url_text.Text.Length);
                // A ticked type box stores 1, otherwise 0.
                mo.YX_Type = linktype_cb.Checked ? 1 : 0;
                mo.YX_Pic = WebUtility.InputText(logo_text.Text, logo_text.Text.Length);
                // Order must be an integer, or Int32.Parse throws FormatException.
                mo.YX_Order = Int32.Parse(order_text.Text);
                mo.YX_ZhanZhang = WebUtility.InputText(webman_text.Text, webman_text.Text.Length);
                new BLL.YX_Link().Add(mo);
                alert.showAndGo("添加成功！", "Link.aspx");
            }
        }
    }
}
