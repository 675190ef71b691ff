/*
 * Drives a per-contractor summary grid. It switches header panels by processing mode, builds
 * column definitions from the category-1 HanyoNameList entries, writes headers, bindings, cell
 * types and widths into Spread, and groups ShukeiData into one view row per key.
 * makeShukeiColumnList returns two text columns, then a quantity, unit, unit price and amount
 * column for each code. setShukeiColumn pairs that list with Panel.ColPatternHeaderList entries
 * whose GAMEN_MODE_KBN is 1 and fills the grid columns in that order. All methods share state
 * through Panel, Spread, Win and ShukeiData rather than parameters.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using GrapeCity.Windows.SpreadGrid;
using GC_CLIENT_CUSTOM;
using SYMETEC_COMMON_LIB.DataObject.UserDataType;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using System.Windows;
using System.Windows.Data;
using K_ESCOMPASS_COMMON_LIB.DataObject.DObject;
using K_ESCOMPASS_COMMON_LIB.DataObject.ViewModel;
using System.Data;

namespace K_ESCOMPASS_CLIENT.Model
{
    public partial class E010_GyoushabetsuControl
    {
        /// <summary>
        /// 見積書ヘッダ部の表示制御
        /// </summary>
        /// <param name="mode">処理モード</param>
        private void changeHeader(E010_MitsumoriCommon.SHORI_MODE mode)
        {
            // Both start collapsed. The switch makes one of them visible, with RIREKI and any
            // other mode handled alike.
            Visibility pattern = Visibility.Collapsed;
            Visibility gyousha = Visibility.Collapsed;
            switch (mode)
            {
                case E010_MitsumoriCommon.SHORI_MODE.GYOUSHABETSU:
                    pattern = Visibility.Collapsed;
                    gyousha = Visibility.Visible;
                    break;
                case E010_MitsumoriCommon.SHORI_MODE.RIREKI:
                default:
                    pattern = Visibility.Visible;
                    gyousha = Visibility.Collapsed;
                    break;
            }
            // FindHyojiRetsuPanel runs before HyojiretsuPanel is read, and the panel can still be
            // null afterwards, hence the check.
            Panel.FindHyojiRetsuPanel();
            if (Panel.HyojiretsuPanel != null)
            {
                switch (mode)
                {
                    case E010_MitsumoriCommon.SHORI_MODE.GYOUSHABETSU:
                        Panel.HyojiretsuPanel.Visibility = gyousha;
                        break;
                    case E010_MitsumoriCommon.SHORI_MODE.RIREKI:
                    default:
                        Panel.HyojiretsuPanel.Visibility = pattern;
                        break;
                }
            }
            // The pattern groups and the contractor groups always get opposite visibilities, so
            // changing mode hides one pair as it shows the other.
            Panel.GrpPattern_1.Visibility = pattern;
            Panel.GrpPattern_2.Visibility = pattern;
            Panel.GrpGyousha_1.Visibility = gyousha;
            Panel.GrpGyousha_2.Visibility = gyousha;
        }

        /// <summary>
        /// 見積書ヘッダ部表示列の固定表示を解除する
        /// </summary>
        private void freeFixedBorder()
        {
            // ChangeFrameFixed is invoked only while IsFixedBorder is true, so calling this method
            // when no border is fixed does nothing.
            if (Panel.IsFixedBorder)
            {
                Win.ChangeFrameFixed();
            }
        }
        
        /// <summary>
        /// 基本設定の項目列からスプレッドに列項目を設定する
        /// </summary>
        private void setShukeiColumn()
        {
            // Unbinding and clearing rows and columns first keeps the new layout from mixing with
            // the previous one or binding to stale items.
            Spread.ItemsSource = null;
            Spread.RowCount = 0;
            Spread.Columns.Clear();
            IEnumerable<DObjMitsumoriDefineViewInf> dataList = makeShukeiColumnList();
            // Each definition is paired with every header entry whose COL_2_ID equals the item
            // name parsed from the column name and whose GAMEN_MODE_KBN is 1. A definition with no
            // match is dropped, and one with two matches appears twice. ColName carries
            // COL_HEADER_NM for the caption.
            var viewList = dataList.SelectMany(A => Panel.ColPatternHeaderList.Where(C => E010_MitsumoriCommon.GetColumnHeaderInfo(A.Name).ItemName == C.COL_2_ID && C.GAMEN_MODE_KBN == 1), (A, B) => new { Detail = A, ColName = B.COL_HEADER_NM }).ToList();

            // Spread列に詳細を適用。
            Spread.Columns.Add(dataList.Count());
            // index advances in step with viewList, so the n-th matched definition fills the n-th
            // pre-added grid column.
            int index = 0;
            GrapeCity.Windows.SpreadGrid.Column column = null;
            DObjMitsumoriColumnHeader stableInfo = null;
            DObjMitsumoriColumnInf iniInfo = null;
            string Header;
            Binding binding;
            TextCellType text;
            NumberCellType num;
            foreach (var colInfo in viewList)
            {
                column = Spread.Columns[index];
                column.Name = colInfo.Detail.Name;
                // ヘッダ設定
                stableInfo = E010_MitsumoriCommon.GetColumnHeaderInfo(column.Name);

                // Name and remark columns get fixed resource captions. Any other column's caption
                // is HYOJIYO_RETSU_MEISHO of the BukenSeteiDetailDic entry for its MototeiKbn,
                // followed by the matched COL_HEADER_NM. A MototeiKbn absent from the dictionary
                // makes the indexer throw.
                switch (stableInfo.ItemName)
                {
                    case ItemName.MEISAI_NM:
                        Header = K_ESCOMPASS_CLIENT.Resource.Display.TXT_MEISHO;
                        break;
                    case ItemName.TEKIYO_NM:
                        Header = K_ESCOMPASS_CLIENT.Resource.Display.TXT_TEKIYO;
                        break;
                    default:
                        Header = string.Format("{0}{1}", Panel.BukenSeteiDetailDic[stableInfo.MototeiKbn].HYOJIYO_RETSU_MEISHO, colInfo.ColName);
                        break;
                }

                column.Header = Header;
                // スプレッド列の情報を整える。
                binding = new Binding() { Path = new PropertyPath(colInfo.Detail.Path) };
                column.DataField = new BindingDataField() { Binding = binding };

                // ColumnInf supplies limits and width per item name. A missing key throws, and the
                // .Value reads below require the relevant nullable settings to be filled.
                iniInfo = Panel.ColumnInf[stableInfo.ItemName];
                switch (stableInfo.ItemName)
                {
                    // Name and remark cells accept line breaks and have no practical length limit.
                    case ItemName.MEISAI_NM:
                    case ItemName.TEKIYO_NM:
                        text = new TextCellType();
                        text.AcceptsReturn = true;
                        text.Multiline = true;
                        text.MaxLength = int.MaxValue;
                        column.CellType = text;
                        break;
                    // Unit text is limited by MaxLength counted in bytes rather than characters,
                    // and is centered.
                    case ItemName.TANI_NM:
                        text = new TextCellType();
                        text = new TextCellType();
                        text.MaxLength = iniInfo.MaxLength.Value;
                        text.MaxLengthUnit = GrapeCity.Windows.SpreadGrid.Editors.LengthUnit.Byte;
                        column.CellType = text;
                        column.HorizontalAlignment = CellHorizontalAlignment.Center;
                        break;
                    // Quantity, unit price and amount share one numeric setup. Range comes from
                    // ColumnInf, spin buttons are shown, NUM_FORMAT is used for editing and
                    // display, and ColumnInf decides whether clearing a cell may leave null.
                    case ItemName.MEISAI_SU:
                    case ItemName.MEISAI_TN:
                    case ItemName.MEISAI_KG:
                        num = new NumberCellType();
                        num.MaxValue = iniInfo.MaxValue.Value;
                        num.MinValue = iniInfo.MinValue.Value;
                        num.SpinButtonVisibility = CellButtonVisibility.Visible;
                        num.AllowDeleteToNull = iniInfo.Nullable.Value;
                        num.FieldSet = new GrapeCity.Windows.SpreadGrid.Editors.NumberFieldSet(NUM_FORMAT);
                        num.DisplayFieldSet = new GrapeCity.Windows.SpreadGrid.Editors.NumberDisplayFieldSet(NUM_FORMAT);
                        column.CellType = num;
                        break;
                }
                // Width is applied to every column, including ones the switch above leaves with
                // the default cell type.
                column.Width = iniInfo.Width.Value;
                index++;
            }
        }

        /// <summary>
        /// 列項目作成
        /// </summary>
        public IEnumerable<DObjMitsumoriDefineViewInf> makeShukeiColumnList()
        {
            // These instances serve only as targets of GetPropertyName expressions, so property
            // names come from the types rather than string literals.
            UdtKamokubetsuShukeiListRet udtShukei = new UdtKamokubetsuShukeiListRet();
            VmKamokubetsuShukeiView vmView = new VmKamokubetsuShukeiView();

            //表示列作成
            List<DObjMitsumoriDefineViewInf> columns = new List<DObjMitsumoriDefineViewInf>();

            string Name = null;
            string Path = null;
            string PathBase = null;

            // HeaderBase is a format ending in "[{0}].", so filling in a number yields the indexer
            // segment of a binding path into KamokubetsuShukeiList.
            string HeaderBase = SYMETEC_COMMON_LIB.Utility.CommonUtility.GetPropertyName(() => vmView.KamokubetsuShukeiList) + "[{0}].";

            // The name column binds straight to MeisaiName on the row, not through the list.
            Name = E010_MitsumoriCommon.MakeColumnName(ItemName.KAMOKUBETSU, ItemName.MEISAI_NM);
            Path = SYMETEC_COMMON_LIB.Utility.CommonUtility.GetPropertyName(()=>vmView.MeisaiName);
            columns.Add(new DObjMitsumoriDefineViewInf
            {
                Name = Name,
                Path = Path
            });

            Name = E010_MitsumoriCommon.MakeColumnName(ItemName.KAMOKUBETSU, ItemName.TEKIYO_NM);
            PathBase = SYMETEC_COMMON_LIB.Utility.CommonUtility.GetPropertyName(() => udtShukei.TEKIYO_NM);
            // The remark column always reads list index 0.
            Path = string.Format(HeaderBase, 0) + PathBase;
            columns.Add(new DObjMitsumoriDefineViewInf
            {
                Name = Name,
                Path = Path
            });

            // Only category-1 entries, ordered by DISP_NO, produce the repeated column groups.
            // With none, the result holds just the two text columns.
            IEnumerable<UdtHanyoNameRet> hanyoList = Panel.MitsumoriInitData.HanyoNameList.Where(A => A.CATEGORY_NO == 1).OrderBy(A => A.DISP_NO).ToList();

            Nullable<int> Code = null;
            foreach (UdtHanyoNameRet hanyo in hanyoList)
            {
                // Code serves both as the list index in each binding path and as part of the
                // column name, so each group's four columns get distinct names and read from their
                // own list element.
                Code = hanyo.HANYO_MEISHO_KBN;
                // 数量
                Name = E010_MitsumoriCommon.MakeColumnName(ItemName.KAMOKUBETSU, ItemName.MEISAI_SU, Code);
                PathBase = SYMETEC_COMMON_LIB.Utility.CommonUtility.GetPropertyName(() => udtShukei.SURYO);
                Path = string.Format(HeaderBase, Code) + PathBase;
                columns.Add(new DObjMitsumoriDefineViewInf
                {
                    Name = Name,
                    Path = Path
                });

                // 単位
                Name = E010_MitsumoriCommon.MakeColumnName(ItemName.KAMOKUBETSU, ItemName.TANI_NM, Code);
                PathBase = SYMETEC_COMMON_LIB.Utility.CommonUtility.GetPropertyName(() => udtShukei.TANI_NM);
                Path = string.Format(HeaderBase, Code) + PathBase;
                columns.Add(new DObjMitsumoriDefineViewInf
                {
                    Name = Name,
                    Path = Path
                });

                // 単価
                Name = E010_MitsumoriCommon.MakeColumnName(ItemName.KAMOKUBETSU, ItemName.MEISAI_TN, Code);
                PathBase = SYMETEC_COMMON_LIB.Utility.CommonUtility.GetPropertyName(() => udtShukei.TANKA);
                Path = string.Format(HeaderBase, Code) + PathBase;
                columns.Add(new DObjMitsumoriDefineViewInf
                {
                    Name = Name,
                    Path = Path
                });

                // 金額
                Name = E010_MitsumoriCommon.MakeColumnName(ItemName.KAMOKUBETSU, ItemName.MEISAI_KG, Code);
                PathBase = SYMETEC_COMMON_LIB.Utility.CommonUtility.GetPropertyName(() => udtShukei.SHUKEI_KG);
                Path = string.Format(HeaderBase, Code) + PathBase;
                columns.Add(new DObjMitsumoriDefineViewInf
                {
                    Name = Name,
                    Path = Path
                });
            }
            // For example, three category-1 entries give 2 + 3 × 4 = 14 definitions.
            return columns;
        }
        
        /// <summary>
        /// 比較用データを作成する
        /// </summary>
        public ObservableCollection<VmGyoushabetsuShukeiView> MakeShukeiView()
        {
            List<VmGyoushabetsuShukeiView> collection = new List<VmGyoushabetsuShukeiView>();
            VmGyoushabetsuShukeiView vmView = null;
            // Rows are sorted by DISP_NO before projecting, and anonymous-type equality compares
            // both fields, so Distinct leaves one key per BUKEN_NO and KYOURYOKU_GYOUSHA_NO pair.
            var keyList = ShukeiData.OrderBy(A => A.DISP_NO).Select(A => new { BUKEN_NO = A.BUKEN_NO, KYOURYOKU_GYOUSHA_NO = A.KYOURYOKU_GYOUSHA_NO }).Distinct().ToList();

            IEnumerable<UdtGyoushabetsuShukeiListRet> list;
            foreach (var key in keyList)
            {
                vmView = new VmGyoushabetsuShukeiView();
                vmView.KyouryokuGyoushaNo = key.KYOURYOKU_GYOUSHA_NO;
                // Every row for the current pair is gathered, ordered by MOTO_TEI_KBN.
                list = ShukeiData.Where(A => A.BUKEN_NO == key.BUKEN_NO && A.KYOURYOKU_GYOUSHA_NO == key.KYOURYOKU_GYOUSHA_NO).OrderBy(A => A.MOTO_TEI_KBN).ToList();
                // A null MOTO_TEI_KBN throws on .Value, and two rows of one pair sharing a
                // MOTO_TEI_KBN make ToDictionary throw.
                vmView.GyoushabetsuShukeiList = list.ToDictionary(n => n.MOTO_TEI_KBN.Value, n => n);
                collection.Add(vmView);
            }
            // The list is wrapped in an ObservableCollection for the caller.
            return new ObservableCollection<VmGyoushabetsuShukeiView>(collection);
        }
    }
}
