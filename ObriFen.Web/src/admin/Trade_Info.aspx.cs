/*
 * Admin page for trade classes. A GridView lists, edits and deletes YX_TradeClass rows through
 * Trade_Class, and Button1 writes arearJs/TradeClass.js. That script holds the classes and their
 * YX_TradeClass_Sec subclasses as arrays, plus two functions that fill the tradeClass and
 * tradeClassSec drop-downs. Each grid event changes EditIndex or the data and then calls BindData,
 * because the grid is filled from the database only on the first request and after these events.
 */
using System;
using System.Data;
using System.Linq;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Text;
using System.IO;
using System.Data.SqlClient;
using ObriFen.BLL;
using ObriFen.DBUtility;
using ObriFen.Common;
namespace ObriFen.Web.admin
{
    public partial class Trade_Info : System.Web.UI.Page
    {
        protected void Page_Load(object sender, EventArgs e)
        {
            if (Session["admin"] == null)
            {
                alert.RedirectUrl("Default.aspx");
            }
            if (!this.Page.IsPostBack)
            {
                BindData();
            }
        }
        public void BindData()
        {
            Trade_Class tc = new Trade_Class();
            GridView_Class.DataSource = tc.Class_Select();
            GridView_Class.DataKeyNames = new string[] { "Class_ID" };
            GridView_Class.DataBind();
        }
      

        protected void GridView_Class_RowEditing(object sender, GridViewEditEventArgs e)
        {
            // The grid draws the edit row only after it is bound again with the new EditIndex.
            GridView_Class.EditIndex = e.NewEditIndex;
            BindData();
        }

        protected void GridView_Class_RowDeleting(object sender, GridViewDeleteEventArgs e)
        {
            Trade_Class tc = new Trade_Class();
            tc.Class_Delete(GridView_Class.DataKeys[e.RowIndex].Value.ToString());
            BindData();
        }

        protected void GridView_Class_RowUpdating(object sender, GridViewUpdateEventArgs e)
        {
            Trade_Class tc = new Trade_Class();
            // The new name is read from the TextBox that edit mode puts in the row's first cell,
            // and it is trimmed. Setting EditIndex to -1 afterwards returns the grid to read-only
            // rows.
            tc.Class_Update(GridView_Class.DataKeys[e.RowIndex].Value.ToString(), ((TextBox)GridView_Class.Rows[e.RowIndex].Cells[0].Controls[0]).Text.ToString().Trim()); 
            GridView_Class.EditIndex = -1;
            BindData();
        }

        protected void GridView_Class_RowCancelingEdit(object sender, GridViewCancelEditEventArgs e)
        {
            GridView_Class.EditIndex = -1;
            BindData();
        }

        protected void GridView_Class_RowDataBound(object sender, GridViewRowEventArgs e)
        {
            if (e.Row.RowType == DataControlRowType.DataRow)
            {
                // RowState 0 is Normal, so rows in edit mode are skipped. Only read-only rows get
                // the delete confirmation, which quotes the name in cell 1 on the button in cell
                // 4.
                if ((int)e.Row.RowState == 0 || e.Row.RowState == DataControlRowState.Alternate)
                {
                    ((LinkButton)e.Row.Cells[4].Controls[0]).Attributes.Add("onclick", "javascript:return confirm('你确认要删除：\"" + e.Row.Cells[1].Text + "\"吗?')");
                }
            }
        }

        protected void Button1_Click(object sender, EventArgs e)
        {
            createjs();
        }
        /*********************************************
         * 
         *public void createjs()：创建Js文件
         * 
         * ******************************************/
        public void createjs()
        {
            string path = "";
            // The file is rewritten in full each time (append is false), in UTF-8, under the site
            // root.
            path = Server.MapPath("~") + "\\arearJs\\TradeClass.js";
            StreamWriter sw = new StreamWriter(path, false, Encoding.UTF8);
            string alljs = "<!-- \n";

            string str2 = "";
            DataSet ds = new DataSet();
            // Columns are read by position in both tables: column 0 as the id and column 1 as the
            // name.
            ds = SqlHelper.ExecuteDataSet(SqlHelper.ConnectionStringLocalTransactionHr, "select * from YX_TradeClass");
            DataTable dt = ds.Tables[0];
            string js1 = "var tradeClassName = [";

            string js2 = "var tradeClassInt = [";
            string js3="";
            string js4 = "";
            for (int i = 0; i < dt.Rows.Count; i++)    //记录行数　
            {
                DataRow dr = dt.Rows[i];
                // The first element is written without a leading comma. With no rows the arrays
                // come out empty, as in var tradeClassName = [];.
                if (i == 0)
                {
                    js1 = js1 + "\"" + dr[1].ToString() + "\"";
                    js2 += dr[0].ToString();

                }
                else
                {
                    js1 = js1 + ",\"" + dr[1].ToString() + "\"";
                    js2 = js2 + "," + dr[0];
                }

                // One extra query runs per class to collect its subclasses by Class_ParentID.
                str2 = "select * from YX_TradeClass_Sec where Class_ParentID=" + dr[0];
                SqlDataReader dtrregcitys = SqlHelper.ExecuteReader(SqlHelper.ConnectionStringLocalTransactionHr, CommandType.Text, str2, null);
                int j = 0;
                int jregcitys = Convert.ToInt32(dr[0]);
                // Each class gets its own pair of arrays named with its id. Class 7 with
                // subclasses (70,"A") and (71,"B") gives var tradeClassSecs7=["A","B"]; and var
                // tradeClassSecInt7=[70,71];, and a class without subclasses gets empty arrays.
                js3 = js3 + "var tradeClassSecs" + jregcitys + "=[";
                js4 = js4 + "var tradeClassSecInt" + jregcitys + "=[";
                while (dtrregcitys.Read())
                {

                    if (j == 0)
                    {
                        js3 = js3 + "\"" + dtrregcitys[1].ToString() + "\"";
                        js4 += dtrregcitys[0].ToString();
                    }
                    else
                    {
                        js3 = js3 + ",\"" + dtrregcitys[1].ToString() + "\"";
                        js4 = js4 + "," + dtrregcitys[0];
                    }
                    j++;

                }
                js3 += "];\n";
                js4 += "];\n";
                dtrregcitys.Close();
            }
            js1 += "];\n";
            js2 += "];\n";
            alljs = alljs + js1 + js2 + js3 + js4;
            string it = "";
            it += "function tradeFun(provid){ \n";
            it += "var e = document.getElementById('tradeClass'); \n";
            it += "for (var i=0; i<tradeClassName.length; i++){ \n";
            it += "e.options.add(new Option(tradeClassName[i], tradeClassInt[i])); \n";

            // The i+1 offset assumes exactly one option already precedes the added ones in the
            // tradeClass list.
            it += "if (tradeClassInt[i] == provid) e.selectedIndex=i+1;//设置初始值 \n";
            it += "} \n";
            it += "} \n";
            it += "function tradeSecFun(n,cityid){ \n";
            it += "var e = document.getElementById('tradeClassSec'); \n";
            // tradeSecFun clears the list and adds its own placeholder at index 0, which is why
            // its match also uses i+1. Its n argument is a class id, and eval picks that class's
            // arrays by name.
            it += "document.getElementById('tradeClassSec').length=0; \n";
            it += "e.options.add(new Option('请选择职业类别','0'));";
            it += "if (n == 0) return; \n";
            it += "var a = eval('tradeClassSecs'+ n); \n";
            it += "var b = eval('tradeClassSecInt'+ n); \n";
            it += "for (var i=0; i<a.length; i++){ \n";
            it += "e.options.add(new Option(a[i], b[i])); \n";
            it += "if (b[i] == cityid) e.selectedIndex=i+1; \n";
            it += "} \n";
            it += "} \n";
            alljs = alljs + it + "--> \n";
            sw.Write(alljs);
            sw.Flush();
            sw.Close();
            alert.show("Js生成成功！");
            // Ends the response here, so the page itself is not rendered after the script is
            // generated.
            Response.End();
        }
    }
}
