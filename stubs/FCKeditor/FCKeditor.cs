// Stand-in for the FCKeditor.Net rich-text editor control (FredCK.FCKeditorV2.FCKeditor), which no package
// registry serves: a plain multi-line text box whose posted text is its Value.
using System.Collections.Specialized;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;

namespace FredCK.FCKeditorV2
{
    [ValidationProperty("Value")]
    public class FCKeditor : WebControl, IPostBackDataHandler
    {
        public string Value
        {
            get { return (string)ViewState["Value"] ?? ""; }
            set { ViewState["Value"] = value; }
        }

        protected override void Render(HtmlTextWriter writer)
        {
            writer.Write("<textarea name=\"" + UniqueID + "\" id=\"" + ClientID + "\" rows=\"12\" cols=\"80\">" + HttpUtility.HtmlEncode(Value) + "</textarea>");
        }

        public bool LoadPostData(string postDataKey, NameValueCollection postCollection)
        {
            Value = postCollection[postDataKey];
            return false;
        }

        public void RaisePostDataChangedEvent()
        {
        }
    }
}
