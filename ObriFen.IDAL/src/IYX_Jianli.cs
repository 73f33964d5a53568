using System.Data;
using System.Collections.Generic;
using ObriFen.Model;
namespace ObriFen.IDAL
{
    /// <summary>
    /// 接口层YX_Jianli
    /// </summary>
    public interface IYX_Jianli
    {
        #region  函数接口

        /// <summary>
        /// 是否存在该记录
        /// </summary>
        bool Exists(string sql);
        /// <summary>
        /// count
        /// </summary>
        int Count(string sql);

        /// <summary>
        /// 增加一条数据
        /// </summary>
        void Add(ObriFen.Model.YX_Jianli model);

        /// <summary>
        /// 更新一条数据
        /// </summary>
        void Update(ObriFen.Model.YX_Jianli model);

        /// <summary>
        /// 更新一条数据
        /// </summary>
        void Update(string sql);
        /// <summary>
        /// Overload taking an id and an int value; it returns an int, unlike the void Update
        /// overloads.
        /// </summary>
        int Update(int id, int back);

        /// <summary>
        /// 删除一条数据
        /// </summary>
        void Delete(int YX_ID);

        /// <summary>
        /// 得到一个对象实体
        /// </summary>
        ObriFen.Model.YX_Jianli GetModel(int YX_ID);

        /// <summary>
        /// 增加一条数据
        /// </summary>
        int AddProfile(ObriFen.Model.YX_Jianli model);

        /// <summary>
        /// 更新一条数据
        /// </summary>
        int UpdateProfile(ObriFen.Model.YX_Jianli model);
        /// <summary>
        /// Returns a concrete List rather than IList, filtered by a type id and a publisher id,
        /// both passed as strings.
        /// </summary>
        List<ObriFen.Model.YX_Jianli> GetCurrentProfileList(string __TypeId, string YX_PublishId);

        /// <summary>
        /// Overloaded by argument type: an int selects by type, while a string passes a condition.
        /// </summary>
        IList<Model.YX_Jianli> GetAllInof(int type);
        /// <summary>
        /// 删除选定简历
        /// </summary>
        /// <param name="yx_id"></param>
        /// <returns></returns>
        int Delete(string yx_id);
        /// <summary>
        /// 获得个人简历内容
        /// </summary>
        /// <returns></returns>
        System.Data.DataSet GetJianLi(int userid);
        /// <summary>
        /// The condition string is passed straight to the implementation, so callers must build it
        /// themselves.
        /// </summary>
        IList<Model.YX_Jianli> GetAllInof(string conition);
        #endregion
    }
}
