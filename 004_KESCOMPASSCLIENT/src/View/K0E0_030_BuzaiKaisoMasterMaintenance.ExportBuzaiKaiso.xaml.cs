/*
 * Writes the component-hierarchy master and its detail master to two sheets through excelCreator,
 * asks whether to save pending tree edits while the window is closing, and reloads the master data
 * after a file import. The export methods read treeData and mstBuzaiKaisoDetailList, which are
 * filled from web service responses; getMstBuzaiKaisoDetail also derives the provisional number
 * kariBuzaiNo from the loaded details. updateMstBuzaiKaiso and afterImportFile share
 * updateMasterFlg and updateFlgForTree with the rest of the class: the save prompt appears only
 * while updateFlgForTree is set and updateMasterFlg is not, and a completed import clears both. A
 * loader that fails shows an error, closes the window and returns false.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Net.Http;
using BRATEFEN;
using BRATEFEN.Utility;
using SYMETEC_COMMON_LIB.DataObject.ViewModel;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using K_ESCOMPASS_CLIENT.Common.Utility;
using K_ESCOMPASS_COMMON_LIB.DataObject.WebService;
using K_ESCOMPASS_COMMON_LIB.Constant;
using System.Threading.Tasks;
using GrapeCity.Windows.SpreadGrid;

namespace K_ESCOMPASS_CLIENT.View
{
    public partial class K0E0_030_BuzaiKaisoMasterMaintenance : K0E0_000_BaseE_MasterMaintenance
    {
        #region フィールド

        /// <summary>
        /// Cell at row 0, column 0 of a grid, held as one static read-only instance.
        /// </summary>
        private static readonly CellPosition TOP_LEFT_CELL = new CellPosition(0, 0);             

        #endregion フィールド

        #region メソッド

        #region Excelへの出力

        /// <summary>
        /// 部材階層マスタのExcel出力
        /// </summary>
        private void exportBuzaiKaiso()
        {
            // シートName
            excelCreator.SheetNo = 0;
            // Sheet index 0 holds the hierarchy rows, while exportBuzaiKaisoDetail writes to index
            // 1, so the two exports land on separate sheets of the same workbook.
            excelCreator.SheetName = Resource.MstFiles.SHEET_MST_BUZAI_KAISO;

            // 行
            int row = 0;

            // 列
            int col = 0;

            // ヘッダ行
            excelCreator.Pos(col, row).Str = Resource.MstDisplay.TXT_NO;            // NO
            // The header fills row 0, columns 0 through 10, in the same order the data loop writes
            // below, so a column added here must be added there too.
            col++;
            excelCreator.Pos(col, row).Str = Resource.MstDisplay.TXT_BUZAI_KAISO_NO;// 部材階層番号
            col++;
            excelCreator.Pos(col, row).Str = Resource.MstDisplay.TXT_BUZAI_OYA_KAISO_NO;//部材親階層番号
            col++;
            excelCreator.Pos(col, row).Str = Resource.MstDisplay.TXT_BUZAI_KAISO_NM;// 部材階層名
            col++;
            excelCreator.Pos(col, row).Str = Resource.MstDisplay.TXT_DISP_NO;       // 表示順番号
            col++;
            excelCreator.Pos(col, row).Str = Resource.MstDisplay.TXT_CREATE_LOGIN_ID;//作成者
            col++;
            excelCreator.Pos(col, row).Str = Resource.MstDisplay.TXT_CREATE_DT;     //作成日時
            col++;
            excelCreator.Pos(col, row).Str = Resource.MstDisplay.TXT_CREATE_PG;     //作成PG
            col++;
            excelCreator.Pos(col, row).Str = Resource.MstDisplay.TXT_UPDATE_LOGIN_ID;//更新者
            col++;
            excelCreator.Pos(col, row).Str = Resource.MstDisplay.TXT_UPDATE_DT;     //更新日時
            col++;
            excelCreator.Pos(col, row).Str = Resource.MstDisplay.TXT_UPDATE_PG;     //更新PG
            col++;
            // Data rows start at row 1 because row 0 holds the header.
            row++;

            // データ部
            IEnumerable<UdtMstBuzaiKaiso> sorted = treeData.OrderBy(item => item.BUZAI_OYA_KAISO_NO.HasValue).ThenBy(item => item.BUZAI_OYA_KAISO_NO).ThenBy(item => item.DISP_NO);
            
            // The sort puts items with no parent number first, since false orders before true on
            // HasValue, then groups children by parent number and orders each group by DISP_NO;
            // e.g. roots with DISP_NO 2 and 1, then children of parent 5, are written as root 1,
            // root 2, then the children of 5.
            foreach (UdtMstBuzaiKaiso item in sorted)
            {
                col = 0;
                // The NO column takes the sheet row index as a value, so the first data item gets
                // 1, the second 2, and so on.
                excelCreator.Pos(col, row).Value = row; // NO
                col++;
                excelCreator.Pos(col, row).Str = item.BUZAI_KAISO_NO.ToString();     //部材階層番号
                col++;
                // A root item has no parent number, so its cell in this column is left unwritten.
                if (item.BUZAI_OYA_KAISO_NO != null)
                {
                    excelCreator.Pos(col, row).Str = item.BUZAI_OYA_KAISO_NO.ToString();    //部材親階層番号
                }
                col++;
                excelCreator.Pos(col, row).Str = item.BUZAI_KAISO_NM;//部材階層名
                col++;
                excelCreator.Pos(col, row).Str = item.DISP_NO.ToString();               //表示順番号
                col++;
                excelCreator.Pos(col, row).Str = item.CREATE_LOGIN_ID;                  //作成者
                col++;
                // Dates go out as ToString text, so the cell holds a string rather than a date
                // value.
                excelCreator.Pos(col, row).Str = item.CREATE_DT.ToString();             //作成日時
                col++;
                excelCreator.Pos(col, row).Str = item.CREATE_PG;                        //作成PG
                col++;
                excelCreator.Pos(col, row).Str = item.UPDATE_LOGIN_ID;                  //更新者
                col++;
                excelCreator.Pos(col, row).Str = item.UPDATE_DT.ToString();             //更新日時
                col++;
                excelCreator.Pos(col, row).Str = item.UPDATE_PG;                        //更新PG
                col++;
                row++;
            }
        }

        /// <summary>
        /// 部材階層(詳細)マスタのExcel出力
        /// </summary>
        private void exportBuzaiKaisoDetail()
        {
            // シートName
            excelCreator.SheetNo = 1;
            // Sheet index 1 keeps the detail rows apart from the hierarchy rows on sheet 0.
            excelCreator.SheetName = Resource.MstFiles.SHEET_MST_BUZAI_KAISO_DETAIL;

            // 行
            int row = 0;

            // 列
            int col = 0;

            // ヘッダ行
            excelCreator.Pos(col, row).Str = Resource.MstDisplay.TXT_NO;                // NO
            // Twelve header columns, matched one to one by the data loop below.
            col++;
            excelCreator.Pos(col, row).Str = Resource.MstDisplay.TXT_BUZAI_NO;          //部材番号
            col++;
            excelCreator.Pos(col, row).Str = Resource.MstDisplay.TXT_BUZAI_KAISO_NO;    //部材階層番号
            col++;
            excelCreator.Pos(col, row).Str = Resource.MstDisplay.TXT_MEISHO_CD;         //名称CD
            col++;
            excelCreator.Pos(col, row).Str = Resource.MstDisplay.TXT_TEKIYO_CD;         //摘要CD
            col++;
            excelCreator.Pos(col, row).Str = Resource.MstDisplay.TXT_DISP_NO;           // 表示順番号
            col++;
            excelCreator.Pos(col, row).Str = Resource.MstDisplay.TXT_CREATE_LOGIN_ID;   //作成者
            col++;
            excelCreator.Pos(col, row).Str = Resource.MstDisplay.TXT_CREATE_DT;         //作成日時
            col++;
            excelCreator.Pos(col, row).Str = Resource.MstDisplay.TXT_CREATE_PG;         //作成PG
            col++;
            excelCreator.Pos(col, row).Str = Resource.MstDisplay.TXT_UPDATE_LOGIN_ID;   //更新者
            col++;
            excelCreator.Pos(col, row).Str = Resource.MstDisplay.TXT_UPDATE_DT;         //更新日時
            col++;
            excelCreator.Pos(col, row).Str = Resource.MstDisplay.TXT_UPDATE_PG;         //更新PG
            col++;
            // Data rows start at row 1, under the header.
            row++;

            // データ部
            IEnumerable<UdtMstBuzaiKaisoDetail> sorted = mstBuzaiKaisoDetailList.OrderBy(item => item.BUZAI_KAISO_NO).ThenBy(item => item.DISP_NO);          

            // Ordering by BUZAI_KAISO_NO and then DISP_NO keeps all details of one hierarchy node
            // together in display order.
            foreach (UdtMstBuzaiKaisoDetail item in sorted)
            {
                col = 0;
                // As in the hierarchy sheet, NO equals the sheet row index, starting at 1.
                excelCreator.Pos(col, row).Value = row;                                 // NO
                col++;
                excelCreator.Pos(col, row).Str = item.BUZAI_NO.ToString();              //部材番号
                col++;
                excelCreator.Pos(col, row).Str = item.BUZAI_KAISO_NO.ToString();        //部材階層番号
                col++;
                excelCreator.Pos(col, row).Str = item.MEISHO_CD;                        //名称CD
                col++;
                excelCreator.Pos(col, row).Str = item.TEKIYO_CD;                        //摘要CD
                col++;
                excelCreator.Pos(col, row).Str = item.DISP_NO.ToString();               //表示順番号
                col++;
                excelCreator.Pos(col, row).Str = item.CREATE_LOGIN_ID;                  //作成者
                col++;
                excelCreator.Pos(col, row).Str = item.CREATE_DT.ToString();             //作成日時
                col++;
                excelCreator.Pos(col, row).Str = item.CREATE_PG;                        //作成PG
                col++;
                excelCreator.Pos(col, row).Str = item.UPDATE_LOGIN_ID;                  //更新者
                col++;
                excelCreator.Pos(col, row).Str = item.UPDATE_DT.ToString();             //更新日時
                col++;
                excelCreator.Pos(col, row).Str = item.UPDATE_PG;                        //更新PG
                col++;
                row++;
            }
        }
        #endregion

        #region マスタ登録・更新

        /// <summary>
        ///  部材階層マスタをDB更新
        /// </summary>
        protected async void updateMstBuzaiKaiso(CancelEventArgs e)
        {
            // With nothing pending, or with updateMasterFlg set, the method returns and the
            // closing goes ahead unchanged; this is also the path the queued second Close takes
            // after a successful save.
            if (updateMasterFlg || !updateFlgForTree) 
            {
                return;
            }

            // Yes saves and then closes, No closes without saving, Cancel keeps the window open.
            MessageBoxResult result = MessageBox.Show(Resource.MstMessage.QK000_001,
                                        Resource.Display.DLG_SAVE_CHECK,
                                        MessageBoxButton.YesNoCancel,
                                        MessageBoxImage.Question);

            switch (result)
            {
                case MessageBoxResult.Yes:

                    // The method is async void, so the close is held back before the await and
                    // the window is closed again once the save has succeeded (queued, since the
                    // save may finish before this Closing event has returned).
                    e.Cancel = true;
                    bool serviceResult = await UpdateMasterData();

                    // On failure the close stays cancelled and updateFlgForTree stays set, so the
                    // user can try again.
                    if (!serviceResult)
                    {
                        MessageBox.Show(Resource.MstMessage.EK000_002,
                               Resource.Display.DLG_UPDATE_ERROR,
                               MessageBoxButton.OK,
                               MessageBoxImage.Error);
                        e.Cancel = true;
                        return;
                    }

                    MessageBox.Show(Resource.MstMessage.IK000_005,
                            Resource.Display.DLG_UPDATE_RESULT,
                            MessageBoxButton.OK,
                            MessageBoxImage.Information);
                    // Clearing the flag before queuing Close lets that second Closing event leave
                    // at the early return instead of prompting again.
                    updateFlgForTree = false;
                    this.Dispatcher.BeginInvoke(new Action(this.Close));
                    break;
                case MessageBoxResult.No:
                    // e.Cancel is left as it came in, so the window closes without saving.
                    break;
                case MessageBoxResult.Cancel:
                    e.Cancel = true;
                    break;
            }
        }

        #endregion

        /// <summary>
        /// ファイル取込処理の実行後の処理
        /// </summary>
        protected async void afterImportFile()
        {
            // The four loads run concurrently and the result array follows the list order;
            // getMstBuzaiKaisoDetail and getMstBuzaiMeisho already show an error and close the
            // window when they return false.
            bool[] result = await Task.WhenAll<bool>(
                new List<Task<bool>>()
                {
                    getMstBuzaiKaisoDetail(),
                    SearchBaseDataAsync(),
                    getMstBuzaiMeisho(),
                    getTreeData()
                });

            // Any false result ends the method before IsEnabled is set back to true and before the
            // flags are cleared.
            foreach (bool item in result)
            {
                if (!item)
                {
                    return;
                }
            }

            // The tree is rebuilt and the flags reset only after every load has returned true.
            maikingTree();
            refreshMasterFlg();
            // After a reload both flags are cleared, so closing the window right away does not
            // prompt to save.
            updateMasterFlg = false;
            updateFlgForTree = false;

            this.IsEnabled = true;
        }
        #endregion


        /// <summary>
        /// 部材階層マスタ（詳細）からList<UdtMstBuzaiKaisoDetail>を取得する
        /// </summary>
        /// <returns></returns>
        private async Task<bool> getMstBuzaiKaisoDetail()
        {
            EsHttpClient client = EsHttpClient.Instance;
            HttpResponseMessage response = await client.SendRequestAsync(this, "K0E0_MstBuzaiKaiso.svc/GetMstBuzaiKaisoDetail");

            var status = ServiceUtility.GetStatus(response);
            // Enum.Parse throws when the status text names no member of this enum; the body is
            // deserialized here only to test for null and again below to keep it.
            if ((ServiceStatusConstant.K0E0_MST_BUZAI_KAISO_GET_MST_BUZAI_KAISO)Enum.Parse(typeof(ServiceStatusConstant.K0E0_MST_BUZAI_KAISO_GET_MST_BUZAI_KAISO), status) == ServiceStatusConstant.K0E0_MST_BUZAI_KAISO_GET_MST_BUZAI_KAISO.SYMETEC_ERROR
                || ServiceUtility.GetResponseObject<IEnumerable<UdtMstBuzaiKaisoDetail>>(response) == null)
            {
                MessageBox.Show(Resource.Message.EZ999_003,
                                Resource.Display.DLG_GET_MASTER_ERROR,
                                MessageBoxButton.OK,
                                MessageBoxImage.Error);
                // The window is closed here as well as false returned, so afterImportFile only has
                // to stop.
                this.Close();
                return false;
            }
            this.mstBuzaiKaisoDetailList = ServiceUtility.GetResponseObject<IEnumerable<UdtMstBuzaiKaisoDetail>>(response);


            // 仮採番対応
            // An empty list counts as a largest number of 0, so the first new detail gets 1.
            this.kariBuzaiNo = (int?)this.mstBuzaiKaisoDetailList.Select(item => item.BUZAI_NO).DefaultIfEmpty(0).Max();
            // Provisional numbers start one past the largest BUZAI_NO; e.g. existing numbers 3, 7
            // and 5 give kariBuzaiNo 8.
            this.kariBuzaiNo = this.kariBuzaiNo + 1;

            return true;
        }

        /// <summary>
        /// 部材名称マスタからList<UdtMstBuzaiMeisho>を取得する
        /// </summary>
        /// <returns></returns>
        private async Task<bool> getMstBuzaiMeisho()
        {
            EsHttpClient client = EsHttpClient.Instance;

            WsMstMeishoTekiyoKey wsMstMeishoTekiyoKey = new WsMstMeishoTekiyoKey();
            // The request key carries a single UdtMeishoTekiyoPrm with default values.
            wsMstMeishoTekiyoKey.MeishoTekiyoPrm = new List<UdtMeishoTekiyoPrm> { new UdtMeishoTekiyoPrm() };

            HttpResponseMessage response = await client.SendRequestAsync(this, "K0E0_MstMeishoTekiyo.svc/GetMstBuzaiMeishoList", wsMstMeishoTekiyoKey);

            var status = ServiceUtility.GetStatus(response);
            // Same check as the detail loader: an error status or a null body fails the load.
            if ((ServiceStatusConstant.K0E0_GET_MST_MEISHO_LIST)Enum.Parse(typeof(ServiceStatusConstant.K0E0_GET_MST_MEISHO_LIST), status) == ServiceStatusConstant.K0E0_GET_MST_MEISHO_LIST.SYMETEC_ERROR
                || ServiceUtility.GetResponseObject<IEnumerable<UdtMstBuzaiMeisho>>(response) == null)
            {
                MessageBox.Show(Resource.Message.EZ999_003,
                                Resource.Display.DLG_GET_MASTER_ERROR,
                                MessageBoxButton.OK,
                                MessageBoxImage.Error);
                this.Close();
                return false;
            }
            this.buzaiMeishoList = ServiceUtility.GetResponseObject<IEnumerable<UdtMstBuzaiMeisho>>(response);

            // The loaded names become the item list of meishoCellType, and UpdateProperties is
            // called after setting ItemsSource so the cell type takes up the new list.
            this.meishoCellType.ItemsSource = this.buzaiMeishoList;
            this.meishoCellType.UpdateProperties();
            return true;
        }
    }
}
