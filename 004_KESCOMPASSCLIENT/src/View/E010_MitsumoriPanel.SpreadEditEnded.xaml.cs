// Grid cell edit-ended handling (Spread_EditEnded).
using GrapeCity.Windows.SpreadGrid;
using Infragistics.Windows.DockManager;
using K_ESCOMPASS_CLIENT.Model;
using K_ESCOMPASS_CLIENT_LIB.Constant;
using K_ESCOMPASS_COMMON_LIB.DataObject;
using K_ESCOMPASS_COMMON_LIB.DataObject.DObject;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using K_ESCOMPASS_COMMON_LIB.DataObject.ViewModel;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Data.OleDb;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using GC_CLIENT_CUSTOM;
using SYMETEC_CLIENT_CUSTOM;
using System.Linq.Expressions;
using BRATEFEN.Client_Lib.Util;
using Newtonsoft.Json;
using System.Collections.Concurrent;
using System.Windows.Controls.Primitives;
using System.Windows.Shell;
using Infragistics.Windows.Ribbon;
using System.Windows.Threading;
using K_ESCOMPASS_CLIENT.Properties;
using Microsoft.VisualBasic;
using GCK = K_ESCOMPASS_COMMON_LIB.DataObject;
using OPT_CODE = K_ESCOMPASS_CLIENT_LIB.Constant.ClientConstant.OPT_CODE;

namespace K_ESCOMPASS_CLIENT.View
{
    public partial class E010_MitsumoriPanel : System.Windows.Controls.UserControl, INotifyPropertyChanged
    {
        /// <summary>
        /// セル値変更完了
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private async void Spread_EditEnded(object sender, SpreadEditActionEventArgs e)
        {
            KSpreadGrid View = (KSpreadGrid)sender;
            // For the teldalix option, an event raised with both sender and e null ends here
            // without any work.
            if (App.Current.OptionCode == OPT_CODE.teldalix && sender == null && e == null)
            {
                return;
            }

            // An edit that ended with no action changes nothing, so there is no recalculation, no
            // undo entry and no refresh.
            if (e.EditAction == SpreadEditAction.None)
            {
                return;
            }
            // skipEditEnded is a one-shot flag. One Enter-key edit that arrives while it is set
            // clears the flag and is ignored, so the next edit is handled normally.
            if (e.EditAction == SpreadEditAction.EnterKey && skipEditEnded == true)
            {
                skipEditEnded = false;
                return;
            }

            int rowIndex = e.CellPosition.Row;
            int colIndex = e.CellPosition.Column;
            Cell cell = View.Rows[rowIndex].Cells[colIndex];
            object cellValue = cell.Value;
            // The header info of the edited column drives the switch below. Its ItemName picks the
            // case, and its MototeiKbn picks which detail entry of the row is read.
            DObjMitsumoriColumnHeader info = E010_MitsumoriCommon.GetColumnHeaderInfo(e.CellPosition.ColumnName);
            VmUchiwakeView UchiView = null;
            VmMeisaiView MeiView = null;
            VmSpreadViewBase vmView = null;
            int? mototeiKbn = null;
            int? uchiwakeKbn = null;
            switch (info.ItemName)
            {
                case MitsumoriConst.ITEM_NAME_MEISAI_TN:
                case MitsumoriConst.ITEM_NAME_MEISAI_TN_KEISANSHIKI:
                    // skipEditEndedTanka turns off this unit-price follow-up for the detail
                    // unit-price columns and for the breakdown unit-price columns alike.
                    if (!skipEditEndedTanka)
                    {
                        MeiView = DataControl.GetMMainViewByRowIdx(View, rowIndex);
                        mototeiKbn = info.MototeiKbn;
                        // In the SeikyushoView with UpperMototeiKbn set, a row whose
                        // KanriRowEdaban is 0 is paired with the row below it. That next row is
                        // read, and UpperMototeiKbn replaces the column's own MototeiKbn. For
                        // example, an edit on row 10 with KanriRowEdaban 0 reads row 11.
                        if (this.ViewModel.ViewType == (int)ViewType.SeikyushoView && this.UpperMototeiKbn != null)
                        {
                            if (MeiView.KanriRowEdaban == 0 && MeiView.KanriRowEdaban != null)
                            {
                                MeiView = DataControl.GetMMainViewByRowIdx(View, rowIndex + 1);
                                mototeiKbn = this.UpperMototeiKbn;
                            }
                        }
                        // The entry's MEISAI_KIN_UCHI_KBN is compared with oldObjectValue. The
                        // detail row is updated directly by its KanriNo only when the value
                        // changed and is now 0.
                        uchiwakeKbn = MeiView.MeisaiDetail[mototeiKbn.Value].MEISAI_KIN_UCHI_KBN;
                        if ((int?)oldObjectValue != uchiwakeKbn)
                        {
                            if (uchiwakeKbn == 0 && uchiwakeKbn != null)
                            {
                                DataControl.UpdateDirectMeisai(MeiView.KanriNo);
                            }
                        }
                    }
                    break;
                case MitsumoriConst.ITEM_NAME_UCHIWAKE_TN:
                case MitsumoriConst.ITEM_NAME_UCHIWAKE_TN_KEISANSHIKI:
                    if (!skipEditEndedTanka)
                    {
                        // Breakdown rows follow the same pairing rule as detail rows, reading
                        // UchiwakeDetail instead of MeisaiDetail.
                        UchiView = DataControl.GetUMainViewByRowIdx(View, rowIndex);
                        mototeiKbn = info.MototeiKbn;
                        if (this.ViewModel.ViewType == (int)ViewType.SeikyushoView && this.UpperMototeiKbn != null)
                        {
                            if (UchiView.KanriRowEdaban == 0 && UchiView.KanriRowEdaban != null)
                            {
                                UchiView = DataControl.GetUMainViewByRowIdx(View, rowIndex + 1);
                                mototeiKbn = this.UpperMototeiKbn;
                            }
                        }
                        // As with details, a change of UCHIWAKE_KIN_UCHI_KBN to 0 updates the
                        // breakdown row directly by its KanriNo.
                        uchiwakeKbn = UchiView.UchiwakeDetail[mototeiKbn.Value].UCHIWAKE_KIN_UCHI_KBN;
                        if ((int?)oldObjectValue != uchiwakeKbn)
                        {
                            if (uchiwakeKbn == 0 && uchiwakeKbn != null)
                            {
                                DataControl.UpdateDirectUchiwake(UchiView.KanriNo);
                            }
                        }
                        // When CheckUchiwakeKaiAsync returns true, the current node is rebuilt and
                        // the handler returns at once. This skips the row-height, undo and refresh
                        // steps below. A null result counts as false.
                        if (await this.CheckUchiwakeKaiAsync(UchiView.UchiwakeKihon) ?? false)
                        {
                            //行編集だった場合
                            await this.RenewCurrentNodeAsync();
                            return;
                        }
                    }
                    break;
                    
                // Ticking SHOHIZEI_FLG on a breakdown row renames it through
                // SetUchiwakeNameByShohizei. Unticking leaves the name as it is.
                case "SHOHIZEI_FLG":
                    UchiView = DataControl.GetUMainViewByRowIdx(View, rowIndex);
                    if (UchiView.UchiwakeKihon.SHOHIZEI_FLG == true)
                    {
                        DataControl.SetUchiwakeNameByShohizei(UchiView.UchiwakeKihon);
                    }
                    break;

                case "TEKIYO_NM":
                    //名称セル
                    vmView = ((SpreadBand)View.ActiveRow).Tag as VmSpreadViewBase;
                    // The row's KanriNo is recorded once in TekiyoUpdateNoList, and duplicates are
                    // skipped. The grid design is then reapplied for each name edit.
                    if (!MitsumoriCalc.TekiyoUpdateNoList.Contains(vmView.KanriNo))
                    {
                        MitsumoriCalc.TekiyoUpdateNoList.Add(vmView.KanriNo);
                    }
                    this.SetSpreadDesign();
                    break;
                // For the tellador option, editing either rate column starts the rounding
                // adjustment of total unit-price rates on the lower levels. This happens only when
                // HasuWindow_Cell is absent or not loaded.
                case "UCHIWAKE_TN_RT":
                case "TNKA_KAKE_RT":
                    //掛け(率)セル 
                    if (App.Current.OptionCode == OPT_CODE.tellador)
                    {
                        if (this.HasuWindow_Cell == null || !this.HasuWindow_Cell.IsLoaded)
                        {
                            // 下度率以下の階層の合計単価率の端数調整
                            await this.ChangeUnderLevelTnRtHasuChoseiAsync(View);
                        }
                    }
                    break;
                case MitsumoriConst.ITEM_NAME_TEI_KAKERITSU_CD:
                    // 定掛け率CD
                    MeiView = DataControl.GetMMainViewByRowIdx(View, rowIndex);
                    // Both lookups compare codes after StringToInt conversion of each side, not as
                    // raw strings.
                    var kakeritsu = BukenInitData.TeiKakeritsuList.FirstOrDefault(i => BRATEFEN.Client_Lib.Util.DataConvert.StringToInt(MeiView.MeisaiKihon.TEI_KAKERITSU_CD) == BRATEFEN.Client_Lib.Util.DataConvert.StringToInt(i.TEI_KAKERITSU_CD));
                    //補材情報
                    UdtReadBuzaiListRet teikaKakeBuzai = WinBuzaiSelect.buzaiIchiranInf.FirstOrDefault(i => BRATEFEN.Client_Lib.Util.DataConvert.StringToInt(MeiView.MeisaiKihon.TEI_KAKERITSU_CD) == BRATEFEN.Client_Lib.Util.DataConvert.StringToInt(i.TEI_KAKERITSU_CD));

                    // When both entries exist, the material's name is written into the
                    // TeiKakeritsuList entry itself. Later lookups in that list then see this
                    // name.
                    if (kakeritsu != null && teikaKakeBuzai != null)
                    {
                        kakeritsu.TEI_KAKERITSU_NM = teikaKakeBuzai.TEI_KAKERITSU_NM;
                    }
                    // When the list has no matching entry, the row's name becomes the empty
                    // string.
                    string text = kakeritsu == null ? string.Empty : kakeritsu.TEI_KAKERITSU_NM;
                    MeiView.MeisaiKihon.TEI_KAKERITSU_NM = text;
                    // Only in the KOUTARA system, and only when changedTeikaKakeritsuCd is set, is
                    // the material section screen opened, and then only for a non-empty code. The
                    // flag is cleared first, so a later edit without a new change does not reopen
                    // the screen.
                    if (this.SystemType == (int)ClientConstant.SystemType.KOUTARA)
                    {
                        if (changedTeikaKakeritsuCd)
                        {
                            changedTeikaKakeritsuCd = false;
                            if (!string.IsNullOrEmpty(MeiView.MeisaiKihon.TEI_KAKERITSU_CD))
                            {
                                // 補材の節選択画面
                                var setteri = WinBuzaiSelect.SetMitsumoriPanel2(MeiView.MeisaiKihon.TEI_KAKERITSU_CD);
                                var overwrite = false;

                                // The settings switch that allows overwriting depends on the
                                // option. jalrozo in KOUTARA reads the TORRAVIO setting, and every
                                // other case reads the plain one. In both cases a selection must
                                // have been made in the screen.
                                if (App.Current.OptionCode == OPT_CODE.jalrozo && App.Current.SystemType == (int)ClientConstant.SystemType.KOUTARA)
                                {
                                    if (setteri.SelectBuzaiInf != null && Settings.Default.ENV_MITSUMMORI_TEI_KAKERITSU_EDIT_BUZAI_UWAGAKI_TORRAVIO)
                                    {
                                        overwrite = true;
                                    }
                                }
                                else
                                {
                                    if (setteri.SelectBuzaiInf != null && Settings.Default.ENV_MITSUMMORI_TEI_KAKERITSU_EDIT_BUZAI_UWAGAKI)
                                    {
                                        overwrite = true;
                                    }
                                }

                                // The overwrite passes the chosen section to SetBuzaiOverWrite
                                // with all three flags false and a null last argument.
                                if (overwrite)
                                {
                                    // 書き込み
                                    var ret = await SetBuzaiOverWrite(setteri, false, false, false, null);
                                }
                            }
                        }
                    }
                    break;
                // Remark linking runs only in the KENSHU system, with IsBikoRendo on and the
                // tellador option. Otherwise this case ends at once.
                case MitsumoriConst.ITEM_NAME_UCHIWAKE_BIKO:
					if (App.Current.SystemType != (int)ClientConstant.SystemType.KENSHU) break;
					if (!this.Win.MitViewModel.IsBikoRendo || App.Current.OptionCode != OPT_CODE.tellador) break;

                    // When the edited remark belongs to ShosaiIdx and isExecConfirm is set, the
                    // edited column's values for the selected rows are copied into the KoIdx
                    // remark column. For example, if the range starts at row 4 with RowCount 3,
                    // rows 4 to 6 are copied.
                    if (info.MototeiKbn == (int)HEADER_INDEX.ShosaiIdx && MitsumoriCalc.isExecConfirm)
                    {
                        UchiView = DataControl.GetUMainViewByRowIdx(View, rowIndex);
                        var range = selectRowsByNo(((GcSpreadGrid)this.Spread).SelectedRanges[0]);

                        foreach (var col in ((GcSpreadGrid)View).Columns)
                        {
                            var bkHeader = E010_MitsumoriCommon.GetColumnHeaderInfo(col.Name);
                            if (bkHeader.ItemName == MitsumoriConst.ITEM_NAME_UCHIWAKE_BIKO)
                            {
                                if (bkHeader.MototeiKbn == (int)HEADER_INDEX.KoIdx)
                                {
                                    for (int r = 0; r < range.RowCount; r++)
                                    {
                                        View.Cells[range.Row + r, col.Index].Value = View.Cells[range.Row + r, colIndex].Value;
                                    }
                                    
                                    // Only the first KoIdx breakdown remark column found receives
                                    // the copy.
                                    break;
                                }
                            }
                        }
                    }
                    break;
                // This is the same ShosaiIdx-to-KoIdx copy, applied to the detail remark columns.
                case MitsumoriConst.ITEM_NAME_MEISAI_BIKO:
					if (App.Current.SystemType != (int)ClientConstant.SystemType.KENSHU) break;
					if (!this.Win.MitViewModel.IsBikoRendo || App.Current.OptionCode != OPT_CODE.tellador) break;

                    if (info.MototeiKbn == (int)HEADER_INDEX.ShosaiIdx && MitsumoriCalc.isExecConfirm)
                    {
                        UchiView = DataControl.GetUMainViewByRowIdx(View, rowIndex);
                        var range = selectRowsByNo(((GcSpreadGrid)this.Spread).SelectedRanges[0]);

                        foreach (var col in ((GcSpreadGrid)View).Columns)
                        {
                            var bkHeader = E010_MitsumoriCommon.GetColumnHeaderInfo(col.Name);
                            if (bkHeader.ItemName == MitsumoriConst.ITEM_NAME_MEISAI_BIKO)
                            {
                                if (bkHeader.MototeiKbn == (int)HEADER_INDEX.KoIdx)
                                {
                                    for (int r = 0; r < range.RowCount; r++)
                                    {
                                        View.Cells[range.Row + r, col.Index].Value = View.Cells[range.Row + r, colIndex].Value;
                                    }

                                    break;
                                }
                            }
                        }
                    }
                    break;

                case MitsumoriConst.ITEM_NAME_MEISAI_NM:
                    MeiView = DataControl.GetMMainViewByRowIdx(View, rowIndex);

					// For garretia and norrovik with ENV_UCHIWAKE_TREE_BESHI_OYA on, an edit of a
					// detail name in the BetuHyo1 column is checked against that entry's
					// MEISAI_KIN_UCHI_KBN.
					if (App.Current.OptionCode == OPT_CODE.garretia
                     || App.Current.OptionCode == OPT_CODE.norrovik)
                    {
                        // 複数列別表科目対応はビリビリだった科目の明細を見積書から編集した場合親科目に反映する
                        if (Settings.Default.ENV_UCHIWAKE_TREE_BESHI_OYA)
                        {
                            if (info.MototeiKbn == (int)HEADER_INDEX.BetuHyo1)
                            {
                                KeyValuePair<int, UdtIOMeisaiDetail> meisai
                                     = MeiView.MeisaiDetail.Where(x => x.Value.MOTO_TEI_KBN == (int)HEADER_INDEX.BetuHyo1).FirstOrDefault();

                                // For the listed kinds only, a breakdown key is built from the
                                // detail's BUKEN_NO, UCHIWAKE_NO and KARI_UCHIWAKE_NO. That key
                                // and the BetuHyo1 entry go to ChangeBeshiOyaTreeName. Any other
                                // kind changes nothing.
                                switch (meisai.Value.MEISAI_KIN_UCHI_KBN)
                                {
                                    case (int)M_MEISAI_KBN.KesiPu:
                                    case (int)M_MEISAI_KBN.SuryoToriatsukai:
                                    case (int)M_MEISAI_KBN.SokujiJikake:
                                    case (int)M_MEISAI_KBN.FundoriJikake:
                                    case (int)M_MEISAI_KBN.DaihyoChuban:
                                    case (int)M_MEISAI_KBN.BetsuTeika:
                                        UdtIOUchiwakeDetail ud = new UdtIOUchiwakeDetail();
                                        ud.BUKEN_NO = MeiView.MeisaiKihon.BUKEN_NO;
                                        ud.UCHIWAKE_NO = MeiView.MeisaiKihon.UCHIWAKE_NO;
                                        ud.KARI_UCHIWAKE_NO = MeiView.MeisaiKihon.KARI_UCHIWAKE_NO;
                                        UdtIOMeisaiDetail ms = MeiView.MeisaiDetail.Where(x => x.Value.MOTO_TEI_KBN == (int)HEADER_INDEX.BetuHyo1).FirstOrDefault().Value;
                                        DataControl.ChangeBeshiOyaTreeName(ud, ms);
                                        break;
                                    default:
                                        break;
                                }
                            }
                        }
                    }
                    break;
            }

            // Every case that reaches this point readjusts the edited row's height before the undo
            // decision.
            this.RowHeightAdjust(rowIndex);

            // For check box cells whose old value is a bool, an undo entry is pushed only when the
            // value flips. Other cells compare their objToString forms of the old and new values.
            if (this.oldCellValue is bool && cell.InheritedCellType is CheckBoxCellType)
            {
                if ((bool)this.oldCellValue != (bool)cellValue)
                    this.PushUndo();
            }
            else if (this.objToString(this.oldCellValue) != this.objToString(cellValue))
            {
                this.PushUndo();
            }
            else
            {
                // When the text is unchanged, the quantity and unit-price columns still push one
                // undo entry if MitsumoriCalc.IsValueChanged is set. The flag is cleared so that
                // it counts only once.
                switch (info.ItemName)
                {
                    case "UCHIWAKE_SU":
                    case "UCHIWAKE_SU_KEISANSHIKI":
                    case MitsumoriConst.ITEM_NAME_UCHIWAKE_TN:
                    case MitsumoriConst.ITEM_NAME_UCHIWAKE_TN_KEISANSHIKI:
                    case MitsumoriConst.ITEM_NAME_MEISAI_SU:
                    case MitsumoriConst.ITEM_NAME_MEISAI_SU_KEISANSHIKI:
                    case MitsumoriConst.ITEM_NAME_MEISAI_TN:
                    case MitsumoriConst.ITEM_NAME_MEISAI_TN_KEISANSHIKI:
                    case MitsumoriConst.ITEM_NAME_SEKEI_SU:
                    case MitsumoriConst.ITEM_NAME_SEKEI_SU_KEISANSHIKI:
                        if (MitsumoriCalc.IsValueChanged)
                        {
                            MitsumoriCalc.IsValueChanged = false;
                            this.PushUndo();
                        }
                        break;
                    default:
                        break;
                }
            }

            //計算式、金額が書式表示の場合
            CellRange resetRange = new CellRange(rowIndex, 0, spread.SelectedRanges[0].RowCount, spread.ColumnCount);
            // The refresh covers every column, from the edited row over as many rows as the first
            // selection spans. For example, an edit on row 8 with a three-row selection refreshes
            // rows 8 to 10.
            spread.RefreshCellValue(resetRange);
        }
    }
}
