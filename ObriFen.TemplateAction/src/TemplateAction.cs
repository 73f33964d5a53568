/*
 * Maps alias table and column names to real ones using two lists decrypted from the
 * configuration's connection strings. It also fills query-string values into template WHERE
 * clauses, reads custom label text from the database, and runs paging stored procedures whose
 * results drive HTML page navigation. tblNameList turns aliases, "|alias|" tokens and "@name@"
 * tokens into SQL text that callers can pass to DataSelect's query methods. DataSelect keeps the
 * table, page size and page index of its last paging call together with the returned DataSet.
 * PageText and PageTextNumember read that state, so PageSelect or the seven-argument GetData must
 * run first on the same instance. Most tblNameList methods swallow exceptions and return an empty
 * or partly processed string.
 */
using System;
using System.Collections;
using System.Data;
using System.Data.SqlClient;
using System.Globalization;
using System.Text;
using System.Web;

using ObriFen.DBUtility;

namespace ObriFen.TemplateAction
{//数据表、列名处理类

    /// <summary>
    /// Static lookups over the two decrypted name lists; an instance carries no state.
    /// </summary>
    public class tblNameList
    {
         /// <summary>
         /// Decrypted once, at type initialization. Parsing below treats it as table entries split
         /// by '$', each "table#col,col,..." with every col written "alias|real"; the first col of
         /// an entry is taken as the key. A missing "colNameList" entry makes type initialization
         /// fail.
         /// </summary>
         private static readonly string colNames = new Encrypt(false, false).DESDecrypt(System.Configuration.ConfigurationManager.ConnectionStrings["colNameList"].ConnectionString, "");
         /// <summary>
         /// Parsed below as comma-separated "alias|real" pairs, for example "a|A,b|B".
         /// </summary>
         private static readonly string tblNames = new Encrypt(false, false).DESDecrypt(System.Configuration.ConfigurationManager.ConnectionStrings["tblNameList"].ConnectionString, "");

         public tblNameList()
         {
         
         }

        #region 获取数据表真实名称
        /// <summary>
        /// 获取数据表真实名称
        /// </summary>
        public static string GetTBLName(string _val)
        {
            // Returns the real table name for an alias, or "" when no pair matches or parsing
            // throws.
            string tmpStr = "";

            try
            {
                // Substring pre-check only; the loop still needs an exact alias match, so with
                // "ab|X" the input "a" passes this check but yields "".
                if (tblNames.Contains(_val))
                {
                    string[] colNameR = tblNames.Split(',');

                    foreach (string valName in colNameR)
                    {
                        string valNameT = valName.Split('|')[0];

                        if (valName.Split('|')[0].Equals(_val))
                        {
                            tmpStr = valName.Split('|')[1];
                            break;
                        }
                    }
                }
            }
            catch
            { }

            return tmpStr;
        }
        #endregion


        #region 返回替换后的字段
        /// <summary>
        /// 返回替换后的字段
        /// </summary>
        public static string GetColName(string _colVal, string _tblName)
        {
            // Example: _colVal "name,id" with entry "T#id|ID,name|Nm" builds ",Nm,ID", trims it to
            // "Nm,ID", and deduplication sorts it to "ID,Nm". Unknown aliases are dropped, and
            // blank arguments return "".
            string tmpStr = "";

            try
            {
                StringBuilder builder = new StringBuilder();

                if (!string.IsNullOrEmpty(_colVal) && !string.IsNullOrEmpty(_tblName))
                {
                
                    string[] tblNameR = colNames.Split('$');
                    foreach (string t in tblNameR)
                    {
                        if (_tblName.Equals(t.Split('#')[0]))
                        {
                            // Each requested alias takes the first matching column pair; the outer
                            // break stops at the first table entry whose name matches.
                            string[] colNameR = _colVal.Split(',');
                            foreach (string colVal in colNameR)
                            {
                                foreach (string colNameS in t.Split('#')[1].Split(','))
                                {
                                    if (colVal.Equals(colNameS.Split('|')[0]))
                                    {
                                        builder.Append("," + colNameS.Split('|')[1]);
                                        break;
                                    }
                                }
                            }
                            break;
                        }
                    }

                    tmpStr = builder.ToString();

                    if (tmpStr.Length > 2)
                    {
                        // Drops the comma that the builder puts before every real name.
                        tmpStr = tmpStr.Substring(1);
                    }



                    if (!string.IsNullOrEmpty(tmpStr))
                    {
                        if (tmpStr.Contains(","))
                        {
                            // GetNoRepeatStr also sorts, so a multi-column result is no longer in
                            // request order.
                            tmpStr = GetNoRepeatStr(tmpStr);
                        }
                    }

                }

            }
            catch
            { }

            return tmpStr;
        }
        #endregion


        #region 获取主键名称
        /// <summary>
        /// 获取主键名称
        /// </summary>
        public static string GetKeyName(string _tblName)
        {
            // Returns the real name of the first column listed for the table, e.g.
            // "T#id|ID,name|Nm" gives "ID". Unknown or blank tables give "".
            string tmpStr = "";

            try
            {
                if (!string.IsNullOrEmpty(_tblName))
                {
                    string[] tblNameR = colNames.Split('$');
                    foreach (string val in tblNameR)
                    {
                        if (_tblName.Equals(val.Split('#')[0]))
                        {
                            tmpStr = val.Split('#')[1].Split(',')[0].Split('|')[1];
                            break;
                        }
                    }

                }

            }
            catch
            { }

            return tmpStr;
        }
        #endregion


        #region 替换Where语句中的字段名称
        /// <summary>
        /// 替换Where语句中的字段名称
        /// </summary>
        public static string GetWhere(string _where, string realTBLName)
        {
            // Starts from the input, so an unknown table, or an exception before any replacement,
            // returns the clause unchanged.
            string tmpStr = _where;

            try
            {
                if (!string.IsNullOrEmpty(realTBLName))
                {
                    string[] i = colNames.Split('$');
                    foreach (string val1 in i)
                    {
                        if (realTBLName.Equals(val1.Split('#')[0]))
                        {
                            string[] j = val1.Split('#')[1].Split(',');
                            // Every column pair of the matched table replaces its "|alias|" token,
                            // e.g. "|id|>3" becomes "ID>3". Text without pipes around it is left
                            // alone.
                            foreach (string val2 in j)
                            {
                                //替换where字段
                                tmpStr = tmpStr.Replace("|"+val2.Split('|')[0]+"|", val2.Split('|')[1]);
                            }
                            // Only the first table entry with this name is used.
                            break;
                        }
                    }
                }
            }
            catch
            { }

            return tmpStr;
        }
        #endregion


        #region 返回当前页访问的URL
        /// <summary>
        /// 返回当前页访问的URL
        /// </summary>
        public static string GetUrl()
        {
            // Builds PATH_INFO plus "?" and QUERY_STRING, or the bare path when there is no query
            // string.
            string tmpQueryStirng = "";

            try
            {
                string _tmpQueryStirng = HttpContext.Current.Request.ServerVariables["QUERY_STRING"];
                string _tmpFileName = HttpContext.Current.Request.ServerVariables["PATH_INFO"];

                if (!string.IsNullOrEmpty(_tmpQueryStirng))
                {
                    tmpQueryStirng = _tmpFileName + "?" + _tmpQueryStirng;
                }
                else
                {
                    tmpQueryStirng = _tmpFileName;
                }

                #region 去除URL中已经包含的page参数
                // Removes a page=<digits> parameter together with the '?' or '&' before it, e.g.
                // "/l.aspx?a=1&page=3" becomes "/l.aspx?a=1", so the paging links can append their
                // own page value.
                string myReg = @"[\?|\&]page\=\d+";
                if (System.Text.RegularExpressions.Regex.IsMatch(tmpQueryStirng, myReg))
                {
                    try
                    {
                        tmpQueryStirng = System.Text.RegularExpressions.Regex.Replace(tmpQueryStirng, myReg, "");
                    }
                    catch
                    { }
                }
                #endregion

            }
            catch
            { }

            return tmpQueryStirng;
        }
        #endregion


        #region 替换where语句中的动态参数
        /// <summary>
        /// 替换where语句中的动态参数
        /// </summary>
        public static string GetQueryStringParams(string _wval, string _qsval)
        {

            try
            {
                // If the request has no query string, Split throws, the outer catch runs, and
                // _wval comes back with only the replacements made so far.
                string allparams = HttpContext.Current.Request.ServerVariables["QUERY_STRING"];

                // _qsval is a comma list of parameter names; each one fills the "@name@" token of
                // the same name in _wval.
                foreach (string val1 in _qsval.Split(','))
                {
                    foreach (string val2 in allparams.Split('&'))
                    {
                        // Only the first query pair with exactly this name is used (break below);
                        // later duplicates are ignored.
                        if (val1.Equals(val2.Split('=')[0]))
                        {
                            #region 替换
                            try
                            {
                                // The value is URL-decoded with the request's ContentEncoding. A
                                // pair without '=' throws on [1], the inner catch leaves that
                                // token unfilled, and the loop moves on to the next name.
                                _wval = FillQueryParam(_wval, val1, HttpUtility.UrlDecode(val2.Split('=')[1], HttpContext.Current.Request.ContentEncoding));
                            }
                            catch
                            { }
                            #endregion
                            break;
                        }
                    }
                }
            }
            catch
            { }

            return _wval;
        }

        private static string FillQueryParam(string _where, string _name, string _value)
        {
            string token = "@" + _name + "@";
            string escaped = _value.Replace("'", "''");
            decimal num;
            // Only an optional sign, digits and a decimal point count as numeric: "-1.5" is
            // numeric, while "1,000", " 5" and "1e3" are not and get quoted.
            bool numeric = decimal.TryParse(_value, NumberStyles.AllowLeadingSign | NumberStyles.AllowDecimalPoint, CultureInfo.InvariantCulture, out num);
            StringBuilder sb = new StringBuilder();
            // Literal state is toggled by each apostrophe in _where before the token and carries
            // across tokens, because scanning resumes at pos. Apostrophes in inserted values are
            // never counted.
            bool inLiteral = false;
            int pos = 0;
            int idx;
            while ((idx = _where.IndexOf(token, pos, StringComparison.Ordinal)) >= 0)
            {
                for (int k = pos; k < idx; k++)
                {
                    if (_where[k] == '\'') inLiteral = !inLiteral;
                }
                sb.Append(_where, pos, idx - pos);
                // Example: "id=@id@ and n='x@n@'" with id "5" gives "id=5", and with n "a'b" gives
                // "x a''b" inside the existing quotes. A text value outside any quotes becomes
                // "'text'".
                sb.Append((inLiteral || numeric) ? escaped : "'" + escaped + "'");
                pos = idx + token.Length;
            }
            // Copies whatever follows the last token; with no token this is the whole clause.
            sb.Append(_where.Substring(pos));
            return sb.ToString();
        }
        #endregion


        #region 移除重复字符串
        /// <summary>
        /// 移除重复字符串
        /// </summary>
        public static string GetNoRepeatStr(string _str)
        {
            // Splits on commas, sorts and keeps one copy of each item. Example: "b,a,b" sorts to
            // a,b,b, appends "a", jumps to the last "b" and appends it, giving "a,b". Null or
            // empty input, or any exception, gives "".
            string returnStr = "";

            try
            {
                int tmpIndex;
                ArrayList VArrList;

                if (!string.IsNullOrEmpty(_str))
                {
                    tmpIndex = 0;

                    VArrList = new ArrayList();

                    foreach (string VArrStr in _str.Split(','))
                    {
                        VArrList.Add(VArrStr);
                    }
                    // Sorting puts equal items next to each other, which the LastIndexOf jump
                    // below relies on.
                    VArrList.Sort();

                    for (int VArr = 0; VArr < VArrList.Count; VArr++)
                    {
                        tmpIndex = VArrList.LastIndexOf(VArrList[VArr]);
                        // Moving to the last copy lets the loop increment step straight to the
                        // next distinct item.
                        VArr = tmpIndex;
                        returnStr = returnStr + "," + VArrList[tmpIndex];
                    }

                    if (returnStr.Length > 2)
                    {
                        returnStr = returnStr.Substring(1);
                    }

                }
            }
            catch
            { }

            return returnStr;
        }
        #endregion

    }
}
namespace ObriFen.TemplateAction
{//自定义字符处理类

    public class CustomData
    {//自定义字符处理类
      public CustomData()
      {

      }

     #region 返回自定义字符
     /// <summary>
     /// 返回自定义字符
     /// </summary>
      public static string GetCusLabelVal(string _cusLabel)
      {
          // Null or empty labels return "" without a query.
          string returnStr = "";

          if (!string.IsNullOrEmpty(_cusLabel))
          {
              try
              {

                  SqlParameter[] parameters = {
                      new SqlParameter("@CusLabel_Name", _cusLabel)
                      };
                  // Looks up one content value by label name through a parameterized query.
                  returnStr = (string)SqlHelper.ExecuteScalar(SqlHelper.ConnectionStringLocalTransactionHr, CommandType.Text, "select top 1  CusLabel_Content from YX_CusLabels where CusLabel_Name=@CusLabel_Name", parameters);

              }
              catch
              {
                  // On any exception the label name itself is returned as the text.
                  returnStr = _cusLabel;
              }
          }
          return returnStr;
      }
     #endregion
    }
}

namespace ObriFen.TemplateAction
{//返回页面信息

    /// <summary>
    /// Runs the paging and select stored procedures and renders page navigation from the last paged
    /// result and the fields that call set.
    /// </summary>
    public class DataSelect
    {
        /// <summary>
        /// Defaults used by the navigation methods until a paging call sets them.
        /// </summary>
        int pageIndex = 1;
        int pageSize = 10;

        string tblName = "";
        string strGetFields = "";
        string keyName = "";
        string orderName = "";
        string strWhere = "";

        /// <summary>
        /// PageText recomputes this only when the total is above pageSize; PageTextNumember always
        /// recomputes it.
        /// </summary>
        int pageCount = 1;
        int orderType=1;

        /// <summary>
        /// Result of the last successful paging call. Tables[1].Rows[0][0] is read as the total row
        /// count.
        /// </summary>
        DataSet _dsTemp = null;
        public DataSelect()
	    {
	    }
        public DataSet dsTemp { get { return _dsTemp; } }

        //下面的方法用于调用存储过程分页
        public DataSet PageSelect(string _tblName, string _strGetFields,string _fldName,int _pageSize,int _pageIndex,int _orderType,string _strWhere)
        {
            // Clamps a page index of zero or below to 1, stores every argument in the fields the
            // navigation methods read, then calls sp_Data_Page. Exceptions from the call reach the
            // caller.
            int a = 0;

            if (_pageIndex<= 0)
            {
                _pageIndex = 1;
            }
            if (!int.TryParse(_pageIndex.ToString(), out a))
            {
                _pageIndex = 1;
            }
            this.tblName = _tblName;
            this.strGetFields = _strGetFields;
            this.orderName = _fldName;
            this.pageSize = _pageSize;
            this.pageIndex = _pageIndex;
            this.orderType = _orderType;
            this.strWhere = _strWhere;
            SqlParameter[] parameters = {
					new SqlParameter("@tblName", SqlDbType.VarChar),
					new SqlParameter("@strGetFields", SqlDbType.VarChar),
					new SqlParameter("@fldName", SqlDbType.VarChar),
					new SqlParameter("@PageSize", SqlDbType.Int),
					new SqlParameter("@PageIndex", SqlDbType.Int),
					new SqlParameter("@OrderType", SqlDbType.Bit),
					new SqlParameter("@strWhere", SqlDbType.VarChar)
					};
            parameters[0].Value = this.tblName;
            parameters[1].Value = this.strGetFields;
            parameters[2].Value = this.orderName;
            parameters[3].Value = this.pageSize;
            parameters[4].Value = this.pageIndex;
            parameters[5].Value = this.orderType;
            parameters[6].Value = this.strWhere;
            // Kept in _dsTemp so PageText or PageTextNumember on this instance can read the total.
            _dsTemp = SqlHelper.ExecuteDataSet(SqlHelper.ConnectionStringLocalTransaction, CommandType.StoredProcedure, "sp_Data_Page", parameters);
            return this.dsTemp;
        }

        //获得表或扩展表的记录加上类别（如：日程安排）
        public DataSet GetData(string _val,string _columns ,string _total,string _where,string _orderName)
        {
            // Plain select through sp_Table_Select. Returns an empty DataSet when _val or _columns
            // is blank or the call throws, and leaves the paging fields and dsTemp unchanged.
            DataSet ds = new DataSet();

            if (!string.IsNullOrEmpty(_val) && !string.IsNullOrEmpty(_columns))
            {
                SqlParameter[] parameters = {
					new SqlParameter("@tblName", SqlDbType.VarChar,250),
					new SqlParameter("@columns", SqlDbType.VarChar,1000),
					new SqlParameter("@total", SqlDbType.VarChar,50),
					new SqlParameter("@where", SqlDbType.VarChar,1000),
					new SqlParameter("@orderName", SqlDbType.VarChar,255)
					};
                parameters[0].Value = _val;
                parameters[1].Value = _columns;
                parameters[2].Value = _total;
                parameters[3].Value = _where;
                parameters[4].Value = _orderName;
                try
                {
                    ds = SqlHelper.ExecuteDataSet(SqlHelper.ConnectionStringLocalTransaction, CommandType.StoredProcedure, "sp_Table_Select", parameters);
                }
                catch
                { }
            }
            return ds;
        }
        #region 用于分页，下面的方法用于调用存储过程分页
        public DataSet GetData(
            string _tblName,
            int _pageIndex,
            int _pageSize,
            string _strGetFields,
            string _keyName,
            string _strWhere,
            string _orderName)
        {
            // Returns null when the table or key name is blank or the procedure call throws.
            if (!string.IsNullOrEmpty(_tblName) && !string.IsNullOrEmpty(_keyName))
            {
                int a = 0;
                if (_pageIndex <= 0)
                {
                    _pageIndex = 1;
                }
                if (!int.TryParse(_pageIndex.ToString(), out a))
                {
                    _pageIndex = 1;
                }
                // Fields are set before the call, so after a failure they hold the new arguments
                // while dsTemp keeps the earlier result.
                this.tblName = _tblName;
                this.pageIndex = _pageIndex;
                this.pageSize = _pageSize;
                this.strGetFields = _strGetFields;
                this.keyName = _keyName;
                this.strWhere = _strWhere;
                this.orderName = _orderName;
                SqlParameter[] parameters = {
					new SqlParameter("@TBLName",SqlDbType.VarChar,250),
					new SqlParameter("@PageIndex",SqlDbType.Int),
					new SqlParameter("@PageSize",SqlDbType.Int),
					new SqlParameter("@FLDStr",SqlDbType.VarChar,1000),
					new SqlParameter("@KeyID",SqlDbType.VarChar,255),
					new SqlParameter("@WhereStr",SqlDbType.VarChar,1000),
					new SqlParameter("@SortStr",SqlDbType.VarChar,255)
					};
                parameters[0].Value = this.tblName;
                parameters[1].Value = this.pageIndex;
                parameters[2].Value = this.pageSize;
                parameters[3].Value = this.strGetFields;
                parameters[4].Value = this.keyName;
                parameters[5].Value = this.strWhere;
                parameters[6].Value = this.orderName;
                try
                {
                    _dsTemp = SqlHelper.ExecuteDataSet(SqlHelper.ConnectionStringLocalTransaction, CommandType.StoredProcedure, "sp_Data_Page_2", parameters);
                    return this.dsTemp;
                }
                catch
                {
                    return null;
                }
            }
            else
            {
                return null;
            }

        }
        #endregion

        #region 数据分页文字导航
        /// <summary>
        /// Needs dsTemp from an earlier paging call, and pageSize must be nonzero when rows exist.
        /// Returns "" when the total is 0. The output is a summary, then the first, previous, next
        /// and last links, then a jump drop-down.
        /// </summary>
        public string PageText(string _hrefStr)
        {
            string showContent = "";	
            string tmpStr1;
            string tmpStr2 = "";
            string tmpStr3;
            StringBuilder _tmpStr3 = new StringBuilder();
            int totalRow;
            string postType;

            // Chooses '?' or '&' so that "page=N" can always be appended.
            if (_hrefStr.IndexOf("?") == -1)
            {
                postType = _hrefStr + "?";
            }
            else
            {
                postType = _hrefStr + "&";
            }

            DataSet dd = new DataSet();
            dd = dsTemp;
            totalRow = System.Convert.ToInt32(dd.Tables[1].Rows[0][0].ToString());

            if (totalRow > 0)
            {
                if (totalRow > pageSize)
                {
                    // Ceiling division: 25 rows with pageSize 10 give 3 pages.
                    if (totalRow % pageSize == 0)
                    {
                        pageCount = totalRow / pageSize;
                    }
                    else
                    {
                        pageCount = totalRow / pageSize + 1;
                    }
                    if (pageIndex <= 0)
                    {
                        pageIndex = 1;
                    }

                    // An index past the end is pulled back to the last page before any links are
                    // built.
                    if (pageIndex > pageCount)
                    {
                        pageIndex = pageCount;
                    }

                    // The drop-down's onchange calls this script, which navigates to the base URL
                    // plus "page=" and the chosen number.
                    _tmpStr3.Append("<script>function gono(str){window.location.href='" + postType + "page='+str;}</script>");

                    _tmpStr3.Append("&nbsp;&nbsp;至&nbsp;<select name='page' size='1' onchange='gono(this.options[this.options.selectedIndex].value);'>");

                    for (int i = 1; i <= pageCount; i++)
                    {
                        _tmpStr3.Append("<option ");
                        if (i == pageIndex)
                        {
                            _tmpStr3.Append("  selected ");
                        }

                        _tmpStr3.Append("value=" + i + ">第" + i + "页</option>");
                    }

                    _tmpStr3.Append("</select>");

                    if (pageCount == 1)
                    {
                        tmpStr2 = "<a href='" + postType + "page=1'>首页</a>&nbsp;&nbsp;<font color='#999999'>上一页&nbsp;&nbsp;下一页&nbsp;&nbsp;尾页</font>";
                    }


                    // Last page: next and last links are greyed. First page: first and previous
                    // are plain text. Otherwise all four links work; with 25 rows, size 10 and
                    // page 2 they point to pages 1, 1, 3 and 3.
                    if (pageIndex >= pageCount)
                    {
                        tmpStr2 = "<a href='" + postType + "page=1'>首页</a>&nbsp;&nbsp;<a href='" + postType + "page=" + (pageIndex - 1) + "'>上一页</a>&nbsp;&nbsp;<font color='#999999'>下一页&nbsp;&nbsp;尾页</font>";
                    }
                    else if (pageIndex == 1)
                    {
                        tmpStr2 = "<a href='" + postType + "page=1'>首页</a>&nbsp;&nbsp;<font color='#999999'>上一页</font>&nbsp;&nbsp;<a href='" + postType + "page=" + (pageIndex + 1) + "'>下一页</a>&nbsp;&nbsp;<a href='" + postType + "page=" + pageCount + "'>尾页</a>";
                    }
                    else
                    {
                        tmpStr2 = "<a href='" + postType + "page=1'>首页</a>&nbsp;&nbsp;<a href='" + postType + "page=" + (pageIndex - 1) + "'>上一页</a>&nbsp;&nbsp;<a href='" + postType + "page=" + (pageIndex + 1) + "'>下一页</a>&nbsp;&nbsp;<a href='" + postType + "page=" + pageCount + "'>尾页</a>";
                    }
                }
                else
                {
                    // All rows fit on one page, so every link is grey text and pageCount keeps its
                    // current value (1 on a fresh instance).
                    tmpStr2 = "<font color='#999999'>首页&nbsp;&nbsp;上一页&nbsp;&nbsp;下一页&nbsp;&nbsp;尾页</font>";
                }

                // For 25 rows, size 10 and page 2 this reads 3 pages, 25 rows, 10 per page, and
                // current page 2/3.
                tmpStr1 = "&nbsp;共<font color='red'>"
                       + pageCount.ToString()
                       + "</font>页&nbsp;&nbsp;共<font color='red'>"
                       + totalRow.ToString()
                       + "</font>条&nbsp;&nbsp;每页显示<font color='red'>"
                       + pageSize.ToString()
                       + "</font>条&nbsp;&nbsp;当前第<font color='red'>"
                       + pageIndex.ToString()
                       + "/" + pageCount.ToString()
                       + "</font>页&nbsp;&nbsp;";

                tmpStr3 = tmpStr1 + tmpStr2 + _tmpStr3.ToString();

                showContent = tmpStr3;
            }
            return showContent;
        }
        #endregion
        #region 数据分页文字导航 页数( <<上一页 【1】【2】【3】 下一页>> )
        /// <summary>
        /// Renders an arrow-bounded row of numbered page links around the current page. It has the
        /// same dsTemp and nonzero pageSize needs as PageText, and returns "" when there are no
        /// rows.
        /// </summary>
        public string PageTextNumember(string _hrefStr)
        {
            string showContent = "";
            string tmpStr1 = "";
            string postType;

            if (_hrefStr.IndexOf("?") == -1)
            {
                postType = _hrefStr + "?";
            }
            else
            {
                postType = _hrefStr + "&";
            }

            DataSet dd = new DataSet();
            dd = dsTemp;
            int totalRow = System.Convert.ToInt32(dd.Tables[1].Rows[0][0].ToString());

            if (totalRow > 0)
            {

                if (pageIndex <= 0)
                {
                    pageIndex = 1;
                }
                // Ceiling division again: for example 41 rows at size 10 give 5 pages.
                pageCount = totalRow / pageSize;
                if (totalRow % pageSize != 0)
                {
                    pageCount = pageCount + 1;
                }

                int showItem = 9;   //下边页码显示的数量(尾数)
                int leftItem = 4;   //当前页左边显示数量
                int rightItem = 2;	//当前页右边显示数量
                int tmpBold = 4;
                // leftItem is used on both sides, so page 10 gives a window of 6 to 14, clamped to
                // the range 1 to pageCount.
                int leftPageIndex = pageIndex - leftItem;
                int rightPageIndex = pageIndex + leftItem;
                if (leftPageIndex < 1) leftPageIndex = 1;
                if (rightPageIndex > pageCount) rightPageIndex = pageCount;

                // The previous arrow is a link only after page 1; otherwise it is grey.
                tmpStr1 = tmpStr1 + ((pageIndex > 1) ? ("【&nbsp;<a href=" + postType + "page=" + (pageIndex - 1) + " title='上一页'><b>←</b></a>") : "【&nbsp;<b><font color='#999999'>←</font></b>&nbsp;");

                int I;

                // Leading block once leftPageIndex exceeds 6: pages 1 and 2, an ellipsis, then
                // pages from pageCount-8 up to just before the window. For 20 pages at page 15 the
                // last range is empty, giving "1 2 ... 11".
                if (leftPageIndex - rightItem > tmpBold)
                {
                    for (I = 1; I <= rightItem; I++)
                    {
                        tmpStr1 = tmpStr1 + "&nbsp;<a href=" + postType + "page=" + I + ">" + I + "</a>&nbsp;";
                    }
                    tmpStr1 += "&nbsp;...&nbsp;";
                    for (I = pageCount - showItem + 1; I < leftPageIndex; I++)
                    {
                        tmpStr1 = tmpStr1 + "&nbsp;<a href=" + postType + "page=" + I + ">" + I + "</a>&nbsp;";
                    }
                }
                else
                {
                    for (I = 1; I < leftPageIndex; I++)
                    {
                        tmpStr1 = tmpStr1 + "&nbsp;<a href=" + postType + "page=" + I + ">" + I + "</a>&nbsp;";
                    }
                }

                // Every page in the window is a link except the current one, which is shown in
                // red.
                for (I = leftPageIndex; I <= rightPageIndex; I++)
                {
                    tmpStr1 = tmpStr1 + (((pageIndex != I)) ? ("&nbsp;<a href=" + postType + "page=" + I + ">" + I + "</a>&nbsp;") : ("&nbsp;<font color='red'>" + I + "</font>&nbsp;"));
                }

                // Trailing block once rightPageIndex is below pageCount-5. For 20 pages at page 1
                // the window is 1 to 5, then pages 6 to 9, an ellipsis, then 19 and 20.
                if (pageCount - rightItem - rightPageIndex + 1 > tmpBold)
                {
                    for (I = rightPageIndex + 1; I <= showItem; I++)
                    {
                        tmpStr1 = tmpStr1 + ("&nbsp;<a href=" + postType + "page=" + I + ">" + I + "</a>&nbsp;");
                    }
                    tmpStr1 += "&nbsp;...&nbsp;";
                    for (I = pageCount - rightItem + 1; I <= pageCount; I++)
                    {
                        tmpStr1 = tmpStr1 + "&nbsp;<a href=" + postType + "page=" + I + ">" + I + "</a>&nbsp;";
                    }
                }
                else
                {

                    for (I = rightPageIndex + 1; I <= pageCount; I++)
                    {
                        tmpStr1 = tmpStr1 + "&nbsp;<a href=" + postType + "page=" + I + ">" + I + "</a>&nbsp;";
                    }
                }

                // The next arrow is a link only before the last page.
                tmpStr1 = tmpStr1 + ((pageIndex < pageCount) ? ("&nbsp;<a href=" + postType + "page=" + (pageIndex + 1) + "  title='下一页'><b>→</b></a>&nbsp;】&nbsp;") : "&nbsp;<b><font color='#999999'>→</font></b>&nbsp;】");

                showContent = tmpStr1;
            }
            return showContent;
        }
        #endregion
    }
}
