// Out of the build: members of another build's cover-sheet screen (getUchiwakeInf,
// updateHyoshiDataExe of E100_040_HyoshiSakusei.cs), written against its web-service base (GetWebService,
// QUERY_SERVICE/UPDATE_SERVICE, CheckResult). The program does these jobs with its own HTTP members: SetUcData
// reads the cover sheet through getHyoshiData, and updateHyoshiData (.UpdateHyoshiData) writes it through Write_HyoshiData
// (.SetUcData, E100_Hyoshi.svc/Write_HyoshiData).
using IG_CLIENT_CUSTOM;
using BRATEFEN.Model.Command;
using SYMETEC_COMMON_LIB.DataObject.CommonDataType;
using SYMETEC_COMMON_LIB.DataObject.DObject;
using SYMETEC_COMMON_LIB.DataObject.UserDataType;
using SYMETEC_COMMON_LIB.DataObject.ViewModel;
using SYMETEC_COMMON_LIB.DataObject.WebService;
using SYMETEC_COMMON_LIB.Utility;
using K_ESCOMPASS_CLIENT.Command;
using K_ESCOMPASS_CLIENT.Utility;
using K_ESCOMPASS_COMMON_LIB.DataObject.DObject;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using K_ESCOMPASS_COMMON_LIB.DataObject.ViewModel;
using K_ESCOMPASS_COMMON_LIB.DataObject.WebService;
using K_ESCOMPASS_COMMON_LIB.Utility;
using GrapeCity.Windows.SpreadGrid;
using GrapeCity.Windows.SpreadGrid.Data;
using GrapeCity.Windows.SpreadGrid.Editors;
using GrapeCity.Windows.SpreadGrid.GroupHeader;
using Infragistics.Windows.Ribbon;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

namespace K_ESCOMPASS_CLIENT.View {
    /// <summary>
    /// E100_040_HyoshiSakusei.xaml の相互作用ロジック
    /// </summary>
    public partial class E100_040_HyoshiSakusei : KXamRibbonWindow {
        /// <summary>
        /// 【表紙編集】内訳・摘要情報の取得を行う
        /// </summary>
        /// <param name="bukenNo">物件番号</param>
        /// <param name="hyoshiNo">表紙番号</param>
        /// <returns>表紙・内訳情報</returns>
        private async Task<WsHyoshiData> getUchiwakeInf(int? bukenNo, int hyoshiNo) {
            // The progress bar is set to step 0 of 8 with the init message before the request is
            // made.
            UpdateProgress(0, 8, CommonConst.BAR_MESSAGE_KEY_INIT);
            // The blocking web service call runs through Task.Run so the window's thread is not
            // held while the cover sheet and breakdown are read by building and cover number.
            var hyoshiData = await Task.Run(() => base.GetWebService<WsHyoshiData>(QUERY_SERVICE, Service.E100_040_HYOSHI_SAKUSEI,
                new WsReadHyoshiPrm {
                    BUKEN_NO = bukenNo,
                    HYOSHI_NO = hyoshiNo
                }));

            //未保存データが存在しなくなったので、更新情報を初期化する。
            hyoshiUpdCd.HEAD = "";
            hyoshiUpdCd.TRAIL = "";
            // Once the data is read, the update dates are copied from projectBuken rather than
            // from the returned hyoshiData.
            hyoshiUpdCd.UPDATE_DATE = projectBuken.UPDATE_DATE;
            hyoshiUpdCd.LAST_UPDATE_DATE = projectBuken.LAST_UPDATE_DATE;

            return hyoshiData;
        }

        /// <summary>
        /// 【表紙編集】表紙で使用する名称区分を取得する。
        /// </summary>
        /// <returns>表紙で使用する名称区分リスト</returns>
        private async Task<IEnumerable<UdtHanyoNameRet>> getHanyoMeishoList() {
            // MEISHO_KBN型設定
            UpdateProgress(0, 8, CommonConst.BAR_MESSAGE_KEY_INIT);
            // The language code string is parsed as an int, so a non-numeric value throws before
            // the request is sent.
            var temp = await Task.Run(() => base.GetWebService<WsHanyoNameRet>(QUERY_SERVICE, Service.E000_000_COMMON,
                            new WsReadHanyoNamePrm {
                                HANYO_KBN = CommonConst.HANYO_KBN_HYOSHI_STZ,
                                LANGUAGE_KBN = int.Parse(Environment.GetLanguageKbn())
                            }));

            // Only items whose HANYO_MEISHO_KBN is a defined E_MEISHO_KBN value are kept; the
            // query is lazy, so the filter runs each time the result is enumerated.
            return from item in temp.DataList where Enum.IsDefined(typeof(E_MEISHO_KBN), item.HANYO_MEISHO_KBN) select item;
        }

        /// <summary>
        /// 【表紙編集】表紙編集情報を更新する
        /// </summary>
        /// <param name="hyoshiPrm">表紙編集情報</param>
        /// <returns>実行結果</returns>
        private async Task<bool> updateHyoshiDataExe(WsWriteHyoshiPrm hyoshiPrm) {

            // result is never set to true, so this method returns false on both paths; a
            // successful update shows only as the window closing.
            bool result = false;

            var hyoshiData = await Task.Run(() => base.GetWebService<WsResult>(UPDATE_SERVICE, Service.E100_040_HYOSHI_SAKUSEI, hyoshiPrm));

            //更新時のエラーチェック
            if (!base.CheckResult(hyoshiData, this.winId)) {
                return result;
            }

            // Closing happens only after the server reports success.
            this.Close();

            return result;
        }
    }
}
