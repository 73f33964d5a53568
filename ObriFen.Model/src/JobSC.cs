/*
 * Holds a record that links a user ID to a WorkID, together with an ID and an add date, all in
 * private fields behind get/set properties.
 */
using System;

namespace ObriFen.Model
{
    /// <summary>
    /// 该实体类是[JobSC]的实体类。
    /// </summary>	
    public class JobSC
    {
        #region 属性绑定
        private int _yx_id;
        private int _userid;
        private int _workid;
        private DateTime _adddate;

        /// <summary>
        /// The only constructor sets nothing, so the ints start at 0 and AddDate at
        /// default(DateTime) until they are assigned.
        /// </summary>
        public JobSC()
        { }

        public int YX_ID
        {
            get { return this._yx_id; }
            set { this._yx_id = value; }
        }

        public int userID
        {
            get { return this._userid; }
            set { this._userid = value; }
        }

        public int WorkID
        {
            get { return this._workid; }
            set { this._workid = value; }
        }

        public DateTime AddDate
        {
            get { return this._adddate; }
            set { this._adddate = value; }
        }
        #endregion




    }
}
