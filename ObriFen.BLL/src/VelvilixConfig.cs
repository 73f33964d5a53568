/*
 * Business access to system parameters: updates the whole config record, reads the basic config,
 * and looks up single values by key, all through one data-layer object made per instance.
 */
using ObriFen.Model;
using ObriFen.IDAL;
namespace ObriFen.BLL
{
    /// <summary>
    /// 系统参数
    /// </summary>
    public class VelvilixConfig
    {
        private ObriFen.IDAL.IVelvilix_config IDAL = ObriFen.DALFactory.DataAccess.CreateVelvilixConfig();

        /// <summary>
        ///更新所有系统参数
        /// </summary>
        /// <param name="_classesInfo"></param>
        public int Update(ObriFen.Model.Velvilix_config info)
        {
            // A null info never reaches the data layer; the caller gets 0 instead.
            if (info != null)
            {
                return IDAL.Update(info);
            }
            else
            {
                return 0;
            }
        }

        public ObriFen.Model.Velvilix_config GetBasicConfig()
        {
            return IDAL.GetBaseConfig();
        }

        public string GetKey_Value(string key)
        {
            return IDAL.GetKey_Value(key);
        }

    }
}
