/*
 * Builds the column layout of the shitaSpread grid for the detail rows of the sub-estimate sheet.
 * It empties the grid, then adds one column for each main-list entry that pairs with a
 * screen-mode-1 pattern detail and a ColumnInf definition. After those it adds a full copy of the
 * sub-list columns for each vendor in ShitaMitControl.GyoshaList. Every column gets a header, a
 * name, a binding path, a width, a cell type and an alignment. A single counter, iCol, runs across
 * both passes, so vendor blocks follow the main columns in order, and
 * setMeisaiColumnZennomexTemplate is called only once all columns exist.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.IO;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Media;
using System.Windows.Shapes;
using GrapeCity.Windows.SpreadGrid;
using SYMETEC_COMMON_LIB.DataObject.UserDataType;
using SYMETEC_COMMON_LIB.Utility;
using K_ESCOMPASS_CLIENT.Common;
using K_ESCOMPASS_CLIENT.Model;
using K_ESCOMPASS_COMMON_LIB.DataObject.DObject;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using GC_CLIENT_CUSTOM;
using System.Windows.Input;
using System.Windows.Interactivity;
using System.Windows.Markup;
using System.Collections;

namespace K_ESCOMPASS_CLIENT.View
{
    /// <summary>
    /// E010_Mitsumori.xaml の相互作用ロジック
    /// </summary>
    public partial class E010_MitsumoriPanel : UserControl, INotifyPropertyChanged
    {
        #region 明細列(表示内容)
        /// <summary>
        /// 下見積書シートの明細列構成を作成する
        /// </summary>
        public void SetShitaMitsumoriColumnForMeisai()
        {
            // The data source, rows and columns are all reset before any column is built, so each
            // call rebuilds the layout from an empty grid.
            var spread = shitaSpread;
            spread.ItemsSource = null;
            spread.RowCount = 0;
            spread.LayoutMode = LayoutMode.Standard;
            spread.Columns.Clear();
            spread.DefaultHeaderRowHeight = 22;
            // The brush comes from the UNENABLE_COLOR setting and is created once. It is later
            // given only to vendor columns whose TabIndex was set to -1.
            var colorBrush = new SolidColorBrush(CommonUtility.Int2Color(K_ESCOMPASS_CLIENT.Properties.Settings.Default.UNENABLE_COLOR));
            // The main list supplies columns that appear once. The sub list supplies columns that
            // repeat for every vendor.
            IEnumerable<DObjMitsumoriDefineViewInf> list1 = ShitaMitControl.GetMeisaiColumnMainList();
            IEnumerable<DObjMitsumoriDefineViewInf> list2 = ShitaMitControl.GetMeisaiColumnSubList();

            //見積画面の明細と共用しなければならないため、列サイズはここで初期化
            if (ShitaSpreadWidthMeisai == null) { makeShitaSpreadWidthsMeisaiZennomex(); }

            // Columns are created up front and then filled by index through iCol; further columns
            // are added when the loops need more. For example, 6 main columns and 12 sub
            // columns with 3 categories gives 6 + 36 = 42.
            int columnCount = list1.Count() + list2.Count() * ShitaMitControl.ShitaMitsumoriKbn.Count();
            // The count is only an estimate. The loops below add single columns when iCol passes
            // it.
            spread.Columns.Add(columnCount);
            // These locals are shared by both loops. iCol carries on from the main pass into the
            // vendor pass, so column indexes never restart.
            Column column = null;
            UdtIOColumnPatternDetail udtDeatil = null;
            DObjMitsumoriColumnInf defineInfo = null;
            string pathString = null;
            int iCol = 0;
            // Each main entry A is paired with the screen-mode-1 pattern details whose COL_2_ID is
            // A.Name and whose COL_1_ID is "UdtIOMeisaiInf" or whose COL_3_ID is the comparison
            // class. DefaultIfEmpty keeps entries that have no pattern, with a null Detail. The
            // second SelectMany drops entries that have no ColumnInf key. An entry that matches
            // two patterns yields two columns.
            var tempList = list1.SelectMany(A => ColPatternDetailList.Where(D => ((D.GAMEN_MODE_KBN == 1) && ((D.COL_1_ID == "UdtIOMeisaiInf" && D.COL_2_ID == A.Name) || (D.COL_2_ID == A.Name && D.COL_3_ID == ShitaMitControl.HikakuMototeiKbn)))).DefaultIfEmpty(), (A, B) => new { A = A, B = B })
                .SelectMany(A => ColumnInf.Where(C => C.Key == A.A.ColumnName), (a, C) => new { Detail = a.B, Define = C.Value, PathString = a.A.Path }).ToList();
            // This is looked up once before the loop and shared by both TEKIYO cases. First throws
            // InvalidOperationException if no TEKIYO_NM pattern exists for the comparison class.
            var tekiyoPattern = ColPatternDetailList.First(A => (A.GAMEN_MODE_KBN == 1) && A.COL_2_ID == "TEKIYO_NM" && A.COL_3_ID == ShitaMitControl.HikakuMototeiKbn);

            foreach (var t in tempList)
            {
                // Grows the grid one column at a time when the estimated count falls short.
                if (iCol >= spread.Columns.Count) { spread.Columns.Add(1); }
                column = spread.Columns[iCol];
                udtDeatil = t.Detail;
                defineInfo = t.Define;
                pathString = t.PathString;
                // The two TEKIYO columns get a two-line header: the comparison class's display
                // name from BukenSeteiDetailDic, a CRLF, then the TEKIYO_NM pattern header.
                // SAIYO_GYOSHA_NAME gets an empty first line so its text sits on the second line.
                // All other columns take their header and name from the pattern detail.
                switch (defineInfo.ColumnName)
                {
                    case "TEKIYO_NM_UPPER":
                    case "TEKIYO_NM_LOWER":
                        column.Header = BukenSeteiDetailDic[ShitaMitControl.HikakuMototeiKbn.Value].HYOJIYO_RETSU_MEISHO + "\r\n" + (tekiyoPattern).COL_HEADER_NM;
                        column.Name = "UdtIOMeisaiTekiyo__" + defineInfo.ColumnName;
                        break;
                    case "SAIYO_GYOSHA_NAME":
                        column.Header = "\r\n" + Resource.Display.TXT_SAIYO_GYOSHA_NAME;
                        column.Name = "UdtIOMeisaiInf" + "__" + "SAIYO_GYOSHA_NAME";
                        break;
                    default:
                        column.Header = makeHeaderValue(udtDeatil);
                        column.Name = Model.E010_MitsumoriCommon.MakeColumnName(udtDeatil.COL_1_ID, udtDeatil.COL_2_ID, udtDeatil.COL_3_ID);
                        break;
                }

                // The main-list Path is bound as it stands. Only vendor columns treat their path
                // as a format template.
                var bind = new Binding() { Path = new PropertyPath(pathString) };
                column.DataField = new BindingDataField() { Binding = bind };
                column.Width = selectShitaSpreadWidthMeisai(defineInfo.ColumnName);
                column.CellType = createShitaMitsumoriCellType(defineInfo);
                // Every main column is locked, whatever its definition says.
                column.Locked = true;
                column.HorizontalAlignment = getCellHorizon(defineInfo);
                iCol++;
            }

            // 業者と発注区分Xごとに固有の列を作成
            {
                // The join matches the main pass but keeps only patterns whose COL_3_ID is the
                // comparison class. It is built once and replayed for every vendor.
                var tempList2 = list2.SelectMany(A => ColPatternDetailList.Where(D => ((D.GAMEN_MODE_KBN == 1) && D.COL_2_ID == A.Name && D.COL_3_ID == ShitaMitControl.HikakuMototeiKbn)).DefaultIfEmpty(), (A, B) => new { A = A, B = B })
                    .SelectMany(A => ColumnInf.Where(C => C.Key == A.A.ColumnName), (a, C) => new { Detail = a.B, Define = C.Value, PathString = a.A.Path }).ToList();
                // One converter instance is shared by the bindings of all rate columns.
                var percentConv = new K_ESCOMPASS_CLIENT.Common.Converter.PercentConverter();
                // Each vendor adds one column for each row of tempList2. For example, 2 vendors
                // and 5 rows give 10 columns after the main ones. Column names end in the vendor's
                // MOTO_TEI_KBN, which keeps them distinct between vendors.
                foreach (var udtGyosha in ShitaMitControl.GyoshaList)
                {

                    foreach (var t2 in tempList2)
                    {
                        if (iCol >= spread.Columns.Count) { spread.Columns.Add(1); }
                        column = spread.Columns[iCol];
                        udtDeatil = t2.Detail;
                        defineInfo = t2.Define;
                        switch (defineInfo.ColumnName)
                        {
                            // The cases through KIBO_KINGAKU_TOTAL lock the column and set
                            // TabIndex to -1, which later gives them the disabled background. The
                            // cases from GYOSHA_TN on set only a header and a name, leaving Locked
                            // and TabIndex as they are.
                            case "SATEI_KINGAKU":
                                column.Header = Resource.Display.TXT_SATEI_KINGAKU;
                                column.Name = "UdtIOMeisaiDetail__" + defineInfo.ColumnName + "__" + udtGyosha.MOTO_TEI_KBN;
                                column.Locked = true;
                                column.TabIndex = -1;
                                break;

                            case "NOT_INPUT_1":
                                column.Header = Resource.Display.TXT_GYOSHA_TANKA;
                                column.Name = "UdtIOMeisaiDetail__" + defineInfo.ColumnName + "__" + udtGyosha.MOTO_TEI_KBN;
                                column.Locked = true;
                                column.TabIndex = -1;
                                break;

                            case "NOT_INPUT_2":
                                column.Header = Resource.Display.TXT_SHITAMITSUMORI_COMMENT;//"下見積りコメント";
                                column.Name = "UdtIOMeisaiDetail__" + defineInfo.ColumnName + "__" + udtGyosha.MOTO_TEI_KBN;
                                column.Locked = true;
                                column.TabIndex = -1;
                                break;

                            case "NOT_INPUT_3":
                                column.Header = Resource.Display.TXT_GYOSHA_KG; //"業者K単";
                                column.Name = "UdtIOMeisaiDetail__" + defineInfo.ColumnName + "__" + udtGyosha.MOTO_TEI_KBN;
                                column.Locked = true;
                                column.TabIndex = -1;
                                break;

                            case "NOT_INPUT_4":
                                column.Header = Resource.Display.TXT_KEIHIKOMI_KG; // "経費込K単";
                                column.Name = "UdtIOMeisaiDetail__" + defineInfo.ColumnName + "__" + udtGyosha.MOTO_TEI_KBN;
                                column.Locked = true;
                                column.TabIndex = -1;
                                break;

                            case "NOT_INPUT_5":
                                column.Header = Resource.Display.TXT_KIBO_KG; //"希望K単";
                                column.Name = "UdtIOMeisaiDetail__" + defineInfo.ColumnName + "__" + udtGyosha.MOTO_TEI_KBN;
                                column.Locked = true;
                                column.TabIndex = -1;
                                break;

                            case "SATEI_KINGAKU_TOTAL":
                                // The total columns get an empty header text.
                                column.Header = string.Empty;
                                column.Name = "UdtIOMeisaiDetail__" + defineInfo.ColumnName + "__" + udtGyosha.MOTO_TEI_KBN;
                                column.Locked = true;
                                column.TabIndex = -1;
                                break;

                            case "GYOSHA_NAME":
                                // A vendor with a CREATE_DT shows its own name. Otherwise the
                                // header is the name of the category-3 entry whose
                                // HANYO_MEISHO_KBN equals the vendor's MOTO_TEI_KBN, and First
                                // throws if there is no such entry.
                                if (udtGyosha.CREATE_DT != null)
                                {
                                    column.Header = udtGyosha.MITSUMORIGYOSHA_NM;
                                } else
                                {
                                    column.Header = ShitaMitControl.ShitaMitsumoriKbn.First(A => A.CATEGORY_NO == 3 && A.HANYO_MEISHO_KBN == udtGyosha.MOTO_TEI_KBN).HANYO_NM;
                                }

                                // Unlike the other vendor columns, this name uses the
                                // UdtIOMeisaiInf prefix.
                                column.Name = "UdtIOMeisaiInf__" + defineInfo.ColumnName + "__" + udtGyosha.MOTO_TEI_KBN;
                                column.Locked = true;
                                column.TabIndex = -1;
                                column.IsVisible = false; //非表示の設定にしておく
                                break;

                            case "GYOSHA_KG":
                                column.Header = Resource.Display.TXT_GYOSHA_KG;
                                column.Name = "UdtIOMeisaiDetail__" + defineInfo.ColumnName + "__" + udtGyosha.MOTO_TEI_KBN;
                                column.Locked = true;
                                column.TabIndex = -1;
                                break;

                            case "KEIHIKOMI_KG":
                                column.Header = Resource.Display.TXT_KEIHIKOMI_KG;
                                column.Name = "UdtIOMeisaiDetail__" + defineInfo.ColumnName + "__" + udtGyosha.MOTO_TEI_KBN;
                                column.Locked = true;
                                column.TabIndex = -1;
                                break;

                            case "KIBO_KG":
                                column.Header = Resource.Display.TXT_KIBO_KG;
                                column.Name = "UdtIOMeisaiDetail__" + defineInfo.ColumnName + "__" + udtGyosha.MOTO_TEI_KBN;
                                column.Locked = true;
                                column.TabIndex = -1;
                                break;

                            case "GYOSHA_KINGAKU_TOTAL":
                                column.Header = string.Empty;
                                column.Name = "UdtIOMeisaiDetail__" + defineInfo.ColumnName + "__" + udtGyosha.MOTO_TEI_KBN;
                                column.Locked = true;
                                column.TabIndex = -1;
                                break;

                            case "KEIHIKOMI_KINGAKU_TOTAL":
                                column.Header = string.Empty;
                                column.Name = "UdtIOMeisaiDetail__" + defineInfo.ColumnName + "__" + udtGyosha.MOTO_TEI_KBN;
                                column.Locked = true;
                                column.TabIndex = -1;
                                break;

                            case "KIBO_KINGAKU_TOTAL":
                                column.Header = string.Empty;
                                column.Name = "UdtIOMeisaiDetail__" + defineInfo.ColumnName + "__" + udtGyosha.MOTO_TEI_KBN;
                                column.Locked = true;
                                column.TabIndex = -1;
                                break;

                            // From here on, the cases do not lock the column or set TabIndex, so
                            // these columns keep the normal background.
                            case "GYOSHA_TN":
                                column.Header = Resource.Display.TXT_GYOSHA_TANKA;
                                column.Name = "UdtIOMeisaiDetail__" + defineInfo.ColumnName + "__" + udtGyosha.MOTO_TEI_KBN;
                                break;

                            case "KEIHI_RT":
                                column.Header = Resource.Display.TXT_KEIHI_RT;
                                column.Name = "UdtIOMeisaiDetail__" + defineInfo.ColumnName + "__" + udtGyosha.MOTO_TEI_KBN;
                                break;

                            case "KEIHIKOMI_TN":
                                column.Header = Resource.Display.TXT_KEIHIKOMI_TN;
                                column.Name = "UdtIOMeisaiDetail__" + defineInfo.ColumnName + "__" + udtGyosha.MOTO_TEI_KBN;
                                break;

                            case "KIBO_KAKE_RT":
                                column.Header = Resource.Display.TXT_KIBO_KAKE_RT;
                                column.Name = "UdtIOMeisaiDetail__" + defineInfo.ColumnName + "__" + udtGyosha.MOTO_TEI_KBN;
                                break;

                            case "KIBO_TN":
                                column.Header = Resource.Display.TXT_KIBO_TN;
                                column.Name = "UdtIOMeisaiDetail__" + defineInfo.ColumnName + "__" + udtGyosha.MOTO_TEI_KBN;
                                break;

                            case "SATEI_KAKE_RT":
                                column.Header = Resource.Display.TXT_SATEI_KAKE_RT;
                                column.Name = "UdtIOMeisaiDetail__" + defineInfo.ColumnName + "__" + udtGyosha.MOTO_TEI_KBN;
                                break;

                            case "SATEI_TN":
                                column.Header = Resource.Display.TXT_SATEI_TANKA;
                                column.Name = "UdtIOMeisaiDetail__" + defineInfo.ColumnName + "__" + udtGyosha.MOTO_TEI_KBN;
                                break;

                            case "MITSUMORI_COMMENT":
                                column.Header = Resource.Display.TXT_SHITAMITSUMORI_COMMENT;//"下見積りコメント";
                                column.Name = "UdtIOMeisaiDetail__" + defineInfo.ColumnName + "__" + udtGyosha.MOTO_TEI_KBN;
                                break;
                            // MakeColumnName receives the vendor's MOTO_TEI_KBN in place of the
                            // pattern's COL_3_ID, so the same pattern gives a different name for
                            // each vendor.
                            default:
                                column.Header = udtDeatil.COL_HEADER_NM;
                                column.Name = Model.E010_MitsumoriCommon.MakeColumnName(udtDeatil.COL_1_ID, udtDeatil.COL_2_ID, udtGyosha.MOTO_TEI_KBN);
                                break;
                        }

                        // 価格等の列の値を変更する際に、対象データを作るのにパス文字列を加工するので
                        // "string.Format"で値を埋め込む
                        pathString = string.Format(t2.PathString, udtGyosha.MOTO_TEI_KBN);

                        // pathString now holds the template with {0} replaced by the vendor's
                        // MOTO_TEI_KBN. For example, a template ending in "[{0}]" with
                        // MOTO_TEI_KBN 2 ends in "[2]".
                        var bind = new Binding() { Path = new PropertyPath(pathString) };
                        column.DataField = new BindingDataField() { Binding = bind };

                        // 行色をつける
                        if (column.TabIndex == -1)
                        {
                            // Only columns whose switch case set TabIndex to -1 reach this line.
                            column.Background = colorBrush;
                        }

                        if (defineInfo.CellType == (int)Define.E010_CELL_TYPE.RATE)
                        {
                            // The converter is set on the same Binding instance that is already
                            // held by DataField, so the column picks it up.
                            bind.Converter = percentConv;
                        }

                        column.Width = selectShitaSpreadWidthMeisai(defineInfo.ColumnName);
                        column.CellType = createShitaMitsumoriCellType(defineInfo);
                        column.HorizontalAlignment = getCellHorizon(defineInfo);
                        if (defineInfo.CellType == (int)Define.E010_CELL_TYPE.RATE)
                        {
                            // This runs after getCellHorizon, so rate columns end up left-aligned
                            // whatever alignment their definition gives.
                            column.HorizontalAlignment = CellHorizontalAlignment.Left;
                        }
                        iCol++;
                    }
                }
                // This is called once, after both passes, when every column has its final name and
                // binding.
                setMeisaiColumnZennomexTemplate();
            }
        }
        #endregion
    }
}
