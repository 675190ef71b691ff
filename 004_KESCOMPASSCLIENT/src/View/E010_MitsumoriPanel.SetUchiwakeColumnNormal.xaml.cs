/*
 * Rebuilds the estimate breakdown grid's regular column layout from the current column-pattern
 * definitions. It first resets the column pattern and clears the spread. It joins
 * ColPatternDetailList with ColumnInf to get the visible columns in display order. Then, for each
 * column, it works out a binding path, cell type, converter, lock state, header colour and tab
 * order. Calculation columns are registered in DataControl.KeisanColList while the loop runs, so
 * resetKeisanTarget and the BikoMototeiList refresh run only after every column is built.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Threading;
using System.Drawing;
using GrapeCity.Windows.SpreadGrid;
using GrapeCity.Windows.SpreadGrid.Data;
using GrapeCity.Windows.SpreadGrid.Design;
using BRATEFEN.Common;
using BRATEFEN.Utility;
using K_ESCOMPASS_CLIENT.Common;
using K_ESCOMPASS_CLIENT_LIB.Utility;
using K_ESCOMPASS_CLIENT.Model;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using K_ESCOMPASS_COMMON_LIB.DataObject.DObject;
using K_ESCOMPASS_COMMON_LIB.DataObject.ViewModel;
using K_ESCOMPASS_CLIENT.Common.Converter;
using K_ESCOMPASS_CLIENT_LIB.Constant;
using System.Net.Http;
using Newtonsoft.Json;
using Infragistics.Windows.Controls;
using Infragistics.Windows.Ribbon.Events;
using System.Windows.Markup;
using System.Windows.Media;
using Infragistics.Windows.Ribbon;
using Infragistics.Windows.DockManager;
using System.Windows.Interactivity;
using System.Windows.Input;
using System.Windows.Markup;


using SYMETEC_COMMON_LIB.Utility;

/// <summary>
/// 見積画面_建物明細Panel UserControl
/// </summary>
namespace K_ESCOMPASS_CLIENT.View
{
    /// <summary>
    /// E010_MitsumoriPanel.xaml の相互作用ロジック
    /// </summary>
    public partial class E010_MitsumoriPanel : UserControl, INotifyPropertyChanged
    {
        #region 内訳

        /// <summary>
        /// 内訳通常列設定
        /// </summary>
        private void setUchiwakeColumnNormal()
        {
            // 通常列を元に戻す
            DataControl.RefreshColumnPattern();
            
            #region スプレッド更新

            // Detaching ItemsSource and zeroing RowCount before Columns.Clear lets the grid drop
            // its rows before the old columns and their bindings are removed. Column drag is
            // turned off for this layout.
            spread.ItemsSource = null;
            spread.RowCount = 0;
            spread.Columns.Clear();
            spread.ColumnDragMode = GrapeCity.Windows.SpreadGrid.DragMode.None;
            // The two-record option is switched off and the cursor movement mode is reapplied from
            // the view model's CursorMoveKbn each time the layout is rebuilt.
            this.ViewModel.AtTwoRecEnabled = false;
            Win.ChangeMoveaCoursor((K_ESCOMPASS_CLIENT.Model.E010_MitsumoriCommon.MOVE_CURSOR_KBN)this.ViewModel.CursorMoveKbn);

            // KeisanColList is emptied here and refilled only by the calculation-binding branch of
            // the loop below, so it ends up holding just the calculation columns of this layout.
            DataControl.KeisanColList.Clear();

            // Each pattern detail row is paired with every ColumnInf entry whose ColumnName equals
            // its COL_2_ID, so one detail row can yield several columns. Only rows with
            // GAMEN_MODE_KBN 0 or null and COL_HIDDEN_FLG false are kept, sorted by DISP_NO. Each
            // result carries the ColumnInf value as Define and the pattern row as Detail.
            var shihyoList
                = ColPatternDetailList
                    .SelectMany(A => ColumnInf.Where(C => C.Value.ColumnName == A.COL_2_ID)
                        , (A, B) => new { Define = A, Value = B})
                    .Where(a =>
                        (a.Define.GAMEN_MODE_KBN == 0 || a.Define.GAMEN_MODE_KBN == null) ? a.Define.COL_HIDDEN_FLG == false : false)
                    .OrderBy(a => a.Define.DISP_NO)
                    .Select(a => new { Define = a.Value.Value, Detail = a.Define })
                    .ToList();

            // With no visible columns the method stops here and leaves the grid empty.
            // KeisanColList stays cleared, and resetKeisanTarget and BikoMototeiList are not
            // refreshed on this path.
            if (shihyoList.Count() == 0)
            {
                return;
            }

            // All columns are added in one call, so index i in the loop below addresses the column
            // for the i-th entry of shihyoList.
            spread.Columns.Add(shihyoList.Count());

            #region ヘッダ作成

            // The column header uses a single row 30 units high; the background colouring further
            // down writes to row 0 of this header.
            spread.ColumnHeader.RowCount = 1;

            spread.ColumnHeader.Rows[0].Height = 30;

            #endregion ヘッダ作成

            #region 各列設定

            // These path strings are declared outside the loop and overwritten per column. Every
            // case of the first switch that does not skip the column assigns bind_path, and the
            // second switch either replaces it or keeps it.
            string bind_key_str  = string.Empty;
            string bind_path_str = string.Empty;
            string bind_path     = string.Empty;
            
            // These instances are never bound or shown; they only serve as expression targets for
            // CommonUtility.GetPropertyName, which turns a member access into the member-name text
            // used in binding paths.
            VmUchiwakeView         uchiInf = new VmUchiwakeView();                       // 内訳情報
            UdtIOUchiwakeDetail    udtDet  = new UdtIOUchiwakeDetail();                  // 内訳見積項目情報(入力内訳)
            UdtIOUchiwakeTekiyo    udtTek  = new UdtIOUchiwakeTekiyo();                  // 内訳摘要情報(摘要)
            VmCustomInputUchiwake  vmInput = new VmCustomInputUchiwake();
            VmSplitValue           vmVal   = new VmSplitValue ();
            string                 splitPropertyName = CommonUtility.GetPropertyName(() => vmVal.SplitValue);
            // cellType is reloaded from the column definition at the start of every iteration. The
            // default case of the second switch can still override it for calculation columns.
            int?                  cellType = null;

            UdtMstKeisanPattern keisanPattern = null;

            TextCellType       texc;
            ImageCellType      imgc = null;

            #region Converter

            // One converter instance of each kind is shared by every column binding built in this
            // call. The line-feed converter further down is the exception and is created per
            // column.
            IntToDecConverter          intConv = new IntToDecConverter();           // コンバータ：小数点格納整数値
            PercentConverter           perConv = new PercentConverter();            // コンバータ：％計算
            NullToBoolConverter        nulConv = new NullToBoolConverter();         // コンバータ：NULL判定
            IntToUchiShubetsuUriConverter uriConv = new IntToUchiShubetsuUriConverter();         // コンバータ：内訳科目区分
            SpreadFilePathToImageConverter picConv = new SpreadFilePathToImageConverter();       // コンバータ：画像
            PadLeftConverter                         padConv = new PadLeftConverter();
            DbToTextShumokuCodeConverter        shumokuCdConv = new DbToTextShumokuCodeConverter();	// コンバータ：科目コード
            DecimalToBoolConverter              revConv       = new DecimalToBoolConverter();       // コンバータ：逆働きDecimal判定

            #endregion

            for (int i = 0; i < shihyoList.Count(); i++)
            {
                // ElementAt on the materialized list is a direct index; Define is the ColumnInf
                // value and Detail is the pattern row for this column.
                var disp = shihyoList.ElementAt(i);

                cellType = disp.Define.CellType;

                // The grid column name is composed from the three ids. GetColumnHeaderInfo later
                // reads it back when BikoMototeiList is built.
                string colName
                    = K_ESCOMPASS_CLIENT.Model.E010_MitsumoriCommon.MakeColumnName(
                                                    disp.Detail.COL_1_ID,
                                                    disp.Detail.COL_2_ID,
                                                    disp.Detail.COL_3_ID);

                // keisanPattern is reset per column so that the format step in the second switch
                // never reuses a pattern found for an earlier column.
                keisanPattern = null;

                switch (disp.Detail.COL_1_ID)
                {
                    case "UdtIOUchiwakeInf":
                        // 計算バインド
                        if (regKeisan.IsMatch(disp.Detail.COL_2_ID))
                        {
                            // Calculation columns bind straight to their COL_2_ID on the row item,
                            // with no parent object in the path.
                            bind_path = disp.Detail.COL_2_ID;

                            var pattern = disp.Detail.KEISAN_PATTERN_NO;

                            // A column is registered as a calculation target only when its pattern
                            // number is set and DataControl.KeisanPattern holds it. Otherwise
                            // keisanPattern stays null and the column gets no calculation
                            // formatting.
                            if (pattern != null && DataControl.KeisanPattern.ContainsKey(disp.Detail.KEISAN_PATTERN_NO))
                            {
                                keisanPattern = DataControl.KeisanPattern[disp.Detail.KEISAN_PATTERN_NO];

                                DataControl.KeisanColList.Add(disp.Detail.COL_2_ID, keisanPattern);
                            }
                        }
                        else
                        {
                            // Other basic-info columns bind one level down, for example
                            // UchiwakeKihon.SOME_FIELD when GetPropertyName returns the bare
                            // member name.
                            bind_path_str = CommonUtility.GetPropertyName<UdtIOUchiwakeInf>(() => uchiInf.UchiwakeKihon);
                            
                            bind_path = string.Format("{0}.{1}", bind_path_str, disp.Detail.COL_2_ID);
                        }
                        break;

                    case "UdtIOUchiwakeDetail":
                        // 「フィルター最小限に」対応
                        if (this.ViewModel.ViewType == 2
                            && disp.Detail.COL_2_ID == CommonUtility.GetPropertyName<string>(() => udtDet.UCHIWAKE_NM))
                        {
                            // Example for view type 2 with COL_2_ID UCHIWAKE_NM and COL_3_ID 5:
                            // the path becomes UchiwakeName[5].SplitValue, where the index is the
                            // dictionary key and SplitValue is the VmSplitValue member.
                            bind_key_str = CommonUtility.GetPropertyName<Dictionary<int, VmSplitValue>>(() => uchiInf.UchiwakeName);

                            bind_path = string.Format("{0}[{1}].{2}", bind_key_str, disp.Detail.COL_3_ID, splitPropertyName);
                        }
                        // 「フィルター最小限に」対応
                        else if (this.ViewModel.ViewType == 2
                            && disp.Detail.COL_2_ID == CommonUtility.GetPropertyName<string>(() => udtDet.UCHIWAKE_BIKO))
                        {
                            bind_key_str = CommonUtility.GetPropertyName<Dictionary<int, VmSplitValue>>(() => uchiInf.UchiwakeBiko);

                            bind_path = string.Format("{0}[{1}].{2}", bind_key_str, disp.Detail.COL_3_ID, splitPropertyName);
                        }
                        else
                        {
                            // Example outside the two special cases: COL_2_ID UCHIWAKE_TN with
                            // COL_3_ID 5 gives UchiwakeDetail[5].UCHIWAKE_TN, so COL_3_ID must be
                            // a key of the row's UchiwakeDetail dictionary.
                            bind_path_str = CommonUtility.GetPropertyName<Dictionary<int, UdtIOUchiwakeDetail>>(() => uchiInf.UchiwakeDetail);

                            bind_path = string.Format("{0}[{1}].{2}", bind_path_str, disp.Detail.COL_3_ID, disp.Detail.COL_2_ID);
                        }
                        break;

                    case "UdtIOUchiwakeTekiyo":
                        // Only view type 0 sends TEKIYO_NM through the split-value Tekiyo
                        // dictionary; every other Tekiyo column, in any view type, goes to the
                        // UchiwakeTekiyo dictionary keyed by COL_3_ID.
                        if (this.ViewModel.ViewType == 0
                            && disp.Detail.COL_2_ID == CommonUtility.GetPropertyName<string>(() => udtTek.TEKIYO_NM))
                        {
                            bind_key_str = CommonUtility.GetPropertyName<Dictionary<int, VmSplitValue>>(() => uchiInf.Tekiyo);

                            bind_path = string.Format("{0}[{1}].{2}", bind_key_str, disp.Detail.COL_3_ID, splitPropertyName);
                        }
                        else
                        {
                            bind_path_str = CommonUtility.GetPropertyName<Dictionary<int, UdtIOUchiwakeTekiyo>>(() => uchiInf.UchiwakeTekiyo);

                            bind_path = string.Format("{0}[{1}].{2}", bind_path_str, disp.Detail.COL_3_ID, disp.Detail.COL_2_ID);
                        }
                        break;

                    case "UdtIOUchiwakeDALRIVOBiko":

                        // DALRIVO remark columns bind to a single object, not a keyed dictionary,
                        // so COL_3_ID plays no part in their path.
                        bind_path_str = CommonUtility.GetPropertyName<UdtIOUchiwakeDALRIVOBiko>(() => uchiInf.UchiwakeDALRIVOBiko);

                        bind_path = string.Format("{0}.{1}", bind_path_str, disp.Detail.COL_2_ID);

                        break;

                    default:
                        // Columns of any other group are locked and skip the rest of the loop
                        // body. They get no header text, name, binding, width or tab index from
                        // this method.
                        spread.Columns[i].Locked = true;
                        continue;   // 対象外の列なのでbindingしない
                }

                // This second switch keys on COL_2_ID alone. For the listed fields it replaces the
                // path from the first switch and picks the cell type; the default case builds the
                // cell type from the column definition.
                switch (disp.Detail.COL_2_ID)
                {
                    case "UCHIWAKE_SU":
                        // Quantity entry binds to the CustomInput dictionary entry for COL_3_ID
                        // rather than to the detail field, for example CustomInput[5].Suryo. The
                        // text cell has no format, IME off and right alignment.
                        bind_path = string.Format("{0}[{1}].{2}"  ,CommonUtility.GetPropertyName<Dictionary<int, VmCustomInputUchiwake>>(() => uchiInf.CustomInput),
                                                                   disp.Detail.COL_3_ID,
                                                                   CommonUtility.GetPropertyName<string>(() => vmInput.Suryo));

                        texc = new TextCellType();
                        texc.Format = null;
                        texc.ImeState = System.Windows.Input.InputMethodState.Off;

                        spread.Columns[i].CellType = texc;
                        spread.Columns[i].HorizontalAlignment = CellHorizontalAlignment.Right;  // 右寄せ

                        break;

                    case "UCHIWAKE_TN":
                        // Unit-price entry is treated exactly like quantity but binds to the Tanka
                        // member of the same CustomInput entry.
                        bind_path = string.Format("{0}[{1}].{2}", CommonUtility.GetPropertyName<Dictionary<int, VmCustomInputUchiwake>>(() => uchiInf.CustomInput),
                                                                  disp.Detail.COL_3_ID,
                                                                  CommonUtility.GetPropertyName<string>(() => vmInput.Tanka));

                        texc = new TextCellType();
                        texc.Format = null;
                        texc.ImeState = System.Windows.Input.InputMethodState.Off;

                        spread.Columns[i].CellType = texc;
                        spread.Columns[i].HorizontalAlignment = CellHorizontalAlignment.Right;  // 右寄せ


                        break;

                    case "UCHIWAKE_SU_KEISANSHIKI":
                    case "UCHIWAKE_TN_KEISANSHIKI":
                        // The nested switch only chooses which CustomInput member the formula
                        // column binds to; its default case cannot be reached from the two outer
                        // case labels.
                        var CustomInputPropertyName = string.Empty;
                        switch (disp.Detail.COL_2_ID)
                        {
                            case "UCHIWAKE_SU_KEISANSHIKI":
                                CustomInputPropertyName = CommonUtility.GetPropertyName<string>(() => vmInput.SuryoKeisanshiki);
                                break;

                            case "UCHIWAKE_TN_KEISANSHIKI":
                                CustomInputPropertyName = CommonUtility.GetPropertyName<string>(() => vmInput.TankaKeisanshiki);
                                break;

                            default:
                                break;
                        }

                        bind_path = string.Format("{0}[{1}].{2}", CommonUtility.GetPropertyName<Dictionary<int, VmCustomInputUchiwake>>(() => uchiInf.CustomInput),
                                                                   disp.Detail.COL_3_ID,
                                                                   CustomInputPropertyName);

                        texc = new TextCellType();
                        texc.ImeState = System.Windows.Input.InputMethodState.Off;

                        spread.Columns[i].CellType = texc;

                        break;

                    case "UCHIWAKE_ZOKUSEI_KBN":
                    case "UCHIWAKE_ZOKUSEI_KBN_NM":
                        // 科目列
                        bind_path = CommonUtility.GetPropertyName<string>(() => uchiInf.UchiwakeZokuseiKeiKbnNm);

                        spread.Columns[i].CellType = createCellType(disp.Define);

                        break;

                    case "UCHIWAKE_SHUBETSU_KBN_NM":
                        // A new image cell type is made for this column. Its image converter and
                        // stretch are set later in the cellType switch, which uses this imgc
                        // reference.
                        imgc = new ImageCellType();
                        
                        spread.Columns[i].CellType = imgc;

                        break;

                    case "HOTEI_TSUBO_TN":
                    case "SEKO_TSUBO_TN":
                        // 歩掛坪数単価、施工坪数単価はキー部分が内訳科目区分コード固定でないため、
                        //shihyo.BIND_PATH + @"[" + i + "]"; で対応できない。
                        bind_path = string.Format("{0}[{1}]", disp.Detail.COL_2_ID, disp.Detail.COL_3_ID);

                        spread.Columns[i].CellType = createCellType(disp.Define);

                        break;

                    case "UCHIWAKE_COMMENT":
                        // 「フィルター最小限に」対応、「フィルター解除」対応
                        if (this.ViewModel.ViewType == 2
                         || this.ViewModel.ViewType == 3)
                        {
                            // In view types 2 and 3 the comment column binds to the flat
                            // UchiwakeComment property; in other view types it keeps the path from
                            // the first switch.
                            bind_path = CommonUtility.GetPropertyName<string>(() => uchiInf.UchiwakeComment);
                        }

                        spread.Columns[i].CellType = createCellType(disp.Define);

                        break;

                    case "UCHIWAKE_COMMENT_2":
                        // 「フィルター最小限に」対応、「フィルター解除」対応
                        if (this.ViewModel.ViewType == 2
                         || this.ViewModel.ViewType == 3)
                        {
                            // Same rule as the first comment column, using UchiwakeComment2 for
                            // view types 2 and 3.
                            bind_path = CommonUtility.GetPropertyName<string>(() => uchiInf.UchiwakeComment2);
                        }

                        spread.Columns[i].CellType = createCellType(disp.Define);

                        break;

                    case "SEKISAN_BIKO":
                        // 「フィルター最小限に」対応、「フィルター解除」対応
                        if (this.ViewModel.ViewType == 2
                         || this.ViewModel.ViewType == 3)
                        {
                            // Same rule again for the estimating remark, using UchiwakeSekisanBiko
                            // for view types 2 and 3.
                            bind_path = CommonUtility.GetPropertyName<string>(() => uchiInf.UchiwakeSekisanBiko);
                        }

                        spread.Columns[i].CellType = createCellType(disp.Define);

                        break;
					
                    default:
                        // The cell type comes from the column definition. For KEISAN_ columns with
                        // a resolved pattern it must be a NumberCellType, because the cast below
                        // would otherwise throw.
                        spread.Columns[i].CellType = createCellType(disp.Define);

                        // 数式項目でフォーマットが
                        if (disp.Detail.COL_2_ID.StartsWith("KEISAN_") && keisanPattern != null)
                        {
                            setFormatByKeisan(keisanPattern, (NumberCellType)spread.Columns[i].CellType);

                            // When the pattern's KEKKA_HYOJI_KBN is 3, cellType is switched to
                            // PARSENT, so the binding below gets the percent converter whatever
                            // the definition said.
                            if (keisanPattern.KEKKA_HYOJI_KBN == 3)
                            {
                                cellType = (int)ClientConstant.CELLTYPE.PARSENT;
                            }
                        }


                        spread.Columns[i].HorizontalAlignment = getCellHorizon(disp.Define);
                        break;
                }

                // Header text is built from the pattern row and the name from the three ids; the
                // background from building settings is applied later.
                spread.Columns[i].Header = makeHeaderValue(disp.Detail);

                spread.Columns[i].Name = colName;

                // Bindingを作る
                Binding bind = new Binding()
                {
                    Path = new PropertyPath(bind_path),
                };

                // The converter follows cellType: integer cells get intConv with parameter true,
                // percent cells perConv, and three-state cells nulConv with parameter false. Image
                // cells get no converter on the binding; instead the converter goes on the image
                // cell type.
                switch (cellType)
                {
                    case (int)ClientConstant.CELLTYPE.INTEGER:
                        bind.Converter = intConv;
                        bind.ConverterParameter = true;
                        break;

                    // ％
                    case (int)ClientConstant.CELLTYPE.PARSENT:
                        bind.Converter = perConv;

                        break;

                    // NULL判定
                    case (int)ClientConstant.CELLTYPE.THREE_STATUS:
                        bind.Converter = nulConv;

                        bind.ConverterParameter = false;

                        break;

                    case (int)ClientConstant.CELLTYPE.IMAGE:
                        imgc.ImageConverter = picConv;
                        imgc.Stretch = System.Windows.Media.Stretch.None;

                        break;

                    default:
                        break;
                }

                switch (disp.Detail.COL_2_ID)
                {
                    case "UCHIWAKE_SHUBETSU_KBN_NM":
                        // The subject-type column converts through the general name list filtered
                        // to CATEGORY_NO 50, passed as an array parameter. OneWay mode means grid
                        // edits are never written back to the row.
                        bind.Converter = uriConv;
                        // #EN093
                        bind.ConverterParameter =
                            this.MitsumoriInitData.HanyoNameList.Where(A => A.CATEGORY_NO == 50).ToArray();
                        bind.Mode = BindingMode.OneWay;
                        break;

                    case "SHUMOKU_CD":
                        // The subject code converter is attached only under the ZHG option code;
                        // other option codes bind the raw value.
                        if (((App)System.Windows.Application.Current).OptionCode == ClientConstant.OPT_CODE.ZHG) bind.Converter = shumokuCdConv;
                        break;
                    case "SUCHI_2":
                        // With SystemType 0 the SUCHI_2 column goes through DecimalToBoolConverter
                        // with the decimal parameter 1.
                        if (SystemType == 0)            // 逆働き判定
                        {
                            bind.Converter = revConv;
                            bind.ConverterParameter = 1m;
                        }
                        break;

                    case "TANI_NM":
                        if (((App)System.Windows.Application.Current).OptionCode == ClientConstant.OPT_CODE.TEI)
                        {
                            spread.Columns[i].Locked = true;    // ロック
                        }
                        break;

                    default:
                        break;
                }

                // In view types 0 and 1 the listed text columns get a fresh line-feed converter,
                // which replaces any converter assigned above for that column.
                if (this.ViewModel.ViewType == 0
                        || this.ViewModel.ViewType == 1)
                {
                    if (disp.Detail.COL_2_ID == "UCHIWAKE_BIKO" 
                        || disp.Detail.COL_2_ID == "UCHIWAKE_NM"
                        || disp.Detail.COL_2_ID == "UCHIWAKE_COMMENT"
                        || disp.Detail.COL_2_ID == "UCHIWAKE_COMMENT_2"
                        || disp.Detail.COL_2_ID == "SEKISAN_BIKO")
                    {
                        bind.Converter = new ChangeLFtoCRLFConverter();
                    }
                }

                // The binding is attached only now, after all converter decisions, so the last
                // converter assigned is the one in effect.
                spread.Columns[i].DataField = new BindingDataField() { Binding = bind };

                SetCoulumnWidth(spread.Columns[i]);

                // Locked is reassigned here from IsColumnLock for every bound column, replacing
                // any earlier value. Only the rules that follow can still change it, and the last
                // one applied wins.
                spread.Columns[i].Locked = IsColumnLock (disp.Detail.COL_2_ID);

                #region 詳細設定の外部業者情報のロックを解除

                if (disp.Detail.COL_3_ID == 90
                    || disp.Detail.COL_3_ID == 91
                    || disp.Detail.COL_3_ID == 92
                    || disp.Detail.COL_3_ID == 93)
                {
                    // For COL_3_ID 90 to 93 the lock comes from IsColumnLock_GAIBU(false) instead
                    // of IsColumnLock.
                    spread.Columns[i].Locked = IsColumnLock_GAIBU(false);
                }

                #endregion

                #region ②・⑥・①単価浬数ロック対応

                switch (disp.Detail.COL_2_ID)
                {
                    case "UCHIWAKE_TN_SHOSU_KETA":
                        // Unit-price decimal-digit columns are editable exactly when
                        // CanInputTankaDegit is true.
                        spread.Columns[i].Locked = !this.CanInputTankaDegit;
                        break;
                }

                #endregion

                #region 送料は、合理化以外は編集不可

                // Under ZHG every column keyed to COL_3_ID 0 is locked; under DALRIVO the same
                // lock depends on the check below. Other option codes leave the lock unchanged.
                switch (((App)System.Windows.Application.Current).OptionCode)
                {
                    case ClientConstant.OPT_CODE.ZHG:
                        if (disp.Detail.COL_3_ID == 0)
                        {
                            spread.Columns[i].Locked = true;
                        }
                        break;

                    case ClientConstant.OPT_CODE.DALRIVO:
                        DALRIVO_common clsDALRIVO_common = new DALRIVO_common();
                        // Under DALRIVO, key 0 is locked only when the first property record passes
                        // the DALRIVO check. First() throws if BukenInf is empty.
                        if (clsDALRIVO_common.IsTeiBuken_DALRIVO(BukenInitData.BukenInf.First().MITSUMORICODE_TXT))
                        {
                            if (disp.Detail.COL_3_ID == 0)
                            {
                                spread.Columns[i].Locked = true;
                            }
                        }
                        break;
                }
                #endregion

                #region 建物設定明細(背景色)

                // Header colour comes from the building-setting entry for this COL_3_ID; columns
                // without an entry, or whose entry has a null colour, keep the default header
                // background.
                if (BukenSeteiDetailDic.ContainsKey(disp.Detail.COL_3_ID) == true)
                    {
                        int? iBackColor = BukenSeteiDetailDic[disp.Detail.COL_3_ID].GAMEN_BACK_COLOR;
                    
                        // Under TEI with key 0, and under NMN with key 0 or 1, the UCHIWAKE_NM and
                        // TEKIYO_NM headers are never coloured; every other column with a colour
                        // is.
                        if (((App)System.Windows.Application.Current).OptionCode == ClientConstant.OPT_CODE.TEI
                            && disp.Detail.COL_3_ID == 0)
                        {
                            if (disp.Detail.COL_2_ID != "UCHIWAKE_NM"
                             && disp.Detail.COL_2_ID != "TEKIYO_NM")
                            {
                                if(iBackColor != null)
                                {
                                    spread.ColumnHeader[0, i].Background = new SolidColorBrush(CommonUtility.Int2Color((int)iBackColor));
                                }
                            }
                        }
                        else if (((App)System.Windows.Application.Current).OptionCode == ClientConstant.OPT_CODE.NMN
                            && (disp.Detail.COL_3_ID == 0 || disp.Detail.COL_3_ID == 1))
                        {
                            if (disp.Detail.COL_2_ID != "UCHIWAKE_NM"
                             && disp.Detail.COL_2_ID != "TEKIYO_NM")
                            {
                                if(iBackColor != null)
                                {
                                    spread.ColumnHeader[0, i].Background = new SolidColorBrush(CommonUtility.Int2Color((int)iBackColor));
                                }
                            }
                        }
                        else
                        {
                            if (iBackColor != null)
                            {
                                spread.ColumnHeader[0, i].Background = new SolidColorBrush(CommonUtility.Int2Color((int)iBackColor));
                            }
                        }

                    }

                #endregion 建物設定明細(背景色)

                // Tab order follows CURSOR_JUN_NO, and a null value becomes -1. For example, 7
                // gives TabIndex 7.
                spread.Columns[i].TabIndex = (disp.Detail.CURSOR_JUN_NO != null ? disp.Detail.CURSOR_JUN_NO : -1).Value;
            }

            #region 計算処理対象設定

            // This runs after the loop because it depends on KeisanColList being fully filled for
            // the new layout.
            resetKeisanTarget();

            #endregion

            // BikoMototeiList holds, in grid column order, the MototeiKbn parsed back from the
            // name of each column whose name contains KEY_UCHIWAKE_BIKO.
            DataControl.BikoMototeiList = spread.Columns
                                                .Where(A => A.Name.Contains(E010_MitsumoriCommon.KEY_UCHIWAKE_BIKO))
                                                .Select(A => E010_MitsumoriCommon.GetColumnHeaderInfo(A.Name).MototeiKbn)
                                                .ToArray();

            #endregion 各列設定

            #endregion スプレッド更新
        }

        #endregion
    }
}
