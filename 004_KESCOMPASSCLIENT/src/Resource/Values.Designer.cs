namespace K_ESCOMPASS_CLIENT.Resource {
    /// <summary>
    ///   ローカライズされた文字列などを検索するための、厳密に型指定されたリソース クラスです。
    /// </summary>
    // このクラスは StronglyTypedResourceBuilder クラスが ResGen
    // または Visual Studio のようなツールを使用して自動生成されました。
    // メンバーを追加または削除するには、.ResX ファイルを編集して、/str オプションと共に
    // ResGen を実行し直すか、または VS プロジェクトをビルドし直します。
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    internal class Values {

        private static global::System.Resources.ResourceManager resourceMan;

        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal Values() {
        }
        
        /// <summary>
        ///   このクラスで使用されているキャッシュされた ResourceManager インスタンスを返します。
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("K_ESCOMPASS_CLIENT.Resource.Values", typeof(Values).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        /// <summary>
        ///   厳密に型指定されたこのリソース クラスを使用して、すべての検索リソースに対し、
        ///   現在のスレッドの CurrentUICulture プロパティをオーバーライドします。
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
        
        /// <summary>
        ///   面積係数比率
        ///の型のローカライズされた文字列を検索します。
        /// </summary>
        internal static string CHANGE_AREA_RATE {
            get {
                return ResourceManager.GetString("CHANGE_AREA_RATE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   1.0
        ///の型のローカライズされた文字列を検索します。
        /// </summary>
        internal static string DEFAULT_RATIO {
            get {
                return ResourceManager.GetString("DEFAULT_RATIO", resourceCulture);
            }
        }
        
        /// <summary>
        ///   M２
        ///の型のローカライズされた文字列を検索します。
        /// </summary>
        internal static string DEFAULT_TANI_NM {
            get {
                return ResourceManager.GetString("DEFAULT_TANI_NM", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ””
        ///の型のローカライズされた文字列を検索します。
        /// </summary>
        internal static string DITTO {
            get {
                return ResourceManager.GetString("DITTO", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ＠＠
        ///の型のローカライズされた文字列を検索します。
        /// </summary>
        internal static string DITTO_SUPE {
            get {
                return ResourceManager.GetString("DITTO_SUPE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ﾊﾟﾗﾒｰﾀ参照値・隣接建物条件等・その他参考等
        ///の型のローカライズされた文字列を検索します。
        /// </summary>
        internal static string DITTO_SUPE1 {
            get {
                return ResourceManager.GetString("DITTO_SUPE1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   #FFE0FFFF
        ///の型のローカライズされた文字列を検索します。
        /// </summary>
        internal static string GYOSHA_ADDED_ROW_COLOR {
            get {
                return ResourceManager.GetString("GYOSHA_ADDED_ROW_COLOR", resourceCulture);
            }
        }
        
        /// <summary>
        ///   15
        ///の型のローカライズされた文字列を検索します。
        /// </summary>
        internal static string INIT_SPACE_COUNT {
            get {
                return ResourceManager.GetString("INIT_SPACE_COUNT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   JTG
        ///の型のローカライズされた文字列を検索します。
        /// </summary>
        internal static string KIGO_ALPHABET {
            get {
                return ResourceManager.GetString("KIGO_ALPHABET", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ｲﾛﾊ
        ///の型のローカライズされた文字列を検索します。
        /// </summary>
        internal static string KIGO_IROHA {
            get {
                return ResourceManager.GetString("KIGO_IROHA", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ｱｲｳｴｵ
        ///の型のローカライズされた文字列を検索します。
        /// </summary>
        internal static string KIGO_KANA {
            get {
                return ResourceManager.GetString("KIGO_KANA", resourceCulture);
            }
        }
        
        /// <summary>
        ///   -
        ///の型のローカライズされた文字列を検索します。
        /// </summary>
        internal static string MINUS_CODE {
            get {
                return ResourceManager.GetString("MINUS_CODE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Yu Gothic UI
        ///の型のローカライズされた文字列を検索します。
        /// </summary>
        internal static string MITSUMORI_SPREAD_FONT_FAMILY {
            get {
                return ResourceManager.GetString("MITSUMORI_SPREAD_FONT_FAMILY", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Gcex.View.Viewics.Virtual
        ///の型のローカライズされた文字列を検索します。
        /// </summary>
        internal static string MITSUMORI_SPREAD_VIRTUAL {
            get {
                return ResourceManager.GetString("MITSUMORI_SPREAD_VIRTUAL", resourceCulture);
            }
        }
        
        /// <summary>
        ///   1 式
        ///の型のローカライズされた文字列を検索します。
        /// </summary>
        internal static string ONE_SET {
            get {
                return ResourceManager.GetString("ONE_SET", resourceCulture);
            }
        }
        
        /// <summary>
        ///   1式
        ///の型のローカライズされた文字列を検索します。
        /// </summary>
        internal static string ONE_SET1 {
            get {
                return ResourceManager.GetString("ONE_SET1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   （半角スペース）
        ///の型のローカライズされた文字列を検索します。
        /// </summary>
        internal static string SPACE {
            get {
                return ResourceManager.GetString("SPACE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   （全角スペース）
        ///の型のローカライズされた文字列を検索します。
        /// </summary>
        internal static string SPACE_MULTI {
            get {
                return ResourceManager.GetString("SPACE_MULTI", resourceCulture);
            }
        }
        
        /// <summary>
        ///   10
        ///の型のローカライズされた文字列を検索します。
        /// </summary>
        internal static string SPLIT_ROW_COUNT {
            get {
                return ResourceManager.GetString("SPLIT_ROW_COUNT", resourceCulture);
            }
        }
    }
}
