/*
 * Handles the data side of the property's submission-rate master screen. Loading and saving are
 * delegated to teiKakeritsuMasterInitialize and updateCheck, and writeMstData stamps rows with
 * bukenNo before posting them. Import replaces every loaded row with workbook rows read through
 * TeiKakeritsuMasterColumns, which also lays out the grid columns, locked unless the window is in
 * write mode.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net.Http;
using System.Threading.Tasks;
using System.Windows;
using BRATEFEN.Utility;
using K_ESCOMPASS_CLIENT.Common.Utility;
using K_ESCOMPASS_CLIENT.Properties;
using K_ESCOMPASS_CLIENT.Resource;
using K_ESCOMPASS_CLIENT.Utility;
using K_ESCOMPASS_CLIENT_LIB.Constant;
using K_ESCOMPASS_COMMON_LIB.Constant;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;

namespace K_ESCOMPASS_CLIENT.View
{
    /// <summary>
    /// [K0C0_014] 物件の提出掛率マスタ：取得・保存・取込・列（提出掛率マスタ K0A0_004 と同じ列、物件の提出掛率サービス）
    /// </summary>
    partial class K0C0_014_TeiKakeritsuBMasterMaintenance
    {
        /// <summary>
        /// マスタデータを取得（定率設定マスタ初期化）
        /// </summary>
        public override void GetMasterData()
        {
            // All fetching and initial grid setup happen inside teiKakeritsuMasterInitialize.
            this.teiKakeritsuMasterInitialize();
        }

        /// <summary>
        /// 更新処理（必須・重複チェックの後に書込む）
        /// </summary>
        public override async Task<bool> UpdateMasterData()
        {
            // The required check, duplicate check and write all run inside updateCheck, and its
            // result is returned unchanged.
            return await this.updateCheck();
        }

        /// <summary>
        /// 物件の提出掛率マスタ書込みサービスの呼出し（行に物件NOを入れて送る）
        /// </summary>
        private async Task<bool> writeMstData(IEnumerable<UdtMstTeiKakeritsuB> updateMstDataList)
        {
            // The sequence is enumerated once, so the objects stamped with BUKEN_NO are exactly
            // the ones sent, even when the caller passes a Union.
            List<UdtMstTeiKakeritsuB> list = updateMstDataList.ToList();
            foreach (UdtMstTeiKakeritsuB mstData in list)
            {
                mstData.BUKEN_NO = this.bukenNo;
            }
            HttpResponseMessage response = await EsHttpClient.Instance.SendRequestAsync(this, ServiceConstant.K0C0_MST_TEI_KAKERITSU_WRITE_TEI_KAKERITSU_B, list);
            string status = ServiceUtility.GetStatus(response);
            // Success requires a non-empty status that parses to K0C0_MST_TEI_KAKERITSU_B.SUCCESS.
            return !string.IsNullOrEmpty(status)
                && (ServiceStatusConstant.K0C0_MST_TEI_KAKERITSU_B)Enum.Parse(typeof(ServiceStatusConstant.K0C0_MST_TEI_KAKERITSU_B), status) == ServiceStatusConstant.K0C0_MST_TEI_KAKERITSU_B.SUCCESS;
        }

        /// <summary>
        /// マスタデータインポート処理：エクスポートと同じ列のブック（2行目以降）を読み、既存の行を削除して置き換える
        /// </summary>
        public override async Task<bool> ImportMasterDataMain()
        {
            makingDirectory(Settings.Default.TEMPLATE_PATH, MstFiles.FILE_MST_TEI_KAKERITSU);
            File.Copy(opendiag.FileName, excelForPrint.FullName);
            excelCreator.OpenBook(excelForPrint.FullName, string.Empty);
            excelCreator.SheetNo = 0;
            System.Drawing.Point maxArea = excelCreator.GetMaxArea();
            // The shared import list is emptied first so rows from an earlier import are not sent
            // again.
            this.importMstTeiKakeritsuList.Clear();
            for (int i = 1; i <= maxArea.Y; i++)
            {
                UdtMstTeiKakeritsuB mstData = new UdtMstTeiKakeritsuB() { UPDATE_CD = "I", BUKEN_NO = this.bukenNo };
                TeiKakeritsuMasterColumns.ReadRow(excelCreator, i, mstData);
                mstData.UPDATE_CD = "I";
                // Only TEI_KAKERITSU_CD is required here; an empty one aborts with the sheet row
                // index i.
                if (string.IsNullOrEmpty(mstData.TEI_KAKERITSU_CD))
                {
                    MessageBox.Show(string.Format(MstMessage.EK000_003, i, CaptionChangeUtility.CaptionChange(8650, 1, MstDisplay.TXT_TEI_KAKERITSU_CD)), Display.DLG_INPUT_CHECK, MessageBoxButton.OK, MessageBoxImage.Error);
                    return false;
                }
                this.importMstTeiKakeritsuList.Add(mstData);
            }
            string duplicate = this.primaryCheck(this.importMstTeiKakeritsuList);
            if (!string.IsNullOrEmpty(duplicate))
            {
                MessageBox.Show(MstMessage.EK000_006 + CaptionChangeUtility.CaptionChange(8650, 1, MstDisplay.TXT_TEI_KAKERITSU_CD) + Display.TXT_SPACE + duplicate, Display.DLG_INPUT_CHECK, MessageBoxButton.OK, MessageBoxImage.Error);
                // The list is cleared on a duplicate so no half-checked import remains.
                this.importMstTeiKakeritsuList.Clear();
                return false;
            }
            foreach (UdtMstTeiKakeritsuB mstData in this.mstTeiKakeritsuList)
            {
                mstData.UPDATE_CD = "D";
            }
            return await this.writeMstData(this.mstTeiKakeritsuList.Union(this.importMstTeiKakeritsuList));
        }

        /// <summary>
        /// マスター用スプレッド設定（提出掛率マスタの列、書込みモード以外は全列ロック）
        /// </summary>
        public override void settingSpreadField()
        {
            // Passing myMode != WRITE locks every column outside write mode.
            TeiKakeritsuMasterColumns.Setting(masterSpread, myMode != WindowMode.WRITE, TEIKAKECD_COL_WIDTH, TEIKAKENM_COL_WIDTH, LOCK_COL_WIDTH, NO_COL_WIDTH, PERCENT_COL_WIDTH, CHECK_COL_WIDTH);
        }
    }
}
