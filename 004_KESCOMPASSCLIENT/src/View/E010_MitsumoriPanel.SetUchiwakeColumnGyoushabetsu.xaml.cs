/*
 * Rebuilds the breakdown spread grid from the current column pattern. It first clears the grid and
 * the calculation-column registry. It then keeps only visible screen-mode-0 pattern entries for
 * four column IDs and pins three of them to the left in a fixed order. For each kept entry it
 * builds a binding path into the row view model, chooses a cell type and converters, and applies
 * locks, header colour and tab order. It finishes by calling resetKeisanTarget and rebuilding
 * DataControl.BikoMototeiList from the finished column names, so both depend on the loop having
 * completed.
 */
using System;
using System.ComponentModel;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Shapes;

using System.Runtime.CompilerServices;

using System.IO;

using SYMETEC_COMMON_LIB;
using SYMETEC_COMMON_LIB.Utility;
using K_ESCOMPASS_COMMON_LIB;
using K_ESCOMPASS_COMMON_LIB.DataObject;
using K_ESCOMPASS_COMMON_LIB.DataObject.DObject;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using K_ESCOMPASS_COMMON_LIB.DataObject.ViewModel;
using K_ESCOMPASS_COMMON_LIB.Constant;

using K_ESCOMPASS_CLIENT_LIB.Constant;
using K_ESCOMPASS_CLIENT_LIB.Utility;

using GrapeCity.Windows.SpreadGrid;
using GrapeCity.Windows.SpreadGrid.Data.Foundation;

using K_ESCOMPASS_CLIENT.Common.Converter;
using K_ESCOMPASS_CLIENT.Model;

namespace K_ESCOMPASS_CLIENT.View
{
    /// <summary>
    /// 内訳パネル
    /// </summary>
    public partial class E010_MitsumoriPanel : UserControl, INotifyPropertyChanged
    {
        /// <summary>
        /// 内訳フォーマット再表示
        /// </summary>
        private void setUchiwakeColumnGyoushabetsu()
        {
            //フォーマット表示
            //カラム表示
            DataControl.RefreshColumnPattern();

            // The grid is emptied in this order: data source detached, rows dropped, then columns
            // removed, so no old binding or column survives into the new layout; columns are
            // rebuilt only after the pattern filter below.
            this.spread.ItemsSource = null;
            this.spread.RowCount = 0;
            this.spread.Columns.Clear();
            this.spread.ColumnDragMode = DragMode.Enabled;

            // Turns off AtTwoRecEnabled on the view model and reapplies the cursor-move direction
            // from CursorMoveKbn (cast to the MOVE_CURSOR_KBN enum) each time the format is
            // redrawn.
            this.ViewModel.AtTwoRecEnabled = false;
            Win.ChangeMoveaCoursor( (E010_MitsumoriCommon.MOVE_CURSOR_KBN)this.ViewModel.CursorMoveKbn );

            // KeisanColList is emptied before the loop refills it, so calculation patterns
            // registered for a previous layout do not remain.
            DataControl.KeisanColList.Clear();
            // Pairs each pattern detail with every ColumnInf entry whose ColumnName equals its
            // COL_2_ID. It keeps pairs whose GAMEN_MODE_KBN is 0 or null, that are not hidden, and
            // whose COL_2_ID is one of the four listed IDs, ordered by DISP_NO. Details with no
            // ColumnInf match drop out entirely.
            var GamenCols = ColPatternDetailList
                .SelectMany((A) => ColumnInf.Where( C => C.Value.ColumnName == A.COL_2_ID ), (A, B) => new { A, B })
                .Where((a) => { return (a.A.GAMEN_MODE_KBN == 0 || a.A.GAMEN_MODE_KBN == null) &&
                                       (a.A.COL_HIDDEN_FLG == false) &&
                                       (   a.A.COL_2_ID == "UCHIWAKE_SHUBETSU_KBN_NM" ||
                                           a.A.COL_2_ID == "KYOURYOKU_GYOUSHA_NO" ||
                                           a.A.COL_2_ID == "KYOURYOKU_GYOUSHA_NM" ||
                                           a.A.COL_2_ID == "UCHIWAKE_KG"); })
                .OrderBy((a) => { return a.A.DISP_NO; })
                .Select(a => new { Detail = a.A, Define = a.B.Value })
                .ToList();

            //カラムがない場合
            if( GamenCols.Count() == 0 )
            {
                // With nothing to show, the grid stays empty and resetKeisanTarget and
                // BikoMototeiList below are not touched.
                return;
            }

            // The three moves below each take the first match and insert it at index 0, in reverse
            // of the wanted order. Example: DISP_NO order [KG, GYOUSHA_NM, GYOUSHA_NO,
            // SHUBETSU_KBN_NM] becomes [GYOUSHA_NM, KG, NO, SHUBETSU], then [NO, NM, KG,
            // SHUBETSU], then [SHUBETSU, NO, NM, KG].
            int idx;
            idx = GamenCols.FindIndex(x => x.Detail.COL_2_ID == "KYOURYOKU_GYOUSHA_NM");
            if (idx != -1)
            {
                var work = GamenCols[idx];
                GamenCols.RemoveAt(idx);
                GamenCols.Insert(0, work);
            }

            idx = GamenCols.FindIndex(x => x.Detail.COL_2_ID == "KYOURYOKU_GYOUSHA_NO");
            if (idx != -1)
            {
                var work = GamenCols[idx];
                GamenCols.RemoveAt(idx);
                GamenCols.Insert(0, work);
            }

            // Moved last, so this column ends up leftmost, ahead of the two contractor columns.
            idx = GamenCols.FindIndex(x => x.Detail.COL_2_ID == "UCHIWAKE_SHUBETSU_KBN_NM");
            if (idx != -1)
            {
                var work = GamenCols[idx];
                GamenCols.RemoveAt(idx);
                GamenCols.Insert(0, work);
            }

            //カラム数の設定
            this.spread.Columns.Add(GamenCols.Count());

            //ヘッダーの高さ変更
            spread.ColumnHeader.RowCount = 1;
            // A single header row 30 units high; the header colouring further down writes to row 0
            // of this header.
            spread.ColumnHeader.Rows[0].Height = 30;

            // Reused per column; both are reassigned at the top of every loop pass.
            string strColumnName = string.Empty;
            string strBindingPath = string.Empty;

            // These instances are never filled with data; they only serve as targets in the
            // GetPropertyName lambdas so the binding paths follow the view-model member names.
            var uchiView = new VmUchiwakeView();

            var udtDet = new UdtIOUchiwakeDetail();
            var udtTek = new UdtIOUchiwakeTekiyo();

            var vmInput = new VmCustomInputUchiwake();
            var vmVal = new VmSplitValue();
            // Suffix for paths that bind to a split-value collection element rather than to a raw
            // field.
            string pnSplitValue = CommonUtility.GetPropertyName( () => vmVal.SplitValue ); //セパレーターのテキストのパス

            // uMstKeisan carries the calculation pattern found in the first switch into the
            // default case of the second; CType_Image keeps the image cell type so the converter
            // step can configure it.
            UdtMstKeisanPattern uMstKeisan = null;
            ImageCellType CType_Image = null;

            //CellTypeのConverter
            var intToDecConverter = new K_ESCOMPASS_CLIENT.Common.Converter.IntToDecConverter();  //int型のやつ
            // Each converter is created once and shared by every binding that uses it; only the
            // line-feed converter further down is created per column.
            var percentConverter = new K_ESCOMPASS_CLIENT.Common.Converter.PercentConverter(); //.00表記に変更;
            var nullToBool = new K_ESCOMPASS_CLIENT.Common.Converter.NullToBoolConverter();
            var intToUchiShubetsu = new K_ESCOMPASS_CLIENT.Common.Converter.IntToUchiShubetsuUriConverter(); //内訳区分名のバインディング用
            var imageAccesser = new K_ESCOMPASS_CLIENT.Common.Converter.SpreadFilePathToImageConverter(); //区分の画像パス→image
            var padLeft = new K_ESCOMPASS_CLIENT.Common.Converter.PadLeftConverter();
            var shumokuToText = new K_ESCOMPASS_CLIENT.Common.Converter.DbToTextShumokuCodeConverter(); //コード→テキストに変換
            var decToBoolConverter = new K_ESCOMPASS_CLIENT.Common.Converter.DecimalToBoolConverter(); //小数→Bool

            // idx doubles as the grid column index, so GamenCols[idx] and spread.Columns[idx]
            // always describe the same column.
            for ( idx = 0; idx < GamenCols.Count(); idx++ ) // 内訳画面の項目情報が取れている分だけ処理を行う
            {
                var colPattern = GamenCols.ElementAt( idx );

                // Starts from the column definition but can be switched to PERCENT when a
                // calculation pattern asks for it, which changes the converter chosen below.
                int? cellTextType = colPattern.Define.CellType; //セルの表示型（計算パターンにより後で変更あり）

                // The generated name is what GetColumnHeaderInfo parses at the end to build
                // BikoMototeiList.
                strColumnName = E010_MitsumoriCommon.MakeColumnName(colPattern.Detail.COL_1_ID, colPattern.Detail.COL_2_ID, colPattern.Detail.COL_3_ID); //カラム名割当用
                strBindingPath = string.Empty; //データバインディングするパス格納用
                // Reset per column so a pattern from an earlier column never reaches this one's
                // formatting.
                uMstKeisan = null;

                #region バインディングパス文字列作成（外面）
                // COL_1_ID picks which part of the row view model the column reads. Paths take the
                // form collection[COL_3_ID].field, e.g. COL_3_ID 2 with COL_2_ID UCHIWAKE_KG under
                // UdtIOUchiwakeDetail gives the UchiwakeDetail name followed by [2].UCHIWAKE_KG.
                switch (colPattern.Detail.COL_1_ID)
                {
                    case "UdtIOUchiwakeInf":
                        // Calculation columns bind directly to a row member named by COL_2_ID;
                        // other UdtIOUchiwakeInf fields go through UchiwakeKihon.
                        if (regKeisan.IsMatch(colPattern.Detail.COL_2_ID))
                        {
                            strBindingPath = colPattern.Detail.COL_2_ID;
                            // A pattern is registered only when the detail has a pattern number
                            // that exists in DataControl.KeisanPattern; otherwise the column is
                            // still bound but gets no calculation formatting.
                            if (colPattern.Detail.KEISAN_PATTERN_NO.HasValue && DataControl.KeisanPattern.ContainsKey(colPattern.Detail.KEISAN_PATTERN_NO))
                            {
                                uMstKeisan = DataControl.KeisanPattern[colPattern.Detail.KEISAN_PATTERN_NO];
                                DataControl.KeisanColList.Add(colPattern.Detail.COL_2_ID, uMstKeisan);
                            }
                        }
                        else
                        {
                            strBindingPath = CommonUtility.GetPropertyName(() => uchiView.UchiwakeKihon);
                            strBindingPath = string.Format("{0}.{1}", strBindingPath, colPattern.Detail.COL_2_ID);
                        }
                        break;
                    case "UdtIOUchiwakeDetail":
                        // In view type 2 the name and remark fields bind to the SplitValue of
                        // their split collections instead of to the detail record itself.
                        if (this.ViewModel.ViewType == 2 && colPattern.Detail.COL_2_ID == CommonUtility.GetPropertyName(() => udtDet.UCHIWAKE_NM))
                        {
                            strBindingPath = CommonUtility.GetPropertyName(() => uchiView.UchiwakeName);
                            strBindingPath = string.Format("{0}[{1}].{2}", strBindingPath, colPattern.Detail.COL_3_ID, pnSplitValue);
                        }
                        else if (this.ViewModel.ViewType == 2 && colPattern.Detail.COL_2_ID == CommonUtility.GetPropertyName(() => udtDet.UCHIWAKE_BIKO))
                        {
                            strBindingPath = CommonUtility.GetPropertyName(() => uchiView.UchiwakeBiko);
                            strBindingPath = string.Format("{0}[{1}].{2}", strBindingPath, colPattern.Detail.COL_3_ID, pnSplitValue);
                        }
                        else
                        {
                            strBindingPath = CommonUtility.GetPropertyName(() => uchiView.UchiwakeDetail);
                            strBindingPath = string.Format("{0}[{1}].{2}", strBindingPath, colPattern.Detail.COL_3_ID, colPattern.Detail.COL_2_ID);
                        }
                        break;
                    case "UdtIOUchiwakeTekiyo":
                        // Only view type 0 routes TEKIYO_NM through the split Tekiyo collection;
                        // other Tekiyo fields and view types use UchiwakeTekiyo directly.
                        if (this.ViewModel.ViewType == 0 && colPattern.Detail.COL_2_ID == CommonUtility.GetPropertyName(() => udtTek.TEKIYO_NM))
                        {
                            strBindingPath = CommonUtility.GetPropertyName(() => uchiView.Tekiyo);
                            strBindingPath = string.Format("{0}[{1}].{2}", strBindingPath, colPattern.Detail.COL_3_ID, pnSplitValue);
                        }
                        else
                        {
                            strBindingPath = CommonUtility.GetPropertyName(() => uchiView.UchiwakeTekiyo);
                            strBindingPath = string.Format("{0}[{1}].{2}", strBindingPath, colPattern.Detail.COL_3_ID, colPattern.Detail.COL_2_ID);
                        }
                        break;
                    default:
                        // An unknown COL_1_ID gives a locked column with no header, name, binding,
                        // width or tab order, because continue skips the rest of the pass.
                        spread.Columns[ idx ].Locked = true;
                        continue;
                }
                #endregion

                #region パインディングパス文字列の完成と、各セルタイプの特別対応(個数・単価・計算式)

                #region UCHIWAKE_TN(単価)関係のバインディングパス
                // This switch can replace the path from the first switch and sets the cell type;
                // cases that do not assign strBindingPath keep the earlier path.
                switch (colPattern.Detail.COL_2_ID)
                {
                    case "UCHIWAKE_SU":
                        // Quantity input binds to the CustomInput entry for this COL_3_ID, with
                        // IME off and right alignment for numeric typing.
                        strBindingPath = string.Format("{0}[{1}].{2}", CommonUtility.GetPropertyName(() => uchiView.CustomInput), colPattern.Detail.COL_3_ID, CommonUtility.GetPropertyName(() => vmInput.Suryo));

                        spread.Columns[idx].CellType = new TextCellType() { Format = null, ImeState = System.Windows.Input.InputMethodState.Off };
                        spread.Columns[idx].HorizontalAlignment = GrapeCity.Windows.SpreadGrid.CellHorizontalAlignment.Right;

                        break;
                    case "UCHIWAKE_TN":
                        strBindingPath = string.Format("{0}[{1}].{2}", CommonUtility.GetPropertyName(() => uchiView.CustomInput), colPattern.Detail.COL_3_ID, CommonUtility.GetPropertyName(() => vmInput.Tanka));

                        spread.Columns[idx].CellType = new TextCellType() { Format = null, ImeState = System.Windows.Input.InputMethodState.Off };
                        spread.Columns[idx].HorizontalAlignment = GrapeCity.Windows.SpreadGrid.CellHorizontalAlignment.Right;

                        break;

                    case "UCHIWAKE_SU_KEISANSHIKI":
                    case "UCHIWAKE_TN_KEISANSHIKI":
                        // Both formula columns share one path shape and differ only in the
                        // CustomInput member chosen here.
                        string VmCustomInputPropName = string.Empty;
                        switch (colPattern.Detail.COL_2_ID)
                        {
                            // 内訳個数計算式表示（親）
                            case "UCHIWAKE_SU_KEISANSHIKI":
                                VmCustomInputPropName = CommonUtility.GetPropertyName(() => vmInput.SuryoKeisanshiki);
                                break;
                            // 内訳単価計算式表示（親）
                            case "UCHIWAKE_TN_KEISANSHIKI":
                                VmCustomInputPropName = CommonUtility.GetPropertyName(() => vmInput.TankaKeisanshiki);
                                break;
                        }
                        strBindingPath = string.Format("{0}[{1}].{2}",
                                                        CommonUtility.GetPropertyName(() => uchiView.CustomInput),
                                                        colPattern.Detail.COL_3_ID,
                                                        VmCustomInputPropName);

                        spread.Columns[idx].CellType = new TextCellType() { ImeState = System.Windows.Input.InputMethodState.Off };

                        break;
                    case "UCHIWAKE_ZOKUSEI_KBN":
                    case "UCHIWAKE_ZOKUSEI_KBN_NM":
                        // This path does not include COL_3_ID, so every such column shows the same
                        // row-level value.
                        strBindingPath = CommonUtility.GetPropertyName(() => uchiView.UchiwakeZokuseiKeiKbnNm);
                        spread.Columns[idx].CellType = createCellType(colPattern.Define); //項目定義情報からspreadのセルタイプを作成

                        break;

                    case "UCHIWAKE_SHUBETSU_KBN_NM":
                        // The image cell type is kept in CType_Image so that the IMAGE branch of
                        // the converter switch can attach the path-to-image converter to it.
                        CType_Image = new ImageCellType();
                        spread.Columns[idx].CellType = CType_Image;

                        break;
                    case "HOTEI_TSUBO_TN":
                    case "SEKO_TSUBO_TN":
                        //後続の処理でバインドを付けるのでそのためのパス型
                        strBindingPath = colPattern.Detail.COL_2_ID + string.Format("[{0}]", colPattern.Detail.COL_3_ID);
                        spread.Columns[idx].CellType = createCellType(colPattern.Define); //項目定義情報からspreadのセルタイプを作成

                        break;
                    case "UCHIWAKE_COMMENT":
                        // Outside view types 2 and 3 the path built by the first switch stays in
                        // use.
                        if (this.ViewModel.ViewType == 2 || this.ViewModel.ViewType == 3)
                        {
                            strBindingPath = CommonUtility.GetPropertyName(() => uchiView.UchiwakeComment);
                        }
                        spread.Columns[idx].CellType = createCellType(colPattern.Define); //項目定義情報からspreadのセルタイプを作成
                        break;
                    case "UCHIWAKE_COMMENT_2":
                        if (this.ViewModel.ViewType == 2 || this.ViewModel.ViewType == 3)
                        {
                            strBindingPath = CommonUtility.GetPropertyName(() => uchiView.UchiwakeComment2);
                        }
                        spread.Columns[idx].CellType = createCellType(colPattern.Define); //項目定義情報からspreadのセルタイプを作成
                        break;
                    case "SEKISAN_BIKO":
                        if (this.ViewModel.ViewType == 2 || this.ViewModel.ViewType == 3)
                        {
                            strBindingPath = CommonUtility.GetPropertyName(() => uchiView.UchiwakeSekisanBiko);
                        }
                        spread.Columns[idx].CellType = createCellType(colPattern.Define); //項目定義情報からspreadのセルタイプを作成
                        break;
                    default:
                        //セルタイプは先にbinding関係なく作ってしまう。
                        spread.Columns[idx].CellType = createCellType(colPattern.Define); //項目定義情報からspreadのセルタイプを作成

                        // uMstKeisan is non-null only if the first switch registered a pattern for
                        // this same column. The cell type is passed as a NumberCellType, and the
                        // as cast yields null for any other cell type.
                        if (colPattern.Detail.COL_2_ID.StartsWith("KEISAN_") && uMstKeisan != null)
                        {
                            //計算式値を行色セット
                            setFormatByKeisan(uMstKeisan, spread.Columns[idx].CellType as NumberCellType);

                            // Result display kind 3 forces the percent converter in the next
                            // switch regardless of the column definition.
                            if (uMstKeisan.KEKKA_HYOJI_KBN == 3)
                            {
                                cellTextType = (int)ClientConstant.CELL_TYPE.PERCENT;
                            }
                        }

                        spread.Columns[idx].HorizontalAlignment = getCellHorizon(colPattern.Define); //項目定義情報からspreadのheaderホライズンを作成
                        break;
                }
                #endregion //UCHIWAKE_TN(単価)関係のバインディングパス

                // Header and name are set for every column that reaches this point, whatever path
                // was built.
                spread.Columns[idx].Header = makeHeaderValue(colPattern.Detail); //行単位ヘッダの作成
                spread.Columns[idx].Name = strColumnName; //カラム名割当用

                //作成したbindingの文字列を割り当て、属性によってConverterを掛ける
                Binding bindPath = new Binding() { Path = new PropertyPath(strBindingPath) };
                // Converter chosen by display type. INT passes true and SHORI passes false as the
                // converter parameter; IMAGE configures the shared image cell type instead of the
                // binding.
                switch (cellTextType)//掛けるセルタイプによって対応する処理を分ける。
                {
                    case (int)ClientConstant.CELL_TYPE.INT:
                        bindPath.Converter = intToDecConverter;
                        bindPath.ConverterParameter = true;
                        break;
                    case (int)ClientConstant.CELL_TYPE.PERCENT:
                        bindPath.Converter = percentConverter;
                        break;
                    case (int)ClientConstant.CELL_TYPE.SHORI:
                        bindPath.Converter = nullToBool;
                        bindPath.ConverterParameter = false;
                        break;
                    case (int)ClientConstant.CELL_TYPE.IMAGE:
                        CType_Image.ImageConverter = imageAccesser;
                        CType_Image.Stretch = System.Windows.Media.Stretch.None;
                        break;
                    default:
                        break;
                }
                #endregion
                #region ID部分でのConverter付のバインディング
                // Converters set here replace any set by the display-type switch, since Converter
                // is reassigned.
                switch (colPattern.Detail.COL_2_ID)
                {
                    case "UCHIWAKE_SHUBETSU_KBN_NM":
                        bindPath.Converter = intToUchiShubetsu;
                        // The type-name converter receives the generic name entries of category 50
                        // as its parameter, and OneWay keeps edits from being written back.
                        bindPath.ConverterParameter = MitsumoriInitData.HanyoNameList.Where(A => (A.CATEGORY_NO == 50)).ToArray();
                        bindPath.Mode = BindingMode.OneWay;
                        break;

                    case "SHUMOKU_CD":
                        if (((App)Application.Current).OptionCode == K_ESCOMPASS_CLIENT_LIB.Constant.ClientConstant.OPT_CODE.BRINETRO)
                        {
                            bindPath.Converter = shumokuToText;
                        }
                        break;

                    case "SUCHI_2":
                        // Only for SystemType 0 is the value shown as a boolean, with 1.0 as the
                        // converter parameter.
                        if (SystemType == 0) 
                        {
                            bindPath.Converter = decToBoolConverter;
                            bindPath.ConverterParameter = 1.0M;
                        }
                        break;

                    case "TANI_NM":
                        if (((App)Application.Current).OptionCode == K_ESCOMPASS_CLIENT_LIB.Constant.ClientConstant.OPT_CODE.Setsubi_DALRIVO)
                        {
                            spread.Columns[idx].Locked = true;
                        }
                        break;
                }
                #endregion
                #region 表示モードごとのBinding用converter
                // For view types 0 and 1 the text columns replace any earlier converter with a new
                // line-feed converter.
                switch (this.ViewModel.ViewType)
                {
                    case 0:
                    case 1:
                        switch(colPattern.Detail.COL_2_ID){
                            case "UCHIWAKE_BIKO":
                            case "UCHIWAKE_NM":
                            case "UCHIWAKE_COMMENT":
                            case "UCHIWAKE_COMMENT_2":
                                bindPath.Converter = new K_ESCOMPASS_CLIENT.Common.Converter.ChangeLFtoCRLFConverter();
                                break;
                        }
                        break;
                }
                #endregion

                // The finished binding is attached only now, after every converter decision above
                // has been made.
                spread.Columns[idx].DataField = new BindingDataField() { Binding = bindPath }; //バインディングを割り当て

                SetCoulumnWidth(spread.Columns[idx]);
                // Baseline lock from IsColumnLock; the rules after it may override it.
                spread.Columns[idx].Locked = IsColumnLock(colPattern.Detail.COL_2_ID); //ロック処理は外部の関数、ファイルへ


                #region ロック処理(外部の項目: FJの項目や計算式の括弧部分)
                // Exterior numbers 90 to 93 take their lock from IsColumnLock_GAIBU instead of the
                // baseline.
                if (colPattern.Detail.COL_3_ID == 90 || colPattern.Detail.COL_3_ID == 91
                    || colPattern.Detail.COL_3_ID == 92 || colPattern.Detail.COL_3_ID == 93)
                {
                    spread.Columns[idx].Locked = IsColumnLock_GAIBU(false);
                }

                switch (colPattern.Detail.COL_2_ID)
                {
                    case "UCHIWAKE_TN_SHOSU_KETA":
                        // Unit price decimal places stay editable only while CanInputTankaDegit is
                        // true.
                        spread.Columns[idx].Locked = (CanInputTankaDegit == false);
                        break;
                }

                // Client-specific rules run last, so they win. For Brinetro, and for FJ_2010 when
                // the estimate code is a fixed one, exterior 0 is always locked. BukenInf.First()
                // throws if the property list is empty.
                switch (((App)Application.Current).OptionCode)
                {
                    case ClientConstant.OPT_CODE.BRINETRO:
                        if( colPattern.Detail.COL_3_ID == 0 )
                        {
                            spread.Columns[idx].Locked = true;
                        }
                        break;

                    
                    case ClientConstant.OPT_CODE.FJ_2010:
                        var fj = new DALRIVO_common();
                        if( fj.IsTeiBuken_DALRIVO( BukenInitData.BukenInf.First().MITSUMORICODE_TXT ) )
                        {
                            if( colPattern.Detail.COL_3_ID == 0 )
                            {
                                spread.Columns[idx].Locked = true;
                            }
                        }
                        break;
                }
                #endregion
                #region 外面ごとのカラー設定
                //外面毎に色のちがう項目が存在する場合(higって書かれてるけど、ヘッダーに色が付く事示してる。)
                if (BukenSeteiDetailDic.ContainsKey(colPattern.Detail.COL_3_ID))
                {
                    // The stored integer is turned into a WPF colour by CommonUtility.Int2Color
                    // and applied to header cell (0, idx).
                    var higColor = BukenSeteiDetailDic[colPattern.Detail.COL_3_ID].GAMEN_BACK_COLOR;

                    // For Setsubi_DALRIVO exterior 0, and for Talbera exteriors 0 and 1, the
                    // breakdown-name and summary headers are never coloured. All other columns are
                    // coloured whenever a colour is set.
                    if (((App)Application.Current).OptionCode == ClientConstant.OPT_CODE.Setsubi_DALRIVO)
                    {
                        if (colPattern.Detail.COL_3_ID == 0)
                        {

                            #region ヘッダ背景色の指定条件
                            // 外面：0, 外面枝番：0 ,内訳：NULL で指定色を設定。
                            // 外面：0 以外, 外面枝番：0 以外, 内訳：NULL 以外は無地で表示させます。
                            //ただし、ヘッダの「内訳名」「摘要」の両方が共にセットされていない場合、および、背景色のNULLはなし。
                            #endregion
                            if (colPattern.Detail.COL_2_ID != "UCHIWAKE_NM" && colPattern.Detail.COL_2_ID != "TEKIYO_NM"
                                && higColor.HasValue == true)
                            {
                                // 背景色設定
                                this.spread.ColumnHeader[0, idx].Background = new SolidColorBrush(CommonUtility.Int2Color(higColor.Value));
                            }
                        }
                        else
                        {
                            if (higColor.HasValue == true)
                            {
                                // 背景色設定
                                this.spread.ColumnHeader[0, idx].Background = new SolidColorBrush(CommonUtility.Int2Color(higColor.Value));
                            }
                        }
                    }
                    else if (((App)Application.Current).OptionCode == ClientConstant.OPT_CODE.Talbera)
                    {
                        // Talbera applies the same name and summary exclusion as Setsubi_DALRIVO,
                        // but to exteriors 0 and 1.
                        if (colPattern.Detail.COL_3_ID == 0 || colPattern.Detail.COL_3_ID == 1)
                        {

                            #region ヘッダ背景色の指定条件
                            // 外面：0, 外面枝番：0 ,内訳：NULL で指定色を設定。
                            // 外面：0 以外, 外面枝番：0 以外, 内訳：NULL 以外は無地で表示させます。
                            //ただし、ヘッダの「内訳名」「摘要」の両方が共にセットされていない場合、および、背景色のNULLはなし。
                            #endregion
                            if (colPattern.Detail.COL_2_ID != "UCHIWAKE_NM" && colPattern.Detail.COL_2_ID != "TEKIYO_NM"
                                && higColor.HasValue == true)
                            {
                                // 背景色設定
                                this.spread.ColumnHeader[0, idx].Background = new SolidColorBrush(CommonUtility.Int2Color(higColor.Value));
                            }
                        }
                        else
                        {
                            if (higColor.HasValue == true)
                            {
                                // 背景色設定
                                this.spread.ColumnHeader[0, idx].Background = new SolidColorBrush(CommonUtility.Int2Color(higColor.Value));
                            }
                        }
                    }
                    else
                    {
                        // All other client codes colour every column of a configured exterior.
                        if (higColor.HasValue == true)
                        {
                            this.spread.ColumnHeader[0, idx].Background = new SolidColorBrush(CommonUtility.Int2Color(higColor.Value));
                        }
                    }
                }
                #endregion

                // A missing cursor order gives TabIndex -1.
                this.spread.Columns[idx].TabIndex = colPattern.Detail.CURSOR_JUN_NO.HasValue ? colPattern.Detail.CURSOR_JUN_NO.Value : -1; //カーソル移動順
            }
            // Runs once after all columns exist, not per column.
            resetKeisanTarget();

            // Collects, in column order, the MototeiKbn parsed from the name of every column whose
            // name contains the breakdown-remark key.
            DataControl.BikoMototeiList = this.spread.Columns
                .Where(( A ) => { return A.Name.Contains( E010_MitsumoriCommon.KEY_UCHIWAKE_BIKO ); })
                .Select( ( A ) => { return E010_MitsumoriCommon.GetColumnHeaderInfo( A.Name ).MototeiKbn; } ).ToArray();

        }
    }
}
