namespace ObriFen.Web.User.Company
{
    public partial class ViewSeachJL
    {
        protected global::System.Web.UI.HtmlControls.HtmlForm form1;
        protected global::System.Web.UI.WebControls.Label userName;
        protected global::System.Web.UI.WebControls.LinkButton scJL;
        protected global::System.Web.UI.WebControls.Label jlName;
        protected global::System.Web.UI.WebControls.Label xueli;
        protected global::System.Web.UI.WebControls.Label tupian;
        protected global::System.Web.UI.WebControls.Label sex;
        protected global::System.Web.UI.WebControls.Label born;
        protected global::System.Web.UI.WebControls.Label mc;
        protected global::System.Web.UI.WebControls.Label hukou;
        protected global::System.Web.UI.WebControls.Label zzmm;
        protected global::System.Web.UI.WebControls.Label nowaddr;
        protected global::System.Web.UI.WebControls.Label contact;
        protected global::System.Web.UI.WebControls.Label gerenjianli;
        protected global::System.Web.UI.WebControls.Label email;
        protected global::System.Web.UI.WebControls.Label ownpinjia;
        protected global::System.Web.UI.WebControls.Label qzstatus;
        protected global::System.Web.UI.WebControls.Label qwhy;
        protected global::System.Web.UI.WebControls.Label qwzy;
        protected global::System.Web.UI.WebControls.Label qwdq;
        protected global::System.Web.UI.WebControls.Label qwdgdate;
        protected global::System.Web.UI.WebControls.Label qwyx;
        protected global::System.Web.UI.WebControls.Label jinli;
        protected global::System.Web.UI.WebControls.Label studysch;
        protected global::System.Web.UI.WebControls.Label studylb;
        protected global::System.Web.UI.WebControls.Label studystart;
        protected global::System.Web.UI.WebControls.Label studyend;
        protected global::System.Web.UI.WebControls.Label studyzy;
        protected global::System.Web.UI.WebControls.Label studyEn;
        protected global::System.Web.UI.WebControls.Label studyEnk;
        protected global::System.Web.UI.WebControls.Label eduDes;
        protected global::System.Web.UI.WebControls.Label jlfujian;
    }
}
