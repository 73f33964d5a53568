namespace ObriFen.Web.User.Company
{
    public partial class Search
    {
        protected global::System.Web.UI.HtmlControls.HtmlForm form1;
        protected global::ObriFen.Web.controls.allHead allHead1;
        protected ComLeft ComLeft1;
        protected global::System.Web.UI.WebControls.TextBox keywords;
        protected global::System.Web.UI.WebControls.TextBox uname;
        protected global::System.Web.UI.WebControls.RadioButtonList sex;
        protected global::System.Web.UI.WebControls.DropDownList xueli;
        protected global::System.Web.UI.HtmlControls.HtmlSelect prov;
        protected global::System.Web.UI.HtmlControls.HtmlSelect city;
        protected global::System.Web.UI.WebControls.DropDownList status;
        protected global::System.Web.UI.WebControls.RadioButtonList xingzhi;
        protected global::System.Web.UI.HtmlControls.HtmlSelect prov1;
        protected global::System.Web.UI.HtmlControls.HtmlSelect city1;
        protected global::System.Web.UI.WebControls.DropDownList yuexin;
        protected global::System.Web.UI.WebControls.TextBox workjy;
        protected global::System.Web.UI.WebControls.TextBox zyname;
        protected global::System.Web.UI.WebControls.DropDownList yynl;
        protected global::System.Web.UI.WebControls.DropDownList zwstatus;
        protected global::System.Web.UI.WebControls.Button searchBtn;
        protected global::ObriFen.Web.controls.allBottom allBottom1;
    }
}
