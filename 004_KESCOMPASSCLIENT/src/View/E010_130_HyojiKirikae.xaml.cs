/*
 * Shows a modal dialog for picking an upper and a lower display item from one list of named
 * entries. The caller passes the list to the constructor, then calls ShowDialog(int?, int?), which
 * assigns both initial values before the load handler binds the lists. Under K_COLLE a null upper
 * value is replaced by the first entry by DISP_NO that differs from the lower one. Elsewhere the
 * upper list gets a leading blank entry instead. The selection handler undoes any change that
 * makes both values equal. OK copies both selected items out, and closing any other way clears
 * them. Plain Show and parameterless ShowDialog are hidden by members marked obsolete-as-error.
 */
using K_ESCOMPASS_CLIENT.Resource;
using K_ESCOMPASS_CLIENT_LIB.Constant;
using SYMETEC_COMMON_LIB.DataObject.UserDataType;
using SYMETEC_COMMON_LIB.Utility;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows;
using System.Windows.Controls;

namespace K_ESCOMPASS_CLIENT.View
{
    /// <summary>
    /// E010_130_HyojiKirikae.xaml の相互作用ロジック
    /// </summary>
    public partial class E010_130_HyojiKirikae : IG_CLIENT_CUSTOM.KXamRibbonWindow
    {
        #region プロパティ

        /// <summary>表示兼取有名称リスト</summary>
        private IEnumerable<UdtHanyoNameRet> underList { get; set; }

        /// <summary>選択された項目(上段)</summary>
        public UdtHanyoNameRet SelectedValueUpper { get; private set; }

        /// <summary>選択された項目(下段)</summary>
        public UdtHanyoNameRet SelectedValueUnder { get; private set; }

        /// <summary>上段が使用されているか</summary>
        private bool useUpper { get; set; }
        #endregion プロパティ

        #region イベント

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public E010_130_HyojiKirikae(IEnumerable<UdtHanyoNameRet> hanyoList)
        {
            InitializeComponent();

            this.underList = hanyoList;

        }

        #region 閉じる

        /// <summary>
        /// 初期表示処理
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">イベント</param>
        private void E010_130_Loaded(object sender, RoutedEventArgs e)
        {

            // ToList makes a copy, so inserting the blank entry leaves underList, which is bound
            // to the lower combo, untouched.
            IList<UdtHanyoNameRet> upperList2 = this.underList.ToList();
            if (App.Current.OptionCode != ClientConstant.OPT_CODE.K_COLLE)
            {
                // Adds a blank entry so the upper row can be left empty; K_COLLE has no blank,
                // which is why ShowDialog must supply an upper value there.
                upperList2.Insert(0, new UdtHanyoNameRet());
            }

            //コンボボックスに有名情報をセットする
            setComboBox(this.upperSelect, upperList2);
            setComboBox(this.underSelect, this.underList);
        }

        /// <summary>
        /// クロージング(キャンセルor×ボタン)
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">イベント</param>
        private void E010_130_Closing(object sender, CancelEventArgs e)
        {
            // Covers both Cancel (false) and the × button (null).
            if (this.DialogResult != true)
            {
                this.SelectedValueUpper = null;
                this.SelectedValueUnder = null;
            }
        }

        #endregion 閉じる
        #endregion イベント

        #region メソッド

        /// <summary>
        /// 表示テキストをセットします
        /// </summary>
        public override void setWindowText()
        {
            //ウィンドウタイトルセット
            Title = Resource.Display.WIN_E010_130;

            //表示文字列設定
            this.upperTitle.Content = Resource.Display.TXT_JODAN;
            this.underTitle.Content = Resource.Display.TXT_GEDAN;

            this.ok.Content = Resource.Display.BTN_OK;
            this.cancel.Content = Resource.Display.BTN_CANCEL;
        }

        /// <summary>
        /// 選択肢が同じものになっていれば第1引数のCB側をキャンセルする
        /// </summary>
        /// <param name="sender">イベントの発生元を示すオブジェクト</param>
        /// <param name="e">イベントの引数</param>
        private void select_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            //まずは必要なパーツを取得
            int? upperVal = (int?)this.upperSelect.SelectedValue;
            // SelectedValue is a boxed object; the cast accepts null or a boxed int.
            int? underVal = (int?)this.underSelect.SelectedValue;

            // Two nulls compare equal here as well. Example: upper is 3 and lower is 5; the user
            // changes lower to 3, so the replaced item with value 5 goes to SelectedCancelItem. A
            // first selection removes nothing and is skipped.
            if (upperVal == underVal && e.RemovedItems.Count > 0)
            {
                ((SYMETEC_CLIENT_CUSTOM.KComboBox)sender).SelectedCancelItem(e.RemovedItems[0]);
            }
        }

        /// <summary>
        /// ウインドウ非表示
        /// </summary>
        [Obsolete("使用しないでください", true)]
        public new void Show()
        {
        }

        /// <summary>
        /// ウインドウ非表示
        /// </summary>
        [Obsolete("使用しないでください", true)]
        public new bool? ShowDialog()
        {
            // Returns false without showing anything; the two-argument overload is the only way to
            // open the dialog.
            return false;
        }

        /// <summary>コンボボックスの整形</summary>
        /// <param name="combo">セットするコンボボックス</param>
        /// <param name="itemList">セットする品給情報</param>
        private void setComboBox(SYMETEC_CLIENT_CUSTOM.KComboBox combo, IEnumerable<UdtHanyoNameRet> itemList)
        {
            // This instance exists only so the lambdas below can name HANYO_NM and
            // HANYO_MEISHO_KBN for the display and value paths.
            UdtHanyoNameRet udtHanyo = new UdtHanyoNameRet();

            //値の設定
            combo.ItemsSource = itemList;
            combo.DisplayMemberPath = CommonUtility.GetPropertyName(() => udtHanyo.HANYO_NM);
            combo.SelectedValuePath = CommonUtility.GetPropertyName(() => udtHanyo.HANYO_MEISHO_KBN);
        }

        /// <summary>
        /// ウインドウ表示
        /// </summary>
        /// <param name="valUpper">上段の初期値</param>
        /// <param name="valUnder">下段の初期値</param>
        public bool? ShowDialog(int? valUpper, int? valUnder)
        {
            // Example: entries with KBN 1 (DISP_NO 2) and KBN 2 (DISP_NO 1), and valUnder 2; KBN 2
            // is filtered out, so upper becomes 1. First() throws if no entry differs from
            // valUnder.
            if (App.Current.OptionCode == ClientConstant.OPT_CODE.K_COLLE && valUpper == null)
            {
                //このコードは
                //valUpperがnullの場合DBから取得したリストの一番目をvalUpperにセットする
                //その時　valUnderと値が同じものが存在した場合除外する
                valUpper = this.underList.Where(A => A.HANYO_MEISHO_KBN != valUnder)
                                         .OrderBy(A => A.DISP_NO)
                                         .Select(A => A.HANYO_MEISHO_KBN)
                                         .First();
            }

            // These values are set before ItemsSource, because the load handler runs only once
            // base.ShowDialog starts.
            this.upperSelect.SelectedValue = valUpper;
            this.underSelect.SelectedValue = valUnder;

            return base.ShowDialog();
        }

        #endregion メソッド

        #region UIイベントクローラ

        /// <summary>
        /// OKボタンクリック
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">イベント</param>
        private void ok_Click(object sender, RoutedEventArgs e)
        {
            // SelectedItem can be null if nothing is selected. In the upper combo it can also be
            // the blank entry with default fields.
            this.SelectedValueUpper = (UdtHanyoNameRet)this.upperSelect.SelectedItem;
            this.SelectedValueUnder = (UdtHanyoNameRet)this.underSelect.SelectedItem;

            this.DialogResult = true;
        }

        /// <summary>
        /// キャンセルボタンクリック
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">イベント</param>
        private void cancel_Click(object sender, RoutedEventArgs e)
        {
            this.DialogResult = false;
        }

        #endregion UIイベントクローラ
    }
}
