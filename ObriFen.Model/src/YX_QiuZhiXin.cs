/*
 * Holds one record with an id, a title, a YX_Count string, a user name and an add time. Each is
 * kept in its own field and exposed by a property that stores and returns it unchanged.
 */
using System;

namespace ObriFen.Model
{
    public class YX_QiuZhiXin
    {
        private int _yx_id;
        /// <summary>
        /// Backs TX_Title, the one property here with a TX_ prefix instead of YX_.
        /// </summary>
        private string _tx_title;
        private string _yx_count;
        private string _yx_username;
        private DateTime _yx_addtime;

        /// <summary>
        /// A new record starts with YX_ID 0, the strings null and YX_AddTime at DateTime.MinValue.
        /// </summary>
        public YX_QiuZhiXin()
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
        public string TX_Title
        {
            set
            {
                _tx_title = value;
            }
            get
            {
                return _tx_title;
            }
        }
        public string YX_Count
        {
            set
            {
                _yx_count = value;
            }
            get
            {
                return _yx_count;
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
        public DateTime YX_AddTime
        {
            set
            {
                _yx_addtime = value;
            }
            get
            {
                return _yx_addtime;
            }
        }


        #region Method
        #endregion
    }
}
