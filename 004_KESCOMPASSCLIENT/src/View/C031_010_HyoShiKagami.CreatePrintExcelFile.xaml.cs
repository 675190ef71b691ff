/*
 * Builds the Excel file used to print the estimate submission cover (the window's 鏡) by running a
 * fixed chain of async loads that fill this window's fields, then calling the Excel output and,
 * when asked, the sheet formatting. Each gating step that fails ends the chain with a null result,
 * so callers get either a finished file or null. The three helper methods each call one web
 * service, return null when the service reports NO_DATA, and otherwise deserialize the response
 * body.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using System.Windows;

using K_ESCOMPASS_CLIENT.Common.Utility;
using K_ESCOMPASS_CLIENT.Utility;
using K_ESCOMPASS_CLIENT_CUSTOM;

using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using K_ESCOMPASS_CLIENT_LIB.Constant;
using static K_ESCOMPASS_COMMON_LIB.Constant.ServiceStatusConstant;

using IG_CLIENT_CUSTOM;
using BRATEFEN;
using BRATEFEN.Utility;

namespace K_ESCOMPASS_CLIENT.View
{
    /// <summary>
    /// C031_見積提出補助鏡入力・鏡イベントロジック
    /// </summary>
    public partial class C031_010_HyoShiKagami : KXamRibbonWindow
    {
        /// <summary>
        /// 印刷用Excelを作成する
        /// </summary>
        /// <param name="mitsumorishoPrintSetei">見積書印刷設定</param>
        /// <param name="mstKagami">鏡MST</param>
        /// <param name="mstYoko">様式MST</param>
        /// <param name="flagFormat">フォーマットをかけるかどうか</param>
        /// <returns>印刷用Excelファイル</returns>
        private async Task<FileInfo> createPrintExcelAsync(
            UdtMstPrintSetei mitsumorishoPrintSetei,
            UdtMstKagami mstKagami,
            IEnumerable<UdtMstYoko> mstYoko,
            bool flagFormat)
        {
            // 汎用名称リストを設定する
            if (((App)Application.Current).OptionCode == ClientConstant.OPT_CODE.KBH) {
                // The general-name list is refreshed only when the application's option code is
                // KBH; other option codes skip this call.
                await SetHanyoNameList();
            }

            flgMitsumoriPrint = true;
            mstPrintSetei = mitsumorishoPrintSetei;

            // データ取得＆判定
            bool flg = await getKagamiYokoInfoAsync();
            // A false result from the data fetch stops the whole build, and no Excel file is
            // produced.
            if (!flg) {
                return null;
            }

            // 物件情報取得
            var bukenSetei = await getBukenSeteiAsync();
            if (bukenSetei == null) {
                return null;
            }
            // The property settings are kept in a field so the later output steps can read them.
            ioBukenSetei = bukenSetei;

            // 画面でのMST保有の場合、基となるMSTを再設定
            this.mstKagami = mstKagami;
            // These assignments come after getKagamiYokoInfoAsync, so the caller's masters replace
            // any set earlier; the sequence is copied into a new ObservableCollection.
            this.mstYoko = new ObservableCollection<UdtMstYoko>(mstYoko);

            // 見積業務パターンの判定
            flg = setFlagKagamiYoko();
            // If the estimate work pattern cannot be determined, the build stops with null.
            if (!flg) {
                return null;
            }

            // 鏡で印刷の場合、Excel出力しない
            if (flagFormat) {
                // IsExcelOutFlg is always the inverse of flagFormat: formatting for cover printing
                // turns Excel output off, and plain output turns it on.
                IsExcelOutFlg = false;
            }
            else
            {
                IsExcelOutFlg = true;
            }

            // データ取得
            if (this.bukenInf == null)
            {
                // The property record is fetched only when none is held yet; an existing one is
                // reused.
                this.bukenInf = await getBukenInfAsync(this.ioProjectBukenInf);
            }

            // projectInf becomes null when the service reports NO_DATA, which is why the branch
            // lookup further down reads SHITEN_CD through a null-conditional.
            this.projectInf = await getProjectInfAsync(this.bukenInf.PROJECT_NO);

            // Five general-name codes are requested in one call; the inline comments name what
            // each code is for.
            var param = new List<SYMETEC_COMMON_LIB.DataObject.UserDataType.UdtHanyoNamePrm>
            {
                // 鏡単価止
                new SYMETEC_COMMON_LIB.DataObject.UserDataType.UdtHanyoNamePrm(4140),
                // 見積提出補助鏡・用紙
                new SYMETEC_COMMON_LIB.DataObject.UserDataType.UdtHanyoNamePrm(330),
                // 見積提出補助鏡・縮小倍率
                new SYMETEC_COMMON_LIB.DataObject.UserDataType.UdtHanyoNamePrm(350),
                // 見積業務備考
                new SYMETEC_COMMON_LIB.DataObject.UserDataType.UdtHanyoNamePrm(8100),
                // 見積提出補助鏡手数料備考
                new SYMETEC_COMMON_LIB.DataObject.UserDataType.UdtHanyoNamePrm(8170)
            };

            // The result is stored in a field for use by the output steps.
            this.kagamiHanyoNameMstList = await getHanyoNameListAsync(param);

            // 業務担当部所
            var sedaiList = await getSedaiKanriListAsync(this.bukenInf);
            if (sedaiList != null && this.bukenInf.SEDAI_KANRI_NO.HasValue)
            {
                // The first department whose SEDAI_KANRI_NO equals the property's is taken.
                var sedai = sedaiList.Where(_ => _.SEDAI_KANRI_NO == this.bukenInf.SEDAI_KANRI_NO).FirstOrDefault();
                if (sedai != null)
                {
                    // When no department matches, bukenKagamiSedaiName keeps whatever value it
                    // already had and is not cleared.
                    bukenKagamiSedaiName = sedai.SEDAI_KANRI_NM;
                }
            }
            else
            {
                bukenKagamiSedaiName = "";
            }

            // 取引支店
            var shitenList = await getShitenListAsync();
            // The branch name is blanked when the list is null or the property has no branch code.
            // If the code is present but matches no branch, the old name stays.
            if (shitenList == null || string.IsNullOrEmpty(this.bukenInf.SHITEN_CD))
            {
                bukenKagamiShitenName = "";
            } else
            {
                var shiten = shitenList.Where(_ => _.SHITEN_CD == this.bukenInf.SHITEN_CD).FirstOrDefault();
                if (shiten != null)
                {
                    bukenKagamiShitenName = shiten.SHITEN_NM;
                }
            }

            // 案件支店
            if (shitenList == null || string.IsNullOrEmpty(this.projectInf?.SHITEN_CD))
            {
                // Covers both a null projectInf and a project with an empty branch code.
                pjKagamiShitenName = "";
            }
            else
            {
                var shiten = shitenList.Where(_ => _.SHITEN_CD == this.projectInf.SHITEN_CD).FirstOrDefault();
                if (shiten != null)
                {
                    pjKagamiShitenName = shiten.SHITEN_NM;
                }
            }

            // エクセル出力
            flg = await outputExcelAsync();
            // On success the file comes from the excelForPrint field, not from outputExcelAsync's
            // return value.
            if (flg)
            {
                // 鏡で印刷の場合、Excelシートにフォーマットをかける
                if (flagFormat)
                {
                    // A formatting failure discards the result and returns null, even though the
                    // Excel output succeeded.
                    if (formatFile())
                    {
                        return excelForPrint;
                    }
                    return null;
                }
                return excelForPrint;
            }
            return null;
        }

        /// <summary>
        /// 案件情報を取得する
        /// </summary>
        /// <returns>案件情報</returns>
        private async Task<UdtProjectInf> getProjectInfAsync(int? projectNo)
        {
            // The request carries the project number, which may be null, and the current option
            // code.
            var wsParam = new K_ESCOMPASS_COMMON_LIB.DataObject.WebService.WsSearchProjectBuken()
            {
                ProjectNo = projectNo,
                OptionCode = KengenUtility.GetOptionCode(),
            };


            var espi = Common.Utility.EsHttpClient.Instance;
            // The using block disposes the response after the status check and deserialization.
            using (var response = await espi.SendRequestAsync(null, "C000_Common.svc/GetProjectInf", wsParam))
            {
                var connectionStatus = ServiceUtility.GetStatus(response);
                // The status string is parsed into the enum, and Enum.Parse throws if it names no
                // member. Only NO_DATA yields null; every other status goes on to deserialization.
                if ((C000_GET_PROJECT_INF)Enum.Parse(typeof(C000_GET_PROJECT_INF), connectionStatus) == C000_GET_PROJECT_INF.NO_DATA)
                {
                    // 対象データ無し。
                    return null;
                }
                return ServiceUtility.GetResponseObject<UdtProjectInf>(response);
            }
        }

        /// <summary>
        /// 見積業務担当部所を取得する
        /// </summary>
        /// <returns>見積業務担当部所リスト</returns>
        private async Task<IEnumerable<UdtSedaiKanriRet>> getSedaiKanriListAsync(UdtBukenInf bukenInf)
        {
            var espi = Common.Utility.EsHttpClient.Instance;
            using (var response = await espi.SendRequestAsync(
                this,
                "Z010_ShitenMitsumoriSedai.svc/GetShitenMitsumorikiSedaiKanri",
                bukenInf))
            {
                var connectionStatus = ServiceUtility.GetStatus(response);
                // This follows the same pattern as the project lookup, but uses the
                // department-list status enum and posts the whole property record.
                if ((Z010_GET_MASTER_SEDAI_LIST)Enum.Parse(typeof(Z010_GET_MASTER_SEDAI_LIST), connectionStatus) ==
                    Z010_GET_MASTER_SEDAI_LIST.NO_DATA)
                {
                    // 対象データ無し。
                    return null;
                }
                return ServiceUtility.GetResponseObject<IEnumerable<UdtSedaiKanriRet>>(response);
            }
        }

        /// <summary>
        /// 支店マスタから支店リストを取得する
        /// </summary>
        /// <returns>支店リスト</returns>
        private async Task<IEnumerable<UdtReadShitenListRet>> getShitenListAsync()
        {
            var espi = Common.Utility.EsHttpClient.Instance;
            using (var response = await espi.SendRequestAsync(this, "Z010_Shiten.svc/GetShitenList"))
            {
                var connectionStatus = ServiceUtility.GetStatus(response);
                // With no request body, this returns the full branch list, or null on NO_DATA.
                if ((Z010_GET_SHITEN_LIST)Enum.Parse(typeof(Z010_GET_SHITEN_LIST), connectionStatus) ==
                    Z010_GET_SHITEN_LIST.NO_DATA)
                {
                    // 対象データ無し。
                    return null;
                }
                return ServiceUtility.GetResponseObject<IEnumerable<UdtReadShitenListRet>>(response);
            }
        }

    }
}
