/*
 * After a save returns pairs of provisional and confirmed numbers, the numbers held in the
 * in-memory detail lists and the grid's row view objects are switched from provisional to
 * confirmed, and the grid's bottom input row is rebuilt if it was among those confirmed. The data
 * records are rewritten first, in parallel. The grid view objects are then rewritten in a
 * sequential pass, and the input-row check runs last because it compares each row's KanriNo
 * against the confirmed numbers. A second routine removes the run of empty rows at the bottom of
 * the breakdown or detail data and redraws the grid. A public method forwards to the shared
 * refresh routine.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Forms;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Threading;
using K_ESCOMPASS_CLIENT.Model;
using K_ESCOMPASS_CLIENT_LIB;
using K_ESCOMPASS_CLIENT_LIB.Constant;
using K_ESCOMPASS_COMMON_LIB.Constant;
using K_ESCOMPASS_COMMON_LIB.DataObject.DObject;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using K_ESCOMPASS_COMMON_LIB.DataObject.ViewModel;
using K_ESCOMPASS_COMMON_LIB.Utility;
using BRATEFEN;
using BRATEFEN.Common;
using SYMETEC_COMMON_LIB.Constant;
using GrapeCity.Windows.SpreadGrid;
using static SYMETEC_COMMON_LIB.Constant.CommonConstant;
using SYMETEC_COMMON_LIB.DataObject.UserDataType;
using Color = System.Windows.Media.Color;
using K_ESCOMPASS_CLIENT_LIB.Utility;

namespace K_ESCOMPASS_CLIENT.View
{
    /// <summary>
    /// E010_MitsumoriPanel.xaml の相互作用ロジック
    /// </summary>
    public partial class E010_MitsumoriPanel : System.Windows.Controls.UserControl, INotifyPropertyChanged
    {
        #region Class member
        #endregion

        #region 親行が仮伝票で子行がある場合の確定処理 
        /// <summary>
        /// 各仮伝票No配下のデータに対して、確定伝票Noをセットする
        /// </summary>
        /// <param name="writeResult"></param>
        private void setKariMeisaiNoToHonNo(IEnumerable<UdtWriteMitsumoriRet> writeResult)
        {
            // Iterations run concurrently; each one rewrites only the records whose KARI_MEISAI_NO
            // equals its own KARI_NO, setting MEISAI_NO to HON_NO and clearing the provisional
            // number.
            Parallel.ForEach(writeResult, (udtRet) =>
            {
                //　明細 _s
                //MEISAI_INF：確定伝票No
                var dataMeisaiInfSingle = MeisaiData.MeisaiList.Where(A => A.KARI_MEISAI_NO == udtRet.KARI_NO).DefaultIfEmpty().First();
                // DefaultIfEmpty().First() gives null when no header record carries this
                // provisional number, and only the first match is rewritten; for example, KARI_NO
                // "K1" with no header leaves MeisaiList untouched while the child lists below are
                // still scanned.
                if (dataMeisaiInfSingle != null)
                {
                    dataMeisaiInfSingle.MEISAI_NO = udtRet.HON_NO;
                    // Clearing the provisional number means a later lookup by the same KARI_NO no
                    // longer finds this record.
                    dataMeisaiInfSingle.KARI_MEISAI_NO = null;
                }
                //MEISAI_DALRIVO_BIKO：確定伝票No
                if (((App)System.Windows.Application.Current).OptionCode == ClientConstant.OPT_CODE.norrovik)
                {
                    // This list is consulted only under the norrovik option code, and like the
                    // header only its first match is rewritten.
                    var dataMeisaiDALRIVO = MeisaiData.MeisaiDALRIVOBiko;
                    var dataMeisaiDALRIVOSingle = dataMeisaiDALRIVO.Where(A => A.KARI_MEISAI_NO == udtRet.KARI_NO).DefaultIfEmpty().First();
                    if (dataMeisaiDALRIVOSingle != null)
                    {
                        dataMeisaiDALRIVOSingle.MEISAI_NO = udtRet.HON_NO;
                        dataMeisaiDALRIVOSingle.KARI_MEISAI_NO = null;
                    }
                }
                //MEISAI_DETAIL：確定伝票No
                var dataMeisaiDetail = MeisaiData.MeisaiDetailList.Where(A => A.KARI_MEISAI_NO == udtRet.KARI_NO).ToArray();
                // Unlike the header, every matching detail row is rewritten.
                foreach (var udt in dataMeisaiDetail)
                {
                    udt.MEISAI_NO = udtRet.HON_NO;
                    udt.KARI_MEISAI_NO = null;
                }
                //MEISAI_TEKIYO：確定伝票No
                var dataMeisaiTekiyo = MeisaiData.MeisaiTekiyoList.Where(A => A.KARI_MEISAI_NO == udtRet.KARI_NO).ToArray();
                foreach (var udt in dataMeisaiTekiyo)
                {
                    udt.MEISAI_NO = udtRet.HON_NO;
                    udt.KARI_MEISAI_NO = null;
                }
                //KOHI_DETAIL：確定伝票No
                if (MeisaiData.KohiDetailList != null)
                {
                    // This list and the three after it may be null, so each is guarded;
                    // MeisaiDetailList and MeisaiTekiyoList above are used without a check.
                    var dataKohiDetail = MeisaiData.KohiDetailList.Where(A => A.KARI_MEISAI_NO == udtRet.KARI_NO).ToArray();
                    foreach (var udt in dataKohiDetail)
                    {
                        udt.MEISAI_NO = udtRet.HON_NO;
                        udt.KARI_MEISAI_NO = null;
                    }
                }
                //ISHIKI_DETAIL：確定伝票No
                if (MeisaiData.IshikiDetailList != null)
                {
                    var dataIshikiDetail = MeisaiData.IshikiDetailList.Where(A => A.KARI_MEISAI_NO == udtRet.KARI_NO).ToArray();
                    foreach (var udt in dataIshikiDetail)
                    {
                        udt.MEISAI_NO = udtRet.HON_NO;
                        udt.KARI_MEISAI_NO = null;
                    }
                }
                //GAIBU_MEISAI_DETAIL：確定伝票No
                if (MeisaiData.GaibuMeisaiDetailList != null)
                {
                    var dataGaibuMeisaiDetail = MeisaiData.GaibuMeisaiDetailList.Where(A => A.KARI_MEISAI_NO == udtRet.KARI_NO).ToArray();
                    foreach (var udt in dataGaibuMeisaiDetail)
                    {
                        udt.MEISAI_NO = udtRet.HON_NO;
                        udt.KARI_MEISAI_NO = null;
                    }
                }
                //GAIBU_MEISAI_TEKIYO：確定伝票No
                if (MeisaiData.GaibuMeisaiTekiyoList != null)
                {
                    var dataGaibuMeisaiTekiyo = MeisaiData.GaibuMeisaiTekiyoList.Where(A => A.KARI_MEISAI_NO == udtRet.KARI_NO).ToArray();
                    foreach (var udt in dataGaibuMeisaiTekiyo)
                    {
                        udt.MEISAI_NO = udtRet.HON_NO;
                        udt.KARI_MEISAI_NO = null;
                    }
                }
                //　明細 _e
            });

            //  ロックによる処理の重さ解消の為、先に処理結果を一時領域に格納し終了後データを再セット(処理速度は早くなるが2倍位メモリを使ってしまう)
            Dictionary<UdtWriteMitsumoriRet, IEnumerable<VmMeisaiView>> marunugeiData = new Dictionary<UdtWriteMitsumoriRet, IEnumerable<VmMeisaiView>>();
            // Matching view rows are gathered for every result against the original KanriNo values
            // before any row is changed; Dictionary.Add throws if writeResult yields a key equal
            // to an earlier one.
            foreach (var udtRet in writeResult)
            {
                marunugeiData.Add(udtRet, MeisaiView.Where(A => A.KanriNo == udtRet.KARI_NO).ToArray());
            }

            foreach (var udtView in marunugeiData)
            {
                foreach (var clm in udtView.Value)
                {
                    // The input-row check at the end finds confirmed rows by comparing HON_NO with
                    // this updated KanriNo.
                    clm.KanriNo = udtView.Key.HON_NO;

                    // View type 0 holds only the Tekiyo cells to rewrite; any other type rewrites
                    // the name and remarks cells, except on rows whose KanriRowType is "T", and
                    // always rewrites the MeisaiTekiyo cells.
                    switch (ViewModel.ViewType)
                    {
                        case 0:
                            //摘要項目(加算金額)
                            foreach (var udt in clm.Tekiyo.Values)
                            {
                                udt.No = udtView.Key.HON_NO;
                                udt.KariNo = null;
                            }
                            break;

                        default:
                            //見出し項目(加算金額)以外
                            //データがある場合のみ更新する
                            if (clm.KanriRowType != "T")
                            {
                                foreach (var udt in clm.MeisaiName.Values)
                                {
                                    udt.No = udtView.Key.HON_NO;
                                    udt.KariNo = null;
                                }
                                foreach (var udt in clm.MeisaiBiko.Values)
                                {
                                    udt.No = udtView.Key.HON_NO;
                                    udt.KariNo = null;
                                }
                            }
                            //見出し項目
                            foreach (var udt in clm.MeisaiTekiyo.Values)
                            {
                                udt.MEISAI_NO = udtView.Key.HON_NO;
                                udt.KARI_MEISAI_NO = null;
                            }
                            break;
                    }
                }
            }

            //　結合解除の予定だったが、やはり必要になったため　_s
            int inputCount = 0;

            // For view types 0 and 1 the input area is the last grid row, and for 2 and 3 it is
            // the last two rows. If the bottom row's KanriNo now equals a confirmed number, the
            // input rows are removed from MeisaiView and AddMeisaiInputRow adds a new one. For
            // example, with 10 grid rows under view type 2, rows 8 and 9 are read, but only row 9
            // is tested. Any other view type returns at once.
            switch (ViewModel.ViewType)
            {
                case 0:
                case 1:
                    // The last grid row's Tag holds the input row's view object.
                    var inputView = spread.Rows[spread.Rows.Count - 1].Tag as VmMeisaiView;
                    inputCount = writeResult.Where(A => A.HON_NO == inputView.KanriNo).Count();
                    if (inputCount > 0)
                    {
                        MeisaiView.Remove(inputView);
                        //最下行分のみ再実行
                        DataControl.AddMeisaiInputRow();
                    }
                    break;

                case 2:
                case 3:
                    // Both rows are removed together, but only the lower row's number decides
                    // whether they are.
                    var inputViewUp = spread.Rows[spread.Rows.Count - 2].Tag as VmMeisaiView;
                    var inputViewUnder = spread.Rows[spread.Rows.Count - 1].Tag as VmMeisaiView;
                    inputCount = writeResult.Where(A => A.HON_NO == inputViewUnder.KanriNo).Count();
                    if (inputCount > 0)
                    {
                        MeisaiView.Remove(inputViewUp);
                        MeisaiView.Remove(inputViewUnder);
                        //2行分再実行
                        DataControl.AddMeisaiInputRow();
                    }
                    break;

                default:
                    return;
            }
            //　結合解除の予定だったが、やはり必要になったため　_e
        }
        #endregion

        #region 直下の空行の削除
        /// <summary>
        /// Scans records from the highest DISP_NO downward and removes each empty row (KARAGYO_FLG
        /// true), stopping at the first row that is not empty, so only the unbroken run of empty
        /// rows at the bottom goes. For example, DISP_NO 5 and 4 empty and 3 filled removes 5 and 4
        /// and keeps 3; if 5 is filled, nothing is removed and the grid is not redrawn.
        /// </summary>
        private void deleteLastKaraRecord()
        {
            // 削除対象があるか否かのフラグ
            var deleteFlg = false;

            switch (DataKbn)
            {
                // 内訳データ
                case E010_MitsumoriCommon.DATA_KBN.UCHIWAKE:
                    {
                        IEnumerable<UdtIOUchiwakeInf> dataUchiwakeInf = UchiwakeData.UchiwakeList;
                        // Rows already flagged "D" are skipped, and ToArray fixes the order and
                        // contents before the loop starts deleting.
                        dataUchiwakeInf = dataUchiwakeInf.Where(A => A.UPDATE_CD != "D").OrderByDescending(A => A.DISP_NO).ToArray();

                        foreach (var udt in dataUchiwakeInf)
                        {
                            // 空行以外であれば走査を終了
                            if (udt.KARAGYO_FLG != true)
                            {
                                break;
                            }
                            else
                            {
                                // 削除対象とする
                                deleteFlg = true;
                            }

                            // Breakdown rows are always deleted physically, whatever their
                            // UPDATE_CD, unlike the detail rows below.
                            var dObjUchiwakeRec = MitsumoriCalc.GetUchiwakeRec(udt);
                            // 物理削除
                            MitsumoriCalc.DelUchiwakeDataByPhysical(dObjUchiwakeRec, true);
                            // ビューから削除
                            delView(udt);
                        }
                    }
                    break;

                // 明細データ
                case E010_MitsumoriCommon.DATA_KBN.MEISAI:
                    {

                        // 非同期でデータ取得中は処理しない
                        if (IsAsyncReadProcessing()) { return; }

                        IEnumerable<UdtIOMeisaiInf> dataMeisaiInf = MeisaiData.MeisaiList;
                        // Only rows under the currently shown parent, matched by both its
                        // confirmed and provisional numbers, are considered.
                        dataMeisaiInf = dataMeisaiInf.Where(A => A.OYA_MEISAI_NO == OyaMeisaiNo &&
                                                                 A.OYA_KARI_MEISAI_NO == OyaKariMeisaiNo &&
                                                                 A.UPDATE_CD != "D")
                                                      .OrderByDescending(A => A.DISP_NO)
                                                      .ToArray();

                        foreach (var udt in dataMeisaiInf)
                        {
                            // 空行以外であれば走査を終了
                            if (udt.KARAGYO_FLG != true)
                            {
                                break;
                            }
                            else
                            {
                                // 削除対象とする
                                deleteFlg = true;
                            }

                            // Rows with UPDATE_CD "I" are removed physically; any other empty row
                            // is flagged "D" and stays in the list, where the filter above skips
                            // it on the next call.
                            if (udt.UPDATE_CD == "I")
                            {
                                var dObjMeisaiRec = MitsumoriCalc.GetMeisaiRec(udt);
                                MitsumoriCalc.DelMeisaiDataByPhysical(dObjMeisaiRec, true);
                            }
                            else
                            {
                                udt.UPDATE_CD = "D";
                            }

                            // ビューから削除
                            delView(udt);
                        }
                    }
                    break;
            }

            // 削除対象があった場合のみ再設定処理を行う
            if (deleteFlg == true)
            {
                // 画面の設定
                SetSpreadDesign();
            }
        }
        #endregion

        #region 外から明細更新を行うためのメソッド

        /// <summary>
        /// S011データ更新用メソッド（ブロック有り）
        /// </summary>
        public async Task<bool> RefreshMitsumori()
        {
            // Awaits the shared refresh routine with its flag set to false and returns its result
            // unchanged.
            return await RefreshMitsumori_OP5(false);
        }
        #endregion
    }
}
