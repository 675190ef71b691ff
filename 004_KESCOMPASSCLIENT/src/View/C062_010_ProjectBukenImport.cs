/*
 * Four async helpers of the import window bring one grid row in line with server data. The two
 * generation helpers fetch a list, attach it as a ComboBoxCellType to one cell of the
 * projectBukenImport grid at the given row, then rewrite the row object's generation number so it
 * points at an item in that list. The two code-check helpers send a code plus branch code to a
 * check service and return false on the prohibition status; otherwise they store the response in
 * checkResult. The fields sedaiKanriAtShitenMitsumoriki, sedaiList and checkResult are overwritten
 * on every call, so after handling several rows they hold the last row's data.
 */
using System;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using K_ESCOMPASS_CLIENT.Common;
using K_ESCOMPASS_CLIENT.Common.Utility;
using IG_CLIENT_CUSTOM;
using K_ESCOMPASS_COMMON_LIB.Constant;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using SYMETEC_COMMON_LIB.DataObject.UserDataType;
using BRATEFEN.Utility;
using System.Collections.Generic;
using System.Linq.Expressions;
using Microsoft.VisualBasic.FileIO;
using SYMETEC_COMMON_LIB.Utility;
using GrapeCity.Windows.SpreadGrid;
using System.Net.Http;
using Newtonsoft.Json;
using System.Threading.Tasks;
using System.Windows.Threading;
using BRATEFEN;
using System.Windows.Controls.Primitives;
using K_ESCOMPASS_COMMON_LIB.Utility;
using SYMETEC_CLIENT_CUSTOM;
using K_ESCOMPASS_CLIENT_LIB.Utility;

namespace K_ESCOMPASS_CLIENT.View
{
    /// <summary>
    /// C062_010_ProjectBukenImport.xaml の相互作用ロジック
    /// </summary>
    public partial class C062_010_ProjectBukenImport : KXamRibbonWindow
    {
        /// <summary>
        /// 選択した行の指定したセルの値を更新する
        /// </summary>
        /// <param name="targetProjectBuken"><see cref="UdtIOProjectBukenInf"/></param>
        /// <param name="targetIndex">更新する行</param>
        private async Task<bool> UpdateRowSedaiAsync(UdtIOProjectBukenInf targetProjectBuken, int targetIndex)
        {
            // 積算区単設定項目の取得
            // 世代が無ければ取得しない
            if (targetProjectBuken.BUKEN_NO != null)
            {
                // 世代区分情報に取得した世代情報を上書き
                var comboBox = new ComboBoxCellType();
                // The fetched list replaces the field on each call, so the combo built below and
                // the matching that follows both use only this row's list.
                this.sedaiKanriAtShitenMitsumoriki = await selectMasterSedaiInfAsync(targetProjectBuken);

                // The dropdown shows SEDAI_KANRI_NM while the cell's stored value is
                // SEDAI_KANRI_NO, which is why the row's SEDAI_KANRI_NO must match an item's
                // number.
                comboBox.ItemsSource = sedaiKanriAtShitenMitsumoriki;
                comboBox.ContentPath = CommonUtility.GetPropertyName(() => new UdtSedaiKanriRet().SEDAI_KANRI_NM);
                comboBox.SelectedValuePath = CommonUtility.GetPropertyName(() => new UdtSedaiKanriRet().SEDAI_KANRI_NO);
                // 指定した行の世代セルにセルタイプを適用
                this.projectBukenImport.Cells[targetIndex, masterSedai.Index].CellType = comboBox;

                // 現在の値がない世代の場合、使用可能な値をセットしなおす
                if (((App)Application.Current).SystemType == 1)
                {
                    // 積算の場合IDのみ比較
                    var sedai = this.sedaiKanriAtShitenMitsumoriki.Where(x => x.SEDAI_KANRI_NO == targetProjectBuken.SEDAI_KANRI_NO).Select(x => x.SEDAI_KANRI_NO).FirstOrDefault();
                    // With no match, FirstOrDefault yields the type's default, so an unknown
                    // number is cleared instead of kept.
                    targetProjectBuken.SEDAI_KANRI_NO = sedai;
                }
                else
                {
                    // 実施の場合スペック世代も加味する
                    var sedaiKanris = this.sedaiKanriAtShitenMitsumoriki.Select(sedaiKanri => sedaiKanri.SEDAI_KANRI_NO).ToArray();
                    // A number still in the list is left unchanged; only a number missing from the
                    // list is replaced.
                    if (!sedaiKanris.Contains(targetProjectBuken.SEDAI_KANRI_NO))
                    {
                        if (sedaiKanris.Any())
                        {
                            // Example: list numbers {3, 5} and current 7 gives 3, the first in
                            // list order; current 5 would stay 5.
                            targetProjectBuken.SEDAI_KANRI_NO = sedaiKanris.First();
                        }
                        else
                        {
                            // With an empty list the row has no selectable generation, so the
                            // value is cleared.
                            targetProjectBuken.SEDAI_KANRI_NO = null;
                        }
                    }
                }
            }

            // Always true; the return value only marks completion.
            return true;
        }
        /// <summary>
        /// 選択した行の指定したセルの値を更新する
        /// </summary>
        /// <param name="targetProjectBuken"><see cref="UdtIOProjectBukenInf"/></param>
        /// <param name="targetIndex">更新する行</param>
        private async Task<bool> UpdateRowTeiKakeAsync(UdtIOProjectBukenInf targetProjectBuken, int targetIndex)
        {
            var result = true;

            // 物件が無ければ取得しない
            if (targetProjectBuken.BUKEN_NO != null)
            {
                // 見積世代取得サービス
                var httpClient = EsHttpClient.Instance;
                // The request arguments never depend on the row, so the row only decides whether
                // the fetch happens.
                var response = await httpClient.SendRequestAsync(this, "Z010_Sedai.svc/GetSedaiList", (int?)26);

                // ステータスを取得（正常でない場合はこの処理で例外）
                ServiceUtility.GetStatus(response);
                this.sedaiList = ServiceUtility.GetResponseObject<IEnumerable<UdtSedaiRet>>(response);
                if (this.sedaiList == null)
                {
                    // An empty array instead of null keeps the Where lookup and ItemsSource below
                    // from meeting null.
                    this.sedaiList = new UdtSedaiRet[0];
                }
                else
                {
                    // 世代順に並び替え
                    this.sedaiList = this.sedaiList.OrderByDescending(x => x.SEDAI_NO).ToList();
                }

                // 世代区分情報に取得した世代情報を上書き
                var comboBox = new ComboBoxCellType();

                comboBox.ItemsSource = this.sedaiList;
                comboBox.ContentPath = CommonUtility.GetPropertyName(() => new UdtSedaiRet().SEDAI_NM);
                comboBox.SelectedValuePath = CommonUtility.GetPropertyName(() => new UdtSedaiRet().SEDAI_NO);
                // 指定した行の世代セルにセルタイプを適用
                this.projectBukenImport.Cells[targetIndex, masterTeiKake.Index].CellType = comboBox;

                // 世代名に一致する世代番号をセットしなおす
                var sedai = this.sedaiList.Where(x => x.SEDAI_NM == targetProjectBuken.TEI_KAKERITSU_SEDAI_NM).Select(x => x.SEDAI_NO).FirstOrDefault();
                // The match is by name, not number; a name missing from the list sets the type's
                // default.
                targetProjectBuken.TEI_KAKERITSU_SEDAI_NO = sedai;
            }

            // result is never changed, so this always returns true.
            return result;

        }

        /// <summary>
        /// 物件コードチェック処理
        /// </summary>
        /// <returns></returns>
        private async Task<bool> UpdateRowIfNecRow(UdtIOProjectBukenInf pjBukenInf)
        {
            // Only the estimate code text and branch code are sent; the service sees nothing else
            // of the row.
            var ioProjectBukenInf = new UdtBukenInf
            {
                MITSUMORICODE_TXT = pjBukenInf.MITSUMORICODE_TXT,
                SHITEN_CD = pjBukenInf.SHITEN_CD,
            };


            var httpClient = EsHttpClient.Instance;
            HttpResponseMessage response = null;
            response = await httpClient.SendRequestAsync(this, "C030_BukenUpdate.svc/ChkBukenCode_Brinetro", ioProjectBukenInf);

            // 取得したレスポンスをチェックし、ステータスを取得
            String opStatus = ServiceUtility.GetStatus(response);

            // P_Check.OP_STATUSが不許可（1）の時、処理終了
            if (((ServiceStatusConstant.C030_CHK_BUKEN_CODE)Enum.Parse(typeof(ServiceStatusConstant.C030_CHK_BUKEN_CODE), opStatus)) == ServiceStatusConstant.C030_CHK_BUKEN_CODE.BukenCodeProhibitionDisplay)
            {
                // Returning here leaves checkResult holding whatever an earlier call stored.
                return false;
            }

            // Stored for callers to read after a true result.
            this.checkResult = ServiceUtility.GetResponseObject<UdtUchiwakeMeisaiDataCheck>(response);
            return true;
        }

        /// <summary>
        /// プロジェクトコードチェック処理
        /// </summary>
        /// <returns></returns>
        private async Task<bool> UpdateRowIfPJCode(UdtIOProjectBukenInf pjBukenInf)
        {
            // Same flow as the estimate-code check, but it sends the project code and interprets
            // the status with the same C030_CHK_BUKEN_CODE enum.
            var ioProjectBukenInf = new UdtProjectInf
            {
                PROJECTCODE_TXT = pjBukenInf.PROJECTCODE_TXT,
                SHITEN_CD = pjBukenInf.SHITEN_CD,
            };


            var httpClient = EsHttpClient.Instance;
            HttpResponseMessage response = null;
            response = await httpClient.SendRequestAsync(this, "C030_BukenUpdate.svc/ChkProjectCode_Brinetro", ioProjectBukenInf);

            // 取得したレスポンスをチェックし、ステータスを取得
            String opStatus = ServiceUtility.GetStatus(response);

            // P_Check.OP_STATUSが不許可（1）の時、処理終了
            if (((ServiceStatusConstant.C030_CHK_BUKEN_CODE)Enum.Parse(typeof(ServiceStatusConstant.C030_CHK_BUKEN_CODE), opStatus)) == ServiceStatusConstant.C030_CHK_BUKEN_CODE.BukenCodeProhibitionDisplay)
            {
                // As in the estimate-code check, checkResult keeps its earlier value on this path.
                return false;
            }

            // Overwrites the result left by either check, whichever ran last.
            this.checkResult = ServiceUtility.GetResponseObject<UdtUchiwakeMeisaiDataCheck>(response);
            return true;
        }
    }
}
