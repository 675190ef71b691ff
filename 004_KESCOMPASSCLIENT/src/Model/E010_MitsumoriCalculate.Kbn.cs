/*
 * Defines code enums for general-name categories and for breakdown and detail attribute codes, a
 * few shared state values, and helpers that clear amounts, read a decimal's scale and switch a
 * detail's amount-breakdown kind to direct entry. The clearKingaku overloads walk the detail rows
 * of one breakdown or one detail and null its unit price and amount. When asked, they first
 * register each change in the exclusion list so that the change handling skips linked calculation
 * for it. UpdateKinKbnDirectMeisaiMain changes the given row and then every matching row in
 * MeisaiCalc.MeisaiDetailList.
 */
using System.Collections.Generic;
using K_ESCOMPASS_CLIENT_LIB.Constant;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;

namespace K_ESCOMPASS_CLIENT.Model
{
    /// <summary>
    /// 見積計算（汎用名称の区分・属性コード、金額のクリア、連動の切替）
    /// </summary>
    public partial class E010_MitsumoriCalculate
    {
        #region 区分

        /// <summary>
        /// 汎用名称のカテゴリ表示区分（明細の属性・種別・計区分の名称）
        /// </summary>
        private enum HANYO_KUBUN : int
        {
            /// <summary>明細属性区分</summary>
            MEISAI_KBN = CategoryConstant.MEISAI_ZOKUSEI_KBN,
            /// <summary>明細種別区分</summary>
            MEISAI_SHUBETSU_KBN = CategoryConstant.MEISAI_SHUBETSU_KBN,
            /// <summary>計区分</summary>
            MEISAI_KEI_KBN = CategoryConstant.KEI_KBN,
        }

        /// <summary>
        /// 階層金額を集計する内訳の属性区分
        /// </summary>
        private enum KISOU_ZOKUSEI_KBN : int
        {
            /// <summary>入力（通常の内訳）</summary>
            Nyuuryoku = CategoryConstant.UCHIWAKE_ZOKUSEI_KBN_0,
        }

        /// <summary>
        /// 明細属性区分のコード
        /// </summary>
        private enum MEISAI_KBN_CD : int
        {
            /// <summary>計</summary>
            KEI = CategoryConstant.MEISAI_ZOKUSEI_KBN_3,
            /// <summary>現金</summary>
            GENKIN = 70,
            /// <summary>外注</summary>
            GAICYU = 71,
            /// <summary>作業</summary>
            SAGYO = 72,
        }

        /// <summary>
        /// 内訳属性区分
        /// </summary>
        public enum UCHIWAKE_ZOKUSEI_KBN : int
        {
            /// <summary>参照（参照身内訳）</summary>
            SANSHOU = 83,
        }

        #endregion

        #region 状態

        /// <summary>物件設定（データ制御が持つもの）</summary>
        private UdtIOBukenSetei BukenSetei
        {
            // Read through Panel.DataControl on every access, so Panel and its DataControl must be
            // set before this is used.
            get { return this.Panel.DataControl.BukenSetei; }
        }

        /// <summary>クリアのみの再描画中か（明細備考の行を再描画するか）</summary>
        public bool IsClearOnly { get; set; }

        /// <summary>金額内訳区分を他の明細へ連動させるか（保存値を戻す間だけ false）</summary>
        public bool IsLinkKingakuKbn { get; set; } = true;

        /// <summary>兼ね区分の金額内訳区分を変更した内訳</summary>
        public List<UdtIOUchiwakeInf> UchiwakeKinKbnChangedList { get; set; } = new List<UdtIOUchiwakeInf>();

        #endregion

        #region 処理

        /// <summary>
        /// 見積計算用の値変更イベントを再開します。
        /// </summary>
        public void ResetEvent()
        {
            // Only clears the flag; nothing in this method replays changes made while it was set.
            this.SuspendChangeValueEvent = false;
        }

        /// <summary>
        /// 内訳の金額（単価・金額）をクリアします。
        /// isIgnore が true の時は、クリアによる値変更で連動計算をしません。
        /// </summary>
        private void clearKingaku(UdtIOUchiwakeInf udtInf, bool isIgnore)
        {
            foreach (UdtIOUchiwakeDetail udtDetail in getUchiwakeDetailList(udtInf.UCHIWAKE_NO, udtInf.KARI_UCHIWAKE_NO))
            {
                // 無視の登録は値が変わる（変更が通知される）時だけ: 既に null なら登録が残り、次の入力が無視される
                if (udtDetail.UCHIWAKE_TN != null)
                {
                    // The entry must be added before the assignment, because the assignment is
                    // what sends the change notification that looks it up.
                    if (isIgnore) { AddIgnoreList(nameof(udtDetail.UCHIWAKE_TN), udtDetail); }
                    udtDetail.UCHIWAKE_TN = null;
                }
                if (udtDetail.UCHIWAKE_KG != null)
                {
                    if (isIgnore) { AddIgnoreList(nameof(udtDetail.UCHIWAKE_KG), udtDetail); }
                    udtDetail.UCHIWAKE_KG = null;
                }
            }
        }

        /// <summary>
        /// 明細の金額（単価・金額）をクリアします。
        /// isIgnore が true の時は、クリアによる値変更で連動計算をしません。
        /// </summary>
        private void clearKingaku(UdtIOMeisaiInf udtInf, bool isIgnore)
        {
            // Same order as the breakdown overload: for each detail row, register if asked and
            // then null MEISAI_TN, then do the same for MEISAI_KG.
            foreach (UdtIOMeisaiDetail udtDetail in getMeisaiDetailList(udtInf.MEISAI_NO, udtInf.KARI_MEISAI_NO))
            {
                // 無視の登録は値が変わる（変更が通知される）時だけ: 既に null なら登録が残り、次の入力が無視される
                if (udtDetail.MEISAI_TN != null)
                {
                    if (isIgnore) { AddIgnoreList(nameof(udtDetail.MEISAI_TN), udtDetail); }
                    udtDetail.MEISAI_TN = null;
                }
                if (udtDetail.MEISAI_KG != null)
                {
                    if (isIgnore) { AddIgnoreList(nameof(udtDetail.MEISAI_KG), udtDetail); }
                    udtDetail.MEISAI_KG = null;
                }
            }
        }

        /// <summary>
        /// 単価の小数桁数（値が無い時は null）
        /// </summary>
        private static int? getShosuKeta(decimal? value)
        {
            if (!value.HasValue) return null;
            // decimal.GetBits returns four ints, and bits 16 to 23 of the last one hold the scale.
            // Example: 12.340m is stored as 12340 with scale 3, so the result is 3, and the
            // trailing zero counts.
            return (decimal.GetBits(value.Value)[3] >> 16) & 0xFF;
        }

        /// <summary>
        /// 明細の金額内訳区分手動更新（UpdateKinKbnDirectUchiwakeMain の明細版）
        /// </summary>
        public void UpdateKinKbnDirectMeisaiMain(UdtIOMeisaiDetail udtDetail)
        {
            // 金額直接、または値引きの明細はそのまま
            if (udtDetail.MEISAI_KIN_UCHI_KBN == 0 ||
                udtDetail.MEISAI_KIN_UCHI_KBN == 6)
            {
                // Returning here also leaves the other rows in the list untouched.
                return;
            }

            // The given row becomes kind 0 and loses its unit-price formula before the list is
            // scanned.
            udtDetail.MEISAI_KIN_UCHI_KBN = 0;
            udtDetail.MEISAI_TN_KEISANSHIKI = null;

            // Every row in MeisaiCalc.MeisaiDetailList with the same MEISAI_NO and KARI_MEISAI_NO
            // and with kind 3, 7 or 10 through 14 is also reset, and rows of other kinds keep
            // theirs. Example: rows of kinds 3, 6 and 12 for the same detail end as 0, 6 and 0.
            foreach (UdtIOMeisaiDetail detail in MeisaiCalc.MeisaiDetailList)
            {
                if (detail.MEISAI_NO == udtDetail.MEISAI_NO &&
                    detail.KARI_MEISAI_NO == udtDetail.KARI_MEISAI_NO &&
                    (detail.MEISAI_KIN_UCHI_KBN == 3 ||
                    detail.MEISAI_KIN_UCHI_KBN == 7 ||
                    detail.MEISAI_KIN_UCHI_KBN == 10 ||
                    detail.MEISAI_KIN_UCHI_KBN == 11 ||
                    detail.MEISAI_KIN_UCHI_KBN == 12 ||
                    detail.MEISAI_KIN_UCHI_KBN == 13 ||
                    detail.MEISAI_KIN_UCHI_KBN == 14))
                {
                    detail.MEISAI_KIN_UCHI_KBN = 0;
                    detail.MEISAI_TN_KEISANSHIKI = null;
                }
            }
        }

        #endregion
    }
}
