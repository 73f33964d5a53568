/*
 * Holds one record tying a YX_JobID to YX_ZhiWeiName, YX_CompanyName and a user name, along with
 * two timestamps, an int type and a YX_LiuYan string. Each property stores and returns its field
 * and does nothing else, and the only constructor is parameterless.
 */
using System;

namespace ObriFen.Model
{
    public class YX_WorkShenQing
    {
        private int _yx_id;
        /// <summary>
        /// Nothing here derives YX_ZhiWeiName or YX_CompanyName from this id, so each value must be
        /// set on its own.
        /// </summary>
        private int _yx_jobid;
        private string _yx_zhiweiname;
        private string _yx_companyname;
        /// <summary>
        /// YX_ShengQingTime and YX_FaBu are separate DateTime values; the class never compares or
        /// orders them.
        /// </summary>
        private DateTime _yx_shengqingtime;
        private DateTime _yx_fabu;
        private string _yx_username;
        /// <summary>
        /// An int type code with no range check; whatever the caller sets is returned.
        /// </summary>
        private int _yx_type;
        private string _yx_liuyan;

        /// <summary>
        /// A new record has both DateTime values at DateTime.MinValue, YX_ID, YX_JobID and YX_Type
        /// at 0, and the strings null until assigned.
        /// </summary>
        public YX_WorkShenQing()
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
        public int YX_JobID
        {
            set
            {
                _yx_jobid = value;
            }
            get
            {
                return _yx_jobid;
            }
        }
        public string YX_ZhiWeiName
        {
            set
            {
                _yx_zhiweiname = value;
            }
            get
            {
                return _yx_zhiweiname;
            }
        }
        public string YX_CompanyName
        {
            set
            {
                _yx_companyname = value;
            }
            get
            {
                return _yx_companyname;
            }
        }
        public DateTime YX_ShengQingTime
        {
            set
            {
                _yx_shengqingtime = value;
            }
            get
            {
                return _yx_shengqingtime;
            }
        }
        public DateTime YX_FaBu
        {
            set
            {
                _yx_fabu = value;
            }
            get
            {
                return _yx_fabu;
            }
        }
        public string YX_UserName
        {
            set
            {
                _yx_username = value;
            }
            get
            {
                return _yx_username;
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
        public string YX_LiuYan
        {
            set
            {
                _yx_liuyan = value;
            }
            get
            {
                return _yx_liuyan;
            }
        }



        #region Method
        #endregion
    }
}
