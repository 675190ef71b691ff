namespace K_ESCOMPASS_CLIENT.Resource {
    /// <summary>
    ///   メッセージ (Message.resx) の厳密に型指定されたリソース クラスです。
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal partial class Message {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal Message() {
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("K_ESCOMPASS_CLIENT.Resource.Message", typeof(Message).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }
        
        /// <summary>
        ///   ユーザーIDまたはパスワードが違います。
        /// </summary>
        internal static string EA001_001 {
            get {
                return ResourceManager.GetString("EA001_001", resourceCulture);
            }
        }
        
        /// <summary>
        ///   保護装置とライセンスのどちらでも起動が認証されていないため、ログインできません。
        /// </summary>
        internal static string EA001_002 {
            get {
                return ResourceManager.GetString("EA001_002", resourceCulture);
            }
        }
        
        /// <summary>
        ///   既に起動しています。
        /// </summary>
        internal static string WZ999_004 {
            get {
                return ResourceManager.GetString("WZ999_004", resourceCulture);
            }
        }
    }
}
