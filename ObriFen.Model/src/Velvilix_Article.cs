/*
 * Holds one article record in fields behind get/set properties: IDs for the article, channel and
 * class, a title and other text fields, hit and page counts, create and update times, several
 * flags and the content. Besides plain storage, ArticleUrl derives a relative page path from the
 * article ID on each read. Two constructors fill either the full record except PicPath, or just
 * the ID and title. Every other value keeps its type default until a property sets it, and no
 * property validates or converts what it stores.
 */
using System;
namespace ObriFen.Model
{
    /// <summary>
    /// 该实体类是[Velvilix_Article]的实体类。
    /// </summary>	
    public class Velvilix_Article
    {
        #region Model
        /// <summary>
        /// The protected fields are open to subclasses, while _ArticleUrl and _picPath are private
        /// and only reachable through ArticleUrl and PicPath.
        /// </summary>
        protected int _articleID;
        protected int _channelID;
        protected int _classID;
        protected string _title;
        protected string _subTitle;
        protected string _author;
        protected string _copyFrom;
        protected string _linkUrl;
        protected string _inputer;
        protected string _editor;
        protected string _keyWord;
        protected int _hits;
        protected string _articleInstr;
        protected DateTime _updateTime;
        protected DateTime _createTime;
        protected bool _onTop;
        protected bool _elite;
        protected string _content;
        protected bool _isPic;
        protected bool _isPageType;
        protected int _maxCharPerPage;
        protected int _stateNow;
        protected string _picTitle;
        /// <summary>
        /// Holds the last path that was built or set, and the ArticleUrl getter replaces it on
        /// every read.
        /// </summary>
        private string _ArticleUrl;
        private string _picPath;

        public string PicPath
        {
            get { return _picPath; }
            set { _picPath = value; }
        }

        /// <summary>
        /// Each get rebuilds the path from _articleID and writes it back into _ArticleUrl, so a
        /// value given to the setter lasts only until the next read. For example, articleID 57
        /// gives NewsInfo/Hope-57.html, and a fresh instance gives NewsInfo/Hope-0.html.
        /// </summary>
        public string ArticleUrl
        {
            get
            {
                // The hyphen is joined to the ID before formatting, so a negative ID such as -4
                // yields NewsInfo/Hope--4.html.
                _ArticleUrl = String.Format("NewsInfo/Hope{0}.html", "-" + _articleID);
                return _ArticleUrl;
            }
            set { _ArticleUrl = value; }
        }
        /// <summary>
        /// Leaves the strings null, the ints 0, the bools false and both times at
        /// default(DateTime).
        /// </summary>
        public Velvilix_Article()
        { }
        /// <summary>
        /// The parameter list puts createTime before updateTime, while the fields are declared the
        /// other way round. Each argument still goes to its matching field, so pass them in
        /// parameter order. Many neighbouring parameters share a type, such as the eight strings
        /// from title to keyWord and the bool pairs onTop/elite and isPic/isPageType, so a swapped
        /// argument compiles silently.
        /// </summary>
        public Velvilix_Article(
           int articleID,
           int channelID,
           int classID,
           string title,
           string subTitle,
           string author,
           string copyFrom,
           string linkUrl,
           string inputer,
           string editor,
           string keyWord,
           int hits,
           string articleInstr,
           DateTime createTime,
           DateTime updateTime,
           bool onTop,
           bool elite,
           string content,
           bool isPic,
           bool isPageType,
           int maxCharPerPage,
           int stateNow,
            string picTitle
           )
        {
            this._articleID = articleID;
            this._channelID = channelID;
            this._classID = classID;
            this._title = title;
            this._subTitle = subTitle;
            this._author = author;
            this._copyFrom = copyFrom;
            this._linkUrl = linkUrl;
            this._inputer = inputer;
            this._editor = editor;
            this._keyWord = keyWord;
            this._hits = hits;
            this._articleInstr = articleInstr;
            this._updateTime = updateTime;
            this._createTime = createTime;
            this._onTop = onTop;
            this._elite = elite;
            this._content = content;
            this._isPic = isPic;
            this._isPageType = isPageType;
            this._maxCharPerPage = maxCharPerPage;
            this._stateNow = stateNow;
            this._picTitle = picTitle;
        }
        /// <summary>
        /// Sets only the ID and title, which is enough for ArticleUrl. Every other property keeps
        /// its type default, so the content reads as null and the flags as false.
        /// </summary>
        public Velvilix_Article(int articleID, string title)
        {
            this._articleID = articleID;
            this._title = title;

        }
        public int articleID
        {
            set { _articleID = value; }
            get { return _articleID; }
        }
        public int channelID
        {
            set { _channelID = value; }
            get { return _channelID; }
        }
        public int classID
        {
            set { _classID = value; }
            get { return _classID; }
        }
        public string title
        {
            set { _title = value; }
            get { return _title; }
        }
        public string subTitle
        {
            set { _subTitle = value; }
            get { return _subTitle; }
        }
        public string author
        {
            set { _author = value; }
            get { return _author; }
        }
        public string copyFrom
        {
            set { _copyFrom = value; }
            get { return _copyFrom; }
        }
        public string linkUrl
        {
            set { _linkUrl = value; }
            get { return _linkUrl; }
        }
        public string inputer
        {
            set { _inputer = value; }
            get { return _inputer; }
        }
        public string editor
        {
            set { _editor = value; }
            get { return _editor; }
        }
        public string keyWord
        {
            set { _keyWord = value; }
            get { return _keyWord; }
        }
        public int hits
        {
            set { _hits = value; }
            get { return _hits; }
        }
        public string articleInstr
        {
            set { _articleInstr = value; }
            get { return _articleInstr; }
        }
        public DateTime updateTime
        {
            set { _updateTime = value; }
            get { return _updateTime; }
        }
        public DateTime createTime
        {
            set { _createTime = value; }
            get { return _createTime; }
        }
        public bool onTop
        {
            set { _onTop = value; }
            get { return _onTop; }
        }
        public bool elite
        {
            set { _elite = value; }
            get { return _elite; }
        }
        public string content
        {
            set { _content = value; }
            get { return _content; }
        }
        public bool isPic
        {
            set { _isPic = value; }
            get { return _isPic; }
        }
        public bool isPageType
        {
            set { _isPageType = value; }
            get { return _isPageType; }
        }
        /// <summary>
        /// Stored as given, with no check that it is positive, and 0 after the empty constructor.
        /// </summary>
        public int maxCharPerPage
        {
            set { _maxCharPerPage = value; }
            get { return _maxCharPerPage; }
        }
        public int stateNow
        {
            set { _stateNow = value; }
            get { return _stateNow; }
        }
        public string picTitle
        {
            set { _picTitle = value; }
            get { return _picTitle; }
        }
        #endregion Model

    }
}
