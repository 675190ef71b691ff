/*
 * Decides whether a change to the rounding (端数調整) settings of estimate rows has to be confirmed by
 * the user before it is applied to them in bulk. The method taking kanri numbers resolves them to
 * grid row view models and hands them to the main judging method. The main method first returns
 * early when nothing changed, then scans the rows for the active DataKbn, shows a modal OK/Cancel
 * warning while any loaded rounding windows are disabled, and returns null, false or true. The
 * tri-state result and the underLevel flags it sets are read by the calling code. A spread
 * cell-edit handler and two small string helpers complete the file.
 */
using System;
using System.Windows;
using GrapeCity.Windows.SpreadGrid;
using K_ESCOMPASS_CLIENT.Resource;
using K_ESCOMPASS_CLIENT.Model;
using K_ESCOMPASS_COMMON_LIB.DataObject.ViewModel;
using Infragistics.Windows.DockManager.Events;
using SpreadCellArea = GrapeCity.Windows.SpreadGrid.CellRange;
using System.Collections.Generic;
using System.Linq;
using System.Collections;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;

namespace K_ESCOMPASS_CLIENT.View
{
    /// <summary>
    /// E010_MitsumoriPanel.xaml の相互作用ロジック
    /// </summary>
    public partial class E010_MitsumoriPanel : UserControl, System.ComponentModel.INotifyPropertyChanged
    {

        /// <summary>
        /// 端数調整に変更があるかどうか
        /// </summary>
        /// <param name="uchiwakeNoCollection"></param>
        /// <param name="meisaiNoCollection"></param>
        /// <param name="tankaRtChangedFlg"></param>
        /// <param name="selectColKbn">単価行をアクティブしてるか,数量行をアクティブしてるかで、警告の文言を変更する</param>
        /// <param name="onlyRtchgFlg">端数調整を変更するのが、率のみかどうか</param>
        /// <returns></returns>
        public bool? JudgeTnRtHasuChoseiIkatsuChangeFlg(IEnumerable<long?> uchiwakeNoCollection, IEnumerable<long?> meisaiNoCollection, bool tankaRtChangedFlg,
            E010_010_InputMitsumori.SURYO_TANKA_KBN? selectColKbn, bool onlyRtchgFlg)
        {
            // Both stay null when their number list is null, so the main method receives null for
            // any list the caller did not give.
            IEnumerable<VmUchiwakeView> vmUchiwakeCollection = null;
            IEnumerable<VmMeisaiView> vmMeisaiCollection = null;

            if (uchiwakeNoCollection != null)
            {
                // Each number is looked up in the spread grid, and the `as` cast gives a null
                // element for a row of another type. ToArray resolves all lookups once, before the
                // judgment runs.
                vmUchiwakeCollection = uchiwakeNoCollection.Select(uchiwakeNo =>
                    DataControl.GetMainViewByKanriNo(spread, uchiwakeNo, true) as VmUchiwakeView).ToArray();
            }

            if (meisaiNoCollection != null)
            {
                vmMeisaiCollection = meisaiNoCollection.Select(meisaiNo =>
                    DataControl.GetMainViewByKanriNo(spread, meisaiNo, true) as VmMeisaiView).ToArray();
            }

            // leftColKbn is passed as null, so in this path only selectColKbn decides the wording
            // of the warning.
            return JudgeTnRtHasuChoseiIkatsuChange(vmUchiwakeCollection, vmMeisaiCollection, tankaRtChangedFlg,
                selectColKbn, default(E010_010_InputMitsumori.SURYO_TANKA_KBN?), onlyRtchgFlg);
        }

        /// <summary>
        /// 端数調整に変更があるかどうか
        /// </summary>
        /// <param name="vmUchiwakeCollection"></param>
        /// <param name="vmMeisaiCollection"></param>
        /// <param name="tankaRtChangedFlg"></param>
        /// <param name="selectColKbn">単価行をアクティブしてるか,数量行をアクティブしてるかで、警告の文言を変更する</param>
        /// <param name="onlyRtchgFlg">端数調整を変更するのが、率のみかどうか</param>
        /// <returns></returns>
        public bool? JudgeTnRtHasuChoseiIkatsuChange(IEnumerable<VmUchiwakeView> vmUchiwakeCollection, IEnumerable<VmMeisaiView> vmMeisaiCollection,
            bool tankaRtChangedFlg, E010_010_InputMitsumori.SURYO_TANKA_KBN? selectColKbn, E010_010_InputMitsumori.SURYO_TANKA_KBN? leftColKbn,
            bool onlyRtchgFlg)
        {
            // The empty fallback is only read when HasuWindow_Cell is non-null, and then it has
            // already been replaced by the window's own view model.
            var hasuChosei = new VmHasuChosei();
            if(HasuWindow_Cell!=null)
            {
                // HasuWindow_Cellは端数調整ウィンドウの数量から単価への端数調整ボタンの編集にだけしか使ってないので「数量から単価」で固定
                hasuChosei = HasuWindow_Cell.vm;
            }

            //端数が変更された時だけ、一括変更処理に入る
            //端数調整ウィンドウを開いた時にも、一括変更処理に入るようになったので
            //開いた段階でDGに表示している端数調整情報と端数調整ウィンドウの情報が異なってたら
            //一括変更処理に入って、端数調整がかかるように変更
            if (!tankaRtChangedFlg && !HasuChoseiChangingByHanyoWindow)
            {
                // When neither a rate change nor the bulk-change window started this call, the
                // only reason to go on is a loaded cell window whose current values differ from
                // its _moto values.
                if (HasuWindow_Cell != null && HasuWindow_Cell.IsLoaded)
                {
                    // Each pair counts as unchanged if both digit and kind equal their _moto
                    // values or if either one is null. Example: TN_digit 2 with TN_digit_moto 1
                    // and non-null kinds makes the first group false, so processing continues.
                    if (((hasuChosei.TN_digit == hasuChosei.TN_digit_moto &&
                          hasuChosei.TN_marumeKbn == hasuChosei.TN_marumeKbn_moto) ||
                         hasuChosei.TN_digit == null || hasuChosei.TN_marumeKbn == null) &&
                        ((hasuChosei.SU_digit == hasuChosei.SU_digit_moto &&
                          hasuChosei.SU_marumeKbn == hasuChosei.SU_marumeKbn_moto) ||
                         hasuChosei.SU_digit == null || hasuChosei.SU_marumeKbn == null))
                    {
                        //端数が変更されていない場合は処理なし
                        return null;
                    }
                }
                else
                {
                    // With no loaded cell window there is nothing to compare, so the call ends
                    // with no change.
                    return null;
                }
            }

            //一括変更画面からの端数調整かどうか
            if (HasuChoseiChangingByHanyoWindow)
            {
                // The flag lets only one call skip the no-change check, so it is cleared here
                // before the scan.
                HasuChoseiChangingByHanyoWindow = false;
            }

            // These casts give the indexes of the SAGYO1 and KYOMI entries in each row's detail
            // list.
            var sagyo1 = (int)E010_MitsumoriCommon.SHORI_KBN.SAGYO1;
            var kyomi = (int)E010_MitsumoriCommon.SHORI_KBN.KYOMI;
            // Both flags are carried from one row to the next, and they are cleared only when
            // selectColKbn names the other column.
            bool suryoChage = false;
            bool tankaChage = false;
            // str is set inside the scan only when a flagged column matches the active one.
            // Otherwise it stays null, and the wording is chosen after the switch.
            string str = null;

            IEnumerable<VmUchiwakeView> kaiAriUchiwake = null;
            IEnumerable<VmMeisaiView> kaiAriMeisai = null;
            bool isKaiAri;

            // Any other DataKbn goes to the default branch, which leaves isKaiAri false, both
            // flags false and str null.
            switch (DataKbn)
            {
                //見積入力画面
                case E010_MitsumoriCommon.DATA_KBN.UCHIWAKE:

                    //海あり内訳
                    kaiAriUchiwake = vmUchiwakeCollection.Where(x => x.IsKaiPutOut != KAI_KBN.KAI_PUT_OUT).ToArray();
                    // In this case vmUchiwakeCollection must be non-null. isKaiAri is true if at
                    // least one row is not marked KAI_PUT_OUT.
                    isKaiAri = kaiAriUchiwake.Any();

                    if (orijinalHasu != null && orijinalHasu.Any())
                    {
                        // The Select sets kaiAriFlg on each matching entry as a side effect of
                        // enumeration. The ToArray below runs it exactly once and rebuilds
                        // orijinalHasu with the matching entries first and the rest after, each
                        // group in its old order.
                        var kaiAriHasuCollection = orijinalHasu.Where(x => kaiAriUchiwake.Any(y => y.UCHIWAKE_NO == x.UchiwakeNo)).Select(z =>
                                    { z.kaiAriFlg = true; return z; });

                        var kaijoHasuCollection = orijinalHasu.Where(x => !kaiAriUchiwake.Any(y => y.UCHIWAKE_NO == x.UchiwakeNo));
                        orijinalHasu = kaiAriHasuCollection.Concat(kaijoHasuCollection).ToArray();
                    }

                    foreach (var vmUchiwakeViewElem in vmUchiwakeCollection)
                    {
                        //作業1の数量・単価がどちらも無い場合は処理しない
                        if (vmUchiwakeViewElem.UchiwakeDetail[sagyo1].UCHIWAKE_SU == null ||
                            vmUchiwakeViewElem.UchiwakeDetail[sagyo1].UCHIWAKE_SU == 0)
                        {
                            if (vmUchiwakeViewElem.UchiwakeDetail[sagyo1].UCHIWAKE_TN == null ||
                                vmUchiwakeViewElem.UchiwakeDetail[sagyo1].UCHIWAKE_TN == 0)
                            {
                                continue;
                            }
                        }

                        // A row whose KYOMI detail already has both a non-zero quantity and a
                        // non-zero unit price is skipped.
                        if (vmUchiwakeViewElem.UchiwakeDetail[kyomi].UCHIWAKE_SU != null &&
                            vmUchiwakeViewElem.UchiwakeDetail[kyomi].UCHIWAKE_SU != 0)
                        {
                            if (vmUchiwakeViewElem.UchiwakeDetail[kyomi].UCHIWAKE_TN != null &&
                                vmUchiwakeViewElem.UchiwakeDetail[kyomi].UCHIWAKE_TN != 0)
                            {
                                continue;
                            }
                        }

                        // Example: SAGYO1 SU 5 and TN 100, KYOMI SU 0 and TN 200. The row is not
                        // skipped, and KYOMI SU is 0 while SAGYO1 SU is 5, so suryoChage becomes
                        // true. KYOMI TN 200 leaves tankaChage as it was.
                        if (vmUchiwakeViewElem.UchiwakeDetail[kyomi].UCHIWAKE_SU == null ||
                            vmUchiwakeViewElem.UchiwakeDetail[kyomi].UCHIWAKE_SU == 0)
                        {
                            if (vmUchiwakeViewElem.UchiwakeDetail[sagyo1].UCHIWAKE_SU != null &&
                                vmUchiwakeViewElem.UchiwakeDetail[sagyo1].UCHIWAKE_SU != 0)
                            {
                                suryoChage = true;
                            }
                        }

                        if (vmUchiwakeViewElem.UchiwakeDetail[kyomi].UCHIWAKE_TN == null ||
                            vmUchiwakeViewElem.UchiwakeDetail[kyomi].UCHIWAKE_TN == 0)
                        {
                            if (vmUchiwakeViewElem.UchiwakeDetail[sagyo1].UCHIWAKE_TN != null &&
                                vmUchiwakeViewElem.UchiwakeDetail[sagyo1].UCHIWAKE_TN != 0)
                            {
                                tankaChage = true;
                            }
                        }

                        // When the quantity column is the active one (selected, or on the left),
                        // the wording is fixed and break leaves the foreach, not the switch, so
                        // later rows are not examined.
                        if (suryoChage)
                        {
                            if (selectColKbn == E010_010_InputMitsumori.SURYO_TANKA_KBN.SURYO || leftColKbn == E010_010_InputMitsumori.SURYO_TANKA_KBN.SURYO)
                            {
                                str = Resource.Display.TXT_SURYO;
                                break;
                            }
                            // The unit-price column is active, so the quantity flag is cleared and
                            // a later row has to set it again.
                            if (selectColKbn == E010_010_InputMitsumori.SURYO_TANKA_KBN.TANKA)
                            {
                                suryoChage = false;
                            }
                        }

                        // The same rule applies to the unit-price flag, with the two columns
                        // swapped.
                        if (tankaChage)
                        {
                            if (selectColKbn == E010_010_InputMitsumori.SURYO_TANKA_KBN.TANKA ||leftColKbn == E010_010_InputMitsumori.SURYO_TANKA_KBN.TANKA)
                            {
                                str = Resource.Display.TXT_TANKA;
                                break;
                            }

                            if (selectColKbn == E010_010_InputMitsumori.SURYO_TANKA_KBN.SURYO)
                            {
                                tankaChage = false;
                            }
                        }
                    }

                    break;

                case E010_MitsumoriCommon.DATA_KBN.MEISAI:

                    //納品明細以降の海ある行だと数量手入力の扱いが変わるため、
                    //納品書内訳に含まれる明細のみ除外
                    var meisaiKinUchiKbnWithUnderLevel = new int?[] { (int)MeisaiKinUchiKbnValues.KIN_UCHI_KBN.HMEISAI , ELLEZA_COL_SAGAKU_NUMBER , WARIKAKE_SHORI_KBN_ZENNOMEX_SURYO ,
                        (int)MeisaiKinUchiKbnValues.WARIKAKE_SHORI_KBN.KEIRIN_OROSHI , (int)MeisaiKinUchiKbnValues.WARIKAKE_SHORI_KBN.TODOKE_SAKI, ELLEZA_COL_COLOR_2_NUMBER, };

                    // In this case vmMeisaiCollection must be non-null. A row counts only if it is
                    // not marked KAI_PUT_OUT and its MEISAI_KIN_UCHI_KBN is not in the list above,
                    // so a row with a null kbn still counts.
                    kaiAriMeisai = vmMeisaiCollection.Where(v => v.IsKaiPutOut != KAI_KBN.KAI_PUT_OUT && !meisaiKinUchiKbnWithUnderLevel.Any(x => x == v.MEISAI_KIN_UCHI_KBN)).ToArray();
                    isKaiAri = kaiAriMeisai.Any();

                    if (orijinalHasu != null && orijinalHasu.Any())
                    {
                        // orijinalHasu is reordered the same way as in the UCHIWAKE case, matched
                        // on MeisaiNo, with the flag set once through ToArray.
                        var kaiAriHasuCollection = orijinalHasu.Where(x => kaiAriMeisai.Any(y => y.MEISAI_NO == x.MeisaiNo)).Select(z =>
                        { z.kaiAriFlg = true; return z; });

                        var kaijoHasuCollection = orijinalHasu.Where(x => !kaiAriMeisai.Any(y => y.MEISAI_NO == x.MeisaiNo));
                        orijinalHasu = kaiAriHasuCollection.Concat(kaijoHasuCollection).ToArray();
                    }

                    // The scan follows the same skip and flag rules as the UCHIWAKE loop, using
                    // MEISAI_SU and MEISAI_TN.
                    foreach (var vmMeisaiViewElem in vmMeisaiCollection)
                    {
                        //作業1の数量・単価がどちらも無い場合は処理しない
                        if (vmMeisaiViewElem.MeisaiDetail[sagyo1].MEISAI_SU == null ||
                            vmMeisaiViewElem.MeisaiDetail[sagyo1].MEISAI_SU == 0)
                        {
                            if (vmMeisaiViewElem.MeisaiDetail[sagyo1].MEISAI_TN == null ||
                                vmMeisaiViewElem.MeisaiDetail[sagyo1].MEISAI_TN == 0)
                            {
                                continue;
                            }
                        }

                        if (vmMeisaiViewElem.MeisaiDetail[kyomi].MEISAI_SU != null &&
                            vmMeisaiViewElem.MeisaiDetail[kyomi].MEISAI_SU != 0)
                        {
                            if (vmMeisaiViewElem.MeisaiDetail[kyomi].MEISAI_TN != null &&
                                vmMeisaiViewElem.MeisaiDetail[kyomi].MEISAI_TN != 0)
                            {
                                continue;
                            }

                        }

                        if (vmMeisaiViewElem.MeisaiDetail[kyomi].MEISAI_SU == null ||
                            vmMeisaiViewElem.MeisaiDetail[kyomi].MEISAI_SU == 0)
                        {
                            if (vmMeisaiViewElem.MeisaiDetail[sagyo1].MEISAI_SU != null &&
                                vmMeisaiViewElem.MeisaiDetail[sagyo1].MEISAI_SU != 0)
                            {
                                suryoChage = true;
                            }
                        }

                        if (vmMeisaiViewElem.MeisaiDetail[kyomi].MEISAI_TN == null ||
                            vmMeisaiViewElem.MeisaiDetail[kyomi].MEISAI_TN == 0)
                        {
                            if (vmMeisaiViewElem.MeisaiDetail[sagyo1].MEISAI_TN != null &&
                                vmMeisaiViewElem.MeisaiDetail[sagyo1].MEISAI_TN != 0)
                            {
                                tankaChage = true;
                            }
                        }

                        if (suryoChage)
                        {
                            if (selectColKbn == E010_010_InputMitsumori.SURYO_TANKA_KBN.SURYO || leftColKbn == E010_010_InputMitsumori.SURYO_TANKA_KBN.SURYO)
                            {
                                str = Resource.Display.TXT_SURYO;
                                break;
                            }
                            if (selectColKbn == E010_010_InputMitsumori.SURYO_TANKA_KBN.TANKA)
                            {
                                suryoChage = false;
                            }
                        }

                        if (tankaChage)
                        {
                            if (selectColKbn == E010_010_InputMitsumori.SURYO_TANKA_KBN.TANKA || leftColKbn == E010_010_InputMitsumori.SURYO_TANKA_KBN.TANKA)
                            {
                                str = Resource.Display.TXT_TANKA;
                                break;
                            }
                            if (selectColKbn == E010_010_InputMitsumori.SURYO_TANKA_KBN.SURYO)
                            {
                                tankaChage = false;
                            }
                        }
                    }

                    break;
                default:
                    // With no row scan, isKaiAri false leads to the first warning branch with both
                    // flags false.
                    isKaiAri = false;
                    break;
            }

            //端数調整ウィンドウが開いていたら
            //ウィンドウがロックされないように、警告ウィンドウが閉じるタイミングでロックを外す

            Window windowCell = null;
            Window windowElleza = null;
            // Only windows that are actually loaded are collected, so a closed window is never
            // disabled or re-enabled.
            if (HasuWindow_Cell != null && HasuWindow_Cell.IsLoaded)
            {
                windowCell = HasuWindow_Cell;
            }
            if (HasuWindow_RtChangeFunc != null && HasuWindow_RtChangeFunc.IsLoaded)
            {
                windowElleza = HasuWindow_RtChangeFunc;
            }

            //端数を変えたときに海ありの行が存在しない場合
            if (!isKaiAri)
            {
                //tankaRtChangedFlgだったら
                //率だった場合

                if(!tankaRtChangedFlg || !onlyRtchgFlg)
                {
                    // When no counted row exists, a warning is shown only if the call came from a
                    // rate change and only the rate is being changed. Otherwise null is returned.
                    return null;
                }

                // str is already set when the scan broke on the active column. If not, it is
                // derived from the flags, and with neither flag set null is returned.
                if (str == null)
                {
                    if (!suryoChage && !tankaChage)
                    {
                        return null;
                    }
                    else
                    {
                        // When both flags are set, the quantity wording wins.
                        if (suryoChage)
                        {
                            str = Resource.Display.TXT_SURYO;
                        }
                        else
                        {
                            str = Resource.Display.TXT_TANKA;
                        }
                    }
                }
                // The loaded rounding windows are disabled only while the modal warning is open,
                // and the lines after it re-enable them whatever the answer.
                if (windowCell != null)
                {
                    windowCell.IsEnabled = false;
                }
                if (windowElleza != null)
                {
                    windowElleza.IsEnabled = false;
                }
                //「…」ボタンでスプレッド入力作業画面となっている場合があるので
                //メインウィンドウにする
                
                var msgRet_NsZero = MessageBox.Show(this.Win, string.Format(Resource.Message.WE010_016, str),
                    Display.DLG_WARNING, MessageBoxButton.OKCancel, MessageBoxImage.Warning, MessageBoxResult.Cancel);

                if (windowCell != null)
                {
                    windowCell.IsEnabled = true;
                }
                if (windowElleza != null)
                {
                    windowElleza.IsEnabled = true;
                }

                // OK gives null, the same result as no change. Cancel gives false, and so does
                // closing the box, because the default button is Cancel.
                if (msgRet_NsZero == MessageBoxResult.OK)
                {
                    return null;
                }
                else
                {
                    return false;
                }
            }
            else
            {
                // Example: selectColKbn null and leftColKbn null fall through to the default
                // branch and give TXT_TANKA. leftColKbn SURYO would give TXT_SURYO.
                if (str == null)
                {
                    switch (selectColKbn)
                    {
                        case E010_010_InputMitsumori.SURYO_TANKA_KBN.SURYO:
                            str = Resource.Display.TXT_SURYO;
                            break;
                        case E010_010_InputMitsumori.SURYO_TANKA_KBN.TANKA:
                            str = Resource.Display.TXT_TANKA;
                            break;
                        default:
                            if (leftColKbn == E010_010_InputMitsumori.SURYO_TANKA_KBN.SURYO)
                            {
                                str = Resource.Display.TXT_SURYO;
                            }
                            else
                            {
                                str = Resource.Display.TXT_TANKA;
                            }
                            break;
                    }
                }

                // The windows are disabled around this second warning in the same way, so no
                // rounding window takes input while it waits.
                if (windowCell != null)
                {
                    windowCell.IsEnabled = false;
                }
                if (windowElleza != null)
                {
                    windowElleza.IsEnabled = false;
                }
                //「…」ボタンでスプレッド入力作業画面となっている場合があるので
                //メインウィンドウにする

                var msgRet_NsZero = MessageBox.Show(this.Win, Message.QE010_028 + Environment.NewLine + Environment.NewLine + 
                    string.Format(Resource.Display.TXT_ELLEZA_RT_ZERO_WARNING, str),
                    Display.DLG_WARNING, MessageBoxButton.OKCancel, MessageBoxImage.Warning, MessageBoxResult.Cancel);

                if (windowCell != null)
                {
                    windowCell.IsEnabled = true;
                }
                if (windowElleza != null)
                {
                    windowElleza.IsEnabled = true;
                }

                // On OK, the flag set depends on tankaRtChangedFlg:
                // underLevelTankaRtHasuChoseiChangeFlg for a rate change,
                // underLevelHasuChoseiChangeFlg otherwise. The method then returns true.
                if (msgRet_NsZero == MessageBoxResult.OK)
                {
                    if (tankaRtChangedFlg)
                    {
                        this.underLevelTankaRtHasuChoseiChangeFlg = true;
                    }
                    else
                    {
                        this.underLevelHasuChoseiChangeFlg = true;
                    }
                    return true;
                }
                else
                {
                    // Cancel, or closing the box, gives false.
                    return false;
                }
                
            }
        }

        /// <summary>
        /// The handler is async void but awaits nothing, so it runs synchronously. The sender must
        /// be a KSpreadGrid, or the cast throws.
        /// </summary>
        private async void spread_CellEditEnded(object sender, SpreadCellEditEndedEventArgs e)
        {
                    var gc_spread = (GC_CLIENT_CUSTOM.KSpreadGrid)sender;
                    // The grid event's position and action are copied into a
                    // SpreadEditActionEventArgs. A null event is passed on as null.
                    Spread_EditEnded(gc_spread, e == null ? null : new SpreadEditActionEventArgs { CellPosition = e.CellPosition, EditAction = e.EditAction });
        }

        /// <summary>
        /// Returns null for a null object and its ToString result otherwise.
        /// </summary>
        private string objToString(object obj)
        {
            if (obj == null)
                return null;

            return obj.ToString();
        }

        //数式を表す文字列であるかどうか
        private bool isFormulaString(string val)
        {
            //「=」で始まっていてかつ、DataControl.IsFormulaString()をクリアしている場合が、数式。
            //それ以外は、数式無し　＊「=A1+1」は数式と判定し、「="="A1+1」は数式とは判定しない
            if(val == null)
            {
                return false;
            }

            // Surrounding whitespace is removed first, so "  =A1+1 " is checked as "=A1+1".
            var trimmedValue = val.Trim();
            //空文字の場合
            if (string.IsNullOrEmpty(trimmedValue))
            {
                return false;
            }
            // Only the first character decides whether the deeper check runs.
            var top = trimmedValue[0].ToString();
            if(top == "=")
            {
                //数式がない場合は分数の複数行の可能性もあるので、
                //値のクオートを除いてから判定する。
                string cutValueQuot = trimmedValue.Substring(1, trimmedValue.Length - 1);
                // The leading "=" is dropped before the check, so "=A1+1" passes "A1+1", and a
                // lone "=" passes an empty string.
                return DataControl.IsFormulaString(cutValueQuot);
            }
            else
            {
                return false;    //1こめが「=」が無ければ、falseを返して、空値（null）で処理する。
            }
        }
    }
}
