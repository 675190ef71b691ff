/*
 * Fetches the detail records for each distinct detail number in the current search result,
 * prepares them for display, and stores them as the window's detail list. Each record has line
 * breaks removed from its path name and its detail and applied rows sorted by display number.
 * Applied rows that share a display number are merged into one multi-line name, and a record with
 * no applied rows gets one placeholder row per detail row. For guide-detail searches with data
 * check kind 5, records without a base record number are dropped and the rest are ordered. The
 * mode is then set to detail and the show/hide step runs, and false is returned if any step
 * reports failure or a record lacks its info.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Windows;

using K_ESCOMPASS_COMMON_LIB;
using K_ESCOMPASS_COMMON_LIB.DataObject;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using K_ESCOMPASS_COMMON_LIB.DataObject.WebService;
using K_ESCOMPASS_COMMON_LIB.DataObject.ViewModel;
using K_ESCOMPASS_CLIENT.Model;

namespace K_ESCOMPASS_CLIENT.View
{
    /// <summary>
    /// E015_010_UchiwakeMeisaiKensaku.xaml の相互作用ロジック
    /// 規定集、積上内訳明細検索
    /// </summary>
    public partial class E015_010_UchiwakeMeisaiKensaku : E000_MitWindow {

        /// <summary>
        /// 内訳明細検索データ取得処理
        /// </summary>
        /// <returns></returns>
        public async Task<bool> GetMeisaiAsync()
        {
            // Nothing is fetched if resetKeisanClass reports false.
            if (!resetKeisanClass())
                return false;

            // 明細情報取得Web_WE1050C
            List<UdtIOMeisaiTekiyo> temp;

            // Sorting and then taking Distinct gives one key per detail number in ascending order;
            // for example, numbers 7, 3, 7 give keys for 3 and 7.
            IEnumerable<Nullable<Int64>> meiNos = this.meiSearchRet.OrderBy(item => item.MEISAI_NO).Select(item => item.MEISAI_NO).Distinct();
            IEnumerable<UdtKeyMeisaiInfPrm> keyMeisaiInfPrms = meiNos.Select(item => new UdtKeyMeisaiInfPrm(item));
            IEnumerable<VmMeisaiSearchRet> msc = await this.getMeisaiDataAsync(keyMeisaiInfPrms);
            // A null or empty fetch result counts as failure.
            if (msc == null || msc.Count() < 1)
                return false;

            // ファイル名に改行が含まれる様な場合は、１行として表示させる「\r\n」又は、「\n」
            this.vmMeiSearchRet = new List<VmMeisaiSearchRet>();
            foreach (VmMeisaiSearchRet vmMeisai in msc)
            {
                string newstr = vmMeisai.MeisaiNmPath;
                if (!String.IsNullOrEmpty(newstr))
                {
                    // Converting CRLF to LF first lets the next Replace remove both forms; for
                    // example, "A\r\nB" becomes "A\nB" and then "AB".
                    newstr = newstr.Replace("\r\n","\n");
                    vmMeisai.MeisaiNmPath = newstr.Replace("\n", String.Empty);
                }

                // 明細のnullチェック
                if (vmMeisai.MeisaiInf == null)
                    return false;

                // 明細詳細データを取得した表示区分でソート
                if (vmMeisai.MeisaiDetail.Count() > 0)
                    vmMeisai.MeisaiDetail = vmMeisai.MeisaiDetail.OrderBy(item => item.DISP_NO).ToArray();

                // 明細適用データを取得した表示区分でソート
                if (vmMeisai.MeisaiTekiyo.Count() > 0)
                {
                    // Sorting before ToLookup keeps both the groups and the rows inside each group
                    // in display order.
                    vmMeisai.MeisaiTekiyo = vmMeisai.MeisaiTekiyo.OrderBy(item => item.DISP_NO).ToArray();
                    temp = new List<UdtIOMeisaiTekiyo>();
                    // 名称の複数行読み込みのための処理。同じ表示区分をまとめる
                    ILookup<Nullable<Int32>, UdtIOMeisaiTekiyo> nameGroups = vmMeisai.MeisaiTekiyo.ToLookup(item => item.DISP_NO);

                    foreach (var group in nameGroups)
                    {
                        string tmpStr = string.Empty;
                        foreach (var item in group)
                        {
                            // For example, rows "X" and "Y" with the same display number become
                            // "X", a newline, then "Y".
                            tmpStr += item.TEKIYO_NM;

                            // 最終行には改行しない
                            if (item != group.Last())
                                tmpStr += Environment.NewLine;
                        }

                        // The merged text goes into the group's first row, which is the only row
                        // kept for that display number.
                        group.First().TEKIYO_NM = tmpStr;
                        temp.Add(group.First());
                    }

                    vmMeisai.MeisaiTekiyo = temp;
                }
                // 適用データが存在しない場合は作成する。
                else
                {
                    List<UdtIOMeisaiTekiyo> tempDate = new List<UdtIOMeisaiTekiyo>();

                    // 明細詳細データが格納されている内容で作成する。
                    foreach (UdtIOMeisaiDetail detail in vmMeisai.MeisaiDetail)
                    {
                        // Each placeholder copies the key fields of its detail row, uses display
                        // number 1, and leaves the name unset.
                        UdtIOMeisaiTekiyo udtTemp = new UdtIOMeisaiTekiyo
                        {
                            BUKEN_NO = detail.BUKEN_NO,
                            KARI_MEISAI_NO = detail.KARI_MEISAI_NO,
                            MEISAI_NO = detail.MEISAI_NO,
                            MOTO_TEI_KBN = detail.MOTO_TEI_KBN,
                            DISP_NO = 1,
                            UPDATE_CD = null
                        };

                        tempDate.Add(udtTemp);
                    }

                    vmMeisai.MeisaiTekiyo = tempDate;
                }

                this.vmMeiSearchRet.Add(vmMeisai);
            }

            // If the search condition is null, the filter is skipped.
            if (this.ikatsuSearchJyoken?.SearchKbn == WsMeisaiIkatsuSearchKey.SEARCHKBN.GUIDE_MEISAI)
            {
                //規定集の場合の内訳明細検索
                // リストデータの生成
                if (this.ikatsuSearchJyoken.UchiMeiDataCheck.DATACHECK_KBN == 5 && this.ikatsuSearchJyoken.UchiMeiDataCheck.DATACHECK_KBN != null)
                    this.vmMeiSearchRet = this.vmMeiSearchRet.Where(item => item.MeisaiInf.KIJUN_REC_NO != null).OrderBy(item => item.MeisaiInf.KIJUN_REC_NO).ThenBy(item => item.MeisaiInf.REP_REC_NO).ToArray();
            }

            // The mode and calculation class are set only after the list is final.
            this.uchiMeiKbn = UCHIMEI_KBN.MEISAI;
            this.setKesanClass();

            // 明細データの表示非表示処理
            if (!await setUchiwakemeisaiKaiJugde())
                return false;

            return true;
        }

    }
}
