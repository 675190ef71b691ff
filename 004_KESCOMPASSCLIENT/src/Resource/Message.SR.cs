// Keys that the SR slice's screens read and that no first-commit designer piece of Message holds.
// Message.resx has no text for them (the first commit names none), so each reads null until one is added.
namespace K_ESCOMPASS_CLIENT.Resource {
    internal partial class Message {
        
        internal static string WG010_006 {
            get {
                return ResourceManager.GetString("WG010_006", resourceCulture);
            }
        }
    }
}
