/*
 * Manages the Excel import presets shown in this dialog's preset box: it loads them from the
 * service, saves one under the typed name, and deletes one. getExcelTorikomiList fills
 * excelTorikomiSeteiList and puts an unsaved template entry in front, with the screen mode
 * deciding both the flag sent to the service and the template's format flags. Saving and deleting
 * look up entries in that list by comparing each EXCEL_TORIKOMI_NM with preset.Text, so the list
 * must be loaded before either runs. Save sends selectedExcelTorikomiSetei to the service and then
 * adds it to the list or replaces the matched entry. Each successful save takes a deep-copied
 * snapshot into excelTorikomiSeteiForCompare.
 */
using System;
using System.Collections.Generic;
using System.IO.Compression;
using System.Linq;
using System.Windows;
using System.Windows.Controls;

using K_ESCOMPASS_CLIENT.Model;
using K_ESCOMPASS_CLIENT.Common.Constant;
using K_ESCOMPASS_CLIENT.Common.Utility;
using K_ESCOMPASS_CLIENT_LIB.Utility;
using K_ESCOMPASS_CLIENT_LIB.Constant;


using SYMETEC_COMMON_LIB.Constant;
using SYMETEC_COMMON_LIB.Utility;

using BRATEFEN.Utility;

using K_ESCOMPASS_COMMON_LIB.Constant;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using K_ESCOMPASS_COMMON_LIB.DataObject.DObject;
using static K_ESCOMPASS_COMMON_LIB.Constant.ServiceStatusConstant;
//***********************************************************************************
//顧客管理ｼｽﾃﾑ 
//
//System   : K-ESCOMPASS
//
//Program ID       :  D040_010_ExcelImportDetail
//
//Program Name     :  Excel取込詳細設定Pop
//***********************************************************************************

namespace K_ESCOMPASS_CLIENT.View
{
    /// <summary>
    /// Interaction logic for D040_010_ExcelImportDetail.xaml
    /// </summary>
    public partial class D040_010_ExcelImportDetail : IG_CLIENT_CUSTOM.KXamRibbonWindow, ID000_FileImporter
    {
        /// <summary>
        /// 画面モード
        /// </summary>
        public enum MODE
        {
            /// <summary>
            /// 通常
            /// </summary>
            NORMAL,
            /// <summary>
            /// 改装
            /// </summary>
            KAISO,
            /// <summary>
            /// COMPASS3
            /// </summary>
            COMPASSV3,
            /// <summary>
            /// 再取込
            /// </summary>
            REUPTAKE,
            /// <summary>
            /// 設備
            /// </summary>
            SETSUBI,
            /// <summary>
            /// 建築積算
            /// </summary>
            KENCHIKU_SEKISAN,
            /// <summary>
            /// COMPASSv3Excel取込案件取込
            /// </summary>
            EXCEL_KAKO
        }

        #region 変数宣言

        /// <summary>
        /// 画面モード
        /// </summary>
        private MODE _mode = MODE.NORMAL;

        /// <summary>
        /// 画面モード
        /// </summary>
        public MODE mode
        {
            get { return this._mode; }
            // The mode is read only when getExcelTorikomiList runs, so a change made after loading
            // affects neither the loaded list nor the template until that method is called again.
            set { this._mode = value; }
        }

        #endregion

        /// <summary>
        /// Excel取込設定一覧取得
        /// </summary>
        /// <returns>
        /// 判定結果(True:取得成功,False:取得失敗)
        /// </returns>
        private async System.Threading.Tasks.Task<bool> getExcelTorikomiList()
        {
            try
            {
                //プリセット初期化
                this.preset.ItemsSource = null;

                bool retorikomi;
                // Only REUPTAKE, KAISO and COMPASSV3 send true; NORMAL, SETSUBI, KENCHIKU_SEKISAN
                // and EXCEL_KAKO all reach the false branch.
                switch (this.mode)
                {
                    case MODE.REUPTAKE:
                    case MODE.KAISO:
                    case MODE.COMPASSV3:
                        retorikomi = true;
                        break;
                    case MODE.SETSUBI:                      // 設備アカウントはコンパス再取込ではないので、再取込はfalseで送る
                    default:
                        retorikomi = false;
                        break;
                }

                // 一覧取得サービス実行
                var client = EsHttpClient.Instance;
                var res = await client.SendRequestAsync<bool>(this, "D040_ExcelTorikomi.svc/GetExcelTorikomiList", retorikomi);
                string status = ServiceUtility.GetStatus(res);

                // Enum.Parse throws if the status text is not a member name, and that exception
                // reaches the caller through the rethrow below; any other parsed status skips to
                // return false.
                if ((D040_EXCEL_TORIKOMI_GET_EXCEL_TORIKOMI_LIST)Enum.Parse(typeof(D040_EXCEL_TORIKOMI_GET_EXCEL_TORIKOMI_LIST), status) == D040_EXCEL_TORIKOMI_GET_EXCEL_TORIKOMI_LIST.SUCCESS)
                {
                    this.excelTorikomiSeteiList = new System.Collections.ObjectModel.ObservableCollection<UdtExcelTorikomi>
                        (ServiceUtility.GetResponseObject<IEnumerable<UdtExcelTorikomi>>(res));

                    //新規作成用ダミーデータ
                    UdtExcelTorikomi newReport = null;
                    // Both template variants use the same seven level strings, rounding type and
                    // MEISAI_GYOSU_FLG, and differ only in the level numbers; for example,
                    // KEI_LEVEL_KBN_5 is 4 under this option code and 2 otherwise, while level 7
                    // is -99 in both.
                    if (App.Current.OptionCode == ClientConstant.OPT_CODE.jalrozo)
                    {
                        newReport = new UdtExcelTorikomi
                        {
                            SHOSU_SHORI_KBN = SYMETEC_COMMON_LIB.Utility.CommonUtility.EFFECTIVE_TYPE.UP,
                            MEISAI_GYOSU_FLG = false,
                            KEI_LEVEL_HANTEIMOJI_1 = Resource.Display.TXT_KEI,
                            KEI_LEVEL_KBN_1 = 2,

                            KEI_LEVEL_HANTEIMOJI_2 = Resource.Display.TXT_NAIBU_KEI,
                            KEI_LEVEL_KBN_2 = 2,

                            KEI_LEVEL_HANTEIMOJI_3 = Resource.Display.TXT_GAIBU_KEI,
                            KEI_LEVEL_KBN_3 = 2,

                            KEI_LEVEL_HANTEIMOJI_4 = Resource.Display.TXT_SHOKEI,
                            KEI_LEVEL_KBN_4 = 2,

                            KEI_LEVEL_HANTEIMOJI_5 = Resource.Display.TXT_CHUKEI,
                            KEI_LEVEL_KBN_5 = 4,

                            KEI_LEVEL_HANTEIMOJI_6 = Resource.Display.TXT_DAIKEI,
                            KEI_LEVEL_KBN_6 = 5,

                            KEI_LEVEL_HANTEIMOJI_7 = Resource.Display.TXT_SOGOKEI,
                            KEI_LEVEL_KBN_7 = -99,
                        };
                    }
                    else
                    {
                        newReport = new UdtExcelTorikomi
                        {
                            SHOSU_SHORI_KBN = SYMETEC_COMMON_LIB.Utility.CommonUtility.EFFECTIVE_TYPE.UP,
                            MEISAI_GYOSU_FLG = false,
                            KEI_LEVEL_HANTEIMOJI_1 = Resource.Display.TXT_KEI,
                            KEI_LEVEL_KBN_1 = 1,

                            KEI_LEVEL_HANTEIMOJI_2 = Resource.Display.TXT_NAIBU_KEI,
                            KEI_LEVEL_KBN_2 = 1,

                            KEI_LEVEL_HANTEIMOJI_3 = Resource.Display.TXT_GAIBU_KEI,
                            KEI_LEVEL_KBN_3 = 1,

                            KEI_LEVEL_HANTEIMOJI_4 = Resource.Display.TXT_SHOKEI,
                            KEI_LEVEL_KBN_4 = 1,

                            KEI_LEVEL_HANTEIMOJI_5 = Resource.Display.TXT_CHUKEI,
                            KEI_LEVEL_KBN_5 = 2,

                            KEI_LEVEL_HANTEIMOJI_6 = Resource.Display.TXT_DAIKEI,
                            KEI_LEVEL_KBN_6 = 3,

                            KEI_LEVEL_HANTEIMOJI_7 = Resource.Display.TXT_SOGOKEI,
                            KEI_LEVEL_KBN_7 = -99,
                        };
                    }

                    //画面モード取込方法指定により設定
                    switch (this.mode)
                    {
                        // SETSUBI and EXCEL_KAKO match no case here, so the template keeps
                        // whatever VER3_FLG and MEISAI_KEISHIKI_FLG values the initializer above
                        // left them.
                        case MODE.NORMAL:
                        case MODE.KENCHIKU_SEKISAN:
                            newReport.VER3_FLG = false;
                            newReport.MEISAI_KEISHIKI_FLG = true;
                            break;
                        case MODE.REUPTAKE:
                        case MODE.KAISO:
                        case MODE.COMPASSV3:
                            newReport.VER3_FLG = true;
                            newReport.MEISAI_KEISHIKI_FLG = false;
                            break;
                        default:
                            break;
                    }

                    // The template goes in at index 0, so it is always the first item in the
                    // preset box; it has no EXCEL_TORIKOMI_NM, and it is never sent to the service
                    // by this method.
                    this.excelTorikomiSeteiList.Insert(0, newReport);

                    //Excelプリセット一覧表示
                    this.preset.ItemsSource = this.excelTorikomiSeteiList;

                    // true is returned only on SUCCESS; the final return false covers every other
                    // parsed status.
                    return true;
                }
            }
            catch
            {
                throw;
            }

            return false;
        }

        /// <summary>
        /// プリセット保存(確認メッセージあり)
        /// </summary>
        private async void savePreset()
        {
            // Runs the save with confirmation prompts. Callers that must not prompt call
            // savePresetAsync(false) directly.
            await this.savePresetAsync(true);
        }

        /// <summary>
        /// プリセット保存
        /// </summary>
        /// <returns>
        /// 判定結果(True:正常終了,False:異常終了)
        /// </returns>
        private async System.Threading.Tasks.Task<bool> savePresetAsync(bool flgOutputMessage)
        {
            try
            {
                int selectedIndex;
                bool flgNew = false;

                // The three checks run in this order, and the first one that fails ends the save
                // before any prompt or service call.
                if (this.checkName() == false)
                {
                    return false;
                }

                if (this.checkGyoSetei() == false)
                {
                    return false;
                }

                if (this.checkRetsuSetei() == false)
                {
                    return false;
                }

                // Entries are matched by name only. If several share the typed name, First() picks
                // the earliest one for the update below.
                var selectedExcelTorikomiSetei = this.excelTorikomiSeteiList.Where(x => x.EXCEL_TORIKOMI_NM == this.preset.Text);
                if (selectedExcelTorikomiSetei.Count() == 0)
                {
                    // When flgOutputMessage is false, the prompt is skipped and the save goes
                    // ahead as if Yes had been chosen.
                    if (flgOutputMessage)
                    {
                        // 保存確認メッセージ出力
                        MessageBoxResult result = MessageBox.Show(Resource.Message.QD040_002, Resource.Display.DLG_SAVE_CHECK, MessageBoxButton.YesNo, MessageBoxImage.Question);
                        if (result == MessageBoxResult.No)
                        {
                            return false;
                        }
                    }

                    flgNew = true;
                    this.selectedExcelTorikomiSetei.EXCEL_TORIKOMI_NM = this.preset.Text;
                    this.selectedExcelTorikomiSetei.EXCEL_TORIKOMI_NO = null;
                }
                else
                {
                    if (flgOutputMessage)
                    {
                        // 保存確認メッセージ出力
                        MessageBoxResult result = MessageBox.Show(Resource.Message.QD040_003, Resource.Display.DLG_SAVE_CHECK, MessageBoxButton.YesNo, MessageBoxImage.Question);
                        if (result == MessageBoxResult.No)
                        {
                            return false;
                        }
                    }

                    flgNew = false;
                    this.selectedExcelTorikomiSetei.EXCEL_TORIKOMI_NM = this.preset.Text;
                    // Updating an existing name reuses that entry's number, so the write targets
                    // the stored preset instead of creating a second one.
                    this.selectedExcelTorikomiSetei.EXCEL_TORIKOMI_NO = selectedExcelTorikomiSetei.First().EXCEL_TORIKOMI_NO;
                }

                //設定保存サービス実行
                var client = EsHttpClient.Instance;
                var res = await client.SendRequestAsync<UdtExcelTorikomi>(this, "D040_ExcelTorikomi.svc/WriteExcelTorikomiSetei", this.selectedExcelTorikomiSetei);
                string status = ServiceUtility.GetStatus(res);

                // Only the not-exist status is treated as a failure. Any other status that parses
                // goes on to update the list, while a status that is not a member name makes
                // Enum.Parse throw.
                if ((D040_EXCEL_TORIKOMI_WRITE_EXCEL_TORIKOMI_SETEI)Enum.Parse(typeof(D040_EXCEL_TORIKOMI_WRITE_EXCEL_TORIKOMI_SETEI), status) == D040_EXCEL_TORIKOMI_WRITE_EXCEL_TORIKOMI_SETEI.WRITE_EXCEL_TORIKOMI_SETEI_ERROR_NO_EXIST)
                {
                    // 通知メッセージ出力
                    MessageBox.Show(Resource.Message.ED040_001, Resource.Display.DLG_SAVE_ERROR, MessageBoxButton.OK, MessageBoxImage.Stop);
                    return false;
                }

                if (flgNew)
                {
                    this.selectedExcelTorikomiSetei.EXCEL_TORIKOMI_NO = ServiceUtility.GetResponseObject<UdtExcelSeteiNoRet>(res).EXCEL_SETEI_NO;
                    // A new preset is appended to the current collection instance, so it appears
                    // after the template and after every preset already loaded.
                    this.excelTorikomiSeteiList.Add(this.selectedExcelTorikomiSetei);
                }
                else
                {
                    // まだ Equals や CompareTo が実装されていないので、余計な SettingsChanged が通知されないための
                    // 本番の対策として、コレクションをインスタンス間で入れ替える。
                    selectedIndex = this.excelTorikomiSeteiList.IndexOf(selectedExcelTorikomiSetei.First());
                    // For example, if the matched entry sits at index 3, the copy's item at index
                    // 3 is swapped for selectedExcelTorikomiSetei, and the copy then becomes the
                    // list.
                    var buf = CommonUtility.DeepCopy(this.excelTorikomiSeteiList);
                    buf.RemoveAt(selectedIndex);
                    buf.Insert(selectedIndex, this.selectedExcelTorikomiSetei);
                    this.excelTorikomiSeteiList = buf;
                }

                // シートの変更判定用に選択したシートをプリセット格納用の退避場所へ格納し直す
                this.excelTorikomiSeteiForCompare = CommonUtility.DeepCopy(this.selectedExcelTorikomiSetei);
                return true;
            }
            catch
            {
                throw;
            }
        }

        /// <summary>
        /// プリセット削除
        /// </summary>
        private async void deletePresetAsync()
        {
            try
            {
                // 削除確認メッセージ出力
                MessageBoxResult result = MessageBox.Show(Resource.Message.QD040_004, Resource.Display.DLG_DELETE_CHECK, MessageBoxButton.YesNo, MessageBoxImage.Question);
                // Answering No returns before any lookup, so the typed name and the displayed
                // items stay as they were.
                if (result == MessageBoxResult.No)
                {
                    return;
                }

                var selectedExcelTorikomiSetei = this.excelTorikomiSeteiList.Where(x => x.EXCEL_TORIKOMI_NM == this.preset.Text);
                // If no preset has the typed name, no service call is made, but the name box and
                // display items are still cleared below.
                if (selectedExcelTorikomiSetei.Count() > 0)
                {
                    UdtKeyNoPrm keyNoPrm = new UdtKeyNoPrm();
                    // The stored number of the first entry with the matching name becomes the key
                    // sent to the delete service.
                    keyNoPrm.SERCHKEY_NO = selectedExcelTorikomiSetei.First().EXCEL_TORIKOMI_NO;

                    // 削除サービス実行
                    var client = EsHttpClient.Instance;
                    var res = await client.SendRequestAsync<UdtKeyNoPrm>(this, "D040_ExcelTorikomi.svc/DeleteExcelTorikomiSetei", keyNoPrm);
                    string status = ServiceUtility.GetStatus(res);

                    // Only DELETE_EXCEL_TORIKOMI_SETEI_ERROR stops the delete. On that path the
                    // entry stays in the list and the screen is not cleared.
                    if ((D040_EXCEL_TORIKOMI_DELETE_EXCEL_TORIKOMI_SETEI)Enum.Parse(typeof(D040_EXCEL_TORIKOMI_DELETE_EXCEL_TORIKOMI_SETEI), status) == D040_EXCEL_TORIKOMI_DELETE_EXCEL_TORIKOMI_SETEI.DELETE_EXCEL_TORIKOMI_SETEI_ERROR)
                    {
                        // 通知メッセージ出力
                        MessageBox.Show(Resource.Message.ED040_002, Resource.Display.DLG_DELETE_ERROR, MessageBoxButton.OK, MessageBoxImage.Stop);
                        return;
                    }

                    // The entry is removed from the list only after the service reports no error,
                    // so the local list does not drop a preset that is still stored.
                    this.excelTorikomiSeteiList.Remove(selectedExcelTorikomiSetei.First());
                }

                //表示コントロールの初期化
                this.preset.Text = string.Empty;

                //前回の結果をクリア
                this.initializeDisplayItems();
            }
            catch
            {
                throw;
            }
        }

    }

}
