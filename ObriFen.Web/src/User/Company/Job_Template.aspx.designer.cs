namespace ObriFen.Web.User.Company
{
    public partial class Job_Template
    {
        protected System.Web.UI.HtmlControls.HtmlForm Form1;
        protected ObriFen.Web.controls.allHead allHead1;
        protected ComLeft ComLeft1;
        protected System.Web.UI.WebControls.TextBox jobTemplateName_text;
        protected System.Web.UI.WebControls.RequiredFieldValidator reqvalidate;
        protected System.Web.UI.WebControls.TextBox txtJobName;
        protected System.Web.UI.WebControls.RequiredFieldValidator RequiredFieldValidator6;
        protected System.Web.UI.WebControls.RadioButtonList rl;
        protected System.Web.UI.WebControls.TextBox TextBox1;
        protected System.Web.UI.WebControls.RequiredFieldValidator RequiredFieldValidator9;
        protected System.Web.UI.WebControls.RegularExpressionValidator RegularExpressionValidator1;
        protected System.Web.UI.WebControls.TextBox txtNumber;
        protected System.Web.UI.WebControls.RequiredFieldValidator RequiredFieldValidator10;
        protected System.Web.UI.WebControls.RegularExpressionValidator RegularExpressionValidator2;
        protected System.Web.UI.WebControls.TextBox txtJobDes;
        protected System.Web.UI.WebControls.RequiredFieldValidator RequiredFieldValidator12;
        protected System.Web.UI.WebControls.TextBox TextBox2;
        protected System.Web.UI.WebControls.DropDownList ddlExp;
        protected System.Web.UI.WebControls.DropDownList ddlEduExp;
        protected System.Web.UI.WebControls.RadioButtonList rdlLage;
        protected System.Web.UI.WebControls.DropDownList ddlLevel;
        protected System.Web.UI.WebControls.CheckBoxList cbLlink;
        protected System.Web.UI.WebControls.CheckBoxList rblWay;
        protected System.Web.UI.WebControls.CheckBox CheckBox1;
        protected System.Web.UI.WebControls.Button Button3;
        protected ObriFen.Web.controls.allBottom allBottom1;
    }
}
