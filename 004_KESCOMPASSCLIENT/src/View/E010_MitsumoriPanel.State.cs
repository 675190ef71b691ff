/*
 * Declares the panel's state: result enums for the move and unit-price lock checks, a private
 * header-layout enum, settable mode flags for part update and insert, and a private record of one
 * row's rounding settings before fraction adjustment. Enum members have no explicit values, so
 * each enum starts at 0, and a default value of these types reads as its first member, such as OK.
 */
namespace K_ESCOMPASS_CLIENT.View
{
    /// <summary>
    /// 見積パネル: 部材更新・挿入モードの状態、内訳移動・単価ロックの判定結果、ヘッダーのパターンと端数の元値
    /// </summary>
    public partial class E010_MitsumoriPanel
    {
        /// <summary>内訳・明細の移動可否</summary>
        public enum CAN_MOVE_UCHIWAKE_MEISAI
        {
            /// <summary>移動できる</summary>
            OK,
            /// <summary>移動先を選択して移動できる</summary>
            OK_SELECT,
            /// <summary>判定できない（取得失敗）</summary>
            NG,
            /// <summary>移動先が選択されていない</summary>
            NOT_SELECT,
            /// <summary>関係切りのため移動できない</summary>
            KANKEIGIRI,
            /// <summary>削除済みのため移動できない</summary>
            DELETED,
        }

        /// <summary>ヘッダーの表示パターン（元・提の1段目／2段目、業者別の1段目／2段目）</summary>
        private enum PATTERN
        {
            /// <summary>
            /// GRP_1 is 0, so an unset PATTERN field means the first-row moto/tei header layout.
            /// </summary>
            GRP_1,
            GRP_2,
            GYO_1,
            GYO_2,
        }

        /// <summary>単価ロックの判定結果</summary>
        public enum TANKA_LOCK_RESULT
        {
            /// <summary>ロックなし</summary>
            OK,
            /// <summary>単位によるロック</summary>
            TANI,
            /// <summary>子明細によるロック</summary>
            CHILD,
        }

        /// <summary>部材更新1～5の選択状態（見積画面のリボンと同じ）</summary>
        public bool IsBuzaiUpdate1 { get; set; }
        /// <summary>
        /// These flags are plain auto-properties, so setting one never clears the others or changes
        /// IsBuzaiUpdateMode, and the code that sets them must keep them consistent.
        /// </summary>
        public bool IsBuzaiUpdate2 { get; set; }
        public bool IsBuzaiUpdate3 { get; set; }
        public bool IsBuzaiUpdate4 { get; set; }
        public bool IsBuzaiUpdate5 { get; set; }

        /// <summary>部材更新モード（0～4）</summary>
        public int IsBuzaiUpdateMode { get; set; }

        /// <summary>部材挿入モード（1: 挿入）</summary>
        public int IsBuzaiInsertMode { get; set; }

        /// <summary>端数調整前の元値（内訳または明細1行分）</summary>
        private class ORIJINAL_HASU_DATA
        {
            /// <summary>内訳No（明細のときは null）</summary>
            public long? UchiwakeNo { get; set; }
            /// <summary>明細No（内訳のときは null）</summary>
            public long? MeisaiNo { get; set; }
            /// <summary>数量丸め区分</summary>
            public int? SuMarume { get; set; }
            /// <summary>数量丸め小数桁区分</summary>
            public int? SuShosuKeta { get; set; }
            /// <summary>単価端数調整コード</summary>
            public string TnHasuChoseiCD { get; set; }
            /// <summary>階層ありの行か</summary>
            public bool kaiAriFlg { get; set; }
        }
    }
}
