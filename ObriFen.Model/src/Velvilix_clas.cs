/*
 * Describes one class entry made of an id, a name, a description, a parent list held as the single
 * string arrParentID, an alternate URL and five bool switches. Values go in either through the
 * ten-argument constructor or through the properties after the empty constructor. Every property
 * passes values straight through.
 */
namespace ObriFen.Model
{
    public class Velvilix_clas
    {
        /// <summary>
        /// Leaves all five bool switches false, the strings null and ID 0 until the properties are
        /// assigned.
        /// </summary>
        public Velvilix_clas()
        { }
        #region Model
        protected int _iD;
        protected string _classNam;
        protected bool _isOpen;
        /// <summary>
        /// Kept as one string rather than a list; this class does not split or parse it, so its
        /// format is up to the code that writes and reads it.
        /// </summary>
        protected string _arrParentID;
        protected string _classInstro;
        protected bool _openInNew;
        protected bool _isBannerShow;
        protected bool _showChild;
        protected bool _isOtherClass;
        protected string _otherClassUrl;


        /// <summary>
        /// The bool parameters come in a fixed order: isOpen third, then openInNew, isBannerShow,
        /// showChild and isOtherClass after the two strings. Any two bools are interchangeable to
        /// the compiler, so a call with two of them swapped compiles and stores each in the wrong
        /// field.
        /// </summary>
        public Velvilix_clas(int iD, string classNam, bool isOpen, string arrParentID, string classInstro, bool openInNew, bool isBannerShow, bool showChild, bool isOtherClass, string otherClassUrl)
        {
            this._iD = iD;
            this._classNam = classNam;
            this._isOpen = isOpen;
            this._arrParentID = arrParentID;
            this._classInstro = classInstro;
            this._openInNew = openInNew;
            this._isBannerShow = isBannerShow;
            this._showChild = showChild;
            this._isOtherClass = isOtherClass;
            this._otherClassUrl = otherClassUrl;
        }
        public int ID
        {
            set { _iD = value; }
            get { return _iD; }
        }
        public string classNam
        {
            set { _classNam = value; }
            get { return _classNam; }
        }
        public bool isOpen
        {
            set { _isOpen = value; }
            get { return _isOpen; }
        }
        public string arrParentID
        {
            set { _arrParentID = value; }
            get { return _arrParentID; }
        }
        public string classInstro
        {
            set { _classInstro = value; }
            get { return _classInstro; }
        }
        public bool openInNew
        {
            set { _openInNew = value; }
            get { return _openInNew; }
        }
        public bool isBannerShow
        {
            set { _isBannerShow = value; }
            get { return _isBannerShow; }
        }
        public bool showChild
        {
            set { _showChild = value; }
            get { return _showChild; }
        }
        public bool isOtherClass
        {
            set { _isOtherClass = value; }
            get { return _isOtherClass; }
        }
        public string otherClassUrl
        {
            set { _otherClassUrl = value; }
            get { return _otherClassUrl; }
        }
        #endregion Model
    }
}
