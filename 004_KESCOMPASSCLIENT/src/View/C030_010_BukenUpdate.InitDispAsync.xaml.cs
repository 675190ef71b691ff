/*
 * Prepares this edit window for either a project record or a building record, chosen by pjBkKbn.
 * initDispAsync does the setup in a fixed order: it hides controls for the other mode, checks
 * newFlg against childNo, loads combo and list data, sets DataContext, fills in default
 * selections, loads the header and partner combos, sets up the other-branch user grid, and for the
 * WandJBrinetro option attaches change handlers. It ends with setDispState. If a step fails, it
 * shows an error dialog and returns false. KRibbonWindow_Loaded runs when the window loads: it
 * checks loadFlg, checks the exclusive-lock table when a building is updated, hides the analysis
 * tabs when no building is loaded, and carries parent data into projectInf when a building is
 * copied.
 */
using System;
using System.Linq;
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;
using GrapeCity.Windows.SpreadGrid;
using IG_CLIENT_CUSTOM;
using SYMETEC_COMMON_LIB.DataObject.UserDataType;
using SYMETEC_COMMON_LIB.Utility;
using K_ESCOMPASS_CLIENT_LIB.Constant;
using K_ESCOMPASS_CLIENT.Utility;
using K_ESCOMPASS_CLIENT.Resource;
using System.Threading.Tasks;

namespace K_ESCOMPASS_CLIENT.View
{
    /// <summary>
    /// C030_010_BukenUpdate.xaml の相互作用ロジック
    /// </summary>
    public partial class C030_010_BukenUpdate : KXamRibbonWindow
    {
        /// <summary>
        /// Returns true only if every loading step succeeds. Most failure paths show EZ999_003 and
        /// return false without closing the window; only the other-branch user failure also sets
        /// DialogResult.
        /// </summary>
        private async Task<bool> initDispAsync()
        {
            // In project mode the building-only inputs are hidden and focus starts on the project
            // number. Values of pjBkKbn other than PROJECT and BUKEN change no visibility here.
            if (pjBkKbn == PJ_BK_KBN.PROJECT)
            {
                writeBukenNumber.Visibility = Visibility.Collapsed;        //物件№
                writekojiName1.Visibility = Visibility.Collapsed;          // 工事于呼び出し
                kojiName2.Visibility = Visibility.Collapsed;               //工事名2呼び出し
                writekojiName2.Visibility = Visibility.Collapsed;          //工事名2入力
                masterSedai.Visibility = Visibility.Collapsed;             //代表世帯主呼び出し
                selectMasterSedai.Visibility = Visibility.Collapsed;       //代表世帯主検索
                taBukenSearch.Visibility = Visibility.Collapsed;           // タ物件検索
                writeProjectNumber.Focus();                                // 案件Ｎｏ
                masterSedai_Brinetro.Visibility = Visibility.Collapsed;      // 代表会社名呼び出し
                selectMasterSedai_Brinetro.Visibility = Visibility.Collapsed;// 代表会社名検索
                WriteKojiNM.Visibility = Visibility.Collapsed;             // 部署名
            }
            else if (pjBkKbn == PJ_BK_KBN.BUKEN)
            {
                writeProjectNumber.Visibility = Visibility.Collapsed;      //案件№
                writePjName1.Visibility = Visibility.Collapsed;            //案件名呼び出し        
                writePjName1.Visibility = Visibility.Collapsed;            //案件名呼び出し
                // For SystemType 1 the partner master controls are shown. When an existing
                // building is updated, the representative, partner and company-name search buttons
                // are disabled, so those links cannot be changed.
                if (App.Current.SystemType == 1)
                {
                    masterTeiKake.Visibility = Visibility.Visible;      //提携マスター呼び出し
                    selectTeiKakeMaster.Visibility = Visibility.Visible;//提携先マスター検索
                    switch (newFlg)
                    {
                        case NEW_FLG.UPDATE:
                            {
                                selectMasterSedai.IsEnabled = false;            // 代表世帯主呼び出し
                                selectTeiKakeMaster.IsEnabled = false;          // 提携先マスター検索
                                selectMasterSedai_Brinetro.IsEnabled = false;     // 代表会社名呼び出し
                                break;
                            }
                    }
                }
                writeBukenNumber.Focus();                               // 物件Ｎｏ
            }

            //新規フラグが「追加」且つ、子建物分割No.が指定されている場合、エラーとする
            if (newFlg == NEW_FLG.INSERT && childNo != null)
            {
                MessageBox.Show(Message.EZ999_003, Display.DLG_LOAD_ERROR, MessageBoxButton.OK, MessageBoxImage.Error);
                return false;
            }
            //新規フラグが「追加」以外且つ、子建物分割No.がnullの場合、エラーとする
            else if (newFlg != NEW_FLG.INSERT && childNo == null)
            {
                MessageBox.Show(Message.EZ999_003, Display.DLG_LOAD_ERROR, MessageBoxButton.OK, MessageBoxImage.Error);
                return false;
            }
            //コンボボックスを設定する
            if (!await init())
            {
                MessageBox.Show(Message.EZ999_003, Display.DLG_LOAD_ERROR, MessageBoxButton.OK, MessageBoxImage.Error);
                return false;
            }
            //物件リストを設定する
            if (!await setBukenListAsync())
            {
                MessageBox.Show(Message.EZ999_003, Display.DLG_LOAD_ERROR, MessageBoxButton.OK, MessageBoxImage.Error);
                return false;
            }

            //案件情報・物件情報のどちらでも引数で判断、画面部品の配置
            switch (pjBkKbn)
            {
                case PJ_BK_KBN.PROJECT:
                    bukenUpdate.DataContext = projectInf;
                    if (App.Current.OptionCode == ClientConstant.OPT_CODE.WandJBrinetro)
                    {
                        brinetroControlBind();
                    }
                    break;
                case PJ_BK_KBN.BUKEN:
                    bukenUpdate.DataContext = bukenInf;
                    if (App.Current.OptionCode == ClientConstant.OPT_CODE.WandJBrinetro)
                    {
                        brinetroControlBind();
                    }
                    break;
            }

            //ComboBoxの中の「完未相決」は一つも選択されていなかったら０をセット
            if (selectKanminKubun.SelectedIndex == -1)
            {
                selectKanminKubun.SelectedIndex = 0;
            }
            // Both listed modes get the same defaults. Any other pjBkKbn leaves the branch and
            // estimate combos as they are.
            switch (pjBkKbn)
            {
                case PJ_BK_KBN.PROJECT:
                case PJ_BK_KBN.BUKEN:
                    //支店区分が入力されていない場合、「本社」を表示する
                    if (selectShiten.SelectedIndex == -1)
                    {
                        selectShiten.SelectedIndex = 0;
                    }
                    if (selectMitsumoriki.SelectedIndex == -1)
                    {
                        //見積りキーがない場合は、デフォルトで本年度をセットする
                        DateTime date = System.DateTime.Now;
                        var nowYear = date.Year;
                        // The list's first row is the blank entry (no HANYO_NM), which is skipped;
                        // the other names start with a year. The match is on DISP_NO, which is
                        // used directly as the combo index, so DISP_NO must equal the item's
                        // position in the list.
                        var data = from s in mitsumorikiList where s.HANYO_NM != null && s.HANYO_NM.Substring(0, 4).ToString() == nowYear.ToString() select s.DISP_NO;
                        // Only the first matching entry is used.
                        int? num = data.FirstOrDefault();
                        if (num != null)
                        {
                            selectMitsumoriki.SelectedIndex = (int)num;
                        }
                        else
                        {
                            // When no entry starts with the current year, the first entry is
                            // chosen.
                            selectMitsumoriki.SelectedIndex = 0;
                        }
                    }
                    break;
            }
            //見出しコンボボックス、期工程コンボボックスをセット
            if (pjBkKbn == PJ_BK_KBN.BUKEN)
            {
                // A failed header load stops the window only for a new record. On update, the
                // failure is ignored and loading continues.
                if (!await setSedaiKanriComboAsync())       // 見出しマスター
                {
                    //新規登録時は、見出し表示桁数をチェックし、2桁の場合はエラーとする
                    if (newFlg == NEW_FLG.INSERT)
                    {
                        MessageBox.Show(Message.EC030_004, Display.DLG_LOAD_ERROR, MessageBoxButton.OK, MessageBoxImage.Error);
                        return false;
                    }
                }
                if (App.Current.SystemType == 1)
                {
                    if (!await getSedaiListAsync())   // 提携先マスター
                    {
                        //新規登録時は、提携先表示桁数をチェックし、2桁の場合はエラーとする
                        if (newFlg == NEW_FLG.INSERT)
                        {
                            // The partner error message is prefixed with teiKakeYoso.
                            MessageBox.Show(teiKakeYoso + Message.EC030_005, Display.DLG_LOAD_ERROR, MessageBoxButton.OK, MessageBoxImage.Error);
                            return false;
                        }
                    }
                }
            }

            //中央の案件情報部分を表示制御する
            viewGrid(false);

            // The central grid has just been hidden. It is shown again only if the other-branch
            // user list loads below. If editableTashiten returns false, it stays hidden and
            // loading continues.
            if (await editableTashiten())
            {
                // ログインユーザーが支店展開社員である場合
                if (await getPermitedTashitenUser())
                {
                    // Both grids, the standard one and the WandJBrinetro one, show the same
                    // permitedUsers_View. Each grid's first column is widened by 20 units from its
                    // current width, so the result depends on the width before the call.
                    TashitenPermitedUser.ItemsSource = permitedUsers_View;

                    // カラム{ユーザー名}のカラム幅を取得
                    double w1 = TashitenPermitedUser.GetColumnWidth(0);
                    // カラム{ユーザー名}のカラム幅をスプレッド幅に合わせて変更
                    TashitenPermitedUser.SetColumnWidth(0, w1 + 20d);

                    // ヘッダー部のハイライト無効
                    TashitenPermitedUser.HighlightHeader = HighlightHeader.None;

                    // オプション向けカスタマイズ
                    if (App.Current.OptionCode == ClientConstant.OPT_CODE.WandJBrinetro)
                    {
                        TashitenPermitedUser_Brinetro.ItemsSource = permitedUsers_View;

                        // カラム{ユーザー名}のカラム幅を取得
                        w1 = TashitenPermitedUser_Brinetro.GetColumnWidth(0);
                        // カラム{ユーザー名}のカラム幅をスプレッド幅に合わせて変更
                        TashitenPermitedUser_Brinetro.SetColumnWidth(0, w1 + 20d);

                        // ヘッダー部のハイライト無効
                        TashitenPermitedUser_Brinetro.HighlightHeader = HighlightHeader.None;
                    }

                    viewGrid(true);
                }
                else
                {
                    MessageBox.Show(Message.EZ999_003, Display.DLG_LOAD_ERROR, MessageBoxButton.OK, MessageBoxImage.Error);
                    // Setting DialogResult on a window opened with ShowDialog closes it. This is
                    // the only failure path in this method that does so.
                    DialogResult = false;
                    return false;
                }
            }

            // 物件情報修正時、完未相決の進捗最高値の初期値を格納
            if (pjBkKbn == PJ_BK_KBN.BUKEN && newFlg == NEW_FLG.UPDATE && Utility.KengenUtility.GetOptionCode() == 1)
            {
                // Keeps the status values from before editing, of both the parent project and the
                // building, for later comparison. Each is null if its object is missing.
                _oldSagyoJokyoKbn.oyaBukenKbn = oyaProjectInf != null ? oyaProjectInf.SAGYOJOKYO_KBN : null;
                _oldSagyoJokyoKbn.oldBukenKbn = bukenInf != null ? bukenInf.SAGYOJOKYO_KBN : null;
            }

            // 設計システムの場合はコンボボックスをセット
            if (Utility.KengenUtility.GetOptionCode() == 1)
            {
                // The combo's current items become its new source with the first item dropped.
                // After this, index 0 refers to what used to be the second item.
                selectKeteiKubun.ItemsSource = selectKeteiKubun.Items.Cast<UdtHanyoNameRet>().Skip(1).ToList();

                // 新規作成なら 未決定をデフォルトに
                if (newFlg == NEW_FLG.INSERT)
                {
                    // New records always start at the first remaining item. On update, the first
                    // item is used only if nothing ended up selected.
                    selectKeteiKubun.SelectedIndex = 0;
                }
                else if (selectKeteiKubun.SelectedIndex < 0)
                {
                    selectKeteiKubun.SelectedIndex = 0;
                }

                // When PermitedUSers_Binding returns true, the user may not change this value, so
                // the combo is disabled.
                if (await PermitedUSers_Binding())
                {
                    // 他支店ユーザーまたは権限なしの場合、コンボボックスを非活性にする
                    selectKeteiKubun.IsEnabled = false;
                }
            }

            // オプション向けカスタマイズ
            if (App.Current.OptionCode == ClientConstant.OPT_CODE.WandJBrinetro)
            {
                switch (pjBkKbn)
                {
                    case PJ_BK_KBN.BUKEN:
                        // Handlers are added with +=, and nothing here removes them, so running
                        // initDispAsync twice on the same objects would fire
                        // brinetroPropertyChanged twice per change.
                        bukenInf.PropertyChanged += new PropertyChangedEventHandler(brinetroPropertyChanged);
                        // The handler is attached both to the main info object and to its DALRIVO
                        // companion, so a change in either one raises brinetroPropertyChanged.
                        bukenDALRIVOInf.PropertyChanged += new PropertyChangedEventHandler(brinetroPropertyChanged);
                        break;
                    case PJ_BK_KBN.PROJECT:
                        projectInf.PropertyChanged += new PropertyChangedEventHandler(brinetroPropertyChanged);
                        projectDALRIVOInf.PropertyChanged += new PropertyChangedEventHandler(brinetroPropertyChanged);
                        break;
                }
                // These date-picker handlers are also added with +=, so they stack in the same way
                // as the property handlers above.
                writeMitsumoriNenTsuki.SelectedDateChanged += new System.EventHandler<System.Windows.Controls.SelectionChangedEventArgs>(writeMitsumoriNenTsuki_SelectedDateChanged);
                writeKokiFrom.SelectedDateChanged += new System.EventHandler<System.Windows.Controls.SelectionChangedEventArgs>(writeKokiFrom_SelectedDateChanged);
                writeKokiTo.SelectedDateChanged += new System.EventHandler<System.Windows.Controls.SelectionChangedEventArgs>(writeKokiTo_SelectedDateChanged);
            }

            //事業進捗毎の表示更新制御
            await setDispState();
            // The caller only gets true after setDispState has finished.
            return true;
        }
        /// <summary>
        /// Runs when the window loads. Whether it continues depends on loadFlg, which is set before
        /// this handler runs.
        /// </summary>
        private async void KRibbonWindow_Loaded(object sender, RoutedEventArgs e)
        {
            // Sets DialogResult false and returns, so the rest of the handler does not run
            // while the window closes.
            if (!loadFlg)
            {
                DialogResult = false;
                return;
            }

            //物件情報の新規登録のみ・修正のみかを判定
            if (newFlg == NEW_FLG.UPDATE)
            {
                if (pjBkKbn == PJ_BK_KBN.BUKEN)
                {
                    //排他テーブル参照処理
                    if (await GetHaitaInf(childNo))
                    {
                        // A lock held by another user blocks editing. The three info panels, the
                        // building search and OK are disabled, and the lock holders are shown in a
                        // modal dialog. The return then skips the tab setup below.
                        bukenInf1.IsEnabled = false;
                        bukenInf2.IsEnabled = false;
                        bukenInf3.IsEnabled = false;
                        taBukenSearch.IsEnabled = false;
                        ok.IsEnabled = false;
                        Z010_010_HaitaInfo haitaInfo = new Z010_010_HaitaInfo(haitaUserList);
                        haitaInfo.Owner = this;
                        haitaInfo.WindowStartupLocation = WindowStartupLocation.CenterOwner;
                        haitaInfo.ShowDialog();
                        return;
                    }
                }
                else
                {
                    // The update-date field is shown only when a building is being updated and no
                    // lock was found. All other cases hide it.
                    updateDT.Visibility = Visibility.Hidden;
                    writeUpdateDT.Visibility = Visibility.Hidden;
                }
            }
            else
            {
                updateDT.Visibility = Visibility.Hidden;
                writeUpdateDT.Visibility = Visibility.Hidden;
            }

            // A null bukenInf means a project is being edited, so the building-only tabs are not
            // used.
            if (bukenInf == null)
            {
                // 概要分析および原単位は建物の編集時のみ使用できるため、案件情報では隠す
                bunsekiJohoTab.Visibility = Visibility.Hidden;
                gentaniTab.Visibility = Visibility.Hidden;
                // Collapsed, unlike Hidden, also gives up the tabs' layout space.
                if (App.Current.OptionCode == ClientConstant.OPT_CODE.WandJBrinetro)
                {
                    //カスタマイズオプションの場合は折りたたむ
                    bunsekiJohoTab.Visibility = Visibility.Collapsed;
                    gentaniTab.Visibility = Visibility.Collapsed;
                }
            }
            else
            {
                // スプレッド「概要分析情報」の表示センテンス
                getGaiyoBunsekiInf();
                // スプレッド「原単位情報」の表示センテンス
                getGentaniInf();
            }

            // オプション向け　物件コピーの場合、親案件情報を引き継ぐ
            if (App.Current.OptionCode == ClientConstant.OPT_CODE.WandJBrinetro && pjBkKbn == PJ_BK_KBN.BUKEN && pjCopyFlg)
            {
                // When a building is copied, the parent number and branch code are carried over.
                // projectInf must therefore exist at this point.
                projectInf.OYA_PROJECT_NO = parentNo;
                projectInf.SHITEN_CD = shitencode;
            }
        }
    }
}
