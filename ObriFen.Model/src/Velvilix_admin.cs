/*
 * Holds one admin account's login data as a plain mutable record: identity, credentials, display
 * name, a sex code, the IP and time of the last login, and two flags for online state and
 * multiple-user login. Nothing is validated or derived. Each public property reads and writes its
 * own backing field, and either full constructor fills all nine fields at once. The default
 * constructor leaves strings null, numbers zero, flags false and the time at DateTime.MinValue.
 */
using System;

namespace ObriFen.Model
{
    public class Velvilix_admin
    {
        protected int _iD;
        protected string _username;
        protected string _password;
        protected int _sex;
        protected string _realName;
        protected string _lastLoginIP;
        protected DateTime _lastLoginTime;

        protected bool _isOnline;

        protected bool _isManyUserLogin;

        public Velvilix_admin()
        {

        }
        /// <summary>
        /// Takes the values in field declaration order, with the id first. The other full
        /// constructor takes the same values in a different order.
        /// </summary>
        public Velvilix_admin(int iD, string username, string password, int sex, string realName, string lastLoginIP, DateTime lastLoginTime, bool isOnline, bool isManyUserLogin)
        {
            _iD = iD;
            _username = username;
            _password = password;
            _sex = sex;
            _realName = realName;
            _lastLoginIP = lastLoginIP;
            _lastLoginTime = lastLoginTime;
            _isOnline = isOnline;
            _isManyUserLogin = isManyUserLogin;

        }
        /// <summary>
        /// Takes the same nine values as the constructor above, but with the id last and realName
        /// before sex and password. Several parameters are strings, so mixing up the two orders
        /// still compiles and silently stores, for example, the real name as the password.
        /// </summary>
        public Velvilix_admin(string username, string realName, int sex, string password, string lastLoginIP, DateTime lastLoginTime, bool isOnline, bool isManyUserLogin, int id)
        {
            _username = username;
            _password = password;
            _sex = sex;
            _realName = realName;
            _lastLoginIP = lastLoginIP;
            _lastLoginTime = lastLoginTime;
            _isOnline = isOnline;
            _isManyUserLogin = isManyUserLogin;
            _iD = id;
        }
        public int ID
        {
            get { return _iD; }
            set { _iD = value; }
        }
        public string username
        {
            get { return _username; }
            set { _username = value; }
        }
        public string Password
        {
            get { return _password; }
            set { _password = value; }
        }
        public int Sex
        {
            get { return _sex; }
            set { _sex = value; }
        }
        public string realName
        {
            get { return _realName; }
            set { _realName = value; }
        }
        public string lastLoginIP
        {
            get { return _lastLoginIP; }
            set { _lastLoginIP = value; }
        }
        public DateTime lastLoginTime
        {
            get { return _lastLoginTime; }
            set { _lastLoginTime = value; }
        }

        public bool IsOnline
        {
            get { return _isOnline; }
            set { _isOnline = value; }
        }

        public bool IsManyUserLogin
        {
            get { return _isManyUserLogin; }
            set { _isManyUserLogin = value; }
        }
    }
}
