/*
 * Describes one record with an id, a fromName, a linkUrl, a channelID and a createTime. It is
 * filled either all at once by the five-argument constructor or one property at a time after the
 * empty constructor.
 */
using System;

namespace ObriFen.Model
{
    public class Velvilix_author
    {
        public Velvilix_author()
        { }
        #region Model
        protected int _iD;
        protected string _fromName;
        protected string _linkUrl;
        protected int _channelID;
        protected DateTime _createTime;


        /// <summary>
        /// Assigns each argument to its field in parameter order with no checks, so null strings
        /// and a default createTime of DateTime.MinValue are stored as given.
        /// </summary>
        public Velvilix_author(int iD, string fromName, string linkUrl, int channelID, DateTime createTime)
        {
            this._iD = iD;
            this._fromName = fromName;
            this._linkUrl = linkUrl;
            this._channelID = channelID;
            this._createTime = createTime;
        }
        public int ID
        {
            set { _iD = value; }
            get { return _iD; }
        }
        public string fromName
        {
            set { _fromName = value; }
            get { return _fromName; }
        }
        public string linkUrl
        {
            set { _linkUrl = value; }
            get { return _linkUrl; }
        }
        public int channelID
        {
            set { _channelID = value; }
            get { return _channelID; }
        }
        public DateTime createTime
        {
            set { _createTime = value; }
            get { return _createTime; }
        }
        #endregion Model
    }
}
