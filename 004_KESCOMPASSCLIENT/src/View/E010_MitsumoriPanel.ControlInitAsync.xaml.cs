/*
 * Sets up the estimate panel's controls once its data is available. It runs two start-up tasks at
 * the same time and stops with false if either reports failure. Otherwise it selects a tree node
 * and fills the pattern, account and vendor combo boxes from BukenInitData.HanyoNameList. It then
 * shows, hides, relabels and moves the summary rows according to the application's OptionCode. A
 * wait cursor covers the whole call and is cleared in the finally block on every exit, including
 * the early return and exceptions, and IsInited is set only when every step has completed.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using Infragistics.Windows.Ribbon;
using K_ESCOMPASS_CLIENT.Model;
using K_ESCOMPASS_CLIENT.Properties;
using K_ESCOMPASS_CLIENT.Resource;
using K_ESCOMPASS_CLIENT_LIB.Constant;
using static K_ESCOMPASS_CLIENT_LIB.Constant.ClientConstant;

using SYMETEC_CLIENT_CUSTOM;
using SYMETEC_COMMON_LIB.DataObject.UserDataType;

using K_BH_CLIENT;


namespace K_ESCOMPASS_CLIENT.View
{
    /// <summary>
    /// E010_MitsumoriPanel.xaml の相互作用ロジック
    /// </summary>
    public partial class E010_MitsumoriPanel : UserControl, INotifyPropertyChanged
    {
        #region init


        /// <summary>
        /// コントロールの初期化
        /// </summary>
        /// <returns></returns>
        public async Task<bool> controlInitAsync()
        {
            // The result stays true unless a start-up task returns false; there is no catch, so an
            // exception propagates to the caller after the finally block has restored the cursor.
            bool retVal = true;
            try
            {
                //カーソルを待機中にする
                Mouse.OverrideCursor = Cursors.Wait;


                #region 非同期処理


                Task<bool>[] withKariOpen = new Task<bool>[2];

                // Both tasks are started before anything is awaited, so initProcess and
                // InitWinPrint run concurrently rather than one after the other.
                withKariOpen[0] = initProcess();
                withKariOpen[1] = InitWinPrint();

                // すべてのTask完了を待機
                bool[] taskAllRes = await Task.WhenAll(withKariOpen);

                // どれかがfalseの場合
                foreach (bool taskRes in taskAllRes)
                {
                    // WhenAll has already waited for both tasks, so a false from the first task
                    // still means the second has finished; if either task threw, the await above
                    // rethrows instead of reaching this loop.
                    if (!taskRes)
                    {
                        // Returning here skips all control setup below and leaves IsInited
                        // unchanged, while the finally block still clears the override cursor.
                        retVal = false;
                        return retVal;
                    }
                }

                #endregion

                #region 分Element未取得分

                // LastUchiwakeNo is nullable and is only looked up when it has a value;
                // findTreeNode may still return null, which the next line handles.
                if (LastUchiwakeNo != null) CurrentNode = findTreeNode((long)LastUchiwakeNo);

                // Falls back to the first root node, so treeData must hold at least one node or
                // this indexing throws.
                if (CurrentNode == null) CurrentNode = treeData[0];

                //委託見積
                if (CurrentNode.Tree.UCHIWAKE_SHUBETSU_KBN == 3) SetPatternComboBox();
                // Selecting the node comes after the pattern combo box setup for this node kind
                // (UCHIWAKE_SHUBETSU_KBN 3), so that combo box is filled before the selection is
                // made.
                CurrentNode.IsSelected = true;
                
                //林業はツリーを閉じる
                if (((App)Application.Current).OptionCode == ClientConstant.OPT_CODE.IG_LINK_RINGYO) closeTree(treeData[0], CurrentNode);

                //パターン区分コンボボックス設定
                this.selectKbn_1.ItemsSource = BukenInitData.HanyoNameList;

                // LANRANOR and IG_LINK_KISO use fixed pattern kinds; every other option restores
                // the kind the user last chose from Settings.
                switch (((App)Application.Current).OptionCode)
                {
                    case OPT_CODE.LANRANOR:
                        {
                            headerBindObject1.MOTO_TEI_KBN = 0;
                            break;
                        }
                    case OPT_CODE.IG_LINK_KISO:
                        {
                            headerBindObject1.MOTO_TEI_KBN = 1;
                            break;
                        }
                    default:
                        {
                            // Any option other than the two above gets the header kind stored in
                            // the user settings from an earlier session.
                            headerBindObject1.MOTO_TEI_KBN = Settings.Default.LAST_HEADER_KBN_1;
                            break;
                    }
                }

                // Finds the position of an entry whose KOTEI_KBN equals KOTEI_KBN_KOUJI by pairing
                // each entry with its index, keying a dictionary on that index and taking the
                // first key whose value matches. For example, with entries [X, KOUJI, KOUJI] the
                // result is 1. First throws InvalidOperationException when no entry matches, and
                // that exception leaves the method.
                this.selectKbn_1.SelectedIndex = BukenInitData.HanyoNameList
                    .Select((value, index) => new { index, value })
                    .ToDictionary(x => x.index, x => x.value)
                    .Where(kvp => kvp.Value.KOTEI_KBN == ClientConstant.KOTEI_KBN_KOUJI)
                    .Select(kvp => kvp.Key)
                    .First();

                // The second pattern selector is bound to the same list as the first; only the
                // KOTEI_KBN value searched for differs.
                this.selectKbn_2.ItemsSource = BukenInitData.HanyoNameList;

                switch (((App)Application.Current).OptionCode)
                {
                    case OPT_CODE.LANRANOR:
                        {
                            // LANRANOR fixes the second header to kind 1, mirroring the 0 fixed
                            // for the first header.
                            headerBindObject2.MOTO_TEI_KBN = 1;
                            break;
                        }
                    case OPT_CODE.IG_LINK_KISO:
                        {
                            // The login branch code is trimmed before comparison; the
                            // null-conditional Trim keeps a null code null instead of throwing.
                            string kyotenCode = ((App)Application.Current).loginInfo.shitenCode;
                            kyotenCode = kyotenCode?.Trim();

                            // Takes VALUE1 of the first MitsumoriInitData entry whose
                            // HANYO_MEISHO_KBN is 9602, or null when there is no such entry.
                            var kyotenCodeVal = MitsumoriInitData
                                .HanyoNameList
                                .Where(apple => { return apple.HANYO_MEISHO_KBN == 9602; })
                                .Select(apple => { return apple.VALUE1; }).FirstOrDefault();

                            // String equality is ordinal and case-sensitive, and VALUE1 is not
                            // trimmed. For example, shitenCode " A01 " becomes "A01" and matches a
                            // VALUE1 of "A01", giving kind 2. If no entry was found, this branch
                            // is taken only when the branch code is also null.
                            if (kyotenCode == kyotenCodeVal)
                            {
                                headerBindObject2.MOTO_TEI_KBN = 2;
                            }
                            else
                            {
                                headerBindObject2.MOTO_TEI_KBN = 0;
                            }
                            break;
                        }
                    default:
                        {
                            // As with the first header, the default case restores the kind saved
                            // in the user settings.
                            headerBindObject2.MOTO_TEI_KBN = Settings.Default.LAST_HEADER_KBN_2;
                            break;
                        }
                }

                // Same index search as for the first selector, here for entries whose KOTEI_KBN
                // equals KOTEI_KBN_K_SIZAI; it throws in the same way when none match.
                this.selectKbn_2.SelectedIndex = BukenInitData.HanyoNameList
                    .Select((value, index) => new { index, value })
                    .ToDictionary(x => x.index, x => x.value)
                    .Where(kvp => kvp.Value.KOTEI_KBN == ClientConstant.KOTEI_KBN_K_SIZAI)
                    .Select(kvp => kvp.Key)
                    .First();
                // The handlers are attached only after both SelectedIndex values have been set, so
                // the initial assignments above do not invoke the handlers added here.
                this.selectKbn_1.SelectionChanged += selectKbn_SelectionChanged;
                this.selectKbn_2.SelectionChanged += selectKbn_SelectionChanged;

                //科目区分コンボボックス設定
                this.selKamokuKbn_1.ItemsSource = BukenInitData.HanyoNameList;
                // The two account selectors share one list and start on its first and second
                // entries.
                this.selKamokuKbn_1.SelectedIndex = 0;
                this.selKamokuKbn_2.ItemsSource = BukenInitData.HanyoNameList;
                this.selKamokuKbn_2.SelectedIndex = 1;

                //業者別の場合は業者区分コンボボックス設定
                if (this.ShoriMode == Model.E010_MitsumoriCommon.SHORI_MODE.GYOUSHABETSU)
                {
                    // In vendor mode the header kinds are overwritten with 0 and 1 here, replacing
                    // whatever the option switch above assigned.
                    this.selGyoushaKbn_1.ItemsSource = BukenInitData.HanyoNameList;
                    this.headerBindObject1.MOTO_TEI_KBN = 0;
                    // Uses the same index search as selectKbn_1, so the vendor selector starts on
                    // the same KOUJI entry.
                    this.selGyoushaKbn_1.SelectedIndex = BukenInitData.HanyoNameList
                        .Select((value, index) => new { index, value })
                        .ToDictionary(x => x.index, x => x.value)
                        .Where(kvp => kvp.Value.KOTEI_KBN == ClientConstant.KOTEI_KBN_KOUJI)
                        .Select(kvp => kvp.Key)
                        .First();

                    // Mirrors the first vendor selector, using KOTEI_KBN_K_SIZAI and header kind
                    // 1.
                    this.selGyoushaKbn_2.ItemsSource = BukenInitData.HanyoNameList;
                    this.headerBindObject2.MOTO_TEI_KBN = 1;
                    this.selGyoushaKbn_2.SelectedIndex = BukenInitData.HanyoNameList
                        .Select((value, index) => new { index, value })
                        .ToDictionary(x => x.index, x => x.value)
                        .Where(kvp => kvp.Value.KOTEI_KBN == ClientConstant.KOTEI_KBN_K_SIZAI)
                        .Select(kvp => kvp.Key)
                        .First();

                    // Like the pattern selectors, the vendor selectors get their handler only
                    // after their initial index is set, and they share the pattern selectors'
                    // handler.
                    this.selGyoushaKbn_1.SelectionChanged += selectKbn_SelectionChanged;
                    this.selGyoushaKbn_2.SelectionChanged += selectKbn_SelectionChanged;
                }

                //スプレッド列の再設定
                resetSpreadColum();

                //協力業者の表示切替
                if (((App)Application.Current).OptionCode == OPT_CODE.KYOURYOKU_GYOUSHA)
                {
                    // Called only when the option is KYOURYOKU_GYOUSHA; no other option changes
                    // the vendor display here.
                    Win.KyouryokuGyoushaOnOff();
                }

                //単位ロック
                TaniLock();

                //見積ヘッダーの展開状態を復元
                this.normalHeader.IsExpanded = Settings.Default.MITSUMORI_HEADER_EXPAND;


                //オプション別の項目表示
                if (((App)Application.Current).OptionCode == OPT_CODE.LANRANOR)
                {
                    // LANRANOR hides the standard discount, total, target, subtotal and difference
                    // rows and shows its own OPCD6 rows in their place.
                    this.titleNebiki_1.Visibility = Visibility.Hidden;
                    this.titleNebiki_2.Visibility = Visibility.Hidden;
                    this.valNebiki_1.Visibility = Visibility.Hidden;
                    this.valNebiki_2.Visibility = Visibility.Hidden;
                    this.titleKaiKei_1.Visibility = Visibility.Hidden;
                    this.titleKaiKei_2.Visibility = Visibility.Hidden;
                    this.valKaiKei_1.Visibility = Visibility.Hidden;
                    this.valKaiKei_2.Visibility = Visibility.Hidden;

                    this.titleSogokei_1.Visibility = Visibility.Hidden;
                    this.titleSogokei_2.Visibility = Visibility.Hidden;
                    this.valSogokei_1.Visibility = Visibility.Hidden;
                    this.valSogokei_2.Visibility = Visibility.Hidden;

                    this.titleMokuhyo_1.Visibility = Visibility.Hidden;
                    this.titleMokuhyo_2.Visibility = Visibility.Hidden;
                    this.valMokuhyo_1.Visibility = Visibility.Hidden;
                    this.valMokuhyo_2.Visibility = Visibility.Hidden;


                    this.titleKaisoKei_1.Visibility = Visibility.Hidden;
                    this.titleKaisoKei_2.Visibility = Visibility.Hidden;
                    this.valKaisoKei_1.Visibility = Visibility.Hidden;
                    this.valKaisoKei_2.Visibility = Visibility.Hidden;

                    this.titleSagaku_1.Visibility = Visibility.Hidden;
                    this.titleSagaku_2.Visibility = Visibility.Hidden;
                    this.valSagaku_1.Visibility = Visibility.Hidden;
                    this.valSagaku_2.Visibility = Visibility.Hidden;

                    // The OPCD6 rows are made visible and their captions set, for the first column
                    // group here and for the second group below.
                    this.titleKaisoKei_1_OPCD6.Visibility = Visibility.Visible;
                    this.titleKaisoKei_1_OPCD6.Content = Display.TXT_GEN_KAISO_KEI;
                    this.valKaisoKei_1_OPCD6.Visibility = Visibility.Visible;

                    this.titleSogokei_1_OPCD6.Visibility = Visibility.Visible;
                    // The caption comes from the LANRANOR constants instead of the standard
                    // display resource.
                    this.titleSogokei_1_OPCD6.Content = Z006_LanranorCustomCommon.LANRANOR_GENBAKANRISUM_BEFOER_OPCD6;   //現場管理費Σの上書き
                    this.valSogokei_1_OPCD6.Visibility = Visibility.Visible;

                    this.titleGenbaKanrihi_OPCD6.Visibility = Visibility.Visible;
                    this.titleGenbaKanrihi_OPCD6.Content = Z006_LanranorCustomCommon.LANRANOR_GENBAKANRI_OPCD6;           //現場管理費の上書き
                    this.valGenbaKanrihi_OPCD6.Visibility = Visibility.Visible;

                    this.titleGenbaKanriSum_OPCD6.Visibility = Visibility.Visible;
                    this.titleGenbaKanriSum_OPCD6.Content = Z006_LanranorCustomCommon.LANRANOR_SOGOKEI_GENBAKANRISUM_OPCD6;
                    this.valGenbaKanriSum_OPCD6.Visibility = Visibility.Visible;

                    //----------------------------------------------------------------------
                    this.titleKaisoKei_2_OPCD6.Visibility = Visibility.Visible;
                    this.titleKaisoKei_2_OPCD6.Content = Display.TXT_GEN_KAISO_KEI;
                    this.valKaisoKei_2_OPCD6.Visibility = Visibility.Visible;

                    this.titleSogokei_2_OPCD6.Visibility = Visibility.Visible;
                    this.titleSogokei_2_OPCD6.Content = Display.TXT_TOTAL;
                    this.valSogokei_2_OPCD6.Visibility = Visibility.Visible;

                    this.titleMitsumoriSoneki_OPCD6.Visibility = Visibility.Visible;
                    this.titleMitsumoriSoneki_OPCD6.Content = Z006_LanranorCustomCommon.LANRANOR_SONEKIGAKU_OPCD6;
                    this.valMitsumoriSoneki_OPCD6.Visibility = Visibility.Visible;

                    this.titleMitsumoriSonekiRt_OPCD6.Visibility = Visibility.Visible;
                    this.titleMitsumoriSonekiRt_OPCD6.Content = Z006_LanranorCustomCommon.LANRANOR_SONEKIRITSU_OPCD6;
                    this.valMitsumoriSonekiRt_OPCD6.Visibility = Visibility.Visible;
                    // Copies the loss amount box's border brush so the rate box beside it has the
                    // same border.
                    this.valMitsumoriSonekiRt_OPCD6.BorderBrush = this.valMitsumoriSoneki_OPCD6.BorderBrush;

                    #region 【パターンコンボボックスをReadOnlyにして選択できないようにする】
                    // IsReadOnly on a ComboBox only affects text editing when it is editable, so
                    // hit testing and tab stops are also turned off to block selection by mouse
                    // and by keyboard focus.
                    this.selectKbn_1.IsReadOnly = true;
                    this.selectKbn_1.IsHitTestVisible = false;
                    this.selectKbn_1.IsTabStop = false;
                    this.selectKbn_2.IsReadOnly = true;
                    this.selectKbn_2.IsHitTestVisible = false;
                    this.selectKbn_2.IsTabStop = false;
                    #endregion

                }
                //簡易積算
                else if (((App)Application.Current).OptionCode == OPT_CODE.IG_LINK_KISO)
                {
                    // The simple estimate hides the same discount, total, target, subtotal and
                    // difference rows as LANRANOR. Unlike LANRANOR, it keeps the grand total rows,
                    // which get new captions and a new grid column.
                    this.titleNebiki_1.Visibility = Visibility.Hidden;
                    this.titleNebiki_2.Visibility = Visibility.Hidden;
                    this.valNebiki_1.Visibility = Visibility.Hidden;
                    this.valNebiki_2.Visibility = Visibility.Hidden;
                    this.titleKaiKei_1.Visibility = Visibility.Hidden;
                    this.titleKaiKei_2.Visibility = Visibility.Hidden;
                    this.valKaiKei_1.Visibility = Visibility.Hidden;
                    this.valKaiKei_2.Visibility = Visibility.Hidden;

                    this.titleSogokei_1.Content = "売価総合計";
                    this.titleSogokei_2.Content = "原価総合計";

                    this.titleMokuhyo_1.Visibility = Visibility.Hidden;
                    this.titleMokuhyo_2.Visibility = Visibility.Hidden;
                    this.valMokuhyo_1.Visibility = Visibility.Hidden;
                    this.valMokuhyo_2.Visibility = Visibility.Hidden;


                    // Moves the first subtotal caption and value into grid column 3 and hides the
                    // second subtotal; the grand total pair is moved to column 2 further down.
                    this.titleKaisoKei_1.SetValue(Grid.ColumnProperty, 3);
                    this.titleKaisoKei_1.Content = "売価小計";
                    this.titleKaisoKei_2.Visibility = Visibility.Hidden;
                    this.valKaisoKei_1.SetValue(Grid.ColumnProperty, 3);
                    this.valKaisoKei_2.Visibility = Visibility.Hidden;

                    this.titleSagaku_1.Visibility = Visibility.Hidden;
                    this.titleSagaku_2.Visibility = Visibility.Hidden;
                    this.valSagaku_1.Visibility = Visibility.Hidden;
                    this.valSagaku_2.Visibility = Visibility.Hidden;

                    this.titleSogokei_1.SetValue(Grid.ColumnProperty, 2);
                    this.valSogokei_1.SetValue(Grid.ColumnProperty, 2);

                    #region 
                    //消費税額
                    this.titleZeigakukei_OPC12.Visibility = Visibility.Visible;
                    // The OPC12 rows are shown with fixed Japanese captions rather than captions
                    // from the display resource.
                    this.titleZeigakukei_OPC12.Content = "消費税額";
                    this.valZeigakukei_OPC12.Visibility = Visibility.Visible;
                    //(鑑)諸経費
                    this.titleShokeihi_OPC12.Visibility = Visibility.Visible;
                    this.titleShokeihi_OPC12.Content = "(鑑)諸経費";
                    this.valShokeihi_OPC12.Visibility = Visibility.Visible;
                    //粗利率
                    this.titleArariritsu_OPC12.Visibility = Visibility.Visible;
                    this.titleArariritsu_OPC12.Content = "粗利率";
                    this.valArariritsu_OPC12.Visibility = Visibility.Visible;
                    //原価値引後小計
                    this.titleNebikigoShokei_OPC12.Visibility = Visibility.Visible;
                    this.titleNebikigoShokei_OPC12.Content = "原価値引後小計";
                    this.valNebikigoShokei_OPC12.Visibility = Visibility.Visible;
                    //原価値引前小計
                    this.titleNebikimaeShokei_OPC12.Visibility = Visibility.Visible;
                    this.titleNebikimaeShokei_OPC12.Content = "原価値引前小計";
                    this.valNebikimaeShokei_OPC12.Visibility = Visibility.Visible;
                    //原価値引小計
                    this.titleNebikiShokei_OPC12.Visibility = Visibility.Visible;
                    this.titleNebikiShokei_OPC12.Content = "原価値引小計";
                    this.valNebikiShokei_OPC12.Visibility = Visibility.Visible;
                    //(鑑)現場管理費
                    this.titleGenbaKanrihi_OPC12.Visibility = Visibility.Visible;
                    this.titleGenbaKanrihi_OPC12.Content = "(鑑)現場管理費";
                    this.valGenbaKanrihi_OPC12.Visibility = Visibility.Visible;
                    //(鑑)その他
                    this.titleSonota_OPC12.Visibility = Visibility.Visible;
                    this.titleSonota_OPC12.Content = "(鑑)その他";
                    this.valSonota_OPC12.Visibility = Visibility.Visible;
                    //(鑑)値引
                    this.titleNebiki_OPC12.Visibility = Visibility.Visible;
                    this.titleNebiki_OPC12.Content = "(鑑)値引";
                    this.valNebiki_OPC12.Visibility = Visibility.Visible;

                    //拠点コードで判定
                    string kyotenCode = ((App)Application.Current).loginInfo.shitenCode;
                    kyotenCode = kyotenCode?.Trim();

                    // Repeats the branch code lookup used for the second header kind, so the
                    // header setting and the layout here follow the same match.
                    var kyotenCodeVal = MitsumoriInitData
                        .HanyoNameList
                        .Where(apple => { return apple.HANYO_MEISHO_KBN == 9602; })
                        .Select(apple => { return apple.VALUE1; }).FirstOrDefault();

                    if (kyotenCode == kyotenCodeVal)
                    {
                        // Collapsed removes the second pattern group from the layout entirely,
                        // whereas the rows above are only Hidden and still take up space.
                        this.grpPattern_2.Visibility = Visibility.Collapsed;

                        // These four inputs are enabled only for the matching branch; when there
                        // is no match, their IsEnabled value is left as it was before this method
                        // ran.
                        this.valNebikiShokei_OPC12.IsEnabled = true;
                        this.valGenbaKanrihi_OPC12.IsEnabled = true;
                        this.valSonota_OPC12.IsEnabled = true;
                        this.valNebiki_OPC12.IsEnabled = true;
                    }
                    #endregion


                    #region 【パターンコンボボックスをReadOnlyにして選択できないようにする】
                    // The pattern selectors are locked for the simple estimate in the same way as
                    // for LANRANOR.
                    this.selectKbn_1.IsReadOnly = true;
                    // Same lock as for LANRANOR: read-only text, no hit testing and no tab stop on
                    // both pattern selectors.
                    this.selectKbn_1.IsHitTestVisible = false;
                    this.selectKbn_1.IsTabStop = false;
                    this.selectKbn_2.IsReadOnly = true;
                    this.selectKbn_2.IsHitTestVisible = false;
                    this.selectKbn_2.IsTabStop = false;
                    #endregion

                }

                // Reached only when both start-up tasks succeeded and no step threw, so other code
                // can use IsInited to tell whether setup finished.
                this.IsInited = true;

                #endregion

            }
            finally
            {
                //カーソルを元に戻す
                Mouse.OverrideCursor = null;
            }
            // Returns true here; the only false result comes from the early return when a start-up
            // task fails.
            return retVal;
        }




        #endregion
	}
}
