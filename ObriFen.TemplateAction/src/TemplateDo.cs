/*
 * Data access for site templates in SQL Server: template schemes in YX_TemplateProgramme, the
 * pages of each scheme in YX_Templates, stand-alone dynamic pages in YX_DynamicPage, and channel
 * templates in YX_ChannelTemplates. Most methods swallow exceptions and signal failure through -1,
 * an empty string, an empty list or an empty DataSet, so callers check return values rather than
 * catch. UpdateTemplateStatus and the page add/update methods clear an existing default flag
 * before setting a new one, keeping one default scheme and one default page per scheme, channel
 * and type. GetAnalysisContent and getCT fetch the default content and pass it to
 * GetStringData.GetResultStr for expansion. Every write goes through
 * ConnectionStringLocalTransactionHr, while GetTemplateList, GetTemplateSingleNameDes,
 * GetDynamicPage and GetColVal read through ConnectionStringLocalTransaction.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using System.Data.SqlClient;
using System.Collections.Generic;
namespace ObriFen.TemplateAction
{
    /// <summary>
    /// All members are static and the class keeps no fields, so each call stands alone and
    /// multi-statement methods run their statements one after another with no shared state.
    /// </summary>
    public class TemplateDo
    {
        #region 模板管理

        //获取模板列表
        public static List<TemplateModel> GetTemplateList()
        {
            // If the query fails partway, rows read before the failure stay in the returned list.
            List<TemplateModel> templateList = new List<TemplateModel>();
            try
            {
                // Newest schemes first, ordered by TP_ID descending.
                using (SqlDataReader dr = DBUtility.SqlHelper.ExecuteReader(DBUtility.SqlHelper.ConnectionStringLocalTransaction, System.Data.CommandType.Text, "select * from YX_TemplateProgramme order by TP_ID desc"))
                {
                    while (dr.Read())
                    {
                        // A NULL in TP_ID or TP_IsDefault becomes an empty string through
                        // ToString, int.Parse throws on it, and the catch ends the loop early.
                        TemplateModel tModel = new TemplateModel(int.Parse(dr["TP_ID"].ToString()),
                            dr["TP_Name"].ToString(),
                            dr["TP_Des"].ToString(),
                            int.Parse(dr["TP_IsDefault"].ToString()));
                        templateList.Add(tModel);
                    }
                    dr.Close();
                }
            }
            catch
            { }
            return templateList;
        }

        //获取模板单个名称和描述
        public static TemplateModel GetTemplateSingleNameDes(string _mid)
        {
            // Returned with only name, description and default flag filled in; the ID is never set
            // here, and the model keeps its constructor defaults when _mid is empty, no row
            // matches or the query fails.
            TemplateModel tModel = new TemplateModel();
            if (!string.IsNullOrEmpty(_mid))
            {
                try
                {
                    using (SqlDataReader dr = DBUtility.SqlHelper.ExecuteReader(DBUtility.SqlHelper.ConnectionStringLocalTransaction, System.Data.CommandType.Text, "select TP_Name,TP_Des,TP_IsDefault from YX_TemplateProgramme where TP_ID=@TP_ID", new SqlParameter("@TP_ID", _mid)))
                    {
                        // If several rows came back, the values of the last one read are kept.
                        while (dr.Read())
                        {
                            //TP_ID, TP_Name, TP_Des
                            tModel.TP_Name = dr["TP_Name"].ToString();
                            tModel.TP_Des = dr["TP_Des"].ToString();
                            tModel.TP_IsDefault = int.Parse(dr["TP_IsDefault"].ToString());
                        }
                        dr.Close();
                    }
                }
                catch
                { }

            }
            return tModel;
        }

        //编辑模板名称和描述
        public static int UpdateTemplateSingleNameDes(string _mid, string _name, string _des)
        {
            // ID and name are required and their absence returns -1 without touching the database;
            // a null description is stored as an empty string.
            if (!string.IsNullOrEmpty(_mid) && !string.IsNullOrEmpty(_name))
            {
                try
                {
                    SqlParameter[] sqlParameters ={
                                                       new SqlParameter("@TP_Name", _name),
                                                       new SqlParameter("@TP_Des", _des ?? ""),
                                                       new SqlParameter("@TP_ID", _mid)
                                                   };
                    // Returns the count reported by ExecuteNonQuery, so 0 means no scheme has that
                    // ID; any exception gives -1.
                    return DBUtility.SqlHelper.ExecuteNonQuery(DBUtility.SqlHelper.ConnectionStringLocalTransactionHr, System.Data.CommandType.Text, "update YX_TemplateProgramme set TP_Name=@TP_Name,TP_Des=@TP_Des where TP_ID=@TP_ID", sqlParameters);
                }
                catch { return -1; }
            }
            else
            {
                return -1;
            }
        }

        //添加模板
        public static int AddTemplate(TemplateModel templateObj)
        {
            string sqlCommandText = "insert into YX_TemplateProgramme(TP_Name,TP_Des,TP_IsDefault) values(@TP_Name,@TP_Des,@TP_IsDefault)";
            try
            {
                // Size 50 caps name and description at 50 characters; the parameter truncates
                // longer strings before sending.
                SqlParameter[] sqlParameters ={
                                                   new SqlParameter("@TP_Name", SqlDbType.VarChar, 50),
                                                   new SqlParameter("@TP_Des",SqlDbType.VarChar,50),
                                                   new SqlParameter("@TP_IsDefault",SqlDbType.Int)
                                               };
                sqlParameters[0].Value = templateObj.TP_Name;
                sqlParameters[1].Value = templateObj.TP_Des;
                // The flag is stored as given; inserting 1 here does not clear the flag on other
                // schemes the way UpdateTemplateStatus does.
                sqlParameters[2].Value = templateObj.TP_IsDefault;
                return DBUtility.SqlHelper.ExecuteNonQuery(DBUtility.SqlHelper.ConnectionStringLocalTransactionHr, CommandType.Text, sqlCommandText, sqlParameters);

            }
            catch { return -1; }
        }

        //更改模板状态
        public static void UpdateTemplateStatus(int _status, int _Mo_id)
        {
            // The order matters: every scheme's flag is cleared first and only then is the chosen
            // one set, leaving at most that scheme flagged. _status is written as given, so
            // passing 0 leaves no default scheme, and if the second statement fails all schemes
            // stay unflagged.
            try
            {
                //将所有模板状态全部设置为不使用
                DBUtility.SqlHelper.ExecuteNonQuery(DBUtility.SqlHelper.ConnectionStringLocalTransactionHr, System.Data.CommandType.Text, "update YX_TemplateProgramme set TP_IsDefault=0");
                //将当前模板状态设为 使用
                DBUtility.SqlHelper.ExecuteNonQuery(DBUtility.SqlHelper.ConnectionStringLocalTransactionHr, System.Data.CommandType.Text, "update YX_TemplateProgramme set TP_IsDefault=" + _status + " where TP_ID=" + _Mo_id);
            }
            catch
            {
            }
        }

        //获取当前模式使用状态
        public static string GetTemplateUseStatus()
        {
            try
            {
                // No flagged scheme makes ExecuteScalar yield null, ToString then throws and the
                // catch returns ""; with several flagged, the first row returned wins.
                string sqlStr = "Select TP_ID from YX_TemplateProgramme where TP_IsDefault=1";
                return DBUtility.SqlHelper.ExecuteScalar(DBUtility.SqlHelper.ConnectionStringLocalTransactionHr, System.Data.CommandType.Text, sqlStr).ToString();
            }
            catch
            {
                return "";
            }
        }



        //删除模板
        public static void DelTemplate(int _id)
        {
            try
            {
                // The scheme row is deleted before its pages; if this statement throws, the pages
                // in YX_Templates whose Mo_Tp points to it are kept.
                DBUtility.SqlHelper.ExecuteNonQuery(DBUtility.SqlHelper.ConnectionStringLocalTransactionHr, System.Data.CommandType.Text, "delete from YX_TemplateProgramme where TP_ID=" + _id);
                DBUtility.SqlHelper.ExecuteNonQuery(DBUtility.SqlHelper.ConnectionStringLocalTransactionHr, System.Data.CommandType.Text, "delete from YX_Templates where Mo_Tp=" + _id);
            }
            catch { }
        }

        //复制模板
        public static void CopyTemplate(int _id)
        {
            try
            {
                // Copies one scheme row with "副本" appended to the name, e.g. "Blue" becomes
                // "Blue副本"; the CASE maps 1 and 0 to 0 so the copy is never default, and any other
                // flag value becomes NULL. Only the scheme row is copied, not its pages.
                string sqlStr = "INSERT INTO [YX_TemplateProgramme]( [TP_Name], [TP_Des], [TP_IsDefault]) select [TP_Name]+'副本' as TP_Name, [TP_Des], case [TP_IsDefault] when 1 then 0 when 0 then 0 end   from [YX_TemplateProgramme] where TP_ID=" + _id;
                DBUtility.SqlHelper.ExecuteNonQuery(DBUtility.SqlHelper.ConnectionStringLocalTransactionHr, System.Data.CommandType.Text, sqlStr);
            }
            catch { }
        }
        #endregion



        #region 动态页功能
        //添加动态页面
        public static int AddDynamicPage(string _name, string _text, string _content)
        {
            // getdate() stamps the row with the database server's current time, not the web
            // server's.
            string sqlStr = "insert into YX_DynamicPage(DynamicPage_Name,DynamicPage_Text,DynamicPage_Content,DynamicPage_Date)values(@DynamicPage_Name,@DynamicPage_Text,@DynamicPage_Content,getdate())";

            try
            {
                // Name is capped at 50 characters by its parameter size; the two body fields are
                // bound as Text for long content.
                SqlParameter[] sqlParameters ={
                                                   new SqlParameter("@DynamicPage_Name", SqlDbType.VarChar, 50),
                                                   new SqlParameter("@DynamicPage_Text", SqlDbType.Text),
                                                   new SqlParameter("@DynamicPage_Content", SqlDbType.Text)
                                               };
                sqlParameters[0].Value = _name;
                sqlParameters[1].Value = _text;
                sqlParameters[2].Value = _content;
                // Returns the count from ExecuteNonQuery, or -1 when the insert throws.
                return DBUtility.SqlHelper.ExecuteNonQuery(DBUtility.SqlHelper.ConnectionStringLocalTransactionHr, CommandType.Text, sqlStr, sqlParameters);

            }
            catch { return -1; }

        }


        //获取动态页面
        public static DataSet GetDynamicPage(string _colNames, string _id)
        {
            // An empty DataSet with no tables is returned when _id is empty or the query fails, so
            // callers check Tables.Count before reading Tables[0].
            DataSet ds = new DataSet();
            if (!string.IsNullOrEmpty(_id))
            {
                try
                {
                    // _colNames is a comma list such as "DynamicPage_Name, DynamicPage_Content";
                    // QuoteColumnList brackets each name and keeps a bare * as is.
                    ds = DBUtility.SqlHelper.ExecuteDataSet(DBUtility.SqlHelper.ConnectionStringLocalTransaction, CommandType.Text, "select " + QuoteColumnList(_colNames) + " from YX_DynamicPage where   DynamicPage_ID=@DynamicPage_ID", new SqlParameter("@DynamicPage_ID", _id));
                }
                catch
                { }
            }
            return ds;
        }

        /// <summary>
        /// Deletes one dynamic page by ID and swallows errors, so the caller gets no sign of
        /// whether a row was removed.
        /// </summary>
        public static void DelDynamicPage(string _id)
        {
            try
            {
                DBUtility.SqlHelper.ExecuteNonQuery(DBUtility.SqlHelper.ConnectionStringLocalTransactionHr, CommandType.Text, "delete from YX_DynamicPage where DynamicPage_ID=@DynamicPage_ID", new SqlParameter("@DynamicPage_ID", _id));
            }
            catch
            { }
        }


        //更新动态页内容
        public static int UpdateDynamicPage(string _id, string _name, string _text, string _val)
        {
            // Name, content and ID are required, otherwise -1 is returned without a query; the
            // plain-text field may be null and is then stored as empty.
            if ((!string.IsNullOrEmpty(_name) && !string.IsNullOrEmpty(_val)) && !string.IsNullOrEmpty(_id))
            {
                try
                {
                    // Built on its own so its type can be set to Text before it joins the array;
                    // the other three parameters take their types from their values.
                    SqlParameter para = new SqlParameter("@Val", SqlDbType.Text);
                    para.Value = _val;
                    SqlParameter[] sqlParameters ={
                                                       para,
                                                       new SqlParameter("@Name", _name),
                                                       new SqlParameter("@Text", _text ?? ""),
                                                       new SqlParameter("@ID", _id)
                                                   };
                    // Also refreshes DynamicPage_Date to the server's current time on each
                    // successful edit.
                    return DBUtility.SqlHelper.ExecuteNonQuery(DBUtility.SqlHelper.ConnectionStringLocalTransactionHr, System.Data.CommandType.Text, "update YX_DynamicPage set DynamicPage_Name=@Name,DynamicPage_Text=@Text, DynamicPage_Content=@Val,DynamicPage_Date=getdate()  where DynamicPage_ID=@ID", sqlParameters);
                }
                catch
                { return -1; }

            }
            else
            {
                return -1;
            }

        }


        #endregion



        #region 页面内容管理

        //添加页面
        public static int AddTemplate(string _name, string _TP, string _channel, string _type, string _content, string _isDefault)
        {
            // _TP is the scheme ID stored in Mo_Tp; _channel and _type pick the slot within that
            // scheme, and _isDefault "1" makes the new page that slot's default.
            string sqlStr = "insert into YX_Templates(Mo_Name,Mo_Tp,Mo_Channel,Mo_Type,Mo_Content,Mo_IsDefault)values(@Mo_Name,@Mo_Tp,@Mo_Channel,@Mo_Type,@Mo_Content,@Mo_IsDefault)";

            try
            {
                // Values arrive as strings and are converted to the declared Int types when the
                // command runs; a non-numeric or empty string throws and the method returns -1.
                SqlParameter[] sqlParameters ={
                                                   new SqlParameter("@Mo_Name", SqlDbType.VarChar, 50),
                                                   new SqlParameter("@Mo_Tp", SqlDbType.Int),
                                                   new SqlParameter("@Mo_Channel", SqlDbType.Int),
                                                   new SqlParameter("@Mo_Type", SqlDbType.Int),
                                                   new SqlParameter("@Mo_Content", SqlDbType.Text),
                                                   new SqlParameter("@Mo_IsDefault",SqlDbType.Int)
                                               };
                sqlParameters[0].Value = _name;
                sqlParameters[1].Value = _TP;
                sqlParameters[2].Value = _channel;
                sqlParameters[3].Value = _type;
                sqlParameters[4].Value = _content;
                sqlParameters[5].Value = _isDefault;
                // The current default for the same scheme, channel and type is cleared before the
                // insert so only the new page stays flagged.
                if (!string.IsNullOrEmpty(_isDefault))
                {
                    if (_isDefault == "1")
                    {
                        // The subquery is compared with =, so it expects at most one current
                        // default; with two or more flagged rows SQL Server raises an error and
                        // the catch returns -1 before the insert runs.
                        string sqlStr1 = " update   YX_Templates   set Mo_IsDefault =0  where Mo_ID=(select Mo_ID from YX_Templates where Mo_Tp=@Mo_Tp and Mo_Channel=@Mo_Channel and Mo_Type=@Mo_Type  and  Mo_IsDefault=1)";
                        SqlParameter[] defaultParameters ={
                                                               new SqlParameter("@Mo_Tp", _TP),
                                                               new SqlParameter("@Mo_Channel", _channel),
                                                               new SqlParameter("@Mo_Type", _type)
                                                           };
                        DBUtility.SqlHelper.ExecuteNonQuery(DBUtility.SqlHelper.ConnectionStringLocalTransactionHr, System.Data.CommandType.Text, sqlStr1, defaultParameters);
                    }
                }
                // The clearing and the insert are separate statements, so a failed insert leaves
                // the old default already cleared.
                return DBUtility.SqlHelper.ExecuteNonQuery(DBUtility.SqlHelper.ConnectionStringLocalTransactionHr, CommandType.Text, sqlStr, sqlParameters);

            }
            catch { return -1; }

        }

        //获取单个属性
        public static DataSet GetColVal(string _mid, string _colName)
        {
            DataSet ds = new DataSet();
            if (!string.IsNullOrEmpty(_colName) && !string.IsNullOrEmpty(_mid))
            {
                try
                {
                    // Mo_StyleName is always selected ahead of the requested columns, e.g.
                    // _colName "Mo_Content" selects Mo_StyleName,[Mo_Content].
                    ds = DBUtility.SqlHelper.ExecuteDataSet(DBUtility.SqlHelper.ConnectionStringLocalTransaction, CommandType.Text, "select Mo_StyleName," + QuoteColumnList(_colName) + " from velvilix_Templates where Mo_ID=@Mo_ID", new SqlParameter("@Mo_ID", _mid));
                }
                catch { }
            }
            return ds;
        }

        //编辑页面
        public static int UpdateTemplate(string _id, string _name, string _TP, string _channel, string _type, string _content, string _isDefault)
        {
            string sqlStr = "update YX_Templates set Mo_Name=@Mo_Name,Mo_Tp=@Mo_Tp,Mo_Channel=@Mo_Channel,Mo_Type=@Mo_Type,Mo_Content=@Mo_Content,Mo_IsDefault=@Mo_IsDefault where Mo_ID=@Mo_ID";
            try
            {
                SqlParameter[] sqlParameters ={
                                                   new SqlParameter("@Mo_Name", SqlDbType.VarChar, 50),
                                                   new SqlParameter("@Mo_Tp", SqlDbType.Int),
                                                   new SqlParameter("@Mo_Channel", SqlDbType.Int),
                                                   new SqlParameter("@Mo_Type", SqlDbType.Int),
                                                   new SqlParameter("@Mo_Content", SqlDbType.Text),
                                                   new SqlParameter("@Mo_IsDefault",SqlDbType.Int),
                                                   new SqlParameter("@Mo_ID",SqlDbType.Int)
                                               };
                sqlParameters[0].Value = _name;
                sqlParameters[1].Value = _TP;
                sqlParameters[2].Value = _channel;
                sqlParameters[3].Value = _type;
                sqlParameters[4].Value = _content;
                sqlParameters[5].Value = _isDefault;
                // Mo_ID is bound as Int, so a non-numeric _id throws and the method returns -1.
                sqlParameters[6].Value = _id;

                if (!string.IsNullOrEmpty(_isDefault))
                {

                    if (_isDefault == "1")
                    {
                        // Mo_ID<>@Mo_ID keeps the page being edited out of the clearing, so
                        // re-saving the current default does not clear its own flag.
                        string sqlStr1 = " update   YX_Templates   set Mo_IsDefault =0  where Mo_ID=(select Mo_ID from YX_Templates where Mo_Tp=@Mo_Tp and Mo_Channel=@Mo_Channel and Mo_Type=@Mo_Type  and  Mo_IsDefault=1 and Mo_ID<>@Mo_ID)";
                        SqlParameter[] defaultParameters ={
                                                               new SqlParameter("@Mo_Tp", _TP),
                                                               new SqlParameter("@Mo_Channel", _channel),
                                                               new SqlParameter("@Mo_Type", _type),
                                                               new SqlParameter("@Mo_ID", _id)
                                                           };
                        DBUtility.SqlHelper.ExecuteNonQuery(DBUtility.SqlHelper.ConnectionStringLocalTransactionHr, System.Data.CommandType.Text, sqlStr1, defaultParameters);
                    }
                }
                // Runs after the clearing and returns the count of rows updated, or -1 when either
                // statement throws.
                return DBUtility.SqlHelper.ExecuteNonQuery(DBUtility.SqlHelper.ConnectionStringLocalTransactionHr, CommandType.Text, sqlStr, sqlParameters);

            }
            catch { return -1; }

        }

        //复制页面
        public static void CopyTemplateContent(int _id)
        {
            try
            {
                // The copy keeps scheme, channel, type and content, gets "副本" added to its name,
                // and is never default because the CASE maps 1 and 0 to 0.
                string sqlStr = "INSERT INTO [YX_Templates]( [Mo_Name], [Mo_Tp], [Mo_Channel],[Mo_Type],[Mo_Content],[Mo_IsDefault]) select [Mo_Name]+'副本' as Mo_Name,[Mo_Tp],[Mo_Channel],[Mo_Type] ,[Mo_Content],case [Mo_IsDefault] when 1 then 0 when 0 then 0 end   from [YX_Templates] where Mo_ID=" + _id;
                DBUtility.SqlHelper.ExecuteNonQuery(DBUtility.SqlHelper.ConnectionStringLocalTransactionHr, System.Data.CommandType.Text, sqlStr);
            }
            catch { }
        }


        //删除页面
        public static void DelTemplateContent(int _id)
        {
            try
            {
                // Removes only the page row; its scheme is left as it is.
                DBUtility.SqlHelper.ExecuteNonQuery(DBUtility.SqlHelper.ConnectionStringLocalTransactionHr, System.Data.CommandType.Text, "delete from YX_Templates where Mo_ID=" + _id);
            }
            catch { }
        }

        #endregion

        //提取模板被解析内容
        public static string GetAnalysisContent(int _channelId, int _type)
        {
            string str = "";
            try
            {
                // The join takes only the default page of the default scheme for the given channel
                // and type, e.g. channel 3 and type 1 return the Mo_Content with Mo_Channel=3,
                // Mo_Type=1 and Mo_IsDefault=1 under the scheme whose TP_IsDefault=1.
                string sSql = "select Mo_Content from yx_templates mo ,YX_TemplateProgramme tp where mo.Mo_Tp=tp.TP_ID and tp.TP_IsDefault=1 and mo.Mo_Channel=" + _channelId + " and mo.Mo_Type=" + _type + " and mo.Mo_IsDefault=1";
                using (SqlDataReader dr = DBUtility.SqlHelper.ExecuteReader(DBUtility.SqlHelper.ConnectionStringLocalTransactionHr, System.Data.CommandType.Text, sSql))
                {
                    while (dr.Read())
                    {
                        // If several rows match, the last one read wins.
                        str = dr[0].ToString();
                    }
                    dr.Close();
                }
            }
            catch
            { }
            // Expansion is skipped for empty content, so "" comes back when nothing matches or the
            // query fails.
            if (!string.IsNullOrEmpty(str))
            {
                GetStringData gsd = new GetStringData();
                str = gsd.GetResultStr(str);
            }
            return str;
        }

        /// <summary>
        /// Finds the channel by its directory name, builds a query for its enabled template of the
        /// kind named by type, and returns that content expanded by GetStringData.GetResultStr.
        /// When no channel matches, str stays null and the later query ends in the catch, returning
        /// "".
        /// </summary>
        public static string getCT(string DirName, string type)
        {
            string str = null;

            string ss = "Select YX_ID,type from YX_InforChannel where YX_DirName=@DirName ";

            try
            {
                SqlDataReader dr = DBUtility.SqlHelper.ExecuteReader(DBUtility.SqlHelper.ConnectionStringLocalTransactionHr, System.Data.CommandType.Text, ss, new SqlParameter("@DirName", DirName ?? ""));

                // If several channels share the directory name, the last one read decides the
                // query.
                while (dr.Read())
                {
                    // Maps the page kind to a template type: "index" gives 4 when the channel's
                    // own type is "1" and 1 otherwise, "list" gives 2, "detail" gives 3, anything
                    // else 1; e.g. "list" for channel 5 yields type=2 and ChannelID=5.
                    switch (type)
                    {
                        case "index":
                            if (dr["type"].ToString() == "1")
                            {
                                // string.Format has no placeholders here, so the concatenated
                                // query passes through unchanged.
                                str = string.Format("Select Content from YX_ChannelTemplates where IsUse=1 and type=4 and ChannelID=" + dr["YX_ID"].ToString()); break;
                            }
                            else
                            {
                                str = string.Format("Select Content from YX_ChannelTemplates where IsUse=1 and type=1 and ChannelID=" + dr["YX_ID"].ToString()); break;
                            }

                        case "list":
                            str = string.Format("Select Content from YX_ChannelTemplates where IsUse=1 and type=2 and ChannelID=" + dr["YX_ID"].ToString()); break;
                        case "detail":
                            str = string.Format("Select Content from YX_ChannelTemplates where IsUse=1 and type=3 and ChannelID=" + dr["YX_ID"].ToString()); break;
                        default:
                            str = string.Format("Select Content from YX_ChannelTemplates where IsUse=1 and type=1 and ChannelID=" + dr["YX_ID"].ToString()); break;

                    }
                }
                dr.Close();

                // Takes the Content of the first matching row; a null result makes ToString throw
                // and the catch returns "".
                return new GetStringData().GetResultStr(DBUtility.SqlHelper.ExecuteScalar(DBUtility.SqlHelper.ConnectionStringLocalTransactionHr, CommandType.Text, str).ToString());

            }
            catch { return ""; }

        }


        /// <summary>
        /// Splits on commas, trims each name and wraps it with QuoteIdentifier, which adds square
        /// brackets and doubles any ] inside, while * is kept so a select-all still works; e.g. "a,
        /// b]c, *" becomes "[a],[b]]c],*". A null list throws, which the callers' try turns into an
        /// empty DataSet.
        /// </summary>
        private static string QuoteColumnList(string colNames)
        {
            string[] cols = colNames.Split(',');
            // The builder is only used for quoting and is disposed once the loop ends.
            using (SqlCommandBuilder builder = new SqlCommandBuilder())
            {
                for (int i = 0; i < cols.Length; i++)
                {
                    string col = cols[i].Trim();
                    cols[i] = col == "*" ? col : builder.QuoteIdentifier(col);
                }
            }
            return string.Join(",", cols);
        }

        /// <summary>
        /// Turns "&lt;br /&gt;" into CRLF line breaks and decodes four entities; "&lt;br&gt;" or
        /// "&lt;br/&gt;", &amp;amp; and other entities are left as they are, and null input throws.
        /// </summary>
        public static string HtmlToString(string strHtml)
        {
            string htmlstr = strHtml;

            htmlstr = htmlstr.Replace("<br />", "\r\n");
            htmlstr = htmlstr.Replace("&lt;", "<");
            htmlstr = htmlstr.Replace("&gt;", ">");
            htmlstr = htmlstr.Replace("&quot;", "\"");
            htmlstr = htmlstr.Replace("&#39;", "'");
            return htmlstr;
        }


    }
}
