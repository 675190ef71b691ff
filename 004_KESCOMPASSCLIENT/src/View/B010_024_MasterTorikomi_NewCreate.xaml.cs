/*
 * Shows a modal dialog where the user names a new master generation and picks a branch and a
 * fiscal year for it. The constructor takes the id of the button that opened the dialog, a
 * starting name and two combo indexes to preselect. On Loaded, the window fetches the branch list
 * and the general-name list for category 4140 from web services, binds them to the two combo
 * boxes, and only then applies the indexes. OK copies the edited name into a public property and
 * closes with DialogResult true; Cancel closes with false. setShiten_Nendo maps a button id to one
 * group of public name, branch-code and year properties, filled from the current text box and
 * combo selections, and these properties can still be read after the window has closed.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;
using K_ESCOMPASS_COMMON_LIB.Constant;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using K_ESCOMPASS_COMMON_LIB.DataObject.WebService;
using K_ESCOMPASS_CLIENT.Common.Utility;
using K_ESCOMPASS_CLIENT.Resource;
using K_ESCOMPASS_CLIENT.Utility;
using BRATEFEN.Utility;
using SYMETEC_COMMON_LIB.DataObject.UserDataType;
using Newtonsoft.Json;

namespace K_ESCOMPASS_CLIENT.View
{
    /// <summary>
    /// B010_024_MasterTorikomi_NewCreate.xaml の相互作用ロジック
    /// </summary>
    public partial class B010_024_MasterTorikomi_NewCreate : IG_CLIENT_CUSTOM.KXamRibbonWindow
    {
        /// <summary>
        ///  建物構造コンボ1ボタンの定数
        /// </summary>
        private const string CREATE_BUZAI_1 = "Btn_CreateNewBuzai1";
        /// <summary>
        /// Ids of the second to fifth building-structure buttons. setShiten_Nendo compares its
        /// target string with each CREATE_ constant in turn to choose which property group to fill.
        /// </summary>
        private const string CREATE_BUZAI_2 = "Btn_CreateNewBuzai2";
        private const string CREATE_BUZAI_3 = "Btn_CreateNewBuzai3";
        private const string CREATE_BUZAI_4 = "Btn_CreateNewBuzai4";
        private const string CREATE_BUZAI_5 = "Btn_CreateNewBuzai5";

        /// <summary>
        ///  提出用掛目コンボボタンの定数
        /// </summary>
        private const string CREATE_TEIKAKE = "Btn_CreateNewTeikake";

        /// <summary>
        ///  Grpメイ他コンボボタンの定数
        /// </summary>
        private const string CREATE_GRPMEI = "Btn_CreateGrpMeiMst";

        /// <summary>
        ///  物件概要分析表コンボボタンの定数
        /// </summary>
        private const string CREATE_BUKENGAI_BUNSEKI = "Btn_CreateBukenGaiBunMst";

        /// <summary>
        ///  限度額コンボボタンの定数
        /// </summary>
        private const string CREATE_GENTANI = "Btn_CreateGentaniMst";

        /// <summary>
        ///  用途/施工別1コンボボタンの定数
        /// </summary>
        private const string CREATE_YOTOSEKO_BETSU1 = "Btn_CreateNewYoSeKakeMst1";

        /// <summary>
        ///  用途/施工別2コンボボタンの定数
        /// </summary>
        private const string CREATE_YOTOSEKO_BETSU2 = "Btn_CreateNewYoSeKakeMst2";

        /// <summary>
        ///  主查科目コンボボタンの定数
        /// </summary>
        private const string CREATE_SHUSAIKAMOKU = "Btn_CreateNewShuSaiKamokuMst";

        /// <summary>
        ///  労務単価コンボボタンの定数
        /// </summary>
        /// ・EゲートコンポーネントのSETEI_RomuTnMstを
        /// 　SP_RomuTnMstにコンバートして使用する為、
        /// 　定数も修正する。
        private const string CREATE_ROMU_TANKA = "Btn_CreateNewRomuTnMst";

        /// <summary>
        ///  火災保険料率設定用コンボボタンの定数
        /// </summary>
        /// ・EゲートコンポーネントのSETEI_YakanMstを
        /// 　火災保険料率設定コンボボタン用に作り変えている。
        private const string CREATE_YAKANKBN = "Btn_CreateNewYakanKbn";

        /// <summary>
        ///  限度額対象外算定結果コンボボタンの定数
        /// </summary>
        /// ・EゲートコンポーネントのSETEI_LimitOverMstをコンバートして
        /// 　使用する為、定数も修正する。
        private const string CREATE_KINGAKU_TAISHOGAI = "Btn_CreateNewKgTaishogai";

        /// <summary>
        ///  意識修繕係数コンボボタンの定数
        /// </summary>
        private const string CREATE_ISHIKI_SHUYAKU = "Btn_CreateNewIshikiShuyaku";

        /// <summary>
        ///  開放端末階数調整用コンボボタンの定数
        /// </summary>
        private const string CREATE_KAISO_HASU = "Btn_CreateNewKaisoHasu";
        /// <summary>
        /// アスタリスク
        /// </summary>
        private const char ASTERISK = '*';

        /// <summary>
        /// 選択した世代に入っている値を"新規作成入力画面"の建物コードコンボに表示
        /// </summary>
        public string shinki_BuzaiCombo1_SedaiNM { get; set; }
        /// <summary>
        /// Branch code and year chosen for building-structure combo 1. The year is nullable and
        /// stays null when the year combo had no selected value.
        /// </summary>
        public string shinki_BuzaiCombo1_ShitenCD { get; set; }
        public int? shinki_BuzaiCombo1_Nendo { get; set; }

        /// <summary>
        /// Groups 2 to 5 follow the same pattern as group 1: a generation name, a branch code as a
        /// string and a nullable year. Each group is written only by the setShiten_Nendo branch for
        /// its own button id.
        /// </summary>
        public string shinki_BuzaiCombo2_SedaiNM { get; set; }
        public string shinki_BuzaiCombo2_ShitenCD { get; set; }
        public int? shinki_BuzaiCombo2_Nendo { get; set; }
        public string shinki_BuzaiCombo3_SedaiNM { get; set; }
        public string shinki_BuzaiCombo3_ShitenCD { get; set; }
        public int? shinki_BuzaiCombo3_Nendo { get; set; }
        public string shinki_BuzaiCombo4_SedaiNM { get; set; }
        public string shinki_BuzaiCombo4_ShitenCD { get; set; }
        public int? shinki_BuzaiCombo4_Nendo { get; set; }
        public string shinki_BuzaiCombo5_SedaiNM { get; set; }
        public string shinki_BuzaiCombo5_ShitenCD { get; set; }
        public int? shinki_BuzaiCombo5_Nendo { get; set; }

        /// <summary>
        /// 選択した世代に入っている値を"新規作成入力画面"の提出用掛目コンボに表示
        /// </summary>
        public string shinki_TeishutsuKakeritsu_SedaiNM { get; set; }
        /// <summary>
        /// Branch code and year that go with shinki_TeishutsuKakeritsu_SedaiNM. The prefix differs
        /// from that name property, so trace the CREATE_TEIKAKE result by both names.
        /// </summary>
        public string shinki_Teikake_ShitenCD { get; set; }
        public int? shinki_Teikake_Nendo { get; set; }

        /// <summary>
        /// 選択した世代に入っている値を"新規作成入力画面"のGrpメイ他を表示
        /// </summary>
        public string shinki_GrpMeiTa_SedaiNM { get; set; }
        public string shinki_GrpMei_ShitenCD { get; set; }
        public int? shinki_GrpMei_Nendo { get; set; }

        /// <summary>
        /// 選択した世代に入っている値を"新規作成入力画面"の物件概要分析表を表示
        /// </summary>
        public string shinki_BukenGaiyoBunseki_SedaiNM { get; set; }
        public string shinki_BukenGaiBunseki_ShitenCD { get; set; }
        public int? shinki_BukenGaiBunseki_Nendo { get; set; }

        /// <summary>
        /// 選択した世代に入っている値を"新規作成入力画面"の限度額を表示
        /// </summary>
        public string shinki_Gentani_SedaiNM { get; set; }
        public string shinki_Gentani_ShitenCD { get; set; }
        public int? shinki_Gentani_Nendo { get; set; }

        /// <summary>
        /// 選択した世代に入っている値を"新規作成入力画面"の用途/施工別1コンボに表示
        /// </summary>
        public string shinki_YotoSekoBugakari1_SedaiNM { get; set; }
        /// <summary>
        /// The YoSeBetsu1 prefix is paired with the name property shinki_YotoSekoBugakari1_SedaiNM.
        /// The CREATE_YOTOSEKO_BETSU1 branch fills all three together, and group 2 pairs its names
        /// the same way.
        /// </summary>
        public string shinki_YoSeBetsu1_ShitenCD { get; set; }
        public int? shinki_YoSeBetsu1_Nendo { get; set; }

        /// <summary>
        /// 選択した世代に入っている値を"新規作成入力画面"の用途/施工別2コンボに表示
        /// </summary>
        public string shinki_YotoSekoBugakari2_SedaiNM { get; set; }
        public string shinki_YoSeBetsu2_ShitenCD { get; set; }
        public int? shinki_YoSeBetsu2_Nendo { get; set; }

        /// <summary>
        /// 選択した世代に入っている値を"新規作成入力画面"の主査科目コンボに表示
        /// </summary>
        public string shinki_ShuSaiKamoku_SedaiNM { get; set; }
        public string shinki_ShuSaiKamoku_ShitenCD { get; set; }
        public int? shinki_ShuSaiKamoku_Nendo { get; set; }

        /// <summary>
        /// 選択した世代に入っている値を"新規作成入力画面"の火災保険料率設定用コンボに表示
        /// </summary>
        public string shinki_YakanKbn_SedaiNM { get; set; }
        public string shinki_YakanKbn_ShitenCD { get; set; }
        public int? shinki_YakanKbn_Nendo { get; set; }

        /// <summary>
        /// 選択した世代に入っている値を"新規作成入力画面"の限度額対象外算定結果コンボに表示
        /// </summary>
        public string shinki_KgTaishogai_SedaiNM { get; set; }
        public string shinki_KgTaishogai_ShitenCD { get; set; }
        public int? shinki_KgTaishogai_Nendo { get; set; }

        /// <summary>
        /// 選択した世代に入っている値を"新規作成入力画面"の意識修繕係数コンボに表示
        /// </summary>
        public string shinki_IshikiShuyaku_SedaiNM { get; set; }
        public int? shinki_IshikiShuyaku_Nendo { get; set; }
        public string shinki_IshikiShuyaku_ShitenCD { get; set; }

        /// <summary>
        /// 選択した世代に入っている値を"新規作成入力画面"の開放端末階数調整用コンボに表示
        /// </summary>
        public string shinki_KaisoHasu_SedaiNM { get; set; }
        public string shinki_KaisoHasu_ShitenCD { get; set; }
        public int? shinki_KaisoHasu_Nendo { get; set; }

        /// <summary>
        /// 選択した世代に入っている値を"新規作成入力画面"の労務単価表示
        /// </summary>
        public string shinki_RomuTn_SedaiNM { get; set; }
        public string shinki_RomuTn_ShitenCD { get; set; }
        public int? shinki_RomuTn_Nendo { get; set; }

        /// <summary>
        /// Indexes the Loaded handler selects once both lists are bound. In the branch combo, index
        /// 0 is the blank row inserted during loading, so each real branch sits one place later
        /// than in the service result.
        /// </summary>
        public int shitenIndex { get; set; }
        public int nendoIndex { get; set; }

        /// <summary>
        /// Id of the button that opened the dialog, compared against the CREATE_ constants. While
        /// it is null or empty, the OK click does nothing.
        /// </summary>
        private string targetData { get; set; }

        /// <summary>
        /// Generation name passed in by the opener. Its leading asterisks are stripped before it is
        /// shown.
        /// </summary>
        private string newSedaiName { get; set; }

        /// <summary>
        /// Only stores the arguments. Nothing is fetched here; both combos are filled later by the
        /// Loaded handler, which reads these values.
        /// </summary>
        public B010_024_MasterTorikomi_NewCreate(string targetData, string sedaiName, int shitenIndex, int nendoIndex)
        {
            this.targetData = targetData;
            newSedaiName = sedaiName;
            this.shitenIndex = shitenIndex;
            this.nendoIndex = nendoIndex;
            InitializeComponent();
        }

        /// <summary>
        /// Fills the window title, the three field labels and the two button captions from the
        /// Display resource strings.
        /// </summary>
        public override void setWindowText()
        {
            this.Title = Resource.Display.WIN_B010_026;
            SedaiNm.Content = Resource.Display.TXT_SEDAI_MEISHO;
            ShitenNm.Content = Resource.Display.TXT_SHITEN_NM;
            NendoNm.Content = Resource.Display.TXT_YEAR_NM;
            this.CancelButton.Content = Resource.Display.BTN_CANCEL;
            this.OkButton.Content = Resource.Display.BTN_OK;
        }

        /// <summary>
        /// 起動時処理
        /// </summary>
        private async void B010_024_MasterTorikomi_NewCreate_Loaded(object sender, RoutedEventArgs e)
        {
            // アスタリスクをトリムした世代名称を表示する
            TxtBox_SedaiNm.Text = newSedaiName.TrimStart(ASTERISK);
            // 元の世代名を初期値として表示したいため、TextBoxを編集可能にしておく
            TxtBox_SedaiNm.IsEnabled = true;

            // ________________________________________________________
            // ②共通．支店取得
            var shitenList = new List<UdtReadShitenListRet>();
            // A null result means the service reported FAILURE or returned no payload, and
            // getShitenList has already shown the error box in that case.
            var retShitenList = await getShitenList();
            // When the branch list cannot be read, neither combo is bound and the preset indexes
            // are never applied, so the dialog shows empty combos.
            if (retShitenList != null)
            {
                // 先頭に空行を追加する
                shitenList.Add(new UdtReadShitenListRet());

                // Copies every branch after the blank row. For example, a service list of three
                // branches gives four combo items, indexes 0 to 3.
                foreach (var shitenRet in retShitenList)
                {
                    shitenList.Add(shitenRet);
                }

                // ________________________________________________________
                // ③共通．汎用名称取得
                // ⅰ．コンボボックスに"支店{支店コード,4桁,ゼロ埋め}：{支店名称}の形式で表示する
                this.Cmb_ShitenNm.ItemsSource = shitenList;

                // 「世代管理・世代名編集(B010_025_MasterTorikomi_SedaiNameEdit.cs)」の
                // ②共通．汎用名称取得
                var kbnMeiList = new List<UdtHanyoNamePrm>(new UdtHanyoNamePrm[] { new UdtHanyoNamePrm(4140) });

                // Requests the general names for category 4140, which feed the year combo. This
                // request is made only after the branch list was read successfully.
                var res = await getHanyoNameListAsync(kbnMeiList);
                // Picks out the category 4140 entries from the response. res is null when the
                // service status was FAILURE, so what GetHanyoNameList returns for null decides
                // the next step.
                var retHanyoNameList = HanyoNameUtility.GetHanyoNameList(res, 4140, true);

                // An empty year list leaves the year combo unbound and also skips both
                // SelectedIndex assignments, including the one for the branch combo.
                if (retHanyoNameList.Count() != 0)
                {
                    // ⅱ．コンボボックスに"{展開確定年度を表す数値}年度"の形式で表示する
                    new B010_023_MasterTorikomi_Menu();

                    // The year list must be bound before SelectedIndex is set, because an index on
                    // a combo with no items selects nothing.
                    this.Cmb_NendoNm.ItemsSource = retHanyoNameList;

                    // The constructor's indexes are applied only after both ItemsSource
                    // assignments, so they refer to the bound items. For example, shitenIndex 2
                    // selects the second real branch, because row 0 is the blank one.
                    this.Cmb_ShitenNm.SelectedIndex = shitenIndex;
                    this.Cmb_NendoNm.SelectedIndex = nendoIndex;
                }
            }
        }

        /// <summary>
        /// キャンセルボタンのクリック処理
        /// </summary>
        private void cancel_Click(object sender, RoutedEventArgs e)
        {
            // A false DialogResult reports a cancel to whoever called ShowDialog. None of the
            // shinki_ properties are changed on this path.
            this.DialogResult = false;
            this.Close();
        }

        /// <summary>
        /// OKボタンのクリック処理
        /// </summary>
        private void OK_Click(object sender, RoutedEventArgs e)
        {
            // With no target id, the click is ignored and the window stays open.
            if (String.IsNullOrEmpty(targetData))
            {
                return;
            }
            // Only the edited name is copied, and it always goes into the building-structure 1
            // name property whatever targetData holds. Branch and year properties are written only
            // by setShiten_Nendo.
            this.shinki_BuzaiCombo1_SedaiNM = TxtBox_SedaiNm.Text;
            // A true DialogResult makes ShowDialog return true to the opener.
            this.DialogResult = true;
            this.Close();
        }

        /// <summary>
        /// 支店・年度をセットします
        /// </summary>
        /// <returns></returns>
        private bool setShiten_Nendo(string target)
        {
            // Each branch copies the text box, the branch combo's SelectedValue cast to string,
            // and the year combo's SelectedValue unboxed to int into the group for the matching
            // button id. A null year value becomes a null year. The casts are direct, so a
            // SelectedValue of another type throws InvalidCastException. An id that matches no
            // constant, null included, reaches the final else and returns false without writing
            // anything.
            if (target == CREATE_BUZAI_1)
            {
                shinki_BuzaiCombo1_SedaiNM = TxtBox_SedaiNm.Text;
                shinki_BuzaiCombo1_ShitenCD = (string)Cmb_ShitenNm.SelectedValue;
                if (Cmb_NendoNm.SelectedValue == null)
                    shinki_BuzaiCombo1_Nendo = null;
                else
                    shinki_BuzaiCombo1_Nendo = (int)Cmb_NendoNm.SelectedValue;
            }
            else if (target == CREATE_BUZAI_2)
            {
                shinki_BuzaiCombo2_SedaiNM = TxtBox_SedaiNm.Text;
                shinki_BuzaiCombo2_ShitenCD = (string)Cmb_ShitenNm.SelectedValue;
                if (Cmb_NendoNm.SelectedValue == null)
                    shinki_BuzaiCombo2_Nendo = null;
                else
                    shinki_BuzaiCombo2_Nendo = (int)Cmb_NendoNm.SelectedValue;
            }
            else if (target == CREATE_BUZAI_3)
            {
                shinki_BuzaiCombo3_SedaiNM = TxtBox_SedaiNm.Text;
                shinki_BuzaiCombo3_ShitenCD = (string)Cmb_ShitenNm.SelectedValue;
                if (Cmb_NendoNm.SelectedValue == null)
                    shinki_BuzaiCombo3_Nendo = null;
                else
                    shinki_BuzaiCombo3_Nendo = (int)Cmb_NendoNm.SelectedValue;
            }
            else if (target == CREATE_BUZAI_4)
            {
                shinki_BuzaiCombo4_SedaiNM = TxtBox_SedaiNm.Text;
                shinki_BuzaiCombo4_ShitenCD = (string)Cmb_ShitenNm.SelectedValue;
                if (Cmb_NendoNm.SelectedValue == null)
                    shinki_BuzaiCombo4_Nendo = null;
                else
                    shinki_BuzaiCombo4_Nendo = (int)Cmb_NendoNm.SelectedValue;
            }
            else if (target == CREATE_BUZAI_5)
            {
                shinki_BuzaiCombo5_SedaiNM = TxtBox_SedaiNm.Text;
                shinki_BuzaiCombo5_ShitenCD = (string)Cmb_ShitenNm.SelectedValue;
                if (Cmb_NendoNm.SelectedValue == null)
                    shinki_BuzaiCombo5_Nendo = null;
                else
                    shinki_BuzaiCombo5_Nendo = (int)Cmb_NendoNm.SelectedValue;
            }
            else if (target == CREATE_TEIKAKE)
            {
                //提出用掛目の場合
                shinki_TeishutsuKakeritsu_SedaiNM = TxtBox_SedaiNm.Text;
                shinki_Teikake_ShitenCD = (string)Cmb_ShitenNm.SelectedValue;
                if (Cmb_NendoNm.SelectedValue == null)
                    shinki_Teikake_Nendo = null;
                else
                    shinki_Teikake_Nendo = (int)Cmb_NendoNm.SelectedValue;
            }
            else if (target == CREATE_GRPMEI)
            {
                //GRPメイ他の場合
                shinki_GrpMeiTa_SedaiNM = TxtBox_SedaiNm.Text;
                shinki_GrpMei_ShitenCD = (string)Cmb_ShitenNm.SelectedValue;
                if (Cmb_NendoNm.SelectedValue == null)
                    shinki_GrpMei_Nendo = null;
                else
                    shinki_GrpMei_Nendo = (int)Cmb_NendoNm.SelectedValue;
            }
            else if (target == CREATE_BUKENGAI_BUNSEKI)
            {
                //物件概要分析表の場合
                shinki_BukenGaiyoBunseki_SedaiNM = TxtBox_SedaiNm.Text;
                shinki_BukenGaiBunseki_ShitenCD = (string)Cmb_ShitenNm.SelectedValue;
                if (Cmb_NendoNm.SelectedValue == null)
                    shinki_BukenGaiBunseki_Nendo = null;
                else
                    shinki_BukenGaiBunseki_Nendo = (int)Cmb_NendoNm.SelectedValue;
            }
            else if (target == CREATE_GENTANI)
            {
                //限度額の場合
                shinki_Gentani_SedaiNM = TxtBox_SedaiNm.Text;
                shinki_Gentani_ShitenCD = (string)Cmb_ShitenNm.SelectedValue;
                if (Cmb_NendoNm.SelectedValue == null)
                    shinki_Gentani_Nendo = null;
                else
                    shinki_Gentani_Nendo = (int)Cmb_NendoNm.SelectedValue;
            }
            else if (target == CREATE_YOTOSEKO_BETSU1)
            {
                //用途/施工別1の場合
                shinki_YotoSekoBugakari1_SedaiNM = TxtBox_SedaiNm.Text;
                shinki_YoSeBetsu1_ShitenCD = (string)Cmb_ShitenNm.SelectedValue;
                if (Cmb_NendoNm.SelectedValue == null)
                    shinki_YoSeBetsu1_Nendo = null;
                else
                    shinki_YoSeBetsu1_Nendo = (int)Cmb_NendoNm.SelectedValue;
            }
            else if (target == CREATE_YOTOSEKO_BETSU2)
            {
                //用途/施工別2の場合
                shinki_YotoSekoBugakari2_SedaiNM = TxtBox_SedaiNm.Text;
                shinki_YoSeBetsu2_ShitenCD = (string)Cmb_ShitenNm.SelectedValue;
                if (Cmb_NendoNm.SelectedValue == null)
                    shinki_YoSeBetsu2_Nendo = null;
                else
                    shinki_YoSeBetsu2_Nendo = (int)Cmb_NendoNm.SelectedValue;
            }
            else if (target == CREATE_SHUSAIKAMOKU)
            {
                //主査科目の場合
                shinki_ShuSaiKamoku_SedaiNM = TxtBox_SedaiNm.Text;
                shinki_ShuSaiKamoku_ShitenCD = (string)Cmb_ShitenNm.SelectedValue;
                if (Cmb_NendoNm.SelectedValue == null)
                    shinki_ShuSaiKamoku_Nendo = null;
                else
                    shinki_ShuSaiKamoku_Nendo = (int)Cmb_NendoNm.SelectedValue;
            }
            else if (target == CREATE_ROMU_TANKA)
            {
                //労務単価の場合
                shinki_RomuTn_SedaiNM = TxtBox_SedaiNm.Text;
                shinki_RomuTn_ShitenCD = (string)Cmb_ShitenNm.SelectedValue;
                if (Cmb_NendoNm.SelectedValue == null)
                    shinki_RomuTn_Nendo = null;
                else
                    shinki_RomuTn_Nendo = (int)Cmb_NendoNm.SelectedValue;
            }
            else if (target == CREATE_YAKANKBN)
            {
                //火災保険料率設定用コンボの場合
                shinki_YakanKbn_SedaiNM = TxtBox_SedaiNm.Text;
                shinki_YakanKbn_ShitenCD = (string)Cmb_ShitenNm.SelectedValue;
                if (Cmb_NendoNm.SelectedValue == null)
                    shinki_YakanKbn_Nendo = null;
                else
                    shinki_YakanKbn_Nendo = (int)Cmb_NendoNm.SelectedValue;
            }
            else if (target == CREATE_KINGAKU_TAISHOGAI)
            {
                //限度額対象外算定結果の場合
                shinki_KgTaishogai_SedaiNM = TxtBox_SedaiNm.Text;
                shinki_KgTaishogai_ShitenCD = (string)Cmb_ShitenNm.SelectedValue;
                if (Cmb_NendoNm.SelectedValue == null)
                    shinki_KgTaishogai_Nendo = null;
                else
                    shinki_KgTaishogai_Nendo = (int)Cmb_NendoNm.SelectedValue;
            }
            else if (target == CREATE_ISHIKI_SHUYAKU)
            {
                //意識修繕係数の場合
                shinki_IshikiShuyaku_SedaiNM = TxtBox_SedaiNm.Text;
                shinki_IshikiShuyaku_ShitenCD = (string)Cmb_ShitenNm.SelectedValue;
                if (Cmb_NendoNm.SelectedValue == null)
                    shinki_IshikiShuyaku_Nendo = null;
                else
                    shinki_IshikiShuyaku_Nendo = (int)Cmb_NendoNm.SelectedValue;
            }
            else if (target == CREATE_KAISO_HASU)
            {
                //開放端末階数調整用の場合
                shinki_KaisoHasu_SedaiNM = TxtBox_SedaiNm.Text;
                shinki_KaisoHasu_ShitenCD = (string)Cmb_ShitenNm.SelectedValue;
                if (Cmb_NendoNm.SelectedValue == null)
                    shinki_KaisoHasu_Nendo = null;
                else
                    shinki_KaisoHasu_Nendo = (int)Cmb_NendoNm.SelectedValue;
            }
            else
            {
                //対象外の場合は、falseを返す
                return false;
            }
            //セットした場合は、trueを返す
            return true;
        }


        /// <summary>
        /// 支店リストを取得します。
        /// </summary>
        /// <returns>支店リストのEnumerable</returns>
        private async Task<IEnumerable<UdtReadShitenListRet>> getShitenList()
        {
            // Relative endpoint for the branch list. It is sent through EsHttpClient.Instance with
            // this window as the first argument and no request object.
            var url = "Z010_Shiten.svc/GetShitenList";
            var response = await EsHttpClient.Instance.SendRequestAsync(this, url);
            // The status and the payload are both read from the same response before either one is
            // checked.
            var status = ServiceUtility.GetStatus(response);
            var retList = ServiceUtility.GetResponseObject<IEnumerable<UdtReadShitenListRet>>(response);
            // The status string is parsed into the K0B0_MST_SEDAI_KANRI enum. An unrecognised or
            // null string makes Enum.Parse throw instead of counting as FAILURE. A FAILURE status
            // and a null payload both lead to the error box and a null return.
            if ((ServiceStatusConstant.K0B0_MST_SEDAI_KANRI)Enum.Parse(typeof(ServiceStatusConstant.K0B0_MST_SEDAI_KANRI), status)
                == ServiceStatusConstant.K0B0_MST_SEDAI_KANRI.FAILURE
                || retList == null)
            {
                // The error is reported here, so the Loaded handler only has to test for null.
                MessageBox.Show(Message.EZ999_003, Display.DLG_GET_MASTER_ERROR, MessageBoxButton.OK, MessageBoxImage.Error);
                return null;
            }
            return retList;
        }


        /// <summary>
        /// 汎用名称取得
        /// </summary>
        /// <param name="kbnMeiList"></param>
        /// <returns></returns>
        private async Task<IEnumerable<UdtHanyoNameRet>> getHanyoNameListAsync(IEnumerable<UdtHanyoNamePrm> kbnMeiList)
        {
            // Wraps the requested category list and the option code from KengenUtility in one
            // WsHanyoMeisho request object.
            var pram = new WsHanyoMeisho();
            pram.HanyoMeishoList = kbnMeiList;
            pram.OptionCd = KengenUtility.GetOptionCode();

            var response = await EsHttpClient.Instance.SendRequestAsync<WsHanyoMeisho>(this,
                "Z010_HanyoName.svc/GetHanyoNameList", pram);
            var status = ServiceUtility.GetStatus(response);
            // Unlike getShitenList, a FAILURE status here returns null with no message box. The
            // enum is parsed the same way, so an unrecognised status string throws.
            if ((ServiceStatusConstant.Z010_GET_HANYO_NAME_LIST)Enum.Parse(typeof(ServiceStatusConstant.Z010_GET_HANYO_NAME_LIST), status)
                == ServiceStatusConstant.Z010_GET_HANYO_NAME_LIST.FAILURE)
                return null;
            // The payload is deserialized only after the status check passes, and any status other
            // than FAILURE returns it as it is.
            var retList = ServiceUtility.GetResponseObject<IEnumerable<UdtHanyoNameRet>>(response);
            return retList;
        }
    }
}
