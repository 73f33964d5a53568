namespace ObriFen.Web
{
    public partial class BasicConfig
    {
        protected global::System.Web.UI.WebControls.Label notice;

        protected global::System.Web.UI.WebControls.TextBox WebName;

        protected global::System.Web.UI.WebControls.RequiredFieldValidator RequiredFieldValidator1;

        protected global::System.Web.UI.WebControls.TextBox WebTitle;

        protected global::System.Web.UI.WebControls.RequiredFieldValidator RequiredFieldValidator2;

        protected global::System.Web.UI.WebControls.TextBox WebAddress;

        protected global::System.Web.UI.WebControls.RequiredFieldValidator RequiredFieldValidator4;

        protected global::System.Web.UI.WebControls.TextBox WebInstallDir;

        protected global::System.Web.UI.WebControls.RequiredFieldValidator RequiredFieldValidator5;

        protected global::System.Web.UI.WebControls.TextBox WebLogoAddress;

        protected global::System.Web.UI.WebControls.Label fileUrl;

        protected global::System.Web.UI.WebControls.FileUpload FileUpload1;

        protected global::System.Web.UI.WebControls.TextBox WebBannerAddress;

        protected global::System.Web.UI.WebControls.Label Label1;

        protected global::System.Web.UI.WebControls.FileUpload FileUpload3;

        protected global::System.Web.UI.WebControls.TextBox WebAdminName;

        protected global::System.Web.UI.WebControls.TextBox WebAdminEmail;

        protected global::System.Web.UI.WebControls.TextBox WebCopyRight;

        protected global::System.Web.UI.WebControls.RadioButtonList webOpen;

        protected global::System.Web.UI.WebControls.TextBox WebCloseDes;

        protected global::System.Web.UI.WebControls.TextBox WebFilterDirtoy;

        protected global::System.Web.UI.WebControls.TextBox txtMetaName;

        protected global::System.Web.UI.WebControls.Button btnMetaAdd;

        protected global::System.Web.UI.WebControls.Repeater rptMeta;

        protected global::System.Web.UI.WebControls.TextBox WebMeta;

        protected global::System.Web.UI.WebControls.RequiredFieldValidator RequiredFieldValidator7;

        protected global::System.Web.UI.WebControls.TextBox WebMeataKey;

        protected global::System.Web.UI.WebControls.RequiredFieldValidator RequiredFieldValidator3;

        protected global::System.Web.UI.WebControls.RadioButtonList rbtIs_Reg;

        protected global::System.Web.UI.WebControls.RadioButtonList rbtIs_EmailValidate;

        protected global::System.Web.UI.WebControls.RadioButtonList rbtIs_Flag;

        protected global::System.Web.UI.WebControls.RadioButtonList rbtIs_EmailOneByOne;

        protected global::System.Web.UI.WebControls.RadioButtonList rbtIs_ValidateImg;

        protected global::System.Web.UI.WebControls.RadioButtonList rbtIs_ValidateQ;

        protected global::System.Web.UI.WebControls.TextBox txtQ_1;

        protected global::System.Web.UI.WebControls.TextBox txtA_1;

        protected global::System.Web.UI.WebControls.TextBox txtQ_2;

        protected global::System.Web.UI.WebControls.TextBox txtA_2;

        protected global::System.Web.UI.WebControls.TextBox txtQ_3;

        protected global::System.Web.UI.WebControls.TextBox txtA_3;

        protected global::System.Web.UI.WebControls.TextBox txtUserNameShort;

        protected global::System.Web.UI.WebControls.RangeValidator RangeValidator1;

        protected global::System.Web.UI.WebControls.TextBox txtUserNameLength;

        protected global::System.Web.UI.WebControls.RangeValidator RangeValidator2;

        protected global::System.Web.UI.WebControls.TextBox txtNo_Reg_UserName;

        protected global::System.Web.UI.WebControls.TextBox WebAdminPassword;

        protected global::System.Web.UI.WebControls.TextBox WebAdminEmailName;

        protected global::System.Web.UI.WebControls.TextBox WebEamilServer;

        protected global::System.Web.UI.WebControls.TextBox WebEmailPort;

        protected global::System.Web.UI.WebControls.Button btnSaveInfo;
    }
}
