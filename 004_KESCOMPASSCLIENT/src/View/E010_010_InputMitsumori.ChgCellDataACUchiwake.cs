/*
 * Applies a value picked in the general-purpose selection dialog to one cell of the active panel's
 * quote grid, where each row's Tag holds either an uchiwake view model (VmUchiwakeView) or a
 * meisai view model (VmMeisaiView). The method runs guard checks, opens the dialog, and reads the
 * chosen value by reflection. It then validates the value per column, runs the linked calculation
 * and writes the cell. After that it adjusts the row's view model for columns with side effects,
 * restores linked cells, recalculates, and records an undo step. It shares window state with the
 * rest of the partial class, chiefly isUpdateKinKbn, SuryoTanKaKbn and SuryoRendoPrm. It returns
 * false as soon as any check or the dialog stops the change.
 */
using System;
using System.Data;
using System.Linq;
using System.Linq.Expressions;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Runtime.Remoting.Messaging;
using System.Runtime.Serialization.Formatters.Binary;
using System.Security.Permissions;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Threading;
using Infragistics.Windows.DockManager.Events;
using K_ESCOMPASS_CLIENT.Model;
using K_ESCOMPASS_CLIENT.Properties;
using K_ESCOMPASS_CLIENT_CUSTOM;
using K_ESCOMPASS_CLIENT_LIB.Constant;
using K_ESCOMPASS_COMMON_LIB.DataObject;
using K_ESCOMPASS_COMMON_LIB.DataObject.DObject;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using K_ESCOMPASS_COMMON_LIB.DataObject.ViewModel;
using K_ESCOMPASS_COMMON_LIB.Utility;
using SYMETEC_COMMON_LIB.DataObject.UserDataType;
using K_ESCOMPASS_CLIENT.Resource;

namespace K_ESCOMPASS_CLIENT.View
{
    /// <summary>
    /// 見積書入力画面
    /// </summary>
    public partial class E010_010_InputMitsumori : IG_CLIENT_CUSTOM.KXamRibbonWindow
    {
        /// <summary>
        /// 汎用選択画面によるセル値変更処理
        /// </summary>
        /// <param name="cell">セル情報</param>
        /// <param name="colInf">列ヘッダ情報</param>
        /// <returns>処理成否</returns>
        public async Task<bool> chgCellDataACUchiwake(GrapeCity.Windows.SpreadGrid.Cell cell, DObjMitsumoriColumnHeader colInf)
        {
            // Every later lookup goes through ActivePanel and its Spread, so the method works only
            // on the panel that is active when it starts.
            var panel = ActivePanel;
            var spread = panel.Spread;
            // Set only in the YAKAN branch, when the night surcharge rate really changes; it
            // forces an undo entry even if the cell text itself stays the same.
            bool isChangeYakanWarimashiRtMeisaiView = false;
            // This shared flag is cleared before any check runs, so a value left over from an
            // earlier edit cannot trigger the direct uchiwake or meisai update further down.
            isUpdateKinKbn = false;

            // ベース情報
            var vmUc = spread.Rows[cell.Position.Row].Tag as VmUchiwakeView;
            // A row's Tag is one kind of view model, so usually only one of vmUc and vmMei is
            // non-null. The KEI_KBN branch near the end relies on this to decide which mapping to
            // apply.
            var vmMei = spread.Rows[cell.Position.Row].Tag as VmMeisaiView;

            // The panel check gets both view models and the column name, and a false result stops
            // the edit before the dialog opens.
            if (!ActivePanel.displayMessageWhenKeiGyoCannotInputSuryoTani(vmUc, vmMei, colInf.ColumnName))
            {
                return false;
            }

            // A second precondition on the selected cell; when it fails, nothing has been shown or
            // changed yet.
            if (!inputSelectCellCheckForTwoRec(spread, cell))
            {
                return false;
            }

            // 業務区分チェック
            if (ClientConstant.OPT_CODE.tellador == ((App)Application.Current).OptionCode)
            {
                // Applies only under the tellador option code: a column whose header has
                // MototeiKbn 0 cannot be edited through this dialog, and the method returns false
                // without a message.
                var columnInfo = E010_MitsumoriCommon.GetColumnHeaderInfo(cell.Position.ColumnName);

                if (columnInfo.MototeiKbn == 0)
                {
                    return false;
                }
            }

            // The dialog is prepared asynchronously; null means no selection window could be built
            // for this cell and column, which ends the edit.
            E010_020_SelectHanyo winSeleHanyo = await ShowHanyoWindow(cell, colInf);

            if (null == winSeleHanyo)
            {
                return false;
            }

            // pInput is the cell's value before the change. It is the dialog's initial value and
            // is also compared with the result at the end to decide whether to push an undo step.
            var pInput = cell.Value;
            var columnHeaderInfo = E010_MitsumoriCommon.GetColumnHeaderInfo(cell.Position.ColumnName);

            // For the uchiwake type-name column, the dialog's initial value is taken from the view
            // model's stored name rather than from what the cell shows.
            if (columnHeaderInfo.ItemName == "UCHIWAKE_SHUBETSU_KBN_NM")
            {
                vmUc = (spread.Rows[cell.Position.Row].Tag as VmUchiwakeView);

                // If the row is not an uchiwake row, vmUc is null and pInput keeps the raw cell
                // value.
                if (vmUc != null) pInput = vmUc.UchiwakeKihon.UCHIWAKE_SHUBETSU_KBN_NM;
            }

            // Column names can carry parts joined by "__". For example, "A__B__90" splits into
            // three parts, the third parses to 90, and such a column is editable here only while
            // MitViewModel.IsGaibuEdit is true.
            if (cell.Position.ColumnName.Split(new string[] { "__" }, StringSplitOptions.None).Count() >= 3)
            {
                int ret = 0;
                if (int.TryParse(cell.Position.ColumnName.Split(new string[] { "__" }, StringSplitOptions.None)[2], out ret) && ret == 90)
                {
                    if (MitViewModel.IsGaibuEdit == false) return false;
                }
            }

            // The dialog gets the name of the field to match (RifferItem) and the current value.
            // Cancel, close and null all fail the "!= true" test, so only a confirmed pick goes
            // on.
            bool? result = winSeleHanyo.ShowDialog(colInf.RifferItem, pInput);

            if (result != true) return false;

            // The type of SelectedValue depends on the column; later branches cast it to
            // UdtHanyoNameRet, UdtYakanKbnB or UdtMstTeiKakeritsuB.
            var selectedValue = winSeleHanyo.SelectedValue;

            // The new cell value is read by reflection from the selected object's property named
            // by RifferItem, so the dialog's row type must expose a property with that exact name.
            object pOuput = selectedValue.GetType().GetProperty(colInf.RifferItem).GetValue(selectedValue);

            setMakerInfo(cell, colInf, selectedValue);
            // vm is what RendoCell later gets for restoring linked cells; for the attribute
            // columns it is replaced by the converted attribute item.
            object vm = selectedValue;

            UdtHanyoNameRet selectedItem = null;
            UdtHanyoNameRet selectedFieldVal = null;
            // cantChange collects the per-column permission checks, and isChkForChgUC records a
            // failed unit check; both are acted on only after the switch, so at most one of their
            // outcomes is reported.
            bool cantChange = false;
            bool isChkForChgUC = false;

            switch (colInf.ColumnName)
            {
                case "UCHIWAKE_ZOKUSEI_KBN":               // 内訳形態_内訳属性区分
                case "UCHIWAKE_ZOKUSEI_KBN_NM":            // 内訳形態_内訳属性区分_表示名
                case "MEISAI_ZOKUSEI_KBN":                // 明細形態_明細属性区分
                case "MEISAI_ZOKUSEI_KBN_NM":             // 明細形態_明細属性区分_表示名
                    // For attribute columns, the dialog returns a combined "zokusei kei" entry
                    // (selectedFieldVal). It is converted into the attribute entry that is
                    // actually stored (selectedItem); the raw entry is still needed later for its
                    // CATEGORY_NO and for the display-attribute code.
                    selectedFieldVal = selectedValue as UdtHanyoNameRet;
                    selectedItem = E010_MitsumoriCommon.CnvZokueiFromZokuseiKei(MitsumoriInitData.HanyoNameList, selectedFieldVal);
                    vm = selectedItem;
                    cantChange = !canChangeZokusei(cell, colInf, selectedFieldVal);
                    break;
                case "UCHIWAKE_SHUBETSU_KBN":             // 内訳形態_内訳種別区分
                case "UCHIWAKE_SHUBETSU_KBN_NM":          // 内訳形態_内訳種別区分_表示名
                    selectedItem = selectedValue as UdtHanyoNameRet;
                    // HANYO_MEISHO_KBN is the code of the picked general-name entry;
                    // canChangeShubetsu decides from it whether this row may take the new type.
                    cantChange = !canChangeShubetsu(cell, colInf, selectedItem.HANYO_MEISHO_KBN);
                    break;
                case "UCHIWAKE_KIN_UCHI_KBN":
                case "UCHIWAKE_KIN_UCHI_KBN_NM":
                    selectedItem = selectedValue as UdtHanyoNameRet;
                    cantChange = !canChangeKinKbn(cell, colInf, selectedItem.HANYO_MEISHO_KBN);
                    // The unit check is separate from the permission check because a failed unit
                    // check shows its own message after the switch.
                    isChkForChgUC = !isChkForChangeUchiwakeKinKbnByTani(cell, selectedItem.HANYO_MEISHO_KBN);  // 単位チェック

                    if (!cantChange && !isChkForChgUC)
                    {
                        // This uses the spread's active row and active column rather than cell, so
                        // it assumes the edited cell is the active one.
                        var selectedVm = spread.ActiveRow.Tag as VmUchiwakeView;
                        var selectedColInfo = E010_MitsumoriCommon.GetColumnHeaderInfo(spread.ActiveColumn.Name);
                        // The detail list is indexed by the column header's MototeiKbn, so each
                        // column changes only its own detail record.
                        var changedUchiwakeDetail = selectedVm.UchiwakeDetail[(int)selectedColInfo.MototeiKbn];
                        // The previous code is kept only when moving to 6 from 3 or 7. For
                        // example, a current value of 3 with a pick of 6 stores
                        // ZENKAI_KIN_UCHI_KBN = 3, while going from 5 to 6, or picking the value
                        // already set, leaves it as it was.
                        if (changedUchiwakeDetail.UCHIWAKE_KIN_UCHI_KBN != selectedItem.HANYO_MEISHO_KBN &&
                            selectedItem.HANYO_MEISHO_KBN == 6 &&
                            (changedUchiwakeDetail.UCHIWAKE_KIN_UCHI_KBN == 3 || changedUchiwakeDetail.UCHIWAKE_KIN_UCHI_KBN == 7))
                        {
                            changedUchiwakeDetail.ZENKAI_KIN_UCHI_KBN = changedUchiwakeDetail.UCHIWAKE_KIN_UCHI_KBN;
                        }
                    }
                    break;
                case "MEISAI_KIN_UCHI_KBN":
                case "MEISAI_KIN_UCHI_KBN_NM":
                    selectedItem = selectedValue as UdtHanyoNameRet;
                    cantChange = !canChangeKinKbn(cell, colInf, selectedItem.HANYO_MEISHO_KBN);
                    isChkForChgUC = !isChkForChangeMeisaiKinKbnByTani(cell, selectedItem.HANYO_MEISHO_KBN);   // 単位チェック

                    if (!cantChange && !isChkForChgUC)
                    {
                        var selectedVm = spread.ActiveRow.Tag as VmMeisaiView;
                        var selectedColInfo = E010_MitsumoriCommon.GetColumnHeaderInfo(spread.ActiveColumn.Name);
                        var changedMeisaiDetail = selectedVm.MeisaiDetail[(int)selectedColInfo.MototeiKbn];
                        // Same rule for meisai rows, but the previous codes that are remembered
                        // when moving to 6 are 3 and 10 through 14.
                        if (changedMeisaiDetail.MEISAI_KIN_UCHI_KBN != selectedItem.HANYO_MEISHO_KBN &&
                                 selectedItem.HANYO_MEISHO_KBN == 6 &&
                                 (changedMeisaiDetail.MEISAI_KIN_UCHI_KBN == 3 || changedMeisaiDetail.MEISAI_KIN_UCHI_KBN == 10 || changedMeisaiDetail.MEISAI_KIN_UCHI_KBN == 11 || changedMeisaiDetail.MEISAI_KIN_UCHI_KBN == 12 || changedMeisaiDetail.MEISAI_KIN_UCHI_KBN == 13 || changedMeisaiDetail.MEISAI_KIN_UCHI_KBN == 14))
                        {
                            changedMeisaiDetail.ZENKAI_KIN_UCHI_KBN = changedMeisaiDetail.MEISAI_KIN_UCHI_KBN;
                        }
                    }
                    break;
                case "TEKIYO_KAISHI_KBN":
                    var vmss = spread.Rows[cell.Position.Row].Tag as VmSpreadViewBase;
                    var clumnInfo = E010_MitsumoriCommon.GetColumnHeaderInfo(spread.ActiveColumn.Name);
                    selectedItem = selectedValue as UdtHanyoNameRet;
                    // CheckOverRowItem gets the row's view model, the column's MototeiKbn and the
                    // picked code. A true result lets the normal path go on, and false ends the
                    // edit without writing the cell.
                    if (ActivePanel.CheckOverRowItem(vmss, clumnInfo.MototeiKbn, selectedItem.HANYO_MEISHO_KBN))
                    {
                        break;
                    }
                    else
                    {
                        return false;
                    }
                #region 数量丸め表示区分 丸め区分 端数調整コード 端数調整名称
                case "UCHIWAKE_SU_MARUME_SHOSU_KETA_KBN":   // 内訳形態_数量丸め表示区分
                case "UCHIWAKE_SU_MARUME_KBN":              // 内訳形態_数量丸め区分
                case "MEISAI_SU_MARUME_SHOSU_KETA_KBN":     // 明細形態_数量丸め表示区分
                case "MEISAI_SU_MARUME_KBN":                // 明細形態_数量丸め区分
                case "UCHIWAKE_TN_HASU_CHOSEI_CD":           // 内訳形態_単価　端数調整コード
                case "HASU_CHOSEI_CD":                      // 端数調整区分
                case "HASU_CHOSEI_NM":                      // 端数調整名称
                    // Rounding and fraction-adjustment columns get special handling only under the
                    // tellador option code; for other option codes they take the normal path
                    // below.
                    if (ClientConstant.OPT_CODE.tellador != ((App)Application.Current).OptionCode)
                    {
                        break;
                    }
                    // This sets a panel-level flag before JudgeTnRtHasuChoseiIkatsuChangeFlg runs;
                    // this method does not clear it.
                    ActivePanel.HasuChoseiChangingByHanyoWindow = true;   // 判定フラグを立てる 

                    // The three-valued result decides the path: false aborts, null falls through
                    // to the normal path without setting SuryoTanKaKbn, and true goes on to the
                    // column-specific handling below.
                    bool? selectResult = ActivePanel.JudgeTnRtHasuChoseiIkatsuChangeFlg(cell.Position, false, null);

                    if (selectResult == false)
                    {
                        return false;
                    }

                    if (selectResult.HasValue)
                    {
                        // For the four quantity-rounding columns, the method only stores the
                        // parameters for the quantity-linked recalculation and returns true at
                        // once. It skips inputCalc, the cell write, RendoCell and the undo record.
                        if (colInf.ColumnName == "UCHIWAKE_SU_MARUME_SHOSU_KETA_KBN" || colInf.ColumnName == "UCHIWAKE_SU_MARUME_KBN" ||
                            colInf.ColumnName == "MEISAI_SU_MARUME_SHOSU_KETA_KBN" || colInf.ColumnName == "MEISAI_SU_MARUME_KBN")
                        {
                            SuryoTanKaKbn = SURYO_TANKA_KBN.SURYO;

                            if (colInf.ColumnName == "UCHIWAKE_SU_MARUME_SHOSU_KETA_KBN" || colInf.ColumnName == "UCHIWAKE_SU_MARUME_KBN")
                            {
                                // 内訳の数量連動パラメータ
                                var vmRendoUc = spread.Rows[cell.Position.Row].Tag as VmUchiwakeView;
                                if (colInf.ColumnName == "UCHIWAKE_SU_MARUME_SHOSU_KETA_KBN")
                                {
                                    // The rounding settings are passed only as a pair. hasMarume
                                    // needs both the newly picked digits value and the existing
                                    // rounding type. For example, picking 2 digits while
                                    // UCHIWAKE_SU_MARUME_KBN is null sends null for both fields.
                                    bool hasMarume = ((int?)pOuput).HasValue && vmRendoUc.UchiwakeKihon.UCHIWAKE_SU_MARUME_KBN.HasValue;
                                    var prm = new UdtChangeWarikakePrm();
                                    prm.UCHIWAKE_NO = vmRendoUc.UchiwakeKihon.UCHIWAKE_NO;
                                    // The rate taken as the base comes from detail index 1,
                                    // whatever column was edited.
                                    prm.FRM_KAKE_RT = vmRendoUc.UchiwakeDetail[1].UCHIWAKE_SU_RT;
                                    prm.MARUME_SHOSU_KETA_KBN = hasMarume ? (int?)pOuput : null;
                                    prm.MARUME_KBN = hasMarume ? vmRendoUc.UchiwakeKihon.UCHIWAKE_SU_MARUME_KBN : null;
                                    // SuryoRendoPrm always holds exactly one parameter here, and
                                    // each branch replaces it.
                                    SuryoRendoPrm = new UdtChangeWarikakePrm[] { prm };
                                }
                                else
                                {
                                    // Mirror of the digits case: here the new pick is the rounding
                                    // type, and the existing digits value must also be set for
                                    // either one to be sent.
                                    bool hasMarume = vmRendoUc.UchiwakeKihon.UCHIWAKE_SU_MARUME_SHOSU_KETA_KBN.HasValue && ((int?)pOuput).HasValue;
                                    var prm = new UdtChangeWarikakePrm();
                                    prm.UCHIWAKE_NO = vmRendoUc.UchiwakeKihon.UCHIWAKE_NO;
                                    prm.FRM_KAKE_RT = vmRendoUc.UchiwakeDetail[1].UCHIWAKE_SU_RT;
                                    prm.MARUME_SHOSU_KETA_KBN = hasMarume ? vmRendoUc.UchiwakeKihon.UCHIWAKE_SU_MARUME_SHOSU_KETA_KBN : null;
                                    prm.MARUME_KBN = hasMarume ? (int?)pOuput : null;
                                    SuryoRendoPrm = new UdtChangeWarikakePrm[] { prm };
                                }
                            }
                            else
                            {
                                // 明細の数量連動パラメータ
                                var vmRendoMei = spread.Rows[cell.Position.Row].Tag as VmMeisaiView;
                                if (colInf.ColumnName == "MEISAI_SU_MARUME_SHOSU_KETA_KBN")
                                {
                                    // Meisai version of the same pairing, keyed by MEISAI_NO
                                    // instead of UCHIWAKE_NO.
                                    bool hasMarume = ((int?)pOuput).HasValue && vmRendoMei.MeisaiKihon.MEISAI_SU_MARUME_KBN.HasValue;
                                    var prm = new UdtChangeWarikakePrm();
                                    prm.MEISAI_NO = vmRendoMei.MeisaiKihon.MEISAI_NO;
                                    prm.FRM_KAKE_RT = vmRendoMei.MeisaiDetail[1].MEISAI_SU_RT;
                                    prm.MARUME_SHOSU_KETA_KBN = hasMarume ? (int?)pOuput : null;
                                    prm.MARUME_KBN = hasMarume ? vmRendoMei.MeisaiKihon.MEISAI_SU_MARUME_KBN : null;
                                    SuryoRendoPrm = new UdtChangeWarikakePrm[] { prm };
                                }
                                else
                                {
                                    // Meisai rounding-type case: both the existing digits value
                                    // and the new type must be present, or both parameter fields
                                    // are null.
                                    bool hasMarume = vmRendoMei.MeisaiKihon.MEISAI_SU_MARUME_SHOSU_KETA_KBN.HasValue && ((int?)pOuput).HasValue;
                                    var prm = new UdtChangeWarikakePrm();
                                    prm.MEISAI_NO = vmRendoMei.MeisaiKihon.MEISAI_NO;
                                    prm.FRM_KAKE_RT = vmRendoMei.MeisaiDetail[1].MEISAI_SU_RT;
                                    prm.MARUME_SHOSU_KETA_KBN = hasMarume ? vmRendoMei.MeisaiKihon.MEISAI_SU_MARUME_SHOSU_KETA_KBN : null;
                                    prm.MARUME_KBN = hasMarume ? (int?)pOuput : null;
                                    SuryoRendoPrm = new UdtChangeWarikakePrm[] { prm };
                                }
                            }
                            return true;
                        }
                        // Only the fraction-adjustment columns reach this line with a non-null
                        // result; they mark the change as a unit-price change and then take the
                        // normal path.
                        SuryoTanKaKbn = SURYO_TANKA_KBN.TANKA;
                    }

                    break;
                    #endregion
            }
            //********************************************************
            // 単位チェック
            //********************************************************
            if (isChkForChgUC)
            {
                // Reached only for the two kin-uchi column groups when the unit check failed; the
                // message box is modal and owned by this window.
                System.Windows.MessageBox.Show(this, Message.IE010_044, Display.DLG_MESSAGE, MessageBoxButton.OK, MessageBoxImage.Information);
                return false;
            }

            // A permission failure from the switch ends the edit with no message from this method.
            if (cantChange) return false;

            // 連動計算
            if (!inputCalc(cell, colInf, pOuput))
            {
                return false;
            }

            // inputCalc runs the linked calculation for the new value first, then chkRendoJyunkan
            // checks it; the cell is written only if both return true.
            if (!chkRendoJyunkan(cell, colInf, pOuput))
            {
                return false;
            }

            // zokuseiChangeAction runs before the cell value changes, so it still sees the old
            // cell content.
            zokuseiChangeAction(cell, colInf, pOuput);

            // This is the only place the cell gets the new value, after every check and the linked
            // calculation have passed.
            cell.Value = pOuput;

            #region 金抜請求変更から発生

            VmUchiwakeView vmUchiwake = null;
            // meisaiView and vmUchiwake are filled only by some branches below, and the later
            // recalculation switch reads them only for the columns whose branch filled them.
            var meisaiView = default(VmMeisaiView);
            var keiKbn = default(UdtHanyoNameRet);
            string colName = colInf.ColumnName;

            switch (colName)
            {
                case "YAKAN_CD":
                case "YAKAN_NM":
                    UdtYakanKbnB yakanKbn = winSeleHanyo.SelectedValue as UdtYakanKbnB;
                    // The row is resolved to its main meisai row with GetMeisaiViewMainRow, and
                    // the surcharge rate is copied from the picked entry.
                    meisaiView = ActivePanel.DataControl.GetMeisaiViewMainRow(cell.Position.Row, true);
                    // orig and newR are compared only to decide whether an undo step is needed,
                    // because the cell value may not show a rate change.
                    var orig = meisaiView.MeisaiKihon.YAKAN_WARIMASHI_RT;
                    var newR = yakanKbn.YAKAN_WARIMASHI_RT;

                    // 売単価が上書きされた場合は元に戻せない為、アンドゥ行を記録する必要がある
                    if (orig != newR)
                    {
                        // アンドゥ行を変数で保持
                        isChangeYakanWarimashiRtMeisaiView = true;
                    }
                    // The rate is written whether or not it changed.
                    meisaiView.MeisaiKihon.YAKAN_WARIMASHI_RT = yakanKbn.YAKAN_WARIMASHI_RT;
                    break;
                case "UCHIWAKE_KIN_UCHI_KBN":
                case "UCHIWAKE_KIN_UCHI_KBN_NM":
                    // isUpdateKinKbn is cleared at entry and only set during this call, so the
                    // direct DB-side update runs only when an earlier step asked for it.
                    if (!isUpdateKinKbn) break;
                    // Uchiwake kin-uchi change: the main uchiwake row is sent through
                    // UpdateDirectUchiwake.
                    vmUchiwake = ActivePanel.DataControl.GetUchiwakeViewMainRow(cell.Position.Row, true);
                    ActivePanel.DataControl.UpdateDirectUchiwake(vmUchiwake);
                    break;
                case "MEISAI_KIN_UCHI_KBN":
                case "MEISAI_KIN_UCHI_KBN_NM":
                    // Meisai kin-uchi change: same rule as the uchiwake case, through
                    // UpdateDirectMeisai.
                    if (!isUpdateKinKbn) break;
                    meisaiView = ActivePanel.DataControl.GetMeisaiViewMainRow(cell.Position.Row, true);
                    ActivePanel.DataControl.UpdateDirectMeisai(meisaiView);
                    break;
                case "UCHIWAKE_ZOKUSEI_KBN":
                case "UCHIWAKE_ZOKUSEI_KBN_NM":
                    vmUchiwake = ActivePanel.DataControl.GetUchiwakeViewMainRow(cell.Position.Row, true);
                    // The old display-attribute code is kept so the redraw check below can compare
                    // it with the new one.
                    var zokuseiKbn = vmUchiwake.UchiwakeZokuseiKeiKbn;
                    // An entry from category 8700 is a calculated-expense type, not an ordinary
                    // attribute. It sets KEISAN_KEIHI_KBN, zeroes both attribute codes, takes its
                    // display name from category 8700 and clears the consumption-tax flag.
                    if (selectedFieldVal.CATEGORY_NO == 8700)
                    {
                        vmUchiwake.UchiwakeKihon.KEISAN_KEIHI_KBN = selectedItem.HANYO_MEISHO_KBN;
                        vmUchiwake.UchiwakeZokuseiKeiKbn = 0;
                        vmUchiwake.UchiwakeZokuseiKeiKbnNm = ActivePanel.DataControl.GetHenyoName(8700, selectedItem.HANYO_MEISHO_KBN);
                        vmUchiwake.UchiwakeKihon.UCHIWAKE_ZOKUSEI_KBN = 0;
                        vmUchiwake.UchiwakeKihon.UCHIWAKE_ZOKUSEI_KBN_NM = selectedItem.HANYO_NM;
                        vmUchiwake.UchiwakeKihon.SHOHIZEI_FLG = false;
                        // Under the teldalix option code, expense code 102 also moves the row to a
                        // fixed sub-item
                        // (Z006_LanranorCustomCommon.LANRANOR_SHOKEIHI_SAIMOKU_CD_OPCD6), with
                        // type and subject taken from the lists entry of the same SAIMOKU_CD.
                        if (((App)Application.Current).OptionCode == ClientConstant.OPT_CODE.teldalix
                            && selectedItem.HANYO_MEISHO_KBN == 102)
                        {
                            var udtShokeihiSaimoku = ActivePanel.BukenInitData.SaimokuList.Where(x => x.SAIMOKU_CD == Z006_LanranorCustomCommon.LANRANOR_SHOKEIHI_SAIMOKU_CD_OPCD6).FirstOrDefault();
                            // If the sub-item list has no such code, the row keeps its current
                            // sub-item, type and subject.
                            if (udtShokeihiSaimoku != null)
                            {
                                vmUchiwake.UchiwakeKihon.SAIMOKU_CD = udtShokeihiSaimoku.SAIMOKU_CD;
                                vmUchiwake.UchiwakeKihon.SAIMOKU_NM = udtShokeihiSaimoku.SAIMOKU_NM;
                                vmUchiwake.UchiwakeKihon.SHUMOKU_CD = ActivePanel.BukenInitData.ShumokuList.Where(x => x.SAIMOKU_CD == vmUchiwake.UchiwakeKihon.SAIMOKU_CD).FirstOrDefault().SHUMOKU_CD;
                                vmUchiwake.UchiwakeKihon.SHUMOKU_NM = ActivePanel.BukenInitData.ShumokuList.Where(x => x.SAIMOKU_CD == vmUchiwake.UchiwakeKihon.SAIMOKU_CD).FirstOrDefault().SHUMOKU_NM;
                                vmUchiwake.UchiwakeKihon.KAMOKU_CD = ActivePanel.BukenInitData.KamokuList.Where(x => x.SAIMOKU_CD == vmUchiwake.UchiwakeKihon.SAIMOKU_CD).FirstOrDefault().KAMOKU_CD;
                                vmUchiwake.UchiwakeKihon.KAMOKU_NM = ActivePanel.BukenInitData.KamokuList.Where(x => x.SAIMOKU_CD == vmUchiwake.UchiwakeKihon.SAIMOKU_CD).FirstOrDefault().KAMOKU_NM;
                            }
                        }
                        // Leaving here skips the KEI_KBN mapping, the spread redraw and the
                        // consumption-tax rules that ordinary attributes get below.
                        break;
                    }

                    // An ordinary attribute clears the calculated-expense type. The display
                    // attribute comes from the raw dialog entry, with its name from category 8350,
                    // and the stored attribute comes from the converted entry.
                    vmUchiwake.UchiwakeKihon.KEISAN_KEIHI_KBN = 0;
                    vmUchiwake.UchiwakeZokuseiKeiKbn = selectedFieldVal.HANYO_MEISHO_KBN;
                    vmUchiwake.UchiwakeZokuseiKeiKbnNm = ActivePanel.DataControl.GetHenyoName(8350, vmUchiwake.UchiwakeZokuseiKeiKbn);
                    vmUchiwake.UchiwakeKihon.UCHIWAKE_ZOKUSEI_KBN = selectedItem.HANYO_MEISHO_KBN;
                    vmUchiwake.UchiwakeKihon.UCHIWAKE_ZOKUSEI_KBN_NM = selectedItem.HANYO_NM;
                    // The classification follows from the raw entry; when no matching KEI_KBN
                    // entry is found, the row's classification stays as it was.
                    keiKbn = E010_MitsumoriCommon.CnvKeiKbnFromZokuseiKei(MitsumoriInitData.HanyoNameList, selectedFieldVal);
                    if (keiKbn != null)
                    {
                        vmUchiwake.UchiwakeKihon.KEI_KBN = keiKbn.HANYO_MEISHO_KBN;
                        vmUchiwake.UchiwakeKihon.KEI_KBN_NM = keiKbn.HANYO_NM;
                    }

                    // The spread design is rebuilt only when display attribute 2 is entered or
                    // left. For example, 1→2 or 2→5 redraws, but 3→4 does not.
                    if ((zokuseiKbn != 2 && selectedFieldVal.HANYO_MEISHO_KBN == 2)
                        || (zokuseiKbn == 2 && selectedFieldVal.HANYO_MEISHO_KBN != 2))
                    {
                        ActivePanel.SetSpreadDesign();
                    }
                    // The display attribute decides the consumption-tax flag: 0 and 3–8 clear it,
                    // 9 sets it, and any other value leaves it unchanged.
                    switch (vmUchiwake.UchiwakeZokuseiKeiKbn)
                    {
                        case 0:
                        case 3:
                        case 4:
                        case 5:
                        case 6:
                        case 7:
                        case 8:
                            // Before an existing true flag is cleared, the SHOHIZEI_FLG property
                            // of this row is added to the calculator's ignore list with
                            // AddIgnoreList.
                            if (vmUchiwake.UchiwakeKihon.SHOHIZEI_FLG ?? false)
                            {
                                ActivePanel.MitsumoriCalc.AddIgnoreList(SYMETEC_COMMON_LIB.Utility.CommonUtility.GetPropertyName(() => vmUchiwake.UchiwakeKihon.SHOHIZEI_FLG), vmUchiwake.UchiwakeKihon);
                                vmUchiwake.UchiwakeKihon.SHOHIZEI_FLG = false;
                            }
                            break;
                        case 9:
                            vmUchiwake.UchiwakeKihon.SHOHIZEI_FLG = true;
                            break;
                    }
                    break;
                case "MEISAI_ZOKUSEI_KBN":
                case "MEISAI_ZOKUSEI_KBN_NM":
                    // The meisai attribute branch follows the uchiwake one, with names from
                    // category 8360. It has no calculated-expense or consumption-tax handling.
                    meisaiView = ActivePanel.DataControl.GetMeisaiViewMainRow(cell.Position.Row, true);
                    var zokuseiKbnMei = meisaiView.MeisaiZokuseiKeiKbn;
                    meisaiView.MeisaiZokuseiKeiKbn = selectedFieldVal.HANYO_MEISHO_KBN;
                    meisaiView.MeisaiZokuseiKeiKbnNm = ActivePanel.DataControl.GetHenyoName(8360, meisaiView.MeisaiZokuseiKeiKbn);
                    meisaiView.MeisaiKihon.MEISAI_ZOKUSEI_KBN = selectedItem.HANYO_MEISHO_KBN;
                    meisaiView.MeisaiKihon.MEISAI_ZOKUSEI_KBN_NM = selectedItem.HANYO_NM;
                    keiKbn = E010_MitsumoriCommon.CnvKeiKbnFromZokuseiKei(MitsumoriInitData.HanyoNameList, selectedFieldVal);
                    if (keiKbn != null)
                    {
                        meisaiView.MeisaiKihon.KEI_KBN = keiKbn.HANYO_MEISHO_KBN;
                        meisaiView.MeisaiKihon.KEI_KBN_NM = keiKbn.HANYO_NM;
                    }
                    // Same redraw rule as for uchiwake rows: only a change into or out of display
                    // attribute 2 rebuilds the spread design.
                    if ((zokuseiKbnMei != 2 && selectedFieldVal.HANYO_MEISHO_KBN == 2)
                        || (zokuseiKbnMei == 2 && selectedFieldVal.HANYO_MEISHO_KBN != 2))
                    {
                        ActivePanel.SetSpreadDesign();
                    }
                    break;
                case "KEI_KBN":
                case "KEI_KBN_NM":
                    // A classification change rebuilds the display attribute from the row's
                    // KEI_KBN. vmUc is the row Tag read at entry, so uchiwake rows take this
                    // branch and meisai rows the next one.
                    if (vmUc != null)
                    {
                        // Each option code has its own KEI_KBN-to-display-attribute table. For
                        // example, under the default table KEI_KBN 3 gives 11, while under
                        // garretia it gives 7. A KEI_KBN missing from the table leaves the display
                        // attribute unchanged.
                        switch (((App)Application.Current).OptionCode)
                        {
                            case ClientConstant.OPT_CODE.tellador:
                                switch (vmUc.UchiwakeKihon.KEI_KBN)
                                {
                                    case 1:
                                        vmUc.UchiwakeZokuseiKeiKbn = 10;
                                        break;
                                    case 2:
                                        vmUc.UchiwakeZokuseiKeiKbn = 3;
                                        break;
                                    case 3:
                                        vmUc.UchiwakeZokuseiKeiKbn = 11;
                                        break;
                                    case 4:
                                        vmUc.UchiwakeZokuseiKeiKbn = 6;
                                        break;
                                    case 5:
                                        vmUc.UchiwakeZokuseiKeiKbn = 7;
                                        break;
                                    case 6:
                                        vmUc.UchiwakeZokuseiKeiKbn = 12;
                                        break;
                                    case 7:
                                        vmUc.UchiwakeZokuseiKeiKbn = 13;
                                        break;
                                    case 8:
                                        vmUc.UchiwakeZokuseiKeiKbn = 14;
                                        break;
                                }
                                break;
                            case ClientConstant.OPT_CODE.garretia:
                                switch (vmUc.UchiwakeKihon.KEI_KBN)
                                {
                                    case 1:
                                        vmUc.UchiwakeZokuseiKeiKbn = 3;
                                        break;
                                    case 2:
                                        vmUc.UchiwakeZokuseiKeiKbn = 6;
                                        break;
                                    case 3:
                                        vmUc.UchiwakeZokuseiKeiKbn = 7;
                                        break;
                                    case 4:
                                        vmUc.UchiwakeZokuseiKeiKbn = 10;
                                        break;
                                    case 5:
                                        vmUc.UchiwakeZokuseiKeiKbn = 11;
                                        break;
                                }
                                break;
                            // belnolia uses the default table for 1–8 and adds 9–13, which map to
                            // 15–19.
                            case ClientConstant.OPT_CODE.belnolia:
                                switch (vmUc.UchiwakeKihon.KEI_KBN)
                                {
                                    case 1:
                                        vmUc.UchiwakeZokuseiKeiKbn = 10;
                                        break;
                                    case 2:
                                        vmUc.UchiwakeZokuseiKeiKbn = 3;
                                        break;
                                    case 3:
                                        vmUc.UchiwakeZokuseiKeiKbn = 11;
                                        break;
                                    case 4:
                                        vmUc.UchiwakeZokuseiKeiKbn = 6;
                                        break;
                                    case 5:
                                        vmUc.UchiwakeZokuseiKeiKbn = 7;
                                        break;
                                    case 6:
                                        vmUc.UchiwakeZokuseiKeiKbn = 12;
                                        break;
                                    case 7:
                                        vmUc.UchiwakeZokuseiKeiKbn = 13;
                                        break;
                                    case 8:
                                        vmUc.UchiwakeZokuseiKeiKbn = 14;
                                        break;
                                    case 9:
                                        vmUc.UchiwakeZokuseiKeiKbn = 15;
                                        break;
                                    case 10:
                                        vmUc.UchiwakeZokuseiKeiKbn = 16;
                                        break;
                                    case 11:
                                        vmUc.UchiwakeZokuseiKeiKbn = 17;
                                        break;
                                    case 12:
                                        vmUc.UchiwakeZokuseiKeiKbn = 18;
                                        break;
                                    case 13:
                                        vmUc.UchiwakeZokuseiKeiKbn = 19;
                                        break;
                                }
                                break;
                            default:
                                switch (vmUc.UchiwakeKihon.KEI_KBN)
                                {
                                    case 1:
                                        vmUc.UchiwakeZokuseiKeiKbn = 10;
                                        break;
                                    case 2:
                                        vmUc.UchiwakeZokuseiKeiKbn = 3;
                                        break;
                                    case 3:
                                        vmUc.UchiwakeZokuseiKeiKbn = 11;
                                        break;
                                    case 4:
                                        vmUc.UchiwakeZokuseiKeiKbn = 6;
                                        break;
                                    case 5:
                                        vmUc.UchiwakeZokuseiKeiKbn = 7;
                                        break;
                                    case 6:
                                        vmUc.UchiwakeZokuseiKeiKbn = 12;
                                        break;
                                    case 7:
                                        vmUc.UchiwakeZokuseiKeiKbn = 13;
                                        break;
                                    case 8:
                                        vmUc.UchiwakeZokuseiKeiKbn = 14;
                                        break;
                                }
                                break;
                        }

                        // Whatever the mapping chose, the stored attribute is fixed to 3, and its
                        // name is looked up in general-name category 55.
                        vmUc.UchiwakeZokuseiKeiKbnNm = ActivePanel.DataControl.GetHenyoName(8350, vmUc.UchiwakeZokuseiKeiKbn);
                        vmUc.UchiwakeKihon.UCHIWAKE_ZOKUSEI_KBN = 3;
                        vmUc.UchiwakeKihon.UCHIWAKE_ZOKUSEI_KBN_NM = string.Empty;
                        // The looked-up record's HANYO_NM replaces the empty string set just
                        // above.
                        vmUc.UchiwakeKihon.UCHIWAKE_ZOKUSEI_KBN_NM
                            = E010_MitsumoriCommon.GetHanyoNameRecord(MitsumoriInitData.HanyoNameList, 55, vmUc.UchiwakeKihon.UCHIWAKE_ZOKUSEI_KBN).HANYO_NM;
                    }
                    else if (vmMei != null)
                    {
                        // Meisai rows use their own tables, whose values are one lower than the
                        // uchiwake ones from KEI_KBN 1 and 3 onward (for example default 1→9
                        // instead of 10), with the name from category 8360.
                        switch (((App)Application.Current).OptionCode)
                        {
                            case ClientConstant.OPT_CODE.tellador:
                                switch (vmMei.MeisaiKihon.KEI_KBN)
                                {
                                    case 1:
                                        vmMei.MeisaiZokuseiKeiKbn = 9;
                                        break;
                                    case 2:
                                        vmMei.MeisaiZokuseiKeiKbn = 3;
                                        break;
                                    case 3:
                                        vmMei.MeisaiZokuseiKeiKbn = 10;
                                        break;
                                    case 4:
                                        vmMei.MeisaiZokuseiKeiKbn = 6;
                                        break;
                                    case 5:
                                        vmMei.MeisaiZokuseiKeiKbn = 7;
                                        break;
                                    case 6:
                                        vmMei.MeisaiZokuseiKeiKbn = 11;
                                        break;
                                    case 7:
                                        vmMei.MeisaiZokuseiKeiKbn = 12;
                                        break;
                                    case 8:
                                        vmMei.MeisaiZokuseiKeiKbn = 13;
                                        break;
                                }
                                break;
                            case ClientConstant.OPT_CODE.garretia:
                                switch (vmMei.MeisaiKihon.KEI_KBN)
                                {
                                    case 1:
                                        vmMei.MeisaiZokuseiKeiKbn = 3;
                                        break;
                                    case 2:
                                        vmMei.MeisaiZokuseiKeiKbn = 6;
                                        break;
                                    case 3:
                                        vmMei.MeisaiZokuseiKeiKbn = 7;
                                        break;
                                    case 4:
                                        vmMei.MeisaiZokuseiKeiKbn = 9;
                                        break;
                                    case 5:
                                        vmMei.MeisaiZokuseiKeiKbn = 10;
                                        break;
                                }
                                break;
                            case ClientConstant.OPT_CODE.belnolia:
                                switch (vmMei.MeisaiKihon.KEI_KBN)
                                {
                                    case 1:
                                        vmMei.MeisaiZokuseiKeiKbn = 9;
                                        break;
                                    case 2:
                                        vmMei.MeisaiZokuseiKeiKbn = 3;
                                        break;
                                    case 3:
                                        vmMei.MeisaiZokuseiKeiKbn = 10;
                                        break;
                                    case 4:
                                        vmMei.MeisaiZokuseiKeiKbn = 6;
                                        break;
                                    case 5:
                                        vmMei.MeisaiZokuseiKeiKbn = 7;
                                        break;
                                    case 6:
                                        vmMei.MeisaiZokuseiKeiKbn = 11;
                                        break;
                                    case 7:
                                        vmMei.MeisaiZokuseiKeiKbn = 12;
                                        break;
                                    case 8:
                                        vmMei.MeisaiZokuseiKeiKbn = 13;
                                        break;
                                    case 9:
                                        vmMei.MeisaiZokuseiKeiKbn = 14;
                                        break;
                                    case 10:
                                        vmMei.MeisaiZokuseiKeiKbn = 15;
                                        break;
                                    case 11:
                                        vmMei.MeisaiZokuseiKeiKbn = 16;
                                        break;
                                    case 12:
                                        vmMei.MeisaiZokuseiKeiKbn = 17;
                                        break;
                                    case 13:
                                        vmMei.MeisaiZokuseiKeiKbn = 18;
                                        break;
                                }
                                break;
                            default:
                                switch (vmMei.MeisaiKihon.KEI_KBN)
                                {
                                    case 1:
                                        vmMei.MeisaiZokuseiKeiKbn = 9;
                                        break;
                                    case 2:
                                        vmMei.MeisaiZokuseiKeiKbn = 3;
                                        break;
                                    case 3:
                                        vmMei.MeisaiZokuseiKeiKbn = 10;
                                        break;
                                    case 4:
                                        vmMei.MeisaiZokuseiKeiKbn = 6;
                                        break;
                                    case 5:
                                        vmMei.MeisaiZokuseiKeiKbn = 7;
                                        break;
                                    case 6:
                                        vmMei.MeisaiZokuseiKeiKbn = 11;
                                        break;
                                    case 7:
                                        vmMei.MeisaiZokuseiKeiKbn = 12;
                                        break;
                                    case 8:
                                        vmMei.MeisaiZokuseiKeiKbn = 13;
                                        break;
                                }
                                break;
                        }
                        vmMei.MeisaiZokuseiKeiKbnNm = ActivePanel.DataControl.GetHenyoName(8360, vmMei.MeisaiZokuseiKeiKbn);
                        vmMei.MeisaiKihon.MEISAI_ZOKUSEI_KBN = 3;
                        vmMei.MeisaiKihon.MEISAI_ZOKUSEI_KBN_NM = string.Empty;
                        // For meisai rows, the name of stored attribute 3 is looked up in category
                        // 8360.
                        vmMei.MeisaiKihon.MEISAI_ZOKUSEI_KBN_NM
                            = E010_MitsumoriCommon.GetHanyoNameRecord(MitsumoriInitData.HanyoNameList, 8360, vmMei.MeisaiKihon.MEISAI_ZOKUSEI_KBN).HANYO_NM;
                    }
                    break;
            }
            #endregion

            // グリッドの連動復元
            ActivePanel.RendoCell(cell, colInf, vm);

            // RendoCell has just restored the grid's linked cells from vm. The vertical
            // recalculation below uses the view models fetched in the attribute branches, so these
            // cases depend on those branches having run.
            switch (colInf.ColumnName)
            {
                case "UCHIWAKE_ZOKUSEI_KBN":               // 内訳形態_内訳属性区分
                case "UCHIWAKE_ZOKUSEI_KBN_NM":            // 内訳形態_内訳属性区分_表示名

                    // 縦計算
                    ActivePanel.MitsumoriCalc.TateKeisanByAll(vmUchiwake.UchiwakeKihon);
                    break;

                case "MEISAI_ZOKUSEI_KBN":                // 明細形態
                case "MEISAI_ZOKUSEI_KBN_NM":

                    // 縦計算
                    ActivePanel.MitsumoriCalc.TateKeisanByAll(meisaiView.MeisaiKihon);
                    break;

                case "TEI_KAKERITSU_NM":
                    // Rate-master columns lead to a material overwrite only when this window's
                    // SystemType is 1.
                    if (SystemType != 1)
                    {
                        break;
                    }

                    // The selected object is treated as a rate-master entry, and its code is
                    // trimmed before the material selection panel is set up with it.
                    var selectItem = new UdtMstTeiKakeritsuB();
                    selectItem = vm as UdtMstTeiKakeritsuB;
                    var buzaiSelect = ActivePanel.WinBuzaiSelect.SetMitsumoriPanel2(selectItem.TEI_KAKERITSU_CD.Trim());

                    var isOverWrite = false;
                    // The jalrozo option code with application SystemType 1 uses its own overwrite
                    // setting; every other setup uses the general one. Both also need a material
                    // to be selected.
                    if (ClientConstant.OPT_CODE.jalrozo == ((App)Application.Current).OptionCode &&
                        1 == ((App)Application.Current).SystemType)
                    {
                        if (buzaiSelect.SelectBuzaiInf != null &&
                            Settings.Default.ENV_MITSUMMORI_TEI_KAKERITSU_EDIT_BUZAI_UWAGAKI_TORRAVIO == true)
                        {
                            isOverWrite = true;
                        }
                    }
                    else
                    {
                        if (buzaiSelect.SelectBuzaiInf != null &&
                            Settings.Default.ENV_MITSUMMORI_TEI_KAKERITSU_EDIT_BUZAI_UWAGAKI == true)
                        {
                            isOverWrite = true;
                        }
                    }

                    if (isOverWrite == false) break;

                    // The overwrite asks for confirmation and is awaited. Its result does not
                    // change the flow, because both outcomes leave the switch.
                    if (await ActivePanel.SetBuzaiOverWrite(buzaiSelect, false, false, false, null) == false) break;      // 上書き確認からの資材選択を行う
                    break;
                default: break;
            }

            // アンドゥ行を記録
            // 現在選択されているセルの初期の値を比較し、変わっている場合はアンドゥ行を記録
            var strVal1 = pInput == null ? null : pInput.ToString();
            // Values are compared as strings, so equal boxed values match and two nulls count as
            // unchanged. For example, 3 before and 3 after record no undo unless the surcharge
            // rate changed.
            var strVal2 = pOuput == null ? null : pOuput.ToString();

            // PushUndo is called only when the cell text differs or the surcharge rate changed.
            if (strVal1 != strVal2 || isChangeYakanWarimashiRtMeisaiView)
            {
                // アンドゥ行を記録
                ActivePanel.PushUndo(true);
            }

            // True means the cell was written and every follow-up step above ran.
            return true;
        }
    

    }
}
