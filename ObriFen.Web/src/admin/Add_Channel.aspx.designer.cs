namespace ObriFen.Web.admin
{
    public partial class Add_Channel
    {
        protected global::System.Web.UI.HtmlControls.HtmlForm form1;
        protected AdminValidate AdminValidate1;
        protected global::System.Web.UI.WebControls.TextBox channelName;
        protected global::System.Web.UI.HtmlControls.HtmlInputHidden checkDirTemp;
        protected global::System.Web.UI.WebControls.TextBox channelShortName;
        protected global::System.Web.UI.WebControls.TextBox chnDir;
        protected global::System.Web.UI.WebControls.DropDownList channelType;
        protected global::System.Web.UI.WebControls.CheckBox isOpen;
        protected global::System.Web.UI.HtmlControls.HtmlInputRadioButton channelIn;
        protected global::System.Web.UI.HtmlControls.HtmlInputRadioButton channelOut;
        protected global::System.Web.UI.WebControls.TextBox linkUrl;
        protected global::System.Web.UI.WebControls.TextBox channelNote;
        protected global::System.Web.UI.WebControls.Button chnAdd;
        protected global::System.Web.UI.WebControls.Button chnCancel;
    }
}
