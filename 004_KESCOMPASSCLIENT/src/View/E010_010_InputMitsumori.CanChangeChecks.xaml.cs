/*
 * Guards and follow-up actions for edits to the attribute, kind and kin columns of the active
 * panel's estimate grid, for both uchiwake and meisai rows. Each check reads the edited row's view
 * model from the grid row's Tag and compares its current values with the new value. It then
 * consults the panel's MitsumoriCalc and DataControl, returning false to reject the edit, in some
 * cases after a message box. zokuseiChangeAction resolves a newly entered attribute through
 * MitsumoriInitData.HanyoNameList and then has the panel reset attributes and clear unit-price
 * comments on the row's detail entries. All methods read ActivePanel and its Spread, so the cell
 * they receive must belong to that panel's grid.
 */
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using GrapeCity.Windows.SpreadGrid;
using IG_CLIENT_CUSTOM;
using K_ESCOMPASS_CLIENT.Resource;
using K_ESCOMPASS_COMMON_LIB.DataObject.DObject;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using K_ESCOMPASS_COMMON_LIB.DataObject.ViewModel;
using K_ESCOMPASS_CLIENT.Model;
using K_ESCOMPASS_COMMON_LIB.DataObject.WebService;
using K_ESCOMPASS_CLIENT_LIB.Constant;
using K_ESCOMPASS_CLIENT.Properties;
using SYMETEC_COMMON_LIB.DataObject.UserDataType;
using SYMETEC_COMMON_LIB.Constant;

namespace K_ESCOMPASS_CLIENT.View
{
    #region View Mitsumori

    /// <summary>
    /// E010_010_InputMitsumori.xaml の相互作用ロジック
    /// </summary>
    public partial class E010_010_InputMitsumori : KXamRibbonWindow
    {
        #region Private Method

        #region 属性チェック

        /// <summary>
        /// 変更できない属性への変更が入力されたかどうかをチェック
        /// </summary>
        /// <param name="cell">対象のセルの情報</param>
        /// <param name="colInf">対象列の情報</param>
        /// <param name="udtZokuseiKei">属性種別</param>
        /// <returns></returns>
        private bool canChangeZokusei(Cell cell, DObjMitsumoriColumnInf colInf, UdtHanyoNameRet udtZokuseiKei)
        {
            // The grid, the calculation helper and the data helper all come from this one panel,
            // so the cell position is interpreted against its Spread.
            var panle = ActivePanel;
            var spread = panle.Spread;
            VmUchiwakeView vmUchiwakeView;
            UdtIOUchiwakeInf udtIoUchiwakeInf;
            int selectRowIdx;
            VmUchiwakeView vmUchiwakeViewForCheck;

            // Only the four attribute columns (code and name, for uchiwake and meisai) are
            // checked; any other column reaches the final return true.
            switch (colInf.ColumnName)
            {
                case E010_MitsumoriCommon.COL_NAME_UCHIWAKE_ZOKUSEI_KBN:
                case E010_MitsumoriCommon.COL_NAME_UCHIWAKE_ZOKUSEI_KBN_NM:
                    // The row's Tag holds the row's view model; its UchiwakeKihon supplies the
                    // attribute currently stored, which is compared with the new one below.
                    vmUchiwakeView = spread.Rows[cell.Position.Row].Tag as VmUchiwakeView;
                    udtIoUchiwakeInf = vmUchiwakeView.UchiwakeKihon;

                    // 内訳属性種別は【3～19】のいずれか、または花火対応の区分に変更する場合のみチェック処理を行う
                    if (udtZokuseiKei.HANYO_MEISHO_KBN >= 3 &&
                        udtZokuseiKei.HANYO_MEISHO_KBN <= 19 ||
                        udtZokuseiKei.CATEGORY_NO == 8700) //花火対応
                    {
                        // This block is reached when the new value's HANYO_MEISHO_KBN is in 3..19
                        // or its CATEGORY_NO is 8700, since && binds before ||. If the current
                        // attribute is also in 3..19 and is not 9, the change is allowed at once;
                        // for example, current 5 to new 12 returns true here, while current 9
                        // falls through.
                        if (udtIoUchiwakeInf.UCHIWAKE_ZOKUSEI_KBN >= 3 &&
                            udtIoUchiwakeInf.UCHIWAKE_ZOKUSEI_KBN <= 19 &&
                            udtIoUchiwakeInf.UCHIWAKE_ZOKUSEI_KBN != 9)
                        {
                            // 編集対象の内訳データが人件費（代価、経費、関係）の場合は属性はその他-単価＋明細は人件費に変更可能
                            return true;
                        }
                        // From here on, only a new value whose CATEGORY_NO is 8700 goes on to the
                        // detail, flag and option checks. For example, a new value 10 from another
                        // category returns true here even when the current attribute is 0 or 9.
                        if (udtZokuseiKei.CATEGORY_NO != 8700)
                        { //花火対応
                            return true;
                        }

                        // 回明細存在チェック
                        if (panle.MitsumoriCalc.HasKaiUchiwake(udtIoUchiwakeInf))
                        {
                            // 以下、明細存在チェックの対象
                            // 細目内訳から製品合計(3000)が録られている場合で、属性が下記のいずれに変更をしようとする場合はエラーとする。
                            // －その他-単価
                            // －諸経費
                            // －価格 ※エラー
                            // －回数 ※エラー
                            // －工 ※エラー
                            // －係数（人力）
                            // －調整内訳
                            // －情報利用料
                            // －代価：代価（12の1）
                            // －代価：代価（通信）
                            // －代価：代価（旅費1）
                            // －代価：代価（旅費2）
                            // －人件費
                            // －雑

                            MessageBox.Show(this, Message.IE010_049, Display.DLG_MESSAGE, MessageBoxButton.OK, MessageBoxImage.Asterisk);
                            // A row from which a kai breakdown is taken rejects the change after
                            // showing IE010_049.
                            return false;
                        }

                        // 対象内訳行のデータで「明細有単価行」が存在する場合はメッセージを表示して処理を抜ける
                        selectRowIdx = spread.ActiveRowIndex;
                        // The row used for this check comes from DataControl by the spread's
                        // active row index, not by the edited cell's row. A null result or a null
                        // UchiwakeDetail skips this check.
                        vmUchiwakeViewForCheck = panle.DataControl.GetUMainViewByRowIdx(spread, selectRowIdx, false);
                        if (vmUchiwakeViewForCheck != null && vmUchiwakeViewForCheck.UchiwakeDetail != null)
                        {
                            // Any detail entry whose HAIJO_FLG is true blocks the change;
                            // IE010_060 is shown and false returned.
                            if (vmUchiwakeViewForCheck.UchiwakeDetail.Any(x => x.Value.HAIJO_FLG == true))
                            {
                                MessageBox.Show(this, Message.IE010_060, Display.DLG_MESSAGE, MessageBoxButton.OK, MessageBoxImage.Asterisk);
                                return false;
                            }
                        }

                        //ジョイント見積オプション対応
                        if (ClientConstant.OPT_CODE.JOINT_MIT == ((App)Application.Current).OptionCode)
                        {
                            // Under the joint estimate option, any row whose KanriRowState is not
                            // "N" is rejected with WE010_006 unless the new HANYO_MEISHO_KBN is 9.
                            // No confirmation is offered on this path.
                            if (vmUchiwakeView.KanriRowState != "N" &&
                                udtZokuseiKei.HANYO_MEISHO_KBN != 9)
                            {
                                MessageBox.Show(this, Message.WE010_006, Display.DLG_MESSAGE, MessageBoxButton.OK, MessageBoxImage.Exclamation);
                                return false;
                            }
                        }
                        else if
                        (
                            Settings.Default.ENV_OUTPUT_WARNING_MEISAI_TO_KEI &&    //28173 内訳、明細を計に変更時の確認ダイアログ オプション設定対象化
                            vmUchiwakeView.KanriRowState != "N" &&
                            udtZokuseiKei.HANYO_MEISHO_KBN != 9
                        )
                        {
                            // Without the joint option, the ENV_OUTPUT_WARNING_MEISAI_TO_KEI
                            // setting turns the same condition into a Yes/No question. No rejects
                            // the edit; Yes falls through to true.
                            MessageBoxResult result = MessageBox.Show(this, Message.QE010_025, Display.DLG_MESSAGE, MessageBoxButton.YesNo, MessageBoxImage.Question);
                            if (result == MessageBoxResult.No)
                            {
                                return false;
                            }
                        }
                    }

                    // Reached when the new value lies outside the checked range or every check
                    // above has passed.
                    return true;

                case E010_MitsumoriCommon.COL_NAME_MEISAI_ZOKUSEI_KBN:
                case E010_MitsumoriCommon.COL_NAME_MEISAI_ZOKUSEI_KBN_NM:
                    // The meisai path mirrors the uchiwake path with the range 3..18 and without
                    // the category 8700 branch.
                    VmMeisaiView vmMeisaiViewForDataKbnChg = spread.Rows[cell.Position.Row].Tag as VmMeisaiView;

                    UdtIOMeisaiInf udtIoMeisaiInf = vmMeisaiViewForDataKbnChg.MeisaiKihon;
                    // 明細属性種別は【3～18】のいずれかに変更する場合のみチェック処理を行う
                    if (udtZokuseiKei.HANYO_MEISHO_KBN >= 3 && udtZokuseiKei.HANYO_MEISHO_KBN <= 18)
                    {
                        // A current attribute in 3..18 allows the change. Unlike the uchiwake path
                        // there is no exclusion of 9, and any target in 3..18 coming from outside
                        // that range always proceeds to the checks below.
                        if (udtIoMeisaiInf.MEISAI_ZOKUSEI_KBN >= 3 &&
                            udtIoMeisaiInf.MEISAI_ZOKUSEI_KBN <= 18)
                        {
                            // 編集対象の明細データが人件費（代価、経費、関係）の場合は属性はその他-単価＋明細は人件費に変更可能
                            return true;
                        }

                        // 明細存在チェック
                        if (panle.MitsumoriCalc.HasKaiMeisai(udtIoMeisaiInf))
                        {
                            // 以下、明細存在チェックの対象
                            // 細目内訳から製品合計(3000)が録られている場合で、属性が下記のいずれに変更をしようとする場合はエラーとする。
                            // －単価
                            // －その他
                            // －価格 ※エラー
                            // －回数 ※エラー
                            // －工 ※エラー
                            // －係数（人力）
                            // －雑
                            // －工法調整
                            // －情報提供料
                            // －代価：代価（12の1）
                            // －代価：代価（通信）
                            // －代価：代価（旅費1）
                            // －代価：代価（旅費2）
                            // －人件費

                            MessageBox.Show(this, Message.IE010_049, Display.DLG_MESSAGE, MessageBoxButton.OK, MessageBoxImage.Asterisk);
                            // A meisai row from which a kai breakdown is taken is rejected with
                            // the same IE010_049 message as on the uchiwake path.
                            return false;
                        }

                        // 対象明細行のデータで「明細有単価行」が存在する場合はメッセージを表示して処理を抜ける
                        selectRowIdx = spread.ActiveRowIndex;
                        // The row is looked up through GetMeisaiViewMainRow with only the active
                        // row index; a null row or a null MeisaiDetail skips the HAIJO_FLG test.
                        var mirForCheck = ActivePanel.DataControl.GetMeisaiViewMainRow(selectRowIdx, false);
                        if (mirForCheck != null && mirForCheck.MeisaiDetail != null)
                        {
                            if (mirForCheck.MeisaiDetail.Any(x => x.Value.HAIJO_FLG == true))
                            {
                                MessageBox.Show(this, Message.IE010_060, Display.DLG_MESSAGE, MessageBoxButton.OK, MessageBoxImage.Asterisk);
                                return false;
                            }
                        }

                        //ジョイント見積オプション対応
                        if (ClientConstant.OPT_CODE.JOINT_MIT == ((App)Application.Current).OptionCode)
                        {
                            // Under the joint option, every row whose state is not "N" is
                            // rejected; unlike the uchiwake path, no target value is exempted.
                            if (vmMeisaiViewForDataKbnChg.KanriRowState != "N")
                            {
                                MessageBox.Show(this, Message.WE010_006, Display.DLG_MESSAGE, MessageBoxButton.OK, MessageBoxImage.Exclamation);
                                return false;
                            }
                        }
                        else if
                        (
                            Settings.Default.ENV_OUTPUT_WARNING_MEISAI_TO_KEI &&    //28173 内訳、明細を計に変更時の確認ダイアログ オプション設定対象化
                            vmMeisaiViewForDataKbnChg.KanriRowState != "N"
                        )
                        {
                            // The confirmation is shown only when the setting is on and the row's
                            // state is not "N"; answering No cancels the edit.
                            MessageBoxResult result = MessageBox.Show(this, Message.QE010_025, Display.DLG_MESSAGE, MessageBoxButton.YesNo, MessageBoxImage.Question);
                            if (result == MessageBoxResult.No)
                            {
                                return false;
                            }
                        }
                    }

                    // Meisai targets outside 3..18, and those that passed every check, are
                    // accepted.
                    return true;
            }

            // Columns other than the attribute columns are never rejected here.
            return true;
        }

        /// <summary>
        /// 属性フィールド変更時の単価行コメント情報/ロックデータ対応
        /// </summary>
        /// <param name="cell"></param>
        /// <param name="colInf"></param>
        /// <param name="setCellVal"></param>
        private void zokuseiChangeAction(Cell cell, DObjMitsumoriColumnInf colInf, object setCellVal)
        {
            // setCellVal is cast to int? for the code columns and to string for the name columns,
            // so its runtime type must match the column being edited.
            var spread = ActivePanel.Spread;
            UdtHanyoNameRet udtZokusei = null;
            UdtHanyoNameRet udtHanyoNameRet = null;
            int? newZokuseiKbn = null;
            VmUchiwakeView vmUchiwakeView;
            IEnumerable<UdtIOUchiwakeDetail> udtIOUchiwakeDetails;
            VmMeisaiView vmMeisaiView;
            IEnumerable<UdtIOMeisaiDetail> udtIOMeisaiDetails;
            // The panel's DataKbn selects the uchiwake or meisai branch; a column is only matched
            // inside its own branch, and other data kinds do nothing.
            var dataKbn = ActivePanel.DataKbn;

            if (dataKbn == E010_MitsumoriCommon.DATA_KBN.UCHIWAKE)
            {
                switch (colInf.ColumnName)
                {
                    case E010_MitsumoriCommon.COL_NAME_UCHIWAKE_ZOKUSEI_KBN:
                        // The code is looked up first in the UCHIWAKE_ZOKUSEI_KEI_KBN category
                        // and, if no record is found, in category 8700. CnvZokueiFromZokuseiKei
                        // then maps the record to the attribute record whose HANYO_MEISHO_KBN
                        // becomes the new attribute.
                        udtHanyoNameRet = E010_MitsumoriCommon.GetHanyoNameRecord(MitsumoriInitData.HanyoNameList, K_ESCOMPASS_CLIENT_LIB.Constant.CategoryConstant.UCHIWAKE_ZOKUSEI_KEI_KBN, (int?)setCellVal);
                        if (udtHanyoNameRet == null)
                        {
                            udtHanyoNameRet = E010_MitsumoriCommon.GetHanyoNameRecord(MitsumoriInitData.HanyoNameList, 8700, (int?)setCellVal);
                        }
                        udtZokusei = E010_MitsumoriCommon.CnvZokueiFromZokuseiKei(MitsumoriInitData.HanyoNameList, udtHanyoNameRet);
                        newZokuseiKbn = udtZokusei.HANYO_MEISHO_KBN;

                        break;

                    case E010_MitsumoriCommon.COL_NAME_UCHIWAKE_ZOKUSEI_KBN_NM:
                        // The same two-step lookup is done with the displayed name instead of the
                        // code.
                        udtHanyoNameRet = E010_MitsumoriCommon.GetHanyoNameRecord(MitsumoriInitData.HanyoNameList, K_ESCOMPASS_CLIENT_LIB.Constant.CategoryConstant.UCHIWAKE_ZOKUSEI_KEI_KBN, (string)setCellVal);
                        if (udtHanyoNameRet == null)
                        {
                            udtHanyoNameRet = E010_MitsumoriCommon.GetHanyoNameRecord(MitsumoriInitData.HanyoNameList, 8700, (string)setCellVal);
                        }
                        udtZokusei = E010_MitsumoriCommon.CnvZokueiFromZokuseiKei(MitsumoriInitData.HanyoNameList, udtHanyoNameRet);
                        newZokuseiKbn = udtZokusei.HANYO_MEISHO_KBN;
                        break;

                    default:
                        // Columns other than the uchiwake attribute columns leave the row
                        // untouched.
                        return;
                }

                vmUchiwakeView = spread.Rows[cell.Position.Row].Tag as VmUchiwakeView;
                // The detail values are materialized into an array, so both panel calls below
                // receive the same fixed sequence rather than the dictionary's value collection.
                udtIOUchiwakeDetails = vmUchiwakeView.UchiwakeDetail.Values.Select(A => A).ToArray();

                // Attributes derived from the new value are reset first, then unit-price comments
                // are cleared; both calls get the header record, the detail array and the resolved
                // attribute.
                ActivePanel.ResetZokuseiFromKei(vmUchiwakeView.UchiwakeKihon, udtIOUchiwakeDetails, newZokuseiKbn);
                ActivePanel.ClearTankaCommentToUchiwake(vmUchiwakeView.UchiwakeKihon, udtIOUchiwakeDetails, newZokuseiKbn);
            }
            else if (dataKbn == E010_MitsumoriCommon.DATA_KBN.MEISAI)
            {
                switch (colInf.ColumnName)
                {
                    case E010_MitsumoriCommon.COL_NAME_MEISAI_ZOKUSEI_KBN:
                        // For meisai rows the lookup uses only the MEISAI_ZOKUSEI_KEI_KBN
                        // category, with no fallback to category 8700.
                        udtHanyoNameRet = E010_MitsumoriCommon.GetHanyoNameRecord(MitsumoriInitData.HanyoNameList, K_ESCOMPASS_CLIENT_LIB.Constant.CategoryConstant.MEISAI_ZOKUSEI_KEI_KBN, (int?)setCellVal);
                        udtZokusei = E010_MitsumoriCommon.CnvZokueiFromZokuseiKei(MitsumoriInitData.HanyoNameList, udtHanyoNameRet);
                        newZokuseiKbn = udtZokusei.HANYO_MEISHO_KBN;
                        break;

                    case E010_MitsumoriCommon.COL_NAME_MEISAI_ZOKUSEI_KBN_NM:
                        // The name column goes through the same single-category lookup, keyed by
                        // the displayed text.
                        udtHanyoNameRet = E010_MitsumoriCommon.GetHanyoNameRecord(MitsumoriInitData.HanyoNameList, K_ESCOMPASS_CLIENT_LIB.Constant.CategoryConstant.MEISAI_ZOKUSEI_KEI_KBN, (string)setCellVal);
                        udtZokusei = E010_MitsumoriCommon.CnvZokueiFromZokuseiKei(MitsumoriInitData.HanyoNameList, udtHanyoNameRet);
                        newZokuseiKbn = udtZokusei.HANYO_MEISHO_KBN;

                        break;

                    default:
                        return;
                }

                vmMeisaiView = spread.Rows[cell.Position.Row].Tag as VmMeisaiView;
                // As on the uchiwake side, the detail values are copied into an array before being
                // handed to the panel.
                udtIOMeisaiDetails = vmMeisaiView.MeisaiDetail.Values.Select(A => A).ToArray();

                // The meisai header record and its details receive the same reset followed by the
                // comment clearing.
                ActivePanel.ResetZokuseiFromKei(vmMeisaiView.MeisaiKihon, udtIOMeisaiDetails, newZokuseiKbn);
                ActivePanel.ClearTankaCommentToMeisai(vmMeisaiView.MeisaiKihon, udtIOMeisaiDetails, newZokuseiKbn);
            }
        }

        #endregion 属性チェック

        #region 種別チェック

        /// <summary>
        /// 変更できない種別への変更が入力されたかどうかをチェック
        /// </summary>
        /// <param name="cell">対象のセルの情報</param>
        /// <param name="colInf">対象列の情報</param>
        /// <param name="newVal">新しい値(見直後の値)</param>
        /// <returns></returns>
        private bool canChangeShubetsu(Cell cell, DObjMitsumoriColumnInf colInf, int? newVal)
        {
            var panel = ActivePanel;
            var spread = panel.Spread;
            VmUchiwakeView vmUchiwakeView;
            UdtIOUchiwakeInf udtIoUchiwakeInf;

            // Only the two uchiwake kind columns are checked; every other column returns true.
            switch (colInf.ColumnName)
            {
                case E010_MitsumoriCommon.COL_NAME_UCHIWAKE_SHUBETSU_KBN:
                case E010_MitsumoriCommon.COL_NAME_UCHIWAKE_SHUBETSU_KBN_NM:
                    vmUchiwakeView = spread.Rows[cell.Position.Row].Tag as VmUchiwakeView;
                    udtIoUchiwakeInf = vmUchiwakeView.UchiwakeKihon;

                    // An unchanged kind is accepted at once, so re-entering the current value
                    // never reaches the breakdown check.
                    if (udtIoUchiwakeInf.UCHIWAKE_SHUBETSU_KBN == newVal)
                    {
                        return true;
                    }

                    // 回明細存在チェック
                    if (panel.MitsumoriCalc.HasKaiUchiwake(udtIoUchiwakeInf))
                    {
                        // 以下、明細存在チェックの対象
                        // 細目内訳行から【3000】製品合計に変更しようとするか、【3000】製品合計の行から他の種別に変更をしようとする場合はエラースルー
                        return false;
                    }

                    // A row from which a kai breakdown is taken returns false without any message
                    // box, unlike the attribute check; any other row falls through to true.
                    break;
            }

            return true;
        }

        #endregion 種別チェック

        #region 金抜きチェック

        /// <summary>
        /// 変更できない金抜きへの変更が入力されたかどうかをチェック
        /// </summary>
        /// <param name="cellInf">対象のセルの情報</param>
        /// <param name="colInf">対象列の情報</param>
        /// <param name="newVal">新しい値(見直後の値)</param>
        /// <returns></returns>
        private bool canChangeKinKbn(Cell cellInf, DObjMitsumoriColumnInf colInf, int? newVal)
        {
            var panel = ActivePanel;
            var spread = panel.Spread;
            VmUchiwakeView vmUchiwakeView = null;
            VmMeisaiView vmMeisaiView = null;

            // The first switch decides whether the new value needs checking at all. Only changes
            // the pattern checks accept go on to the breakdown check in the second switch.
            switch (colInf.ColumnName)
            {
                case E010_MitsumoriCommon.COL_NAME_UCHIWAKE_KIN_UCHI_KBN:
                case E010_MitsumoriCommon.COL_NAME_UCHIWAKE_KIN_UCHI_KBN_NM:
                    vmUchiwakeView = spread.Rows[cellInf.Position.Row].Tag as VmUchiwakeView;

                    // 変更チェック
                    if (!isChkForChangeUchiwakeKinKbn(vmUchiwakeView, newVal))
                    {
                        return true;
                    }
                    break;

                case E010_MitsumoriCommon.COL_NAME_MEISAI_KIN_UCHI_KBN:
                case E010_MitsumoriCommon.COL_NAME_MEISAI_KIN_UCHI_KBN_NM:
                    vmMeisaiView = spread.Rows[cellInf.Position.Row].Tag as VmMeisaiView;

                    // 変更チェック
                    if (!isChkForChangeMeisaiKinKbn(vmMeisaiView, newVal))
                    {
                        return true;
                    }
                    break;

                default:
                    // Columns other than the four kin columns pass without checks.
                    return true;
            }

            // Both switches test the same column name, so each branch here uses the view model
            // assigned by its matching branch above.
            switch (colInf.ColumnName)
            {
                case E010_MitsumoriCommon.COL_NAME_UCHIWAKE_KIN_UCHI_KBN:
                case E010_MitsumoriCommon.COL_NAME_UCHIWAKE_KIN_UCHI_KBN_NM:

                    // 回明細存在チェック
                    if (panel.MitsumoriCalc.HasKaiUchiwake(vmUchiwakeView.UchiwakeKihon))
                    {
                        // 以下、明細存在チェックの対象
                        // 変更対象の内訳行から製品合計が録られている場合はエラースルー
                        return false;
                    }

                    // An uchiwake row from which a kai breakdown is taken rejects the new kin
                    // value without a message; otherwise the change is allowed.
                    break;

                case E010_MitsumoriCommon.COL_NAME_MEISAI_KIN_UCHI_KBN:
                case E010_MitsumoriCommon.COL_NAME_MEISAI_KIN_UCHI_KBN_NM:

                    // 明細存在チェック
                    if (panel.MitsumoriCalc.HasKaiMeisai(vmMeisaiView.MeisaiKihon))
                    {
                        // 変更対象の明細行から製品合計が録られている場合はエラースルー
                        return false;
                    }

                    // The meisai branch applies the same rule through HasKaiMeisai.
                    break;
            }

            return true;
        }

        /// <summary>
        /// 内訳金抜きフィールドを変更できるかのチェック
        /// </summary>
        /// <param name="vmView"></param>
        /// <param name="newVal"></param>
        /// <returns>差額行属性と変更内容が切替可能かのフラグ(true：切替OK、false:切替NG)</returns>
        private bool isChkForChangeUchiwakeKinKbn(VmUchiwakeView vmView, int? newVal)
        {
            // Returns true only when the new value is a permitted switch for an existing row whose
            // attribute is a unit-price kind.
            var udtInf = vmView.UchiwakeKihon;

            // 新規行の場合は差額行属性変更不可
            if (vmView.KanriRowState == "N" ||
                udtInf.UPDATE_CD == "I" ||
                (udtInf.KARAGYO_FLG ?? false))
            {
                // Rows in state "N", rows with UPDATE_CD "I", and rows whose KARAGYO_FLG is true
                // are never switchable; a null flag counts as false.
                return false;
            }

            // 差額行属性が「その他-単価行」または「人件費-単価行」または「費用-単価行」場合のみ切替可能
            switch (udtInf.UCHIWAKE_ZOKUSEI_KBN)
            {
                // Only current attributes 0, 1 and 2 continue; any other attribute returns false.
                case 0:
                case 1:
                case 2:
                    break;

                default:
                    return false;
            }

            // 切替パターンをチェック
            switch (newVal)
            {
                // New value 3 is allowed only when the kind is 0, new value 7 only when the kind
                // is 3, and 0, 2 or 5 always. For example, with kind 3, new 7 gives true but new 3
                // gives false; a null or unlisted value matches no case and gives false.
                case 3:
                    // 【※2】差額行属性が「その他-単価行」の場合
                    if (udtInf.UCHIWAKE_SHUBETSU_KBN == 0)
                    {
                        // 内訳の種別が「変更」の場合, 切替可能
                        return true;
                    }
                    break;

                case 7:
                    // 【※2】差額行属性が「人件費-単価行」の場合
                    if (udtInf.UCHIWAKE_SHUBETSU_KBN == 3)
                    {
                        // 内訳の種別が「金抜変更」の場合, 切替可能
                        return true;
                    }
                    break;

                case 0:
                case 2:
                case 5:
                    // 【※】差額行属性が「その他-単価行」「人件費-単価行」「費用-単価行」 ⇒"その他", "人件費2", "予定価格内費"
                    return true;
            }

            // 変更不可
            return false;
        }

        /// <summary>
        /// 明細金抜きフィールドを変更できるかのチェック
        /// </summary>
        /// <param name="vmView"></param>
        /// <param name="newVal"></param>
        /// <returns>差額行属性と変更内容が切替可能かのフラグ(true：切替OK、false:切替NG)</returns>
        private bool isChkForChangeMeisaiKinKbn(VmMeisaiView vmView, int? newVal)
        {
            // Same shape as the uchiwake check, but without the UPDATE_CD test.
            var udtInf = vmView.MeisaiKihon;

            // 新規行の場合は差額行属性変更不可
            if (vmView.KanriRowState == "N" ||
                (udtInf.KARAGYO_FLG ?? false))
            {
                return false;
            }

            // 差額行属性が単価行以外場合、切替不可
            switch (udtInf.MEISAI_ZOKUSEI_KBN)
            {
                // Only current meisai attributes 0, 1 and 2 can be switched.
                case 0:
                case 1:
                case 2:
                    break;
                default:
                    return false;
            }

            // 切替パターンをチェック
            switch (newVal)
            {
                // New values 0, 1, 2, 5 and 9 are accepted whatever the meisai kind is; any other
                // value, including null, gives false.
                case 0:
                case 1:
                case 2:
                case 5:
                case 9:
                    return true;
            }

            // 変更不可
            return false;
        }

        /// <summary>
        /// 内訳金抜きフィールドを変更できるかのチェック(単位数量)
        /// </summary>
        /// <param name="cellInf"></param>
        /// <param name="newVal"></param>
        /// <returns>OK/NG</returns>
        private bool isChkForChangeUchiwakeKinKbnByTani(Cell cellInf, int? newVal)
        {
            var spread = ActivePanel.Spread;
            var vmUchiwakeView = spread.Rows[cellInf.Position.Row].Tag as VmUchiwakeView;

            // 参照対象取得（内訳）
            if (newVal != 5)
            {
                // Only the new value 5 needs the unit-quantity lock test; any other value,
                // including null, is accepted.
                return true;
            }

            // The header info for the cell's column gives MototeiKbn, which, cast to int, is the
            // key selecting the matching entry in UchiwakeDetail.
            DObjMitsumoriColumnHeader cellColInf = E010_MitsumoriCommon.GetColumnHeaderInfo(cellInf.Position.ColumnName);
            var selectedUchi = vmUchiwakeView.UchiwakeDetail[(int)cellColInf.MototeiKbn];

            // The result is inverted, so a detail entry that IsLockTankaByTani reports as locked
            // rejects the value 5.
            return !ActivePanel.IsLockTankaByTani(selectedUchi);
        }

        /// <summary>
        /// 明細金抜きフィールドを変更できるかのチェック(単位数量)
        /// </summary>
        /// <param name="cellInf"></param>
        /// <param name="newVal"></param>
        /// <returns>OK/NG</returns>
        private bool isChkForChangeMeisaiKinKbnByTani(Cell cellInf, int? newVal)
        {
            var spread = ActivePanel.Spread;
            var vmMeisaiView = spread.Rows[cellInf.Position.Row].Tag as VmMeisaiView;

            // 参照対象取得（明細）
            if (newVal != 5)
            {
                // The meisai version accepts any value other than 5 in the same way.
                return true;
            }

            DObjMitsumoriColumnHeader cellColInf = E010_MitsumoriCommon.GetColumnHeaderInfo(cellInf.Position.ColumnName);
            // The column's MototeiKbn selects the matching MeisaiDetail entry, as on the uchiwake
            // side.
            var selectedMeisai = vmMeisaiView.MeisaiDetail[(int)cellColInf.MototeiKbn];

            // A locked meisai detail entry makes the check return false.
            return !ActivePanel.IsLockTankaByTani(selectedMeisai);
        }

        #endregion 金抜きチェック

        #endregion Private Method
    }

    #endregion View Mitsumori
}
