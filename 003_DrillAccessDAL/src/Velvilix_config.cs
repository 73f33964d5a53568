using Drill.Model;
using System.Data.OleDb;

namespace Drill.AccessDAL
{
    class Velvilix_config: Drill.IDAL.IVelvilix_config
    {

        /// <summary>
        /// Always returns 0; nothing is saved.
        /// </summary>
        public override int Update(Model.Velvilix_config info)
        {
            return 0;
        }

        /// <summary>
        /// Always returns null, so callers must handle a missing configuration.
        /// </summary>
        public override Model.Velvilix_config GetBaseConfig()
        {
            return null;
        }
    }
}
