/*
 * Applies background colours, right-aligned amount formatting and locking to cells of the grid
 * held in this.spread. Colours come from integer settings turned into SolidColorBrush objects on
 * every call. makeDicMototeiBrush maps each detail key of a VmUchiwakeView or VmMeisaiView to one
 * brush, while setMeisaiInfColor paints a set of columns according to the HAIJO_FLG values. Amount
 * alignment starts from a row index, a cell, or a detail object found in UchiwakeView or
 * MeisaiView, and each path ends in setKingakuCellAlignMain, which pads the shown number with
 * trailing spaces. The row and detail-object paths return early when the ALIGN_KINGAKU setting is
 * off.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
using Microsoft.VisualBasic.FileIO;
using GrapeCity.Windows.SpreadGrid;
using GC_CLIENT_CUSTOM;
using SYMETEC_CLIENT_CUSTOM;
using K_ESCOMPASS_CLIENT;
using K_ESCOMPASS_CLIENT.Properties;
using K_ESCOMPASS_COMMON_LIB;
using K_ESCOMPASS_COMMON_LIB.DataObject.DObject;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using K_ESCOMPASS_COMMON_LIB.DataObject.ViewModel;
using K_ESCOMPASS_COMMON_LIB.DataObject.WebService;
using K_ESCOMPASS_CLIENT_LIB.Utility;
using K_ESCOMPASS_CLIENT_LIB.Constant;
using K_ESCOMPASS_CLIENT.Model;
using SYMETEC_COMMON_LIB.Utility;
using BRATEFEN.Utility;

namespace K_ESCOMPASS_CLIENT.View
{
    /// <summary>
    /// E010_MitsumoriPanel.xaml の相互作用ロジック
    /// </summary>
    public partial class E010_MitsumoriPanel : UserControl, INotifyPropertyChanged
    {
        #region 定数
        #endregion

        #region プロパティ
        #endregion

        #region METHOD
        /// <summary>
        /// 明細行の排除項目の色付けを行います。
        /// </summary>
        /// <param name="rowIdx"></param>
        /// <param name="vmMain"></param>
        private void setMeisaiInfColor(int rowIdx, VmMeisaiView vmMain)
        {
            KSpreadGrid grid = this.spread;
            var brushHaijo = new SolidColorBrush(SYMETEC_COMMON_LIB.Utility.CommonUtility.Int2Color(Settings.Default.HAIJO_COLOR));
            var brushKankeigiri = new SolidColorBrush(SYMETEC_COMMON_LIB.Utility.CommonUtility.Int2Color(Settings.Default.KANKEIGIRI_COLOR));
            var brushBeshiMeisai = new SolidColorBrush(SYMETEC_COMMON_LIB.Utility.CommonUtility.Int2Color(Settings.Default.BESHIMEISAI_COLOR));
            var brushGouseiUchiwake = new SolidColorBrush(SYMETEC_COMMON_LIB.Utility.CommonUtility.Int2Color(Settings.Default.GOUSEIUCHIWAKE_COLOR));
            var brushFuzokuUchiwake = new SolidColorBrush(SYMETEC_COMMON_LIB.Utility.CommonUtility.Int2Color(Settings.Default.FUZOKUUCHIWAKE_COLOR));
            var brushFuzokuGousei = new SolidColorBrush(SYMETEC_COMMON_LIB.Utility.CommonUtility.Int2Color(Settings.Default.FUZOKUGOUSEI_COLOR));
            var brushDaikaUchiwake = new SolidColorBrush(SYMETEC_COMMON_LIB.Utility.CommonUtility.Int2Color(Settings.Default.DAIKAUCHIWAKE_COLOR));
            var brushDaikaGousei = new SolidColorBrush(SYMETEC_COMMON_LIB.Utility.CommonUtility.Int2Color(Settings.Default.DAIKAGOUSEI_COLOR));

            // noHaijo stays true only if every entry with a key outside 90–99 has HAIJO_FLG equal
            // to true. An empty MeisaiDetail, or one holding only keys 90–99, also leaves it true.
            // A null flag counts as not true and makes it false.
            bool noHaijo = true;
            foreach (KeyValuePair<int, UdtIOMeisaiDetail> item in vmMain.MeisaiDetail)
            {
                //対象外の明細の場合は排除フラグの色付けをしない
                if (item.Key >= 90 && item.Key <= 99)
                    continue;
                if (item.Value.HAIJO_FLG != true)
                {
                    noHaijo = false;
                    break;
                }
            }

            // Painting happens only when SystemType is 1, and any other value leaves the row as it
            // was. Setting Background to null clears a HAIJO colour set by an earlier call once
            // the row no longer qualifies.
            if (this.SystemType == 1)
            {
                IEnumerable<Column> list = selMeisaiInfColList(grid);
                foreach (Column cel in list)
                {
                    if (noHaijo == true) grid.Rows[rowIdx].Cells[cel.Index].Background = brushHaijo;
                    else grid.Rows[rowIdx].Cells[cel.Index].Background = null;
                }

            }
        }

        /// <summary>
        /// 内訳の元貞区分ごとの色を作成します。
        /// </summary>
        /// <param name="vmMain"></param>
        /// <param name="mainRowBrush"></param>
        private Dictionary<int?, Brush> makeDicMototeiBrush(VmUchiwakeView vmMain, Brush mainRowBrush)
        {
            // Each UchiwakeDetail key gets exactly one brush, and because the keys come from a
            // dictionary, Add never meets a duplicate. The checks run in order, so HAIJO_FLG true
            // wins over UCHIWAKE_KIN_UCHI_KBN 6. Example: HAIJO true with KBN 6 gets the HAIJO
            // colour; HAIJO false with KBN 6 gets the KANKEIGIRI colour; anything else gets
            // mainRowBrush.
            Dictionary<int?, Brush> ret = new Dictionary<int?, Brush>();
            // The brushes are built from Settings on every call, so a changed colour setting shows
            // the next time the map is made.
            var brushKankeigiri = new SolidColorBrush(SYMETEC_COMMON_LIB.Utility.CommonUtility.Int2Color(Settings.Default.KANKEIGIRI_COLOR));
            var brushHaijo = new SolidColorBrush(SYMETEC_COMMON_LIB.Utility.CommonUtility.Int2Color(Settings.Default.HAIJO_COLOR));

            foreach (KeyValuePair<int, UdtIOUchiwakeDetail> item in vmMain.UchiwakeDetail)
            {
                if (item.Value.HAIJO_FLG == true)
                {
                    ret.Add(item.Key, brushHaijo);
                }
                else if (item.Value.UCHIWAKE_KIN_UCHI_KBN == 6)
                {
                    ret.Add(item.Key, brushKankeigiri);
                }
                else
                {
                    ret.Add(item.Key, mainRowBrush);
                }
            }

            return ret;
        }

        /// <summary>
        /// 明細の元貞区分ごとの色を作成します。
        /// </summary>
        /// <param name="vmMain"></param>
        /// <param name="mainRowBrush"></param>
        private Dictionary<int?, Brush> makeDicMototeiBrush(VmMeisaiView vmMain, Brush mainRowBrush)
        {
            Dictionary<int?, Brush> ret = new Dictionary<int?, Brush>();
            var brushKankeigiri = new SolidColorBrush(SYMETEC_COMMON_LIB.Utility.CommonUtility.Int2Color(Settings.Default.KANKEIGIRI_COLOR));
            var brushHaijo = new SolidColorBrush(SYMETEC_COMMON_LIB.Utility.CommonUtility.Int2Color(Settings.Default.HAIJO_COLOR));
            var brushBeshiMeisai = new SolidColorBrush(SYMETEC_COMMON_LIB.Utility.CommonUtility.Int2Color(Settings.Default.BESHIMEISAI_COLOR));
            var brushGouseiUchiwake = new SolidColorBrush(SYMETEC_COMMON_LIB.Utility.CommonUtility.Int2Color(Settings.Default.GOUSEIUCHIWAKE_COLOR));
            var brushFuzokuUchiwake = new SolidColorBrush(SYMETEC_COMMON_LIB.Utility.CommonUtility.Int2Color(Settings.Default.FUZOKUUCHIWAKE_COLOR));
            var brushFuzokuGousei = new SolidColorBrush(SYMETEC_COMMON_LIB.Utility.CommonUtility.Int2Color(Settings.Default.FUZOKUGOUSEI_COLOR));
            var brushDaikaUchiwake = new SolidColorBrush(SYMETEC_COMMON_LIB.Utility.CommonUtility.Int2Color(Settings.Default.DAIKAUCHIWAKE_COLOR));
            var brushDaikaGousei = new SolidColorBrush(SYMETEC_COMMON_LIB.Utility.CommonUtility.Int2Color(Settings.Default.DAIKAGOUSEI_COLOR));

            foreach (KeyValuePair<int, UdtIOMeisaiDetail> item in vmMain.MeisaiDetail)
            {
                // A HAIJO_FLG entry takes the HAIJO colour only when its key lies outside 91–99,
                // so key 90 is coloured here. Keys 91–99 fall through to the MEISAI_KIN_UCHI_KBN
                // checks below even when the flag is set.
                if (item.Value.HAIJO_FLG == true)
                {
                    if (!(item.Key > 90 && item.Key <= 99))
                    {
                        ret.Add(item.Key, brushHaijo);
                        continue;
                    }
                }
                //各モードの色付け
                if (item.Value.MEISAI_KIN_UCHI_KBN == 6)
                {
                    ret.Add(item.Key, brushKankeigiri);
                }
                else if (item.Value.MEISAI_KIN_UCHI_KBN == 3)
                {
                    ret.Add(item.Key, brushBeshiMeisai);
                }
                else if (item.Value.MEISAI_KIN_UCHI_KBN == ELLEZA_COL_SAGAKU_NUMBER)
                {
                    ret.Add(item.Key, brushGouseiUchiwake);
                }
                else if (item.Value.MEISAI_KIN_UCHI_KBN == WARIKAKE_SHORI_KBN_ZENNOMEX_SURYO)
                {
                    ret.Add(item.Key, brushFuzokuUchiwake);
                }
                else if (item.Value.MEISAI_KIN_UCHI_KBN == 12)
                {
                    ret.Add(item.Key, brushFuzokuGousei);
                }
                else if (item.Value.MEISAI_KIN_UCHI_KBN == 13)
                {
                    ret.Add(item.Key, brushDaikaUchiwake);
                }
                else if (item.Value.MEISAI_KIN_UCHI_KBN == ELLEZA_COL_COLOR_2_NUMBER)
                {
                    ret.Add(item.Key, brushDaikaGousei);
                }
                else
                {
                    ret.Add(item.Key, mainRowBrush);
                }
            }

            return ret;
        }

        /// <summary>
        /// 項目名より複数入力項目かを判別します。
        /// </summary>
        /// <param name="name"></param>
        /// <returns></returns>
        private bool isMultiInputItem(string name)
        {
            // The test uses the ItemName from the column header info, not the name passed in. Any
            // grid column whose header maps to one of these item names therefore counts as
            // multi-input.
            DObjMitsumoriColumnHeader colHeader = E010_MitsumoriCommon.GetColumnHeaderInfo(name);

            switch (colHeader.ItemName)
            {
                case "UCHIWAKE_NM":
                case "UCHIWAKE_BIKO":
                case "MEISAI_NM":
                case "MEISAI_BIKO":
                case "TEKIYO_NM":
                case "UCHIWAKE_COMMENT":
                case "UCHIWAKE_COMMENT_2":
                case "MEISAI_COMMENT":
                case "MEISAI_COMMENT_2":
                case "SEKISAN_BIKO":
                    return true;
                default:
                    return false;
            }
        }


        /// <summary>
        /// 項目の右寄せの設定
        /// </summary>
        /// <param name="rowIdx"></param>
        private void setKingakuCellAlign(int rowIdx)
        {
            // Rows past the end of the grid are ignored rather than indexed.
            if (!Settings.Default.ALIGN_KINGAKU) return;

            KSpreadGrid grid = this.spread;

            if (rowIdx >= grid.Rows.Count) return;

            //内訳の場合は内訳セル、明細の場合は明細セル
            string targetColName = null;
            // Column names are matched with Contains, so every column in the row that carries the
            // marker is processed, for example one column per mototei suffix.
            switch (this.DataKbn)
            {
                case E010_MitsumoriCommon.DATA_KBN.UCHIWAKE: targetColName = "__UCHIWAKE_KG__"; break;
                case E010_MitsumoriCommon.DATA_KBN.MEISAI: targetColName = "__MEISAI_KG__"; break;
            }
            var cells = grid.Rows[rowIdx].Cells.Where(A => A.Position.ColumnName.Contains(targetColName)).ToList();
            foreach (Cell cel in cells)
            {
                setKingakuCellAlign(cel);
            }

        }

        /// <summary>
        /// 金額セルの右寄せの設定
        /// </summary>
        /// <param name="cell"></param>
        private void setKingakuCellAlign(Cell cell)
        {
            // cell.Value as decimal? gives null for an empty cell or a value of any other type,
            // and setKingakuCellAlignMain then leaves the cell type unchanged. This overload does
            // not check ALIGN_KINGAKU itself.
            setKingakuCellAlignMain(cell, cell.Value as decimal?);
        }

        private void setKingakuCellAlign(UdtIOUchiwakeDetail udtDetail)
        {
            if (!Settings.Default.ALIGN_KINGAKU) return;

            KSpreadGrid grid = this.spread;

            // When ViewType is 3, UnderMototeiKbn replaces the detail's own MOTO_TEI_KBN, and that
            // value is used for both the dictionary lookup and the column suffix.
            int mototei = udtDetail.MOTO_TEI_KBN.Value;
            if (ViewModel.ViewType == 3)
            {
                mototei = UnderMototeiKbn.Value;
            }

            //行取得
            int? targetRCnt = UchiwakeView.Select((n, index) => new { n = n, index = index }).ToDictionary(n => (int?)n.index, n => n.n)
                .Where(A => A.Value.UchiwakeDetail[mototei].Equals(udtDetail)).Select(A => A.Key).DefaultIfEmpty(null).First();
            // targetRCnt is the index of the first UchiwakeView entry whose
            // UchiwakeDetail[mototei] equals udtDetail, or null if no entry does. That index is
            // used directly as the grid row, so grid rows must follow UchiwakeView order.
            if (targetRCnt == null) return;

            //金額セルの縮小表示　無理やり右寄せ
            string colName = "__UCHIWAKE_KG__" + mototei.ToString();
            // EndsWith pins the mototei suffix. For mototei 1 the name must end in
            // "__UCHIWAKE_KG__1", so a column ending in "__UCHIWAKE_KG__12" is not picked.
            Cell targetCel = grid.Rows[targetRCnt.Value].Cells.Where(A => A.Position.ColumnName.EndsWith(colName)).DefaultIfEmpty(null).First();
            //表示セルが見つかった場合のみ
            if (targetCel == null) return;

            // The padding is worked out from udtDetail.UCHIWAKE_KG, not from the cell's current
            // Value.
            setKingakuCellAlignMain(targetCel, udtDetail.UCHIWAKE_KG);
        }

        /// <summary>
        /// Works the same way as the UchiwakeDetail overload, but searches MeisaiView and
        /// MeisaiDetail, targets the "__MEISAI_KG__" columns, and pads by MEISAI_KG.
        /// </summary>
        private void setKingakuCellAlign(UdtIOMeisaiDetail udtDetail)
        {
            if (!Settings.Default.ALIGN_KINGAKU) return;

            KSpreadGrid grid = this.spread;

            int mototei = udtDetail.MOTO_TEI_KBN.Value;
            if (ViewModel.ViewType == 3)
            {
                mototei = UnderMototeiKbn.Value;
            }

            //行取得
            int? targetRCnt = MeisaiView.Select((n, index) => new { n = n, index = index }).ToDictionary(n => (int?)n.index, n => n.n)
                .Where(A => A.Value.MeisaiDetail[mototei].Equals(udtDetail)).Select(A => A.Key).DefaultIfEmpty(null).First();
            if (targetRCnt == null) return;

            //金額セルの縮小表示　無理やり右寄せ
            string colName = "__MEISAI_KG__" + mototei.ToString();
            Cell targetCel = grid.Rows[targetRCnt.Value].Cells.Where(A => A.Position.ColumnName.EndsWith(colName)).DefaultIfEmpty(null).First();
            //表示セルが見つかった場合のみ
            if (targetCel == null) return;

            setKingakuCellAlignMain(targetCel, udtDetail.MEISAI_KG);

        }

        /// <summary>
        /// 金額セルの右寄せの設定
        /// </summary>
        /// <param name="cell"></param>
        private void setKingakuCellAlignMain(Cell cell, decimal? decVal)
        {
            // A null amount leaves the cell's current type in place.
            if (decVal == null) return;

            // The value is shown with at most four decimals, so the text after the point is 0–4
            // characters long. The integer part never affects the padding.
            string valStr = decVal.Value.ToString("#,##0.####");
            string[] valArr = valStr.Split(new string[] { "." }, StringSplitOptions.None);

            int spaceCnt = 0;
            // The padding makes every value take five characters after its integer part. With no
            // decimals it is 5 spaces (the point plus four digits); otherwise it is 4 minus the
            // number of decimals. Example: 1234.5 gives "1,234.5" and 3 spaces; 1234 gives 5
            // spaces; 0.1234 gives 0 spaces.
            if (valArr.Length == 1)
            {
                spaceCnt = 5;
            }
            else
            {
                spaceCnt = 4 - valArr[1].Length;
            }

            string spaceStr = new String(' ', spaceCnt);

            //値が入力されているセルで、少数点第１位が見える場合にマイナス記号が表示されないバグが発生
            //プラスのスペースも足して回避
            string stTextFormat = string.Format("{0},,{1},-,{1}", "###,###,###,##0.####", spaceStr);
            // A new NumberCellType replaces the cell's type on each call. The padding matches the
            // value at call time, so it must be worked out again when the amount changes. Spin
            // buttons are hidden, and deleting cannot set the cell to null.
            NumberCellType nct = new NumberCellType();
            nct.DisplayFieldSet = new GrapeCity.Windows.SpreadGrid.Editors.NumberDisplayFieldSet(stTextFormat);
            nct.SpinButtonVisibility = CellButtonVisibility.NotShown;
            nct.AllowDeleteToNull = false;
            cell.CellType = nct;
        }

        /// <summary>
        /// 指定セルを操作不可にします。
        /// </summary>
        /// <param name="cell"></param>
        private void cellDisable(Cell cell)
        {
            // Only Locked changes here, and cellEnable is the call that unlocks.
            cell.Locked = true;
        }

        /// <summary>
        /// 指定セルを操作可にします。
        /// </summary>
        /// <param name="cell"></param>
        private void cellEnable(Cell cell)
        {
            // For option 26 on an estimate that IsTeiBuken_DALRIVO accepts, columns ending in
            // "__0" stay locked. All other cells unlock.
            if (App.Current.OptionCode == ClientConstant.OPT_CODE.norrovik)
            {
                DALRIVO_common funcFJ = new DALRIVO_common();
                // Only MITSUMORICODE_TXT of the first BukenInf entry is checked, so BukenInf must
                // hold at least one entry or First throws. A new DALRIVO_common is created on
                // every call.
                if (funcFJ.IsTeiBuken_DALRIVO(this.BukenInitData.BukenInf.First().MITSUMORICODE_TXT))
                {
                    // "__" + 0 joins to "__0". Under EndsWith a column such as "X__10" does not
                    // match and still unlocks.
                    string strColIndex = "__" + 0;
                    if (!cell.Position.ColumnName.EndsWith(strColIndex))
                    {
                        cell.Locked = false;
                    }
                    else
                    {
                        cell.Locked = true;
                    }
                }
                else
                {
                    cell.Locked = false;
                }

            }
            else
            {
                cell.Locked = false;
            }
        }

        #endregion
    }
}
