using System;
using System.Data;
using System.Linq;
using System.Net.Http;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Input;


using Infragistics.Windows.Controls;
using Infragistics.Windows.Ribbon.Events;
using Infragistics.Windows;

using IG_CLIENT_CUSTOM;

using BRATEFEN.Utility;

using K_ESCOMPASS_CLIENT.Common;
using K_ESCOMPASS_CLIENT.Common.Utility;
using K_ESCOMPASS_CLIENT.Model;

using K_ESCOMPASS_COMMON_LIB;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using K_ESCOMPASS_COMMON_LIB.DataObject.ViewModel;
using K_ESCOMPASS_COMMON_LIB.DataObject.WebService;
using System.Windows.Controls;
using System.Windows.Forms;

namespace K_ESCOMPASS_CLIENT.View
{
    /// <summary>
    /// かんたん一括原価設定
    /// </summary>
    public partial class O010_010_OneClickLCASetting : KXamRibbonWindow
    {

        /// <summary>
        /// Export button handler; the save-then-export result is discarded.
        /// </summary>
        private async void btnOutput_Click(object sender, RoutedEventArgs e)
        {
            await saveAndOutput();
        }

        private async void btnLearningMaster_Click(object sender, RoutedEventArgs e)
        {
            await SearchLCAData();
        }

        private async void btnDetail_Click(object sender, RoutedEventArgs e)
        {
            await FormFunctionFncKihon();
        }

        /// <summary>
        /// 画面表示処理
        /// </summary>
        /// <returns>
        /// 戻り値がTrue    ：表示成功
        /// 戻り値がFalse　 ：データ取得失敗
        /// </returns>
        public async Task<bool?> ShowWindowAsync()
        {
            try
            {
                Mouse.OverrideCursor = System.Windows.Input.Cursors.Wait;

                // The flag is set before any data is loaded, so it is already set when the tree
                // request runs.
                _panel.IsOpendOneClickLCA = true;
                cellFormatSetting();

                // 科目別明細ツリー取得
                var treeData = await GetLcaKamokubetsuMeisaiTreeAsync();
                if (treeData == null)
                {
                    System.Windows.MessageBox.Show(this, K_ESCOMPASS_CLIENT.Resource.Message.EZ999_011, K_ESCOMPASS_CLIENT.Resource.Display.DLG_GET_ERROR, MessageBoxButton.OK, MessageBoxImage.Error);
                    // Returning here still runs the finally block, so the wait cursor is cleared
                    // and the window is never shown.
                    return false;
                }

                await ShowKamokubetsuTreeSheetAsync(treeData);
            }
            finally
            {
                Mouse.OverrideCursor = null;
            }

            this.Show();
            return true;
        }

        /// <summary>
        /// Event-handler overload of the same flow; its bool result is dropped.
        /// </summary>
        private async void saveAndOutput(object sender, RoutedEventArgs e)
        {
            await saveAndOutput();
        }

        private async Task<bool> saveAndOutput()
        {
            try
            {
                Mouse.OverrideCursor = System.Windows.Input.Cursors.Wait;

                //保存、キャンセルの場合はここで処理終了
                var saveFlg = await saveData(MessageBoxButton.YesNoCancel, false);
                if (saveFlg == null)
                {
                    return false;
                }

                //科目別or集計かで出力するデータを変える
                if (CurrentNode.Children != null)
                {
                    // A node with children is an aggregate, so the tree is rebuilt; a leaf node
                    // reloads only its own subject data.
                    await createTree();
                }
                else
                {
                    await reloadKamokubetsuDataAsync(CurrentNode.Tree);
                }

                // && binds tighter than ||, so a row is kept if it is both non-LCA-target and not
                // a dummy, or if its UPDATE_CD is the summary-hierarchy code. For example, a dummy
                // summary row is still exported.
                var outOneClickLca = this.vmLCA.AllMeisaiData.Where(x => x.LCA_TAISHO == false && x.IS_DUMMY_ROW == false || x.UPDATE_CD == VmOneClickLCASetting.UPDATE_CD_SHUKEI_KAISO).ToArray();

                O010_LcaExcelOutput lcaExcelOutput = new O010_LcaExcelOutput(outOneClickLca.Select(x => new UdtOneClickLCASetting(x)));

                if (string.IsNullOrEmpty(Properties.Settings.Default.LCA_TEMPLATE_PATH))
                {
                    //テンプレートが未設定の場合は設定してもらう
                    System.Windows.MessageBox.Show(selectSupportFile);

                    // The template is checked only after saving and reloading, so a refused
                    // template choice returns false after the data has already been saved.
                    if (!setTemplate(false))
                    {
                        return false;
                    }
                }

                SaveFileDialog sfd = new SaveFileDialog();
                sfd.Filter = "EXCEL files (*.xlsx)|*.xlsx";
                // Uses BUKEN_NM_1 if it is non-empty, otherwise BUKEN_NM_2, otherwise an empty
                // string. With both names empty, the suggested name is "_LCA".
                var fileName = string.IsNullOrEmpty(_panel.BukenInfo.BUKEN_NM_1) ? !string.IsNullOrEmpty(_panel.BukenInfo.BUKEN_NM_2) ? _panel.BukenInfo.BUKEN_NM_2 : string.Empty : _panel.BukenInfo.BUKEN_NM_1;
                sfd.FileName = fileName + "_LCA";

                // Cancelling the dialog skips the output but still returns true.
                if (sfd.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                {
                    Mouse.OverrideCursor = System.Windows.Input.Cursors.Wait;

                    // Excel出力
                    if (lcaExcelOutput.MakeExcel(sfd.FileName))
                    {
                        // If MakeExcel returns false, no message is shown and the method still
                        // returns true.
                        System.Windows.MessageBox.Show(K_ESCOMPASS_CLIENT.Resource.Message.IE010_069, K_ESCOMPASS_CLIENT.Resource.Display.DLG_INFORMATION, MessageBoxButton.OK, MessageBoxImage.Information);
                    }
                }
            }
            finally
            {
                Mouse.OverrideCursor = null;
            }

            return true;
        }

        /// <summary>
        /// 保存処理
        /// </summary>
        /// <param name="btn">MessageBoxButton</param>
        /// <param name="cursor">trueでカーソル操作をする</param>
        /// <returns>
        /// 戻り値がTrue    ：保存成功
        /// 戻り値がFalse　 ：保存失敗
        /// 戻り値がnull　　：保存せずに戻る
        /// </returns>
        private async Task<bool?> saveData(MessageBoxButton btn, bool cursor)
        {
            try
            {
                if (cursor)
                {
                    Mouse.OverrideCursor = System.Windows.Input.Cursors.Wait;
                }
                vmLCA.WriteDispNo();

                // 送信データリスト
                var outputDataList = new WsLca
                {
                    BukenNo = _panel.BukenInfo.BUKEN_NO,
                    LcaMeisaiData = this.vmLCA.AllMeisaiData.Where(x => x.UPDATE_CD == "U" || x.UPDATE_CD == "I" || x.UPDATE_CD == "D")
                };

                // The confirmation appears only when some row has changed. With no changes, the
                // request below is still sent with an empty row list.
                if (outputDataList.LcaMeisaiData.Any())
                {
                    // 更新有りの場合、保存メッセージ表示
                    var result = System.Windows.MessageBox.Show("更新内容を保存しますか？", "", btn);
                    if (result == MessageBoxResult.No)
                    {
                        return false;
                    }
                    else if (result != MessageBoxResult.Yes)
                    {
                        // Any answer other than Yes or No, such as Cancel, returns null.
                        return null;
                    }
                }

                //データ送信
                var client = EsHttpClient.Instance;
                HttpResponseMessage response = await client.SendRequestAsync<WsLca>(null, "E010_Mitsumori.svc/WriteLcaData", outputDataList);

                // レスポンスから画面用ステータス取得
                var status = BRATEFEN.Utility.ServiceUtility.GetStatus(response);

                // ステータス判定
                if ((K_ESCOMPASS_COMMON_LIB.Constant.ServiceStatusConstant.E010_WRITE_LCA)Enum.Parse(typeof(K_ESCOMPASS_COMMON_LIB.Constant.ServiceStatusConstant.E010_WRITE_LCA), status) != K_ESCOMPASS_COMMON_LIB.Constant.ServiceStatusConstant.E010_WRITE_LCA.S1)
                {
                    System.Windows.MessageBox.Show("保存に失敗しました。", K_ESCOMPASS_CLIENT.Resource.Display.DLG_SAVE_ERROR, MessageBoxButton.OK, MessageBoxImage.Exclamation);
                    return null;
                }

                // The deferred Where is evaluated again here against the current UPDATE_CD values,
                // so this loop has to run before ClearUpdateCode. Inserted and updated rows become
                // non-dummy; deleted rows are left as they are.
                foreach (var me in outputDataList.LcaMeisaiData.Where(x => x.UPDATE_CD == "U" || x.UPDATE_CD == "I"))
                {
                    me.IS_DUMMY_ROW = false;
                }

                this.vmLCA.ClearUpdateCode();

                return true;
            }
            finally
            {
                // The cursor is cleared only if this call set it, so a caller such as
                // saveAndOutput keeps its wait cursor.
                if (cursor)
                {
                    Mouse.OverrideCursor = null;
                }
            }
        }

    }
}
