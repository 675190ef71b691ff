/*
 * Dialog that loads, edits and saves the buken settings held in a VmBukenSetei. It works either
 * for one buken, when the constructor gets a UdtBukenInf, or for the master settings, when it gets
 * null and the code and name fields are hidden. The constructor and setWindowText adjust layout
 * and captions by App.Current.OptionCode and SystemType. The Loaded handler then fetches the
 * settings, the rounding-code list and the general-name lists from web services, turns the detail
 * list into six row objects for detailSpread, configures its cells and, for a buken, requests the
 * usage lock. If the lock is refused the edit areas are locked and the holders are listed; if it
 * is obtained, the Closing handler releases it. On OK the input is validated, including a cycle
 * check on the moto-tei references, the rows are written back into the detail list and the whole
 * view model is sent for update.
 */
using GrapeCity.Windows.SpreadGrid;
using IG_CLIENT_CUSTOM;
using K_ESCOMPASS_CLIENT.Command;
using K_ESCOMPASS_CLIENT.Common.Utility;
using K_ESCOMPASS_CLIENT.Resource;
using K_ESCOMPASS_CLIENT.Utility;
using K_ESCOMPASS_CLIENT_CUSTOM;
using K_ESCOMPASS_CLIENT_LIB.Constant;
using K_ESCOMPASS_COMMON_LIB.Constant;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using K_ESCOMPASS_COMMON_LIB.DataObject.ViewModel;
using K_ESCOMPASS_COMMON_LIB.DataObject.WebService;
using SYMETEC_CLIENT_CUSTOM;
using SYMETEC_COMMON_LIB.Constant;
using SYMETEC_COMMON_LIB.DataObject.UserDataType;
using SYMETEC_COMMON_LIB.Utility;
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Net.Http;
using System.Text.RegularExpressions;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Input;

namespace K_ESCOMPASS_CLIENT.View
{
    /// <summary>
    /// 不件設定
    /// </summary>
    public partial class C120_010_BukenSetei : KXamRibbonWindow
    {
        #region 定数

        /// <summary>
        /// 行定義の高さ　非表示用の値
        /// </summary>
        private const double HEIGHT_ROW_DEFINITION_HIDDEN = 0;

        /// <summary>
        /// 詳細明細の列数
        /// </summary>
        private const int MOTO_TEI_KBN_COUNT = 10;

        /// <summary>
        /// ヘッダーの列位置
        /// </summary>
        /// <remarks>明細入力画面の入力欄ヘッダーと入力欄明細以外は対象外</remarks>
        private const int COL_INDEX_HEADER = 0;

        /// <summary>
        /// 列名の行位置
        /// </summary>
        /// <remarks>行位置はゼロから開始</remarks>
        private const int ROW_INDEX_COL_NAME = 0;

        /// <summary>
        /// 背景色の行位置
        /// </summary>
        /// <remarks>行位置はゼロから開始</remarks>
        private const int ROW_INDEX_COL_BACK_COLOR = 1;

        /// <summary>
        /// 数量規定分離元定区分の行位置
        /// </summary>
        /// <remarks>行位置はゼロから開始</remarks>
        private const int ROW_INDEX_SURYO_KITEI = 2;

        /// <summary>
        /// 単価規定分離元定区分の行位置
        /// </summary>
        /// <remarks>行位置はゼロから開始</remarks>
        private const int ROW_INDEX_TANKA_KITEI = 3;

        /// <summary>
        /// 複合単価行設分印刷の行位置
        /// </summary>
        /// <remarks>行位置はゼロから開始</remarks>
        private const int ROW_INDEX_FUKUGO_TANKA = 4;

        /// <summary>
        /// 複合単価計算方式の行位置
        /// </summary>
        /// <remarks>行位置はゼロから開始</remarks>
        private const int ROW_INDEX_FUKUGO_KEISANHO = 5;

        /// <summary>
        /// 列名の最大長
        /// </summary>
        private const int LENGTH_TEXT = 1024;

        /// <summary>
        /// ヘッダーの行位置
        /// </summary>
        private const int ROW_INDEX_HEADER = 0;

        // 端数調整コード（切捨て・切上げ・四捨五入）
        private const string HASU_CHOSEI_CD_SESU_KIRISUTE = "000";
        /// <summary>
        /// Together with the code above, these are the only three rounding codes kept for the
        /// amount rounding combo in setHasuChoseiItemsAsync. They are matched as exact strings
        /// against HASU_CHOSEI_CD, so the leading zeros count.
        /// </summary>
        private const string HASU_CHOSEI_CD_SESU_KIRIAGE = "001";
        private const string HASU_CHOSEI_CD_SESU_SHISHAGONYU = "999";

        #endregion
        #region プロパティ

        /// <summary>
        /// 不件番号
        /// </summary>
        /// <value>バインド：なし</value>
        private int? bukenNo { get; set; }

        /// <summary>
        /// VM不件設定情報
        /// </summary>
        /// <value>バインド：なし</value>
        private VmBukenSetei vmBukenSetei { get; set; }

        /// <summary>
        /// 詳細明細の列の値を保持するリスト
        /// </summary>
        /// <value>バインド：なし</value>
        private IEnumerable<UdtHanyoNameRet> motoTeiKbnList { get; set; }

        /// <summary>
        /// 詳細明細（複合単価計算方式）の列の値を保持するリスト
        /// </summary>
        /// <value>バインド：なし</value>
        private IEnumerable<UdtHanyoNameRet> fukugoKeisanHoList { get; set; }

        /// <summary>
        /// 使用中のウチワケNOの配列
        /// </summary>
        private IEnumerable<UdtUchiwakeHaitaRet> userList { get; set; }

        /// <summary>
        /// 使用中かどうか
        /// </summary>
        public bool IsHaitaOn { get; set; }

        #endregion
        #region コンストラクタ

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="buken">不件情報</param>
        public C120_010_BukenSetei(UdtBukenInf buken)
        {
            // Must run before any named control is touched, because every control used below is
            // created by it.
            InitializeComponent();

            // buken may be null. The branch below then hides the code and name fields, collapses
            // their row to height 0 and leaves bukenNo null. The rest of the window treats a null
            // bukenNo as master mode: master title, full rounding list, no lock check and no name
            // replacement.
            this.bukenGrid.DataContext = buken;

            // 不件情報が存在しない場合
            if (buken == null)
            {
                // 不件番号、不件コード
                this.bukenCd.Visibility = System.Windows.Visibility.Collapsed;
                this.bukenCdDisplay.Visibility = System.Windows.Visibility.Collapsed;

                // 不件名1
                this.bukenNm1.Visibility = System.Windows.Visibility.Collapsed;
                this.bukenNm1Display.Visibility = System.Windows.Visibility.Collapsed;

                // 不件名2
                this.bukenNm2.Visibility = System.Windows.Visibility.Collapsed;
                this.bukenNm2Display.Visibility = System.Windows.Visibility.Collapsed;

                // 不件番号、不件コード、不件名1、不件名2を含む行
                this.rd1.Height = new GridLength(HEIGHT_ROW_DEFINITION_HIDDEN);

                // 不件番号を画面処理に持つ
                this.bukenNo = null;
            }
            else
            {
                // 不件番号
                this.bukenNo = buken.BUKEN_NO;
            }

            // オプションにより小計行印刷欄の表示を調整
            switch (App.Current.OptionCode)
            {
                // As in the default case, the standard total-row panel keiGrid is swapped for
                // keiGridElleza. Only this option also shows the addingSateiHasuChosei label and
                // combo and hides the two total-name print fields and their combos.
                case ClientConstant.OPT_CODE.OBLATIX:
                    #region 小計以下を3段形式にする
                    // 小計行印刷を表示する
                    this.keiGrid.Visibility = System.Windows.Visibility.Collapsed;
                    this.keiGridElleza.Visibility = System.Windows.Visibility.Visible;

                    // These star heights balance the detail area against the spread below. The
                    // Selvedex layout uses larger values because it has an extra row of fields.
                    this.rdMeisaiKitei.Height = new GridLength(7.9, GridUnitType.Star);
                    this.keiGyoArea.Height = new GridLength(3, GridUnitType.Star);

                    // 査定単価端数調整を表示
                    this.addingSateiHasuChosei.Visibility = System.Windows.Visibility.Visible;
                    this.addingSateiHasuChoseiSelect.Visibility = System.Windows.Visibility.Visible;

                    // 計行名称印刷区分を非表示
                    this.keiMeishoInsatsuKbn.Visibility = System.Windows.Visibility.Collapsed;
                    this.keiMeishoInsatsuKbnSelect.Visibility = System.Windows.Visibility.Collapsed;
                    this.uchiwakeKeiMeishoInsatsuKbn.Visibility = System.Windows.Visibility.Collapsed;
                    this.uchiwakeKeiMeishoInsatsuKbnSelect.Visibility = System.Windows.Visibility.Collapsed;
                    #endregion
                    break;
                // Uses the same keiGridElleza panel but hides some of its fields and moves others
                // into the freed positions. The captions for this arrangement are set in the
                // matching branch of setWindowText.
                case ClientConstant.OPT_CODE.ZALRENEX:
                    #region 小計以下を3段形式にする、一部項目を非表示にする
                    // 小計行印刷を表示する
                    this.keiGrid.Visibility = System.Windows.Visibility.Collapsed;
                    this.keiGridElleza.Visibility = System.Windows.Visibility.Visible;

                    this.rdMeisaiKitei.Height = new GridLength(7.9, GridUnitType.Star);
                    this.keiGyoArea.Height = new GridLength(3, GridUnitType.Star);

                    // 査定単価端数調整を非表示
                    this.addingSateiHasuChosei.Visibility = System.Windows.Visibility.Collapsed;
                    this.addingSateiHasuChoseiSelect.Visibility = System.Windows.Visibility.Collapsed;

                    #region レイアウト再編集
                    // 小小計行を非表示にする
                    this.shoshokeiGyoElleza.Visibility = System.Windows.Visibility.Collapsed;
                    this.shoshokeiGyoInputElleza.Visibility = System.Windows.Visibility.Collapsed;
                    // 1列目に小計行を移動
                    System.Windows.Controls.Grid.SetColumn(this.shokeiGyoElleza, 0);
                    // Each field is a label and an input in adjacent columns, so every move below
                    // sets both: the label goes to column 0, 3, 6 or 9 and its input one column to
                    // the right.
                    System.Windows.Controls.Grid.SetColumn(this.shokeiGyoInputElleza, 1);

                    // 計行を非表示にする
                    this.keiGyoElleza.Visibility = System.Windows.Visibility.Collapsed;
                    this.keiGyoInputElleza.Visibility = System.Windows.Visibility.Collapsed;
                    // 2列目に中計行を移動
                    System.Windows.Controls.Grid.SetColumn(this.chukeiGyoElleza, 3);
                    System.Windows.Controls.Grid.SetColumn(this.chukeiGyoInputElleza, 4);
                    // 1行目の3列目に大計行を移動
                    System.Windows.Controls.Grid.SetRow(this.daikeiGyoElleza, 0);
                    // The daikei and sankokei pairs are moved to row 0 and then placed in columns
                    // 6/7 and 9/10 of that row.
                    System.Windows.Controls.Grid.SetRow(this.daikeiGyoInputElleza, 0);
                    System.Windows.Controls.Grid.SetColumn(this.daikeiGyoElleza, 6);
                    System.Windows.Controls.Grid.SetColumn(this.daikeiGyoInputElleza, 7);
                    // 1行目の4列目に参考計行を移動
                    System.Windows.Controls.Grid.SetRow(this.sankokeiGyoElleza, 0);
                    System.Windows.Controls.Grid.SetRow(this.sankokeiGyoInputElleza, 0);
                    System.Windows.Controls.Grid.SetColumn(this.sankokeiGyoElleza, 9);
                    System.Windows.Controls.Grid.SetColumn(this.sankokeiGyoInputElleza, 10);

                    // 1列目に合計行を移動
                    System.Windows.Controls.Grid.SetColumn(this.gokeiGyoElleza, 0);
                    System.Windows.Controls.Grid.SetColumn(this.gokeiGyoInputElleza, 1);
                    // 2列目に改計行を移動
                    System.Windows.Controls.Grid.SetColumn(this.kaikeiGyoElleza, 3);
                    System.Windows.Controls.Grid.SetColumn(this.kaikeiGyoInputElleza, 4);
                    // 総計行を非表示にする
                    this.sokeiGyoElleza.Visibility = System.Windows.Visibility.Collapsed;
                    this.sokeiGyoInputElleza.Visibility = System.Windows.Visibility.Collapsed;
                    // 1列目に消費税行を移動
                    System.Windows.Controls.Grid.SetColumn(this.shohiGyoElleza, 0);
                    System.Windows.Controls.Grid.SetColumn(this.shohiGyoInputElleza, 1);
                    // 2列目に内部計行を移動
                    System.Windows.Controls.Grid.SetColumn(this.naibukeiGyoElleza, 3);
                    System.Windows.Controls.Grid.SetColumn(this.naibukeiGyoInputElleza, 4);
                    // 3列目に外部計行を移動
                    System.Windows.Controls.Grid.SetColumn(this.gaibukeiGyoElleza, 6);
                    System.Windows.Controls.Grid.SetColumn(this.gaibukeiGyoInputElleza, 7);
                    #endregion
                    #endregion
                    break;
                // Uses a separate keiGridSelvedex panel with larger star heights and a taller
                // window. Its captions, including the ten daidaikei rows, are set in the SELVEDEX
                // branch of setWindowText.
                case ClientConstant.OPT_CODE.SELVEDEX:
                    #region 小計以下を大大計形式にする
                    // 小計行印刷を表示する
                    this.keiGrid.Visibility = System.Windows.Visibility.Collapsed;
                    this.keiGridSelvedex.Visibility = System.Windows.Visibility.Visible;

                    this.rdMeisaiKitei.Height = new GridLength(9, GridUnitType.Star);
                    this.keiGyoArea.Height = new GridLength(4, GridUnitType.Star);

                    // 査定単価端数調整を非表示
                    this.addingSateiHasuChosei.Visibility = System.Windows.Visibility.Collapsed;
                    this.addingSateiHasuChoseiSelect.Visibility = System.Windows.Visibility.Collapsed;

                    // 明細項目の行追加によりウィンドウの高さを拡大する
                    this.Height = 796;
                    #endregion
                    // The 796 height set above holds only while SystemType is not 0. setSpread
                    // runs later from the Loaded handler and sets 690 in that case.
                    break;
                // Any option code not listed above gets keiGridElleza with its fields in their
                // declared positions and the addingSateiHasuChosei field hidden.
                default:
                    #region 小計以下を通常表示形式にする
                    this.keiGrid.Visibility = System.Windows.Visibility.Collapsed;
                    this.keiGridElleza.Visibility = System.Windows.Visibility.Visible;

                    this.rdMeisaiKitei.Height = new GridLength(7.9, GridUnitType.Star);
                    this.keiGyoArea.Height = new GridLength(3, GridUnitType.Star);

                    this.addingSateiHasuChosei.Visibility = System.Windows.Visibility.Collapsed;
                    this.addingSateiHasuChoseiSelect.Visibility = System.Windows.Visibility.Collapsed;
                    #endregion
                    break;
            }

            // システム種類を取得
            if (App.Current.SystemType == 1)
            {
                //COMPASSのみのセクションを消しておく
                this.compassOnlyRow.Height = new System.Windows.GridLength(0, System.Windows.GridUnitType.Pixel);
            }
        }
        #endregion
        #region メソッド

        /// <summary>
        /// ウィンドウタイトル等の文言を設定
        /// </summary>
        /// <remarks>画面生成後に実行する必要があるため、引数の設定系と他のメソッドからはコールしないこと</remarks>
        public override void setWindowText()
        {
            #region プロパティ

            // ウィンドウタイトル
            if (this.bukenNo == null)
            {
                // A null bukenNo means the window edits master settings, so the master title is
                // used. Both formats insert the caption from
                // CaptionChangeUtility.PJ_BUKEN_txt_Buken.
                this.Title = string.Format(Display.WIN_C120_010_MASTER, CaptionChangeUtility.PJ_BUKEN_txt_Buken);
            }
            else
            {
                this.Title = string.Format(Display.WIN_C120_010_BUKEN, CaptionChangeUtility.PJ_BUKEN_txt_Buken);
            }

            // The code and name labels get the same caption even when the constructor has
            // collapsed them for master mode.
            this.bukenCd.Content = string.Format(Display.TXT_BUKEN_CODE, CaptionChangeUtility.PJ_BUKEN_txt_Buken);
            this.bukenNm1.Content = string.Format(Display.TXT_BUKEN_NAME_1, CaptionChangeUtility.PJ_BUKEN_txt_Buken);
            this.bukenNm2.Content = string.Format(Display.TXT_BUKEN_NAME_2, CaptionChangeUtility.PJ_BUKEN_txt_Buken);

            // 明細規定欄
            this.meisaiKiteiSetei.Header = Display.TXT_MEISAI_KITEI_SETEI;

            this.meishoMojiSu.Content = Display.TXT_MEISHO_RAN_MOJISU;
            this.tekiyoMojiSu.Content = Display.TXT_TEKIYO_RAN_MOJISU;
            this.tekiyoKaishiGyoKbn.Content = Display.TXT_TEKIYO_KAISHIGYO_KBN;
            this.kintowari.Content = Display.TXT_INSATSUJI_KINTOWARI;
            this.addingHasuChosei.Content = Display.TXT_MEISAI_TSUIKAJI_KITEI_HASU_CHOSEI;
            this.addingKingakuHasuChosei.Content = Display.TXT_MEISAI_TSUIKAJI_KITEI_KINGAKU_HASU_CHOSEI;
            this.addingSuryoMarumeShosuKeta.Content = Display.TXT_DEFAULT_SU_MARUME_SHOSU_KETA_KBN;
            this.addingSuryoMarumeKbn.Content = Display.TXT_DEFAULT_SU_MARUME_KBN;
            this.addingSateiHasuChosei.Content = Display.TXT_DEFAULT_SATEI_TN_HASU_CHOSEI_CD;
            this.keiMeishoInsatsuKbn.Content = Display.TXT_INSHOKU_KEIGYO_MEISHO_INSATSU_KBN;
            this.uchiwakeKeiMeishoInsatsuKbn.Content = Display.TXT_INSHOKU_UCHIWAKE_KEIGYO_MEISHO_INSATSU_KBN;

            this.shokeiGyo.Content = Display.TXT_ROW_SHO_KEI;
            this.naibukeiGyo.Content = Display.TXT_ROW_INNER_KEI;
            this.gaibukeiGyo.Content = Display.TXT_ROW_OUTER_KEI;

            this.chukeiGyo.Content = Display.TXT_ROW_CHU_KEI;
            this.daikeiGyo.Content = Display.TXT_ROW_DAI_KEI;

            this.sankokeiGyo.Content = Display.TXT_ROW_SANKO_KEI;
            this.shohiGyo.Content = Display.TXT_ROW_SHOHI;

            // オプションにより用語を上書きして調整
            switch (App.Current.OptionCode)
            {
                // The fields this option hides in the constructor get empty captions. The moved
                // fields get fixed literal captions instead of Display resources.
                case ClientConstant.OPT_CODE.ZALRENEX:

                    this.shoshokeiGyoElleza.Content = "";
                    this.shokeiGyoElleza.Content = "小計名称";
                    this.keiGyoElleza.Content = "";
                    this.naibukeiGyoElleza.Content = Display.TXT_ROW_INNER_KEI;
                    this.gaibukeiGyoElleza.Content = Display.TXT_ROW_OUTER_KEI;

                    this.chukeiGyoElleza.Content = "計名称";
                    this.daikeiGyoElleza.Content = "合計名称";

                    this.gokeiGyoElleza.Content = "総計";
                    this.kaikeiGyoElleza.Content = "総合計";
                    this.sokeiGyoElleza.Content = "";

                    this.sankokeiGyoElleza.Content = Display.TXT_ROW_SANKO_KEI;
                    this.shohiGyoElleza.Content = Display.TXT_ROW_SHOHI;
                    break;
                // Only the keiGridSelvedex labels are captioned in this branch; the *Elleza labels
                // are left as declared.
                case ClientConstant.OPT_CODE.SELVEDEX:

                    this.shokeiGyoSelvedex.Content = Display.TXT_ROW_SHO_KEI;
                    this.chukeiGyoSelvedex.Content = Display.TXT_ROW_CHU_KEI;
                    this.daikeiGyoSelvedex.Content = Display.TXT_ROW_DAI_KEI;
                    this.naibukeiGyoSelvedex.Content = Display.TXT_ROW_INNER_KEI;
                    this.gaibukeiGyoSelvedex.Content = Display.TXT_ROW_OUTER_KEI;
                    this.daidaikei0GyoSelvedex.Content = Display.TXT_ROW_DAI_DAI_KEI_0;
                    this.daidaikei1GyoSelvedex.Content = Display.TXT_ROW_DAI_DAI_KEI_1;
                    this.daidaikei2GyoSelvedex.Content = Display.TXT_ROW_DAI_DAI_KEI_2;
                    this.daidaikei3GyoSelvedex.Content = Display.TXT_ROW_DAI_DAI_KEI_3;
                    this.daidaikei4GyoSelvedex.Content = Display.TXT_ROW_DAI_DAI_KEI_4;
                    this.daidaikei5GyoSelvedex.Content = Display.TXT_ROW_DAI_DAI_KEI_5;
                    this.daidaikei6GyoSelvedex.Content = Display.TXT_ROW_DAI_DAI_KEI_6;
                    this.daidaikei7GyoSelvedex.Content = Display.TXT_ROW_DAI_DAI_KEI_7;
                    this.daidaikei8GyoSelvedex.Content = Display.TXT_ROW_DAI_DAI_KEI_8;
                    this.daidaikei9GyoSelvedex.Content = Display.TXT_ROW_DAI_DAI_KEI_9;
                    this.sankokeiGyoSelvedex.Content = Display.TXT_ROW_SANKO_KEI;
                    this.shohiGyoSelvedex.Content = Display.TXT_ROW_SHOHI;

                    break;

                // Every keiGridElleza label takes its default caption from the Display resources.
                default:
                    this.shoshokeiGyoElleza.Content = Display.TXT_ROW_SHO_SHO_KEI;
                    this.shokeiGyoElleza.Content = Display.TXT_ROW_SHO_KEI;
                    this.keiGyoElleza.Content = Display.TXT_ROW_KEI;
                    this.naibukeiGyoElleza.Content = Display.TXT_ROW_INNER_KEI;
                    this.gaibukeiGyoElleza.Content = Display.TXT_ROW_OUTER_KEI;

                    this.chukeiGyoElleza.Content = Display.TXT_ROW_CHU_KEI;
                    this.daikeiGyoElleza.Content = Display.TXT_ROW_DAI_KEI;

                    this.gokeiGyoElleza.Content = Display.TXT_ROW_GO_KEI;
                    this.kaikeiGyoElleza.Content = Display.TXT_ROW_KAI_KEI;
                    this.sokeiGyoElleza.Content = Display.TXT_ROW_SO_KEI;

                    this.sankokeiGyoElleza.Content = Display.TXT_ROW_SANKO_KEI;
                    this.shohiGyoElleza.Content = Display.TXT_ROW_SHOHI;
                    break;
            }

            #region プロパティ

            this.warikakeSimulationKiteiSetei.Header = Display.TXT_WARIKAKE_SIMULATION_KITEI_SETEI;

            this.suryoCopy.Content = Display.TXT_SURYO_COPY;
            this.taniCopy.Content = Display.TXT_TANI_COPY;
            this.tankaCopy.Content = Display.TXT_TANKA_COPY;
            this.mitorokuTaniTaisho.Content = Display.TXT_MITOROKU_TANI_TAISHO;
            this.masterTaniSet.Content = Display.TXT_MST_TAIN_SET;
            this.beshiMeisaiTaisho.Content = Display.TXT_BESHI_MEISAI_JIKO_SHITEI;

            this.codeKensakuJoken.Content = Display.TXT_CODE_KENSAKU_JOKEN;
            this.meisaiTankaSetJoken.Content = Display.TXT_MEISAI_TN_SET_JOKEN;

            this.saiyoTankaKbn.Content = Display.TXT_TANKA_MST_SAIYO_TANKA;
            this.saiyoTankaRt.Content = Display.TXT_TANKA_MST_SAIYO_TANKA_RT;
            this.saiyoTankaMotoTeiKbn.Content = Display.TXT_TANKA_MST_SAIYO_TANKA_MOTO_TEI_KBN;

            this.kenchikuHasuchosei.Content =  Display.TXT_KENCHIKU_KITEI_HASU_CHOSEI;
            this.hasuMarumeHoho.Content = Display.TXT_HASU_MARUME_HOUHOU;

            this.marumeShosuKeta.Content = Display.TXT_MARUME_SHOSU_KETA;
            this.shitamitsumoriHasuchosei.Content = Display.TXT_SHITAMITSUMORI_HASU_CHOSEI;

            this.shohizei.Header = Display.TXT_SHOHIZEI;
            this.shohizeiRt.Content = Display.TXT_SHOHIZEI_RT;
            this.percent.Content = Display.TXT_PERCENT;
            this.shohizeiMarume.Content = Display.TXT_SHOHIZEI_MARUME;

            this.bukenIchiranIro.Header = string.Format(Display.TXT_BUKEN_ICHIRAN_COLOR, CaptionChangeUtility.PJ_BUKEN_txt_Buken);
            this.iroSentaku.Content = Display.BTN_SELECT_COLOR;
            this.iroSample.Content = Display.TXT_SAMPLE_COLOR;

            this.ok.Content = Display.BTN_OK;
            this.cancel.Content = Display.BTN_CANCEL;

            #region COMPASS
            // For this option the code, first name, tax rate and tax rounding controls are
            // disabled, so they still show values but cannot be edited here.
            if (App.Current.OptionCode == ClientConstant.OPT_CODE.COMPASS)
            {
                this.bukenCdDisplay.IsEnabled = false;
                this.bukenNm1Display.IsEnabled = false;
                this.shohizeiRtInput.IsEnabled = false;
                this.shohizeiMarumeSelect.IsEnabled = false;
            }
            #endregion
            #region 下見積端数調整の編集不可
            // For this option only the shitamitsumori rounding combo is disabled.
            // setHasuChoseiItemsAsync still fills its list.
            if (App.Current.OptionCode == ClientConstant.OPT_CODE.RENRONO)
            {
                this.shitamitsumoriHasuchoseiSelect.IsEnabled = false;
            }
            #endregion
            #endregion
            #endregion
        }

        /// <summary>
        /// データロード
        /// </summary>
        /// <param name="sender">イベントが発生したオブジェクト(Window)</param>
        /// <param name="e">イベント引数</param>
        private async void C120_010_Loaded(object sender, RoutedEventArgs e)
        {
            #region VM不件設定情報、プロパティ詳細の列、コンボボックスの項目の取得
            // The three loads run in order, and each failure shows its own message and closes the
            // dialog with false. Later steps therefore never see a missing view model or unset
            // lists.
            if (!await this.getBukenSeteiAsync())
            {
                MessageBox.Show(string.Format(Message.EC000_002, CaptionChangeUtility.PJ_BUKEN_txt_Buken), Display.DLG_LOAD_ERROR, MessageBoxButton.OK, MessageBoxImage.Error);
                this.DialogResult = false;
                return;
            }

            if (!await setHasuChoseiItemsAsync())
            { 
                MessageBox.Show(Message.EC120_001, Display.DLG_LOAD_ERROR, MessageBoxButton.OK, MessageBoxImage.Error);
                this.DialogResult = false;
                return;
            }

            // Also fills motoTeiKbnList and fukugoKeisanHoList, which setSpread needs for its
            // combo cells.
            if (!await setHanyoMeishoItemsAsync())
            {
                MessageBox.Show(Message.EZ999_020, Display.DLG_LOAD_ERROR, MessageBoxButton.OK, MessageBoxImage.Error);
                this.DialogResult = false;
                return;
            }

            // DBから取得した件情報をウィンドウに持つ
            this.convertBukenSeteiDetailToDisp();
            #endregion

            // ウィンドウ情報の設定
            this.DataContext = this.vmBukenSetei;
            // Runs after convertBukenSeteiDetailToDisp, after the DataContext assignment and after
            // the lists from setHanyoMeishoItemsAsync exist. Its header colours index columns by
            // each item's position in BukenSeteiDetailList.
            this.setSpread();

            #region 延件使用チェック
            // Master mode (null bukenNo) skips the lock check, so IsHaitaOn stays false and the
            // Closing handler releases nothing.
            if (this.bukenNo != null)
            {
                if (!await this.SetHaitaAsync(this.bukenNo))
                {
                    // A false result means the service refused the lock. The four edit areas and
                    // the grid become read-only and OK is hidden, which leaves only Cancel to
                    // close the window.
                    this.meisaiKiteiSetei.IsEnabled = false;
                    this.warikakeSimulationKiteiSetei.IsEnabled = false;
                    this.shohizei.IsEnabled = false;
                    this.bukenIchiranIro.IsEnabled = false;

                    // スプレッドのリードオンリー
                    this.detailSpread.Locked = true;

                    this.ok.Visibility = System.Windows.Visibility.Hidden;

                    // userList was filled by SetHaitaAsync from the failure response, and this
                    // dialog shows it modally over this window.
                    Z010_010_HaitaInfo w = new Z010_010_HaitaInfo(this.userList);
                    w.Owner = this;
                    w.WindowStartupLocation = WindowStartupLocation.CenterOwner;
                    w.ShowDialog();
                }
            }
            #endregion
        }

        /// <summary>
        /// VM不件設定情報を取得する
        /// </summary>
        /// <returns>VM不件設定情報を取得することが成功したらtrue、失敗した場合はfalse</returns>
        private async Task<bool> getBukenSeteiAsync()
        {
            #region VM不件設定情報の取得
            EsHttpClient client = EsHttpClient.Instance;

            // bukenNo is sent as is, which is null in master mode.
            var httpRes = await client.SendRequestAsync(this, "C120_BukenSetei.svc/GetBukenSetei", this.bukenNo);

            string status = BRATEFEN.Utility.ServiceUtility.GetStatus(httpRes);

            // The status string is parsed by name into the service's enum, and Enum.Parse throws
            // if the string names no member. Only FAILURE is treated as an error here.
            if ((ServiceStatusConstant.C120_GET_BUKEN_SETEI)Enum.Parse(typeof(ServiceStatusConstant.C120_GET_BUKEN_SETEI), status) == ServiceStatusConstant.C120_GET_BUKEN_SETEI.FAILURE)
            {
                return false;
            }

            // Stored for the window and later used both as the DataContext and as the whole
            // payload of updateData.
            this.vmBukenSetei = BRATEFEN.Utility.ServiceUtility.GetResponseObject<VmBukenSetei>(httpRes);
            #endregion

            return true;
        }

        /// <summary>
        /// マスタの不件設定詳細を取得する
        /// </summary>
        /// <returns>取得できた場合は不件設定詳細のリスト、失敗した場合はnull</returns>
        private async Task<IEnumerable<UdtIOBukenSeteiDetail>> GetMstBukenSeteiDetail()
        {
            EsHttpClient client = EsHttpClient.Instance;

            // Takes no argument and reads the master detail settings. setHanyoMeishoItemsAsync
            // uses them to rename moto-tei entries when one buken is edited.
            var httpRes = await client.SendRequestAsync(this, "C120_BukenSetei.svc/GetMstBukenSeteiDetail");

            string status = BRATEFEN.Utility.ServiceUtility.GetStatus(httpRes);

            if ((ServiceStatusConstant.C120_GET_BUKEN_SETEI)Enum.Parse(typeof(ServiceStatusConstant.C120_GET_BUKEN_SETEI), status) == ServiceStatusConstant.C120_GET_BUKEN_SETEI.FAILURE)
            {
                // null tells the caller that the call failed.
                return null;
            }

            return BRATEFEN.Utility.ServiceUtility.GetResponseObject<IEnumerable<UdtIOBukenSeteiDetail>>(httpRes);
        }

        /// <summary>
        /// 端数調整区分を取得し、コンボボックスの項目に設定する
        /// </summary>
        /// <returns>端数調整区分を設定できたらtrue、失敗した場合はfalse</returns>
        private async Task<bool> setHasuChoseiItemsAsync()
        {
            #region 端数調整区分の取得
            EsHttpClient client = EsHttpClient.Instance;
            string status = null;
            HttpResponseMessage httpRes;

            // Master mode asks for every rounding code. Otherwise the list for this buken is
            // fetched, with bukenNo as the argument.
            if (this.bukenNo == null)
            {
                // マスタ設定時は全件
                httpRes = await client.SendRequestAsync(this, "K0B0_MstHasuChoseiKbn.svc/GetMstMainteHasuKbnList");
            }
            else
            {
                // 不件設定時は不件の端数調整区分
                httpRes = await client.SendRequestAsync(this, "K0B0_MstHasuChoseiKbn.svc/GetBukenHasuKbnList", this.bukenNo);
            }

            status = BRATEFEN.Utility.ServiceUtility.GetStatus(httpRes);

            // 端数処理区分リスト
            if ((ServiceStatusConstant.K0B0_GET_HASUKBN_LIST)Enum.Parse(typeof(ServiceStatusConstant.K0B0_GET_HASUKBN_LIST), status) == ServiceStatusConstant.K0B0_GET_HASUKBN_LIST.FAILURE)
            {
                return false;
            }

            // The list starts with one default-constructed UdtMstHasuKbn, so the combos offer an
            // empty choice ahead of the service entries.
            var hasuKbnList = BRATEFEN.Utility.ServiceUtility.GetResponseObject<IEnumerable<UdtMstHasuKbn>>(httpRes);
            var fixHasukbnList = new List<UdtMstHasuKbn> { new UdtMstHasuKbn() };

            fixHasukbnList.AddRange(hasuKbnList);

            this.addingHasuChoseiSelect.ItemsSource = fixHasukbnList;

            // 金額端数調整は切捨て・切上げ・四捨五入のみ
            this.addingKingakuHasuChoseiSelect.ItemsSource = fixHasukbnList.Where(x => x.HASU_CHOSEI_CD == HASU_CHOSEI_CD_SESU_KIRISUTE || x.HASU_CHOSEI_CD == HASU_CHOSEI_CD_SESU_KIRIAGE || x.HASU_CHOSEI_CD == HASU_CHOSEI_CD_SESU_SHISHAGONYU).OrderBy(x => x.DISP_NO);

            // The same list instance, with its blank entry, backs this combo, the next two and
            // addingHasuChoseiSelect. Only the amount combo gets a filtered query, ordered by
            // DISP_NO, and LINQ evaluates that query only when the combo reads it.
            this.addingSateiHasuChoseiSelect.ItemsSource = fixHasukbnList;
            this.kenchikuHasuchoseiSelect.ItemsSource = fixHasukbnList;
            this.shitamitsumoriHasuchoseiSelect.ItemsSource = fixHasukbnList;
            #endregion

            return true;
        }

        /// <summary>
        /// KHANYOMSTから、項目に対応する値を取得し、コンボボックスの項目に設定する
        /// </summary>
        /// <returns>コンボボックスの項目を設定できたらtrue、設定できなかった場合はfalse</returns>
        private async Task<bool> setHanyoMeishoItemsAsync()
        {
            #region 各コンボボックスの項目を設定
            // KHANYOMSTから一般名称を一括取得する
            var hanyoList = await this.getHanyoNameListAsync();

            // A null list means the service call failed. Returning false makes the Loaded handler
            // show its error and close.
            if (hanyoList == null)
            {
                return false;
            }

            // Each pair links a general-name code, described in getHanyoNameListAsync, to the
            // combo it fills. Code 90 appears here and again in the second table, so several
            // combos draw on the same list.
            IList<KeyValuePair<int, ItemsControl>> setValueList = new List<KeyValuePair<int, ItemsControl>>();
            setValueList.Add(new KeyValuePair<int, ItemsControl>(2980, this.meishoMojiSuSelect));
            setValueList.Add(new KeyValuePair<int, ItemsControl>(2990, this.tekiyoMojiSuSelect));
            setValueList.Add(new KeyValuePair<int, ItemsControl>(2430, this.tekiyoKaishiGyoKbnSelect));
            setValueList.Add(new KeyValuePair<int, ItemsControl>(2400, this.kintowariSelect));
            setValueList.Add(new KeyValuePair<int, ItemsControl>(2960, this.keiMeishoInsatsuKbnSelect));
            setValueList.Add(new KeyValuePair<int, ItemsControl>(2970, this.uchiwakeKeiMeishoInsatsuKbnSelect));
            setValueList.Add(new KeyValuePair<int, ItemsControl>(90, this.shohizeiMarumeSelect));

            foreach (var setValue in setValueList)
            {
                // Each code is filtered out of the single hanyoList response, so no extra service
                // call is made per combo.
                var items = BRATEFEN.Utility.HanyoNameUtility.GetHanyoNameList(hanyoList, setValue.Key, false);

                // Here items are fetched with the flag false. An empty list for any code aborts
                // the whole load, even if earlier combos were already filled.
                if (items.Count() > 0)
                {
                    setValue.Value.ItemsSource = items;
                }
                else
                {
                    return false;
                }
            }

            // 空行付きで設定する項目
            setValueList = new List<KeyValuePair<int, ItemsControl>>();
            // Per the header comment, these combos get lists with a blank row. Codes 8340 and 90
            // each feed two combos in this table.
            setValueList.Add(new KeyValuePair<int, ItemsControl>(8270, this.codeKensakuJokenSelect));
            setValueList.Add(new KeyValuePair<int, ItemsControl>(8310, this.meisaiTankaSetJokenSelect));
            setValueList.Add(new KeyValuePair<int, ItemsControl>(8280, this.saiyoTankaKbnSelect));
            setValueList.Add(new KeyValuePair<int, ItemsControl>(1, this.saiyoTankaMotoTeiKbnSelect));
            setValueList.Add(new KeyValuePair<int, ItemsControl>(90, this.hasuMarumeHohoSelect));
            setValueList.Add(new KeyValuePair<int, ItemsControl>(8340, this.marumeShosuKetaSelect));
            setValueList.Add(new KeyValuePair<int, ItemsControl>(8340, this.addingSuryoMarumeShosuKetaSelect));
            setValueList.Add(new KeyValuePair<int, ItemsControl>(90, this.addingSuryoMarumeKbnSelect));

            // 不件設定時は、表示用列名称の置き換えに不件設定詳細のマスタ値を使う
            IEnumerable<UdtIOBukenSeteiDetail> bukenSeteiDetailList = null;
            // The master detail settings are fetched only when one buken is edited. In master mode
            // bukenSeteiDetailList stays null, and both places that use it are skipped.
            if (this.bukenNo != null)
            {
                bukenSeteiDetailList = await this.GetMstBukenSeteiDetail();
            }

            foreach (var setValue in setValueList)
            {
                var hanyoHyoji = BRATEFEN.Utility.HanyoNameUtility.GetHanyoNameList(hanyoList, setValue.Key, true);

                // More than one item is required, so a list with just one entry, or none, ends the
                // load with false.
                if (hanyoHyoji.Count() > 1)
                {
                    // 不件設定時の元定区分は名称を置き換える
                    if (this.bukenNo != null && setValue.Key == 1)
                    {
                        var newHanyoHyoji = SYMETEC_COMMON_LIB.Utility.CommonUtility.DeepCopy(hanyoHyoji);

                        HanyoHyojiyoRetsuMeishoUtility.ReplaceHanyoNameList(newHanyoHyoji, bukenSeteiDetailList);

                        setValue.Value.ItemsSource = newHanyoHyoji;
                    }
                    else
                    {
                        setValue.Value.ItemsSource = hanyoHyoji;
                    }
                }
                else
                {
                    return false;
                }
            }
            #endregion

            #region 列情報の見出し部分を置き換え

            // Code 1 is read again, without the blank-row flag, into a new List. The header
            // setting and the insert below therefore work on that list, not on the sequence
            // GetHanyoNameList returned.
            var localSefAreaForDisplay = new List<UdtHanyoNameRet>(BRATEFEN.Utility.HanyoNameUtility.GetHanyoNameList(hanyoList, 1, false));
            // Ten entries are needed, one per grid column in the array below, and fewer ends the
            // load with false. Entries past the tenth stay in the combo list but name no column.
            if (localSefAreaForDisplay.Count < MOTO_TEI_KBN_COUNT)
            {
                return false;
            }

            // Order matters, because column k takes the header of entry k. For example, moto gets
            // entry 0 and yobi8 gets entry 9.
            var columns = new Column[]
            {
                this.moto,
                this.tei,
                this.yobi1,
                this.yobi2,
                this.yobi3,
                this.yobi4,
                this.yobi5,
                this.yobi6,
                this.yobi7,
                this.yobi8
            };

            foreach (var z in columns.Select((column, index) => new { column = column, index = index }))
            {
                // Headers are set before the blank insert and the buken name replacement, so they
                // show the names as returned for code 1.
                z.column.Header = localSefAreaForDisplay[z.index].HANYO_NM;
            }

            // ない場合のダミーをここで追加
            localSefAreaForDisplay.Insert(0, new UdtHanyoNameRet());

            // With the blank entry now at index 0, the names in this list go through
            // ReplaceHanyoNameList with the master detail settings, but only for a buken.
            if (this.bukenNo != null)
            {
                HanyoHyojiyoRetsuMeishoUtility.ReplaceHanyoNameList(localSefAreaForDisplay, bukenSeteiDetailList);
            }

            // This list feeds the combo cells of both moto-tei rows in setSpread.
            this.motoTeiKbnList = localSefAreaForDisplay;

            // 複合単価計算方式
            this.fukugoKeisanHoList = BRATEFEN.Utility.HanyoNameUtility.GetHanyoNameList(hanyoList, 2450, false);
            #endregion

            // At this point every combo and both grid lists are set. fukugoKeisanHoList, code
            // 2450, is taken without a count check.
            return true;
        }

        /// <summary>
        /// KHANYOMSTから一般名称の一覧を取得する
        /// </summary>
        /// <returns>取得できた場合は一般名称の一覧、失敗した場合はnull</returns>
        private async Task<IEnumerable<UdtHanyoNameRet>> getHanyoNameListAsync()
        {
            // Every code used by setHanyoMeishoItemsAsync must be listed here, because that method
            // only filters this single response by code.
            var hanyoNameList = new[] { 
                new UdtHanyoNamePrm(2980),  // 名称欄の文字数
                new UdtHanyoNamePrm(2990),  // 摘要欄の文字数
                new UdtHanyoNamePrm(2430),  // 摘要欄開始行
                new UdtHanyoNamePrm(2400),  // 印刷時均等割
                new UdtHanyoNamePrm(2960),  // 計行名称印刷区分

                new UdtHanyoNamePrm(2970),  // 内訳計行名称印刷区分
                new UdtHanyoNamePrm(8270),  // コード検索条件
                new UdtHanyoNamePrm(8310),  // 明細単価セット条件
                new UdtHanyoNamePrm(8280),  // 採用単価
                new UdtHanyoNamePrm(1),     // 元定区分

                new UdtHanyoNamePrm(90),    // 端数処理方法
                new UdtHanyoNamePrm(8340),  // 丸め小数桁数
                new UdtHanyoNamePrm(2450)   // 複合単価計算方式
            };

            var param = new WsHanyoMeisho();
            param.HanyoMeishoList = hanyoNameList;
            // The option code from KengenUtility goes with the code list in the request.
            param.OptionCd = KengenUtility.GetOptionCode();

            EsHttpClient client = EsHttpClient.Instance;
            var httpRes = await client.SendRequestAsync(this, "Z010_HanyoName.svc/GetHanyoNameList", param);

            string status = BRATEFEN.Utility.ServiceUtility.GetStatus(httpRes);

            // A FAILURE status returns null, which the caller treats as a load error.
            if ((ServiceStatusConstant.Z010_GET_HANYO_NAME_LIST)Enum.Parse(typeof(ServiceStatusConstant.Z010_GET_HANYO_NAME_LIST), status) == ServiceStatusConstant.Z010_GET_HANYO_NAME_LIST.FAILURE)
            {
                return null;
            }

            return BRATEFEN.Utility.ServiceUtility.GetResponseObject<IEnumerable<UdtHanyoNameRet>>(httpRes);
        }

        /// <summary>
        /// VM不件設定情報をウィンドウに表示する用に変換する
        /// </summary>
        private void convertBukenSeteiDetailToDisp()
        {
            // Turns the detail list into the six row objects the grid shows. Property k of a row
            // object, counting properties in name order, holds the value from detail element k.
            // BukenSeteiDetailList therefore needs at least as many elements as each row type has
            // properties, or the indexing throws.
            var bukenSeteiDetailArray = this.vmBukenSetei.BukenSeteiDetailList.ToArray();

            // 各プロパティを名前順に並べ、詳細の各要素を順に設定する
            var motoTeiStr = new VmMototeiString();
            #region 列名
            // Ordering by Name fixes which property pairs with which detail element.
            // convertBukenSeteiDetailToUpdate and chkKiteiKbnJunkan rely on the same ordering.
            var motoTeiStrProperties = motoTeiStr.GetType().GetProperties().OrderBy(item => item.Name).ToArray();

            foreach (var z in motoTeiStrProperties.Select((property, index) => new { property = property, index = index }))
            {
                // Row 0 holds the display column names.
                z.property.SetValue(motoTeiStr, bukenSeteiDetailArray[z.index].HYOJIYO_RETSU_MEISHO);
            }
            #endregion

            // 背景色の行（値は保持しない）
            var backColor = new VmMototeiInt();

            // The quantity and price moto-tei rows use the same VmMototeiInt type and are filled
            // from DEFAULT_SU_MOTO_TEI_KBN and DEFAULT_TN_MOTO_TEI_KBN. backColor above stays
            // empty, because setSpread sets the colours directly on the column headers.
            var suryoMotoTeiKbn = new VmMototeiInt();
            var tankaMotoTeiKbn = new VmMototeiInt();

            #region 数量規定分離元定区分
            var motoTeiIntProperties = suryoMotoTeiKbn.GetType().GetProperties().OrderBy(item => item.Name).ToArray();

            foreach (var z in motoTeiIntProperties.Select((property, index) => new { property = property, index = index }))
            {
                z.property.SetValue(suryoMotoTeiKbn, bukenSeteiDetailArray[z.index].DEFAULT_SU_MOTO_TEI_KBN);
            }

            #endregion

            #region 単価規定分離元定区分
            motoTeiIntProperties = tankaMotoTeiKbn.GetType().GetProperties().OrderBy(item => item.Name).ToArray();

            foreach (var z in motoTeiIntProperties.Select((property, index) => new { property = property, index = index }))
            {
                z.property.SetValue(tankaMotoTeiKbn, bukenSeteiDetailArray[z.index].DEFAULT_TN_MOTO_TEI_KBN);
            }
            #endregion

            var fukugoStrFlg = new VmMototeiBool();
            #region 複合単価行設分印刷
            var motoTeiBoolProperties = fukugoStrFlg.GetType().GetProperties().OrderBy(item => item.Name).ToArray();

            foreach (var z in motoTeiBoolProperties.Select((property, index) => new { property = property, index = index }))
            {
                // Row 4 holds the FUKUGO_FLG values as nullable booleans.
                z.property.SetValue(fukugoStrFlg, bukenSeteiDetailArray[z.index].FUKUGO_FLG);
            }
            #endregion

            #region 複合単価計算方式
            var fukugoHoshikiKbn = new VmMototeiInt();

            // Reuses motoTeiIntProperties from the price row, which works because fukugoHoshikiKbn
            // is the same VmMototeiInt type.
            foreach (var z in motoTeiIntProperties.Select((property, index) => new { property = property, index = index }))
            {
                z.property.SetValue(fukugoHoshikiKbn, bukenSeteiDetailArray[z.index].FUKUGO_HOSHIKI_KBN);
            }
            #endregion

            // The list order must match ROW_INDEX constants 0 to 5. checkInputData and
            // convertBukenSeteiDetailToUpdate fetch rows by those indices and cast them with as.
            this.vmBukenSetei.BukenSeteiDetailForDisplay = new ArrayList() { motoTeiStr, backColor, suryoMotoTeiKbn, tankaMotoTeiKbn, fukugoStrFlg, fukugoHoshikiKbn };
        }

        /// <summary>
        /// 詳細明細のセルを設定する
        /// </summary>
        private void setSpread()
        {
            #region ヘッダーの文字を設定
            // Row header texts use the same ROW_INDEX constants as the row objects built in
            // convertBukenSeteiDetailToDisp.
            this.detailSpread.RowHeader[ROW_INDEX_COL_NAME, COL_INDEX_HEADER].Text = Display.TXT_COL_NAME;
            this.detailSpread.RowHeader[ROW_INDEX_COL_BACK_COLOR, COL_INDEX_HEADER].Text = Display.TXT_COL_BACK_COLOR;
            this.detailSpread.RowHeader[ROW_INDEX_SURYO_KITEI, COL_INDEX_HEADER].Text = Display.TXT_SURYO_KITEI_MOTO_TEI_KBN;
            this.detailSpread.RowHeader[ROW_INDEX_TANKA_KITEI, COL_INDEX_HEADER].Text = Display.TXT_TANKA_KITEI_MOTO_TEI_KBN;

            this.detailSpread.RowHeader[ROW_INDEX_FUKUGO_TANKA, COL_INDEX_HEADER].Text = Display.TXT_FUKUGO_TANKA_SETSUBI_INSATSU;
            this.detailSpread.RowHeader[ROW_INDEX_FUKUGO_KEISANHO, COL_INDEX_HEADER].Text = Display.TXT_FUKUGO_TANKA_KEISAN_HO;
            #endregion

            #region 各行のセルタイプを設定
            TextCellType textCell = new TextCellType();
            // MaxLength counts bytes, not characters, so multibyte characters use up the 1024
            // limit faster.
            textCell.MaxLengthUnit = GrapeCity.Windows.SpreadGrid.Editors.LengthUnit.Byte;
            textCell.MaxLength = LENGTH_TEXT;

            ButtonCellType buttonCell = new ButtonCellType();
            buttonCell.Content = Display.BTN_SELECT_COLOR;
            // Each background cell is a button that runs C120_010_ChangeColor, which is given the
            // grid.
            buttonCell.Command = new C120_010_ChangeColor(this.detailSpread);

            UdtHanyoNameRet pathDummy = new UdtHanyoNameRet();
            // The member names come from lambdas rather than string literals. The combos show
            // HANYO_NM as text and use HANYO_MEISHO_KBN as the value.
            string contentPath = SYMETEC_COMMON_LIB.Utility.CommonUtility.GetPropertyName<string>(() => pathDummy.HANYO_NM);
            string selectedValuePath = SYMETEC_COMMON_LIB.Utility.CommonUtility.GetPropertyName<int?>(() => pathDummy.HANYO_MEISHO_KBN);

            ComboBoxCellType motoTeiCell = new ComboBoxCellType();
            motoTeiCell.ContentPath = contentPath;
            motoTeiCell.SelectedValuePath = selectedValuePath;
            // Both moto-tei rows share this cell type and motoTeiKbnList, whose first entry is the
            // blank inserted in setHanyoMeishoItemsAsync.
            motoTeiCell.ItemsSource = this.motoTeiKbnList;

            // 複合単価行設分印刷
            CheckBoxCellType check5CellS10 = new CheckBoxCellType();

            #region 複合単価計算方式
            ComboBoxCellType fukugoKeisanHo = new ComboBoxCellType();
            fukugoKeisanHo.ContentPath = contentPath;
            fukugoKeisanHo.SelectedValuePath = selectedValuePath;
            fukugoKeisanHo.ItemsSource = this.fukugoKeisanHoList;
            #endregion

            // 列の数ごとに各セルのタイプを設定
            for (int i = 0; i < this.detailSpread.ColumnCount; i++)
            {
                // Every column gets the same cell types, and one instance of each type is shared
                // by all cells of its row.
                this.detailSpread.Cells[ROW_INDEX_COL_NAME, i].CellType = textCell;
                this.detailSpread.Cells[ROW_INDEX_COL_BACK_COLOR, i].CellType = buttonCell;
                this.detailSpread.Cells[ROW_INDEX_SURYO_KITEI, i].CellType = motoTeiCell;
                this.detailSpread.Cells[ROW_INDEX_TANKA_KITEI, i].CellType = motoTeiCell;
                this.detailSpread.Cells[ROW_INDEX_FUKUGO_TANKA, i].CellType = check5CellS10;
                this.detailSpread.Cells[ROW_INDEX_FUKUGO_TANKA, i].HorizontalAlignment = CellHorizontalAlignment.Center;
                this.detailSpread.Cells[ROW_INDEX_FUKUGO_KEISANHO, i].CellType = fukugoKeisanHo;
            }
            #endregion

            #region 背景色を設定
            // Column header i is coloured from element i of the detail list, so detail order and
            // column order must agree.
            foreach (var z in this.vmBukenSetei.BukenSeteiDetailList.Select((detail, index) => new { detail = detail, index = index }))
            {
                // Details whose MOTO_TEI_KBN is 90, 91, 92 or 93 keep the default header colour.
                // For all others GAMEN_BACK_COLOR must be non-null, because .Value on a null
                // nullable throws InvalidOperationException.
                if (z.detail.MOTO_TEI_KBN != 90 &&
                    z.detail.MOTO_TEI_KBN != 91 &&
                    z.detail.MOTO_TEI_KBN != 92 &&
                    z.detail.MOTO_TEI_KBN != 93)
                {
                    this.detailSpread.ColumnHeader[0, z.index].Background = new System.Windows.Media.SolidColorBrush(SYMETEC_COMMON_LIB.Utility.CommonUtility.Int2Color(z.detail.GAMEN_BACK_COLOR.Value));
                }
            }
            #endregion

            // システム種類により、行の可視性を調整
            switch (App.Current.SystemType)
            {
                // For SystemType 0, rows 4 and 5 (the two FUKUGO rows) are hidden, rd2 sizes to
                // its content, and the window height becomes 690. That replaces any height the
                // constructor set.
                case 0:
                    this.rd2.Height = GridLength.Auto;
                    this.Height = 690;
                    this.detailSpread.Rows[4].IsVisible = false;
                    this.detailSpread.Rows[5].IsVisible = false;
                    break;
            }

            // オプションにより、行の可視性と編集可否を調整
            switch (App.Current.OptionCode)
            {
                case ClientConstant.OPT_CODE.OBLATIX:
                    // Rows 2 and 3 are the quantity and price moto-tei rows. Hiding them does not
                    // remove them from checkInputData, which still runs the cycle check on their
                    // values.
                    this.detailSpread.Rows[2].IsVisible = false;
                    this.detailSpread.Rows[3].IsVisible = false;

                    // In columns 0 to 2 the name cell is locked, and the colour button is swapped
                    // for the shared text cell, also locked. Those three columns keep their names
                    // and colours.
                    foreach (var z in new[] { 0, 1, 2 })
                    {
                        this.detailSpread.Cells[ROW_INDEX_COL_NAME, z].Locked = true;
                        this.detailSpread.Cells[ROW_INDEX_COL_BACK_COLOR, z].CellType = textCell;
                        this.detailSpread.Cells[ROW_INDEX_COL_BACK_COLOR, z].Locked = true;
                    }
                    break;
            }
        }

        /// <summary>
        /// 延件使用チェックをする
        /// </summary>
        /// <param name="bukenNo">不件番号</param>
        /// <returns>延件使用チェックができたらtrue、失敗した場合はfalse</returns>
        public async Task<bool> SetHaitaAsync(int? bukenNo)
        {
            // 延件使用チェック
            var prm = new UdtKeyBukenUchiwakePrm();
            // Only BUKEN_NO is set; UCHIWAKE_NO is sent as null.
            prm.BUKEN_NO = bukenNo;
            prm.UCHIWAKE_NO = null;

            EsHttpClient client = EsHttpClient.Instance;
            // Any status other than FAILURE counts as success here.
            var httpRes = await client.SendRequestAsync(this, "E010_Mitsumori.svc/GetHaitaInfo", prm);

            string status = BRATEFEN.Utility.ServiceUtility.GetStatus(httpRes);

            // NG
            if ((ServiceStatusConstant.E010_GET_HAITA_INFO)Enum.Parse(typeof(ServiceStatusConstant.E010_GET_HAITA_INFO), status) == ServiceStatusConstant.E010_GET_HAITA_INFO.FAILURE)
            {
                // FAILURE means the lock was not obtained, so the response body is read as the
                // list of current users for the info dialog. IsHaitaOn false stops the Closing
                // handler from asking for a release.
                this.IsHaitaOn = false;
                this.userList = BRATEFEN.Utility.ServiceUtility.GetResponseObject<IEnumerable<UdtUchiwakeHaitaRet>>(httpRes);
            }
            else
            {
                // 処理はそのまま進める（外部からこの関数を呼び出したときの参照用）
                this.IsHaitaOn = true;
            }

            // Returns the stored flag, so true also means the Closing handler will later call
            // DelBukenHaitaAsync.
            return this.IsHaitaOn;
        }

        /// <summary>
        /// 延件解除する
        /// </summary>
        /// <param name="bukenNo">不件番号</param>
        /// <returns>延件解除ができたらtrue、失敗した場合はfalse</returns>
        public async Task<bool> DelBukenHaitaAsync(int? bukenNo)
        {
            #region 延件解除
            var prm = new UdtKeyBukenUchiwakePrm();
            prm.BUKEN_NO = bukenNo;
            prm.UCHIWAKE_NO = null;

            EsHttpClient client = EsHttpClient.Instance;
            // Sends the same key shape as SetHaitaAsync: the buken number with a null UCHIWAKE_NO.
            var httpRes = await client.SendRequestAsync(this, "E010_Mitsumori.svc/DelHaitaInfo", prm);

            string status = BRATEFEN.Utility.ServiceUtility.GetStatus(httpRes);

            // NG
            if ((ServiceStatusConstant.E010_DEL_HAITA_INFO)Enum.Parse(typeof(ServiceStatusConstant.E010_DEL_HAITA_INFO), status) != ServiceStatusConstant.E010_DEL_HAITA_INFO.SUCCESS)
            {
                // Unlike most calls in this window, only an explicit SUCCESS counts here, and any
                // other member gives false.
                return false;
            }
            #endregion
            return true;
        }

        #region 登録処理
        #region 色選択ボタン・イベント
        /// <summary>
        /// 背景色選択ボタンが押下された場合
        /// </summary>
        /// <param name="sender">イベントが発生したオブジェクト(Button)</param>
        /// <param name="e">イベント引数</param>
        private void iroSentaku_Click(object sender, RoutedEventArgs e)
        {
            // KColorDialog returns a Windows Forms DialogResult. Only OK writes the chosen ARGB
            // value into BUKEN_COLOR; any other result leaves the colour as it was.
            KColorDialog colorDialog = new KColorDialog();
            var result = colorDialog.ShowDialog();

            switch (result)
            {
                case System.Windows.Forms.DialogResult.OK:
                    this.vmBukenSetei.BukenSetei.BUKEN_COLOR = colorDialog.ColorARGB;
                    break;

                default:
                    break;
            }
        }
        #endregion

        #region 登録ボタン・イベント
        /// <summary>
        /// ◆OKボタン 
        /// </summary>
        /// <param name="sender">イベントが発生したオブジェクト(Button)</param>
        /// <param name="e">イベント引数</param>
        private async void ok_Click(object sender, RoutedEventArgs e)
        {
            // 値をチェックして登録する
            if (this.checkInputData())
            {
                // 画面上の配列を戻す
                this.convertBukenSeteiDetailToUpdate();

                // データ更新
                var result = await this.updateData();

                // Only a successful update closes the dialog with true. On failure the window
                // stays open with the edited values, and the next OK writes them back again. When
                // checkInputData fails, it has already shown its own message.
                if (result == CommonConstant.RESULT.SUCCESS)
                {
                    MessageBox.Show(string.Format(Message.IC120_001, CaptionChangeUtility.PJ_BUKEN_txt_Buken), Display.DLG_UPDATE_RESULT, MessageBoxButton.OK, MessageBoxImage.Information);

                    this.DialogResult = true;
                }
                else
                {
                    MessageBox.Show(Message.EZ999_006, Display.DLG_UPDATE_ERROR, MessageBoxButton.OK, MessageBoxImage.Error);
                }
            }
        }

        /// <summary>
        /// ◆データチェック
        /// </summary>
        /// <returns>◆データがチェックできたらtrue、できなかった場合はfalse</returns>
        private bool checkInputData()
        {
            #region 数値入力欄
            // Checks stop at the first failure: first the two numeric inputs, then empty column
            // names in the grid, then the two cycle checks. Each failure shows one message and
            // returns false.
            if (!this.saiyoTankaRtInput.CheckValue())
            {
                this.saiyoTankaRtInput.Focus();
                MessageBox.Show(Message.EZ999_002, Display.DLG_INPUT_ERROR, MessageBoxButton.OK, MessageBoxImage.Error);
                return false;
            }
            if (!this.shohizeiRtInput.CheckValue())
            {
                this.shohizeiRtInput.Focus();
                MessageBox.Show(Message.EZ999_002, Display.DLG_INPUT_ERROR, MessageBoxButton.OK, MessageBoxImage.Error);
                return false;
            }
            #endregion

            // 詳細明細の列名
            for (int i = 0; i < this.detailSpread.ColumnCount; i++)
            {
                // テキストがない場合はエラー
                if (string.IsNullOrEmpty(this.detailSpread.Cells[ROW_INDEX_HEADER, i].Text))
                {
                    // アクティブセルをセットする
                    this.detailSpread.Focus();
                    // Focus goes to the grid and the active cell moves to the empty name, so the
                    // user lands there after closing the message.
                    this.detailSpread.ActiveCellPosition = new CellPosition(ROW_INDEX_HEADER, i);

                    MessageBox.Show(Message.EZ999_001, Display.DLG_INPUT_ERROR, MessageBoxButton.OK, MessageBoxImage.Error);
                    return false;
                }
            }

            #region スプレッドグリッドにかかわる値検証
            // 数量規定区分
            if (!this.chkSuryoKiteiKbn())
            {
                // EC120_002 is formatted with the row label, so the same message serves both
                // moto-tei rows.
                var title = string.Format(Message.EC120_002, Display.TXT_SURYO_KITEI_MOTO_TEI_KBN);
                MessageBox.Show(title, Display.DLG_INPUT_ERROR, MessageBoxButton.OK, MessageBoxImage.Error);
                return false;
            }

            // 単価規定区分
            if (!this.chkTankaKiteiKbn())
            {
                var title = string.Format(Message.EC120_002, Display.TXT_TANKA_KITEI_MOTO_TEI_KBN);
                MessageBox.Show(title, Display.DLG_INPUT_ERROR, MessageBoxButton.OK, MessageBoxImage.Error);
                return false;
            }
            #endregion

            return true;
        }

        /// <summary>
        /// 値検証：数量規定分離元定区分
        /// </summary>
        private bool chkSuryoKiteiKbn()
        {
            // Maps each detail's MOTO_TEI_KBN to its stored quantity reference. ToDictionary
            // throws if two details share a MOTO_TEI_KBN or one is null, so those keys must be
            // unique and set.
            var list = this.vmBukenSetei.BukenSeteiDetailList.
                        ToDictionary(
                                    n => n.MOTO_TEI_KBN,
                                    n => n.DEFAULT_SU_MOTO_TEI_KBN);

            // The grid's current values come from row 2 of the display list, and chkKiteiKbnJunkan
            // lays them over the stored values.
            var objSuryoMotoTeiKbn = this.vmBukenSetei.BukenSeteiDetailForDisplay[ROW_INDEX_SURYO_KITEI] as VmMototeiInt;

            return this.chkKiteiKbnJunkan(list, objSuryoMotoTeiKbn);
        }

        /// <summary>
        /// 値検証：単価規定分離元定区分
        /// </summary>
        private bool chkTankaKiteiKbn()
        {
            var list = this.vmBukenSetei.BukenSeteiDetailList.
                        ToDictionary(
                                    n => n.MOTO_TEI_KBN,
                                    n => n.DEFAULT_TN_MOTO_TEI_KBN);

            var objTnMotoTeiKbn = this.vmBukenSetei.BukenSeteiDetailForDisplay[ROW_INDEX_TANKA_KITEI] as VmMototeiInt;

            return this.chkKiteiKbnJunkan(list, objTnMotoTeiKbn);
        }

        /// <summary>
        /// 値検証：分離元定区分 共通
        /// </summary>
        /// <param name="dicDetailValue">不件設定詳細の値</param>
        /// <param name="kiteiMotoTeiKbn">スプレッドグリッドの値</param>
        /// <returns>規定条件をクリアする場合true、しない場合false</returns>
        private bool chkKiteiKbnJunkan(Dictionary<int?, int?> dicDetailValue, VmMototeiInt kiteiMotoTeiKbn)
        {
            // スプレッドグリッドの値を詰め替える
            var properties = kiteiMotoTeiKbn.GetType().GetProperties().OrderBy(item => item.Name).ToArray();
            // detailKeys[k] is the MOTO_TEI_KBN of detail element k. This pairs the kth property
            // by name with the kth detail, as convertBukenSeteiDetailToDisp does.
            var detailKeys = this.vmBukenSetei.BukenSeteiDetailList.Select(n => n.MOTO_TEI_KBN).ToArray();

            foreach (var z in properties.Select((property, index) => new { property = property, index = index }))
            {
                // Values read from the grid are stored under the MOTO_TEI_KBN of the detail row for
                // that column, replacing the value held under that key.
                dicDetailValue[detailKeys[z.index]] = (int?)z.property.GetValue(kiteiMotoTeiKbn);
            }

            // 処理本体
            int cntRepeat = 1;
            // Every entry starts its own walk at depth 1, because cntRepeat never changes in this
            // outer loop.
            foreach (var detailValue in dicDetailValue)
            {
                // Example with keys 1, 2, 3 and values 1→2, 2→3, 3→1. The walk from value 2 looks
                // up key 2 at depth 1, key 3 at depth 2 and key 1 at depth 3. Depth 4 then exceeds
                // the 3 entries, so it returns false. With 2→null instead, the walk meets the null
                // at depth 2 and passes.
                if (!this.chkKiteiKbnJunkanRepeat(dicDetailValue, cntRepeat, detailValue.Value))
                {
                    return false;
                }
            }

            return true;
        }

        /// <summary>
        /// 値検証：分離元定区分 循環値検証
        /// </summary>
        /// <param name="dicDetailValue">スプレッドグリッドの値</param>
        /// <param name="cntRepeat">再帰の回数</param>
        /// <param name="refferValue">参照値</param>
        /// <returns>規定条件をクリアする場合true、しない場合false</returns>
        private bool chkKiteiKbnJunkanRepeat(Dictionary<int?, int?> dicDetailValue, int cntRepeat, int? refferValue)
        {
            // 再帰の回数が要素数を超えた場合は循環している
            if (cntRepeat > dicDetailValue.Count)
            {
                // A depth above the entry count means the chain has revisited a key, so the
                // references loop. A chain that visits each entry once stops at a depth no larger
                // than the count; a self reference such as 1→1 also fails here.
                return false;
            }

            // 参照先がない場合はおしまい
            if (refferValue == null)
            {
                // A null reference ends the chain without error. A value that is no key also ends
                // it, because the lookup below finds nothing to follow.
                return true;
            }

            // 参照値をキーに持つ要素の値
            var list = dicDetailValue.Where(A => A.Key == refferValue).Select(A => A.Value).ToArray();

            // 再帰呼び出し
            foreach (var z in list)
            {
                // Keys are unique, so at most one value is followed at each step.
                if (!this.chkKiteiKbnJunkanRepeat(dicDetailValue, cntRepeat + 1, z))
                {
                    return false;
                }
            }

            return true;
        }

        /// <summary>
        /// VM不件設定情報の各値を更新する
        /// </summary>
        private void convertBukenSeteiDetailToUpdate()
        {
            // Reverses convertBukenSeteiDetailToDisp: the kth property by name of each row object
            // is written into detail element k.
            var bukenSeteiDetailArray = this.vmBukenSetei.BukenSeteiDetailList.ToArray();

            // 内容はconvertBukenSeteiDetailToDispを参照

            #region VmMototeiStringのプロパティの値を更新
            var motoTeiStr = this.vmBukenSetei.BukenSeteiDetailForDisplay[ROW_INDEX_COL_NAME] as VmMototeiString;

            var properties = motoTeiStr.GetType().GetProperties().OrderBy(item => item.Name).ToArray();

            foreach (var z in properties.Select((property, index) => new { property = property, index = index }))
            {
                bukenSeteiDetailArray[z.index].HYOJIYO_RETSU_MEISHO = z.property.GetValue(motoTeiStr).ToString();
            }
            #endregion

            #region VmMototeiIntのプロパティの値を更新
            var suryoMotoTeiKbn = this.vmBukenSetei.BukenSeteiDetailForDisplay[ROW_INDEX_SURYO_KITEI] as VmMototeiInt;

            properties = suryoMotoTeiKbn.GetType().GetProperties().OrderBy(item => item.Name).ToArray();

            foreach (var z in properties.Select((property, index) => new { property = property, index = index }))
            {
                bukenSeteiDetailArray[z.index].DEFAULT_SU_MOTO_TEI_KBN = (int?)z.property.GetValue(suryoMotoTeiKbn);
            }

            var tankaMotoTeiKbn = this.vmBukenSetei.BukenSeteiDetailForDisplay[ROW_INDEX_TANKA_KITEI] as VmMototeiInt;

            // The property array from the quantity row is reused for the price row here. It is
            // used again for row 5 below, since all three rows are VmMototeiInt.
            foreach (var z in properties.Select((property, index) => new { property = property, index = index }))
            {
                bukenSeteiDetailArray[z.index].DEFAULT_TN_MOTO_TEI_KBN = (int?)z.property.GetValue(tankaMotoTeiKbn);
            }
            #endregion

            #region VmMototeiBoolのプロパティの値を更新
            var fukugoStrFlg = this.vmBukenSetei.BukenSeteiDetailForDisplay[ROW_INDEX_FUKUGO_TANKA] as VmMototeiBool;

            var boolProperties = fukugoStrFlg.GetType().GetProperties().OrderBy(item => item.Name).ToArray();

            foreach (var z in boolProperties.Select((property, index) => new { property = property, index = index }))
            {
                bukenSeteiDetailArray[z.index].FUKUGO_FLG = (bool?)z.property.GetValue(fukugoStrFlg);
            }
            #endregion

            #region VmMototeiIntのプロパティの値を更新[複合単価計算方式]
            var fukugoHoshikiKbn = this.vmBukenSetei.BukenSeteiDetailForDisplay[ROW_INDEX_FUKUGO_KEISANHO] as VmMototeiInt;

            // Same VmMototeiInt property order as above, now read from row 5 into
            // FUKUGO_HOSHIKI_KBN.
            foreach (var z in properties.Select((property, index) => new { property = property, index = index }))
            {
                bukenSeteiDetailArray[z.index].FUKUGO_HOSHIKI_KBN = (int?)z.property.GetValue(fukugoHoshikiKbn);
            }
            #endregion
        }

        /// <summary>
        /// データの更新を行う
        /// </summary>
        /// <returns>データの更新ができたらCommonConstant.RESULT.SUCCESS、できなかった場合はCommonConstant.RESULT.FAILURE</returns>
        protected override async Task<CommonConstant.RESULT> updateData()
        {
            EsHttpClient client = EsHttpClient.Instance;
            // The whole vmBukenSetei is sent. The colour from iroSentaku_Click and the values
            // written back from the grid go in this one request.
            HttpResponseMessage httpRes = await client.SendRequestAsync(this, "C120_BukenSetei.svc/UpdateBukenSetei", this.vmBukenSetei);

            string status = BRATEFEN.Utility.ServiceUtility.GetStatus(httpRes);

            // Any status other than FAILURE counts as success, unlike DelBukenHaitaAsync, which
            // requires SUCCESS.
            if ((ServiceStatusConstant.C120_UPDATE_BUKEN_SETEI)Enum.Parse(typeof(ServiceStatusConstant.C120_UPDATE_BUKEN_SETEI), status) == ServiceStatusConstant.C120_UPDATE_BUKEN_SETEI.FAILURE)
            {
                return CommonConstant.RESULT.FAILURE;
            }
            else
            {
                return CommonConstant.RESULT.SUCCESS;
            }
        }
        #endregion

        #region 取消ボタン・イベント
        /// <summary>
        /// ◆取消ボタン
        /// </summary>
        /// <param name="sender">イベントが発生したオブジェクト(Button)</param>
        /// <param name="e">イベント引数</param>
        private void cancel_Click(object sender, RoutedEventArgs e)
        {
            // Closing with false still raises the Closing event, so a held lock is released there
            // in this case too.
            this.DialogResult = false;
        }
        #endregion
        #endregion

        #region 終了処理

        /// <summary>
        /// 画面クローズ
        /// </summary>
        /// <param name="sender">イベントが発生したオブジェクト(Window)</param>
        /// <param name="e">イベント引数</param>
        private async void C120_010_Closing(object sender, CancelEventArgs e)
        {
            // 延件中の場合は解除する
            if (this.IsHaitaOn)
            {
                // Runs on every close, whether by OK, Cancel or otherwise, but only when
                // SetHaitaAsync earlier returned true.
                await this.DelBukenHaitaAsync(this.bukenNo);
            }
        }
        #endregion

        #region イベント
        /// <summary>
        /// テキスト変更時
        /// </summary>
        /// <param name="sender">イベントが発生したオブジェクト</param>
        /// <param name="e">イベント引数。</param>
        private void saiyoTankaRtInput_TextChanged(object sender, TextChangedEventArgs e)
        {
            // Example: text that becomes ".5" is changed to "0.5", with the caret moved to the
            // end. The Text assignment raises this handler again, but the new text starts with
            // "0", so nothing more changes.
            KNumTextBox textBox = (KNumTextBox)e.Source;
            // 文字列が「.」で始まる場合
            if (textBox.Text.StartsWith("."))
            {
                // 「0」を前方に追加
                textBox.Text = "0" + textBox.Text;
                // カーソル位置を末尾にする
                textBox.SelectionStart = textBox.Text.Length;
            }
        }

        /// <summary>
        /// テキスト入力時
        /// </summary>
        /// <param name="sender">イベントが発生したオブジェクト</param>
        /// <param name="e">イベント引数。</param>
        private void saiyoTankaRtInput_PreviewTextInput(object sender, TextCompositionEventArgs e)
        {
            // Builds the text as it would be after this input and sets e.Handled true, which
            // rejects the input, unless the result has at most three integer digits and at most
            // two decimals. The finally block sets e.Handled on every path, including the early
            // returns.
            bool blnHandled = false;
            Regex regex = null;
            KNumTextBox textBox = (KNumTextBox)e.Source;
            // 入力前の文字列を取得
            string strTarget = textBox.Text;
            // 入力前のカーソル開始位置を取得
            int intSelectionStart = textBox.SelectionStart;
            // 選択されている文字数を取得
            int intSelectionLength = textBox.SelectionLength;
            // 入力された文字を取得
            string inputData = e.Text;
            string tempString = null;
            try
            {
                // 正規表現を宣言
                regex = new Regex("[0-9]|\\.");
                // 入力データが半角の数字、小数点でない場合
                if (!regex.IsMatch(inputData))
                {
                    // IsMatch succeeds if a digit or a dot occurs anywhere in the input text;
                    // otherwise the input is rejected here.
                    blnHandled = true;
                    return;
                }
                // 選択されている文字を除く
                if (0 < intSelectionLength)
                {
                    // Selected text is removed first because typed input replaces the selection.
                    // For example, "123" with "23" selected and "4" typed is checked as "14".
                    tempString = strTarget.Remove(intSelectionStart, intSelectionLength);
                }
                else
                {
                    tempString = strTarget;
                }
                // 小数点がすでに存在し、新規に入力された値も小数点の場合はエラー扱い
                if (tempString.Contains(".") && inputData.Contains("."))
                {
                    // Only one dot is allowed. A dot inside the selection being replaced does not
                    // count, because it was removed above.
                    blnHandled = true;
                    return;
                }
                // カーソルが存在する部分に新規の入力データを挿入
                tempString = tempString.Insert(intSelectionStart, inputData);

                // 文字列が「.」で始まる場合は「0」を前方に追加
                if (tempString.StartsWith("."))
                {
                    // The zero is added only to the string being checked. The text itself gets it
                    // from saiyoTankaRtInput_TextChanged.
                    tempString = "0" + tempString;
                }

                // 小数点が存在する場合
                string tmp = tempString;
                // Example: "12.34" splits into decimals "34" and integer part "12", and both pass.
                // One more digit gives "345", which is rejected. A trailing dot, as in "12.", is
                // checked as "12".
                if (tempString.Contains("."))
                {
                    // 小数点以下の値を取得
                    string tmp2 = tempString.Substring(tempString.IndexOf(".") + 1);
                    if (!string.IsNullOrEmpty(tmp2))
                    {
                        regex = new Regex("^([0-9]{1,2}$)");
                        // 小数点以下が2桁以内でない場合はエラー扱い
                        if (!regex.IsMatch(tmp2))
                        {
                            blnHandled = true;
                            return;
                        }
                        // 整数部分を取得
                        tmp = tempString.Substring(0, tempString.IndexOf("."));
                    }
                    else
                    {
                        // 小数点だけの時は「.」を抜いたものを扱う
                        tmp = tempString.Replace(".", string.Empty);
                    }
                }
                // Example: "999" passes, but a fourth digit, "9999", fails. An empty integer part
                // cannot reach this check, because of the leading-zero step above.
                regex = new Regex("^([0-9]{1,3}$)");
                // 整数部分が3桁以内でない場合はエラー扱い
                if (!regex.IsMatch(tmp))
                {
                    blnHandled = true;
                    return;
                }
            }
            finally
            {
                e.Handled = blnHandled;
            }
        }

        /// <summary>
        /// キーダウン時
        /// </summary>
        /// <param name="sender">イベントが発生したオブジェクト</param>
        /// <param name="e">イベント引数。</param>
        private void saiyoTankaRtInput_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            // Space and the numeric-keypad minus (Key.Subtract) are swallowed at key level. Every
            // other key passes on, and typed characters are then filtered in
            // saiyoTankaRtInput_PreviewTextInput.
            switch (e.Key)
            {
                case Key.Space:
                case Key.Subtract:
                    e.Handled = true;
                    break;

                default:
                    e.Handled = false;
                    break;
            }
        }
        #endregion

        #endregion
    }
}
