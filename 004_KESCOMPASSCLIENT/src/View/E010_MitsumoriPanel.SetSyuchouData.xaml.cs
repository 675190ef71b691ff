/*
 * Fetches estimate detail data through several parallel web-service calls, merges it into one
 * result, then loads that result into the calculation model and keeps copies as baseline arrays.
 * getSyuchouDataAsync starts four fetches, or five under the norrovik option, waits for all of
 * them, and returns null if any result is null. SetSyuchouData does all its work inside a
 * Dispatcher.Invoke call. It appends rows to the MitsumoriCalc collections and, under the option,
 * matches remark rows by MEISAI_NO.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;
using K_ESCOMPASS_CLIENT.Model;
using K_ESCOMPASS_CLIENT_LIB.Constant;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using SYMETEC_COMMON_LIB.Utility;

namespace K_ESCOMPASS_CLIENT.View
{
    public partial class E010_MitsumoriPanel : UserControl, INotifyPropertyChanged
    {
        /// <summary>
        /// 見積書入力
        /// </summary>
        #region 見積書入力

        /// <summary>
        /// 明細データ取得
        /// </summary>
        private async Task<K_ESCOMPASS_COMMON_LIB.DataObject.WebService.WsMeisaiData> getSyuchouDataAsync(K_ESCOMPASS_COMMON_LIB.DataObject.WebService.WsMeisaiSelect wsSel)
        {
            // Four slots by default; under the option a five-slot array replaces it so tasks[4]
            // exists.
            Task<K_ESCOMPASS_COMMON_LIB.DataObject.WebService.WsMeisaiData>[] tasks = new Task<K_ESCOMPASS_COMMON_LIB.DataObject.WebService.WsMeisaiData>[4];
            if (((App)Application.Current).OptionCode == ClientConstant.OPT_CODE.norrovik)
            {
                tasks = new Task<K_ESCOMPASS_COMMON_LIB.DataObject.WebService.WsMeisaiData>[5];
            }
            tasks[0] = getMeisaiDataInfAsync(wsSel);
            tasks[1] = getMeisaiDataDetailAsync(wsSel);
            tasks[2] = getMeisaiDataTekiyoAsync(wsSel);
            tasks[3] = getMeisaiDataOtherAsync(wsSel);
            if (((App)Application.Current).OptionCode == ClientConstant.OPT_CODE.norrovik)
            {
                tasks[4] = getMeisaiDALRIVOBikoAsync(wsSel);
            }

            // If any fetch throws, the await rethrows and nothing is merged.
            await Task.WhenAll(tasks);

            foreach (var task in tasks)
            {
                // A single null result makes the whole load null, so callers must check for null.
                if (task.Result == null) return null;
            }
            // The fourth result serves as the container, so its other fields are kept and the
            // lists from the other fetches are attached to it.
            var OtherWsData = tasks[3].Result;

            OtherWsData.MeisaiList = tasks[0].Result.MeisaiList;
            OtherWsData.MeisaiKaiList = tasks[0].Result.MeisaiKaiList;
            OtherWsData.MeisaiDetailList = tasks[1].Result.MeisaiDetailList;
            OtherWsData.MeisaiTekiyoList = tasks[2].Result.MeisaiTekiyoList;
            OtherWsData.KohiDetailList = tasks[3].Result.KohiDetailList;
            OtherWsData.IshikiDetailList = tasks[3].Result.IshikiDetailList;

            if (((App)Application.Current).OptionCode == ClientConstant.OPT_CODE.norrovik)
            {
                OtherWsData.MeisaiDALRIVOBikoList = tasks[4].Result.MeisaiDALRIVOBikoList;
                // The container is replaced by whatever setMeisaiDALRIVOBiko returns.
                OtherWsData = setMeisaiDALRIVOBiko(OtherWsData);
            }

            return OtherWsData;


        }

        /// <summary>
        /// 吸い上げたデータのセット
        /// </summary>
        public void SetSyuchouData(K_ESCOMPASS_COMMON_LIB.DataObject.WebService.WsMeisaiData wsData, bool hasWaitSyncData)
        {
            // Invoke runs synchronously on the UI thread, so the caller blocks until every
            // collection below has been updated.
            this.Dispatcher.Invoke(() =>
            {
                foreach (var udtInf in wsData.MeisaiList)
                {
                    MitsumoriCalc.MeisaiCalc.MeisaiList.Add(udtInf);
                }

                foreach (var udtInf in wsData.MeisaiDetailList)
                {
                    MitsumoriCalc.MeisaiCalc.MeisaiDetailList.Add(udtInf);
                }

                // The flag is read before adding rows and written back after each Add, so loading
                // rows leaves it at its pre-loop value.
                var flg = MitsumoriCalc.TekiyoUpdateFlg;
                foreach (var udtInf in wsData.MeisaiTekiyoList)
                {
                    MitsumoriCalc.MeisaiCalc.MeisaiTekiyoList.Add(udtInf);
                    MitsumoriCalc.TekiyoUpdateFlg = flg;
                }

                // Only this list is null-checked; the other lists are enumerated directly.
                if (wsData.MeisaiKaiList != null)
                {
                    MitsumoriCalc.KaiList.AddRange(wsData.MeisaiKaiList);
                }

                if (((App)Application.Current).OptionCode == ClientConstant.OPT_CODE.norrovik)
                {
                    //明細と明細備考を明細番号でマッチングする
                    foreach (var udtInf in wsData.MeisaiList)
                    {
                        var meisaiDALRIVOBiko = MitsumoriCalc.MeisaiCalc.MeisaiDALRIVOBiko.Where(x => x.MEISAI_NO == udtInf.MEISAI_NO);
                        // An existing remark is removed only when exactly one matches; with two
                        // entries for the same MEISAI_NO, neither is removed.
                        if (1 == meisaiDALRIVOBiko.Count())
                        {
                            // 明細のデータがあり、明細FJT備考のデータがある場合は、
                            // 明細が最新になるので不要なデータを削除
                            var deletDALRIVO = MitsumoriCalc.MeisaiCalc.MeisaiDALRIVOBiko.Where(x => x.MEISAI_NO == udtInf.MEISAI_NO).FirstOrDefault();
                            MitsumoriCalc.MeisaiCalc.MeisaiDALRIVOBiko.Remove(deletDALRIVO);
                        }
                    }

                    // A loaded remark is added only if no entry with its MEISAI_NO remains. If
                    // meisai 5 was loaded, its old remark was just removed, so the incoming remark
                    // for 5 is added. An old remark for 7 without a loaded meisai 7 is kept, and
                    // the incoming one is skipped.
                    foreach (var udtInf in wsData.MeisaiDALRIVOBikoList)
                    {
                        // 明細のデータがない場合のみ追加
                        var meisaiCount = MitsumoriCalc.MeisaiCalc.MeisaiDALRIVOBiko.Where(x => x.MEISAI_NO == udtInf.MEISAI_NO).Count();
                        if (meisaiCount == 0)
                        {
                            // 明細備考情報を追加
                            MitsumoriCalc.MeisaiCalc.MeisaiDALRIVOBiko.Add(udtInf);
                        }
                    }
                }

                // The baseline arrays are extended on every call and never reset here, so repeated
                // loads accumulate.
                this.originalMeisaiKihon = this.originalMeisaiKihon.Concat(wsData.MeisaiList.DeepCopy()).ToArray();

                IEnumerable<UdtIOMeisaiDetail> copyMeisaiDetail = E010_MitsumoriCommon.CopyMeisaiDetailByTask(wsData.MeisaiDetailList);
                this.originalMeisaiDetail = this.originalMeisaiDetail.Concat(copyMeisaiDetail).ToArray();

                IEnumerable<UdtIOMeisaiTekiyo> copyMeisaiTekiyo = E010_MitsumoriCommon.CopyMeisaiTekiyoByTask(wsData.MeisaiTekiyoList);
                this.originalMeisaiTekiyo = this.originalMeisaiTekiyo.Concat(copyMeisaiTekiyo).ToArray();

            // Set last, after all collections and baselines are updated.
            this.DoRowAppendWaitSync = hasWaitSyncData;
            });


        }

        #endregion

    }
}
