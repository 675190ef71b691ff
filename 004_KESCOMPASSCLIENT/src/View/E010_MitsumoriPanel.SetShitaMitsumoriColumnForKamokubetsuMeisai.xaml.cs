/*
 * Rebuilds the columns of the lower estimate grid for the per-subject detail view. The grid is
 * emptied, one block of main columns is laid out, and then the same set of sub columns is repeated
 * once for each distinct MOTO_TEI_KBN in GyoshaList. Column definitions come from joining the main
 * and sub column lists with the GAMEN_MODE_KBN 1 rows of ColPatternDetailList and with ColumnInf.
 * Each resulting column gets a header, a name, a binding path, a width, a cell type and an
 * alignment. One running index places the columns left to right, so the main columns come first
 * and each group's sub block follows in group order. The width table is built on first use, and
 * setMeisaiColumnZennomexTemplate runs last, after every column exists.
 */
using System;
using System.ComponentModel;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Data;
using System.Windows.Documents;
using System.Windows.Media;
using System.Windows.Shapes;


using K_ESCOMPASS_COMMON_LIB.DataObject;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using K_ESCOMPASS_COMMON_LIB.DataObject.DObject;

using GrapeCity.Windows;
using GrapeCity.Windows.SpreadGrid;

using K_ESCOMPASS_CLIENT.Common;
using K_ESCOMPASS_CLIENT.Model;
using K_ESCOMPASS_CLIENT.Resource;
using K_ESCOMPASS_CLIENT.Common.Converter;
using Setting = K_ESCOMPASS_CLIENT.Properties.Settings;

namespace K_ESCOMPASS_CLIENT.View
{
    /// <summary>
    /// E010_MitsumoriPanel.xaml の相互作用ロジック
    /// </summary>
    public partial class E010_MitsumoriPanel : UserControl, INotifyPropertyChanged
    {
        /// <summary>
        /// 科目別明細列を設定します。
        /// </summary>
        public void SetShitaMitsumoriColumnForKamokubetsuMeisai()
        {

            // Runs before the grid is touched and before any of the column pattern lists below are
            // read.
            this.DataControl.RefreshColumnPattern();

            var sst = this.shitaSpread;
            // Data and rows are dropped before the columns are cleared. ItemsSource is still null
            // when this method returns, so data has to be assigned to the grid again afterwards.
            sst.ItemsSource = null;
            sst.RowCount = 0;
            sst.LayoutMode = GrapeCity.Windows.SpreadGrid.LayoutMode.FittingColumn;
            sst.Columns.Clear();


            sst.DefaultHeaderRowHeight = 22;


            //サイズ変更不可列の背景色
            var unenableColor = new SolidColorBrush(SYMETEC_COMMON_LIB.Utility.CommonUtility.Int2Color(Setting.Default.UNENABLE_COLOR));

            // 科目別明細メイン列リストを取得
            var udtColumnListMain = this.ShitaMitControl.GetKamokubetsuMeisaiColumnMainList();
            // 科目別明細サブ列リストを取得
            var udtColumnListSub = this.ShitaMitControl.GetKamokubetsuMeisaiColumnSubList();
            // The width table is built only while it is still null. Later calls reuse the widths
            // made on the first call, and selectShitaSpreadWidthMeisai below always has a table to
            // read.
            if (ShitaSpreadWidthMeisai == null)
            {
                makeShitaSpreadWidthsMeisaiZennomex();
            }
            

            // 拡張列数を算出
            int extensionColumns = udtColumnListMain.Count()
                + udtColumnListSub.Count() * this.ShitaMitControl.GyoshaList.GroupBy(x => x.MOTO_TEI_KBN).Count();
            // 科目別明細列数分を追加

            sst.Columns.Add(extensionColumns);


            // Positions were counted in advance as the main count plus the sub count times the
            // number of MOTO_TEI_KBN groups. For example, 5 main columns, 4 sub columns and 3
            // groups give 5 + 4 × 3 = 17 columns. These three variables are reused by both loops
            // and hold only the current column's values.
            GrapeCity.Windows.SpreadGrid.Column scol = null;
            UdtIOColumnPatternDetail udtColumnPatternDetail = null;
            DObjMitsumoriColumnInf mitsumoriColumn = null;
            #region メイン列生成
            string strBindingColumn;

            // One running position is shared by the main and sub loops. The sub loop continues
            // from where the main loop stopped, so the sub blocks always sit to the right of the
            // main columns.
            int intOfImain = 0;

            // Each main column joins to its pattern rows and then to every ColumnInf entry whose
            // table matches. Every match yields one grid column, so a duplicate match takes an
            // extra position, added when the count above runs out. DefaultIfEmpty gives a null detail when no
            // pattern row matches, and the ColumnInf filter then reads COL_1_ID from it. Every
            // main column therefore needs at least one E010 pattern row.
            var MAIN = from mainColumn in udtColumnListMain
                       from mainColumnData in
                           (from x in ColPatternDetailList
                            where
                                   (x.GAMEN_MODE_KBN == 1 &&
                                   x.COL_1_ID == "UdtIOMeisaiInf" &&
                                   x.COL_2_ID == mainColumn.Name)
                                   || (x.GAMEN_MODE_KBN == 1 &&
                            x.COL_2_ID == mainColumn.Name && x.COL_3_ID == this.ShitaMitControl.HikakuMototeiKbn)
                            select x).DefaultIfEmpty()
                       from mainColumnValue in this.ColumnInf
                           .Where(A => (string.Empty == mainColumnData.COL_1_ID && A.Value.Table == mainColumnData.COL_2_ID)
                                        || (string.Empty != mainColumnData.COL_1_ID && A.Value.Table == mainColumnData.COL_1_ID))
                       select new { Detail = mainColumnData, Define = mainColumnValue.Value, Path = mainColumn.Path };


            // 採用（比較・白）表示名称
            var shirutoname =
                ColPatternDetailList.Where(
                    A => A.GAMEN_MODE_KBN == 1 &&
                        A.COL_2_ID == "TEKIYO_NM" && A.COL_3_ID == this.ShitaMitControl.HikakuMototeiKbn).First();


            

            // The query runs here. Results come in the order of udtColumnListMain, then of the
            // matching pattern rows, then of the matching ColumnInf entries.
            foreach (var item in MAIN)
            {
                // Adds one column at a time when the join yields more rows than were counted, so
                // the indexer below never gets a position past the end.
                if (intOfImain >= sst.Columns.Count) { sst.Columns.Add(1); }
                scol = sst.Columns[intOfImain];
                udtColumnPatternDetail = item.Detail;
                mitsumoriColumn = item.Define;
                strBindingColumn = item.Path;
                //一括設定フラグ取得
                var bukenflg =
                    this.BukenInitData.BukenSeteiDetail.Where(
                        A => A.MOTO_TEI_KBN == this.ShitaMitControl.HikakuMototeiKbn).First();

                // Two column names get fixed prefixes of their own. Every other main column is
                // named KAMOKUBETSU__<ColumnName>__<comparison kbn>, so a column X with kbn 2
                // becomes KAMOKUBETSU__X__2.
                switch (mitsumoriColumn.ColumnName)
                {
                    case "TEKIYO_NM_UPPER":
                    case "TEKIYO_NM_LOWER":
                        {
                            // The header has two lines: the display column name for the comparison
                            // kbn, then the TEKIYO_NM header. That header was taken with First,
                            // which throws when no GAMEN_MODE_KBN 1 row has COL_2_ID TEKIYO_NM for
                            // that kbn, even if no TEKIYO column is built. Upper and lower columns
                            // get the same header and differ only in their name suffix.
                            scol.Header = this.BukenSeteiDetailDic[this.ShitaMitControl.HikakuMototeiKbn.Value].HYOJIYO_RETSU_MEISHO
                                + "\r\n"
                                + shirutoname.COL_HEADER_NM;
                            scol.Name = "UdtIOMeisaiTekiyo"
                                + "__" + mitsumoriColumn.ColumnName;
                            break;
                        }
                    case "SAIYO_GYOSHA_NAME":
                        {
                            // The leading line break leaves the first header line empty, so this
                            // text sits on the second line, as the TEKIYO_NM part does in the
                            // two-line header.
                            scol.Header = "\r\n" + Display.TXT_SAIYO_GYOSHA_NAME;
                            scol.Name = "UdtIOMeisaiInf"
                                + "__" + mitsumoriColumn.ColumnName;
                        }
                        break;
                    default:
                        // Header text comes from this match's pattern row through makeHeaderValue.
                        scol.Header = makeHeaderValue(udtColumnPatternDetail);
                        scol.Name = "KAMOKUBETSU__" + mitsumoriColumn.ColumnName + "__" + this.ShitaMitControl.HikakuMototeiKbn.ToString();
                        break;
                };
                // バインディングパス
                var path = new System.Windows.PropertyPath(strBindingColumn);

                // Binds straight to the main column's Path with no formatting. The sub columns
                // differ: their paths take the group key.
                scol.DataField = new GrapeCity.Windows.SpreadGrid.BindingDataField() { Binding = new System.Windows.Data.Binding() { Path = path } };

                //目安列設定
                scol.Width = selectShitaSpreadWidthMeisai(mitsumoriColumn.ColumnName);

                // Width, cell type and alignment all come from the ColumnInf definition, so one
                // definition looks the same wherever it appears.
                scol.CellType = createShitaMitsumoriCellType(mitsumoriColumn);


                // Every main column is locked, whichever switch case named it.
                scol.Locked = true;
                scol.HorizontalAlignment = this.getCellHorizon(mitsumoriColumn);

                intOfImain = intOfImain + 1;
            }
            #endregion
            #region サブ列生成
            string strBindingColumn2;

            // Unlike the main query, ColumnInf is matched by key against the sub column name, so a
            // missing pattern row leaves Detail null without stopping the join. The default case
            // below reads Detail, so only the named cases can run without a pattern row.
            var SUB = from subColumn in udtColumnListSub
                      from subColumnData in
                          (from x in ColPatternDetailList
                           where x.GAMEN_MODE_KBN == 1 &&
                           x.COL_2_ID == subColumn.Name && x.COL_3_ID == this.ShitaMitControl.HikakuMototeiKbn
                           select x).DefaultIfEmpty()
                      from subColumnValue in this.ColumnInf.Where(A => A.Key == subColumn.Name)
                      select new { Detail = subColumnData, Define = subColumnValue.Value, Path = subColumn.Path };

            // One converter instance is shared by every rate column of every group.
            var percentConverter = new PercentConverter();

            // 元請区分ごとに業者をまとめる
            var gyoshaGroups = this.ShitaMitControl.GyoshaList.GroupBy(x => x.MOTO_TEI_KBN);

            // GroupBy keeps groups in the order their first member appears in GyoshaList, and the
            // column blocks follow that order. The key is also the suffix of each column name and
            // the value placed into the binding path.
            foreach (var udtGyosha in gyoshaGroups)
            {
                // SUB is a deferred query and runs again for each group. Every group therefore
                // gets the same sequence of sub columns.
                foreach (var item in SUB)
                {
                    // Same guard as in the main loop, needed when the sub join yields more than
                    // one row for a sub column.
                    if (intOfImain >= sst.Columns.Count) { sst.Columns.Add(1); }
                    scol = sst.Columns[intOfImain];
                    udtColumnPatternDetail = item.Detail;
                    mitsumoriColumn = item.Define;

                    string k_name;

                    // Named cases build UdtIOMeisaiDetail__<ColumnName>__<group key>; GYOSHA_NAME
                    // uses UdtIOMeisaiInf instead. For SATEI_TN and key 3 the name is
                    // UdtIOMeisaiDetail__SATEI_TN__3, so each group's copy of a column has its own
                    // name.
                    switch (mitsumoriColumn.ColumnName)
                    {
                        // The fixed-value cases from here to KIBO_KINGAKU_TOTAL lock the column
                        // and set TabIndex to -1. That value gives them the unenable background
                        // after the switch.
                        case "SATEI_KINGAKU":
                            {
                                scol.Header = Display.TXT_SATEI_KINGAKU;
                                k_name = "UdtIOMeisaiDetail" + "__" + mitsumoriColumn.ColumnName + "__" + udtGyosha.Key.ToString();
                                scol.Name = k_name;
                                scol.Locked = true;
                                //タブストップが必要な値の場合は、色をUnableColorにしない
                                scol.TabIndex = -1;
                                break;
                            }
                        // NOT_INPUT_1 to NOT_INPUT_5 reuse the headers TXT_GYOSHA_TANKA,
                        // TXT_SHITAMITSUMORI_COMMENT, TXT_GYOSHA_KG, TXT_KEIHIKOMI_KG and
                        // TXT_KIBO_KG, but are locked with TabIndex -1.
                        case "NOT_INPUT_1":
                            {
                                scol.Header = Display.TXT_GYOSHA_TANKA;
                                k_name = "UdtIOMeisaiDetail" + "__" + mitsumoriColumn.ColumnName + "__" + udtGyosha.Key.ToString();
                                scol.Name = k_name;
                                scol.Locked = true;
                                //タブストップが必要な値の場合は、色をUnableColorにしない
                                scol.TabIndex = -1;
                                break;
                            }
                        case "NOT_INPUT_2":
                            {
                                scol.Header = Display.TXT_SHITAMITSUMORI_COMMENT;
                                k_name = "UdtIOMeisaiDetail" + "__" + mitsumoriColumn.ColumnName + "__" + udtGyosha.Key.ToString();
                                scol.Name = k_name;
                                scol.Locked = true;
                                //タブストップが必要な値の場合は、色をUnableColorにしない
                                scol.TabIndex = -1;
                                break;
                            }
                        case "NOT_INPUT_3":
                            {
                                scol.Header = Display.TXT_GYOSHA_KG;
                                k_name = "UdtIOMeisaiDetail" + "__" + mitsumoriColumn.ColumnName + "__" + udtGyosha.Key.ToString();
                                scol.Name = k_name;
                                scol.Locked = true;
                                //タブストップが必要な値の場合は、色をUnableColorにしない
                                scol.TabIndex = -1;
                                break;
                            }
                        case "NOT_INPUT_4":
                            {
                                scol.Header = Display.TXT_KEIHIKOMI_KG;
                                k_name = "UdtIOMeisaiDetail" + "__" + mitsumoriColumn.ColumnName + "__" + udtGyosha.Key.ToString();
                                scol.Name = k_name;
                                scol.Locked = true;
                                //タブストップが必要な値の場合は、色をUnableColorにしない
                                scol.TabIndex = -1;
                                break;
                            }
                        case "NOT_INPUT_5":
                            {
                                scol.Header = Display.TXT_KIBO_KG;
                                k_name = "UdtIOMeisaiDetail" + "__" + mitsumoriColumn.ColumnName + "__" + udtGyosha.Key.ToString();
                                scol.Name = k_name;
                                scol.Locked = true;
                                //タブストップが必要な値の場合は、色をUnableColorにしない
                                scol.TabIndex = -1;
                                break;
                            }
                        // The total columns get an empty header.
                        case "SATEI_KINGAKU_TOTAL":
                            {
                                scol.Header = string.Empty;
                                k_name = "UdtIOMeisaiDetail" + "__" + mitsumoriColumn.ColumnName + "__" + udtGyosha.Key.ToString();
                                scol.Name = k_name;
                                scol.Locked = true;
                                //タブストップが必要な値の場合は、色をUnableColorにしない
                                scol.TabIndex = -1;
                                break;
                            }
                        case "GYOSHA_NAME":
                            {
                                // Groups from GroupBy are never empty, so FirstOrDefault gives the
                                // group's first trader. Its MITSUMORIGYOSHA_NM is used once
                                // CREATE_DT is set. Otherwise the header is the HANYO_NM of the
                                // CATEGORY_NO 3 ShitaMitsumoriKbn entry whose HANYO_MEISHO_KBN
                                // equals the group key. That lookup uses First and throws when no
                                // such entry exists.
                                if (udtGyosha.FirstOrDefault().CREATE_DT.HasValue == true)
                                {
                                    scol.Header = udtGyosha.FirstOrDefault().MITSUMORIGYOSHA_NM;
                                }
                                else
                                {
                                    scol.Header = this.ShitaMitControl.ShitaMitsumoriKbn
                                        .Where(A => A.CATEGORY_NO == 3 && A.HANYO_MEISHO_KBN == udtGyosha.Key).First().HANYO_NM;
                                }
                                k_name = "UdtIOMeisaiInf" + "__" + mitsumoriColumn.ColumnName + "__" + udtGyosha.Key.ToString();
                                scol.Name = k_name;
                                scol.Locked = true;
                                scol.TabIndex = -1;
                                // The name column is named, bound and sized like the others, but
                                // it stays hidden.
                                scol.IsVisible = false;
                                break;
                            }
                        case "GYOSHA_KG":
                            {
                                scol.Header = Display.TXT_GYOSHA_KG;
                                k_name = "UdtIOMeisaiDetail" + "__" + mitsumoriColumn.ColumnName + "__" + udtGyosha.Key.ToString();
                                scol.Name = k_name;
                                scol.Locked = true;
                                //タブストップが必要な値の場合は、色をUnableColorにしない
                                scol.TabIndex = -1;
                                break;
                            }
                        case "KEIHIKOMI_KG":
                            {
                                scol.Header = Display.TXT_KEIHIKOMI_KG;
                                k_name = "UdtIOMeisaiDetail" + "__" + mitsumoriColumn.ColumnName + "__" + udtGyosha.Key.ToString();
                                scol.Name = k_name;
                                scol.Locked = true;
                                //タブストップが必要な値の場合は、色をUnableColorにしない
                                scol.TabIndex = -1;
                                break;
                            }
                        case "KIBO_KG":
                            {
                                scol.Header = Display.TXT_KIBO_KG;
                                k_name = "UdtIOMeisaiDetail" + "__" + mitsumoriColumn.ColumnName + "__" + udtGyosha.Key.ToString();
                                scol.Name = k_name;
                                scol.Locked = true;
                                //タブストップが必要な値の場合は、色をUnableColorにしない
                                scol.TabIndex = -1;
                                break;
                            }
                        case "GYOSHA_KINGAKU_TOTAL":
                            {
                                scol.Header = string.Empty;
                                k_name = "UdtIOMeisaiDetail" + "__" + mitsumoriColumn.ColumnName + "__" + udtGyosha.Key.ToString();
                                scol.Name = k_name;
                                scol.Locked = true;
                                //タブストップが必要な値の場合は、色をUnableColorにしない
                                scol.TabIndex = -1;
                                break;
                            }
                        case "KEIHIKOMI_KINGAKU_TOTAL":
                            {
                                scol.Header = string.Empty;
                                k_name = "UdtIOMeisaiDetail" + "__" + mitsumoriColumn.ColumnName + "__" + udtGyosha.Key.ToString();
                                scol.Name = k_name;
                                scol.Locked = true;
                                //タブストップが必要な値の場合は、色をUnableColorにしない
                                scol.TabIndex = -1;
                                break;
                            }
                        case "KIBO_KINGAKU_TOTAL":
                            {
                                scol.Header = string.Empty;
                                k_name = "UdtIOMeisaiDetail" + "__" + mitsumoriColumn.ColumnName + "__" + udtGyosha.Key.ToString();
                                scol.Name = k_name;
                                scol.Locked = true;
                                //タブストップが必要な値の場合は、色をUnableColorにしない
                                scol.TabIndex = -1;
                                break;
                            }
                        // From here to MITSUMORI_COMMENT the cases set only the header and name.
                        // Locked and TabIndex keep whatever values the newly added column has, so
                        // these columns get the unenable background only if that TabIndex is
                        // already -1.
                        case "GYOSHA_TN":
                            {
                                scol.Header = Display.TXT_GYOSHA_TANKA;
                                k_name = "UdtIOMeisaiDetail" + "__" + mitsumoriColumn.ColumnName + "__" + udtGyosha.Key.ToString();
                                scol.Name = k_name;
                                break;
                            }
                        case "KEIHI_RT":
                            {
                                scol.Header = Display.TXT_KEIHI_RT;
                                k_name = "UdtIOMeisaiDetail" + "__" + mitsumoriColumn.ColumnName + "__" + udtGyosha.Key.ToString();
                                scol.Name = k_name;
                                break;
                            }
                        case "KEIHIKOMI_TN":
                            {
                                scol.Header = Display.TXT_KEIHIKOMI_TN;
                                k_name = "UdtIOMeisaiDetail" + "__" + mitsumoriColumn.ColumnName + "__" + udtGyosha.Key.ToString();
                                scol.Name = k_name;
                                break;
                            }
                        case "KIBO_KAKE_RT":
                            {
                                scol.Header = Display.TXT_KIBO_KAKE_RT;
                                k_name = "UdtIOMeisaiDetail" + "__" + mitsumoriColumn.ColumnName + "__" + udtGyosha.Key.ToString();
                                scol.Name = k_name;
                                break;
                            }
                        case "KIBO_TN":
                            {
                                scol.Header = Display.TXT_KIBO_TN;
                                k_name = "UdtIOMeisaiDetail" + "__" + mitsumoriColumn.ColumnName + "__" + udtGyosha.Key.ToString();
                                scol.Name = k_name;
                                break;
                            }
                        case "SATEI_KAKE_RT":
                            {
                                scol.Header = Display.TXT_SATEI_KAKE_RT;
                                k_name = "UdtIOMeisaiDetail" + "__" + mitsumoriColumn.ColumnName + "__" + udtGyosha.Key.ToString();
                                scol.Name = k_name;
                                break;
                            }
                        case "SATEI_TN":
                            {
                                scol.Header = Display.TXT_SATEI_TANKA;
                                k_name = "UdtIOMeisaiDetail" + "__" + mitsumoriColumn.ColumnName + "__" + udtGyosha.Key.ToString();
                                scol.Name = k_name;
                                break;
                            }
                        case "MITSUMORI_COMMENT":
                            {
                                scol.Header = Display.TXT_SHITAMITSUMORI_COMMENT;
                                k_name = "UdtIOMeisaiDetail" + "__" + mitsumoriColumn.ColumnName + "__" + udtGyosha.Key.ToString();
                                scol.Name = k_name;
                                break;
                            }
                        default:
                            {
                                // Only this case reads the pattern row. The name comes from
                                // MakeColumnName with COL_1_ID, COL_2_ID and the group key.
                                scol.Header = udtColumnPatternDetail.COL_HEADER_NM;
                                scol.Name = Model.E010_MitsumoriCommon.MakeColumnName(udtColumnPatternDetail.COL_1_ID, udtColumnPatternDetail.COL_2_ID, udtGyosha.Key);
                                break;
                            }
                    }
                    // バインディングパス
                    strBindingColumn2 = string.Format(item.Path, udtGyosha.Key);
                    // The path above has the group key in place of {0}. For key 2, a Path holding
                    // {0} becomes the same path with 2 in that place, so each block binds to its
                    // own group's data.
                    var path2 = new System.Windows.PropertyPath(strBindingColumn2);

                    var strDataField = new GrapeCity.Windows.SpreadGrid.BindingDataField() { Binding = new System.Windows.Data.Binding() { Path = path2 } };

                    // strDataField is kept in a variable so the rate check below can attach the
                    // converter to this column's binding.
                    scol.DataField = strDataField;


                    // This runs after the switch, so it covers every case that set TabIndex to -1.
                    if (scol.TabIndex == -1)
                    {
                        scol.Background = unenableColor;
                    }

                    // パーセント列の場合
                    if (mitsumoriColumn.CellType == (int)Define.E010_CELL_TYPE.RATE)
                    {
                        // Rate values pass through the shared PercentConverter on their way to and
                        // from the cell.
                        strDataField.Binding.Converter = percentConverter;
                    }
                    // 列幅

                    scol.Width = selectShitaSpreadWidthMeisai(mitsumoriColumn.ColumnName);
                    // The cell type is chosen from the definition after the binding is set, in the
                    // same way as for the main columns.
                    scol.CellType = createShitaMitsumoriCellType(mitsumoriColumn);
                    scol.HorizontalAlignment = this.getCellHorizon(mitsumoriColumn);
                    // Rate columns are left aligned. This has to follow the getCellHorizon call,
                    // whose value it overrides.
                    if (mitsumoriColumn.CellType == (int)Define.E010_CELL_TYPE.RATE)
                    {
                        scol.HorizontalAlignment = CellHorizontalAlignment.Left;
                    }

                    intOfImain = intOfImain + 1;
                }
            }
            #endregion
            // Called only after every main and sub column has its name, binding, width and cell
            // type.
            setMeisaiColumnZennomexTemplate();
        }

    }
}
