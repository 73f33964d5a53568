/*
 * Business-layer facade for channels. Each method forwards its arguments unchanged to an
 * IVelvilixChannel object from DataAccess and returns that object's result, so any rules on
 * channel ids, directories or open state live in the data layer.
 */
using System.Collections.Generic;
using System.Collections;
using ObriFen.Model;
using ObriFen.IDAL;
using ObriFen.DALFactory;
namespace ObriFen.BLL
{
    /// <summary>
    /// 业务逻辑类Velvilix_channel 的摘要说明。
    /// </summary>
    public class VelvilixChannel
    {
        /// <summary>
        /// Instance field created through the factory for each VelvilixChannel object.
        /// </summary>
        private IVelvilixChannel IDAL=DataAccess.CreateVelvilixChannel();

        #region  成员方法
        public string ChannelNavigation(string _channelId) {
            return IDAL.ChannelNavigation(_channelId);
        }
        /// <summary>
        /// The flag string is passed through uninterpreted; the data layer decides what it means.
        /// </summary>
        public int AddChannel(Velvilix_channel __info,string flag)
        {
            return IDAL.AddChannel(__info, flag);
        }

        public IList<Velvilix_channel> GetAllChannelInfo()
        {
            return IDAL.GetAllChannelInfo();
        }

        /// <summary>
        /// This method identifies the channel by name, while DeleteChannel takes an int id.
        /// </summary>
        public int CloseOrOpenChannel(string __chnName,bool flag)
        {
            return IDAL.CloseOrOpenChannel(__chnName, flag);
        }

        public Velvilix_channel GetSingleChannelInfo(string _channelID)
        {
            return IDAL.GetSingleChannelInfo(_channelID);
        }

        public int DeleteChannel(int id)
        {
            return IDAL.DeleteChannel(id);
        }

        public bool GetChannelDir(string _dir)
        {
            return IDAL.GetChannelDir(_dir);
        }

        /// <summary>
        /// All seven values travel as strings, including isOpen, so any conversion or validation of
        /// them happens in the data layer.
        /// </summary>
        public bool UpdateChannel(string _channelId, string isOpen, string des, string linkUrl, string indexTemp, string listTemp, string contentTemp)
        {
            return IDAL.UpdateChannel(_channelId, isOpen, des, linkUrl, indexTemp, listTemp, contentTemp);
        }


        #endregion  成员方法
    }
}
