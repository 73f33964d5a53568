/*
 * Holds one template entry, an ID, name, directory, description and creation time, in protected
 * fields behind get/set properties. It is filled either through the five-argument constructor or
 * property by property after the empty one, and no member checks or relates its values.
 */
using System;
namespace ObriFen.Model
{
	/// <summary>
	/// 该实体类是[Velvilix_templateList]的实体类。
	/// </summary>	
    public class Velvilix_templateList
	{
        #region Model
        public Velvilix_templateList()
        { }
        /// <summary>
        /// The three strings tempName, tempDir and tempDes are adjacent, so swapping them compiles
        /// but stores each value in the wrong property.
        /// </summary>
        public Velvilix_templateList(
           int iD,
           string tempName,
           string tempDir,
           string tempDes,
           DateTime createTime)
        {
            this._iD = iD;
            this._tempName = tempName;
            this._tempDir = tempDir;
            this._tempDes = tempDes;
            this._createTime = createTime;
        } protected int _iD;
        protected string _tempName;
        protected string _tempDir;
        protected string _tempDes;
        protected DateTime _createTime;
        public int ID
        {
            set { _iD = value; }
            get { return _iD; }
        }
        public string tempName
        {
            set { _tempName = value; }
            get { return _tempName; }
        }
        public string tempDir
        {
            set { _tempDir = value; }
            get { return _tempDir; }
        }
        public string tempDes
        {
            set { _tempDes = value; }
            get { return _tempDes; }
        }
        public DateTime createTime
        {
            set { _createTime = value; }
            get { return _createTime; }
        }
        #endregion Model

	}
}
