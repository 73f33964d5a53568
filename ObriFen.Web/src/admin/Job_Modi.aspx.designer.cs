namespace ObriFen.Web.admin
{
    public partial class Job_Modi
    {
        protected global::System.Web.UI.HtmlControls.HtmlForm form1;
        protected AdminValidate AdminValidate1;
        protected global::System.Web.UI.WebControls.TextBox comid;
        protected global::System.Web.UI.WebControls.TextBox txtJobName;
        protected global::System.Web.UI.WebControls.RequiredFieldValidator RequiredFieldValidator6;
        protected global::System.Web.UI.WebControls.RadioButtonList rl;
        protected global::System.Web.UI.WebControls.TextBox TextBox1;
        protected global::System.Web.UI.WebControls.RequiredFieldValidator RequiredFieldValidator9;
        protected global::System.Web.UI.WebControls.RegularExpressionValidator RegularExpressionValidator1;
        protected global::System.Web.UI.WebControls.TextBox txtNumber;
        protected global::System.Web.UI.WebControls.RequiredFieldValidator RequiredFieldValidator10;
        protected global::System.Web.UI.WebControls.RegularExpressionValidator RegularExpressionValidator2;
        protected global::System.Web.UI.HtmlControls.HtmlInputHidden provBak;
        protected global::System.Web.UI.HtmlControls.HtmlInputHidden cityBak;
        protected global::System.Web.UI.WebControls.TextBox txtJobDes;
        protected global::System.Web.UI.WebControls.RequiredFieldValidator RequiredFieldValidator12;
        protected global::System.Web.UI.WebControls.TextBox TextBox2;
        protected global::System.Web.UI.WebControls.DropDownList ddlExp;
        protected global::System.Web.UI.WebControls.DropDownList ddlEduExp;
        protected global::System.Web.UI.WebControls.RadioButtonList rdlLage;
        protected global::System.Web.UI.WebControls.DropDownList ddlLevel;
        protected global::System.Web.UI.WebControls.CheckBoxList cbLlink;
        protected global::System.Web.UI.WebControls.CheckBoxList rblWay;
        protected global::System.Web.UI.WebControls.CheckBox CheckBox1;
        protected global::System.Web.UI.HtmlControls.HtmlInputHidden tradeClassBak;
        protected global::System.Web.UI.HtmlControls.HtmlInputHidden tradeClassSecBak;
        protected global::System.Web.UI.WebControls.Button Button3;
    }
}
