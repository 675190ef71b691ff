/*
 * Holds the relative addresses of the server's service operations as string constants, so callers
 * name each endpoint symbolically instead of repeating a literal. Each group starts with a prefix
 * naming a ".svc/" service file, and every operation constant is that prefix plus an operation
 * name, joined by the compiler as a constant expression: "A001_Login.svc/" + "CheckUser" gives
 * "A001_Login.svc/CheckUser". The values have no scheme, host or leading slash, so they form a
 * full address only once appended to a base address. Several distinct prefixes hold the same
 * service file, and a constant may use a prefix declared further down, because C# resolves const
 * references regardless of textual order. Being public const, these values are copied into each
 * using assembly when it compiles, so a changed path reaches other assemblies only after they are
 * rebuilt.
 */
namespace K_ESCOMPASS_CLIENT_LIB.Constant
{
    /// <summary>
    /// K-ESCOMPASS_SERVICE関連の定数クラス
    /// </summary>
    public class ServiceConstant
    {
        /// <summary>
        /// A001L_LoginのImportEPC
        /// </summary>
        private const string A001_LOGIN = "A001_Login.svc/";

        /// <summary>
        /// A001_Loginのメソッド「CheckUser」
        /// </summary>
        public const string A001_LOGIN_CHECK_USER = A001_LOGIN + "CheckUser";

        /// <summary>
        /// A001_Loginのメソッド「ChangePassword」
        /// </summary>
        public const string A001_LOGIN_CHANGE_PASSWORD = A001_LOGIN + "ChangePassword";

        /// <summary>
        /// A001_Loginのメソッド「UpdateLoginDate」
        /// </summary>
        public const string A001_LOGIN_UPDATE_LOGIN_DATE = A001_LOGIN + "UpdateLoginDate";

        /// <summary>
        /// A001_Loginのメソッド「CheckDataBaseState」
        /// </summary>
        public const string A001_LOGIN_CHECK_DATA_BASE_STATE = A001_LOGIN + "CheckDataBaseState";

        /// <summary>
        /// A001_Loginのメソッド「StartService」
        /// </summary>
        public const string A001_LOGIN_START_SERVICE = A001_LOGIN + "StartService";

        /// <summary>
        /// StartService IIS状態確認用
        /// </summary>
        public const string A001_LOGIN_CHECK_IIS = A001_LOGIN + "CheckIISService";

        /// <summary>
        /// A001_LOGINのメソッド「ClearLoginInfo」
        /// </summary>
        public const string A001_CLEAR_LOGIN_INFO = A001_LOGIN + "ClearLoginInfo";

        /// <summary>
        /// A001_Loginのメソッド「GetHaitaDetail」
        /// </summary>
        public const string A001_GET_HAITA_DETAIL = A001_LOGIN + "GetHaitaDetail";



        /// <summary>
        /// A002L_LicenseのImportEPC
        /// </summary>
        private const string A002_LICENSE = "A002_License.svc/";

        /// <summary>
        /// A002_Licenseのメソッド「CheckLicense」
        /// </summary>
        public const string A002_LICENSE_CHECK = A002_LICENSE + "CheckLicense";

        /// <summary>
        /// A002_Licenseのメソッド「Login」
        /// </summary>
        public const string A002_LICENSE_LOGIN = A002_LICENSE + "Login";

        /// <summary>
        /// A002_Licenseのメソッド「Logout」
        /// </summary>
        public const string A002_LICENSE_LOGOUT = A002_LICENSE + "Logout";

        /// <summary>
        /// B010_EscortMenuのImportEPC
        /// </summary>
        public const string B010_ESCORT_MENU = "B010_EscortMenu.svc/";

        /// <summary>
        /// B010_EscortMenuのメソッド「GetBukenRireki」
        /// </summary>
        public const string B010_ESCORT_MENU_GET_BUKEN_RIREKI = B010_ESCORT_MENU + "GetBukenRireki";

        /// <summary>
        /// B010_EscortMenuのメソッド「SetBukenRireki」
        /// </summary>
        public const string B010_ESCORT_MENU_SET_BUKEN_RIREKI = B010_ESCORT_MENU + "SetBukenRireki";

        /// <summary>
        /// B010_EscortMenuのメソッド「GetProjectBukenInf」
        /// </summary>
        public const string B010_ESCORT_MENU_GET_PROJECT_BUKEN_INF = B010_ESCORT_MENU + "GetProjectBukenInf";

        /// <summary>
        /// B010_EscortMenuのメソッド「GetLastUpdateSystemCommon」
        /// </summary>
        public const string B010_ESCORT_MENU_GET_LAST_UPDATE_SYSTEM_COMMON =
            B010_ESCORT_MENU + "GetLastUpdateSystemCommon";

        /// <summary>
        /// B010_番号帳票メンテナンスのImportEPC
        /// </summary>
        public const string B010_BANGO_MASTER_MAINTENANCE = "B010_BangoMasterMaintenance.svc/";

        /// <summary>
        /// B010_番号帳票メンテナンスのメソッド「GetBangoTypeMstData」
        /// </summary>
        public const string B010_BANGO_MASTER_GET_BANGO_TYPE_MST_DATA =
            B010_BANGO_MASTER_MAINTENANCE + "GetBangoTypeMstData";

        /// <summary>
        /// B010_番号帳票メンテナンスのメソッド「GetBangoTypeData」
        /// </summary>
        public const string B010_BANGO_MASTER_GET_BANGO_TYPE_DATA = B010_BANGO_MASTER_MAINTENANCE + "GetBangoTypeData";

        /// <summary>
        /// B010_番号帳票メンテナンスのメソッド「GetUchiwakeKigoMstData」
        /// </summary>
        public const string B010_BANGO_MASTER_GET_UCHIWAKEKIGO_MST_DATA =
            B010_BANGO_MASTER_MAINTENANCE + "GetUchiwakeKigoMstData";

        /// <summary>
        /// B010_番号帳票メンテナンスのメソッド「GetUchiwakeKigoData」
        /// </summary>
        public const string B010_BANGO_MASTER_GET_UCHIWAKEKIGO_DATA =
            B010_BANGO_MASTER_MAINTENANCE + "GetUchiwakeKigoData";

        /// <summary>
        /// B010_番号帳票メンテナンスのメソッド「WriteUchiwakeKigoMstData」
        /// </summary>
        public const string B010_BANGO_MASTER_WRITE_UCHIWAKE_KIGO_MST_DATA =
            B010_BANGO_MASTER_MAINTENANCE + "WriteUchiwakeKigoMstData";

        /// <summary>
        /// B010_番号帳票メンテナンスのメソッド「WriteUchiwakeKigoData」
        /// </summary>
        public const string B010_BANGO_MASTER_WRITE_UCHIWAKE_KIGO_DATA =
            B010_BANGO_MASTER_MAINTENANCE + "WriteUchiwakeKigoData";

        /// <summary>
        /// B010_番号帳票メンテナンスのメソッド「WriteBangoTypeMstData」 
        /// </summary>
        public const string B010_BANGO_MASTER_WRITE_BANGO_TYPE_MST_DATA =
            B010_BANGO_MASTER_MAINTENANCE + "WriteBangoTypeMstData";

        /// <summary>
        /// B010_番号帳票メンテナンスのメソッド「WriteBangoTypeData」
        /// </summary>
        public const string B010_BANGO_MASTER_WRITE_BANGO_TYPE_DATA = B010_BANGO_MASTER_MAINTENANCE + "WriteBangoTypeData";

        /// <summary>
        /// B010_番号帳票メンテナンスのメソッド「GetYosanMaster」
        /// </summary>
        public const string B010_BANGO_MASTER_GET_YOSAN_MASTER = B010_BANGO_MASTER_MAINTENANCE + "GetYosanMst";

        /// <summary>
        /// B010_番号帳票メンテナンスのメソッド「WriteYosanMaster」
        /// </summary>
        public const string B010_BANGO_MASTER_WRITE_YOSAN_MASTER = B010_BANGO_MASTER_MAINTENANCE + "WriteYosanMst";

        /// <summary>
        /// C000_CommonのImportEPC
        /// </summary>
        private const string C000_COMMON = "C000_Common.svc/";

        /// <summary>
         /// C000_Commonのメソッド「GetUserMstList」
         /// </summary>
        public const string C000_COMMON_GET_USERMST_INF = C000_COMMON + "GetUserMstList";

        /// <summary>
        /// C000_Commonのメソッド「GetProjectInf」
        /// </summary>
        public const string C000_COMMON_GET_PROJECT_INF = C000_COMMON + "GetProjectInf";

        /// <summary>
        /// C000_Commonのメソッド「GetProjectDALRIVOInf」
        /// </summary>
        public const string C000_COMMON_GET_PROJECT_DALRIVO_INF = C000_COMMON + "GetProjectDALRIVOInf";

        /// <summary>
        /// C00_Commonのメソッド「GetBukenForCollect」
        /// </summary>
        public const string C000_COMMON_GET_BUKEN_FOR_COLLECT = C000_COMMON + "ReadCollectionBukenRecords";
        /// <summary>
        /// C00_Commonのメソッド「GetBukenForCollect」
        /// </summary>
        public const string C000_COMMON_GET_BUKEN_FOR_COLLECT_Brinetro = C000_COMMON + "ReadCollectionBrinetroBukenRecords";
        /// <summary>
        /// C010_ProjectBukenのImportEPC
        /// </summary>
        private const string C010_PROJECTBUKEN = "C010_ProjectBuken.svc/";

        /// <summary>
        /// C010_ProjectBukenのメソッド「GetBukenSearch」
        /// </summary>
        public const string C010_PROJECTBUKEN_GET_BUKEN_SEARCH = C010_PROJECTBUKEN + "GetBukenSearch";

        /// <summary>
        /// C010_ProjectBukenのメソッド「GetEditingState」
        /// </summary>
        public const string C010_PROJECTBUKEN_GET_EDITING_STATE = C010_PROJECTBUKEN + "GetEditingState";

        /// <summary>
        /// C010_ProjectBukenのメソッド「SetBukenRireki」
        /// </summary>
        public const string C010_PROJECTBUKEN_SET_BUKEN_RIREKI = C010_PROJECTBUKEN + "SetBukenRireki";

        /// <summary>
        /// C010_ProjectBukenのメソッド「Check_DataSize」
        /// </summary>
        public const string C010_PROJECTBUKEN_CHECK_DATA_SIZE = C010_PROJECTBUKEN + "Check_DataSize";

        /// <summary>
        /// C010_ProjectBukenのメソッド「Optimize」
        /// </summary>
        public const string C010_PROJECTBUKEN_OPTIMIZE = C010_PROJECTBUKEN + "ExecDBShrink";

        /// <summary>
        /// C010_ProjectBukenのメソッド「ReadMstJuchu」
        /// </summary>
        public const string C010_PROJECTBUKEN_READ_MST_JUCHU = C010_PROJECTBUKEN + "ReadMstJuchu";

        /// <summary>
        /// C010_ProjectBukenのメソッド「ReadEdabanIncrementAFS_OPCD6」
        /// </summary>
        public const string C010_EDABAN_AUTO_NUMBERING = C010_PROJECTBUKEN + "ReadEdabanIncrementAFS_OPCD6";

        /// <summary>
        /// C010_ProjectBukenのメソッド「ReadGeppo」
        /// </summary>
        public const string C010_GEPPO = C010_PROJECTBUKEN + "ReadGeppoList";

        /// <summary>
        /// C010_ProjectBukenのメソッド「WriteGeppo」
        /// </summary>
        public const string C010_GEPPO_TOROKU = C010_PROJECTBUKEN + "WriteGeppo";

        /// <summary>
        /// C010_ProjectBukenのメソッド「ReadGeppoDetailHeaderList」
        /// </summary>
        public const string C010_GEPPO_DETAIL_HEADER = C010_PROJECTBUKEN + "ReadGeppoDetailHeaderList";

        /// <summary>
        /// C010_ProjectBukenのメソッド「ReadGeppoDetailList」
        /// </summary>
        public const string C010_GEPPO_DETAIL = C010_PROJECTBUKEN + "ReadGeppoDetailList";

        /// <summary>
        /// C010_ProjectBukenのメソッド「UpdateGeppoKanriSpread」
        /// </summary>
        public const string C010_GEPPO_UPDATE_KANRI = C010_PROJECTBUKEN + "UpdateGeppoKanriSpread";

        /// <summary>
        /// C010_ProjectBukenのメソッド「UpdateGeppoShukeiSpread」
        /// </summary>
        public const string C010_GEPPO_UPDATE_SHUKEI = C010_PROJECTBUKEN + "UpdateGeppoShukeiSpread";

        /// <summary>
        /// C010_ProjectBukenのメソッド「CheckHDDVolume」
        /// </summary>
        public const string C010_ZANRYO_KAKUNIN = C010_PROJECTBUKEN + "ReadHDDVolume";

        /// <summary>
        /// C010_ProjectBukenのメソッド「MoveFolderPosition」
        /// </summary>
        public const string C010_FOLDER_MOVE = C010_PROJECTBUKEN + "MoveFolderPosition";

        /// <summary>
        /// C010_ProjectBukenのメソッド「ChangeShitenkanBukenMode」
        /// </summary>
        public const string C010_SHITENKAN_HYOJI_MODE_KIRIKAE = C010_PROJECTBUKEN + "ChangeShitenkanBukenMode";

        /// <summary>
        /// C010_ProjectBukenのメソッド「GetCompassProjectBuken」
        /// </summary>
        public const string C010_GET_CP_GAIYO = C010_PROJECTBUKEN + "GetCompassProjectBuken";

        /// <summary>
        /// C010_ProjectBukenのメソッド「GetCompassProjectBuken_Brinetro」
        /// </summary>
        public const string C010_GET_CP_GAIYO_BRINETRO = C010_PROJECTBUKEN + "GetCompassProjectBuken_Brinetro";

        /// <summary>
        /// C010_ProjectBukenのメソッド「DeleteGetCompassProjectBuken」
        /// </summary>
        public const string C010_DELETE_GET_CP_GAIYO = C010_PROJECTBUKEN + "DeleteGetCompassProjectBuken";

        /// <summary>
        /// C010_ProjectBukenのメソッド「GetServerVersion」
        /// </summary>
        public const string C010_GET_SERVER_VERSION = C010_PROJECTBUKEN + "GetServerVersion";


        /// <summary>
        /// C020_ProjectUpdateのImportEPC
        /// </summary>
        private const string C020_PROJECTUPDATE = "C020_ProjectUpdate.svc/";

        /// <summary>
         /// C020_ProjectUpdateのメソッド「WriteProjectInf」
         /// </summary>
        public const string C020_PROJECTUPDATE_UPDATE_PROJECT_INF = C020_PROJECTUPDATE + "WriteProjectInf";

        /// <summary>
        /// C020_ProjectUpdateのメソッド「WriteProjectDALRIVOInf」
        /// </summary>
        public const string C020_PROJECTUPDATE_UPDATE_PROJECT_DALRIVO_INF = C020_PROJECTUPDATE + "WriteProjectDALRIVOInf";

        /// <summary>
         /// C020_ProjectUpdateのメソッド「ChkShitenMitsumoriki」
         /// ※支店見積実行書作成依頼確認メソッド
         /// </summary>
        public const string C020_PROJECTUPDATE_CHK_SHITENMITSUMORIKI = C020_PROJECTUPDATE + "CheckShitenMitsumoriki";

        /// <summary>
        /// C030_BukenUpdateのImportEPC
        /// </summary>
        private const string C030_BUKENUPDATE = "C030_BukenUpdate.svc/";

        /// <summary>
        /// C030_BukenUpdateのメソッド「GetBukenInf」
        /// </summary>
        public const string C030_BUKENINF_GET_BUKEN_INF = C030_BUKENUPDATE + "GetBukenInf";

        /// <summary>
        /// C030_BukenUpdateのメソッド「GetBukenDALRIVOInf」
        /// </summary>
        public const string C030_BUKENINF_GET_BUKEN_DALRIVO_INF = C030_BUKENUPDATE + "GetBukenDALRIVOInf";

        /// <summary>
        /// C030_BukenUpdateのメソッド「ChkBukenCode」
        /// </summary>
        public const string C030_BUKENUPDATE_CHK_BUKENCODE = C030_BUKENUPDATE + "ChkBukenCode";
        /// <summary>
        /// C030_BukenUpdateのメソッド「ChkBukenCode_Brinetro」
        /// </summary>
        public const string C030_BUKENUPDATE_CHK_BUKENCODE_BRINETRO = C030_BUKENUPDATE + "ChkBukenCode_Brinetro";

        /// <summary>
        /// C030_BukenUpdateのメソッド「ChkProjectCode_Brinetro」
        /// </summary>
        public const string C030_BUKENUPDATE_CHK_PJCODE_BRINETRO = C030_BUKENUPDATE + "ChkProjectCode_Brinetro";

        /// <summary>
        /// C030_BukenUpdateのメソッド「WriteBukenInf」
        /// </summary>
        public const string C030_BUKENUPDATE_UPDATE_BUKEN_INF = C030_BUKENUPDATE + "WriteBukenInf";

        /// <summary>
        /// C030_BukenUpdateのメソッド「WriteDALRIVOBukenInf」
        /// </summary>
        public const string C030_BUKENUPDATE_UPDATE_BUKEN_DALRIVO_INF = C030_BUKENUPDATE + "WriteBukenDALRIVOInf";

        /// <summary>
        /// C030_BukenUpdateのメソッド「GetGaiyoBunsekiInf」
        /// </summary>
        public const string C030_BUKENUPDATE_GET_GAIYO_BUNSEKI = C030_BUKENUPDATE + "GetGaiyoBunsekiInf";

        /// <summary>
        /// C030_BukenUpdateのメソッド「SetGaiyoBunsekiInf」
        /// </summary>
        public const string C030_BUKENUPDATE_SET_GAIYO_BUNSEKI = C030_BUKENUPDATE + "SetGaiyoBunsekiInf";

        /// <summary>
        /// C030_BukenUpdateのメソッド「GetGentaniInf」
        /// </summary>
        public const string C030_BUKENUPDATE_GET_GENTANI = C030_BUKENUPDATE + "GetGentaniInf";

        /// <summary>
        /// C030_BukenUpdateのメソッド「SetGentaniInf」
        /// </summary>
        public const string C030_BUKENUPDATE_SET_GENTANI = C030_BUKENUPDATE + "SetGentaniInf";
        /// <summary>
        /// C030_BukenUpdateのメソッド「CheckDuplicateBukenNm」
        /// </summary>
        public const string C030_BUKENUPDATE_CHECK_DUPLICATE_BUKEN_NM = C030_BUKENUPDATE + "CheckDuplicateBukenNm";

        /// <summary>
        /// C030_ProjectUpdateのメソッド「ChkTashitenUser」
        /// ※脱退ユーザーＤＢ存在確認
        /// </summary>
        public const string C030_PROJECTUPDATE_CHK_TASHITENUSER = C030_BUKENUPDATE + "SearchPermitedShitenTable";

        /// <summary>
        /// C030_ProjectUpdateのメソッド「RegTashitenUser」
        /// ※脱退ユーザーＤＢ存在確認
        /// </summary>
        public const string C030_PROJECTUPDATE_REG_TASHITENUSER = C030_BUKENUPDATE + "WritePermitedShitenTable";

        /// <summary>
        /// 発注先取得（発注先一覧）
        /// 発注先一覧画面のDB読込
        /// </summary>
        public const string C030_BUKENUPDATE_READ_MST_HACHUSAKI_LIST = C030_BUKENUPDATE + "ReadMstHachusakiList";

        /// <summary>
        /// 発注先削除
        /// 発注先一覧画面のDB削除
        /// </summary>
        public const string C030_BUKENUPDATE_DERETE_MST_HACHUSAKI = C030_BUKENUPDATE + "DeleteMstHachusaki";

        /// <summary>
        /// 発注先評価テーブル　登録
        /// </summary>
        public const string C030_BUKENUPDATE_WRITE_HACHUSAKI_HYOKA = C030_BUKENUPDATE + "WriteMstHachusakiHyoka";

        /// <summary>
        /// 建物施工実績　取得
        /// </summary>
        public const string C030_BUKENUPDATE_READ_MST_TATEMONO_SEKO_JISEKI = C030_BUKENUPDATE + "ReadMstTatemonoSekoJiseki";

        /// <summary>
        /// 発注先　取得
        /// </summary>
        public const string C030_BUKENUPDATE_READ_MST_HACHUSAKI_INF = C030_BUKENUPDATE + "ReadMstHachusaki";
        
        /// <summary>
        /// 発注先評価データ取得
        /// </summary>
        public const string C030_BUKENUPDATE_READ_HACHUSAKI_HYOKA = C030_BUKENUPDATE + "ReadHachusakiHyoka";

        /// <summary>
        /// 発注先　→ 発注先評価マスタリスト取得
        /// </summary>
        public const string C030_BUKENUPDATE_READ_MST_HACHUSAKI_HYOKA_LIST = C030_BUKENUPDATE + "ReadMstHachusakiHyoka";

        /// <summary>
        /// 発注先　→　発注先評価Table　削除
        /// </summary>
        public const string C030_BUKENUPDATE_DELETE_HACHUSAKI_HYOKA = C030_BUKENUPDATE + "DeleteHachusakiHyoka";

        /// <summary>
        /// 発注先評価登録
        /// </summary>
        public const string C030_BUKEN_UPDATE_UPDATE_HACHUSAKI = C030_BUKENUPDATE + "UpdateMstHachusaki";

        /// <summary>
        /// 偉積実Table　読込
        /// </summary>
        public const string C030_BUKENUPDATE_READ_TOTAL_SHOKEIHI_INF = C030_BUKENUPDATE + "ReadTotalShokeihi";

        /// <summary>
        /// C030_BukenUpdateのメソッド「UpdateTogoCheck」
        /// </summary>
        public const string C030_BUKENUPDATE_UPDATE_TOGO_CHECK_INF = C030_BUKENUPDATE + "UpdateTogoCheck";
      
        /// <summary>
        /// C031_KagamiYokoshoのImportEPC
        /// </summary>
        private const string C031_KAGAMI_YOKOSHO = "C031_KagamiYokosho.svc/";

        /// <summary>
         /// C031_KagamiYokoshoのメソッド「GetKagamiYokosho」
         /// </summary>
        public const string C031_KAGAMI_YOKOSHO_GET_KAGAMI_YOKOSHO = C031_KAGAMI_YOKOSHO + "GetKagamiYokosho";

        /// <summary>
        /// C031_KagamiYokoshoのメソッド「GetUkeoishaList」
        /// </summary>
        public const string C031_KAGAMI_YOKOSHO_GET_UKEOISHA_LIST = C031_KAGAMI_YOKOSHO + "GetUkeoishaList";

        /// <summary>
        /// C031_KagamiYokoshoのメソッド「GetKingakuKeisan」
        /// </summary>
        public const string C031_KAGAMI_YOKOSHO_GET_KINGAKU_KEISAN = C031_KAGAMI_YOKOSHO + "GetKingakuKeisan";

        /// <summary>
        /// C031_KagamiYokoshoのメソッド「GetBukenSetei」
        /// </summary>
        public const string C031_KAGAMI_YOKOSHO_GET_BUKEN_SETEI = C031_KAGAMI_YOKOSHO + "GetBukenSetei";

        /// <summary>
        /// C031_KagamiYokoshoのメソッド「WriteKagamiYokosho」
        /// </summary>
        public const string C031_KAGAMI_YOKOSHO_WRITE_KAGAMI_YOKOSHO = C031_KAGAMI_YOKOSHO + "WriteKagamiYokosho";

        /// <summary>
        /// C031_KagamiYokoshoのメソッド「WriteBukenSetei」
        /// </summary>
        public const string C031_KAGAMI_YOKOSHO_WRITE_BUKEN_SETEI = C031_KAGAMI_YOKOSHO + "WriteBukenSetei";

        /// <summary>
        /// C031_KagamiYokoshoのメソッド「GetPrintSetei」
        /// </summary>
        public const string C031_KAGAMI_YOKOSHO_GET_PRINT_SETEI = C031_KAGAMI_YOKOSHO + "GetPrintSetei";

        /// <summary>
        /// C031_KagamiYokoshoのメソッド「GetBukenSeteiDetail」
        /// </summary>
        public const string C031_KAGAMI_YOKOSHO_GET_BUKEN_SETEI_DETAIL = C031_KAGAMI_YOKOSHO + "GetBukenSeteiDetail";

        /// <summary>
        /// C040_DelProjectBukenのImportEPC
        /// </summary>
        private const string C040_DEL_PROJECT_BUKEN = "C040_DelProjectBuken.svc/";

        /// <summary>
         /// C040_DelProjectBukenのメソッド「WriteProjectBukenDelflg」
         /// </summary>
        public const string C040_DEL_PROJECT_BUKEN_WRITE_PROJECT_BUKEN_DEL_FLG =
            C040_DEL_PROJECT_BUKEN + "WriteProjectBukenDelflg";

        /// <summary>
        /// C050_TrashのImportEPC
        /// </summary>
        private const string C050_TRASH = "C050_Trash.svc/";

        /// <summary>
        /// C050_TrashのメソッドGetProjectBukenDelFlgList
        /// </summary>
        public const string C050_TRASH_GET_PROJECT_BUKEN_DEL_FLG_LIST = C050_TRASH + "GetProjectBukenDelFlgList";

        /// <summary>
        /// C050_Trashのメソッド「DeleteProjectBukenTrashClear」
        /// </summary>
        public const string C050_TRASH_DELETE_PROJECT_BUKEN_TRASH_CLEAR = C050_TRASH + "DeleteProjectBukenTrashClear";

        /// <summary>
        /// C050_TrashのメソッドDeleteProjectBukenTree
        /// ゴミ箱から個別指定でレコードを完全削除
        /// </summary>
        public const string C050_TRASH_DELETE_PROJECT_BUKEN_TREE = C050_TRASH + "DeleteProjectBukenTree";

        /// <summary>
        /// C050_Trashのメソッド「WriteProjectBukenDelFlgRest」
        /// </summary>
        public const string C050_TRASH_WRITE_PROJECT_BUKEN_DEL_FLG_REST = C050_TRASH + "WriteProjectBukenDelFlgRest";

        /// <summary>
        /// C050_Trashのメソッド「ReduceProjectData」
        /// データー縮小処理
        /// </summary>
        public const string C050_DELETE_PROJECT_BUKEN_TREE = C050_TRASH + "ReduceProjectData";

        /// <summary>
        /// C061_ProjectExportのImportEPC
        /// </summary>
        private const string C061_PROJECT_EXPORT = "C061_ProjectBukenExport.svc/";

        /// <summary>
        /// C06_ProjectExportのメソッド「SetBukenCollection_Haita」
        /// </summary>
        public const string C061_PROJECT_BUKEN_EXPORT_SET_BUKEN_COLLECTION_HAITA =
            C061_PROJECT_EXPORT + "SetBukenCollectionHaita";

        // C061_ProjectExportのメソッド「Export」
        public const string C061_PROJECT_EXPORT_EXPORT_PROJECT_BUKEN =
            C061_PROJECT_EXPORT + "ExportProjectBuken";

        // C061_ProjectExportのメソッド「Del_BukenCollection_Haita」
        public const string C061_PROJECT_BUKEN_EXPORT_DEL_BUKEN_COLLECTION_HAITA =
            C061_PROJECT_EXPORT + "DelBukenCollectionHaita";

        /// <summary>
        /// C062_ProjectImportのImportEPC
        /// </summary>
        private const string C062_PROJECT_IMPORT = "C062_ProjectBukenImport.svc/";

        // C062_ProjectImportのメソッド「CheckImportBukenCode」
        public const string C062_PROJECT_IMPORT_CHECK_IMPORT_BUKEN_CODE =
            C062_PROJECT_IMPORT + "CheckImportBukenCode";

        // C062_ProjectImportのメソッド「ImportProjectBuken」
        public const string C062_PROJECT_IMPORT_IMPORT_PROJECT_BUKEN =
            C062_PROJECT_IMPORT + "ImportProjectBuken";

        // C062_ProjectImportのメソッド「ImportProjectBukenTnKoteiKeep」
        public const string C062_PROJECT_IMPORT_IMPORT_PROJECT_BUKEN_TNKOTEI_KEEP =
            C062_PROJECT_IMPORT + "ImportProjectBukenTnKoteiKeep";

        // C062_ProjectImportのメソッド「ImportProjectBukenKeisanKeihiKeep」
        public const string C062_PROJECT_IMPORT_IMPORT_PROJECT_BUKEN_KEIASNKEIHI_KEEP =
            C062_PROJECT_IMPORT + "ImportProjectBukenKeisanKeihiKeep";

        /// <summary>
        /// A.F.S版取込専用
        /// </summary>
        public const string C062_PROJECT_IMPORT_IMPORT_PROJECT_BUKEN_OPCD6 =
            C062_PROJECT_IMPORT + "ImportProjectBuken_OPCD6";

        /// <summary>
        /// C100_FileTransferのImportEPC
        /// </summary>
        private const string C100_FILETRANSFER = "C100_FileTransfer.svc/";

        /// <summary>
        /// C100_FileTransferのメソッド「GetFileList」
        /// </summary>
        public const string C100_FILETRANSFER_GET_FILE_LIST = C100_FILETRANSFER + "GetFileList";

        /// <summary>
        /// C100_FileTransferのメソッド「GetAllFileList」
        /// </summary>
        public const string C100_FILETRANSFER_GET_ALL_FILE_LIST = C100_FILETRANSFER + "GetAllFileList";

        /// <summary>
        /// C100_FileTransferのメソッド「DownloadFile」
        /// </summary>
        public const string C100_FILETRANSFER_DOWNLOAD_FILE = C100_FILETRANSFER + "DownloadFile";

        /// <summary>
        /// C100_FileTransferのメソッド「UploadFile」
        /// </summary>
        public const string C100_FILETRANSFER_UPLOAD_FILE = C100_FILETRANSFER + "UploadFile";

        /// <summary>
        /// C100_FileTransferのメソッド「RegistLink」
        /// </summary>
        public const string C100_FILETRANSFER_REGIST_LINK = C100_FILETRANSFER + "RegistLink";

        /// <summary>
        /// C100_FileTransferのメソッド「DeleteFile」
        /// </summary>
        public const string C100_FILETRANSFER_DELETE_FILE = C100_FILETRANSFER + "DeleteFile";
        /// <summary>
        /// C100_FileTransferのメソッド「GetProjectBukenList」
        /// 検索
        /// </summary>
        public const string C100_FILETANSFER_GET_PROJECT_BUKEN_LIST = C100_FILETRANSFER + "GetProjectBukenList";
        /// <summary>
        /// C120_BukenSeteiのImportEPC
        /// </summary>
        private const string C120_BUKEN_SETEI = "C120_BukenSetei.svc/";

        /// <summary>
        /// C120_BukenSeteiのメソッド「GetBukenSetei」
        /// </summary>
        public const string C120_BUKEN_SETEI_GET_BUKEN_SETEI = C120_BUKEN_SETEI + "GetBukenSetei";

        /// <summary>
        /// C120_BukenSeteiのメソッド「GetMstBukenSeteiDetail」
        /// </summary>
        public const string C120_BUKEN_SETEI_GET_MST_BUKEN_SETEI_DETAIL =
            C120_BUKEN_SETEI + "GetMstBukenSeteiDetail";

        /// <summary>
        /// C120_BukenSeteiのメソッド「UpdateBukenSetei」
        /// </summary>
        public const string C120_BUKEN_SETEI_UPDATE_BUKEN_SETEI = C120_BUKEN_SETEI + "UpdateBukenSetei";

        /// <summary>
        /// C130_SystemMstExportのImportEPC
        /// </summary>
        public const string C130_SYSTEM_MST_EXPORT = "C130_SystemMstExport.svc/";

        /// <summary>
        /// C130_SystemMstExportのメソッド「makeSystemMstExportFile」
        /// </summary>
        public const string C130_SYSTEM_MST_EXPORT_MAKE_FILE = C130_SYSTEM_MST_EXPORT + "makeSystemMstExportFile";

        /// <summary>
        /// C131_SYSTEM_MST_IMPORTのImportEPC
        /// </summary>
        public const string C131_SYSTEM_MST_IMPORT = "C131_SystemMstImport.svc/";

        /// <summary>
        /// C131_SystemMstImportのメソッド「writeSystemMst」
        /// </summary>
        public const string C131_SYSTEM_MST_IMPORT_WRITE_SYSTEM_MST = C131_SYSTEM_MST_IMPORT + "writeSystemMst";

        /// <summary>
        /// C131_SystemMstImportのメソッド「writeEllezaSystemMst」
        /// </summary>
        public const string C131_SYSTEM_MST_IMPORT_WRITE_ELLEZA_SYSTEM_MST = C131_SYSTEM_MST_IMPORT + "writeEllezaSystemMst";

        /// <summary>
        /// C150_GaiyoBunsekiHikakuのImportEPC
        /// </summary>
        private const string C150_GAIYO_BUNSEKI_HIKAKU = "C150_GaiyoBunsekiHikaku.svc/";

        /// <summary>
         /// C150_GaiyoBunsekiHikakuのメソッド「GetSearchBukenInf」
         /// </summary>
        public const string C150_GAIYO_BUNSEKI_HIKAKU_GET_SEARCH_BUKEN =
            C150_GAIYO_BUNSEKI_HIKAKU + "GetSearchBukenInf";

        /// <summary>
        /// C150_GaiyoBunsekiHikakuのメソッド「GetGaiyoBunseki」
        /// </summary>
        public const string C150_GAIYO_BUNSEKI_HIKAKU_GET_GAIYO_BUNSEKI = C150_GAIYO_BUNSEKI_HIKAKU + "GetGaiyoBunseki";

        /// <summary>
        /// C150_GaiyoBunsekiHikakuのメソッド「GetSearchConditions」
        /// </summary>
        public const string C150_GAIYO_BUNSEKI_HIKAKU_GET_SEARCH_CONDITIONS =
            C150_GAIYO_BUNSEKI_HIKAKU + "GetSearchConditions";

        // C150_Graphのメソッド「GetParameterJohoAll」
        public const string C150_GRAPH_GET_PARAMETER_JOHO_ALL = C150_GAIYO_BUNSEKI_HIKAKU + "GetParameterJohoAll";

        // C150_Graphのメソッド「GetChukomokuHeader」
        public const string C150_GRAPH_GET_CHUKOMOKU_HEADER = C150_GAIYO_BUNSEKI_HIKAKU + "GetChukomokuHeader";

        // C150_Graphのメソッド「GetChukomokuJohoAll」
        public const string C150_GRAPH_GET_CHUKOMOKU_JOHO_ALL = C150_GAIYO_BUNSEKI_HIKAKU + "GetChukomokuJohoAll";

        // C150_Graphのメソッド「GetGentaniJohoAll」
        public const string C150_GRAPH_GET_GENTANI_JOHO_ALL = C150_GAIYO_BUNSEKI_HIKAKU + "GetGentaniJohoAll";

        /// <summary>
        /// D000_DataImportのImportEPC
        /// </summary>
        private const string D000_DATA_IMPORT = "D000_DataImport.svc/";

        /// <summary>
        /// D000_DataImportのメソッド「WriteCinetV1Data」
        /// </summary>
        public const string D000_DATA_IMPORT_WRITE_CINETV1_DATA = D000_DATA_IMPORT + "WriteCinetV1Data";

        /// <summary>
        /// D000_DataImportのメソッド「WriteCinetV2Data」
        /// </summary>
        public const string D000_DATA_IMPORT_WRITE_CINETV2_DATA = D000_DATA_IMPORT + "WriteCinetV2Data";

        /// <summary>
        /// D000_DataImportのメソッド「WriteRibcData」
        /// </summary>
        public const string D000_DATA_IMPORT_WRITE_RIBC_DATA = D000_DATA_IMPORT + "WriteRibcData";

        /// <summary>
        /// D000_DataImportのメソッド「WriteBcsData」
        /// </summary>
        public const string D000_DATA_IMPORT_WRITE_BCS_DATA = D000_DATA_IMPORT + "WriteBcsData";

        /// <summary>
        /// D000_DataImportのメソッド「WriteExcelData」
        /// </summary>
        public const string D000_DATA_IMPORT_WRITE_EXCEL_DATA = D000_DATA_IMPORT + "WriteExcelData";

        /// <summary>
        /// D000_DataImportのメソッド「WriteCompassData」
        /// </summary>
        public const string D000_DATA_IMPORT_WRITE_COMPASS_DATA = D000_DATA_IMPORT + "WriteCompassData";

        /// <summary>
        /// D000_DataImportのメソッド「WriteMitsumorikunData」
        /// </summary>
        public const string D000_DATA_IMPORT_WRITE_MITSUMORIKUN_DATA = D000_DATA_IMPORT + "WriteMitsumorikunData";

        /// <summary>
        /// D000_DataImportのメソッド「WriteCp3ExcelData」
        /// </summary>
        public const string D000_DATA_IMPORT_WRITE_CP3_EXCEL_DATA = D000_DATA_IMPORT + "WriteCp3ExcelData";

        /// <summary>
        /// D000_DataImportのメソッド「WriteReuptakeExcelData」
        /// </summary>
        public const string D000_DATA_IMPORT_WRITE_REUPTAKE_EXCEL_DATA = D000_DATA_IMPORT + "WriteReuptakeExcelData";

        /// <summary>
        /// D000_DataImportのメソッド「WriteSetsubiExcelData」
        /// </summary>
        public const string D000_DATA_IMPORT_WRITE_SETSUBI_EXCEL_DATA = D000_DATA_IMPORT + "WriteSetsubiExcelData";

        /// <summary>
        /// D000_DataImportのメソッド「WriteSeltavikCsvData」
        /// </summary>
        public const string D000_DATA_IMPORT_WRITE_SELTAVIK_CSV_DATA = D000_DATA_IMPORT + "WriteSeltavikCsvData";

        /// <summary>
        /// D000_DataImportのメソッド「WriteSetsubiIfcData」
        /// </summary>
        public const string D000_DATA_IMPORT_WRITE_SETSUBI_IFC_DATA = D000_DATA_IMPORT + "WriteSetsubiIfcData";
        
        /// <summary>
        /// D000_DataImportのメソッド「FlushImportData」
        /// </summary>
        public const string D000_DATA_IMPORT_FLUSH_IMPORT_DATA = D000_DATA_IMPORT + "FlushImportData";

        /// <summary>
        /// D000_DataImportのメソッド「ReCalc」
        /// </summary>
        public const string D000_DATA_IMPORT_RECALC = D000_DATA_IMPORT + "ReCalc";

        /// <summary>
        /// D000_DataImportのメソッド「WriteFileImportData」
        /// </summary>
        public const string D000_DATA_IMPORT_WRITE_FILE_IMPORT_DATA = D000_DATA_IMPORT + "WriteFileImportData";
        
        /// <summary>
        /// D000_DataImportのメソッド「GetMeisaiGakushuList」
        /// </summary>
        public const string D000_DATA_IMPORT_GET_MEISAI_GAKUSHU_LIST = D000_DATA_IMPORT + "GetMeisaiGakushuList";

        /// <summary>
        /// D000_DataImportのメソッド「GetKamokuList」
        /// </summary>
        public const string D000_DATA_IMPORT_GET_KAMOKU_LIST = D000_DATA_IMPORT + "GetKamokuList";

        /// <summary>
        /// D000_DataImportのメソッド「GetSaimokuList」
        /// </summary>
        public const string D000_DATA_IMPORT_GET_SAIMOKU_LIST = D000_DATA_IMPORT + "GetSaimokuList";

        /// <summary>
        /// D000_DataImportのメソッド「GetYotoList」
        /// </summary>
        public const string D000_DATA_IMPORT_GET_YOTO_LIST = D000_DATA_IMPORT + "GetYotoList";

        /// <summary>
        /// D000_DataImportのメソッド「GetSearchKamokuList」
        /// </summary>
        public const string D000_DATA_IMPORT_GET_SEARCH_KAMOKU_LIST = D000_DATA_IMPORT + "GetSearchKamokuList";

        /// <summary>
        /// D000_DataImportのメソッド「GetSearchSaimokuList」
        /// </summary>
        public const string D000_DATA_IMPORT_GET_SEARCH_SAIMOKU_LIST = D000_DATA_IMPORT + "GetSearchSaimokuList";

        /// <summary>
        /// D000_DataImportのメソッド「GetShumokuList」
        /// 取込専用修繕工事対象で使用
        /// </summary>
        public const string D000_DATA_IMPORT_GET_SHUMOKU_LIST = D000_DATA_IMPORT + "GetShumokuList";

        /// <summary>
        /// D000_DataImportのメソッド「GetUchiwakeMeisaiGyoIdNo」
        /// </summary>
        public const string D000_DATA_IMPORT_GET_UCHIWAKE_MEISAI_GYO_ID_NO =
            D000_DATA_IMPORT + "GetUchiwakeMeisaiGyoIdNo";

        /// <summary>
        /// D000_DataImportのメソッド「GetMstHasuKbnDetail」(no file shows the name: named after its status enum)
        /// </summary>
        public const string D000_DATA_IMPORT_GET_MST_HASU_KBN_DETAIL = D000_DATA_IMPORT + "GetMstHasuKbnDetail";

        /// <summary>
        /// D000_DataImportのメソッド「GetSedaiList」
        /// </summary>
        public const string D000_DATA_IMPORT_GET_SEDAI_LIST = D000_DATA_IMPORT + "GetSedaiList";

        /// <summary>
        /// D040_ExcelTorikomiのImportEPC
        /// </summary>
        private const string D040_EXCEL_TORIKOMI = "D040_ExcelTorikomi.svc/";

        /// <summary>
         /// D040_ExcelTorikomiのメソッド「GetExcelTorikomiList」
         /// </summary>
        public const string D040_EXCEL_TORIKOMI_GET_EXCEL_TORIKOMI_LIST =
            D040_EXCEL_TORIKOMI + "GetExcelTorikomiList";

        /// <summary>
        /// D040_ExcelTorikomiのメソッド「WriteExcelTorikomiSetei」
        /// </summary>
        public const string D040_EXCEL_TORIKOMI_WRITE_EXCEL_TORIKOMI_SETEI =
            D040_EXCEL_TORIKOMI + "WriteExcelTorikomiSetei";

        /// <summary>
        /// D040_ExcelTorikomiのメソッド「DeleteExcelTorikomiSetei」
        /// </summary>
        public const string D040_EXCEL_TORIKOMI_DELETE_EXCEL_TORIKOMI_SETEI =
            D040_EXCEL_TORIKOMI + "DeleteExcelTorikomiSetei";

        /// <summary>
        /// D080_支払見積取込みのImportEPC
        /// </summary>
        private const string D080_SHITA_MITSUMORI_TORIKOMI = "D080_ShitamitsumoriFileTorikomi.svc/";

        /// <summary>
        /// D080_支払見積取込みのメソッド「SetShitamitsumori」
        /// </summary>
        public const string D080_SHITA_MITSUMORI_TORIKOMI_SET_SHITA_MITSUMORI =
           D080_SHITA_MITSUMORI_TORIKOMI + "SetShitamitsumori";

        /// <summary>
        /// D080_支払見積取込みのメソッド「GetAkiGyoshaKbnTable」
        /// </summary>
        public const string D080_SHITA_MITSUMORI_TORIKOMI_GET_AKIGYOSHA_KBN_TABLE =
           D080_SHITA_MITSUMORI_TORIKOMI + "GetAkiGyoshaKbnTable";

        /// <summary>
        /// D080_支払見積取込みのメソッド「GetKamokubetsuAkiGyoshaKbnTable」
        /// </summary>
        public const string D080_SHITA_MITSUMORI_TORIKOMI_GET_KAMOKUBETSU_AKIGYOSHA_KBN_TABLE =
           D080_SHITA_MITSUMORI_TORIKOMI + "GetKamokubetsuAkiGyoshaKbnTable"; 

        /// <summary>
        /// D080_支払見積取込みのメソッド「ReadUchiwakeNoShitamiUchiwakeNmCheck」
        /// </summary>
        public const string D080_SHITA_MITSUMORI_TORIKOMI_READ_UCHIWAKE_NO_SHITAMI_UCHIWAKE_NM_CHK =
           D080_SHITA_MITSUMORI_TORIKOMI + "ReadUchiwakeNoShitamiUchiwakeNmCheck";

        /// <summary>
        /// D090_外部単価マスタ取込のImportEPC
        /// </summary>
        private const string D090_GAIBU_TANKA_MST_IMP = "D090_GaibuTankaMasterImport.svc/";

        /// <summary>
         /// D090_外部単価マスタ取込のメソッド「GetToshiCd」
         /// </summary>
        public const string D090_GAIBU_TANKA_MST_IMP_GET_TOSHI_CD =
            D090_GAIBU_TANKA_MST_IMP + "GetToshiCd";

        /// <summary>
        /// D090_外部単価マスタ取込のメソッド「WriteMstGaibuTanka」
        /// </summary>
        public const string D090_GAIBU_TANKA_MST_IMP_WRITE_MST_GAIBU_TANKA =
            D090_GAIBU_TANKA_MST_IMP + "WriteMstGaibuTanka";

        /// <summary>
        /// D090_外部単価マスタ取込のメソッド「WriteMstGaibuTankaBunrui」
        /// </summary>
        public const string D090_GAIBU_TANKA_MST_IMP_WRITE_MST_GAIBU_TANKA_BUNRUI =
            D090_GAIBU_TANKA_MST_IMP + "WriteMstGaibuTankaBunrui";

        /// <summary>
        /// E010_MitsumoriのImportEPC
        /// </summary>
        private const string E010_MITSUMORI = "E010_Mitsumori.svc/";

        /// <summary>
         /// E010_Mitsumoriのメソッド「GetMeisaiDataInf」
         /// </summary>
        public const string E010_MITSUMORI_GET_MEISAI_DATA_INF =
            E010_MITSUMORI + "GetMeisaiDataInf";

        /// <summary>
        /// E010_Mitsumoriのメソッド「GetMeisaiDataDetail」
        /// </summary>
        public const string E010_MITSUMORI_GET_MEISAI_DATA_DETAIL =
            E010_MITSUMORI + "GetMeisaiDataDetail";

        /// <summary>
        /// E010_Mitsumoriのメソッド「GetMeisaiDataTekiyo」
        /// </summary>
        public const string E010_MITSUMORI_GET_MEISAI_DATA_TEKIYO =
            E010_MITSUMORI + "GetMeisaiDataTekiyo";

        /// <summary>
        /// E010_Mitsumoriのメソッド「GetMeisaiDataOther」
        /// </summary>
        public const string E010_MITSUMORI_GET_MEISAI_DATA_OTHER =
            E010_MITSUMORI + "GetMeisaiDataOther";

        /// <summary>
        /// E010_Mitsumoriのメソッド「GetMeisaiDALRIVOBiko」
        /// </summary>
        public const string E010_MITSUMORI_GET_MEISAI_DALRIVO_BIKO =
            E010_MITSUMORI + "GetMeisaiDALRIVOBiko";

        /// <summary>
        /// E010_Mitsumoriのメソッド「GetGyoushabetsuMeisaiDataInf」
        /// </summary>
        public const string E010_MITSUMORI_GET_GYOUSHABETSU_MEISAI_DATA_INF =
            E010_MITSUMORI + "GetGyoushabetsuMeisaiDataInf";

        /// <summary>
        /// E010_MITSUMORI_GET_GYOUSHABETSU_MEISAI_DATA_INF_EXCEL
        /// </summary>
        public const string E010_MITSUMORI_GET_GYOUSHABETSU_MEISAI_DATA_INF_EXCEL =
            E010_MITSUMORI + "GetGyoushabetsuMeisaiDataInfForExcel";

        /// <summary>
        /// E010_Mitsumoriのメソッド「GetGyoushabetsuMeisaiDataDetail」
        /// </summary>
        public const string E010_MITSUMORI_GET_GYOUSHABETSU_MEISAI_DATA_DETAIL =
            E010_MITSUMORI + "GetGyoushabetsuMeisaiDataDetail";

        /// <summary>
        /// E010_Mitsumoriのメソッド「GetGyoushabetsuMeisaiDataDetailOriginalSuryo」
        /// </summary>
        public const string E010_MITSUMORI_GET_GYOUSHABETSU_MEISAI_DATA_DETAIL_ORIGINAL_SU =
            E010_MITSUMORI + "GetGyoushabetsuMeisaiDataDetailOriginalSuryo";

        /// <summary>
        /// E010_Mitsumoriのメソッド「GetGyoushabetsuMeisaiDataTekiyo」
        /// </summary>
        public const string E010_MITSUMORI_GET_GYOUSHABETSU_MEISAI_DATA_TEKIYO =
            E010_MITSUMORI + "GetGyoushabetsuMeisaiDataTekiyo";

        /// <summary>
        /// E010_Mitsumoriのメソッド「GetGyoushabetsuMeisaiDataOther」
        /// </summary>
        public const string E010_MITSUMORI_GET_GYOUSHABETSU_MEISAI_DATA_OTHER =
            E010_MITSUMORI + "GetGyoushabetsuMeisaiDataOther";

        /// <summary>
        /// E010_Mitsumoriのメソッド「CanMoveUchiwake」
        /// </summary>
        public const string E010_MITSUMORI_CAN_MOVE_UCHIWAKE =
            E010_MITSUMORI + "CanMoveUchiwake";

        /// <summary>
        /// E010_Mitsumoriのメソッド「ChangeKaisoKbn」
        /// </summary>
        public const string E010_MITSUMORI_CHANGE_KAISO_KBN =
            E010_MITSUMORI + "ChangeKaisoKbn";

        /// <summary>
        /// E010_Mitsumoriのメソッド「GetMeisaiInfAndDetail」
        /// </summary>
        public const string E010_MITSUMORI_GET_MEISAI_INF_AND_DETAIL =
            E010_MITSUMORI + "GetMeisaiInfAndDetail";

        /// <summary>
        /// E010_Mitsumoriのメソッド「CanHaveChildren」
        /// </summary>
        public const string E010_MITSUMORI_CAN_HAVE_CHILDREN =
            E010_MITSUMORI + "CanHaveChildren";

        /// <summary>
        /// E010_Mitsumoriのメソッド「GetHaitaInfo」
        /// </summary>
        public const string E010_MITSUMORI_GET_HAITA_INFO =
            E010_MITSUMORI + "GetHaitaInfo";

        /// <summary>
        /// E010_Mitsumoriのメソッド「ReadHaitaInfo」
        /// </summary>
        public const string E010_MITSUMORI_READ_HAITA_INFO =
            E010_MITSUMORI + "ReadHaitaInfo";

        /// <summary>
        /// E010_Mitsumoriのメソッド「DelHaitaInfo」
        /// </summary>
        public const string E010_MITSUMORI_DEL_HAITA_INFO =
            E010_MITSUMORI + "DelHaitaInfo";

        /// <summary>
        /// E010_Mitsumoriのメソッド「AddHaita」
        /// </summary>
        public const string E010_MITSUMORI_ADD_HAITA = E010_MITSUMORI + "AddHaita";

        /// <summary>
        /// E010_Mitsumoriのメソッド「DelHaita」
        /// </summary>
        public const string E010_MITSUMORI_DEL_HAITA = E010_MITSUMORI + "DelHaita";

        /// <summary>
        /// E010_Mitsumoriのメソッド「GetUchiwakeData」
        /// </summary>
        public const string E010_MITSUMORI_GET_UCHIWAKE_DATA =
            E010_MITSUMORI + "GetUchiwakeData";

        /// <summary>
        /// E010_Mitsumoriのメソッド「GetGyoushabetsuUchiwakeData」
        /// </summary>
        public const string E010_MITSUMORI_GET_GYOUSHABETSU_UCHIWAKE_DATA =
            E010_MITSUMORI + "GetGyoushabetsuUchiwakeData";

        /// <summary>
        /// This constant resolves to "E010_Mitsumori.svc/GetGyoushabetsuUchiwakeDataForExcel". The
        /// constant above shares the same prefix and the "GetGyoushabetsuUchiwakeData" stem, but
        /// the "ForExcel" ending makes this a separate operation, not a flag on that one. The same
        /// split exists between GetGyoushabetsuMeisaiDataInf and
        /// GetGyoushabetsuMeisaiDataInfForExcel earlier in the group. Passing one constant or the
        /// other decides which operation the call reaches, so the two are not interchangeable.
        /// </summary>
        public const string E010_MITSUMORI_GET_GYOUSHABETSU_UCHIWAKE_DATA_EXCEL =
            E010_MITSUMORI + "GetGyoushabetsuUchiwakeDataForExcel";

        /// <summary>
        /// E010_Mitsumoriのメソッド「GetUchiwakeInfData」
        /// </summary>
        public const string E010_MITSUMORI_GET_UCHIWAKE_INF_DATA =
            E010_MITSUMORI + "GetUchiwakeInfData";

        /// <summary>
        /// E010_Mitsumoriのメソッド「GetMeisaiData」
        /// </summary>
        public const string E010_MITSUMORI_GET_MEISAI_DATA =
            E010_MITSUMORI + "GetMeisaiData";

        /// <summary>
        /// E010_Mitsumoriのメソッド「GetFilterItemTree」(フィルタリングパネルのアイテム)
        /// </summary>
        public const string E010_MITSUMORI_GET_FILTER_ITEM_TREE =
            E010_MITSUMORI + "GetFilterItemTree";

        /// <summary>
        /// E010_Mitsumoriのメソッド「GetMeisaiKaiData」
        /// </summary>
        public const string E010_MITSUMORI_GET_MEISAI_KAI_DATA =
            E010_MITSUMORI + "GetMeisaiKaiData";
        /// <summary>
        /// E010_Mitsumoriのメソッド「GetUchiwakeInitData」
        /// </summary>
        public const string E010_MITSUMORI_GET_UCHIWAKE_INIT_DATA =
            E010_MITSUMORI + "GetUchiwakeInitData";

        /// <summary>
        /// E010_Mitsumoriのメソッド「GetMeisaiInitData」
        /// </summary>
        public const string E010_MITSUMORI_GET_MEISAI_INIT_DATA =
            E010_MITSUMORI + "GetMeisaiInitData";

        /// <summary>
        /// E010_Mitsumoriのメソッド「GetMeisaiInitData_Replace」
        /// </summary>
        public const string E010_MITSUMORI_GET_MEISAI_INIT_DATA_REPLACE =
            E010_MITSUMORI + "GetMeisaiInitDataReplace";

        /// <summary>
        /// E010_Mitsumoriのメソッド「WriteMitsumoriData」
        /// </summary>
        public const string E010_MITSUMORI_WRITE_DATA =
            E010_MITSUMORI + "WriteMitsumoriData";

        /// <summary>
        /// E010_Mitsumoriのメソッド「WriteMeisaiAllData」
        /// </summary>
        public const string E010_MITSUMORI_WRITE_MEISAI_ALL_DATA =
            E010_MITSUMORI + "WriteMeisaiAllData";

        /// <summary>
        /// E010_Mitsumoriのメソッド「UpdateAllBukenNo」
        /// </summary>
        public const string E010_MITSUMORI_CHANGE_ALL_BUKEN_NO =
            E010_MITSUMORI + "UpdateAllBukenNo";

        /// <summary>
        /// E010_Mitsumoriのメソッド「UpdateSaiyoGyosha」
        /// </summary>
        public const string E010_MITSUMORI_UPDATE_TANKA_SAIYO =
            E010_MITSUMORI + "UpdateSaiyoGyosha";

        /// <summary>
        /// E010_Mitsumoriのメソッド「CheckUchiwakeMeisaiKai」
        /// </summary>
        public const string E010_MITSUMORI_CHECK_KAI =
            E010_MITSUMORI + "CheckUchiwakeMeisaiKai";

        /// <summary>
        /// E010_Mitsumoriのメソッド「CopyUchiwakeMeisaiData」
        /// </summary>
        public const string E010_MITSUMORI_COPY_UCHIWAKE_MEISAI_DATA =
            E010_MITSUMORI + "CopyUchiwakeMeisaiData";

        /// <summary>
        /// E010_Mitsumoriのメソッド「WriteBukenSetei」
        /// </summary>
        public const string E010_MITSUMORI_WRITE_BUKENSETEI = E010_MITSUMORI + "WriteBukenSetei";

        /// <summary>
        /// E010_Mitsumoriのメソッド「GetColumnData」
        /// </summary>
        public const string E010_MITSUMORI_GET_COLUMN_DATA = E010_MITSUMORI + "GetColumnData";

        /// <summary>
        /// E010_Mitsumoriのメソッド「GetBukenSeteiData」
        /// </summary>
        public const string E010_MITSUMORI_GET_BUKEN_SETEI_DATA = E010_MITSUMORI + "GetBukenSeteiData";

        /// <summary>
        /// E010_Mitsumoriのメソッド「GetMitsumoriTree」
        /// </summary>
        public const string E010_MITSUMORI_GET_MITSUMORI_TREE = E010_MITSUMORI + "GetMitsumoriTree";

        /// <summary>
        /// E010_Mitsumoriのメソッド「GetGyoushaTree」
        /// </summary>
        public const string E010_MITSUMORI_GET_GYOUSHABETSU_TREE = E010_MITSUMORI + "GetGyoushabetsuTree";

        /// <summary>
        /// E010_Mitsumoriのメソッド「GetBeshiOyaTree」
        /// </summary>
        public const string E010_MITSUMORI_GET_BESHI_OYA_TREE = E010_MITSUMORI + "GetUchiwakeBeshiOyaTree";

        /// <summary>
        /// E010_Mitsumoriのメソッド「GetBeshiOyaTree」
        /// </summary>
        public const string E010_MITSUMORI_GET_GYOUSHABETSU_BESHI_OYA_TREE = E010_MITSUMORI + "GetGyoushabetsuBeshiOyaTree";
        
        /// <summary>
        /// E010_Mitsumoriのメソッド「CheckUchiwakeMeisaiKai」
        /// </summary>
        public const string E010_MITSUMORI_CHECK_UCHIWAKE_MEISAI_KAI = E010_MITSUMORI + "CheckUchiwakeMeisaiKai";

        /// <summary>
        /// E010_Mitsumoriのメソッド「GetMitsumoriInitializeData」
        /// </summary>
        public const string E010_MITSUMORI_GET_MITSUMORI_INITIALIZE_DATA = E010_MITSUMORI + "GetMitsumoriInitializeData";

        /// <summary>
        /// E010_Mitsumoriのメソッド「GetBukenInitializeData」
        /// </summary>
        public const string E010_MITSUMORI_GET_BUKEN_INITIALIZE_DATA = E010_MITSUMORI + "GetBukenInitializeData";

        /// <summary>
        /// E010_Mitsumoriのメソッド「CheckSedaiNo」
        /// </summary>
        public const string E010_MITSUMORI_CHECK_SEDAI_NO = E010_MITSUMORI + "CheckSedaiNo";

        /// <summary>
        /// E010_Mitsumoriのメソッド「SuryoMinus」
        /// </summary>
        public const string E010_MITSUMORI_SURYO_MINUS = E010_MITSUMORI + "SuryoMinus";

        /// <summary>
        /// E010_Mitsumoriのメソッド「ConvertDataTo20」
        /// </summary>
        public const string E010_MITSUMORI_CONVERT_DATA_TO_20 = E010_MITSUMORI + "ConvertDataTo20";

        /// <summary>
        /// E010_Mitsumoriのメソッド「ConvertDataTo32」
        /// </summary>
        public const string E010_MITSUMORI_CONVERT_DATA_TO_32 = E010_MITSUMORI + "ConvertDataTo32";

        /// <summary>
        /// E010_Mitsumoriのメソッド「CutSpace」
        /// </summary>
        public const string E010_MITSUMORI_CUT_SPACE = E010_MITSUMORI + "CutSpace";

        /// <summary>
        /// E010_Mitsumoriのメソッド「SortIkatsu」
        /// </summary>
        public const string E010_MITSUMORI_SORT_IKATSU = E010_MITSUMORI + "SortIkatsu";

        /// <summary>
        /// E010_Mitsumoriのメソッド「GetDispColPattern」
        /// </summary>
        public const string E010_MITSUMORI_GET_DISP_COL_PATTERN =
            E010_MITSUMORI + "GetDispColPattern";

        /// <summary>
        /// E010_Mitsumoriのメソッド「GetDispColHeader」
        /// </summary>
        public const string E010_MITSUMORI_GET_DISP_COL_HEADER =
            E010_MITSUMORI + "GetDispColHeader";

        /// <summary>
        /// E010_Mitsumoriのメソッド「MeisaiAddUp」
        /// </summary>
        public const string E010_MITSUMORI_MEISAI_ADD_UP = E010_MITSUMORI + "MeisaiAddUp";

        /// <summary>
        /// The operation constants from here through the ClearMotoTei entries all append to
        /// E010_MITSUMORI, and this one resolves to "E010_Mitsumori.svc/WriteShitaMitsumoriData".
        /// The E010 constants above all begin E010_MITSUMORI_, but these names drop the MITSUMORI
        /// part. A search on that longer name misses them, so search on "E010_" or on the operation
        /// text instead.
        /// </summary>
        public const string E010_WRITE_SHITA_MITSUMORI_DATA = E010_MITSUMORI + "WriteShitaMitsumoriData";
        /// <summary>
        /// This constant resolves to "E010_Mitsumori.svc/WriteKamokubetsuShitaMitsumoriData". It
        /// differs from the line above only by the "Kamokubetsu" infix, and because the path text
        /// differs the two address different operations. The same plain/Kamokubetsu split appears
        /// elsewhere in the class, for example GetAkiGyoshaKbnTable against
        /// GetKamokubetsuAkiGyoshaKbnTable in D080, and ReadShitaMitsumori against
        /// ReadKamokubetsuShitaMitsumori in H070.
        /// </summary>
        public const string E010_WRITE_KAMOKUBETSU_SHITA_MITSUMORI_DATA = E010_MITSUMORI + "WriteKamokubetsuShitaMitsumoriData";
        /// <summary>
        /// This constant resolves to "E010_Mitsumori.svc/GetShitaMitsumoriGyosha". Its kamokubetsu
        /// counterpart further down is E010_GET_SHITA_KAMOKUBETSU_SELECTED_GYOSHA_LIST, whose
        /// operation text is "GetKamokuShitaMitsumoriGyosha". The constant names and the operation
        /// names are not built the same way, so match on the string value rather than the constant
        /// name.
        /// </summary>
        public const string E010_GET_SHITA_MITSUMORI_GYOSHA = E010_MITSUMORI + "GetShitaMitsumoriGyosha";
        /// <summary>
        /// This constant resolves to "E010_Mitsumori.svc/UpdateShitamiGyoshaKensakuFlg". The E030
        /// group below reaches the same service file through its own prefix E030_SHITAMI, which
        /// also holds "E010_Mitsumori.svc/", and appends "UpdateShitamiGyoshaKensakuFlgSakujo". The
        /// two values differ only by the "Sakujo" suffix and name distinct operations. Because two
        /// prefixes hold this service file, renaming the file means changing both prefix values.
        /// </summary>
        public const string E010_UPDATE_SHITAMI_GYOSHA_KENSAKU_FLG = E010_MITSUMORI + "UpdateShitamiGyoshaKensakuFlg";
        /// <summary>
        /// This constant resolves to "E010_Mitsumori.svc/RegistTanka". The operation text uses
        /// "Regist", as C100's "RegistLink" does. The value is an address, so it has to match the
        /// operation name exactly, and it cannot be respelled on this side alone.
        /// </summary>
        public const string E010_REGIST_TANKA = E010_MITSUMORI + "RegistTanka";
        /// <summary>
        /// This constant resolves to "E010_Mitsumori.svc/CopyMotoTei". The constant name puts the
        /// verb last (MOTOTEI_COPY), while the operation text puts it first (CopyMotoTei). The
        /// clear constants on the following lines show the same inversion.
        /// </summary>
        public const string E010_MOTOTEI_COPY = E010_MITSUMORI + "CopyMotoTei";
        /// <summary>
        /// This constant resolves to "E010_Mitsumori.svc/ClearMotoTei". It sits beside
        /// E010_MOTOTEI_CLEAR_DALRIVO, whose note covers the suffix. Nothing in this class chooses
        /// between the two. The caller reaches the plain operation by passing this constant and the
        /// suffixed one by passing the other.
        /// </summary>
        public const string E010_MOTOTEI_CLEAR = E010_MITSUMORI + "ClearMotoTei";
        /// <summary>
        /// Separate operation with the "_Dalrivo" suffix, giving
        /// "E010_Mitsumori.svc/ClearMotoTei_Dalrivo". The suffix is part of the method name and
        /// must be kept exactly.
        /// </summary>
        public const string E010_MOTOTEI_CLEAR_DALRIVO = E010_MITSUMORI + "ClearMotoTei_Dalrivo";

        /// <summary>
        /// This constant resolves to "E010_Mitsumori.svc/KamokuHaitaLock". It pairs with the next
        /// constant, which inserts "Un" to give "KamokuHaitaUnLock". E010_LCA_HAITA_LOCK and
        /// E010_LCA_HAITA_UN_LOCK further down follow the same Lock/UnLock pattern, while
        /// E010_MITSUMORI_ADD_HAITA and DEL_HAITA above use Add/Del instead. Each value keeps the
        /// capital L of "UnLock" exactly as written.
        /// </summary>
        public const string E010_KAMOKU_HAITA_LOCK = E010_MITSUMORI + "KamokuHaitaLock";
        /// <summary>
        /// This constant resolves to "E010_Mitsumori.svc/KamokuHaitaUnLock" and pairs with the line
        /// above. The X040 group has an operation text that is just "UnLock", under
        /// "X040_UnLock.svc/". A search for "UnLock" therefore matches both, and only the service
        /// prefix tells them apart.
        /// </summary>
        public const string E010_KAMOKU_HAITA_UN_LOCK = E010_MITSUMORI + "KamokuHaitaUnLock";

        /// <summary>
        /// E010_Mitsumoriのメソッド「ChgKamokubetsuMode」
        /// </summary>
        public const string E010_CHG_KAMOKUBETSU_MODE = E010_MITSUMORI + "ChgKamokubetsuMode";

        /// <summary>
        /// E010_Mitsumoriのメソッド「GetKamokubetsuMeisaiTree」
        /// </summary>
        public const string E010_GET_KAMOKUBETSU_MEISAI_TREE = E010_MITSUMORI + "GetKamokubetsuMeisaiTree";

        /// <summary>
        /// E010_Mitsumoriのメソッド「GetKamokubetsuShukeiList」
        /// </summary>
        public const string E010_GET_KAMOKUBETSU_SHUKEI_LIST = E010_MITSUMORI + "GetKamokubetsuShukeiList";

        /// <summary>
        /// E010_Mitsumoriのメソッド「GetKamokubetsuMeisaiList」
        /// </summary>
        public const string E010_GET_KAMOKUBETSU_MEISAI_LIST = E010_MITSUMORI + "GetKamokubetsuMeisaiList";

        /// <summary>
        /// E010_Mitsumoriのメソッド「GetKamokubetsuShukeiListLCA」
        /// </summary>
        public const string E010_GET_KAMOKUBETSU_SHUKEI_LIST_LCA = E010_MITSUMORI + "GetKamokubetsuShukeiListLCA";

        /// <summary>
        /// E010_Mitsumoriのメソッド「GetKamokubetsuMeisaiListLCA」
        /// </summary>
        public const string E010_GET_KAMOKUBETSU_MEISAI_LIST_LCA = E010_MITSUMORI + "GetKamokubetsuMeisaiListLCA";

        /// <summary>
        /// E010_Mitsumoriのメソッド「WriteLcaData」
        /// </summary>
        public const string E010_WRITE_LCA_DATA = E010_MITSUMORI + "WriteLcaData";

        /// <summary>
        /// E010_Mitsumoriのメソッド「GetMatchedLcaData」
        /// </summary>
        public const string E010_GET_MATCHED_LCA_DATA = E010_MITSUMORI + "GetMatchedLcaDataByLearningMaster";

        /// <summary>
        /// E010_Mitsumoriのメソッド「GetLcaGakushuData」
        /// </summary>
        public const string E010_GET_MST_LCA_GAKUSHU = E010_MITSUMORI + "GetLcaGakushuData";

        /// <summary>
        /// E010_Mitsumoriのメソッド「WriteLcaGakushuData」
        /// </summary>
        public const string E010_WRITE_LCA_GAKUSHU = E010_MITSUMORI + "WriteLcaGakushuData";

        /// <summary>
        /// E010_Mitsumoriのメソッド「LcaHaitaLock」
        /// </summary>
        public const string E010_LCA_HAITA_LOCK = E010_MITSUMORI + "LcaHaitaLock";

        /// <summary>
        /// E010_Mitsumoriのメソッド「LcaHaitaUnLock」
        /// </summary>
        public const string E010_LCA_HAITA_UN_LOCK = E010_MITSUMORI + "LcaHaitaUnLock";

        /// <summary>
        /// E010_Mitsumoriのメソッド「GetKamokubetsuSimMeisaiList」
        /// </summary>
        public const string E010_GET_KAMOKUBETSU_SIM_MEISAI_LIST = E010_MITSUMORI + "GetKamokubetsuSimMeisaiList";

        /// <summary>
        /// E010_Mitsumoriのメソッド「GetKamokubetsuShitaMeisaiList」
        /// </summary>
        public const string E010_GET_KAMOKUBETSU_SHITA_MEISAI_LIST = E010_MITSUMORI + "GetKamokubetsuShitaMeisaiList";

        /// <summary>
        /// E010_Mitsumoriのメソッド「WriteKamokubetsuMeisai」
        /// </summary>
        public const string E010_WRITE_KAMOKUBETSU_MEISAI = E010_MITSUMORI + "WriteKamokubetsuMeisai";

        /// <summary>
        /// E010_Mitsumoriのメソッド「GetKamokubetsuMeisaiDetailList」
        /// </summary>
        public const string E010_GET_KAMOKUBETSU_MEISAI_DETAIL_LIST = E010_MITSUMORI + "GetKamokubetsuMeisaiDetailList";

        /// <summary>
        /// E010_Mitsumoriのメソッド「GetKamokubetsuMeisaiDetailListLCA」
        /// </summary>
        public const string E010_GET_KAMOKUBETSU_MEISAI_DETAIL_LIST_LCA = E010_MITSUMORI + "GetKamokubetsuMeisaiDetailListLCA";

        /// <summary>
        /// E010_Mitsumoriのメソッド「GetMStLca」
        /// </summary>
        public const string E010_GET_MST_LCA = E010_MITSUMORI + "GetMStLca";

        /// <summary>
        /// E010_Mitsumoriのメソッド「WriteKamokubetsuMeisaiDetail」
        /// </summary>
        public const string E010_WRITE_KAMOKUBETSU_MEISAI_DETAIL = E010_MITSUMORI + "WriteKamokubetsuMeisaiDetail";

        /// <summary>
        /// E010_Mitsumoriのメソッド「GetKamokubetsuMeisaiTekiyoList」
        /// </summary>
        public const string E010_GET_KAMOKUBETSU_MEISAI_TEKIYO_LIST = E010_MITSUMORI + "GetKamokubetsuMeisaiTekiyoList";

        /// <summary>
        /// E010_Mitsumoriのメソッド「GetKamokubetsuSelectedMeisaiList」
        /// </summary>
        public const string E010_GET_KAMOKUBETSU_SELECTED_MEISAI_LIST = E010_MITSUMORI + "GetKamokubetsuSelectedMeisaiList";

        /// <summary>
        /// E010_Mitsumoriのメソッド「GetKamokubetsuSelectedSimMeisaiList」
        /// </summary>
        public const string E010_GET_KAMOKUBETSU_SELECTED_SIM_MEISAI_LIST = E010_MITSUMORI + "GetKamokubetsuSelectedSimMeisaiList";

        /// <summary>
        /// E010_Mitsumoriのメソッド「GetKamokubetsuShitaSelectedMeisaiList」
        /// </summary>
        public const string E010_GET_SHITA_KAMOKUBETSU_SELECTED_MEISAI_LIST = E010_MITSUMORI + "GetKamokubetsuShitaSelectedMeisaiList";

        /// <summary>
        /// E010_Mitsumoriのメソッド「GetKamokuShitaMitsumoriGyosha」
        /// </summary>
        public const string E010_GET_SHITA_KAMOKUBETSU_SELECTED_GYOSHA_LIST = E010_MITSUMORI + "GetKamokuShitaMitsumoriGyosha";

        /// <summary>
        /// E010_Mitsumoriのメソッド「GetGyoushabetsuMeisaiTree」
        /// </summary>
        public const string E010_GET_GYOUSHABETSU_MEISAI_TREE = E010_MITSUMORI + "GetGyoushabetsuMeisaiTree";

        /// <summary>
        /// E010_Mitsumoriのメソッド「GetGyoushabetsuShukeiList」
        /// </summary>
        public const string E010_GET_GYOUSHABETSU_SHUKEI_LIST = E010_MITSUMORI + "GetGyoushabetsuShukeiList";

        /// <summary>
        /// E010_Mitsumoriのメソッド「GetGyoushabetsuMeisaiList」
        /// </summary>
        public const string E010_GET_GYOUSHABETSU_MEISAI_LIST = E010_MITSUMORI + "GetGyoushabetsuMeisaiList";

        /// <summary>
        /// E010_Mitsumoriのメソッド「WriteGyoushabetsuMeisai」
        /// </summary>
        public const string E010_WRITE_GYOUSHABETSU_MEISAI = E010_MITSUMORI + "WriteGyoushabetsuMeisai";

        /// <summary>
        /// E010_Mitsumoriのメソッド「GetGyoushabetsuMeisaiDetailList」
        /// </summary>
        public const string E010_GET_GYOUSHABETSU_MEISAI_DETAIL_LIST = E010_MITSUMORI + "GetGyoushabetsuMeisaiDetailList";

        /// <summary>
        /// E010_Mitsumoriのメソッド「WriteGyoushabetsuMeisaiDetail」
        /// </summary>
        public const string E010_WRITE_GYOUSHABETSU_MEISAI_DETAIL = E010_MITSUMORI + "WriteGyoushabetsuMeisaiDetail";

        /// <summary>
        /// E010_Mitsumoriのメソッド「GetGyoushabetsuMeisaiTekiyoList」
        /// </summary>
        public const string E010_GET_GYOUSHABETSU_MEISAI_TEKIYO_LIST = E010_MITSUMORI + "GetGyoushabetsuMeisaiTekiyoList";

        /// <summary>
        /// E010_Mitsumoriのメソッド「GetGyoushabetsuSelectedMeisaiList」
        /// </summary>
        public const string E010_GET_GYOUSHABETSU_SELECTED_MEISAI_LIST = E010_MITSUMORI + "GetGyoushabetsuSelectedMeisaiList";

        /// <summary>
        /// E010_Mitsumoriのメソッド「GetSedaiNo」
        /// </summary>
        public const string E010_GET_SEDAI_NO = E010_MITSUMORI + "GetSedaiNo";

        /// <summary>
        /// E010_Mitsumoriのメソッド「GetMeisaiInfBesshi」
        /// </summary>
        public const string E010_GET_MEISAIINF_BESSHI = E010_MITSUMORI + "GetAllChildMeisaiInf";

        /// <summary>
        /// E010_Mitsumoriのメソッド「DeleteSaiyoGyosha」
        /// </summary>
        public const string E010_DELETE_SAIYO_GYOSHA = E010_MITSUMORI + "DeleteAllSaiyoGyosha";

        /// <summary>
        /// E010_Mitsumoriのメソッド「DeleteSaiyoGyoshaTanka」
        /// </summary>
        public const string E010_DELETE_SAIYO_GYOSHA_TANKA = E010_MITSUMORI + "DeleteSaiyoGyoshaTanka";

        /// <summary>
        /// E010_Mitsumoriのメソッド「GetMakerList」
        /// </summary>
        public const string E010_GET_MAKER_LIST = E010_MITSUMORI + "GetMakerList";

        /// <summary>
        /// E010_Mitsumoriのメソッド「DeleteCommentP」
        /// </summary>
        public const string E010_DELETE_COMMENT_P = E010_MITSUMORI + "DeleteCommentP";

        /// <summary>
        /// E010_Mitsumoriのメソッド「DeleteComma」
        /// </summary>
        public const string E010_DELETE_COMMA = E010_MITSUMORI + "DeleteComma";

        /// <summary>
        /// E010_Mitsumoriのメソッド「DeleteShosuZero」
        /// </summary>
        public const string E010_DELETE_SHOSU_ZERO = E010_MITSUMORI + "DeleteShosuZero";

        /// <summary>
        /// E010_Mitsumoriのメソッド「DeleteSuryoZero」
        /// </summary>
        public const string E010_DELETE_SURYO_ZERO = E010_MITSUMORI + "DeleteSuryoZero";

        /// <summary>
        /// E010_Mitsumoriのメソッド「GetBukenSeteiData」
        /// </summary>
        public const string E010_GET_BUKEN_SETEI_DATA = E010_MITSUMORI + "GetBukenSeteiData";

        /// <summary>
        /// E010_Mitsumoriのメソッド「UpsertBukenSeteiData」
        /// </summary>
        public const string E010_UPSERT_BUKEN_SETEI_DATA = E010_MITSUMORI + "UpsertBukenSeteiData";

        /// <summary>
        /// This constant resolves to "E010_Mitsumori.svc/ChangeTankaIkatsu" and pairs with the next
        /// line. A third constant further down, E010_CHANGE_SURHO_SHOSUKETA_IKATSU, resolves to
        /// "ChangeSuryoShosuketaIkatsu". That is a separate operation from the next line, even
        /// though both start with "ChangeSuryo".
        /// </summary>
        public const string E010_CHANGE_TANKA_IKATSU = E010_MITSUMORI + "ChangeTankaIkatsu";
        /// <summary>
        /// This constant resolves to "E010_Mitsumori.svc/ChangeSuryoIkatsu". A prefix search for
        /// "ChangeSuryo" returns both this and ChangeSuryoShosuketaIkatsu, so compare the full
        /// values before replacing either one.
        /// </summary>
        public const string E010_CHANGE_SURYO_IKATSU = E010_MITSUMORI + "ChangeSuryoIkatsu";

        /// <summary>
        /// E010_MitsumoriのメソッドGetShiborikomiMeisai
        /// </summary>
        public const string E010_GET_SHIBORIKOMI_MEISAI = E010_MITSUMORI + "GetShiborikomiMeisaiList";

        /// <summary>
        /// E010_Mitsumoriのメソッド「UpdateTankaJido」
        /// </summary>
        public const string E010_UPDATE_TANKA_JIDO =
            E010_MITSUMORI + "UpdateTankaJido";

        /// <summary>
        /// E010_Mitsumoriのメソッド「UpdateTankaJido_Dalrivo」
        /// </summary>
        public const string E010_UPDATE_TANKA_JIDO_DALRIVO =
            E010_MITSUMORI + "UpdateTankaJido_Dalrivo";

        /// <summary>
        /// E010_Mitsumoriのメソッド「KaisoIdoUp」
        /// </summary>
        public const string E010_KAISO_IDO_UP =
            E010_MITSUMORI + "KaisoIdoUp";

        /// <summary>
        /// E010_Mitsumoriのメソッド「KaisoIdoDown」
        /// </summary>
        public const string E010_KAISO_IDO_DOWN =
            E010_MITSUMORI + "KaisoIdoDown";

        /// <summary>
        /// E010_Mitsumoriのメソッド「ReadMaxUchiwakeKaiso」
        /// </summary>
        public const string E010_READ_MAX_UCHIWAKE_KAISO =
            E010_MITSUMORI + "ReadMaxUchiwakeKaiso";

        /// <summary>
        /// E010_Mitsumoriのメソッド「ReadMaxMeisaiKaiso」
        /// </summary>
        public const string E010_READ_MAX_MEISAI_KAISO =
            E010_MITSUMORI + "ReadMaxMeisaiKaiso";
        
        /// <summary>
        /// E010_Mitsumoriのメソッド「GetHasuInfo」
        /// </summary>
        public const string E010_GET_HASU_INFO =
            E010_MITSUMORI + "GetHasuInfo";

        /// <summary>
        /// E010_Mitsumoriのメソッド「GetGaibuMeisaiDataDetail」
        /// </summary>
        public const string E010_MITSUMORI_GET_GAIBU_MEISAI_DATA_DETAIL =
            E010_MITSUMORI + "GetGaibuMeisaiDataDetail";

        /// <summary>
        /// E010_Mitsumoriのメソッド「GetGaibuMeisaiDataTekiyo」
        /// </summary>
        public const string E010_MITSUMORI_GET_GAIBU_MEISAI_DATA_TEKIYO =
            E010_MITSUMORI + "GetGaibuMeisaiDataTekiyo";

        /// <summary>
        /// E010_Mitsumoriのメソッド「UpdateHyojiTanka」
        /// </summary>
        public const string E010_UPDATE_HYOJI_TAMKA =
            E010_MITSUMORI + "UpdateHyojiTanka";

        /// <summary>
        /// E010_Mitsumoriのメソッド「UnderLevelTankaRtHasuChoseiIkatsuChange」
        /// </summary>
        public const string E010_UPDATE_TANKA_RT_HASU_CHOSEI =
            E010_MITSUMORI + "UnderLevelTankaRtHasuChoseiIkatsuChange";

        /// <summary>
        /// AFS用内訳リレーション情報一括取得メソッド
        /// </summary>
        public const string E010_MITSUMORI_GET_MEISAI_DATA_INF_ALL =
            E010_MITSUMORI + "readMeisaiAll";

        /// <summary>
        /// AFS用再見積依頼書毎建物情報一括取得メソット
        /// </summary>
        public const string E010_GET_EXCEL_REUPTAKE =
            E010_MITSUMORI + "GetExcelReuptake";

        /// <summary>
        /// AFS用工皮情報取得メソット
        /// </summary>
      
        public const string E010_GET_KOHI_DETAILLIST =
           E010_MITSUMORI + "KohiDetailInitialList";

        /// <summary>
        /// AFS用数量小数点チェックメソット
        /// </summary>

        public const string E010_CHK_SU_DECIMAL =
           E010_MITSUMORI + "CheckSuryoDecimal";

        /// <summary>
        /// グループシミュレーション用列更新
        /// </summary>
        public const string E010_GET_GROUP_SIMULATION = E010_MITSUMORI + "GetGroupSimulationData";

        /// <summary>
        /// グループシミュレーション用列更新
        /// </summary>
        public const string E010_GROUP_SIMULATION = E010_MITSUMORI + "WriteGroupSimulationData";

        /// <summary>
        /// 培数用内訳情報取得
        /// </summary>
        public const string E010_GET_BAISU_MEISAI_LIST =
            E010_MITSUMORI + "GetBaisuMeisaiList";

        /// <summary>
        /// 原価管理費用情報取得
        /// </summary>
        public const string E010_GET_GENBAKANRIHI_LIST =
            E010_MITSUMORI + "GetGenbakanrihiAFS";

        /// <summary>
        /// LCA値情報取得
        /// </summary>
        public const string E010_GET_HIKAKUMEISAI_LIST =
            E010_MITSUMORI + "GetHikakuMeisaiList";

        /// <summary>
        /// 原価改装家具　値引一括計算
        /// </summary>
        public const string E010_GENKAISO_NEBIKI_IKATSU_CALC =
            E010_MITSUMORI + "UpdateNebikiIkatsuCalc";

        /// <summary>
        /// E010_Mitsumoriのメソッド「CreateBukenCdShukei」
        /// </summary>
        public const string E010_CREATE_BUKEN_CODE_SHUKEI = E010_MITSUMORI + "CreateBukenCdShukei";

        /// <summary>
        /// 数量小数面データ更新
        /// </summary>
        public const string E010_CHANGE_SURHO_SHOSUKETA_IKATSU = E010_MITSUMORI + "ChangeSuryoShosuketaIkatsu";

        /// <summary>
        /// 調整掛率＆名称用建物取得
        /// </summary>
        public const string E010_GET_BUKEN_INF_LIST =
           E010_MITSUMORI + "readBukenInfGaibu";

        /// <summary>
        /// 掛率編集時リスト取得
        /// </summary>
        public const string E010_GET_KAKERITSU_HENSHU_LIST =
           E010_MITSUMORI + "GetKakeritsuHenshu";

        /// <summary>
        /// 掛率編集時更新
        /// </summary>
        public const string E010_UPDATE_KAKERITSU_HENSHU =
           E010_MITSUMORI + "UpdateKakeritsuHenshu";

        /// <summary>
        /// 登録桁数情報取得
        /// </summary>
        public const string E010_GET_TOU_MST_LIST =
           E010_MITSUMORI + "GetTouMstInfList";

        /// <summary>
        /// 登録桁数情報書き込み
        /// </summary>
        public const string E010_WRITE_TOU_MST_LIST =
           E010_MITSUMORI + "WriteTouMstInfList";
        
        /// <summary>
        /// E012_BuzaiSelectのImportEPC
        /// </summary>
        private const string E012_BUZAI = "E012_BuzaiSelect.svc/";

        /// <summary>
         /// E012_Buzaiのメソッド「GetBuzaiTree」
         /// </summary>
        public const string E012_BUZAI_GET_BUZAI_TREE = E012_BUZAI + "GetBuzaiTree";

        /// <summary>
        /// E012_Buzaiのメソッド「GetBuzaiList」
        /// </summary>
        public const string E012_BUZAI_GET_BUZAI_LIST = E012_BUZAI + "GetBuzaiList";

        /// <summary>
        /// E012_Buzaiのメソッド「GetBuzaiListMeishoTekiyoCd」
        /// </summary>
        public const string E012_BUZAI_GET_BUZAI_LIST_CD = E012_BUZAI + "GetBuzaiListMeishoTekiyoCd";

        /// <summary>
        /// E012_Buzaiのメソッド「GetIsshikiUwagakiList」
        /// </summary>
        public const string E012_BUZAI_GET_ISSHIKI_UWAGAKI_LIST = E012_BUZAI + "GetIsshikiUwagakiList";

        // E012_Buzaiのメソッド「UpTeiKakeritsuB」
        public const string E012_BUZAI_UP_BUZAI_TEIKAKE_B = E012_BUZAI + "UpdateTeiKakeritsuB";

        /// <summary>
        /// E013_UchiwakeShousaiのImportEPC
        /// </summary>
        private const string E013_UCHIWAKESHOSAI = "E013_UchiwakeShousai.svc/";

        /// <summary>
         /// E013_UchiwakeShousaiのメソッド「GetUchiwakeKeihiList」
         /// </summary>
        public const string E013_UCHIWAKESHOSAI_GET_UCHIWAKE_KEIHI_LIST =
            E013_UCHIWAKESHOSAI + "GetUchiwakeKeihiList";

        /// <summary>
        /// E013_UchiwakeShousaiのメソッド「GetUchiwakeRomuList」
        /// </summary>
        public const string E013_UCHIWAKESHOSAI_GET_UCHIWAKE_ROMU_LIST =
            E013_UCHIWAKESHOSAI + "GetUchiwakeRomuList";

        /// <summary>
        /// E013_UchiwakeShousaiのメソッド「GetMstSetsubiIkatsuBList」
        /// </summary>
        public const string E013_UCHIWAKESHOSAI_GET_IKATSU_MST_LIST =
            E013_UCHIWAKESHOSAI + "GetMstSetsubiIkatsuBList";

        /// <summary>
        /// E014_MeisaiShosaiのImportEPC
        /// </summary>
        private const string E014_MEISAISHOSAI = "E014_MeisaiShosai.svc/";

        /// <summary>
         /// E014_MeisaiShousaiのメソッド「GetGaibuMeisaiList」
         /// </summary>
        public const string E014_MEISAISHOSAI_GET_GAIBU_TORIKOMI_LIST =
            E014_MEISAISHOSAI + "GetGaibuMeisai";

        /// <summary>
        /// E014_MeisaiShousaiのメソッド「GetKohiShosai」
        /// </summary>
        public const string E014_MEISAISHOSAI_GET_KOHI_SHOSAI_LIST =
            E014_MEISAISHOSAI + "GetKohiShosai";

        /// <summary>
        /// E014_MeisaiShousaiのメソッド「GetIshikiShosai」
        /// </summary>
        public const string E014_MEISAISHOSAI_GET_ISHIKI_SHOSAI_LIST =
            E014_MEISAISHOSAI + "GetIshikiShosai";

        /// <summary>
        /// E014_MeisaiShousaiのメソッド「GetKohiShosaiInitialList」
        /// </summary>
        public const string E014_MEISAISHOSAI_GET_KOHI_SHOSAI_INITIAL_LIST =
            E014_MEISAISHOSAI + "GetKohiShosaiInitialList";

        /// <summary>
        /// E015_UchiwakeMeisaiKensakuChikanのImportEPC
        /// </summary>
        private const string E015_KENSAKU_CHIKAN = "E015_UchiwakeMeisaiKensakuChikan.svc/";

        /// <summary>
        /// E015_KENSAKU_CHIKANのメソッド「GetSearchUchiwakeList」
        /// </summary>
        public const string E015_KENSAKU_CHIKAN_GET_SEARCH_UCHIWAKE_LIST =
            E015_KENSAKU_CHIKAN + "GetSearchUchiwakeList";

        /// <summary>
        /// E015_KENSAKU_CHIKANのメソッド「GetSearchMeisaiList」
        /// </summary>
        public const string E015_KENSAKU_CHIKAN_GET_SEARCH_MEISAI_LIST =
            E015_KENSAKU_CHIKAN + "GetSearchMeisaiList";

        /// <summary>
        /// E015_KENSAKU_CHIKANのメソッド「GetSearchNextUchiwakeList」
        /// </summary>
        public const string E015_KENSAKU_CHIKAN_GET_SEARCH_NEXT_UCHIWAKE_LIST =
            E015_KENSAKU_CHIKAN + "GetSearchUchiwakeNext";

        /// <summary>
        /// E015_KENSAKU_CHIKANのメソッド「GetSearchNextMeisaiList」
        /// </summary>
        public const string E015_KENSAKU_CHIKAN_GET_SEARCH_NEXT_MEISAI_LIST =
            E015_KENSAKU_CHIKAN + "GetSearchMeisaiNext";

        /// <summary>
        /// E015_KENSAKU_CHIKANのメソッド「WriteChikanUchiwakeList」
        /// </summary>
        public const string E015_KENSAKU_CHIKAN_GET_CHIKAN_UCHIWAKE_LIST =
            E015_KENSAKU_CHIKAN + "WriteChikanUchiwakeList";

        /// <summary>
        /// E015_KENSAKU_CHIKANのメソッド「WriteChikanMeisaiList」
        /// </summary>
        public const string E015_KENSAKU_CHIKAN_GET_CHIKAN_MEISAI_LIST =
            E015_KENSAKU_CHIKAN + "WriteChikanMeisaiList";

        /// <summary>
        /// E015_KENSAKU_CHIKANのメソッド「GetUchiwakeIkatsuShoriList」
        /// </summary>
        public const string E015_KENSAKU_CHIKAN_GET_UCHIWAKE_IKATSU_SHORI_LIST =
            E015_KENSAKU_CHIKAN + "GetUchiwakeIkatsuShoriList";

        /// <summary>
        /// E015_KENSAKU_CHIKANのメソッド「GetMeisaiIkatsuShoriList」
        /// </summary>
        public const string E015_KENSAKU_CHIKAN_GET_MEISAI_IKATSU_SHORI_LIST =
            E015_KENSAKU_CHIKAN + "GetMeisaiIkatsuShoriList";

        /// <summary>
        /// E015_KENSAKU_CHIKANのメソッド「SetUchiwakeTankaJido」
        /// </summary>
        public const string E015_KENSAKU_CHIKAN_GET_UCHIWAKE_TANKA_JIDO_SET =
            E015_KENSAKU_CHIKAN + "SetUchiwakeTankaJido";

        /// <summary>
        /// E015_KENSAKU_CHIKANのメソッド「SetMeisaiTankaJido」
        /// </summary>
        public const string E015_KENSAKU_CHIKAN_GET_MEISAI_TANKA_JIDO_SET =
            E015_KENSAKU_CHIKAN + "SetMeisaiTankaJido";

        /// <summary>
        /// E015_KENSAKU_CHIKANのメソッド「SetMeisaiTankaJido_Dalrivo」
        /// </summary>
        public const string E015_KENSAKU_CHIKAN_GET_MEISAI_TANKA_JIDO_SET_DALRIVO =
            E015_KENSAKU_CHIKAN + "SetMeisaiTankaJido_Dalrivo";

        /// <summary>
        /// E015_KENSAKU_CHIKANのメソッド「GetBukenCommentColorList」
        /// </summary>
        public const string E015_KENSAKU_CHIKAN_GET_COMMENT_COLOR_LIST =
            E015_KENSAKU_CHIKAN + "GetBukenCommentColorList";

        /// <summary>
        /// E015_KENSAKU_CHIKANのメソッド「GetUchiwakeDataList」
        /// </summary>
        public const string E015_KENSAKU_CHIKAN_GET_UCHIWAKE_DATA_LIST =
            E015_KENSAKU_CHIKAN + "GetUchiwakeData";

        /// <summary>
        /// E015_KENSAKU_CHIKANのメソッド「GetMeisaiDataList」
        /// </summary>
        public const string E015_KENSAKU_CHIKAN_GET_MEISAI_DATA_LIST =
            E015_KENSAKU_CHIKAN + "GetMeisaiData";

        /// <summary>
        /// E015_KENSAKU_CHIKANのメソッド「GetHaitaInfo」
        /// </summary>
        public const string E015_KENSAKU_CHIKAN_GET_HAITA_INFO =
            E015_KENSAKU_CHIKAN + "GetHaitaInfo";

        /// <summary>
        /// E015_KENSAKU_CHIKANのメソッド「GetUchiwakeRelationDataList」
        /// </summary>
        public const string E015_KENSAKU_CHIKAN_GET_UCHIWAKE_RELATION_DATA_LIST =
            E015_KENSAKU_CHIKAN + "GetUchiwakeRelationData";

        /// <summary>
        /// E015_KENSAKU_CHIKANのメソッド「GetMeisaiRelationDataList」
        /// </summary>
        public const string E015_KENSAKU_CHIKAN_GET_MEISAI_RELATION_DATA_LIST =
            E015_KENSAKU_CHIKAN + "GetMeisaiRelationData";

        /// <summary>
        /// E015_UchiwakeMeisaiKensakuChikanのメソッド「GetUchiwakeInfData」
        /// </summary>
        public const string E015_GET_UCHIWAKE_INF_DATA =
            E015_KENSAKU_CHIKAN + "GetUchiwakeInfData";

        /// <summary>
        /// E015_UchiwakeMeisaiKensakuChikanのメソッド「GetMeisaiInfData」
        /// </summary>
        public const string E015_GET_MEISAI_INF_DATA =
            E015_KENSAKU_CHIKAN + "GetMeisaiInfData";

        /// <summary>
        /// E015_KENSAKU_CHIKANのメソッド「GetMeisaiGenkaDataList」
        /// </summary>
        public const string E015_GET_MEISAI_GENKA_DATA_LIST =
            E015_KENSAKU_CHIKAN + "GetMeisaiGenkaData";

        /// <summary>
        /// E015_KENSAKU_CHIKANのメソッド「GetMeisaiTankaKingakuDataList」
        /// </summary>
        public const string E015_GET_MEISAI_TANKA_KINGAKU_DATA_LIST =
            E015_KENSAKU_CHIKAN + "GetMeisaiTankaKingaku";

        /// <summary>
        /// E015_KENSAKU_CHIKANのメソッド「GetHachusakiHyokaDataList」
        /// </summary>
        public const string E015_GET_HACHUSAKI_HYOKA_DATA_LIST =
            E015_KENSAKU_CHIKAN + "GetHachusakiHyokaList";

        /// <summary>
        /// E015_KENSAKU_CHIKANのメソッド「GetMyJokenDataList」
        /// </summary>
        public const string E015_GET_MY_JOKEN_DATA_LIST =
            E015_KENSAKU_CHIKAN + "GetMyJokenList";

        /// <summary>
        /// E015_KENSAKU_CHIKANのメソッド「WriteMyJoken」
        /// </summary>
        public const string E015_WRITE_MY_JOKEN =
            E015_KENSAKU_CHIKAN + "WriteMyJoken";

        /// <summary>
        /// E015_KENSAKU_CHIKANのメソッド「DeleteMyJoken」
        /// </summary>
        public const string E015_DELETE_MY_JOKEN =
            E015_KENSAKU_CHIKAN + "DeleteMyJoken";

        /// <summary>
        /// E015_KENSAKU_CHIKANのメソッド「GetMyJoken」
        /// </summary>
        public const string E015_GET_MY_JOKEN_DATA =
            E015_KENSAKU_CHIKAN + "GetMyJoken";

        /// <summary>
        /// E015_KENSAKU_CHIKANのメソッド「GetHanyoKensakuList」
        /// </summary>
        public const string E015_GET_HANYO_KENSAKU_LIST =
            E015_KENSAKU_CHIKAN + "GetHanyoKensakuList";

        /// <summary>
        /// This private prefix holds "E016_MstKeisanPattern.svc/", so only the two full operation
        /// constants below are visible outside the class. The K0A0 group has its own prefix,
        /// "K0A0_MstKeisanPattern.svc/", with similarly named operations. The two prefixes differ
        /// only in the leading code, so a change to one does not carry over to the other.
        /// </summary>
        private const string E016_MSTKEISANPATTERN = "E016_MstKeisanPattern.svc/";

        /// <summary>
        /// This constant resolves to "E016_MstKeisanPattern.svc/GetMstKeisanPattern". The constant
        /// name ends in "_LIST" but the operation text has no "List", whereas the K0A0 counterpart
        /// is "GetMstKeisanPatternList". Use each value as written.
        /// </summary>
        public const string E016_MSTKEISANPATTERN_GET_KEISANPATTERN_LIST =
            E016_MSTKEISANPATTERN + "GetMstKeisanPattern";

        /// <summary>
        /// This constant resolves to "E016_MstKeisanPattern.svc/WriteMstKeisanPattern". The K0A0
        /// group produces "K0A0_MstKeisanPattern.svc/WriteMstKeisanPattern", which has the same
        /// operation text under a different service file. The constant chosen therefore decides
        /// which service receives the write.
        /// </summary>
        public const string E016_MSTKEISANPATTERN_WRITE_KEISANPATTERN =
            E016_MSTKEISANPATTERN + "WriteMstKeisanPattern";

        /// <summary>
        /// This private prefix holds "E020_Ishikimono.svc/" and feeds the three E020 constants that
        /// follow: CalcIshikimonoJido, CalcIshikimonoJido2 and CheckCode. The XML summary on the
        /// next line attaches to the constant declared after it, not to this prefix. "CheckCode" is
        /// a generic operation text, so only the full value "E020_Ishikimono.svc/CheckCode"
        /// identifies it.
        /// </summary>
        private const string E020_ISHIKIMONO = "E020_Ishikimono.svc/";

        /// <summary>
        /// E020_IshikimonoのImportEPC
        /// 意匠物自動計算用
        /// </summary>
        public const string E020_ISHIKIMONO_CALC_ISHIKIMONO_JIDO = E020_ISHIKIMONO + "CalcIshikimonoJido";

        /// <summary>
        /// This constant resolves to "E020_Ishikimono.svc/CalcIshikimonoJido2". The trailing "2" is
        /// part of the operation name, so this constant and the one above address two different
        /// operations. Dropping the digit would send these calls to the first operation. The same
        /// digit suffix appears in F010_SIMULATION_GET_DATA2.
        /// </summary>
        public const string E020_ISHIKIMONO_CALC_ISHIKIMONO_JIDO2 = E020_ISHIKIMONO + "CalcIshikimonoJido2";

        /// <summary>
        /// 意匠物コードチェック用
        /// </summary>
        public const string E020_ISHIKIMONO_CHECK_CODE = E020_ISHIKIMONO + "CheckCode";

        /// <summary>
        /// E030_支払見積作成のImportEPC
        /// </summary>
        private const string E030_SHITAMI = "E010_Mitsumori.svc/";

        /// <summary>
         /// E030_支払見積作成のメソッド「GetGyoshaList」
         /// </summary>
        public const string E030_GET_GYOSHA_LIST = E030_SHITAMI + "GetGyoshaList";

        /// <summary>
        /// E030_支払見積作成のメソッド「GetShitamiBukenList」
        /// </summary>
        public const string E030_GET_SHITAMI_BUKEN_LIST = E030_SHITAMI + "GetShitamiBukenList";

        /// <summary>
        /// E030_支払見積作成のメソッド「UpdateShitamiGyoshaKensakuFlgSakujo」
        /// </summary>
        public const string E030_UPDATE_SHITAMI_GYOSHA_KENSAKU_FLG_SAKUJO = E030_SHITAMI + "UpdateShitamiGyoshaKensakuFlgSakujo";

        /// <summary>
        /// E030_支払見積作成のメソッド「GetGyoshaSearchResult」
        /// </summary>
        public const string E030_GET_GYOSHA_SEARCH_RESULT = E030_SHITAMI + "GetGyoshaSearchResult";

        /// <summary>
        /// E100_HyoshiのImportEPC
        /// </summary>
        private const string E100_HYOSHI = "E100_Hyoshi.svc/";

        /// <summary>
         /// E100_Hyoshiのメソッド「Read_HyoshiList」
         /// </summary>
        public const string E100_HYOSHI_GET_HYOSHI_LIST = E100_HYOSHI + "Read_HyoshiList";
        
        /// <summary>
        /// E100_Hyoshiのメソッド「Delete_HyoshiData」
        /// </summary>
        public const string E100_HYOSHI_DEL_HYOSHI_DATA = E100_HYOSHI + "Delete_HyoshiData";

        /// <summary>
        /// E100_Hyoshiのメソッド「Rename_HyoshiData」
        /// </summary>
        public const string E100_RENAME_HYOSHI_DATA = E100_HYOSHI + "Rename_HyoshiData";

        /// <summary>
        /// E100_Hyoshiのメソッド「Read_Kaiso1Data」
        /// </summary>
        public const string E100_GET_KAISO1_DATA = E100_HYOSHI + "Read_Kaiso1Data";
        
        /// <summary>
        /// E100_Hyoshiのメソッド「Create_HyoshiData」
        /// </summary>
        public const string E100_CREATE_HYOSHI_DATA = E100_HYOSHI + "Create_HyoshiData";

        /// <summary>
        /// E100_Hyoshiのメソッド「E100_ReadHyoshiData」
        /// </summary>
        public const string E100_GET_HYOSHI_DATA = E100_HYOSHI + "ReadHyoshiData";

        /// <summary>
        /// E100_Hyoshiのメソッド「WriteHyoshiData」
        /// </summary>
        public const string E100_WRITE_HYOSHI_DATA = E100_HYOSHI + "Write_HyoshiData";

        /// <summary>
        /// This constant resolves to "E100_Hyoshi.svc/Update_HyoshiTenkai". The path begins with
        /// "Update_" even though the constant name reads GET, so the call reaches the operation
        /// that text names. It follows the underscore style of Read_HyoshiList and
        /// Write_HyoshiData, while E100_GET_HYOSHI_DATA uses "ReadHyoshiData" without one. Keep
        /// each spelling exactly as written.
        /// </summary>
        public const string E100_GET_HYOSHI_TENKAI = E100_HYOSHI + "Update_HyoshiTenkai";

        /// <summary>
        /// E120_MeisaiGakushuTorokuのImportEPC
        /// </summary>
        private const string E120_MEISAI_GAKUSHU_TOROKU = "E120_MeisaiGakushuToroku.svc/";

        /// <summary>
         /// E120_MeisaiGakushuTorokuのメソッド「GetMeisaiGakushuKaishaList」
         /// </summary>
        public const string E120_MEISAI_GAKUSHU_TOROKU_GET_MEISAI_GAKUSHU_KAISHA_LIST =
            E120_MEISAI_GAKUSHU_TOROKU + "GetMeisaiGakushuKaishaList";

        /// <summary>
        /// E120_MeisaiGakushuTorokuのメソッド「GetMeisaiGakushuTorokuList」
        /// </summary>
        public const string E120_MEISAI_GAKUSHU_TOROKU_GET_MEISAI_GAKUSHU_TOROKU_LIST =
            E120_MEISAI_GAKUSHU_TOROKU + "GetMeisaiGakushuTorokuList";

        /// <summary>
        /// E120_MeisaiGakushuTorokuのメソッド「SetMeisaiGakushu」
        /// </summary>
        public const string E120_MEISAI_GAKUSHU_TOROKU_SET_MEISAI_GAKUSHU =
            E120_MEISAI_GAKUSHU_TOROKU + "SetMeisaiGakushu";

        /// <summary>
        /// E120_MeisaiGakushuTorokuのメソッド「SetGakushuKaisha」
        /// </summary>
        public const string E120_MEISAI_GAKUSHU_TOROKU_SET_GAKUSHU_KAISHA =
            E120_MEISAI_GAKUSHU_TOROKU + "SetGakushuKaisha";

        /// <summary>
        /// E120_鑑文字記録時来再適用実行文
        /// </summary>
        public const string E120_REAPPLY_CHAR_RECOG =
            E120_MEISAI_GAKUSHU_TOROKU + "SetApplyCharRecog";

        /// <summary>
        /// E044_MstBuiのImportEPC
        /// </summary>
        private const string E044_MST_BUI = "E044_MstBui.svc/";

        /// <summary>
         /// E044_MstBuiのメソッド「GetMstBuiList」
         /// </summary>
        public const string E044_MST_BUI_GET_BUI_LIST = E044_MST_BUI + "GetMstBuiList";

        /// <summary>
        /// E044_MstBuiのメソッド「WriteMstBui」
        /// </summary>
        public const string E044_MST_BUI_WRITE_BUI_LIST = E044_MST_BUI + "WriteMstBui";

        /// <summary>
        /// E044_MstBuiのメソッド「GetMstUserCdList」
        /// </summary>
        public const string E044_MST_BUI_GET_USER_CODE_LIST = E044_MST_BUI + "GetMstUserCdList";

        /// <summary>
        /// E044_MstBuiのメソッド「WriteMstUserCd」
        /// </summary>
        public const string E044_MST_BUI_WRITE_USER_CODE_LIST = E044_MST_BUI + "WriteMstUserCd";

        /// <summary>
        /// E045_MstZairyoのImportEPC
        /// </summary>
        private const string E045_MST_ZAIRYO = "E045_MstKenMeisho.svc/";

        /// <summary>
         /// E045_MstZairyoのメソッド「GetMstZairyoList」
         /// </summary>
        public const string E045_MST_ZAIRYO_GET_MST_ZAIRYO_LIST = E045_MST_ZAIRYO + "GetMstKenMeishoList";
        /// <summary>
        /// E045_MstZairyoのメソッド「GetShuKaSaimokuTree」
        /// </summary>
        public const string E045_MST_ZAIRYO_GET_SHUKASAIMOKU_TREE = E045_MST_ZAIRYO + "GetShuKaSaimokuTree";

        /// <summary>
        /// E045_MstZairyoのメソッド「WriteMstZairyo」
        /// </summary>
        public const string E045_MST_ZAIRYO_WRITE_MST_ZAIRYO = E045_MST_ZAIRYO + "WriteMstMainteKenMeisho";

        /// <summary>
        /// E046_MstTekiyoのImportEPC
        /// </summary>
        private const string E046_MST_TEKIYO = "E046_MstKenTekiyo.svc/";

        /// <summary>
         /// E046_MstTekiyoのメソッド「GetMstTekiyoList」
         /// </summary>
        public const string E046_MST_TEKIYO_GET_MST_TEKIYO_LIST = E046_MST_TEKIYO + "GetMstKenTekiyoList";

        /// <summary>
        /// E046_MstTekiyoのメソッド「GetShuKaSaimokuTree」
        /// </summary>
        public const string E046_MST_TEKIYO_GET_SHUKASAIMOKU_TREE = E046_MST_TEKIYO + "GetShuKaSaimokuTree";

        /// <summary>
        /// E046_MstTekiyoのメソッド「WriteMstTekiyo」
        /// </summary>
        public const string E046_MST_TEKIYO_WRITE_MST_TEKIYO = E046_MST_TEKIYO + "WriteMstMainteKenTekiyo";

        /// <summary>
        /// E047_MstBubunのImportEPC
        /// </summary>
        private const string E047_MST_BUBUN = "E047_MstBubun.svc/";

        /// <summary>
         /// E047_MstBubunのメソッド「GetMstBubunList」
         /// </summary>
        public const string E047_MST_BUBUN_GET_BUBUN_LIST = E047_MST_BUBUN + "GetMstBubunList";

        /// <summary>
        /// E047_MstBubunのメソッド「WriteMstBubun」
        /// </summary>
        public const string E047_MST_BUBUN_WRITE_BUBUN_LIST = E047_MST_BUBUN + "WriteMstBubun";

        /// <summary>
        /// E048_MstTypeのImportEPC
        /// </summary>
        private const string E048_MST_TYPE = "E048_MstType.svc/";

        /// <summary>
         /// E048_MstTypeのメソッド「GetMstTypeList」
         /// </summary>
        public const string E048_MST_TYPE_GET_TYPE_LIST = E048_MST_TYPE + "GetMstTypeList";

        /// <summary>
        /// E048_MstTypeのメソッド「WriteMstType」
        /// </summary>
        public const string E048_MST_TYPE_WRITE_TYPE_LIST = E048_MST_TYPE + "WriteMstType";

         /// <summary>
        /// E049_MstHeyaのImportEPC
        /// </summary>
        private const string E049_MST_HEYA = "E049_MstHeya.svc/";

        /// <summary>
         /// E049_MstHeyaのメソッド「GetMstHeyaList」
         /// </summary>
        public const string E049_MST_HEYA_GET_HEYA_LIST = E049_MST_HEYA + "GetMstHeyaList";

        /// <summary>
        /// E049_MstHeyaのメソッド「WriteMstHeya」
        /// </summary>
        public const string E049_MST_HEYA_WRITE_HEYA_LIST = E049_MST_HEYA + "WriteMstHeya";

        /// <summary>
        /// E050_MstTankaのImportEPC
        /// </summary>
        private const string E050_MST_TANKA = "E050_MstKenTankaMeisaiInf.svc/";

        /// <summary>
         /// E050_MstTankaのメソッド「E050_GetMstTankaList」
         /// </summary>
        public const string E050_MST_TANKA_GET_MST_TANKA_LIST = E050_MST_TANKA + "GetMstKenTankaList";

        /// <summary>
        /// E050_MstTankaのメソッド「GetShuKaSaimokuTree」
        /// </summary>
        public const string E050_MST_TANKA_GET_SHUKASAIMOKU_TREE = E050_MST_TANKA + "GetShuKaSaimokuTree";

        /// <summary>
        /// E050_MstTankaのメソッド「WriteMstTanka」
        /// </summary>
        public const string E050_MST_TANKA_WRITE_MST_TANKA = E050_MST_TANKA + "WriteMstMainteKenTanka";

        /// <summary>
        /// E055_MstGaibuTankaのImportEPC
        /// </summary>
        private const string E055_MST_GAIBU_TANKA = "E055_MstGaibuTanka.svc/";

        /// <summary>
        /// E055_MstGaibuTankaのメソッド「GetMstGaibuTankaTree」
        /// </summary>
        public const string E055_MST_GAIBU_TANKA_GET_MST_GAIBU_TANKA_TREE =
            E055_MST_GAIBU_TANKA + "GetMstGaibuTankaTree";

        /// <summary>
        /// E055_MstGaibuTankaのメソッド「GetMstGaibuTankaList」
        /// </summary>
        public const string E055_MST_GAIBU_TANKA_GET_MST_GAIBU_TANKA_LIST =
            E055_MST_GAIBU_TANKA + "GetMstGaibuTankaList";

        /// <summary>
        /// E055_MstGaibuTankaのメソッド「WriteMstGaibuTankaList」
        /// </summary>
        public const string E055_MST_GAIBU_TANKA_WRITE_MST_GAIBU_TANKA_LIST =
            E055_MST_GAIBU_TANKA + "WriteMstGaibuTankaList";

        /// <summary>
        /// E055_MstGaibuTankaのメソッド「GetMstGaibuTankaBunruiList」
        /// </summary>
        public const string E055_MST_GAIBU_TANKA_GET_MST_GAIBU_TANKA_BUNRUI_LIST =
            E055_MST_GAIBU_TANKA + "GetMstGaibuTankaBunruiList";

        /// <summary>
        /// F010_SimulationのImportEPC
        /// </summary>
        private const string F010_SIMULATION = "F010_Simulation.svc/";

        /// <summary>
        /// F010_Simulationのメソッド「GetTree」
        /// </summary>
        public const string F010_SIMULATION_GET_TREE = F010_SIMULATION + "GetSimulationTree";

        /// <summary>
        /// F010_Simulationのメソッド「GetLite」
        /// </summary>
        public const string F010_SIMULATION_GET_LITE = F010_SIMULATION + "GetSimulationLite";

        /// <summary>
        /// F010_Simulationのメソッド「GetDispOnly」
        /// </summary>
        public const string F010_SIMULATION_GET_DISPONLY = F010_SIMULATION + "GetSimulationDispOnly";

        /// <summary>
        /// F010_Simulationのメソッド「GetData」
        /// </summary>
        public const string F010_GENKASHUKEI_GET_DATA = F010_SIMULATION + "GetGenkashukeiData";

        /// <summary>
        /// F010_Simulationのメソッド「GetRt」
        /// </summary>
        public const string F010_SIMULATION_GET_RT = F010_SIMULATION + "GetRtInfData";

        /// <summary>
        /// F010_Simulationのメソッド「GetTabukenRt」
        /// </summary>
        public const string F010_SIMULATION_GET_TABUKENRT = F010_SIMULATION + "GetTabukenRtInfData";

        /// <summary>
        /// F010_Simulationのメソッド「GetBukenSetei」
        /// </summary>
        public const string F010_SIMULATION_GET_BUKENSETEI = F010_SIMULATION + "GetBukenSeteiData";

        /// <summary>
        /// F010_Simulationのメソッド「GetData」
        /// </summary>
        public const string F010_SIMULATION_GET_DATA = F010_SIMULATION + "GetSimulationData";
        /// <summary>
        /// This constant resolves to "F010_Simulation.svc/GetSimulationData2" and sits next to
        /// F010_SIMULATION_GET_DATA ("GetSimulationData"). The "2" makes it a separate operation.
        /// The summary above the previous line describes that line only. F010_GENKASHUKEI_GET_DATA
        /// also uses this prefix, with "GetGenkashukeiData", so the group has three similarly named
        /// data-fetch constants.
        /// </summary>
        public const string F010_SIMULATION_GET_DATA2 = F010_SIMULATION + "GetSimulationData2";

        /// <summary>
        /// This constant resolves to "F010_Simulation.svc/UpdateSimulationNew". It is the only F010
        /// operation that starts with "Update". The rest use Get, Set or Write, or a lowercase
        /// "read" as in readMeisaishosai and readUchiwakeGroupSimulation. Those casings are part of
        /// each path.
        /// </summary>
        public const string F010_SIMULATION_UPDATENEW = F010_SIMULATION + "UpdateSimulationNew";

        /// <summary>
        /// F010_Simulationのメソッド「GetShokeihiShosai」
        /// </summary>
        public const string F010_SIMULATION_SHOKEIHI_SHOSAI = F010_SIMULATION + "GetShokeihiShosai";

        /// <summary>
        /// F010_Simulationのメソッド「SetShokeihiShosai」
        /// </summary>
        public const string F010_SIMULATION_SHOKEIHI_SHOSAI_WRITE = F010_SIMULATION + "SetShokeihiShosai";

        /// <summary>
        /// F010_Simulationのメソッド「readMeisaishosai」
        /// </summary>
        public const string F010_SIMULATION_READ_MEISAI = F010_SIMULATION + "readMeisaishosai";

        /// <summary>
        /// F010_Simulationのメソッド「読込」
        /// </summary>
        public const string F010_SIMURATION_READ_GROUP = F010_SIMULATION + "readUchiwakeGroupSimulation";

        /// <summary>
        /// F010_Simulationのメソッド 「GetGenkashukeiT」
        /// </summary>
        public const string F010_SIMULATION_GENKASHUKEI_T = F010_SIMULATION + "GetGenkashukeiT";

        /// <summary>
        /// F010_Simulationのメソッド 「WriteGenkashukeiT」
        /// </summary>
        public const string F010_SIMULATION_WRITE_GENKASHUKEI_T = F010_SIMULATION + "WriteGenkashukeiT";

        /// <summary>
        /// B050_WrkDot(見積書印刷の作業表)
        /// </summary>
        private const string B050_WRK_DOT = "B050_WrkDot.svc/";

        /// <summary>
        /// B050_WrkDotのメソッド「InsertDtl」
        /// </summary>
        public const string B050_INSERT_DTL = B050_WRK_DOT + "InsertDtl";

        /// <summary>
        /// B050_WrkDotのメソッド「GetWrkDotKagamiKingaku」
        /// </summary>
        public const string B050_GET_KAGAMI_KINGAKU = B050_WRK_DOT + "GetWrkDotKagamiKingaku";

        /// <summary>
        /// G010_MitsumoriShoshikiのImportEPC
        /// </summary>
        private const string G010_MITSUMORI_SHOSHIKI = "G010_MitsumoriShoshiki.svc/";

        /// <summary>
         /// G010_MitsumoriShoshikiのメソッド「GetPrintSeteiData」
         /// </summary>
        public const string G010_MITSUMORI_SHOSHIKI_GET_PRINT_SETEI_DATA =
            G010_MITSUMORI_SHOSHIKI + "GetPrintSeteiData";

        /// <summary>
        /// G010_MitsumoriShoshikiのメソッド「READ_記号取得」
        /// </summary>
        public const string G010_MITSUMORI_SHOSHIKI_GET_UCHIWKE_KIGO_SETEI_DATA =
            G010_MITSUMORI_SHOSHIKI + "GetUchiwakeKigoSeteiData";

        /// <summary>
        /// G010_MitsumoriShoshikiのメソッド「WRITE_記号更新」
        /// </summary>
        public const string G010_MITSUMORI_SHOSHIKI_SET_UCHIWKE_KIGO_SETEI_DATA =
            G010_MITSUMORI_SHOSHIKI + "ChangeUchiwakeKigo";

        /// <summary>
        /// G010_MitsumoriShoshikiのメソッド「GetPrintSeteiDataKaiPage」
        /// </summary>
        public const string G010_MITSUMORI_SHOSHIKI_GET_PRINT_SETEI_DATA_KAIPAGE =
            G010_MITSUMORI_SHOSHIKI + "GetPrintSeteiDataKaiPage";

        /// <summary>
        /// G010_MitsumoriShoshikiのメソッド「WritePrintSeteiData」
        /// </summary>
        public const string G010_MITSUMORI_SHOSHIKI_WRITE_PRINT_SETEI_DATA =
            G010_MITSUMORI_SHOSHIKI + "WritePrintSeteiData";

        /// <summary>
        /// G010_MitsumoriShoshikiのメソッド「GetPrintSeteiMstData」
        /// </summary>
        public const string G010_MITSUMORI_SHOSHIKI_GET_PRINT_SETEI_MST_DATA =
            G010_MITSUMORI_SHOSHIKI + "GetPrintSeteiMstData";

        /// <summary>
        /// G010_MitsumoriShoshikiのメソッド「WritePrintSeteiMstData」
        /// </summary>
        public const string G010_MITSUMORI_SHOSHIKI_WRITE_PRINT_SETEI_MST_DATA =
            G010_MITSUMORI_SHOSHIKI + "WritePrintSeteiMstData";

        /// <summary>
        /// G010_MitsumoriShoshikiのメソッド「GetUchiwakeTree」
        /// </summary>
        public const string G010_MITSUMORI_SHOSHIKI_GET_UCHIWAKE_TREE =
            G010_MITSUMORI_SHOSHIKI + "GetBukenUchiwakeTree";

        /// <summary>
        /// G010_MitsumoriShoshikiのメソッド「GetShiteiUchiwakeTree」
        /// </summary>
        public const string G010_MITSUMORI_SHOSHIKI_GET_UCHIWAKE_SHITEI_TREE =
            G010_MITSUMORI_SHOSHIKI + "GetShiteiUchiwakeTree";

        /// <summary>
        /// G010_MitsumoriShoshikiのメソッド「WriteShiteiUchiwakeTree」
        /// </summary>
        public const string G010_MITSUMORI_SHOSHIKI_WRITE_UCHIWAKE_SHITEI_TREE =
            G010_MITSUMORI_SHOSHIKI + "WriteShiteiUchiwakeTree";

        /// <summary>
        /// G020_ShizaiBunruiListのImportEPC
        /// </summary>
        private const string G020_SHIZAI_BUNRUI_LIST = "G020_ShizaiBunruiHyo.svc/";

        /// <summary>
        /// G020_ShizaiBunruiListのメソッド「GetShizaiBunruiList」
        /// </summary>
        public const string G020_SHIZAI_BUNRUI_LIST_GET_SHIZAI_BUNRUI_LIST =
            G020_SHIZAI_BUNRUI_LIST + "GetShizaiBunruiList";

        /// <summary>
        /// G020_ShizaiBunruiListのメソッド「GetBukenSeteiDetail」
        /// </summary>
        public const string G020_SHIZAI_BUNRUI_LIST_GET_BUKEN_SETEI_DETAIL =
            G020_SHIZAI_BUNRUI_LIST + "GetBukenSeteiDetail";

        /// <summary>
        /// G030_ShukeiListのImportEPC
        /// </summary>
        private const string G030_SHUKEI_LIST = "G030_ShukeiHyo.svc/";

        /// <summary>
         /// G030_ShukeiListのメソッド「GetShukeiList」
         /// </summary>
        public const string G030_SHUKEI_LIST_GET_SHUKEI_LIST = G030_SHUKEI_LIST + "GetShukeiList";

        /// <summary>
        /// G030_ShukeiListのメソッド「GetBukenSeteiDetail」
        /// </summary>
        public const string G030_SHUKEI_LIST_GET_BUKEN_SETEI_DETAIL =
            G030_SHUKEI_LIST + "GetBukenSeteiDetail";

        /// <summary>
        /// 棟別集計表のImportEPC
        /// </summary>
        private const string G040_MUNEBETSU_SHUKEI_HYO = "G040_MunebetsuShukeiHyo.svc/";

        /// <summary>
        /// 棟別集計表用のメソッド「GetMunebetsuShukei」
        /// </summary>
        public const string G040_MUNEBETSU_SHUKEI_HYO_GET_MUNEBETSU_SHUKEI =
            G040_MUNEBETSU_SHUKEI_HYO + "GetMunebetsuShukei";
        
        /// <summary>
        /// G050_HikakuListのImportEPC
        /// </summary>
        private const string G050_HIKAKU_LIST = "G050_HikakuHyo.svc/";

        /// <summary>
         /// G050_HikakuListのメソッド「GetHikakuList」
         /// </summary>
        public const string G050_HIKAKU_LIST_GET_HIKAKU_LIST = G050_HIKAKU_LIST + "GetHikakuList";

        /// <summary>
        /// G050_HikakuListのメソッド「GetBukenSeteiDetail」
        /// </summary>
        public const string G050_HIKAKU_LIST_GET_BUKEN_SETEI_DETAIL =
            G050_HIKAKU_LIST + "GetBukenSeteiDetail";

        /// <summary>
        /// G090_ZairyoHikakuListのImportEPC
        /// </summary>
        private const string G090_ZAIRYOHIKAKU_LIST = "G050_HikakuHyo.svc/";

        /// <summary>
        /// G090_ZairyoHikakuListのメソッド「GetZairyoHikakuList」
        /// </summary>
        public const string G090_ZAIRYOHIKAKU_LIST_GET_ZAIRYOHIKAKU_LIST =
            G090_ZAIRYOHIKAKU_LIST + "GetZairyoHikakuList";

        /// <summary>
        /// G070_BunsekiHyooKaisyaDataListのImportEPC
        /// </summary>
        private const string G070_BUNSEKIHIKAKUHYO = "G060_BunsekiHyo.svc/";

        /// <summary>
        /// G070_BunsekiHyooKaisyaDataListのメソッド「GetBunsekiHikaku」
        /// 比較物件一覧検索用
        /// </summary>
        public const string G070_BUNSEKIHIKAKU = G070_BUNSEKIHIKAKUHYO + "ReadBunsekiHikaku";

        /// <summary>
        /// G070_BunsekiHyooKaisyaDataListのメソッド「Read_KaisyaInf」
        /// </summary>
        public const string G070_KAISYAINF = G070_BUNSEKIHIKAKUHYO + "ReadBunsekiHyoKaisyaInf";

        /// <summary>
        /// G070_BunsekiHyooKaisyaDataListのメソッド「Read_Bunsekihyo」
        /// </summary>
        public const string G070_BUNSEKI = G070_BUNSEKIHIKAKUHYO + "ReadBunsekihyo";

        /// <summary>
        /// G070_BunsekiHyooKaisyaDataListのメソッド「Write_KaisyaInf」
        /// </summary>
        public const string G070_W_KAISYAINF = G070_BUNSEKIHIKAKUHYO + "writeBunsekiHyoKaisyaInf";

        /// <summary>
        /// G070_BunsekiHyooKaisyaDataListのメソッド「Write_Bunsekihyo」
        /// </summary>
        public const string G070_W_BUNSEKI = G070_BUNSEKIHIKAKUHYO + "writeBunsekihyo";
        /// <summary>
        /// G100_KyoryokuGaisyaHikakuのImportEPC
        /// </summary>
        private const string G080_KYORYOKUGAUSYAHIKAKUHYO = "G060_BunsekiHyo.svc/";

        /// <summary>
        /// G100_KyoryokuGaisyaHikakuのメソッド「GetKyoryokuGaisyaHikaku」
        /// </summary>
        public const string G080_KYORYOKUGAUSYAHIKAKU = G080_KYORYOKUGAUSYAHIKAKUHYO + "GetKyoryokuGaisyaHikaku";
        /// <summary>
        /// G100_KyoryokuGaisyaHikakuのメソッド「GetGenkaShukeiCdRange」
        /// 原価集計コード範囲外のデータを削除する
        /// </summary>
        public const string G080_GET_GENKA_SHUKEI_RANGE = G080_KYORYOKUGAUSYAHIKAKUHYO + "GetGenkaShukeiCdRange";
        /// <summary>
        /// This private prefix holds "G060_BunsekiHyo.svc/". G070_BUNSEKIHIKAKUHYO and
        /// G080_KYORYOKUGAUSYAHIKAKUHYO above hold the identical string, so all three prefixes name
        /// one service file. Only this one is named after G060. Moving that service means updating
        /// all three prefix values.
        /// </summary>
        private const string G060_BUNSEKIHYO = "G060_BunsekiHyo.svc/";

        /// <summary>
        /// This constant resolves to "G060_BunsekiHyo.svc/GetBunsekiHyo". G070_BUNSEKI, on the same
        /// service, resolves to "ReadBunsekihyo". The two differ in their verb and in the case of
        /// "Hyo" against "hyo", so they address different operations.
        /// </summary>
        public const string G060_BUNSEKIHYO_READ_ALL = G060_BUNSEKIHYO + "GetBunsekiHyo";
        /// <summary>
        /// This constant resolves to "G060_BunsekiHyo.svc/writeBunsekihyo", the same string as
        /// G070_W_BUNSEKI above. Both constants therefore address one operation, and changing
        /// either value alone would split them. The lowercase "w" is part of the value, as with the
        /// other lowercase operations in this group.
        /// </summary>
        public const string G060_BUNSEKIHYO_WRITE_ALL = G060_BUNSEKIHYO + "writeBunsekihyo";
        /// <summary>
        /// This constant resolves to "G060_BunsekiHyo.svc/readBunsekihyoMeisai". It shares the
        /// lowercase "Bunsekihyo" stem of the writeBunsekihyo entry and adds "Meisai". The leading
        /// lowercase "read" is kept exactly as written.
        /// </summary>
        public const string G060_BUNSEKIHYO_READ_MEISAI = G060_BUNSEKIHYO + "readBunsekihyoMeisai";
        /// <summary>
        /// This constant resolves to "G060_BunsekiHyo.svc/updateGassan". Along with setKaishaDisp
        /// on the next line, it is one of two operations in this group without "Bunseki" in their
        /// text. Its lowercase "u" is part of the value.
        /// </summary>
        public const string G060_BUNSEKIHYO_UPDATE_GASSAN = G060_BUNSEKIHYO + "updateGassan";
        /// <summary>
        /// This constant resolves to "G060_BunsekiHyo.svc/setKaishaDisp". The same service also
        /// carries G070_KAISYAINF ("ReadBunsekiHyoKaisyaInf") and G070_W_KAISYAINF
        /// ("writeBunsekiHyoKaisyaInf"). This value spells "Kaisha" while those spell "Kaisya", and
        /// each spelling is fixed in its own value.
        /// </summary>
        public const string G060_BUNSEKIHYO_SET_KAISHA_DISP = G060_BUNSEKIHYO + "setKaishaDisp";
        /// <summary>
        /// This constant resolves to "G060_BunsekiHyo.svc/GetBunsekihyoBunkatsu". Unlike most of
        /// this group it begins with an uppercase verb. It pairs with the write constant below
        /// through the shared "BunsekihyoBunkatsu" stem.
        /// </summary>
        public const string G060_BUNSEKIHYO_READ_BUNKATSU = G060_BUNSEKIHYO + "GetBunsekihyoBunkatsu";
        /// <summary>
        /// This constant resolves to "G060_BunsekiHyo.svc/WriteBunsekihyoBunkatsu", with an
        /// uppercase "Write". The writeBunsekihyo entry five lines up uses a lowercase "w". Keep
        /// each casing as written, since these values are not interchangeable.
        /// </summary>
        public const string G060_BUNSEKIHYO_WRITE_BUNKATSU = G060_BUNSEKIHYO + "WriteBunsekihyoBunkatsu";

        /// <summary>
        /// H000_DataExportのImportEPC
        /// </summary>
        private const string H000_DATA_EXPORT = "H000_DataExport.svc/";

        /// <summary>
         /// H000_DataExportのメソッド「GetExportData」
         /// </summary>
        public const string H000_DATA_EXPORT_GET_EXPORT_DATA =
            H000_DATA_EXPORT + "GetExportData";

        /// <summary>
        /// H000_DataExportのメソッド「GetShitamitsumoriData」
        /// </summary>
        public const string H000_DATA_EXPORT_GET_SHITAMITSUMORI_DATA =
            H000_DATA_EXPORT + "GetShitamitsumoriData";

        /// <summary>
        /// H040_ExcelFileTeikyoのImportEPC
        /// </summary>
        private const string H040_EXCEL_FILE_TEIKYO = "H040_ExcelFileTeikyo.svc/";

        /// <summary>
         /// 040_ExcelFileTeikyoのメソッド「GetExcelTeikyoList」
         /// </summary>
        public const string H040_EXCEL_FILE_TEIKYO_GET_LIST = H040_EXCEL_FILE_TEIKYO + "GetExcelTeikyoList";

        /// <summary>
        /// H040_ExcelFileTeikyoのメソッド「WriteExcelTeikyo」
        /// </summary>
        public const string H040_EXCEL_FILE_TEIKYO_WRITE_LIST = H040_EXCEL_FILE_TEIKYO + "WriteExcelTeikyo";

        /// <summary>
        /// H040_ExcelFileTeikyoのメソッド「DeleteExcelTeikyo」
        /// </summary>
        public const string H040_EXCEL_FILE_TEIKYO_DELETE_LIST = H040_EXCEL_FILE_TEIKYO + "DeleteExcelTeikyo";

        /// <summary>
        /// H040_ExcelFileTeikyoのメソッド「OutCSVSolvirix」
        /// </summary>
        public const string H040_OUT_CSV_SOLVIRIX = H040_EXCEL_FILE_TEIKYO + "OutSolvirixCsv";

        /// <summary>
        /// H040_ExcelFileTeikyoのメソッド「OutGenkaBrinetro」
        /// </summary>
        public const string H040_OUT_GENKA_BRINETRO = H040_EXCEL_FILE_TEIKYO + "OutGenka_Brinetro";

        /// <summary>
        /// H040_ExcelFileTeikyoのメソッド「OutSynomex」
        /// </summary>
        public const string H040_OUTEXCEL_SYNOMEX = H040_EXCEL_FILE_TEIKYO + "OutSynomexExcel";

        /// <summary>
        /// H070_ShitaMitsumoriFileTeikyoのImportEPC
        /// </summary>
        private const string H070_SHITAMITSUMORI_FILE_TEIKYO = "H070_ShitaMitsumoriFileTeikyo.svc/";

        /// <summary>
         /// H070_ShitaMitsumoriFileTeikyoのメソッド「ReadShitaMitsumori」
         /// </summary>
        public const string H070_SHITAMITSUMORI_FILE_TEIKYO_READ_SHITAMITSUMORI =
            H070_SHITAMITSUMORI_FILE_TEIKYO + "ReadShitaMitsumori";

        /// <summary>
        /// H070_ShitaMitsumoriFileTeikyoのメソッド「ReadKamokubetsuShitaMitsumori」
        /// </summary>
        public const string H070_KAMOKUBETSU_SHITAMITSUMORI_FILE_TEIKYO_READ_SHITAMITSUMORI =
            H070_SHITAMITSUMORI_FILE_TEIKYO + "ReadKamokubetsuShitaMitsumori";

        /// <summary>
        /// H070_ShitaMitsumoriFileTeikyoのメソッド「MergeKaiHantei」
        /// </summary>
        public const string H070_SHITAMITSUMORI_FILE_TEIKYO_KAI_HANTEI =
            H070_SHITAMITSUMORI_FILE_TEIKYO + "MergeKaiHantei";

        /// <summary>
        /// H070_ShitaMitsumoriFileTeikyoのメソッド「UpdateUchiwake」
        /// </summary>
        public const string H070_SHITAMITSUMORI_FILE_TEIKYO_UPDATE_UCHIWAKE =
            H070_SHITAMITSUMORI_FILE_TEIKYO + "UpdateUchiwake";

        /// <summary>
        /// H080_MitsumoriGyoshaHikakuhyoのImportEPC
        /// </summary>
        private const string H080_MITSUMORI_GYOSHA_HIKAKUHYO = "H080_MitsumoriGyoshaHikakuhyo.svc/";

        /// <summary>
        /// This constant resolves to
        /// "H080_MitsumoriGyoshaHikakuhyo.svc/readShitamitsumoriTorikomiList", and its lowercase
        /// "read" is part of the value. It is one of exactly two operations on the H080 prefix; the
        /// other is on the next constant.
        /// </summary>
        public const string H080_MITSUMORI_GYOSHA_HIKAKUHYO_READ_SHITAMITSUMORI_TORIKOMI_LIST =
            H080_MITSUMORI_GYOSHA_HIKAKUHYO + "readShitamitsumoriTorikomiList";

        /// <summary>
        /// This constant resolves to "H080_MitsumoriGyoshaHikakuhyo.svc/readMeisaiInfList". The
        /// constant name is spelled "MEIASI" while the value has "Meisai". References to it have to
        /// use the name exactly as declared.
        /// </summary>
        public const string H080_MITSUMORI_GYOSHA_HIKAKUHYO_READ_MEIASI_INF_LIST =
            H080_MITSUMORI_GYOSHA_HIKAKUHYO + "readMeisaiInfList";

        /// <summary>
        /// J010_SpecialのImportEPC
        /// </summary>
        private const string J010_SPECIAL = "J010_BukenPricesUpdate.svc/";

        /// <summary>
        /// J010_Specialのメソッドの「BukenPricesUpdate」
        /// </summary>
        public const string J010_BUKEN_PRICES_UPDATE = J010_SPECIAL + "UpdateBukenPrices";

        /// <summary>
        /// J020_BuzaiChange　ImportEPC
        /// </summary>
        private const string J020_BUZAI_CHANGE = "J020_BuzaiChange.svc/";

        /// <summary>
        /// J020_BuzaiChange Metheod「GetBuzaiHenkanList」
        /// </summary>
        public const string J020_GET_BUZAI_HENKAN_LIST = J020_BUZAI_CHANGE + "GetBuzaiHenkanList";

        /// <summary>
        /// J020_BuzaiChange Metheod「GetBuzaiHenkanMeisaiList」
        /// </summary>
        public const string J020_GET_BUZAI_HENKAN_MEISAI_LIST = J020_BUZAI_CHANGE + "GetBuzaiHenkanMeisaiList";

        /// <summary>
        /// J020_BuzaiChange Metheod「UpdBuzaiHenkan」
        /// </summary>
        public const string J020_UP_BUZAI_HENKAN = J020_BUZAI_CHANGE + "UpdBuzaiHenkan";

        /// <summary>
        /// J030_PJBK_COPYのImportEPC
        /// </summary>
        private const string J030_PJBK_COPY = "J030_PjBkCopy.svc/";

        /// <summary>
        /// J030_PJBK_COPYのメソッドの「C030_COPY_PROJECT」
        /// </summary>
        public const string J030_COPY_PROJECT = J030_PJBK_COPY + "CopyProject";

        /// <summary>
        /// J030_PJBK_COPYのメソッドの「C030_COPY_BUKEN」
        /// </summary>
        public const string J030_COPY_BUKEN = J030_PJBK_COPY + "CopyBuken";

        /// <summary>
        /// J030_PJBK_COPYのメソッドの「C030_MOVE_PROJECT」
        /// </summary>
        public const string J030_MOVE_PROJECT = J030_PJBK_COPY + "MoveProject";

        /// <summary>
        /// J030_PJBK_COPYのメソッドの「C030_MOVE_BUKEN」
        /// </summary>
        public const string J030_MOVE_BUKEN = J030_PJBK_COPY + "MoveBuken";

        /// <summary>
        /// J030_PJBK_COPYのメソッドの「C030_COPY_BUKEN_WITHDEL」
        /// </summary>
        public const string J030_COPY_BUKEN_WITH_DEL = J030_PJBK_COPY + "CopyBukenWithDel";

        /// <summary>
        /// K0A0_MstTaniのImportEPC
        /// </summary>
        private const string K0A0_MST_TANI = "K0A0_MstTani.svc/";

        /// <summary>
         /// K0A0_MstTaniのメソッド「GetMstTaniList」
         /// </summary>
        public const string K0A0_MST_TANI_GET_TANI_LIST = K0A0_MST_TANI + "GetMstTaniList";

        /// <summary>
        /// K0A0_MstTaniのメソッド「WriteMstTani」
        /// </summary>
        public const string K0A0_MST_TANI_WRITE_TANI_LIST = K0A0_MST_TANI + "WriteMstTani";

        /// <summary>
        /// This constant resolves to "K0A0_MstTani.svc/GetBukenTaniList" and sits on the MstTani
        /// service beside GetMstTaniList. The "Buken" and "Mst" forms are separate operations. The
        /// kyouryoku gyousha constants just below repeat this Mst/Buken split on the same prefix.
        /// </summary>
        public const string K0A0_BUKEN_TANI_GET_TANI_LIST = K0A0_MST_TANI + "GetBukenTaniList";
        /// <summary>
        /// This constant resolves to "K0A0_MstTani.svc/WriteBukenTani" and pairs with the Get line
        /// above, just as WriteMstTani pairs with GetMstTaniList. The write operations have no
        /// "List" suffix, although their constant names end in _LIST.
        /// </summary>
        public const string K0A0_BUKEN_TANI_WRITE_TANI_LIST = K0A0_MST_TANI + "WriteBukenTani";
        /// <summary>
        /// K0A0_MstTaniのメソッド「GetMstKyouryokuGyoushaList」
        /// </summary>
        public const string K0A0_MST_KYOURYOKU_GYOUSHA_GET_KYOURYOKU_GYOUSHA_LIST = K0A0_MST_TANI + "GetMstKyouryokuGyoushaList";

        /// <summary>
        /// K0A0_MstTaniのメソッド「WriteMstKyouryokuGyousha」
        /// </summary>
        public const string K0A0_MST_KYOURYOKU_GYOUSHA_WRITE_KYOURYOKU_GYOUSHA_LIST = K0A0_MST_TANI + "WriteMstKyouryokuGyousha";

        /// <summary>
        /// K0A0_MstTaniのメソッド「GetBukenKyouryokuGyoushaList」
        /// </summary>
        public const string K0A0_BUKEN_KYOURYOKU_GYOUSHA_GET_KYOURYOKU_GYOUSHA_LIST = K0A0_MST_TANI + "GetBukenKyouryokuGyoushaList";

        /// <summary>
        /// K0A0_MstTaniのメソッド「WriteBukenKyouryokuGyousha」
        /// </summary>
        public const string K0A0_BUKEN_KYOURYOKU_GYOUSHA_WRITE_KYOURYOKU_GYOUSHA_LIST = K0A0_MST_TANI + "WriteBukenKyouryokuGyousha";

        /// <summary>
        /// K0A0_MstYotoのImportEPC
        /// </summary>
        private const string K0A0_MST_YOTO = "K0A0_MstYoto.svc/";

        /// <summary>
        /// K0A0_MstYotoのメソッド「GetYotoList」
        /// </summary>
        public const string K0A0_MST_YOTO_GET_YOTO_LIST = K0A0_MST_YOTO + "GetYotoList";

        /// <summary>
        /// K0A0_MstYotoのメソッド「GetMstYotoList」
        /// </summary>
        public const string K0A0_MST_YOTO_GET_MST_YOTO_LIST = K0A0_MST_YOTO + "GetMstYotoList";

        /// <summary>
        /// K0A0_MstYotoのメソッド「WriteMstYoto」
        /// </summary>
        public const string K0A0_MST_YOTO_WRITE_YOTO = K0A0_MST_YOTO + "WriteMstYoto";

        /// <summary>
        /// K0A0_MstSekoのImportEPC
        /// </summary>
        private const string K0A0_MST_SEKO = "K0A0_MstSeko.svc/";

        /// <summary>
        /// K0A0_MstSekoのメソッド「GetSekoList」
        /// </summary>
        public const string K0A0_MST_SEKO_GET_SEKO_LIST = K0A0_MST_SEKO + "GetSekoList";

        /// <summary>
        /// K0A0_MstMakerのImportEPC
        /// </summary>
        private const string K0A0_MST_MAKER = "K0A0_MstMaker.svc/";

        /// <summary>
        /// K0A0_MstMakerのメソッド「GetMstMakerList」
        /// </summary>
        public const string K0A0_MST_MAKER_GET_MAKER_LIST = K0A0_MST_MAKER + "GetMstMakerList";

        /// <summary>
        /// K0A0_MstMakerのメソッド「WriteMstMainteMaker」
        /// </summary>
        public const string K0A0_MST_MAKER_WRITE_MAKER_LIST = K0A0_MST_MAKER + "WriteMstMainteMaker";

        /// <summary>
        /// K0A0_MST_MEISHO_BUNRUIのImportEPC
        /// </summary>
        private const string K0A0_MST_MEISHO_BUNRUI = "K0A0_MstMeishoBunrui.svc/";

        /// <summary>
        /// K0A0_MST_MEISHO_BUNRUIのメソッド「GetMstMeishoBunruiList」
        /// </summary>
        public const string K0A0_MST_MEISHO_BUNRUI_GET_MEISHO_BUNRUI_LIST = K0A0_MST_MEISHO_BUNRUI + "GetMstMeishoBunruiList";

        /// <summary>
        /// K0A0_MST_MEISHO_BUNRUIのメソッド「WriteMstMeishoBunrui」
        /// </summary>
        public const string K0A0_MST_MEISHO_BUNRUI_WRITE_MEISHO_BUNRUI_LIST = K0A0_MST_MEISHO_BUNRUI + "WriteMstMeishoBunrui";
        
        /// <summary>
        /// K0A0_MstKosuShubetsuのImportEPC
        /// </summary>
        private const string K0A0_MST_KOSU_SHUBETSU = "K0A0_MstKosuShubetsu.svc/";

        /// <summary>
        /// K0A0_MstKosuShubetsuのメソッド「GetMstKosuShubetsu」
        /// </summary>
        public const string K0A0_MST_KOSU_SHUBETSU_GET_KOSU_SHUBETSU = K0A0_MST_KOSU_SHUBETSU + "GetMstKosuShubetsuList";

        /// <summary>
        /// K0A0_MstKosuShubetsuのメソッド「WriteMstKosuShubetsu」
        /// </summary>
        public const string K0A0_MST_KOSU_SHUBETSU_WRITE_KOSU_SHUBETSU_LIST = K0A0_MST_KOSU_SHUBETSU + "WriteMstKosuShubetsu";
        
        /// <summary>
        /// K0A0_MstShitenのImportEPC
        /// </summary>
        private const string K0A0_MST_SHITEN = "K0A0_MstShiten.svc/";

        /// <summary>
        /// K0A0_MstShitenのメソッド「GetMstShitenList」
        /// </summary>
        public const string K0A0_MST_SHITEN_GET_SHITEN_LIST = K0A0_MST_SHITEN + "GetMstShitenList";

        /// <summary>
        /// K0A0_MstShitenのメソッド「WriteShitenList」
        /// </summary>
        public const string K0A0_MST_SHITEN_WRITE_SHITEN_LIST = K0A0_MST_SHITEN + "WriteMstShiten";

        /// <summary>
        /// K0A0_MST_CHOTATSU_BUNRUIのImportEPC
        /// </summary>
        private const string K0A0_MST_CHOTATSU_BUNRUI = "K0A0_MstChotatsuBunrui.svc/";

        /// <summary>
        /// K0A0_MST_CHOTATSU_BUNRUIのメソッド「GetMstChotatsuBunrui」
        /// </summary>
        public const string K0A0_MST_CHOTATSU_BUNRUI_GET_CHOTATSU_BUNRUI = K0A0_MST_CHOTATSU_BUNRUI + "GetChotatsuBunruiList";

        /// <summary>
        /// K0A0_MST_CHOTATSU_BUNRUIのメソッド「WriteMstChotatsuBunrui」
        /// </summary>
        public const string K0A0_MST_CHOTATSU_BUNRUI_WRITE_CHOTATSU_BUNRUI = K0A0_MST_CHOTATSU_BUNRUI + "WriteMstChotatsuBunrui";

        /// <summary>
         /// K0A0_MST_TEI_KAKERITSUのImportEPC
         /// </summary>
        private const string K0A0_MST_TEI_KAKERITSU = "K0A0_MstTeiKakeritsu.svc/";

        /// <summary>
        /// K0A0_MST_TEI_KAKERITSUのメソッド「GetMstTeiKakeritsuList」
        /// </summary>
        public const string K0A0_MST_TEI_KAKERITSU_GET_TEI_KAKERITSU = K0A0_MST_TEI_KAKERITSU + "GetTeiKakeritsuList";

        /// <summary>
        /// K0A0_MST_TEI_KAKERITSUのメソッド「WriteMstTeiKakeritsu」
        /// </summary>
        public const string K0A0_MST_TEI_KAKERITSU_WRITE_TEI_KAKERITSU = K0A0_MST_TEI_KAKERITSU + "WriteMstTeiKakeritsu";
        /// <summary>
        /// K0A0_MST_TEI_KAKERITSUのメソッド「GetTeiKakeritsuListNew」
        /// </summary>
        public const string K0A0_MST_TEI_KAKERITSU_GET_TEI_KAKERITSU_NEW = K0A0_MST_TEI_KAKERITSU + "GetTeiKakeritsuListNew";
        /// <summary>
        /// K0A0_GROUP_NMのメソッド「GetGroupNmList」
        /// </summary>
        public const string K0A0_MST_TEI_KAKERITSU_GET_GROUP_NM = K0A0_MST_TEI_KAKERITSU + "ReadGroupNmList";
        /// <summary>
        ///  K0A0_GAIYO_BUNSEKI_JOHOのメソッド「ReadGaiyoBunsekiJoho」
        /// </summary>
        public const string K0A0_MST_TEI_KAKERITSU_GET_GAIYO_BUNSEKI_JOHO = K0A0_MST_TEI_KAKERITSU + "ReadGaiyoBunsekiJohoMst";
        /// <summary>
        ///  K0A0_GENTANI_JOHOのメソッド「ReadGentaniJoho」
        /// </summary>
        public const string K0A0_MST_TEI_KAKERITSU_GET_GENTANI_JOHO = K0A0_MST_TEI_KAKERITSU + "ReadGentaniJohoMst";

        /// <summary>
         /// K0A0_MstTaniHenkanのImportEPC
         /// </summary>
        private const string K0A0_MST_TANI_HENKAN = "K0A0_MstTaniHenkan.svc/";

        /// <summary>
        /// K0A0_MstTaniのメソッド「GetMstTaniHenkanList」
        /// </summary>
        public const string K0A0_MST_TANI_HENKAN_GET_TANI_HENKAN_LIST = K0A0_MST_TANI_HENKAN + "GetMstTaniHenkanList";

        /// <summary>
        /// K0A0_MstTaniのメソッド「WriteMstTaniHenkan」
        /// </summary>
        public const string K0A0_MST_TANI_HENKAN_WRITE_TANI_HENKAN = K0A0_MST_TANI_HENKAN + "WriteMstTaniHenkan";

        /// <summary>
        /// This is a second private prefix holding "K0A0_MstSeko.svc/", the same string as
        /// K0A0_MST_SEKO above. K0A0_MST_SEKO_GET_SEKO_LIST ("GetSekoList") and the two constants
        /// below ("GetMstSekoList" and "WriteMstSeko") therefore all address one service file.
        /// Renaming that file has to be done in both prefixes.
        /// </summary>
        private const string K0A0_MSTSEKO_SEKO = "K0A0_MstSeko.svc/";

        /// <summary>
        /// K0A0_MstSekoのメソッド「GetMstSekoList」
        /// </summary>
        public const string K0A0_MST_SEKO_GET_MSTSEKO_LIST = K0A0_MSTSEKO_SEKO + "GetMstSekoList";

        /// <summary>
        /// K0A0_MstSekoのメソッド「WriteMstSekoList」
        /// </summary>
        public const string K0A0_MST_SEKO_WRITE_MSTSEKO_LIST = K0A0_MSTSEKO_SEKO + "WriteMstSeko";

        /// <summary>
        /// This private prefix holds "K0A0_MstKeisanPattern.svc/". Its read operation ends in
        /// "List" ("GetMstKeisanPatternList"), while the E016 group's read is
        /// "GetMstKeisanPattern". Keep the two groups apart when editing either one.
        /// </summary>
        private const string K0A0_MST_KEISAN_PATTERN = "K0A0_MstKeisanPattern.svc/";

        /// <summary>
        /// K0A0_MstKeisanPatternのメソッド「GetMstKeisanPatternList」
        /// </summary>
        public const string K0A0_MST_KEISAN_PATTERN_GET_KEISAN_PATTERN_LIST = K0A0_MST_KEISAN_PATTERN + "GetMstKeisanPatternList";

        /// <summary>
        /// K0A0_MstKeisanPatternのメソッド「WriteMstKeisanPattern」
        /// </summary>
        public const string K0A0_MST_KEISAN_PATTERN_WRITE_KEISAN_PATTERN_LIST = K0A0_MST_KEISAN_PATTERN + "WriteMstKeisanPattern";

        /// <summary>
        /// K0A0_MstUserのImportEPC
        /// </summary>
        private const string K0A0_MST_USER = "K0A0_MstUser.svc/";

        /// <summary>
        /// K0A0_MstUserのメソッド「GetUserList」
        /// </summary>
        public const string K0A0_MST_USER_GET_USER_LIST = K0A0_MST_USER + "GetUserList";

        /// <summary>
        /// K0A0_MstUserのメソッド　「EditUserMst」
        /// </summary>
        public const string K0A0_MST_USER_EDIT_USER_MST = K0A0_MST_USER + "EditUserMst";

        /// <summary>
        /// K0A0_MstSedaiのImportEPC
        /// </summary>
        private const string K0A0_MST_SEDAI = "K0A0_MstSedai.svc/";

        /// <summary>
        /// K0A0_MstSedaiのメソッド「GetSedaiList」
        /// </summary>
        public const string K0A0_MST_SEDAI_GET_SEDAI_LIST = K0A0_MST_SEDAI + "GetSedaiList";

        /// <summary>
        /// K0A0_MstSedaiのメソッド　「EditSedaiMst」
        /// </summary>
        public const string K0A0_MST_SEDAI_EDIT_SEDAI_MST = K0A0_MST_SEDAI + "EditSedaiMst";

        /// <summary>
        /// K0A0_MstUkeoishaのImportEPC
        /// </summary>
        private const string K0A0_MST_UKEOISHA = "K0A0_MstUkeoisha.svc/";

        /// <summary>
        /// K0A0_MstUkeoishaのメソッド「GetUkeoishaList」
        /// </summary>
        public const string K0A0_MST_UKEOISHA_GET_UKEOISHA_LIST = K0A0_MST_UKEOISHA + "GetUkeoishaList";

        /// <summary>
        /// K0A0_MstUkeoishaのメソッド　「EditUkeoishaMst」
        /// </summary>
        public const string K0A0_MST_UKEOISHA_EDIT_UKEOISHA_MST = K0A0_MST_UKEOISHA + "EditUkeoishaMst";

        /// <summary>
        /// K0A0_MstMeisaiGakushuのImportEPC
        /// </summary>
        private const string K0A0_MST_MEISAI_GAKUSHU = "K0A0_MstMeisaiGakushu.svc/";

        /// <summary>
        /// K0A0_MstMeisaiGakushuのメソッド「GetMeisaiGakushuList」
        /// </summary>
        public const string K0A0_MST_MEISAI_GAKUSHU_GET_MEISAI_GAKUSHU_LIST =
            K0A0_MST_MEISAI_GAKUSHU + "GetMeisaiGakushuList";

        /// <summary>
        /// K0A0_MstMeisaiGakushuのメソッド「GetMeisaiGakushuTekiyoList」
        /// </summary>
        public const string K0A0_MST_MEISAI_GAKUSHU_GET_MEISAI_GAKUSHU_TEKIYO_LIST =
            K0A0_MST_MEISAI_GAKUSHU + "GetMeisaiGakushuTekiyoList";

        /// <summary>
        /// K0A0_MstMeisaiGakushuのメソッド「GetMeisaiGakushuKaishaList」
        /// </summary>
        public const string K0A0_MST_MEISAI_GAKUSHU_GET_MEISAI_GAKUSHU_KAISHA_LIST =
            K0A0_MST_MEISAI_GAKUSHU + "GetMeisaiGakushuKaishaList";

        /// <summary>
        /// K0A0_MstMeisaiGakushuのメソッド「GetMeisaiGakushuRefList」
        /// </summary>
        public const string K0A0_MST_MEISAI_GAKUSHU_GET_MEISAI_GAKUSHU_REF_LIST =
            K0A0_MST_MEISAI_GAKUSHU + "GetMeisaiGakushuRefList";

        /// <summary>
        /// K0A0_MstMeisaiGakushuのメソッド「WriteMeisaiGakushuKaisha」
        /// </summary>
        public const string K0A0_MST_MEISAI_GAKUSHU_WRITE_MEISAI_GAKUSHU_KAISHA_LIST =
            K0A0_MST_MEISAI_GAKUSHU + "WriteMeisaiGakushuKaishaList";

        /// <summary>
        /// K0A0_MstMeisaiGakushuのメソッド「WriteMeisaiGakushu」
        /// </summary>
        public const string K0A0_MST_MEISAI_GAKUSHU_WRITE_MEISAI_GAKUSHU_LIST =
            K0A0_MST_MEISAI_GAKUSHU + "WriteMeisaiGakushuList";

        /// <summary>
        /// K0A0_MstMeisaiGakushuのメソッド「WriteMeisaiGakushuTekiyo」
        /// </summary>
        public const string K0A0_MST_MEISAI_GAKUSHU_WRITE_MEISAI_GAKUSHU_TEKIYO_LIST =
            K0A0_MST_MEISAI_GAKUSHU + "WriteMeisaiGakushuTekiyoList";

        /// <summary>
        /// K0A0_MstMojiNinshikiのImportEPC
        /// </summary>
        private const string K0A0_MST_MOJININSHIKI = "K0A0_MstMojiNinshiki.svc/";

        /// <summary>
        /// K0A0_MstMojiNinshikiのメソッド「GetMstMojiNinshiki」
        /// </summary>
        public const string K0A0_MST_MOJININSHIKI_GET_MOJININSHIKI_LIST =
            K0A0_MST_MOJININSHIKI + "GetMstMainteMojiNinshikiList";

        /// <summary>
        /// K0A0_MstMojiNinshikiのメソッド「WriteMstMojiNinshiki」
        /// </summary>
        public const string K0A0_MST_MOJININSHIKI_WRITE_MOJININSHIKI_LIST =
            K0A0_MST_MOJININSHIKI + "WriteMstMainteMojiNinshiki";

        /// <summary>
        /// K0A0_MstMojiNinshikiのメソッド「GetMstMojiNinshikiBuzai」
        /// </summary>
        public const string K0A0_MST_MOJININSHIKI_GET_MOJIBUZAI_LIST =
            K0A0_MST_MOJININSHIKI + "GetMstMainteMojiBuzaiList";

        /// <summary>
        /// K0A0_MstTorikomiのImportEPC
        /// </summary>
        private const string K0A0_MST_TORIKOMI = "K0A0_MstTorikomi.svc/";

        /// <summary>
        /// K0A0_MstTorikomiのメソッド「WriteTorikomiMst」
        /// </summary>
        public const string K0A0_MST_TORIKOMI_WRITE_TORIKOMI_MST =
            K0A0_MST_TORIKOMI + "writeMstTorikomi";

        /// <summary>
        /// K0A0_MstTorikomiのメソッド「ReadBuzaiMaster」
        /// </summary>
        public const string K0A0_MST_SHUTSURYOKU_READ_BUZAI_MASTER =
            K0A0_MST_TORIKOMI + "readMstShutsuryokuBuzai";

        /// <summary>
        /// K0A0_MstTorikomiのメソッド「ReadYoseSeko」
        /// </summary>
        public const string K0A0_MST_TORIKOMI_READ_YOTO_SEKO_BUGAKARI =
            K0A0_MST_TORIKOMI + "readMstShutsuryokuYose";

        /// <summary>
        /// K0B0_MstHasuChoseiKbnのImportEPC
        /// </summary>
        private const string K0B0_MST_HASU_CHOSEIKBN = "K0B0_MstHasuChoseiKbn.svc/";

        /// <summary>
        /// K0B0_MstHasuChoseiKbnのメソッド「GetHasuChoseiKbnList」
        /// </summary>
        public const string K0B0_MST_HASU_CHOSEIKBN_GET_HASU_CHOSEIKBN =
            K0B0_MST_HASU_CHOSEIKBN + "GetHasuKbnList";

        /// <summary>
        /// K0B0_MstHasuChoseiKbnのメソッド「GetMstMainteHasuKbnList」
        /// </summary>
        public const string K0B0_MST_HASU_CHOSEIKBN_MST_MAINTE_GET_HASU_CHOSEIKBN =
            K0B0_MST_HASU_CHOSEIKBN + "GetMstMainteHasuKbnList";

        /// <summary>
        /// K0B0_MstHasuChoseiKbnのメソッド「GetMstMainteHasuKbnDetailList」
        /// </summary>
        public const string K0B0_MST_HASU_CHOSEIKBN_MST_MAINTE_GET_HASU_CHOSEIKBN_DETAIL =
            K0B0_MST_HASU_CHOSEIKBN + "GetMstMainteHasuKbnDetailList";

        /// <summary>
        /// K0B0_MstHasuChoseiKbnのメソッド「WriteMstMainteHasuKbn」
        /// </summary>
        public const string K0B0_MST_HASU_CHOSEIKBN_WRITE_HASU_CHOSEIKBN =
            K0B0_MST_HASU_CHOSEIKBN + "WriteMstMainteHasuKbn";

        /// <summary>
        /// K0B0_MstHasuChoseiKbnのメソッド「WriteMstMainteHasuKbnDetail」
        /// </summary>
        public const string K0B0_MST_HASU_CHOSEIKBN_WRITE_HASU_CHOSEIKBN_DETAIL =
            K0B0_MST_HASU_CHOSEIKBN + "WriteMstMainteHasuKbnDetail";
        /// <summary>
        /// K0B0_MstHasuChoseiKbnのメソッド「GetBukenHasuKbnList」
        /// </summary>
        public const string K0B0_BUKEN_HASU_CHOSEIKBN_MST_MAINTE_GET_HASU_CHOSEIKBN =
            K0B0_MST_HASU_CHOSEIKBN + "GetBukenHasuKbnList";

        /// <summary>
        /// K0B0_MstHasuChoseiKbnのメソッド「GetBukenHasuKbnDetailList」
        /// </summary>
        public const string K0B0_BUKEN_HASU_CHOSEIKBN_MST_MAINTE_GET_HASU_CHOSEIKBN_DETAIL =
            K0B0_MST_HASU_CHOSEIKBN + "GetBukenHasuKbnDetailList";

        /// <summary>
        /// K0B0_MstHasuChoseiKbnのメソッド「WriteBukenHasuKbn」
        /// </summary>
        public const string K0B0_BUKEN_HASU_CHOSEIKBN_WRITE_HASU_CHOSEIKBN =
            K0B0_MST_HASU_CHOSEIKBN + "WriteBukenHasuKbn";

        /// <summary>
        /// K0B0_MstHasuChoseiKbnのメソッド「WriteBukenHasuKbnDetail」
        /// </summary>
        public const string K0B0_BUKEN_HASU_CHOSEIKBN_WRITE_HASU_CHOSEIKBN_DETAIL =
            K0B0_MST_HASU_CHOSEIKBN + "WriteBukenHasuKbnDetail";

        #region K0Bハンナ
        /// <summary>
        /// K0B0_MST_SEDAI_KANRI
        /// </summary>
        private const string K0B0_MST_SEDAI_KANRI = "K0B0_MstSedaiKanri.svc/";

        /// <summary>
        /// K0B0_MST_SEDAI_KANRIのメソッド「GetSedaiKanriList」
        /// </summary>
        public const string K0B0_MST_SEDAI_KANRI_GET_SEDAI_KANRI =
            K0B0_MST_SEDAI_KANRI + "GetSedaiKanriList";

        /// <summary>
        /// K0B0_MST_SEDAI_KANRIのメソッド「GetMstSedaiKanriList」
        /// </summary>
        public const string K0B0_MST_SEDAI_KANRI_MST_MAINTE_GET_SEDAI_KANRI =
            K0B0_MST_SEDAI_KANRI + "GetMstSedaiKanriList";

        /// <summary>
        /// K0B0_MST_SEDAI_KANRIのメソッド「GetMstSedaiKanriDetailList」
        /// </summary>
        public const string K0B0_MST_SEDAI_KANRI_MST_MAINTE_GET_SEDAI_KANRI_DETAIL =
            K0B0_MST_SEDAI_KANRI + "GetMstSedaiKanriDetailList";

        /// <summary>
        /// K0B0_MST_SEDAI_KANRIのメソッド「WriteMstSedaiKanri」
        /// </summary>
        public const string K0B0_MST_SEDAI_KANRI_WRITE_SEDAI_KANRI =
            K0B0_MST_SEDAI_KANRI + "WriteMstSedaiKanri";

        /// <summary>
        /// K0B0_MST_SEDAI_KANRIのメソッド「WriteMstSedaiKanriDetail」
        /// </summary>
        public const string K0B0_MST_SEDAI_KANRI_WRITE_SEDAI_KANRI_DETAIL =
            K0B0_MST_SEDAI_KANRI + "WriteMstSedaiKanriDetail";

        /// <summary>
        /// K0B0_MST_HANYO_MEISHO
        /// </summary>
        private const string K0B0_MST_HANYO_MEISHO = "K0B0_MstHanyoMeisho.svc/";

        /// <summary>
        /// K0B0_MST_HANYO_MEISHOのメソッド「GetMstHanyoMeishoList」
        /// </summary>
        public const string K0B0_MST_HANYO_MEISHO_MST_MAINTE_GET_HANYO_MEISHO =
            K0B0_MST_HANYO_MEISHO + "GetMstHanyoMeishoList";

        /// <summary>
        /// K0B0_MST_HANYO_MEISHOのメソッド「GetMstHanyoMeishoDetailList」
        /// </summary>
        public const string K0B0_MST_HANYO_MEISHO_MST_MAINTE_GET_HANYO_MEISHO_DETAIL =
            K0B0_MST_HANYO_MEISHO + "GetMstHanyoMeishoDetailList";

        /// <summary>
        /// K0B0_MST_HANYO_MEISHOのメソッド「WriteMstHanyoMeisho」
        /// </summary>
        public const string K0B0_MST_HANYO_MEISHO_WRITE_HANYO_MEISHO =
            K0B0_MST_HANYO_MEISHO + "WriteMstHanyoMeisho";

        /// <summary>
        /// This constant resolves to "K0B0_MstHanyoMeisho.svc/GetMstHanyoSuchiList". Although the
        /// prefix names meisho, this line and the next two add a suchi set on the same service,
        /// following the List, DetailList and Write pattern of the meisho constants above.
        /// Z010_HANYO_NAME_GET_HANYO_SUCHI_LIST reaches "GetHanyoSuchiList" on a different service,
        /// Z010_HanyoName.svc.
        /// </summary>
        public const string K0B0_MST_HANYO_MEISHO_MST_MAINTE_GET_HANYO_SUCHI =
            K0B0_MST_HANYO_MEISHO + "GetMstHanyoSuchiList";

        /// <summary>
        /// This constant resolves to "K0B0_MstHanyoMeisho.svc/GetMstHanyoSuchiDetailList". It is
        /// the detail counterpart of the line above, as GetMstHanyoMeishoDetailList is for the
        /// meisho set.
        /// </summary>
        public const string K0B0_MST_HANYO_MEISHO_MST_MAINTE_GET_HANYO_SUCHI_DETAIL =
            K0B0_MST_HANYO_MEISHO + "GetMstHanyoSuchiDetailList";

        /// <summary>
        /// This constant resolves to "K0B0_MstHanyoMeisho.svc/WriteMstHanyoSuchi". Like
        /// WriteMstHanyoMeisho, it has no separate detail write on this service. These lines fall
        /// inside the region that closes just below, and a region has no effect on their values.
        /// </summary>
        public const string K0B0_MST_HANYO_MEISHO_WRITE_HANYO_SUCHI =
            K0B0_MST_HANYO_MEISHO + "WriteMstHanyoSuchi";

        #endregion

        /// <summary>
        /// K0C0_MstSetsubiIkatsuのImportEPC
        /// </summary>
        private const string K0C0_MST_SETSUBI_IKATSU = "K0C0_MstSetsubiIkatsu.svc/";

        /// <summary>
        /// K0C0_MstSetsubiIkatsuのメソッド「GetMstSetsubiIkatsuBList」
        /// </summary>
        public const string K0C0_MST_SETSUBI_IKATSU_GET_MST_SETSUBI_IKATSU_B_LIST =
            K0C0_MST_SETSUBI_IKATSU + "GetMstSetsubiIkatsuBList";

        /// <summary>
        /// K0C0_MstSetsubiIkatsuのメソッド「GetMstSetsubiIkatsuList」
        /// </summary>
        public const string K0C0_MST_SETSUBI_IKATSU_GET_MST_SETSUBI_IKATSU_LIST =
            K0C0_MST_SETSUBI_IKATSU + "GetMstSetsubiIkatsuList";

        /// <summary>
        /// K0C0_MstSetsubiIkatsuのメソッド「WriteSetsubiIkatsu」
        /// </summary>
        public const string K0C0_MST_SETSUBI_IKATSU_WRITE_MST_SETSUBI_IKATSU =
            K0C0_MST_SETSUBI_IKATSU + "WriteMstMainteSetsubiIkatsu";
        
        /// <summary>
        /// K0C0_KigakuTaishogaiのImportEPC
        /// </summary>
        private const string K0C0_MST_KIGAKU_TAISHOGAI = "K0C0_MstKigakuTaishogai.svc/";

        /// <summary>
        /// K0C0_KigakuTaishogaiのメソッド「GetMstKigakuTaishogaiList」
        /// </summary>
        public const string K0C0_MST_KIGAKU_TAISHOGAI_GET_MST_KIGAKU_TAISHOGAI_LIST =
            K0C0_MST_KIGAKU_TAISHOGAI + "GetMstKigakuTaishogaiList";

        /// <summary>
        /// K0C0_KigakuTaishogaiのメソッド「WriteMstKigakuTaishogai」
        /// </summary>
        public const string K0C0_MST_KIGAKU_TAISHOGAI_WRITE_MST_KIGAKU_TAISHOGAI =
            K0C0_MST_KIGAKU_TAISHOGAI + "WriteMstKigakuTaishogai";

        /// <summary>
        /// K0C0_KigakuTaishogaiBのImportEPC
        /// </summary>
        private const string K0C0_MST_KIGAKU_TAISHOGAI_B = "K0C0_MstKigakuTaishogaiB.svc/";

        /// <summary>
        /// K0C0_KigakuTaishogaiのメソッド「GetMstKigakuTaishogaiBList」
        /// </summary>
        public const string K0C0_MST_KIGAKU_TAISHOGAI_GET_MST_KIGAKU_TAISHOGAI_B_LIST =
            K0C0_MST_KIGAKU_TAISHOGAI_B + "GetMstKigakuTaishogaiBList";

        /// <summary>
        /// K0C0_KigakuTaishogaiのメソッド「WriteMstKigakuTaishogaiB」
        /// </summary>
        public const string K0C0_MST_KIGAKU_TAISHOGAI_WRITE_MST_KIGAKU_TAISHOGAI_B =
            K0C0_MST_KIGAKU_TAISHOGAI_B + "WriteMstKigakuTaishogaiB";

        /// <summary>
        /// K0C0_MstYakanKbnのImportEPC
        /// </summary>
        private const string K0C0_MST_YAKANKBN = "K0C0_MstYakanKbn.svc/";

        /// <summary>
        /// K0C0_MstYakanKbnのメソッド「GetYakanKubunList」
        /// </summary>
        public const string K0C0_MST_YAKANKBN_GET_YAKANKBN =
            K0C0_MST_YAKANKBN + "GetYakanKubunList";

        /// <summary>
        /// K0C0_MstYakanKbnのメソッド「GetMstYakanKbnList」
        /// </summary>
        public const string K0C0_MST_YAKANKBN_GET_MST_YAKANKBN_LIST =
            K0C0_MST_YAKANKBN + "GetMstYakanKbnList";

        /// <summary>
        /// K0C0_MstYakanKbnのメソッド「WriteMstYakanKbn」
        /// </summary>
        public const string K0C0_MST_YAKANKBN_WRITE_MST_YAKANKBN =
            K0C0_MST_YAKANKBN + "WriteMstYakanKbn";
        
        /// <summary>
        /// K0C0_MstYakanKbnBのImportEPC
        /// </summary>
        private const string K0C0_MST_YAKANKBN_B = "K0C0_MstYakanKbnB.svc/";
        
        /// <summary>
        /// K0C0_MstYakanKbnBのメソッド「GetMstYakanKbnBList」
        /// </summary>
        public const string K0C0_MST_YAKANKBN_GET_YAKANKBN_B =
            K0C0_MST_YAKANKBN_B + "GetMstYakanKbnBList";

        /// <summary>
        /// K0C0_MstYakanKbnBのメソッド「WriteMstYakanKbnB」
        /// </summary>
        public const string K0C0_MST_YAKANKBN_WRITE_MST_YAKANKBN_B =
            K0C0_MST_YAKANKBN_B + "WriteMstYakanKbnB";

        /// <summary>
        /// K0C0_MST_GAIBU_BUZAI_HENKANのImportEPC
        /// </summary>
        private const string K0C0_MST_GAIBU_BUZAI_HENKAN = "K0C0_MstGaibuBuzaiHenkan.svc/";

        /// <summary>
        /// K0C0_MST_GAIBU_BUZAI_HENKANのメソッド「GetMstGaibuBuzaiHenkanList」
        /// </summary>
        public const string K0C0_MST_GAIBU_BUZAI_HENKAN_GET_MST_GAIBU_BUZAI_HENKAN_LIST =
            K0C0_MST_GAIBU_BUZAI_HENKAN + "GetMstGaibuBuzaiHenkanList";

        /// <summary>
        /// K0C0_MST_GAIBU_BUZAI_HENKANのメソッド「WriteMstGaibuBuzaiHenkan」
        /// </summary>
        public const string K0C0_MST_GAIBU_BUZAI_HENKAN_WRITE_MST_GAIBU_BUZAI_HENKAN =
            K0C0_MST_GAIBU_BUZAI_HENKAN + "WriteMstGaibuBuzaiHenkan";

        /// <summary>
        /// K0C0_MstSetsubiIkatsuB
        /// </summary>
        private const string K0C0_MST_SETSUBI_IKATSU_B = "K0C0_MstSetsubiIkatsuB.svc/";

        /// <summary>
        /// K0C0_MstSetsubiIkatsuBのメソッド「GetMstSetsubiIkatsuBList」
        /// </summary>
        public const string K0C0_MST_SETSUBI_IKATSU_B_GET_MST_SETSUBI_IKATSU_B_LIST =
            K0C0_MST_SETSUBI_IKATSU_B + "GetMstSetsubiIkatsuBList";

        /// <summary>
        /// K0C0_MstSetsubiIkatsuBのメソッド「WriteMstSetsubiIkatsuB」
        /// </summary>
        public const string K0C0_MST_SETSUBI_IKATSU_B_WRITE_MST_SETSUBI_IKATSU_B =
            K0C0_MST_SETSUBI_IKATSU_B + "WriteMstMainteSetsubiIkatsuB";

        /// <summary>
        /// K0C0_MST_KAISO_HASU_B
        /// </summary>
        private const string K0C0_MST_KAISO_HASU_B = "K0C0_MstKaisoHasuB.svc/";

        /// <summary>
        /// K0C0_MST_KAISO_HASU_Bのメソッド「GetMstKaisoHasuBList」
        /// </summary>
        public const string K0C0_MST_KAISO_HASU_B_GET_MST_KAISO_HASU_B_LIST =
            K0C0_MST_KAISO_HASU_B + "GetMstKaisoHasuBList";

        /// <summary>
        /// K0C0_MST_KAISO_HASU_Bのメソッド「WriteMstKaisoHasuB」
        /// </summary>
        public const string K0C0_MST_KAISO_HASU_B_WRITE_MST_KAISO_HASU_B =
            K0C0_MST_KAISO_HASU_B + "WriteMstKaisoHasuB";

        /// <summary>
        /// K0C0_MST_ISHIKI_SHUYAKU_B
        /// </summary>
        private const string K0C0_MST_ISHIKI_SHUYAKU_B = "K0C0_MstIshikiShuyakuB.svc/";

        /// <summary>
        /// K0C0_MST_ISHIKI_SHUYAKU_Bのメソッド「GetMstIshikiShuyakuBList」
        /// </summary>
        public const string K0C0_MST_ISHIKI_SHUYAKU_B_GET_MST_ISHIKI_SHUYAKU_B_LIST =
            K0C0_MST_ISHIKI_SHUYAKU_B + "GetMstIshikiShuyakuBList";

        /// <summary>
        /// K0C0_MST_ISHIKI_SHUYAKU_Bのメソッド「WriteMstIshikiShuyakuB」
        /// </summary>
        public const string K0C0_MST_ISHIKI_SHUYAKU_B_WRITE_MST_ISHIKI_SHUYAKU_B =
            K0C0_MST_ISHIKI_SHUYAKU_B + "WriteMstIshikiShuyakuB";

        /// <summary>
        /// K0C0_MST_INJIJUN_B
        /// </summary>
        private const string K0C0_MST_INJIJUN_B = "K0C0_MstInjijunB.svc/";

        /// <summary>
        /// K0C0_MST_INJIJUN_Bのメソッド「GetMstInjijunBList」
        /// </summary>
        public const string K0C0_MST_INJIJUN_B_GET_MST_INJIJUN_B_LIST =
            K0C0_MST_INJIJUN_B + "GetMstInjijunBList";

        /// <summary>
        /// K0C0_MST_INJIJUN_Bのメソッド「WriteMstInjijunB」
        /// </summary>
        public const string K0C0_MST_INJIJUN_B_WRITE_MST_INJIJUN_B =
            K0C0_MST_INJIJUN_B + "WriteMstInjijunB";

        /// <summary>
        /// K0C0_MST_KAISO_HASU
        /// </summary>
        private const string K0C0_MST_KAISO_HASU = "K0C0_MstKaisoHasu.svc/";

        /// <summary>
        /// K0C0_MST_KAISO_HASUのメソッド「GetMstKaisoHasuList」
        /// </summary>
        public const string K0C0_MST_KAISO_HASU_GET_MST_KAISO_HASU_LIST =
            K0C0_MST_KAISO_HASU + "GetMstKaisoHasuList";

        /// <summary>
        /// K0C0_MST_KAISO_HASUのメソッド「WriteMstKaisoHasu」
        /// </summary>
        public const string K0C0_MST_KAISO_HASU_WRITE_MST_KAISO_HASU =
            K0C0_MST_KAISO_HASU + "WriteMstKaisoHasu";

        /// <summary>
        /// K0C0_MST_ISHIKI_SHUYAKU
        /// </summary>
        private const string K0C0_MST_ISHIKI_SHUYAKU = "K0C0_MstIshikiShuyaku.svc/";

        /// <summary>
        /// K0C0_MST_ISHIKI_SHUYAKUのメソッド「GetMstIshikiShuyakuList」
        /// </summary>
        public const string K0C0_MST_ISHIKI_SHUYAKU_GET_MST_ISHIKI_SHUYAKU_LIST =
            K0C0_MST_ISHIKI_SHUYAKU + "GetMstIshikiShuyakuList";

        /// <summary>
        /// K0C0_MST_ISHIKI_SHUYAKUのメソッド「WriteMstIshikiShuyaku」
        /// </summary>
        public const string K0C0_MST_ISHIKI_SHUYAKU_WRITE_MST_ISHIKI_SHUYAKU =
            K0C0_MST_ISHIKI_SHUYAKU + "WriteMstIshikiShuyaku";

        /// <summary>
        /// K0C0_MST_INJIJUN
        /// </summary>
        private const string K0C0_MST_INJIJUN = "K0C0_MstInjijun.svc/";

        /// <summary>
        /// K0C0_MST_INJIJUNのメソッド「GetMstInjijunList」
        /// </summary>
        public const string K0C0_MST_INJIJUN_GET_MST_INJIJUN_LIST =
            K0C0_MST_INJIJUN + "GetMstInjijunList";

        /// <summary>
        /// K0C0_MST_INJIJUNのメソッド「WriteMstInjijun」
        /// </summary>
        public const string K0C0_MST_INJIJUN_WRITE_MST_INJIJUN =
            K0C0_MST_INJIJUN + "WriteMstInjijun";

        /// <summary>
        /// K0C0_MST_TEI_KAKERITSU_Bのメソッド「GetMstTeiKakeritsuBList」
        /// </summary>
        public const string K0C0_MST_TEI_KAKERITSU_GET_TEI_KAKERITSU_B =
           K0C0_MST_TEI_KAKERITSU_B + "GetTeiKakeritsuBList";

        /// <summary>
        /// K0C0_MST_TEI_KAKERITSU_Bのメソッド「WriteMstTeiKakeritsuB」
        /// </summary>
        public const string K0C0_MST_TEI_KAKERITSU_WRITE_TEI_KAKERITSU_B =
           K0C0_MST_TEI_KAKERITSU_B + "WriteMstTeiKakeritsuB";

        /// <summary>
        /// K0C0_MST_TEI_KAKERITSU
        /// </summary>
        private const string K0C0_MST_TEI_KAKERITSU_B = "K0C0_MstTeiKakeritsuB.svc/";

        /// <summary>
        /// K0C0_MST_BUKEN_GAIYO_BUNSEKI
        /// </summary>
        private const string K0C0_MST_BUKEN_GAIYO_BUNSEKI = "K0C0_MstBukenGaiyoBunseki.svc/";

        /// <summary>
        /// K0C0_MST_BUKEN_GAIYO_BUNSEKI_GET_DATA
        /// </summary>
        public const string K0C0_MST_BUKEN_GAIYO_BUNSEKI_GET_DATA =
            K0C0_MST_BUKEN_GAIYO_BUNSEKI + "GetMstBukenGaiyoBunseki";

        /// <summary>
        /// K0C0_MST_BUKEN_GAIYO_BUNSEKI_WRITE_DATA
        /// </summary>
        public const string K0C0_MST_BUKEN_GAIYO_BUNSEKI_WRITE_DATA =
            K0C0_MST_BUKEN_GAIYO_BUNSEKI + "WriteMstBukenGaiyoBunseki";

        /// <summary>
        /// K0C0_MST_GENTANI
        /// </summary>
        private const string K0C0_MST_GENTANI = "K0C0_MstGentani.svc/";

        /// <summary>
        /// K0C0_MST_GENTANI_GET_DATA
        /// </summary>
        public const string K0C0_MST_GENTANI_GET_DATA =
            K0C0_MST_GENTANI + "GetMstGentani";

        /// <summary>
        /// K0C0_MST_GENTANI_WRITE_DATA
        /// </summary>
        public const string K0C0_MST_GENTANI_WRITE_DATA =
            K0C0_MST_GENTANI + "WriteMstGentani";

        /// <summary>
        /// K0D0_共通海図第3分類表
        /// </summary>
        private const string K0D0_SHUMOKU_KAMOKU_SAIMOKU = "K0D0_ShumokuKamokuSaimoku.svc/";

        /// <summary>
        /// K0D0_WS共通海図1 主目
        /// </summary>
        public const string K0D0_SHUMOKU_KAMOKU_SAIMOKU_GET_SHUMOKU_LIST = 
            K0D0_SHUMOKU_KAMOKU_SAIMOKU + "GetShumokuList";

        /// <summary>
        /// K0D0_WS共通海図1 科目
        /// </summary>
        public const string K0D0_SHUMOKU_KAMOKU_SAIMOKU_GET_KAMOKU_LIST =
            K0D0_SHUMOKU_KAMOKU_SAIMOKU + "GetKamokuList";

        /// <summary>
        /// K0D0_WS共通海図1 細目
        /// </summary>
        public const string K0D0_SHUMOKU_KAMOKU_SAIMOKU_GET_SAIMOKU_LIST =
            K0D0_SHUMOKU_KAMOKU_SAIMOKU + "GetSaimokuList";

        /// <summary>
        /// K0E0_MstShumokuKamokuSaimoku
        /// </summary>
        private const string K0E0_MST_SHUMOKU_KAMOKU_SAIMOKU = "K0E0_MstShumokuKamokuSaimoku.svc/";

        /// <summary>
        /// K0E0_MstShumokuKamokuSaimoku_主目のメソッド「GetMstShumokuList」
        /// </summary>
        public const string K0E0_MST_SHUMOKU_KAMOKU_SAIMOKU_GET_MST_SHUMOKU_LIST =
            K0E0_MST_SHUMOKU_KAMOKU_SAIMOKU + "GetMstShumokuList";

        /// <summary>
        /// K0E0_MstShumokuKamokuSaimoku_科目のメソッド「GetMstKamokuList」
        /// </summary>
        public const string K0E0_MST_SHUMOKU_KAMOKU_SAIMOKU_GET_MST_KAMOKU_LIST =
            K0E0_MST_SHUMOKU_KAMOKU_SAIMOKU + "GetMstKamokuList";

        /// <summary>
        /// K0E0_MstShumokuKamokuSaimoku_細目のメソッド「GetMstSaimokuList」
        /// </summary>
        public const string K0E0_MST_SHUMOKU_KAMOKU_SAIMOKU_GET_MST_SAIMOKU_LIST =
            K0E0_MST_SHUMOKU_KAMOKU_SAIMOKU + "GetMstSaimokuList";

        /// <summary>
        /// K0E0_MstShumokuKamokuSaimoku_主目＆科目＆細目のメソッド「GetShuKaSaimokuList」
        /// </summary>
        public const string K0E0_MST_SHUMOKU_KAMOKU_SAIMOKU_GET_SHU_KA_SAIMOKU_TREE =
            K0E0_MST_SHUMOKU_KAMOKU_SAIMOKU + "GetShuKaSaimokuTree";

        /// <summary>
        /// K0E0_MstShumokuKamokuSaimoku_主目のメソッド「WriteMstShumokuList」
        /// </summary>
        public const string K0E0_MST_SHUMOKU_KAMOKU_SAIMOKU_WRITE_MST_SHUMOKU_LIST =
            K0E0_MST_SHUMOKU_KAMOKU_SAIMOKU + "WriteMstShumokuList";

        /// <summary>
        /// K0E0_MstShumokuKamokuSaimoku_科目のメソッド「WriteMstKamokuList」
        /// </summary>
        public const string K0E0_MST_SHUMOKU_KAMOKU_SAIMOKU_WRITE_MST_KAMOKU_LIST =
            K0E0_MST_SHUMOKU_KAMOKU_SAIMOKU + "WriteMstKamokuList";

        /// <summary>
        /// K0E0_MstShumokuKamokuSaimoku_細目のメソッド「WriteMstSaimokuList」
        /// </summary>
        public const string K0E0_MST_SHUMOKU_KAMOKU_SAIMOKU_WRITE_MST_SAIMOKU_LIST =
            K0E0_MST_SHUMOKU_KAMOKU_SAIMOKU + "WriteMstSaimokuList";


        /// <summary>
        /// K0E0_MstMeishoTekiyo
        /// </summary>
        private const string K0E0_MST_MEISHO_TEKIYO = "K0E0_MstMeishoTekiyo.svc/";

        /// <summary>
        /// K0E0_MstMeishoTekiyo_部材摘要表のメソッド「GetMstMeishoList」
        /// </summary>
        public const string K0E0_MST_MEISHO_TEKIYO_GET_MST_MEISHO_LIST =
            K0E0_MST_MEISHO_TEKIYO + "GetMstBuzaiMeishoList";

        /// <summary>
        /// K0E0_MstMeishoTekiyo_摘要情報表のメソッド「GetTekiyoInfoList」
        /// </summary>
        public const string K0E0_MST_MEISHO_TEKIYO_GET_MST_TEKIYO_INFO_LIST =
            K0E0_MST_MEISHO_TEKIYO + "GetMstBuzaiTekiyoInfoList";

        /// <summary>
        /// K0E0_SedaiSaishin
        /// </summary>
        private const string K0E0_SEDAI_SAISHIN = "K0E0_SedaiSaishin.svc/";

        /// <summary>
        /// K0E0_SedaiSaishinのメソッド「GetSedaiListSaishin」
        /// </summary>
        public const string K0E0_SEDAI_SAISHIN_GET_SEDAI_LIST_SAISHIN =
            K0E0_SEDAI_SAISHIN + "GetSedaiListSaishin";


        /// <summary>
        /// K0E0_KamokuKensakuのImportEPC
        /// </summary>
        private const string K0E0_MST_KAMOKU_KENSAKU = "K0E0_KamokuKensaku.svc/";

        /// <summary>
        /// K0E0_KamokuKensakuのメソッド「GetMstKamokuKensakuList」
        /// </summary>
        public const string K0E0_MST_KAMOKU_KENSAKU_GET_MST_KAMOKU_KENSAKU_LIST =
            K0E0_MST_KAMOKU_KENSAKU + "GetMstKamokuKensakuList";

        /// <summary>
        /// K0E0_KamokuKensakuのメソッド「GetMstSaimokuKensakuList」
        /// </summary>
        public const string K0E0_MST_KAMOKU_KENSAKU_GET_MST_SAIMOKU_KENSAKU_LIST =
            K0E0_MST_KAMOKU_KENSAKU + "GetMstSaimokuKensakuList";

        /// <summary>
        /// K0E0_KamokuKensakuのメソッド「GetShuKaSaimokuTreee」
        /// </summary>
        public const string K0E0_MST_KAMOKU_KENSAKU_GET_SHUKASAIMOKU_TREE =
            K0E0_MST_KAMOKU_KENSAKU + "GetShuKaSaimokuTree";

        /// <summary>
        /// K0E0_KamokuKensakuのメソッド「WriteMstMainteKamokuKensaku」
        /// </summary>
        public const string K0E0_MST_KAMOKU_KENSAKU_WRITE_MST_KAMOKU_KENSAKU =
            K0E0_MST_KAMOKU_KENSAKU + "WriteMstMainteKamokuKensaku";

        /// <summary>
        /// K0E0_KamokuKensakuのメソッド「WriteMstMainteSaimokuKensaku」
        /// </summary>
        public const string K0E0_MST_KAMOKU_KENSAKU_WRITE_MST_SAIMOKU_KENSAKU =
            K0E0_MST_KAMOKU_KENSAKU + "WriteMstMainteSaimokuKensaku";

        /// <summary>
        /// K0E0_MstKamokuヨウトのImportEPC
        /// </summary>
        private const string K0E0_MST_KAMOKU_YOTO = "K0E0_MstKamokuYoto.svc/";

        /// <summary>
        /// K0E0_MstKamokuヨウトのメソッド「GetMstKamokuYotoList」
        /// </summary>
        public const string K0E0_MST_KAMOKU_YOTO_GET_MST_KAMOKU_YOTO_LIST =
            K0E0_MST_KAMOKU_YOTO + "GetMstKamokuYotoList";

        /// <summary>
        /// K0E0_MstKamokuヨウトのメソッド「GetShuKaSaimokuTree」
        /// </summary>
        public const string K0E0_MST_KAMOKU_YOTO_GET_SHUKASAIMOKU_TREE =
            K0E0_MST_KAMOKU_YOTO + "GetMstShuKaSaimokuTree";

        /// <summary>
        /// K0E0_MstKamokuヨウトのメソッド「WriteKamokuヨウトList」
        /// </summary>
        public const string K0E0_MST_KAMOKU_YOTO_WRITE_MST_KAMOKU_YOTO =
            K0E0_MST_KAMOKU_YOTO + "WriteMstKamokuYoto";

        /// <summary>
        /// K0E0_MstKamokuセコウのImportEPC
        /// </summary>
        private const string K0E0_MST_KAMOKU_SEKO = "K0E0_MstKamokuSeko.svc/";

        /// <summary>
        /// K0E0_MstKamokuセコウのメソッド「GetMstKamokuSekoList」
        /// </summary>
        public const string K0E0_MST_KAMOKU_SEKO_GET_MST_KAMOKU_SEKO_LIST =
            K0E0_MST_KAMOKU_SEKO + "GetMstKamokuSekoList";

        /// <summary>
        /// K0E0_MstKamokuセコウのメソッド「GetShuKaSaimokuTree」
        /// </summary>
        public const string K0E0_MST_KAMOKU_SEKO_GET_SHUKASAIMOKU_TREE =
            K0E0_MST_KAMOKU_SEKO + "GetMstShuKaSaimokuTree";

        /// <summary>
        /// K0E0_MstKamokuセコウのメソッド「WriteKamokuセコウList」
        /// </summary>
        public const string K0E0_MST_KAMOKU_SEKO_WRITE_MST_KAMOKU_SEKO =
            K0E0_MST_KAMOKU_SEKO + "WriteMstKamokuSeko";

        /// <summary>
        /// K0E0_MstYotosekoBugakariのImportEPC
        /// </summary>
        private const string K0E0_MST_YOTOSEKO_BUGAKARI = "K0E0_MstYotosekoBugakari.svc/";

        /// <summary>
        /// K0E0_MstYotosekoBugakariのメソッド「GetMstYotosekoBugakariList」
        /// </summary>
        public const string K0E0_MST_YOTOSEKO_BUGAKARI_GET_MST_YOTOSEKO_BUGAKARI_LIST =
            K0E0_MST_YOTOSEKO_BUGAKARI + "GetMstYotosekoBugakariList";

        /// <summary>
        /// K0E0_MstYotosekoBugakariのメソッド「GetMstMeishoTekiyoTree」
        /// </summary>
        public const string K0E0_MST_YOTOSEKO_BUGAKARI_GET_MEISHO_TEKIYO_TREE =
            K0E0_MST_YOTOSEKO_BUGAKARI + "GetMstMeishoTekiyoTree";

        /// <summary>
        /// K0E0_MstYotosekoBugakariのメソッド「WriteMstYotosekoBugakari」
        /// </summary>
        public const string K0E0_MST_YOTOSEKO_BUGAKARI_WRITE_MST_YOTOSEKO_BUGAKARI =
            K0E0_MST_YOTOSEKO_BUGAKARI + "WriteMstYotosekoBugakari";

        /// <summary>
        /// K0E0_MstSizeTankaのImportEPC
        /// </summary>
        private const string K0E0_MST_SIZE_TANKA = "K0E0_MstSizeTanka.svc/";

        /// <summary>
        /// K0E0_MstSizeTankaのメソッドの「GetMstSizeTankaList」
        /// </summary>
        public const string K0E0_MST_SIZE_TANKA_GET_MST_SIZE_TANKA_LIST =
            K0E0_MST_SIZE_TANKA + "GetMstSizeTankaList";

        /// <summary>
        /// K0E0_MstSizeTankaのメソッドの「GetMstMeishoTekiyoTree」
        /// </summary>
        public const string K0E0_MST_SIZE_TANKA_GET_MEISHO_TEKIYO_TREE =
            K0E0_MST_SIZE_TANKA + "GetMstMeishoTekiyoTree";

        /// <summary>
        /// K0E0_MstSizeTankaのメソッドの「WriteMstSizeTanka」
        /// </summary>
        public const string K0E0_MST_SIZE_TANKA_WRITE_MST_SIZE_TANKA =
            K0E0_MST_SIZE_TANKA + "WriteMstSizeTanka";

        /// <summary>
        /// K0E0_MstRomuTankaのImportEPC
        /// </summary>
        private const string K0E0_MST_ROMU_TANKA = "K0E0_MstRomuTanka.svc/";

        /// <summary>
        /// K0E0_MstRomuTankaのメソッドの「GetMstTankaList」
        /// </summary>
        public const string K0E0_MST_ROMU_TANKA_GET_MST_ROMU_TANKA_LIST =
            K0E0_MST_ROMU_TANKA + "GetMstRomuTankaList";

        /// <summary>
        /// K0E0_MstRomuTankaのメソッドの「GetShuKaSaimokuTree」
        /// </summary>
        public const string K0E0_MST_ROMU_TANKA_GET_SHUKASAIMOKU_TREE =
            K0E0_MST_ROMU_TANKA + "GetMstShuKaSaimokuTree";

        /// <summary>
        /// K0E0_MstRomuTankaのメソッドの「WriteMstRomuTanka」
        /// </summary>
        public const string K0E0_MST_ROMU_TANKA_WRITE_MST_ROMU_TANKA =
            K0E0_MST_ROMU_TANKA + "WriteMstRomuTanka";

        /// <summary>
        /// K0E0_MstMakerKakeRtのImportEPC
        /// </summary>
        private const string K0E0_MST_MAKER_KAKE_RT = "K0E0_MstMakerKakeRt.svc/";

        /// <summary>
        /// K0E0_MstMakerKakeRtのメソッドの「GetMstMakerKakeRtList」
        /// </summary>
        public const string K0E0_MST_MAKER_KAKE_RT_GET_MST_MAKER_KAKE_RT_LIST =
            K0E0_MST_MAKER_KAKE_RT + "GetMstMakerKakeRtList";

        /// <summary>
        /// K0E0_MstMakerKakeRtのメソッドの「GetMstMeishoTekiyoTree」
        /// </summary>
        public const string K0E0_MST_MAKER_KAKE_RT_GET_MEISHO_TEKIYO_TREE =
            K0E0_MST_MAKER_KAKE_RT + "GetMstMeishoTekiyoTree";

        /// <summary>
        /// K0E0_MstMakerKakeRtのメソッドの「WriteMstMakerKakeRt」
        /// </summary>
        public const string K0E0_MST_MAKER_KAKE_RT_WRITE_MST_MAKER_KAKE_RT =
            K0E0_MST_MAKER_KAKE_RT + "WriteMstMakerKakeRt";

        /// <summary>
        /// K0E0_MstIshikiのImportEPC
        /// </summary>
        private const string K0E0_MST_ISHIKI = "K0E0_MstIshiki.svc/";

        /// <summary>
        /// K0E0_MstIshikiのメソッドの「GetMstIshikiList」
        /// </summary>
        public const string K0E0_MST_ISHIKI_GET_MST_ISHIKI_LIST =
            K0E0_MST_ISHIKI + "GetMstIshikiList";

        /// <summary>
        /// K0E0_MstIshikiのメソッドの「GetMstMeishoTekiyoTree」
        /// </summary>
        public const string K0E0_MST_ISHIKI_GET_MEISHO_TEKIYO_TREE =
            K0E0_MST_ISHIKI + "GetMstMeishoTekiyoTree";

        /// <summary>
        /// K0E0_MstIshikiのメソッドの「WriteMstIshiki」
        /// </summary>
        public const string K0E0_MST_ISHIKI_WRITE_MST_ISHIKI =
            K0E0_MST_ISHIKI + "WriteMstIshiki";

        /// <summary>
        /// K0E0_MstKeihiのImportEPC
        /// </summary>
        private const string K0E0_MST_KEIHI = "K0E0_MstKeihi.svc/";

        /// <summary>
        /// K0E0_MstKeihiのメソッドの「GetMstKeihiList」
        /// </summary>
        public const string K0E0_MST_KEIHI_GET_MST_KEIHI_LIST =
            K0E0_MST_KEIHI + "GetMstKeihiList";

        /// <summary>
        /// K0E0_MstKeihiのメソッドの「GetShuKaSaimokuTree」
        /// </summary>
        public const string K0E0_MST_KEIHI_GET_SHUKASAIMOKU_TREE =
            K0E0_MST_KEIHI + "GetMstShuKaSaimokuTree";

        /// <summary>
        /// K0E0_MstKeihiのメソッドの「WriteMstKeihi」
        /// </summary>
        public const string K0E0_MST_KEIHI_WRITE_MST_KEIHI =
            K0E0_MST_KEIHI + "WriteMstKeihi";

        /// <summary>
        /// K0E0_MstKumiawaseBuzaiのImportEPC
        /// </summary>
        private const string K0E0_MST_KUMIAWASE_BUZAI = "K0E0_MstKumiawaseBuzai.svc/";

        /// <summary>
        /// K0E0_MstKumiawaseBuzaiのメソッドの「GetMstKumiawaseBuzaiList」
        /// </summary>
        public const string K0E0_MST_KUMIAWASE_BUZAI_GET_MST_KUMIAWASE_BUZAI_LIST =
            K0E0_MST_KUMIAWASE_BUZAI + "GetMstKumiawaseBuzaiList";

        /// <summary>
        /// K0E0_MstKumiawaseBuzaiのメソッドの「GetMstMeishoTekiyoTree」
        /// </summary>
        public const string K0E0_MST_KUMIAWASE_BUZAI_GET_MEISHO_TEKIYO_TREE =
            K0E0_MST_KUMIAWASE_BUZAI + "GetMstMeishoTekiyoTree";

        /// <summary>
        /// K0E0_MstKumiawaseBuzaiのメソッドの「WriteMstKumiawaseBuzai」
        /// </summary>
        public const string K0E0_MST_KUMIAWASE_BUZAI_WRITE_MST_KUMIAWASE_BUZAI =
            K0E0_MST_KUMIAWASE_BUZAI + "WriteMstKumiawaseBuzai";

        /// <summary>
        /// K0E0_MstDannetsuTosoのImportEPC
        /// </summary>
        private const string K0E0_MST_DANNETSU_TOSO = "K0E0_MstDannetsuToso.svc/";

        /// <summary>
        /// K0E0_MstDannetsuTosoのメソッドの「GetMstDannetsuTosoList」
        /// </summary>
        public const string K0E0_MST_DANNETSU_TOSO_GET_MST_DANNETSU_TOSO_LIST =
            K0E0_MST_DANNETSU_TOSO + "GetMstDannetsuTosoList";

        /// <summary>
        /// K0E0_MstDannetsuTosoのメソッドの「GetMstMeishoTekiyoTree」
        /// </summary>
        public const string K0E0_MST_DANNETSU_TOSO_GET_MEISHO_TEKIYO_TREE =
            K0E0_MST_DANNETSU_TOSO + "GetMstMeishoTekiyoTree";

        /// <summary>
        /// K0E0_MstDannetsuTosoのメソッドの「WriteMstDannetsuToso」
        /// </summary>
        public const string K0E0_MST_DANNETSU_TOSO_WRITE_MST_DANNETSU_TOSO =
            K0E0_MST_DANNETSU_TOSO + "WriteMstDannetsuToso";

        /// <summary>
        /// K0E0_MstKaisoHasuのImportEPC
        /// </summary>
        private const string K0E0_MST_KAISO_HASU = "K0E0_MstKaisoHasu.svc/";

        /// <summary>
        /// K0E0_MstKaisoHasuのメソッドの「GetMstKaisoHasuList」
        /// </summary>
        public const string K0E0_MST_KAISO_HASU_GET_MST_KAISO_HASU_LIST =
            K0E0_MST_KAISO_HASU + "GetMstKaisoHasuList";

        /// <summary>
        /// K0E0_MstKaisoHasuのメソッドの「GetMstMeishoTekiyoTree」
        /// </summary>
        public const string K0E0_MST_KAISO_HASU_GET_MEISHO_TEKIYO_TREE =
            K0E0_MST_KAISO_HASU + "GetMstMeishoTekiyoTree";

        /// <summary>
        /// K0E0_MstKaisoHasuのメソッドの「WriteMstKaisoHasu」
        /// </summary>
        public const string K0E0_MST_KAISO_HASU_WRITE_MST_KAISO_HASU =
            K0E0_MST_KAISO_HASU + "WriteMstKaisoHasu";

        /// <summary>
        /// K0E0_MstIshikiSeigyoのImportEPC
        /// </summary>
        private const string K0E0_MST_ISHIKI_SEIGYO = "K0E0_MstIshikiSeigyo.svc/";

        /// <summary>
        /// K0E0_MstIshikiSeigyoのメソッドの「GetMstIshikiSeigyoList」
        /// </summary>
        public const string K0E0_MST_ISHIKI_SEIGYO_GET_MST_ISHIKI_SEIGYO_LIST =
            K0E0_MST_ISHIKI_SEIGYO + "GetMstIshikiSeigyoList";

        /// <summary>
        /// K0E0_MstIshikiSeigyoのメソッドの「GetShuKaSaimokuTree」
        /// </summary>
        public const string K0E0_MST_ISHIKI_SEIGYO_GET_SHUKASAIMOKU_TREE =
            K0E0_MST_ISHIKI_SEIGYO + "GetMstShuKaSaimokuTree";

        /// <summary>
        /// K0E0_MstIshikiSeigyoのメソッドの「WriteMstIshikiSeigyo」
        /// </summary>
        public const string K0E0_MST_ISHIKI_SEIGYO_WRITE_MST_ISHIKI_SEIGYO =
            K0E0_MST_ISHIKI_SEIGYO + "WriteMstIshikiSeigyo";

        /// <summary>
        /// K0E0_MstSizeIshikiKakeRtのImportEPC
        /// </summary>
        private const string K0E0_MST_SIZE_ISHIKI_KAKE_RT = "K0E0_MstSizeIshikiKakeRt.svc/";

        /// <summary>
        /// K0E0_MstSizeIshikiKakeRtのメソッドの「GetMstSizeIshikiKakeRtList」
        /// </summary>
        public const string K0E0_MST_SIZE_ISHIKI_KAKE_RT_GET_MST_SIZE_ISHIKI_KAKE_RT_LIST =
            K0E0_MST_SIZE_ISHIKI_KAKE_RT + "GetMstSizeIshikiKakeRtList";

        /// <summary>
        /// K0E0_MstSizeIshikiKakeRtのメソッドの「GetMstMeishoTekiyoTree」
        /// </summary>
        public const string K0E0_MST_SIZE_ISHIKI_KAKE_RT_GET_MEISHO_TEKIYO_TREE =
            K0E0_MST_SIZE_ISHIKI_KAKE_RT + "GetMstMeishoTekiyoTree";

        /// <summary>
        /// K0E0_MstSizeIshikiKakeRtのメソッドの「WriteMstSizeIshikiKakeRt」
        /// </summary>
        public const string K0E0_MST_SIZE_ISHIKI_KAKE_RT_WRITE_MST_SIZE_ISHIKI_KAKE_RT =
            K0E0_MST_SIZE_ISHIKI_KAKE_RT + "WriteMstSizeIshikiKakeRt";

        /// <summary>
        /// K0E0_MstYotosekoBugakariBのImportEPC
        /// </summary>
        private const string K0E0_MST_YOTOSEKO_BUGAKARI_B = "K0E0_MstYotosekoBugakariB.svc/";

        /// <summary>
        /// K0E0_MstYotosekoBugakariBのメソッド「GetMstYotosekoBugakariBList」
        /// </summary>
        public const string K0E0_MST_YOTOSEKO_BUGAKARI_B_GET_MST_YOTOSEKO_BUGAKARI_B_LIST =
            K0E0_MST_YOTOSEKO_BUGAKARI_B + "GetMstYotosekoBugakariBList";

        /// <summary>
        /// K0E0_MstYotosekoBugakariBのメソッド「GetMstMeishoTekiyoTree」
        /// </summary>
        public const string K0E0_MST_YOTOSEKO_BUGAKARI_B_GET_MEISHO_TEKIYO_TREE =
            K0E0_MST_YOTOSEKO_BUGAKARI_B + "GetMstMeishoTekiyoTree";

        /// <summary>
        /// K0E0_MstYotosekoBugakariBのメソッド「WriteMstYotosekoBugakariB」
        /// </summary>
        public const string K0E0_MST_YOTOSEKO_BUGAKARI_B_WRITE_MST_YOTOSEKO_BUGAKARI_B =
            K0E0_MST_YOTOSEKO_BUGAKARI_B + "WriteMstYotosekoBugakariB";

        /// <summary>
        /// K0E0_MstRomuTankaBのImportEPC
        /// </summary>
        private const string K0E0_MST_ROMU_TANKA_B = "K0E0_MstRomuTankaB.svc/";

        /// <summary>
        /// K0E0_MstRomuTankaBのメソッド「GetMstRomuTankaBList」
        /// </summary>
        public const string K0E0_MST_ROMU_TANKA_B_GET_MST_ROMU_TANKA_B_LIST =
            K0E0_MST_ROMU_TANKA_B + "GetMstRomuTankaBList";

        /// <summary>
        /// K0E0_MstRomuTankaBのメソッド「GetMstShuKaSaimokuTree」
        /// </summary>
        public const string K0E0_MST_ROMU_TANKA_B_GET_SHUKASAIMOKU_TREE =
            K0E0_MST_ROMU_TANKA_B + "GetMstShuKaSaimokuTree";

        /// <summary>
        /// K0E0_MstRomuTankaBのメソッド「WriteMstRomuTankaB」
        /// </summary>
        public const string K0E0_MST_ROMU_TANKA_B_WRITE_MST_ROMU_TANKA_B =
            K0E0_MST_ROMU_TANKA_B + "WriteMstRomuTankaB";

        /// <summary>
        /// K0E0_MstDannetsuTosoBのImportEPC
        /// </summary>
        private const string K0E0_MST_DANNETSU_TOSO_B = "K0E0_MstDannetsuTosoB.svc/";

        /// <summary>
        /// K0E0_MstDannetsuTosoBのメソッド「GetMstDannetsuTosoBList」
        /// </summary>
        public const string K0E0_MST_DANNETSU_TOSO_B_GET_MST_DANNETSU_TOSO_B_LIST =
            K0E0_MST_DANNETSU_TOSO_B + "GetMstDannetsuTosoBList";

        /// <summary>
        /// K0E0_MstDannetsuTosoBのメソッド「GetMstMeishoTekiyoTree:URI共用」
        /// </summary>
        public const string K0E0_MST_DANNETSU_TOSO_B_GET_MEISHO_TEKIYO_TREE =
            K0E0_MST_DANNETSU_TOSO_B + "GetMstMeishoTekiyoTree";

        /// <summary>
        /// K0E0_MstDannetsuTosoBのメソッド「WriteMstDannetsuTosoB」
        /// </summary>
        public const string K0E0_MST_DANNETSU_TOSO_B_WRITE_MST_DANNETSU_TOSO_B =
            K0E0_MST_DANNETSU_TOSO_B + "WriteMstDannetsuTosoB";

        /// <summary>
        /// K0E0_MstMakerKakeRtBのImportEPC
        /// </summary>
        private const string K0E0_MST_MAKER_KAKE_RT_B = "K0E0_MstMakerKakeRtB.svc/";

        /// <summary>
        /// K0E0_MstMakerKakeRtBのメソッドの「GetMstMakerKakeRtBList」
        /// </summary>
        public const string K0E0_MST_MAKER_KAKE_RT_B_GET_MST_MAKER_KAKE_RT_B_LIST =
            K0E0_MST_MAKER_KAKE_RT_B + "GetMstMakerKakeRtBList";

        /// <summary>
        /// K0E0_MstMakerKakeRtBのメソッドの「GetMstMeishoTekiyoTree」
        /// </summary>
        public const string K0E0_MST_MAKER_KAKE_RT_B_GET_MEISHO_TEKIYO_TREE =
            K0E0_MST_MAKER_KAKE_RT_B + "GetMstMeishoTekiyoTree";

        /// <summary>
        /// K0E0_MstMakerKakeRtBのメソッドの「WriteMstMakerKakeRtB」
        /// </summary>
        public const string K0E0_MST_MAKER_KAKE_RT_B_WRITE_MST_MAKER_KAKE_RT_B =
            K0E0_MST_MAKER_KAKE_RT_B + "WriteMstMakerKakeRtB";

        /// <summary>
        /// K0E0_MstIshikiBのImportEPC
        /// </summary>
        private const string K0E0_MST_ISHIKI_B = "K0E0_MstIshikiB.svc/";

        /// <summary>
        /// K0E0_MstIshikiBのメソッドの「GetMstIshikiBList」
        /// </summary>
        public const string K0E0_MST_ISHIKI_B_GET_MST_ISHIKI_B_LIST =
            K0E0_MST_ISHIKI_B + "GetMstIshikiBList";

        /// <summary>
        /// K0E0_MstIshikiBのメソッドの「GetMstMeishoTekiyoTree」
        /// </summary>
        public const string K0E0_MST_ISHIKI_B_GET_MEISHO_TEKIYO_TREE =
            K0E0_MST_ISHIKI_B + "GetMstMeishoTekiyoTree";

        /// <summary>
        /// K0E0_MstIshikiBのメソッドの「WriteMstIshikiB」
        /// </summary>
        public const string K0E0_MST_ISHIKI_B_WRITE_MST_ISHIKI_B =
            K0E0_MST_ISHIKI_B + "WriteMstIshikiB";

        /// <summary>
        /// K0E0_MstKeihiBのImportEPC
        /// </summary>
        private const string K0E0_MST_KEIHI_B = "K0E0_MstKeihiB.svc/";

        /// <summary>
        /// K0E0_MstKeihiBのメソッドの「GetMstKeihiBList」
        /// </summary>
        public const string K0E0_MST_KEIHI_B_GET_MST_KEIHI_B_LIST =
            K0E0_MST_KEIHI_B + "GetMstKeihiBList";

        /// <summary>
        /// K0E0_MstKeihiBのメソッドの「GetMstShuKaSaimokuTree」
        /// </summary>
        public const string K0E0_MST_KEIHI_B_GET_SHUKASAIMOKU_TREE =
            K0E0_MST_KEIHI_B + "GetMstShuKaSaimokuTree";

        /// <summary>
        /// K0E0_MstKeihiBのメソッドの「WriteMstKeihiB」
        /// </summary>
        public const string K0E0_MST_KEIHI_B_WRITE_MST_KEIHI_B =
            K0E0_MST_KEIHI_B + "WriteMstKeihiB";

        /// <summary>
        /// K0E0_MstKaisoHasuBのImportEPC
        /// </summary>
        private const string K0E0_MST_KAISO_HASU_B = "K0E0_MstKaisoHasuB.svc/";

        /// <summary>
        /// K0E0_MstKaisoHasuBのメソッドの「GetMstKaisoHasuBList」
        /// </summary>
        public const string K0E0_MST_KAISO_HASU_B_GET_MST_KAISO_HASU_B_LIST =
            K0E0_MST_KAISO_HASU_B + "GetMstKaisoHasuBList";

        /// <summary>
        /// K0E0_MstKaisoHasuBのメソッドの「GetMstMeishoTekiyoTree」
        /// </summary>
        public const string K0E0_MST_KAISO_HASU_B_GET_MEISHO_TEKIYO_TREE =
            K0E0_MST_KAISO_HASU_B + "GetMstMeishoTekiyoTree";

        /// <summary>
        /// K0E0_MstKaisoHasuBのメソッドの「WriteMstKaisoHasuB」
        /// </summary>
        public const string K0E0_MST_KAISO_HASU_B_WRITE_MST_KAISO_HASU_B =
            K0E0_MST_KAISO_HASU_B + "WriteMstKaisoHasuB";

        /// <summary>
        /// K0E0_MstBukenNoのImportEPC
        /// </summary>
        private const string K0E0_MST_SEDAI_BUKEN_NO = "K0E0_MstSedaiBukenNO.svc/";

        /// <summary>
        /// K0E0_MstBukenNoのメソッドの「GetMstSedaiKanriDetailList」
        /// </summary>
        public const string K0E0_MST_SEDAI_BUKEN_NO_GET_MST_SEDAI_KANRI_DETAIL_LIST =
            K0E0_MST_SEDAI_BUKEN_NO + "GetMstSedaiKanriDetailList";

        /// <summary>
        /// K0E0_MstIshikiSeigyoBのImportEPC
        /// </summary>
        private const string K0E0_MST_ISHIKI_SEIGYO_B = "K0E0_MstIshikiSeigyoB.svc/";

        /// <summary>
        /// K0E0_MstIshikiSeigyoBのメソッドの「GetMstIshikiSeigyoBList」
        /// </summary>
        public const string K0E0_MST_ISHIKI_SEIGYO_B_GET_MST_ISHIKI_SEIGYO_B_LIST =
            K0E0_MST_ISHIKI_SEIGYO_B + "GetMstIshikiSeigyoBList";

        /// <summary>
        /// K0E0_MstIshikiSeigyoBのメソッドの「GetMstShuKaSaimokuTree」
        /// </summary>
        public const string K0E0_MST_ISHIKI_SEIGYO_B_GET_SHUKASAIMOKU_TREE =
            K0E0_MST_ISHIKI_SEIGYO_B + "GetMstShuKaSaimokuTree";

        /// <summary>
        /// K0E0_MstIshikiSeigyoBのメソッドの「WriteMstIshikiSeigyoB」
        /// </summary>
        public const string K0E0_MST_ISHIKI_SEIGYO_B_WRITE_MST_ISHIKI_SEIGYO_B =
            K0E0_MST_ISHIKI_SEIGYO_B + "WriteMstIshikiSeigyoB";

        /// <summary>
        /// K0E0_MstSizeTankaBのImportEPC
        /// </summary>
        private const string K0E0_MST_SIZE_TANKA_B = "K0E0_MstSizeTankaB.svc/";

        /// <summary>
        /// K0E0_MstSizeTankaBのメソッドの「GetMstSizeTankaBList」
        /// </summary>
        public const string K0E0_MST_SIZE_TANKA_B_GET_MST_SIZE_TANKA_B_LIST =
            K0E0_MST_SIZE_TANKA_B + "GetMstSizeTankaBList";

        /// <summary>
        /// K0E0_MstSizeTankaBのメソッドの「GetMstMeishoTekiyoTree」
        /// </summary>
        public const string K0E0_MST_SIZE_TANKA_B_GET_MEISHO_TEKIYO_TREE =
            K0E0_MST_SIZE_TANKA_B + "GetMstMeishoTekiyoTree";

        /// <summary>
        /// K0E0_MstSizeTankaBのメソッドの「WriteMstSizeTankaB」
        /// </summary>
        public const string K0E0_MST_SIZE_TANKA_B_WRITE_MST_SIZE_TANKA_B =
            K0E0_MST_SIZE_TANKA_B + "WriteMstSizeTankaB";

        /// <summary>
        /// K0E0_MstSizeIshikiKakeRtBのImportEPC
        /// </summary>
        private const string K0E0_MST_SIZE_ISHIKI_KAKE_RT_B = "K0E0_MstSizeIshikiKakeRtB.svc/";

        /// <summary>
        /// K0E0_MstSizeIshikiKakeRtBのメソッドの「GetMstSizeIshikiKakeRtBList」
        /// </summary>
        public const string K0E0_MST_SIZE_ISHIKI_KAKE_RT_B_GET_MST_SIZE_ISHIKI_KAKE_RT_B_LIST =
            K0E0_MST_SIZE_ISHIKI_KAKE_RT_B + "GetMstSizeIshikiKakeRtBList";

        /// <summary>
        /// K0E0_MstSizeIshikiKakeRtBのメソッドの「GetMstMeishoTekiyoTree」
        /// </summary>
        public const string K0E0_MST_SIZE_ISHIKI_KAKE_RT_B_GET_MEISHO_TEKIYO_TREE =
            K0E0_MST_SIZE_ISHIKI_KAKE_RT_B + "GetMstMeishoTekiyoTree";

        /// <summary>
        /// K0E0_MstSizeIshikiKakeRtBのメソッドの「WriteMstSizeIshikiKakeRtB」
        /// </summary>
        public const string K0E0_MST_SIZE_ISHIKI_KAKE_RT_B_WRITE_MST_SIZE_ISHIKI_KAKE_RT_B =
            K0E0_MST_SIZE_ISHIKI_KAKE_RT_B + "WriteMstSizeIshikiKakeRtB";

        /// <summary>
        /// This private prefix holds "K0E0_MstBuzaiKaiso.svc/" and feeds the four Get and Write
        /// constants that follow, for the kaiso list and its detail. The K0E0_MST_BUZAI prefix
        /// below holds "K0E0_MstBuzai.svc/", a different service despite the shared start. A
        /// constant cannot move between the two groups by renaming alone, because its prefix
        /// decides the service.
        /// </summary>
        private const string K0E0_MST_BUZAI_KAISO = "K0E0_MstBuzaiKaiso.svc/";

        /// <summary>
        /// K0E0_MstBuzaiKaisoのメソッドの「GetMstBuzaiKaiso」
        /// </summary>
        public const string K0E0_MST_BUZAI_KAISO_GET_MST_BUZAI_KAISO =
            K0E0_MST_BUZAI_KAISO + "GetMstBuzaiKaiso";

        /// <summary>
        /// K0E0_MstBuzaiKaisoのメソッドの「GetMstBuzaiKaisoDetail」
        /// </summary>
        public const string K0E0_MST_BUZAI_KAISO_GET_MST_BUZAI_KAISO_DETAIL =
            K0E0_MST_BUZAI_KAISO + "GetMstBuzaiKaisoDetail";

        /// <summary>
        /// K0E0_MstBuzaiKaisoのメソッドの「WriteMstBuzaiKaiso」
        /// </summary>
        public const string K0E0_MST_BUZAI_KAISO_WRITE_MST_BUZAI_KAISO =
            K0E0_MST_BUZAI_KAISO + "WriteMstBuzaiKaiso";

        /// <summary>
        /// K0E0_MstBuzaiKaisoのメソッドの「WriteMstBuzaiKaisoDetail」
        /// </summary>
        public const string K0E0_MST_BUZAI_KAISO_WRITE_MST_BUZAI_KAISO_DETAIL =
            K0E0_MST_BUZAI_KAISO + "WriteMstBuzaiKaisoDetail";

        /// <summary>
        /// K0E0_MstBuzaiのImportEPC
        /// </summary>
        private const string K0E0_MST_BUZAI = "K0E0_MstBuzai.svc/";

        /// <summary>
        /// K0E0_MstBuzaiのメソッドの「GetBunyaDaiChuShoSaiBunruiTree」
        /// </summary>
        public const string K0E0_MST_BUZAI_GET_BUNYA_DAI_CHU_SHO_SAI_BUNRUI_TREE =
            K0E0_MST_BUZAI + "GetBunyaDaiChuShoSaiBunruiTree";

        /// <summary>
        /// K0E0_MstBuzaiのメソッドの「GetMstBuzaiMeisho」
        /// </summary>
        public const string K0E0_MST_BUZAI_GET_MST_BUZAI_MEISHO =
            K0E0_MST_BUZAI + "GetMstBuzaiMeisho";

        /// <summary>
        /// K0E0_MstBuzaiのメソッドの「GetMstBuzaiDetail」
        /// </summary>
        public const string K0E0_MST_BUZAI_GET_MST_BUZAI_DETAIL =
            K0E0_MST_BUZAI + "GetMstBuzaiDetail";

        /// <summary>
        /// K0E0_MstBuzaiのメソッドの「GetMstBuzaiTekiyo」
        /// </summary>
        public const string K0E0_MST_BUZAI_GET_MST_BUZAI_TEKIYO =
            K0E0_MST_BUZAI + "GetMstBuzaiTekiyo";

        /// <summary>
        /// K0E0_MstBuzaiのメソッドの「GetMstBuzaiTanka」
        /// </summary>
        public const string K0E0_MST_BUZAI_GET_MST_BUZAI_TANKA =
            K0E0_MST_BUZAI + "GetMstBuzaiTanka";

        /// <summary>
        /// K0E0_MstBuzaiのメソッドの「EditMstBuzaiMeisho」
        /// </summary>
        public const string K0E0_MST_BUZAI_EDIT_MST_BUZAI_MEISHO =
            K0E0_MST_BUZAI + "EditMstBuzaiMeisho";

        /// <summary>
        /// K0E0_MstBuzaiのメソッドの「EditMstBuzaiDetail」
        /// </summary>
        public const string K0E0_MST_BUZAI_EDIT_MST_BUZAI_DETAIL =
            K0E0_MST_BUZAI + "EditMstBuzaiDetail";

        /// <summary>
        /// K0E0_MstBuzaiのメソッドの「EditMstBuzaiTekiyo」
        /// </summary>
        public const string K0E0_MST_BUZAI_EDIT_MST_BUZAI_TEKIYO =
            K0E0_MST_BUZAI + "EditMstBuzaiTekiyo";

        /// <summary>
        /// K0E0_MstBuzaiのメソッドの「EditMstBuzaiTanka」
        /// </summary>
        public const string K0E0_MST_BUZAI_EDIT_MST_BUZAI_TANKA =
            K0E0_MST_BUZAI + "EditMstBuzaiTanka";

        /// <summary>
        /// K0N0_HanyoBunsho
        /// </summary>
        private const string K0N0_HANYO_BUNSHO = "K0N0_HanyoBunsho.svc/";

        /// <summary>
        /// K0N0_GET_HANYO_BUNSHO_ALL
        /// </summary>
        public const string K0N0_GET_HANYO_BUNSHO_ALL = K0N0_HANYO_BUNSHO + "GetHanyoBunshoAll";
        
        /// <summary>
        /// K0N0_GET_HANYO_BUNSHO
        /// </summary>
        public const string K0N0_GET_HANYO_BUNSHO = K0N0_HANYO_BUNSHO + "GetHanyoBunsho";

        /// <summary>
        /// K0N0_UPD_HANYO_BUNSHO
        /// </summary>
        public const string K0N0_UPD_HANYO_BUNSHO = K0N0_HANYO_BUNSHO + "UpdateHanyoBunsho";
        
        
        /// <summary>
        /// N010_SokatsuHyoのImportEPC
        /// </summary>
        private const string N010_SOKATSU_HYO = "N010_SokatsuHyo.svc/";

        /// <summary>
         /// N010_SokatsuHyoのメソッド「GetUchiwakeTree」
         /// </summary>
        public const string N010_GET_UCHIWAKE_TREE = N010_SOKATSU_HYO + "GetUchiwakeTree";

        /// <summary>
        /// N010_SokatsuHyoのメソッド「GetSokatsuUchiwake」
        /// </summary>
        public const string N010_GET_SOKATSU_UCHIWAKE = N010_SOKATSU_HYO + "GetSokatsuUchiwake";

        /// <summary>
        /// N010_SokatsuHyoのメソッド「GetSokatsuTouUchiwake」
        /// </summary>
        public const string N010_GET_SOKATSU_TOU_UCHIWAKE = N010_SOKATSU_HYO + "GetSokatsuTouUchiwake";

        /// <summary>
        /// N010_SokatsuHyoのメソッド「WriteSokatsuUchiwake」
        /// </summary>
        public const string N010_WRITE_SOKATSU_UCHIWAKE = N010_SOKATSU_HYO + "UpdateSokatsuUchiwake";

        /// <summary>
        /// N010_SokatsuHyoのメソッド「WriteSokatsuTouUchiwake」
        /// </summary>
        public const string N010_WRITE_SOKATSU_TOU_UCHIWAKE = N010_SOKATSU_HYO + "UpdateSokatsuTouUchiwake";

        /// <summary>
        /// N010_SokatsuHyoのメソッド「WriteSokatsuBuken」
        /// </summary>
        public const string N010_WRITE_SOKATSU_BUKEN = N010_SOKATSU_HYO + "UpdateSokatsuBuken";

        /// <summary>
        /// N010_SokatsuHyoのメソッド「GetSokatsuHeiretsu」
        /// </summary>
        public const string N010_GET_SOKATSU_HEIRETSU = N010_SOKATSU_HYO + "GetSokatsuHeiretsu";

        /// <summary>
        /// N010_SokatsuHyoのメソッド「GetSokatsuUchiwakeTree」
        /// </summary>
        public const string N010_GET_SOKATSU_UCHIWAKE_TREE = N010_SOKATSU_HYO + "GetSokatusUchiwakeTree";

        /// <summary>
        /// N010_SokatsuHyoのメソッド「GetSokatsuUchiwakeTree_Welsavik」
        /// </summary>
        public const string N010_GET_SOKATSU_UCHIWAKE_TREE_WELSAVIK = N010_SOKATSU_HYO + "GetSokatusUchiwakeTree_Welsavik";

        /// <summary>
        /// N010_SokatsuHyoのメソッド「GetSokatsuBukenTree」
        /// </summary>
        public const string N010_GET_SOKATSU_TOU_UCHIWAKE_TREE = N010_SOKATSU_HYO + "GetSokatusTouUchiwakeTree";

        /// <summary>
        /// N010_SokatsuHyoのメソッド「GetInjiFlg」
        /// </summary>
        public const string N010_GET_UCHIWAKE_INJI_FLG = N010_SOKATSU_HYO + "GetSokatsuInjiFlg";

        /// <summary>
        /// N010_SokatsuHyoのメソッド「WriteHeiretsuTree」
        /// </summary>
        public const string N010_WRITE_SOKATSU_HEIRETSU_TREE = N010_SOKATSU_HYO + "WriteHeiretsuTree";

        /// <summary>
        /// N010_SokatsuHyoのメソッド「GetSokatsuHeiretsuKg」
        /// </summary>
        public const string N010_GET_SOKATSU_HEIRETSU_KG = N010_SOKATSU_HYO + "GetSokatsuHeiretsuKg";
        /// <summary>
        /// N010_SokatsuHyoのメソッド「GetSokatsuHeiretsuKg_Welsavik」
        /// </summary>
        public const string N010_GET_SOKATSU_HEIRETSU_KG_WELSAVIK = N010_SOKATSU_HYO + "GetSokatsuHeiretsuKg_Welsavik";
        /// <summary>
        /// N010_SokatsuHyoのメソッド「GetBukenSokatsu」
        /// </summary>
        public const string N010_GET_BUKEN_SOKATSU = N010_SOKATSU_HYO + "GetBukenSokatsu";

        /// <summary>
        /// N010_SokatsuHyoのメソッド「WriteSokatsuHeiUchKg」
        /// </summary>
        public const string N010_WRITE_SOKATSU_HEI_KG = N010_SOKATSU_HYO + "WriteSokatsuHeiUchKg";

        /// <summary>
        /// N010_SokatsuHyoのメソッド「WriteSokatsuTouUchKg」
        /// </summary>
        public const string N010_WRITE_SOKATSU_TOU_KG = N010_SOKATSU_HYO + "WriteSokatsuTouUchKg";

        /// <summary>
        /// N010_SokatsuHyoのメソッド「WriteSokatsuToList」
        /// </summary>
        public const string N010_WRITE_SOKATSU_LIST = N010_SOKATSU_HYO + "WriteSokatsuToList";

        /// <summary>
        /// N010_SokatsuHyoのメソッド「GetSokatsuToList」
        /// </summary>
        public const string N010_GET_TO_LIST = N010_SOKATSU_HYO + "GetSokatsuToList";

        /// <summary>
        /// N010_SokatsuHyoのメソッド「GetSokatsuTouUchiwakeInf」
        /// </summary>
        public const string N010_GET_SOKATSU_TOU_UCHIWAKE_INF = N010_SOKATSU_HYO + "GetSokatsuTouUchiwakeInf";

        /// <summary>
        /// N010_SokatsuHyoのメソッド「WriteTouOutPutUchiwake」
        /// 棟総括表の出力情報上書き
        /// </summary>
        public const string N010_WRITE_SOKATSU_TOU_OUTPUT_UCHIWAKE = N010_SOKATSU_HYO + "WriteTouOutPutUchiwake";


        /// <summary>
        /// N010_SokatsuHyoのメソッド「GetSokatsuTouKg」
        /// </summary>
        public const string N010_GET_SOKATSU_TOU_KG = N010_SOKATSU_HYO + "GetSokatsuTouKg";

        /// <summary>
        /// N010_SokatsuHyoのメソッド「DeleteSokatsuHyoInit」
        /// 総括表初期化
        /// </summary>
        public const string N010_DELETE_SOKATSU_HYO = N010_SOKATSU_HYO + "DeleteSokatsuHyoInit";

        /// <summary>
        /// N010_SokatsuHyoのメソッド「GetBukenSeteiDetail」
        /// </summary>
        public const string N010_GET_BUKEN_SETEI_DETAIL = N010_SOKATSU_HYO + "GetBukenSeteiDetail";

        /// <summary>
        /// X020_ChangeRateのImportEPC
        /// </summary>
        private const string X020_CHANGE_RATE = "X020_ChangeRate.svc/";

        /// <summary>
         /// X020_ChangeRateのメソッド「ChangeRate」
         /// </summary>
        public const string X020_CHANGE_RATE_CHANGE_RATE = X020_CHANGE_RATE + "ChangeRate";

        /// <summary>
        /// X030_DispColPatternのImportEPC
        /// </summary>
        private const string X030_DISP_COL_PATTERN = "X030_DispColPattern.svc/";

        /// <summary>
        /// X030_DispColPatternのメソッド「GetColPattern」
        /// </summary>
        public const string X030_DISP_COL_PATTERN_GET_COL_PTN = X030_DISP_COL_PATTERN + "GetColPattern";

        /// <summary>
        /// X030_DispColPatternのメソッド「GetColPatternInf」
        /// </summary>
        public const string X030_DISP_COL_PATTERN_GET_COL_PTN_INF = X030_DISP_COL_PATTERN + "GetColPatternInf";

        /// <summary>
        /// X030_DispColPatternのメソッド「UpdateColPattern」
        /// </summary>
        public const string X030_DISP_COL_PATTERN_UPDATE_COL_PTN = X030_DISP_COL_PATTERN + "UpdateColPattern";

        /// <summary>
        /// X030_DispColPatternのメソッド「ResetColPattern」
        /// </summary>
        public const string X030_DISP_COL_PATTERN_RESET_COL_PTN = X030_DISP_COL_PATTERN + "ResetColPattern";

        /// <summary>
        /// X030_DispColPatternのメソッド「ImportColPattern」
        /// </summary>
        public const string X030_DISP_COL_PATTERN_IMPORT_COL_PTN = X030_DISP_COL_PATTERN + "ImportColPattern";

        /// <summary>
        /// X040_ロック解除のImportEPC
        /// </summary>
        private const string X040_UNLOCK = "X040_UnLock.svc/";

        /// <summary>
        /// X040_ロック解除用のメソッド「GetUnLockUser」
        /// </summary>
        public const string X040_UNLOCK_GET_UNLOCK_USER = X040_UNLOCK + "GetUnLockUser";

        /// <summary>
        /// X040_ロック解除用のメソッド「UnLock」
        /// </summary>
        public const string X040_UNLOCK_UNLOCK = X040_UNLOCK + "UnLock";
        
        /// <summary>
        /// Z010_HANYO_NAMEのImportEPC
        /// </summary>
        private const string Z010_HANYO_NAME = "Z010_HanyoName.svc/";
       
        /// <summary>
        /// Z010_HanyoNameのメソッド「GetHanyoNameList」
        /// </summary>
        public const string Z010_HANYO_NAME_GET_HANYO_NAME_LIST = Z010_HANYO_NAME + "GetHanyoNameList";
        
        /// <summary>
        /// Z010_HanyoNameのメソッド「GetHanyoSuchiList」
        /// </summary>
        public const string Z010_HANYO_NAME_GET_HANYO_SUCHI_LIST = Z010_HANYO_NAME + "GetHanyoSuchiList";

        /// <summary>
        /// シテンのImportEPC
        /// </summary>
        private const string Z010_SHITEN = "Z010_Shiten.svc/";

        /// <summary>
        /// Z010_Shitenのメソッド「GetShitenList」
        /// </summary>
        public const string Z010_SHITEN_GET_SHITEN_LIST = Z010_SHITEN + "GetShitenList";
        /// <summary>
        /// セダイカンリのImportEPC
        /// </summary>
        private const string Z010_SEDAI_KANRI = "Z010_SedaiKanri.svc/";

        /// <summary>
        /// Z010_SedaiKanriのメソッド「GetSedaiKanriList」
        /// </summary>
        public const string Z010_SEDAI_KANRI_GET_SEDAI_LIST =
            Z010_SEDAI_KANRI + "GetSedaiKanriList";
        /// <summary>
        /// シテン見積セダイのImportEPC
        /// </summary>
        private const string Z010_SHITEN_MITSUMORI_SEDAI = "Z010_ShitenMitsumoriSedai.svc/";

        /// <summary>
        /// Z010_ShitenMitsumoriSedaiのメソッド「GetShitenMitsumorikiSedaiKanri」
        /// </summary>
        public const string Z010_SHITEN_MITSUMORI_SEDAI_GET_SHITEN_MITSUMORI_SEDAI =
            Z010_SHITEN_MITSUMORI_SEDAI + "GetShitenMitsumorikiSedaiKanri";

        /// <summary>
        /// セダイのImportEPC
        /// </summary>
        private const string Z010_SEDAI = "Z010_Sedai.svc/";
        /// <summary>
        /// Z010_Sedaiのメソッド「GetSedaiList」
        /// </summary>
        public const string Z010_SEDAI_GET_SEDAI_LIST =
            Z010_SEDAI + "GetSedaiList";

        /// <summary>
        /// 内訳選択追加のImportEPC
        /// </summary>
        private const string Z020_UHIWAKE_SELECT = "Z020_UchiwakeTree.svc/";

        /// <summary>
        /// Z020_UchiwakeTreeのメソッド「GetUchiwakeTree」
        /// </summary>
        public const string Z020_GET_UCHIWAKE_TREE = Z020_UHIWAKE_SELECT + "GetUchiwakeTree";



    }
}
