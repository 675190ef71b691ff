/*
 * Shows a dialog for changing the rate and rounding applied to either the quantity or the unit
 * price of the rows named by the view model's UCHIWAKE or MEISAI number lists, and reports the
 * outcome through DialogResult and the parent panel's window. The constructor picks one of two
 * modes from vm.Mode. In HasuChosei mode the first row and the footer are collapsed, and closing
 * only hides the window unless DoEnforceClose is set, so the same instance can be shown again; in
 * the other mode the rate text box gets focus. The OK button and Enter in a rate box both go
 * through setDialogResult, which asks Panel.JudgeTnRtHasuChoseiIkatsuChangeFlg whether to apply
 * the change and, on the quantity path, hands the parent a list of UdtChangeWarikakePrm built from
 * the view model. Panel must be assigned before either of them runs, and the combo boxes are
 * filled from hanyoList when the window loads.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows;
using System.Windows.Input;
using IG_CLIENT_CUSTOM;
using K_ESCOMPASS_CLIENT.Resource;
using BRATEFEN.Utility;
using SYMETEC_COMMON_LIB.DataObject.UserDataType;
using K_ESCOMPASS_COMMON_LIB.DataObject.ViewModel;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;

namespace K_ESCOMPASS_CLIENT.View
{
    /// <summary>
    /// E010_280_HasuChosei.xaml の相互作用ロジック
    /// </summary>
    public partial class E010_280_HasuChosei : KXamRibbonWindow
    {
        /// <summary>
        /// 画面ViewModel
        /// </summary>
        public K_ESCOMPASS_COMMON_LIB.DataObject.ViewModel.VmHasuChosei vm { get; set; }

        /// <summary>
        /// 丸め方式リスト
        /// </summary>
        private IEnumerable<UdtHanyoNameRet> hanyoList { get; set; }

        /// <summary>
        /// 親画面MitsumoriPanel
        /// </summary>
        public E010_MitsumoriPanel Panel { get; set; }

        /// <summary>
        /// ×ボタン押下時画面非表示
        /// </summary>
        public bool DoEnforceClose { get; set; }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public E010_280_HasuChosei()
        {
            // Leaves vm, hanyoList and Panel unset; FocusTXTBox checks for a null vm and returns
            // without doing anything.
            InitializeComponent();
        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="vm">[引数] 切上端数調整ViewModel</param>
        /// <param name="List">[引数] 汎用名称リスト</param>
        public E010_280_HasuChosei(VmHasuChosei vm, IEnumerable<UdtHanyoNameRet> List)
        {
            // InitializeComponent must run first because the statements below use the named
            // controls. vm is still null while it runs, which is why FocusTXTBox checks for null.
            // DataContext is set last, after the mode has decided which parts of the layout are
            // visible.
            InitializeComponent();

            //画面ViewModel格納
            this.vm = vm;
            //値反映時呼出用に格納
            this.hanyoList = List;

            //モードによってコントロールの表示状態変更
            if (this.vm.Mode == VmHasuChosei.MODE.HasuChosei)
            {
                //見積金額表示(親から受け取った値非表示)
                firstRowGrid.Visibility = Visibility.Collapsed;
                //ボタン表示(親を操作するボタン非表示)
                GRID_Footer.Visibility = Visibility.Collapsed;
            }
            else
            {
                //カーソルを単価or数量のテキストボックスにフォーカス
                FocusTXTBox();
            }

            //ViewModel反映
            this.windowGrid.DataContext = this.vm;
        }

        /// <summary>
        /// View:Loaded
        /// </summary>
        /// <param name="sender">[引数] object sender</param>
        /// <param name="e">[引数] RoutedEventArgs e</param>
        private void E010_280_Loaded(object sender, RoutedEventArgs e)
        {
            //Window内のテキスト設定
            setWindowText();
        }

        /// <summary>
        /// Window KeyDown:Escapeキーで画面を閉じる
        /// </summary>
        /// <param name="sender">[引数] object sender</param>
        /// <param name="e">[引数] RoutedEventArgs e</param>
        private void E010_280_KeyDown(object sender, KeyEventArgs e)
        {
            // Escape goes through Close, which raises E010_280_Closing; in HasuChosei mode without
            // DoEnforceClose, that handler turns the close into a hide.
            switch (e.Key)
            {
                //エスケープキー
                case Key.Escape:
                    //Windowを閉じる
                    this.Close();
                    break;
            }
        }

        /// <summary>
        /// OKボタン押下(ボタンにエンターキー押下時連動)
        /// </summary>
        /// <param name="sender">[引数] object sender</param>
        /// <param name="e">[引数] RoutedEventArgs e</param>
        private void ok_Click(object sender, RoutedEventArgs e)
        {
            //DialogResult設定
            setDialogResult();
        }

        /// <summary>
        /// DialogResult設定
        /// </summary>
        private void setDialogResult()
        {
            //TN_KakeRt(単価掛率)が変更かどうか表す
            bool TN_Change;
            //単価掛率によって一括変更することを確認するメッセージの確認ダイアログを表示するかどうか
            bool doJudgeDialog;

            // The quantity path runs when SuryoFlg is true; any other value takes the unit-price
            // path in the else branch.
            if (this.vm.SuryoFlg == true)
            {
                // The parent window is told which kind was edited before the judge call, so it
                // holds SURYO or TANKA whatever the judge returns.
                this.Panel.Win.SuryoTanKaKbn = E010_010_InputMitsumori.SURYO_TANKA_KBN.SURYO;
                //数量のとき
                if (vm.SU_KakeRt != null && vm.SU_KakeRt != vm.SU_KakeRt_moto)
                {
                    // TN_Change is true only when a new rate was entered and differs from the
                    // original. For example, SU_KakeRt 0.9 with SU_KakeRt_moto 0.85 gives true,
                    // while a null or equal SU_KakeRt gives false.
                    TN_Change = true;
                }
                else
                {
                    TN_Change = false;
                }

                doJudgeDialog = true;

                //TN_KakeRt(単価掛率)が変更する場合、確認ダイアログを表示するかどうか判定を行う
                bool? DoIkkatsuTekiyoKmokuListCancelChange = Panel.JudgeTnRtHasuChoseiIkatsuChangeFlg(
                    this.vm.UchiwakeNoList,
                    this.vm.MeisaiNoList,
                    doJudgeDialog,
                    E010_010_InputMitsumori.SURYO_TANKA_KBN.SURYO,
                    TN_Change);
                // The judge returns a three-way answer: true applies the change through
                // SuryoRendoPrm, false cancels the dialog, and null ends with DialogResult true
                // without building any parameters.
                if (DoIkkatsuTekiyoKmokuListCancelChange == true)
                {
                    var udtChangeWarikakePrmList = default(IEnumerable<UdtChangeWarikakePrm>);

                    // Rounding settings are passed only as a pair: if either SU_digit or
                    // SU_marumeKbn is null, both MARUME fields are sent as null.
                    var marumeChangeFlg = vm.SU_digit != null && vm.SU_marumeKbn != null;

                    //以下条件で行われる変更の範囲は親(UCHIWAKE)or自身(MEISAI)かで変わる
                    if (vm.UchiwakeNoList != null)
                    {
                        // One parameter object is built for each UCHIWAKE number, and the MEISAI
                        // list is ignored when a UCHIWAKE list exists. The rate falls back to
                        // SU_KakeRt_moto when no new rate was entered. ToArray runs the query now,
                        // so resetting the view model fields just below does not change the stored
                        // values.
                        udtChangeWarikakePrmList = vm.UchiwakeNoList.Select(item => new UdtChangeWarikakePrm
                        {
                            UCHIWAKE_NO = item,
                            FRM_KAKE_RT = vm.SU_KakeRt ?? vm.SU_KakeRt_moto,
                            MARUME_SHOSU_KETA_KBN = marumeChangeFlg ? vm.SU_digit : default(int?),
                            MARUME_KBN = marumeChangeFlg ? vm.SU_marumeKbn : default(int?)
                        }).ToArray();
                    }
                    else
                    {
                        // Otherwise one object is built for each MEISAI number; MeisaiNoList must
                        // then be non-null, because Select is called on it directly.
                        udtChangeWarikakePrmList = vm.MeisaiNoList.Select(item => new UdtChangeWarikakePrm
                        {
                            MEISAI_NO = item,
                            FRM_KAKE_RT = vm.SU_KakeRt ?? vm.SU_KakeRt_moto,
                            MARUME_SHOSU_KETA_KBN = marumeChangeFlg ? vm.SU_digit : default(int?),
                            MARUME_KBN = marumeChangeFlg ? vm.SU_marumeKbn : default(int?)
                        }).ToArray();
                    }

                    // The parent window receives the change only through this list, since the view
                    // model's own quantity fields are reverted just below.
                    Panel.Win.SuryoRendoPrm = udtChangeWarikakePrmList;

                    //viewModelのSU_KakeRtに値を代入
                    vm.SU_KakeRt = vm.SU_KakeRt_moto;
                    // With the parameters captured, the quantity rate and rounding fields return
                    // to their original values, so vm again shows the state it was opened with.
                    vm.SU_marumeKbn = vm.SU_marumeKbn_moto;
                    vm.SU_digit = vm.SU_digit_moto;
                    // In WPF, setting DialogResult closes the window and is allowed only when the
                    // window was opened with ShowDialog.
                    this.DialogResult = true;
                }
                else if (DoIkkatsuTekiyoKmokuListCancelChange == false)
                {
                    this.DialogResult = false;
                }
                else
                {
                    //メッセージの確認ダイアログを表示せずに処理を終了する場合
                    this.DialogResult = true;
                }
            }
            else
            {
                //単価のとき
                if (vm.TN_KakeRt != null && vm.TN_KakeRt != vm.TN_KakeRt_moto)
                {
                    TN_Change = true;
                }
                else
                {
                    TN_Change = false;
                }

                //将来的にtrue固定
                doJudgeDialog = true;
                // On the unit-price path the same judge call is made with TANKA, but no parameter
                // list is built here.
                Panel.Win.SuryoTanKaKbn = E010_010_InputMitsumori.SURYO_TANKA_KBN.TANKA;

                //TN_KakeRt(単価掛率)が変更する場合、確認ダイアログを表示するかどうか判定を行う
                bool? DoIkkatsuTekiyoKmokuListCancelChange = Panel.JudgeTnRtHasuChoseiIkatsuChangeFlg(
                    this.vm.UchiwakeNoList,
                    this.vm.MeisaiNoList,
                    doJudgeDialog,
                    E010_010_InputMitsumori.SURYO_TANKA_KBN.TANKA,
                    TN_Change);
                // Only an explicit false cancels; both true and null return DialogResult true.
                if (DoIkkatsuTekiyoKmokuListCancelChange == false)
                {
                    this.DialogResult = false;
                }
                else
                {
                    this.DialogResult = true;
                }
            }
        }

        /// <summary>
        /// キャンセルボタン押下(ボタンにエスケープキー押下時連動)
        /// </summary>
        /// <param name="sender">[引数] object sender</param>
        /// <param name="e">[引数] RoutedEventArgs e</param>
        private void cancel_Click(object sender, RoutedEventArgs e)
        {
            //DialogResult設定
            this.DialogResult = false;
        }

        /// <summary>
        /// RB_Checked ラジオボタンがチェックされた場合
        /// </summary>
        /// <param name="sender">[引数] object sender</param>
        /// <param name="e">[引数] RoutedEventArgs e</param>
        private void RB_Checked(object sender, RoutedEventArgs e)
        {
            // Moves focus to the rate box that matches the current SuryoFlg.
            FocusTXTBox();
        }

        /// <summary>
        /// RT_KeyUp 掛率テキストにおいてキーアップが行われた場合
        /// </summary>
        /// <param name="sender">[引数] object sender</param>
        /// <param name="e">[引数] KeyEventArgs e</param>
        private void RT_KeyUp(object sender, KeyEventArgs e)
        {
            // Only Enter commits from the keyboard, and it runs the same path as the OK button.
            if (e.Key == Key.Return)
            {
                decimal value;
                if (this.vm.SuryoFlg == true)
                {
                    // The text is read as a percentage and stored as a fraction, so typing 85
                    // gives SU_KakeRt 0.85. If parsing fails, for example on empty text, the
                    // existing value stays and setDialogResult still runs.
                    if (decimal.TryParse(SURYO_rt.Text, out value))
                    {
                        vm.SU_KakeRt = value / 100;
                    }
                }
                else
                {
                    if (decimal.TryParse(TANKA_rt.Text, out value))
                    {
                        // The same percentage rule applies to the unit-price rate: typing 120
                        // stores TN_KakeRt 1.2, and text that cannot be parsed leaves it
                        // unchanged.
                        vm.TN_KakeRt = value / 100;
                    }
                }
                
                setDialogResult();
            }
        }

        /// <summary>
        /// View Closing:Windowが閉じられる場合
        /// </summary>
        /// <param name="sender">[引数] object sender</param>
        /// <param name="e">[引数] CancelEventArgs e</param>
        private void E010_280_Closing(object sender, CancelEventArgs e)
        {
            //見積金額表示(親から受け取った値を編集する)画面の場合
            if (this.vm.Mode == VmHasuChosei.MODE.HasuChosei
                && !DoEnforceClose)
            {
                //Window閉じない
                e.Cancel = true;
                //Window非表示
                this.Hide();
            }
        }

        /// <summary>
        /// 画面上のテキストラベルのロード
        /// </summary>
        public override void setWindowText()
        {
            // The title names the edited kind only in HasuChosei mode, for example TXT_SURYO
            // followed by WIN_E010_280_01 when SuryoFlg is true; the other mode uses one fixed
            // title.
            if(vm.Mode == VmHasuChosei.MODE.HasuChosei)
            {
                if(vm.SuryoFlg == true)
                {
                    Title = Display.TXT_SURYO+Display.WIN_E010_280_01;
                }
                else
                {
                    Title = Display.TXT_TANKA+ Display.WIN_E010_280_01;
                }
            }
            else
            {
                Title = Display.WIN_E010_280_02;
            }
            //掛率変更(ラベル)
            this.RB_tanka.Content = Display.TXT_TANKA;
            this.RB_suryo.Content = Display.TXT_SURYO;
            this.rtChange.Content = Display.TXT_KAKERITSU_CHG;
            // The combo boxes below are filled from hanyoList, which the second constructor
            // stored, picking entries by category number through
            // HanyoNameUtility.GetHanyoNameList. In both rounding lists, HANYO_MEISHO_KBN < 4 is
            // false for a null value in C#, so the separate null test is what keeps entries that
            // have no such value.
            this.RB_tanka.Content = Display.TXT_TANKA;
            //単価
            //汎用名称リスト取得(単価対象桁)
            var TANKA_targetDigitItemsSource = HanyoNameUtility.GetHanyoNameList(hanyoList, 8370, true);
            //単価対象桁リスト格納
            this.TANKA_targetDigit.ItemsSource = TANKA_targetDigitItemsSource;
            //汎用名称リスト取得(丸め方式)
            var TANKA_marumeWork = HanyoNameUtility.GetHanyoNameList(hanyoList, 90, true);
            //丸め方式リスト格納
            //切上
            //切捨
            //四捨五入
            this.TANKA_marume.ItemsSource = TANKA_marumeWork.Where(x => x.HANYO_MEISHO_KBN < 4 || x.HANYO_MEISHO_KBN == null);
            //数量
            //汎用名称リスト取得(数量対象桁)
            var SURYO_argetDigitItemsSource = HanyoNameUtility.GetHanyoNameList(hanyoList, 8340, true);
            //数量対象桁リスト格納
            this.SURYO_targetDigit.ItemsSource = SURYO_argetDigitItemsSource;
            //汎用名称リスト取得(丸め方式)
            var SURYO_marumeWork = HanyoNameUtility.GetHanyoNameList(hanyoList, 90, true);
            //丸め方式リスト格納
            //切上
            //切捨
            //四捨五入
            this.SURYO_marume.ItemsSource = SURYO_marumeWork.Where(x => x.HANYO_MEISHO_KBN < 4 || x.HANYO_MEISHO_KBN == null);
        }

        /// <summary>
        /// カーソルを単価or数量テキストボックスにフォーカス
        /// </summary>
        private void FocusTXTBox()
        {
            // vm is null when the parameterless constructor was used, or when this runs before the
            // other constructor has assigned it.
            if (this.vm == null)
            {
                return;
            }
            if (this.vm.SuryoFlg != true)
            {
                // BeginInvoke puts the Focus call on the dispatcher queue, so the focus request
                // runs after the current constructor or handler has returned rather than during
                // it.
                Dispatcher.BeginInvoke(new Func<bool>(TANKA_rt.Focus));
            }
            else
            {
                Dispatcher.BeginInvoke(new Func<bool>(SURYO_rt.Focus));
            }
        }
    }

}
