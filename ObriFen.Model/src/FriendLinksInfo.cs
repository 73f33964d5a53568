/*
 * Holds one link record as four values, a site name, an address string, a picture string and an
 * int ID, each kept in a private field behind a plain get/set property with no checks.
 */
namespace ObriFen.Model
{
    /// <summary>
    /// 该实体类是[FriendLinks]的实体类	
    /// </summary>		
    public class FriendLinksInfo
    {
        /// <summary>
        /// The empty constructor leaves the three strings null and YX_LinkID at 0 until they are
        /// set.
        /// </summary>
        public FriendLinksInfo()
        { }
        #region Model
        private string _webName;
        private string _http;
        private string _YX_Pic;
        private int _YX_LinkID;

        public string YX_Pic
        {
            get { return _YX_Pic; }
            set { _YX_Pic = value; }
        }
        public int YX_LinkID
        {
            get { return _YX_LinkID; }
            set { _YX_LinkID = value; }
        }

        public string Http
        {
            set { _http = value; }
            get { return _http; }
        }
        public string WebName
        {
            set { _webName = value; }
            get { return _webName; }
        }
        #endregion Model

    }
}
