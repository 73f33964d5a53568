/*
 * Lets a job seeker edit one of their own cover letters, chosen by the YX_ID request value. The
 * text boxes are filled on first load only, and the update runs only when the stored letter
 * belongs to the current username.
 */
namespace ObriFen.Web.User.Person
{
    using System;
    using System.Web;
    using System.Web.Security;
    using System.Web.UI;
    using System.Web.UI.WebControls;
    using System.Web.UI.WebControls.WebParts;
    using System.Web.UI.HtmlControls;
    using ObriFen.BLL;
    using ObriFen.Model;

    public partial class UpQiuZhiXin : PageBase
    {
        protected void Page_Load(object sender, EventArgs e)
        {
            if (IsPostBack) return;
            try
            {
                ObriFen.BLL.YX_QiuZhiXin q = new ObriFen.BLL.YX_QiuZhiXin();
                ObriFen.Model.YX_QiuZhiXin m = q.GetModel(Convert.ToInt32(Request["YX_ID"]));
                // Someone else's letter leaves the boxes empty; a missing record or a bad id
                // throws and is ignored the same way.
                if (m.YX_UserName != username) return; //只能修改自己的求职信
                this.TextBox1.Text = m.TX_Title;
                this.TextBox2.Text = m.YX_Count;
            }
            catch { }
        }
        protected void Button1_Click(object sender, EventArgs e)
        {
            try
            {
                ObriFen.Model.YX_QiuZhiXin yx_qzx = new ObriFen.Model.YX_QiuZhiXin();
                yx_qzx.TX_Title = TextBox1.Text.ToString();
                yx_qzx.YX_Count = TextBox2.Text.ToString();
                yx_qzx.YX_AddTime = System.DateTime.Now;
                // A missing YX_ID converts to 0, and a non-numeric one throws and aborts the save.
                yx_qzx.YX_ID = Convert.ToInt32(Request["YX_ID"]);

                ObriFen.BLL.YX_QiuZhiXin bll = new ObriFen.BLL.YX_QiuZhiXin();
                // The owner is checked again on postback, because the id comes from the request
                // and may differ from the one loaded at first.
                if (bll.GetModel(yx_qzx.YX_ID).YX_UserName != username) return;
                //更新
                bll.Update(yx_qzx);
            }
            catch { }
        }
    }
}
