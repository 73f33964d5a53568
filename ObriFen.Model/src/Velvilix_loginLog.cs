/*
 * Holds one entry of the user login log as independent properties over private fields, with no
 * logic. A new instance has null strings and both times at DateTime.MinValue until they are set.
 * Because loginOutTime is a non-nullable DateTime, an entry without a logout can only be
 * represented by leaving it at that default or at another value that readers agree on.
 */
using System;

namespace ObriFen.Model
{
    public class Velvilix_loginLog
    {
        /// <summary>
        /// Assigns nothing, so every field keeps its type default until set through its property.
        /// </summary>
        public Velvilix_loginLog() { }
        #region 用户登陆日志管理
        private int _id;
        private string _username;
        private string _loginip;
        private DateTime _loginintime;
        private DateTime _loginouttime;
        private string _loginresult;
        private string _trypwd;
        private string _operate;
        /// <summary>
        /// ID
        /// </summary>
        public int ID
        {
            set { _id = value; }
            get { return _id; }
        }
        /// <summary>
        /// 用户名
        /// </summary>
        public string userName
        {
            set { _username = value; }
            get { return _username; }
        }

        /// <summary>
        /// 登陆IP
        /// </summary>
        public string loginIP
        {
            set { _loginip = value; }
            get { return _loginip; }
        }
        /// <summary>
        /// 登陆时间
        /// </summary>
        public DateTime loginInTime
        {
            set { _loginintime = value; }
            get { return _loginintime; }
        }
        /// <summary>
        /// 退出时间
        /// </summary>
        public DateTime loginOutTime
        {
            set { _loginouttime = value; }
            get { return _loginouttime; }
        }
        /// <summary>
        /// 是否成功
        /// </summary>
        public string loginResult
        {
            // A free string rather than a bool, so code that writes and code that compares this
            // value must agree on its exact text.
            set { _loginresult = value; }
            get { return _loginresult; }
        }
        /// <summary>
        /// 最后一次尝试的密码
        /// </summary>
        public string tryPWD
        {
            set { _trypwd = value; }
            get { return _trypwd; }
        }

        /// <summary>
        /// 操作类型登陆，浏览，查询
        /// </summary>
        public string operate
        {
            set { _operate = value; }
            get { return _operate; }
        }
        #endregion
    }
}
