/*
 * Lets the breakdown/detail search screen read the record under a grid row, move the selection to
 * a record, and ask the estimate panel to redisplay. GetRecord and SetActiveRecord map between
 * grid rows and records through DataControl, and DataKbn chooses breakdown or detail data. The
 * refresh overloads ignore the lists they receive and reload the whole estimate.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using GrapeCity.Windows.SpreadGrid;
using K_ESCOMPASS_CLIENT.Model;
using K_ESCOMPASS_CLIENT.Resource;
using K_ESCOMPASS_COMMON_LIB.DataObject.DObject;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using K_ESCOMPASS_COMMON_LIB.DataObject.ViewModel;

namespace K_ESCOMPASS_CLIENT.View
{
    /// <summary>
    /// 見積パネル: 内訳明細検索画面（E015_010）から呼ばれる、行レコード・表示区分・再表示の操作
    /// </summary>
    public partial class E010_MitsumoriPanel
    {
        /// <summary>
        /// 見積画面の表示区分
        /// </summary>
        public CommonEnums.GamenHyoujiKbn NowDispKbn { get; set; }

        /// <summary>
        /// Excel出力中フラグ（出力中は検索画面のメッセージを積まない）
        /// </summary>
        public bool OutputExcelFlg { get; set; }

        /// <summary>
        /// Excel出力中かどうかを返す
        /// </summary>
        public bool GetOutputExcelFlg()
        {
            return this.OutputExcelFlg;
        }

        /// <summary>
        /// 成形したデータを最新化する。
        /// 見積データは読込時（RefreshMitsumori）に表示用に整えられているので、ここで作り直すものはない
        /// </summary>
        /// <returns>最新化できたらtrue</returns>
        public Task<bool?> getSeikeiData()
        {
            // The result is never null despite the nullable type; it is false only while
            // DataControl is unset.
            return Task.FromResult<bool?>(this.DataControl != null);
        }

        /// <summary>
        /// 情報表示用のメッセージをステータスバーに表示する
        /// </summary>
        /// <param name="messages">表示するメッセージ</param>
        public void RefreshStatusMessage(IEnumerable<string> messages)
        {
            // Messages are joined with single spaces; for example, "A" and "B" are shown as "A B".
            this.Win.SetStatusPath(string.Join(" ", messages));
        }

        /// <summary>
        /// 指定位置の行のレコードを返す
        /// </summary>
        /// <param name="position">セル位置</param>
        /// <returns>内訳=DObjUchiwakeRec,明細=DObjMeisaiRec,が返る メインデータが無い場合、null</returns>
        public object GetRecord(CellPosition position)
        {
            int idx = position.Row;

            // Null is returned for any DataKbn other than UCHIWAKE or MEISAI, and for a row that
            // has no main view row.
            switch (DataKbn)
            {
                case E010_MitsumoriCommon.DATA_KBN.UCHIWAKE:
                    VmUchiwakeView uV = DataControl.GetUchiwakeViewMainRow(idx);
                    // The view row is only a lookup key; the record returned comes from
                    // DataControl through the row's UchiwakeKihon.
                    return uV != null ? DataControl.GetUchiwakeRec(uV.UchiwakeKihon) : null;

                case E010_MitsumoriCommon.DATA_KBN.MEISAI:
                    VmMeisaiView mV = DataControl.GetMeisaiViewMainRow(idx);
                    return mV != null ? DataControl.GetMeisaiRec(mV.MeisaiKihon) : null;
            }

            return null;
        }

        /// <summary>
        /// レコードの行を選択行にする
        /// </summary>
        /// <param name="record">内訳=DObjUchiwakeRec,明細=DObjMeisaiRec</param>
        public void SetActiveRecord(object record)
        {
            long? no = null;
            if (record is DObjUchiwakeRec uRec && uRec.UchiwakeInf != null)
            {
                // The confirmed number is preferred, and the temporary number is used only when it
                // is null; details follow the same rule below.
                no = uRec.UchiwakeInf.UCHIWAKE_NO ?? uRec.UchiwakeInf.KARI_UCHIWAKE_NO;
            }
            else if (record is DObjMeisaiRec mRec && mRec.MeisaiInf != null)
            {
                no = mRec.MeisaiInf.MEISAI_NO ?? mRec.MeisaiInf.KARI_MEISAI_NO;
            }

            // A record of another type, or one without a number, leaves no as null and the
            // selection stays put; a number that GetRowIdx cannot find has the same effect.
            int? rowIdx = (no == null) ? null : DataControl.GetRowIdx(no);
            if (rowIdx.HasValue)
            {
                // Keeps the current column, or uses column 0 when none is active.
                this.spread.SetActiveCell(rowIdx.Value, Math.Max(this.spread.ActiveColumnIndex, 0), true);
            }
        }

        /// <summary>
        /// 置換した明細を反映して見積を再表示する
        /// </summary>
        /// <param name="meisaiList">置換された明細</param>
        /// <returns>操作の成功可否</returns>
        public async Task<bool> RefreshMitsumori(IEnumerable<UdtMeisaiSearchRet> meisaiList)
        {
            return await this.RefreshMitsumori();
        }

        /// <summary>
        /// 置換した内訳・明細を反映して見積を再表示する（OP5）
        /// </summary>
        /// <param name="meisaiList">置換された明細（内訳の置換ではnull）</param>
        /// <param name="isMassSearchDLG">一括検索画面からの呼出し</param>
        /// <returns>操作の成功可否</returns>
        public async Task<bool> RefreshMitsumori_OP5(IEnumerable<UdtMeisaiSearchRet> meisaiList = null, bool isMassSearchDLG = false)
        {
            // Both arguments are ignored, and the reload always requests the auto blank row,
            // unlike the RowPaste overload, which passes the caller's flag.
            return await this.RefreshMitsumori_OP5(true);
        }
    }
}
