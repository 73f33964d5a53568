/*
 * Looks up an area name by id and type by passing both strings straight to a data-access object
 * that the factory creates once and all instances share.
 */
using ObriFen.Model;
using ObriFen.DALFactory;
using ObriFen.IDAL;
namespace ObriFen.BLL
{
    //地区
    public class Area
    {
        /// <summary>
        /// Static readonly, so the factory runs once per application domain when the type is first
        /// used.
        /// </summary>
        private static readonly IArea dal = DataAccess.CreateArea();
        public Area()
        { }

        #region  BasicMethod
        /// <summary>
        /// 查询
        /// </summary>
        /// <returns></returns>
        public string ShowAreaName(string _id,string _type)
        {
            return dal.ShowAreaName(_id, _type);
        }
        #endregion  BasicMethod 
    }
}
