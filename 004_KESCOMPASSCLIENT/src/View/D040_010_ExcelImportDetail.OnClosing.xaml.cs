/*
 * Closing logic for the import window and a request that loads property settings from the server.
 * The shown OnClosing saves user or application settings depending on the mode. If any input has
 * been made, it holds the close open until the preset save finishes, then closes again with the
 * flag set so the second pass skips all checks. The server request stores its result in the shared
 * vmBukenSetei field and reports whether data came back.
 */
using Infragistics.Windows.Controls;
using IG_CLIENT_CUSTOM;
using K_ESCOMPASS_CLIENT.Common.Utility;
using K_ESCOMPASS_CLIENT.Model;
using BRATEFEN.Utility;
using SYMETEC_COMMON_LIB.Utility;
using Microsoft.Win32;
using System;
using System.ComponentModel;
using System.Net.Http;
using System.Runtime.ConstrainedExecution;
using System.Security.AccessControl;
using System.Windows;
using System.Windows.Automation;
using System.Windows.Controls;
using System.Windows.Markup;
using System.Windows.Threading;
using K_ESCOMPASS_COMMON_LIB.Constant;
using K_ESCOMPASS_COMMON_LIB.DataObject.ViewModel;

namespace K_ESCOMPASS_CLIENT.View
{
    /// <summary>
    /// D040_010_ExcelImportDetail.xaml の相互作用ロジック
    /// </summary>
    public partial class D040_010_ExcelImportDetail : KXamRibbonWindow, ID000_FileImporter
    {
        /// <summary>
        /// Fixed integer positions, 0 through 20, for each data column.
        /// </summary>
        private enum DATA_COLUMN
        {
            COL_KIGOU_KB = 0,
            COL_MEISHO_KB = 1,
            COL_TEKIYO1_KB = 2,
            COL_TEKIYO2_KB = 3,
            COL_TEKIYO3_KB = 4,
            COL_TANI_KB = 5,
            COL_SURYO_KB = 6,
            COL_TANKA_KB = 7,
            COL_KINGAKU_KB = 8,
            COL_BIKO_KB = 9,
            COL_MAKER_KB = 10,
            COL_TEIKA_KB = 11,
            COL_GYO_ZOKUSEI_KB = 12,
            COL_BUI_KB = 13,
            COL_SEKISAN_BIKO_KB = 14,
            COL_SHEETNAME = 15,
            COL_GYOBAN = 16,
            COL_RENBAN = 17,
            COL_DATA_KB = 18, // 0:明細、1:増設行
            COL_TANKA_UE_KB = 19, // 単価上段
            COL_KINGAKU_UE_KB = 20, // 金額上段
        }

        /// <summary>
        /// Holds three name forms for a single column.
        /// </summary>
        private struct typeColumnName
        {
            public string PhysicalName;
            public string LogicalName;
            public string ColumnName;
        }

        /// <summary>
        /// ファイル取込ウィンドウが閉じるときに実行される処理
        /// </summary>
        protected override async void OnClosing(CancelEventArgs e)
        {
            // Also true on the second pass started by this method, so a successful save ends here
            // rather than looping.
            if (noCheckCloseFlg)
            {
                // チェックなしで閉じる場合は何もしない
                return;
            }

            // Modes not named in either branch save nothing, and the close goes ahead unchecked.
            if (mode == MODE.SETSUBI)
            {
                // 入力内容をユーザー設定として保存
                this.saveUserSettings();
            }
            else if (mode == MODE.NORMAL || mode == MODE.COMPASSV3 || mode == MODE.KAISO || mode == MODE.KENCHIKU_SEKISAN)
            {
                if (mode == MODE.KAISO)
                {
                    // These settings are written before the preset prompt, so they persist even if
                    // the preset save later fails.
                    K_ESCOMPASS_CLIENT.Properties.Settings.Default.EXCEL_TORIKOMI_KAISO_PRESET = this.preset.Text;
                    K_ESCOMPASS_CLIENT.Properties.Settings.Default.EXCEL_TORIKOMI_GYOUSETTEI_CHECK = this.commentGyouSettei.IsChecked.Value;
                    K_ESCOMPASS_CLIENT.Properties.Settings.Default.Save();
                }

                //入力が行われていたらプリセット保存を促す
                if (this.isValueInput())
                {
                    // The close waits for the save; one started by OK ends with OK's result.
                    var dialogResult = this.DialogResult;
                    // This must be set before the await. Once the method reaches its first await,
                    // control returns to WPF and the close decision has already been read.
                    e.Cancel = true;
                    bool result = await this.savePresetAsync(false);

                    //登録に失敗した場合
                    if (!result)
                    {
                        e.Cancel = true;
                        return;
                    }
                    // Set before re-closing, because the following DialogResult assignment or
                    // Close call runs OnClosing again.
                    noCheckCloseFlg = true;
                    if (dialogResult == true && this.DialogResult != true) this.DialogResult = true;
                    else this.Close();
                }
            }
        }

        /// <summary>
        /// 物件情報を取得する。
        /// </summary>
        private async System.Threading.Tasks.Task<bool> callC120_GetBukenSetei()
        {
            // -----------------------------------------
            // サーバ通信
            // -----------------------------------------
            var esClient = EsHttpClient.Instance;
            // The request goes out with a null value as its data.
            int? data = null;
            // The response is checked below by its status string, not by its HTTP code.
            HttpResponseMessage response = await esClient.SendRequestAsync(this, "C120_BukenSetei.svc/GetBukenSetei", data);

            // -----------------------------------------
            // 取得結果取得・判定
            // -----------------------------------------
            string status = ServiceUtility.GetStatus(response);
            // Enum.Parse throws if the status is not a name in the enum, so an unexpected status
            // fails here rather than returning false.
            if ((ServiceStatusConstant.C120_GET_BUKEN_SETEI)Enum.Parse
                (typeof(ServiceStatusConstant.C120_GET_BUKEN_SETEI), status) == ServiceStatusConstant.C120_GET_BUKEN_SETEI.DATA_NONE)
            {
                // 取得データなし
                return false;
            }
            else
            {
                // ビューモデルクラスに取得したデータを格納する。
                vmBukenSetei = ServiceUtility.GetResponseObject<VmBukenSetei>(response);
                // The caller reads the data from vmBukenSetei; the return value only says whether
                // it was filled.
                return true;
            }
        }
    }
}
