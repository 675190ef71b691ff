namespace K_ESCOMPASS_CLIENT.Resource {
    /// <summary>
    ///   ローカライズされた文字列などを検索するための、厳密に型指定されたリソース クラスです。
    /// </summary>
    // このクラスは StronglyTypedResourceBuilder クラスが ResGen
    // または Visual Studio のようなツールを使用して生成されました。
    // メンバーを追加または削除するには、.ResX ファイルを編集して、/str オプションと共に
    // ResGen を実行し直すか、または VS プロジェクトをビルドし直します。
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal partial class MstDisplay {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal MstDisplay() {
        }
        
        /// <summary>
        ///   このクラスで使用されるキャッシュされた ResourceManager インスタンスを返します。
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("K_ESCOMPASS_CLIENT.Resource.MstDisplay", typeof(MstDisplay).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        /// <summary>
        ///   厳密に型指定されたこのリソース クラスを使用して、すべての検索リソースの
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
        
        internal static string TXT_BIKO {
            get {
                return ResourceManager.GetString("TXT_BIKO", resourceCulture);
            }
        }
        
        internal static string TXT_BUBUN_CD {
            get {
                return ResourceManager.GetString("TXT_BUBUN_CD", resourceCulture);
            }
        }
        
        internal static string TXT_BUBUN_NM {
            get {
                return ResourceManager.GetString("TXT_BUBUN_NM", resourceCulture);
            }
        }
        
        internal static string TXT_BUGAKARI_HISSU {
            get {
                return ResourceManager.GetString("TXT_BUGAKARI_HISSU", resourceCulture);
            }
        }
        
        internal static string TXT_BUI_CD {
            get {
                return ResourceManager.GetString("TXT_BUI_CD", resourceCulture);
            }
        }
        
        internal static string TXT_BUI_NM {
            get {
                return ResourceManager.GetString("TXT_BUI_NM", resourceCulture);
            }
        }
        
        internal static string TXT_BUNSEKI_SHUKEI {
            get {
                return ResourceManager.GetString("TXT_BUNSEKI_SHUKEI", resourceCulture);
            }
        }
        
        internal static string TXT_BUNSEKI_SHUKEI_NO {
            get {
                return ResourceManager.GetString("TXT_BUNSEKI_SHUKEI_NO", resourceCulture);
            }
        }
        
        internal static string TXT_BUNSEKIHYO {
            get {
                return ResourceManager.GetString("TXT_BUNSEKIHYO", resourceCulture);
            }
        }
        
        internal static string TXT_BUNSEKIHYO_NO {
            get {
                return ResourceManager.GetString("TXT_BUNSEKIHYO_NO", resourceCulture);
            }
        }
        
        internal static string TXT_BUNYA_CD {
            get {
                return ResourceManager.GetString("TXT_BUNYA_CD", resourceCulture);
            }
        }
        
        internal static string TXT_BUZAI_DETAIL {
            get {
                return ResourceManager.GetString("TXT_BUZAI_DETAIL", resourceCulture);
            }
        }
        
        internal static string TXT_BUZAI_KAISO_NM {
            get {
                return ResourceManager.GetString("TXT_BUZAI_KAISO_NM", resourceCulture);
            }
        }
        
        internal static string TXT_BUZAI_KAISO_NO {
            get {
                return ResourceManager.GetString("TXT_BUZAI_KAISO_NO", resourceCulture);
            }
        }
        
        internal static string TXT_BUZAI_NO {
            get {
                return ResourceManager.GetString("TXT_BUZAI_NO", resourceCulture);
            }
        }
        
        internal static string TXT_BUZAI_OYA_KAISO_NO {
            get {
                return ResourceManager.GetString("TXT_BUZAI_OYA_KAISO_NO", resourceCulture);
            }
        }
        
        internal static string TXT_BUZAI_SENTAKU_GAMEN {
            get {
                return ResourceManager.GetString("TXT_BUZAI_SENTAKU_GAMEN", resourceCulture);
            }
        }
        
        internal static string TXT_BUZAI_TANKA {
            get {
                return ResourceManager.GetString("TXT_BUZAI_TANKA", resourceCulture);
            }
        }
        
        internal static string TXT_BUZAI_TEKIYO {
            get {
                return ResourceManager.GetString("TXT_BUZAI_TEKIYO", resourceCulture);
            }
        }
        
        internal static string TXT_CATEGORY_NO {
            get {
                return ResourceManager.GetString("TXT_CATEGORY_NO", resourceCulture);
            }
        }
        
        internal static string TXT_CATEGORY_NO_HANYO_MEISHO_KBN {
            get {
                return ResourceManager.GetString("TXT_CATEGORY_NO_HANYO_MEISHO_KBN", resourceCulture);
            }
        }
        
        internal static string TXT_CATEGORY_NO_HANYO_SUCHI_KBN {
            get {
                return ResourceManager.GetString("TXT_CATEGORY_NO_HANYO_SUCHI_KBN", resourceCulture);
            }
        }
        
        internal static string TXT_CD {
            get {
                return ResourceManager.GetString("TXT_CD", resourceCulture);
            }
        }
        
        internal static string TXT_CHOTATSU_BUNRUI {
            get {
                return ResourceManager.GetString("TXT_CHOTATSU_BUNRUI", resourceCulture);
            }
        }
        
        internal static string TXT_CHOTATSU_BUNRUI_CD {
            get {
                return ResourceManager.GetString("TXT_CHOTATSU_BUNRUI_CD", resourceCulture);
            }
        }
        
        internal static string TXT_CHOTATSU_BUNRUI_NM {
            get {
                return ResourceManager.GetString("TXT_CHOTATSU_BUNRUI_NM", resourceCulture);
            }
        }
        
        internal static string TXT_CHUBUNRUI_CD {
            get {
                return ResourceManager.GetString("TXT_CHUBUNRUI_CD", resourceCulture);
            }
        }
        
        internal static string TXT_CHUKI {
            get {
                return ResourceManager.GetString("TXT_CHUKI", resourceCulture);
            }
        }
        
        internal static string TXT_CREATE_DT {
            get {
                return ResourceManager.GetString("TXT_CREATE_DT", resourceCulture);
            }
        }
        
        internal static string TXT_CREATE_LOGIN_ID {
            get {
                return ResourceManager.GetString("TXT_CREATE_LOGIN_ID", resourceCulture);
            }
        }
        
        internal static string TXT_CREATE_PG {
            get {
                return ResourceManager.GetString("TXT_CREATE_PG", resourceCulture);
            }
        }
        
        internal static string TXT_DAIBUNRUI_CD {
            get {
                return ResourceManager.GetString("TXT_DAIBUNRUI_CD", resourceCulture);
            }
        }
        
        internal static string TXT_DANNETSU_TOSO_KEY {
            get {
                return ResourceManager.GetString("TXT_DANNETSU_TOSO_KEY", resourceCulture);
            }
        }
        
        internal static string TXT_DANNETSUTOSO_MEISHO_CD {
            get {
                return ResourceManager.GetString("TXT_DANNETSUTOSO_MEISHO_CD", resourceCulture);
            }
        }
        
        internal static string TXT_DANNETSUTOSO_TEKIYO_CD {
            get {
                return ResourceManager.GetString("TXT_DANNETSUTOSO_TEKIYO_CD", resourceCulture);
            }
        }
        
        internal static string TXT_DELETE_FLG {
            get {
                return ResourceManager.GetString("TXT_DELETE_FLG", resourceCulture);
            }
        }
        
        internal static string TXT_DETAIL {
            get {
                return ResourceManager.GetString("TXT_DETAIL", resourceCulture);
            }
        }
        
        internal static string TXT_DISP_NO {
            get {
                return ResourceManager.GetString("TXT_DISP_NO", resourceCulture);
            }
        }
        
        internal static string TXT_FUKUGO_TAISHOGAI_FLG {
            get {
                return ResourceManager.GetString("TXT_FUKUGO_TAISHOGAI_FLG", resourceCulture);
            }
        }
        
        internal static string TXT_GAIBU_SYSTEM_BUZAI_CD {
            get {
                return ResourceManager.GetString("TXT_GAIBU_SYSTEM_BUZAI_CD", resourceCulture);
            }
        }
        
        internal static string TXT_GAIBU_SYSTEM_KBN {
            get {
                return ResourceManager.GetString("TXT_GAIBU_SYSTEM_KBN", resourceCulture);
            }
        }
        
        internal static string TXT_GAIBU_SYSTEM_KBN_BUZAI_CD {
            get {
                return ResourceManager.GetString("TXT_GAIBU_SYSTEM_KBN_BUZAI_CD", resourceCulture);
            }
        }
        
        internal static string TXT_GAICHU_FLG {
            get {
                return ResourceManager.GetString("TXT_GAICHU_FLG", resourceCulture);
            }
        }
        
        internal static string TXT_GENKASHUKEI {
            get {
                return ResourceManager.GetString("TXT_GENKASHUKEI", resourceCulture);
            }
        }
        
        internal static string TXT_GENKASHUKEI_NO {
            get {
                return ResourceManager.GetString("TXT_GENKASHUKEI_NO", resourceCulture);
            }
        }
        
        internal static string TXT_GETSU_BAN {
            get {
                return ResourceManager.GetString("TXT_GETSU_BAN", resourceCulture);
            }
        }
        
        internal static string TXT_GROUP {
            get {
                return ResourceManager.GetString("TXT_GROUP", resourceCulture);
            }
        }
        
        internal static string TXT_GROUP_NO {
            get {
                return ResourceManager.GetString("TXT_GROUP_NO", resourceCulture);
            }
        }
        
        internal static string TXT_GYAKUSUNPO_RT {
            get {
                return ResourceManager.GetString("TXT_GYAKUSUNPO_RT", resourceCulture);
            }
        }
        
        internal static string TXT_HANI_MAX {
            get {
                return ResourceManager.GetString("TXT_HANI_MAX", resourceCulture);
            }
        }
        
        internal static string TXT_HANI_MIN {
            get {
                return ResourceManager.GetString("TXT_HANI_MIN", resourceCulture);
            }
        }
        
        internal static string TXT_HANYO_MEISHO_KBN {
            get {
                return ResourceManager.GetString("TXT_HANYO_MEISHO_KBN", resourceCulture);
            }
        }
        
        internal static string TXT_HANYO_MEISHO_NM_KETA {
            get {
                return ResourceManager.GetString("TXT_HANYO_MEISHO_NM_KETA", resourceCulture);
            }
        }
        
        internal static string TXT_HANYO_NM {
            get {
                return ResourceManager.GetString("TXT_HANYO_NM", resourceCulture);
            }
        }
        
        internal static string TXT_HANYO_SUCHI_1 {
            get {
                return ResourceManager.GetString("TXT_HANYO_SUCHI_1", resourceCulture);
            }
        }
        
        internal static string TXT_HANYO_SUCHI_2 {
            get {
                return ResourceManager.GetString("TXT_HANYO_SUCHI_2", resourceCulture);
            }
        }
        
        internal static string TXT_HANYO_SUCHI_3 {
            get {
                return ResourceManager.GetString("TXT_HANYO_SUCHI_3", resourceCulture);
            }
        }
        
        internal static string TXT_HANYO_SUCHI_4 {
            get {
                return ResourceManager.GetString("TXT_HANYO_SUCHI_4", resourceCulture);
            }
        }
        
        internal static string TXT_HANYO_SUCHI_5 {
            get {
                return ResourceManager.GetString("TXT_HANYO_SUCHI_5", resourceCulture);
            }
        }
        
        internal static string TXT_HANYO_SUCHI_KBN {
            get {
                return ResourceManager.GetString("TXT_HANYO_SUCHI_KBN", resourceCulture);
            }
        }
        
        internal static string TXT_HANYO_SUCHI_NM {
            get {
                return ResourceManager.GetString("TXT_HANYO_SUCHI_NM", resourceCulture);
            }
        }
        
        internal static string TXT_HASEI_SEIGYO_KBN {
            get {
                return ResourceManager.GetString("TXT_HASEI_SEIGYO_KBN", resourceCulture);
            }
        }
        
        internal static string TXT_HASEISAKI_MEISHO_CD {
            get {
                return ResourceManager.GetString("TXT_HASEISAKI_MEISHO_CD", resourceCulture);
            }
        }
        
        internal static string TXT_HASEISAKI_TEKIYO_CD {
            get {
                return ResourceManager.GetString("TXT_HASEISAKI_TEKIYO_CD", resourceCulture);
            }
        }
        
        internal static string TXT_HASU_CHOSEI {
            get {
                return ResourceManager.GetString("TXT_HASU_CHOSEI", resourceCulture);
            }
        }
        
        internal static string TXT_HASU_CHOSEI_CD {
            get {
                return ResourceManager.GetString("TXT_HASU_CHOSEI_CD", resourceCulture);
            }
        }
        
        internal static string TXT_HASU_CHOSEI_NM {
            get {
                return ResourceManager.GetString("TXT_HASU_CHOSEI_NM", resourceCulture);
            }
        }
        
        internal static string TXT_HEADER_FLG {
            get {
                return ResourceManager.GetString("TXT_HEADER_FLG", resourceCulture);
            }
        }
        
        internal static string TXT_HENKANMAE_TANI_NM {
            get {
                return ResourceManager.GetString("TXT_HENKANMAE_TANI_NM", resourceCulture);
            }
        }
        
        internal static string TXT_HEYA_CD {
            get {
                return ResourceManager.GetString("TXT_HEYA_CD", resourceCulture);
            }
        }
        
        internal static string TXT_HEYA_NM {
            get {
                return ResourceManager.GetString("TXT_HEYA_NM", resourceCulture);
            }
        }
        
        internal static string TXT_HOKYU_RT {
            get {
                return ResourceManager.GetString("TXT_HOKYU_RT", resourceCulture);
            }
        }
        
        internal static string TXT_HONKANSAN_SUCHI {
            get {
                return ResourceManager.GetString("TXT_HONKANSAN_SUCHI", resourceCulture);
            }
        }
        
        internal static string TXT_HYOJUN_KAKERITSU {
            get {
                return ResourceManager.GetString("TXT_HYOJUN_KAKERITSU", resourceCulture);
            }
        }
        
        internal static string TXT_IKATSU_SHORI_NM {
            get {
                return ResourceManager.GetString("TXT_IKATSU_SHORI_NM", resourceCulture);
            }
        }
        
        internal static string TXT_IKATSU_SHORI_NO {
            get {
                return ResourceManager.GetString("TXT_IKATSU_SHORI_NO", resourceCulture);
            }
        }
        
        internal static string TXT_INJI_ISHIKI_SHIKIBETSU_KBN {
            get {
                return ResourceManager.GetString("TXT_INJI_ISHIKI_SHIKIBETSU_KBN", resourceCulture);
            }
        }
        
        internal static string TXT_INJIJUN_NO {
            get {
                return ResourceManager.GetString("TXT_INJIJUN_NO", resourceCulture);
            }
        }
        
        internal static string TXT_ISHIKI_KEY {
            get {
                return ResourceManager.GetString("TXT_ISHIKI_KEY", resourceCulture);
            }
        }
        
        internal static string TXT_ISHIKI_MEISHO_CD {
            get {
                return ResourceManager.GetString("TXT_ISHIKI_MEISHO_CD", resourceCulture);
            }
        }
        
        internal static string TXT_ISHIKI_SEIGYO_KEY {
            get {
                return ResourceManager.GetString("TXT_ISHIKI_SEIGYO_KEY", resourceCulture);
            }
        }
        
        internal static string TXT_ISHIKI_TEKIYO_CD {
            get {
                return ResourceManager.GetString("TXT_ISHIKI_TEKIYO_CD", resourceCulture);
            }
        }
        
        internal static string TXT_JURYO {
            get {
                return ResourceManager.GetString("TXT_JURYO", resourceCulture);
            }
        }
        
        internal static string TXT_KAI_SHUBETSU_KBN {
            get {
                return ResourceManager.GetString("TXT_KAI_SHUBETSU_KBN", resourceCulture);
            }
        }
        
        internal static string TXT_KAMOKU_CD {
            get {
                return ResourceManager.GetString("TXT_KAMOKU_CD", resourceCulture);
            }
        }
        
        internal static string TXT_KANMIN_KBN {
            get {
                return ResourceManager.GetString("TXT_KANMIN_KBN", resourceCulture);
            }
        }
        
        internal static string TXT_KEI_KBN {
            get {
                return ResourceManager.GetString("TXT_KEI_KBN", resourceCulture);
            }
        }
        
        internal static string TXT_KEIHI_KEY {
            get {
                return ResourceManager.GetString("TXT_KEIHI_KEY", resourceCulture);
            }
        }
        
        internal static string TXT_KEISAI_PAGE {
            get {
                return ResourceManager.GetString("TXT_KEISAI_PAGE", resourceCulture);
            }
        }
        
        internal static string TXT_KEISAN_BUNKI_KBN {
            get {
                return ResourceManager.GetString("TXT_KEISAN_BUNKI_KBN", resourceCulture);
            }
        }
        
        internal static string TXT_KEISAN_KIGO_1_1 {
            get {
                return ResourceManager.GetString("TXT_KEISAN_KIGO_1_1", resourceCulture);
            }
        }
        
        internal static string TXT_KEISAN_KIGO_1_2 {
            get {
                return ResourceManager.GetString("TXT_KEISAN_KIGO_1_2", resourceCulture);
            }
        }
        
        internal static string TXT_KEISAN_KIGO_1_3 {
            get {
                return ResourceManager.GetString("TXT_KEISAN_KIGO_1_3", resourceCulture);
            }
        }
        
        internal static string TXT_KEISAN_KIGO_1_4 {
            get {
                return ResourceManager.GetString("TXT_KEISAN_KIGO_1_4", resourceCulture);
            }
        }
        
        internal static string TXT_KEISAN_KIGO_1_5 {
            get {
                return ResourceManager.GetString("TXT_KEISAN_KIGO_1_5", resourceCulture);
            }
        }
        
        internal static string TXT_KEISAN_KIGO_2_1 {
            get {
                return ResourceManager.GetString("TXT_KEISAN_KIGO_2_1", resourceCulture);
            }
        }
        
        internal static string TXT_KEISAN_KIGO_2_2 {
            get {
                return ResourceManager.GetString("TXT_KEISAN_KIGO_2_2", resourceCulture);
            }
        }
        
        internal static string TXT_KEISAN_KIGO_2_3 {
            get {
                return ResourceManager.GetString("TXT_KEISAN_KIGO_2_3", resourceCulture);
            }
        }
        
        internal static string TXT_KEISAN_KIGO_2_4 {
            get {
                return ResourceManager.GetString("TXT_KEISAN_KIGO_2_4", resourceCulture);
            }
        }
        
        internal static string TXT_KEISAN_KIGO_2_5 {
            get {
                return ResourceManager.GetString("TXT_KEISAN_KIGO_2_5", resourceCulture);
            }
        }
        
        internal static string TXT_KEISAN_KIGO_3_1 {
            get {
                return ResourceManager.GetString("TXT_KEISAN_KIGO_3_1", resourceCulture);
            }
        }
        
        internal static string TXT_KEISAN_KIGO_3_2 {
            get {
                return ResourceManager.GetString("TXT_KEISAN_KIGO_3_2", resourceCulture);
            }
        }
        
        internal static string TXT_KEISAN_KIGO_3_3 {
            get {
                return ResourceManager.GetString("TXT_KEISAN_KIGO_3_3", resourceCulture);
            }
        }
        
        internal static string TXT_KEISAN_KIGO_3_4 {
            get {
                return ResourceManager.GetString("TXT_KEISAN_KIGO_3_4", resourceCulture);
            }
        }
        
        internal static string TXT_KEISAN_KIGO_3_5 {
            get {
                return ResourceManager.GetString("TXT_KEISAN_KIGO_3_5", resourceCulture);
            }
        }
        
        internal static string TXT_KEISAN_KIGO_4_1 {
            get {
                return ResourceManager.GetString("TXT_KEISAN_KIGO_4_1", resourceCulture);
            }
        }
        
        internal static string TXT_KEISAN_KIGO_4_2 {
            get {
                return ResourceManager.GetString("TXT_KEISAN_KIGO_4_2", resourceCulture);
            }
        }
        
        internal static string TXT_KEISAN_KIGO_4_3 {
            get {
                return ResourceManager.GetString("TXT_KEISAN_KIGO_4_3", resourceCulture);
            }
        }
        
        internal static string TXT_KEISAN_KIGO_4_4 {
            get {
                return ResourceManager.GetString("TXT_KEISAN_KIGO_4_4", resourceCulture);
            }
        }
        
        internal static string TXT_KEISAN_KIGO_4_5 {
            get {
                return ResourceManager.GetString("TXT_KEISAN_KIGO_4_5", resourceCulture);
            }
        }
        
        internal static string TXT_KEISAN_PATTERN_CD {
            get {
                return ResourceManager.GetString("TXT_KEISAN_PATTERN_CD", resourceCulture);
            }
        }
        
        internal static string TXT_KEISAN_PATTERN_NM {
            get {
                return ResourceManager.GetString("TXT_KEISAN_PATTERN_NM", resourceCulture);
            }
        }
        
        internal static string TXT_KEISAN_PATTERN_NO {
            get {
                return ResourceManager.GetString("TXT_KEISAN_PATTERN_NO", resourceCulture);
            }
        }
        
        internal static string TXT_KEISANMOTO_COLUMN_KBN_1 {
            get {
                return ResourceManager.GetString("TXT_KEISANMOTO_COLUMN_KBN_1", resourceCulture);
            }
        }
        
        internal static string TXT_KEISANMOTO_COLUMN_KBN_2 {
            get {
                return ResourceManager.GetString("TXT_KEISANMOTO_COLUMN_KBN_2", resourceCulture);
            }
        }
        
        internal static string TXT_KEISANMOTO_COLUMN_KBN_3 {
            get {
                return ResourceManager.GetString("TXT_KEISANMOTO_COLUMN_KBN_3", resourceCulture);
            }
        }
        
        internal static string TXT_KEISANMOTO_MOTO_TEI_KBN_1 {
            get {
                return ResourceManager.GetString("TXT_KEISANMOTO_MOTO_TEI_KBN_1", resourceCulture);
            }
        }
        
        internal static string TXT_KEISANMOTO_MOTO_TEI_KBN_2 {
            get {
                return ResourceManager.GetString("TXT_KEISANMOTO_MOTO_TEI_KBN_2", resourceCulture);
            }
        }
        
        internal static string TXT_KEISANMOTO_MOTO_TEI_KBN_3 {
            get {
                return ResourceManager.GetString("TXT_KEISANMOTO_MOTO_TEI_KBN_3", resourceCulture);
            }
        }
        
        internal static string TXT_KEKKA_HYOJI_KBN {
            get {
                return ResourceManager.GetString("TXT_KEKKA_HYOJI_KBN", resourceCulture);
            }
        }
        
        internal static string TXT_KEN_DISP_NO {
            get {
                return ResourceManager.GetString("TXT_KEN_DISP_NO", resourceCulture);
            }
        }
        
        internal static string TXT_KEN_MEISAI_NO {
            get {
                return ResourceManager.GetString("TXT_KEN_MEISAI_NO", resourceCulture);
            }
        }
        
        internal static string TXT_KEN_SETSUBI_CD {
            get {
                return ResourceManager.GetString("TXT_KEN_SETSUBI_CD", resourceCulture);
            }
        }
        
        internal static string TXT_KEN_SHOSU_UMU_FLG {
            get {
                return ResourceManager.GetString("TXT_KEN_SHOSU_UMU_FLG", resourceCulture);
            }
        }
        
        internal static string TXT_KENCHIKU_SETSUBI_KBN {
            get {
                return ResourceManager.GetString("TXT_KENCHIKU_SETSUBI_KBN", resourceCulture);
            }
        }
        
        internal static string TXT_KENCHIKU_TN_MEI_NO {
            get {
                return ResourceManager.GetString("TXT_KENCHIKU_TN_MEI_NO", resourceCulture);
            }
        }
        
        internal static string TXT_KENGEN_KBN {
            get {
                return ResourceManager.GetString("TXT_KENGEN_KBN", resourceCulture);
            }
        }
        
        internal static string TXT_KENSAKU_KAMOKU_NM {
            get {
                return ResourceManager.GetString("TXT_KENSAKU_KAMOKU_NM", resourceCulture);
            }
        }
        
        internal static string TXT_KENSAKU_SAIMOKU_NM {
            get {
                return ResourceManager.GetString("TXT_KENSAKU_SAIMOKU_NM", resourceCulture);
            }
        }
        
        internal static string TXT_KIJUN_TANKA {
            get {
                return ResourceManager.GetString("TXT_KIJUN_TANKA", resourceCulture);
            }
        }
        
        internal static string TXT_KIKAKU {
            get {
                return ResourceManager.GetString("TXT_KIKAKU", resourceCulture);
            }
        }
        
        internal static string TXT_KIN_HASU_CHOSEI {
            get {
                return ResourceManager.GetString("TXT_KIN_HASU_CHOSEI", resourceCulture);
            }
        }
        
        internal static string TXT_KIN_HASU_CHOSEI_CD {
            get {
                return ResourceManager.GetString("TXT_KIN_HASU_CHOSEI_CD", resourceCulture);
            }
        }
        
        internal static string TXT_KINGAKU_TAISHOGAI_CD {
            get {
                return ResourceManager.GetString("TXT_KINGAKU_TAISHOGAI_CD", resourceCulture);
            }
        }
        
        internal static string TXT_KINGAKU_TAISHOGAI_NM {
            get {
                return ResourceManager.GetString("TXT_KINGAKU_TAISHOGAI_NM", resourceCulture);
            }
        }
        
        internal static string TXT_KITEICHI {
            get {
                return ResourceManager.GetString("TXT_KITEICHI", resourceCulture);
            }
        }
        
        internal static string TXT_KOKEI {
            get {
                return ResourceManager.GetString("TXT_KOKEI", resourceCulture);
            }
        }
        
        internal static string TXT_KOMOKU_NM_BLANK {
            get {
                return ResourceManager.GetString("TXT_KOMOKU_NM_BLANK", resourceCulture);
            }
        }
        
        internal static string TXT_KOSU_SHUBETSU {
            get {
                return ResourceManager.GetString("TXT_KOSU_SHUBETSU", resourceCulture);
            }
        }
        
        internal static string TXT_KOSU_SHUBETSU_CD {
            get {
                return ResourceManager.GetString("TXT_KOSU_SHUBETSU_CD", resourceCulture);
            }
        }
        
        internal static string TXT_KOSU_SHUBETSU_NM {
            get {
                return ResourceManager.GetString("TXT_KOSU_SHUBETSU_NM", resourceCulture);
            }
        }
        
        internal static string TXT_KUBUN_FLG {
            get {
                return ResourceManager.GetString("TXT_KUBUN_FLG", resourceCulture);
            }
        }
        
        internal static string TXT_KUMIAWASE_BUZAI_FLG {
            get {
                return ResourceManager.GetString("TXT_KUMIAWASE_BUZAI_FLG", resourceCulture);
            }
        }
        
        internal static string TXT_KUMIAWASE_BUZAI_KEY {
            get {
                return ResourceManager.GetString("TXT_KUMIAWASE_BUZAI_KEY", resourceCulture);
            }
        }
        
        internal static string TXT_KUMIAWASE_MEISHO_CD {
            get {
                return ResourceManager.GetString("TXT_KUMIAWASE_MEISHO_CD", resourceCulture);
            }
        }
        
        internal static string TXT_KUMIAWASE_TEKIYO_CD {
            get {
                return ResourceManager.GetString("TXT_KUMIAWASE_TEKIYO_CD", resourceCulture);
            }
        }
        
        internal static string TXT_KYOURYOKU_GYOUSHA_NM {
            get {
                return ResourceManager.GetString("TXT_KYOURYOKU_GYOUSHA_NM", resourceCulture);
            }
        }
        
        internal static string TXT_KYOURYOKU_GYOUSHA_NO {
            get {
                return ResourceManager.GetString("TXT_KYOURYOKU_GYOUSHA_NO", resourceCulture);
            }
        }
        
        internal static string TXT_LAST_UPDATE_DATE {
            get {
                return ResourceManager.GetString("TXT_LAST_UPDATE_DATE", resourceCulture);
            }
        }
        
        internal static string TXT_LAST_UPDATE_ID {
            get {
                return ResourceManager.GetString("TXT_LAST_UPDATE_ID", resourceCulture);
            }
        }
        
        internal static string TXT_LBUKEN_KAKERITSU {
            get {
                return ResourceManager.GetString("TXT_LBUKEN_KAKERITSU", resourceCulture);
            }
        }
        
        internal static string TXT_LOGIN_DT {
            get {
                return ResourceManager.GetString("TXT_LOGIN_DT", resourceCulture);
            }
        }
        
        internal static string TXT_LOGIN_ID {
            get {
                return ResourceManager.GetString("TXT_LOGIN_ID", resourceCulture);
            }
        }
        
        internal static string TXT_MAKER_1 {
            get {
                return ResourceManager.GetString("TXT_MAKER_1", resourceCulture);
            }
        }
        
        internal static string TXT_MAKER_1_NM {
            get {
                return ResourceManager.GetString("TXT_MAKER_1_NM", resourceCulture);
            }
        }
        
        internal static string TXT_MAKER_10 {
            get {
                return ResourceManager.GetString("TXT_MAKER_10", resourceCulture);
            }
        }
        
        internal static string TXT_MAKER_10_NM {
            get {
                return ResourceManager.GetString("TXT_MAKER_10_NM", resourceCulture);
            }
        }
        
        internal static string TXT_MAKER_2 {
            get {
                return ResourceManager.GetString("TXT_MAKER_2", resourceCulture);
            }
        }
        
        internal static string TXT_MAKER_2_NM {
            get {
                return ResourceManager.GetString("TXT_MAKER_2_NM", resourceCulture);
            }
        }
        
        internal static string TXT_MAKER_3 {
            get {
                return ResourceManager.GetString("TXT_MAKER_3", resourceCulture);
            }
        }
        
        internal static string TXT_MAKER_3_NM {
            get {
                return ResourceManager.GetString("TXT_MAKER_3_NM", resourceCulture);
            }
        }
        
        internal static string TXT_MAKER_4 {
            get {
                return ResourceManager.GetString("TXT_MAKER_4", resourceCulture);
            }
        }
        
        internal static string TXT_MAKER_4_NM {
            get {
                return ResourceManager.GetString("TXT_MAKER_4_NM", resourceCulture);
            }
        }
        
        internal static string TXT_MAKER_5 {
            get {
                return ResourceManager.GetString("TXT_MAKER_5", resourceCulture);
            }
        }
        
        internal static string TXT_MAKER_5_NM {
            get {
                return ResourceManager.GetString("TXT_MAKER_5_NM", resourceCulture);
            }
        }
        
        internal static string TXT_MAKER_6 {
            get {
                return ResourceManager.GetString("TXT_MAKER_6", resourceCulture);
            }
        }
        
        internal static string TXT_MAKER_6_NM {
            get {
                return ResourceManager.GetString("TXT_MAKER_6_NM", resourceCulture);
            }
        }
        
        internal static string TXT_MAKER_7 {
            get {
                return ResourceManager.GetString("TXT_MAKER_7", resourceCulture);
            }
        }
        
        internal static string TXT_MAKER_7_NM {
            get {
                return ResourceManager.GetString("TXT_MAKER_7_NM", resourceCulture);
            }
        }
        
        internal static string TXT_MAKER_8 {
            get {
                return ResourceManager.GetString("TXT_MAKER_8", resourceCulture);
            }
        }
        
        internal static string TXT_MAKER_8_NM {
            get {
                return ResourceManager.GetString("TXT_MAKER_8_NM", resourceCulture);
            }
        }
        
        internal static string TXT_MAKER_9 {
            get {
                return ResourceManager.GetString("TXT_MAKER_9", resourceCulture);
            }
        }
        
        internal static string TXT_MAKER_9_NM {
            get {
                return ResourceManager.GetString("TXT_MAKER_9_NM", resourceCulture);
            }
        }
        
        internal static string TXT_MAKER_CD {
            get {
                return ResourceManager.GetString("TXT_MAKER_CD", resourceCulture);
            }
        }
        
        internal static string TXT_MAKER_KANA_NM {
            get {
                return ResourceManager.GetString("TXT_MAKER_KANA_NM", resourceCulture);
            }
        }
        
        internal static string TXT_MAKER_NM {
            get {
                return ResourceManager.GetString("TXT_MAKER_NM", resourceCulture);
            }
        }
        
        internal static string TXT_MAKER_RYAKU_NM {
            get {
                return ResourceManager.GetString("TXT_MAKER_RYAKU_NM", resourceCulture);
            }
        }
        
        internal static string TXT_MARUME_KBN {
            get {
                return ResourceManager.GetString("TXT_MARUME_KBN", resourceCulture);
            }
        }
        
        internal static string TXT_MASTER_KBN {
            get {
                return ResourceManager.GetString("TXT_MASTER_KBN", resourceCulture);
            }
        }
        
        internal static string TXT_MBUKEN_KAKERITSU {
            get {
                return ResourceManager.GetString("TXT_MBUKEN_KAKERITSU", resourceCulture);
            }
        }
        
        internal static string TXT_MEICD_TEKICD_YUSENNO {
            get {
                return ResourceManager.GetString("TXT_MEICD_TEKICD_YUSENNO", resourceCulture);
            }
        }
        
        internal static string TXT_MEISAI_COMMENT {
            get {
                return ResourceManager.GetString("TXT_MEISAI_COMMENT", resourceCulture);
            }
        }
        
        internal static string TXT_MEISAI_COMMENT_2 {
            get {
                return ResourceManager.GetString("TXT_MEISAI_COMMENT_2", resourceCulture);
            }
        }
        
        internal static string TXT_MEISAI_COMMENT_COLOR {
            get {
                return ResourceManager.GetString("TXT_MEISAI_COMMENT_COLOR", resourceCulture);
            }
        }
        
        internal static string TXT_MEISAI_COMMENT_COLOR_2 {
            get {
                return ResourceManager.GetString("TXT_MEISAI_COMMENT_COLOR_2", resourceCulture);
            }
        }
        
        internal static string TXT_MEISAI_NM {
            get {
                return ResourceManager.GetString("TXT_MEISAI_NM", resourceCulture);
            }
        }
        
        internal static string TXT_MEISAI_SHUBETSU_KBN {
            get {
                return ResourceManager.GetString("TXT_MEISAI_SHUBETSU_KBN", resourceCulture);
            }
        }
        
        internal static string TXT_MEISHO {
            get {
                return ResourceManager.GetString("TXT_MEISHO", resourceCulture);
            }
        }
        
        internal static string TXT_MEISHO_BUNRUI {
            get {
                return ResourceManager.GetString("TXT_MEISHO_BUNRUI", resourceCulture);
            }
        }
        
        internal static string TXT_MEISHO_BUNRUI_CD {
            get {
                return ResourceManager.GetString("TXT_MEISHO_BUNRUI_CD", resourceCulture);
            }
        }
        
        internal static string TXT_MEISHO_BUNRUI_NM {
            get {
                return ResourceManager.GetString("TXT_MEISHO_BUNRUI_NM", resourceCulture);
            }
        }
        
        internal static string TXT_MEISHO_CD {
            get {
                return ResourceManager.GetString("TXT_MEISHO_CD", resourceCulture);
            }
        }
        
        internal static string TXT_MEISHO_TEKIYO_CD {
            get {
                return ResourceManager.GetString("TXT_MEISHO_TEKIYO_CD", resourceCulture);
            }
        }
        
        internal static string TXT_MEISHO_TEKIYO_CD_DISP_NO {
            get {
                return ResourceManager.GetString("TXT_MEISHO_TEKIYO_CD_DISP_NO", resourceCulture);
            }
        }
        
        internal static string TXT_MEISHO_TEKIYO_MAKER_CD {
            get {
                return ResourceManager.GetString("TXT_MEISHO_TEKIYO_MAKER_CD", resourceCulture);
            }
        }
        
        internal static string TXT_MEISHO_TEKIYO_YOTO_SEKO_CD {
            get {
                return ResourceManager.GetString("TXT_MEISHO_TEKIYO_YOTO_SEKO_CD", resourceCulture);
            }
        }
        
        internal static string TXT_MEMO_TN10 {
            get {
                return ResourceManager.GetString("TXT_MEMO_TN10", resourceCulture);
            }
        }
        
        internal static string TXT_MEMO_TN2 {
            get {
                return ResourceManager.GetString("TXT_MEMO_TN2", resourceCulture);
            }
        }
        
        internal static string TXT_MEMO_TN3 {
            get {
                return ResourceManager.GetString("TXT_MEMO_TN3", resourceCulture);
            }
        }
        
        internal static string TXT_MEMO_TN4 {
            get {
                return ResourceManager.GetString("TXT_MEMO_TN4", resourceCulture);
            }
        }
        
        internal static string TXT_MEMO_TN5 {
            get {
                return ResourceManager.GetString("TXT_MEMO_TN5", resourceCulture);
            }
        }
        
        internal static string TXT_MEMO_TN6 {
            get {
                return ResourceManager.GetString("TXT_MEMO_TN6", resourceCulture);
            }
        }
        
        internal static string TXT_MEMO_TN7 {
            get {
                return ResourceManager.GetString("TXT_MEMO_TN7", resourceCulture);
            }
        }
        
        internal static string TXT_MEMO_TN8 {
            get {
                return ResourceManager.GetString("TXT_MEMO_TN8", resourceCulture);
            }
        }
        
        internal static string TXT_MEMO_TN9 {
            get {
                return ResourceManager.GetString("TXT_MEMO_TN9", resourceCulture);
            }
        }
        
        internal static string TXT_MITSUMORIKI_KBN {
            get {
                return ResourceManager.GetString("TXT_MITSUMORIKI_KBN", resourceCulture);
            }
        }
        
        internal static string TXT_MOJI_TOROKU_KAISHA_NO {
            get {
                return ResourceManager.GetString("TXT_MOJI_TOROKU_KAISHA_NO", resourceCulture);
            }
        }
        
        internal static string TXT_MOTO_BUGAKARI {
            get {
                return ResourceManager.GetString("TXT_MOTO_BUGAKARI", resourceCulture);
            }
        }
        
        internal static string TXT_MOTO_INJI_KEISHIKI_KBN {
            get {
                return ResourceManager.GetString("TXT_MOTO_INJI_KEISHIKI_KBN", resourceCulture);
            }
        }
        
        internal static string TXT_MOTO_ISHIKI_KAKE_RT {
            get {
                return ResourceManager.GetString("TXT_MOTO_ISHIKI_KAKE_RT", resourceCulture);
            }
        }
        
        internal static string TXT_MOTO_ISHIKI_KAKE_RT_KEISU {
            get {
                return ResourceManager.GetString("TXT_MOTO_ISHIKI_KAKE_RT_KEISU", resourceCulture);
            }
        }
        
        internal static string TXT_MOTO_KINGAKU_TAISHOGAI_BUGAKARI_KEISU {
            get {
                return ResourceManager.GetString("TXT_MOTO_KINGAKU_TAISHOGAI_BUGAKARI_KEISU", resourceCulture);
            }
        }
        
        internal static string TXT_MOTO_LANG2_NM {
            get {
                return ResourceManager.GetString("TXT_MOTO_LANG2_NM", resourceCulture);
            }
        }
        
        internal static string TXT_MOTO_MEISAI_KIN_UCHI_KBN {
            get {
                return ResourceManager.GetString("TXT_MOTO_MEISAI_KIN_UCHI_KBN", resourceCulture);
            }
        }
        
        internal static string TXT_MOTO_MEISHO_CD {
            get {
                return ResourceManager.GetString("TXT_MOTO_MEISHO_CD", resourceCulture);
            }
        }
        
        internal static string TXT_MOTO_NM {
            get {
                return ResourceManager.GetString("TXT_MOTO_NM", resourceCulture);
            }
        }
        
        internal static string TXT_MOTO_ROMU_TN {
            get {
                return ResourceManager.GetString("TXT_MOTO_ROMU_TN", resourceCulture);
            }
        }
        
        internal static string TXT_MOTO_SU {
            get {
                return ResourceManager.GetString("TXT_MOTO_SU", resourceCulture);
            }
        }
        
        internal static string TXT_MOTO_TEIKA_RT {
            get {
                return ResourceManager.GetString("TXT_MOTO_TEIKA_RT", resourceCulture);
            }
        }
        
        internal static string TXT_MOTO_TEKIYO_CD {
            get {
                return ResourceManager.GetString("TXT_MOTO_TEKIYO_CD", resourceCulture);
            }
        }
        
        internal static string TXT_MOTO_TEKIYO_LANG2_NM {
            get {
                return ResourceManager.GetString("TXT_MOTO_TEKIYO_LANG2_NM", resourceCulture);
            }
        }
        
        internal static string TXT_MOTO_TEKIYO_NM {
            get {
                return ResourceManager.GetString("TXT_MOTO_TEKIYO_NM", resourceCulture);
            }
        }
        
        internal static string TXT_MOTO_TN {
            get {
                return ResourceManager.GetString("TXT_MOTO_TN", resourceCulture);
            }
        }
        
        internal static string TXT_MOTO_TN_RT {
            get {
                return ResourceManager.GetString("TXT_MOTO_TN_RT", resourceCulture);
            }
        }
        
        internal static string TXT_MOTO_TNKA_KAKE_RT {
            get {
                return ResourceManager.GetString("TXT_MOTO_TNKA_KAKE_RT", resourceCulture);
            }
        }
        
        internal static string TXT_NAIGAI_KBN {
            get {
                return ResourceManager.GetString("TXT_NAIGAI_KBN", resourceCulture);
            }
        }
        
        internal static string TXT_NG_WORD_NM_1 {
            get {
                return ResourceManager.GetString("TXT_NG_WORD_NM_1", resourceCulture);
            }
        }
        
        internal static string TXT_NG_WORD_NM_2 {
            get {
                return ResourceManager.GetString("TXT_NG_WORD_NM_2", resourceCulture);
            }
        }
        
        internal static string TXT_NG_WORD_NM_3 {
            get {
                return ResourceManager.GetString("TXT_NG_WORD_NM_3", resourceCulture);
            }
        }
        
        internal static string TXT_NG_WORD_NM_4 {
            get {
                return ResourceManager.GetString("TXT_NG_WORD_NM_4", resourceCulture);
            }
        }
        
        internal static string TXT_NG_WORD_NM_5 {
            get {
                return ResourceManager.GetString("TXT_NG_WORD_NM_5", resourceCulture);
            }
        }
        
        internal static string TXT_NG_WORD_TEKI_1 {
            get {
                return ResourceManager.GetString("TXT_NG_WORD_TEKI_1", resourceCulture);
            }
        }
        
        internal static string TXT_NG_WORD_TEKI_2 {
            get {
                return ResourceManager.GetString("TXT_NG_WORD_TEKI_2", resourceCulture);
            }
        }
        
        internal static string TXT_NG_WORD_TEKI_3 {
            get {
                return ResourceManager.GetString("TXT_NG_WORD_TEKI_3", resourceCulture);
            }
        }
        
        internal static string TXT_NG_WORD_TEKI_4 {
            get {
                return ResourceManager.GetString("TXT_NG_WORD_TEKI_4", resourceCulture);
            }
        }
        
        internal static string TXT_NG_WORD_TEKI_5 {
            get {
                return ResourceManager.GetString("TXT_NG_WORD_TEKI_5", resourceCulture);
            }
        }
        
        internal static string TXT_NIWATASHI_CD {
            get {
                return ResourceManager.GetString("TXT_NIWATASHI_CD", resourceCulture);
            }
        }
        
        internal static string TXT_NM {
            get {
                return ResourceManager.GetString("TXT_NM", resourceCulture);
            }
        }
        
        internal static string TXT_NO {
            get {
                return ResourceManager.GetString("TXT_NO", resourceCulture);
            }
        }
        
        internal static string TXT_OK_WORD_NM {
            get {
                return ResourceManager.GetString("TXT_OK_WORD_NM", resourceCulture);
            }
        }
        
        internal static string TXT_OK_WORD_TANI {
            get {
                return ResourceManager.GetString("TXT_OK_WORD_TANI", resourceCulture);
            }
        }
        
        internal static string TXT_OK_WORD_TEKI_1 {
            get {
                return ResourceManager.GetString("TXT_OK_WORD_TEKI_1", resourceCulture);
            }
        }
        
        internal static string TXT_OK_WORD_TEKI_2 {
            get {
                return ResourceManager.GetString("TXT_OK_WORD_TEKI_2", resourceCulture);
            }
        }
        
        internal static string TXT_OK_WORD_TEKI_3 {
            get {
                return ResourceManager.GetString("TXT_OK_WORD_TEKI_3", resourceCulture);
            }
        }
        
        internal static string TXT_OK_WORD_TEKI_4 {
            get {
                return ResourceManager.GetString("TXT_OK_WORD_TEKI_4", resourceCulture);
            }
        }
        
        internal static string TXT_OK_WORD_TEKI_5 {
            get {
                return ResourceManager.GetString("TXT_OK_WORD_TEKI_5", resourceCulture);
            }
        }
        
        internal static string TXT_PATTERN {
            get {
                return ResourceManager.GetString("TXT_PATTERN", resourceCulture);
            }
        }
        
        internal static string TXT_PATTERN_NM {
            get {
                return ResourceManager.GetString("TXT_PATTERN_NM", resourceCulture);
            }
        }
        
        internal static string TXT_PRINT_SEKO_NM {
            get {
                return ResourceManager.GetString("TXT_PRINT_SEKO_NM", resourceCulture);
            }
        }
        
        internal static string TXT_PRINT_YOTO_NM {
            get {
                return ResourceManager.GetString("TXT_PRINT_YOTO_NM", resourceCulture);
            }
        }
        
        internal static string TXT_PRT_PAGE_KIGO {
            get {
                return ResourceManager.GetString("TXT_PRT_PAGE_KIGO", resourceCulture);
            }
        }
        
        internal static string TXT_PRT_PAGE_KIGO_2 {
            get {
                return ResourceManager.GetString("TXT_PRT_PAGE_KIGO_2", resourceCulture);
            }
        }
        
        internal static string TXT_RECORD_HISSU_FLG {
            get {
                return ResourceManager.GetString("TXT_RECORD_HISSU_FLG", resourceCulture);
            }
        }
        
        internal static string TXT_REQUIRED_ITEM {
            get {
                return ResourceManager.GetString("TXT_REQUIRED_ITEM", resourceCulture);
            }
        }
        
        internal static string TXT_RYUTSU_DANKAI_CD {
            get {
                return ResourceManager.GetString("TXT_RYUTSU_DANKAI_CD", resourceCulture);
            }
        }
        
        internal static string TXT_SAIBUNRUI_CD {
            get {
                return ResourceManager.GetString("TXT_SAIBUNRUI_CD", resourceCulture);
            }
        }
        
        internal static string TXT_SAIMOKU_CD {
            get {
                return ResourceManager.GetString("TXT_SAIMOKU_CD", resourceCulture);
            }
        }
        
        internal static string TXT_SBUKEN_KAKERITSU {
            get {
                return ResourceManager.GetString("TXT_SBUKEN_KAKERITSU", resourceCulture);
            }
        }
        
        internal static string TXT_SEDAI {
            get {
                return ResourceManager.GetString("TXT_SEDAI", resourceCulture);
            }
        }
        
        internal static string TXT_SEDAI_KANRI_NM {
            get {
                return ResourceManager.GetString("TXT_SEDAI_KANRI_NM", resourceCulture);
            }
        }
        
        internal static string TXT_SEDAI_KANRI_NO {
            get {
                return ResourceManager.GetString("TXT_SEDAI_KANRI_NO", resourceCulture);
            }
        }
        
        internal static string TXT_SEDAI_KANRI_NO_MASTER_KBN {
            get {
                return ResourceManager.GetString("TXT_SEDAI_KANRI_NO_MASTER_KBN", resourceCulture);
            }
        }
        
        internal static string TXT_SEDAI_NM {
            get {
                return ResourceManager.GetString("TXT_SEDAI_NM", resourceCulture);
            }
        }
        
        internal static string TXT_SEDAI_NO {
            get {
                return ResourceManager.GetString("TXT_SEDAI_NO", resourceCulture);
            }
        }
        
        internal static string TXT_SEKO_CD {
            get {
                return ResourceManager.GetString("TXT_SEKO_CD", resourceCulture);
            }
        }
        
        internal static string TXT_SEKO_NM {
            get {
                return ResourceManager.GetString("TXT_SEKO_NM", resourceCulture);
            }
        }
        
        internal static string TXT_SET_DISP_NO {
            get {
                return ResourceManager.GetString("TXT_SET_DISP_NO", resourceCulture);
            }
        }
        
        internal static string TXT_SET_SHOSU_UMU_FLG {
            get {
                return ResourceManager.GetString("TXT_SET_SHOSU_UMU_FLG", resourceCulture);
            }
        }
        
        internal static string TXT_SHITEN {
            get {
                return ResourceManager.GetString("TXT_SHITEN", resourceCulture);
            }
        }
        
        internal static string TXT_SHITEN_CD {
            get {
                return ResourceManager.GetString("TXT_SHITEN_CD", resourceCulture);
            }
        }
        
        internal static string TXT_SHITEN_NM {
            get {
                return ResourceManager.GetString("TXT_SHITEN_NM", resourceCulture);
            }
        }
        
        internal static string TXT_SHOBUNRUI_CD {
            get {
                return ResourceManager.GetString("TXT_SHOBUNRUI_CD", resourceCulture);
            }
        }
        
        internal static string TXT_SHOKEIHI_KBN {
            get {
                return ResourceManager.GetString("TXT_SHOKEIHI_KBN", resourceCulture);
            }
        }
        
        internal static string TXT_SHUCHO {
            get {
                return ResourceManager.GetString("TXT_SHUCHO", resourceCulture);
            }
        }
        
        internal static string TXT_SHUKEI_1_CODE_TXT {
            get {
                return ResourceManager.GetString("TXT_SHUKEI_1_CODE_TXT", resourceCulture);
            }
        }
        
        internal static string TXT_SHUKEI_10_CODE_TXT {
            get {
                return ResourceManager.GetString("TXT_SHUKEI_10_CODE_TXT", resourceCulture);
            }
        }
        
        internal static string TXT_SHUKEI_2_CODE_TXT {
            get {
                return ResourceManager.GetString("TXT_SHUKEI_2_CODE_TXT", resourceCulture);
            }
        }
        
        internal static string TXT_SHUKEI_3_CODE_TXT {
            get {
                return ResourceManager.GetString("TXT_SHUKEI_3_CODE_TXT", resourceCulture);
            }
        }
        
        internal static string TXT_SHUKEI_4_CODE_TXT {
            get {
                return ResourceManager.GetString("TXT_SHUKEI_4_CODE_TXT", resourceCulture);
            }
        }
        
        internal static string TXT_SHUKEI_5_CODE_TXT {
            get {
                return ResourceManager.GetString("TXT_SHUKEI_5_CODE_TXT", resourceCulture);
            }
        }
        
        internal static string TXT_SHUKEI_6_CODE_TXT {
            get {
                return ResourceManager.GetString("TXT_SHUKEI_6_CODE_TXT", resourceCulture);
            }
        }
        
        internal static string TXT_SHUKEI_7_CODE_TXT {
            get {
                return ResourceManager.GetString("TXT_SHUKEI_7_CODE_TXT", resourceCulture);
            }
        }
        
        internal static string TXT_SHUKEI_8_CODE_TXT {
            get {
                return ResourceManager.GetString("TXT_SHUKEI_8_CODE_TXT", resourceCulture);
            }
        }
        
        internal static string TXT_SHUKEI_9_CODE_TXT {
            get {
                return ResourceManager.GetString("TXT_SHUKEI_9_CODE_TXT", resourceCulture);
            }
        }
        
        internal static string TXT_SHUMOKU_CD {
            get {
                return ResourceManager.GetString("TXT_SHUMOKU_CD", resourceCulture);
            }
        }
        
        internal static string TXT_SHUMOKU_KAMOKU_CD_KENSAKU_NM {
            get {
                return ResourceManager.GetString("TXT_SHUMOKU_KAMOKU_CD_KENSAKU_NM", resourceCulture);
            }
        }
        
        internal static string TXT_SHUMOKU_KAMOKU_KEN_MEISAI_NO {
            get {
                return ResourceManager.GetString("TXT_SHUMOKU_KAMOKU_KEN_MEISAI_NO", resourceCulture);
            }
        }
        
        internal static string TXT_SHUMOKU_KAMOKU_KOSU_SHUBETSU_CD {
            get {
                return ResourceManager.GetString("TXT_SHUMOKU_KAMOKU_KOSU_SHUBETSU_CD", resourceCulture);
            }
        }
        
        internal static string TXT_SHUMOKU_KAMOKU_MEISHO_CD {
            get {
                return ResourceManager.GetString("TXT_SHUMOKU_KAMOKU_MEISHO_CD", resourceCulture);
            }
        }
        
        internal static string TXT_SHUMOKU_KAMOKU_SEKO_CD {
            get {
                return ResourceManager.GetString("TXT_SHUMOKU_KAMOKU_SEKO_CD", resourceCulture);
            }
        }
        
        internal static string TXT_SHUMOKU_KAMOKU_TEKIYO_CD {
            get {
                return ResourceManager.GetString("TXT_SHUMOKU_KAMOKU_TEKIYO_CD", resourceCulture);
            }
        }
        
        internal static string TXT_SHUMOKU_KAMOKU_YOTO_CD {
            get {
                return ResourceManager.GetString("TXT_SHUMOKU_KAMOKU_YOTO_CD", resourceCulture);
            }
        }
        
        internal static string TXT_SHUMOKU_NM {
            get {
                return ResourceManager.GetString("TXT_SHUMOKU_NM", resourceCulture);
            }
        }
        
        internal static string TXT_SHUYAKU_MEISHO_CD {
            get {
                return ResourceManager.GetString("TXT_SHUYAKU_MEISHO_CD", resourceCulture);
            }
        }
        
        internal static string TXT_SHUYAKU_TEKIYO_CD {
            get {
                return ResourceManager.GetString("TXT_SHUYAKU_TEKIYO_CD", resourceCulture);
            }
        }
        
        internal static string TXT_SIGN_COLON {
            get {
                return ResourceManager.GetString("TXT_SIGN_COLON", resourceCulture);
            }
        }
        
        internal static string TXT_SIM_SU_RT_UMU_FLG {
            get {
                return ResourceManager.GetString("TXT_SIM_SU_RT_UMU_FLG", resourceCulture);
            }
        }
        
        internal static string TXT_SIZE_ISHIKI_KAKE_RT_KEY {
            get {
                return ResourceManager.GetString("TXT_SIZE_ISHIKI_KAKE_RT_KEY", resourceCulture);
            }
        }
        
        internal static string TXT_SIZE_TANKA_KEY {
            get {
                return ResourceManager.GetString("TXT_SIZE_TANKA_KEY", resourceCulture);
            }
        }
        
        internal static string TXT_SLEEVE_UMU_FLG {
            get {
                return ResourceManager.GetString("TXT_SLEEVE_UMU_FLG", resourceCulture);
            }
        }
        
        internal static string TXT_SONOTA {
            get {
                return ResourceManager.GetString("TXT_SONOTA", resourceCulture);
            }
        }
        
        internal static string TXT_SORTTYPE_KBN {
            get {
                return ResourceManager.GetString("TXT_SORTTYPE_KBN", resourceCulture);
            }
        }
        
        internal static string TXT_SOZAI_KIKI_KBN {
            get {
                return ResourceManager.GetString("TXT_SOZAI_KIKI_KBN", resourceCulture);
            }
        }
        
        internal static string TXT_SUNPO_1 {
            get {
                return ResourceManager.GetString("TXT_SUNPO_1", resourceCulture);
            }
        }
        
        internal static string TXT_SUNPO_2 {
            get {
                return ResourceManager.GetString("TXT_SUNPO_2", resourceCulture);
            }
        }
        
        internal static string TXT_SUNPO_3 {
            get {
                return ResourceManager.GetString("TXT_SUNPO_3", resourceCulture);
            }
        }
        
        internal static string TXT_SURYO_KANSAN_RT {
            get {
                return ResourceManager.GetString("TXT_SURYO_KANSAN_RT", resourceCulture);
            }
        }
        
        internal static string TXT_SURYO_KETA_KBN {
            get {
                return ResourceManager.GetString("TXT_SURYO_KETA_KBN", resourceCulture);
            }
        }
        
        internal static string TXT_SYSTEM_FLG {
            get {
                return ResourceManager.GetString("TXT_SYSTEM_FLG", resourceCulture);
            }
        }
        
        internal static string TXT_TANI {
            get {
                return ResourceManager.GetString("TXT_TANI", resourceCulture);
            }
        }
        
        internal static string TXT_TANI_CD {
            get {
                return ResourceManager.GetString("TXT_TANI_CD", resourceCulture);
            }
        }
        
        internal static string TXT_TANI_LANG2_NM {
            get {
                return ResourceManager.GetString("TXT_TANI_LANG2_NM", resourceCulture);
            }
        }
        
        internal static string TXT_TANI_NM {
            get {
                return ResourceManager.GetString("TXT_TANI_NM", resourceCulture);
            }
        }
        
        internal static string TXT_TANKA {
            get {
                return ResourceManager.GetString("TXT_TANKA", resourceCulture);
            }
        }
        
        internal static string TXT_TANKA_A {
            get {
                return ResourceManager.GetString("TXT_TANKA_A", resourceCulture);
            }
        }
        
        internal static string TXT_TANKA_B {
            get {
                return ResourceManager.GetString("TXT_TANKA_B", resourceCulture);
            }
        }
        
        internal static string TXT_TANKA_C {
            get {
                return ResourceManager.GetString("TXT_TANKA_C", resourceCulture);
            }
        }
        
        internal static string TXT_TANKA_D {
            get {
                return ResourceManager.GetString("TXT_TANKA_D", resourceCulture);
            }
        }
        
        internal static string TXT_TANKA_E {
            get {
                return ResourceManager.GetString("TXT_TANKA_E", resourceCulture);
            }
        }
        
        internal static string TXT_TANKA_F {
            get {
                return ResourceManager.GetString("TXT_TANKA_F", resourceCulture);
            }
        }
        
        internal static string TXT_TANKA_G {
            get {
                return ResourceManager.GetString("TXT_TANKA_G", resourceCulture);
            }
        }
        
        internal static string TXT_TANKA_H {
            get {
                return ResourceManager.GetString("TXT_TANKA_H", resourceCulture);
            }
        }
        
        internal static string TXT_TANKA_I {
            get {
                return ResourceManager.GetString("TXT_TANKA_I", resourceCulture);
            }
        }
        
        internal static string TXT_TANKA_INJI_FLG {
            get {
                return ResourceManager.GetString("TXT_TANKA_INJI_FLG", resourceCulture);
            }
        }
        
        internal static string TXT_TANKA_J {
            get {
                return ResourceManager.GetString("TXT_TANKA_J", resourceCulture);
            }
        }
        
        internal static string TXT_TANKA_KEISAN_KBN {
            get {
                return ResourceManager.GetString("TXT_TANKA_KEISAN_KBN", resourceCulture);
            }
        }
        
        internal static string TXT_TANKA_SHURUI_CD {
            get {
                return ResourceManager.GetString("TXT_TANKA_SHURUI_CD", resourceCulture);
            }
        }
        
        internal static string TXT_TEI_BUGAKARI {
            get {
                return ResourceManager.GetString("TXT_TEI_BUGAKARI", resourceCulture);
            }
        }
        
        internal static string TXT_TEI_INJI_KEISHIKI_KBN {
            get {
                return ResourceManager.GetString("TXT_TEI_INJI_KEISHIKI_KBN", resourceCulture);
            }
        }
        
        internal static string TXT_TEI_ISHIKI_KAKE_RT {
            get {
                return ResourceManager.GetString("TXT_TEI_ISHIKI_KAKE_RT", resourceCulture);
            }
        }
        
        internal static string TXT_TEI_ISHIKI_KAKE_RT_KEISU {
            get {
                return ResourceManager.GetString("TXT_TEI_ISHIKI_KAKE_RT_KEISU", resourceCulture);
            }
        }
        
        internal static string TXT_TEI_KAKERITSU {
            get {
                return ResourceManager.GetString("TXT_TEI_KAKERITSU", resourceCulture);
            }
        }
        
        internal static string TXT_TEI_KAKERITSU_CD {
            get {
                return ResourceManager.GetString("TXT_TEI_KAKERITSU_CD", resourceCulture);
            }
        }
        
        internal static string TXT_TEI_KAKERITSU_NM {
            get {
                return ResourceManager.GetString("TXT_TEI_KAKERITSU_NM", resourceCulture);
            }
        }
        
        internal static string TXT_TEI_KINGAKU_TAISHOGAI_BUGAKARI_KEISU {
            get {
                return ResourceManager.GetString("TXT_TEI_KINGAKU_TAISHOGAI_BUGAKARI_KEISU", resourceCulture);
            }
        }
        
        internal static string TXT_TEI_LANG2_NM {
            get {
                return ResourceManager.GetString("TXT_TEI_LANG2_NM", resourceCulture);
            }
        }
        
        internal static string TXT_TEI_MEISAI_KIN_UCHI_KBN {
            get {
                return ResourceManager.GetString("TXT_TEI_MEISAI_KIN_UCHI_KBN", resourceCulture);
            }
        }
        
        internal static string TXT_TEI_NM {
            get {
                return ResourceManager.GetString("TXT_TEI_NM", resourceCulture);
            }
        }
        
        internal static string TXT_TEI_ROMU_TN {
            get {
                return ResourceManager.GetString("TXT_TEI_ROMU_TN", resourceCulture);
            }
        }
        
        internal static string TXT_TEI_SU {
            get {
                return ResourceManager.GetString("TXT_TEI_SU", resourceCulture);
            }
        }
        
        internal static string TXT_TEI_TEIKA_RT {
            get {
                return ResourceManager.GetString("TXT_TEI_TEIKA_RT", resourceCulture);
            }
        }
        
        internal static string TXT_TEI_TEKIYO_LANG2_NM {
            get {
                return ResourceManager.GetString("TXT_TEI_TEKIYO_LANG2_NM", resourceCulture);
            }
        }
        
        internal static string TXT_TEI_TEKIYO_NM {
            get {
                return ResourceManager.GetString("TXT_TEI_TEKIYO_NM", resourceCulture);
            }
        }
        
        internal static string TXT_TEI_TN {
            get {
                return ResourceManager.GetString("TXT_TEI_TN", resourceCulture);
            }
        }
        
        internal static string TXT_TEI_TNKA_KAKE_RT {
            get {
                return ResourceManager.GetString("TXT_TEI_TNKA_KAKE_RT", resourceCulture);
            }
        }
        
        internal static string TXT_TEIKA {
            get {
                return ResourceManager.GetString("TXT_TEIKA", resourceCulture);
            }
        }
        
        internal static string TXT_TEIKA_HISSU {
            get {
                return ResourceManager.GetString("TXT_TEIKA_HISSU", resourceCulture);
            }
        }
        
        internal static string TXT_TEIKA_KG {
            get {
                return ResourceManager.GetString("TXT_TEIKA_KG", resourceCulture);
            }
        }
        
        internal static string TXT_TEKIYO {
            get {
                return ResourceManager.GetString("TXT_TEKIYO", resourceCulture);
            }
        }
        
        internal static string TXT_TEKIYO_CD {
            get {
                return ResourceManager.GetString("TXT_TEKIYO_CD", resourceCulture);
            }
        }
        
        internal static string TXT_TEKIYO_CODE {
            get {
                return ResourceManager.GetString("TXT_TEKIYO_CODE", resourceCulture);
            }
        }
        
        internal static string TXT_TEKIYO_NM {
            get {
                return ResourceManager.GetString("TXT_TEKIYO_NM", resourceCulture);
            }
        }
        
        internal static string TXT_TEKIYOU {
            get {
                return ResourceManager.GetString("TXT_TEKIYOU", resourceCulture);
            }
        }
        
        internal static string TXT_TN1 {
            get {
                return ResourceManager.GetString("TXT_TN1", resourceCulture);
            }
        }
        
        internal static string TXT_TN10 {
            get {
                return ResourceManager.GetString("TXT_TN10", resourceCulture);
            }
        }
        
        internal static string TXT_TN2 {
            get {
                return ResourceManager.GetString("TXT_TN2", resourceCulture);
            }
        }
        
        internal static string TXT_TN3 {
            get {
                return ResourceManager.GetString("TXT_TN3", resourceCulture);
            }
        }
        
        internal static string TXT_TN4 {
            get {
                return ResourceManager.GetString("TXT_TN4", resourceCulture);
            }
        }
        
        internal static string TXT_TN5 {
            get {
                return ResourceManager.GetString("TXT_TN5", resourceCulture);
            }
        }
        
        internal static string TXT_TN6 {
            get {
                return ResourceManager.GetString("TXT_TN6", resourceCulture);
            }
        }
        
        internal static string TXT_TN7 {
            get {
                return ResourceManager.GetString("TXT_TN7", resourceCulture);
            }
        }
        
        internal static string TXT_TN8 {
            get {
                return ResourceManager.GetString("TXT_TN8", resourceCulture);
            }
        }
        
        internal static string TXT_TN9 {
            get {
                return ResourceManager.GetString("TXT_TN9", resourceCulture);
            }
        }
        
        internal static string TXT_TORIHIKI_CD {
            get {
                return ResourceManager.GetString("TXT_TORIHIKI_CD", resourceCulture);
            }
        }
        
        internal static string TXT_TOROKU_KAISHA_NM {
            get {
                return ResourceManager.GetString("TXT_TOROKU_KAISHA_NM", resourceCulture);
            }
        }
        
        internal static string TXT_TOROKU_KAISHA_NO {
            get {
                return ResourceManager.GetString("TXT_TOROKU_KAISHA_NO", resourceCulture);
            }
        }
        
        internal static string TXT_TOSHI_CD {
            get {
                return ResourceManager.GetString("TXT_TOSHI_CD", resourceCulture);
            }
        }
        
        internal static string TXT_TOSHI_NM {
            get {
                return ResourceManager.GetString("TXT_TOSHI_NM", resourceCulture);
            }
        }
        
        internal static string TXT_TYPE_CD {
            get {
                return ResourceManager.GetString("TXT_TYPE_CD", resourceCulture);
            }
        }
        
        internal static string TXT_TYPE_NM {
            get {
                return ResourceManager.GetString("TXT_TYPE_NM", resourceCulture);
            }
        }
        
        internal static string TXT_UCHI_MEI_KBN {
            get {
                return ResourceManager.GetString("TXT_UCHI_MEI_KBN", resourceCulture);
            }
        }
        
        internal static string TXT_UCHIBARI_KBN {
            get {
                return ResourceManager.GetString("TXT_UCHIBARI_KBN", resourceCulture);
            }
        }
        
        internal static string TXT_UKEOISHA_1 {
            get {
                return ResourceManager.GetString("TXT_UKEOISHA_1", resourceCulture);
            }
        }
        
        internal static string TXT_UKEOISHA_2 {
            get {
                return ResourceManager.GetString("TXT_UKEOISHA_2", resourceCulture);
            }
        }
        
        internal static string TXT_UKEOISHA_3 {
            get {
                return ResourceManager.GetString("TXT_UKEOISHA_3", resourceCulture);
            }
        }
        
        internal static string TXT_UKEOISHA_4 {
            get {
                return ResourceManager.GetString("TXT_UKEOISHA_4", resourceCulture);
            }
        }
        
        internal static string TXT_UKEOISHA_5 {
            get {
                return ResourceManager.GetString("TXT_UKEOISHA_5", resourceCulture);
            }
        }
        
        internal static string TXT_UKEOISHA_NM {
            get {
                return ResourceManager.GetString("TXT_UKEOISHA_NM", resourceCulture);
            }
        }
        
        internal static string TXT_UKEOISHA_NO {
            get {
                return ResourceManager.GetString("TXT_UKEOISHA_NO", resourceCulture);
            }
        }
        
        internal static string TXT_UPDATE_DT {
            get {
                return ResourceManager.GetString("TXT_UPDATE_DT", resourceCulture);
            }
        }
        
        internal static string TXT_UPDATE_LOGIN_ID {
            get {
                return ResourceManager.GetString("TXT_UPDATE_LOGIN_ID", resourceCulture);
            }
        }
        
        internal static string TXT_UPDATE_PG {
            get {
                return ResourceManager.GetString("TXT_UPDATE_PG", resourceCulture);
            }
        }
        
        internal static string TXT_USER_CD {
            get {
                return ResourceManager.GetString("TXT_USER_CD", resourceCulture);
            }
        }
        
        internal static string TXT_USER_NM {
            get {
                return ResourceManager.GetString("TXT_USER_NM", resourceCulture);
            }
        }
        
        internal static string TXT_USER_PASS {
            get {
                return ResourceManager.GetString("TXT_USER_PASS", resourceCulture);
            }
        }
        
        internal static string TXT_UWAGAKI {
            get {
                return ResourceManager.GetString("TXT_UWAGAKI", resourceCulture);
            }
        }
        
        internal static string TXT_UWAGAKI_KBN {
            get {
                return ResourceManager.GetString("TXT_UWAGAKI_KBN", resourceCulture);
            }
        }
        
        internal static string TXT_YAKAN_CD {
            get {
                return ResourceManager.GetString("TXT_YAKAN_CD", resourceCulture);
            }
        }
        
        internal static string TXT_YAKAN_NM {
            get {
                return ResourceManager.GetString("TXT_YAKAN_NM", resourceCulture);
            }
        }
        
        internal static string TXT_YAKAN_WARIMASHI_RT {
            get {
                return ResourceManager.GetString("TXT_YAKAN_WARIMASHI_RT", resourceCulture);
            }
        }
        
        internal static string TXT_YEAR {
            get {
                return ResourceManager.GetString("TXT_YEAR", resourceCulture);
            }
        }
        
        internal static string TXT_YOBI_MONGON_1 {
            get {
                return ResourceManager.GetString("TXT_YOBI_MONGON_1", resourceCulture);
            }
        }
        
        internal static string TXT_YOBI_MONGON_2 {
            get {
                return ResourceManager.GetString("TXT_YOBI_MONGON_2", resourceCulture);
            }
        }
        
        internal static string TXT_YOBI_MONGON_3 {
            get {
                return ResourceManager.GetString("TXT_YOBI_MONGON_3", resourceCulture);
            }
        }
        
        internal static string TXT_YOBI_MONGON_4 {
            get {
                return ResourceManager.GetString("TXT_YOBI_MONGON_4", resourceCulture);
            }
        }
        
        internal static string TXT_YOBI_MONGON_5 {
            get {
                return ResourceManager.GetString("TXT_YOBI_MONGON_5", resourceCulture);
            }
        }
        
        internal static string TXT_YOTO_CD {
            get {
                return ResourceManager.GetString("TXT_YOTO_CD", resourceCulture);
            }
        }
        
        internal static string TXT_YOTO_NM {
            get {
                return ResourceManager.GetString("TXT_YOTO_NM", resourceCulture);
            }
        }
        
        internal static string TXT_YUKO_KETA_NUM {
            get {
                return ResourceManager.GetString("TXT_YUKO_KETA_NUM", resourceCulture);
            }
        }
        
        internal static string TXT_YUSEN_NO {
            get {
                return ResourceManager.GetString("TXT_YUSEN_NO", resourceCulture);
            }
        }
        
        internal static string TXT_YUSENJUN_NO {
            get {
                return ResourceManager.GetString("TXT_YUSENJUN_NO", resourceCulture);
            }
        }
        
        internal static string WIN_C030_012 {
            get {
                return ResourceManager.GetString("WIN_C030_012", resourceCulture);
            }
        }
        
        internal static string WIN_C031_030 {
            get {
                return ResourceManager.GetString("WIN_C031_030", resourceCulture);
            }
        }
        
        internal static string WIN_E044_010 {
            get {
                return ResourceManager.GetString("WIN_E044_010", resourceCulture);
            }
        }
        
        internal static string WIN_E045_010 {
            get {
                return ResourceManager.GetString("WIN_E045_010", resourceCulture);
            }
        }
        
        internal static string WIN_E046_010 {
            get {
                return ResourceManager.GetString("WIN_E046_010", resourceCulture);
            }
        }
        
        internal static string WIN_E047_010 {
            get {
                return ResourceManager.GetString("WIN_E047_010", resourceCulture);
            }
        }
        
        internal static string WIN_E048_010 {
            get {
                return ResourceManager.GetString("WIN_E048_010", resourceCulture);
            }
        }
        
        internal static string WIN_E049_010 {
            get {
                return ResourceManager.GetString("WIN_E049_010", resourceCulture);
            }
        }
        
        internal static string WIN_E050_010 {
            get {
                return ResourceManager.GetString("WIN_E050_010", resourceCulture);
            }
        }
        
        internal static string WIN_E055_010 {
            get {
                return ResourceManager.GetString("WIN_E055_010", resourceCulture);
            }
        }
        
        internal static string WIN_E060_010 {
            get {
                return ResourceManager.GetString("WIN_E060_010", resourceCulture);
            }
        }
        
        internal static string WIN_K0A0_001 {
            get {
                return ResourceManager.GetString("WIN_K0A0_001", resourceCulture);
            }
        }
        
        internal static string WIN_K0A0_002 {
            get {
                return ResourceManager.GetString("WIN_K0A0_002", resourceCulture);
            }
        }
        
        internal static string WIN_K0A0_003 {
            get {
                return ResourceManager.GetString("WIN_K0A0_003", resourceCulture);
            }
        }
        
        internal static string WIN_K0A0_004 {
            get {
                return ResourceManager.GetString("WIN_K0A0_004", resourceCulture);
            }
        }
        
        internal static string WIN_K0A0_005 {
            get {
                return ResourceManager.GetString("WIN_K0A0_005", resourceCulture);
            }
        }
        
        internal static string WIN_K0A0_005_BUKEN {
            get {
                return ResourceManager.GetString("WIN_K0A0_005_BUKEN", resourceCulture);
            }
        }
        
        internal static string WIN_K0A0_006 {
            get {
                return ResourceManager.GetString("WIN_K0A0_006", resourceCulture);
            }
        }
        
        internal static string WIN_K0A0_007 {
            get {
                return ResourceManager.GetString("WIN_K0A0_007", resourceCulture);
            }
        }
        
        internal static string WIN_K0A0_008 {
            get {
                return ResourceManager.GetString("WIN_K0A0_008", resourceCulture);
            }
        }
        
        internal static string WIN_K0A0_009 {
            get {
                return ResourceManager.GetString("WIN_K0A0_009", resourceCulture);
            }
        }
        
        internal static string WIN_K0A0_010 {
            get {
                return ResourceManager.GetString("WIN_K0A0_010", resourceCulture);
            }
        }
        
        internal static string WIN_K0A0_011 {
            get {
                return ResourceManager.GetString("WIN_K0A0_011", resourceCulture);
            }
        }
        
        internal static string WIN_K0A0_012 {
            get {
                return ResourceManager.GetString("WIN_K0A0_012", resourceCulture);
            }
        }
        
        internal static string WIN_K0A0_013 {
            get {
                return ResourceManager.GetString("WIN_K0A0_013", resourceCulture);
            }
        }
        
        internal static string WIN_K0A0_014 {
            get {
                return ResourceManager.GetString("WIN_K0A0_014", resourceCulture);
            }
        }
        
        internal static string WIN_K0A0_016 {
            get {
                return ResourceManager.GetString("WIN_K0A0_016", resourceCulture);
            }
        }
        
        internal static string WIN_K0A0_017 {
            get {
                return ResourceManager.GetString("WIN_K0A0_017", resourceCulture);
            }
        }
        
        internal static string WIN_K0A0_018 {
            get {
                return ResourceManager.GetString("WIN_K0A0_018", resourceCulture);
            }
        }
        
        internal static string WIN_K0A0_018_BUKEN {
            get {
                return ResourceManager.GetString("WIN_K0A0_018_BUKEN", resourceCulture);
            }
        }
        
        internal static string WIN_K0B0_001 {
            get {
                return ResourceManager.GetString("WIN_K0B0_001", resourceCulture);
            }
        }
        
        internal static string WIN_K0B0_001_BUKEN {
            get {
                return ResourceManager.GetString("WIN_K0B0_001_BUKEN", resourceCulture);
            }
        }
        
        internal static string WIN_K0B0_002 {
            get {
                return ResourceManager.GetString("WIN_K0B0_002", resourceCulture);
            }
        }
        
        internal static string WIN_K0B0_003 {
            get {
                return ResourceManager.GetString("WIN_K0B0_003", resourceCulture);
            }
        }
        
        internal static string WIN_K0B0_003_N {
            get {
                return ResourceManager.GetString("WIN_K0B0_003_N", resourceCulture);
            }
        }
        
        internal static string WIN_K0C0_001 {
            get {
                return ResourceManager.GetString("WIN_K0C0_001", resourceCulture);
            }
        }
        
        internal static string WIN_K0C0_002 {
            get {
                return ResourceManager.GetString("WIN_K0C0_002", resourceCulture);
            }
        }
        
        internal static string WIN_K0C0_003 {
            get {
                return ResourceManager.GetString("WIN_K0C0_003", resourceCulture);
            }
        }
        
        internal static string WIN_K0C0_004 {
            get {
                return ResourceManager.GetString("WIN_K0C0_004", resourceCulture);
            }
        }
        
        internal static string WIN_K0C0_005 {
            get {
                return ResourceManager.GetString("WIN_K0C0_005", resourceCulture);
            }
        }
        
        internal static string WIN_K0C0_006 {
            get {
                return ResourceManager.GetString("WIN_K0C0_006", resourceCulture);
            }
        }
        
        internal static string WIN_K0C0_007 {
            get {
                return ResourceManager.GetString("WIN_K0C0_007", resourceCulture);
            }
        }
        
        internal static string WIN_K0C0_008 {
            get {
                return ResourceManager.GetString("WIN_K0C0_008", resourceCulture);
            }
        }
        
        internal static string WIN_K0C0_009 {
            get {
                return ResourceManager.GetString("WIN_K0C0_009", resourceCulture);
            }
        }
        
        internal static string WIN_K0C0_010 {
            get {
                return ResourceManager.GetString("WIN_K0C0_010", resourceCulture);
            }
        }
        
        internal static string WIN_K0C0_011 {
            get {
                return ResourceManager.GetString("WIN_K0C0_011", resourceCulture);
            }
        }
        
        internal static string WIN_K0C0_012 {
            get {
                return ResourceManager.GetString("WIN_K0C0_012", resourceCulture);
            }
        }
        
        internal static string WIN_K0C0_013 {
            get {
                return ResourceManager.GetString("WIN_K0C0_013", resourceCulture);
            }
        }
        
        internal static string WIN_K0C0_014 {
            get {
                return ResourceManager.GetString("WIN_K0C0_014", resourceCulture);
            }
        }
        
        internal static string WIN_K0D0_001 {
            get {
                return ResourceManager.GetString("WIN_K0D0_001", resourceCulture);
            }
        }
        
        internal static string WIN_K0E0_001 {
            get {
                return ResourceManager.GetString("WIN_K0E0_001", resourceCulture);
            }
        }
        
        internal static string WIN_K0E0_002 {
            get {
                return ResourceManager.GetString("WIN_K0E0_002", resourceCulture);
            }
        }
        
        internal static string WIN_K0E0_003 {
            get {
                return ResourceManager.GetString("WIN_K0E0_003", resourceCulture);
            }
        }
        
        internal static string WIN_K0E0_004 {
            get {
                return ResourceManager.GetString("WIN_K0E0_004", resourceCulture);
            }
        }
        
        internal static string WIN_K0E0_005 {
            get {
                return ResourceManager.GetString("WIN_K0E0_005", resourceCulture);
            }
        }
        
        internal static string WIN_K0E0_006 {
            get {
                return ResourceManager.GetString("WIN_K0E0_006", resourceCulture);
            }
        }
        
        internal static string WIN_K0E0_007 {
            get {
                return ResourceManager.GetString("WIN_K0E0_007", resourceCulture);
            }
        }
        
        internal static string WIN_K0E0_008 {
            get {
                return ResourceManager.GetString("WIN_K0E0_008", resourceCulture);
            }
        }
        
        internal static string WIN_K0E0_009 {
            get {
                return ResourceManager.GetString("WIN_K0E0_009", resourceCulture);
            }
        }
        
        internal static string WIN_K0E0_010 {
            get {
                return ResourceManager.GetString("WIN_K0E0_010", resourceCulture);
            }
        }
        
        internal static string WIN_K0E0_011 {
            get {
                return ResourceManager.GetString("WIN_K0E0_011", resourceCulture);
            }
        }
        
        internal static string WIN_K0E0_012 {
            get {
                return ResourceManager.GetString("WIN_K0E0_012", resourceCulture);
            }
        }
        
        internal static string WIN_K0E0_013 {
            get {
                return ResourceManager.GetString("WIN_K0E0_013", resourceCulture);
            }
        }
        
        internal static string WIN_K0E0_014 {
            get {
                return ResourceManager.GetString("WIN_K0E0_014", resourceCulture);
            }
        }
        
        internal static string WIN_K0E0_015 {
            get {
                return ResourceManager.GetString("WIN_K0E0_015", resourceCulture);
            }
        }
        
        internal static string WIN_K0E0_016 {
            get {
                return ResourceManager.GetString("WIN_K0E0_016", resourceCulture);
            }
        }
        
        internal static string WIN_K0E0_017 {
            get {
                return ResourceManager.GetString("WIN_K0E0_017", resourceCulture);
            }
        }
        
        internal static string WIN_K0E0_018 {
            get {
                return ResourceManager.GetString("WIN_K0E0_018", resourceCulture);
            }
        }
        
        internal static string WIN_K0E0_019 {
            get {
                return ResourceManager.GetString("WIN_K0E0_019", resourceCulture);
            }
        }
        
        internal static string WIN_K0E0_020 {
            get {
                return ResourceManager.GetString("WIN_K0E0_020", resourceCulture);
            }
        }
        
        internal static string WIN_K0E0_021 {
            get {
                return ResourceManager.GetString("WIN_K0E0_021", resourceCulture);
            }
        }
        
        internal static string WIN_K0E0_022 {
            get {
                return ResourceManager.GetString("WIN_K0E0_022", resourceCulture);
            }
        }
        
        internal static string WIN_K0E0_023 {
            get {
                return ResourceManager.GetString("WIN_K0E0_023", resourceCulture);
            }
        }
        
        internal static string WIN_K0E0_026 {
            get {
                return ResourceManager.GetString("WIN_K0E0_026", resourceCulture);
            }
        }
        
        internal static string WIN_K0E0_027 {
            get {
                return ResourceManager.GetString("WIN_K0E0_027", resourceCulture);
            }
        }
        
        internal static string WIN_K0E0_028 {
            get {
                return ResourceManager.GetString("WIN_K0E0_028", resourceCulture);
            }
        }
        
        internal static string WIN_K0E0_029 {
            get {
                return ResourceManager.GetString("WIN_K0E0_029", resourceCulture);
            }
        }
        
        internal static string WIN_K0E0_030 {
            get {
                return ResourceManager.GetString("WIN_K0E0_030", resourceCulture);
            }
        }
        
        internal static string WIN_K0E0_031 {
            get {
                return ResourceManager.GetString("WIN_K0E0_031", resourceCulture);
            }
        }
        
        internal static string WIN_K0N0_010 {
            get {
                return ResourceManager.GetString("WIN_K0N0_010", resourceCulture);
            }
        }
    }
}
