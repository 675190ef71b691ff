// Status bar texts of the simulation screen (F010_010_SimulationNew).
namespace K_ESCOMPASS_CLIENT.Resource {
    internal partial class Display {
        
        /// <summary>
        /// Fetched afresh on every read. The quoted key must match the Display.resx entry exactly,
        /// or null comes back.
        /// </summary>
        internal static string ST_MSG_DATA_LOADING {
            get {
                return ResourceManager.GetString("ST_MSG_DATA_LOADING", resourceCulture);
            }
        }
        
        /// <summary>
        /// Independent of ST_MSG_DATA_LOADING; each status text has its own entry.
        /// </summary>
        internal static string ST_MSG_SAVE {
            get {
                return ResourceManager.GetString("ST_MSG_SAVE", resourceCulture);
            }
        }
    }
}
