/*
 * Holds one meta record made of an id and four strings: YX_Name, YX_TagName, YX_Key and YX_Des.
 * The properties only store and return their fields, and a new instance starts with YX_ID 0 and
 * all four strings null.
 */
namespace ObriFen.Model
{
    public class YX_Meta
    {
        private int _yx_id;
        private string _yx_name;
        private string _yx_tagname;
        private string _yx_key;
        private string _yx_des;

        public YX_Meta()
        {
        }
        public int YX_ID
        {
            set { _yx_id = value; }
            get { return _yx_id; }
        }
        public string YX_Name
        {
            set { _yx_name = value; }
            get { return _yx_name; }
        }
        public string YX_TagName
        {
            set { _yx_tagname = value; }
            get { return _yx_tagname; }
        }
        public string YX_Key
        {
            set { _yx_key = value; }
            get { return _yx_key; }
        }
        public string YX_Des
        {
            set { _yx_des = value; }
            get { return _yx_des; }
        }


        #region Method
        #endregion
    }
}
