/*
 * Describes one site channel as a serializable record. Four overloaded constructors copy their
 * arguments into protected fields, and lower-case properties read and write those fields
 * one-to-one. Two overloads take an id parameter and two do not, and in each pair the second also
 * takes a link URL. picUrl and channelUnits are not set by any constructor and stay null until
 * assigned through their properties. Because the class is marked Serializable, the standard
 * formatters copy every field, so any field added later must itself be serializable or be marked
 * NonSerialized.
 */
using System;

namespace ObriFen.Model
{
    /// <summary>
    /// 栏目表类
    /// </summary>
    [Serializable]
    public class Velvilix_channel
    {
        /// <summary>
        /// Leaves all strings null, channelType at 0 and isOpen false, for callers that fill the
        /// properties afterwards.
        /// </summary>
        public Velvilix_channel(){}		
		#region 属性定义
		/// <summary>
		/// Protected, so subclasses may bypass the setters; the setters add no logic, so both paths
		/// store the same value.
		/// </summary>
		protected int	 _id;
		protected string _channelName;
		protected string _channelShortNam;
		protected int _channelType;
		protected bool _isOpen;
        protected string _linkUrl;
		protected string _channelNote;
		protected string _picUrl;
		protected string _channelDir;
		protected string _channelUnits;
		protected string _channelDefTemp;
		protected string _channelLstTemp;
		protected string _channelCntTemp;

     /// <summary>
     /// 栏目表类
     /// </summary>
        public Velvilix_channel(int id,string channelName,string channelShortNam,int channelType,bool isOpen,string channelNote,
                               string channelDir,string channelDefTemp,string channelLstTemp,string channelCntTemp)
	{
             // Copies the ten arguments into their fields in declaration order; linkUrl, picUrl
             // and channelUnits keep their null defaults.
             this._id=id;
             this._channelName=channelName;
             this._channelShortNam=channelShortNam;
             this._channelType=channelType;
             this._isOpen=isOpen;
             this._channelNote=channelNote;
             this._channelDir=channelDir;
             this._channelDefTemp=channelDefTemp;
             this._channelLstTemp=channelLstTemp;
             this._channelCntTemp=channelCntTemp;
	}
      /// <summary>
      /// Here linkUrl sits between channelDir and the three template strings, so code switching
      /// from the shorter overload must insert it at that position. It is stored through the
      /// linkUrl property, whose setter writes _linkUrl.
      /// </summary>
      public Velvilix_channel(int id,string channelName,string channelShortNam,int channelType,bool isOpen,
                          string channelNote, string channelDir,string linkUrl,
                               string channelDefTemp,string channelLstTemp,string channelCntTemp)
	{
            this._id=id;
            this._channelName=channelName;
            this._channelShortNam=channelShortNam;
            this._channelType=channelType;
            this._isOpen=isOpen;
            this._channelNote=channelNote;
            this._channelDir=channelDir;
            this.linkUrl=linkUrl;
            this._channelDefTemp=channelDefTemp;
            this._channelLstTemp=channelLstTemp;
            this._channelCntTemp=channelCntTemp;
	}
      public Velvilix_channel(string channelName,string channelShortNam,int channelType,bool isOpen,string channelNote,
                               string channelDir, string channelDefTemp,string channelLstTemp,string channelCntTemp)
	  {
            this._id=id;
            this._channelName=channelName;
            this._channelShortNam=channelShortNam;
            this._channelType=channelType;
            this._isOpen=isOpen;
            this._channelNote=channelNote;
            this._channelDir=channelDir;
            this._channelDefTemp=channelDefTemp;
            this._channelLstTemp=channelLstTemp;
            this._channelCntTemp=channelCntTemp;
	  }
      /// <summary>
      /// Same argument order as the id-taking overload with linkUrl, minus the leading id.
      /// </summary>
      public Velvilix_channel(string channelName,string channelShortNam,int channelType,bool isOpen,string channelNote,
                               string channelDir, string linkUrl,
                               string channelDefTemp,string channelLstTemp,string channelCntTemp)
	  {
             this._id=id;
            this._channelName=channelName;
            this._channelShortNam=channelShortNam;
            this._channelType=channelType;
            this._isOpen=isOpen;
            this._channelNote=channelNote;
            this._channelDir=channelDir;
            this.linkUrl=linkUrl;
            this._channelDefTemp=channelDefTemp;
            this._channelLstTemp=channelLstTemp;
            this._channelCntTemp=channelCntTemp;
	  }
		#endregion

        #region 属性

        public int id
		{
			set{ _id=value;}
			get{return _id;}
		}

		public string channelName
		{
			set{ _channelName=value;}
			get{return _channelName;}
		}

		public string channelShortNam
		{
			set{ _channelShortNam=value;}
			get{return _channelShortNam;}
		}

		public int channelType
		{
			set{ _channelType=value;}
			get{return _channelType;}
		}

		/// <summary>
		/// A bool rather than the int switches used in the other model classes, so it holds only
		/// two states.
		/// </summary>
		public bool isOpen
		{
			set{ _isOpen=value;}
			get{return _isOpen;}
		}

		public string linkUrl
		{
			set{ _linkUrl=value;}
			get{return _linkUrl;}
		}

	    public string channelNote
		{
			set{ _channelNote=value;}
			get{return _channelNote;}
		}

		public string picUrl
		{
			set{ _picUrl=value;}
			get{return _picUrl;}
		}

		public string channelDir
		{
			set{ _channelDir=value;}
			get{return _channelDir;}
		}

		public string channelUnits
		{
			set{ _channelUnits=value;}
			get{return _channelUnits;}
		}

		/// <summary>
		/// The three template strings are stored as given, with no check that a template of that
		/// name exists.
		/// </summary>
		public string channelDefTemp
		{
			set{ _channelDefTemp=value;}
			get{return _channelDefTemp;}
		}

		public string channelLstTemp
		{
			set{ _channelLstTemp=value;}
			get{return _channelLstTemp;}
		}

		public string channelCntTemp
		{
			set{ _channelCntTemp=value;}
			get{return _channelCntTemp;}
		}

		#endregion
	}
}
