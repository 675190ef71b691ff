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
    internal partial class Display {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal Display() {
        }
        
        /// <summary>
        ///   このクラスで使用されているキャッシュされた ResourceManager インスタンスを返します。
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if ((resourceMan == null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("K_ESCOMPASS_CLIENT.Resource.Display", typeof(Display).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        /// <summary>
        ///   厳密に型指定されたこのリソース クラスを使用して、すべての検索リソースの現在のスレッドの CurrentUICulture
        ///   プロパティをオーバーライドします。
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
        
        internal static string BCS_BIKO_SHITA_NM {
            get {
                return ResourceManager.GetString("BCS_BIKO_SHITA_NM", resourceCulture);
            }
        }
        
        internal static string BCS_BIKO_UE_NM {
            get {
                return ResourceManager.GetString("BCS_BIKO_UE_NM", resourceCulture);
            }
        }
        
        internal static string BCS_BUI_KBN_CD {
            get {
                return ResourceManager.GetString("BCS_BUI_KBN_CD", resourceCulture);
            }
        }
        
        internal static string BCS_GYOSHU_CD {
            get {
                return ResourceManager.GetString("BCS_GYOSHU_CD", resourceCulture);
            }
        }
        
        internal static string BCS_KAISO_NO1 {
            get {
                return ResourceManager.GetString("BCS_KAISO_NO1", resourceCulture);
            }
        }
        
        internal static string BCS_KAISO_NO2 {
            get {
                return ResourceManager.GetString("BCS_KAISO_NO2", resourceCulture);
            }
        }
        
        internal static string BCS_KAISO_NO3 {
            get {
                return ResourceManager.GetString("BCS_KAISO_NO3", resourceCulture);
            }
        }
        
        internal static string BCS_KAISO_NO4 {
            get {
                return ResourceManager.GetString("BCS_KAISO_NO4", resourceCulture);
            }
        }
        
        internal static string BCS_KAISO_NO5 {
            get {
                return ResourceManager.GetString("BCS_KAISO_NO5", resourceCulture);
            }
        }
        
        internal static string BCS_KAISO_NO6 {
            get {
                return ResourceManager.GetString("BCS_KAISO_NO6", resourceCulture);
            }
        }
        
        internal static string BCS_KAISO_NO7 {
            get {
                return ResourceManager.GetString("BCS_KAISO_NO7", resourceCulture);
            }
        }
        
        internal static string BCS_KENSETSU_SHIKIZAI_CD {
            get {
                return ResourceManager.GetString("BCS_KENSETSU_SHIKIZAI_CD", resourceCulture);
            }
        }
        
        internal static string BCS_KOSHU_KAMOKU_CD {
            get {
                return ResourceManager.GetString("BCS_KOSHU_KAMOKU_CD", resourceCulture);
            }
        }
        
        internal static string BCS_MEISAI_CD1 {
            get {
                return ResourceManager.GetString("BCS_MEISAI_CD1", resourceCulture);
            }
        }
        
        internal static string BCS_MEISAI_CD2 {
            get {
                return ResourceManager.GetString("BCS_MEISAI_CD2", resourceCulture);
            }
        }
        
        internal static string BCS_MEISAI_CD3 {
            get {
                return ResourceManager.GetString("BCS_MEISAI_CD3", resourceCulture);
            }
        }
        
        internal static string BCS_MEISAI_CD4 {
            get {
                return ResourceManager.GetString("BCS_MEISAI_CD4", resourceCulture);
            }
        }
        
        internal static string BCS_MEISAI_CD5 {
            get {
                return ResourceManager.GetString("BCS_MEISAI_CD5", resourceCulture);
            }
        }
        
        internal static string BCS_MEISAI_CD6 {
            get {
                return ResourceManager.GetString("BCS_MEISAI_CD6", resourceCulture);
            }
        }
        
        internal static string BCS_MEISHO_SHITA_NM {
            get {
                return ResourceManager.GetString("BCS_MEISHO_SHITA_NM", resourceCulture);
            }
        }
        
        internal static string BCS_MEISHO_UE_NM {
            get {
                return ResourceManager.GetString("BCS_MEISHO_UE_NM", resourceCulture);
            }
        }
        
        internal static string BCS_SEKEI_KIGO {
            get {
                return ResourceManager.GetString("BCS_SEKEI_KIGO", resourceCulture);
            }
        }
        
        internal static string BCS_SHIWAKE_KBN {
            get {
                return ResourceManager.GetString("BCS_SHIWAKE_KBN", resourceCulture);
            }
        }
        
        internal static string BCS_SHIYO_SHITA_NM {
            get {
                return ResourceManager.GetString("BCS_SHIYO_SHITA_NM", resourceCulture);
            }
        }
        
        internal static string BCS_SHIYO_UE_NM {
            get {
                return ResourceManager.GetString("BCS_SHIYO_UE_NM", resourceCulture);
            }
        }
        
        internal static string BCS_SO_NO {
            get {
                return ResourceManager.GetString("BCS_SO_NO", resourceCulture);
            }
        }
        
        internal static string BCS_SUBSET_VERSION {
            get {
                return ResourceManager.GetString("BCS_SUBSET_VERSION", resourceCulture);
            }
        }
        
        internal static string BCS_SURYO_SU {
            get {
                return ResourceManager.GetString("BCS_SURYO_SU", resourceCulture);
            }
        }
        
        internal static string BCS_TANI_NM {
            get {
                return ResourceManager.GetString("BCS_TANI_NM", resourceCulture);
            }
        }
        
        internal static string BCS_TANKA_KAKERITSU {
            get {
                return ResourceManager.GetString("BCS_TANKA_KAKERITSU", resourceCulture);
            }
        }
        
        internal static string BCS_TANKA_TN {
            get {
                return ResourceManager.GetString("BCS_TANKA_TN", resourceCulture);
            }
        }
        
        internal static string BCS_TEIKA {
            get {
                return ResourceManager.GetString("BCS_TEIKA", resourceCulture);
            }
        }
        
        internal static string BCS_TOSHI_NO {
            get {
                return ResourceManager.GetString("BCS_TOSHI_NO", resourceCulture);
            }
        }
        
        internal static string BNT_MANUAL {
            get {
                return ResourceManager.GetString("BNT_MANUAL", resourceCulture);
            }
        }
        
        internal static string BTN_ADD_BETO {
            get {
                return ResourceManager.GetString("BTN_ADD_BETO", resourceCulture);
            }
        }
        
        internal static string BTN_ADD_GROUP {
            get {
                return ResourceManager.GetString("BTN_ADD_GROUP", resourceCulture);
            }
        }
        
        internal static string BTN_ADD_REF {
            get {
                return ResourceManager.GetString("BTN_ADD_REF", resourceCulture);
            }
        }
        
        internal static string BTN_ADD_REPEAT {
            get {
                return ResourceManager.GetString("BTN_ADD_REPEAT", resourceCulture);
            }
        }
        
        internal static string BTN_ADD_ROW {
            get {
                return ResourceManager.GetString("BTN_ADD_ROW", resourceCulture);
            }
        }
        
        internal static string BTN_ADD_ROW_COMMENT {
            get {
                return ResourceManager.GetString("BTN_ADD_ROW_COMMENT", resourceCulture);
            }
        }
        
        internal static string BTN_ADD_ROW_KEI {
            get {
                return ResourceManager.GetString("BTN_ADD_ROW_KEI", resourceCulture);
            }
        }
        
        internal static string BTN_ADD_ROW_NEBIKI {
            get {
                return ResourceManager.GetString("BTN_ADD_ROW_NEBIKI", resourceCulture);
            }
        }
        
        internal static string BTN_ADD_ROW_TAX {
            get {
                return ResourceManager.GetString("BTN_ADD_ROW_TAX", resourceCulture);
            }
        }
        
        internal static string BTN_ADD_SHIHARAI {
            get {
                return ResourceManager.GetString("BTN_ADD_SHIHARAI", resourceCulture);
            }
        }
        
        internal static string BTN_ADD_SONOTA {
            get {
                return ResourceManager.GetString("BTN_ADD_SONOTA", resourceCulture);
            }
        }
        
        internal static string BTN_ADD_TEKIYO {
            get {
                return ResourceManager.GetString("BTN_ADD_TEKIYO", resourceCulture);
            }
        }
        
        internal static string BTN_ADD_WITH_GREATER {
            get {
                return ResourceManager.GetString("BTN_ADD_WITH_GREATER", resourceCulture);
            }
        }
        
        internal static string BTN_ALL_BUKEN {
            get {
                return ResourceManager.GetString("BTN_ALL_BUKEN", resourceCulture);
            }
        }
        
        internal static string BTN_ALL_CLEAR {
            get {
                return ResourceManager.GetString("BTN_ALL_CLEAR", resourceCulture);
            }
        }
        
        internal static string BTN_ALL_CLOSE {
            get {
                return ResourceManager.GetString("BTN_ALL_CLOSE", resourceCulture);
            }
        }
        
        internal static string BTN_ALL_DESELECT {
            get {
                return ResourceManager.GetString("BTN_ALL_DESELECT", resourceCulture);
            }
        }
        
        internal static string BTN_ALL_KENSAKU {
            get {
                return ResourceManager.GetString("BTN_ALL_KENSAKU", resourceCulture);
            }
        }
        
        internal static string BTN_ALL_OPEN {
            get {
                return ResourceManager.GetString("BTN_ALL_OPEN", resourceCulture);
            }
        }
        
        internal static string BTN_ALL_PRESET {
            get {
                return ResourceManager.GetString("BTN_ALL_PRESET", resourceCulture);
            }
        }
        
        internal static string BTN_ALL_REPLACE {
            get {
                return ResourceManager.GetString("BTN_ALL_REPLACE", resourceCulture);
            }
        }
        
        internal static string BTN_ALL_SELECT {
            get {
                return ResourceManager.GetString("BTN_ALL_SELECT", resourceCulture);
            }
        }
        
        internal static string BTN_ALLDISP_OFF {
            get {
                return ResourceManager.GetString("BTN_ALLDISP_OFF", resourceCulture);
            }
        }
        
        internal static string BTN_ALLDISP_ON {
            get {
                return ResourceManager.GetString("BTN_ALLDISP_ON", resourceCulture);
            }
        }
        
        internal static string BTN_ATTRIBUTE {
            get {
                return ResourceManager.GetString("BTN_ATTRIBUTE", resourceCulture);
            }
        }
        
        internal static string BTN_AUTO {
            get {
                return ResourceManager.GetString("BTN_AUTO", resourceCulture);
            }
        }
        
        internal static string BTN_AUTO_ADJUST {
            get {
                return ResourceManager.GetString("BTN_AUTO_ADJUST", resourceCulture);
            }
        }
        
        internal static string BTN_AUTO_CALC_OFF {
            get {
                return ResourceManager.GetString("BTN_AUTO_CALC_OFF", resourceCulture);
            }
        }
        
        internal static string BTN_AUTO_CALC_ON {
            get {
                return ResourceManager.GetString("BTN_AUTO_CALC_ON", resourceCulture);
            }
        }
        
        internal static string BTN_AUTO_SET_TANKA_MASTER {
            get {
                return ResourceManager.GetString("BTN_AUTO_SET_TANKA_MASTER", resourceCulture);
            }
        }
        
        internal static string BTN_AZAIDISP {
            get {
                return ResourceManager.GetString("BTN_AZAIDISP", resourceCulture);
            }
        }
        
        internal static string BTN_AZAINODISP {
            get {
                return ResourceManager.GetString("BTN_AZAINODISP", resourceCulture);
            }
        }
        
        internal static string BTN_BACK {
            get {
                return ResourceManager.GetString("BTN_BACK", resourceCulture);
            }
        }
        
        internal static string BTN_BACK_SPECIFIED {
            get {
                return ResourceManager.GetString("BTN_BACK_SPECIFIED", resourceCulture);
            }
        }
        
        internal static string BTN_BACKWARD_VIEW {
            get {
                return ResourceManager.GetString("BTN_BACKWARD_VIEW", resourceCulture);
            }
        }
        
        internal static string BTN_BANGOU_MASTER_MNT {
            get {
                return ResourceManager.GetString("BTN_BANGOU_MASTER_MNT", resourceCulture);
            }
        }
        
        internal static string BTN_BCS_IN_OUT {
            get {
                return ResourceManager.GetString("BTN_BCS_IN_OUT", resourceCulture);
            }
        }
        
        internal static string BTN_BCS_OUTPUT {
            get {
                return ResourceManager.GetString("BTN_BCS_OUTPUT", resourceCulture);
            }
        }
        
        internal static string BTN_BEFORE_COMPARE {
            get {
                return ResourceManager.GetString("BTN_BEFORE_COMPARE", resourceCulture);
            }
        }
        
        internal static string BTN_BUBUN {
            get {
                return ResourceManager.GetString("BTN_BUBUN", resourceCulture);
            }
        }
        
        internal static string BTN_BUI {
            get {
                return ResourceManager.GetString("BTN_BUI", resourceCulture);
            }
        }
        
        internal static string BTN_BUKEN_EDIT {
            get {
                return ResourceManager.GetString("BTN_BUKEN_EDIT", resourceCulture);
            }
        }
        
        internal static string BTN_BUKEN_LIST {
            get {
                return ResourceManager.GetString("BTN_BUKEN_LIST", resourceCulture);
            }
        }
        
        internal static string BTN_BUKEN_MASTER_MNT {
            get {
                return ResourceManager.GetString("BTN_BUKEN_MASTER_MNT", resourceCulture);
            }
        }
        
        internal static string BTN_BUKEN_SAVE {
            get {
                return ResourceManager.GetString("BTN_BUKEN_SAVE", resourceCulture);
            }
        }
        
        internal static string BTN_BUKEN_SELECT {
            get {
                return ResourceManager.GetString("BTN_BUKEN_SELECT", resourceCulture);
            }
        }
        
        internal static string BTN_BUKKENHYOJUN_MASTER_MNT {
            get {
                return ResourceManager.GetString("BTN_BUKKENHYOJUN_MASTER_MNT", resourceCulture);
            }
        }
        
        internal static string BTN_BUNSEKI_CMP {
            get {
                return ResourceManager.GetString("BTN_BUNSEKI_CMP", resourceCulture);
            }
        }
        
        internal static string BTN_BUNSEKI_INF {
            get {
                return ResourceManager.GetString("BTN_BUNSEKI_INF", resourceCulture);
            }
        }
        
        internal static string BTN_BUNSEKI_INF_PRINT {
            get {
                return ResourceManager.GetString("BTN_BUNSEKI_INF_PRINT", resourceCulture);
            }
        }
        
        internal static string BTN_BUNSEKIHYO {
            get {
                return ResourceManager.GetString("BTN_BUNSEKIHYO", resourceCulture);
            }
        }
        
        internal static string BTN_BUNYA_MASTER_MNT {
            get {
                return ResourceManager.GetString("BTN_BUNYA_MASTER_MNT", resourceCulture);
            }
        }
        
        internal static string BTN_BUZAI_KOUKAN {
            get {
                return ResourceManager.GetString("BTN_BUZAI_KOUKAN", resourceCulture);
            }
        }
        
        internal static string BTN_BUZAI_MASTER_MNT {
            get {
                return ResourceManager.GetString("BTN_BUZAI_MASTER_MNT", resourceCulture);
            }
        }
        
        internal static string BTN_BUZAI_SELECT_ATAMADASHI {
            get {
                return ResourceManager.GetString("BTN_BUZAI_SELECT_ATAMADASHI", resourceCulture);
            }
        }
        
        internal static string BTN_BUZAI_SELECT_HYOJIRETSU_MODOSU {
            get {
                return ResourceManager.GetString("BTN_BUZAI_SELECT_HYOJIRETSU_MODOSU", resourceCulture);
            }
        }
        
        internal static string BTN_BUZAI_SELECT_SHIBORIKOMI {
            get {
                return ResourceManager.GetString("BTN_BUZAI_SELECT_SHIBORIKOMI", resourceCulture);
            }
        }
        
        internal static string BTN_BUZAIHENKAN_MASTER_MNT {
            get {
                return ResourceManager.GetString("BTN_BUZAIHENKAN_MASTER_MNT", resourceCulture);
            }
        }
        
        internal static string BTN_BUZAIKAISOU_MASTER_MNT {
            get {
                return ResourceManager.GetString("BTN_BUZAIKAISOU_MASTER_MNT", resourceCulture);
            }
        }
        
        internal static string BTN_BUZAIKAISOUSHOSAI_MASTER_MNT {
            get {
                return ResourceManager.GetString("BTN_BUZAIKAISOUSHOSAI_MASTER_MNT", resourceCulture);
            }
        }
        
        internal static string BTN_BUZAIMEISHO_MASTER_MNT {
            get {
                return ResourceManager.GetString("BTN_BUZAIMEISHO_MASTER_MNT", resourceCulture);
            }
        }
        
        internal static string BTN_BUZAISHOSAI_MASTER_MNT {
            get {
                return ResourceManager.GetString("BTN_BUZAISHOSAI_MASTER_MNT", resourceCulture);
            }
        }
        
        internal static string BTN_BUZAITANKA_MASTER_MNT {
            get {
                return ResourceManager.GetString("BTN_BUZAITANKA_MASTER_MNT", resourceCulture);
            }
        }
        
        internal static string BTN_BUZAITEKIYO_MASTER_MNT {
            get {
                return ResourceManager.GetString("BTN_BUZAITEKIYO_MASTER_MNT", resourceCulture);
            }
        }
        
        internal static string BTN_BUZAIUPDATE {
            get {
                return ResourceManager.GetString("BTN_BUZAIUPDATE", resourceCulture);
            }
        }
        
        internal static string BTN_CALC_TAX {
            get {
                return ResourceManager.GetString("BTN_CALC_TAX", resourceCulture);
            }
        }
        
        internal static string BTN_CANCEL {
            get {
                return ResourceManager.GetString("BTN_CANCEL", resourceCulture);
            }
        }
        
        internal static string BTN_CHANGE {
            get {
                return ResourceManager.GetString("BTN_CHANGE", resourceCulture);
            }
        }
        
        internal static string BTN_CHANGE_ORDER {
            get {
                return ResourceManager.GetString("BTN_CHANGE_ORDER", resourceCulture);
            }
        }
        
        internal static string BTN_CHAR_KIGO_DEL {
            get {
                return ResourceManager.GetString("BTN_CHAR_KIGO_DEL", resourceCulture);
            }
        }
        
        internal static string BTN_CHAR_REAPPLY {
            get {
                return ResourceManager.GetString("BTN_CHAR_REAPPLY", resourceCulture);
            }
        }
        
        internal static string BTN_CHECK {
            get {
                return ResourceManager.GetString("BTN_CHECK", resourceCulture);
            }
        }
        
        internal static string BTN_CHECK_DATA_SIZE {
            get {
                return ResourceManager.GetString("BTN_CHECK_DATA_SIZE", resourceCulture);
            }
        }
        
        internal static string BTN_CHECK_LINE_DEL {
            get {
                return ResourceManager.GetString("BTN_CHECK_LINE_DEL", resourceCulture);
            }
        }
        
        internal static string BTN_CHECK_LINE_DEL_FROM_MAIN {
            get {
                return ResourceManager.GetString("BTN_CHECK_LINE_DEL_FROM_MAIN", resourceCulture);
            }
        }
        
        internal static string BTN_CHECK_SURYO {
            get {
                return ResourceManager.GetString("BTN_CHECK_SURYO", resourceCulture);
            }
        }
        
        internal static string BTN_CHECK_TANKA {
            get {
                return ResourceManager.GetString("BTN_CHECK_TANKA", resourceCulture);
            }
        }
        
        internal static string BTN_CHECKED {
            get {
                return ResourceManager.GetString("BTN_CHECKED", resourceCulture);
            }
        }
        
        internal static string BTN_CI_NET_IN {
            get {
                return ResourceManager.GetString("BTN_CI_NET_IN", resourceCulture);
            }
        }
        
        internal static string BTN_CLEAR {
            get {
                return ResourceManager.GetString("BTN_CLEAR", resourceCulture);
            }
        }
        
        internal static string BTN_CLEAR_ALL {
            get {
                return ResourceManager.GetString("BTN_CLEAR_ALL", resourceCulture);
            }
        }
        
        internal static string BTN_CLEAR_FORMULA {
            get {
                return ResourceManager.GetString("BTN_CLEAR_FORMULA", resourceCulture);
            }
        }
        
        internal static string BTN_CLEAR_MOTOTEI {
            get {
                return ResourceManager.GetString("BTN_CLEAR_MOTOTEI", resourceCulture);
            }
        }
        
        internal static string BTN_CLEAR_MOTOTEI_N {
            get {
                return ResourceManager.GetString("BTN_CLEAR_MOTOTEI_N", resourceCulture);
            }
        }
        
        internal static string BTN_CLEAR_TAX {
            get {
                return ResourceManager.GetString("BTN_CLEAR_TAX", resourceCulture);
            }
        }
        
        internal static string BTN_CLOSE {
            get {
                return ResourceManager.GetString("BTN_CLOSE", resourceCulture);
            }
        }
        
        internal static string BTN_CNG_BUNSEKIHYO {
            get {
                return ResourceManager.GetString("BTN_CNG_BUNSEKIHYO", resourceCulture);
            }
        }
        
        internal static string BTN_CODE_SHUKEI_BUKEN_SAKUSEI {
            get {
                return ResourceManager.GetString("BTN_CODE_SHUKEI_BUKEN_SAKUSEI", resourceCulture);
            }
        }
        
        internal static string BTN_COL_HYOJUN {
            get {
                return ResourceManager.GetString("BTN_COL_HYOJUN", resourceCulture);
            }
        }
        
        internal static string BTN_COMMENT_COLOR_CLEAR {
            get {
                return ResourceManager.GetString("BTN_COMMENT_COLOR_CLEAR", resourceCulture);
            }
        }
        
        internal static string BTN_COMPASS_CSV_OUTPUT {
            get {
                return ResourceManager.GetString("BTN_COMPASS_CSV_OUTPUT", resourceCulture);
            }
        }
        
        internal static string BTN_COMPASS_IN_OUT {
            get {
                return ResourceManager.GetString("BTN_COMPASS_IN_OUT", resourceCulture);
            }
        }
        
        internal static string BTN_COMPASS_OUTPUT {
            get {
                return ResourceManager.GetString("BTN_COMPASS_OUTPUT", resourceCulture);
            }
        }
        
        internal static string BTN_CONSUMPTION_TAX {
            get {
                return ResourceManager.GetString("BTN_CONSUMPTION_TAX", resourceCulture);
            }
        }
        
        internal static string BTN_CONV_MEISHOTEKIYO {
            get {
                return ResourceManager.GetString("BTN_CONV_MEISHOTEKIYO", resourceCulture);
            }
        }
        
        internal static string BTN_CONV_MINUS {
            get {
                return ResourceManager.GetString("BTN_CONV_MINUS", resourceCulture);
            }
        }
        
        internal static string BTN_CONV_STRING_20 {
            get {
                return ResourceManager.GetString("BTN_CONV_STRING_20", resourceCulture);
            }
        }
        
        internal static string BTN_CONV_STRING_32 {
            get {
                return ResourceManager.GetString("BTN_CONV_STRING_32", resourceCulture);
            }
        }
        
        internal static string BTN_COPY {
            get {
                return ResourceManager.GetString("BTN_COPY", resourceCulture);
            }
        }
        
        internal static string BTN_COPY_MOTOTEI {
            get {
                return ResourceManager.GetString("BTN_COPY_MOTOTEI", resourceCulture);
            }
        }
        
        internal static string BTN_COPY_MOTOTEI_FROM {
            get {
                return ResourceManager.GetString("BTN_COPY_MOTOTEI_FROM", resourceCulture);
            }
        }
        
        internal static string BTN_COPY_MOTOTEI_RETSU_COPY {
            get {
                return ResourceManager.GetString("BTN_COPY_MOTOTEI_RETSU_COPY", resourceCulture);
            }
        }
        
        internal static string BTN_COPY_MOTOTEI_SPC_TO_SPC {
            get {
                return ResourceManager.GetString("BTN_COPY_MOTOTEI_SPC_TO_SPC", resourceCulture);
            }
        }
        
        internal static string BTN_COPY_MOTOTEI_TANI_BIKOU {
            get {
                return ResourceManager.GetString("BTN_COPY_MOTOTEI_TANI_BIKOU", resourceCulture);
            }
        }
        
        internal static string BTN_COPY_MOTOTEI_TO {
            get {
                return ResourceManager.GetString("BTN_COPY_MOTOTEI_TO", resourceCulture);
            }
        }
        
        internal static string BTN_CREATE {
            get {
                return ResourceManager.GetString("BTN_CREATE", resourceCulture);
            }
        }
        
        internal static string BTN_CSV_OUTPUT {
            get {
                return ResourceManager.GetString("BTN_CSV_OUTPUT", resourceCulture);
            }
        }
        
        internal static string BTN_CULCCOL_ADD {
            get {
                return ResourceManager.GetString("BTN_CULCCOL_ADD", resourceCulture);
            }
        }
        
        internal static string BTN_CUT {
            get {
                return ResourceManager.GetString("BTN_CUT", resourceCulture);
            }
        }
        
        internal static string BTN_CUT_SPACE {
            get {
                return ResourceManager.GetString("BTN_CUT_SPACE", resourceCulture);
            }
        }
        
        internal static string BTN_DAIICHI_KAISOU_PJ {
            get {
                return ResourceManager.GetString("BTN_DAIICHI_KAISOU_PJ", resourceCulture);
            }
        }
        
        internal static string BTN_DANNETSUTOSOU_MASTER_MNT {
            get {
                return ResourceManager.GetString("BTN_DANNETSUTOSOU_MASTER_MNT", resourceCulture);
            }
        }
        
        internal static string BTN_DATA_EDIT {
            get {
                return ResourceManager.GetString("BTN_DATA_EDIT", resourceCulture);
            }
        }
        
        internal static string BTN_DATA_INPUT {
            get {
                return ResourceManager.GetString("BTN_DATA_INPUT", resourceCulture);
            }
        }
        
        internal static string BTN_DATA_OUTPUT {
            get {
                return ResourceManager.GetString("BTN_DATA_OUTPUT", resourceCulture);
            }
        }
        
        internal static string BTN_DEFAULTDISP {
            get {
                return ResourceManager.GetString("BTN_DEFAULTDISP", resourceCulture);
            }
        }
        
        internal static string BTN_DEL_COMMENTP_ALL {
            get {
                return ResourceManager.GetString("BTN_DEL_COMMENTP_ALL", resourceCulture);
            }
        }
        
        internal static string BTN_DEL_GROUP {
            get {
                return ResourceManager.GetString("BTN_DEL_GROUP", resourceCulture);
            }
        }
        
        internal static string BTN_DEL_PAGE {
            get {
                return ResourceManager.GetString("BTN_DEL_PAGE", resourceCulture);
            }
        }
        
        internal static string BTN_DEL_ROW {
            get {
                return ResourceManager.GetString("BTN_DEL_ROW", resourceCulture);
            }
        }
        
        internal static string BTN_DEL_ROW_CHILD {
            get {
                return ResourceManager.GetString("BTN_DEL_ROW_CHILD", resourceCulture);
            }
        }
        
        internal static string BTN_DEL_ROW_CURRENT {
            get {
                return ResourceManager.GetString("BTN_DEL_ROW_CURRENT", resourceCulture);
            }
        }
        
        internal static string BTN_DEL_ROW_TEKIYO {
            get {
                return ResourceManager.GetString("BTN_DEL_ROW_TEKIYO", resourceCulture);
            }
        }
        
        internal static string BTN_DEL_SHOSU_ZERO {
            get {
                return ResourceManager.GetString("BTN_DEL_SHOSU_ZERO", resourceCulture);
            }
        }
        
        internal static string BTN_DEL_SURYO_ZERO {
            get {
                return ResourceManager.GetString("BTN_DEL_SURYO_ZERO", resourceCulture);
            }
        }
        
        internal static string BTN_DEL_TEKIYO {
            get {
                return ResourceManager.GetString("BTN_DEL_TEKIYO", resourceCulture);
            }
        }
        
        internal static string BTN_DEL_WITH_LESS {
            get {
                return ResourceManager.GetString("BTN_DEL_WITH_LESS", resourceCulture);
            }
        }
        
        internal static string BTN_DELETE {
            get {
                return ResourceManager.GetString("BTN_DELETE", resourceCulture);
            }
        }
        
        internal static string BTN_DELETE_D {
            get {
                return ResourceManager.GetString("BTN_DELETE_D", resourceCulture);
            }
        }
        
        internal static string BTN_DETAIL {
            get {
                return ResourceManager.GetString("BTN_DETAIL", resourceCulture);
            }
        }
        
        internal static string BTN_DETAIL_SETTING {
            get {
                return ResourceManager.GetString("BTN_DETAIL_SETTING", resourceCulture);
            }
        }
        
        internal static string BTN_DISP_ON_OFF {
            get {
                return ResourceManager.GetString("BTN_DISP_ON_OFF", resourceCulture);
            }
        }
        
        internal static string BTN_DISP_PATTERN_BUKKEN {
            get {
                return ResourceManager.GetString("BTN_DISP_PATTERN_BUKKEN", resourceCulture);
            }
        }
        
        internal static string BTN_DISP_PATTERN_MITSUMORI {
            get {
                return ResourceManager.GetString("BTN_DISP_PATTERN_MITSUMORI", resourceCulture);
            }
        }
        
        internal static string BTN_DISPCOL_ADD {
            get {
                return ResourceManager.GetString("BTN_DISPCOL_ADD", resourceCulture);
            }
        }
        
        internal static string BTN_DISPCOL_DEL {
            get {
                return ResourceManager.GetString("BTN_DISPCOL_DEL", resourceCulture);
            }
        }
        
        internal static string BTN_DISPLAY {
            get {
                return ResourceManager.GetString("BTN_DISPLAY", resourceCulture);
            }
        }
        
        internal static string BTN_DOWN_BY_SIGN {
            get {
                return ResourceManager.GetString("BTN_DOWN_BY_SIGN", resourceCulture);
            }
        }
        
        internal static string BTN_DOWNLOAD {
            get {
                return ResourceManager.GetString("BTN_DOWNLOAD", resourceCulture);
            }
        }
        
        internal static string BTN_EDIT {
            get {
                return ResourceManager.GetString("BTN_EDIT", resourceCulture);
            }
        }
        
        internal static string BTN_ELIMINATE {
            get {
                return ResourceManager.GetString("BTN_ELIMINATE", resourceCulture);
            }
        }
        
        internal static string BTN_END {
            get {
                return ResourceManager.GetString("BTN_END", resourceCulture);
            }
        }
        
        internal static string BTN_EXCEL {
            get {
                return ResourceManager.GetString("BTN_EXCEL", resourceCulture);
            }
        }
        
        internal static string BTN_EXCEL_EDIT {
            get {
                return ResourceManager.GetString("BTN_EXCEL_EDIT", resourceCulture);
            }
        }
        
        internal static string BTN_EXCEL_IMPORT {
            get {
                return ResourceManager.GetString("BTN_EXCEL_IMPORT", resourceCulture);
            }
        }
        
        internal static string BTN_EXCEL_IN_OUT {
            get {
                return ResourceManager.GetString("BTN_EXCEL_IN_OUT", resourceCulture);
            }
        }
        
        internal static string BTN_EXCEL_INPUT {
            get {
                return ResourceManager.GetString("BTN_EXCEL_INPUT", resourceCulture);
            }
        }
        
        internal static string BTN_EXCEL_OUTPUT {
            get {
                return ResourceManager.GetString("BTN_EXCEL_OUTPUT", resourceCulture);
            }
        }
        
        internal static string BTN_EXCEL_OUTPUT_SHANAI {
            get {
                return ResourceManager.GetString("BTN_EXCEL_OUTPUT_SHANAI", resourceCulture);
            }
        }
        
        internal static string BTN_EXCEL_OUTPUT_TEISHUTSU {
            get {
                return ResourceManager.GetString("BTN_EXCEL_OUTPUT_TEISHUTSU", resourceCulture);
            }
        }
        
        internal static string BTN_EXECUTION {
            get {
                return ResourceManager.GetString("BTN_EXECUTION", resourceCulture);
            }
        }
        
        internal static string BTN_EXPORT {
            get {
                return ResourceManager.GetString("BTN_EXPORT", resourceCulture);
            }
        }
        
        internal static string DLG_WARNING {
            get {
                return ResourceManager.GetString("DLG_WARNING", resourceCulture);
            }
        }
    }
}
