/*
 * Opens one of two report-output dialogs from the estimate window and supplies the server calls
 * those dialogs rely on. Execute turns off the estimate window's screen state while the chosen
 * dialog runs modally, then turns it back on. loadedEvent fetches the print-layout settings for a
 * property number and pre-fills the dialog's radio buttons and check boxes. It combines the
 * selected setting with flags read from the estimate window's active panel. The other methods
 * share one pattern: a request through the EsHttpClient singleton, a status string parsed into an
 * endpoint-specific enum, then a result, false or null. getMeisaiDataFromWebAsync runs four such
 * requests at once and merges them.
 */
using IG_CLIENT_CUSTOM;
using BRATEFEN.Utility;
using SYMETEC_COMMON_LIB.Utility;
using K_ESCOMPASS_CLIENT.Common.Utility;
using K_ESCOMPASS_CLIENT.Model;
using K_ESCOMPASS_CLIENT.View;
using K_ESCOMPASS_COMMON_LIB.Constant;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using K_ESCOMPASS_COMMON_LIB.DataObject.WebService;
using SYMETEC_COMMON_LIB.Constant;
using System;
using System.Linq;
using System.Net.Http;
using System.Windows;
namespace K_ESCOMPASS_CLIENT.Command
{
    /// <summary>
    /// 帳票発行押下時の処理を提供します。
    /// </summary>
    public class E010_010_DataExportGyoushabetsu
    {
        /// <summary>
        /// Estimate window given to the constructor. Execute disables and re-enables it, and
        /// loadedEvent reads its active panel's property settings (BukenSetei), so the panel must
        /// be loaded before the dialog fills itself.
        /// </summary>
        private K_ESCOMPASS_CLIENT.View.E010_010_InputMitsumori Win { get; set; }

        /// <summary>
        /// Compared with the runtime type name of the window passed to loadedEvent. It must stay
        /// equal to the class name of the submission dialog built in Execute, or that dialog is
        /// never filled in.
        /// </summary>
        private string typeNameTeishutsu = "H000_010_DataOutputTeisyutu";
        /// <summary>
        /// Same rule as the field above, for the in-house dialog class.
        /// </summary>
        private string typeNameShanai = "H000_010_DataOutputSyanai";
        public E010_010_DataExportGyoushabetsu(K_ESCOMPASS_CLIENT.View.E010_010_InputMitsumori win)
        {
            this.Win = win;

        }

        /// <summary>
        /// 帳票印刷のExecute処理
        /// </summary>
        /// <param name="parameter">CommandType(呼べたページの名称を切り分けるため)</param>
        public void Execute(Object parameter)
        {
            //著しく重たい処理のため、Command側から最下層者控えを無効にする。
            try
            {
                // Runs before the dialog opens, and the finally block undoes it. The estimate
                // window stays disabled for as long as the modal dialog is open and is re-enabled
                // even if the dialog throws.
                Win.ChangeScreenStateOnHighLoadProc(false);
                int? haitaKbn = Win.ActivePanel.BukenInfo.HAITA_MODE_KBN.Value;
                // parameter must be a boxed CHILD_KBN, or the unboxing cast throws
                // InvalidCastException. Any other CHILD_KBN value opens no dialog but still runs
                // the finally block.
                if ((E010_MitsumoriCommon.CHILD_KBN)parameter == E010_MitsumoriCommon.CHILD_KBN.PRINT_EXCEL_GYOUSHABETSU_TEISHUTSU)
                {
                    var DataOutputTeisyutu = new H000_010_DataOutputTeisyutu(Win) { Owner = Win };
                    // ShowDialog blocks until the dialog closes, so the finally block runs only
                    // after the user leaves the dialog.
                    DataOutputTeisyutu.ShowDialog();
                }
                else if ((E010_MitsumoriCommon.CHILD_KBN)parameter == E010_MitsumoriCommon.CHILD_KBN.PRINT_EXCEL_GYOUSHABETSU_SHANAI)
                {
                    var DataOutputSyanai = new H000_010_DataOutputSyanai(Win) { Owner = Win };
                    DataOutputSyanai.ShowDialog();
                }
                
            }
            finally
            {
                Win.ChangeScreenStateOnHighLoadProc(true);

                // Makes WPF re-query CanExecute on all commands, so buttons disabled during the
                // long operation refresh their enabled state at once.
                System.Windows.Input.CommandManager.InvalidateRequerySuggested();
            }
        }

        /// <summary>
        /// [LoadedEventのサーバ通信処理] 
        /// </summary>
        /// <param name="bukenNo">物件No</param>
        /// <param name="win">[帳票]画面のウィンドウ</param>
        /// <returns>true:情報取得の成功 false:情報取得の失敗</returns>
        public async System.Threading.Tasks.Task<bool> loadedEvent(int? bukenNo, KXamRibbonWindow win)
        {
                    //サーバから様式印刷設定情報を取得
                    WsMitsumoriPrintSeteiData _WsMitsumoriPrintSeteiData = await this.getMitsumoriPrintSeteiData(bukenNo);
                    WsMitsumoriPrintSeteiData mitsumoriPrintSeteiData = _WsMitsumoriPrintSeteiData;
            // When no print setting has SENTAKU_FLG set to true (or none were fetched), false is
            // returned. Because the list is sorted by DISP_NO when
            // fetched, the first selected entry in display order is the one used.
            UdtMstPrintSetei mitmoriPrintSettei = mitsumoriPrintSeteiData.printsetei?.Where(x => x.SENTAKU_FLG == true).FirstOrDefault();
            if (mitmoriPrintSettei == null) return false;


            // The match is by simple type name, not by type. A window of any other type, including
            // a subclass with a different name, touches no control, and the method still returns
            // true once a selected setting exists.
            if (win.GetType().Name == typeNameTeishutsu)
            {
                var messageLogicGroup104 = (H000_010_DataOutputTeisyutu)win;


                // PrintSettei holds the whole sorted settings list. MitmoriPrintSettei holds only
                // the selected entry, and the zero-quantity flag below is read from that entry.
                messageLogicGroup104.PrintSettei = mitsumoriPrintSeteiData;
                messageLogicGroup104.MitmoriPrintSettei = mitmoriPrintSettei;
                // Unit-price output is always preset to the ok option here, whatever the fetched
                // settings hold.
                messageLogicGroup104.radioOutTanka_ok.IsChecked =true;
                messageLogicGroup104.radioOutTanka_no.IsChecked = false;
                // The zero-quantity-row option comes from the fetched print setting. Any value
                // that is neither false nor true ends in the last branch, which behaves like true
                // and selects the ok button.
                if (messageLogicGroup104.MitmoriPrintSettei.SU_ZEROGYO_INJI_FLG ==  false)
                {
                    messageLogicGroup104.radioSuryo0_ok.IsChecked = false;
                    messageLogicGroup104.radioSuryo0_no.IsChecked = true;
                }
                else if (messageLogicGroup104.MitmoriPrintSettei.SU_ZEROGYO_INJI_FLG ==  true)
                {
                    messageLogicGroup104.radioSuryo0_ok.IsChecked = true;
                    messageLogicGroup104.radioSuryo0_no.IsChecked = false;
                }
                else
                {
                    messageLogicGroup104.radioSuryo0_ok.IsChecked = true;
                    messageLogicGroup104.radioSuryo0_no.IsChecked = false;
                }
                
                // The comment and shading flags below come from the estimate window's property
                // settings, not from the fetched print setting. For COMMENT_PRINT_FLG, a value
                // that is neither false nor true also selects the ok button.
                if (this.Win.ActivePanel.BukenSetei.COMMENT_PRINT_FLG==false)
                {
                    messageLogicGroup104.radioComment_ok.IsChecked = false;
                    messageLogicGroup104.radioComment_no.IsChecked = true;
                }
                else if (this.Win.ActivePanel.BukenSetei.COMMENT_PRINT_FLG == true)
                {
                    messageLogicGroup104.radioComment_ok.IsChecked = true;
                    messageLogicGroup104.radioComment_no.IsChecked = false;
                }
                else
                {
                    messageLogicGroup104.radioComment_ok.IsChecked = true;
                    messageLogicGroup104.radioComment_no.IsChecked = false;
                }
                //あみかけの付箋を印刷する、しない
                if (this.Win.ActivePanel.BukenSetei.AMIKAKE_PRINT_FUSEN_FLG  == false)
                {
                    messageLogicGroup104.checkFusenAmi.IsChecked = false;
                }
                else if (this.Win.ActivePanel.BukenSetei.AMIKAKE_PRINT_FUSEN_FLG == true)
                {
                    messageLogicGroup104.checkFusenAmi.IsChecked = true;
                }
                else
                {
                    messageLogicGroup104.checkFusenAmi.IsChecked = false;
                }
                //あみかけを印刷する、しない
                if (this.Win.ActivePanel.BukenSetei.AMIKAKE_PRINT_COMMENT_FLG  == false)
                {
                    messageLogicGroup104.checkCommentAmi.IsChecked = false;
                }
                else if (this.Win.ActivePanel.BukenSetei.AMIKAKE_PRINT_COMMENT_FLG == true)
                {
                    messageLogicGroup104.checkCommentAmi.IsChecked =true;
                }
            }
            else if (win.GetType().Name == this.typeNameShanai)
            {
                // The in-house dialog is filled the same way as the submission dialog. The
                // difference is two unit-price pairs, left and right, both preset to ok, and a
                // final else that unchecks checkCommentAmi.
                var messageLogicGroup104 = (H000_010_DataOutputSyanai)win;

                messageLogicGroup104.PrintSettei = mitsumoriPrintSeteiData;
                messageLogicGroup104.MitmoriPrintSettei = mitmoriPrintSettei;
                // Both unit-price columns are preset to output, whatever the fetched settings
                // hold.
                messageLogicGroup104.radioOutTankaLeft_ok.IsChecked = true;
                messageLogicGroup104.radioOutTankaLeft_no.IsChecked = false;
                messageLogicGroup104.radioOutTankaRight_ok.IsChecked = true;
                messageLogicGroup104.radioOutTankaRight_no.IsChecked = false;
                if (messageLogicGroup104.MitmoriPrintSettei.SU_ZEROGYO_INJI_FLG == false)
                {
                    messageLogicGroup104.radioSuryo0_ok.IsChecked = false;
                    messageLogicGroup104.radioSuryo0_no.IsChecked = true;
                }
                else if (messageLogicGroup104.MitmoriPrintSettei.SU_ZEROGYO_INJI_FLG == true)
                {
                    messageLogicGroup104.radioSuryo0_ok.IsChecked = true;
                    messageLogicGroup104.radioSuryo0_no.IsChecked = false;
                }
                else
                {
                    messageLogicGroup104.radioSuryo0_ok.IsChecked = true;
                    messageLogicGroup104.radioSuryo0_no.IsChecked = false;
                }

                if (this.Win.ActivePanel.BukenSetei.COMMENT_PRINT_FLG == false)
                {
                    messageLogicGroup104.radioComment_ok.IsChecked = false;
                    messageLogicGroup104.radioComment_no.IsChecked = true;
                }
                else if (this.Win.ActivePanel.BukenSetei.COMMENT_PRINT_FLG == true)
                {
                    messageLogicGroup104.radioComment_ok.IsChecked = true;
                    messageLogicGroup104.radioComment_no.IsChecked = false;
                }
                else
                {
                    messageLogicGroup104.radioComment_ok.IsChecked = true;
                    messageLogicGroup104.radioComment_no.IsChecked = false;
                }
                //あみかけの付箋を印刷する、しない
                if (this.Win.ActivePanel.BukenSetei.AMIKAKE_PRINT_FUSEN_FLG == false)
                {
                    messageLogicGroup104.checkFusenAmi.IsChecked = false;
                }
                else if (this.Win.ActivePanel.BukenSetei.AMIKAKE_PRINT_FUSEN_FLG == true)
                {
                    messageLogicGroup104.checkFusenAmi.IsChecked = true;
                }
                else
                {
                    messageLogicGroup104.checkFusenAmi.IsChecked = false;
                }
                //あみかけを印刷する、しない
                if (this.Win.ActivePanel.BukenSetei.AMIKAKE_PRINT_COMMENT_FLG == false)
                {
                    messageLogicGroup104.checkCommentAmi.IsChecked = false;
                }
                else if (this.Win.ActivePanel.BukenSetei.AMIKAKE_PRINT_COMMENT_FLG == true)
                {
                    messageLogicGroup104.checkCommentAmi.IsChecked = true;
                }
                else
                {
                    messageLogicGroup104.checkCommentAmi.IsChecked = false;
                }
            }
            // 正常
            return true;
        }

        /// <summary>
        /// [帳票印刷の様式設定情報を取得] 
        /// </summary>
        /// <param name="bukenNo">物件No</param>
        /// <returns>帳票印刷様式設定の物件情報</returns>
        private async System.Threading.Tasks.Task<WsMitsumoriPrintSeteiData> getMitsumoriPrintSeteiData(int? bukenNo)
        {
            // This empty object is returned when the server reports NG, so callers get a non-null
            // object in that case as well.
            var result = new WsMitsumoriPrintSeteiData();

            string surlPage = "G010_MitsumoriShoshiki.svc/GetPrintSeteiData";

            EsHttpClient client = EsHttpClient.Instance;
            // bukenNo, which may be null, is sent as the request payload.
            var response = await client.SendRequestAsync(null, surlPage,bukenNo);

            var status = ServiceUtility.GetStatus(response);

            // 様式印刷設定情報の取得が失敗した場合
            if ((ServiceStatusConstant.G010_GET_PRINT_SETTEI_DATA)Enum.Parse(typeof(ServiceStatusConstant.G010_GET_PRINT_SETTEI_DATA), status) == ServiceStatusConstant.G010_GET_PRINT_SETTEI_DATA.NG)
                return result;

            var o =
            ServiceUtility.GetResponseObject<WsMitsumoriPrintSeteiData>(response);
            // OrderBy is a stable sort. Entries with equal DISP_NO keep the order the server sent,
            // which decides which selected entry loadedEvent picks first.
            o.printsetei = o.printsetei.OrderBy(item => item.DISP_NO).ToArray();
            // The caller receives a deep copy of the sorted response object.
            result = CommonUtility.DeepCopy(o);

            return result;
        }
        //見積書設定情報書き込み
        public async System.Threading.Tasks.Task<bool> updateMitsumoriPrintSeteiData(WsMitsumoriPrintSeteiData mitsumoriPrintSeteiData)
        {
            // Starts as true and becomes false only on an NG status. Any other parsed status
            // counts as a successful write.
            bool result = true;

            string surlPage = "G010_MitsumoriShoshiki.svc/WritePrintSeteiData";

            EsHttpClient client = EsHttpClient.Instance;
            // The whole settings object, including its printsetei array, is sent as the write
            // payload.
            var response = await client.SendRequestAsync<WsMitsumoriPrintSeteiData>(null, surlPage, mitsumoriPrintSeteiData);

            var status = ServiceUtility.GetStatus(response);

            // 更新が失敗した場合
            if ((ServiceStatusConstant.G010_WRITE_PRINT_SETTEI_DATA)Enum.Parse(typeof(ServiceStatusConstant.G010_WRITE_PRINT_SETTEI_DATA), status) == ServiceStatusConstant.G010_WRITE_PRINT_SETTEI_DATA.NG)
                result = false;

            return result;
        }
        /// <summary>
        /// Writes the property settings through a separate service. As with the print-settings
        /// write, only an NG status gives false.
        /// </summary>
        public async System.Threading.Tasks.Task<bool> updateBukenSeteiListAsync(UdtIOBukenSetei bukenSetei)
        {
            bool result = true;

            EsHttpClient client = EsHttpClient.Instance;

            // bukenSetei is sent unchanged as the request body.
            var response = await client.SendRequestAsync(null, "C031_KagamiYokosho.svc/WriteBukenSetei", bukenSetei);

            var status = ServiceUtility.GetStatus(response);

            if ((ServiceStatusConstant.C031_WRITE_BUKEN_SETEI)Enum.Parse(
                typeof(ServiceStatusConstant.C031_WRITE_BUKEN_SETEI), status) == ServiceStatusConstant.C031_WRITE_BUKEN_SETEI.NG)
                return false;

            return result;
        }


        /// <summary>
        /// [内訳書用データを取得] 
        /// </summary>
        /// <param name="info">ワークテーブル検索情報</param>
        /// <returns>内訳書用データ</returns>
        public async System.Threading.Tasks.Task<WsUchiwakeData> getUchiwakeDataAsync(WsUchiwakeSelect info)
        {
            EsHttpClient client = EsHttpClient.Instance;
            var response = await client.SendRequestAsync(null,
                "E010_Mitsumori.svc/GetGyoushabetsuUchiwakeDataForExcel", info);

            var status = ServiceUtility.GetStatus(response);

            // Stricter than the write methods: any status other than OK, not just NG, returns
            // null. Callers must therefore treat null as failure.
            if ((ServiceStatusConstant.E010_GET_UCHIWAKE_DATA)Enum.Parse(
                    typeof(ServiceStatusConstant.E010_GET_UCHIWAKE_DATA), status) != ServiceStatusConstant.E010_GET_UCHIWAKE_DATA.OK)
                return null;

            // The response body is deserialised straight into WsUchiwakeData and returned without
            // copying or sorting.
            return ServiceUtility.GetResponseObject<WsUchiwakeData>(response);
        }

        /// <summary>
        /// [明細情報を取得] 
        /// </summary>
        /// <param name="wsSel">ワークテーブル検索情報</param>
        /// <returns>ワークテーブル明細情報情報</returns>
        public async System.Threading.Tasks.Task<WsMeisaiData> getMeisaiDataFromWebAsync(WsMeisaiSelect wsSel)
        {
      
            // The four parts of the detail data come from separate endpoints. All four requests
            // start before any is awaited, so they run concurrently.
            var tasks = new System.Threading.Tasks.Task<WsMeisaiData>[4];

            tasks[0] = getMeisaiDataInfAsync(wsSel);
            tasks[1] = getMeisaiDataDetailAsync(wsSel);
            tasks[2] = getMeisaiDataTekiyoAsync(wsSel);
            tasks[3] = getMeisaiDataOtherAsync(wsSel);
            // WhenAll finishes only when every request has finished. If any task faulted, the
            // await rethrows that exception and no merge happens.
            await System.Threading.Tasks.Task.WhenAll(tasks);

            foreach(var item in tasks)
            {
                // Each helper returns null on a non-OK status, so one failed part fails the whole
                // fetch. For example, a non-OK detail request makes tasks[1].Result null and this
                // method return null.
                if (item.Result == null) return null;
            }
            // The object from the "other" endpoint is reused as the merged result. The lists from
            // the other three responses are copied onto it, and the rest of its fields are kept as
            // that endpoint returned them.
            var result = tasks[3].Result;
            // Both the detail rows and their header rows (MeisaiKaiList) come from the first
            // request. The other three requests supply one or two lists each.
            result.MeisaiList = tasks[0].Result.MeisaiList;
            result.MeisaiKaiList = tasks[0].Result.MeisaiKaiList;
            result.MeisaiDetailList = tasks[1].Result.MeisaiDetailList;
            result.MeisaiTekiyoList = tasks[2].Result.MeisaiTekiyoList;
            result.KohiDetailList = tasks[3].Result.KohiDetailList;
            result.IshikiDetailList = tasks[3].Result.IshikiDetailList;
            return result;
        }

        /// <summary>
        /// [明細情報を取得] 
        /// </summary>
        /// <param name="info">ワークテーブル検索情報</param>
        /// <returns>ワークテーブル明細情報情報</returns>
        private async System.Threading.Tasks.Task<WsMeisaiData> getMeisaiDataInfAsync(WsMeisaiSelect info)
        {
            // Stays null unless the status is OK. The null return is how getMeisaiDataFromWebAsync
            // detects a failed part.
            WsMeisaiData WsMeisaiData = null;

            EsHttpClient client = EsHttpClient.Instance;
            // Fetches the list parts, MeisaiList and MeisaiKaiList, which the merge takes from
            // this response.
            var response = await client.SendRequestAsync(null, "E010_Mitsumori.svc/GetGyoushabetsuMeisaiDataInfForExcel", info);

            var status = ServiceUtility.GetStatus(response);

            if ((ServiceStatusConstant.E010_GET_MEISAI_DATA_INF)Enum.Parse(
                    typeof(ServiceStatusConstant.E010_GET_MEISAI_DATA_INF), status) != ServiceStatusConstant.E010_GET_MEISAI_DATA_INF.OK)
                return null;

            WsMeisaiData = ServiceUtility.GetResponseObject<WsMeisaiData>(response);

            return WsMeisaiData;
        }

        /// <summary>
        /// [明細情報を取得] 
        /// </summary>
        /// <param name="info">ワークテーブル検索情報</param>
        /// <returns>ワークテーブル明細情報情報</returns>
        private async System.Threading.Tasks.Task<WsMeisaiData> getMeisaiDataDetailAsync(WsMeisaiSelect info)
        {
            WsMeisaiData WsMeisaiData = null;

            EsHttpClient client = EsHttpClient.Instance;
            // Only MeisaiDetailList is taken from this response in the merge. Any other fields it
            // carries are discarded.
            var response = await client.SendRequestAsync(null, "E010_Mitsumori.svc/GetGyoushabetsuMeisaiDataDetail", info);

            var status = ServiceUtility.GetStatus(response);

            if ((ServiceStatusConstant.E010_GET_MEISAI_DATA_DETAIL)Enum.Parse(
                    typeof(ServiceStatusConstant.E010_GET_MEISAI_DATA_DETAIL), status) != ServiceStatusConstant.E010_GET_MEISAI_DATA_DETAIL.OK)
                return null;

            WsMeisaiData = ServiceUtility.GetResponseObject<WsMeisaiData>(response);

            return WsMeisaiData;
        }

        /// <summary>
        /// [明細情報を取得] 
        /// </summary>
        /// <param name="info">ワークテーブル検索情報</param>
        /// <returns>ワークテーブル明細情報情報</returns>
        private async System.Threading.Tasks.Task<WsMeisaiData> getMeisaiDataTekiyoAsync(WsMeisaiSelect info)
        {
            WsMeisaiData WsMeisaiData = null;

            EsHttpClient client = EsHttpClient.Instance;
            // Only MeisaiTekiyoList is taken from this response in the merge.
            var response = await client.SendRequestAsync(null, "E010_Mitsumori.svc/GetGyoushabetsuMeisaiDataTekiyo", info);

            var status = ServiceUtility.GetStatus(response);

            if ((ServiceStatusConstant.E010_GET_MEISAI_DATA_TEKIYO)Enum.Parse(
                    typeof(ServiceStatusConstant.E010_GET_MEISAI_DATA_TEKIYO), status) != ServiceStatusConstant.E010_GET_MEISAI_DATA_TEKIYO.OK)
                return null;

            WsMeisaiData = ServiceUtility.GetResponseObject<WsMeisaiData>(response);

            return WsMeisaiData;
        }

        /// <summary>
        /// [明細情報を取得] 
        /// </summary>
        /// <param name="info">ワークテーブル検索情報</param>
        /// <returns>ワークテーブル明細情報情報</returns>
        private async System.Threading.Tasks.Task<WsMeisaiData> getMeisaiDataOtherAsync(WsMeisaiSelect info)
        {
            WsMeisaiData WsMeisaiData = null;

            EsHttpClient client = EsHttpClient.Instance;
            // This response becomes the merged result object, so its KohiDetailList and
            // IshikiDetailList, and all other fields, are kept in the final result.
            var response = await client.SendRequestAsync(null, "E010_Mitsumori.svc/GetGyoushabetsuMeisaiDataOther", info);

            var status = ServiceUtility.GetStatus(response);

            // Like the other three helpers, only OK counts as success. A status string that is not
            // a member name makes Enum.Parse throw, and that fault surfaces through WhenAll in the
            // caller.
            if ((ServiceStatusConstant.E010_GET_MEISAI_DATA_OTHER)Enum.Parse(
                    typeof(ServiceStatusConstant.E010_GET_MEISAI_DATA_OTHER), status) != ServiceStatusConstant.E010_GET_MEISAI_DATA_OTHER.OK)
                return null;

            WsMeisaiData = ServiceUtility.GetResponseObject<WsMeisaiData>(response);

            return WsMeisaiData;
        }
    }
}
