/*
 * Holds the shared state, message texts and constants for submitting a workflow application from
 * the estimate, plus a lookup from hidden-field names to employee data. BukenList is one static
 * list shared by every caller; it starts empty until code assigns or fills it. Each message
 * property reads the Message resource on every access, keyed by its own name through nameof, so
 * renaming a property changes the key it looks up. GetString returns null when no resource has
 * that key. WF_STATUS_OPCD_6.JimushoKakuninMachi holds the enum member's name as text. Both
 * workflow methods return tasks that are already complete and do no work.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using K_ESCOMPASS_CLIENT.Resource;
using K_ESCOMPASS_COMMON_LIB.DataObject.DObject;
using K_ESCOMPASS_COMMON_LIB.DataObject.ViewModel;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;

namespace K_ESCOMPASS_CLIENT.Model
{
    /// <summary>
    /// LANRANOR 向けカスタマイズの共通定義 (鏡からのワークフロー申請)
    /// </summary>
    public partial class Z006_LanranorCustomCommon
    {
        /// <summary>
        /// 物件一覧 (鏡の部門・物件名を合わせる; 読み込まれるまで空)
        /// </summary>
        public static List<DObjBizBukenData> BukenList { get; set; } = new List<DObjBizBukenData>();

        /// <summary>申請できない確度のときのメッセージ</summary>
        public static string KAKUDO_WF_OUTPUT_ERROR_MESSEAGE => Message.ResourceManager.GetString(nameof(KAKUDO_WF_OUTPUT_ERROR_MESSEAGE));

        /// <summary>申請の必須項目が足りないときのメッセージ</summary>
        public static string WF_SHINSEI_HISSU_CHK_MSG_OPCD6 => Message.ResourceManager.GetString(nameof(WF_SHINSEI_HISSU_CHK_MSG_OPCD6));

        /// <summary>申請の確認メッセージ</summary>
        public static string WF_SHINSEI_CHK_MSG_OPCD6 => Message.ResourceManager.GetString(nameof(WF_SHINSEI_CHK_MSG_OPCD6));

        /// <summary>社員要望申請か通常申請かの確認メッセージ</summary>
        public static string WF_SHAINSHA_CHK_MSG_OPCD6 => Message.ResourceManager.GetString(nameof(WF_SHAINSHA_CHK_MSG_OPCD6));

        /// <summary>申請できたときのメッセージ ({0}: 申請番号)</summary>
        public static string WF_SHONIN_OK_MSG_OPCD6 => Message.ResourceManager.GetString(nameof(WF_SHONIN_OK_MSG_OPCD6));

        /// <summary>計画区分の省略値 (未設定として扱う)</summary>
        public const string LANRANOR_SHORYAKUCHI_KEIKAKUKBN_CD_OPCD6 = "0";

        /// <summary>工事種別の省略値 (未設定として扱う)</summary>
        public const string LANRANOR_SHORYAKUCHI_KOJISHUBETSU_CD_OPCD6 = "0";

        /// <summary>
        /// ワークフローに渡す鏡金額の合計区分
        /// </summary>
        public static class LANRANOR_KINGAKU_OPCD6
        {
            /// <summary>税抜の合計</summary>
            public const decimal Nuki1 = 1;
        }

        /// <summary>
        /// 一覧ファイルの隠し項目名
        /// </summary>
        public enum LANRANOR_HIDDENFIELD_NAME_OPCD_6
        {
            /// <summary>従業員の氏名</summary>
            LANRANOR_JUGYOIN_NAME_6909,
        }

        /// <summary>
        /// 部件に保存するワークフローステータス (WF_STATUS_DIC_OPCD_6 のキー)
        /// </summary>
        public static class WF_STATUS_OPCD_6
        {
            /// <summary>事務所確認待ち (申請中)</summary>
            public static readonly string JimushoKakuninMachi = WF_STATUS_ENUM_OPCD_6.C010.ToString();
        }

        /// <summary>
        /// 見積原価書・見積書をワークフローに申請する。
        /// このプログラムにはワークフローサーバへの接続先がないため、申請できない (null) を返す。
        /// </summary>
        /// <param name="exportInfo">出力した帳票の情報</param>
        /// <returns>申請番号 (申請できなければ null)</returns>
        public Task<string> WF_entryDocument_OPCD6(VmExportInfo exportInfo)
        {
            // Task.FromResult returns a task that is already complete, so an awaiting caller
            // resumes at once with null, which the doc comment defines as not applied; exportInfo
            // is never read.
            return Task.FromResult<string>(null);
        }

        /// <summary>
        /// 稟議書確認願の Excel を作成する。
        /// 稟議書の帳票テンプレートがこのプログラムにないため、作成するファイルはない。
        /// </summary>
        /// <param name="ioProjectBukenInf">物件情報</param>
        /// <param name="mstKagami">鏡</param>
        /// <param name="printSeteiList">稟議書の印刷設定</param>
        /// <param name="sakuseisha">作成者</param>
        public Task Excel作成稟議書確認願(UdtIOProjectBukenInf ioProjectBukenInf, UdtMstKagami mstKagami, IEnumerable<UdtMstPrintSetei> printSeteiList, DObjBizJugyoinData sakuseisha)
        {
            // Task.CompletedTask is already finished, so awaiting this returns at once; none of
            // the four arguments is read and no file is written.
            return Task.CompletedTask;
        }
    }

    /// <summary>
    /// 一覧ファイルの隠し項目を従業員データから引く
    /// </summary>
    public static class LanranorHiddenFieldExtension
    {
        /// <summary>
        /// 隠し項目の値を返す
        /// </summary>
        /// <param name="jugyoin">従業員データ</param>
        /// <param name="field">隠し項目名</param>
        /// <returns>項目の値 (なければ null)</returns>
        public static string Find(this DObjBizJugyoinData jugyoin, Z006_LanranorCustomCommon.LANRANOR_HIDDENFIELD_NAME_OPCD_6 field)
        {
            // Only one enum member has a mapping; every other value goes to default, including an
            // int cast into the enum that names no member.
            switch (field)
            {
                case Z006_LanranorCustomCommon.LANRANOR_HIDDENFIELD_NAME_OPCD_6.LANRANOR_JUGYOIN_NAME_6909:
                    // Returns J_SHIMEI as stored, null included. An extension method can be called
                    // on a null receiver, so a null jugyoin throws NullReferenceException here
                    // rather than at the call.
                    return jugyoin.J_SHIMEI;
                default:
                    // null tells the caller there is no value for this field. An enum member added
                    // later without its own case also lands here.
                    return null;
            }
        }
    }
}
