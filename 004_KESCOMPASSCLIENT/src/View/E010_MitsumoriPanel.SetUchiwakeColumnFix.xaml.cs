/*
 * Rebuilds the breakdown-row grid of the estimate panel from scratch. It refreshes the column
 * pattern list, empties the spread grid, and then derives the visible columns by matching the
 * fixed breakdown column list against the filtered pattern details and the column definitions in
 * ColumnInf. Each matched column gets a header, a name built from its three column IDs, a cell
 * type, an optional binding, a width, a lock state and a tab order. The option code changes column
 * dragging, the two-record view, extra pattern entries, locks and header styling. At the end, BIKO
 * column names are decoded back into MototeiKbn values and stored on DataControl.
 */
using GrapeCity.Windows.SpreadGrid;
using K_ESCOMPASS_CLIENT.Common.Converter;
using K_ESCOMPASS_CLIENT.Model;
using K_ESCOMPASS_CLIENT.Resource;
using K_ESCOMPASS_CLIENT_LIB.Constant;
using K_ESCOMPASS_COMMON_LIB.DataObject;
using K_ESCOMPASS_COMMON_LIB.DataObject.DObject;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using K_ESCOMPASS_COMMON_LIB.DataObject.ViewModel;
using SYMETEC_COMMON_LIB.Utility;
using SYMETEC_CLIENT_CUSTOM;
using Microsoft.Win32;
using Newtonsoft.Json;
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Diagnostics.CodeAnalysis;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Forms;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Threading;
using Binding = System.Windows.Data.Binding;
using TextBox = System.Windows.Controls.TextBox;
using UserControl = System.Windows.Controls.UserControl;

namespace K_ESCOMPASS_CLIENT.View
{
    /// <summary>
    /// E010_MitsumoriPanel.xaml の相互作用ロジック 
    /// </summary>
    public partial class E010_MitsumoriPanel : UserControl, INotifyPropertyChanged
    {
        /// <summary>
        /// 内訳行の表示列を再設定して再表示する
        /// </summary>
        private void setUchiwakeColumnFix()
        {

            // 列IDパターン一覧の内容を更新
            DataControl.RefreshColumnPattern();

            // 列情報を再作成して表示
            // グリッドの初期化
            spread.ItemsSource = null;
            // The grid is emptied completely (items source, rows and columns) before any column is
            // rebuilt, and Columns.Clear runs once more just before the new columns are added.
            spread.RowCount = 0;
            spread.Columns.Clear();

            // With the tellador option, columns cannot be dragged and the two-record view is
            // enabled; with every other option, column drag is allowed and that view is disabled.
            if (((App)System.Windows.Application.Current).OptionCode == ClientConstant.OPT_CODE.tellador)
            {
                spread.ColumnDragMode = DragMode.None;
                ViewModel.AtTwoRecEnabled = true;
            }
            else
            {
                spread.ColumnDragMode = DragMode.Columns;
                ViewModel.AtTwoRecEnabled = false;
            }

            // These instances appear only inside the GetPropertyName lambdas that build binding
            // path strings; none of their values is read here.
            var vm = new VmUchiwakeView();
            var detailVm = new VmCustomInputUchiwake();
            List<(UdtIOColumnPatternDetail Detail, DObjMitsumoriColumnInf Define, string PathString, int? SagyoKbn)> renretuList;
            ImageCellType imageCell = null;

            PercentConverter converter = new PercentConverter();
            SpreadFilePathToImageConverter imageConverter = new SpreadFilePathToImageConverter();

            IntToUchiShubetsuUriConverter Converter = new IntToUchiShubetsuUriConverter();

            // The order of this fixed column list decides the left-to-right order of the grid,
            // because the join below iterates it first.
            List<DObjMitsumoriDefineViewInf> columnList = new List<DObjMitsumoriDefineViewInf>();
            columnList = DataControl.GetFixedUchiwakeColumnList().ToList();

            // Keeps screen-mode 0 or null entries: every UdtIOUchiwakeInf entry, detail and tekiyo
            // entries whose COL_3_ID equals UnderMototeiKbn, and the UCHIWAKE_BIKO detail for
            // UpperMototeiKbn. ToList yields a new list, so the additions below do not grow
            // ColPatternDetailList itself.
            IList<UdtIOColumnPatternDetail> colPatternDetailList = ColPatternDetailList.Where(A => ((A.GAMEN_MODE_KBN == 0 || A.GAMEN_MODE_KBN == null) && (A.COL_1_ID == nameof(UdtIOUchiwakeInf)
                                                                                                              || (A.COL_1_ID == nameof(UdtIOUchiwakeDetail) && A.COL_3_ID == UnderMototeiKbn)
                                                                                                              || (A.COL_1_ID == nameof(UdtIOUchiwakeDetail) && A.COL_2_ID == nameof(UdtIOUchiwakeDetail.UCHIWAKE_BIKO) && A.COL_3_ID == UpperMototeiKbn)
                                                                                                              || (A.COL_1_ID == nameof(UdtIOUchiwakeTekiyo) && A.COL_3_ID == UnderMototeiKbn)))).ToList();

            if (((App)System.Windows.Application.Current).OptionCode == ClientConstant.OPT_CODE.tellador)
            {
                // The SAGAKU entry is added without checking for an existing one, and COL_3_ID -1
                // marks it as a column that belongs to no MototeiKbn.
                UdtIOColumnPatternDetail addDetail = null;
                addDetail = new UdtIOColumnPatternDetail();
                addDetail.COL_1_ID = nameof(UdtIOUchiwakeInf);
                addDetail.COL_2_ID = nameof(UdtIOUchiwakeInf.SAGAKU);
                addDetail.COL_3_ID = -1;
                addDetail.COL_HEADER_NM = Display.TXT_SAGAKU;
                colPatternDetailList.Add(addDetail);
            }
            if (((App)System.Windows.Application.Current).OptionCode == ClientConstant.OPT_CODE.belnolia)
            {
                UdtIOColumnPatternDetail addDetail = null;
                // The belnolia entries are added only when no entry with the same COL_2_ID exists
                // yet, so a user pattern that already has them is left as it is.
                if (!colPatternDetailList.Any(x => x.COL_2_ID == nameof(UdtIOUchiwakeInf.KYOURYOKU_GYOUSHA_NO)))
                {
                    addDetail = new UdtIOColumnPatternDetail();
                    addDetail.COL_1_ID = nameof(UdtIOUchiwakeInf);
                    addDetail.COL_2_ID = nameof(UdtIOUchiwakeInf.KYOURYOKU_GYOUSHA_NO);
                    addDetail.COL_3_ID = -1;
                    addDetail.COL_HEADER_NM = Display.TXT_KYOURYOKU_GYOUSHA_NO;
                    colPatternDetailList.Add(addDetail);
                }
                if (!colPatternDetailList.Any(x => x.COL_2_ID == nameof(UdtIOUchiwakeInf.KYOURYOKU_GYOUSHA_NM)))
                {
                    addDetail = new UdtIOColumnPatternDetail();
                    addDetail.COL_1_ID = nameof(UdtIOUchiwakeInf);
                    addDetail.COL_2_ID = nameof(UdtIOUchiwakeInf.KYOURYOKU_GYOUSHA_NM);
                    addDetail.COL_3_ID = -1;
                    addDetail.COL_HEADER_NM = Display.TXT_KYOURYOKU_GYOUSHA_NM;
                    colPatternDetailList.Add(addDetail);
                }
            }

            // Keeps one row per match of fixed column A, pattern detail B (COL_2_ID equals A.Name)
            // and definition C (Path equals COL_2_ID). A pattern with no definition in ColumnInf
            // is dropped, and several matches produce several columns. For UCHIWAKE_BIKO, only the
            // detail whose COL_3_ID equals A.SagyoKbn survives; for example, with SagyoKbn 1, a
            // BIKO detail with COL_3_ID 2 is skipped.
            renretuList = (from A in columnList
                           from B in colPatternDetailList.Where(D => D.COL_2_ID == A.Name)
                           from C in ColumnInf.Where(E => B.COL_2_ID == E.Value.Path)
                           where !(A.Name == nameof(UdtIOUchiwakeDetail.UCHIWAKE_BIKO) && B.COL_3_ID != A.SagyoKbn)
                           select (B, C.Value, A.Path, A.SagyoKbn)).ToList();

            // GcSpreadGridのクリア
            spread.Columns.Clear();
            // 添え字「-1」が行ヘッダになることに注意
            spread.Columns.Add(renretuList.Count());
            // ヘッダー行を1に設定
            spread.ColumnHeader.RowCount = 1;
            // ヘッダーの行の高さを拡張
            spread.ColumnHeader.Rows[0].Height = 30;

            for (int Cnt = 0; Cnt < renretuList.Count(); Cnt++)
            {
                // The column name encodes COL_1_ID, COL_2_ID and COL_3_ID. The BikoMototeiList
                // step at the end parses MototeiKbn back out of these names, so MakeColumnName and
                // GetColumnHeaderInfo must agree.
                var columnItem = renretuList.ElementAt(Cnt);
                // ヘッダー名を設定
                spread.Columns[Cnt].Header = makeHeaderValue(columnItem.Detail);
                // 列名の設定
                spread.Columns[Cnt].Name = E010_MitsumoriCommon.MakeColumnName(columnItem.Detail.COL_1_ID, columnItem.Detail.COL_2_ID, columnItem.Detail.COL_3_ID);
                // The cell type of the definition selects the converter below, independent of
                // COL_2_ID. bindingPathString stays null when no case sets it, and the column is
                // then left without a DataField.
                var defCellType = columnItem.Define.CellType;
                string bindingPathString = null;
                switch (columnItem.Detail.COL_2_ID)
                {
                    case nameof(UdtIOUchiwakeDetail.UCHIWAKE_SHUBETSU_KBN_NM):
                        bindingPathString = columnItem.PathString;
                        imageCell = new ImageCellType();
                        spread.Columns[Cnt].CellType = imageCell;
                        break;
                    case nameof(UdtIOUchiwakeDetail.UCHIWAKE_SU):
                        // Quantity binds through the CustomInput dictionary indexer keyed by
                        // COL_3_ID; with COL_3_ID 2, the path is the dictionary property name,
                        // then [2], then the Suryo property name. It uses a plain right-aligned
                        // text cell with no format and the IME off.
                        bindingPathString = $"{CommonUtility.GetPropertyName<Dictionary<int, VmCustomInputUchiwake>>(() => vm.CustomInput)}[{columnItem.Detail.COL_3_ID}].{CommonUtility.GetPropertyName<string>(() => detailVm.Suryo)}";
                        var suryoCell = new TextCellType();
                        suryoCell.Format = null;
                        suryoCell.ImeState = InputMethodState.Off;
                        spread.Columns[Cnt].CellType = suryoCell;
                        spread.Columns[Cnt].HorizontalAlignment = CellHorizontalAlignment.Right;
                        break;
                    case nameof(UdtIOUchiwakeDetail.UCHIWAKE_TN):
                        bindingPathString = $"{CommonUtility.GetPropertyName<Dictionary<int, VmCustomInputUchiwake>>(() => vm.CustomInput)}[{columnItem.Detail.COL_3_ID}].{CommonUtility.GetPropertyName<string>(() => detailVm.Tanka)}";
                        var tanka = new TextCellType();
                        tanka.Format = null;
                        tanka.ImeState = InputMethodState.Off;
                        spread.Columns[Cnt].CellType = tanka;
                        spread.Columns[Cnt].HorizontalAlignment = CellHorizontalAlignment.Right;
                        break;
                    case nameof(UdtIOUchiwakeDetail.UCHIWAKE_COMMENT):
                        // The comment columns get a binding only in the detail view and the
                        // two-record view; in other views they keep a cell type but show no data.
                        if (ViewModel.ViewType == (int)MitsumoriViewType.DetailView || ViewModel.ViewType == (int)MitsumoriViewType.AtTwoRecView)
                        {
                            // 提示科目A
                            bindingPathString = CommonUtility.GetPropertyName<string>(() => vm.UchiwakeComment);
                        }
                        spread.Columns[Cnt].CellType = createCellType(columnItem.Define);
                        break;
                    case nameof(UdtIOUchiwakeDetail.UCHIWAKE_COMMENT_2):
                        if (ViewModel.ViewType == (int)MitsumoriViewType.DetailView || ViewModel.ViewType == (int)MitsumoriViewType.AtTwoRecView)
                        {
                            // 提示科目B
                            bindingPathString = CommonUtility.GetPropertyName<string>(() => vm.UchiwakeComment2);
                        }
                        spread.Columns[Cnt].CellType = createCellType(columnItem.Define);
                        break;
                    // All other columns bind to the path of the fixed column, and their definition
                    // decides both the cell type and the alignment.
                    default:
                        bindingPathString = columnItem.PathString;
                        spread.Columns[Cnt].CellType = createCellType(columnItem.Define);
                        spread.Columns[Cnt].HorizontalAlignment = getCellHorizon(columnItem.Define);
                        break;
                }

                // Width, lock and tab index below are still applied to columns without a binding.
                if (bindingPathString != null)
                {
                    Binding binding = new Binding();
                    // バインド単位の設定
                    binding.Path = new PropertyPath(bindingPathString);
                    // テキストの変換
                    switch (defCellType)
                    {
                        // Percent definitions convert through the shared PercentConverter instance
                        // on the binding.
                        case (int)MitsumoriCellType.PercentCell:
                            binding.Converter = converter;
                            break;
                        // For image definitions, the converter and the no-stretch setting go on
                        // the ImageCellType object instead of on the binding.
                        case (int)MitsumoriCellType.ImageCell:
                            imageCell.ImageConverter = imageConverter;
                            imageCell.Stretch = System.Windows.Media.Stretch.None;
                            break;
                        default:
                            break;
                    }

                    // This switch runs after the cell-type switch, so for the type-name column its
                    // converter replaces any converter set above. The converter receives the
                    // HanyoNameList entries of category 50, and OneWay keeps edits from flowing
                    // back.
                    switch (columnItem.Detail.COL_2_ID)
                    {
                        case nameof(UdtIOUchiwakeDetail.UCHIWAKE_SHUBETSU_KBN_NM):
                            binding.Converter = Converter;
                            binding.ConverterParameter = MitsumoriInitData.HanyoNameList.Where(A => A.CATEGORY_NO == 50).ToArray();
                            binding.Mode = BindingMode.OneWay;
                            break;
                        default:
                            break;
                    }

                    spread.Columns[Cnt].DataField = new BindingDataField() { Binding = binding };
                }
                // colの幅を設定
                SetCoulumnWidth(spread.Columns[Cnt]);
                //列のロックを制御
                spread.Columns[Cnt].Locked = IsColumnLock(columnItem.Detail.COL_2_ID);
                //外部紐付サービスはでは編集可能
                if (columnItem.Detail.COL_3_ID == 90
                    || columnItem.Detail.COL_3_ID == 91
                    || columnItem.Detail.COL_3_ID == 92
                    || columnItem.Detail.COL_3_ID == 93)
                {
                    // For COL_3_ID 90 to 93, this result overwrites the lock state that
                    // IsColumnLock set just above.
                    spread.Columns[Cnt].Locked = IsColumnLock_GAIBU(false);
                }

                //添二レコード表示では編集不可
                if (((App)System.Windows.Application.Current).OptionCode == ClientConstant.OPT_CODE.tellador)
                {
                    // With tellador, in the two-record view and with IsCheckTwoRecord set, the two
                    // RT columns are locked last, which overrides both earlier lock decisions.
                    if (ViewModel.ViewType == (int)MitsumoriViewType.AtTwoRecView && ViewModel.IsCheckTwoRecord == true)
                    {
                        switch (columnItem.Detail.COL_2_ID)
                        {
                            case nameof(UdtIOUchiwakeDetail.UCHIWAKE_SU_RT):
                            case nameof(UdtIOUchiwakeDetail.UCHIWAKE_TN_RT):
                                spread.Columns[Cnt].Locked = true;
                                break;
                            default:
                                break;
                        }
                    }
                }

                // 見積行の背景色でない場合は色を変更する
                if (((App)System.Windows.Application.Current).OptionCode != ClientConstant.OPT_CODE.tellador)
                {
                    // Header colors come from COL_3_ID only for non-tellador options; tellador
                    // headers are set up after the loop instead.
                    spread.ColumnHeader[0, Cnt].Background = GetHeaderColorBrush(columnItem.Detail.COL_3_ID);
                }

                // The tab index equals the column position, so tabbing follows the order taken
                // from the fixed column list.
                spread.Columns[Cnt].TabIndex = Cnt;
            }

            if (((App)System.Windows.Application.Current).OptionCode == ClientConstant.OPT_CODE.tellador)
            {
                // Runs only after every column exists, because it works on the finished tellador
                // header.
                setColumnHeaderForTowRec();
            }

            // 補填消耗品の備考の下底区分の基データを記憶させる
            DataControl.BikoMototeiList = spread.Columns.Where(A => A.Name.Contains(E010_MitsumoriCommon.KEY_UCHIWAKE_BIKO)).Select(A => E010_MitsumoriCommon.GetColumnHeaderInfo(A.Name).MototeiKbn).ToArray();
        }
    }
}
