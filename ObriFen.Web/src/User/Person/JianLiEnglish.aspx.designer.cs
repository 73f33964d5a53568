namespace ObriFen.Web.User.Person
{
    public partial class JianLiEnglish
    {
        protected global::System.Web.UI.WebControls.TextBox TextBox19;
        protected global::System.Web.UI.WebControls.TextBox TextBox1;
        protected global::System.Web.UI.WebControls.RadioButton RadioButton1;
        protected global::System.Web.UI.WebControls.RadioButton RadioButton2;
        protected global::System.Web.UI.WebControls.Image Image1;
        protected global::System.Web.UI.WebControls.TextBox TextBox2;
        protected global::System.Web.UI.WebControls.DropDownList DropDownList1;
        protected global::System.Web.UI.HtmlControls.HtmlInputHidden provBak;
        protected global::System.Web.UI.HtmlControls.HtmlInputHidden cityBak;
        protected global::System.Web.UI.WebControls.DropDownList DropDownList4;
        protected global::System.Web.UI.WebControls.TextBox TextBox3;
        protected global::System.Web.UI.WebControls.DropDownList DropDownList5;
        protected global::System.Web.UI.WebControls.CheckBox CheckBox1;
        protected global::System.Web.UI.WebControls.DropDownList DropDownList6;
        protected global::System.Web.UI.WebControls.DropDownList DropDownList7;
        protected global::System.Web.UI.WebControls.DropDownList DropDownList31;
        protected global::System.Web.UI.WebControls.DropDownList DropDownList8;
        protected global::System.Web.UI.WebControls.TextBox TextBox4;
        protected global::System.Web.UI.WebControls.TextBox TextBox5;
        protected global::System.Web.UI.WebControls.DropDownList DropDownList9;
        protected global::System.Web.UI.WebControls.TextBox TextBox22;
        protected global::System.Web.UI.HtmlControls.HtmlInputHidden prov1Bak;
        protected global::System.Web.UI.HtmlControls.HtmlInputHidden city1Bak;
        protected global::System.Web.UI.WebControls.TextBox TextBox6;
        protected global::System.Web.UI.WebControls.TextBox TextBox7;
        protected global::System.Web.UI.WebControls.TextBox TextBox20;
        protected global::System.Web.UI.WebControls.DropDownList DropDownList13;
        protected global::System.Web.UI.WebControls.TextBox TextBox8;
        protected global::System.Web.UI.WebControls.DropDownList DropDownList10;
        protected global::System.Web.UI.WebControls.TextBox TextBox9;
        protected global::System.Web.UI.WebControls.TextBox TextBox10;
        protected global::System.Web.UI.WebControls.TextBox TextBox11;
        protected global::System.Web.UI.WebControls.RadioButtonList RadioButtonList1;
        protected global::System.Web.UI.WebControls.DropDownList DropDownList15;
        protected global::System.Web.UI.WebControls.DropDownList DropDownList16;
        protected global::System.Web.UI.HtmlControls.HtmlInputHidden prov2Bak;
        protected global::System.Web.UI.HtmlControls.HtmlInputHidden city2Bak;
        protected global::System.Web.UI.WebControls.TextBox TextBox12;
        protected global::System.Web.UI.WebControls.DropDownList DropDownList20;
        protected global::System.Web.UI.WebControls.TextBox TextBox13;
        protected global::System.Web.UI.WebControls.TextBox TextBox21;
        protected global::System.Web.UI.WebControls.TextBox TextBox14;
        protected global::System.Web.UI.WebControls.TextBox TextBox15;
        protected global::System.Web.UI.WebControls.TextBox TextBox17;
        protected global::System.Web.UI.WebControls.TextBox TextBox16;
        protected global::System.Web.UI.HtmlControls.HtmlInputHidden prov3Bak;
        protected global::System.Web.UI.HtmlControls.HtmlInputHidden city3Bak;
        protected global::System.Web.UI.WebControls.TextBox TextBox18;
        protected global::System.Web.UI.WebControls.DropDownList DropDownList24;
        protected global::System.Web.UI.WebControls.DropDownList DropDownList25;
        protected global::System.Web.UI.WebControls.DropDownList DropDownList18;
        protected global::System.Web.UI.WebControls.DropDownList DropDownList26;
        protected global::System.Web.UI.WebControls.DropDownList DropDownList27;
        protected global::System.Web.UI.WebControls.DropDownList DropDownList28;
        protected global::System.Web.UI.WebControls.DropDownList DropDownList29;
        protected global::System.Web.UI.WebControls.DropDownList DropDownList30;
        protected global::System.Web.UI.WebControls.TextBox fujinabak;
        protected global::System.Web.UI.WebControls.FileUpload FileUpload1;
        protected global::System.Web.UI.WebControls.Label fujian;
        protected global::System.Web.UI.WebControls.Label fabuMsg;
    }
}
