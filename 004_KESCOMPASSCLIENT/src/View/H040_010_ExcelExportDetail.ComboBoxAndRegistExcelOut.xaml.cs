/*
 * Drives the Excel export detail screen's saved output settings: it fetches generic-name lists
 * from the web service, fills the settings combo box and registers or resets the chosen setting.
 * registExcelOut saves the current setting through registExcelOutData, stores the print range and
 * group options in the user Settings, then reloads the combo box with setComboBox so that the
 * saved number is selected, and finally calls setDispItem. setComboBoxDefault calls
 * deleteExcelOutData and then reloads the list with a null number, which selects the blank leading
 * entry. All three share the excelTeikyo list, ExcelExportInfo.viewUdtExcelTeikyo and
 * Settings.Default.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using K_ESCOMPASS_COMMON_LIB.DataObject.WebService;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using SYMETEC_COMMON_LIB.DataObject.UserDataType;

using BRATEFEN.Utility;
using K_ESCOMPASS_CLIENT.Utility;
using K_ESCOMPASS_CLIENT.Common.Utility;
using K_ESCOMPASS_CLIENT.Model;
using K_ESCOMPASS_COMMON_LIB.Utility;
using K_ESCOMPASS_COMMON_LIB.Constant;
using SYMETEC_COMMON_LIB.Utility;

using K_ESCOMPASS_CLIENT.Properties;
using K_ESCOMPASS_CLIENT.Common.Constant;
using Infragistics.Windows.Controls;


using System.Net.Http;

namespace K_ESCOMPASS_CLIENT.View
{
    /// <summary>
    /// H040_010_ExcelExportDetail.xaml の相互作用ロジック
    /// </summary>
    public partial class H040_010_ExcelExportDetail : H000_FileExportBase
    {
        /// <summary>
        /// 汎用名称一覧を返す
        /// </summary>
        private async Task<IEnumerable<UdtHanyoNameRet>> getHanyoNameList(IList<UdtHanyoNamePrm> hanyoNameList)
        {
            // The request carries the requested generic-name parameters together with the option
            // code taken from KengenUtility.
            var wsHanyoMeisho = new WsHanyoMeisho();
            wsHanyoMeisho.HanyoMeishoList = hanyoNameList;
            wsHanyoMeisho.OptionCd = KengenUtility.GetOptionCode();

            var client = EsHttpClient.Instance;
            // The request is sent to the Z010_HanyoName service's GetHanyoNameList operation; the
            // status and body are both read from this one response.
            HttpResponseMessage responseMsg = await client.SendRequestAsync(this, "Z010_HanyoName.svc/GetHanyoNameList", wsHanyoMeisho);

            var result = ServiceUtility.GetStatus(responseMsg);
            // The status text is parsed into the service's status enum, and Enum.Parse throws if
            // the text names no member. An NG status returns null, so callers must check for null
            // before using the list.
            if ((ServiceStatusConstant.Z010_GET_HANYO_NAME_LIST)Enum.Parse(typeof(ServiceStatusConstant.Z010_GET_HANYO_NAME_LIST), result) == ServiceStatusConstant.Z010_GET_HANYO_NAME_LIST.NG) return null;

            return ServiceUtility.GetResponseObject<IEnumerable<UdtHanyoNameRet>>(responseMsg);
        }

        /// <summary>
        /// システム初期表示設定をコンボボックスに表示する。
        /// </summary>       
        private async Task<bool> setComboBox(int? excelOutNo)
        {
            // A null list from getExcelTeikyoList counts as failure, so the combo box is left
            // unchanged and false is returned.
            IEnumerable<UdtExcelTeikyo> _excelTeikyoList = await getExcelTeikyoList();
            if (_excelTeikyoList == null) return false;

            IList<UdtExcelTeikyo> teikyoList = new List<UdtExcelTeikyo>();

            //システム初期表示設定の取得
            int uchiwakeArea = 0;
            // Rebuilds the list in server order. Where the last-used setting saved in Settings has
            // the same EXCEL_TEIKYO_NO as a server entry, the saved object replaces that entry, so
            // the user's previous values are shown for it.
            foreach (var udtExcelTeikyo in _excelTeikyoList)
            {
                // ログインユーザ使用前回設定
                if ((Settings.Default.LAST_EXCELTEIKYO != null) && (udtExcelTeikyo.EXCEL_TEIKYO_NO == Settings.Default.LAST_EXCELTEIKYO.EXCEL_TEIKYO_NO))
                {
                    teikyoList.Add(Settings.Default.LAST_EXCELTEIKYO);

                    // The stored print area is read only when the last-used setting matched a
                    // server entry; otherwise uchiwakeArea stays 0 and the all-items option is
                    // chosen.
                    uchiwakeArea = Settings.Default.UCHIWAKE_PRINT_AREA;
                    uchiwakeArea = Settings.Default.UCHIWAKE_PRINT_AREA;
                }
                else
                {
                    teikyoList.Add(udtExcelTeikyo);
                }
            }
            if (teikyoList == null) return false;

            // 0件から先頭行にNULLを追加
            var teikyo = new UdtExcelTeikyo();
            teikyo.EXCEL_TEIKYO_NO = null;
            teikyo.EXCEL_TEIKYO_NM = null;
            teikyo.TEIKYO_KEISHIKI_FLG = false;
            teikyo.KEISANSHIKI_FLG = true;
            teikyo.SHEET_BUNKATSU_FLG = false;
            teikyo.DISP_FLG = false;
            teikyo.SUTANKAGAKU_KBN = 0;
            teikyo.MEISAI_LEVEL_KBN = 1;
            teikyo.TANKAGAKU_FLG = true;
            teikyo.BIKO_INSATSU_FLG = true;

            teikyo.DAIICHI_KAISOU_PAGESU = null;
            teikyo.PAGE_KAISHI_GYO = null;
            teikyo.PAGE_SOGYO_SU = null;
            teikyo.MEISAI_KAISHI_GYO = null;
            teikyo.MEISAI_SOGYO_SU = null;
            teikyo.UCHIWAKEMEISAI_GYOSU = null;
            
            teikyo.KAISHA_NM_RETSU = null;
            teikyo.KAISHA_NM_GYO = null;
            teikyo.OUT_KAISHA_NM = null;

            teikyo.PAGENO_RETSU = null;
            teikyo.PAGENO_GYO = null;

            teikyo.RETSU_KIGO = null;
            teikyo.RETSU_NM = null;
            teikyo.RETSU_TEKIYO = null;
            teikyo.RETSU_TANI = null;
            teikyo.RETSU_SU = null;
            teikyo.RETSU_TANKA = null;
            teikyo.RETSU_GAKU = null;
            teikyo.RETSU_BIKO = null;
            teikyo.RETSU_GYO_ZOKUSEI = null;
            teikyo.RETSU_GYOSHA_NM = null;

            teikyo.MITSUMORISHO_FLG = false;

            teikyo.CREATE_LOGIN_ID = null;
            teikyo.CREATE_DT = null;
            teikyo.CREATE_PG = null;
            teikyo.UPDATE_LOGIN_ID = null;
            teikyo.UPDATE_DT = null;
            teikyo.UPDATE_PG = null;

            teikyo.TEIKYO_EXCEL_TEMPLATE_PATH = null;
            teikyo.TEIKYO_EXCEL_TEMPLATE_NAME = null;
            teikyo.TEIKYO_EXCEL_SHEET_TEMPLATE_NAME = null;

            // excelTeikyo refers to the same list object as teikyoList, so the cast to List
            // succeeds and the insert also changes teikyoList.
            excelTeikyo = teikyoList;
            ((List<UdtExcelTeikyo>)excelTeikyo).Insert(0, teikyo);


            // These flags are set after the insert, and they still apply to the blank entry
            // because the list holds the same object.
            teikyo.MEI_TITLE_JIGYOKUHAKU_FLG = false;
            teikyo.ISHIKITANKAHYOJI = true;
            teikyo.SHOSHIKI_SETTEI = true;
            teikyo.NIJISANJIMEISAI_OUTPUT_FLG = true;
            teikyo.PAGE_NUMBER = true;


            #region セット前回ポイント
            //次回印刷範囲
            if (uchiwakeArea == 1)
            {
                uPrint_Select.IsChecked = true;
            }
            else
            {
                uPrint_All.IsChecked = true;
            }
            #endregion

            #region [コンボ項目の初期表示(前回設定)]
            //次回印刷範囲
            if (uchiwakeArea == 1)
            {
                uPrint_Select.IsChecked = true;
            }
            else
            {
                uPrint_All.IsChecked = true;
            }
            #endregion


            // Matches entries by number. A null excelOutNo matches the blank entry, because two
            // null int? values compare equal.
            var getUdtExcelType = from item in excelTeikyo
                                  where
                                      item.EXCEL_TEIKYO_NO == excelOutNo
                                  select item;


            // First() throws if no entry has that number. The deep copy keeps edits made on the
            // screen from changing the list entry itself.
            this.ExcelExportInfo.viewUdtExcelTeikyo = SYMETEC_COMMON_LIB.Utility.CommonUtility.DeepCopy(getUdtExcelType.First());

            // 設定選択
            selectSetPoint.SelectedIndex = ((List<UdtExcelTeikyo>)excelTeikyo).IndexOf(getUdtExcelType.First());

            return true;
        }

        /// <summary>
        /// Excel出力
        /// </summary>
        public async Task<bool> registExcelOut()
        {
            // When no list entry is selected, the combo box text becomes the setting name, and the
            // number, system-standard flag and audit fields are cleared before registration.
            if (this.selectSetPoint.SelectedIndex < 0)
            {

                this.ExcelExportInfo.viewUdtExcelTeikyo.EXCEL_TEIKYO_NO = null;
                this.ExcelExportInfo.viewUdtExcelTeikyo.SYSTEM_HYOJUN_FLG = false;
                this.ExcelExportInfo.viewUdtExcelTeikyo.EXCEL_TEIKYO_NM = this.selectSetPoint.Text;
                //帳票出力に無いもの
                this.ExcelExportInfo.viewUdtExcelTeikyo.CREATE_DT = null;
                this.ExcelExportInfo.viewUdtExcelTeikyo.CREATE_LOGIN_ID = null;
                this.ExcelExportInfo.viewUdtExcelTeikyo.CREATE_PG = null;
                this.ExcelExportInfo.viewUdtExcelTeikyo.UPDATE_DT = null;
                this.ExcelExportInfo.viewUdtExcelTeikyo.UPDATE_LOGIN_ID = null;
                this.ExcelExportInfo.viewUdtExcelTeikyo.UPDATE_PG = null;
            }

            // registExcelOutData returns the registered setting number, or null on failure.
            int? excelOutNo = await registExcelOutData();

            //次回印刷範囲
            if (uPrint_Select.IsChecked == true)
            {
                Settings.Default.UCHIWAKE_PRINT_AREA = 1;
            }
            else
            {
                Settings.Default.UCHIWAKE_PRINT_AREA = 0;
            }
            // A null IsChecked is stored as false.
            Settings.Default.MODE5_PRINT_GRP_CODE = m5RaBtnGrpCodeOn.IsChecked ?? false;
            Settings.Default.MODE5_PRINT_GRP_INFO = m5RaBtnGrpInfoOn.IsChecked ?? false;
            Settings.Default.Save();

            // A failed registration returns false without reloading the combo box.
            if (!excelOutNo.HasValue) return false;

            // The list is reloaded and the newly registered number is selected; if reloading
            // fails, false is returned and setDispItem is skipped.
            if (!await setComboBox(excelOutNo)) return false;

            setDispItem();

            return true;
        }


        /// <summary>
        /// コンボボックスのデフォルト選択
        /// </summary>
        public async Task<bool> setComboBoxDefault()
        {
            //設定の削除
            if (!await deleteExcelOutData()) return false;

            //初期値に設定
            if (!await setComboBox(null)) return false;

            //表示項目の入力なし設定
            setDispItem();

            // Returns true only when deleteExcelOutData, the reload with the blank entry selected,
            // and setDispItem have all run.
            return true;
        }
     
    }
}
