/*
 * Lets the user pick an .xlsx file, imports it, and then checks whether the import target exists.
 * If it does not, the code asks the server for matching subdivisions and, if the user agrees,
 * remaps each imported row to them. It then sends either kamokuList or the imported contractor
 * rows to a service to fill gyoshaList. The window is shown modally only after every step
 * succeeds, and any cancel or failure returns false. The flags and lists written here, such as
 * refreshFlg, torikomiFileBetsubukenFlg, readFolderPath, gyoshaList and
 * torikomiSakiMotoUchiwakeNoList, are instance fields of the window.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Threading.Tasks;
using System.Net.Http;
using K_ESCOMPASS_COMMON_LIB.DataObject.ViewModel;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using K_ESCOMPASS_COMMON_LIB.Constant;
using K_ESCOMPASS_CLIENT.Utility;
using BRATEFEN.Utility;
using K_ESCOMPASS_CLIENT.Common.Utility;
using K_ESCOMPASS_CLIENT.Common;
using BRATEFEN;
using System.Windows;
using System.IO.Compression;
using Microsoft.Win32;
using K_ESCOMPASS_CLIENT.Resource;
using System.IO.Packaging;


namespace K_ESCOMPASS_CLIENT.View
{
    /// <summary>
    /// 下見積ファイル取込画面
    /// </summary>
    public partial class D080_010_ShitaMitsumoriFileTorikomi : IG_CLIENT_CUSTOM.KXamRibbonWindow
    {
        #region 列挙型・構造体

        /// <summary>
        /// Several members share the value 4 or 7, so they compare equal and cannot be told apart
        /// by value.
        /// </summary>
        private enum COL_MITSUMORI_KAITO : int
        {
            MK_COL_KAISHA_NM = 4,
            MK_COL_TANTO = 4,
            MK_COL_CALL_NUM = 7,
            MK_COL_FAX_NUM = 7,
            MK_COL_BIKO_1 = 4,
            MK_COL_BIKO_2 = 4,
            MK_COL_BIKO_3 = 4,
            MK_COL_BIKO_4 = 4,
            MK_COL_BIKO_5 = 4,
        }

        private enum RECORD_SHUBETSU : int
        {
            REC_KUGYO = 0,
            REC_MEISAI = 1,
            REC_MEISAIIGAI = 2,
        }

        /// <summary>
        /// No-sheet has its own code, 1, separate from failure, -1, so callers can handle a missing
        /// sheet differently from an error.
        /// </summary>
        private enum RESULT_UCHIWAKE_MEISAI : int
        {
            RET_TRUE = 0,
            RET_FALSE = -1,
            RET_NO_SHEET = 1,
        }

        /// <summary>
        /// Row numbers start at 3 and rise by one per item, from the company name down to the fifth
        /// remark at 11.
        /// </summary>
        private enum ROW_MITSUMORI_KAITO : int
        {
            MK_ROW_KAISHA_NM = 3,
            MK_ROW_TANTO = 4,
            MK_ROW_CALL_NUM = 5,
            MK_ROW_FAX_NUM = 6,
            MK_ROW_BIKO_1 = 7,
            MK_ROW_BIKO_2 = 8,
            MK_ROW_BIKO_3 = 9,
            MK_ROW_BIKO_4 = 10,
            MK_ROW_BIKO_5 = 11,
        }

        /// <summary>
        /// Consecutive positions from 0 to 13, one for each item shown in the spread.
        /// </summary>
        private enum ROW_SPREAD : int
        {
            TORIKOMI = 0,
            KOSYU = 1,
            KAISYA = 2,
            TANTO = 3,
            MEISAI_KG = 4,
            KEIHI_KG = 5,
            MITSUMORHI_KG = 6,
            KIBOU_KG = 7,
            KEIHI_RT = 8,
            KIBOU_RT = 9,
            SATEI_RT = 10,
            FKURI_KG = 11,
            JOKEN = 12,
            BIKO = 13,
        }

        private struct sheetReferences
        {
            public string refname;
            public long meisaino;
        }

        #endregion

        #region EscAsync呼び出し部

        /// <summary>
        /// ファイルダイアログ、ファイル読込、下見積登録情報取得開始
        /// </summary>
        public async Task<bool?> GetWindowResult()
        {
            // Stays null on the per-subject path, where kamokuList is sent instead.
            IEnumerable<UdtShitamitsumoriGyoshaInf> gyoshaListTorikomi = null;
            // リフレッシュフラグ初期化
            this.refreshFlg = true; 

            // 孫フォルダ取込みフラグ初期化
            this.torikomiFileBetsubukenFlg = false;

            // ShowDialog returns a nullable bool, and anything other than true (cancel or close)
            // ends the method with false.
            OpenFileDialog openFileDialog = new OpenFileDialog();
            openFileDialog.Filter = "EXCEL files (*.xlsx)|*.xlsx";

            var result = openFileDialog.ShowDialog();

            if (result == true)
            {
                // Holds the full path of the chosen file, not a folder.
                this.readFolderPath = openFileDialog.FileName;
            }
            else
            {
                return false;
            }

            // 見積依頼書取込処理
            if (!torikomiMitsumoriIraisho())
            {
                // If the import fails, the method returns before any server call and the window is
                // never shown.
                return false;
            }

            // ファイル取込みチェック
            if (this.checkTorikomiBuken() == false)
            {

                //□.下見積登録状態チェック
                var resultKaisoExists = await checkTorikomiKaiso();

                // True only when the server returned at least one subdivision, so the remapping
                // below always has a non-empty list.
                if (resultKaisoExists)
                {
                    // Yes marks the import as going into another property and turns on the
                    // remapping below; No cancels.
                    if (MessageBox.Show(string.Format(Message.ED080_041, CaptionChangeUtility.PJ_BUKEN_txt_Buken), Display.BTN_TAKE_IN_MITSU_FILE, MessageBoxButton.YesNo, MessageBoxImage.Warning) == MessageBoxResult.Yes)
                    {
                        this.torikomiFileBetsubukenFlg = true;
                    }
                    else
                    {
                        return false;
                    }
                }
                else
                {
                    // The dialog offers only OK, and choosing it ends the method with false.
                    if (MessageBox.Show(string.Format(Message.ED080_040, Display.CMP_KAISO), Display.BTN_TAKE_IN_MITSU_FILE, MessageBoxButton.OK, MessageBoxImage.Warning) == MessageBoxResult.OK)
                    {
                        return false;
                    }
                }
            }
            //科目別の下見積の場合
            if (this.kamokubetsuFlg)
            {
                // The per-subject path sends kamokuList rather than the imported rows, and the
                // reply replaces gyoshaList.
                var resStream = await EsHttpClient.Instance.SendRequestAsync<IEnumerable<UdtIOKamokubetsuShitaMitsumori>>(
                    this,
                    "D080_ShitamitsumoriFileTorikomi.svc/GetKamokubetsuAkiGyoshaKbnTable", kamokuList);

                string retStatusK = ServiceUtility.GetStatus(resStream);

                // Enum.Parse throws if the status text is null or not a member name; any parsed
                // status other than OK is shown as a load error.
                if ((ServiceStatusConstant.D080_READ_SHITA_MITSUMORI_TOROKU_INF)Enum.Parse(
                    typeof(ServiceStatusConstant.D080_READ_SHITA_MITSUMORI_TOROKU_INF), retStatusK)
                    == ServiceStatusConstant.D080_READ_SHITA_MITSUMORI_TOROKU_INF.OK)
                {
                    this.gyoshaList = ServiceUtility.GetResponseObject<IEnumerable<UdtShitamitsumoriGyoshaInf>>(resStream);
                }
                else
                {
                    MessageBox.Show(Message.EZ999_003, Display.DLG_LOAD_ERROR, MessageBoxButton.OK, MessageBoxImage.Error);
                    return false;
                }
            }
            else
            {
                // ファイル読込
                if (this.torikomiFileBetsubukenFlg == true)
                {
                    // 孫フォルダファイルを取込む場合
                    gyoshaListTorikomi = this.mitsumoriTorikomiUchiwakeList.Select(tori => tori.shitaMitsumoriGyoshaInf);

                    // Maps each row's UCHIWAKE_NO through the source-to-target pairs. For example,
                    // a row with 5 and a pair (source 5, target 12) becomes 12. A row with no
                    // matching pair keeps its number but still gets the new BUKEN_NO.
                    foreach (var torikomiRow in gyoshaListTorikomi)
                    {
                        foreach (var torikomiMotoUchiwake in this.torikomiSakiMotoUchiwakeNoList)
                        {
                            // Every row takes the first entry's BUKEN_NO. The list is non-empty
                            // here because the flag is set only after checkTorikomiKaiso returned
                            // true.
                            torikomiRow.BUKEN_NO = this.torikomiSakiMotoUchiwakeNoList.FirstOrDefault().BUKEN_NO;
                            if (torikomiRow.UCHIWAKE_NO == torikomiMotoUchiwake.TORI_MOTO_UCHIWAKE_NO)
                            {
                                torikomiRow.UCHIWAKE_NO = torikomiMotoUchiwake.TORI_SAKI_UCHIWAKE_NO;
                                // Stops at the first match, so if a source number appears twice,
                                // only the first target is used.
                                break;
                            }
                        }
                    }
                }
                else
                {
                    // Without the flag, rows are sent exactly as they were read from the file.
                    gyoshaListTorikomi = this.mitsumoriTorikomiUchiwakeList.Select(tori => tori.shitaMitsumoriGyoshaInf);
                }
                // Asks the server, from the imported contractor rows, which contractor slots are
                // available, and the answer fills gyoshaList.
                var resStream = await EsHttpClient.Instance.SendRequestAsync(
                    this,
                    "D080_ShitamitsumoriFileTorikomi.svc/GetAkiGyoshaKbnTable", gyoshaListTorikomi);

                string retStatusI = ServiceUtility.GetStatus(resStream);

                if ((ServiceStatusConstant.D080_READ_SHITA_MITSUMORI_TOROKU_INF)Enum.Parse(
                    typeof(ServiceStatusConstant.D080_READ_SHITA_MITSUMORI_TOROKU_INF), retStatusI)
                    == ServiceStatusConstant.D080_READ_SHITA_MITSUMORI_TOROKU_INF.OK)
                {
                    this.gyoshaList = ServiceUtility.GetResponseObject<IEnumerable<UdtShitamitsumoriGyoshaInf>>(resStream);
                }
                else
                {
                    MessageBox.Show(Message.EZ999_003, Display.DLG_LOAD_ERROR, MessageBoxButton.OK, MessageBoxImage.Error);
                    return false;
                }
            }
            // Returns the nullable dialog result, reached only when gyoshaList has been loaded.
            return base.ShowDialog();
        }

        /// <summary>
        /// 下見積取込先を持っているかのチェック
        /// </summary>
        private async Task<bool> checkTorikomiKaiso()
        {
            // Builds one request entry per imported row, each carrying the current property number
            // and the row's source subdivision number.
            List<UdtTorikomiUchiwakeInf> torikomiMotoUchiwakeNoNewest = new List<UdtTorikomiUchiwakeInf>();

            foreach (var torikomiKaisouCheck in this.mitsumoriTorikomiUchiwakeList)
            {
                // The name is the text before the first 【 or 】 in oyaKaisou; for example, "外構【2】"
                // gives "外構".
                UdtTorikomiUchiwakeInf udtTorikomiUchiwakeWork = new UdtTorikomiUchiwakeInf
                {
                    BUKEN_NO = this.bukenInf.BUKEN_NO,
                    TORI_MOTO_UCHIWAKE_NO = torikomiKaisouCheck.shitaMitsumoriGyoshaInf.UCHIWAKE_NO,
                    UCHIWAKE_NM = torikomiKaisouCheck.oyaKaisou.Split(new char[] { '【', '】' })[0]
                };
                torikomiMotoUchiwakeNoNewest.Add(udtTorikomiUchiwakeWork);
            }
            var resStream = await EsHttpClient.Instance.SendRequestAsync<IEnumerable<UdtTorikomiUchiwakeInf>>(
                this,
                "D080_ShitamitsumoriFileTorikomi.svc/ReadUchiwakeNoShitamiUchiwakeNmCheck",
                torikomiMotoUchiwakeNoNewest);

            string retStatus = ServiceUtility.GetStatus(resStream);

            // Only NG is treated as failure here; any other parsed status moves on to read the
            // response.
            if ((ServiceStatusConstant.D080_READ_TORIKOMISAKI_UCHIWAKE_NO)Enum.Parse(
                typeof(ServiceStatusConstant.D080_READ_TORIKOMISAKI_UCHIWAKE_NO), retStatus)
                == ServiceStatusConstant.D080_READ_TORIKOMISAKI_UCHIWAKE_NO.NG)
            {
                return false;
            }

            // Keeps the source-to-target pairs in a field so GetWindowResult can remap row numbers
            // with them.
            this.torikomiSakiMotoUchiwakeNoList
               = ServiceUtility.GetResponseObject<IEnumerable<UdtTorikomiUchiwakeInf>>(resStream);

            // A null or empty reply means there is nowhere to import into, so the method returns
            // false and the caller shows a warning.
            if (this.torikomiSakiMotoUchiwakeNoList == null || this.torikomiSakiMotoUchiwakeNoList.Count() == 0)
            {
                return false;
            }

            return true;
        }
        #endregion
    }
}
