/*
 * Handles the construction-period entry of C030_010_BukenUpdate, together with helpers for picking
 * a responsible user, looking up codes in the generic-name and user lists, limiting text boxes to
 * digits, and keeping the day-of-month inputs in step with their combo boxes. The central flow is
 * koki_Click. It reads the start and end year, month and day text, fills a missing day from the
 * day combo's index, and validates both dates. It then writes the resulting period into projectInf
 * or bukenInf, chosen by pjBkKbn. Under the EJOTAI option it first copies the record's NENGAPI_1
 * and NENGAPI_2 into the boxes and stores a decimal month count from calcKoki. Otherwise it stores
 * whole years plus a month count rounded from the leftover days.
 */
#region 名前空間
using K_ESCOMPASS_CLIENT.Resource;
using IG_CLIENT_CUSTOM;
using K_ESCOMPASS_CLIENT_CUSTOM;
using K_ESCOMPASS_CLIENT_LIB;
using K_ESCOMPASS_CLIENT_LIB.Constant;
using K_ESCOMPASS_CLIENT_LIB.Utility;
using K_ESCOMPASS_COMMON_LIB;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using K_ESCOMPASS_COMMON_LIB.Utility;
using SYMETEC_CLIENT_CUSTOM;
using SYMETEC_COMMON_LIB.Constant;
using SYMETEC_COMMON_LIB.DataObject.UserDataType;
using SYMETEC_COMMON_LIB.Utility;
using GrapeCity.Windows.SpreadGrid;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Input;
using System.Windows.Controls;
using System.Windows.Threading;
using GC_CLIENT_CUSTOM;
using System.Threading.Tasks;
#endregion

namespace K_ESCOMPASS_CLIENT.View
{
    /// <summary>
    /// C030_010_BukenUpdate.xaml の相互作用ロジック
    /// </summary>
    public partial class C030_010_BukenUpdate : KXamRibbonWindow
    {
        /// <summary>
        /// ユーザ検索画面を起動する
        /// </summary>
        /// <returns></returns>
        private bool userSearch()
        {
            // The dialog is seeded with the current user list and selection, and this window is
            // set as its owner so it opens over it.
            Z030_010_UserSearch zProsComWindow = new Z030_010_UserSearch(this.userList, this.tantoLoginId, this.tantoName);
            zProsComWindow.Owner = this;
            Nullable<bool> dialogResult = zProsComWindow.ShowDialog();
            // Only an OK result copies the choice back. Cancel leaves tantoLoginId and tantoName
            // unchanged, and the return value tells the caller whether they changed.
            if (dialogResult == true && dialogResult != null)
            {
                this.tantoLoginId = zProsComWindow.tantoLoginId;
                this.tantoName = zProsComWindow.tantoName;
                return true;
            }
            return false;
        }

        /// <summary>
        /// コード指定で汎用名称の区分値を取得する
        /// </summary>
        /// <param name="hanyoNameRetList"></param>
        /// <param name="searchKey"></param>
        /// <returns></returns>
        private int? selectItemSearchHanyoNameKbn(IEnumerable<UdtHanyoNameRet> hanyoNameRetList, int searchKey)
        {
            // The query selects the same key it filters on, so the result is searchKey itself when
            // any entry has that HANYO_MEISHO_KBN, and null otherwise. This makes the method an
            // existence test.
            var searchData = from hanyoNameKbn in hanyoNameRetList
                             where hanyoNameKbn.HANYO_MEISHO_KBN == searchKey
                             select hanyoNameKbn.HANYO_MEISHO_KBN;

            if (searchData.Count() > 0)
            {
                return searchData.First();
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// 名称指定で汎用名称の区分値を取得する
        /// </summary>
        /// <param name="hanyoNameRetList"></param>
        /// <param name="searchKey"></param>
        /// <returns></returns>
        private int? selectItemSearchHanyoNameKbn(IEnumerable<UdtHanyoNameRet> hanyoNameRetList, string searchKey)
        {
            // Maps a display name to its HANYO_MEISHO_KBN. With duplicate names the first in list
            // order wins, and an unmatched name gives null.
            var searchData = from hanyoName in hanyoNameRetList
                             where hanyoName.HANYO_NM == searchKey
                             select hanyoName.HANYO_MEISHO_KBN;

            if (searchData.Count() > 0)
            {
                return searchData.First();
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// 名称指定で汎用名称の名称を取得する
        /// </summary>
        /// <param name="hanyoNameRetList"></param>
        /// <param name="searchKey"></param>
        /// <returns></returns>
        private string selectItemSearchHanyoName(IEnumerable<UdtHanyoNameRet> hanyoNameRetList, string searchKey)
        {
            // Returns searchKey itself when some entry has that HANYO_NM and string.Empty
            // otherwise, so callers only learn whether the name is known.
            var searchData = from hanyoName in hanyoNameRetList
                             where hanyoName.HANYO_NM == searchKey
                             select hanyoName.HANYO_NM;

            if (searchData.Count() > 0)
            {
                return searchData.First();
            }
            else
            {
                return string.Empty;
            }
        }

        /// <summary>
        /// ユーザマスタIDからユーザ一覧の情報を取得する
        /// </summary>
        /// <param name="readUserListRetList"></param>
        /// <param name="searchKey"></param>
        /// <returns></returns>
        private string selectItemSearchUserId(IEnumerable<UdtReadUserListRet> readUserListRetList, string searchKey)
        {
            // Returns searchKey when a user with that LOGIN_ID exists, else string.Empty.
            var searchData = from userNameId in readUserListRetList
                             where userNameId.LOGIN_ID == searchKey
                             select userNameId.LOGIN_ID;

            if (searchData.Count() > 0)
            {
                return searchData.First();
            }
            else
            {
                return string.Empty;
            }
        }

        /// <summary>
        /// ユーザ名称からユーザ一覧の情報を取得する
        /// </summary>
        /// <param name="readUserListRetList"></param>
        /// <param name="searchKey"></param>
        /// <returns></returns>
        private string selectItemSearchUserName(IEnumerable<UdtReadUserListRet> readUserListRetList, string searchKey)
        {
            // Returns searchKey when a user with that USER_NM exists, else string.Empty. Duplicate
            // names are not distinguished.
            var searchData = from userName in readUserListRetList
                             where userName.USER_NM == searchKey
                             select userName.USER_NM;

            if (searchData.Count() > 0)
            {
                return searchData.First();
            }
            else
            {
                return string.Empty;
            }
        }

        /// <summary>
        /// 整数値を入力するテキストボックスのイベントハンドラ
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void intTextBox_KeyDown(object sender, KeyEventArgs e)
        {
            // Tab and Enter fall through so focus movement still works, as do the main-row and
            // keypad digits. Every other key is marked handled so it never reaches the text box.
            switch (e.Key)
            {
                case Key.Tab:
                case Key.Enter:
                case Key.D0:
                case Key.D1:
                case Key.D2:
                case Key.D3:
                case Key.D4:
                case Key.D5:
                case Key.D6:
                case Key.D7:
                case Key.D8:
                case Key.D9:
                case Key.NumPad0:
                case Key.NumPad1:
                case Key.NumPad2:
                case Key.NumPad3:
                case Key.NumPad4:
                case Key.NumPad5:
                case Key.NumPad6:
                case Key.NumPad7:
                case Key.NumPad8:
                case Key.NumPad9:
                    break;
                default:
                    e.Handled = true;
                    break;
            }
        }

        /// <summary>
        /// 着工日目標選択時イベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void selectChakoHi_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // A null selection returns here, before the property access below dereferences it.
            if (this.selectChakoHi.SelectedItem == null) return;

            // Any choice whose HANYO_MEISHO_KBN is not 1 empties the typed day. koki_Click then
            // derives the day from the combo index instead.
            if (((UdtHanyoNameRet)this.selectChakoHi.SelectedItem).HANYO_MEISHO_KBN != 1)
            {
                this.writeChakoHi.Clear();
            }
        }

        /// <summary>
        /// 終工日目標選択時イベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void selectSyunkoHi_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            if (this.selectSyunkoHi.SelectedItem == null) return;

            // Same rule for the end date: only HANYO_MEISHO_KBN 1 keeps a typed day in
            // writeSyunkoHi.
            if (((UdtHanyoNameRet)this.selectSyunkoHi.SelectedItem).HANYO_MEISHO_KBN != 1)
            {
                this.writeSyunkoHi.Clear();

            }
        }

        /// <summary>
        /// のりこみ区分選択時イベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void selectJvKubun_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // のりこみ区分が未選択または先頭項目の場合、共同企業は編集不可にする。
            if (this.selectJvKubun.SelectedIndex < 1)
            {
                this.writeKyodoKigyo.IsEnabled = false;
                return;
            }

            this.writeKyodoKigyo.IsEnabled = true;
        }

        /// <summary>
        /// Computes the construction period from the start and end date inputs and stores it on the
        /// record selected by pjBkKbn. Every validation failure shows the required-input message
        /// and returns early.
        /// </summary>
        private void koki_Click(object sender, RoutedEventArgs e)
        {
            #region EJOTAI：着工日・竣工日の初期表示
            // 施策汎用マスタチェック
            if (((App)Application.Current).OptionCode == ClientConstant.OPT_CODE.EJOTAI)
            {
                // 終工日目標を選択
                this.selectSyunkoHi.SelectedIndex = 1;

                // 年月日の設定
                DateTime? dtChako = null;
                DateTime? dtSyuko = null;
                // Dates come only from the record matching pjBkKbn. For any other kind both stay
                // null and the boxes keep what the user typed.
                switch (this.pjBkKbn)
                {
                    case PJ_BK_KBN.PROJECT:
                        dtChako = this.projectInf.NENGAPI_1;
                        dtSyuko = this.projectInf.NENGAPI_2;
                        break;
                    case PJ_BK_KBN.BUKEN:
                        dtChako = this.bukenInf.NENGAPI_1;
                        dtSyuko = this.bukenInf.NENGAPI_2;
                        break;
                    default:
                        break;
                }

                // The day text is written after selectSyunkoHi.SelectedIndex is set above, so any
                // clearing done by selectSyunkoHi_SelectionChanged cannot wipe the copied day. A
                // date with no value leaves its boxes untouched.
                if (dtChako.HasValue)
                {
                    this.writeChakoNen.Text = dtChako.Value.Year.ToString();
                    this.writeChakoTsuki.Text = dtChako.Value.Month.ToString();
                    this.writeChakoHi.Text = dtChako.Value.Day.ToString();
                }
                if (dtSyuko.HasValue)
                {
                    this.writeSyunkoNen.Text = dtSyuko.Value.Year.ToString();
                    this.writeSyunkoTsuki.Text = dtSyuko.Value.Month.ToString();
                    this.writeSyunkoHi.Text = dtSyuko.Value.Day.ToString();
                }
            }
            #endregion

            #region ボタン
            // 年月指定を取得
            string chaksuNen = this.writeChakoNen.Text;
            // These reads follow the EJOTAI prefill, so they pick up the copied dates.
            string chaksuTsuki = this.writeChakoTsuki.Text;
            string chaksuHi = this.writeChakoHi.Text;
            string syukoNen = this.writeSyunkoNen.Text;
            string syukoTsuki = this.writeSyunkoTsuki.Text;
            string syukoHi = this.writeSyunkoHi.Text;

            // 工期をクリアしておく
            switch (this.pjBkKbn)
            {
                // The stored period is nulled before validation. Every early return below
                // therefore leaves KOKI_KIKAN_NEN and KOKI_KIKAN_TSUKI empty rather than stale.
                case PJ_BK_KBN.PROJECT:
                    this.projectInf.KOKI_KIKAN_NEN = null;
                    this.projectInf.KOKI_KIKAN_TSUKI = null;
                    break;
                case PJ_BK_KBN.BUKEN:
                    this.bukenInf.KOKI_KIKAN_NEN = null;
                    this.bukenInf.KOKI_KIKAN_TSUKI = null;
                    break;
                default:
                    break;
            }

            #region 年月日チェック

            // Both date triples go through isChkDate before any parsing.
            if (!isChkDate(writeChakoNen, writeChakoTsuki, writeChakoHi))
            {
                // 必須項目を入力して下さい
                MessageBox.Show(Message.WC030_001, Display.DLG_INPUT_CHECK, MessageBoxButton.OK, MessageBoxImage.Error);
                return;
            }

            // 年月日チェック
            if (!isChkDate(writeSyunkoNen, writeSyunkoTsuki, writeSyunkoHi))
            {
                // 必須項目を入力して下さい
                MessageBox.Show(Message.WC030_001, Display.DLG_INPUT_CHECK, MessageBoxButton.OK, MessageBoxImage.Error);
                return;
            }

            // Year and month are required on both sides. The day may be blank because it can be
            // supplied from the combo below.
            if (chaksuNen == "" || chaksuTsuki == "" || syukoNen == "" || syukoTsuki == "")
            {
                // 必須項目を入力して下さい
                MessageBox.Show(Message.WC030_001, Display.DLG_INPUT_CHECK, MessageBoxButton.OK, MessageBoxImage.Error);
                return;
            }
            // Day 1 gives a parseable date for the month, so DaysInMonth can find the month's last
            // day when the combo asks for it. DateTime.Parse throws if the joined text is not a
            // date.
            DateTime dtTemp = DateTime.Parse(chaksuNen + "/" + chaksuTsuki + "/" + "1");
            DateTime dtShuTemp = DateTime.Parse(syukoNen + "/" + syukoTsuki + "/" + "1");

            if (chaksuHi == "" || syukoHi == "")
            {
                // Start day by combo index: 1 demands a typed day, 2, 3 and 4 give the 5th, 15th
                // and 25th, and 5 gives the month's last day. Any other index, including 0 or no
                // selection, gives the 1st.
                switch (((ComboBox)this.selectChakoHi).SelectedIndex)
                {
                    case 1: if (chaksuHi == "")
                        {
                            // 必須項目を入力して下さい
                            MessageBox.Show(Message.WC030_001, Display.DLG_INPUT_CHECK, MessageBoxButton.OK, MessageBoxImage.Error);
                            return;
                        }
                        break;
                    case 2: chaksuHi = "5"; break;
                    case 3: chaksuHi = "15"; break;
                    case 4: chaksuHi = "25"; break;
                    case 5: chaksuHi = DateTime.DaysInMonth(dtTemp.Year, dtTemp.Month).ToString(); break;
                    default: chaksuHi = "1"; break;
                }
                // End day mirrors the start rules, except that an unlisted index gives the month's
                // last day. For example, 2024/2 yields "29".
                switch (((ComboBox)this.selectSyunkoHi).SelectedIndex)
                {
                    case 1: if (syukoHi == "")
                        {
                            // 必須項目を入力して下さい
                            MessageBox.Show(Message.WC030_001, Display.DLG_INPUT_CHECK, MessageBoxButton.OK, MessageBoxImage.Error);
                            return;
                        }
                        break;
                    case 2: syukoHi = "5"; break;
                    case 3: syukoHi = "15"; break;
                    case 4: syukoHi = "25"; break;
                    case 5: syukoHi = DateTime.DaysInMonth(dtShuTemp.Year, dtShuTemp.Month).ToString(); break;
                    default: syukoHi = DateTime.DaysInMonth(dtShuTemp.Year, dtShuTemp.Month).ToString(); break;
                }
            }

            // Final dates with the resolved days, used by both period calculations below.
            dtTemp = DateTime.Parse(chaksuNen + "/" + chaksuTsuki + "/" + chaksuHi);
            dtShuTemp = DateTime.Parse(syukoNen + "/" + syukoTsuki + "/" + syukoHi);

            #region EJOTAI：工期を月数で設定
            // 施策汎用マスタチェック
            if (((App)Application.Current).OptionCode == ClientConstant.OPT_CODE.EJOTAI)
            {
                // Only the decimal month count is stored here. KOKI_KIKAN_NEN and KOKI_KIKAN_TSUKI
                // stay null from the clearing above.
                var soukatsuKokiKikanTsuki = DALRIVO_common.calcKoki(dtTemp, dtShuTemp);
                switch (this.pjBkKbn)
                {
                    case PJ_BK_KBN.PROJECT:
                        this.projectInf.SOKATSU_KOKI_KIKAN_TSUKI_DEC = soukatsuKokiKikanTsuki;
                        break;
                    case PJ_BK_KBN.BUKEN:
                        this.bukenInf.SOKATSU_KOKI_KIKAN_TSUKI_DEC = soukatsuKokiKikanTsuki;
                        break;
                    default:
                        break;
                }
            }
            else
            #endregion
            {
                #region 工期（年と月に分ける）
                int nDays = 0,
                    nSyuDays = 0;

                // Month lengths are used to detect a start or end on the last day of its month.
                nDays = DateTime.DaysInMonth(dtTemp.Year, dtTemp.Month);
                nSyuDays = DateTime.DaysInMonth(dtShuTemp.Year, dtShuTemp.Month);

                // 終工日の前月の日数
                var chakoPrvMonth = dtShuTemp.AddMonths(-1);
                // Length of the month before the end month. For example, an end of 2024/3/10 gives
                // February 2024, which is 29 days.
                int nPrvChakoMonDays = DateTime.DaysInMonth(chakoPrvMonth.Year, chakoPrvMonth.Month);

                int nTotalMonth,
                    nTotalDays;
                // Raw differences. Start 2024/4/20 and end 2024/10/10 give 6 months and -10 days.
                nTotalMonth = ((dtShuTemp.Year - dtTemp.Year) * 12 + dtShuTemp.Month) - dtTemp.Month;
                nTotalDays = dtShuTemp.Day - dtTemp.Day;

                #region 「工期開始日」と「工期終了日」の日付をみて、日数から「月」を算出
                //--工期開始日が月の１日
                //工期終了日が月末→「工期＝月を＋１」
                //工期終了日が月途中→「工期＝月のみ＋１」
                //--工期開始日が月途中
                //Aパターン 工期開始日 > 工期終了日
                //工期終了日が月末 → 終了が月末なので完了月を基準に－１
                //最終的な工期が【６．２】の場合の為に日数をそのまま引く
                //工期終了日が月途中→月の計算から－１後、工期日数を足した月－１して日数は【0】
                //【最終的な工期が6.2の場合の為にそのまま日数をだす】
                //Bパターン 工期開始日 < 工期開始日
                //工期終了日が月末 → 終了が月末なので完了月を基準に
                //工期終了日が月途中 → 完了月の日数は足さないので日数を足した月－１して日数は【0】
                //--工期開始日が月末
                //月末の場合はパターンは４つ
                //【前月は３０日】or【３１日】⇔【次月は３０日】or【３１日】
                //実際、月末で工期日数が1月というのはない
                //ただ、工程の工期日数では工程表示で完了線が飛び出ないように気を利かす必要はある
                //なので、月末に関しては基本的に月はプラス１か、プラス１のマイナス１
                //面倒なのは【３１】→【３１】の場合と【３１】→【３０】の月さビミョーさ
                //【３０】→【３１】は無い
                #endregion

                // 着工日が1日の時
                if (dtTemp.Day == 1)
                {
                    // Start on the 1st and end on a month's last day counts as whole months. For
                    // 2024/4/1 to 2025/3/31: 11 months and 30 days become 12 months and 0 days, so
                    // 1 year 0 months.
                    if (dtShuTemp.Day == nSyuDays)
                    {
                        // 月のみを＋１
                        nTotalMonth++;
                        // 日はクリア
                        nTotalDays = 0;
                    }
                    else
                    {
                        // The end day is counted inclusively. For 2024/4/1 to 2024/9/10: 5 months
                        // and 9 days become 10 days, which rounds to 5 months.
                        nTotalDays++;
                    }
                }
                else if (dtTemp.Day == nDays)
                {

                    // Start on a month's last day is checked only after the day-1 case, so a start
                    // on the 1st never reaches this branch. For 2024/4/30 to 2024/10/31: 6 months
                    // and 1 day become 6 months 0 days.
                    if (dtShuTemp.Day == nSyuDays)
                    {
                        // 終了日が月末の場合、月がマイナス1と同じ状態の為、
                        // ちょっとでも数が入っている場合、まだ月は入っているので月はクリア
                        if (nTotalMonth >= 1)
                        {
                            // 日はクリア
                            nTotalDays = 0;
                        }
                        else
                        {
                            // Reached only with no month difference. For example, 2024/4/30 to
                            // 2024/4/30 gives 0 months and 1 day, which rounds to 0.
                            nTotalDays = 1;
                        }
                    }
                    else
                    {
                        // 終了日が月途中ですよ
                        nTotalMonth -= 1;     // 月はマイナスして
                        // For 2024/4/30 to 2024/10/10: month 6 becomes 5, and days 10+1=11 drop to
                        // 10 because the month is still at least 1. This rounds to 5 months.
                        nTotalDays = dtShuTemp.Day + 1; // 終工日分を足す
                                                        // 山の計算と同じで月が０より大きい時は、
                                                        // 月はマイナスしたので、−1日分いれる
                        if (nTotalMonth >= 1)
                        {
                            nTotalDays--; // ー1して工期が考慮できるようにする
                        }
                    }
                }
                // 着工日の日数が終了日の日数より大きい場合
                // 日を引くとマイナスなので、ここにとびき、マイナスとわかる
                else if (nTotalDays < 0)
                {
                    // The start day is later than the end day. For 2024/4/20 to 2024/10/10: month
                    // 5, days 30-20+10+1=21 (September has 30 days). 5 + 21/31 rounds to 6 months.
                    if (dtShuTemp.Day < nSyuDays)
                    {
                        // 月はマイナス、
                        nTotalMonth -= 1;

                        nTotalDays = nPrvChakoMonDays - dtTemp.Day + dtShuTemp.Day + 1;
                        // The end day is one before the start day. For 2024/4/20 to 2024/10/19:
                        // 30-20+19+1=30 equals September's 30, so the result is 6 months 0 days.
                        if (nTotalDays == nPrvChakoMonDays)   //  あと１日で次の月になる場合
                        {
                            nTotalMonth += 1;    // １足して
                            nTotalDays = 0;   // 日数はクリアする
                        }
                    }
                    else
                    {
                        // この場合、月はそのまま、
                        // 日は終了月の月末が13の場合、12になる為、日数はクリア
                        nTotalDays = 0;
                    }

                }
                else
                {
                    // Start day at or before the end day with no month-end or 1st rule. For
                    // 2024/4/10 to 2024/6/20: 2 months and 10+1=11 days, which rounds to 2 months.
                    nTotalDays += 1;
                }

                int nYear; // 算出した年
                int nCheck; // チェック用の数値を格納する
                        // 正式な年月で何年と何月数を出す
                nYear = nTotalMonth / 12;
                // Integer division splits whole years off. For example, 14 months gives nYear 1
                // and 2 months.
                nTotalMonth = nTotalMonth - (nYear * 12);

                // 数を格納
                nCheck = nTotalDays;

                //数値を振り分ける
                decimal nTemp;

                // nCheck / 31 is evaluated as a decimal before being added to the month count, so
                // the rounding below adds a month when nCheck is 16 or more.
                nTemp = nTotalMonth + nCheck / 31m; // 完成月＋日数/31
                // For example, 5 + 21/31 = 5.677 rounds to 6, while 5 + 10/31 = 5.32 rounds to 5.
                decimal dc = Math.Round(nTemp, 0, MidpointRounding.AwayFromZero); //四捨五入
                // 年で足す
                if (dc == 12)
                {
                    // Rounding can lift 11 months up to 12. For example, 11 months and 20 days
                    // become 1 year 0 months, carried into the year here.
                    nYear++;
                    dc = dc - 12;
                }
                #endregion

                // The rounded month is cast back to int for storage. For any other pjBkKbn nothing
                // is stored and the cleared values remain.
                switch (this.pjBkKbn)
                {
                    case PJ_BK_KBN.PROJECT:
                        this.projectInf.KOKI_KIKAN_NEN = nYear;
                        this.projectInf.KOKI_KIKAN_TSUKI = (int)dc;
                        break;
                    case PJ_BK_KBN.BUKEN:
                        this.bukenInf.KOKI_KIKAN_NEN = nYear;
                        this.bukenInf.KOKI_KIKAN_TSUKI = (int)dc;
                        break;
                    default:
                        break;
                }
            }
            #endregion

            #endregion
        }
    }
}
