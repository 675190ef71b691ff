/*
 * Handles three jobs on the estimate panel: closing the child windows when details are shown,
 * writing or clearing an SU or TN formula and value on the detail selected by the spread's active
 * cell, and running the sign conversion. The active column's header info decides whether the cell
 * is accepted and which MototeiKbn detail it targets. DataKbn decides whether the Uchiwake or the
 * Meisai view row is edited. SetTankaSuryo and ClearTankaSuryo both go through setTankaSuryoValue
 * and push an undo entry only when it reports a change. MinusConvert awaits the conversion helper
 * for the current DataKbn and pushes undo when that helper returns true.
 */
using System;
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Threading;

using GrapeCity.Windows.SpreadGrid;
using GrapeCity.Windows.SpreadGrid.Editors;

using K_ESCOMPASS_CLIENT.Model;
using K_ESCOMPASS_CLIENT.Resource;

using K_ESCOMPASS_CLIENT_LIB.Constant;
using K_ESCOMPASS_CLIENT_LIB.Utility;

using K_ESCOMPASS_COMMON_LIB.DataObject.DObject;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using K_ESCOMPASS_COMMON_LIB.DataObject.ViewModel;
using K_ESCOMPASS_COMMON_LIB.Utility;

using SYMETEC_CLIENT_CUSTOM;

using SYMETEC_COMMON_LIB.Utility;

namespace K_ESCOMPASS_CLIENT.View
{
    /// <summary>
    /// E010_MitsumoriPanel.xaml の相互作用ロジック
    /// </summary>
    public partial class E010_MitsumoriPanel : UserControl, INotifyPropertyChanged
    {
        #region Field
        #endregion

        #region 子画面
        /// <summary>
        /// 明細表示時に開いている子画面を閉じる
        /// </summary>
        private void closeChildWinOnMeisai()
        {
            // Each window is closed only if it is still loaded, and its field is set to null
            // either way, so a window that was already closed is also forgotten here.
            if (WinKamokuSaimoku != null)
            {
                if (WinKamokuSaimoku.IsLoaded)
                    WinKamokuSaimoku.Close();
                WinKamokuSaimoku = null;
            }

            // When SystemType is 1, only WinKamokuSaimoku is handled, and every window below is
            // left as it is.
            if (SystemType == 1)
                return;

            if (WinMstBubun != null)
            {
                if (WinMstBubun.IsLoaded)
                    WinMstBubun.Close();
                WinMstBubun = null;
            }

            if (WinMstType != null)
            {
                if (WinMstType.IsLoaded)
                    WinMstType.Close();
                WinMstType = null;
            }

            if (WinMstHeya != null)
            {
                if (WinMstHeya.IsLoaded)
                    WinMstHeya.Close();
                WinMstHeya = null;
            }

            // Unlike the master windows above, these windows are only closed when loaded; their
            // fields keep their references.
            if (HasuWindow_Cell != null && HasuWindow_Cell.IsLoaded)
                HasuWindow_Cell.Close();

            if (WinMstUserCd1 != null && WinMstUserCd1.IsLoaded)
                WinMstUserCd1.Close();

            if (WinMstUserCd2 != null && WinMstUserCd2.IsLoaded)
                WinMstUserCd2.Close();

            // The Brinetro variant of the second user-code window is closed only when the running
            // option code is BRINETRO.
            if (((App)Application.Current).OptionCode == ClientConstant.OPT_CODE.BRINETRO &&
                WinMstUserCd2_Brinetro != null && WinMstUserCd2_Brinetro.IsLoaded)
                WinMstUserCd2_Brinetro.Close();

            if (WinMstUserCd3 != null && WinMstUserCd3.IsLoaded)
                WinMstUserCd3.Close();

            if (WinMstUserCd4 != null && WinMstUserCd4.IsLoaded)
                WinMstUserCd4.Close();

            if (WinMstUserCd5 != null && WinMstUserCd5.IsLoaded)
                WinMstUserCd5.Close();
        }
        #endregion

        #region Uchiwake単価数量に値を設定する関数

        /// <summary>
        /// 内訳 単価数量の設定
        /// </summary>
        /// <param name="kbn"></param>
        /// <param name="formula"></param>
        /// <param name="decValue"></param>
        public void SetTankaSuryo(E010_MitsumoriCommon.TANKA_SURYO_KBN kbn, string formula, decimal? decValue)
        {
            // The helper returns true only when the input kind or the formula differs from what it
            // was before, so an undo entry is pushed only for a real change.
            bool changeState = setTankaSuryoValue(kbn, formula, decValue);
            if (changeState)
                PushUndo(true);
        }

        /// <summary>
        /// 内訳 単価数量のクリア
        /// </summary>
        /// <param name="kbn"></param>
        public void ClearTankaSuryo(E010_MitsumoriCommon.TANKA_SURYO_KBN kbn)
        {
            // Clearing passes no formula and no value. With isClear set, the helper resets only
            // the kind and the formula, and the stored number is left untouched.
            bool changeState = setTankaSuryoValue(kbn, null, null, true);
            if (changeState)
                PushUndo(true);
        }

        /// <summary>
        /// 単価・数量値を変更（クリア含む）
        /// </summary>
        /// <param name="kbn"></param>
        /// <param name="formula"></param>
        /// <param name="decValue"></param>
        /// <param name="isClear"></param>
        private bool setTankaSuryoValue(E010_MitsumoriCommon.TANKA_SURYO_KBN kbn, string formula, decimal? decValue, bool isClear = false)
        {
            // Stays false on every early exit, such as an unsupported column, a missing upper
            // index, a lock, or a refused WEIGHT detail, so callers push no undo in those cases.
            bool changeState = false;
            // 行取得
            int row = spread.ActiveRowIndex;
            // データ取得
            VmUchiwakeView uchiwake = null;
            VmMeisaiView meisai = null;
            // Only the row for the current DataKbn is fetched, and the other variable stays null;
            // the later switch on DataKbn reads only the matching one.
            if (DataKbn == E010_MitsumoriCommon.DATA_KBN.UCHIWAKE)
                uchiwake = DataControl.GetUchiwakeViewMainRow(row, true);
            else
                meisai = DataControl.GetMeisaiViewMainRow(row, true);

            UdtIOUchiwakeDetail selDetailU = null;
            UdtIOMeisaiDetail selDetailM = null;

            // These hold the kind and the formula as they were before the write, so the change
            // check after it can compare old against new.
            int? tanSuUchiKbn = null;
            string tanSuKeisanShiki = null;
            // カラム取得
            CellPosition cellPos = spread.ActiveCell.Position;
            string columnName = cellPos.ColumnName;
            DObjMitsumoriColumnHeader columnInfo = E010_MitsumoriCommon.GetColumnHeaderInfo(columnName);
            // Only these ten column items are accepted; any other active column returns false
            // before any data is touched.
            switch (columnInfo.ItemName)
            {
                case "UCHIWAKE_SU":
                case "UCHIWAKE_SU_KEISANSHIKI":
                case "UCHIWAKE_TN":
                case "UCHIWAKE_TN_KEISANSHIKI":
                case "SEKEI_SU":
                case "SEKEI_SU_KEISANSHIKI":
                case "MEISAI_SU":
                case "MEISAI_SU_KEISANSHIKI":
                case "MEISAI_TN":
                case "MEISAI_TN_KEISANSHIKI":
                    break;
                default:
                    return changeState;
            }

            switch (DataKbn)
            {
                case E010_MitsumoriCommon.DATA_KBN.UCHIWAKE:
                    if (kbn == E010_MitsumoriCommon.TANKA_SURYO_KBN.SURYO) // 数量
                    {
                        // In the VIRTICAL layout the parity of the spread row picks the detail: an
                        // even row uses UpperMototeiKbn and an odd row uses UnderMototeiKbn. For
                        // example, ActiveRowIndex 7 gives 7 % 2 = 1, so the Under index is used.
                        // Only the Upper index is checked for null.
                        if (ViewModel.ViewType == (int)VmMitsumoriInput.VIEWTYPE.VIRTICAL)
                        {
                            int suRow = row % 2;
                            switch (suRow)
                            {
                                case 0:
                                    if (UpperMototeiKbn == null)
                                        return false;
                                    selDetailU = uchiwake.UchiwakeDetail[(int)UpperMototeiKbn];
                                    break;
                                case 1:
                                    selDetailU = uchiwake.UchiwakeDetail[(int)UnderMototeiKbn];
                                    break;
                            }
                        }
                        else
                        {
                            // In the other layout the detail index comes straight from the active
                            // column's MototeiKbn.
                            selDetailU = uchiwake.UchiwakeDetail[(int)columnInfo.MototeiKbn];
                        }

                        tanSuUchiKbn = selDetailU.UCHIWAKE_SU_UCHI_KBN;
                        tanSuKeisanShiki = selDetailU.UCHIWAKE_SU_KEISANSHIKI;

                        // A clear resets the kind to 0 and drops the formula, but it leaves
                        // UCHIWAKE_SU holding its old number.
                        if (isClear)
                        {
                            selDetailU.UCHIWAKE_SU_UCHI_KBN = 0;
                            selDetailU.UCHIWAKE_SU_KEISANSHIKI = null;
                        }
                        else
                        {
                            // The kind is worked out from the formula text by GetUchiKbn, and the
                            // number is stored after EffectiveDigit with 4 and SAGE.
                            selDetailU.UCHIWAKE_SU_UCHI_KBN = E010_MitsumoriCommon.GetUchiKbn(formula);
                            selDetailU.UCHIWAKE_SU_KEISANSHIKI = formula;
                            selDetailU.UCHIWAKE_SU = CommonUtility.EffectiveDigit(decValue, 4, CommonUtility.EFFECTIVE_TYPE.SAGE).Value;
                        }

                        // Only the kind and the formula are compared, so a new number entered with
                        // the same formula and kind does not count as a change.
                        if (tanSuUchiKbn != selDetailU.UCHIWAKE_SU_UCHI_KBN ||
                            tanSuKeisanShiki != selDetailU.UCHIWAKE_SU_KEISANSHIKI)
                        {
                            changeState = true;
                        }
                    }
                    else
                    {
                        // This is the TN branch; it selects the detail by row parity or by column
                        // exactly as the SURYO branch does.
                        if (ViewModel.ViewType == (int)VmMitsumoriInput.VIEWTYPE.VIRTICAL)
                        {
                            int suRow = row % 2;
                            switch (suRow)
                            {
                                case 0:
                                    if (UpperMototeiKbn == null)
                                        return false;
                                    selDetailU = uchiwake.UchiwakeDetail[(int)UpperMototeiKbn];
                                    break;
                                case 1:
                                    selDetailU = uchiwake.UchiwakeDetail[(int)UnderMototeiKbn];
                                    break;
                            }
                        }
                        else
                        {
                            selDetailU = uchiwake.UchiwakeDetail[(int)columnInfo.MototeiKbn];
                        }

                        //負担区分の値が　1.自　の場合は、値を変更できないようにする。
                        if (!isClear && IsLockTankaByTani(selDetailU))
                        {
                            // This lock is checked only when setting a value, so a locked detail
                            // can still be cleared. The user is told and nothing is written.
                            MessageBox.Show(this.Win, Message.IE010_044, Display.DLG_MESSAGE, MessageBoxButton.OK, MessageBoxImage.Asterisk);
                            return changeState;
                        }

                        //内訳の盆サイズに数値が入っている場合に列明細で単価の入力を行うと、エラーメッセージを表示し、単価値が入らないようにする。
                        if (IsLockTankaByChild(uchiwake.UchiwakeKihon, selDetailU))
                        {
                            // This child-based lock applies to clears as well. The message
                            // argument depends on UCHIWAKE_SHUBETSU_KBN: 0 uses TXT_MEISAI and 3
                            // uses TXT_UCHIWAKE; for any other value the message stays null.
                            string message = null;
                            switch (uchiwake.UchiwakeKihon.UCHIWAKE_SHUBETSU_KBN)
                            {
                                case 0:
                                    message = string.Format(Message.IE010_053, Display.TXT_MEISAI);
                                    break;
                                case 3:
                                    message = string.Format(Message.IE010_053, Display.TXT_UCHIWAKE);
                                    break;
                            }
                            MessageBox.Show(this.Win, message, Display.DLG_MESSAGE, MessageBoxButton.OK, MessageBoxImage.Asterisk);
                            return changeState;
                        }

                        // A detail whose price kind is WEIGHT refuses both setting and clearing,
                        // and a warning is shown instead.
                        if (selDetailU.UCHIWAKE_KIN_UCHI_KBN == (int)CELL_NORMAL_TANKA_KBN.WEIGHT)
                        {
                            MessageBox.Show(this.Win, Message.WE010_004, Display.DLG_WARNING, MessageBoxButton.OK, MessageBoxImage.Warning);
                            return changeState;
                        }

                        tanSuUchiKbn = selDetailU.UCHIWAKE_KIN_UCHI_KBN;
                        tanSuKeisanShiki = selDetailU.UCHIWAKE_TN_KEISANSHIKI;

                        // Only the clear path calls UpdateDirectUchiwake on the whole row after
                        // resetting the kind and the formula; the set path does not call it.
                        if (isClear)
                        {
                            selDetailU.UCHIWAKE_KIN_UCHI_KBN = 0;
                            selDetailU.UCHIWAKE_TN_KEISANSHIKI = null;
                            DataControl.UpdateDirectUchiwake(uchiwake);
                        }
                        else
                        {
                            // The TN kind is always set to 5 here, whatever the formula is, unlike
                            // the SU path, which derives the kind with GetUchiKbn.
                            selDetailU.UCHIWAKE_KIN_UCHI_KBN = 5;
                            selDetailU.UCHIWAKE_TN_KEISANSHIKI = formula;
                            selDetailU.UCHIWAKE_TN = CommonUtility.EffectiveDigit(decValue, 4, CommonUtility.EFFECTIVE_TYPE.SAGE).Value;
                        }

                        // As with SU, the change is judged only on the price kind and the TN
                        // formula, and the stored number is not compared.
                        if (tanSuUchiKbn != selDetailU.UCHIWAKE_KIN_UCHI_KBN ||
                            tanSuKeisanShiki != selDetailU.UCHIWAKE_TN_KEISANSHIKI)
                        {
                            changeState = true;
                        }
                    }
                    break;
                case E010_MitsumoriCommon.DATA_KBN.MEISAI:
                    // The value -1 marks "no detail column". It is overwritten only for the six
                    // SEKEI and MEISAI items, so the four UCHIWAKE items that reach this point in
                    // Meisai mode keep -1.
                    int? targetMototeiKbn = -1;
                    switch (columnInfo.ItemName)
                    {
                        case "SEKEI_SU":
                        case "SEKEI_SU_KEISANSHIKI":
                        case "MEISAI_SU":
                        case "MEISAI_SU_KEISANSHIKI":
                        case "MEISAI_TN":
                        case "MEISAI_TN_KEISANSHIKI":
                            // 概算単価の場合、1.自のユーザでもクリア・費目計算式する
                            targetMototeiKbn = columnInfo.MototeiKbn;
                            break;
                    }

                    if (kbn == E010_MitsumoriCommon.TANKA_SURYO_KBN.SURYO)
                    {
                        #region 数量
                        // A lifted comparison is used here: -1 fails it, and so does a null
                        // MototeiKbn, because null >= 0 is false. In both cases the SEKEI_SU
                        // values on MeisaiKihon are edited instead of a detail.
                        if (targetMototeiKbn >= 0)
                        {
                            if (ViewModel.ViewType == (int)VmMitsumoriInput.VIEWTYPE.VIRTICAL)
                            {
                                int suRow = row % 2;
                                switch (suRow)
                                {
                                    case 0:
                                        if (UpperMototeiKbn == null)
                                            return false;
                                        selDetailM = meisai.MeisaiDetail[(int)UpperMototeiKbn];
                                        break;
                                    case 1:
                                        selDetailM = meisai.MeisaiDetail[(int)UnderMototeiKbn];
                                        break;
                                }
                            }
                            else
                            {
                                // This is the same index as columnInfo.MototeiKbn; the guard above
                                // has already ensured it has a value of 0 or more.
                                selDetailM = meisai.MeisaiDetail[targetMototeiKbn.Value];
                            }

                            tanSuUchiKbn = selDetailM.MEISAI_SU_UCHI_KBN;
                            tanSuKeisanShiki = selDetailM.MEISAI_SU_KEISANSHIKI;

                            if (isClear)
                            {
                                selDetailM.MEISAI_SU_UCHI_KBN = 0;
                                selDetailM.MEISAI_SU_KEISANSHIKI = null;
                            }
                            else
                            {
                                selDetailM.MEISAI_SU_UCHI_KBN = E010_MitsumoriCommon.GetUchiKbn(formula);
                                selDetailM.MEISAI_SU_KEISANSHIKI = formula;
                                selDetailM.MEISAI_SU = CommonUtility.EffectiveDigit(decValue, 4, CommonUtility.EFFECTIVE_TYPE.SAGE).Value;
                            }

                            if (tanSuUchiKbn != selDetailM.MEISAI_SU_UCHI_KBN ||
                                tanSuKeisanShiki != selDetailM.MEISAI_SU_KEISANSHIKI)
                            {
                                changeState = true;
                            }
                        }
                        else
                        {
                            // SEKEI_SU has no kind field, so only its formula is snapshotted and
                            // compared, and a clear leaves SEKEI_SU itself unchanged.
                            tanSuKeisanShiki = meisai.MeisaiKihon.SEKEI_SU_KEISANSHIKI;

                            if (isClear)
                            {
                                meisai.MeisaiKihon.SEKEI_SU_KEISANSHIKI = null;
                            }
                            else
                            {
                                meisai.MeisaiKihon.SEKEI_SU_KEISANSHIKI = formula;
                                meisai.MeisaiKihon.SEKEI_SU = CommonUtility.EffectiveDigit(decValue, 4, CommonUtility.EFFECTIVE_TYPE.SAGE).Value;
                            }

                            if (tanSuKeisanShiki != meisai.MeisaiKihon.SEKEI_SU_KEISANSHIKI)
                            {
                                changeState = true;
                            }
                        }
                        #endregion
                    }
                    else
                    {
                        #region 単価
                        // There is no fallback for TN. When the index is -1 or null, nothing is
                        // written and false is returned.
                        if (targetMototeiKbn >= 0)
                        {
                            if (ViewModel.ViewType == (int)VmMitsumoriInput.VIEWTYPE.VIRTICAL)
                            {
                                int suRow = row % 2;
                                switch (suRow)
                                {
                                    case 0:
                                        if (UpperMototeiKbn == null)
                                            return false;
                                        selDetailM = meisai.MeisaiDetail[(int)UpperMototeiKbn];
                                        break;
                                    case 1:
                                        selDetailM = meisai.MeisaiDetail[(int)UnderMototeiKbn];
                                        break;
                                }
                            }
                            else
                            {
                                // Same index as targetMototeiKbn here, read again from the column
                                // header.
                                selDetailM = meisai.MeisaiDetail[(int)columnInfo.MototeiKbn];
                            }

                            //負担区分の値が　1.自　の場合は、値を変更できないようにする。
                            if (!isClear && IsLockTankaByTani(selDetailM))
                            {
                                // As in Uchiwake mode, this lock blocks only setting a value, not
                                // clearing one.
                                MessageBox.Show(this.Win, Message.IE010_044, Display.DLG_MESSAGE, MessageBoxButton.OK, MessageBoxImage.Asterisk);
                                return changeState;
                            }

                            //内訳の盆サイズに数値が入っている場合に列明細で単価の入力を行うと、エラーメッセージを表示し、単価値が入らないようにする。
                            if (IsLockTankaByChild(meisai.MeisaiKihon, selDetailM))
                            {
                                // Meisai rows always name TXT_MEISAI in this message, with no
                                // check on a shubetsu kind.
                                MessageBox.Show(this.Win, string.Format(Message.IE010_053, Display.TXT_MEISAI), Display.DLG_MESSAGE, MessageBoxButton.OK, MessageBoxImage.Asterisk);
                                return changeState;
                            }

                            // A Meisai detail whose price kind is WEIGHT is refused the same way,
                            // for both setting and clearing.
                            if (selDetailM.MEISAI_KIN_UCHI_KBN == (int)CELL_NORMAL_TANKA_KBN.WEIGHT)
                            {
                                MessageBox.Show(this.Win, Message.WE010_004, Display.DLG_WARNING, MessageBoxButton.OK, MessageBoxImage.Warning);
                                return changeState;
                            }

                            tanSuUchiKbn = selDetailM.MEISAI_KIN_UCHI_KBN;
                            tanSuKeisanShiki = selDetailM.MEISAI_TN_KEISANSHIKI;

                            if (isClear)
                            {
                                selDetailM.MEISAI_KIN_UCHI_KBN = 0;
                                selDetailM.MEISAI_TN_KEISANSHIKI = null;
                                // Clearing refreshes the whole Meisai row through
                                // UpdateDirectMeisai, which the set path does not call.
                                DataControl.UpdateDirectMeisai(meisai);
                            }
                            else
                            {
                                // Setting a value fixes the kind at 5 and stores the number after
                                // EffectiveDigit with 4 and SAGE.
                                selDetailM.MEISAI_KIN_UCHI_KBN = 5;
                                selDetailM.MEISAI_TN_KEISANSHIKI = formula;
                                selDetailM.MEISAI_TN = CommonUtility.EffectiveDigit(decValue, 4, CommonUtility.EFFECTIVE_TYPE.SAGE).Value;
                            }

                            // The change flag depends only on the kind and the formula, not on the
                            // number that was stored.
                            if (tanSuUchiKbn != selDetailM.MEISAI_KIN_UCHI_KBN ||
                                tanSuKeisanShiki != selDetailM.MEISAI_TN_KEISANSHIKI)
                            {
                                changeState = true;
                            }
                        }
                        #endregion
                    }
                    break;
            }
            // Reaching this point means every check passed; the flag is true only if a comparison
            // above found a difference.
            return changeState;
        }
        #endregion

        #region 正負変換
        /// <summary>
        /// 正負変換(内訳/明細)
        /// </summary>
        public async void MinusConvert()
        {
            // This method is async void, so callers cannot await it. For a DataKbn other than
            // these two, the flag stays false and no undo is pushed.
            bool changeStage = false;
            switch (DataKbn)
            {
                case E010_MitsumoriCommon.DATA_KBN.UCHIWAKE:
                    changeStage = await minusConvUchiwake();
                    break;
                case E010_MitsumoriCommon.DATA_KBN.MEISAI:
                    changeStage = await minusConvMeisai();
                    break;
            }
            if (changeStage)
            {
                // Unlike the set and clear paths, this calls PushUndo with no argument.
                PushUndo();
            }
        }
        #endregion
    }
}
