namespace K_ESCOMPASS_CLIENT.Resource {
    /// <summary>
    ///   指定されたカルチャおよびリソースの種類に厳密に型指定されたリソース クラスです。
    /// </summary>
    // このクラスは StronglyTypedResourceBuilder クラスが ResGen
    // または Visual Studio のようなツールを使用して自動生成されました。
    // メンバーを追加または削除するには、.ResX ファイルを編集して、/str オプションと共に
    // ResGen を実行し直すか、または VS プロジェクトをビルドし直します。
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal partial class MstMessage {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal MstMessage() {
        }
        
        /// <summary>
        ///   このクラスによって使用されているキャッシュされた ResourceManager インスタンスを返します。
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("K_ESCOMPASS_CLIENT.Resource.MstMessage", typeof(MstMessage).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        /// <summary>
        ///   厳密に型指定されたこのリソース クラスを使用して、すべての資源検索に対する現在のスレッドの
        ///   CurrentUICulture プロパティをオーバーライドします。
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }
        
        internal static string EK000_001 {
            get {
                return ResourceManager.GetString("EK000_001", resourceCulture);
            }
        }
        
        internal static string EK000_002 {
            get {
                return ResourceManager.GetString("EK000_002", resourceCulture);
            }
        }
        
        internal static string EK000_003 {
            get {
                return ResourceManager.GetString("EK000_003", resourceCulture);
            }
        }
        
        internal static string EK000_004 {
            get {
                return ResourceManager.GetString("EK000_004", resourceCulture);
            }
        }
        
        internal static string EK000_005 {
            get {
                return ResourceManager.GetString("EK000_005", resourceCulture);
            }
        }
        
        internal static string EK000_006 {
            get {
                return ResourceManager.GetString("EK000_006", resourceCulture);
            }
        }
        
        internal static string EK000_007 {
            get {
                return ResourceManager.GetString("EK000_007", resourceCulture);
            }
        }
        
        internal static string EK000_008 {
            get {
                return ResourceManager.GetString("EK000_008", resourceCulture);
            }
        }
        
        internal static string EK000_009 {
            get {
                return ResourceManager.GetString("EK000_009", resourceCulture);
            }
        }
        
        internal static string EK000_010 {
            get {
                return ResourceManager.GetString("EK000_010", resourceCulture);
            }
        }
        
        internal static string EK0A0_001 {
            get {
                return ResourceManager.GetString("EK0A0_001", resourceCulture);
            }
        }
        
        internal static string EK0A0_002 {
            get {
                return ResourceManager.GetString("EK0A0_002", resourceCulture);
            }
        }
        
        internal static string EK0A0_003 {
            get {
                return ResourceManager.GetString("EK0A0_003", resourceCulture);
            }
        }
        
        internal static string EK0A0_004 {
            get {
                return ResourceManager.GetString("EK0A0_004", resourceCulture);
            }
        }
        
        internal static string EK0A0_005 {
            get {
                return ResourceManager.GetString("EK0A0_005", resourceCulture);
            }
        }
        
        internal static string EK0C0_001 {
            get {
                return ResourceManager.GetString("EK0C0_001", resourceCulture);
            }
        }
        
        internal static string EK0C0_002 {
            get {
                return ResourceManager.GetString("EK0C0_002", resourceCulture);
            }
        }
        
        internal static string EK0C0_003 {
            get {
                return ResourceManager.GetString("EK0C0_003", resourceCulture);
            }
        }
        
        internal static string EK0E0_001 {
            get {
                return ResourceManager.GetString("EK0E0_001", resourceCulture);
            }
        }
        
        internal static string EK0E0_002 {
            get {
                return ResourceManager.GetString("EK0E0_002", resourceCulture);
            }
        }
        
        internal static string EK0E0_003 {
            get {
                return ResourceManager.GetString("EK0E0_003", resourceCulture);
            }
        }
        
        internal static string EK0E0_004 {
            get {
                return ResourceManager.GetString("EK0E0_004", resourceCulture);
            }
        }
        
        internal static string EK0E0_005 {
            get {
                return ResourceManager.GetString("EK0E0_005", resourceCulture);
            }
        }
        
        internal static string EK0E0_006 {
            get {
                return ResourceManager.GetString("EK0E0_006", resourceCulture);
            }
        }
        
        internal static string EK0E0_007 {
            get {
                return ResourceManager.GetString("EK0E0_007", resourceCulture);
            }
        }
        
        internal static string EK0E0_008 {
            get {
                return ResourceManager.GetString("EK0E0_008", resourceCulture);
            }
        }
        
        internal static string EK0E0_009 {
            get {
                return ResourceManager.GetString("EK0E0_009", resourceCulture);
            }
        }
        
        internal static string EK0E0_010 {
            get {
                return ResourceManager.GetString("EK0E0_010", resourceCulture);
            }
        }
        
        internal static string EK0E0_011 {
            get {
                return ResourceManager.GetString("EK0E0_011", resourceCulture);
            }
        }
        
        internal static string EK0E0_012 {
            get {
                return ResourceManager.GetString("EK0E0_012", resourceCulture);
            }
        }
        
        internal static string EK0E0_013 {
            get {
                return ResourceManager.GetString("EK0E0_013", resourceCulture);
            }
        }
        
        internal static string EK0N0_001 {
            get {
                return ResourceManager.GetString("EK0N0_001", resourceCulture);
            }
        }
        
        internal static string IK000_001 {
            get {
                return ResourceManager.GetString("IK000_001", resourceCulture);
            }
        }
        
        internal static string IK000_002 {
            get {
                return ResourceManager.GetString("IK000_002", resourceCulture);
            }
        }
        
        internal static string IK000_003 {
            get {
                return ResourceManager.GetString("IK000_003", resourceCulture);
            }
        }
        
        internal static string IK000_004 {
            get {
                return ResourceManager.GetString("IK000_004", resourceCulture);
            }
        }
        
        internal static string IK000_005 {
            get {
                return ResourceManager.GetString("IK000_005", resourceCulture);
            }
        }
        
        internal static string IK0B0_001 {
            get {
                return ResourceManager.GetString("IK0B0_001", resourceCulture);
            }
        }
        
        internal static string IK0B3_001 {
            get {
                return ResourceManager.GetString("IK0B3_001", resourceCulture);
            }
        }
        
        internal static string IK0B3_002 {
            get {
                return ResourceManager.GetString("IK0B3_002", resourceCulture);
            }
        }
        
        internal static string IK0B3_003 {
            get {
                return ResourceManager.GetString("IK0B3_003", resourceCulture);
            }
        }
        
        internal static string IK0B3_004 {
            get {
                return ResourceManager.GetString("IK0B3_004", resourceCulture);
            }
        }
        
        internal static string IK0B3_005 {
            get {
                return ResourceManager.GetString("IK0B3_005", resourceCulture);
            }
        }
        
        internal static string IK0E0_001 {
            get {
                return ResourceManager.GetString("IK0E0_001", resourceCulture);
            }
        }
        
        internal static string IK0E0_002 {
            get {
                return ResourceManager.GetString("IK0E0_002", resourceCulture);
            }
        }
        
        internal static string IK0X6_001 {
            get {
                return ResourceManager.GetString("IK0X6_001", resourceCulture);
            }
        }
        
        internal static string IK0X6_002 {
            get {
                return ResourceManager.GetString("IK0X6_002", resourceCulture);
            }
        }
        
        internal static string QB010_001 {
            get {
                return ResourceManager.GetString("QB010_001", resourceCulture);
            }
        }
        
        internal static string QK000_001 {
            get {
                return ResourceManager.GetString("QK000_001", resourceCulture);
            }
        }
        
        internal static string QK0X6_003 {
            get {
                return ResourceManager.GetString("QK0X6_003", resourceCulture);
            }
        }
        
        internal static string WB010_001 {
            get {
                return ResourceManager.GetString("WB010_001", resourceCulture);
            }
        }
        
        internal static string WB010_002 {
            get {
                return ResourceManager.GetString("WB010_002", resourceCulture);
            }
        }
        
        internal static string WK0A0_001 {
            get {
                return ResourceManager.GetString("WK0A0_001", resourceCulture);
            }
        }
        
        internal static string WK0B0_001 {
            get {
                return ResourceManager.GetString("WK0B0_001", resourceCulture);
            }
        }
    }
}
