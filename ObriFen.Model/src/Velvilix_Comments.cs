/*
 * Carries one record of seven values in fields behind get/set properties that store any value
 * given; it is filled either by the seven-argument constructor or by the setters after the empty
 * constructor.
 */
using System;

namespace ObriFen.Model
{
	/// <summary>
	/// 实体类Velvilix_Comments 。(属性说明自动提取数据库字段的描述信息)
	/// </summary>
	
	[Serializable]
	public partial class Velvilix_Comments
	{
		/// <summary>
		/// After this constructor, createTime stays DateTime.MinValue and the strings stay null
		/// until set.
		/// </summary>
		public Velvilix_Comments()
		{}
		#region Model
		protected int _iD;
		protected int _articleID;
		protected string _title;
		protected string _content;
		protected string _inputName;
		protected DateTime _createTime;
		/// <summary>
		/// The initializer gives false to instances made by the empty constructor; the full
		/// constructor overwrites it with its showKey argument.
		/// </summary>
		protected bool _showKey=false;
		public Velvilix_Comments(int iD, int articleID, string title, string content, string inputName, DateTime createTime, bool showKey)
		{
			this._iD = iD;
			this._articleID = articleID;
			this._title = title;
			this._content = content;
			this._inputName = inputName;
			this._createTime = createTime;
			this._showKey = showKey;
		}

		public int ID
		{
			set{ _iD=value;}
			get{return _iD;}
		}
		public int articleID
		{
			set{ _articleID=value;}
			get{return _articleID;}
		}
		public string title
		{
			set{ _title=value;}
			get{return _title;}
		}
		public string content
		{
			set{ _content=value;}
			get{return _content;}
		}
		public string inputName
		{
			set{ _inputName=value;}
			get{return _inputName;}
		}
		public DateTime createTime
		{
			set{ _createTime=value;}
			get{return _createTime;}
		}
		public bool showKey
		{
			set{ _showKey=value;}
			get{return _showKey;}
		}
		#endregion Model

	}
}
