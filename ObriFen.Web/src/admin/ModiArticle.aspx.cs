/*
 * Edits the single article of a channel that has classID 0, with the channel taken from the
 * channelID request value. On the first request that article's content is loaded into the
 * FCKeditor. Saving looks the article up again, updates it if one exists or adds it if not, then
 * shows an alert and reloads the page for the same channel. BindAllData queries with
 * channelId_temp, which Page_Load sets before calling it.
 */
namespace ObriFen.Web.admin
{
    using Common;
    using FredCK.FCKeditorV2;
    using System;
    using System.Data;
    using System.Data.SqlClient;
    using System.Web;
    using System.Web.SessionState;
    using System.Web.UI;
    using System.Web.UI.WebControls;
    using System.Web.UI.WebControls.WebParts;
    using System.Web.UI.HtmlControls;
    using ObriFen.BLL;
    using ObriFen.DBUtility;

    public class ModiArticle : Page
    {
        /// <summary>
        /// Keeps "0" unless BindAllData finds a row; a postback creates a new page instance, so
        /// this value is "0" again there.
        /// </summary>
        public string articleID_Temp = "0";
        public string channelId_temp = "0";
        protected FCKeditor FCKeditor1;
        protected Button addArtBtn;
        public string _val = "";
        protected HtmlForm form1;
        protected System.Web.UI.HtmlControls.HtmlHead Head1;

        public void BindAllData(string _channelId, string _classId)
        {
            SqlDataReader reader = null;
            // If several articles match, the last row read supplies both the content and the id;
            // with none, the editor gets an empty string.
            reader = SqlHelper.ExecuteReader(SqlHelper.ConnectionStringLocalTransaction, CommandType.Text, "select content,articleID from Velvilix_Article where channelID=@channelID and classID=0", new SqlParameter[] { new SqlParameter("@channelID", this.channelId_temp) });
            while (reader.Read())
            {
                this._val = reader[0].ToString();
                this.articleID_Temp = reader[1].ToString();
            }
            reader.Close();
            this.FCKeditor1.Value = this._val;
        }

        protected void addArtBtn_Click(object sender, EventArgs e)
        {
            // An empty editor only shows an alert; nothing is saved.
            if (this.FCKeditor1.Value == "")
            {
                ObriFen.Common.alert.show("请输入内容！");
            }
            else
            {
                string str = "0";
                SqlDataReader reader = null;
                // The id is queried again instead of using articleID_Temp, because BindAllData
                // does not run on postbacks and that field is back at "0".
                reader = SqlHelper.ExecuteReader(SqlHelper.ConnectionStringLocalTransaction, CommandType.Text, "select articleID from Velvilix_Article where channelID=@channelID and classID=0", new SqlParameter[] { new SqlParameter("@channelID", this.channelId_temp) });
                while (reader.Read())
                {
                    str = reader[0].ToString();
                }
                reader.Close();
                // str stays "0" when no row matched, and that picks the add branch.
                if (str != "0")
                {
                    VelvilixArticle article = new VelvilixArticle();
                    // Success means the call returned exactly 1; both date arguments are today's
                    // short date string.
                    if (article.UpdateArticle(str, this.channelId_temp, "0", "no", "no", "no", "no", "no", "no", "no", "no", "0", "no", DateTime.Now.ToShortDateString(), DateTime.Now.ToShortDateString(), "0", "0", this.FCKeditor1.Value.ToString(), "0", "0", "0", "0", "no") == 1)
                    {
                        ObriFen.Common.alert.showAndGo("修改成功！", "ModiArticle.aspx?channelID=" + this.channelId_temp + "&Class_ID=0");
                    }
                    else
                    {
                        ObriFen.Common.alert.showAndGo("出现异常！修改失败！", "ModiArticle.aspx?channelID=" + this.channelId_temp + "&Class_ID=0");
                    }
                }
                else
                {
                    VelvilixArticle article2 = new VelvilixArticle();
                    if (article2.AddArticle(this.channelId_temp, "0", "no", "no", "no", "no", "no", "no", "no", "no", "0", "no", DateTime.Now.ToShortDateString(), DateTime.Now.ToShortDateString(), "0", "0", this.FCKeditor1.Value.ToString(), "0", "0", "0", "0", "no") == 1)
                    {
                        // The add branch reports with the same messages as the update branch.
                        ObriFen.Common.alert.showAndGo("修改成功！", "ModiArticle.aspx?channelID=" + this.channelId_temp + "&Class_ID=0");
                    }
                    else
                    {
                        ObriFen.Common.alert.showAndGo("出现异常！修改失败！", "ModiArticle.aspx?channelID=" + this.channelId_temp + "&Class_ID=0");
                    }
                }
            }
        }

        protected void Page_Load(object sender, EventArgs e)
        {
            // This page derives from Page rather than AdminValidatePages, so it checks the admin
            // session itself and sends visitors without one to Default.aspx.
            if (base.Session["admin"] == null)
            {
                ObriFen.Common.alert.RedirectUrl("Default.aspx");
            }
            // This is read on every request, postbacks included, because both BindAllData and the
            // save handler depend on it.
            this.channelId_temp = base.Request["channelID"];
            if (!base.Page.IsPostBack)
            {
                this.BindAllData(this.channelId_temp, "0");
            }
        }
    }
}
