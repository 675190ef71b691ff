/*
 * Carries out row edits for estimate entry and turns detail data into lists. It keeps a flag that
 * marks when data is being changed, and it deletes the selected rows from the spread in a way that
 * depends on the panel's data kind. It also records where an inserted row should take automatic
 * values. Cut detail records are each given their parent within the cut set and then handed to the
 * panel to move. It also converts XML detail data into an ordered child list and recalculates all
 * detail values. Every method finishes its work before returning, except the move, which returns
 * the panel's own task.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using GC_CLIENT_CUSTOM;
using K_ESCOMPASS_COMMON_LIB.DataObject.DObject;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using SYMETEC_COMMON_LIB.Utility;

namespace K_ESCOMPASS_CLIENT.Model
{
    /// <summary>
    /// 見積入力で利用するデータ格納クラス（行の編集・明細データ変換）
    /// </summary>
    public partial class E010_MitsumoriDataControl
    {
        #region 変更中フラグ

        /// <summary>
        /// 行の削除などでデータを変更している最中か
        /// </summary>
        public bool ModifyFlg { get; private set; }

        /// <summary>
        /// 変更中フラグを立てる
        /// </summary>
        public void SetModifyFlg()
        {
            this.ModifyFlg = true;
        }

        /// <summary>
        /// 変更中フラグを下ろす
        /// </summary>
        public void ClearModifyFlg()
        {
            this.ModifyFlg = false;
        }

        #endregion

        #region 行削除・行挿入

        /// <summary>
        /// 選択行を削除する
        /// </summary>
        /// <param name="kSpread">スプレッド</param>
        /// <param name="mode">削除モード</param>
        public Task DeleteRowAsync(KSpreadGrid kSpread, E010_MitsumoriCommon.ROW_DELETE_MODE mode)
        {
            // Only the UCHIWAKE data kind uses the delete mode; every other kind deletes the
            // selected detail rows without it.
            if (Panel.DataKbn == E010_MitsumoriCommon.DATA_KBN.UCHIWAKE)
            {
                DelRowOnSpread(mode, GetUMainViewByRowSelected(kSpread, false).ToList());
            }
            else
            {
                DelRowOnSpread(GetMMainViewByRowSelected(kSpread, false).ToList());
            }
            // The deletion has already happened by this point, so a finished task is returned only
            // to let callers await it.
            return Task.FromResult(true);
        }

        /// <summary>
        /// 明細一覧（見積書）の選択行を確認なしに削除する: パネルの deleteTibanRow が削除行を "D" にして削除リストに入れる
        /// </summary>
        /// <param name="kSpread">スプレッド（明細一覧表示中は使わない）</param>
        public Task DeleteRowMeisaiAll(KSpreadGrid kSpread)
        {
            Panel.deleteTibanRow();
            return Task.FromResult(true);
        }

        /// <summary>
        /// 自動入力値を入れる行の位置
        /// </summary>
        public int AutoInputRowIdx { get; private set; }

        /// <summary>
        /// 自動入力値を入れるかどうか
        /// </summary>
        public bool IsAutoInputValue { get; private set; }

        /// <summary>
        /// 挿入する行に自動入力値を入れるかどうかをセットする
        /// </summary>
        /// <param name="rowIdx">挿入位置</param>
        /// <param name="isAutoInput">自動入力値を入れるか</param>
        public void SetAutoInputValue(int rowIdx, bool isAutoInput)
        {
            // Both values are stored together so that whoever reads them sees the position and the
            // on/off choice from the same call.
            this.AutoInputRowIdx = rowIdx;
            this.IsAutoInputValue = isAutoInput;
        }

        /// <summary>
        /// 切り取った明細を表示中の明細の挿入位置へ移す（見積コピー移動 MitsumoriCopyMove: 書き込んで現在ノードを更新する）
        /// </summary>
        /// <param name="rowIdx">挿入位置</param>
        /// <param name="recList">切り取った明細（選択行と配下の明細）</param>
        public Task InsertMeisaiRow(int rowIdx, IEnumerable<DObjMeisaiRec> recList)
        {
            // 各明細に切り取った明細の中の親明細を持たせる（中に無い時はnull）。MitsumoriCopyMove は null を持つ明細（選択行）を移動明細として送る
            foreach (var rec in recList)
            {
                // The parent is looked up only inside the cut set, matching both MEISAI_NO and
                // KARI_MEISAI_NO. DefaultIfEmpty(null) makes the array hold one null instead of
                // being empty. Example: cutting row A with children B and C gives A the array
                // [null], which marks A as the row being moved, and gives both B and C the array
                // [A].
                rec.CopyMoveSrcRecords = recList.Where(A => A.MeisaiInf.MEISAI_NO == rec.MeisaiInf.OYA_MEISAI_NO
                    && A.MeisaiInf.KARI_MEISAI_NO == rec.MeisaiInf.OYA_KARI_MEISAI_NO).DefaultIfEmpty(null).ToArray();
            }
            return Panel.MitsumoriCopyMove(recList, rowIdx);
        }

        #endregion

        #region 明細データ

        /// <summary>
        /// 明細Webサービスの明細データ（XML）を親明細の子の明細基本情報リストに変換する（表示番号順）
        /// </summary>
        /// <param name="ioMeisaiData">明細データ</param>
        /// <param name="oyaMeisai">親明細（根の場合null）</param>
        public IEnumerable<UdtIOMeisaiInf> ConvMeisaiData(string ioMeisaiData, UdtIOMeisaiInf oyaMeisai)
        {
            var udtInfList = CommonUtility.DeserializeXmlNotNull<UdtIOMeisaiInf[]>(ioMeisaiData);
            // Passing int.MinValue and int.MaxValue as the display-number bounds means no child is
            // filtered out, so every child of oyaMeisai is returned in display-number order.
            return getMeisaiInfListByDispNo(oyaMeisai, int.MinValue, int.MaxValue, udtInfList);
        }

        /// <summary>
        /// 見積入力で使うコード類
        /// </summary>
        public MitsumoriCodeList CodeList
        {
            // A new wrapper is built on every read and holds whatever ColPatternDetailList refers
            // to at that moment.
            get { return new MitsumoriCodeList { ColumnPatternDetailList = this.ColPatternDetailList }; }
        }

        /// <summary>
        /// 見積入力で使うコード類（列見出パターンディテール）
        /// </summary>
        public class MitsumoriCodeList
        {
            /// <summary>
            /// 列見出パターンディテール
            /// </summary>
            public IEnumerable<UdtIOColumnPatternDetail> ColumnPatternDetailList { get; set; }
        }

        /// <summary>
        /// 画面に描画された明細の情報を保存用データに反映する（明細の値を再計算）
        /// </summary>
        /// <returns>反映できたか</returns>
        public bool UpdateMeisaiItemData()
        {
            // This recalculates every detail, and the method returns true whatever the result.
            MitsumoriCalc.TateKeisanAllMeisai();
            return true;
        }

        #endregion
    }
}
