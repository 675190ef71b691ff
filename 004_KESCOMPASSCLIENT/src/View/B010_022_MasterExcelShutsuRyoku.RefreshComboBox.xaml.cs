using IG_CLIENT_CUSTOM;
using K_ESCOMPASS_CLIENT.Resource;
using SYMETEC_COMMON_LIB;
using Microsoft.Win32;
using System;
using System.Management;
using System.Net.Http;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Input;
using System.Windows.Interop;



namespace K_ESCOMPASS_CLIENT.View
{
    /// <summary>
    /// B010_022_MasterExcelShutsuRyoku.xaml の相互作用ロジック
    /// </summary>
    public partial class B010_022_MasterExcelShutsuRyoku : IG_CLIENT_CUSTOM.KXamRibbonWindow
    {
        /// <summary>
        /// コンボボックスのデータを再取得する。<br />
        /// 機能概要 : コンボボックスを設定し、マスタデータを再取得する
        /// </summary>
        private async void refreshComboBox()
        {
            // コンボボックスを設定する
            comboBoxToggleSet();

            // The wait cursor covers only the load started here, since comboBoxToggleSet is not
            // awaited and runs its own load at the same time.
            System.Windows.Input.Mouse.OverrideCursor = System.Windows.Input.Cursors.Wait;

            // 取得処理を呼ぶ
            bool isValid = await createSedaiRetList();

            // 画面表示フラグをfalseに変える
            setDefaultFileName = false;

            // 取得失敗
            if (!isValid)
            {
                // The cursor override is cleared before the dialog is shown, so the message box
                // never appears with a wait cursor.
                System.Windows.Input.Mouse.OverrideCursor = null;

                // エラーメッセージ表示
                MessageBox.Show(Message.EB010_009, Display.DLG_GET_MASTER_ERROR, MessageBoxButton.OK, MessageBoxImage.Error);
                return;
            }
            // Clearing the override returns the cursor to normal on success as well, because the
            // failure branch has already returned.
            System.Windows.Input.Mouse.OverrideCursor = null;
        }

        /// <summary>
        /// 世代選択コンボ
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Cmb_masterSedaiSentaku_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // 1回目：初期化中
            // 2回目：画面の情報を登録処理　開始
            // 3回目：画面の情報を登録処理　終了
            // 4回目：画面の情報を新規取得　開始
            // 5回目：画面の情報を新規取得　終了
            // 設定時、以降も複数回呼出される可能性がある

            // The other version's reload (.OtherVersion: Dao.GetbzMst, setComboBoxValue) is the program's refreshComboBox.
            this.refreshComboBox();
        }

        /// <summary>
        /// コンボボックスのデータを取得する。<br />
        /// 機能概要 : コンボボックスのデータを取得する<br />
        /// </summary>
        private async void comboBoxToggleSet()
        {
            // 表示するデータを世代管理リストに代入
            this.Cmb_masterSedaiSentaku.ItemsSource = mstSedaiKanriList;
            // SelectedValue is read right after ItemsSource is assigned and may be null if no
            // value is selected yet; the string result is discarded.
            this.Cmb_masterSedaiSentaku.SelectedValue?.ToString();

            // 取得処理を呼ぶ
            bool isValid = await createSedaiRetList();

            // 画面表示フラグをtrueに変える
            setDefaultFileName = true;


            // 取得失敗
            if (!isValid)
            {
                // エラーメッセージ表示
                MessageBox.Show(Message.EB010_009, Display.DLG_GET_MASTER_ERROR, MessageBoxButton.OK, MessageBoxImage.Error);
            }

        }
        #region EXCEL出力ボタン押下時イベント
        /// <summary>
        /// EXCEL出力ボタン押下時イベント<br />
        /// 機能概要 :EXCEL出力ボタンを押下した場合、発生する。<br />
        /// </summary>
        private async void btn_EXCEL_Click(object sender, RoutedEventArgs e)
        {
            // 出力確認メッセージを表示
            if (MessageBox.Show(Message.IB010_006, Display.DLG_MST_OUT_CHECK,
                    MessageBoxButton.YesNo, MessageBoxImage.Question) != MessageBoxResult.Yes)
            {
                // 処理終了
                return;
            }
            // 必須入力チェック
            String inputMessage = this.confirm_Input();

            // エラーメッセージが表示される場合、ファイルに出力できませんのメッセージをダイアログ表示し、処理中断
            if (inputMessage != string.Empty && (inputMessage != string.Empty))
            {
                // シート未選択(メッセージだけ表示し、処理中断)
                if (inputMessage == NO_SELECTED_SHEET)
                {
                    // シート未選択(メッセージだけ表示し、処理中断)
                    MessageBox.Show(Message.EB010_012 + "\n" + Message.EB010_015, Display.DLG_ERROR, MessageBoxButton.OK, MessageBoxImage.Error);

                    // 処理を終了する。
                    return;
                }
                else
                {
                    // 抽出前のチェック
                    MessageBox.Show(Message.EB010_012 + "\n" + Message.EB010_014 + "\n" + string.Format(Message.EB010_016, inputMessage), Display.DLG_ERROR, MessageBoxButton.OK, MessageBoxImage.Error);
                }
                // 処理を終了する。
                return;
            }
            // 出力情報共通処理
            savediag = new SaveFileDialog();
            // Only .xlsx is offered, matching the workbook format that outputMasterExcel writes.
            savediag.Filter = "EXCEL files (*.xlsx)|*.xlsx";
            // setDefaultFileName is true after comboBoxToggleSet finishes loading and false after
            // refreshComboBox finishes, so the proposed name depends on which of the two ran last.
            savediag.FileName = setExcelFileName(setDefaultFileName);
            // The dialog is created here and kept in savediag for outputMasterExcel to use; the
            // returned flag is not checked.
            bool flag = await outputMasterExcel();
        } 
        #endregion
    }
}
