using System.Data.SqlClient;
using ObriFen.Model;
using System.Collections.Generic;
namespace ObriFen.IDAL
{
	/// <summary>
	/// 文章管理的数据接口
	/// </summary>
	public abstract class IVelvilixArticle
	{	
		/// <summary>
		/// 插入一条文章内容
		/// </summary>
		/// <returns></returns>
        public abstract int AddArticle(string _channelID, string _classID,string _title,string _subTitle,string _author,
			string _copyFrom,string _linkUrl,string _inputer,string _editor,string _keyWord,string _hits,
			string _articleInstr,string _createTime,string _updateTime,string _onTop,
			string _elite,string _content,string _isPic,string _isPageType,string _maxCharPerPage,string _stateNow,
			string _picPath);
		 
		/// <summary>
		/// 从数据库获取文章对象
		/// </summary>
		/// <returns></returns>
        public abstract ObriFen.Model.Velvilix_Article GetSingleArticleInfo(string _articleID);

        /// <summary>
        /// 查询文章
        /// </summary>
        /// <param name="topItem"></param>
        /// <param name="classId"></param>
        /// <param name="WordCount"></param>
        /// <param name="channelId"></param>
        /// <returns></returns>
        public abstract IList<Model.Velvilix_Article> GetInfos(int topItem, int classId, int WordCount, int channelId);

		/// <summary>
		/// 文章追踪
		/// </summary>
		/// <param name="_articleId"></param>
		/// <param name="_action"></param>
		/// <param name="_typeId"></param>
		public abstract void  Action_Article(string _articleId, string _action, string _typeId);

        /// <summary>
        /// 删除文章
        /// </summary>
        /// <param name="articleId"></param>
        /// <returns></returns>
        public abstract int Del_Article(string articleId);

        /// <summary>
        /// 更新文章
        /// </summary>
        /// <param name="_articleID"></param>
        /// <param name="_channelID"></param>
        /// <param name="_title"></param>
        /// <param name="_subTitle"></param>
        /// <param name="_author"></param>
        /// <param name="_copyFrom"></param>
        /// <param name="_linkUrl"></param>
        /// <param name="_inputer"></param>
        /// <param name="_editor"></param>
        /// <param name="_keyWord"></param>
        /// <param name="_hits"></param>
        /// <param name="_articleInstr"></param>
        /// <param name="_createTime"></param>
        /// <param name="_updateTime"></param>
        /// <param name="_onTop"></param>
        /// <param name="_elite"></param>
        /// <param name="_content"></param>
        /// <param name="_isPic"></param>
        /// <param name="_isPageType"></param>
        /// <param name="_maxCharPerPage"></param>
        /// <param name="_classID"></param>
        /// <param name="_stateNow"></param>
        /// <param name="_picPath"></param>
        /// <returns></returns>
        public abstract int UpdateArticle(string _articleID, string _channelID, string _classID, string _title,
                        string _subTitle, string _author, string _copyFrom, string _linkUrl, string _inputer,
                        string _editor, string _keyWord, string _hits, string _articleInstr,
                        string _createTime, string _updateTime, string _onTop, string _elite,
                        string _content, string _isPic, string _isPageType, string _maxCharPerPage, string _stateNow,
                        string _picPath);

	} 
}
