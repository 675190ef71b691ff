namespace K_ESCOMPASS_CLIENT.Resource {
    /// <summary>
    ///   ローカライズされた文字列などを検索するための、厳密に型指定されたリソース クラスです。
    /// </summary>
    // このクラスは StronglyTypedResourceBuilder クラスが ResGen
    // または Visual Studio のようなツールを使用して自動生成されました。
    // メンバーを追加または削除するには、.ResX ファイルを編集して、/str オプションと共に
    // ResGen を実行し直すか、または VS プロジェクトをビルドし直します。
    internal partial class Display {
        
        internal static string TXT_COMMENT2_REVERCE {
            get {
                return ResourceManager.GetString("TXT_COMMENT2_REVERCE", resourceCulture);
            }
        }
        
        internal static string TXT_COMMENT3 {
            get {
                return ResourceManager.GetString("TXT_COMMENT3", resourceCulture);
            }
        }
        
        internal static string TXT_COMMENT4 {
            get {
                return ResourceManager.GetString("TXT_COMMENT4", resourceCulture);
            }
        }
        
        internal static string TXT_COMPASS_DATA_TENKAI {
            get {
                return ResourceManager.GetString("TXT_COMPASS_DATA_TENKAI", resourceCulture);
            }
        }
        
        internal static string TXT_COMPASS_KAMOKU {
            get {
                return ResourceManager.GetString("TXT_COMPASS_KAMOKU", resourceCulture);
            }
        }
        
        internal static string TXT_COMPASS_SHUMOKU {
            get {
                return ResourceManager.GetString("TXT_COMPASS_SHUMOKU", resourceCulture);
            }
        }
        
        internal static string TXT_COMPULSION_UPDATE {
            get {
                return ResourceManager.GetString("TXT_COMPULSION_UPDATE", resourceCulture);
            }
        }
        
        internal static string TXT_CONCRETE {
            get {
                return ResourceManager.GetString("TXT_CONCRETE", resourceCulture);
            }
        }
        
        internal static string TXT_CONCRETE_ATARI {
            get {
                return ResourceManager.GetString("TXT_CONCRETE_ATARI", resourceCulture);
            }
        }
        
        internal static string TXT_CONFIRM_BASE_SAGYO_MOVE {
            get {
                return ResourceManager.GetString("TXT_CONFIRM_BASE_SAGYO_MOVE", resourceCulture);
            }
        }
        
        internal static string TXT_CONFIRM_DISPLAY_FALSE {
            get {
                return ResourceManager.GetString("TXT_CONFIRM_DISPLAY_FALSE", resourceCulture);
            }
        }
        
        internal static string TXT_CONFIRM_DISPLAY_TRUE {
            get {
                return ResourceManager.GetString("TXT_CONFIRM_DISPLAY_TRUE", resourceCulture);
            }
        }
        
        internal static string TXT_CONFIRM_NEXT_CHECK {
            get {
                return ResourceManager.GetString("TXT_CONFIRM_NEXT_CHECK", resourceCulture);
            }
        }
        
        internal static string TXT_CONSECUT_NUM_OFFER {
            get {
                return ResourceManager.GetString("TXT_CONSECUT_NUM_OFFER", resourceCulture);
            }
        }
        
        internal static string TXT_CONSUMPTION_TAX_KIGO {
            get {
                return ResourceManager.GetString("TXT_CONSUMPTION_TAX_KIGO", resourceCulture);
            }
        }
        
        internal static string TXT_CONTRACT_1ST_DEPTH_FALSE {
            get {
                return ResourceManager.GetString("TXT_CONTRACT_1ST_DEPTH_FALSE", resourceCulture);
            }
        }
        
        internal static string TXT_CONTRACT_1ST_DEPTH_TRUE {
            get {
                return ResourceManager.GetString("TXT_CONTRACT_1ST_DEPTH_TRUE", resourceCulture);
            }
        }
        
        internal static string TXT_CONTRACTOR {
            get {
                return ResourceManager.GetString("TXT_CONTRACTOR", resourceCulture);
            }
        }
        
        internal static string TXT_CONVERSION {
            get {
                return ResourceManager.GetString("TXT_CONVERSION", resourceCulture);
            }
        }
        
        internal static string TXT_CONVERSION_NOTHING {
            get {
                return ResourceManager.GetString("TXT_CONVERSION_NOTHING", resourceCulture);
            }
        }
        
        internal static string TXT_CONVERT {
            get {
                return ResourceManager.GetString("TXT_CONVERT", resourceCulture);
            }
        }
        
        internal static string TXT_COPY_FROM {
            get {
                return ResourceManager.GetString("TXT_COPY_FROM", resourceCulture);
            }
        }
        
        internal static string TXT_COPY_MODE_ALL {
            get {
                return ResourceManager.GetString("TXT_COPY_MODE_ALL", resourceCulture);
            }
        }
        
        internal static string TXT_COPY_MODE_BUKEN {
            get {
                return ResourceManager.GetString("TXT_COPY_MODE_BUKEN", resourceCulture);
            }
        }
        
        internal static string TXT_COPY_MODE_FOLDER_ONLY {
            get {
                return ResourceManager.GetString("TXT_COPY_MODE_FOLDER_ONLY", resourceCulture);
            }
        }
        
        internal static string TXT_COPY_MODE_PROJECT_ONLY {
            get {
                return ResourceManager.GetString("TXT_COPY_MODE_PROJECT_ONLY", resourceCulture);
            }
        }
        
        internal static string TXT_COPY_MODE_UCHIWAKE {
            get {
                return ResourceManager.GetString("TXT_COPY_MODE_UCHIWAKE", resourceCulture);
            }
        }
        
        internal static string TXT_COPY_MSG_CLEARMODE {
            get {
                return ResourceManager.GetString("TXT_COPY_MSG_CLEARMODE", resourceCulture);
            }
        }
        
        internal static string TXT_COPY_MSG_COPYMODE {
            get {
                return ResourceManager.GetString("TXT_COPY_MSG_COPYMODE", resourceCulture);
            }
        }
        
        internal static string TXT_COPY_RIGHT {
            get {
                return ResourceManager.GetString("TXT_COPY_RIGHT", resourceCulture);
            }
        }
        
        internal static string TXT_COPY_TANI_AND_TANKA_FALSE {
            get {
                return ResourceManager.GetString("TXT_COPY_TANI_AND_TANKA_FALSE", resourceCulture);
            }
        }
        
        internal static string TXT_COPY_TANI_AND_TANKA_TRUE {
            get {
                return ResourceManager.GetString("TXT_COPY_TANI_AND_TANKA_TRUE", resourceCulture);
            }
        }
        
        internal static string TXT_COPY_TO {
            get {
                return ResourceManager.GetString("TXT_COPY_TO", resourceCulture);
            }
        }
        
        internal static string TXT_COST_BUGA {
            get {
                return ResourceManager.GetString("TXT_COST_BUGA", resourceCulture);
            }
        }
        
        internal static string TXT_COSTESTIMATE {
            get {
                return ResourceManager.GetString("TXT_COSTESTIMATE", resourceCulture);
            }
        }
        
        internal static string TXT_COSTESTIMATE_SIDE {
            get {
                return ResourceManager.GetString("TXT_COSTESTIMATE_SIDE", resourceCulture);
            }
        }
        
        internal static string TXT_COSTESTIMATE_SUBMIT_KUBUN {
            get {
                return ResourceManager.GetString("TXT_COSTESTIMATE_SUBMIT_KUBUN", resourceCulture);
            }
        }
        
        internal static string TXT_COSTESTIMATE_TANKA {
            get {
                return ResourceManager.GetString("TXT_COSTESTIMATE_TANKA", resourceCulture);
            }
        }
        
        internal static string TXT_CREATE_DATET {
            get {
                return ResourceManager.GetString("TXT_CREATE_DATET", resourceCulture);
            }
        }
        
        internal static string TXT_CREATE_DATETIME {
            get {
                return ResourceManager.GetString("TXT_CREATE_DATETIME", resourceCulture);
            }
        }
        
        internal static string TXT_CTL_PLUS_CLICK {
            get {
                return ResourceManager.GetString("TXT_CTL_PLUS_CLICK", resourceCulture);
            }
        }
        
        internal static string TXT_CULCCOL_ADD {
            get {
                return ResourceManager.GetString("TXT_CULCCOL_ADD", resourceCulture);
            }
        }
        
        internal static string TXT_CURRENT_BUKEN {
            get {
                return ResourceManager.GetString("TXT_CURRENT_BUKEN", resourceCulture);
            }
        }
        
        internal static string TXT_CURRENT_KOJIKENMEI {
            get {
                return ResourceManager.GetString("TXT_CURRENT_KOJIKENMEI", resourceCulture);
            }
        }
        
        internal static string TXT_CURSOR {
            get {
                return ResourceManager.GetString("TXT_CURSOR", resourceCulture);
            }
        }
        
        internal static string TXT_D_COLUMN {
            get {
                return ResourceManager.GetString("TXT_D_COLUMN", resourceCulture);
            }
        }
        
        internal static string TXT_DAI {
            get {
                return ResourceManager.GetString("TXT_DAI", resourceCulture);
            }
        }
        
        internal static string TXT_DAI_TANI {
            get {
                return ResourceManager.GetString("TXT_DAI_TANI", resourceCulture);
            }
        }
        
        internal static string TXT_DAIDAIKEI_0_ROW {
            get {
                return ResourceManager.GetString("TXT_DAIDAIKEI_0_ROW", resourceCulture);
            }
        }
        
        internal static string TXT_DAIDAIKEI_1_ROW {
            get {
                return ResourceManager.GetString("TXT_DAIDAIKEI_1_ROW", resourceCulture);
            }
        }
        
        internal static string TXT_DAIDAIKEI_2_ROW {
            get {
                return ResourceManager.GetString("TXT_DAIDAIKEI_2_ROW", resourceCulture);
            }
        }
        
        internal static string TXT_DAIDAIKEI_3_ROW {
            get {
                return ResourceManager.GetString("TXT_DAIDAIKEI_3_ROW", resourceCulture);
            }
        }
        
        internal static string TXT_DAIDAIKEI_4_ROW {
            get {
                return ResourceManager.GetString("TXT_DAIDAIKEI_4_ROW", resourceCulture);
            }
        }
        
        internal static string TXT_DAIDAIKEI_5_ROW {
            get {
                return ResourceManager.GetString("TXT_DAIDAIKEI_5_ROW", resourceCulture);
            }
        }
        
        internal static string TXT_DAIDAIKEI_6_ROW {
            get {
                return ResourceManager.GetString("TXT_DAIDAIKEI_6_ROW", resourceCulture);
            }
        }
        
        internal static string TXT_DAIDAIKEI_7_ROW {
            get {
                return ResourceManager.GetString("TXT_DAIDAIKEI_7_ROW", resourceCulture);
            }
        }
        
        internal static string TXT_DAIDAIKEI_8_ROW {
            get {
                return ResourceManager.GetString("TXT_DAIDAIKEI_8_ROW", resourceCulture);
            }
        }
        
        internal static string TXT_DAIDAIKEI_9_ROW {
            get {
                return ResourceManager.GetString("TXT_DAIDAIKEI_9_ROW", resourceCulture);
            }
        }
        
        internal static string TXT_DAIHYO {
            get {
                return ResourceManager.GetString("TXT_DAIHYO", resourceCulture);
            }
        }
        
        internal static string TXT_DAIICHIKAISO {
            get {
                return ResourceManager.GetString("TXT_DAIICHIKAISO", resourceCulture);
            }
        }
        
        internal static string TXT_DAIICHIKAISO_BUKKEN_NAME {
            get {
                return ResourceManager.GetString("TXT_DAIICHIKAISO_BUKKEN_NAME", resourceCulture);
            }
        }
        
        internal static string TXT_DAIICHIKAISO_BUKKEN_NAME_HYOJI {
            get {
                return ResourceManager.GetString("TXT_DAIICHIKAISO_BUKKEN_NAME_HYOJI", resourceCulture);
            }
        }
        
        internal static string TXT_DAIKA {
            get {
                return ResourceManager.GetString("TXT_DAIKA", resourceCulture);
            }
        }
        
        internal static string TXT_DAIKAHYO {
            get {
                return ResourceManager.GetString("TXT_DAIKAHYO", resourceCulture);
            }
        }
        
        internal static string TXT_DAIKEI {
            get {
                return ResourceManager.GetString("TXT_DAIKEI", resourceCulture);
            }
        }
        
        internal static string TXT_DAIKEI_ROW {
            get {
                return ResourceManager.GetString("TXT_DAIKEI_ROW", resourceCulture);
            }
        }
        
        internal static string TXT_DAINIKAISHO_IKO {
            get {
                return ResourceManager.GetString("TXT_DAINIKAISHO_IKO", resourceCulture);
            }
        }
        
        internal static string TXT_DAIRININ {
            get {
                return ResourceManager.GetString("TXT_DAIRININ", resourceCulture);
            }
        }
        
        internal static string TXT_DAIRITEN {
            get {
                return ResourceManager.GetString("TXT_DAIRITEN", resourceCulture);
            }
        }
        
        internal static string TXT_DANETSUZAI {
            get {
                return ResourceManager.GetString("TXT_DANETSUZAI", resourceCulture);
            }
        }
        
        internal static string TXT_DATA_CHECK {
            get {
                return ResourceManager.GetString("TXT_DATA_CHECK", resourceCulture);
            }
        }
        
        internal static string TXT_DATA_FORMAT {
            get {
                return ResourceManager.GetString("TXT_DATA_FORMAT", resourceCulture);
            }
        }
        
        internal static string TXT_DATA_OFFER {
            get {
                return ResourceManager.GetString("TXT_DATA_OFFER", resourceCulture);
            }
        }
        
        internal static string TXT_DATA_SABUN_CHECK {
            get {
                return ResourceManager.GetString("TXT_DATA_SABUN_CHECK", resourceCulture);
            }
        }
        
        internal static string TXT_DATE_FORMAT {
            get {
                return ResourceManager.GetString("TXT_DATE_FORMAT", resourceCulture);
            }
        }
        
        internal static string TXT_DEC_PROCESS {
            get {
                return ResourceManager.GetString("TXT_DEC_PROCESS", resourceCulture);
            }
        }
        
        internal static string TXT_DEFAULT_SATEI_TN_HASU_CHOSEI_CD {
            get {
                return ResourceManager.GetString("TXT_DEFAULT_SATEI_TN_HASU_CHOSEI_CD", resourceCulture);
            }
        }
        
        internal static string TXT_DEFAULT_SU_MARUME_KBN {
            get {
                return ResourceManager.GetString("TXT_DEFAULT_SU_MARUME_KBN", resourceCulture);
            }
        }
        
        internal static string TXT_DEFAULT_SU_MARUME_SHOSU_KETA_KBN {
            get {
                return ResourceManager.GetString("TXT_DEFAULT_SU_MARUME_SHOSU_KETA_KBN", resourceCulture);
            }
        }
        
        internal static string TXT_DELETE {
            get {
                return ResourceManager.GetString("TXT_DELETE", resourceCulture);
            }
        }
        
        internal static string TXT_DELETE_JOKEN {
            get {
                return ResourceManager.GetString("TXT_DELETE_JOKEN", resourceCulture);
            }
        }
        
        internal static string TXT_DELETE_SETTINGS {
            get {
                return ResourceManager.GetString("TXT_DELETE_SETTINGS", resourceCulture);
            }
        }
        
        internal static string TXT_DENKI {
            get {
                return ResourceManager.GetString("TXT_DENKI", resourceCulture);
            }
        }
        
        internal static string TXT_DENKI_TANTO_CODE {
            get {
                return ResourceManager.GetString("TXT_DENKI_TANTO_CODE", resourceCulture);
            }
        }
        
        internal static string TXT_DENKI_TANTO_ID {
            get {
                return ResourceManager.GetString("TXT_DENKI_TANTO_ID", resourceCulture);
            }
        }
        
        internal static string TXT_DENKI_TANTOSHA {
            get {
                return ResourceManager.GetString("TXT_DENKI_TANTOSHA", resourceCulture);
            }
        }
        
        internal static string TXT_DENKI_TANTOSHA_ID {
            get {
                return ResourceManager.GetString("TXT_DENKI_TANTOSHA_ID", resourceCulture);
            }
        }
        
        internal static string TXT_DENKI_TANTOSHA_MEISHO {
            get {
                return ResourceManager.GetString("TXT_DENKI_TANTOSHA_MEISHO", resourceCulture);
            }
        }
        
        internal static string TXT_DESC {
            get {
                return ResourceManager.GetString("TXT_DESC", resourceCulture);
            }
        }
        
        internal static string TXT_DESCRIPTION_CUT_GATHER_LOWER {
            get {
                return ResourceManager.GetString("TXT_DESCRIPTION_CUT_GATHER_LOWER", resourceCulture);
            }
        }
        
        internal static string TXT_DESCRIPTION_CUT_NAME_INNER {
            get {
                return ResourceManager.GetString("TXT_DESCRIPTION_CUT_NAME_INNER", resourceCulture);
            }
        }
        
        internal static string TXT_DESCRIPTION_CUT_NAME_OVER {
            get {
                return ResourceManager.GetString("TXT_DESCRIPTION_CUT_NAME_OVER", resourceCulture);
            }
        }
        
        internal static string TXT_DESCRIPTION_CUT_NAME_VALUE {
            get {
                return ResourceManager.GetString("TXT_DESCRIPTION_CUT_NAME_VALUE", resourceCulture);
            }
        }
        
        internal static string TXT_DESCRIPTION_CUT_SPACE {
            get {
                return ResourceManager.GetString("TXT_DESCRIPTION_CUT_SPACE", resourceCulture);
            }
        }
        
        internal static string TXT_DESCRIPTION_CUT_TEKIYO_GATHER {
            get {
                return ResourceManager.GetString("TXT_DESCRIPTION_CUT_TEKIYO_GATHER", resourceCulture);
            }
        }
        
        internal static string TXT_DESCRIPTION_INSERT_SPACE {
            get {
                return ResourceManager.GetString("TXT_DESCRIPTION_INSERT_SPACE", resourceCulture);
            }
        }
        
        internal static string TXT_DESCRIPTION_MOVE_FROM_BUI {
            get {
                return ResourceManager.GetString("TXT_DESCRIPTION_MOVE_FROM_BUI", resourceCulture);
            }
        }
        
        internal static string TXT_DESCRIPTION_MOVE_TO_BUI {
            get {
                return ResourceManager.GetString("TXT_DESCRIPTION_MOVE_TO_BUI", resourceCulture);
            }
        }
        
        internal static string TXT_DESCRIPTION_NAME_GATHER_LOWER {
            get {
                return ResourceManager.GetString("TXT_DESCRIPTION_NAME_GATHER_LOWER", resourceCulture);
            }
        }
        
        internal static string TXT_DESCRIPTION_TEKIYO_GATHER_LOWER {
            get {
                return ResourceManager.GetString("TXT_DESCRIPTION_TEKIYO_GATHER_LOWER", resourceCulture);
            }
        }
        
        internal static string TXT_DETAIL {
            get {
                return ResourceManager.GetString("TXT_DETAIL", resourceCulture);
            }
        }
        
        internal static string TXT_DETAIL_COMMENT {
            get {
                return ResourceManager.GetString("TXT_DETAIL_COMMENT", resourceCulture);
            }
        }
        
        internal static string TXT_DETAIL_FORMAT {
            get {
                return ResourceManager.GetString("TXT_DETAIL_FORMAT", resourceCulture);
            }
        }
        
        internal static string TXT_DETAIL_ITEM_INFO {
            get {
                return ResourceManager.GetString("TXT_DETAIL_ITEM_INFO", resourceCulture);
            }
        }
        
        internal static string TXT_DETAIL_ITEM2 {
            get {
                return ResourceManager.GetString("TXT_DETAIL_ITEM2", resourceCulture);
            }
        }
        
        internal static string TXT_DETAIL_ITEM3 {
            get {
                return ResourceManager.GetString("TXT_DETAIL_ITEM3", resourceCulture);
            }
        }
        
        internal static string TXT_DETAIL_LEVEL {
            get {
                return ResourceManager.GetString("TXT_DETAIL_LEVEL", resourceCulture);
            }
        }
        
        internal static string TXT_DETAIL_ROW_ALL_NUM {
            get {
                return ResourceManager.GetString("TXT_DETAIL_ROW_ALL_NUM", resourceCulture);
            }
        }
        
        internal static string TXT_DETAIL_ROW_FORMAT {
            get {
                return ResourceManager.GetString("TXT_DETAIL_ROW_FORMAT", resourceCulture);
            }
        }
        
        internal static string TXT_DETAIL_ROW_NUM {
            get {
                return ResourceManager.GetString("TXT_DETAIL_ROW_NUM", resourceCulture);
            }
        }
        
        internal static string TXT_DETAIL_SHIWAKE {
            get {
                return ResourceManager.GetString("TXT_DETAIL_SHIWAKE", resourceCulture);
            }
        }
        
        internal static string TXT_DETAIL_START_ROW {
            get {
                return ResourceManager.GetString("TXT_DETAIL_START_ROW", resourceCulture);
            }
        }
        
        internal static string TXT_DETAIL_STUDY {
            get {
                return ResourceManager.GetString("TXT_DETAIL_STUDY", resourceCulture);
            }
        }
        
        internal static string TXT_DETAILS {
            get {
                return ResourceManager.GetString("TXT_DETAILS", resourceCulture);
            }
        }
        
        internal static string TXT_DETAILS_DETERMINATION {
            get {
                return ResourceManager.GetString("TXT_DETAILS_DETERMINATION", resourceCulture);
            }
        }
        
        internal static string TXT_DISABLE_CHAR_CHECK {
            get {
                return ResourceManager.GetString("TXT_DISABLE_CHAR_CHECK", resourceCulture);
            }
        }
        
        internal static string TXT_DISP_FLG {
            get {
                return ResourceManager.GetString("TXT_DISP_FLG", resourceCulture);
            }
        }
        
        internal static string TXT_DISP_FORMAT {
            get {
                return ResourceManager.GetString("TXT_DISP_FORMAT", resourceCulture);
            }
        }
        
        internal static string TXT_DISP_LIST {
            get {
                return ResourceManager.GetString("TXT_DISP_LIST", resourceCulture);
            }
        }
        
        internal static string TXT_DISP_NAME {
            get {
                return ResourceManager.GetString("TXT_DISP_NAME", resourceCulture);
            }
        }
        
        internal static string TXT_DISP_NO {
            get {
                return ResourceManager.GetString("TXT_DISP_NO", resourceCulture);
            }
        }
        
        internal static string TXT_DISP_POSITION {
            get {
                return ResourceManager.GetString("TXT_DISP_POSITION", resourceCulture);
            }
        }
        
        internal static string TXT_DISPCOL_ADD {
            get {
                return ResourceManager.GetString("TXT_DISPCOL_ADD", resourceCulture);
            }
        }
        
        internal static string TXT_DISPLAY_IMAGE {
            get {
                return ResourceManager.GetString("TXT_DISPLAY_IMAGE", resourceCulture);
            }
        }
        
        internal static string TXT_DISPNAME_UPDATE {
            get {
                return ResourceManager.GetString("TXT_DISPNAME_UPDATE", resourceCulture);
            }
        }
        
        internal static string TXT_DOITSU_HINMOKU_SEARCH {
            get {
                return ResourceManager.GetString("TXT_DOITSU_HINMOKU_SEARCH", resourceCulture);
            }
        }
        
        internal static string TXT_DOITSUMOZIGYO_SAKUJO {
            get {
                return ResourceManager.GetString("TXT_DOITSUMOZIGYO_SAKUJO", resourceCulture);
            }
        }
        
        internal static string TXT_DOJOBUI {
            get {
                return ResourceManager.GetString("TXT_DOJOBUI", resourceCulture);
            }
        }
        
        internal static string TXT_DOJOBUI_HYOGEN {
            get {
                return ResourceManager.GetString("TXT_DOJOBUI_HYOGEN", resourceCulture);
            }
        }
        
        internal static string TXT_DOJOKIKAKU {
            get {
                return ResourceManager.GetString("TXT_DOJOKIKAKU", resourceCulture);
            }
        }
        
        internal static string TXT_DOJONAME {
            get {
                return ResourceManager.GetString("TXT_DOJONAME", resourceCulture);
            }
        }
        
        internal static string TXT_DOJONAME_HYOGEN {
            get {
                return ResourceManager.GetString("TXT_DOJONAME_HYOGEN", resourceCulture);
            }
        }
        
        internal static string TXT_DOJOTANI {
            get {
                return ResourceManager.GetString("TXT_DOJOTANI", resourceCulture);
            }
        }
        
        internal static string TXT_DOJOTANI_HYOGEN {
            get {
                return ResourceManager.GetString("TXT_DOJOTANI_HYOGEN", resourceCulture);
            }
        }
        
        internal static string TXT_DOJOTEKIYO_SHIYOHYOGEN {
            get {
                return ResourceManager.GetString("TXT_DOJOTEKIYO_SHIYOHYOGEN", resourceCulture);
            }
        }
        
        internal static string TXT_DORP_AND_DRAG {
            get {
                return ResourceManager.GetString("TXT_DORP_AND_DRAG", resourceCulture);
            }
        }
        
        internal static string TXT_DOUITSU_KIKAKU {
            get {
                return ResourceManager.GetString("TXT_DOUITSU_KIKAKU", resourceCulture);
            }
        }
        
        internal static string TXT_DOUITSU_KIKAKU_BUGAKARI {
            get {
                return ResourceManager.GetString("TXT_DOUITSU_KIKAKU_BUGAKARI", resourceCulture);
            }
        }
        
        internal static string TXT_DOUITSU_MEISAI_GASAN_SINAI {
            get {
                return ResourceManager.GetString("TXT_DOUITSU_MEISAI_GASAN_SINAI", resourceCulture);
            }
        }
        
        internal static string TXT_DOUITSU_MEISAI_GASAN_SURU {
            get {
                return ResourceManager.GetString("TXT_DOUITSU_MEISAI_GASAN_SURU", resourceCulture);
            }
        }
        
        internal static string TXT_DOUITSUMOJI_SAKUJO {
            get {
                return ResourceManager.GetString("TXT_DOUITSUMOJI_SAKUJO", resourceCulture);
            }
        }
        
        internal static string TXT_DOUSA_SETTINGS {
            get {
                return ResourceManager.GetString("TXT_DOUSA_SETTINGS", resourceCulture);
            }
        }
        
        internal static string TXT_DOWNSIGN {
            get {
                return ResourceManager.GetString("TXT_DOWNSIGN", resourceCulture);
            }
        }
        
        internal static string TXT_E010_030_DESCRIPTION_LIMIT_OFF {
            get {
                return ResourceManager.GetString("TXT_E010_030_DESCRIPTION_LIMIT_OFF", resourceCulture);
            }
        }
        
        internal static string TXT_E010_030_DESCRIPTION_LIMIT_ON {
            get {
                return ResourceManager.GetString("TXT_E010_030_DESCRIPTION_LIMIT_ON", resourceCulture);
            }
        }
        
        internal static string TXT_E010_040_DESCRIPTION {
            get {
                return ResourceManager.GetString("TXT_E010_040_DESCRIPTION", resourceCulture);
            }
        }
        
        internal static string TXT_E010_050_DESCRIPTION {
            get {
                return ResourceManager.GetString("TXT_E010_050_DESCRIPTION", resourceCulture);
            }
        }
        
        internal static string TXT_E010_080_DESCRIPTION {
            get {
                return ResourceManager.GetString("TXT_E010_080_DESCRIPTION", resourceCulture);
            }
        }
        
        internal static string TXT_E010_090_DESCRIPTION {
            get {
                return ResourceManager.GetString("TXT_E010_090_DESCRIPTION", resourceCulture);
            }
        }
        
        internal static string TXT_E010_100_DESCRIPTION {
            get {
                return ResourceManager.GetString("TXT_E010_100_DESCRIPTION", resourceCulture);
            }
        }
        
        internal static string TXT_E010_210_DESCRIPTION {
            get {
                return ResourceManager.GetString("TXT_E010_210_DESCRIPTION", resourceCulture);
            }
        }
        
        internal static string TXT_E010_270_DISCRIPTION {
            get {
                return ResourceManager.GetString("TXT_E010_270_DISCRIPTION", resourceCulture);
            }
        }
        
        internal static string TXT_E015_001 {
            get {
                return ResourceManager.GetString("TXT_E015_001", resourceCulture);
            }
        }
        
        internal static string TXT_E015_002 {
            get {
                return ResourceManager.GetString("TXT_E015_002", resourceCulture);
            }
        }
        
        internal static string TXT_E015_003 {
            get {
                return ResourceManager.GetString("TXT_E015_003", resourceCulture);
            }
        }
        
        internal static string TXT_E015_004 {
            get {
                return ResourceManager.GetString("TXT_E015_004", resourceCulture);
            }
        }
        
        internal static string TXT_E030_012_DESCRIPTION {
            get {
                return ResourceManager.GetString("TXT_E030_012_DESCRIPTION", resourceCulture);
            }
        }
        
        internal static string TXT_E030_013_DESCRIPTION {
            get {
                return ResourceManager.GetString("TXT_E030_013_DESCRIPTION", resourceCulture);
            }
        }
        
        internal static string TXT_E085_010_DESCRIPTION {
            get {
                return ResourceManager.GetString("TXT_E085_010_DESCRIPTION", resourceCulture);
            }
        }
        
        internal static string TXT_EDIT {
            get {
                return ResourceManager.GetString("TXT_EDIT", resourceCulture);
            }
        }
        
        internal static string TXT_EDIT_BUKEN {
            get {
                return ResourceManager.GetString("TXT_EDIT_BUKEN", resourceCulture);
            }
        }
        
        internal static string TXT_EDIT_CHANGE {
            get {
                return ResourceManager.GetString("TXT_EDIT_CHANGE", resourceCulture);
            }
        }
        
        internal static string TXT_EDIT_FUNC {
            get {
                return ResourceManager.GetString("TXT_EDIT_FUNC", resourceCulture);
            }
        }
        
        internal static string TXT_EDIT_KAISO {
            get {
                return ResourceManager.GetString("TXT_EDIT_KAISO", resourceCulture);
            }
        }
        
        internal static string TXT_EDIT_KAMOKUBETSU {
            get {
                return ResourceManager.GetString("TXT_EDIT_KAMOKUBETSU", resourceCulture);
            }
        }
        
        internal static string TXT_EDIT_MITSUMORI {
            get {
                return ResourceManager.GetString("TXT_EDIT_MITSUMORI", resourceCulture);
            }
        }
        
        internal static string TXT_EDIT_ROW_DAI_DAI_KEI_0 {
            get {
                return ResourceManager.GetString("TXT_EDIT_ROW_DAI_DAI_KEI_0", resourceCulture);
            }
        }
        
        internal static string TXT_EDIT_ROW_DAI_DAI_KEI_1 {
            get {
                return ResourceManager.GetString("TXT_EDIT_ROW_DAI_DAI_KEI_1", resourceCulture);
            }
        }
        
        internal static string TXT_EDIT_ROW_DAI_DAI_KEI_2 {
            get {
                return ResourceManager.GetString("TXT_EDIT_ROW_DAI_DAI_KEI_2", resourceCulture);
            }
        }
        
        internal static string TXT_EDIT_ROW_DAI_DAI_KEI_3 {
            get {
                return ResourceManager.GetString("TXT_EDIT_ROW_DAI_DAI_KEI_3", resourceCulture);
            }
        }
        
        internal static string TXT_EDIT_ROW_DAI_DAI_KEI_4 {
            get {
                return ResourceManager.GetString("TXT_EDIT_ROW_DAI_DAI_KEI_4", resourceCulture);
            }
        }
        
        internal static string TXT_EDITING {
            get {
                return ResourceManager.GetString("TXT_EDITING", resourceCulture);
            }
        }
        
        internal static string TXT_EIGYO_TANTO_HONSHA {
            get {
                return ResourceManager.GetString("TXT_EIGYO_TANTO_HONSHA", resourceCulture);
            }
        }
        
        internal static string TXT_EIGYO_TANTO_SHITEN {
            get {
                return ResourceManager.GetString("TXT_EIGYO_TANTO_SHITEN", resourceCulture);
            }
        }
        
        internal static string TXT_EIJI {
            get {
                return ResourceManager.GetString("TXT_EIJI", resourceCulture);
            }
        }
        
        internal static string TXT_EISEI {
            get {
                return ResourceManager.GetString("TXT_EISEI", resourceCulture);
            }
        }
        
        internal static string TXT_EISEI_KUCHO {
            get {
                return ResourceManager.GetString("TXT_EISEI_KUCHO", resourceCulture);
            }
        }
        
        internal static string TXT_EISEI_TANTO_ID {
            get {
                return ResourceManager.GetString("TXT_EISEI_TANTO_ID", resourceCulture);
            }
        }
        
        internal static string TXT_EISEI_TANTOSHA {
            get {
                return ResourceManager.GetString("TXT_EISEI_TANTOSHA", resourceCulture);
            }
        }
        
        internal static string TXT_EISEI_TANTOSHA_ID {
            get {
                return ResourceManager.GetString("TXT_EISEI_TANTOSHA_ID", resourceCulture);
            }
        }
    }
}
