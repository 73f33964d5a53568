/*
 * Holds one type entry: an id, KindName and KindContent strings, a TypeID, a RoleList string, a
 * RegDesc string and two int flags, IsReg and IsFlag. Each property is a direct store and return,
 * and only the parameterless constructor exists.
 */
namespace ObriFen.Model
{
    public class YX_OtherComType
    {
        private int _yx_id;
        private string _kindname;
        private string _kindcontent;
        private int _typeid;
        /// <summary>
        /// RoleList is kept as one string; this class neither splits it nor checks its entries.
        /// </summary>
        private string _rolelist;
        /// <summary>
        /// IsReg and IsFlag are ints, not bools, so any value is accepted and stored.
        /// </summary>
        private int _isreg;
        private int _isflag;
        private string _regdesc;
        /// <summary>
        /// Leaves YX_ID, TypeID, IsReg and IsFlag at 0 and all strings null until they are set.
        /// </summary>
        public YX_OtherComType()
        {
        }
        public int YX_ID
        {
            set
            {
                _yx_id = value;
            }
            get
            {
                return _yx_id;
            }
        }
        public string KindName
        {

            set
            {
                _kindname = value;
            }
            get
            {
                return _kindname;
            }
        }
        public string KindContent
        {
            set
            {
                _kindcontent = value;
            }
            get
            {
                return _kindcontent;
            }
        }
        public int TypeID
        {
            set
            {
                _typeid = value;
            }
            get
            {
                return _typeid;
            }
        }
        public string RoleList
        {
            set
            {
                _rolelist = value;
            }
            get
            {
                return _rolelist;
            }
        }
        public int IsReg
        {
            set
            {
                _isreg = value;
            }
            get
            {
                return _isreg;
            }
        }
        public int IsFlag
        {
            set
            {
                _isflag = value;
            }
            get
            {
                return _isflag;
            }
        }
        public string RegDesc
        {
            set
            {
                _regdesc = value;
            }
            get
            {
                return _regdesc;
            }
        }
    }
}
