/*
 * Shows a read-only ribbon window that lists the detail rows of one analysis table. Its
 * constructors store the header values, and one of them also stores the list that is later sent to
 * the service. setWindowText puts captions and those stored values into the labels. When the
 * window loads, SetColumn rebuilds an eight-column locked grid bound to UdtReadMeisaiAll
 * properties, and getBunsekiHyoMeisaiList posts the stored list to the service. It returns the
 * rows, or null after showing an error. The load handler then trims each code, binds the rows and
 * makes rows taller when their name or spec text has line breaks.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.Http;
using System.Runtime.CompilerServices;
using System.Text.RegularExpressions;
using System.Threading.Tasks;
using System.Windows;
using GrapeCity.Windows.SpreadGrid;
using GrapeCity.Windows.SpreadGrid.Editors;
using Infragistics.Windows.Ribbon;
using IG_CLIENT_CUSTOM;
using SYMETEC_CLIENT_CUSTOM;
using BRATEFEN.Utility;
using SYMETEC_COMMON_LIB.Utility;
using K_ESCOMPASS_CLIENT.Common.Utility;
using K_ESCOMPASS_CLIENT.Resource;
using K_ESCOMPASS_CLIENT.Utility;
using K_ESCOMPASS_COMMON_LIB.Constant;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using K_ESCOMPASS_COMMON_LIB.DataObject.DObject;
using GC_CLIENT_CUSTOM;

namespace K_ESCOMPASS_CLIENT
{
    /// <summary>
    /// G060_012_MeisaiKakunin.xaml の相互作用ロジック
    /// </summary>
    public partial class G060_012_MeisaiKakunin : KXamRibbonWindow
    {

        /// <summary>
        /// Only the constructor that takes a single key object sets this field.
        /// </summary>
        int buken_No;
        /// <summary>
        /// Both parameterized constructors set this value, and setWindowText shows it in
        /// lblBunsekiHyoCdAtai; the parameterless constructor leaves it at 0.
        /// </summary>
        int bunsekihyo_No;  
        string setsubi_Gaiyo;
        string kiki_Nm;

        /// <summary>見積確認のスプレッドのリスト</summary>
        private IEnumerable<UdtReadMeisaiAll> spreadList { get; set; }

        /// <summary>分析表コード</summary>
        private IEnumerable<UdtBunsekihyo> udtBunsekiList { get; set; }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public G060_012_MeisaiKakunin(){
            InitializeComponent();
        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public G060_012_MeisaiKakunin(DObjBunsekiHyoKey bnsTxt)
        {
            InitializeComponent();
            // Copies the key's values into fields so that setWindowText can show them later
            // without keeping the key object.
            this.buken_No = bnsTxt.bukenNo;
            this.bunsekihyo_No = bnsTxt.bunsekiHyoCd;
            this.setsubi_Gaiyo = bnsTxt.setsubiGaiyo;
            this.kiki_Nm = bnsTxt.kikiNm;
        }

        /// <summary>
        /// 画面表示用コンストラクタ
        /// </summary>
        public G060_012_MeisaiKakunin(IEnumerable<UdtBunsekihyo> bnsTxt, DObjBunsekiHyoKey dispTxt)
        {
            InitializeComponent();
            // This list is the request body that getBunsekiHyoMeisaiList sends; only this
            // constructor sets it, and the other two leave it null.
            this.udtBunsekiList = bnsTxt;
            // bukenNo is not copied here, so buken_No stays 0 when this constructor is used.
            this.bunsekihyo_No = dispTxt.bunsekiHyoCd;
            this.setsubi_Gaiyo = dispTxt.setsubiGaiyo;
            this.kiki_Nm = dispTxt.kikiNm;
        }

        /// <summary>
        /// ウインドウのタイトル、各ラベル、ボタン、列名の設定
        /// </summary>
        public override void setWindowText()
        {
            //ウインドウのタイトル
            this.Title = Resource.Display.WIN_G060_012;
            lblBunsekiHyoCd.Content = Resource.Display.TXT_BUNSEKIHYO_CD + "：";
            lblKikiMeisho.Content = Resource.Display.TXT_KIKI_NM + "：";
            lblSetsubiGaiyo.Content = Resource.Display.TXT_SETSUBI_GAIYO + "：";
            //スプレッドの列名
            retsuTeishutsuCd.Header = CaptionChangeUtility.CaptionChange(8650, 1, Resource.Display.TXT_SUBMIT_RATIO_CODE);
            retsuMinHei.Header = Resource.Display.TXT_PRODUCT_NM; 
            retsuKikaku.Header = Resource.Display.TXT_KIKAKU;
            retsuSuryo.Header = Resource.Display.TXT_SURYO;
            retsuTani.Header = Resource.Display.TXT_TANI;
            retsuTeika.Header = Resource.Display.TXT_TEIKA_KG;
            retsuTanka.Header = Resource.Display.TXT_TANKA;
            retsuKingaku.Header = Resource.Display.TXT_KINGAKU;
            //ボタン名
            appMenu.Caption = Resource.Display.MENU_HOME;
            appClose.Caption = Resource.Display.BTN_CLOSE;
            // Shows the values the constructor stored; with the parameterless constructor these
            // are 0 and null.
            lblBunsekiHyoCdAtai.Content = bunsekihyo_No;
            lblKikiMeishoAtai.Content = kiki_Nm;
            lblSetsubiGaiyoAtai.Content = setsubi_Gaiyo;
        }

        /// <summary>
        /// 画面表示時の初期化処理
        /// </summary>
        private async void KWindow_Loaded(object sender, RoutedEventArgs e)
        {
            //スプレッド初期化
            this.SetColumn(spread);
            // SetColumn runs first so the columns and their bindings exist before any rows are
            // fetched and bound.
            spreadList = await getBunsekiHyoMeisaiList();
            // A null result means the service reported no data or returned no body; the error
            // dialog has already been shown, and the grid stays empty.
            if (spreadList == null)
            {
                return;
            }
            foreach (UdtReadMeisaiAll item in spreadList)
            {
                // Removes trailing whitespace from each code, for example "A1  " becomes "A1";
                // each code must be non-null here.
                item.TEI_KAKERITSU_CD = item.TEI_KAKERITSU_CD.TrimEnd();
            }
            //見積確認スプレッドにデータ出力
            spread.ItemsSource = spreadList;
            int spreadCnt;          // スプレッドの行数
            double spreadHeight;    // スプレッドの行:高さ
            int spreadLineCnt;      // スプレッドの各行の必要行数
            int tmp1LineCnt;        // 一時格納:必要行数
            int idx;
            // The rows are counted first so that spread.Rows[0] is read only when at least one row
            // exists.
            spreadCnt = spreadList.Count();
            spreadHeight = 0;
            spreadLineCnt = 1;
            tmp1LineCnt = 1;
            if (spreadCnt > 0)
            {
                // The first row's default height is the base for every row's computed height.
                spreadHeight = spread.Rows[0].Height;
                idx = 0;
                foreach (UdtReadMeisaiAll item in spreadList)
                {
                    if (item.MEISAI_NM_0 != null)
                    {
                        // Counts only CRLF pairs, so the text has count + 1 visual lines; a lone
                        // "\n" is not counted.
                        spreadLineCnt = Regex.Matches(item.MEISAI_NM_0, "\r\n").Count;
                        if (spreadLineCnt > 0)
                        {
                            // Allows one base height per line, minus 2 for each extra line; for
                            // example, base 20 with 2 breaks gives 20 * 3 - 2 * 2 = 56.
                            spread.Rows[idx].Height = spreadHeight * (spreadLineCnt + 1) - spreadLineCnt * 2;
                        }
                    }
                    if (item.TEKIYO_NM_0 != null)
                    {
                        tmp1LineCnt = Regex.Matches(item.TEKIYO_NM_0, "\r\n").Count;
                        // The spec text changes the height only when it has more breaks than the
                        // name, so the taller of the two wins; for example, with name 1 and spec
                        // 3, the height is 20 * 4 - 3 * 2 = 74.
                        if (tmp1LineCnt > 0 && tmp1LineCnt > spreadLineCnt)
                        {
                            spread.Rows[idx].Height = spreadHeight * (tmp1LineCnt + 1) - tmp1LineCnt * 2;
                        }
                    }
                    // idx assumes the grid rows are in the same order as spreadList is enumerated.
                    idx += 1;
                }
            }
            // Removes the alternating row styling after binding, so every row uses the same style.
            spread.AlternatingRows.Clear();
            return;
        }

        /// <summary>
        /// キャンセルボタンクリック時処理
        /// </summary>
        private void escClose_Click(object sender, RoutedEventArgs e)
        {
            // Setting DialogResult requires that the window was opened with ShowDialog; WPF throws
            // otherwise.
            this.DialogResult = true;
            this.Close();
        }

        /// <summary>
        /// スプレッド項目セット
        /// </summary>
        /// <param name="spread">見積確認スプレッド</param> 
        private void SetColumn(KSpreadGrid spread)
        {
            // Clears the source and rows before the columns are rebuilt, so no old rows stay bound
            // to the columns that are being replaced.
            spread.ItemsSource = null;
            spread.RowCount = 0;
            spread.LayoutMode = LayoutMode.Normal; 
            //スプレッドの列数
            spread.Columns.Clear();
            // Adds eight columns, one for each spreadCol member; every index below is a cast of
            // that enum.
            spread.Columns.Add(8);
            //スプレッドの見出し
            spread.Columns[(int)spreadCol.TEI_KAKE_CD].Header = CaptionChangeUtility.CaptionChange(8650, 1, Resource.Display.TXT_SUBMIT_RATIO_CODE);
            spread.Columns[(int)spreadCol.HINMEI].Header = Resource.Display.TXT_PRODUCT_NM;
            spread.Columns[(int)spreadCol.KIKAKU].Header = Resource.Display.TXT_KIKAKU;
            spread.Columns[(int)spreadCol.SURYO].Header = Resource.Display.TXT_SURYO;
            spread.Columns[(int)spreadCol.TANI].Header = Resource.Display.TXT_TANI;
            spread.Columns[(int)spreadCol.TEIKA].Header = Resource.Display.TXT_TEIKA_KG;
            spread.Columns[(int)spreadCol.TANKA].Header = Resource.Display.TXT_TANKA;
            spread.Columns[(int)spreadCol.KINGAKU].Header = Resource.Display.TXT_KINGAKU;
            //スプレッドの列幅
            spread.Columns[(int)spreadCol.TEI_KAKE_CD].Width = 60;
            spread.Columns[(int)spreadCol.HINMEI].Width = 125;
            spread.Columns[(int)spreadCol.KIKAKU].Width = 125;
            spread.Columns[(int)spreadCol.SURYO].Width = 70;
            spread.Columns[(int)spreadCol.TANI].Width = 40;
            spread.Columns[(int)spreadCol.TEIKA].Width = 70;
            spread.Columns[(int)spreadCol.TANKA].Width = 70;
            spread.Columns[(int)spreadCol.KINGAKU].Width = 70;
            //データ配置
            spread.Columns[(int)spreadCol.TEI_KAKE_CD].HorizontalAlignment = CellHorizontalAlignment.Center;
            // Top alignment keeps multi-line names and specs starting at the top of the taller
            // rows that KWindow_Loaded computes.
            spread.Columns[(int)spreadCol.HINMEI].VerticalAlignment = CellVerticalAlignment.Top;
            spread.Columns[(int)spreadCol.KIKAKU].VerticalAlignment = CellVerticalAlignment.Top;
            //スプレッドロック
            spread.Locked = true;
            //データ項目設定
            var udt = new UdtReadMeisaiAll();
            // GetPropertyName turns the lambda into the property name used as the binding path;
            // udt is only needed to write the expression.
            spread.Columns[(int)spreadCol.TEI_KAKE_CD].DataField = new BindingDataField() { Binding = new System.Windows.Data.Binding(CommonUtility.GetPropertyName(() => udt.TEI_KAKERITSU_CD)) };
            spread.Columns[(int)spreadCol.HINMEI].DataField = new BindingDataField() { Binding = new System.Windows.Data.Binding(CommonUtility.GetPropertyName(() => udt.MEISAI_NM_0)) };
            spread.Columns[(int)spreadCol.KIKAKU].DataField = new BindingDataField() { Binding = new System.Windows.Data.Binding(CommonUtility.GetPropertyName(() => udt.TEKIYO_NM_0)) };
            spread.Columns[(int)spreadCol.SURYO].DataField = new BindingDataField() { Binding = new System.Windows.Data.Binding(CommonUtility.GetPropertyName(() => udt.MEISAI_SU_0)) };
            spread.Columns[(int)spreadCol.TANI].DataField = new BindingDataField() { Binding = new System.Windows.Data.Binding(CommonUtility.GetPropertyName(() => udt.TANI_NM_0)) };
            spread.Columns[(int)spreadCol.TEIKA].DataField = new BindingDataField() { Binding = new System.Windows.Data.Binding(CommonUtility.GetPropertyName(() => udt.TEIKA_KG)) };
            spread.Columns[(int)spreadCol.TANKA].DataField = new BindingDataField() { Binding = new System.Windows.Data.Binding(CommonUtility.GetPropertyName(() => udt.MEISAI_TN_0)) };
            spread.Columns[(int)spreadCol.KINGAKU].DataField = new BindingDataField() { Binding = new System.Windows.Data.Binding(CommonUtility.GetPropertyName(() => udt.MEISAI_KG_0)) };
            //入力項目
            TextCellType textCell = new TextCellType() { MaxLength = 1024, MaxLengthUnit = LengthUnit.Character, };
            // Multi-line cells for the name and spec columns match the line-break handling in
            // KWindow_Loaded, which sizes rows from the CRLFs in these two fields.
            TextCellType textCellMulti = new TextCellType() { Multiline = true, MaxLength = 1024, MaxLengthUnit = LengthUnit.Character };
            NumberCellType longNumberCellType1 = new NumberCellType() { DisplayFieldSet = new NumberDisplayFieldSet("###,###,###,##0,,,-,"), AllowSpin = false, SpinButtonVisibility = CellButtonVisibility.Hidden };

            spread.Columns[(int)spreadCol.TEI_KAKE_CD].CellType = textCell;
            spread.Columns[(int)spreadCol.HINMEI].CellType = textCellMulti;
            spread.Columns[(int)spreadCol.KIKAKU].CellType = textCellMulti;
            spread.Columns[(int)spreadCol.SURYO].CellType = longNumberCellType1;
            spread.Columns[(int)spreadCol.TANI].CellType = textCell;
            spread.Columns[(int)spreadCol.TEIKA].CellType = longNumberCellType1;
            spread.Columns[(int)spreadCol.TANKA].CellType = longNumberCellType1;
            spread.Columns[(int)spreadCol.KINGAKU].CellType = longNumberCellType1;
        }

        /// <summary>
        /// スプレッド罫線設定
        /// </summary>
        /// <param name="spread">見積確認スプレッド</param> 
        private void SetSpreadBorder(KSpreadGrid spread)
        {

        }

        /// <summary>
        /// 明細確認スプレッド用データ取得メソッド
        /// </summary>
        /// <returns>データ処理結果</returns>
        private async Task<IEnumerable<UdtReadMeisaiAll>> getBunsekiHyoMeisaiList()
        {
            // Uses the shared client instance instead of creating a new one for each request.
            EsHttpClient esHttpClient = EsHttpClient.Instance;
            // Posts udtBunsekiList as the body and passes this window as the first argument.
            HttpResponseMessage messageBunsekiList = await esHttpClient.SendRequestAsync(this, "G060_BunsekiHyo.svc/readBunsekihyoMeisai", udtBunsekiList);
            string strStatus = ServiceUtility.GetStatus(messageBunsekiList);
            // Enum.Parse throws if the status string is not a member of
            // G060_GET_BUNSEKIHYO_MEISAI; both NODATA and an empty deserialized body lead to the
            // error branch.
            if ((K_ESCOMPASS_COMMON_LIB.Constant.ServiceStatusConstant.G060_GET_BUNSEKIHYO_MEISAI)Enum.Parse(typeof(K_ESCOMPASS_COMMON_LIB.Constant.ServiceStatusConstant.G060_GET_BUNSEKIHYO_MEISAI), strStatus) == K_ESCOMPASS_COMMON_LIB.Constant.ServiceStatusConstant.G060_GET_BUNSEKIHYO_MEISAI.NODATA || ServiceUtility.GetResponseObject<IEnumerable<UdtReadMeisaiAll>>(messageBunsekiList) == null)
            {
                // Shows the error here so that the caller only has to check for null and stop.
                MessageBox.Show(MstMessage.EK0A0_005
                                , Display.DLG_GET_MASTER_ERROR
                                , MessageBoxButton.OK
                                , MessageBoxImage.Error);
                return null;
            }
            // Deserializes the body again; the null check above guarantees a non-null result here.
            IEnumerable<UdtReadMeisaiAll> responseObject = ServiceUtility.GetResponseObject<IEnumerable<UdtReadMeisaiAll>>(messageBunsekiList);

            return responseObject;            
        }

        /// <summary>
        /// The member order sets the column indices 0 to 7, so reordering members moves each
        /// header, width, binding and cell type to a different column.
        /// </summary>
        private enum spreadCol{
            TEI_KAKE_CD,
            HINMEI,
            KIKAKU,
            SURYO,
            TANI,
            TEIKA,
            TANKA,
            KINGAKU
        }

    }

    
}
