/*
 * Colours rows and cells of the estimate grid (Panel.ShitaSpread), each method taking one row
 * index. SetSaiyasuneColor finds the lowest positive SATEI_TN among the contractors on a row and
 * paints that contractor's four assessment columns with the lowest-price colour. The other
 * contractors' columns on that row go back to the non-editable grey or to no background. The
 * remaining methods paint a whole row with one colour read from Settings. Every method returns
 * without changes when Panel.DataKbn is UCHIWAKE.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Media;
using K_ESCOMPASS_CLIENT.View;
using K_ESCOMPASS_CLIENT.Properties;
using SYMETEC_COMMON_LIB.Utility;
using GrapeCity.Windows.SpreadGrid;
using K_ESCOMPASS_COMMON_LIB.DataObject.ViewModel;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;

namespace K_ESCOMPASS_CLIENT.Model {

    /// <summary>
    /// 下見積作成（変更）コントロール
    /// </summary>
    public partial class E010_ShitaMitsumoriControl {

        #region スプレッド制御

        #region スプレッドの色変更

        /// <summary>
        /// 最安値の行を色変更する
        /// </summary>
        public void SetSaiyasuneColor(int rowIdx) {

            // In UCHIWAKE data no cell is touched, so highlights set earlier stay as they were.
            if (Panel.DataKbn == E010_MitsumoriCommon.DATA_KBN.UCHIWAKE) return;

            if (Panel.SHORI_CODE == E010_MitsumoriCommon.SHORI_MODE.KAMOKUBETSU) {
                // Only a node without children is coloured; a parent node returns here with its
                // cells unchanged.
                if (Panel.KamokuControl.CurrentNode.Children != null) return;
                // 科目別

                int color = Settings.Default.SAIYASUNE_COLOR;

                // Row data whose GyoshaDetail holds one entry per contractor, keyed so that it can
                // be indexed by MOTO_TEI_KBN further down.
                var parentData = GetShitaMitsumoriKamokuMeisaiView(rowIdx);

                // Null, zero and negative values are dropped. Min over nullable values gives null
                // when nothing remains, and then no contractor is highlighted. Example: values
                // null, 0, 1200 and 950 give 950. Contractors that tie at the minimum are all
                // highlighted.
                var minSatei = parentData.GyoshaDetail.Where(x => x.Value.SATEI_TN > 0 && x.Value.SATEI_TN != null)
                    .Select(x => x.Value.SATEI_TN).Min();

                // 業者情報
                var gyoshaInfList = this.GetGyoshaInfList(true);
                var spread = Panel.ShitaSpread;

                // These suffixes are rebuilt for each contractor inside the loop.
                string kamokusateiKakeRt = null,
                       kamokusateiTn = null,
                       kamokusateiKingaku = null,
                       kamkousateiTotal = null;
                List<Cell> SaiyasuneCells = null;

                foreach (var gyoshaInf in gyoshaInfList) {
                    // Example: MOTO_TEI_KBN 2 gives the suffixes "SATEI_KAKE_RT__2",
                    // "SATEI_TN__2", "SATEI_KINGAKU__2" and "SATEI_KINGAKU_TOTAL__2". Columns are
                    // matched by the end of their name, so a name may carry any prefix.
                    kamokusateiKakeRt   = "SATEI_KAKE_RT__" + gyoshaInf.MOTO_TEI_KBN.ToString();
                    kamokusateiTn       = "SATEI_TN__" + gyoshaInf.MOTO_TEI_KBN.ToString();
                    kamokusateiKingaku  = "SATEI_KINGAKU__" + gyoshaInf.MOTO_TEI_KBN.ToString();
                    kamkousateiTotal    = "SATEI_KINGAKU_TOTAL__" + gyoshaInf.MOTO_TEI_KBN.ToString();

                    // 設定列に該当するセルを取得
                    var cells = spread.Rows[rowIdx].Cells;
                    // Collects this contractor's four assessment cells on the given row only.
                    SaiyasuneCells =
                        (from Cell c in cells
                         where c.Position.ColumnName.EndsWith(kamokusateiKakeRt) ||
                         c.Position.ColumnName.EndsWith(kamokusateiTn) ||
                         c.Position.ColumnName.EndsWith(kamokusateiKingaku) ||
                         c.Position.ColumnName.EndsWith(kamkousateiTotal)
                         select c).ToList();

                    // セルの背景を色変更
                    var saiyasuneSolidBrush = E010_MitsumoriCommon.IntToBrush(color);
                    //最安値の場合
                    if (minSatei != null && parentData.GyoshaDetail[(int)gyoshaInf.MOTO_TEI_KBN].SATEI_TN == minSatei) {
                        // This contractor's value equals the row minimum, so its cells get the
                        // highlight brush, and continue skips the reset below.
                        foreach (var c in SaiyasuneCells) {                            
                            c.Background = saiyasuneSolidBrush;
                        }
                        continue;
                    }
                    // Reset path: a contractor that was lowest on an earlier call loses its
                    // highlight here. Cells in columns with TabIndex -1 become grey. All others
                    // are cleared to null, so the row or grid background shows through.
                    foreach (var c in SaiyasuneCells) {
                        // A fresh brush is made for every cell from UNENABLE_COLOR.
                        var nonEditSolidColor = new SolidColorBrush(CommonUtility.Int2Color(Settings.Default.UNENABLE_COLOR));
                        // 編集不可の列は灰色に
                        if (spread.Columns[c.Position.Column].TabIndex == -1) {
                            c.Background = nonEditSolidColor;
                        } else {
                            c.Background = null;
                        }
                    }
                }
            } // end of 科目別モード
            else {
                // 入札明細
                int color = Settings.Default.SAIYASUNE_COLOR;

                // Bid-detail mode repeats the subject-wise logic but reads
                // GetShitaMitsumoriMeisaiView and has no child-node check.
                var parentData = GetShitaMitsumoriMeisaiView(rowIdx);

                // Same minimum rule: only positive non-null values count, and with none left the
                // result is null.
                var minSatei = parentData.GyoshaDetail.Where(x => x.Value.SATEI_TN > 0 && x.Value.SATEI_TN != null)
                    .Select(x => x.Value.SATEI_TN).Min();

                // 業者情報
                var gyoshaInfList = this.GetGyoshaInfList(true);
                var spread = Panel.ShitaSpread;

                string sateiKakeRt  = null,
                       sateiTn      = null,
                       sateiKingaku = null,
                       sateiTotal   = null;
                List<Cell> SaiyasuneCells = null;


                foreach (var gyoshaInf in gyoshaInfList) {
                    sateiKakeRt     = "SATEI_KAKE_RT__" + gyoshaInf.MOTO_TEI_KBN.ToString();
                    sateiTn         = "SATEI_TN__" + gyoshaInf.MOTO_TEI_KBN.ToString();
                    sateiKingaku    = "SATEI_KINGAKU__" + gyoshaInf.MOTO_TEI_KBN.ToString();
                    sateiTotal      = "SATEI_KINGAKU_TOTAL__" + gyoshaInf.MOTO_TEI_KBN.ToString();

                    // 設定列に該当するセルを取得
                    var cells = spread.Rows[rowIdx].Cells;
                    SaiyasuneCells =
                        (from Cell c in cells
                         where c.Position.ColumnName.EndsWith(sateiKakeRt) ||
                         c.Position.ColumnName.EndsWith(sateiTn) ||
                         c.Position.ColumnName.EndsWith(sateiKingaku) ||
                         c.Position.ColumnName.EndsWith(sateiTotal)
                         select c).ToList();

                    // セルの背景を色変更
                    var saiyasuneSolidBrush = E010_MitsumoriCommon.IntToBrush(color);
                    //最安値の場合
                    if (minSatei != null && parentData.GyoshaDetail[(int)gyoshaInf.MOTO_TEI_KBN].SATEI_TN == minSatei) {
                        foreach (var c in SaiyasuneCells) {
                            c.Background = saiyasuneSolidBrush;
                        }
                        continue;
                    }
                    // Non-lowest contractors: grey for columns with TabIndex -1, null background
                    // otherwise.
                    foreach (var c in SaiyasuneCells) {
                        var nonEditSolidColor = new SolidColorBrush(CommonUtility.Int2Color(Settings.Default.UNENABLE_COLOR));
                        // 編集不可の列は灰色に
                        if (spread.Columns[c.Position.Column].TabIndex == -1) {
                            c.Background = nonEditSolidColor;
                        } else {
                            c.Background = null;
                        }
                    }
                }
            } // end of 入札明細モード
        }

        /// <summary>
        /// 積見取込の行を色変更する
        /// </summary>
        public void SetShitamiTorikomiColor(int rowIdx) {

            // The whole-row methods below differ only in the colour setting they read.
            var spread = Panel.ShitaSpread;

            // The brush is built before the UCHIWAKE check, so it is made even when the method
            // returns without using it.
            var shitamiTorikomiColor = E010_MitsumoriCommon.IntToBrush(Settings.Default.MODE2_GYOSHA_ADD_COLOR);

            if (Panel.DataKbn == E010_MitsumoriCommon.DATA_KBN.UCHIWAKE) return;

            // Sets the row background, not individual cells.
            spread.Rows[rowIdx].Background = shitamiTorikomiColor;        

        }

        /// <summary>
        /// 積見取込の行を色変更する（採用列）
        /// </summary>
        public void SetShitamiTorikomiSaiyoColor(int rowIdx) {

            var spread = Panel.ShitaSpread;

            // Uses the adopt colour setting instead of the add colour.
            var shitamiTorikomiColor = E010_MitsumoriCommon.IntToBrush(Settings.Default.MODE2_GYOSHA_ADOPT_COLOR);

            if (Panel.DataKbn == E010_MitsumoriCommon.DATA_KBN.UCHIWAKE) return;

            spread.Rows[rowIdx].Background = shitamiTorikomiColor;

        }

        /// <summary>
        /// 経費部分を色変更する
        /// </summary>
        public void SetKeihiColor(int rowIdx) {

            var spread = Panel.ShitaSpread;

            // Expense rows use MODE2_KEIHI_COLOR.
            var keihiColor = E010_MitsumoriCommon.IntToBrush(Settings.Default.MODE2_KEIHI_COLOR);

            if (Panel.DataKbn == E010_MitsumoriCommon.DATA_KBN.UCHIWAKE) return;

            spread.Rows[rowIdx].Background = keihiColor; 

        }

        /// <summary>
        /// 補訂部分を色変更する
        /// </summary>
        public void SetHoteiColor(int rowIdx) {
            
            var spread = Panel.ShitaSpread;
            
            // Supplement rows use MODE2_HOTEI_COLOR.
            var hoteiColor = E010_MitsumoriCommon.IntToBrush(Settings.Default.MODE2_HOTEI_COLOR);

            if (Panel.DataKbn == E010_MitsumoriCommon.DATA_KBN.UCHIWAKE) return;

            spread.Rows[rowIdx].Background = hoteiColor; 

        }

        /// <summary>
        /// 歩掛明細部分を色変更する
        /// </summary>
        public void SetBeshiMeisaiColor(int rowIdx) {

            var spread = Panel.ShitaSpread;

            // Rate-detail rows use BESHIMEISAI_COLOR.
            var beshimeisaiColor = E010_MitsumoriCommon.IntToBrush(Settings.Default.BESHIMEISAI_COLOR);

            if (Panel.DataKbn == E010_MitsumoriCommon.DATA_KBN.UCHIWAKE) return;

            // As with the other row methods, UCHIWAKE data returns before this line, so such rows
            // keep their current background.
            spread.Rows[rowIdx].Background = beshimeisaiColor; 
        }

        #endregion

        #endregion


    }
}
