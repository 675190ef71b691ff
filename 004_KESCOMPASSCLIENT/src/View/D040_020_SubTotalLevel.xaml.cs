/*
 * Lets the user edit twenty text-box and combo-box pairs that set the KEI_LEVEL_KBN_1 to
 * KEI_LEVEL_KBN_20 values of a UdtExcelTorikomi, working on a deep copy so the caller's object
 * stays unchanged until a save. When the window loads, the combo choices are fetched from the
 * general-name web service and shared by all twenty combo boxes, and the copy becomes the binding
 * source. OK, or Cancel followed by Yes to the save prompt, checks that every filled text box has
 * a chosen category, sets the category of each empty row to null, and hands the copy back through
 * excelTorikomi with DialogResult true. Text box n, combo box n and property KEI_LEVEL_KBN_n are
 * paired only by position.
 */
using K_ESCOMPASS_CLIENT.Common.Utility;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using K_ESCOMPASS_COMMON_LIB.DataObject.WebService;
using BRATEFEN.Utility;
using SYMETEC_COMMON_LIB.DataObject.UserDataType;
using SYMETEC_COMMON_LIB.Utility;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.Http;
using System.Windows;
using K_ESCOMPASS_CLIENT.Utility;
using K_ESCOMPASS_COMMON_LIB.Constant;

namespace K_ESCOMPASS_CLIENT.View
{
    /// <summary>
    /// D040_020_SubTotalLevel.xaml の相互作用ロジック
    /// </summary>
    public partial class D040_020_SubTotalLevel : IG_CLIENT_CUSTOM.KXamRibbonWindow
    {
        /// <summary>
        /// 取込情報
        /// </summary>
        public UdtExcelTorikomi excelTorikomi { get; set; }

        /// <summary>
        /// UI連携用の取込情報
        /// </summary>
        private UdtExcelTorikomi excelTorikomiForBinding { get; set; }

        /// <summary>
        /// 画面起動モード
        /// </summary>
        private D040_010_ExcelImportDetail.MODE mode { get; set; }

        /// <summary>
        /// 判定階層コレクション
        /// </summary>
        private readonly IReadOnlyList<SYMETEC_CLIENT_CUSTOM.KTextBox> HANTEI_MOJI_COLLECTION;

        /// <summary>
        /// 判定区分階層コレクション
        /// </summary>
        private readonly IReadOnlyList<SYMETEC_CLIENT_CUSTOM.KComboBox> HANTEI_KBN_COLLECTION;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public D040_020_SubTotalLevel(UdtExcelTorikomi torikomi)
        {
            InitializeComponent();

            mode = D040_010_ExcelImportDetail.MODE.NORMAL;

            // Text boxes are listed in screen order; position i here must match combo position i
            // in HANTEI_KBN_COLLECTION and KEI_LEVEL_KBN_(i+1) in setExcelTorikomi, because
            // checkInputValue and setExcelTorikomi pair them only by index.
            HANTEI_MOJI_COLLECTION = new SYMETEC_CLIENT_CUSTOM.KTextBox[]
                {
                    hantei1, hantei2, hantei3, hantei4, hantei5,
                    hantei6, hantei7, hantei8, hantei9, hantei10,
                    hantei11, hantei12, hantei13, hantei14, hantei15,
                    hantei16, hantei17, hantei18, hantei19, hantei20
                };

            // Same twenty-slot order as the text boxes; all of these combo boxes receive one
            // shared item list in setComboBoxesAsync.
            HANTEI_KBN_COLLECTION = new SYMETEC_CLIENT_CUSTOM.KComboBox[]
                {
                    hantei1Select, hantei2Select, hantei3Select, hantei4Select, hantei5Select,
                    hantei6Select, hantei7Select, hantei8Select, hantei9Select, hantei10Select,
                    hantei11Select, hantei12Select, hantei13Select, hantei14Select, hantei15Select,
                    hantei16Select, hantei17Select, hantei18Select, hantei19Select, hantei20Select
                };

            // The object passed in is kept as given; excelTorikomi is replaced only when the
            // settings are saved.
            excelTorikomi = torikomi;
            // Screen edits go to this deep copy, so closing without saving leaves the caller's
            // object unchanged, and isValueInput can compare the copy against the original.
            excelTorikomiForBinding = CommonUtility.DeepCopy(excelTorikomi);
        }

        /// <summary>
        /// 画面テキスト設定
        /// </summary>
        public override void setWindowText()
        {
            // The title, the twenty row labels and the two buttons all take their text from the
            // display resources.
            Title = Resource.Display.WIN_D040_020;
            hantei1Label.Content = Resource.Display.TXT_HANTEI_01;
            hantei2Label.Content = Resource.Display.TXT_HANTEI_02;
            hantei3Label.Content = Resource.Display.TXT_HANTEI_03;
            hantei4Label.Content = Resource.Display.TXT_HANTEI_04;
            hantei5Label.Content = Resource.Display.TXT_HANTEI_05;
            hantei6Label.Content = Resource.Display.TXT_HANTEI_06;
            hantei7Label.Content = Resource.Display.TXT_HANTEI_07;
            hantei8Label.Content = Resource.Display.TXT_HANTEI_08;
            hantei9Label.Content = Resource.Display.TXT_HANTEI_09;
            hantei10Label.Content = Resource.Display.TXT_HANTEI_10;
            hantei11Label.Content = Resource.Display.TXT_HANTEI_11;
            hantei12Label.Content = Resource.Display.TXT_HANTEI_12;
            hantei13Label.Content = Resource.Display.TXT_HANTEI_13;
            hantei14Label.Content = Resource.Display.TXT_HANTEI_14;
            hantei15Label.Content = Resource.Display.TXT_HANTEI_15;
            hantei16Label.Content = Resource.Display.TXT_HANTEI_16;
            hantei17Label.Content = Resource.Display.TXT_HANTEI_17;
            hantei18Label.Content = Resource.Display.TXT_HANTEI_18;
            hantei19Label.Content = Resource.Display.TXT_HANTEI_19;
            hantei20Label.Content = Resource.Display.TXT_HANTEI_20;
            ok.Content = Resource.Display.BTN_OK;
            cancel.Content = Resource.Display.BTN_CANCEL;
        }
        #region イベント

        /// <summary>
        /// window loadedイベント
        /// </summary>
        /// <param name="sender"></param> 発生元のオブジェクト
        /// <param name="e"></param> イベント データ
        private void D040_020_Loaded(object sender, RoutedEventArgs e)
        {
            //コンボボックスの設定
            setComboBoxesAsync();

            // setComboBoxesAsync hands control back here when it first awaits a task that has not
            // completed, so the copy can become the binding source while the service call is still
            // running; the combo items are assigned afterwards.
            DataContext = excelTorikomiForBinding;
        }

        /// <summary>
        /// コンボボックスを設定する
        /// </summary>
        private async void setComboBoxesAsync()
        {
            #region 判定区分
            var prm = new List<UdtHanyoNamePrm>();

            //判定区分(合計階層(コンボボックス選択)判定区分取得用)
            var hanteikbn = new UdtHanyoNamePrm(1070);
            // Only one general-name group is requested, the same 1070 later passed to
            // GetHanyoNameList to pick its entries out of the result.
            prm.Add(hanteikbn);

            //一般汎用名マスタ取得API呼出
            var wsHanyoMeisho = new WsHanyoMeisho();
            wsHanyoMeisho.HanyoMeishoList = prm;
            wsHanyoMeisho.OptionCd = KengenUtility.GetOptionCode();
            EsHttpClient esClient = EsHttpClient.Instance;
            // The request goes through the shared EsHttpClient instance with this window as the
            // first argument; the method resumes only after the response arrives.
            HttpResponseMessage response
                = await esClient.SendRequestAsync(
                    this, "Z010_HanyoName.svc/GetHanyoNameList", wsHanyoMeisho);

            string status = ServiceUtility.GetStatus(response);
            // Enum.Parse throws if the status text is not a member name of
            // Z010_GET_HANYO_NAME_LIST; only Error stops the load, and any other member goes on to
            // read the result.
            if ((ServiceStatusConstant.Z010_GET_HANYO_NAME_LIST)Enum.Parse(typeof(ServiceStatusConstant.Z010_GET_HANYO_NAME_LIST), status) ==
                ServiceStatusConstant.Z010_GET_HANYO_NAME_LIST.Error)
            {
                //エラーの場合は、処理を中断
                _ = MessageBox.Show(Resource.Message.EZ999_003, Resource.Display.DLG_LOAD_ERROR, MessageBoxButton.OK, MessageBoxImage.Error);
                // Setting DialogResult on a window shown as a dialog closes it, so a failed lookup
                // ends the dialog with false before any items reach the combo boxes.
                DialogResult = false;
                return;
            }

            //一般汎用名取得結果を取得
            IEnumerable<UdtHanyoNameRet> hanyoMeishoRetList = ServiceUtility.GetResponseObject<IEnumerable<UdtHanyoNameRet>>(response);

            // Entries of group 1070 are taken from the result and copied into a List so the delete
            // entry can be appended.
            var hanteiKbnList = HanyoNameUtility.GetHanyoNameList(hanyoMeishoRetList, 1070, true).ToList();

            //削除を追加する
            var delItem = new UdtHanyoNameRet
            {
                HANYO_NM = Resource.Display.TXT_KEI_LEVEL_KBN_DEL,
                HANYO_MEISHO_KBN = -99
            };
            // The delete entry, with category value -99, is placed after all entries returned by
            // the service.
            hanteiKbnList.Add(delItem);

            // 取得した値をセットしていく
            foreach (var hantei in HANTEI_KBN_COLLECTION)
            {
                // Every combo box gets the same list instance, so all twenty offer the same
                // choices in the same order.
                hantei.ItemsSource = hanteiKbnList;
            }
            #endregion
        }

        #region 入力チェック除外のボタンイベント
        /// <summary>
        /// okボタンTap
        /// </summary>
        /// <param name="sender"></param> 発生元のオブジェクト
        /// <param name="e"></param> イベント データ
        private void ok_Click(object sender, RoutedEventArgs e)
        {
            //判定区分・判定文字のチェック
            if (!checkInputValue())
            {
                // When the check fails, the dialog stays open with the user's input as entered.
                return;
            }

            //画面の設定を取込情報にセットする
            setExcelTorikomi();

            // setExcelTorikomi has already run at this point, so a caller reading excelTorikomi
            // after the dialog closes sees the edited copy.
            DialogResult = true;
            Close();
        }

        /// <summary>
        /// cancelボタンTap
        /// </summary>
        /// <param name="sender"></param> 発生元のオブジェクト
        /// <param name="e"></param> イベント データ
        private void cancel_Click(object sender, RoutedEventArgs e)
        {
            // Cancel saves only when isValueInput returns true, meaning a change was found and the
            // user answered Yes; otherwise the dialog closes with false and the caller's object
            // untouched.
            if (!isValueInput())
            {
                DialogResult = false;
                Close();
            }
            else
            {
                //入力チェック
                if (!checkInputValue())
                {
                    // If the user chose to save but the check fails, the dialog stays open rather
                    // than closing without saving.
                    return;
                }

                //画面の設定を取込情報にセットする
                setExcelTorikomi();

                DialogResult = true;
                Close();
            }

        }
        #endregion
        #endregion

        #region private
        /// <summary>
        /// 入力チェック
        /// </summary>
        /// <returns>入力チェック結果</returns>
        private bool checkInputValue()
        {
            // Returns at the first failing row, so only one warning is shown however many rows
            // fail.
            for (int i = 0; i < HANTEI_MOJI_COLLECTION.Count; i++)
            {
                // Example: hantei3 has text while hantei3Select has nothing selected (index -1) or
                // its first item selected (index 0); both count as no category and fail. A
                // category chosen on a row with empty text passes here and is cleared later in
                // setExcelTorikomi.
                if (!string.IsNullOrEmpty(HANTEI_MOJI_COLLECTION[i].Text) && HANTEI_KBN_COLLECTION[i].SelectedIndex < 1)
                {
                    MessageBox.Show(Resource.Message.WD040_001, Resource.Display.DLG_INPUT_ERROR,
                                    MessageBoxButton.OK, MessageBoxImage.Warning);
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// 画面の設定を取込情報にセットする
        /// </summary>
        private void setExcelTorikomi()
        {
            // Names are taken from property expressions on the copy; entry i names
            // KEI_LEVEL_KBN_(i+1), the property paired with text box i.
            string[] propertyNameArray = new[]
            {
                CommonUtility.GetPropertyName(() => excelTorikomiForBinding.KEI_LEVEL_KBN_1),
                CommonUtility.GetPropertyName(() => excelTorikomiForBinding.KEI_LEVEL_KBN_2),
                CommonUtility.GetPropertyName(() => excelTorikomiForBinding.KEI_LEVEL_KBN_3),
                CommonUtility.GetPropertyName(() => excelTorikomiForBinding.KEI_LEVEL_KBN_4),
                CommonUtility.GetPropertyName(() => excelTorikomiForBinding.KEI_LEVEL_KBN_5),
                CommonUtility.GetPropertyName(() => excelTorikomiForBinding.KEI_LEVEL_KBN_6),
                CommonUtility.GetPropertyName(() => excelTorikomiForBinding.KEI_LEVEL_KBN_7),
                CommonUtility.GetPropertyName(() => excelTorikomiForBinding.KEI_LEVEL_KBN_8),
                CommonUtility.GetPropertyName(() => excelTorikomiForBinding.KEI_LEVEL_KBN_9),
                CommonUtility.GetPropertyName(() => excelTorikomiForBinding.KEI_LEVEL_KBN_10),
                CommonUtility.GetPropertyName(() => excelTorikomiForBinding.KEI_LEVEL_KBN_11),
                CommonUtility.GetPropertyName(() => excelTorikomiForBinding.KEI_LEVEL_KBN_12),
                CommonUtility.GetPropertyName(() => excelTorikomiForBinding.KEI_LEVEL_KBN_13),
                CommonUtility.GetPropertyName(() => excelTorikomiForBinding.KEI_LEVEL_KBN_14),
                CommonUtility.GetPropertyName(() => excelTorikomiForBinding.KEI_LEVEL_KBN_15),
                CommonUtility.GetPropertyName(() => excelTorikomiForBinding.KEI_LEVEL_KBN_16),
                CommonUtility.GetPropertyName(() => excelTorikomiForBinding.KEI_LEVEL_KBN_17),
                CommonUtility.GetPropertyName(() => excelTorikomiForBinding.KEI_LEVEL_KBN_18),
                CommonUtility.GetPropertyName(() => excelTorikomiForBinding.KEI_LEVEL_KBN_19),
                CommonUtility.GetPropertyName(() => excelTorikomiForBinding.KEI_LEVEL_KBN_20)
            };

            Type dataType = excelTorikomiForBinding.GetType();

            // 判定文字が空の場合、それに対応する判定区分をnullにセットする
            for (int i = 0; i < HANTEI_MOJI_COLLECTION.Count; i++)
            {
                if (string.IsNullOrEmpty(HANTEI_MOJI_COLLECTION[i].Text))
                {
                    // A row with empty text gets its category set to null even if a combo item was
                    // chosen, so an empty hantei5 clears KEI_LEVEL_KBN_5; rows with text keep
                    // whatever value the copy already holds.
                    dataType.GetProperty(propertyNameArray[i]).SetValue(excelTorikomiForBinding, null);
                }
            }

            //画面の設定を取込情報にセットする
            excelTorikomi = excelTorikomiForBinding;
        }

        /// <summary>
        /// 設定で入力された値の有無を判定します
        /// </summary>
        /// <returns>入力された値の有無</returns>
        private bool isValueInput()
        {

            // When CompareDataObject returns false for the edited copy against the caller's
            // object, the user is asked whether to save; when it returns true, the method returns
            // false without asking.
            if (!CommonUtility.CompareDataObject(excelTorikomiForBinding, excelTorikomi))
            {
                //値に変更がある場合、保存確認ダイアログを表示する
                MessageBoxResult dialogResult = MessageBox.Show(Resource.Message.QD040_001, Resource.Display.DLG_SAVE_CHECK,
                    MessageBoxButton.YesNo, MessageBoxImage.Question);

                switch (dialogResult)
                {
                    // Yes is the only answer that leads to saving; No, or closing the message box,
                    // returns false so Cancel discards the edits.
                    case MessageBoxResult.Yes:
                        return true;

                    default:
                        return false;
                }
            }

            return false;
        }
        #endregion
    }
}
