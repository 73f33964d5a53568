namespace ObriFen.Web.admin
{
    public partial class Edit_Channel
    {
        protected global::System.Web.UI.HtmlControls.HtmlForm form1;
        protected AdminValidate AdminValidate1;
        protected global::System.Web.UI.WebControls.Label chname;
        protected global::System.Web.UI.HtmlControls.HtmlInputHidden checkDirTemp;
        protected global::System.Web.UI.WebControls.Label chdir;
        protected global::System.Web.UI.HtmlControls.HtmlInputHidden chtype_text;
        protected global::System.Web.UI.WebControls.Label chtype;
        protected global::System.Web.UI.WebControls.CheckBox isOpen;
        protected global::System.Web.UI.WebControls.Label chinorout;
        protected global::System.Web.UI.WebControls.TextBox channelNote;
        protected global::System.Web.UI.WebControls.TextBox linkUrl;
        protected global::System.Web.UI.HtmlControls.HtmlInputHidden linkurl_text;
        protected global::System.Web.UI.HtmlControls.HtmlInputText chndefTep;
        protected global::System.Web.UI.HtmlControls.HtmlInputText chnlstTep;
        protected global::System.Web.UI.HtmlControls.HtmlInputText chncntTep;
        protected global::System.Web.UI.WebControls.Button chnEdit;
    }
}
