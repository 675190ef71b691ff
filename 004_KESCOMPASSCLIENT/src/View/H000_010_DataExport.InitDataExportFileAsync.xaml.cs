/*
 * Builds a BCS export for the current project item on the data export screen and returns the file
 * work list that the export produces. initDataExportFileAsync fetches the item settings, print
 * settings, fraction rules and export data in order. Between those calls it creates the
 * H030_BcsFileExport instance in CreateFile and fills its fields. getSogokei reads that instance's
 * motoTeiKbnList, so the list must be filled before it runs. Any failed step stops the run and
 * returns null, usually after showing a dialog.
 */
using BRATEFEN.Utility;
using K_ESCOMPASS_COMMON_LIB.DataObject.ViewModel;
using K_ESCOMPASS_CLIENT.Common.Utility;
using K_ESCOMPASS_COMMON_LIB.Constant;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using K_ESCOMPASS_COMMON_LIB.DataObject.WebService;
using K_ESCOMPASS_CLIENT.Resource;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.Http;
using System.Threading.Tasks;
using System.Windows;
using K_ESCOMPASS_CLIENT.Model;
using SYMETEC_COMMON_LIB.DataObject.UserDataType;
using K_ESCOMPASS_CLIENT.Utility;
using K_ESCOMPASS_COMMON_LIB.DataObject.DObject;

namespace K_ESCOMPASS_CLIENT.View
{
    public partial class H000_010_DataExport : H000_FileExportBase
    {
        #region 非同期処理
        /// <summary>
        /// Returns null on any failed fetch, on a breakdown nested too deep, or when file creation
        /// fails. Otherwise it returns the BCSData_for_VE list held by the H030_BcsFileExport
        /// instance.
        /// </summary>
        public async Task<IList<DObjBcsFileWork>> initDataExportFileAsync()
        {
            WsShitamitsumoriData wsShitamitsumoriData = null;
            IEnumerable<UdtMstHasuKbnDetail> hasuKbnDetailList = null;
            VmBukenSetei bukenSeteiData;
            WsMitsumoriPrintSeteiData printSeteiData;
            WsDatateikyoRet datateikyoRet;

            #region フィールド初期化

            // Field setup runs before any settings are fetched, so later steps read initialised
            // state.
            getMitsumoriInjiIshikiUchiwakeData();
            await initDataAsync();

            #endregion フィールド初期化

            DataExportInf.SelectDataFormat = 202;

            // If the item settings cannot be loaded, an error dialog is shown and the caller gets
            // null.
            if ((bukenSeteiData = await getBukenSetei()) == null)
            {
                System.Windows.MessageBox.Show(this, string.Format(Message.EC000_002, CaptionChangeUtility.PJ_BUKEN_txt_Buken), Display.DLG_LOAD_ERROR, MessageBoxButton.OK, MessageBoxImage.Error);
                return null;
            }

            // A print settings failure shows the same message text as an item settings failure.
            if ((printSeteiData = await getPrintSetei()) == null)
            {
                System.Windows.MessageBox.Show(this, string.Format(Message.EC000_002, CaptionChangeUtility.PJ_BUKEN_txt_Buken), Display.DLG_LOAD_ERROR, MessageBoxButton.OK, MessageBoxImage.Error);
                return null;
            }

            // CreateFile is created only after both settings load, because the rest of the method
            // writes to this instance.
            CreateFile = new H030_BcsFileExport(DataExportInf.ProjectBukenInf, H030_BcsFileExport.RNCP_BCS_SEL_MODE.RNCP, bukenSeteiData, printSeteiData);

            DataExportInf.SelectDetailsLevel = 2;
            // Unlike the earlier checks, a null fraction rule list returns without showing a
            // dialog.
            if ((hasuKbnDetailList = await getHasuKbnDetail()) == null)
            {
                return null;
            }

            #region オプションで出力を追加
            //Book保存するかの確認メッセージ用に保持
            CreateFile.motoTeiKbnHanyoNameRet = motoTeiKbnHanyoNameRet;
            //基本設計書(PQO基本計画書)出力機能の標準化
            motoTei1CP.SelectedValue = 0;
            // Setting SelectedValue to 0 and 1 picks the two items whose HANYO_MEISHO_KBN values
            // are added next; the order they are added sets the order of the sogokei list.
            motoTei2CP.SelectedValue = 1;
            CreateFile.motoTeiKbnList.Add(((UdtHanyoNameRet)motoTei1CP.SelectedItem).HANYO_MEISHO_KBN);
            CreateFile.motoTeiKbnList.Add(((UdtHanyoNameRet)motoTei2CP.SelectedItem).HANYO_MEISHO_KBN);
            #endregion

            #region データ作成
            //  検索対象データがnull
            if ((datateikyoRet = await getExportData()) == null)
            {
                MessageBox.Show(Message.EH000_008, Display.DLG_GET_ERROR, MessageBoxButton.OK, MessageBoxImage.Hand);
                return null;
            }

            // Quotation lists are copied onto the export data only when that object is non-null.
            if (wsShitamitsumoriData != null)
            {
                datateikyoRet.ShitamitsumoriGyoshaList = wsShitamitsumoriData.ShitamitsumoriGyoshaList;
                datateikyoRet.ShitamitsumoriMeisaiDetailList = wsShitamitsumoriData.ShitamitsumoriMeisaiDetailList;
            }

            datateikyoRet.HasuKbnDetailList = hasuKbnDetailList;  //端数計算区分
            createMitsumoriInjiIshikiUchiwakeData();
            CreateFile.printIshikiSetei = mstPrintIshikiSetei;

            var WsDatateikyoUchiwakeInfRetList = datateikyoRet.UchiwakeInfRetList;
            // A breakdown row with hierarchy number 8 or higher stops the export with a warning;
            // rows with a null number are skipped by this check.
            if (WsDatateikyoUchiwakeInfRetList.Any(x => x.UCHIWAKE_KAISO_NO != null && x.UCHIWAKE_KAISO_NO >= 8))
            {
                System.Windows.MessageBox.Show(Message.WH000_001, Display.DLG_FILE_OUT_INFO, MessageBoxButton.OK, MessageBoxImage.Hand);
                return null;
            }
            H000_FileExportBase createFile = CreateFile;
            // getSogokei returns null when the tree request fails, and that null is stored as is.
            createFile.sogokei = await this.getSogokei(this.DataExportInf);

            // DHサーバセキュリティ対応
            ((H030_BcsFileExport)CreateFile).VE_MODE = true;
            ((H030_BcsFileExport)CreateFile).setDummySaveFile();

            // These export settings must be set before CreateOutPutFile, which receives
            // DataExportInf.
            DataExportInf.CommentPGyoOutFlg = true;
            this.DataExportInf.DataObjectName = this.DataExportInf.ProjectBukenInf.BUKEN_NM_1 + this.DataExportInf.ProjectBukenInf.BUKEN_NM_2;
            this.DataExportInf.SelectVersion = 0;
            this.DataExportInf.DataOffer = false;

            // A false result from file creation shows an output error dialog and returns null.
            if (!CreateFile.CreateOutPutFile(datateikyoRet, this.DataExportInf))
            {
                MessageBox.Show(Message.EH000_001, Display.DLG_FILE_OUT_ERROR, MessageBoxButton.OK, MessageBoxImage.Hand);
                return null;
            }

            // The list is read from the cast H030 instance after CreateOutPutFile has run.
            return ((H030_BcsFileExport)CreateFile).BCSData_for_VE;
            #endregion
        }

        /// <summary>
        /// 物件の下見積情報を取得
        /// </summary> 
        protected async Task<WsShitamitsumoriData> getShitamitsumoriData()
        {            
            var httpClient = EsHttpClient.Instance;
            var response = await httpClient.SendRequestAsync(this, 
                "H000_DataExport.svc/GetShitamitsumoriData", 
                DataExportInf.ProjectBukenInf.BUKEN_NO.Value);

            // タイムアウトの場合
            // 処理終了
            if (EsHttpClient.IsTimeOut(this.Name, response))
            {
                return null;
            }

            // メンテナンス中の場合
            // 処理終了
            if (EsHttpClient.IsMaintenance(this.Name, response))
            {
                return null;
            }

            // サーバー側でエラーが発生した場合
            // 処理終了
            if (EsHttpClient.IsError(this.Name, response))
            {
                return null;
            }

            // Enum.Parse throws ArgumentException if the status text is not a member name, so only
            // known statuses reach the switch.
            var status = ServiceUtility.GetStatus(response);
            switch ((ServiceStatusConstant.H000_GET_SHITAMITSUMORI_DATA)Enum.Parse(typeof(ServiceStatusConstant.H000_GET_SHITAMITSUMORI_DATA), status))
            {
                // An error status shows an error dialog and a warning status shows a warning
                // dialog; both return null, and any other status goes on to read the response
                // body.
                case ServiceStatusConstant.H000_GET_SHITAMITSUMORI_DATA.エラー:
                    MessageBox.Show(Message.EH060_001,
                                    Display.DLG_ERROR,
                                    MessageBoxButton.OK,
                                    MessageBoxImage.Error);
                    return null; ;

                case ServiceStatusConstant.H000_GET_SHITAMITSUMORI_DATA.警告:
                    MessageBox.Show(Message.WH060_001,
                                    Display.DLG_WARNING,
                                    MessageBoxButton.OK,
                                    MessageBoxImage.Warning);
                    return null; ;

                default:
                    break;
            }

            var wsShitamitsumoriData = ServiceUtility.GetResponseObject<WsShitamitsumoriData>(response);

            return wsShitamitsumoriData;
        }

        /// <summary>
        /// MotoTei1CP、MotoTei2CPの選択値を反映して鏡のデータを取得
        /// 現状はMotoTei1CP、MotoTei2CPに直接指定している締め金額項目（10:登録金額、20:契約金額）をList化して取得するメソッド
        /// </summary>
        /// <returns></returns>
        public async Task<List<decimal?>> getSogokei(VmExportInfo exportInfo)
        {
            var httpClient = EsHttpClient.Instance;
            // A null sender is passed here, where getShitamitsumoriData passes the window.
            var response = await httpClient.SendRequestAsync(null, "E010_Mitsumori.svc/GetMitsumoriTree", exportInfo.ProjectBukenInf.BUKEN_NO);

            var status = ServiceUtility.GetStatus(response);
            // Any status other than normal completion returns null with no dialog.
            if ((ServiceStatusConstant.E010_GET_MITSUMORI_TREE)Enum.Parse(typeof(ServiceStatusConstant.E010_GET_MITSUMORI_TREE), status) !=
                ServiceStatusConstant.E010_GET_MITSUMORI_TREE.正常終了)
            {
                return null;
            }
            var mistumoriTree = ServiceUtility.GetResponseObject<WsMitsumoriTree>(response);
            var sogokeis = new List<decimal?>();

            // Adds one entry for each code in motoTeiKbnList, so the result always has that list's
            // length. For example, with codes [a, b] and only b present in BukenKingaku,
            // FirstOrDefault yields [null, total of b].
            foreach (var mototei in CreateFile.motoTeiKbnList)
            {
                sogokeis.Add(mistumoriTree.BukenKingaku.Where(x => x.MOTO_TEI_KBN == mototei).Select(x => x.SOGOKEI_KG).FirstOrDefault());
            }

            return sogokeis;
        }
        #endregion 非同期処理
    }
}
