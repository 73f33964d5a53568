/*
 * Access data-layer implementation of the Velvilix_config interface whose methods all return fixed
 * values without opening a database.
 */
using ObriFen.Model;
using System.Data.OleDb;

namespace Drill.AccessDAL
{
    class Velvilix_config: ObriFen.IDAL.IVelvilix_config
    {

        public override int Update(ObriFen.Model.Velvilix_config info)
        {
            // Reports zero without using info.
            return 0;
        }

        public override ObriFen.Model.Velvilix_config GetBaseConfig()
        {
            return null;
        }

        /// <summary>
        /// Always returns null, as GetBaseConfig does.
        /// </summary>
        public override string GetKey_Value(string key)
        {
            return null;
        }
    }
}
