/*
 * Rebuilds the detail grid's columns from scratch. It empties the spread and picks the user's
 * column-pattern entries for screen mode 1 and the current mototei kubun values. For the tellador
 * and selvavo option codes it appends extra entries, then joins the entries with the fixed column
 * definitions and ColumnInf to get one column per match. Each column gets its header, name, cell
 * type, alignment, binding, width, lock state, header color and tab order. The mototei values of
 * the biko columns are then stored in DataControl.BikoMototeiList.
 */
#region

using System;
using System.ComponentModel;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Input;
using GrapeCity.Windows.SpreadGrid;
using GrapeCity.Windows.SpreadGrid.Data.Foundation;
using K_ESCOMPASS_CLIENT.Common.Converter;
using K_ESCOMPASS_CLIENT.Common.Utility;
using K_ESCOMPASS_CLIENT.Model;
using K_ESCOMPASS_CLIENT_LIB.Constant;
using K_ESCOMPASS_CLIENT_LIB.Utility;
using K_ESCOMPASS_COMMON_LIB.DataObject;
using K_ESCOMPASS_COMMON_LIB.DataObject.DObject;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using K_ESCOMPASS_COMMON_LIB.DataObject.ViewModel;
using BRATEFEN.Utility;
using SYMETEC_COMMON_LIB.Utility;

#endregion

namespace K_ESCOMPASS_CLIENT.View
{
    /// <summary>
    /// E010_MitsumoriPanel の相互作用ロジック
    /// </summary>
    public partial class E010_MitsumoriPanel : UserControl, INotifyPropertyChanged
    {

        #region Method

        /// <summary>
        /// 一覧の初期化とユーザ列パターンの反映
        /// </summary>
        private void setMeisaiColumnFix()
        {
            // The column pattern is refreshed first; the grid then loses its ItemsSource and rows
            // before the column set is cleared, so no row stays bound to the old columns.
            DataControl.RefreshColumnPattern();
            spread.ItemsSource = null;
            spread.RowCount = 0;
            spread.Columns.Clear();

            // The tellador option fixes column order by turning off drag reordering and enables
            // the two-record setting; every other option code allows reordering and disables it.
            if (((App)Application.Current).OptionCode == ClientConstant.OPT_CODE.tellador)
            {
                spread.ColumnDragMode = DragMode.None;
                ViewModel.AtTwoRecEnabled = true;
            }
            else
            {
                spread.ColumnDragMode = DragMode.ColumnReorder;
                ViewModel.AtTwoRecEnabled = false;
            }

            #region 参照列情報

            // 参照列情報
            var dummy1 = new UdtIOMeisaiInf();
            // These instances are used only for GetType().Name, which is compared with each
            // pattern entry's COL_1_ID.
            var dummy2 = new UdtIOMeisaiDetail();
            var dummy3 = new UdtIOMeisaiTekiyo();

            // vmMei and vmInput exist only so GetPropertyName can turn lambdas into binding path
            // text that follows the property names.
            var vmMei = new VmMeisaiView();
            var vmInput = new VmCustomInputUchiwake();
            // num holds the current column's CellType; a value of 4 later adds the percent
            // converter to that column's binding.
            int? num = null;
            // One converter instance is shared by every binding that needs it.
            var converter = new PercentConverter();

            #endregion


            #region 列情報

            //列情報
            var fixList = DataControl.GetFixedMeisaiColumnList();

            // 現在のパターンの情報を加工
            var colPatternDetailList = ColPatternDetailList.Where(
                A =>
                    A.GAMEN_MODE_KBN == 1 && (A.COL_1_ID == dummy1.GetType().Name
                                              || A.COL_1_ID == dummy2.GetType().Name && A.COL_3_ID == UnderMototeiKbn
                                              || A.COL_1_ID == dummy2.GetType().Name &&
                                              A.COL_2_ID == "MEISAI_BIKO" && (A.COL_3_ID == UpperMototeiKbn)
                                              || A.COL_1_ID == dummy3.GetType().Name && A.COL_3_ID == UnderMototeiKbn)).ToList();

            // The filtered list above keeps every UdtIOMeisaiInf entry. It also keeps
            // UdtIOMeisaiDetail and UdtIOMeisaiTekiyo entries whose COL_3_ID equals
            // UnderMototeiKbn, plus the MEISAI_BIKO detail entry whose COL_3_ID equals
            // UpperMototeiKbn. Here tellador appends SAGAKU and HOTEI_TSUBO_TN with no check for
            // an existing entry.
            if (((App)Application.Current).OptionCode == ClientConstant.OPT_CODE.tellador)
            {
                UdtIOColumnPatternDetail at;
                at = new UdtIOColumnPatternDetail();
                at.COL_1_ID = dummy1.GetType().Name;
                at.COL_2_ID = "SAGAKU";
                at.COL_3_ID = -1;
                at.COL_HEADER_NM = Resource.Display.TXT_SAGAKU;
                colPatternDetailList.Add(at);
                at = new UdtIOColumnPatternDetail();
                at.COL_1_ID = dummy1.GetType().Name;
                at.COL_2_ID = "HOTEI_TSUBO_TN";
                at.COL_3_ID = -1;
                at.COL_HEADER_NM = Resource.Display.TXT_TSUBO_TN;
                colPatternDetailList.Add(at);
            }

            if (((App)Application.Current).OptionCode == ClientConstant.OPT_CODE.selvavo)
            {
                UdtIOColumnPatternDetail at;
                // Each selvavo entry is added only when the pattern lacks that COL_2_ID, so an
                // entry already present keeps its own header text.
                if (!colPatternDetailList.Any(x => x.COL_2_ID == "KYOURYOKU_GYOUSHA_NO"))
                {
                    at = new UdtIOColumnPatternDetail();
                    at.COL_1_ID = dummy1.GetType().Name;
                    at.COL_2_ID = "KYOURYOKU_GYOUSHA_NO";
                    at.COL_3_ID = -1;
                    at.COL_HEADER_NM = Resource.Display.TXT_KYOURYOKU_GYOUSHA_NO;
                    colPatternDetailList.Add(at);
                }
                if (!colPatternDetailList.Any(x => x.COL_2_ID == "KYOURYOKU_GYOUSHA_NM"))
                {
                    at = new UdtIOColumnPatternDetail();
                    at.COL_1_ID = dummy1.GetType().Name;
                    at.COL_2_ID = "KYOURYOKU_GYOUSHA_NM";
                    at.COL_3_ID = -1;
                    at.COL_HEADER_NM = Resource.Display.TXT_KYOURYOKU_GYOUSHA_NM;
                    colPatternDetailList.Add(at);
                }
            }

            // Each fixed definition is paired with every pattern entry of the same name, then with
            // every ColumnInf entry whose Key is that name, so column order follows fixList, not
            // the pattern. A pattern entry with no definition yields no column. MEISAI_BIKO pairs
            // survive only when COL_3_ID equals the definition's SagyoKbn. For example, two
            // MEISAI_BIKO definitions with SagyoKbn 1 and 2 against one entry with COL_3_ID 2 give
            // two pairs, of which only the SagyoKbn 2 pair is kept.
            var columnList =
                        fixList.SelectMany(A => colPatternDetailList.Where(D => D.COL_2_ID == A.Name), (A, B) => new { Define = A, Detail = B })          //一致する列の情報を取る
                        .SelectMany(a => ColumnInf.Where(B => B.Key == a.Define.Name), (a, B) => new { a.Define, a.Detail, Value = B })
                        .Where(a => a.Define.Name != "MEISAI_BIKO"
                                    || a.Detail.COL_3_ID == a.Define.SagyoKbn)  //二番目の備考条件  備考２ and 施工区分
                        .Select(a => new { Detail = a.Detail, Define = a.Value.Value, PathString = a.Define.Path }).ToList(); //値も入れて取得
            #endregion

            #region 列ヘッダ生成

            //  つくって
            spread.Columns.Clear();
            // Column index i matches index i of columnList throughout the loop below.
            spread.Columns.Add(columnList.Count());
            spread.ColumnHeader.RowCount = 1; // ヘッダ行1行
            spread.ColumnHeader.Rows[0].Height = 30d;

            string pathString = null;
            TextCellType fomat = null;

            // pathString and fomat are declared outside the loop; pathString is reset for each
            // column, so a case that doesn't set it leaves the column unbound.
            for (int i = 0; i < columnList.Count(); i++)          // 列 = 一致した数
            {
                var a = columnList.ElementAt(i);
                pathString = null;

                // ヘッダ作成
                spread.Columns[i].Header = makeHeaderValue(a.Detail);
                // This name encodes all three IDs; the biko mototei list at the end is read back
                // from it through GetColumnHeaderInfo.
                spread.Columns[i].Name = E010_MitsumoriCommon.MakeColumnName(a.Detail.COL_1_ID, a.Detail.COL_2_ID, a.Detail.COL_3_ID);

                num = a.Define.CellType;
                switch (a.Detail.COL_2_ID)
                {
                    // PathStringを使用しない列
                    case "MEISAI_SU":                       //数量
                        // The path indexes CustomInput by COL_3_ID; for COL_3_ID 3 it reads
                        // CustomInput[3] followed by the Suryo property name.
                        pathString =
                            $"{CommonUtility.GetPropertyName(() => vmMei.CustomInput)}[{a.Detail.COL_3_ID}].{CommonUtility.GetPropertyName(() => vmInput.Suryo)}";
                        // 数値フォーマット
                        fomat = new TextCellType();
                        // Quantity and unit price columns bypass createCellType: plain text with
                        // no format, IME off, right aligned. The percent converter still applies
                        // if CellType is 4.
                        fomat.Format = null;
                        fomat.ImeState = InputMethodState.Off;

                        spread.Columns[i].CellType = fomat;

                        spread.Columns[i].HorizontalAlignment = CellHorizontalAlignment.Right;

                        break;

                    case "MEISAI_TN":                       //単価
                        pathString =
                            $"{CommonUtility.GetPropertyName(() => vmMei.CustomInput)}[{a.Detail.COL_3_ID}].{CommonUtility.GetPropertyName(() => vmInput.Tanka)}";
                        // 数値フォーマット
                        fomat = new TextCellType();
                        fomat.Format = null;
                        fomat.ImeState = InputMethodState.Off;

                        spread.Columns[i].CellType = fomat;

                        spread.Columns[i].HorizontalAlignment = CellHorizontalAlignment.Right;

                        break;

                    case "MEISAI_COMMENT":                  //明細コメント
                        // 分割モードのとき
                        if (ViewModel.ViewType == (int)MitsumoriViewType.WappuMode || ViewModel.ViewType == (int)MitsumoriViewType.SplitMode)
                        {
                            // The comment columns get their own binding only in split or wappu
                            // mode; in other modes the column stays unbound.
                            pathString = CommonUtility.GetPropertyName(() => vmMei.MeisaiComment);
                        }

                        // Comment columns get their cell type from the definition but no alignment
                        // setting, unlike the default branch.
                        spread.Columns[i].CellType = createCellType(a.Define);
                        break;

                    case "MEISAI_COMMENT_2":                //明細コメント２
                        // 分割モードのとき
                        if (ViewModel.ViewType == (int)MitsumoriViewType.WappuMode || ViewModel.ViewType == (int)MitsumoriViewType.SplitMode)
                        {
                            pathString = CommonUtility.GetPropertyName(() => vmMei.MeisaiComment2);
                        }

                        spread.Columns[i].CellType = createCellType(a.Define);
                        break;

                    default:
                        // Other columns bind to the path stored on the fixed definition, and their
                        // alignment comes from the column value.
                        pathString = a.PathString;

                        spread.Columns[i].CellType = createCellType(a.Define);

                        // 列の表示位置を先にセットする
                        spread.Columns[i].HorizontalAlignment = getCellHorizon(a.Define); break;

                }

                // DataField設定
                if (pathString != null)
                {
                    var binding = new Binding { Path = new PropertyPath(pathString) };

                    // Only CellType 4 gets the converter; any other value, including null, binds
                    // directly.
                    if (num == 4)
                    {
                        binding.Converter = converter;
                    }

                    //要素をバインド指定の固定列で指定
                    spread.Columns[i].DataField = new BindingDataField { Binding = binding };
                }

                // Width is set whether or not the column received a binding.
                SetCoulumnWidth(spread.Columns[i]);

                //固定列もロック  ロック出来ない場合の備考は保険
                spread.Columns[i].Locked = IsColumnLock(a.Detail.COL_2_ID);        //IsColumnLock

                //外部列はロック
                if (a.Detail.COL_3_ID == 90
                    || a.Detail.COL_3_ID == 91
                    || a.Detail.COL_3_ID == 92
                    || a.Detail.COL_3_ID == 93)
                {
                    // For COL_3_ID 90 to 93 this result replaces the IsColumnLock result set just
                    // above.
                    spread.Columns[i].Locked = IsColumnLock_GAIBU(false);
                }

                //単発モード時は、数量RT、単価RTをロック
                if (((App)Application.Current).OptionCode == ClientConstant.OPT_CODE.tellador)
                {
                    // This check runs after the other lock rules, so in tellador split mode with
                    // IsCheckTwoRecord true, MEISAI_SU_RT and TNKA_KAKE_RT end up locked whatever
                    // those rules gave.
                    if (ViewModel.ViewType == (int)MitsumoriViewType.SplitMode && ViewModel.IsCheckTwoRecord == true)
                    {
                        switch (a.Detail.COL_2_ID)
                        {
                            case "MEISAI_SU_RT":
                            case "TNKA_KAKE_RT":
                                spread.Columns[i].Locked = true;
                                break;

                            default:
                                break;
                        }
                    }
                }

                // 見出し色
                if (((App)Application.Current).OptionCode != ClientConstant.OPT_CODE.tellador)
                {
                    // Header color depends on COL_3_ID and is applied only when the option code is
                    // not tellador.
                    spread.ColumnHeader[0, i].Background = GetHeaderColorBrush(a.Detail.COL_3_ID);
                }

                //TABINDEX設定
                spread.Columns[i].TabIndex = i;
            }
            // セットできたら2行構造にしておく
            if (((App)Application.Current).OptionCode == ClientConstant.OPT_CODE.tellador)
            {
                // The two-row header is built only after every column exists. The finished columns
                // are then scanned by name for the biko key, and the mototei kubun parsed from
                // each matching name fills BikoMototeiList in grid column order.
                setColumnHeaderForTowRec();
            }

            #endregion

            // 備考元定のみを抽出
            DataControl.BikoMototeiList = spread.Columns.Where(A => A.Name.Contains(E010_MitsumoriCommon.KEY_MEISAI_BIKO))
                .Select(A => E010_MitsumoriCommon.GetColumnHeaderInfo(A.Name).MototeiKbn).ToArray();

        }

        #endregion
    }
}
