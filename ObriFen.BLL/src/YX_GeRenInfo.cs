/*
 * Handles personal profile records by forwarding to a static IYX_GeRenInfo that all instances
 * share. Supported calls are an existence check from SQL text, add, and several updates: full,
 * email only, photo, by a type code, and one keyed by id alone. The class also deletes, looks up
 * by user name or by id, reads the registration date and updates a flag. No argument is checked or
 * changed on the way through.
 */
using System.Web;
using System.Data.SqlClient;
using ObriFen.IDAL;
using ObriFen.DALFactory;
using ObriFen.Model;
using System.Security.Cryptography;
using System.Web.Security;
namespace ObriFen.BLL
{
    /// <summary>
    /// YX_GeRenInfo
    /// </summary>
    public class YX_GeRenInfo
    {
        /// <summary>
        /// Static readonly: created once for the type and shared by every YX_GeRenInfo.
        /// </summary>
        private static readonly IYX_GeRenInfo dal = DataAccess.CreateYX_GeRenInfo();
        public YX_GeRenInfo()
        { }
        #region  BasicMethod

        /// <summary>
        /// 是否存在该记录
        /// </summary>
        public bool Exists(string sql)
        {
            // The sql text is handed to the data layer as is.
            return dal.Exists(sql);
        }

        public int Add(ObriFen.Model.YX_GeRenInfo model)
        {
            return dal.Add(model);
        }
        /// <summary>
        /// 更新更一条简历
        /// </summary>
        public void Update(ObriFen.Model.YX_GeRenInfo model)
        {

            dal.Update(model);
        }

        /// <summary>
        /// 更新更一条简历,只更新Email
        /// </summary>
        public void UpdateEmail(ObriFen.Model.YX_GeRenInfo model)
        {

            dal.UpdateEmail(model);
        }
        /// <summary>
        /// 更新照片
        /// </summary>
        /// <param name="model"></param>
        public void Updatephoto(ObriFen.Model.YX_GeRenInfo model)
        {
            dal.Updatephoto(model);
        }

        /// <summary>
        /// 更新，简历信息
        /// </summary>
        /// <param name="datetype">1基本信息：只更新部分属性；2其它信息：更新全部属性</param> 
        /// <param name="_geRenInfo">个人简历内容</param>
        /// <returns></returns>
        public int UpdaGeRenInfor(int dateType, ObriFen.Model.YX_GeRenInfo model)
        {
            // The public name is UpdaGeRenInfor but it calls UpdateGeRenInfor. The handling of
            // dateType 1 and 2 described above lives in the data layer.
            return dal.UpdateGeRenInfor(dateType, model);
        }

        /// <summary>
        /// Only the id is sent; which field changes is fixed inside the data layer.
        /// </summary>
        public int UpdateIsTJ(int id)
        {
            return dal.UpdateIsTJ(id);
        }

        /// <summary>
        /// 更新全部属性
        /// </summary>
        /// <returns></returns>
        public int UpdateAll(ObriFen.Model.YX_GeRenInfo model)
        {
            return dal.UpdateAll(model);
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
        public ObriFen.Model.YX_GeRenInfo GetModel(string YX_UserName)
        {

            // Overload by user name; a string argument selects this lookup and an int selects the
            // one below.
            return dal.GetModel(YX_UserName);
        }
        /// <summary>
        /// 得到一个对象实体
        /// </summary>
        public ObriFen.Model.YX_GeRenInfo GetModel(int YX_ID)
        {

            return dal.GetModel(YX_ID);
        }

        /// <summary>
        /// 根据注册时间查询
        /// </summary>
        /// <param name="_comID"></param>
        /// <returns></returns>
        public string GetReg_Date(int YX_ID)
        {
            // Returns the date as a string formed by the data layer.
            return dal.GetReg_Date(YX_ID);
        }

        /// <summary>
        /// 根据ID更新Flag
        /// </summary>
        /// <param name="_comID"></param>
        /// <returns></returns>
        public int UpdateFlag(int YX_ID, int Flag)
        {
            return dal.UpdateFlag(YX_ID, Flag);
        }
        #endregion  BasicMethod

    }
}
