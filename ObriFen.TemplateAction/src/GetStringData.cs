/*
 * Turns a template string into finished HTML in three passes. First, custom labels such as
 * {@YX_name} are replaced with values from CustomData. Second, the text is passed through
 * SystemLable.GetSysInfoStr. Third, each loop block written as <!--$ ... $--> is filled with
 * database rows. Inside a block, [*name*] names the table and a {...} section carries the row
 * count, items per line, where clause and order. An optional <$>...<pager(n[,s])>...</$> region
 * turns on paging, and [Column] or [Column(n)] mark fields. tblNameList maps template names to
 * real tables, columns, keys and query-string values, while DataSelect runs the queries and builds
 * the pager text.
 */
using System;
using System.Text;
 
using System.Text.RegularExpressions;
using System.Web; 
using System.Data;
using System.Data.SqlClient;
using ObriFen.DBUtility;
using ObriFen.DBUtility.HelperClass;
  

namespace ObriFen.TemplateAction
{
    /// <summary>
    /// 获取绑定的模板数据，并且生成完整的HTML
    /// </summary>
    public class GetStringData
    {
        /// <summary>
        /// 正则表达式  获取模板中的循环标签 &lt;!--$ ... $--&gt;
        /// </summary>
        private Regex rx  = new Regex("(?<AllLabel>\\<!--\\$(?<label>.*?)\\$--\\>)", RegexOptions.IgnoreCase | RegexOptions.Compiled | RegexOptions.Singleline);

        /// <summary>
        /// 正则表达式  检查是否为自定义的标签
        /// </summary>
        private Regex cusrx = new Regex("(?<CustomName>\\{@YX_\\w+\\})",RegexOptions.IgnoreCase|RegexOptions.Compiled|RegexOptions.Singleline);

        /// <summary>
        /// 正则表达式，获取到循环中参数，判断是否为分页，并且判断是否为附加分页
        /// </summary>
        private string pageItem = "(?<AllPagerStr>\\<\\$\\>[\\s\\S]*?(?<Pager>\\<pager(2)?\\((?<PageSize>\\b\\d+\\b)(\\,(?<PagerStyle>\\b\\d+\\b)\\)?)?\\>)[\\s\\S]*?\\<\\/\\$\\>)";
        /// <summary>
        /// 正则表达式  获取循环中的表名
        /// </summary>

        private string rxItem = "\\[\\*(?<TableName>.*)\\*\\]";
        
        /// <summary>
        /// 循环中测试数据定义的属性
        /// </summary>
        private string VItem = "\\{(?<Total>\\b\\d+\\b)?(\\((?<VValue>\\b\\d+\\b)\\))?[\\s\\S]*?(where\\((?<Wheres>.*)\\))?[\\s\\S]?(order\\<(?<OrderName>.*)\\>)?\\}";

        /// <summary>
        /// 正则表达式  获取到约定参数
        /// </summary>
        private Regex queryStringParamItem = new Regex("@(?<QSPItem>[_a-zA-Z]+)@", RegexOptions.IgnoreCase | RegexOptions.Compiled | RegexOptions.Singleline);
        /// <summary>
        /// 正则表达式 转型
        /// </summary>
        private Regex rxItemColumn = new Regex(rxItemPat, RegexOptions.IgnoreCase | RegexOptions.Compiled | RegexOptions.Singleline);
        /// <summary>
        /// 正则表达式
        /// </summary>
        
        private static string rxItemPat = "(?<ItemName>\\[(?<HName>\\w+)(\\((?<PValue>\\b\\d+\\b)?\\))?\\])?";

        /// <summary>
        /// 构造函数
        /// </summary>
        public GetStringData()
        {
 
        }

    
        /// <summary>
        /// 处理模板字符串，替换自定义标签、系统标签和循环标签，生成完整的HTML
        /// </summary>
        /// <param name="_input">需要处理的字符串</param>
        /// <returns></returns>
        public string GetResultStr(string _input)
        {
            // A null or empty template returns null, not an empty string.
            if (!string.IsNullOrEmpty(_input))
            {
                // The copy is rewritten pass by pass. Each later pass matches against text that
                // earlier passes have already changed.
                string _tempInputStr = _input;
                
                //自定义标签的替换
                MatchCollection cusMatches=cusrx.Matches(_tempInputStr);
                // String.Replace swaps every occurrence of the matched label at once. When a label
                // is repeated in the template, later matches of it find nothing left to replace.
                foreach (Match m in cusMatches)
                {
                    if (!string.IsNullOrEmpty(m.Value))
                    {
                        // If a lookup throws, that label stays in the output exactly as written.
                        try
                        {
                            _tempInputStr = _tempInputStr.Replace(m.Value,CustomData.GetCusLabelVal(m.Value));
                        }
                        catch
                        {
                            
                        }
                    }
                }

                //系统标签的替换
                _tempInputStr = SystemLable.GetSysInfoStr(_tempInputStr);

                //约定表名的替换

                int matchcount = 1;
                //获取正则表达式可以匹配到的匹配对象
                MatchCollection ms = rx.Matches(_tempInputStr);
                //循环处理读取到的数据
                foreach(Match m in ms)
                {
                    //获取到的表名
                    string _tblName = Regex.Match(m.Groups["label"].Value, rxItem).Groups["TableName"].ToString();
                    //获取到的测试数据数
                    string _vTotalStr = Regex.Match(m.Groups["label"].Value, VItem).Groups["Total"].ToString();
                    //获取到的固定数
                    string _vValueStr = Regex.Match(m.Groups["label"].Value, VItem).Groups["VValue"].ToString(); 
                    //获取到的查询语句 +@QSPItem@
                    string _vWheres = Regex.Match(m.Groups["label"].Value, VItem).Groups["Wheres"].ToString();


                    //获取到的真实的表名
                    string _tbl = tblNameList.GetTBLName(_tblName);
                    //获取到的查询语句
                    string _tempWhere = tblNameList.GetWhere(_vWheres, _tbl);
                    //正则表达式获取循环中@@参数
                    MatchCollection _mc = queryStringParamItem.Matches(_tempWhere);

                    //临时变量
                    string _temp = "";
                    //字符串创建类，用于构建@@参数
                    StringBuilder _builder = new StringBuilder();
                    //参数赋值
                    foreach (Match m0 in _mc)
                    {
                        // Collects the names written between @ signs in the where clause. For
                        // "a=@id@ and b=@type@" the builder holds ",id,type"; the leading comma is
                        // trimmed below, and GetQueryStringParams receives "id,type" to fill in.
                        string _aTempStr = m0.Groups["QSPItem"].Value;
                        if (!string.IsNullOrEmpty(_aTempStr))
                        { 
                            _builder.Append("," + _aTempStr);
                        }
                    }
                    _temp = _builder.ToString();
                    if (!string.IsNullOrEmpty(_temp))
                    {
                        // Drops the leading comma added by the first Append.
                        _temp = _temp.Substring(1);
                    }
                    _tempWhere = tblNameList.GetQueryStringParams(_tempWhere, _temp);
                    //得到page参数
                    string _page = tblNameList.GetQueryStringParams("@page@", "page");
                    // If the @page@ placeholder comes back unchanged, page 1 is used.
                    if (_page.Equals("@page@"))
                    {
                        _page = "1";
                    }
                    //获取到得的排序语句
                    string _vOrderName = Regex.Match(m.Groups["label"].Value, VItem).Groups["OrderName"].ToString();

                    //获取到得分页对象
                    string _firstPageStr = Regex.Match(m.Groups["label"].Value, pageItem).Groups["AllPagerStr"].ToString();
                    string _singlePageStr = Regex.Match(m.Groups["label"].Value, pageItem).Groups["Pager"].ToString();
                    string _pageSize = Regex.Match(m.Groups["label"].Value, pageItem).Groups["PageSize"].ToString();
                    string _pageStyle = Regex.Match(m.Groups["label"].Value, pageItem).Groups["PagerStyle"].ToString();
                    // The pager style stays 1 only when written as 1; any other value, or none at
                    // all, becomes 0. Style 0 selects PageText below, and style 1 selects
                    // PageTextNumember.
                    if (_pageStyle != "1")
                    {
                        _pageStyle = "0";
                    }
                    //翻页参数
                    string _pager = "";

                    //替换获取到的查询语句
                    _vOrderName = tblNameList.GetWhere(_vOrderName,_tbl);
                    //复制模板
                    string _repItem = (string)m.Groups["label"].Value.Clone();
                    string _notLableItem = (string)m.Groups["AllLabel"].Value.Clone();
                    //循环Matches匹配
                    //替换循环数据[*...*] 循环中的参数{...}
                    _repItem = Regex.Replace(_repItem, rxItem, "");
                    // Removing the [*...*] table name and the {...} settings leaves only the row
                    // markup, so neither is copied into each generated row.
                    _repItem = Regex.Replace(_repItem, VItem, "");

                    //判断循环测试数是否为空，默认5
                    if (string.IsNullOrEmpty(_vTotalStr))
                    {
                        // With no count in {...}, five rows are requested when the block is not
                        // paged.
                        _vTotalStr = "5";
                    }
                    //判断每行显示的项目的个数是否为空
                    if (string.IsNullOrEmpty(_vValueStr))
                    {
                        // An items-per-line value of 0 means no <br> is inserted between rows.
                        _vValueStr = "0";
                    }
                    //判断
                    string _headVal = "";
                    //字符串构建类，构建项目名称
                    StringBuilder _headValBuilder = new StringBuilder();
                    //判断
                    string _itemVal = "";
                    //字符串构建类，构建项目
                    StringBuilder _itemValBuilder = new StringBuilder();

                    //临时变量
                    string _itemValList="";
                    string _itemColList="";
                    //正则表达式获取到新加的数据的列名	
                    MatchCollection mcitems = rxItemColumn.Matches(m.Groups["label"].Value);       
                    // rxItemPat is entirely optional, so it also produces empty matches at many
                    // positions, and only non-empty ItemName matches are kept. For
                    // [Title(20)][Date] the head list becomes ",Title,Date" and the item list
                    // becomes ",[Title(20)],[Date]".
                    foreach(Match mitems in mcitems)
                    { 
                        string _itemCon = mitems.Groups["ItemName"].Value;
                        if(!string.IsNullOrEmpty(_itemCon))
                        {
                            _headValBuilder.Append("," + mitems.Groups["HName"].Value);
                            _itemValBuilder.Append("," + _itemCon);
                        }
                    }
                    _headVal = _headValBuilder.ToString();
                    _itemVal = _itemValBuilder.ToString();
                    // A length over 2 means at least one column name follows the leading comma. If
                    // this check or any nested check fails, _itemColList stays empty and the whole
                    // block is replaced with empty text.
                    if (_headVal.Length > 2)
                    {
                        if (!string.IsNullOrEmpty(_headVal.Substring(1)))
                        {
                            _itemValList = _headVal.Substring(1);
                            if (!string.IsNullOrEmpty(_itemValList))
                            {
                                if (!string.IsNullOrEmpty(_tbl))
                                {
                                    //表的主键
                                    string _keyName = tblNameList.GetKeyName(_tbl);   
                                    //表中的列名(MasterType,MasterDate,MasterContent,MasterUser)
                                    string _tblColsList = tblNameList.GetColName(_itemValList, _tbl);
                                    // Both the real column list and the key name are required; if
                                    // either is empty, no query runs and the block becomes empty
                                    // text.
                                    if (!string.IsNullOrEmpty(_tblColsList) && !string.IsNullOrEmpty(_keyName))
                                    {
  
                                        StringBuilder _sbBuilder = new StringBuilder();
                                        try
                                        {
                                            DataSelect _ds = new DataSelect();
                                            DataRowCollection drc = null;
                                            // Without a page size, a plain select limited by the
                                            // {...} row count is run. With a page size, the
                                            // current page taken from the query string is fetched
                                            // instead.
                                            if (string.IsNullOrEmpty(_pageSize)) //不存在分页
                                            {
                                                drc = _ds.GetData(_tbl, _tblColsList, _vTotalStr, _tempWhere, _vOrderName).Tables[0].Rows;
                                            }
                                            else //存在分页
                                            {
                                                // pager2 uses PageSelect, which takes the sort as an
                                                // int. An order containing "desc" becomes 1 and any
                                                // other order becomes 0, so only the direction is
                                                // passed, not the order expression.
                                                if (_singlePageStr.Contains("pager2")) //附加分页
                                                {
                                                    if (_vOrderName.Contains("desc"))
                                                    {
                                                        _vOrderName = "1";
                                                    }
                                                    else
                                                    {
                                                        _vOrderName = "0";
                                                    }
                                                    // Int32.Parse throws on a page or size that is not a
                                                    // number. The outer catch then leaves this block
                                                    // without rows.
                                                    drc = _ds.PageSelect(_tbl, _tblColsList, _keyName, Int32.Parse(_pageSize), Int32.Parse(_page), Int32.Parse(_vOrderName), _tempWhere).Tables[0].Rows;
                                                }
                                                else //不附加分页
                                                {
                                                    drc = _ds.GetData(_tbl, Int32.Parse(_page), Int32.Parse(_pageSize), _tblColsList, _keyName, _tempWhere, _vOrderName).Tables[0].Rows;
                                                }
                                                // The link name from tblNameList.GetUrl goes to
                                                // whichever pager text builder the style selects.
                                                string _linkName = tblNameList.GetUrl();  //获取连接的文件名
                                                if (_pageStyle == "0")
                                                {
                                                    _pager = _ds.PageText(_linkName);
                                                }
                                                else
                                                {
                                                    _pager = _ds.PageTextNumember(_linkName);
                                                }
                                            }
                                            //循环生成模板
                                            if (drc.Count > 0)
                                            {
                                                // next counts rows from 1. Every row except the last
                                                // has its <$>...</$> pager region cut out, so the
                                                // pager region appears only once, after the final
                                                // row's markup.
                                                int next = 1;
                                                foreach (DataRow dr in drc)
                                                {                                              
                                                    string _repStr = "";
                                                    if (drc.Count == 1 || next == drc.Count) //单条
                                                    {
                                                        //最后一条保留分页部分
                                                        _repStr = (string)_repItem.Clone();
                                                    }
                                                    else
                                                    {
                                                        _repStr = (string)_repItem.Clone();
                                                        try
                                                        {
                                                            _repStr = _repStr.Replace(_firstPageStr, "");
                                                        }
                                                        catch
                                                        {

                                                        }
                                                    }
                                                    // Each placeholder such as [Title(20)] in this row's
                                                    // copy is replaced by GetItemValue's result for the
                                                    // current DataRow.
                                                    string[] _items = _itemVal.Substring(1).Split(',');
                                                    foreach (string _item in _items)
                                                    {
                                                        _repStr = _repStr.Replace(_item, GetItemValue(_item, dr, _itemValList, _tbl));
                                                    }
                                                    _sbBuilder.Append(_repStr);
                                                    if (_vValueStr != "0")
                                                    {
                                                        if ((next % Int32.Parse(_vValueStr)) == 0)
                                                        {
                                                            _sbBuilder.Append("<br>");
                                                        }
                                                    }
                                                    next++;
                                                }                                              
                                            }
                                        }
                                        catch
                                        {
                                            // On any exception, rows already appended are kept and
                                            // the empty default adds nothing more.
                                            string _noDataVal = "";  //没有数据时的默认值
                                            _sbBuilder.Append(_noDataVal);
                                            matchcount++;
                                        }
                                        _itemColList = _sbBuilder.ToString();

                                        //对处理过的数据进行分页处理
                                        string _tempPageStr=(string)_firstPageStr.Clone();
                                        // The pager region is rebuilt: its <pager...> tag is
                                        // swapped for the generated pager HTML and the <$> and
                                        // </$> markers are removed. The original region in the
                                        // filled rows is then replaced with this rebuilt version.
                                        try
                                        {
                                            _tempPageStr = _tempPageStr.Replace(_singlePageStr, _pager);
                                        }
                                        catch
                                        {
                                            
                                        }
                                        _tempPageStr = _tempPageStr.Replace("<$>","");
                                        _tempPageStr = _tempPageStr.Replace("</$>", "");
                                        try
                                        {
                                            _itemColList = _itemColList.Replace(_firstPageStr, _tempPageStr);
                                        }
                                        catch
                                        {
                                            
                                        }
                                        try
                                        {
                                            // Escaped markup in the result is turned back into
                                            // template syntax: <IN> and </IN> become loop markers,
                                            // <T> and <E> become brackets, and <D> becomes braces.
                                            // The resulting new block is not among the matches
                                            // collected before the loop, so this call leaves it as
                                            // written.
                                            if (_itemColList.Contains("<IN>"))
                                            {
                                                _itemColList = _itemColList.Replace("<IN>", "<!--$").Replace("</IN>", "$-->").Replace("<T>", "[").Replace("</T>", "]").Replace("<E>", "[").Replace("</E>", "]").Replace("<D>", "{").Replace("</D>", "}");
                                            }
                                        }
                                        catch
                                        {

                                        }
                                    }
                                }
                            }
                        }

                        // Every occurrence of the whole <!--$...$--> block is replaced by the
                        // generated HTML, or by an empty string when no table, columns or rows
                        // were found.
                        _tempInputStr = _tempInputStr.Replace(m.Value, _itemColList);
                    }
                }

                return _tempInputStr;
            }
            else
            {
                return null;
            }
        }


        /// <summary>
        /// GetItemValue 获取的值
        /// </summary>
        /// <param name="_itemLabel"></param>
        /// <param name="_row"></param>
        /// <param name="_colList"></param>
        /// <param name="_tblName"></param>
        /// <returns></returns>
        string GetItemValue(string _itemLabel, DataRow _row, string _colList,string _tblName)
        {
            // Returns the column value for one placeholder. The result is an empty string when any
            // argument is empty or when the mapped column is not in the table's listed columns.
            string _retStr = "";
            string _HName = "";
            if (!string.IsNullOrEmpty(_itemLabel) && !string.IsNullOrEmpty(_colList) && !string.IsNullOrEmpty(_tblName))
            {
                // For [Title(20)], HName is Title and PValue is 20.
                _HName = Regex.Match(_itemLabel, rxItemPat).Groups["HName"].Value;
                string PVal = Regex.Match(_itemLabel, rxItemPat).Groups["PValue"].Value;
                //表的列信息 LabelName,LabelDate,MasterID,LabelContent
                string _tblColsList = tblNameList.GetColName(_colList, _tblName);       
                // The placeholder name and the full column list are mapped with the same
                // GetColName call, so the loop below compares real column names.
                _HName = tblNameList.GetColName(_HName, _tblName);
                string[] list = _tblColsList.Split(',');
                foreach (string _col in list)
                {
                    // Uses an exact, case-sensitive string match against each listed column.
                    if (_HName.Equals(_col))
                    {
                        _retStr = _row[_HName].ToString();
                        break;
                    }
                }
                // With PValue 20 and a 35-character value, the first 20 characters are kept and
                // "..." is appended. Values of 20 characters or fewer are left whole.
                if (!string.IsNullOrEmpty(PVal))
                {
                    if(_retStr.Length > Int32.Parse(PVal))
                    {
                       _retStr = _retStr.Substring(0, Int32.Parse(PVal)) + "...";
                    }
                }
            }
            return _retStr;
        }
    }
}
