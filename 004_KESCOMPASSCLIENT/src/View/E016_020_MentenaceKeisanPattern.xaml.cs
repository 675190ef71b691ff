/*
 * Drives a dialog for editing one calculation pattern, a formula made of four rows of five symbol
 * boxes with up to three source columns between the rows. On load it fetches the name lists for
 * the display-format and source combo boxes in one service call. It sorts the item entries into an
 * information list and a detail list, then binds the window to copyKeisanPtn, a DeepCopy of the
 * pattern passed in. Any later change on that copy enables OK and marks the pattern for update.
 * The test button and OK both call compute, which evaluates the formula with the typed test values
 * in place of the source columns; OK closes the dialog only when that evaluation succeeds.
 */
using K_ESCOMPASS_CLIENT.Common.Utility;
using K_ESCOMPASS_CLIENT.Utility;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using K_ESCOMPASS_COMMON_LIB.DataObject.WebService;
using SYMETEC_COMMON_LIB.DataObject.UserDataType;
using SYMETEC_COMMON_LIB.Utility;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using BRATEFEN.Utility;
using System.Text.RegularExpressions;
using System.Net.Http;
using System.Threading.Tasks;
using K_ESCOMPASS_COMMON_LIB.Constant;
using K_ESCOMPASS_CLIENT.Resource;
using IG_CLIENT_CUSTOM;

namespace K_ESCOMPASS_CLIENT.View
{
    /// <summary>
    /// E016_020_MentenaceKeisanPattern.xaml の相互作用ロジック
    /// </summary>
    public partial class E016_020_MentenaceKeisanPattern : KXamRibbonWindow
    {

        #region  プロパティ

        /// <summary>
        /// 計算パターン
        /// </summary>
        private UdtMstKeisanPattern keisanPtn { get; set; }
        /// <summary>
        /// The window's DataContext and the object every edit lands on. It is assigned only at the
        /// end of the Loaded handler, so compute and the click handlers that read it depend on
        /// loading having finished.
        /// </summary>
        public UdtMstKeisanPattern copyKeisanPtn { get; set; }

        /// <summary>
        /// 編集フラグ
        /// </summary>
        private bool editFlg { get; set; }

        /// <summary>
        /// 計算項目一覧（項目情報）
        /// </summary>
        private List<UdtHanyoNameRet> keisanItemInfList { get; set; }

        /// <summary>
        /// 計算項目一覧（項目詳細）
        /// </summary>
        private List<UdtHanyoNameRet> keisanItemDetailList { get; set; }

        #endregion

        #region "能書き用テキスト"

        /// <summary>
        /// Set as LimitedChars on all twenty keisanKigo boxes and shown to the user by
        /// setWindowText. It holds digits, the decimal point, parentheses and the four arithmetic
        /// operators, all of which DataTable.Compute accepts in an expression.
        /// </summary>
        private const string LIMITED_CHARS = "0123456789.()*/+-";

        #endregion

        #region コンストラクタ

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="keisanPtn">計算パターン</param>
        public E016_020_MentenaceKeisanPattern(UdtMstKeisanPattern keisanPtn)
        {
            // Must run before the LimitedChars assignments below, because it creates the named
            // controls they reference.
            this.InitializeComponent();
           
            // Kept as passed. The window binds to a copy of it, made in the Loaded handler, not to
            // this object.
            this.keisanPtn = keisanPtn;
            
           
            // Boxes keisanKigoN_1 to N_5 form row N. compute joins each row in order and places
            // source column 1 after row 1, column 2 after row 2 and column 3 after row 3.
            this.keisanKigo1_1.LimitedChars = LIMITED_CHARS;
            this.keisanKigo1_2.LimitedChars = LIMITED_CHARS;
            this.keisanKigo1_3.LimitedChars = LIMITED_CHARS;
            this.keisanKigo1_4.LimitedChars = LIMITED_CHARS;
            this.keisanKigo1_5.LimitedChars = LIMITED_CHARS;
            this.keisanKigo2_1.LimitedChars = LIMITED_CHARS;
            this.keisanKigo2_2.LimitedChars = LIMITED_CHARS;
            this.keisanKigo2_3.LimitedChars = LIMITED_CHARS;
            this.keisanKigo2_4.LimitedChars = LIMITED_CHARS;
            this.keisanKigo2_5.LimitedChars = LIMITED_CHARS;
            this.keisanKigo3_1.LimitedChars = LIMITED_CHARS;
            this.keisanKigo3_2.LimitedChars = LIMITED_CHARS;
            this.keisanKigo3_3.LimitedChars = LIMITED_CHARS;
            this.keisanKigo3_4.LimitedChars = LIMITED_CHARS;
            this.keisanKigo3_5.LimitedChars = LIMITED_CHARS;
            this.keisanKigo4_1.LimitedChars = LIMITED_CHARS;
            this.keisanKigo4_2.LimitedChars = LIMITED_CHARS;
            this.keisanKigo4_3.LimitedChars = LIMITED_CHARS;
            this.keisanKigo4_4.LimitedChars = LIMITED_CHARS;
            this.keisanKigo4_5.LimitedChars = LIMITED_CHARS;
        }

        #endregion

        #region 共通
        /// <summary>
        /// 文字列設定
        /// </summary>
        public override void setWindowText()
        {
            this.Title = Display.WIN_E016_020;
            this.keisanPattern.Content = Display.TXT_KEISAN_PATTERN_NM;
            this.hyojiShoshiki.Content = Display.TXT_DISP_FORMAT;
            this.keisanRei.Content = Display.TXT_EX_COMPUTE;
            this.equal.Content = Display.TXT_EQUAL;
            this.shiyoKanoMoji.Content = Display.TXT_LIMITED_CHARS;
            this.testKeisan.Content = Display.BTN_TEST_COMPUTE;
            this.okButton.Content = Display.BTN_OK;
            this.cancel.Content = Display.BTN_CANCEL;

            // Joins the allowed characters with ", " inside brackets. The first flag skips the
            // separator before the first character, so the label reads "[0, 1, 2, 3, 4, 5, 6, 7,
            // 8, 9, ., (, ), *, /, +, -]".
            string tmpstr = string.Empty;
            bool first = true;
            tmpstr += "[";
            foreach (char item in LIMITED_CHARS.ToCharArray())
            {
                if (first)
                {
                    first = false;
                }
                else
                {
                    tmpstr += ", ";
                }
                tmpstr += item;
            }
            tmpstr += "]";
            this.shiyoKanoMojiList.Content = tmpstr;
        }
        #endregion

        #region ロード時
        /// <summary>
        /// ロード時
        /// </summary>
        private async void KXamRibbonWindow_Loaded(object sender, RoutedEventArgs e)
        {
            // All categories go into one request, so the window makes a single service round trip.
            // The item category depends on UCHI_MEI_KBN: 0 selects 2950, any other value selects
            // 2955.
            List<UdtHanyoNamePrm> prm = new List<UdtHanyoNamePrm>();
            // 表示書式
            prm.Add(new UdtHanyoNamePrm(2920));

            // 項目
            prm.Add(new UdtHanyoNamePrm(1)); //基準
            if (this.keisanPtn.UCHI_MEI_KBN == 0)
            {
                //内制名
                prm.Add(new UdtHanyoNamePrm(2950)); //組織
            }
            else
            {
                //外制名
                prm.Add(new UdtHanyoNamePrm(2955)); //項目
            }
            prm.Add(new UdtHanyoNamePrm(2)); //固定

            /***** 汎用名称取得 *****/
            var task = getHanyoNameList(prm);
            // The await releases the UI thread during the call. The handler then resumes on that
            // thread, where it can set ItemsSource on the combo boxes.
            IEnumerable<UdtHanyoNameRet> hanyoNameList = await task;
            // 取得失敗した場合
            if (hanyoNameList == null)
            {
                // A null result means the service reported Failure. The window shows a load error
                // and closes without filling any list.
                MessageBox.Show(Message.EZ999_003, Display.DLG_LOAD_ERROR, MessageBoxButton.OK, MessageBoxImage.Error);
                this.Close();
            }
            else
            {
                /***** 画面表示 *****/
                //表示書式
                hyojiShoshikiSelect.ItemsSource = HanyoNameUtility.GetHanyoNameList(hanyoNameList, 2920, false);

                //モトNo1
                int[] hanyoMeishoKbn = { 1, 2 };
                // Categories 1 and 2 are merged into one sequence. The same instance is the source
                // for all three source-kind combo boxes.
                IEnumerable<UdtHanyoNameRet> motoList = HanyoNameUtility.GetHanyoNameList(hanyoNameList, hanyoMeishoKbn, true);
                keisanMotoMototeiKbn1.ItemsSource = motoList;
                //モトNo2
                keisanMotoMototeiKbn2.ItemsSource = motoList;
                //モトNo3
                keisanMotoMototeiKbn3.ItemsSource = motoList;

                //基準項目リスト取得
                IEnumerable<UdtHanyoNameRet> keisanItemList = null;
                // Both lists are rebuilt on each load. Each starts with an empty UdtHanyoNameRet,
                // so index 0 is a blank row in both; the SelectionChanged handlers reset the item
                // combo boxes to that row.
                keisanItemInfList = new List<UdtHanyoNameRet>();
                keisanItemDetailList = new List<UdtHanyoNameRet>();
                //空白行を追加
                this.keisanItemInfList.Add(new UdtHanyoNameRet());
                this.keisanItemDetailList.Add(new UdtHanyoNameRet());
                if (this.keisanPtn.UCHI_MEI_KBN == 0)
                {
                    //組織
                    keisanItemList = HanyoNameUtility.GetHanyoNameList(hanyoNameList, 2950, true);

                    // Entries from category 2950 are sorted by HANYO_MEISHO_KBN. Codes 100–107 go
                    // to the information list and codes 0–6 go to the detail list. Any other code,
                    // such as 7 or 108, appears in neither list.
                    foreach (UdtHanyoNameRet item in keisanItemList)
                    {
                        switch (item.HANYO_MEISHO_KBN)
                        {
                            case 100:
                            case 101:
                            case 102:
                            case 103:
                            case 104:
                            case 105:
                            case 106:
                            case 107:
                                this.keisanItemInfList.Add(item);
                                break;
                            case 0:
                            case 1:
                            case 2:
                            case 3:
                            case 4:
                            case 5:
                            case 6:
                                this.keisanItemDetailList.Add(item);
                                break;
                            default:

                                break;
                        }
                    }
                }
                else
                {
                    //項目
                    keisanItemList = HanyoNameUtility.GetHanyoNameList(hanyoNameList, 2955, true);
                    // Entries from category 2955 are sorted the same way. Codes 11–17 and 100–124
                    // go to the information list, and codes 0–10, 18 and 125 go to the detail
                    // list. For example, 17 is an information entry, 18 is a detail entry, and 126
                    // is dropped.
                    foreach (UdtHanyoNameRet item in keisanItemList)
                    {
                        switch (item.HANYO_MEISHO_KBN)
                        {
                            case 11:
                            case 12:
                            case 13:
                            case 14:
                            case 15:
                            case 16:
                            case 17:
                            case 100:
                            case 101:
                            case 102:
                            case 103:
                            case 104:
                            case 105:
                            case 106:
                            case 107:
                            case 108:
                            case 109:
                            case 110:
                            case 111:
                            case 112:
                            case 113:
                            case 114:
                            case 115:
                            case 116:
                            case 117:
                            case 118:
                            case 119:
                            case 120:
                            case 121:
                            case 122:
                            case 123:
                            case 124:
                                this.keisanItemInfList.Add(item);
                                break;
                            case 0:
                            case 1:
                            case 2:
                            case 3:
                            case 4:
                            case 5:
                            case 6:
                            case 7:
                            case 8:
                            case 9:
                            case 10:
                            case 18:
                            case 125:
                                this.keisanItemDetailList.Add(item);
                                break;
                            default:

                                break;
                        }
                    }
                }
                // Every item combo box starts on the information list. Its source-kind handler
                // switches it to the detail list when the chosen entry has a non-null
                // HANYO_MEISHO_KBN.
                keisanMotoItemKbn1.ItemsSource = this.keisanItemInfList;
                keisanMotoItemKbn2.ItemsSource = this.keisanItemInfList;
                keisanMotoItemKbn3.ItemsSource = this.keisanItemInfList;
            }

            /***** データ設定 *****/
            this.copyKeisanPtn = CommonUtility.DeepCopy<UdtMstKeisanPattern>(this.keisanPtn);
            // The handler is attached after the DataContext is set. Only property changes on the
            // copy from this point on count as edits.
            this.DataContext = this.copyKeisanPtn;
            this.copyKeisanPtn.PropertyChanged += copyKeisanPtn_PropertyChanged;
        }
        #endregion

        /// <summary>
        /// 汎用名称一覧取得
        /// </summary>
        /// <param name="prm">汎用名称</param>
        /// <returns>汎用名称一覧</returns>
        private async Task<IEnumerable<UdtHanyoNameRet>> getHanyoNameList(IList<UdtHanyoNamePrm> prm)
        {
            // WCF列挙定数を定義
            ServiceStatusConstant.Z010_GET_HANYO_NAME_LIST ret = new ServiceStatusConstant.Z010_GET_HANYO_NAME_LIST();
            // ステータス文字列
            string retStatus = string.Empty;

            /***** 汎用名称一覧取得 *****/
            // リクエストパラメータ作成
            WsHanyoMeisho wsHanyoMeisho = new WsHanyoMeisho();
            // 汎用名称一覧
            wsHanyoMeisho.HanyoMeishoList = prm;
            // オプションコード
            wsHanyoMeisho.OptionCd = KengenUtility.GetOptionCode();

            // WCFサービス呼び出し
            EsHttpClient httpClient = EsHttpClient.Instance;
            // Posts the request object to the GetHanyoNameList service path through the shared
            // EsHttpClient instance.
            HttpResponseMessage response = await httpClient.SendRequestAsync(this,
                "Z010_HanyoName.svc/GetHanyoNameList", wsHanyoMeisho);
            retStatus = ServiceUtility.GetStatus(response);
            // The status string must match a member name of the enum. Otherwise Enum.Parse throws
            // an ArgumentException, and this method throws instead of returning null.
            ret = (ServiceStatusConstant.Z010_GET_HANYO_NAME_LIST)Enum.Parse(typeof(ServiceStatusConstant.Z010_GET_HANYO_NAME_LIST), retStatus);

            // 失敗の場合
            if (ret == ServiceStatusConstant.Z010_GET_HANYO_NAME_LIST.Failure) return null;
            // 成功の場合
            return ServiceUtility.GetResponseObject<IEnumerable<UdtHanyoNameRet>>(response);
        }

        /// <summary>
        /// OKボタンクリック
        /// </summary>
        /// <param name="sender">イベントの送信者</param>
        /// <param name="e">イベント情報</param>
        private void okButton_Click(object sender, RoutedEventArgs e)
        {
            // compute serves as the validation step, and its value is not kept. It appends the
            // test input text for each source column that is set, so an empty or non-numeric test
            // value can block OK.
            if(compute() == null)
            {
                MessageBox.Show(Message.WE016_002, Display.DLG_WARNING, MessageBoxButton.OK, MessageBoxImage.Warning);
                return;
            }
            //保存された場合
            this.DialogResult = true;
        }

        /// <summary>
        /// copyKeisanPtnのPropertyChanged
        /// </summary>
        /// <param name="sender">イベントの送信者</param>
        /// <param name="e">イベント情報</param>
        private void copyKeisanPtn_PropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            // Runs for a change to any property of the copy. One edit is enough to set editFlg and
            // enable OK.
            this.editFlg = true;
            this.okButton.IsEnabled = true;

            // 処理区分をUに更新
            UdtMstKeisanPattern keisanDatas = (UdtMstKeisanPattern)sender;
            // A pattern with UPDATE_CD "I" keeps that code. Any other value, null included,
            // becomes "U".
            if (keisanDatas.UPDATE_CD != "I")
            {
                keisanDatas.UPDATE_CD = "U";
            }
        }

        /// <summary>
        /// 計算式を組み立てて計算する
        /// </summary>
        /// <returns>計算結果, 内容不備の場合はNull</returns>
        private decimal? compute()
        {
            // Builds the expression as plain text. Null symbol properties add nothing to it. For
            // example, row 1 "(", test input 1 "200", row 2 "+", test input 2 "50", row 3 ")*2",
            // no column 3 and an empty row 4 give "(200+50)*2", which evaluates to 500.
            decimal? result = null;
            string expression = string.Empty;

            expression += copyKeisanPtn.KEISAN_KIGO_1_1;
            expression += copyKeisanPtn.KEISAN_KIGO_1_2;
            expression += copyKeisanPtn.KEISAN_KIGO_1_3;
            expression += copyKeisanPtn.KEISAN_KIGO_1_4;
            expression += copyKeisanPtn.KEISAN_KIGO_1_5;
            if (copyKeisanPtn.KEISANMOTO_COLUMN_KBN_1 != null)
            {
                // If the text so far ends in a digit, the test value would merge into that number.
                // For example, "2" followed by "100" would read "2100", so the whole formula is
                // rejected with null. A row ending in "2*" passes this check.
                if (Regex.IsMatch(expression, "[0-9]$"))
                {
                    return null;
                }
                expression += this.testInput1.Text;
            }
            expression += copyKeisanPtn.KEISAN_KIGO_2_1;
            expression += copyKeisanPtn.KEISAN_KIGO_2_2;
            expression += copyKeisanPtn.KEISAN_KIGO_2_3;
            expression += copyKeisanPtn.KEISAN_KIGO_2_4;
            expression += copyKeisanPtn.KEISAN_KIGO_2_5;
            if (copyKeisanPtn.KEISANMOTO_COLUMN_KBN_2 != null)
            {
                if (Regex.IsMatch(expression, "[0-9]$"))
                {
                    return null;
                }
                expression += this.testInput2.Text;
            }
            expression += copyKeisanPtn.KEISAN_KIGO_3_1;
            expression += copyKeisanPtn.KEISAN_KIGO_3_2;
            expression += copyKeisanPtn.KEISAN_KIGO_3_3;
            expression += copyKeisanPtn.KEISAN_KIGO_3_4;
            expression += copyKeisanPtn.KEISAN_KIGO_3_5;
            if (copyKeisanPtn.KEISANMOTO_COLUMN_KBN_3 != null)
            {
                if (Regex.IsMatch(expression, "[0-9]$"))
                {
                    return null;
                }
                expression += this.testInput3.Text;
            }
            expression += copyKeisanPtn.KEISAN_KIGO_4_1;
            expression += copyKeisanPtn.KEISAN_KIGO_4_2;
            expression += copyKeisanPtn.KEISAN_KIGO_4_3;
            expression += copyKeisanPtn.KEISAN_KIGO_4_4;
            expression += copyKeisanPtn.KEISAN_KIGO_4_5;
            
            // The empty DataTable serves only as an evaluator, and the empty second argument to
            // Compute is the row filter.
            DataTable dataTable = new DataTable();
            // 計算実施
            try
            {
                // The object returned by Compute goes through its string form to decimal. An
                // exception from a malformed expression, a failed evaluation or an unparsable
                // result all end in the catch, and the method returns null.
                result = decimal.Parse(dataTable.Compute(expression, string.Empty).ToString());
            }
            catch (Exception)
            {
                //計算式が不正の場合はnull
                result = null;
            }
            return result;
        }

        /// <summary>
        /// キャンセルボタンクリック
        /// </summary>
        /// <param name="sender">イベントの送信者</param>
        /// <param name="e">イベント情報</param>
        private void cancel_Click(object sender, RoutedEventArgs e)
        {
            // Closes the dialog with false whether or not editFlg is set.
            this.DialogResult = false;
        }

        /// <summary>
        /// テスト計算クリック
        /// </summary>
        /// <param name="sender">イベントの送信者</param>
        /// <param name="e">イベント情報</param>
        private void testKeisan_Click(object sender, RoutedEventArgs e)
        {
            // Shows the same warning as OK when compute returns null, and leaves the previous
            // result text in place.
            decimal? result = compute();

            if (result == null)
            {
                MessageBox.Show(Message.WE016_002, Display.DLG_WARNING, MessageBoxButton.OK, MessageBoxImage.Warning);
                return;
            }

            string testResult = string.Empty;
            // KEKKA_HYOJI_KBN picks the format. 1 shows the raw value. 2 rounds to a whole number
            // with group separators, so 1234567.8 becomes "1,234,568" under a culture that uses
            // commas. 3 multiplies by 100 and adds "%", so 0.25 becomes "25.00%" because decimal
            // keeps the scale. Any other value, null included, leaves the result empty.
            if (copyKeisanPtn.KEKKA_HYOJI_KBN == 1 && copyKeisanPtn.KEKKA_HYOJI_KBN != null)
            {
                testResult = result.ToString();
            }
            else if (copyKeisanPtn.KEKKA_HYOJI_KBN == 2 && copyKeisanPtn.KEKKA_HYOJI_KBN != null)
            {
                testResult = string.Format("{0:#,0}", result);
            }
            else if (copyKeisanPtn.KEKKA_HYOJI_KBN == 3 && copyKeisanPtn.KEKKA_HYOJI_KBN != null)
            {
                decimal? tmp = result * 100;
                testResult = tmp.ToString() + "%";
            }
            this.testKekka.Text = testResult;
        }

        /// <summary>
        /// Motoが空欄,Retsuが入力済み時にアラート
        /// </summary>
        /// <param name="mototei">Moto</param>
        /// <param name="retsu">Retsu</param>
        private bool isEmptyMototei(ComboBox mototei, ComboBox retsu)
        {
            // Returns true, after showing a warning, only when no source kind is selected but a
            // column is. In every other case it returns false and shows nothing.
            if (mototei.SelectedValue == null && retsu.SelectedValue != null)
            {
                MessageBox.Show(Message.WH070_001, Display.DLG_WARNING, MessageBoxButton.OK, MessageBoxImage.Warning);
                return true;
            }
            return false;
        }

        /// <summary>
        /// モトNo1.選択変更
        /// </summary>
        /// <param name="sender">イベントの送信者</param>
        /// <param name="e">イベント情報</param>
        private void keisanMotoMototeiKbn1_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // Fires when source kind 1 changes. An entry with a null HANYO_MEISHO_KBN gives item
            // combo 1 the information list, and any other entry gives it the detail list. The
            // first selection has no removed item, so it keeps the current item choice. On later
            // changes the item selection is kept only when both the old and new entries have a
            // non-null code. Otherwise it returns to the blank row at index 0, since the old
            // choice may not exist in the new list.
            if (e.AddedItems == null || e.AddedItems.Count < 1)
            {
                return;
            }

            UdtHanyoNameRet addData = e.AddedItems[0] as UdtHanyoNameRet;
            if (addData.HANYO_MEISHO_KBN == null)
            {
                this.keisanMotoItemKbn1.ItemsSource = this.keisanItemInfList;
            }
            else
            {
                this.keisanMotoItemKbn1.ItemsSource = this.keisanItemDetailList;
            }

            if (e.RemovedItems == null || e.RemovedItems.Count < 1)
            {
                return;
            }

            UdtHanyoNameRet delData = e.RemovedItems[0] as UdtHanyoNameRet;
            if (addData.HANYO_MEISHO_KBN != null && delData.HANYO_MEISHO_KBN != null)
            {
                return;
            }
            this.keisanMotoItemKbn1.SelectedIndex = 0;
        }

        /// <summary>
        /// モトNo2.選択変更
        /// </summary>
        /// <param name="sender">イベントの送信者</param>
        /// <param name="e">イベント情報</param>
        private void keisanMotoMototeiKbn2_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // Same rules as source kind 1, applied to item combo box 2.
            if (e.AddedItems == null || e.AddedItems.Count < 1)
            {
                return;
            }

            UdtHanyoNameRet addData = e.AddedItems[0] as UdtHanyoNameRet;
            if (addData.HANYO_MEISHO_KBN == null)
            {
                this.keisanMotoItemKbn2.ItemsSource = this.keisanItemInfList;
            }
            else
            {
                this.keisanMotoItemKbn2.ItemsSource = this.keisanItemDetailList;
            }

            if (e.RemovedItems == null || e.RemovedItems.Count < 1)
            {
                return;
            }

            UdtHanyoNameRet delData = e.RemovedItems[0] as UdtHanyoNameRet;
            if (addData.HANYO_MEISHO_KBN != null && delData.HANYO_MEISHO_KBN != null)
            {
                return;
            }
            this.keisanMotoItemKbn2.SelectedIndex = 0;
        }

        /// <summary>
        /// モトNo3.選択変更
        /// </summary>
        /// <param name="sender">イベントの送信者</param>
        /// <param name="e">イベント情報</param>
        private void keisanMotoMototeiKbn3_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // Same rules as source kind 1, applied to item combo box 3.
            if (e.AddedItems == null || e.AddedItems.Count < 1)
            {
                return;
            }

            UdtHanyoNameRet addData = e.AddedItems[0] as UdtHanyoNameRet;
            if (addData.HANYO_MEISHO_KBN == null)
            {
                this.keisanMotoItemKbn3.ItemsSource = this.keisanItemInfList;
            }
            else
            {
                this.keisanMotoItemKbn3.ItemsSource = this.keisanItemDetailList;
            }

            if (e.RemovedItems == null || e.RemovedItems.Count < 1)
            {
                return;
            }

            UdtHanyoNameRet delData = e.RemovedItems[0] as UdtHanyoNameRet;
            if (addData.HANYO_MEISHO_KBN != null && delData.HANYO_MEISHO_KBN != null)
            {
                return;
            }
            this.keisanMotoItemKbn3.SelectedIndex = 0;
        }

    }
   
}
