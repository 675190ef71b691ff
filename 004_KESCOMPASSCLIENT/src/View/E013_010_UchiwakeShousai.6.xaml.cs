using K_ESCOMPASS_CLIENT.Model;
using K_ESCOMPASS_CLIENT_CUSTOM;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using GC_CLIENT_CUSTOM;
using SYMETEC_CLIENT_CUSTOM;
using System.Windows.Controls;

namespace K_ESCOMPASS_CLIENT.View
{
    /// <summary>
    /// E013_010_UchiwakeShousai.xaml の相互作用ロジック
    /// </summary>
    public partial class E013_010_UchiwakeShousai : E000_MitWindow
    {
        #region 画面項目

        /// <summary>
        /// Controls are created in field initialisers, and InitializeComponent below only wires
        /// events. Every field must be assigned here before the constructor calls
        /// InitializeComponent, or the event registration throws on null.
        /// </summary>
        internal KGrid uchiwakeGrid = new KGrid();
        internal KLabel baseUchiwakeNM = new KLabel();
        internal KTextBox baseReadUchiwakeNM = new KTextBox();

        // 全般タブ
        internal TabItem zenpan = new TabItem();
        internal KLabel uchiwakeZokusei = new KLabel();
        /// <summary>
        /// Its SelectionChanged handler is the only one registered on the general tab.
        /// </summary>
        internal KComboBox uchiwakeZokuseiList = new KComboBox();
        internal KLabel uchiwakeShubetsu = new KLabel();
        internal KComboBox uchiwakeShubetsuList = new KComboBox();
        internal KLabel keiLevel = new KLabel();
        internal KComboBox keiLevelList = new KComboBox();
        internal KLabel shumoku1 = new KLabel();
        internal KComboBox shumokuList1 = new KComboBox();
        internal KTextBox shumokuCD1 = new KTextBox();
        internal KLabel Kamoku1 = new KLabel();
        internal KComboBox KamokuList1 = new KComboBox();
        internal KTextBox KamokuCD1 = new KTextBox();
        internal KLabel Saimoku1 = new KLabel();
        internal KComboBox SaimokuList1 = new KComboBox();
        internal KTextBox SaimokuCD1 = new KTextBox();

        // 内訳グループ１
        internal KGroupBox selectMeisaiGroup1 = new KGroupBox();
        /// <summary>
        /// Changing the group selection raises uchiwakeGroup1_SelectionChanged. Group 2 uses a
        /// separate handler.
        /// </summary>
        internal KComboBox uchiwakeGroup1 = new KComboBox();
        internal KLabel uchiwakeKigo1 = new KLabel();
        internal KTextBox writeUchiwakeKigo1 = new KTextBox();
        internal KLabel haijyoUmu1 = new KLabel();
        /// <summary>
        /// Paired with notHaijyo1, and no events are registered on either button.
        /// </summary>
        internal KRadioButton haijyo1 = new KRadioButton();
        internal KRadioButton notHaijyo1 = new KRadioButton();
        internal KLabel uchiwakeNM1 = new KLabel();
        internal KEsTextBox writeUchiwakeNM1 = new KEsTextBox();
        internal KLabel uchiwakeTekiyo1 = new KLabel();
        /// <summary>
        /// Its TextChanged handler is also attached to writeUchiwakeTekiyo2. Any change to
        /// writeUchiwakeTekiyo1_TextChanged therefore affects both groups and must work out which
        /// box raised the event.
        /// </summary>
        internal KEsTextBox writeUchiwakeTekiyo1 = new KEsTextBox();
        internal KLabel uchiwakeBiko1 = new KLabel();
        internal KEsTextBox writeUchiwakeBiko1 = new KEsTextBox();
        internal KGroupBox taniSuryo1 = new KGroupBox();
        internal KLabel tani1 = new KLabel();
        internal KComboBox taniList1 = new KComboBox();
        internal KTextBox taniCD1 = new KTextBox();
        internal KLabel suryo1 = new KLabel();
        /// <summary>
        /// writeSuryo1_LostFocus is also attached to writeSuryo2. The handler runs when the user
        /// leaves either quantity box, not on each keystroke.
        /// </summary>
        internal KNumTextBox writeSuryo1 = new KNumTextBox();
        internal KLabel uchiwakeSuryoKbn1 = new KLabel();
        /// <summary>
        /// Its SelectionChanged handler is separate from group 2's. Changing the quantity kind here
        /// does not reach uchiwakeSuryoKbnList2.
        /// </summary>
        internal KComboBox uchiwakeSuryoKbnList1 = new KComboBox();
        internal KStackPanel kakeritsuSelect1 = new KStackPanel();
        /// <summary>
        /// The choice here raises mototei1_SelectionChanged and works together with the rate
        /// entered in suryoKakeritsu1.
        /// </summary>
        internal KComboBox mototei1 = new KComboBox();
        internal KLabel suryoKakeru1 = new KLabel();
        internal KNumTextBox suryoKakeritsu1 = new KNumTextBox();
        internal KLabel suryoPercent1 = new KLabel();
        internal KStackPanel keisanshikiSu1 = new KStackPanel();
        /// <summary>
        /// This is group 1's quantity formula box. Unlike most group 1 controls, its name carries
        /// no "1" suffix, while the group 2 box is writeSuryoKeisan2.
        /// </summary>
        internal KTextBox writeSuryoKeisan = new KTextBox();
        /// <summary>
        /// Its Click handler is keisanSuHanei_Click. The matching group 2 button, keisanSuHanei2,
        /// has its own handler.
        /// </summary>
        internal KButton keisanSuHanei = new KButton();
        internal KGroupBox tankaKingakuGroup1 = new KGroupBox();
        internal KLabel tanka1 = new KLabel();
        internal KNumTextBox writeTanka1 = new KNumTextBox();
        internal KLabel kingaku1 = new KLabel();
        internal KNumTextBox writeKingaku1 = new KNumTextBox();
        internal KLabel kingakuUchiwake1 = new KLabel();
        /// <summary>
        /// Its SelectionChanged handler is registered together with mototeikingaku1's, and both
        /// drive the amount rate row.
        /// </summary>
        internal KComboBox kingakuUchiwakeList1 = new KComboBox();
        internal KStackPanel tankaKakeritsuSelect1 = new KStackPanel();
        internal KComboBox mototeikingaku1 = new KComboBox();
        internal KLabel kingakuKakeru1 = new KLabel();
        internal KNumTextBox kingakuKakeritsu1 = new KNumTextBox();
        internal KLabel kingakuPercent1 = new KLabel();
        internal KStackPanel keisanshikiKg1 = new KStackPanel();
        /// <summary>
        /// This is group 1's amount formula box. As with writeSuryoKeisan, there is no "1" suffix,
        /// and its group 2 pair is writeKingakuKeisan2.
        /// </summary>
        internal KTextBox writeKingakuKeisan = new KTextBox();
        /// <summary>
        /// Its Click handler is keisanKgHanei_Click, which is distinct from keisanKgHanei2_Click.
        /// </summary>
        internal KButton keisanKgHanei = new KButton();

        // 内訳グループ２
        internal KGroupBox selectMeisaiGroup2 = new KGroupBox();
        internal KComboBox uchiwakeGroup2 = new KComboBox();
        internal KLabel uchiwakeKigo2 = new KLabel();
        internal KTextBox writeUchiwakeKigo2 = new KTextBox();
        internal KLabel haijoUmu2 = new KLabel();
        internal KRadioButton haijyo2 = new KRadioButton();
        internal KRadioButton notHaijyo2 = new KRadioButton();
        internal KLabel uchiwakeNM2 = new KLabel();
        internal KEsTextBox writeUchiwakeNM2 = new KEsTextBox();
        internal KLabel uchiwakeTekiyo2 = new KLabel();
        /// <summary>
        /// Shares the TextChanged handler with writeUchiwakeTekiyo1.
        /// </summary>
        internal KEsTextBox writeUchiwakeTekiyo2 = new KEsTextBox();
        internal KLabel uchiwakeBiko2 = new KLabel();
        internal KEsTextBox writeUchiwakeBiko2 = new KEsTextBox();
        internal KGroupBox taniSuryo2 = new KGroupBox();
        internal KLabel tani2 = new KLabel();
        internal KComboBox taniList2 = new KComboBox();
        internal KTextBox taniCD2 = new KTextBox();
        internal KLabel suryo2 = new KLabel();
        /// <summary>
        /// Shares the LostFocus handler with writeSuryo1, so the two quantity boxes must stay
        /// compatible with one handler.
        /// </summary>
        internal KNumTextBox writeSuryo2 = new KNumTextBox();
        internal KLabel uchiwakeSuryoKbn2 = new KLabel();
        internal KComboBox uchiwakeSuryoKbnList2 = new KComboBox();
        internal KStackPanel kakeritsuSelect2 = new KStackPanel();
        internal KComboBox mototei2 = new KComboBox();
        internal KLabel suryoKakeru2 = new KLabel();
        internal KNumTextBox suryoKakeritsu2 = new KNumTextBox();
        internal KLabel suryoPercent2 = new KLabel();
        internal KStackPanel keisanshikiSu2 = new KStackPanel();
        internal KTextBox writeSuryoKeisan2 = new KTextBox();
        internal KButton keisanSuHanei2 = new KButton();
        internal KGroupBox tankaKingaku2 = new KGroupBox();
        internal KLabel tanka2 = new KLabel();
        /// <summary>
        /// Group 2 shows the unit price in a box named read, while group 1 has writeTanka1. No
        /// events are attached to this box.
        /// </summary>
        internal KNumTextBox readTanka2 = new KNumTextBox();
        internal KLabel kingaku2 = new KLabel();
        internal KNumTextBox writeKingaku2 = new KNumTextBox();
        internal KLabel kingakuUchiwake2 = new KLabel();
        internal KComboBox kingakuUchiwakeList2 = new KComboBox();
        internal KStackPanel tankaKakeritsuSelect2 = new KStackPanel();
        internal KComboBox mototeikingaku2 = new KComboBox();
        internal KLabel kingakuKakeru2 = new KLabel();
        internal KNumTextBox kingakuKakeritsu2 = new KNumTextBox();
        internal KLabel kingakuPercent2 = new KLabel();
        internal KStackPanel keisanshikiKg2 = new KStackPanel();
        internal KTextBox writeKingakuKeisan2 = new KTextBox();
        internal KButton keisanKgHanei2 = new KButton();

        // 数量桁数・補給率
        internal KGroupBox suryoKetasu = new KGroupBox();
        /// <summary>
        /// seisu, shosu1, shosu2 and sekisanKijyun form one choice, and none of them has an event
        /// handler here.
        /// </summary>
        internal KRadioButton seisu = new KRadioButton();
        internal KRadioButton shosu1 = new KRadioButton();
        internal KRadioButton shosu2 = new KRadioButton();
        internal KRadioButton sekisanKijyun = new KRadioButton();
        internal KGroupBox hokyuritsu = new KGroupBox();
        /// <summary>
        /// hokyuritsuAri and hokyuritsuNashi form one choice, with no handlers registered.
        /// </summary>
        internal KRadioButton hokyuritsuAri = new KRadioButton();
        internal KRadioButton hokyuritsuNashi = new KRadioButton();

        // 一式物タブ
        internal TabItem ishikimono = new TabItem();
        internal KLabel shumoku2 = new KLabel();
        internal KTextBox readShumokuNM = new KTextBox();
        internal KLabel kamoku2 = new KLabel();
        internal KTextBox readKamokuNM = new KTextBox();
        internal KLabel saimoku2 = new KLabel();
        internal KTextBox readSaimokuNM = new KTextBox();
        internal KCheckBox gaichuShori = new KCheckBox();
        internal KCheckBox sleeb = new KCheckBox();
        internal KLabel romuTanka = new KLabel();
        internal KNumTextBox writeRomuTanka = new KNumTextBox();
        internal KLabel romuPercent = new KLabel();
        internal KGroupBox ishikimonoGroup = new KGroupBox();
        internal KComboBox ishikimonoSpreadKbn = new KComboBox();
        /// <summary>
        /// These are plain WPF ListBox, StackPanel and Label controls, not the K-prefixed types, so
        /// they lack whatever those wrappers add.
        /// </summary>
        internal ListBox listLabel = new ListBox();
        internal StackPanel stack = new StackPanel();
        internal Label ikatsuNM = new Label();
        internal Label ikatsuKbn = new Label();
        internal Label ishikiKakeritu = new Label();
        internal ListBox ishikimonoList = new ListBox();
        /// <summary>
        /// The SpreadGrid columns kamoku, kosuShubetsu and romuTn belong to this grid.
        /// </summary>
        internal KSpreadGrid romuSpread = new KSpreadGrid();
        /// <summary>
        /// This is a SpreadGrid column, separate from the readKamoku and KamokuList1 controls with
        /// similar names.
        /// </summary>
        internal GrapeCity.Windows.SpreadGrid.Column kamoku = new GrapeCity.Windows.SpreadGrid.Column();
        internal GrapeCity.Windows.SpreadGrid.Column kosuShubetsu = new GrapeCity.Windows.SpreadGrid.Column();
        internal GrapeCity.Windows.SpreadGrid.Column romuTn = new GrapeCity.Windows.SpreadGrid.Column();
        internal KLabel autoKeisanDate = new KLabel();
        internal KTextBox inputAutoKeisanDate = new KTextBox();

        // コメント他タブ
        internal TabItem commentEtc = new TabItem();
        internal KGroupBox uchiwakeComment = new KGroupBox();
        internal KLabel uchiwakeShiwake = new KLabel();
        internal KTextBox writeUchiwakeShiwake1 = new KTextBox();
        internal KTextBox writeUchiwakeShiwake2 = new KTextBox();
        internal KLabel comment1Color = new KLabel();
        /// <summary>
        /// Click runs comment1_Click, and comment1Clear has its own handler. comment1Color sits
        /// beside them.
        /// </summary>
        internal KButton comment1 = new KButton();
        internal KButton comment1Clear = new KButton();
        internal KEsTextBox writeComent1 = new KEsTextBox();
        internal KLabel comment2Color = new KLabel();
        /// <summary>
        /// The second comment mirrors the first: comment2_Click and comment2Clear_Click.
        /// </summary>
        internal KButton comment2 = new KButton();
        internal KButton comment2Clear = new KButton();
        internal KEsTextBox writeComent2 = new KEsTextBox();
        internal KGroupBox suchi = new KGroupBox();
        internal KLabel suchi1 = new KLabel();
        /// <summary>
        /// Each numeric note pairs a KNumTextBox code with a free text comment. The five pairs are
        /// numbered 1 to 5.
        /// </summary>
        internal KNumTextBox writeSuchiCD1 = new KNumTextBox();
        internal KTextBox writeSuchiComent1 = new KTextBox();
        internal KLabel suchi2 = new KLabel();
        internal KNumTextBox writeSuchiCD2 = new KNumTextBox();
        internal KTextBox writeSuchiComent2 = new KTextBox();
        internal KLabel suchi3 = new KLabel();
        internal KNumTextBox writeSuchiCD3 = new KNumTextBox();
        internal KTextBox writeSuchiComent3 = new KTextBox();
        internal KLabel suchi4 = new KLabel();
        internal KNumTextBox writeSuchiCD4 = new KNumTextBox();
        internal KTextBox writeSuchiComent4 = new KTextBox();
        internal KLabel suchi5 = new KLabel();
        internal KNumTextBox writeSuchiCD5 = new KNumTextBox();
        internal KTextBox writeSuchiComent5 = new KTextBox();
        internal KGroupBox kijunSuryoTanka = new KGroupBox();
        /// <summary>
        /// Of the base quantity controls, only kijunSuryoKeisanList has a handler registered.
        /// </summary>
        internal KCheckBox kijunSuryoCheck = new KCheckBox();
        internal KLabel kijunSuryo = new KLabel();
        internal KNumTextBox writeKijyunSuryo = new KNumTextBox();
        internal KLabel kijunTani = new KLabel();
        internal KComboBox kijunTaniList = new KComboBox();
        internal KLabel kijunSuryoKeisan = new KLabel();
        /// <summary>
        /// Its SelectionChanged handler is kijunSuryoKeisanList_SelectionChanged.
        /// </summary>
        internal KComboBox kijunSuryoKeisanList = new KComboBox();

        // コード参照
        internal KGroupBox readCD = new KGroupBox();
        /// <summary>
        /// The controls in this group are read boxes, and no events are attached to any of them.
        /// </summary>
        internal KLabel readUchiwakeCD = new KLabel();
        internal KTextBox readUchiwakeNMCD = new KTextBox();
        internal KTextBox readUchiwakeNM = new KTextBox();
        internal KLabel mototeiTaniCD = new KLabel();
        internal KTextBox readMototeiTaniCD = new KTextBox();
        internal KTextBox readMototeiTaniNM = new KTextBox();
        internal KLabel readShumoku = new KLabel();
        internal KTextBox readShumokuCD = new KTextBox();
        internal KTextBox readShumokuNM2 = new KTextBox();
        internal KLabel teiTaniCD = new KLabel();
        internal KTextBox readTeiTaniCD = new KTextBox();
        internal KTextBox readTeiTaniNM = new KTextBox();
        internal KLabel readKamoku = new KLabel();
        internal KTextBox readKamokuCD = new KTextBox();
        internal KTextBox readKamokuNM2 = new KTextBox();
        internal KLabel setsubiKbn = new KLabel();
        internal KTextBox readSetsubiKbnCD = new KTextBox();
        internal KTextBox readSetsubiKbnNM = new KTextBox();
        internal KLabel readSaimoku = new KLabel();
        internal KTextBox readSaimokuCD = new KTextBox();
        internal KTextBox readSaimokuNM2 = new KTextBox();
        internal KLabel updateDT = new KLabel();
        internal KTextBox readUpdateDT = new KTextBox();

        // ボタン
        internal KButton maeUchiwake = new KButton();
        internal KButton tsugiUchiwake = new KButton();
        /// <summary>
        /// Update, confirm and close each have a separate Click handler.
        /// </summary>
        internal KButton updateUchiwake = new KButton();
        internal KButton uchiwakeOK = new KButton();
        internal KButton close = new KButton();

        #endregion 画面項目

        #region 初期化

        /// <summary>
        /// 画面項目のイベントを登録する
        /// </summary>
        private void InitializeComponent()
        {
            uchiwakeZokuseiList.SelectionChanged += uchiwakeZokuseiList_SelectionChanged;

            uchiwakeGroup1.SelectionChanged += uchiwakeGroup1_SelectionChanged;
            writeUchiwakeTekiyo1.TextChanged += writeUchiwakeTekiyo1_TextChanged;
            writeSuryo1.LostFocus += writeSuryo1_LostFocus;
            uchiwakeSuryoKbnList1.SelectionChanged += uchiwakeSuryoKbnList1_SelectionChanged;
            mototei1.SelectionChanged += mototei1_SelectionChanged;
            keisanSuHanei.Click += keisanSuHanei_Click;
            kingakuUchiwakeList1.SelectionChanged += kingakuUchiwakeList1_SelectionChanged;
            mototeikingaku1.SelectionChanged += mototeikingaku1_SelectionChanged;
            keisanKgHanei.Click += keisanKgHanei_Click;

            uchiwakeGroup2.SelectionChanged += uchiwakeGroup2_SelectionChanged;
            writeUchiwakeTekiyo2.TextChanged += writeUchiwakeTekiyo1_TextChanged;
            writeSuryo2.LostFocus += writeSuryo1_LostFocus;
            uchiwakeSuryoKbnList2.SelectionChanged += uchiwakeSuryoKbnList2_SelectionChanged;
            mototei2.SelectionChanged += mototei2_SelectionChanged;
            keisanSuHanei2.Click += keisanSuHanei2_Click;
            kingakuUchiwakeList2.SelectionChanged += kingakuUchiwakeList2_SelectionChanged;
            mototeikingaku2.SelectionChanged += mototeikingaku2_SelectionChanged;
            keisanKgHanei2.Click += keisanKgHanei2_Click;

            comment1.Click += comment1_Click;
            comment1Clear.Click += comment1Clear_Click;
            comment2.Click += comment2_Click;
            comment2Clear.Click += comment2Clear_Click;
            kijunSuryoKeisanList.SelectionChanged += kijunSuryoKeisanList_SelectionChanged;

            maeUchiwake.Click += maeUchiwake_Click;
            tsugiUchiwake.Click += tsugiUchiwake_Click;
            updateUchiwake.Click += updateUchiwake_Click;
            uchiwakeOK.Click += uchiwakeOK_Click;
            close.Click += close_Click;
        }

        #endregion 初期化

        #region メソッド

        /// <summary>
        /// 対象の内訳NOの内訳詳細かどうかを判定する
        /// </summary>
        private bool isTargetUchiwakeDetail(UdtIOUchiwakeDetail uchiwakeDetail)
        {
            // Predicate that keeps only the detail rows belonging to the line currently shown.
            // targetUchiwakeListData must be set before this runs, or the member access throws.
            return uchiwakeDetail.UCHIWAKE_NO == targetUchiwakeListData.UCHIWAKE_NO;
        }

        /// <summary>
        /// 内訳詳細の元抵区分を取得する
        /// </summary>
        private static int? getMototeiKbn(UdtIOUchiwakeDetail uchiwakeDetail)
        {
            // Static and instance-free, so it can be passed as a delegate. The result is int?, so
            // callers have to handle a detail row with no MOTO_TEI_KBN set.
            return uchiwakeDetail.MOTO_TEI_KBN;
        }

        /// <summary>
        /// 対象の内訳NOの内訳摘要かどうかを判定する
        /// </summary>
        private bool isTargetUchiwakeTekiyo(UdtIOUchiwakeTekiyo uchiwakeTekiyo)
        {
            // Same rule as isTargetUchiwakeDetail, applied to summary rows. When the shown line
            // changes, rows are matched against the new UCHIWAKE_NO.
            return uchiwakeTekiyo.UCHIWAKE_NO == targetUchiwakeListData.UCHIWAKE_NO;
        }

        /// <summary>
        /// 内訳摘要の表示順を取得する
        /// </summary>
        private static int? getDispNo(UdtIOUchiwakeTekiyo uchiwakeTekiyo)
        {
            // Returns the nullable DISP_NO unchanged. Rows with no display order come back as null
            // rather than as zero.
            return uchiwakeTekiyo.DISP_NO;
        }

        #endregion メソッド

    }
}
