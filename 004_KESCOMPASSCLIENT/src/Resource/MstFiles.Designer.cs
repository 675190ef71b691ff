namespace K_ESCOMPASS_CLIENT.Resource {
    /// <summary>
    ///   指定したリソースの型が厳密に型指定されたリソース クラス。
    /// </summary>
    // このクラスは StronglyTypedResourceBuilder が ResGen
    // または Visual Studio のようなツールを使用して自動生成されました。
    // メンバーを追加または削除するには、.ResX ファイルを編集して、/str オプションを指定して
    // ResGen を実行し直すか、または VS プロジェクトをビルドし直します。
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal partial class MstFiles {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal MstFiles() {
        }
        
        /// <summary>
        ///   このクラスで使用されているキャッシュされた ResourceManager インスタンスを返します。
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("K_ESCOMPASS_CLIENT.Resource.MstFiles", typeof(MstFiles).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        /// <summary>
        ///   現在のスレッドの CurrentUICulture プロパティをオーバーライドします。
        ///   すべてのリソース参照に対して、この厳密に型指定されたリソース クラスを使用して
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
        
        internal static string FILE_MST_BUBUN {
            get {
                return ResourceManager.GetString("FILE_MST_BUBUN", resourceCulture);
            }
        }
        
        internal static string FILE_MST_BUI {
            get {
                return ResourceManager.GetString("FILE_MST_BUI", resourceCulture);
            }
        }
        
        internal static string FILE_MST_BUKEN_GAIYO_BUNSEKI {
            get {
                return ResourceManager.GetString("FILE_MST_BUKEN_GAIYO_BUNSEKI", resourceCulture);
            }
        }
        
        internal static string FILE_MST_BUZAI {
            get {
                return ResourceManager.GetString("FILE_MST_BUZAI", resourceCulture);
            }
        }
        
        internal static string FILE_MST_BUZAI_KAISO {
            get {
                return ResourceManager.GetString("FILE_MST_BUZAI_KAISO", resourceCulture);
            }
        }
        
        internal static string FILE_MST_CHOTATSU_BUNRUI {
            get {
                return ResourceManager.GetString("FILE_MST_CHOTATSU_BUNRUI", resourceCulture);
            }
        }
        
        internal static string FILE_MST_DANNETSU_TOSO {
            get {
                return ResourceManager.GetString("FILE_MST_DANNETSU_TOSO", resourceCulture);
            }
        }
        
        internal static string FILE_MST_GAIBU_BUZAI_HENKAN {
            get {
                return ResourceManager.GetString("FILE_MST_GAIBU_BUZAI_HENKAN", resourceCulture);
            }
        }
        
        internal static string FILE_MST_GAIBU_TANKA {
            get {
                return ResourceManager.GetString("FILE_MST_GAIBU_TANKA", resourceCulture);
            }
        }
        
        internal static string FILE_MST_GAIYO {
            get {
                return ResourceManager.GetString("FILE_MST_GAIYO", resourceCulture);
            }
        }
        
        internal static string FILE_MST_GENTANI {
            get {
                return ResourceManager.GetString("FILE_MST_GENTANI", resourceCulture);
            }
        }
        
        internal static string FILE_MST_HANYO_MEISHO {
            get {
                return ResourceManager.GetString("FILE_MST_HANYO_MEISHO", resourceCulture);
            }
        }
        
        internal static string FILE_MST_HANYO_SUCHI {
            get {
                return ResourceManager.GetString("FILE_MST_HANYO_SUCHI", resourceCulture);
            }
        }
        
        internal static string FILE_MST_HASU_CHOSEI_KBN {
            get {
                return ResourceManager.GetString("FILE_MST_HASU_CHOSEI_KBN", resourceCulture);
            }
        }
        
        internal static string FILE_MST_HEYA {
            get {
                return ResourceManager.GetString("FILE_MST_HEYA", resourceCulture);
            }
        }
        
        internal static string FILE_MST_IKATSU_SHORI {
            get {
                return ResourceManager.GetString("FILE_MST_IKATSU_SHORI", resourceCulture);
            }
        }
        
        internal static string FILE_MST_IKATSU_SHORI_B {
            get {
                return ResourceManager.GetString("FILE_MST_IKATSU_SHORI_B", resourceCulture);
            }
        }
        
        internal static string FILE_MST_INJIJUN {
            get {
                return ResourceManager.GetString("FILE_MST_INJIJUN", resourceCulture);
            }
        }
        
        internal static string FILE_MST_ISHIKI {
            get {
                return ResourceManager.GetString("FILE_MST_ISHIKI", resourceCulture);
            }
        }
        
        internal static string FILE_MST_ISHIKI_SEIGYO {
            get {
                return ResourceManager.GetString("FILE_MST_ISHIKI_SEIGYO", resourceCulture);
            }
        }
        
        internal static string FILE_MST_ISHIKI_SHUYAKU {
            get {
                return ResourceManager.GetString("FILE_MST_ISHIKI_SHUYAKU", resourceCulture);
            }
        }
        
        internal static string FILE_MST_KAISO_HASU {
            get {
                return ResourceManager.GetString("FILE_MST_KAISO_HASU", resourceCulture);
            }
        }
        
        internal static string FILE_MST_KAMOKU_KENSAKU {
            get {
                return ResourceManager.GetString("FILE_MST_KAMOKU_KENSAKU", resourceCulture);
            }
        }
        
        internal static string FILE_MST_KAMOKU_SEKO {
            get {
                return ResourceManager.GetString("FILE_MST_KAMOKU_SEKO", resourceCulture);
            }
        }
        
        internal static string FILE_MST_KAMOKU_YOTO {
            get {
                return ResourceManager.GetString("FILE_MST_KAMOKU_YOTO", resourceCulture);
            }
        }
        
        internal static string FILE_MST_KEIHI {
            get {
                return ResourceManager.GetString("FILE_MST_KEIHI", resourceCulture);
            }
        }
        
        internal static string FILE_MST_KEISAN_PATTERN {
            get {
                return ResourceManager.GetString("FILE_MST_KEISAN_PATTERN", resourceCulture);
            }
        }
        
        internal static string FILE_MST_KENCHIKU_MEISHO {
            get {
                return ResourceManager.GetString("FILE_MST_KENCHIKU_MEISHO", resourceCulture);
            }
        }
        
        internal static string FILE_MST_KENCHIKU_TEKIYO {
            get {
                return ResourceManager.GetString("FILE_MST_KENCHIKU_TEKIYO", resourceCulture);
            }
        }
        
        internal static string FILE_MST_KIGAKU_TAISHOGAI {
            get {
                return ResourceManager.GetString("FILE_MST_KIGAKU_TAISHOGAI", resourceCulture);
            }
        }
        
        internal static string FILE_MST_KOSU_SHUBETSU {
            get {
                return ResourceManager.GetString("FILE_MST_KOSU_SHUBETSU", resourceCulture);
            }
        }
        
        internal static string FILE_MST_KUMIAWASE_BUZAI {
            get {
                return ResourceManager.GetString("FILE_MST_KUMIAWASE_BUZAI", resourceCulture);
            }
        }
        
        internal static string FILE_MST_KYOURYOKU_GYOUSHA {
            get {
                return ResourceManager.GetString("FILE_MST_KYOURYOKU_GYOUSHA", resourceCulture);
            }
        }
        
        internal static string FILE_MST_LCA_GAKUSHU {
            get {
                return ResourceManager.GetString("FILE_MST_LCA_GAKUSHU", resourceCulture);
            }
        }
        
        internal static string FILE_MST_MAKER {
            get {
                return ResourceManager.GetString("FILE_MST_MAKER", resourceCulture);
            }
        }
        
        internal static string FILE_MST_MAKER_KAKE_RT {
            get {
                return ResourceManager.GetString("FILE_MST_MAKER_KAKE_RT", resourceCulture);
            }
        }
        
        internal static string FILE_MST_MEISAI_GAKUSHU {
            get {
                return ResourceManager.GetString("FILE_MST_MEISAI_GAKUSHU", resourceCulture);
            }
        }
        
        internal static string FILE_MST_MEISAI_GAKUSHU_KAISHA {
            get {
                return ResourceManager.GetString("FILE_MST_MEISAI_GAKUSHU_KAISHA", resourceCulture);
            }
        }
        
        internal static string FILE_MST_MEISHO_BUNRUI {
            get {
                return ResourceManager.GetString("FILE_MST_MEISHO_BUNRUI", resourceCulture);
            }
        }
        
        internal static string FILE_MST_MOJI_NINSHIKI {
            get {
                return ResourceManager.GetString("FILE_MST_MOJI_NINSHIKI", resourceCulture);
            }
        }
        
        internal static string FILE_MST_ROMU_TANKA {
            get {
                return ResourceManager.GetString("FILE_MST_ROMU_TANKA", resourceCulture);
            }
        }
        
        internal static string FILE_MST_SEDAI {
            get {
                return ResourceManager.GetString("FILE_MST_SEDAI", resourceCulture);
            }
        }
        
        internal static string FILE_MST_SEDAI_KANRI {
            get {
                return ResourceManager.GetString("FILE_MST_SEDAI_KANRI", resourceCulture);
            }
        }
        
        internal static string FILE_MST_SEKO {
            get {
                return ResourceManager.GetString("FILE_MST_SEKO", resourceCulture);
            }
        }
        
        internal static string FILE_MST_SHITEN {
            get {
                return ResourceManager.GetString("FILE_MST_SHITEN", resourceCulture);
            }
        }
        
        internal static string FILE_MST_SHUMOKU_KAMOKU_SAIMOKU {
            get {
                return ResourceManager.GetString("FILE_MST_SHUMOKU_KAMOKU_SAIMOKU", resourceCulture);
            }
        }
        
        internal static string FILE_MST_SIZE_ISHIKI_KAKE_RT {
            get {
                return ResourceManager.GetString("FILE_MST_SIZE_ISHIKI_KAKE_RT", resourceCulture);
            }
        }
        
        internal static string FILE_MST_SIZE_TANKA {
            get {
                return ResourceManager.GetString("FILE_MST_SIZE_TANKA", resourceCulture);
            }
        }
        
        internal static string FILE_MST_TANI {
            get {
                return ResourceManager.GetString("FILE_MST_TANI", resourceCulture);
            }
        }
        
        internal static string FILE_MST_TANI_HENKAN {
            get {
                return ResourceManager.GetString("FILE_MST_TANI_HENKAN", resourceCulture);
            }
        }
        
        internal static string FILE_MST_TANKA {
            get {
                return ResourceManager.GetString("FILE_MST_TANKA", resourceCulture);
            }
        }
        
        internal static string FILE_MST_TEI_KAKERITSU {
            get {
                return ResourceManager.GetString("FILE_MST_TEI_KAKERITSU", resourceCulture);
            }
        }
        
        internal static string FILE_MST_TYPE {
            get {
                return ResourceManager.GetString("FILE_MST_TYPE", resourceCulture);
            }
        }
        
        internal static string FILE_MST_UKEOISHA {
            get {
                return ResourceManager.GetString("FILE_MST_UKEOISHA", resourceCulture);
            }
        }
        
        internal static string FILE_MST_USER {
            get {
                return ResourceManager.GetString("FILE_MST_USER", resourceCulture);
            }
        }
        
        internal static string FILE_MST_USER_CODE {
            get {
                return ResourceManager.GetString("FILE_MST_USER_CODE", resourceCulture);
            }
        }
        
        internal static string FILE_MST_YAKAN_KBN {
            get {
                return ResourceManager.GetString("FILE_MST_YAKAN_KBN", resourceCulture);
            }
        }
        
        internal static string FILE_MST_YOSAN_KOMOKU {
            get {
                return ResourceManager.GetString("FILE_MST_YOSAN_KOMOKU", resourceCulture);
            }
        }
        
        internal static string FILE_MST_YOSAN_TENKAI {
            get {
                return ResourceManager.GetString("FILE_MST_YOSAN_TENKAI", resourceCulture);
            }
        }
        
        internal static string FILE_MST_YOTO {
            get {
                return ResourceManager.GetString("FILE_MST_YOTO", resourceCulture);
            }
        }
        
        internal static string FILE_MST_YOTOSEKO_BUGAKARI {
            get {
                return ResourceManager.GetString("FILE_MST_YOTOSEKO_BUGAKARI", resourceCulture);
            }
        }
        
        internal static string SHEET_MST_BUBUN {
            get {
                return ResourceManager.GetString("SHEET_MST_BUBUN", resourceCulture);
            }
        }
        
        internal static string SHEET_MST_BUI {
            get {
                return ResourceManager.GetString("SHEET_MST_BUI", resourceCulture);
            }
        }
        
        internal static string SHEET_MST_BUKEN_GAI_BUNSEKI {
            get {
                return ResourceManager.GetString("SHEET_MST_BUKEN_GAI_BUNSEKI", resourceCulture);
            }
        }
        
        internal static string SHEET_MST_BUZAI {
            get {
                return ResourceManager.GetString("SHEET_MST_BUZAI", resourceCulture);
            }
        }
        
        internal static string SHEET_MST_BUZAI_DETAIL {
            get {
                return ResourceManager.GetString("SHEET_MST_BUZAI_DETAIL", resourceCulture);
            }
        }
        
        internal static string SHEET_MST_BUZAI_KAISO {
            get {
                return ResourceManager.GetString("SHEET_MST_BUZAI_KAISO", resourceCulture);
            }
        }
        
        internal static string SHEET_MST_BUZAI_KAISO_DETAIL {
            get {
                return ResourceManager.GetString("SHEET_MST_BUZAI_KAISO_DETAIL", resourceCulture);
            }
        }
        
        internal static string SHEET_MST_BUZAI_MEISHO {
            get {
                return ResourceManager.GetString("SHEET_MST_BUZAI_MEISHO", resourceCulture);
            }
        }
        
        internal static string SHEET_MST_BUZAI_REF {
            get {
                return ResourceManager.GetString("SHEET_MST_BUZAI_REF", resourceCulture);
            }
        }
        
        internal static string SHEET_MST_BUZAI_TANKA {
            get {
                return ResourceManager.GetString("SHEET_MST_BUZAI_TANKA", resourceCulture);
            }
        }
        
        internal static string SHEET_MST_BUZAI_TEKIYO {
            get {
                return ResourceManager.GetString("SHEET_MST_BUZAI_TEKIYO", resourceCulture);
            }
        }
        
        internal static string SHEET_MST_CHOTATSU_BUNRUI {
            get {
                return ResourceManager.GetString("SHEET_MST_CHOTATSU_BUNRUI", resourceCulture);
            }
        }
        
        internal static string SHEET_MST_DANNETSU_TOSO {
            get {
                return ResourceManager.GetString("SHEET_MST_DANNETSU_TOSO", resourceCulture);
            }
        }
        
        internal static string SHEET_MST_GAIBU_BUZAI_HENKAN {
            get {
                return ResourceManager.GetString("SHEET_MST_GAIBU_BUZAI_HENKAN", resourceCulture);
            }
        }
        
        internal static string SHEET_MST_GAIBU_TANKA {
            get {
                return ResourceManager.GetString("SHEET_MST_GAIBU_TANKA", resourceCulture);
            }
        }
        
        internal static string SHEET_MST_GAIYO {
            get {
                return ResourceManager.GetString("SHEET_MST_GAIYO", resourceCulture);
            }
        }
        
        internal static string SHEET_MST_GRP_MEI {
            get {
                return ResourceManager.GetString("SHEET_MST_GRP_MEI", resourceCulture);
            }
        }
        
        internal static string SHEET_MST_HANYO_MEISHO {
            get {
                return ResourceManager.GetString("SHEET_MST_HANYO_MEISHO", resourceCulture);
            }
        }
        
        internal static string SHEET_MST_HASU_CHOSEI_KBN {
            get {
                return ResourceManager.GetString("SHEET_MST_HASU_CHOSEI_KBN", resourceCulture);
            }
        }
        
        internal static string SHEET_MST_HASU_CHOSEI_KBN_DETAIL {
            get {
                return ResourceManager.GetString("SHEET_MST_HASU_CHOSEI_KBN_DETAIL", resourceCulture);
            }
        }
        
        internal static string SHEET_MST_HEYA {
            get {
                return ResourceManager.GetString("SHEET_MST_HEYA", resourceCulture);
            }
        }
        
        internal static string SHEET_MST_IKATSU_SHORI {
            get {
                return ResourceManager.GetString("SHEET_MST_IKATSU_SHORI", resourceCulture);
            }
        }
        
        internal static string SHEET_MST_IKATSU_SHORI_B {
            get {
                return ResourceManager.GetString("SHEET_MST_IKATSU_SHORI_B", resourceCulture);
            }
        }
        
        internal static string SHEET_MST_INJIJUN {
            get {
                return ResourceManager.GetString("SHEET_MST_INJIJUN", resourceCulture);
            }
        }
        
        internal static string SHEET_MST_ISHIKI {
            get {
                return ResourceManager.GetString("SHEET_MST_ISHIKI", resourceCulture);
            }
        }
        
        internal static string SHEET_MST_ISHIKI_SEIGYO {
            get {
                return ResourceManager.GetString("SHEET_MST_ISHIKI_SEIGYO", resourceCulture);
            }
        }
        
        internal static string SHEET_MST_ISHIKI_SHUYAKU {
            get {
                return ResourceManager.GetString("SHEET_MST_ISHIKI_SHUYAKU", resourceCulture);
            }
        }
        
        internal static string SHEET_MST_KAISO_HASU {
            get {
                return ResourceManager.GetString("SHEET_MST_KAISO_HASU", resourceCulture);
            }
        }
        
        internal static string SHEET_MST_KAMOKU {
            get {
                return ResourceManager.GetString("SHEET_MST_KAMOKU", resourceCulture);
            }
        }
        
        internal static string SHEET_MST_KAMOKU_KENSAKU {
            get {
                return ResourceManager.GetString("SHEET_MST_KAMOKU_KENSAKU", resourceCulture);
            }
        }
        
        internal static string SHEET_MST_KAMOKU_SEKO {
            get {
                return ResourceManager.GetString("SHEET_MST_KAMOKU_SEKO", resourceCulture);
            }
        }
        
        internal static string SHEET_MST_KAMOKU_YOTO {
            get {
                return ResourceManager.GetString("SHEET_MST_KAMOKU_YOTO", resourceCulture);
            }
        }
        
        internal static string SHEET_MST_KEIHI {
            get {
                return ResourceManager.GetString("SHEET_MST_KEIHI", resourceCulture);
            }
        }
        
        internal static string SHEET_MST_KEISAN_PATTERN {
            get {
                return ResourceManager.GetString("SHEET_MST_KEISAN_PATTERN", resourceCulture);
            }
        }
        
        internal static string SHEET_MST_KENCHIKU_MEISHO {
            get {
                return ResourceManager.GetString("SHEET_MST_KENCHIKU_MEISHO", resourceCulture);
            }
        }
        
        internal static string SHEET_MST_KENCHIKU_TEKIYO {
            get {
                return ResourceManager.GetString("SHEET_MST_KENCHIKU_TEKIYO", resourceCulture);
            }
        }
        
        internal static string SHEET_MST_KIGAKU_TAISHOGAI {
            get {
                return ResourceManager.GetString("SHEET_MST_KIGAKU_TAISHOGAI", resourceCulture);
            }
        }
        
        internal static string SHEET_MST_KOSU_SHUBETSU {
            get {
                return ResourceManager.GetString("SHEET_MST_KOSU_SHUBETSU", resourceCulture);
            }
        }
        
        internal static string SHEET_MST_KUMIAWASE_BUZAI {
            get {
                return ResourceManager.GetString("SHEET_MST_KUMIAWASE_BUZAI", resourceCulture);
            }
        }
        
        internal static string SHEET_MST_KYOURYOKU_GYOUSHA {
            get {
                return ResourceManager.GetString("SHEET_MST_KYOURYOKU_GYOUSHA", resourceCulture);
            }
        }
        
        internal static string SHEET_MST_LCA_GAKUSHU {
            get {
                return ResourceManager.GetString("SHEET_MST_LCA_GAKUSHU", resourceCulture);
            }
        }
        
        internal static string SHEET_MST_MAKER {
            get {
                return ResourceManager.GetString("SHEET_MST_MAKER", resourceCulture);
            }
        }
        
        internal static string SHEET_MST_MAKER_KAKE_RT {
            get {
                return ResourceManager.GetString("SHEET_MST_MAKER_KAKE_RT", resourceCulture);
            }
        }
        
        internal static string SHEET_MST_MEISAI_GAKUSHU {
            get {
                return ResourceManager.GetString("SHEET_MST_MEISAI_GAKUSHU", resourceCulture);
            }
        }
        
        internal static string SHEET_MST_MEISAI_GAKUSHU_TEKIYO {
            get {
                return ResourceManager.GetString("SHEET_MST_MEISAI_GAKUSHU_TEKIYO", resourceCulture);
            }
        }
        
        internal static string SHEET_MST_MEISHO_BUNRUI {
            get {
                return ResourceManager.GetString("SHEET_MST_MEISHO_BUNRUI", resourceCulture);
            }
        }
        
        internal static string SHEET_MST_MOJI_NINSHIKI {
            get {
                return ResourceManager.GetString("SHEET_MST_MOJI_NINSHIKI", resourceCulture);
            }
        }
        
        internal static string SHEET_MST_ROMU_TANKA {
            get {
                return ResourceManager.GetString("SHEET_MST_ROMU_TANKA", resourceCulture);
            }
        }
        
        internal static string SHEET_MST_SAIMOKU {
            get {
                return ResourceManager.GetString("SHEET_MST_SAIMOKU", resourceCulture);
            }
        }
        
        internal static string SHEET_MST_SEDAI_CHOSEI_KANRI {
            get {
                return ResourceManager.GetString("SHEET_MST_SEDAI_CHOSEI_KANRI", resourceCulture);
            }
        }
        
        internal static string SHEET_MST_SEDAI_CHOSEI_KANRI_DETAIL {
            get {
                return ResourceManager.GetString("SHEET_MST_SEDAI_CHOSEI_KANRI_DETAIL", resourceCulture);
            }
        }
        
        internal static string SHEET_MST_SEKO {
            get {
                return ResourceManager.GetString("SHEET_MST_SEKO", resourceCulture);
            }
        }
        
        internal static string SHEET_MST_SHITEN {
            get {
                return ResourceManager.GetString("SHEET_MST_SHITEN", resourceCulture);
            }
        }
        
        internal static string SHEET_MST_SHUMOKU {
            get {
                return ResourceManager.GetString("SHEET_MST_SHUMOKU", resourceCulture);
            }
        }
        
        internal static string SHEET_MST_SIZE_ISHIKI_KAKE_RT {
            get {
                return ResourceManager.GetString("SHEET_MST_SIZE_ISHIKI_KAKE_RT", resourceCulture);
            }
        }
        
        internal static string SHEET_MST_SIZE_TANKA {
            get {
                return ResourceManager.GetString("SHEET_MST_SIZE_TANKA", resourceCulture);
            }
        }
        
        internal static string SHEET_MST_TANI {
            get {
                return ResourceManager.GetString("SHEET_MST_TANI", resourceCulture);
            }
        }
        
        internal static string SHEET_MST_TANI_HENKAN {
            get {
                return ResourceManager.GetString("SHEET_MST_TANI_HENKAN", resourceCulture);
            }
        }
        
        internal static string SHEET_MST_TANKA {
            get {
                return ResourceManager.GetString("SHEET_MST_TANKA", resourceCulture);
            }
        }
        
        internal static string SHEET_MST_TEI_KAKERITSU {
            get {
                return ResourceManager.GetString("SHEET_MST_TEI_KAKERITSU", resourceCulture);
            }
        }
        
        internal static string SHEET_MST_TYPE {
            get {
                return ResourceManager.GetString("SHEET_MST_TYPE", resourceCulture);
            }
        }
        
        internal static string SHEET_MST_UKEOISHA {
            get {
                return ResourceManager.GetString("SHEET_MST_UKEOISHA", resourceCulture);
            }
        }
        
        internal static string SHEET_MST_USER {
            get {
                return ResourceManager.GetString("SHEET_MST_USER", resourceCulture);
            }
        }
        
        internal static string SHEET_MST_YAKAN_KBN {
            get {
                return ResourceManager.GetString("SHEET_MST_YAKAN_KBN", resourceCulture);
            }
        }
        
        internal static string SHEET_MST_YOTO {
            get {
                return ResourceManager.GetString("SHEET_MST_YOTO", resourceCulture);
            }
        }
        
        internal static string SHEET_MST_YOTOSEKO_BUGAKARI {
            get {
                return ResourceManager.GetString("SHEET_MST_YOTOSEKO_BUGAKARI", resourceCulture);
            }
        }
        
        internal static string SIGN_KAKO_LEFT {
            get {
                return ResourceManager.GetString("SIGN_KAKO_LEFT", resourceCulture);
            }
        }
        
        internal static string SIGN_KAKO_RIGHT {
            get {
                return ResourceManager.GetString("SIGN_KAKO_RIGHT", resourceCulture);
            }
        }
    }
}
