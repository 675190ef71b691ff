/*
 * Three ribbon-button handlers on the estimate input window, and each one first awaits saving the
 * active panel's estimate, doing nothing more if the save returns false. Upload gets an upload
 * record from a file list window, sets file type 0, lets the user pick a file, reads its bytes,
 * uploads it and shows a message chosen by the result. File browse shows that file list modally,
 * centred on this window. Print may recalculate cost totals, opens a print window built from panel
 * data, and after it closes refreshes a blank-row count for one option code, reinitialises
 * printing and reapplies the Spread design.
 */
using IG_CLIENT_CUSTOM;
using K_ESCOMPASS_CLIENT_LIB.Constant;
using K_ESCOMPASS_COMMON_LIB.Constant;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using K_ESCOMPASS_COMMON_LIB.DataObject.ViewModel;
using System;
using System.Collections.Generic;
using System.Windows;

namespace K_ESCOMPASS_CLIENT.View
{
    /// <summary>
    /// E010_010_InputMitsumori.xaml の相互作用ロジック
    /// </summary>
    public partial class E010_010_InputMitsumori : KXamRibbonWindow
    {
        /// <summary>
        /// アップロードボタン押下時のイベント
        /// </summary>
        private async void btnUpload_Click(object sender, RoutedEventArgs e) {
            // 見積書を保存
            if (await this.ActivePanel.SaveMitsumoriDataAsync()) {
            // This window is never shown here; it is used only to supply the upload record and to
            // perform the upload for this property number.
            C100_010_FileList FileListWindow = new C100_010_FileList(false, this.ActivePanel.BukenInfo.BUKEN_NO);
            //親ウィンドウの設定
            FileListWindow.Owner =this;
            VmUploadFile UploadFileData =FileListWindow.GetUploadFileInfo();

                // ファイル区分を設定
                UploadFileData.fileTypeKbn = 0;

                //ファイル選択ダイアログの生成
                Microsoft.Win32.OpenFileDialog Dialog =new Microsoft.Win32.OpenFileDialog();
                // A single filter that accepts any file name.
                Dialog.Filter="All Files|*.*";

                //ファイルの選択
                if (Dialog.ShowDialog() == false) return;
                // SafeFileName holds the name without its folder, while the full FileName path is
                // used to read the content.
                UploadFileData.fileName = Dialog.SafeFileName;
                // The whole file is loaded into memory as one byte array before uploading.
                UploadFileData.fileData = System.IO.File.ReadAllBytes(Dialog.FileName);

                // アップロード処理
                switch (await FileListWindow.UploadFile(UploadFileData)){
                    // All three known results use the same title and differ only in message text
                    // and icon.
                    case EsCommonConstant.FILE_UPLOAD_RESULT.NORMAL:
                    MessageBox.Show(this, Resource.Message.IC100_001, Resource.Display.TXT_FILE_UPLOAD, MessageBoxButton.OK,MessageBoxImage.None);
                        break;
                    case EsCommonConstant.FILE_UPLOAD_RESULT.ERROR:
                    MessageBox.Show(this, Resource.Message.EE010_001, Resource.Display.TXT_FILE_UPLOAD, MessageBoxButton.OK,MessageBoxImage.Error);
                        break;
                    case EsCommonConstant.FILE_UPLOAD_RESULT.WARNING:
                    MessageBox.Show(this, Resource.Message.WE010_001, Resource.Display.TXT_FILE_UPLOAD, MessageBoxButton.OK,MessageBoxImage.Warning);
                        break;
                    // Any other result ends the handler without a message.
                    default:
                        break;
                }
            }
        }

        /// <summary>
        /// ファイルリスト表示ボタン押下時のイベント
        /// </summary>
        private async void btnFileBrowse_Click(object sender, RoutedEventArgs e) {
            // 見積書を保存
            if (await this.ActivePanel.SaveMitsumoriDataAsync()) {
            C100_010_FileList FileListWindow = new C100_010_FileList(false, this.ActivePanel.BukenInfo.BUKEN_NO);
            //親ウィンドウの設定
            FileListWindow.Owner =this;

            //表示位置を親ウィンドウ中央に設定するための設定
            FileListWindow.WindowStartupLocation = WindowStartupLocation.CenterOwner;

                // The dialog result is discarded; the handler only waits for the window to close.
                _=FileListWindow.ShowDialog();
            }
        }

        /// <summary>
        /// 見積書印刷ボタン押下時のイベント(OP11_見積書出力画面)
        /// </summary>
        private async void btnMitumoriPrint_Click(object sender, RoutedEventArgs e) {
            // The active panel is read once, so every later step works on the same panel.
            E010_MitsumoriPanel Panel = this.ActivePanel;

            // 見積書を保存
            if (await Panel.SaveMitsumoriDataAsync()) {
                // OP6を使用しているか
                if ((App.Current as App).OptionCode == ClientConstant.OPT_CODE.teldalix) {
                    // 工事原価集計を再計算
                    await Panel.ReCalcHeader_OPCD6();
                }

                UdtIOProjectBukenInf UdtProjBukenInf = Panel.ProjectBukenInf;
                // The breakdown number may be null and is passed on as it is.
                long? UchiwakeNo = Panel.CurrentNode.Tree.UCHIWAKE_NO;
                UdtIOBukenSetei UdtBukenSetei = Panel.BukenSetei;
                IEnumerable<UdtIOBukenSeteiDetail> UdtBukenSeteiDetail = Panel.BukenSeteiDetail;

                // The print window is kept on the panel's WinPrint property rather than in a local
                // variable.
                Panel.WinPrint = new G010_000_MitsuMorishoInsatsu(UdtProjBukenInf, UchiwakeNo, UdtBukenSetei, UdtBukenSeteiDetail);

                Panel.WinPrint.Owner = this;
                Panel.WinPrint.WindowStartupLocation = WindowStartupLocation.CenterOwner;
                // Because the dialog is modal, the steps below run only after the print window
                // closes.
                _= Panel.WinPrint.ShowDialog();

                // OP5の場合は、見積書印刷設定より空白行の数を取得
                if ((App.Current as App).OptionCode == ClientConstant.OPT_CODE.garretia) {
                    // 見積書行数を取得
                    int? Ant = await getPrintSeteiRowCnt_OP5(Panel.BukenInfo.BUKEN_NO);

                    // A null count leaves the panel's previous value in place.
                    if (Ant.HasValue) {
                        Panel.OP5_AntoKaragyo_Count = Ant.Value;
                    }
                }

                // If reinitialisation returns false, the Spread design is not reapplied.
                if (!await Panel.InitWinPrint()) return;

                // Spreadのコントロールに保持しているデザイン情報を再設定する
                Panel.SetSpreadDesign();
            }
        }
    }
}
