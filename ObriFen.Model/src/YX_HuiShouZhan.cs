/*
 * Holds one record of six values (an id, YX_MingCheng, YX_JianLiType, an add time, a user name and
 * YX_Hit). Each property stores and returns its own field with no checks or side effects.
 */
using System;

namespace ObriFen.Model
{
    public class YX_HuiShouZhan
    {
        private int _yx_id;
        private string _yx_mingcheng;
        private int _yx_jianlitype;
        /// <summary>
        /// Backs TX_AddTime, whose property keeps the TX_ prefix while the rest use YX_, so callers
        /// must spell it that way.
        /// </summary>
        private DateTime _tx_addtime;
        private string _yx_username;
        private int _yx_hit;

        /// <summary>
        /// The only constructor, so a new record has its ints at 0, its strings null and TX_AddTime
        /// at DateTime.MinValue until they are assigned.
        /// </summary>
        public YX_HuiShouZhan()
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
        public string YX_MingCheng
        {
            set
            {
                _yx_mingcheng = value;
            }
            get
            {
                return _yx_mingcheng;
            }
        }
        public int YX_JianLiType
        {
            set
            {
                _yx_jianlitype = value;
            }
            get
            {
                return _yx_jianlitype;
            }
        }
        public DateTime TX_AddTime
        {
            set
            {
                _tx_addtime = value;
            }
            get
            {
                return _tx_addtime;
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
        public int YX_Hit
        {
            set
            {
                _yx_hit = value;
            }
            get
            {
                return _yx_hit;
            }
        }

        #region Method
        #endregion
    }
}
