/*
 * Holds one notice record as four independent values: id, title, content and date. Each property's
 * setter stores its backing field and its getter returns it, with no checks or conversion.
 */
using System;

namespace ObriFen.Model
{
    public class NoticeInfo
    {
        private string _YX_Title;

        private int _YX_ID;

        private string _YX_Content;

        private DateTime _YX_Date;

        public DateTime YX_Date
        {
            set
            {
                _YX_Date = value;
            }
            get
            {
                return _YX_Date;
            }
        }

        public string YX_Content
        {
            set
            {
                _YX_Content = value;
            }
            get
            {
                return _YX_Content;
            }
        }

        public int YX_ID
        {
            set
            {
                _YX_ID = value;
            }
            get
            {
                return _YX_ID;
            }
        }

        public string YX_Title
        {
            set
            {
                _YX_Title = value;
            }
            get
            {
                return _YX_Title;
            }
        }
        /// <summary>
        /// Leaves every field at its default (YX_ID 0, YX_Title and YX_Content null, YX_Date
        /// DateTime.MinValue) until a caller assigns the properties.
        /// </summary>
        public NoticeInfo() { }
    }
}
