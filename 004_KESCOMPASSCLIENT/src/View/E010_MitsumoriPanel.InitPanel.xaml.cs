/*
 * Sets up the estimate panel once: every bound column of the detail list is named after the field
 * it shows, and then, outside the designer, the panel builds the helper objects that do its work
 * (data control, calculator, sub-controls, simulation and unit-price models). Each helper gets a
 * back reference to this panel, and most also get the value Win holds at this point, so Win must
 * already be set when initPanel runs. The change events of the data control and of the calculator
 * come back to handlers on this panel. After that it resets the state flags and working
 * collections, empties the main spreads, applies one embedded font and binds the header text boxes
 * to two header objects. Last, it applies the option-code-dependent panes, bindings and menu
 * items, and the fixed column colours and captions.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Documents;
using System.Windows.Input;
using System.Windows.Media;


using System.Text.RegularExpressions;


using GrapeCity.Windows.SpreadGrid;
using GrapeCity.Windows.SpreadGrid.Data;
using GrapeCity.Windows.SpreadGrid.Editors;

using K_ESCOMPASS_COMMON_LIB.DataObject;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using K_ESCOMPASS_COMMON_LIB.Constant;

using K_ESCOMPASS_CLIENT_LIB.Constant;

using K_ESCOMPASS_CLIENT.Model;
using K_ESCOMPASS_CLIENT.Utility;

using Drawing = System.Drawing;
using System.ComponentModel.Design;

namespace K_ESCOMPASS_CLIENT.View
{
    /// <summary>
    /// E010_MitsumoriPanel.xaml の相互作用ロジック

    /// </summary>
    public partial class E010_MitsumoriPanel : UserControl, INotifyPropertyChanged
    {

        #region 内部定数

        /// <summary>レイアウト更新種別</summary>
        public enum LAYOUT_UPDATE_ACTION
        {
            /// <summary>なし</summary>
            NONE,
            /// <summary>保存時</summary>
            SAVE,
            /// <summary>印刷時</summary>
            PRINT,
            /// <summary>行を表示範囲に入れる</summary>
            ROW_IN_VIEW,
            /// <summary>下方向への新規行追加</summary>
            NEW_ROW_ADD_BY_DOWN,
        }

        #endregion

        #region 内部メソッド

        /// <summary>
        /// パネルを初期化する
        /// </summary>
        private void initPanel()
        {
            // The detail list's columns are looked up by the row field they show (the edit-box switch, the
            // filter, the colouring), so each bound column is named after its DataField; the x:Name fields
            // still point at the same columns.
            foreach (Column column in spreadMeisho.Columns)
            {
                // Only columns whose DataField is a BindingDataField are renamed; columns with
                // another kind of data field, or none, keep the name they already had.
                var dataField = column.DataField as BindingDataField;
                // The whole binding path string becomes the name, so a column bound with Path
                // "A.B" is named "A.B", dots included.
                if (dataField != null) { column.Name = dataField.Binding.Path.Path; }
            }

            // The renaming above runs before this check, so the designer sees the same column
            // names as the running program; everything below reads the running App, settings and
            // resources.
            if (DesignerProperties.GetIsInDesignMode(this))
            {
                // In the designer the normal header is left shown and usable so it can be laid
                // out, and nothing else is set up.
                normalHeader.Visibility = Visibility.Visible;
                normalHeader.IsEnabled = true;

                return;
            }

            // At run time the same header starts hidden and disabled, and later in this method it
            // is also collapsed (IsExpanded false).
            normalHeader.Visibility = Visibility.Collapsed;
            normalHeader.IsEnabled = false;

            // initPanel only clears this flag and never sets it back to true.
            IsInited = false;

            // bool.Parse accepts only "True" or "False" (case is ignored, surrounding spaces
            // allowed) and throws FormatException on anything else; the same setting drives both
            // spread and shitaSpread.
            spread.IsDeferredScrollingEnabled = bool.Parse(Resource.Values.MITSUMORI_SPREAD_VIRTUAL);
            shitaSpread.IsDeferredScrollingEnabled = bool.Parse(Resource.Values.MITSUMORI_SPREAD_VIRTUAL);

            // 条件付書式を強制初期化
            spread.AlternatingRows.Clear();

            // SpreadGridの赤字対応のためのSolidColorBrushインスタンス作成
            minusColor = new SolidColorBrush(Colors.Red);

            // ViewModelの作成
            DataControl = new E010_MitsumoriDataControl();
            // パネル情報を格納
            DataControl.Panel = this;
            // The data control and the calculator both raise ChangeKaragyo, and both are routed to
            // the same Mitsumori_ChangeKaragyo handler.
            DataControl.ChangeKaragyo += new E010_MitsumoriDataControl.ChangeKaragyoHandler(this.Mitsumori_ChangeKaragyo);

            // 内訳バージョンNO設定
            DataControl.UchiwakePatternNo = UchiwakePatternNo;
            // The pattern numbers are read from the panel's properties at this moment, so they
            // must be set before initPanel is called.
            DataControl.MeisaiPatternNo = MeisaiPatternNo;

            // Sorting and filtering permissions are taken from how spread is configured at this
            // point, before any code here changes it.
            DataControl.SortFlg = spread.CanUserSortColumns;
            DataControl.FilterFlg = spread.CanUserFilterColumns;

            MitsumoriCalc = new E010_MitsumoriCalculate(false);

            // パネル情報を格納
            MitsumoriCalc.Panel = this;
            MitsumoriCalc.ChangeKaragyo += new E010_MitsumoriCalculate.ChangeKaragyoHandler(Mitsumori_ChangeKaragyo);
            MitsumoriCalc.ChangeValue += new E010_MitsumoriCalculate.ChangeValueHandler(MitsumoriCalc_ChangeValue);

            // The calculator keeps its own reference to the window, read from Win now.
            MitsumoriCalc.callWindow = this.Win;

            // The lower-estimate, per-subject and per-contractor controls are each wired the same
            // way: the window first, then this panel.
            ShitaMitControl = new E010_ShitaMitsumoriControl();
            ShitaMitControl.Win = Win;
            ShitaMitControl.Panel = this;

            KamokuControl = new E010_KamokubetsuControl();
            KamokuControl.Win = Win;
            KamokuControl.Panel = this;

            //業者コントロール
            GyoushabetsuControl = new E010_GyoushabetsuControl();
            GyoushabetsuControl.Win = Win;
            GyoushabetsuControl.Panel = this;


            // Only the Column member of a freshly built column definition object is kept.
            ColumnInf = new E010_MitsumoriColumn().Column;

            // The simulation control and the automatic unit-price model are wired in their object
            // initializers with the same window and panel references.
            SimulationControl = new E070_SimulationControl() { Win = this.Win, Panel = this,};
            UpdateTankaJidoModel = new E080_UpdateTankaJido() { Win = this.Win, Panel = this };

            // シミュレーション選択種別をデフォルト
            SimulationFunc = E010_MitsumoriCommon.SIMILATION_FUNC.NONE;

            // Undo and redo start from an empty history, with the undo/redo flag cleared.
            mitUndoRedo = new E010_MitsumoriUndoRedo();

            UndoRedoFlg = false;

            // An empty map from cell position to text, filled later.
            SpreadMeishoRedoForPasted = new Dictionary<CellPosition, string>();

            // The panel starts on the UCHIWAKE data kind and in edit mode.
            DataKbn = E010_MitsumoriCommon.DATA_KBN.UCHIWAKE;
            // 編集フラグを初期化
            EditMode = true;

            notUsing = false;

            CanInputTankaDegit = false;

            ShowKaisoMenuFlg = false;
            ShowBuzaiSelectFlg = false;
            
            // メソッド実行時用の値保存用
            UpperMototeiKbn = null;
            // The lower value 0 matches the MOTO_TEI_KBN given to headerBindObject1 below, while
            // the upper value is left null until set.
            UnderMototeiKbn = 0;  // 明細は常に本体で固定

            RowSelectingFlg = false;

            IsTreeChanging = false;

            // Both transmit flags start true; the three master-display flags start false.
            isTransmitWinUchiwake = true;
            isTransmitWinMeisai = true;

            ShowingMstZairyo = false;
            ShowingMstTekiyo = false;
            ShowingMstTanka = false;


            // 基本にスプレッドの行列数をゼロする
            spread.ColumnCount = 0;
            // Only spread and kamokubetsuSpread are emptied here; the other spreads keep the rows
            // and columns they were declared with.
            spread.RowCount = 0;
            kamokubetsuSpread.ColumnCount = 0;
            kamokubetsuSpread.RowCount = 0;

            // 出力ツリー部分のタイトル変更
            treeContent.Header = Resource.Display.TXT_UCHIWAKE_TREE;

            // テキストボックスを空白に
            valKamokuKaisoKei_1.Text = null;
            // Null clears the four per-subject total boxes, the _1 and _2 pairs alike.
            valKamokuSogokei_1.Text = null;
            valKamokuKaisoKei_2.Text = null;
            valKamokuSogokei_2.Text = null;

            // フォントの指定
            // 外字対応

            FontFamily fOnt = GaijiFont.EmbedFontFamily(Resource.Values.MITSUMORI_SPREAD_FONT_FAMILY);
            // One FontFamily instance, built once from the embedded font setting, is shared by all
            // five spreads.
            spread.FontFamily = fOnt; 
            shitaSpread.FontFamily = fOnt;
            simulationSpread.FontFamily = fOnt;
            kamokubetsuSpread.FontFamily = fOnt; 
            spreadMeisho.FontFamily = fOnt; 

            // 内訳踏図の表示フラグ
            normalHeader.IsExpanded = false;

            // The pattern is not anchored, so it matches "KEISAN_" plus two digits anywhere in a
            // string: "KEISAN_01" matches, and so does "XKEISAN_123", through its "KEISAN_12"
            // part.
            regKeisan = new Regex("KEISAN_\\d\\d");

            // 移動不可セルを作成
            lockedTankeCell = new List<Cell>();

            // 数式設定禁止オブジェクト
            LockedTankaObject = new List<object>();

            // 実行画面からの数式入力禁止対応
            ToDirectTankaObject = new List<object>();

            // レイアウトの更新をしたかのフラグ
            LayaoutUpdateAction = LAYOUT_UPDATE_ACTION.NONE;

            // 桃データ計算用物件データを初期化
            oyaMeisaiBaisu = new Dictionary<long?, Dictionary<int?, UdtUchiwakeMeisaiBaisu>>();

            // No control is targeted when the panel starts.
            targetControl = null;

            // 親明細工事番号を固定するフラグ
            lockOyaMeisaiNo = false;

            // 貼付時ロックオン解除フラグ
            IsKamokuHaitaOn = false;

            // 表示列制御を許可するフラグを初期化する
            CanChangeHyojiretsu = true;

            // Two header objects are built on this panel, one with MOTO_TEI_KBN 0 and one with 1;
            // each _1 group is bound to the first and each _2 group to the second.
            headerBindObject1 = new E010_MitsumoriHeader(this);
            headerBindObject2 = new E010_MitsumoriHeader(this);
            headerBindObject1.MOTO_TEI_KBN = 0;
            headerBindObject2.MOTO_TEI_KBN = 1;

            this.grpPattern_1.DataContext = this.headerBindObject1;
            this.grpPattern_2.DataContext = this.headerBindObject2;
            this.grpGyousha_1.DataContext = this.headerBindObject1;
            this.grpGyousha_2.DataContext = this.headerBindObject2;

            // The binding has no Source, so each text box resolves NEBIKI_KG against its own
            // DataContext; one Binding object can be set on both boxes because each SetBinding
            // makes its own expression.
            Binding nebikiBinding = null;
            nebikiBinding = new Binding("NEBIKI_KG");
            // With this format 1234567.5 shows as "1,234,567.5", 0 shows as "0", up to four
            // decimals are kept, and a null value shows as an empty box through TargetNullValue.
            nebikiBinding.StringFormat = "###,###,###,##0.####";
            nebikiBinding.TargetNullValue = string.Empty;
            this.valNebiki_1.SetBinding(TextBox.TextProperty, nebikiBinding);
            this.valNebiki_2.SetBinding(TextBox.TextProperty, nebikiBinding);

            // The MOKUHYO_KG binding follows the same pattern and format as the NEBIKI_KG binding.
            Binding mokuhyoBinding = null;
            mokuhyoBinding = new Binding("MOKUHYO_KG");
            mokuhyoBinding.StringFormat = "###,###,###,##0.####";
            mokuhyoBinding.TargetNullValue = string.Empty;
            this.valMokuhyo_1.SetBinding(TextBox.TextProperty, mokuhyoBinding);
            this.valMokuhyo_2.SetBinding(TextBox.TextProperty, mokuhyoBinding);

            // The integer colour setting is converted by Int2Color into the brush used for rows
            // without a number.
            bangoNashiForeground = new SolidColorBrush(SYMETEC_COMMON_LIB.Utility.CommonUtility.Int2Color(Properties.Settings.Default.BANGONASHI_COLOR));

            #region スプレッド設定

            // tct stays null unless the tellador option is active.
            TextCellType tct = null;

            // 単価欄表示有サーバ設定区分
            if (((App)Application.Current).OptionCode == ClientConstant.OPT_CODE.tellador)
            {
                // 数量・単位・単価表示

                this.tankaPane.Visibility = Visibility.Visible;
                // Under the tellador option the unit-price pane is shown, its header caption is
                // set and its spread starts with no rows and no row or column headers.
                this.hyojiTanka.Header = Resource.Display.TXT_HYOJI_TANKA_KAKUNIN;

                tankaSpread.RowCount = 0;
                tankaSpread.RowHeader.IsVisible = false;
                tankaSpread.ColumnHeader.IsVisible = false;

                // Text in the second column (index 1) of tankaSpread is limited to 128 characters,
                // counted in characters, and input starts with the IME on in full-width native
                // mode; tankaSpread must define at least two columns.
                tct = new TextCellType();
                tct.MaxLength = 128;
                tct.MaxLengthUnit = LengthUnit.Char;
                tct.IsInputMethodEnabled = true;
                tct.ImeConversionMode = System.Windows.Input.ImeConversionModeValues.FullShape |
                System.Windows.Input.ImeConversionModeValues.Native;
                tct.ImeState = System.Windows.Input.InputMethodState.On;
                tankaSpread.Columns[1].CellType = tct;

            }
            else
            {
                // For every other option code the unit-price pane is not shown at all.
                this.tankaPane.Visibility = Visibility.Collapsed;
            }

            // The default width info is always built from the default settings, so it can be used
            // later regardless of saved values.
            shitaMeisaiDefSpreadWidthInfo = MakeShitaSpreadWidthInfo(Properties.Settings.Default.DEF_SHITA_SPREAD_COLUMN, Properties.Settings.Default.DEF_SHITA_SPREAD_WIDTH);

            // どんコン明細幅情報を保持
            if (Properties.Settings.Default.SHITA_SPREAD_COLUMN != null && Properties.Settings.Default.SHITA_SPREAD_WIDTH != null)
            {
                // Saved column and width settings are used only when both are non-null; if either
                // one is missing, both are ignored.
                shitaMeisaiSpreadWidthInfo = MakeShitaSpreadWidthInfo(Properties.Settings.Default.SHITA_SPREAD_COLUMN, Properties.Settings.Default.SHITA_SPREAD_WIDTH);
            }
            else
            {
                // Without saved settings the current width info is built by a second call on the
                // same default settings.
                shitaMeisaiSpreadWidthInfo = MakeShitaSpreadWidthInfo(Properties.Settings.Default.DEF_SHITA_SPREAD_COLUMN, Properties.Settings.Default.DEF_SHITA_SPREAD_WIDTH);
            }


            // 通常見積　経費オプション12対応
            if (((App)Application.Current).OptionCode == ClientConstant.OPT_CODE.belsavex)
            {
                // Under the belsavex option, four more cost text boxes get the same number format
                // and null handling as the discount and target boxes.
                Binding shokeihiOpc12Binding = null;
                shokeihiOpc12Binding = new Binding("SHOKEIHI_OPC12");
                shokeihiOpc12Binding.StringFormat = "###,###,###,##0.####";
                shokeihiOpc12Binding.TargetNullValue = string.Empty;
                this.valShokeihi_OPC12.SetBinding(TextBox.TextProperty, shokeihiOpc12Binding);

                Binding genbaKanriOpc12Binding = null;
                genbaKanriOpc12Binding = new Binding("GENBAKANRIHI_OPC12");
                genbaKanriOpc12Binding.StringFormat = "###,###,###,##0.####";
                genbaKanriOpc12Binding.TargetNullValue = string.Empty;
                this.valGenbaKanrihi_OPC12.SetBinding(TextBox.TextProperty, genbaKanriOpc12Binding);

                Binding sonotaOpc12Binding = null;
                sonotaOpc12Binding = new Binding("SONOTA_OPC12");
                sonotaOpc12Binding.StringFormat = "###,###,###,##0.####";
                sonotaOpc12Binding.TargetNullValue = string.Empty;
                this.valSonota_OPC12.SetBinding(TextBox.TextProperty, sonotaOpc12Binding);

                Binding nebikiOpc12Binding = null;
                nebikiOpc12Binding = new Binding("NEBIKI_OPC12");
                nebikiOpc12Binding.StringFormat = "###,###,###,##0.####";
                nebikiOpc12Binding.TargetNullValue = string.Empty;
                this.valNebiki_OPC12.SetBinding(TextBox.TextProperty, nebikiOpc12Binding);

            }

            #endregion

            // スプレッドグレイ化、無色化
            SolidColorBrush meiColor = (SolidColorBrush)new BrushConverter().ConvertFromString("#FFFEFBC0");
            // These brushes are created once here and shared by every header cell and column that
            // uses them below.
            SolidColorBrush meiColorTrans = (SolidColorBrush)new BrushConverter().ConvertFromString("#00000000");
            SolidColorBrush UnenableBrush = new SolidColorBrush(SYMETEC_COMMON_LIB.Utility.CommonUtility.Int2Color(Properties.Settings.Default.UNENABLE_COLOR));
            SolidColorBrush KamokuColorAuto = (SolidColorBrush)new BrushConverter().ConvertFromString("#BFFFDB");

            // 背景
            spreadMeisho.ColumnHeader[0, retsuKingakuTaishougaiMeisho.Index].Background = meiColor;
            spreadMeisho.ColumnHeader[0, retsuMeisaiSu0.Index].Background = meiColor;
            spreadMeisho.ColumnHeader[0, retsuMeisaiSu0Disp.Index].Background = meiColor;
            spreadMeisho.ColumnHeader[0, retsuTaniNm0.Index].Background = meiColor;
            spreadMeisho.ColumnHeader[0, retsuMeisaiTN0.Index].Background = meiColor;
            spreadMeisho.ColumnHeader[0, retsuMeisaiKG0.Index].Background = meiColor;
            spreadMeisho.ColumnHeader[0, retsuMeisaiBiko.Index].Background = meiColor;
            spreadMeisho.ColumnHeader[0, retsuMeisaiNm90.Index].Background = meiColorTrans;
            spreadMeisho.ColumnHeader[0, retsuTeikyoNm90.Index].Background = meiColorTrans;
            spreadMeisho.ColumnHeader[0, retsuMeisaiSu90.Index].Background = meiColorTrans;
            spreadMeisho.ColumnHeader[0, retsuTaniNm90.Index].Background = meiColorTrans;
            spreadMeisho.ColumnHeader[0, retsuMeisaiTN90.Index].Background = meiColorTrans;
            spreadMeisho.ColumnHeader[0, retsuTNKG90.Index].Background = meiColorTrans;
            spreadMeisho.ColumnHeader[0, retsuToriKaisoCdTxt.Index].Background = meiColorTrans;
            spreadMeisho.ColumnHeader[0, retsuToriBiko1.Index].Background = meiColorTrans;
            spreadMeisho.ColumnHeader[0, retsuToriBiko2.Index].Background = meiColorTrans;
            spreadMeisho.ColumnHeader[0, retsuToriBiko3.Index].Background = meiColorTrans;
            spreadMeisho.ColumnHeader[0, retsuTorikomiTeiKakeritsuCd.Index].Background = meiColorTrans;
            spreadMeisho.ColumnHeader[0, retsuTorikomiKohiShubetsuCd.Index].Background = meiColorTrans;
            spreadMeisho.ColumnHeader[0, retsuTorikomiBugakari.Index].Background = meiColorTrans;
            spreadMeisho.ColumnHeader[0, retsuToriTeika.Index].Background = meiColorTrans;
            spreadMeisho.ColumnHeader[0, retsuKinTaishoNm1.Index].Background = KamokuColorAuto;
            spreadMeisho.ColumnHeader[0, retsuMeisaiNm1.Index].Background = KamokuColorAuto;
            spreadMeisho.ColumnHeader[0, retsuTeikyoNm1.Index].Background = KamokuColorAuto;
            spreadMeisho.ColumnHeader[0, retsuMeisaiSu1Disp.Index].Background = KamokuColorAuto;
            spreadMeisho.ColumnHeader[0, retsuTaniNm1.Index].Background = KamokuColorAuto;
            spreadMeisho.ColumnHeader[0, retsuMeisaiTN1.Index].Background = KamokuColorAuto;
            spreadMeisho.ColumnHeader[0, retsuTNMeisaiKG1.Index].Background = KamokuColorAuto;
            spreadMeisho.ColumnHeader[0, retsuMeisaiBiko1.Index].Background = KamokuColorAuto;

            //無色化
            spreadMeisho.ColumnHeader[0, retsuTorMstMeisho.Index].Background = meiColorTrans;          //取込明細金抜き科目_名称
            // The two import master name and spec headers get the same colourless brush as the
            // other import headers.
            spreadMeisho.ColumnHeader[0, retsuTorMstKikaku.Index].Background = meiColorTrans;          //取込明細金抜き科目_規格

            // Setting Background on a column colours its cells, marking these columns as not for
            // input with the UNENABLE_COLOR brush.
            retsuTorMstMeisho.Background = UnenableBrush;
            retsuTorMstKikaku.Background = UnenableBrush;
            retsuKijunTeika.Background = UnenableBrush;

            //任意明細区分
            if (((App)Application.Current).OptionCode == ClientConstant.OPT_CODE.jalrozo)
            {
                // Only under the jalrozo option are the two unit-price columns coloured this way
                // as well.
                retsuMeisaiTN0.Background = UnenableBrush;
                retsuMeisaiTN1.Background = UnenableBrush;
            }

            //個別金額
            retsuMeisaiKG0.Background = UnenableBrush;
            // The individual amount, list price, 90-series, import and name-path columns all get
            // the same unenabled colour.
            retsuKijunKG.Background = UnenableBrush;

            retsuTeikaRT0.Background = UnenableBrush;
            retsuTeikaKingaku.Background = UnenableBrush;

            retsuMeisaiNm90.Background = UnenableBrush;
            retsuTeikyoNm90.Background = UnenableBrush;
            retsuMeisaiSu90.Background = UnenableBrush;
            retsuTaniNm90.Background = UnenableBrush;
            retsuMeisaiTN90.Background = UnenableBrush;
            retsuTNKG90.Background = UnenableBrush;

            //回数名称
            retsuToriKaisoCdTxt.Background = UnenableBrush;
            retsuKouSuu.Background = UnenableBrush;
            //取込備考1
            retsuToriBiko1.Background = UnenableBrush;

            //取込備考2
            retsuToriBiko2.Background = UnenableBrush;

            //取込備考3
            retsuToriBiko3.Background = UnenableBrush;

            //内訳名称パス
            retsuUchiwakeNmPath.Background = UnenableBrush;

            //取込規定掛Cd(最大見積)
            retsuTorikomiTeiKakeritsuCd.Background = UnenableBrush;

            //取込工費種別Cd(最大見積)
            retsuTorikomiKohiShubetsuCd.Background = UnenableBrush;

            //取込歩掛(最大見積)
            retsuTorikomiBugakari.Background = UnenableBrush;

            //取込定価(最大見積)
            retsuToriTeika.Background = UnenableBrush;

            //取込金額
            retsuTNMeisaiKG1.Background = UnenableBrush;

            // Alternating row styles are removed from the detail list too, as they were from
            // spread at the start, so only the colours set here apply.
            spreadMeisho.AlternatingRows.Clear();

            // CaptionChange gets two numeric arguments and the header's current text, and its
            // result replaces the caption.
            this.spreadMeisho.ColumnHeader[0, retsuTeiKakeritsuCd.Index].Text = CaptionChangeUtility.CaptionChange(8650, 1, this.spreadMeisho.ColumnHeader[0, retsuTeiKakeritsuCd.Index].Text);

            this.spreadMeisho.ColumnHeader[0, retsuMeisaiNm90.Index].Text = CaptionChangeUtility.CaptionChange(2, 90, this.spreadMeisho.ColumnHeader[0, retsuMeisaiNm90.Index].Text);
            this.spreadMeisho.ColumnHeader[0, retsuTeikyoNm90.Index].Text = CaptionChangeUtility.CaptionChange(2, 90, this.spreadMeisho.ColumnHeader[0, retsuTeikyoNm90.Index].Text);
            this.spreadMeisho.ColumnHeader[0, retsuMeisaiSu90.Index].Text = CaptionChangeUtility.CaptionChange(2, 90, this.spreadMeisho.ColumnHeader[0, retsuMeisaiSu90.Index].Text);
            this.spreadMeisho.ColumnHeader[0, retsuTaniNm90.Index].Text = CaptionChangeUtility.CaptionChange(2, 90, this.spreadMeisho.ColumnHeader[0, retsuTaniNm90.Index].Text);
            this.spreadMeisho.ColumnHeader[0, retsuMeisaiTN90.Index].Text = CaptionChangeUtility.CaptionChange(2, 90, this.spreadMeisho.ColumnHeader[0, retsuMeisaiTN90.Index].Text);
            this.spreadMeisho.ColumnHeader[0, retsuTNKG90.Index].Text = CaptionChangeUtility.CaptionChange(2, 90, this.spreadMeisho.ColumnHeader[0, retsuTNKG90.Index].Text);
            this.spreadMeisho.ColumnHeader[0, retsuToriBiko1.Index].Text = CaptionChangeUtility.CaptionChange(2, 90, this.spreadMeisho.ColumnHeader[0, retsuToriBiko1.Index].Text);
            this.spreadMeisho.ColumnHeader[0, retsuToriBiko2.Index].Text = CaptionChangeUtility.CaptionChange(2, 90, this.spreadMeisho.ColumnHeader[0, retsuToriBiko2.Index].Text);
            this.spreadMeisho.ColumnHeader[0, retsuToriBiko3.Index].Text = CaptionChangeUtility.CaptionChange(2, 90, this.spreadMeisho.ColumnHeader[0, retsuToriBiko3.Index].Text);
            // This header goes through two conversions in order: the result of the (2, 90) call is
            // passed on to the (8650, 1) call on the next line.
            this.spreadMeisho.ColumnHeader[0, retsuTorikomiTeiKakeritsuCd.Index].Text = CaptionChangeUtility.CaptionChange(2, 90, this.spreadMeisho.ColumnHeader[0, retsuTorikomiTeiKakeritsuCd.Index].Text);
            this.spreadMeisho.ColumnHeader[0, retsuTorikomiTeiKakeritsuCd.Index].Text = CaptionChangeUtility.CaptionChange(8650, 1, this.spreadMeisho.ColumnHeader[0, retsuTorikomiTeiKakeritsuCd.Index].Text);
            this.spreadMeisho.ColumnHeader[0, retsuTorikomiKohiShubetsuCd.Index].Text = CaptionChangeUtility.CaptionChange(2, 90, this.spreadMeisho.ColumnHeader[0, retsuTorikomiKohiShubetsuCd.Index].Text);
            this.spreadMeisho.ColumnHeader[0, retsuTorikomiBugakari.Index].Text = CaptionChangeUtility.CaptionChange(2, 90, this.spreadMeisho.ColumnHeader[0, retsuTorikomiBugakari.Index].Text);
            this.spreadMeisho.ColumnHeader[0, retsuToriTeika.Index].Text = CaptionChangeUtility.CaptionChange(2, 90, this.spreadMeisho.ColumnHeader[0, retsuToriTeika.Index].Text);


            // Under this option code, the three menu items named below in the uchiwake context
            // menu are hidden.
            if (((App)Application.Current).OptionCode == ClientConstant.OPT_CODE.林建設実行予算)
            {
                // foreach casts every item of the menu to Control, so every item in that menu must
                // be a control.
                foreach (Control c in ((ContextMenu)this.Resources[CONTEXT_COMPASS_UCHIWAKE]).Items)
                {
                    switch (c.Name)
                    {
                        case "cMenuComUKaisoIdoSep":
                        case "cMenuComUKaisoIdoUp":
                        case "cMenuComUKaisoIdoDown":
                            c.Visibility = Visibility.Collapsed;
                            break;
                    }
                }
            }
            if (((App)Application.Current).OptionCode == ClientConstant.OPT_CODE.belsavex)
            {
                // The belsavex-only call runs last, after all bindings and controls above are in
                // place.
                getHanyoSuchi();
            }

        }

        #endregion
   
}   

}
