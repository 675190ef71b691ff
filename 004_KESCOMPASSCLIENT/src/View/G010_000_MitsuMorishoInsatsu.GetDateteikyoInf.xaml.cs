/*
 * Gathers the export data for estimate printing and returns it as a WsDatateikyoRet. First it
 * builds the request parameters from the window's project info, the breakdown print choices, and
 * the print setting's ledger category list. When kaiPageRowGetFlg is set, it builds the result
 * locally from the rows already held in mitPanel, filtered to the main row's branch number and to
 * the chosen ledger categories, and makes no service call. Otherwise it picks an option code from
 * the app option and template, posts to H000_DataExport.svc/GetExportData, and deserializes the
 * binary reply. It returns null when the service reports EXCEPTION.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Net.Http;
using System.Runtime.Serialization.Formatters.Binary;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using IG_CLIENT_CUSTOM;
using K_ESCOMPASS_CLIENT.Common.Utility;
using K_ESCOMPASS_CLIENT_LIB.Constant;
using K_ESCOMPASS_CLIENT_LIB.Utility;
using K_ESCOMPASS_COMMON_LIB.Constant;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using K_ESCOMPASS_COMMON_LIB.DataObject.ViewModel;
using K_ESCOMPASS_COMMON_LIB.DataObject.WebService;
using BRATEFEN.Utility;
using SYMETEC_COMMON_LIB.Constant;
using SYMETEC_COMMON_LIB.DataObject.UserDataType;
using SYMETEC_COMMON_LIB.Utility;
namespace K_ESCOMPASS_CLIENT.View
{
    /// <summary>
    /// G010_000_MitsuMorishoInsatsu.xaml の相互作用ロジック
    /// </summary>
    public partial class G010_000_MitsuMorishoInsatsu : KXamRibbonWindow
    {
        #region プロパティ
        #endregion

        #region メソッド
        /// <summary>
        /// データ提供情報取得
        /// </summary>
        private async Task<WsDatateikyoRet> GetDateteikyoInf()
        {
            //見積社内情報.物件情報
            WsDatateikyoPrm prm = new WsDatateikyoPrm();
            // ioProjectBukenInf must be set before this call, because BUKEN_NO is read here with
            // no null check.
            prm.DataTeikyoInfo = new UdtDatateikyoPrm
            {
                BUKEN_NO = ioProjectBukenInf.BUKEN_NO,
            };
            //内訳印刷選択
            prm.UchiwakeList = uchiwakePrtAll.IsChecked == true ? null
                             : uchiwakePrtKaisoShitei.IsChecked == true ? null
                             : uchiwakePrtShitei.IsChecked == true && utiwakeNo == null ? null
                             : uchiwakeTree;

            //社内管理帳票以外は印刷設定の元帳区分のみ出力
            if (mstPrintSetei.SHANAI_KANRI_CHOHYO_FLG == false)
            {
                // For reports that are not internal management forms, only the generic name
                // entries whose HANYO_MEISHO_KBN equals the print setting's MOTO_TEI_KBN are kept.
                // The list is empty when none match.
                List<UdtHanyoNameRet> motoTeiList = new List<UdtHanyoNameRet>();
                foreach (UdtHanyoNameRet hanyoName in HanyoNameUtility.GetHanyoNameList(udtHanyoNameRet, 1, false))
                {
                    if (hanyoName.HANYO_MEISHO_KBN == mstPrintSetei.MOTO_TEI_KBN)
                    {
                        motoTeiList.Add(hanyoName);
                    }
                }
                prm.MotoTeiKbnList = motoTeiList;
            }
            else
            {
                // For internal management forms, only estimate rows with heiki checked count. The
                // join yields one name entry per matching row, ordered by that row's DispNo, so a
                // category used by two checked rows appears twice.
                IEnumerable<VmMitsumoriShanaiInf> heikiList = mitsumoriShanaiInf.Where(item => item.heiki).ToArray();
                prm.MotoTeiKbnList = (from motoTeiKbn in HanyoNameUtility.GetHanyoNameList(udtHanyoNameRet, 1, false)
                                      join detail in heikiList on motoTeiKbn.HANYO_MEISHO_KBN equals (int?)detail.mototeiKbn
                                      orderby detail.DispNo
                                      select motoTeiKbn).ToArray();
            }

            // This path never sets Option_Cd and never calls the service. Its result comes only
            // from data already loaded in mitPanel.
            if (kaiPageRowGetFlg)
            {
                WsDatateikyoRet wsRet2 = new WsDatateikyoRet();

                // Every list starts empty, so a list that the code below does not fill (for
                // example, when a view is null) comes back empty instead of null.
                wsRet2.UchiwakeInfRetList = new List<UdtDatateikyoUchiwakeInfRet>();
                wsRet2.UchiwakeDetailRetList = new List<UdtDatateikyoUchiwakeDetailRet>();
                wsRet2.UchiwakeTekiyoRetList = new List<UdtDatateikyoUchiwakeTekiyoRet>();
                wsRet2.KeihiInfRetList = new List<UdtDatateikyoUchiwakeKeihiInfRet>();
                wsRet2.UchiwakeRomuInfRetList = new List<UdtDatateikyoUchiwakeRomuInfRet>();
                wsRet2.MeisaiInfRetList = new List<UdtDatateikyoMeisaiInfRet>();
                wsRet2.MeisaiDetailRetList = new List<UdtDatateikyoMeisaiDetailRet>();
                wsRet2.MeisaikeTekiyoRetList = new List<UdtDatateikyoMeisaiTekiyoRet>();
                wsRet2.KohiDetailRetList = new List<UdtDatateikyoKohiDetailRet>();
                wsRet2.IshikiDetailRetList = new List<UdtDatateikyoIshikiDetailRet>();
                wsRet2.BukenGroupSimulationList = new List<UdtGroupSimulation>();

                // Both branches above always set MotoTeiKbnList, so these keys are available for
                // filtering the detail collections below.
                IEnumerable<int?> mototeiList = prm.MotoTeiKbnList.Select(moto => moto.HANYO_MEISHO_KBN).ToArray();

                //単カラム分のみ出力するように変更
                int? edaban = this.mitPanel.DataControl.GetMainRowEdaban();

                if (this.mitPanel.UchiwakeView != null)
                {
                    // Only rows of the main row's branch number are taken, and rows of type "T"
                    // are skipped.
                    wsRet2.UchiwakeInfRetList = this.mitPanel.UchiwakeView.Where(x => x.KanriRowEdaban == edaban && x.KanriRowType != "T")
                                        .Select(y => new UdtDatateikyoUchiwakeInfRet(y.UchiwakeKihon)).ToArray();
                    // DISP_NO is renumbered from 1 in view order. For example, three kept rows
                    // with original numbers 4, 7 and 9 become 1, 2 and 3. ToArray above makes sure
                    // these are the same objects that are returned.
                    int num = 1;
                    foreach (UdtDatateikyoUchiwakeInfRet m in wsRet2.UchiwakeInfRetList)
                    {
                        m.DISP_NO = num;
                        ++num;
                    }
                    // 出力対象の原価科目の内訳明細を抽出する
                    IEnumerable<VmUchiwakeView> queryWsRetUchiwake = this.mitPanel.UchiwakeView
                                          .Where(x => x.KanriRowEdaban == edaban && x.KanriRowType != "T");
                    // Each row's detail pairs are filtered by key against mototeiList and then
                    // flattened into one sequence. For example, with mototeiList {1, 3}, a row
                    // holding keys 1, 2 and 3 contributes only the pairs for 1 and 3.
                    IEnumerable<KeyValuePair<int, UdtIOUchiwakeDetail>> queryWsRetUchiwakeDetail = queryWsRetUchiwake
                        .Select(x => x.UchiwakeDetail
                                      .Where(y => mototeiList.Contains(y.Key))).SelectMany(w => w);
                    wsRet2.UchiwakeDetailRetList = queryWsRetUchiwakeDetail.Select(z => new UdtDatateikyoUchiwakeDetailRet(z)).ToArray();
                    // Summary entries are kept only for the chosen categories, and only when
                    // DISP_NO is set.
                    wsRet2.UchiwakeTekiyoRetList = this.mitPanel.UchiwakeData.UchiwakeTekiyoList
                        .Where(x => mototeiList.Contains(x.MOTO_TEI_KBN) && x.DISP_NO != null)
                        .Select(y => new UdtDatateikyoUchiwakeTekiyoRet(y)).ToArray();
                    // Expense and labor lists are copied without any category or branch filter.
                    wsRet2.KeihiInfRetList = this.mitPanel.UchiwakeData.UchiwakeKeihiList.Select(x => new UdtDatateikyoUchiwakeKeihiInfRet(x)).ToArray();
                    wsRet2.UchiwakeRomuInfRetList = this.mitPanel.UchiwakeData.UchiwakeRomuList.Select(x => new UdtDatateikyoUchiwakeRomuInfRet(x)).ToArray();
                }
                if (this.mitPanel.MeisaiView != null)
                {
                    // The same branch-number and "T" row filter as for the breakdown rows applies
                    // here, and DISP_NO is renumbered from 1 below.
                    wsRet2.MeisaiInfRetList = this.mitPanel.MeisaiView
                                              .Where(x => x.KanriRowEdaban == edaban && x.KanriRowType != "T")
                                              .Select(y => new UdtDatateikyoMeisaiInfRet(y.MeisaiKihon)).ToArray();
                    int num = 1;
                    foreach (UdtDatateikyoMeisaiInfRet m in wsRet2.MeisaiInfRetList)
                    {
                        m.DISP_NO = num;
                        ++num;
                    }
                    IEnumerable<VmMeisaiView> queryWsRetMeisai = this.mitPanel.MeisaiView
                                              .Where(x => x.KanriRowEdaban == edaban && x.KanriRowType != "T");
                    IEnumerable<KeyValuePair<int, UdtIOMeisaiDetail>> queryWsRetMeisaiDetail = queryWsRetMeisai
                        .Select(x => x.MeisaiDetail
                                      .Where(y => mototeiList.Contains(y.Key))).SelectMany(w => w);
                    wsRet2.MeisaiDetailRetList = queryWsRetMeisaiDetail.Select(z => new UdtDatateikyoMeisaiDetailRet(z)).ToArray();
                    wsRet2.MeisaikeTekiyoRetList = this.mitPanel.MeisaiData.MeisaiTekiyoList
                        .Where(x => mototeiList.Contains(x.MOTO_TEI_KBN) && x.DISP_NO != null)
                        .Select(y => new UdtDatateikyoMeisaiTekiyoRet(y)).ToArray();
                                                     
                    // When the detail view exists, these two lines overwrite the breakdown lists
                    // built from UchiwakeView with the parent breakdown data held in MeisaiData.
                    // The parent details are again filtered by the chosen categories.
                    wsRet2.UchiwakeInfRetList = this.mitPanel.MeisaiData.OyaUchiwakeList.Select(x => new UdtDatateikyoUchiwakeInfRet(x)).ToArray();
                    wsRet2.UchiwakeDetailRetList = this.mitPanel.MeisaiData.OyaUchiwakeDetailList
                        .Where(x => mototeiList.Contains(x.MOTO_TEI_KBN)).Select(y => new UdtDatateikyoUchiwakeDetailRet(y)).ToArray();
                    wsRet2.KohiDetailRetList = this.mitPanel.MeisaiData.KohiDetailList.Select(x => new UdtDatateikyoKohiDetailRet(x)).ToArray();
                    wsRet2.IshikiDetailRetList = this.mitPanel.MeisaiData.IshikiDetailList.Select(x => new UdtDatateikyoIshikiDetailRet(x)).ToArray();
                }
                return wsRet2;
            }

            // Option_Cd is chosen from the app option code and the template category. For
            // PfmNyuJimushoTeinaiyou, it is 2 unless the template is 9 or 10, which give 0. For
            // ICUSH_Web_Y, templates 3 to 7 give 3 and all others give 0. Every other option gives
            // 0. For example, ICUSH_Web_Y with template 5 gives 3, and with template 8 gives 0.
            // The literal 09 is decimal 9.
            if (App.Current.OptionCode == ClientConstant.OPT_CODE.PfmNyuJimushoTeinaiyou)
            {
                if (mstPrintSetei.TEMPLATE_KBN != 10 && mstPrintSetei.TEMPLATE_KBN != 09)
                {
                    prm.Option_Cd = 2;
                }
                else
                {
                    prm.Option_Cd = 0;
                }
            }
            else if (App.Current.OptionCode == ClientConstant.OPT_CODE.ICUSH_Web_Y)
            {
                if (mstPrintSetei.TEMPLATE_KBN == 4
                    || mstPrintSetei.TEMPLATE_KBN == 5
                    || mstPrintSetei.TEMPLATE_KBN == 3
                    || mstPrintSetei.TEMPLATE_KBN == 6
                    || mstPrintSetei.TEMPLATE_KBN == 7
                    )
                {
                    prm.Option_Cd = 3;
                }
                else
                {
                    prm.Option_Cd = 0;
                }
            }
            else
            {
                prm.Option_Cd = 0;
            }

            // send request
            HttpResponseMessage response = await EsHttpClient.Instance.SendRequestAsync(this, "H000_DataExport.svc/GetExportData", prm);

            // Only the EXCEPTION status turns into a null result, so callers must handle null. Any
            // status name not in the enum makes Enum.Parse throw.
            string status = ServiceUtility.GetStatus(response);
            if ((ServiceStatusConstant.H000_GET_DATA_EXPORT)Enum.Parse(typeof(ServiceStatusConstant.H000_GET_DATA_EXPORT), status) == ServiceStatusConstant.H000_GET_DATA_EXPORT.EXCEPTION)
            {
                return null;
            }

            // The body is deserialized with BinaryFormatter, using the ExportDataBinder from
            // H000_010_DataExport as its binder. The "as" cast gives null if the object is not a
            // WsDatateikyoRet, and the using block disposes the stream on return.
            using (MemoryStream stream = ServiceUtility.GetResponseStream(response))
            {
                BinaryFormatter bf = new BinaryFormatter();
                bf.Binder = new H000_010_DataExport.ExportDataBinder();
                WsDatateikyoRet wsRet = bf.Deserialize(stream) as WsDatateikyoRet;
                return wsRet;
            }
        }
        #endregion
    }
}
