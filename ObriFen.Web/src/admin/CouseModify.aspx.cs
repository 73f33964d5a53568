/*
 * Admin edit page for one training record. On first load it fetches the record by the yx_id query
 * value and fills the text boxes, editors and type list. Button2_Click builds a new Training from
 * the posted form and hands it to updateInfo under the same yx_id.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using ObriFen.Common;
using System.Data.SqlClient;
using ObriFen.DBUtility; 
using ObriFen.Model;
using ObriFen.BLL;
namespace ObriFen.Web.admin
{
    public partial class CouseModify : System.Web.UI.Page
    {
        protected void Page_Load(object sender, EventArgs e)
        {
            if (Session["admin"] == null)
            {
                alert.RedirectUrl("Default.aspx");
            }
            if (!IsPostBack)
            {
                Model.Training model = new ObriFen.BLL.Training().ObtainInstance(int.Parse(Request.QueryString["yx_id"]));
                TextBox2.Text = model.YX_Curricula;
                // Selects the item whose text equals YX_TypeID; when no item matches, FindByText
                // gives null, IndexOf gives -1 and the selection is cleared.
                DropDownList1.SelectedIndex = DropDownList1.Items.IndexOf(DropDownList1.Items.FindByText(model.YX_TypeID));
                TextBox3.Text = model.YX_Price.ToString();

                FCKeditor5.Value = model.yx_Details;
                FCKeditor6.Value = model.yx_Suitablefor;
                FCKeditor7.Value = model.yx_RegWay;
                FCKeditor8.Value = model.YX_teachers;
            }
               
        }


        protected void Button2_Click(object sender, EventArgs e)
         {
            Model.Training tra = new Model.Training();
            // city and prov are read from raw posted fields rather than server controls; a missing
            // or non-numeric value makes int.Parse throw.
            tra.CityId = int.Parse(Request.Form["city"]);
            tra.ProviceId = int.Parse(Request.Form["prov"]);
            tra.yx_Details = FCKeditor5.Value;
            tra.yx_RegWay = FCKeditor7.Value;
            tra.yx_Suitablefor = FCKeditor6.Value;
            tra.YX_TypeID = DropDownList1.SelectedItem.Text;
            tra.YX_Curricula = TextBox2.Text;
            tra.YX_teachers = FCKeditor8.Value;
            tra.YX_Price = decimal.Parse(TextBox3.Text);
            // Every save writes status 0 onto the model, whatever the record had before.
            tra.YX_Status = 0;
            tra.YX_ID = int.Parse(Request.QueryString["yx_id"]);

            int rows = new ObriFen.BLL.Training().updateInfo(tra);

        }
    }

}
