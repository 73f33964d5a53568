using System.Data;
using ObriFen.Model;

namespace ObriFen.IDAL
{
    /// <summary>
    /// Industry categories have two levels; top-level and second-level items have separate add,
    /// delete and update methods.
    /// </summary>
    public interface ITrade_Class
    {
        #region 函数接口
        /// <summary>
        /// 用于添加行业大类别
        /// </summary>
        /// <param name="_className"></param>
        void Class_Add(string _className);
        /// <summary>
        /// 用于添加行业小类别
        /// </summary>
        /// <param name="_className"></param>
        /// <param name="_parentClassId"></param>
        void Class_Add(string _className, string _parentClassId);
        /// <summary>
        /// 用于查询行业大类别
        /// </summary>
        /// <returns></returns>
        DataSet Class_Select();
        /// <summary>
        /// 用于查询行业小类别
        /// </summary>
        /// <param name="_parentClassId"></param>
        /// <returns></returns>
        DataSet Class_Select(string _parentClassId);
        /// <summary>
        /// 用于删除行业大类别
        /// </summary>
        /// <param name="_classId"></param>
        void Class_Delete(string _classId);
        /// <summary>
        /// 用于删除行业小类别
        /// </summary>
        /// <param name="_classId"></param>
        void ClassSec_Delete(string _classId);
        /// <summary>
        /// 用于修改行业大类别
        /// </summary>
        /// <param name="_classId"></param>
        /// <param name="_className"></param>
        void Class_Update(string _classId, string _className);
        /// <summary>
        /// 用于修改行业小类别
        /// </summary>
        /// <param name="_classId"></param>
        /// <param name="_className"></param>
        void ClassSec_Update(string _classId, string _className);
        /// <summary>
        /// Returns a display name for an id; _type picks which category level to search.
        /// </summary>
        string ShowTradeClassName(string _id, string _type);
        #endregion
    }
}
