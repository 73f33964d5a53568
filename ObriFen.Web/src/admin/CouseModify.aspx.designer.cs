namespace ObriFen.Web.admin
{
    public partial class CouseModify
    {
        protected global::System.Web.UI.WebControls.TextBox TextBox2;
        protected global::System.Web.UI.WebControls.DropDownList DropDownList1;
        protected global::System.Web.UI.WebControls.TextBox TextBox3;
        protected global::FredCK.FCKeditorV2.FCKeditor FCKeditor5;
        protected global::FredCK.FCKeditorV2.FCKeditor FCKeditor6;
        protected global::FredCK.FCKeditorV2.FCKeditor FCKeditor7;
        protected global::FredCK.FCKeditorV2.FCKeditor FCKeditor8;
    }
}
