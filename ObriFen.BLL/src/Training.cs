/*
 * Handles training-class listings: publishing one, listing by publishing user, changing status,
 * loading by id, updating and listing all. Each call goes to an ItrainInsite object that the
 * factory builds for each instance.
 */
using ObriFen.Model;
using System.Collections.Generic;



namespace ObriFen.BLL
{
    public class  Training
    {
        private ObriFen.IDAL.ItrainInsite Idal = ObriFen.DALFactory.DataAccess.CreateInstanceforTrain();
        /// <summary>
        /// 培训机构发布培训班信息
        /// </summary>
        /// <param name="info"></param>
        /// <returns></returns>
        public int publishclassByTr(ObriFen.Model.Training info)
        {
            return Idal.publishclassByTr(info);
        }
        //机构单位显示所发的培训信息
        public IList<ObriFen.Model.Training> GetSelectInfo(int userId)
        {
            return Idal.GetSelectInfo(userId);
        }
        /// <summary>
        /// id and status stay strings here; any parsing is left to the data layer.
        /// </summary>
        public int updatestatus(string id, string status)
        {
            return Idal.updatestatus(id, status);
        }
        public ObriFen.Model.Training ObtainInstance(int objId)
        {
            return Idal.ObtainInstance(objId);
        }
        //更新
        public int updateInfo(ObriFen.Model.Training info)
        {
            return Idal.updateInfo(info);
        }

        #region 显示所有
        /// <summary>
        /// Calls the data layer's GetAll; the method names differ between the layers.
        /// </summary>
        public IList<ObriFen.Model.Training> GetAllInfo()
        {
            return Idal.GetAll();
        }
        #endregion
    }
}
