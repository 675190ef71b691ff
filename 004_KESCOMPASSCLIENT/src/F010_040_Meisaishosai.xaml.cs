/*
 * Shows a read-only detail window for one buken_No and key. On load it builds a 22-column
 * SpreadGrid, fetches the detail rows for buken_No, shukeikbn and keydata from the F010_Simulation
 * service, and binds them. It then adjusts the bound rows in place (trimming, zeroing, scaling
 * rates, graying flagged cells) and heightens rows to fit their line breaks, and a second service
 * call looks up names under group 1100 to label the key captions. The layout, data and styling
 * steps share the spreadCol enum as column indices and the spreadList field as the bound rows, so
 * SetColumn must run before binding and setspreadListdata after it. Grid events add a selection
 * total in the status bar, whole-column selection on header clicks, and numeric ordering of
 * auto-filter lists.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Input;
using System.Windows.Markup;
using System.Windows.Media;
using Microsoft.Win32;

using GrapeCity.Windows.SpreadGrid;
using GrapeCity.Windows.SpreadGrid.Editors;

using IG_CLIENT_CUSTOM;
using GC_CLIENT_CUSTOM;
using BRATEFEN.Utility;
using K_ESCOMPASS_CLIENT.Utility;
using K_ESCOMPASS_CLIENT.Common.Utility;
using SYMETEC_COMMON_LIB.Utility;
using K_ESCOMPASS_COMMON_LIB.Constant;
using System.Net.Http;
using SYMETEC_COMMON_LIB.DataObject.UserDataType;

namespace K_ESCOMPASS_CLIENT
{
    public partial class F010_040_Meisaishosai : KXamRibbonWindow
    {
        /// <summary>
        /// Rows bound to the grid. They are set once in KWindow_Loaded and are not null afterward,
        /// because a failed fetch is replaced by an empty sequence. setspreadListdata edits these
        /// same objects and colors cells by position, so their enumeration order must match the
        /// grid's row order.
        /// </summary>
        IEnumerable<K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType.UdtReadMeisaiAll> spreadList { get; set; }


        /// <summary>
        /// Column positions of the grid. SetColumn adds exactly 22 columns to match the 22 members,
        /// so adding or moving a member means also changing Columns.Add(22), the width keys, the
        /// bindings and the border indices 3, 7, 13 and 15 in KWindow_Loaded. Those indices are the
        /// right edges of BUGAKARI, TANI, JISHA_KAKE and KINGAKU.
        /// </summary>
        private enum spreadCol
        {
	        KAISO = 0,
	        TEI_KAKE_CD,
	        KOSU_SHUBETSU_CD,
            BUGAKARI ,			
	        HINMEI ,	
	        KIKAKU ,		
	        SURYO ,		
	        TANI ,	
            KIJUN_TN , 
            KIJUN_TEIKA ,
	        TEIKA , 
	        KIJUN_KIN ,
	        TEIKA_KIN ,
            JISHA_KAKE ,
	        TANKA ,		
	        KINGAKU ,
            /// <summary>
            /// From here on, the six columns bind the *_90 properties of each row, mirroring the
            /// six *_0 columns HINMEI, KIKAKU, SURYO, TANI, TANKA and KINGAKU. setspreadListdata
            /// grays and zeroes the two groups separately.
            /// </summary>
            TORIKOMI_MEI ,
            TORIKOMI_KIKAKU ,
            TORIKOMI_SURYO ,
            TORIKOMI_TANI ,
            TORIKOMI_TN ,
            TORIKOMI_KIN
        }

        /// <summary>
        /// Keys passed to the detail service by getBunsekiHyoMeisaiList. shukeikbn also filters the
        /// name lookup in KWindow_Loaded, and keydata and keyNm fill the value labels in
        /// setWindowText. All of them stay null when the parameterless constructor is used.
        /// </summary>
        private Int32? buken_No;
        private Int32? shukeikbn;
        private String keydata;
        private String keyNm;
        private String kiki_Nm;
        private Int32? nullable;
        /// <summary>
        /// Column-setting rows from the caller; SetColumn uses the display name of the first row
        /// with MOTO_TEI_KBN 0 as the header prefix. This field must be non-null before the window
        /// loads, because SetColumn calls Any() on it and Any throws ArgumentNullException on null.
        /// </summary>
        private IEnumerable<K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType.UdtIOBukenSeteiDetail> bukenSeteiDetail;


        /// <summary>
        /// Pattern strings for GrapeCity NumberFieldSet and NumberDisplayFieldSet. Through the
        /// editors built in SetColumn, FORMAT1 drives the amount and price columns, FORMAT6 the two
        /// rate columns and FORMAT7 the BUGAKARI column.
        /// </summary>
        private const string FORMAT1 = "###,###,###,##0,,,-,";
        private const string FORMAT2 = "###,###,###,##0.000,,,,";
        private const string FORMAT3 = "###0.0,,,,";
        private const string FORMAT4 = "###,###,##0.##########,,,-,";
        // 「0.00」
        private const string FORMAT5 = "###0.00,,,,";
        private const string FORMAT6 = "###,###,###,##0.##,,%,-,%";
        private const string FORMAT7 = "###,###,###,##0.0000,,,-,";
        Point pointfilter { get; set; }

        /// <summary>
        /// Background for cells in rows whose HAIJO_FLG_0 or HAIJO_FLG_90 is true. It is built once
        /// per window from the integer HAIJO_COLOR setting through Int2Color.
        /// </summary>
        SolidColorBrush grayColor = new SolidColorBrush(SYMETEC_COMMON_LIB.Utility.CommonUtility.Int2Color(K_ESCOMPASS_CLIENT.Properties.Settings.Default.HAIJO_COLOR));

        #region コンストラクタ
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public F010_040_Meisaishosai()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The values are only stored here; nothing is fetched until the window loads, where these
        /// fields feed the service call, the headers and the labels.
        /// </summary>
        public F010_040_Meisaishosai(String keydata, String keyNm, Int32? shukeikbn, Int32? buken_no, IEnumerable<K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType.UdtIOBukenSeteiDetail> enumerable)
        {
            InitializeComponent();
            this.buken_No = buken_no;
            //集計表番号
            this.shukeikbn = shukeikbn;
            // 工事工種
            this.keydata = keydata;
            // 工事工種名
            this.keyNm = keyNm;
            bukenSeteiDetail = enumerable;
        }
        #endregion

        /// <summary>
        /// Sets the title and the headers of the named XAML columns, and shows keydata and keyNm in
        /// the two value labels. It reads fields set by the five-argument constructor, so with the
        /// parameterless one those labels stay empty.
        /// </summary>
        public override void setWindowText()
        {
            this.Title = K_ESCOMPASS_CLIENT.Resource.Display.WIN_F010_040;
            retsukaiso.Header = K_ESCOMPASS_CLIENT.Resource.Display.TXT_KAISO;
            retsuTeishutsuCd.Header = K_ESCOMPASS_CLIENT.Utility.CaptionChangeUtility.CaptionChange(8650, 1, K_ESCOMPASS_CLIENT.Resource.Display.TXT_SUBMIT_RATIO_CODE);
            retsuMinHei.Header = K_ESCOMPASS_CLIENT.Resource.Display.TXT_COSTESTIMATE + "\n" + K_ESCOMPASS_CLIENT.Resource.Display.TXT_MEISHO;
            retsuKikaku.Header = K_ESCOMPASS_CLIENT.Resource.Display.TXT_COSTESTIMATE + "\n" + K_ESCOMPASS_CLIENT.Resource.Display.TXT_KIKAKU;
            retsuSuryo.Header = K_ESCOMPASS_CLIENT.Resource.Display.TXT_COSTESTIMATE + "\n" + K_ESCOMPASS_CLIENT.Resource.Display.TXT_SURYO;
            retsuTani.Header = K_ESCOMPASS_CLIENT.Resource.Display.TXT_COSTESTIMATE + "\n" + K_ESCOMPASS_CLIENT.Resource.Display.TXT_TANI;
            retsuTeika.Header = K_ESCOMPASS_CLIENT.Resource.Display.TXT_TEIKA_KG;
            retsuTanka.Header = K_ESCOMPASS_CLIENT.Resource.Display.TXT_COSTESTIMATE + "\n" + K_ESCOMPASS_CLIENT.Resource.Display.TXT_TANKA;
            retsuKingaku.Header = K_ESCOMPASS_CLIENT.Resource.Display.TXT_COSTESTIMATE + "\n" + K_ESCOMPASS_CLIENT.Resource.Display.TXT_KINGAKU;
            lblBunsekiHyoCdAtai.Content = keydata;
            lblKikiMeishoAtai.Content = keyNm;
        }

        /// <summary>
        /// 画面ロードイベント
        /// </summary>
        private async void KWindow_Loaded(object sender, RoutedEventArgs e)
        {
            // スプレッドのカラム設定
            SetColumn(spread);

            // A null result becomes an empty sequence, so the rest of this handler and the
            // selection total can enumerate spreadList without null checks.
            // getBunsekiHyoMeisaiList returns null on status STATUS1 or a missing payload, after
            // showing its error dialog.
            this.spreadList = await getBunsekiHyoMeisaiList() ?? Enumerable.Empty<K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType.UdtReadMeisaiAll>();
            // スプレッドに反映
            spread.ItemsSource = spreadList;

            // スプレッドのデータ設定
            setspreadListdata();

            // Rows are grown to fit multi-line names and specs. For n line breaks the height
            // becomes rowHeight*(n+1) - 2n; with a 20-unit first row and two breaks, a row becomes
            // 20*3 - 4 = 56. Every row is sized from row 0's height, which is read before any row
            // is changed.
            var listCount = spreadList.Count();
            double rowHeight = 0.0;          // スプレッドの行高
            int countRetcr = 1;               // スプレッドの名称_文字みなし加算（見積項目名改行対応）
            int countTekiyocr = 1;            // スプレッドの適要_文字みなし加算（見積項目名改行対応）
            if (listCount > 0)
            {
                rowHeight = spread.Rows[0].Height;
                int spreadIndex = 0;
                foreach (var item in spreadList)
                {
                    if (item.MEISAI_NM_0 != null)
                    {
                        // Only CRLF pairs are counted, so a lone LF does not grow the row.
                        countRetcr = System.Text.RegularExpressions.Regex.Matches(item.MEISAI_NM_0, "\r\n").Count;
                        if (countRetcr > 0)
                        {
                            spread.Rows[spreadIndex].Height = (rowHeight * (countRetcr + 1) - (countRetcr * 2)) ;
                        }
                    }
                    if (item.TEKIYO_NM_0 != null)
                    {
                        countTekiyocr = System.Text.RegularExpressions.Regex.Matches(item.TEKIYO_NM_0, "\r\n").Count;
                        // The spec column sets the height only when it has more breaks than the
                        // name. countRetcr is declared outside the loop and is reassigned only
                        // when MEISAI_NM_0 is non-null, so for a row with a null name the
                        // comparison uses the last count assigned.
                        if (countTekiyocr > 0 && countTekiyocr > countRetcr)
                        {
                            spread.Rows[spreadIndex].Height = (rowHeight * (countTekiyocr + 1) - (countTekiyocr * 2));
                        }
                    }
                    spreadIndex++;
                }
            }

            // Removes any alternating-row styles, so rows keep a uniform background apart from the
            // grayed cells.
            spread.AlternatingRows.Clear();

            //「工種一覧;単位の取得」
            List<UdtHanyoNamePrm> kbnMeiList = new List<UdtHanyoNamePrm>();
            // Requests group 1100. GetHanyoNameList then narrows the reply to that group, and the
            // Where below keeps only entries whose HANYO_MEISHO_KBN equals shukeikbn.
            UdtHanyoNamePrm param = new UdtHanyoNamePrm(1100);//単位の工事工種区分
            kbnMeiList.Add(param);

            //区分名の取得
            IEnumerable<UdtHanyoNameRet> rows = await getHanyoNameListAsync(kbnMeiList);
            IEnumerable<UdtHanyoNameRet> result = HanyoNameUtility.GetHanyoNameList(rows, 1100, true);

            IEnumerable<UdtHanyoNameRet> CnvData = result.Where(x => x.HANYO_MEISHO_KBN == shukeikbn);
            String[] sourceList = CnvData.Select(x => x.HANYO_NM).ToArray();

            // The first matching name becomes the caption prefix of both labels. If no entry
            // matches, FirstOrDefault passes null to CaptionChange.
            lblBunsekiHyoCd.Content = CaptionChangeUtility.CaptionChange(8650, 0, sourceList.FirstOrDefault()) + "ｺｰﾄﾞ：";
            lblKikiMeisho.Content = CaptionChangeUtility.CaptionChange(8650, 0, sourceList.FirstOrDefault()) + "名称：";

            // 外枠1の設定
            this.spread.ColumnHeader.SetBorder(this.spread.Columns[7].ToCellRange(), new BorderLine(Colors.Black, BorderLineStyle.Thin), SetBorderOptions.Right);
            this.spread.ColumnHeader.SetBorder(this.spread.Columns[13].ToCellRange(), new BorderLine(Colors.Black, BorderLineStyle.Thin), SetBorderOptions.Right);
            this.spread.ColumnHeader.SetBorder(this.spread.Columns[15].ToCellRange(), new BorderLine(Colors.Black, BorderLineStyle.Thin), SetBorderOptions.Right);
            this.spread.ColumnHeader.SetBorder(this.spread.Columns[3].ToCellRange(), new BorderLine(Colors.Black, BorderLineStyle.Thin), SetBorderOptions.Right);
            // Data-area borders are drawn only when at least one row was loaded; the header
            // borders above are drawn either way.
            if (this.spread.RowCount > 0)
            {
                this.spread.SetBorder(this.spread.Columns[3].ToCellRange(), new BorderLine(Colors.Black, BorderLineStyle.Thin), SetBorderOptions.Right);
                this.spread.SetBorder(this.spread.Columns[7].ToCellRange(), new BorderLine(Colors.Black, BorderLineStyle.Thin), SetBorderOptions.Right);
                this.spread.SetBorder(this.spread.Columns[13].ToCellRange(), new BorderLine(Colors.Black, BorderLineStyle.Thin), SetBorderOptions.Right);
                this.spread.SetBorder(this.spread.Columns[15].ToCellRange(), new BorderLine(Colors.Black, BorderLineStyle.Thin), SetBorderOptions.Right);

            }

        }

        /// <summary>
        /// 閉じるボタンクリックイベント
        /// </summary>
        private void escClose_Click(object sender, RoutedEventArgs e)
        {
            // Setting DialogResult works only when the window was opened with ShowDialog; WPF
            // throws InvalidOperationException otherwise. A true result reaches the caller
            // whenever the user leaves through this button.
            this.DialogResult = true;
            Close();
        }

        #region スプレッド

        /// <summary>
        /// Rebuilds the grid layout from scratch. It clears the source and rows and replaces all
        /// columns with 22 new ones, then sets headers, header colors, widths, alignment, bindings,
        /// number cell types and header fonts. It runs before ItemsSource is assigned in
        /// KWindow_Loaded, so the bindings are in place when rows arrive. Most steps use the spread
        /// parameter, but the header backgrounds use this.spread; these are the same grid when
        /// called from KWindow_Loaded.
        /// </summary>
        private void SetColumn(KSpreadGrid spread)
        {
            // データソース初期化
            String miteigi = K_ESCOMPASS_CLIENT.Resource.Display.TXT_COSTESTIMATE;
            K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType.UdtIOBukenSeteiDetail rultDr;
            // Header prefix. It starts as the resource text and is replaced by the display name of
            // the first detail with MOTO_TEI_KBN 0; if no detail has that value, or the list is
            // empty, the default stays.
            if (bukenSeteiDetail.Any())
            {
                rultDr = bukenSeteiDetail.FirstOrDefault(x => x.MOTO_TEI_KBN == 0);
                if (rultDr != null)
                {
                    miteigi = rultDr.HYOJIYO_RETSU_MEISHO;
                }
            }

            // Detaching ItemsSource and zeroing RowCount before Columns.Clear leaves no rows bound
            // to the old columns while they are replaced.
            spread.ItemsSource = null;
            spread.RowCount = 0;
            spread.LayoutMode = LayoutMode.Cell;
            spread.Columns.Clear();

            spread.Columns.Add(22);

            // Estimate headers get the miteigi prefix followed by a line break. Import headers go
            // through CaptionChange with 2 and 90, while TEI_KAKE_CD uses 8650 and 1, as in
            // setWindowText.
            spread.Columns[(int)spreadCol.KAISO].Header = K_ESCOMPASS_CLIENT.Resource.Display.TXT_KAISO;
            spread.Columns[(int)spreadCol.TEI_KAKE_CD].Header = K_ESCOMPASS_CLIENT.Utility.CaptionChangeUtility.CaptionChange(8650, 1, K_ESCOMPASS_CLIENT.Resource.Display.TXT_SUBMIT_RATIO_CODE);
            spread.Columns[(int)spreadCol.KOSU_SHUBETSU_CD].Header = K_ESCOMPASS_CLIENT.Resource.Display.TXT_KOSU_SHUBETSU_1;
            spread.Columns[(int)spreadCol.BUGAKARI].Header = K_ESCOMPASS_CLIENT.Resource.Display.TXT_BUGAKARI;
            spread.Columns[(int)spreadCol.HINMEI].Header = miteigi + "\n" + K_ESCOMPASS_CLIENT.Resource.Display.TXT_MEISHO;
            spread.Columns[(int)spreadCol.KIKAKU].Header = miteigi + "\n" + K_ESCOMPASS_CLIENT.Resource.Display.TXT_KIKAKU;
            spread.Columns[(int)spreadCol.SURYO].Header = miteigi + "\n" + K_ESCOMPASS_CLIENT.Resource.Display.TXT_SURYO;
            spread.Columns[(int)spreadCol.TANI].Header = miteigi + "\n" + K_ESCOMPASS_CLIENT.Resource.Display.TXT_TANI;
            spread.Columns[(int)spreadCol.KIJUN_TN].Header = K_ESCOMPASS_CLIENT.Resource.Display.TXT_KIJUN_TANKA;
            spread.Columns[(int)spreadCol.KIJUN_TEIKA].Header = "基準/\n" + K_ESCOMPASS_CLIENT.Resource.Display.TXT_TEIKA_KG;
            spread.Columns[(int)spreadCol.TEIKA].Header = K_ESCOMPASS_CLIENT.Resource.Display.TXT_TEIKA_KG;
            spread.Columns[(int)spreadCol.KIJUN_KIN].Header = K_ESCOMPASS_CLIENT.Resource.Display.TXT_KIJUN_KG;
            spread.Columns[(int)spreadCol.TEIKA_KIN].Header = K_ESCOMPASS_CLIENT.Resource.Display.TXT_TEIKA_KG + K_ESCOMPASS_CLIENT.Resource.Display.TXT_F010_4_04;
            spread.Columns[(int)spreadCol.JISHA_KAKE].Header = "自社" + K_ESCOMPASS_CLIENT.Resource.Display.TXT_KAKERITSU;
            spread.Columns[(int)spreadCol.TANKA].Header = miteigi + "\n" + K_ESCOMPASS_CLIENT.Resource.Display.TXT_TANKA;
            spread.Columns[(int)spreadCol.KINGAKU].Header = miteigi + "\n" + K_ESCOMPASS_CLIENT.Resource.Display.TXT_KINGAKU;
            spread.Columns[(int)spreadCol.TORIKOMI_MEI].Header = K_ESCOMPASS_CLIENT.Utility.CaptionChangeUtility.CaptionChange(2, 90, K_ESCOMPASS_CLIENT.Resource.Display.TXT_GAIBU_TORIKOMI + "\n" + K_ESCOMPASS_CLIENT.Resource.Display.TXT_MEISHO);
            spread.Columns[(int)spreadCol.TORIKOMI_KIKAKU].Header = K_ESCOMPASS_CLIENT.Utility.CaptionChangeUtility.CaptionChange(2, 90, K_ESCOMPASS_CLIENT.Resource.Display.TXT_GAIBU_TORIKOMI + "\n" + K_ESCOMPASS_CLIENT.Resource.Display.TXT_KIKAKU);
            spread.Columns[(int)spreadCol.TORIKOMI_SURYO].Header = K_ESCOMPASS_CLIENT.Utility.CaptionChangeUtility.CaptionChange(2, 90, K_ESCOMPASS_CLIENT.Resource.Display.TXT_GAIBU_TORIKOMI + "\n" + K_ESCOMPASS_CLIENT.Resource.Display.TXT_SURYO);
            spread.Columns[(int)spreadCol.TORIKOMI_TANI].Header = K_ESCOMPASS_CLIENT.Utility.CaptionChangeUtility.CaptionChange(2, 90, K_ESCOMPASS_CLIENT.Resource.Display.TXT_GAIBU_TORIKOMI + "\n" + K_ESCOMPASS_CLIENT.Resource.Display.TXT_TANI);
            spread.Columns[(int)spreadCol.TORIKOMI_TN].Header = K_ESCOMPASS_CLIENT.Utility.CaptionChangeUtility.CaptionChange(2, 90, K_ESCOMPASS_CLIENT.Resource.Display.TXT_GAIBU_TORIKOMI + "\n" + K_ESCOMPASS_CLIENT.Resource.Display.TXT_TANKA);
            spread.Columns[(int)spreadCol.TORIKOMI_KIN].Header = K_ESCOMPASS_CLIENT.Utility.CaptionChangeUtility.CaptionChange(2, 90, K_ESCOMPASS_CLIENT.Resource.Display.TXT_GAIBU_TORIKOMI + "\n" + K_ESCOMPASS_CLIENT.Resource.Display.TXT_KINGAKU);


            // A fixed highlight brush marks the six estimate headers. The second brush has zero
            // alpha in its ARGB value, so the six import headers get a transparent background.
            SolidColorBrush kumikomiBrush = (SolidColorBrush)new System.Windows.Media.BrushConverter().ConvertFromString("#FFFEFBC0");
            SolidColorBrush kumikomiBrush2 = (SolidColorBrush)new System.Windows.Media.BrushConverter().ConvertFromString("#00000000");
            this.spread.ColumnHeader[0, (Int32)spreadCol.HINMEI].Background = kumikomiBrush;
            this.spread.ColumnHeader[0, (Int32)spreadCol.KIKAKU].Background = kumikomiBrush;
            this.spread.ColumnHeader[0, (Int32)spreadCol.SURYO].Background = kumikomiBrush;
            this.spread.ColumnHeader[0, (Int32)spreadCol.TANI].Background = kumikomiBrush;
            this.spread.ColumnHeader[0, (Int32)spreadCol.TANKA].Background = kumikomiBrush;
            this.spread.ColumnHeader[0, (Int32)spreadCol.KINGAKU].Background = kumikomiBrush;
            this.spread.ColumnHeader[0, (Int32)spreadCol.TORIKOMI_MEI].Background = kumikomiBrush2;
            this.spread.ColumnHeader[0, (Int32)spreadCol.TORIKOMI_KIKAKU].Background = kumikomiBrush2;
            this.spread.ColumnHeader[0, (Int32)spreadCol.TORIKOMI_SURYO].Background = kumikomiBrush2;
            this.spread.ColumnHeader[0, (Int32)spreadCol.TORIKOMI_TANI].Background = kumikomiBrush2;
            this.spread.ColumnHeader[0, (Int32)spreadCol.TORIKOMI_TN].Background = kumikomiBrush2;
            this.spread.ColumnHeader[0, (Int32)spreadCol.TORIKOMI_KIN].Background = kumikomiBrush2;
            // Widths come from two parallel settings lists, one of names and one of doubles,
            // zipped into a dictionary. Zip stops at the shorter list, ToDictionary throws on a
            // repeated name, and each lookup below throws KeyNotFoundException if its key is
            // missing. Both settings must therefore stay aligned and contain every key used here.
            var colsettings = Properties.Settings.Default.DEF_SPREAD_COLUMN;
            var wdstgings = Properties.Settings.Default.DEF_SPREAD_WIDTH;

            var cols = (string[])colsettings.ToArray(typeof(string));
            var wds = (double[])wdstgings.ToArray(typeof(double));

            var colsdic = cols.Zip(wds, (k, v) => new { k, v }).ToDictionary(a => a.k, a => a.v);

            spread.Columns[(int)spreadCol.KAISO].Width = colsdic["UCHIWAKE_NM_PATH"];
            spread.Columns[(int)spreadCol.TEI_KAKE_CD].Width = colsdic["TEI_KAKERITSU_CD"];
            spread.Columns[(int)spreadCol.KOSU_SHUBETSU_CD].Width = colsdic["KOSU_SHUBETSU_CD"];
            spread.Columns[(int)spreadCol.BUGAKARI].Width = colsdic["BUGAKARI"];
            spread.Columns[(int)spreadCol.HINMEI].Width = colsdic["NAME"];
            spread.Columns[(int)spreadCol.KIKAKU].Width = colsdic["TEKIYO_NM"];
            spread.Columns[(int)spreadCol.SURYO].Width = colsdic["SURYO"];
            spread.Columns[(int)spreadCol.TANI].Width = colsdic["TANI_NM"];
            spread.Columns[(int)spreadCol.KIJUN_TN].Width = colsdic["SATEI_TN"];
            spread.Columns[(int)spreadCol.KIJUN_TEIKA].Width = colsdic["KEISAN_04"];
            spread.Columns[(int)spreadCol.TEIKA].Width = colsdic["TEIKA_KG"];
            spread.Columns[(int)spreadCol.KIJUN_KIN].Width = colsdic["KEISAN_02"];
            // TEIKA_KIN reuses the KEISAN_02 width of KIJUN_KIN, and the six import columns reuse
            // the widths of their estimate counterparts.
            spread.Columns[(int)spreadCol.TEIKA_KIN].Width = colsdic["KEISAN_02"];
            spread.Columns[(int)spreadCol.JISHA_KAKE].Width = colsdic["JISHA_KAKE"];
            spread.Columns[(int)spreadCol.TANKA].Width = colsdic["TANKA"];
            spread.Columns[(int)spreadCol.KINGAKU].Width = colsdic["KINGAKU"];
            spread.Columns[(int)spreadCol.TORIKOMI_MEI].Width = colsdic["NAME"];// 文字列
            spread.Columns[(int)spreadCol.TORIKOMI_KIKAKU].Width = colsdic["TEKIYO_NM"];// 文字列
            spread.Columns[(int)spreadCol.TORIKOMI_SURYO].Width = colsdic["SURYO"];
            spread.Columns[(int)spreadCol.TORIKOMI_TANI].Width = colsdic["TANI_NM"];// 文字列
            spread.Columns[(int)spreadCol.TORIKOMI_TN].Width = colsdic["TANKA"];
            spread.Columns[(int)spreadCol.TORIKOMI_KIN].Width = colsdic["KINGAKU"];

            //カラムの表示位置を設定
            spread.Columns[(Int32)spreadCol.KAISO].HorizontalAlignment = CellHorizontalAlignment.Left;
            spread.Columns[(Int32)spreadCol.TEI_KAKE_CD].HorizontalAlignment = CellHorizontalAlignment.Left;
            spread.Columns[(Int32)spreadCol.HINMEI].VerticalAlignment = CellVerticalAlignment.Top;
            spread.Columns[(Int32)spreadCol.KIKAKU].VerticalAlignment = CellVerticalAlignment.Top;

            // The whole grid is locked, so cells cannot be edited here; the cell types below serve
            // mainly to format the values shown.
            spread.Locked = true;

            // スプレッドの値
            K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType.UdtReadMeisaiAll udt = new K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType.UdtReadMeisaiAll();
            // udt is never filled; it only lets each lambda name a UdtReadMeisaiAll property, so
            // the binding path follows a property rename. Estimate columns bind the *_0 properties
            // and import columns the *_90 ones.
            spread.Columns[(int)spreadCol.KAISO].DataField = new BindingDataField { Binding = new System.Windows.Data.Binding(CommonUtility.GetPropertyName(() => udt.UCHIWAKE_NM_PATH)) };
            spread.Columns[(int)spreadCol.TEI_KAKE_CD].DataField = new BindingDataField { Binding = new System.Windows.Data.Binding(CommonUtility.GetPropertyName(() => udt.TEI_KAKERITSU_CD)) };
            spread.Columns[(int)spreadCol.KOSU_SHUBETSU_CD].DataField = new BindingDataField { Binding = new System.Windows.Data.Binding(CommonUtility.GetPropertyName(() => udt.KOSU_SHUBETSU_CD_0)) };
            spread.Columns[(int)spreadCol.BUGAKARI].DataField = new BindingDataField { Binding = new System.Windows.Data.Binding(CommonUtility.GetPropertyName(() => udt.BUGAKARI_0)) };
            spread.Columns[(int)spreadCol.HINMEI].DataField = new BindingDataField { Binding = new System.Windows.Data.Binding(CommonUtility.GetPropertyName(() => udt.MEISAI_NM_0)) };
            spread.Columns[(int)spreadCol.KIKAKU].DataField = new BindingDataField { Binding = new System.Windows.Data.Binding(CommonUtility.GetPropertyName(() => udt.TEKIYO_NM_0)) };
            spread.Columns[(int)spreadCol.SURYO].DataField = new BindingDataField { Binding = new System.Windows.Data.Binding(CommonUtility.GetPropertyName(() => udt.MEISAI_SU_0)) };
            spread.Columns[(int)spreadCol.TANI].DataField = new BindingDataField { Binding = new System.Windows.Data.Binding(CommonUtility.GetPropertyName(() => udt.TANI_NM_0)) };
            spread.Columns[(int)spreadCol.KIJUN_TN].DataField = new BindingDataField { Binding = new System.Windows.Data.Binding(CommonUtility.GetPropertyName(() => udt.KIJUN_TN)) };
            spread.Columns[(int)spreadCol.KIJUN_TEIKA].DataField = new BindingDataField { Binding = new System.Windows.Data.Binding(CommonUtility.GetPropertyName(() => udt.KIJUN_TEIKA_RT)) };
            spread.Columns[(int)spreadCol.TEIKA].DataField = new BindingDataField { Binding = new System.Windows.Data.Binding(CommonUtility.GetPropertyName(() => udt.TEIKA_KG)) };
            spread.Columns[(int)spreadCol.KIJUN_KIN].DataField = new BindingDataField { Binding = new System.Windows.Data.Binding(CommonUtility.GetPropertyName(() => udt.KIJUN_KG)) };
            spread.Columns[(int)spreadCol.TEIKA_KIN].DataField = new BindingDataField { Binding = new System.Windows.Data.Binding(CommonUtility.GetPropertyName(() => udt.TEIKA_KG_KG)) };
            spread.Columns[(int)spreadCol.JISHA_KAKE].DataField = new BindingDataField { Binding = new System.Windows.Data.Binding(CommonUtility.GetPropertyName(() => udt.TEIKA_RT_0)) };
            spread.Columns[(int)spreadCol.TANKA].DataField = new BindingDataField { Binding = new System.Windows.Data.Binding(CommonUtility.GetPropertyName(() => udt.MEISAI_TN_0)) };
            spread.Columns[(int)spreadCol.KINGAKU].DataField = new BindingDataField { Binding = new System.Windows.Data.Binding(CommonUtility.GetPropertyName(() => udt.MEISAI_KG_0)) };
            spread.Columns[(int)spreadCol.TORIKOMI_MEI].DataField = new BindingDataField { Binding = new System.Windows.Data.Binding(CommonUtility.GetPropertyName(() => udt.MEISAI_NM_90)) }; // 文字列
            spread.Columns[(int)spreadCol.TORIKOMI_KIKAKU].DataField = new BindingDataField { Binding = new System.Windows.Data.Binding(CommonUtility.GetPropertyName(() => udt.TEKIYO_NM_90)) }; // 文字列
            spread.Columns[(int)spreadCol.TORIKOMI_SURYO].DataField = new BindingDataField { Binding = new System.Windows.Data.Binding(CommonUtility.GetPropertyName(() => udt.MEISAI_SU_90)) };
            spread.Columns[(int)spreadCol.TORIKOMI_TANI].DataField = new BindingDataField { Binding = new System.Windows.Data.Binding(CommonUtility.GetPropertyName(() => udt.TANI_NM_90)) }; // 文字列
            spread.Columns[(int)spreadCol.TORIKOMI_TN].DataField = new BindingDataField { Binding = new System.Windows.Data.Binding(CommonUtility.GetPropertyName(() => udt.MEISAI_TN_90)) };
            spread.Columns[(int)spreadCol.TORIKOMI_KIN].DataField = new BindingDataField { Binding = new System.Windows.Data.Binding(CommonUtility.GetPropertyName(() => udt.MEISAI_KG_90)) };


            //数値入力エディタの設定
            NumberCellType numberEditer = new NumberCellType();
            NumberCellType numberEditerMax7 = new NumberCellType();
            NumberCellType numberEditerMax2 = new NumberCellType();
            NumberCellType numberEditerN0 = new NumberCellType();
            NumberCellType numberEditerMax2Round = new NumberCellType();
            NumberCellType numberEditerPercent = new NumberCellType();
            NumberCellType numberEditer15 = new NumberCellType();

            //--
            //--以下はスプレッドフォームのカラム[Cells]ではなく列カラム[Columns]を指定する必要がある
            //--

            //数値の入力設定
            numberEditerN0.SpinButtonVisibility = CellButtonVisibility.ShowForCurrentCell;
            // numberEditerN0 is the whole-number format used by the eight price and amount
            // columns. Its range is plus or minus 999,999,999,999, and deleting a value to null is
            // allowed.
            numberEditerN0.FieldSet = new NumberFieldSet(FORMAT1);
            numberEditerN0.MaxValue = 999999999999m;
            numberEditerN0.MinValue = -999999999999m;
            numberEditerN0.AllowDeleteToNull = true;
            numberEditerN0.AllowSpin = false;
            numberEditer.SpinButtonVisibility = CellButtonVisibility.ShowForCurrentCell;
            numberEditer.FieldSet = new NumberFieldSet(FORMAT2);
            numberEditer.MaxValue = 999999999999.999m;
            numberEditer.MinValue = 0;
            numberEditer.AllowDeleteToNull = false;
            numberEditer.AllowSpin = false;


            numberEditerMax7.SpinButtonVisibility = CellButtonVisibility.ShowForCurrentCell;
            numberEditerMax7.FieldSet = new NumberFieldSet(FORMAT3);
            numberEditerMax7.MaxValue = 9999.9m;
            numberEditerMax7.MinValue = -9999.9m;
            numberEditerMax7.AllowDeleteToNull = false;
            numberEditerMax7.AllowSpin = false;
            numberEditerMax2Round.SpinButtonVisibility = CellButtonVisibility.ShowForCurrentCell;
            // Quantities use the same pattern for editing and display. The range keeps up to ten
            // decimal places within plus or minus 999,999,999.
            numberEditerMax2Round.FieldSet = new NumberFieldSet("###,###,###,##0.####,,,-,");
            numberEditerMax2Round.DisplayFieldSet = new NumberDisplayFieldSet("###,###,###,##0.####,,,-,");
            numberEditerMax2Round.MaxValue = 999999999.9999999999m;
            numberEditerMax2Round.MinValue = -999999999.9999999999m;
            numberEditerMax2Round.AllowDeleteToNull = false;
            numberEditerMax2Round.AllowSpin = false;
            numberEditerMax2.SpinButtonVisibility = CellButtonVisibility.ShowForCurrentCell;
            numberEditerMax2.FieldSet = new NumberFieldSet(FORMAT5);
            numberEditerMax2.MaxValue = 9999.99m;
            numberEditerMax2.MinValue = -9999.99m;
            numberEditerMax2.AllowDeleteToNull = true;
            numberEditerMax2.AllowSpin = false;

            numberEditerPercent.SpinButtonVisibility = CellButtonVisibility.ShowForCurrentCell;
            // Both rate columns use FORMAT6. Their values are multiplied by 100 in
            // setspreadListdata before this format shows them.
            numberEditerPercent.FieldSet = new NumberFieldSet(FORMAT6);
            numberEditerPercent.DisplayFieldSet = new NumberDisplayFieldSet(FORMAT6);
            numberEditerPercent.MaxValue = 9999.9m;
            numberEditerPercent.MinValue = -9999.9m;
            numberEditerPercent.AllowDeleteToNull = false;
            numberEditerPercent.AllowSpin = false;

            numberEditer15.SpinButtonVisibility = CellButtonVisibility.ShowForCurrentCell;
            // BUGAKARI is the only column given FORMAT7 and the plus or minus 999,999,999,999.9999
            // range.
            numberEditer15.FieldSet = new NumberFieldSet(FORMAT7);
            numberEditer15.DisplayFieldSet = new NumberDisplayFieldSet(FORMAT7);
            numberEditer15.MaxValue = 999999999999.9999m;
            numberEditer15.MinValue = -999999999999.9999m;
            numberEditer15.AllowDeleteToNull = false;
            numberEditer15.AllowSpin = false;

            // Columns not given a cell type here, such as name, spec and unit, are not
            // NumberCellType, so ItemsPresenter_Loaded leaves their filter lists unchanged.
            spread.Columns[(int)spreadCol.TANKA].CellType = numberEditerN0;
            spread.Columns[(int)spreadCol.KIJUN_TN].CellType = numberEditerN0;
            spread.Columns[(int)spreadCol.KIJUN_KIN].CellType = numberEditerN0;
            spread.Columns[(int)spreadCol.TEIKA].CellType = numberEditerN0;
            spread.Columns[(int)spreadCol.KINGAKU].CellType = numberEditerN0;
            spread.Columns[(int)spreadCol.TEIKA_KIN].CellType = numberEditerN0;
            spread.Columns[(int)spreadCol.TORIKOMI_TN].CellType = numberEditerN0;
            spread.Columns[(int)spreadCol.TORIKOMI_KIN].CellType = numberEditerN0;
            spread.Columns[(int)spreadCol.SURYO].CellType = numberEditerMax2Round;
            spread.Columns[(int)spreadCol.TORIKOMI_SURYO].CellType = numberEditerMax2Round;
            spread.Columns[(int)spreadCol.KIJUN_TEIKA].CellType = numberEditerPercent;
            spread.Columns[(int)spreadCol.JISHA_KAKE].CellType = numberEditerPercent;
            spread.Columns[(Int32)spreadCol.BUGAKARI].CellType = numberEditer15;

            // The embedded font is applied only to the column header cells; nothing here changes
            // the data cells' font.
            FontFamily fontFamily = GaijiFont.EmbedFontFamily(K_ESCOMPASS_CLIENT.Resource.Values.MITSUMORI_SPREAD_FONT_FAMILY);

            //スプレッドフォントの設定
            spread.ColumnHeader[0, (int)spreadCol.KAISO].FontFamily = fontFamily;
            spread.ColumnHeader[0, (int)spreadCol.TEI_KAKE_CD].FontFamily = fontFamily;
            spread.ColumnHeader[0, (int)spreadCol.KOSU_SHUBETSU_CD].FontFamily = fontFamily;
            spread.ColumnHeader[0, (int)spreadCol.BUGAKARI].FontFamily = fontFamily;
            spread.ColumnHeader[0, (int)spreadCol.HINMEI].FontFamily = fontFamily;
            spread.ColumnHeader[0, (int)spreadCol.KIKAKU].FontFamily = fontFamily;
            spread.ColumnHeader[0, (int)spreadCol.SURYO].FontFamily = fontFamily;
            spread.ColumnHeader[0, (int)spreadCol.TANI].FontFamily = fontFamily;
            spread.ColumnHeader[0, (int)spreadCol.KIJUN_TN].FontFamily = fontFamily;
            spread.ColumnHeader[0, (int)spreadCol.KIJUN_TEIKA].FontFamily = fontFamily;
            spread.ColumnHeader[0, (int)spreadCol.TEIKA].FontFamily = fontFamily;
            spread.ColumnHeader[0, (int)spreadCol.KIJUN_KIN].FontFamily = fontFamily;
            spread.ColumnHeader[0, (int)spreadCol.TEIKA_KIN].FontFamily = fontFamily;
            spread.ColumnHeader[0, (int)spreadCol.JISHA_KAKE].FontFamily = fontFamily;
            spread.ColumnHeader[0, (int)spreadCol.TANKA].FontFamily = fontFamily;
            spread.ColumnHeader[0, (int)spreadCol.KINGAKU].FontFamily = fontFamily;
            spread.ColumnHeader[0, (int)spreadCol.TORIKOMI_MEI].FontFamily = fontFamily;
            spread.ColumnHeader[0, (int)spreadCol.TORIKOMI_KIKAKU].FontFamily = fontFamily;
            spread.ColumnHeader[0, (int)spreadCol.TORIKOMI_SURYO].FontFamily = fontFamily;
            spread.ColumnHeader[0, (int)spreadCol.TORIKOMI_TANI].FontFamily = fontFamily;
            spread.ColumnHeader[0, (int)spreadCol.TORIKOMI_TN].FontFamily = fontFamily;
            spread.ColumnHeader[0, (int)spreadCol.TORIKOMI_KIN].FontFamily = fontFamily;
        }
        /// <summary>
        /// スプレッド罫線
        /// </summary>
        private void SetSpreadBorder(KSpreadGrid spread)
        {
        }

        /// <summary>
        /// Sums every cell of the selected ranges on visible rows and shows the total in the status
        /// bar. A range whose Row or Column is -1 is an entire-column or entire-row selection, so
        /// the loop starts at 0 and takes its extent from the grid's RowCount or ColumnCount. Cells
        /// whose value does not parse as a decimal add nothing but are still counted.
        /// </summary>
        private void spread_SelectionChanged(object sender, EventArgs e)
        {
            // Selection changes raised before the grid is loaded are ignored, so the status label
            // is not touched during setup.
            if (!spread.IsLoaded)
            {
                return;
            }
            // 簡易集計
            int CntNumeric = 0;
            decimal total = 0;
            decimal value = 0;
            int startRow = 0;
            int endRow = 0;

            int startCol = 0;
            int endCol = 0;
            foreach (CellRange cellRange in spread.SelectedRanges)
            {
                startRow = 0;
                if (cellRange.Row != -1)
                {
                    startRow = cellRange.Row;
                }
                if (cellRange.RowCount != -1)
                {
                    endRow = startRow + cellRange.RowCount;
                }
                else
                {
                    endRow = startRow + spread.RowCount;   // 行
                }
                // startRow and startCol serve as loop cursors. startCol is reset for each visible
                // row, so every row walks the same column span.
                for (; startRow < endRow; startRow++)
                {
                    if (spread.Rows[startRow].IsVisible)
                    {
                        startCol = 0;
                        if (cellRange.Column != -1)
                        {
                            startCol = cellRange.Column;        // 列
                        }
                        if (cellRange.ColumnCount != -1)
                        {
                            endCol = startCol + cellRange.ColumnCount;
                        }
                        else
                        {
                            endCol = startCol + spread.ColumnCount - 1;
                        }
                        var row = spread.Rows[startRow];
                        for (; startCol < endCol; startCol++)
                        {
                            // CntNumeric counts visited cells, numeric or not, and is never reset
                            // between ranges.
                            CntNumeric++;
                            var cell = row.Cells[startCol];
                            if (cell.Value != null && decimal.TryParse(cell.Value.ToString(), out value))
                            {
                                total += value;
                            }
                        }
                    }
                }
            }
            // When only one cell was visited, the total is cleared, so a single click shows
            // nothing. Otherwise, selecting cells holding 1200 and 34.5 gives 1234.5, shown as
            // "1,234.5"; a sum of 0 formats as an empty string under this pattern.
            if (CntNumeric == 1)
            {
                this.statusSumValue.Content = string.Empty;
            }
            else
            {
                this.statusSumValue.Content = string.Format(K_ESCOMPASS_CLIENT.Resource.Display.TXT_F010_STATUSBAR, total.ToString("#,###.####"));
            }
        }

        #endregion

        #region スプレッドデータ設定
        /// <summary>
        /// Prepares each bound row in place and colors its cells by position, with grid row i
        /// taking the i-th item of spreadList. It must therefore run after ItemsSource is set and
        /// before anything reorders the rows. Because it changes the objects themselves, a second
        /// call would multiply the rates by 100 again.
        /// </summary>
        private void setspreadListdata()
        {
            var i = 0;
            foreach (var spreadNode in this.spreadList)
            {
                // 適用コードの設定_EXCEL対応　後ろの半角空白削除
                if (spreadNode.TEI_KAKERITSU_CD != null)
                {
                    spreadNode.TEI_KAKERITSU_CD = spreadNode.TEI_KAKERITSU_CD.TrimEnd();
                }

                // 「KINGAKU_TAISHOGAI_BUGAKARI_KEISU_0」リンク項目メモリ
                if (spreadNode.KINGAKU_TAISHOGAI_BUGAKARI_KEISU_0 != null)
                {
                    // When the item carries a value in KINGAKU_TAISHOGAI_BUGAKARI_KEISU_0, its
                    // estimate amount and unit price are shown as 0. The _90 check below does the
                    // same for the import side.
                    spreadNode.MEISAI_KG_0 = 0;
                    spreadNode.MEISAI_TN_0 = 0;
                }
                // 「KINGAKU_TAISHOGAI_BUGAKARI_KEISU_90」リンク項目メモリ
                if (spreadNode.KINGAKU_TAISHOGAI_BUGAKARI_KEISU_90 != null)
                {
                    spreadNode.MEISAI_KG_90 = 0;
                    spreadNode.MEISAI_TN_90 = 0;
                }

                // Rates are scaled for the percent cell type, so a KIJUN_TEIKA_RT of 0.85 becomes
                // 85; null stays null.
                spreadNode.KIJUN_TEIKA_RT = spreadNode.KIJUN_TEIKA_RT == null ? null : spreadNode.KIJUN_TEIKA_RT * 100; ;
                spreadNode.TEIKA_RT_0 = spreadNode.TEIKA_RT_0 == null ? null : spreadNode.TEIKA_RT_0 * 100; ;


                //必要に応じて、セルのフォント設定
                //スプレッドの色を変えるところ
                //本体系
                if (spreadNode.HAIJO_FLG_0 != null && spreadNode.HAIJO_FLG_0 == true)
                {
                    // HAIJO_FLG_0 true grays the six estimate cells of row i, and HAIJO_FLG_90
                    // true below grays the six import cells. Flags that are null or false leave
                    // the cells unchanged.
                    this.spread.Cells[i, (int)spreadCol.HINMEI].Background = grayColor;
                    this.spread.Cells[i, (int)spreadCol.KIKAKU].Background = grayColor;
                    this.spread.Cells[i, (int)spreadCol.SURYO].Background = grayColor;
                    this.spread.Cells[i, (int)spreadCol.TANI].Background = grayColor;
                    this.spread.Cells[i, (int)spreadCol.TANKA].Background = grayColor;
                    this.spread.Cells[i, (int)spreadCol.KINGAKU].Background = grayColor;
                }
                //見積項目名のセクション
                if (spreadNode.HAIJO_FLG_90 != null && spreadNode.HAIJO_FLG_90 == true)
                {
                    this.spread.Cells[i, (int)spreadCol.TORIKOMI_MEI].Background = grayColor;
                    this.spread.Cells[i, (int)spreadCol.TORIKOMI_KIKAKU].Background = grayColor;
                    this.spread.Cells[i, (int)spreadCol.TORIKOMI_SURYO].Background = grayColor;
                    this.spread.Cells[i, (int)spreadCol.TORIKOMI_TANI].Background = grayColor;
                    this.spread.Cells[i, (int)spreadCol.TORIKOMI_TN].Background = grayColor;
                    this.spread.Cells[i, (int)spreadCol.TORIKOMI_KIN].Background = grayColor;
                }
                i++;
            }
        }
        #endregion

        #region フィルタイベント

        /// <summary>
        /// 数値型フィルタのソーティング
        /// </summary>
        private async void ItemsPresenter_Loaded(object sender, RoutedEventArgs e)
        {
            // Runs when an auto-filter drop-down list appears. It reorders the list only when the
            // active column has a NumberCellType (the price, amount, quantity, rate and BUGAKARI
            // columns), so their values sort by number rather than as plain text.
            if (spread.ActiveColumn != null && spread.ActiveColumn.CellType is NumberCellType)
            {
                var filterListBox = (GrapeCity.Windows.SpreadGrid.Presenters.AutoFilterListBox)sender;

                IEnumerable<GrapeCity.Windows.SpreadGrid.Presenters.AutoFilterItem> list = (IEnumerable<GrapeCity.Windows.SpreadGrid.Presenters.AutoFilterItem>)filterListBox.ItemsSource;
                // The list box's items are replaced with the reordered sequence.
                var items = await retFilterList(list);
                filterListBox.ItemsSource = items;
            }
        }
        /// <summary>
        /// Returns a new ordered sequence instead of sorting the source. With texts "100", "25" and
        /// "7", maxlen is 3 and the keys are "100", "025" and "007", so the order becomes 7, 25,
        /// 100.
        /// </summary>
        private async Task<IEnumerable<GrapeCity.Windows.SpreadGrid.Presenters.AutoFilterItem>> retFilterList(IEnumerable<GrapeCity.Windows.SpreadGrid.Presenters.AutoFilterItem> list)
        {
            // Left-padding to the longest text sorts numbers by length first. With a length of 2,
            // "9" becomes "09" and sorts before "10". An empty list gives a length of 0.
            var maxlen = list.Select(x => x.DisplayText.Length).DefaultIfEmpty(0).Max();

            //　数値の文字列ソート
            //原本がソートされない問題があるので別インスタンスにコピー
            return list.OrderBy(x => x.DisplayText.PadLeft(maxlen, '0'));
        }


        /// <summary>
        /// Turns a click on a column header into a whole-column selection, looking only at the
        /// first selected range. If that range spans one column and the click is on another column,
        /// the clicked column is selected; otherwise the first range's columns are reselected in
        /// full. SelectionType.New replaces any other ranges. For example, with column 5 selected,
        /// clicking header 8 selects all of column 8; with columns 5 to 7 selected, any header
        /// click keeps columns 5 to 7. Clicks elsewhere, or with nothing selected, do nothing.
        /// </summary>
        private void spread_MouseDown(object sender, MouseButtonEventArgs e)
        {
            KSpreadGrid ksprd = (KSpreadGrid)sender;
            GrapeCity.Windows.SpreadGrid.HitTestInfo info = ksprd.HitTest(e.GetPosition(ksprd));
            if (!(info is GrapeCity.Windows.SpreadGrid.CellHitTestInfo))
            {
                return;
            }

            GrapeCity.Windows.SpreadGrid.CellHitTestInfo cellInfo = (GrapeCity.Windows.SpreadGrid.CellHitTestInfo)info;
            GrapeCity.Windows.SpreadGrid.CellRange range;
            switch (cellInfo.Area)
            {
                // 列ヘッダー選択時
                case GrapeCity.Windows.SpreadGrid.SpreadArea.ColumnHeader:
                    range = null;
                    if (ksprd.SelectedRanges.Count > 0)
                    {
                        if (cellInfo.ColumnIndex != ksprd.SelectedRanges[0].Column && ksprd.SelectedRanges[0].ColumnCount == 1)
                        { ////移動
                            // Row and RowCount of -1 make the range cover every row of the column.
                            range = new GrapeCity.Windows.SpreadGrid.CellRange(-1, cellInfo.ColumnIndex, -1, ksprd.SelectedRanges[0].ColumnCount);
                        }
                        else
                        {
                            range = new GrapeCity.Windows.SpreadGrid.CellRange(-1, ksprd.SelectedRanges[0].Column, -1, ksprd.SelectedRanges[0].ColumnCount);
                        }
                        ksprd.Select(range, SelectionType.New);
                    }
                    break;
            }
        }
        #endregion
        /// <summary>
        /// Fetches the detail rows for buken_No, shukeikbn and keydata. Enum.Parse throws if the
        /// returned status is not a member of G060_GET_BUNSEKIHYO_MEISAI. On STATUS1 or a null
        /// payload it shows an error dialog and returns null, which KWindow_Loaded replaces with an
        /// empty list; otherwise the payload read from the response is returned.
        /// </summary>
        private async System.Threading.Tasks.Task<IEnumerable<K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType.UdtReadMeisaiAll>> getBunsekiHyoMeisaiList()
        {
            // 明細詳細取得ﾊﾟﾗﾒｰﾀの生成
            K_ESCOMPASS_COMMON_LIB.DataObject.WebService.WsBunsekiHyoKey param = new K_ESCOMPASS_COMMON_LIB.DataObject.WebService.WsBunsekiHyoKey();
            param.bukenNo = this.buken_No;
            param.bunsekiHyoNo = this.shukeikbn;    //集計表番号
            param.keydata = this.keydata;           //工事工種インデックス

            // 明細詳細取得サービス実行
            EsHttpClient client = EsHttpClient.Instance;
            HttpResponseMessage response = await client.SendRequestAsync(this, "F010_Simulation.svc/readMeisaishosai", param);

            // サービスから出力された「結果値」を判定
            string retStatus = ServiceUtility.GetStatus(response);

            if ((K_ESCOMPASS_COMMON_LIB.Constant.ServiceStatusConstant.G060_GET_BUNSEKIHYO_MEISAI)Enum.Parse(typeof(K_ESCOMPASS_COMMON_LIB.Constant.ServiceStatusConstant.G060_GET_BUNSEKIHYO_MEISAI), retStatus) == K_ESCOMPASS_COMMON_LIB.Constant.ServiceStatusConstant.G060_GET_BUNSEKIHYO_MEISAI.STATUS1
                || ServiceUtility.GetResponseObject<IEnumerable<K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType.UdtReadMeisaiAll>>(response) == null)
            {
                MessageBox.Show(K_ESCOMPASS_CLIENT.Resource.MstMessage.EK0A0_005, K_ESCOMPASS_CLIENT.Resource.Display.DLG_GET_MASTER_ERROR, MessageBoxButton.OK, MessageBoxImage.Error);
                return null;
            }

            // サービスレスポンス
            return ServiceUtility.GetResponseObject<IEnumerable<K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType.UdtReadMeisaiAll>>(response);
        }

        /// <summary>
        /// Looks up names for the given groups and sends the option code from KengenUtility with
        /// them. On STATUS1 it returns null without a dialog. Unlike with getBunsekiHyoMeisaiList,
        /// its caller applies no null fallback before passing the rows to HanyoNameUtility.
        /// </summary>
        private async System.Threading.Tasks.Task<IEnumerable<UdtHanyoNameRet>> getHanyoNameListAsync(IEnumerable<UdtHanyoNamePrm> kbnMeiList)
        {
            // 汎用名称取得ﾊﾟﾗﾒｰﾀの生成
            K_ESCOMPASS_COMMON_LIB.DataObject.WebService.WsHanyoMeisho param = new K_ESCOMPASS_COMMON_LIB.DataObject.WebService.WsHanyoMeisho();
            param.HanyoMeishoList = kbnMeiList;     // 汎用名称リスト
            param.OptionCd = Utility.KengenUtility.GetOptionCode();     // ｵﾌﾟｼｮﾝｺｰﾄﾞ

            // 汎用名称取得サービス実行
            EsHttpClient client = EsHttpClient.Instance;
            HttpResponseMessage response = await client.SendRequestAsync(this, "Z010_HanyoName.svc/GetHanyoNameList", param);

            // サービスから出力された「結果値」を判定
            string retStatus = ServiceUtility.GetStatus(response);

            if ((K_ESCOMPASS_COMMON_LIB.Constant.ServiceStatusConstant.Z010_GET_HANYO_NAME_LIST)Enum.Parse(typeof(K_ESCOMPASS_COMMON_LIB.Constant.ServiceStatusConstant.Z010_GET_HANYO_NAME_LIST), retStatus) == K_ESCOMPASS_COMMON_LIB.Constant.ServiceStatusConstant.Z010_GET_HANYO_NAME_LIST.STATUS1)
            {
                return null;
            }

            // サービスレスポンス
            return ServiceUtility.GetResponseObject<IEnumerable<UdtHanyoNameRet>>(response);
        }
    }
}
