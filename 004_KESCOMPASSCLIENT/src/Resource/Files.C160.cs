// Keys that the monthly Excel output (C160_030) reads and that no other piece of Files holds.
// Files.resx holds their text.
namespace K_ESCOMPASS_CLIENT.Resource {
    internal partial class Files {
        
        internal static string FILE_GETSUJI_GRAPH {
            get {
                return ResourceManager.GetString("FILE_GETSUJI_GRAPH", resourceCulture);
            }
        }
        
        internal static string SHEET_GETSUJI_GRAPH_INPUT {
            get {
                return ResourceManager.GetString("SHEET_GETSUJI_GRAPH_INPUT", resourceCulture);
            }
        }
    }
}
