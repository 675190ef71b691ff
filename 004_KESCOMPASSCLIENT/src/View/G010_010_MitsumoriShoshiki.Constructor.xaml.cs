/*
 * Sets up the estimate print-format window. The constructor stores the property's settings rows
 * and takes private deep copies of two print-setting objects, one to edit and one to compare
 * against. It also sets a flag that says whether master settings or per-property settings are
 * being edited. It then shows, hides, moves and locks controls by the application's option code
 * and system type. JOGAI_HYOJIICHI_KBN and getSelectFlg give edition-dependent rules that the rest
 * of the class can query. InitializeComponent must run first, because every later step reads or
 * changes named controls.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.IO;
using System.Collections.ObjectModel;
using System.Windows.Controls.Primitives;
using System.Windows.Resources;
using IG_CLIENT_CUSTOM;
using SYMETEC_COMMON_LIB.Utility;
using SYMETEC_COMMON_LIB.DataObject.UserDataType;
using K_ESCOMPASS_CLIENT_LIB.Constant;
using K_ESCOMPASS_COMMON_LIB.DataObject;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using K_ESCOMPASS_COMMON_LIB.DataObject.WebService;
using K_ESCOMPASS_COMMON_LIB.DataObject.ViewModel;
using SYMETEC_COMMON_LIB.Constant;

namespace K_ESCOMPASS_CLIENT.View
{
    /// <summary>
    /// G010_010_MitsumoriShoshiki.xaml の相互作用ロジック
    /// </summary>
    public partial class G010_010_MitsumoriShoshiki : KXamRibbonWindow
    {

        #region Instance Variables

        /// <summary>
        /// 物件番号
        /// </summary>
        private Int32? bukenNo { get; set; }

        /// <summary>
        /// 物件用設定情報
        /// </summary>
        private IEnumerable<UdtIOBukenSeteiDetail> ioBukenSeteiDetail { get; set; }

        // 帳票印刷用設定情報データ_設定
        public WsMitsumoriPrintSeteiData misumoriPrintSeteiData { get; set; }

        /// <summary>
        /// Comparison copy of the print settings. Like misumoriPrintSeteiData, it is never null
        /// after construction, because the constructor first assigns an empty instance and replaces
        /// it only when an argument is given.
        /// </summary>
        public WsMitsumoriPrintSeteiData misumoriPrintSeteiData_Hikaku { get; set; }

        // 物件個別設定かマスタ設定かの判断フラグ
        private bool? mstSeteiFlg { get; set; } = null;

        /// <summary>
        /// 汎用名称
        /// </summary>
        private IEnumerable<SYMETEC_COMMON_LIB.DataObject.UserDataType.UdtHanyoNameRet> udtHanyoNameRet { get; set; }

        /// <summary>
        /// 選択した書式番号
        /// </summary>
        private Int32? choiceShoshikiNo { get; set; }

        /// <summary>
        /// マスタ用印刷設定情報
        /// </summary>
        private IEnumerable<K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType.UdtMstPrintSetei> mstPrintSeteiList { get; set; }

        /// <summary>
        /// 印刷設定情報
        /// </summary>
        private K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType.UdtMstPrintSetei mstPrintSetei { get; set; }

        /// <summary>
        /// 見積社内情報
        /// </summary>
        private ObservableCollection<VmMitsumoriShanaiInf> mitsumoriShanaiInf { get; set; }

        /// <summary>
        /// 見積開孔情報
        /// </summary>
        private IEnumerable<VmMitsumoriKaisoInf> mitsumoriKaisoInf { get; set; }

        /// <summary>
        /// 見積設備備考情報
        /// </summary>
        private IEnumerable<VmMitsumoriSetsubiBikoInf> mitsumoriSetsubiBikoInf { get; set; }

        /// <summary>
        /// 見積意匠内外情報
        /// </summary>
        private IEnumerable<VmMitsumoriIshikiUchiInjiInf> mitsumoriIshikiUchiInjiInf { get; set; }

        /// <summary>
        /// 仮見積番号
        /// </summary>
        private Int32? kariMitsumoriNo { get; set; }

        /// <summary>
        /// 中間出力ファイル情報
        /// </summary>
        private FileInfo chukanFileInfo { get; set; }

        /// <summary>
        /// 表紙一覧
        /// </summary>
        private IEnumerable<UdtIOHyoshiList> ioHyoshiList { get; set; }



        /// <summary>
        /// 切り替え前に選択していた書式
        /// </summary>
        private Int32 previousSentkuShoshiki { get; set; }

        /// <summary>
        /// 除外する表示位置区分
        /// </summary>
        private static IEnumerable<Int32?> JOGAI_HYOJIICHI_KBN
        {
            // A new array is built on each access, so no caller shares or changes another caller's
            // list. An empty array means no display position is filtered out.
            get
            {
                // The option code is read on every access, so the result follows the current
                // edition. LORRAVIK excludes display position 0, and every other edition excludes
                // nothing.
                switch (((App)Application.Current).OptionCode)
                {
                    case ClientConstant.OPT_CODE.LORRAVIK:
                        {
                            return new Int32?[]
                            {
                                0
                            };
                        }
                    default:
                        {
                            return new Int32?[]
                            {
                            };
                        }
                }
            }
        }

        #endregion

        /// <summary>
        /// 印刷設定用xmlファイル名
        /// </summary>
        private readonly String printSettei_xmlName = "UdtMstPrintSettei.xml";
        /// <summary>
        /// The five XML file names are readonly instance fields, so they cannot be reassigned after
        /// construction.
        /// </summary>
        private readonly String printSetteiDetail_xmlName = "UdtMstPrintSetteiDetail.xml";
        private readonly String printKaisoSettei_xmlName = "UdtMstPrintKaisoSettei.xml";
        private readonly String printBikoSettei_xmlName = "UdtMstPrintBikoSettei.xml";
        private readonly String printIsshikiSettei_xmlName = "UdtMstPrintIsshikiSettei.xml";

        /// <summary>
        /// 出力ファイルのファイルフィルター
        /// </summary>
        private readonly String exportFilter = ".exp";

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="bukenSeteiDetail_param"></param>
        /// <param name="mitsumoriPrintSeteiData_param"></param>
        /// <param name="mitsumoriPrintSeteiData_hikaku_param"></param>
        public G010_010_MitsumoriShoshiki(IEnumerable<UdtIOBukenSeteiDetail> bukenSeteiDetail_param, WsMitsumoriPrintSeteiData mitsumoriPrintSeteiData_param, WsMitsumoriPrintSeteiData mitsumoriPrintSeteiData_hikaku_param)
        {
            // Builds the XAML control tree. Every statement below touches controls that exist only
            // after this call.
            InitializeComponent();

            // 物件番号がnullでなければ、画面内で利用するために格納
            if (bukenSeteiDetail_param != null)
            {
                // The property number comes from the first row alone. A non-null but empty
                // sequence makes First throw InvalidOperationException before any field is set.
                bukenNo = bukenSeteiDetail_param.First().BUKEN_NO;
                // The caller's sequence is stored by reference, unlike the two print-setting
                // arguments, which are deep-copied below.
                ioBukenSeteiDetail = bukenSeteiDetail_param;
            }

            // Starting from an empty instance keeps the field non-null even when no settings are
            // passed.
            misumoriPrintSeteiData = new WsMitsumoriPrintSeteiData();
            // 印刷設定情報が渡された場合
            if (mitsumoriPrintSeteiData_param != null)
            {
                // 引数のクラスを変更しないよう、コピーを保持
                misumoriPrintSeteiData = CommonUtility.DeepCopy(mitsumoriPrintSeteiData_param);
            }

            // 比較用の印刷設定情報
            misumoriPrintSeteiData_Hikaku = new WsMitsumoriPrintSeteiData();
            // 印刷設定情報が渡された場合
            if (mitsumoriPrintSeteiData_hikaku_param != null)
            {
                // 引数のクラスを変更しないよう、コピーを保持
                misumoriPrintSeteiData_Hikaku = CommonUtility.DeepCopy(mitsumoriPrintSeteiData_hikaku_param);
            }

            // マスタ用の印刷帳票設定情報のフラグ判断
            // 物件設定情報が空白ならマスタ設定として
            // 物件設定情報があれば、物件個別設定とする
            if (bukenSeteiDetail_param == null)
            {
                // A null detail argument means master settings. Any non-null sequence, with one
                // row or many, selects per-property settings in the else branch.
                mstSeteiFlg = true;
            }
            else
            {
                mstSeteiFlg = false;
            }

            // 仮見積番号を初期化
            kariMitsumoriNo = -1;

            // Layout depends on the edition. LORRAVIK shows the in-house column, RALNOVEX hides
            // whole areas and moves controls into other grid cells, KYOEI and TORVALIA lock
            // cover-sheet fields, and all others hide the in-house column.
            switch (((App)Application.Current).OptionCode)
            {
                // Only this branch makes the in-house management column visible. SYMETEC, TORVALIA
                // and RALNOVEX leave it as the XAML defines it.
                case K_ESCOMPASS_CLIENT_LIB.Constant.ClientConstant.OPT_CODE.LORRAVIK:
                    {
                        shanaiKanriColumnName.Visibility = Visibility.Visible;
                        break;
                    }
                // After the areas are collapsed, the remaining controls are moved with Grid
                // attached properties below so they fill the cells the hidden areas leave.
                case K_ESCOMPASS_CLIENT_LIB.Constant.ClientConstant.OPT_CODE.RALNOVEX:
                    {
                        // 書式設定エリアは非表示
                        shoshikiSetteiG.Visibility = Visibility.Collapsed;

                        // 物件個別設定は非表示
                        kobetsuHaniAll.Visibility = Visibility.Collapsed;

                        // 鏡印刷ラベルは非表示
                        kagamiPrtLbl.Visibility = Visibility.Collapsed;

                        // 横印刷ラベルは非表示
                        yokoPrtLbl.Visibility = Visibility.Collapsed;

                        // 表示選択エリアは非表示
                        this.hyojiSelectG.Visibility = Visibility.Collapsed;

                        // 社内管理帳票表示欄は非表示
                        this.shanaiKanriChohyoG.Visibility = Visibility.Collapsed;

                        // 罫線設定エリアは非表示
                        this.keisenSetG.Visibility = Visibility.Collapsed;

                        // ヘッダーエリア非表示
                        this.headG.Visibility = Visibility.Collapsed;

                        // 書式設定前・内タブ非表示
                        shosaiSetteiZenUchi.Visibility = Visibility.Collapsed;

                        // 書式詳細設定タブ非表示
                        shosaiSetteiMei.Visibility = Visibility.Collapsed;

                        // 道場名称エリアを表示
                        mDojoNameGH.Visibility = Visibility.Visible;

                        // 道場名称ラベルのコンテンツ変更
                        mDojoNameGH.Header = K_ESCOMPASS_CLIENT.Resource.Display.TXT_DOJONAME;
                        // These four labels and the header take their text from the Display
                        // resources, replacing the XAML text for this edition only.
                        mDojoNameLblH.Content = K_ESCOMPASS_CLIENT.Resource.Display.TXT_DOJONAME;
                        mDojoTekiyoLblH.Content = K_ESCOMPASS_CLIENT.Resource.Display.TXT_DOJOKIKAKU;
                        mDojoBuiLblH.Content = K_ESCOMPASS_CLIENT.Resource.Display.TXT_DOJOBUI;
                        mDojoTaniLblH.Content = K_ESCOMPASS_CLIENT.Resource.Display.TXT_DOJOTANI;


                        // 表示変更

                        // 大内訳
                        oUchiwakeLbl_kh.SetValue(Grid.RowProperty, 1);
                        // Label and field both move to row 1, so the caption stays beside its
                        // input. Moving only one would split them across rows.
                        oUchiwake.SetValue(Grid.RowProperty, 1);

                        // 内訳
                        uchiwakeLbl_kh.SetValue(Grid.RowProperty, 2);
                        // Same pairing as above, moved to row 2.
                        uchiwake.SetValue(Grid.RowProperty, 2);

                        // 個別範囲
                        kobetsuHaniG.SetValue(Grid.RowProperty, 0);
                        // With row 0 and a span of 2, the range group covers rows 0 and 1.
                        kobetsuHaniG.SetValue(Grid.RowSpanProperty, 2);

                        // 印字設定
                        injiSetG.SetValue(Grid.RowProperty, 2);
                        // With row 2 and a span of 3, the print settings cover rows 2 to 4.
                        injiSetG.SetValue(Grid.RowSpanProperty, 3);

                        // 書式パネル
                        shoshikiPanel.SetValue(Grid.ColumnProperty, 2);
                        // With column 2 and a span of 2, the format panel covers columns 2 and 3.
                        shoshikiPanel.SetValue(Grid.ColumnSpanProperty, 2);

                        // 道場名称部
                        mDojoNameGH.SetValue(Grid.ColumnProperty, 2);

                        // タイトル設定
                        this.titleSetG.SetValue(Grid.ColumnProperty, 2);
                        // The title group is placed at columns 2 to 3 and rows 2 to 3 by the next
                        // three setters.
                        this.titleSetG.SetValue(Grid.ColumnSpanProperty, 2);
                        this.titleSetG.SetValue(Grid.RowProperty, 2);
                        this.titleSetG.SetValue(Grid.RowSpanProperty, 2);
                        // With a fixed width of 400, left alignment keeps the group at the left
                        // edge of its two-column span instead of centring it.
                        this.titleSetG.HorizontalAlignment = HorizontalAlignment.Left;
                        this.titleSetG.Width = 400;
                        break;
                    }
                // This edition disables the print, type and font fields for the cover sheet, so
                // the user sees their values but cannot change them.
                case K_ESCOMPASS_CLIENT_LIB.Constant.ClientConstant.OPT_CODE.SYMETEC:
                    {
                        // 鏡の設定は編集不可
                        kagamiPrt.IsEnabled = false;
                        // Type selector for the cover sheet, disabled together with the print
                        // switch.
                        kagamiType.IsEnabled = false;
                        kagamiFont.IsEnabled = false;
                        break;
                    }
                // This edition locks only the cover-sheet font. Print and type stay editable.
                case K_ESCOMPASS_CLIENT_LIB.Constant.ClientConstant.OPT_CODE.TORVALIA:
                    {
                        // 鏡の字体の編集を認めない
                        kagamiFont.IsEnabled = false;
                        break;
                    }
                default:
                    {
                        // Any option code not matched above collapses the in-house management
                        // column.
                        shanaiKanriColumnName.Visibility = Visibility.Collapsed;
                        break;
                    }

            }

            // This check runs after the edition switch, so SystemType 1 hides M5StackPanel in
            // every edition.
            if (((App)Application.Current).SystemType == 1)
            {
                M5StackPanel.Visibility = Visibility.Collapsed;
            }
        }

        /// <summary>
        /// オプション単位の設定を行います
        /// </summary>
        /// <param name="motoTeiKbn"></param>
        private Boolean getSelectFlg(Int32? motoTeiKbn)
        {
            // Kbn 1 is always selectable, and kbn 0 is selectable in every edition except
            // LORRAVIK. Null or any other value returns false.
            switch (motoTeiKbn)
            {
                // The nested switch returns in both of its branches, so case 0 never falls through
                // to case 1.
                case 0:
                    switch (((App)Application.Current).OptionCode)
                    {
                        case K_ESCOMPASS_CLIENT_LIB.Constant.ClientConstant.OPT_CODE.LORRAVIK:
                            {
                                return false;
                            }
                        default:
                            {
                                return true;
                            }
                    }
                // Returns true without reading the option code, so kbn 1 is selectable in every
                // edition.
                case 1:
                    return true;
            }
            return false;

        }
    }
}
