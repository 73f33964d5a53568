namespace ObriFen.Web.Individual
{
    public partial class RegionGeRen
    {
        protected global::System.Web.UI.HtmlControls.HtmlForm form1;

        protected global::ObriFen.Web.controls.allHead allHead1;

        protected global::System.Web.UI.WebControls.TextBox TextBox1;

        protected global::System.Web.UI.WebControls.Label emailVailDate;

        protected global::System.Web.UI.WebControls.TextBox TextBox2;

        protected global::System.Web.UI.WebControls.Label msg;

        protected global::System.Web.UI.WebControls.TextBox TextBox3;

        protected global::System.Web.UI.WebControls.TextBox TextBox4;

        protected global::System.Web.UI.WebControls.Panel ValiDateQ1;

        protected global::System.Web.UI.WebControls.Label lblQ_1;

        protected global::System.Web.UI.WebControls.TextBox txtA_1;

        protected global::System.Web.UI.WebControls.Label lblVQ1;

        protected global::System.Web.UI.WebControls.Panel ValiDateQ2;

        protected global::System.Web.UI.WebControls.Label lblQ_2;

        protected global::System.Web.UI.WebControls.TextBox txtA_2;

        protected global::System.Web.UI.WebControls.Label lblVQ2;

        protected global::System.Web.UI.WebControls.Panel ValiDateQ3;

        protected global::System.Web.UI.WebControls.Label lblQ_3;

        protected global::System.Web.UI.WebControls.TextBox txtA_3;

        protected global::System.Web.UI.WebControls.Label lblVQ3;

        protected global::System.Web.UI.WebControls.TextBox txtCheckCode;

        protected global::System.Web.UI.WebControls.Label lblCheckcode;

        protected global::System.Web.UI.WebControls.CheckBox CheckBox1;

        protected global::System.Web.UI.WebControls.ImageButton ImageButton1;

        protected global::ObriFen.Web.controls.allBottom allBottom1;
    }
}
