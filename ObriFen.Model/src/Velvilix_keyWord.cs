/*
 * Carries one record of seven values in the same shape as the other entity classes: protected
 * fields, an empty and a full constructor, and properties that store any value given.
 */
using System;

namespace ObriFen.Model
{
	/// <summary>
	/// 实体类Velvilix_keyWord 。(属性说明自动提取数据库字段的描述信息)
	/// </summary>
	
	[Serializable]
	public partial class Velvilix_keyWord
	{
		public Velvilix_keyWord()
		{}
		#region Model
		protected int _iD;
		protected int _sortingID;
		/// <summary>
		/// Starts at 0 for empty-constructed instances; nothing here increments it, so it changes
		/// only through the setter or the constructor.
		/// </summary>
		protected int _useNum=0;
		protected int _channelID;
		protected string _keyWords;
		protected DateTime _createTime;
		protected DateTime _lastUseTime;
		/// <summary>
		/// The three leading int arguments sit side by side, so mixing up their order compiles
		/// silently.
		/// </summary>
		public Velvilix_keyWord(int iD,int sortingID,int useNum,int channelID,string keyWords,DateTime createTime,DateTime lastUseTime)
		{
			this._iD = iD;
			this._sortingID = sortingID;
			this._useNum = useNum;
			this._channelID = channelID;
			this._keyWords = keyWords;
			this._createTime = createTime;
			this._lastUseTime = lastUseTime;
		}

		public int ID
		{
			set{ _iD=value;}
			get{return _iD;}
		}
		public int sortingID
		{
			set{ _sortingID=value;}
			get{return _sortingID;}
		}
		public int useNum
		{
			set{ _useNum=value;}
			get{return _useNum;}
		}
		public int channelID
		{
			set{ _channelID=value;}
			get{return _channelID;}
		}
		public string keyWords
		{
			set{ _keyWords=value;}
			get{return _keyWords;}
		}
		public DateTime createTime
		{
			set{ _createTime=value;}
			get{return _createTime;}
		}
		public DateTime lastUseTime
		{
			set{ _lastUseTime=value;}
			get{return _lastUseTime;}
		}
		#endregion Model

	}
}
