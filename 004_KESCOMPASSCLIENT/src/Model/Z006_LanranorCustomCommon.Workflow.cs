using System.Collections.Generic;
using K_ESCOMPASS_CLIENT.Resource;
using K_ESCOMPASS_COMMON_LIB.DataObject.DObject;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;

namespace K_ESCOMPASS_CLIENT.Model
{
    /// <summary>
    /// LANRANOR 向けカスタマイズの共通定義 (ワークフロー)
    /// The workflow status of a buken is kept as text in its SOKATSU_SONOTA_YOBI_MIDASHI_1; the
    /// screens look the text up by the status code's name (C000 ... C030).
    /// </summary>
    public partial class Z006_LanranorCustomCommon
    {
        /// <summary>
        /// ワークフローステータスのコード
        /// C000 not yet applied (an imported buken without status gets it), C010 applied and
        /// waiting, C020 approved by the outside body, C030 approved by the company (当社決裁済).
        /// </summary>
        public enum WF_STATUS_ENUM_OPCD_6
        {
            C000,
            C010,
            C020,
            C030,
        }

        /// <summary>
        /// ワークフローステータスのコード名と、部件に保存する文字列
        /// </summary>
        public static readonly Dictionary<string, string> WF_STATUS_DIC_OPCD_6 = new Dictionary<string, string>
        {
            { WF_STATUS_ENUM_OPCD_6.C000.ToString(), "未申請" },
            { WF_STATUS_ENUM_OPCD_6.C010.ToString(), "申請中" },
            { WF_STATUS_ENUM_OPCD_6.C020.ToString(), "承認済" },
            { WF_STATUS_ENUM_OPCD_6.C030.ToString(), "当社決裁済" },
        };

        /// <summary>
        /// 従業員一覧 (作成者の選択に使う; 読み込まれるまで空)
        /// </summary>
        public static List<DObjBizJugyoinData> JugyoinList { get; set; } = new List<DObjBizJugyoinData>();

        /// <summary>
        /// 印刷設定マスタ (稟議書の帳票を選ぶ; 読み込まれるまで空)
        /// </summary>
        public static List<UdtMstPrintSetei> MstPrintSetei { get; set; } = new List<UdtMstPrintSetei>();

        /// <summary>
        /// 従業員一覧のファイル名
        /// </summary>
        public static string AFS_LIST_FILE_NAME_J => Message.ResourceManager.GetString(nameof(AFS_LIST_FILE_NAME_J));

        /// <summary>
        /// 決裁中・申請中の部件でマスタメニューを開けないときのメッセージ
        /// </summary>
        public static string WF_READONLY_MSG_MENU_OPCD6 => Message.ResourceManager.GetString(nameof(WF_READONLY_MSG_MENU_OPCD6));

        /// <summary>
        /// 一覧ファイルが読めないときのメッセージ ({0}: ファイル名)
        /// </summary>
        public static string LANRANOR_LIST_MISS_MSG => Message.ResourceManager.GetString(nameof(LANRANOR_LIST_MISS_MSG));

        /// <summary>
        /// 作成者の確認メッセージ ({0}: 氏名)
        /// </summary>
        public static string AFS_SAKUSEISHA_KAKUNIN_MSG_OPCD6 => Message.ResourceManager.GetString(nameof(AFS_SAKUSEISHA_KAKUNIN_MSG_OPCD6));

        /// <summary>
        /// 決裁できるワークフローステータスでない時のメッセージ ({0}: 必要なステータス)
        /// </summary>
        public static string WF_STATUS_CHECK_MSG_OPCD6 => Message.ResourceManager.GetString(nameof(WF_STATUS_CHECK_MSG_OPCD6));

        /// <summary>決裁の確認</summary>
        public static string KESSAI_KAKUNIN_MSG_OPCD6 => Message.ResourceManager.GetString(nameof(KESSAI_KAKUNIN_MSG_OPCD6));

        /// <summary>決裁の完了</summary>
        public static string KESSAI_SUCCESS_MSG_OPCD6 => Message.ResourceManager.GetString(nameof(KESSAI_SUCCESS_MSG_OPCD6));

        /// <summary>申請中の案件・物件は削除できない</summary>
        public static string WF_NOTDEL_MSG_PJBK_OPCD6 => Message.ResourceManager.GetString(nameof(WF_NOTDEL_MSG_PJBK_OPCD6));

        /// <summary>承認状況を取得する申請中の物件がない</summary>
        public static string WF_GETST_NNTOKW_MSG_OPCD6 => Message.ResourceManager.GetString(nameof(WF_GETST_NNTOKW_MSG_OPCD6));

        /// <summary>承認状況の取得の確認</summary>
        public static string WF_GETST_KAKUNIN_MSG_OPCD6 => Message.ResourceManager.GetString(nameof(WF_GETST_KAKUNIN_MSG_OPCD6));

        /// <summary>承認状況の取得の完了</summary>
        public static string WF_GETST_SUCCESS_MSG_OPCD6 => Message.ResourceManager.GetString(nameof(WF_GETST_SUCCESS_MSG_OPCD6));

        /// <summary>取り込む鏡に見積書Noがない</summary>
        public static string LANRANOR_MITNO_NOTHING_MSG_OPCD6 => Message.ResourceManager.GetString(nameof(LANRANOR_MITNO_NOTHING_MSG_OPCD6));

        /// <summary>取り込むファイルが L ドライブにない</summary>
        public static string DRIVE_L_NOTHING_MSG_OPCD6 => Message.ResourceManager.GetString(nameof(DRIVE_L_NOTHING_MSG_OPCD6));

        /// <summary>取り込むファイルが M ドライブにない</summary>
        public static string DRIVE_M_NOTHING_MSG_OPCD6 => Message.ResourceManager.GetString(nameof(DRIVE_M_NOTHING_MSG_OPCD6));

        /// <summary>
        /// 作成者検索画面の文言
        /// </summary>
        public static string C031_030_KENSAKUMOJIRETSU_OPCD6 => Display.ResourceManager.GetString(nameof(C031_030_KENSAKUMOJIRETSU_OPCD6));
        public static string C031_030_KETTEI_OPCD6 => Display.ResourceManager.GetString(nameof(C031_030_KETTEI_OPCD6));
        public static string C031_030_SHAIN_NO_OPCD6 => Display.ResourceManager.GetString(nameof(C031_030_SHAIN_NO_OPCD6));
        public static string C031_030_NAME_OPCD6 => Display.ResourceManager.GetString(nameof(C031_030_NAME_OPCD6));
        public static string C031_030_WFID_OPCD6 => Display.ResourceManager.GetString(nameof(C031_030_WFID_OPCD6));
        public static string C031_030_SHOZOKU_CD_OPCD6 => Display.ResourceManager.GetString(nameof(C031_030_SHOZOKU_CD_OPCD6));
        public static string C031_030_SHOZOKU_NM_OPCD6 => Display.ResourceManager.GetString(nameof(C031_030_SHOZOKU_NM_OPCD6));
    }
}
