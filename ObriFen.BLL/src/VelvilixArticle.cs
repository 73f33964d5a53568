/*
 * Handles articles by forwarding to IVelvilixArticle, which the factory creates for each instance.
 * It adds and updates articles with every field passed as a separate string, runs actions and
 * deletes keyed by an id string, lists the articles of a class and channel, and loads one article
 * by id. Because every field is a string in a fixed position, a swapped pair of arguments still
 * compiles. Callers must therefore keep the argument order exactly as declared.
 */
using System.Collections.Generic;
using ObriFen.Model;
using ObriFen.IDAL;
namespace ObriFen.BLL
{
    public class VelvilixArticle
    {
        private ObriFen.IDAL.IVelvilixArticle IDAL = ObriFen.DALFactory.DataAccess.CreateVelvilixArticle();

        /// <summary>
        /// 添加新闻
        /// </summary>
        /// <returns></returns>
        public int AddArticle(string _channeID, string _classID, string _title, string _subTitle, string _author, string _copyFrom, string _linkUrl, string _inputer, string _editor, string _keyWord, string _hits, string _articleInstr, string _createTime, string _updateTime, string _onTop, string _elite, string _content, string _isPic, string _isPageType, string _maxCharPerPage, string _stateNow, string _picPath)
        {
            // All 22 values are passed in the declared order. Counts, flags, dates and ids arrive
            // as text and are converted, if at all, by the data layer.
            return IDAL.AddArticle(_channeID, _classID, _title, _subTitle, _author, _copyFrom, _linkUrl, _inputer, _editor, _keyWord, _hits, _articleInstr, _createTime, _updateTime, _onTop, _elite, _content, _isPic, _isPageType, _maxCharPerPage, _stateNow, _picPath);
        }

        /// <summary>
        /// 批量操作
        /// </summary>
        /// <returns></returns>
        public void Action_Article(string articleId, string action, string typeId)
        {
            // Returns nothing; what action and typeId do is decided by the data layer.
            IDAL.Action_Article(articleId, action, typeId);
        }

        /// <summary>
        /// 批量删除
        /// </summary>
        /// <returns></returns>
        public int Del_Article(string articleId)
        {
            // articleId is passed through unchanged.
            return IDAL.Del_Article(articleId);
        }

        /// <summary>
        /// 查询某栏目的新闻
        /// </summary>
        /// <returns></returns>
        public IList<Velvilix_Article> GetInfos(int topItem, int classId, int WordCount, int channelId)
        {
            // All four integers go through unchanged, with no range checks in this layer.
            return IDAL.GetInfos(topItem, classId, WordCount, channelId);
        }

        /// <summary>
        /// 得到某一新闻
        /// </summary>
        /// <param name="_articleID"></param>
        /// <returns></returns>
        public ObriFen.Model.Velvilix_Article GetSingleArticleInfo(string _articleID)
        {
            return IDAL.GetSingleArticleInfo(_articleID);
        }

        /// <summary>
        /// 修改文章
        /// </summary>
        /// <returns></returns>
        public int UpdateArticle(string _articleID, string _channeID, string _classID, string _title, string _subTitle, string _author, string _copyFrom, string _linkUrl, string _inputer, string _editor, string _keyWord, string _hits, string _articleInstr, string _createTime, string _updateTime, string _onTop, string _elite, string _content, string _isPic, string _isPageType, string _maxCharPerPage, string _stateNow, string _picPath)
        {
            // Uses the same order as AddArticle with the article id first, so a field added to one
            // list must be added to the other at the same position.
            return IDAL.UpdateArticle(_articleID, _channeID, _classID, _title, _subTitle, _author, _copyFrom, _linkUrl, _inputer, _editor, _keyWord, _hits, _articleInstr, _createTime, _updateTime, _onTop, _elite, _content, _isPic, _isPageType, _maxCharPerPage, _stateNow, _picPath);
        }  
    }
}
