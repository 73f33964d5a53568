/*
 * Holds one category record with its ID, name, parent ID, a path string, depth, order, description
 * and channel ID, kept in protected fields behind get/set properties. Besides storing these
 * values, it derives one more, ClassURL, from Class_ID on every read. Nothing keeps Parent_ID,
 * Class_Path and Class_Depth consistent with one another, so callers must set each one themselves.
 */
using System;
namespace ObriFen.Model
{
    /// <summary>
    /// TBClass:实体类(属性说明自动提取数据库字段的描述信息)
    /// </summary>
    public class TBClass
    {
        /// <summary>
        /// The empty constructor leaves Class_ID at 0, so ClassURL on a fresh instance already
        /// returns List-0.html.
        /// </summary>
        public TBClass()
        { }
        /// <summary>
        /// Arguments are assigned by position, and class_Depth and class_Order are adjacent ints,
        /// so swapping them compiles and silently changes both properties.
        /// </summary>
        public TBClass(int class_ID, string class_Name, int parent_ID, string class_Path, int class_Depth, int class_Order, string class_Des, int channel_ID)
        {
            this._class_ID = class_ID;
            this._class_Name = class_Name;
            this._parent_ID = parent_ID;
            this._class_Path = class_Path;
            this._class_Depth = class_Depth;
            this._class_Order = class_Order;
            this._class_Des = class_Des;
            this._channel_ID = channel_ID;
        }
        #region Model
        protected int _class_ID;
        protected string _class_Name;
        protected int _parent_ID;
        protected string _class_Path;
        protected int _class_Depth;
        protected int _class_Order;
        protected string _class_Des;
        protected int _channel_ID;
        public int Class_ID
        {
            set { _class_ID = value; }
            get { return _class_ID; }
        }
        public string Class_Name
        {
            set { _class_Name = value; }
            get { return _class_Name; }
        }
        public int Parent_ID
        {
            set { _parent_ID = value; }
            get { return _parent_ID; }
        }
        public string Class_Path
        {
            set { _class_Path = value; }
            get { return _class_Path; }
        }
        public int Class_Depth
        {
            set { _class_Depth = value; }
            get { return _class_Depth; }
        }
        public int Class_Order
        {
            set { _class_Order = value; }
            get { return _class_Order; }
        }
        public string Class_Des
        {
            set { _class_Des = value; }
            get { return _class_Des; }
        }
        public int Channel_ID
        {
            set { _channel_ID = value; }
            get { return _channel_ID; }
        }
        #endregion Model
        private string _classURL;
        /// <summary>
        /// Every read builds the name from Class_ID; _classURL is not read.
        /// Example: Class_ID 12 gives "List-12.html".
        /// </summary>
        public string ClassURL
        {
            set { _classURL = value; }
            // Concatenation turns Class_ID into text before formatting, so a negative ID such as
            // -3 gives List--3.html.
            get
            {
                // The name depends only on Class_ID, so it stays the same across days and cultures.
                return String.Format("{0}.html", "List" + "-" + Class_ID);
            }
        }
    }
}
