/*
 * Runs a dialog that chooses print items: it loads checkbox states from user settings into a
 * VmShanaiKanriItemSelect, binds it to windowGrid, and writes the states back when OK is clicked.
 * The constructor enables or disables the Sagaku option by counting the motoTeiList entries whose
 * heiki flag is set. It also keeps two mototeiName values, which setWindowText formats into the
 * two sagakuGenzan labels. TsuboTanka comes from PrintSetei.KJN_SU_TANKA_INJI_FLG when a
 * PrintSetei is assigned and from user settings otherwise. OK saves the settings and copies
 * TsuboTanka back into PrintSetei; Cancel only closes the window.
 */
using IG_CLIENT_CUSTOM;
using BRATEFEN.Utility;
using K_ESCOMPASS_CLIENT.Common.Utility;
using K_ESCOMPASS_CLIENT.Resource;
using K_ESCOMPASS_COMMON_LIB.Constant;
using K_ESCOMPASS_COMMON_LIB.DataObject.ViewModel;
using K_ESCOMPASS_COMMON_LIB.Utility;
using SYMETEC_CLIENT_CUSTOM;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;

namespace K_ESCOMPASS_CLIENT.View
{
    /// <summary>
    /// G010_020_ShanaiKanriItemSelect.xaml の相互作用ロジック
    /// </summary>
    public partial class G010_020_ShanaiKanriItemSelect : KXamRibbonWindow
    {
        #region フィールド

        /// <summary>
        /// Exactly two heiki entries enable the Sagaku option, and any other count, including zero,
        /// disables it.
        /// </summary>
        private const int COUNT_MOTO_TEI_LIST_2 = 2;
        private const Int32 INDEX_FIRST = 0;
        private const Int32 INDEX_SECOND = 1;

        /// <summary>
        /// The PrintSetei setter dereferences vm, so vm must exist before PrintSetei is assigned;
        /// the constructor creates it first.
        /// </summary>
        private VmShanaiKanriItemSelect vm { get; set; }
        /// <summary>
        /// These hold the mototeiName of the two chosen entries. setWindowText places them in
        /// opposite order in the two sagakuGenzan labels.
        /// </summary>
        private String motoTei1 { get; set; }

        private String motoTei2 { get; set; }

        #endregion フィールド

        #region プロパティ

        /// <summary>
        /// 印刷設定情報
        /// </summary>
        public UdtMstPrintSetei PrintSetei
        {
            get { return this.printSetei; }
            set
            {
                this.printSetei = value;
                // A null KJN_SU_TANKA_INJI_FLG counts as false. Assigning a null PrintSetei
                // reloads MODE2_PRINT_FLG_TSUBO_TANKA, which overwrites the current vm.TsuboTanka.
                this.vm.TsuboTanka = value != null
                    ? (value.KJN_SU_TANKA_INJI_FLG ?? false)
                    : Properties.Settings.Default.MODE2_PRINT_FLG_TSUBO_TANKA;
            }
        }

        private UdtMstPrintSetei printSetei;
        #endregion プロパティ

        #region 初期化

        public G010_020_ShanaiKanriItemSelect(IEnumerable<VmMitsumoriShanaiInf> motoTeiList)
        {
            InitializeComponent();
            this.vm = new VmShanaiKanriItemSelect();
            // PrintSetei is set only after the constructor returns, so here it is always null and
            // TsuboTanka is loaded from user settings; the PrintSetei setter then reloads it.
            this.getUserSettings();

            // The heiki entries keep their input order. For example, with entries A (heiki), B and
            // C (heiki), motoTei1 is A's name and motoTei2 is C's name.
            var heikiMotoTeiList = motoTeiList.Where(item => item.heiki).ToArray();
            if (heikiMotoTeiList.Count() == COUNT_MOTO_TEI_LIST_2)
            {
                this.vm.SagakuEnabled = true;
                this.motoTei1 = heikiMotoTeiList[INDEX_FIRST].mototeiName;
                this.motoTei2 = heikiMotoTeiList[INDEX_SECOND].mototeiName;
            }
            else
            {
                this.vm.SagakuEnabled = false;
                // Sagaku is forced to false here, overriding the value that getUserSettings
                // loaded. saveUserSettings skips both Sagaku settings while the option is
                // disabled, so the stored value is kept.
                this.vm.Sagaku = false;

                // In this branch the names come from the first two entries whatever their heiki
                // flag. Reading index 1 needs motoTeiList to hold at least two entries.
                var motoTeiListArray = motoTeiList.ToArray();

                this.motoTei1 = motoTeiListArray[INDEX_FIRST].mototeiName;
                this.motoTei2 = motoTeiListArray[INDEX_SECOND].mototeiName;


            }

            // The view model is bound last, after every vm property has been set.
            this.windowGrid.DataContext = vm;
        }

        /// <summary>
        /// ユーザ設定を取得
        /// </summary>
        private void getUserSettings()
        {
            // Sagaku loaded here may be reset to false by the constructor when the number of heiki
            // entries is not two.
            this.vm.Sagaku = Properties.Settings.Default.MODE2_PRINT_FLG_SAGAKU;
            this.vm.SagakuGenzanAsc = Properties.Settings.Default.MODE2_PRINT_SAGAKU_GENZAN_ASC;

            // 商談カンリ⾒積書印刷の⼝数単価印刷
            if (PrintSetei != null)
            {
                this.vm.TsuboTanka = this.PrintSetei.KJN_SU_TANKA_INJI_FLG ?? false;
            }
            else
            {
                this.vm.TsuboTanka = Properties.Settings.Default.MODE2_PRINT_FLG_TSUBO_TANKA;
            }

            this.vm.Comment1 = Properties.Settings.Default.MODE2_PRINT_FLG_COMMENT1;
            this.vm.Comment2 = Properties.Settings.Default.MODE2_PRINT_FLG_COMMENT2;
        }

        #endregion 初期化

        #region 公開メソッド
        /// <summary>
        /// 各要素の言語設定を行う
        /// </summary>
        public override void setWindowText()
        {
            this.Title = Display.BTN_SELECT_PRINT_ITEM;

            // ラベル
            this.sagaku.Content = Display.TXT_SAGAKU;
            this.sagakuDescription.Content = Display.TXT_SAGAKU_DESCRIPTION;

            // Both labels use the same two-placeholder format. The Desc label passes motoTei2 then
            // motoTei1, and the Asc label passes them in the reverse order.
            this.sagakuGenzanDesc.Content = string.Format(Display.TXT_SAGAKU_GENZAN_DESCRIPTION, this.motoTei2, this.motoTei1);
            this.sagakuGenzanAsc.Content = string.Format(Display.TXT_SAGAKU_GENZAN_DESCRIPTION, this.motoTei1, this.motoTei2);

            // チェックボタン
            this.tsuboTanka.Content = Display.TXT_TSUBO_TN;
            this.comment1.Content = Display.TXT_MEI_COMMENT_1;
            this.comment2.Content = Display.TXT_MEI_COMMENT_2;

            // ボタン
            this.ok.Content = Display.BTN_OK;
            this.cancel.Content = Display.BTN_CANCEL;
        }



        /// <summary>
        /// OKボタンクリック時の実行メソッドです
        /// </summary>
        /// <param name="sender">イベント発生者</param>
        /// <param name="e">イベント引数</param>
        private void ok_Click(object sender, RoutedEventArgs e)
        {
            // Settings are saved before Close so the choices persist. Cancel skips this step,
            // leaving the user settings and PrintSetei unchanged.
            this.saveUserSettings();
            this.Close();
        }


        /// <summary>
        /// ユーザ設定を設定
        /// </summary>
        private void saveUserSettings()
        {
            // 差額
            if (this.vm.SagakuEnabled)
            {
                // Both Sagaku values are written only when the option was enabled, so a disabled
                // dialog never stores its forced false.
                Properties.Settings.Default.MODE2_PRINT_FLG_SAGAKU = this.vm.Sagaku;
                Properties.Settings.Default.MODE2_PRINT_SAGAKU_GENZAN_ASC = this.vm.SagakuGenzanAsc;
            }

            // 坪単価
            Properties.Settings.Default.MODE2_PRINT_FLG_TSUBO_TANKA = this.vm.TsuboTanka;

            // TsuboTanka goes both to the user settings and, when present, to the PrintSetei
            // object that the caller assigned, through the same reference.
            if (this.PrintSetei != null)
            {
                // 商談カンリ⾒積書印刷の⼝数単価印刷
                this.PrintSetei.KJN_SU_TANKA_INJI_FLG = this.vm.TsuboTanka;
            }

            // コメント１印字
            Properties.Settings.Default.MODE2_PRINT_FLG_COMMENT1 = this.vm.Comment1;
            // コメント２印字
            Properties.Settings.Default.MODE2_PRINT_FLG_COMMENT2 = this.vm.Comment2;

            // ユーザ設定を保存
            Properties.Settings.Default.Save();
        }


        /// <summary>
        /// Cancelボタンクリック時の実行メソッドです
        /// </summary>
        /// <param name="sender">イベント発生者</param>
        /// <param name="e">イベント引数</param>
        private void cancel_Click(object sender, RoutedEventArgs e)
        {
            // The window closes without saving, so any checkbox changes held in vm are not stored.
            this.Close();
        }


        #endregion 公開メソッド
    }
}
