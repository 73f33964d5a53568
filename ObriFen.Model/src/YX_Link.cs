/*
 * Holds one link entry: an id, a YX_Http string, YX_WebName, YX_ZhanZhang, an int type, an int
 * order value and a YX_Pic string. Every property stores and returns its field without checks.
 * Only the parameterless constructor exists, so a record is built by setting properties one by
 * one.
 */
namespace ObriFen.Model
{
    public class YX_Link
    {
        private int _yx_linkid;
        private string _yx_http;
        private string _yx_webname;
        private string _yx_zhanzhang;
        private int _yx_type;
        /// <summary>
        /// A plain int with no range check; any sorting by it is done by callers, since this class
        /// never compares records.
        /// </summary>
        private int _yx_order;
        private string _yx_pic;

        public YX_Link()
        {
        }
        public int YX_LinkID
        {
            set
            {
                _yx_linkid = value;
            }
            get
            {
                return _yx_linkid;
            }
        }
        /// <summary>
        /// The setter stores the string as given, without checking or normalising it as a URL.
        /// </summary>
        public string YX_Http
        {
            set
            {

                _yx_http = value;
            }
            get
            {
                return _yx_http;
            }
        }
        public string YX_WebName
        {
            set
            {
                _yx_webname = value;
            }
            get
            {
                return _yx_webname;
            }
        }
        public string YX_ZhanZhang
        {
            set
            {
                _yx_zhanzhang = value;
            }
            get
            {
                return _yx_zhanzhang;
            }
        }
        public int YX_Type
        {
            set
            {
                _yx_type = value;
            }
            get
            {
                return _yx_type;
            }
        }
        public int YX_Order
        {
            set
            {
                _yx_order = value;
            }
            get
            {
                return _yx_order;
            }
        }
        public string YX_Pic
        {
            set
            {
                _yx_pic = value;
            }
            get
            {
                return _yx_pic;
            }
        }


        #region Method
        #endregion
    }
}
