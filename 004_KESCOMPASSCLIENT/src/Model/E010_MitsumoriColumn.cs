using K_ESCOMPASS_COMMON_LIB.DataObject.DObject;
using System.Collections.Generic;

namespace K_ESCOMPASS_CLIENT.Model
{
    public partial class E010_MitsumoriColumn
    {
        /// <summary>
        /// Filled once by the constructor; the private setter keeps callers from replacing the map.
        /// </summary>
        public Dictionary<string, DObjMitsumoriColumnInf> Column { get; private set; }

        public E010_MitsumoriColumn()
        {
            // createColumn is defined in another part of this partial class.
            createColumn();
        }
    }
}
