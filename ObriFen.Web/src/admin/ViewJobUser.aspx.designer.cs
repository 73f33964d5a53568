namespace ObriFen.Web.admin
{
    public partial class ViewJobUser
    {
        protected global::System.Web.UI.HtmlControls.HtmlForm form1;
        protected global::ObriFen.Web.admin.AdminValidate AdminValidate1;
        protected global::System.Web.UI.WebControls.Label username;
        protected global::System.Web.UI.WebControls.Label sex;
        protected global::System.Web.UI.WebControls.Label hyin;
        protected global::System.Web.UI.WebControls.Label born;
        protected global::System.Web.UI.WebControls.Label guoji;
        protected global::System.Web.UI.WebControls.Label mingc;
        protected global::System.Web.UI.WebControls.Label qiuzhistatus;
        protected global::System.Web.UI.WebControls.Label nowarea;
        protected global::System.Web.UI.WebControls.Label hukouarea;
        protected global::System.Web.UI.WebControls.Label zhengjian;
        protected global::System.Web.UI.WebControls.Label xueli;
        protected global::System.Web.UI.WebControls.Label bydate;
        protected global::System.Web.UI.WebControls.Label zzmm;
        protected global::System.Web.UI.WebControls.Label lianxi;
        protected global::System.Web.UI.WebControls.Label email;
        protected global::System.Web.UI.WebControls.Label addr;
        protected global::System.Web.UI.WebControls.Label postcode;
        protected global::System.Web.UI.WebControls.Label homepage;
    }
}
