/*
 * Reads and writes article records through stored procedures on SqlHelper's
 * ConnectionStringLocalTransaction connection string. Insert and update take every field as a
 * string, convert the numeric, date and flag fields before binding, and read the procedure's
 * return value, while delete and the flag actions hand ids to Int parameters unconverted. GetInfos
 * uses parameters built by getParas to fill a list of articles with shortened titles, and
 * GetSingleArticleInfo maps one row into a fully populated Velvilix_Article. Every method swallows
 * exceptions, so failures surface only as 0, an empty list or a default-constructed article.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using ObriFen.DBUtility;
using System.Collections.Generic;
using ObriFen.Model;
using ObriFen.IDAL;
namespace ObriFen.DAL
{
    /// <summary>
    /// 数据访问类:VelvilixArticle
    /// </summary>
    public class VelvilixArticle:IVelvilixArticle
    {
        public VelvilixArticle()
        { }
        #region  BasicMethod[基本方法]

        /// <summary>
        /// 新增文章信息
        /// </summary>
        /// <param name="_channelID">频道ID</param>
        /// <param name="_classID">类别ID</param>
        /// <param name="_title">标题</param>
        /// <param name="_subTitle">副标题</param>
        /// <param name="_author">作者</param>
        /// <param name="_copyFrom">文章来源</param>
        /// <param name="_linkUrl">文章路径</param>
        /// <param name="_inputer">录入人</param>
        /// <param name="_editor">修改人</param>
        /// <param name="_keyWord">关键词</param>
        /// <param name="_hits">点击数量</param>
        /// <param name="_articleInstr">文章简介</param>
        /// <param name="_createTime">录入日期</param>
        /// <param name="_updateTime">修改日期</param>
        /// <param name="_onTop">置顶</param>
        /// <param name="_elite">推荐</param>
        /// <param name="_content">文章内容</param>
        /// <param name="_isPic">是否为图片文章</param>
        /// <param name="_isPageType">文章是否需要分页</param>
        /// <param name="_maxCharPerPage">每页的字符数</param>
        /// <param name="_stateNow">当前文章所处状态</param>
        /// <param name="_picPath">文章缩微图</param>
        public override int AddArticle( string _channelID, string _classID, string _title, string _subTitle, string _author, string _copyFrom, string _linkUrl, string _inputer, string _editor, string _keyWord, string _hits, string _articleInstr, string _createTime, string _updateTime, string _onTop, string _elite,string _content, string _isPic, string _isPageType, string _maxCharPerPage, string _stateNow, string _picPath)
        {
            try
            {
                // Only channel, class, title and content are required; an empty string in a field
                // converted below, such as _hits, makes Convert throw, and the catch then returns
                // 0.
                if (!String.IsNullOrEmpty(_channelID) && !String.IsNullOrEmpty(_classID) && !String.IsNullOrEmpty(_title)  && !String.IsNullOrEmpty(_content))
                {
                    // Parameters are bound by name, but the assignments below use array indexes,
                    // so inserting or reordering an entry here shifts every later index, including
                    // RetVal at 22.
                    SqlParameter[] paras ={ 
				    new SqlParameter("@_channelID", SqlDbType.Int),  
				    new SqlParameter("@_classID", SqlDbType.Int),  
				    new SqlParameter("@_title", SqlDbType.VarChar,100),  
				    new SqlParameter("@_subTitle", SqlDbType.VarChar,100),  
				    new SqlParameter("@_author", SqlDbType.VarChar,50),  
				    new SqlParameter("@_copyFrom", SqlDbType.VarChar,50),  
				    new SqlParameter("@_linkUrl", SqlDbType.VarChar,100),  
				    new SqlParameter("@_inputerl", SqlDbType.VarChar,50),  
				    new SqlParameter("@_editor", SqlDbType.VarChar,50),  
				    new SqlParameter("@_keyWord", SqlDbType.VarChar,200),  
				    new SqlParameter("@_hits", SqlDbType.Int),  
				    new SqlParameter("@_articleInstr", SqlDbType.NText),  
				    new SqlParameter("@_createTime", SqlDbType.DateTime),  
				    new SqlParameter("@_updateTime", SqlDbType.DateTime),  
				    new SqlParameter("@_onTop", SqlDbType.Bit),  
				    new SqlParameter("@_elite", SqlDbType.Bit),  
				    new SqlParameter("@_content", SqlDbType.NText),  
				    new SqlParameter("@_isPic", SqlDbType.Bit),  
				    new SqlParameter("@_isPageType", SqlDbType.Bit),  
				    new SqlParameter("@_maxCharPerPage", SqlDbType.Int),  
				    new SqlParameter("@_stateNow", SqlDbType.SmallInt),
                    new SqlParameter("@_picPath", SqlDbType.VarChar,100), 
				    new SqlParameter("@RetVal", SqlDbType.Int)
			        };
                    paras[0].Value = Convert.ToInt32(_channelID);
                    paras[1].Value = Convert.ToInt32(_classID);
                    paras[2].Value = _title;
                    paras[3].Value = _subTitle;
                    paras[4].Value = _author;
                    paras[5].Value = _copyFrom;
                    paras[6].Value = _linkUrl;
                    paras[7].Value = _inputer;
                    paras[8].Value = _editor;
                    paras[9].Value = _keyWord;
                    paras[10].Value = Convert.ToInt32(_hits);
                    paras[11].Value = _articleInstr;
                    // Dates are parsed with the current culture's format: an empty string throws,
                    // while null becomes DateTime.MinValue, which is earlier than any value a SQL
                    // DateTime can hold.
                    paras[12].Value = Convert.ToDateTime(_createTime);
                    paras[13].Value = Convert.ToDateTime(_updateTime);
                    // Bit flags expect numeric text, so "1" becomes 1 and "0" becomes 0, while
                    // "true" or "false" make Convert.ToInt16 throw a FormatException and the
                    // insert returns 0.
                    paras[14].Value = Convert.ToInt16(_onTop);
                    paras[15].Value = Convert.ToInt16(_elite);
                    paras[16].Value = _content;
                    paras[17].Value = Convert.ToInt16(_isPic);
                    paras[18].Value = Convert.ToInt16(_isPageType);
                    paras[19].Value = Convert.ToInt32(_maxCharPerPage);
                    paras[20].Value = Convert.ToInt16(_stateNow);
                    paras[21].Value = _picPath;
                    // Marks the last parameter as the procedure's RETURN value so it can be read
                    // once execution finishes.
                    paras[22].Direction = ParameterDirection.ReturnValue;

                    SqlHelper.ExecuteNonQuery(SqlHelper.ConnectionStringLocalTransaction, CommandType.StoredProcedure, "sp_Article_Insert", paras);
                    // Read only after ExecuteNonQuery completes; a procedure result of 0 looks the
                    // same as the 0 returned for missing input or an exception.
                    return (int)paras[22].Value;
                }
                else { return 0; }
            }
            catch
            { return 0; }
        }

        /// <summary>
        /// 单个文章操作
        /// </summary>
        /// <param name="articleId"></param>
        /// <param name="action"></param>
        /// <param name="typeId"></param>
        public override void Action_Article(string articleId, string action, string typeId)
        {
            try
            {
                string _selectStrProcName = "";
                if (!String.IsNullOrEmpty(articleId)&&!String.IsNullOrEmpty(action)&&!String.IsNullOrEmpty(typeId))
                {
                    // Only these three typeId values choose a procedure, and whichever is chosen
                    // receives the same articleId and action pair.
                    switch (typeId)
                    {
                        case "onTop":
                            _selectStrProcName = "sp_Article_onTop";
                            break;
                        case "TJ":
                            _selectStrProcName = "sp_Article_TJ";
                            break;
                        case "pass":
                            _selectStrProcName = "sp_Article_Pass";
                            break;
                    }
                    SqlParameter[] paras ={
                        new SqlParameter("@articleId",SqlDbType.Int),
                        new SqlParameter("@action",SqlDbType.Int)
                    };
                    // Both values arrive as text and are set on Int parameters, so they are
                    // converted only when the command runs, and non-numeric text fails there and
                    // is swallowed by the catch.
                    paras[0].Value = articleId;
                    paras[1].Value = action;
                    SqlHelper.ExecuteNonQuery(SqlHelper.ConnectionStringLocalTransaction, CommandType.StoredProcedure, _selectStrProcName, paras);
                }
            }
            catch { }
        }
        /// <summary>
        /// 删除文章信息
        /// </summary>
        /// <param name="articleId"></param>
        /// <returns></returns>
        public override int Del_Article(string articleId)
        {
            try
            {
                if (!String.IsNullOrEmpty(articleId))
                {
                    SqlParameter[] paras ={
                        new SqlParameter("@articleId",SqlDbType.Int),
                        new SqlParameter("@RetVal",SqlDbType.Int)
                    };
                    paras[0].Value = articleId;
                    paras[1].Direction = ParameterDirection.ReturnValue;
                    // The method's result is whatever SqlHelper.ExecuteNonQuery returns, and an
                    // empty id or any exception yields 0.
                    return SqlHelper.ExecuteNonQuery(SqlHelper.ConnectionStringLocalTransaction, CommandType.StoredProcedure, "sp_Article_Del", paras);
                }
                else { return 0; }
            }
            catch { return 0; }
        }
        /// <summary>
        /// 得到文章列表
        /// </summary>
        /// <param name="topItem"></param>
        /// <param name="classId"></param>
        /// <param name="WordCount"></param>
        /// <param name="channelId"></param>
        /// <returns></returns>
        public override IList<Velvilix_Article> GetInfos(int topItem, int classId, int WordCount, int channelId)
        {
            // Created up front so that a failed query still returns an empty list instead of null.
            IList<Velvilix_Article> ListArticle = new List<Velvilix_Article>();
            try
            {
                // getParas supplies @classID, @channelID and @topID in that order, which the three
                // indexes below rely on, with topItem going to @topID.
                SqlParameter[] parms = getParas();
                parms[0].Value = classId;
                parms[1].Value = channelId;
                parms[2].Value = topItem;

                using (SqlDataReader Dr = SqlHelper.ExecuteReader(SqlHelper.ConnectionStringLocalTransaction, CommandType.StoredProcedure, "sql_getArticleList", parms))
                {

                while (Dr.Read())
                {
                    // Titles longer than WordCount are cut to WordCount characters plus an
                    // ellipsis: with WordCount 5, the 10-character "HelloWorld" becomes
                    // "Hello...", while a 5-character title is kept whole. The length is checked
                    // on the "title" column, but the text is read from ordinal 1, so the
                    // procedure's second column must be the title. A negative WordCount makes
                    // Substring throw, and the list returns with only the rows already added.
                    Velvilix_Article article = new Velvilix_Article(GetSafeData.ValidateDataReader_N(Dr, "articleID"), GetSafeData.ValidateDataReader_S(Dr,"title").Length > WordCount ? Dr.GetString(1).Substring(0, WordCount) + "..." : Dr.GetString(1));
                    ListArticle.Add(article);
                }

                // The reader is disposed on every path, including when an exception is thrown.
                Dr.Close();
                }
            }
            catch { }
            return ListArticle;
        }
        /// <summary>
        /// Builds a new array on every call, so each query gets its own parameter objects, with
        /// values left unset for the caller to fill by index.
        /// </summary>
        internal SqlParameter[] getParas()
        {
            SqlParameter[] paras = {
				new SqlParameter("@classID", SqlDbType.Int),  
				new SqlParameter("@channelID", SqlDbType.Int),  
				new SqlParameter("@topID", SqlDbType.Int)
			};
            return paras;
        }
        /// <summary>
        /// 得到一条文章数据
        /// </summary>
        /// <param name="_articleID"></param>
        /// <returns></returns>
        public override Velvilix_Article GetSingleArticleInfo(string _articleID)
        {
            // This default article is returned when the id is empty or not numeric, when no row
            // matches, or when any step throws.
            Velvilix_Article mr = new Velvilix_Article();
            try
            {
                if (!String.IsNullOrEmpty(_articleID))
                {
                    SqlParameter paras1 = new SqlParameter("@articleId", SqlDbType.Int);
                    // Converted before binding, so a non-numeric id throws here and the default
                    // article is returned.
                    paras1.Value = Convert.ToInt32(_articleID);
                    SqlParameter[] paras = { paras1 };
                    using (SqlDataReader dr = SqlHelper.ExecuteReader(SqlHelper.ConnectionStringLocalTransaction, CommandType.StoredProcedure, "sp_Article_SingleSelect", paras))
                    {
                    // Each row replaces mr, so if the procedure returned several rows the last one
                    // would win.
                    while (dr.Read())
                    {
                        // The four flags are cast straight from the reader with (bool), so a
                        // database null in onTop, elite, isPic or isPageType throws
                        // InvalidCastException. The method then returns the article built before
                        // that row, which is the default one if the first row fails.
                        mr = new Velvilix_Article(GetSafeData.ValidateDataReader_N(dr, "articleID"), GetSafeData.ValidateDataReader_N(dr, "channelID"), GetSafeData.ValidateDataReader_N(dr, "classID"), GetSafeData.ValidateDataReader_S(dr, "title"), GetSafeData.ValidateDataReader_S(dr, "subTitle"), GetSafeData.ValidateDataReader_S(dr, "author"), GetSafeData.ValidateDataReader_S(dr, "copyFrom"), GetSafeData.ValidateDataReader_S(dr, "linkUrl"), GetSafeData.ValidateDataReader_S(dr, "inputer"), GetSafeData.ValidateDataReader_S(dr, "editor"), GetSafeData.ValidateDataReader_S(dr, "keyWord"), GetSafeData.ValidateDataReader_N(dr, "hits"), GetSafeData.ValidateDataReader_S(dr, "articleInstr"), GetSafeData.ValidateDataReader_T(dr, "createTime"), GetSafeData.ValidateDataReader_T(dr, "updateTime"), (bool)dr["onTop"], (bool)dr["elite"], GetSafeData.ValidateDataReader_S(dr, "content"), (bool)dr["isPic"], (bool)dr["isPageType"], GetSafeData.ValidateDataReader_N(dr, "maxCharPerPage"), GetSafeData.ValidateDataReader_N(dr, "stateNow"), GetSafeData.ValidateDataReader_S(dr, "picPath"));
                    }
                    dr.Close();
                    }
                }
            }
            catch { }
            return mr;
        }
        /// <summary>
        /// 修改文章信息
        /// </summary>
        /// <param name="_channelID">频道ID</param>
        /// <param name="_classID">类别ID</param>
        /// <param name="_title">标题</param>
        /// <param name="_subTitle">副标题</param>
        /// <param name="_author">作者</param>
        /// <param name="_copyFrom">文章来源</param>
        /// <param name="_linkUrl">文章路径</param>
        /// <param name="_editor">修改人</param>
        /// <param name="_keyWord">关键词</param>
        /// <param name="_articleInstr">文章简介</param>
        /// <param name="_onTop">置顶</param>
        /// <param name="_elite">推荐</param>
        /// <param name="_content">文章内容</param>
        /// <param name="_isPic">是否为图片文章</param>
        /// <param name="_isPageType">文章是否需要分页</param>
        /// <param name="_maxCharPerPage">每页的字符数</param>
        /// <param name="_picPath">文章缩微图</param>
        public override int UpdateArticle(string _articleID, string _channelID, string _classID, string _title, string _subTitle, string _author, string _copyFrom, string _linkUrl, string _inputer, string _editor, string _keyWord, string _hits, string _articleInstr, string _createTime, string _updateTime, string _onTop, string _elite, string _content, string _isPic, string _isPageType, string _maxCharPerPage, string _stateNow, string _picPath)
        {
            try
            {
                // Same required fields as AddArticle plus the article id, and an empty value in
                // any of them returns 0 before any conversion runs.
                if (!String.IsNullOrEmpty(_articleID) && !String.IsNullOrEmpty(_channelID) && !String.IsNullOrEmpty(_classID) && !String.IsNullOrEmpty(_title) && !String.IsNullOrEmpty(_content))
                {
                    // Identical to the insert list except that @_articleID is added at index 22,
                    // which pushes @RetVal to index 23, and the assignments below depend on those
                    // positions.
                    SqlParameter[] paras ={ 
				    new SqlParameter("@_channelID", SqlDbType.Int),  
				    new SqlParameter("@_classID", SqlDbType.Int),  
				    new SqlParameter("@_title", SqlDbType.VarChar,100),  
				    new SqlParameter("@_subTitle", SqlDbType.VarChar,100),  
				    new SqlParameter("@_author", SqlDbType.VarChar,50),  
				    new SqlParameter("@_copyFrom", SqlDbType.VarChar,50),  
				    new SqlParameter("@_linkUrl", SqlDbType.VarChar,100),  
				    new SqlParameter("@_inputerl", SqlDbType.VarChar,50),  
				    new SqlParameter("@_editor", SqlDbType.VarChar,50),  
				    new SqlParameter("@_keyWord", SqlDbType.VarChar,200),  
				    new SqlParameter("@_hits", SqlDbType.Int),  
				    new SqlParameter("@_articleInstr", SqlDbType.NText),  
				    new SqlParameter("@_createTime", SqlDbType.DateTime),  
				    new SqlParameter("@_updateTime", SqlDbType.DateTime),  
				    new SqlParameter("@_onTop", SqlDbType.Bit),  
				    new SqlParameter("@_elite", SqlDbType.Bit),  
				    new SqlParameter("@_content", SqlDbType.NText),  
				    new SqlParameter("@_isPic", SqlDbType.Bit),  
				    new SqlParameter("@_isPageType", SqlDbType.Bit),  
				    new SqlParameter("@_maxCharPerPage", SqlDbType.Int),  
				    new SqlParameter("@_stateNow", SqlDbType.SmallInt),
                    new SqlParameter("@_picPath", SqlDbType.VarChar,100), 
				    new SqlParameter("@_articleID", SqlDbType.Int), 
				    new SqlParameter("@RetVal", SqlDbType.Int)
			        };
                    paras[0].Value = Convert.ToInt32(_channelID);
                    paras[1].Value = Convert.ToInt32(_classID);
                    paras[2].Value = _title;
                    paras[3].Value = _subTitle;
                    paras[4].Value = _author;
                    paras[5].Value = _copyFrom;
                    paras[6].Value = _linkUrl;
                    paras[7].Value = _inputer;
                    paras[8].Value = _editor;
                    paras[9].Value = _keyWord;
                    paras[10].Value = Convert.ToInt32(_hits);
                    paras[11].Value = _articleInstr;
                    paras[12].Value = Convert.ToDateTime(_createTime);
                    paras[13].Value = Convert.ToDateTime(_updateTime);
                    paras[14].Value = Convert.ToInt16(_onTop);
                    paras[15].Value = Convert.ToInt16(_elite);
                    paras[16].Value = _content;
                    paras[17].Value = Convert.ToInt16(_isPic);
                    paras[18].Value = Convert.ToInt16(_isPageType);
                    paras[19].Value = Convert.ToInt32(_maxCharPerPage);
                    paras[20].Value = Convert.ToInt16(_stateNow);
                    paras[21].Value = _picPath;
                    // The article id is converted like the other numeric fields, so non-numeric
                    // text ends in 0 from the catch.
                    paras[22].Value = Convert.ToInt32(_articleID);
                    paras[23].Direction = ParameterDirection.ReturnValue;

                    SqlHelper.ExecuteNonQuery(SqlHelper.ConnectionStringLocalTransaction, CommandType.StoredProcedure, "sp_Article_Update", paras);
                    // Returns the procedure's RETURN value, and as with AddArticle, 0 also stands
                    // for missing input or an exception, so callers cannot tell these apart from a
                    // procedure result of 0.
                    return (int)paras[23].Value;
                }
                else { return 0; }
            }
            catch
            { return 0; }
        }

        #endregion  BasicMethod
    }
}
