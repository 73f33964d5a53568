/*
 * Handles résumés through a static IYX_Jianli shared by all instances. Most methods forward
 * unchanged. Count is the exception: it builds its SQL text here before passing it on. Several
 * names come in pairs with different results: Add returns nothing while add returns an int through
 * AddProfile, and Delete and GetAllInof each have overloads taking an int or a string.
 */
using System;
using System.Data;
using System.Collections.Generic;
using ObriFen.IDAL;
using ObriFen.DALFactory;
using ObriFen.Model;

namespace ObriFen.BLL
{
    /// <summary>
    /// 简历
    /// </summary>
    public class YX_Jianli
    {
        private static readonly IYX_Jianli dal = DataAccess.CreateYX_Jianli();
        public YX_Jianli()
        { }
        #region  BasicMethod

        /// <summary>
        /// 是否存在该记录
        /// </summary>
        public bool Exists(string sql)
        {
            return dal.Exists(sql);
        }

        /// <summary>
        /// 统计用户某类型的简历数量
        /// </summary>
        public int Count(int id, int type)
        {
            // For example, id 5 and type 2 give "Select count(YX_ID) from YX_Jianli where
            // YX_UserID=5 and YX_ComType=2". Both values are ints, so only digits and a minus sign
            // can enter the text.
            string sql = "Select count(YX_ID) from YX_Jianli where YX_UserID=" + id + " and YX_ComType=" + type;
            return dal.Count(sql);
        }

        /// <summary>
        /// 增加一条数据
        /// </summary>
        public void Add(ObriFen.Model.YX_Jianli model)
        {
            dal.Add(model);
        }

        /// <summary>
        /// 更新一条数据
        /// </summary>
        public void Update(ObriFen.Model.YX_Jianli model)
        {
            dal.Update(model);
        }

        /// <summary>
        /// 根据sql更新数据
        /// </summary>
        public void Update(string sql)
        {
            // The sql text is executed as the data layer decides, with no check here.
            dal.Update(sql);
        }

        public int Update(int id, int back)
        {
            // Returns the data layer's integer as is.
            return dal.Update(id, back);
        }

        /// <summary>
        /// 删除一条数据
        /// </summary>
        public void Delete(int YX_ID)
        {

            dal.Delete(YX_ID);
        }

        /// <summary>
        /// 得到一个对象实体
        /// </summary>
        public ObriFen.Model.YX_Jianli GetModel(int YX_ID)
        {

            return dal.GetModel(YX_ID);
        }

        /// <summary>
        /// 增加简历
        /// </summary>
        public int add(ObriFen.Model.YX_Jianli model)
        {
            // Lowercase add calls AddProfile and returns an int, unlike Add above.
            return dal.AddProfile(model);
        }

        /// <summary>
        /// 更新简历
        /// </summary>
        public int UpdateProfile(ObriFen.Model.YX_Jianli model)
        {
            return dal.UpdateProfile(model);
        }

        public List<ObriFen.Model.YX_Jianli> GetCurrentProfileList(string __TypeId, string YX_PublishId)
        {
            return dal.GetCurrentProfileList(__TypeId, YX_PublishId);
        }

        /// <summary>
        /// The string overload returns an int, while Delete(int) returns nothing.
        /// </summary>
        public int Delete(string yx_id)
        {
            return dal.Delete(yx_id);
        }

        public IList<ObriFen.Model.YX_Jianli> GetAllInof(int type)
        {
            return dal.GetAllInof(type);
        }

        public DataSet GetJianLi(int userID)
        {
            return dal.GetJianLi(userID);
        }

        public IList<ObriFen.Model.YX_Jianli> GetAllInof(string conition)
        {
            // conition is a string passed through unchanged; an int argument selects the overload
            // above instead.
            return dal.GetAllInof(conition);
        }
        #endregion  BasicMethod
    }
}
