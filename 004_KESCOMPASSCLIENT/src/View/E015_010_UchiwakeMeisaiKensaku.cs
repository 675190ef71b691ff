// Out of the build: E015_010_UchiwakeMeisaiKensaku members written for another framework that nothing calls:
// uchiwakemeisaiKaiKensakuAsync (prm) and setUchiwakemeisaiKaiJugdeSeikei, another version's body of setUchiwakemeisaiKaiJugde
// (Seikei.XmlMitBukData, JugdeInputData/JugdeCopy/JugdeEqual/AddVk); setUchiwakemeisaiKaiJugde (.SetSpreadInfoListToitsu)
// runs the program's own check of the found lines, getKaiInfo (.GetKaiInfo).
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Linq.Expressions;
using System.Threading.Tasks;
using System.Data;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Media.Animation;

using K_ESCOMPASS_CLIENT.Model;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using K_ESCOMPASS_COMMON_LIB.DataObject.ViewModel;

namespace K_ESCOMPASS_CLIENT.View
{
    /// <summary>
    /// E015_010_UchiwakeMeisaiKensaku.xaml の相互作用ロジック
    /// </summary>
    public partial class E015_010_UchiwakeMeisaiKensaku : E000_MitWindow
    {

        /// <summary>
        /// 内訳明細呼出ボタン押下時の処理を実行します。
        /// </summary>
        /// <returns>処理結果</returns>
        private async Task<bool> uchiwakemeisaiKaiKensakuAsync()
        {
            // 検索用データ用の配列を準備する
            this.hikakuSearchList = new ObservableCollection<VmHikakuSearch>();
            // One VmHikakuSearch is built per fetched row and added to hikakuSearchList, so this
            // variable is replaced on each pass of either loop rather than reused.
            VmHikakuSearch vmSearch = null;
            // The two selected values are compared against DETAIL_KBN: hikakuTaisho1 picks the
            // detail row for the first comparison side (…1 fields) and hikakuTaisho2 the row for
            // the second side (…2 fields). The cast to int requires both selectors to hold a
            // value.
            int hikakuTaisho1 = (int)this.hikaku1.SelectedValue;
            int hikakuTaisho2 = (int)this.hikaku2.SelectedValue;

            // Zero-based row counter written to Rownum, so rows are numbered in the order the
            // fetched data is enumerated, e.g. the third row added gets Rownum 2.
            int cnt = 0;
            // Used only for the lock check: a row counts as locked when its LOGIN_ID is set and
            // belongs to someone other than this user.
            string userId = (Application.Current as App).loginInfo.userId;
            // Nothing is fetched unless resetKeisanClass succeeds. On failure the method returns
            // false with hikakuSearchList already replaced by an empty collection.
            if (!this.resetKeisanClass())
            {
                return false;
            }
            // Holds the position of the first CRLF in a remark. Both branches reuse it for each
            // remark they trim.
            int indexAdd = 0;

            // Only the UCHIWAKE and MEISAI modes build rows. Any other value returns true at once,
            // skipping setKesanClass and the final judgement.
            switch (this.uchiMeiKbn)
            {
                case E015_010_UchiwakeMeisaiKensaku.UCHIMEI_KBN.UCHIWAKE:
                    // 内訳の取得
                    var uchibuke = this.uchiSearchRet.OrderBy(x => x.UchiwakeNo).Select(x => x.UchiwakeNo).Distinct();
                    // Keys are the distinct uchiwake numbers from the earlier search in ascending
                    // order, e.g. search rows with UchiwakeNo 3, 1, 3 give keys 1 and 3. Each key
                    // is paired with the current BUKEN_NO and NAIYO_PATTERN_NO.
                    var resultassign = await this.getUchiwakeDataAsync(uchibuke.Select(x => new UdtKeyBukenUchiwakePrm
                    {
                        BUKEN_NO = this.prm.BUKEN_NO,
                        NAIYO_PATTERN_NO = this.prm.NAIYO_PATTERN_NO,
                        UCHIWAKE_NO = x
                    }));
                    // A null or empty fetch result returns false before vmUchiSearchRet is
                    // rebuilt, leaving hikakuSearchList empty.
                    var vmUchidataarray = resultassign?.ToList();
                    if (vmUchidataarray == null || vmUchidataarray.Count() < 1)
                        return false;
                    // Rebuilt in step with hikakuSearchList, so the same index in both lists
                    // refers to the same row.
                    this.vmUchiSearchRet = new List<VmUchiwakeSearchRet>();
                    foreach (VmUchiwakeSearchRet vmUchiarray in vmUchidataarray)
                    {
                        // vmInf and both detail objects are replaced by lookups below. Only the
                        // new vmTekiyo matters, as the fallback when no note row matches.
                        UdtIOUchiwakeInf vmInf = new UdtIOUchiwakeInf();
                        UdtIOUchiwakeDetail vmDetail1 = new UdtIOUchiwakeDetail();
                        UdtIOUchiwakeDetail vmDetail2 = new UdtIOUchiwakeDetail();
                        UdtIOUchiwakeTekiyo vmTekiyo = new UdtIOUchiwakeTekiyo();

                        vmSearch = new VmHikakuSearch();

                        // 仮登録で他のユーザが使用中か判定
                        vmSearch.Lockflg = false;
                        // An empty LOGIN_ID or one equal to the current user leaves the row
                        // unlocked.
                        if (!string.IsNullOrEmpty(vmUchiarray.UchiwakeInf.LOGIN_ID) && vmUchiarray.UchiwakeInf.LOGIN_ID != userId)
                        {
                            vmSearch.Lockflg = true;
                        }

                        vmInf = vmUchiarray.UchiwakeInf;
                        // Takes the first detail row whose DETAIL_KBN equals the first comparison
                        // selection. Its fields fill every …1 value on the row.
                        vmDetail1 = vmUchiarray.UchiwakeDetail.Where(x => x.DETAIL_KBN == hikakuTaisho1).FirstOrDefault();
                        // When no note row matches, vmTekiyo stays a new empty object, so
                        // HikakuTekiyo takes that object's TEKIYO_NM.
                        if (vmUchiarray.UchiwakeTekiyo.Count > 0)
                        {
                            vmTekiyo = vmUchiarray.UchiwakeTekiyo.Where(x => x.DETAIL_KBN == hikakuTaisho1).FirstOrDefault() ?? vmTekiyo;
                        }

                        vmSearch.HikakuNo = vmDetail1.UCHIWAKE_NO;
                        vmSearch.HikakuNm = vmDetail1.UCHIWAKE_NM;
                        vmSearch.HikakuSu1 = vmDetail1.UCHIWAKE_SU;
                        vmSearch.TaniNm1 = vmDetail1.TANI_NM;
                        vmSearch.HikakuTn1 = vmDetail1.UCHIWAKE_TN;
                        vmSearch.HikakuTekiyo = vmTekiyo.TEKIYO_NM;
                        if (vmDetail1.UCHIWAKE_BIKO != null)
                        {
                            // Keeps only the first line of the remark. Because the cut is at
                            // indexAdd + 1, the CR is kept, e.g. "AB\r\nCD" gives IndexOf 2 and
                            // Substring(0, 3) = "AB\r". A null remark leaves HikakuBiko1 unset.
                            indexAdd = vmDetail1.UCHIWAKE_BIKO.IndexOf("\r\n");
                            vmSearch.HikakuBiko1 = indexAdd < 0 ? vmDetail1.UCHIWAKE_BIKO : vmDetail1.UCHIWAKE_BIKO.Substring(0, indexAdd + 1);
                        }

                        // The unit-price rounding code is stored on the row, but only the amount
                        // rounding code (KinHasuChoseiCd) is applied here.
                        vmSearch.HasuChoseiCd = vmInf.UCHIWAKE_TN_HASU_CHOSEI_CD;
                        vmSearch.KinHasuChoseiCd = vmInf.UCHIWAKE_KIN_HASU_CHOSEI_CD;
                        // Lifted decimal? arithmetic gives null when either price or quantity is
                        // null. Otherwise the amount is price times quantity, e.g. 1250.5 × 3 =
                        // 3751.5, which AdjustNumeric then rounds according to KinHasuChoseiCd.
                        decimal? total = vmSearch.HikakuTn1 * vmSearch.HikakuSu1;
                        vmSearch.HikakuKg1 = this.mitsumoriCalc.HasuKeisan.AdjustNumeric(total, vmSearch.KinHasuChoseiCd);
                        // Comments, colours, kind and display order come from the shared header
                        // (vmInf), so both comparison sides show the same values for these.
                        vmSearch.Comment1 = vmInf.UCHIWAKE_COMMENT;
                        vmSearch.Comment2 = vmInf.UCHIWAKE_COMMENT_2;
                        vmSearch.CommentColor1 = vmInf.UCHIWAKE_COMMENT_COLOR;
                        vmSearch.CommentColor2 = vmInf.UCHIWAKE_COMMENT_COLOR_2;
                        vmSearch.ShubetsuKbn = vmInf.UCHIWAKE_SHUBETSU_KBN;
                        vmSearch.ZokuseiKbn = vmUchiarray.UchiwakeZokuseiKeiKbn;
                        vmSearch.KinUchiKbn1 = vmDetail1.UCHIWAKE_KIN_UCHI_KBN;
                        vmSearch.NmPath = vmUchiarray.UchiwakeNmPath;
                        vmSearch.DISP_NO = vmInf.DISP_NO;

                        // The second side reads a different detail row but reuses the first side's
                        // amount rounding code, so both amounts are rounded the same way.
                        vmDetail2 = vmUchiarray.UchiwakeDetail.Where(x => x.DETAIL_KBN == hikakuTaisho2).FirstOrDefault();
                        vmSearch.HikakuSu2 = vmDetail2.UCHIWAKE_SU;
                        vmSearch.TaniNm2 = vmDetail2.TANI_NM;
                        vmSearch.HikakuTn2 = vmDetail2.UCHIWAKE_TN;
                        decimal? total2 = vmSearch.HikakuTn2 * vmSearch.HikakuSu2;
                        vmSearch.HikakuKg2 = this.mitsumoriCalc.HasuKeisan.AdjustNumeric(total2, vmSearch.KinHasuChoseiCd);
                        vmSearch.KinUchiKbn2 = vmDetail2.UCHIWAKE_KIN_UCHI_KBN;
                        // The full remark is assigned first and then trimmed to its first line
                        // when not null, matching the first side's handling.
                        vmSearch.HikakuBiko2 = vmDetail2.UCHIWAKE_BIKO;
                        if (vmDetail2.UCHIWAKE_BIKO != null)
                        {
                            indexAdd = vmDetail2.UCHIWAKE_BIKO.IndexOf("\r\n");
                            vmSearch.HikakuBiko2 = indexAdd < 0 ? vmDetail2.UCHIWAKE_BIKO : vmDetail2.UCHIWAKE_BIKO.Substring(0, indexAdd + 1);
                        }
                        vmSearch.Rownum = cnt;

                        cnt++;
                        // Row and source object are appended together to keep the two lists
                        // aligned.
                        this.hikakuSearchList.Add(vmSearch);
                        this.vmUchiSearchRet.Add(vmUchiarray);
                    }
                    break;
                case E015_010_UchiwakeMeisaiKensaku.UCHIMEI_KBN.MEISAI:
                    // 明細の取得
                    var meisaidata = this.meiSearchRet.OrderBy(x => x.UchiwakeNo).Select(x => x.UchiwakeNo).Distinct();
                    var result = await this.getMeisaiDataAsync(meisaidata.Select(x => new UdtKeyMeisaiInfPrm
                    {
                        BUKEN_NO = this.prm.BUKEN_NO,
                        NAIYO_PATTERN_NO = this.prm.NAIYO_PATTERN_NO,
                        UCHIWAKE_NO = x
                    }));
                    var vmMeidataarray = result?.ToList();
                    if (vmMeidataarray == null || vmMeidataarray.Count() < 1)
                        return false;
                    // Filled in the same order as hikakuSearchList so indices correspond.
                    this.vmMeiSearchRet = new List<VmMeisaiSearchRet>();
                    foreach (var vmMeisai in vmMeidataarray)
                    {
                        UdtIOMeisaiInf vmInf = new UdtIOMeisaiInf();
                        UdtIOMeisaiDetail vmDetail1 = new UdtIOMeisaiDetail();
                        UdtIOMeisaiDetail vmDetail2 = new UdtIOMeisaiDetail();
                        UdtIOMeisaiTekiyo vmTekiyo = new UdtIOMeisaiTekiyo();

                        vmSearch = new VmHikakuSearch();

                        // 仮登録で他のユーザが使用中か判定
                        vmSearch.Lockflg = false;
                        // The lock owner comes from the earlier search results, not from the
                        // fetched data. First() requires a search row with the same uchiwake and
                        // meisai numbers to exist for every fetched meisai.
                        var retlst = this.meiSearchRet.Where(x => x.UchiwakeNo == vmMeisai.MeisaiInf.UCHIWAKE_NO && x.MeisaiNo == vmMeisai.MeisaiInf.MEISAI_NO)
                            .Select(x => x.LOGIN_ID).First();
                        if (!string.IsNullOrEmpty(retlst) && retlst != userId)
                        {
                            vmSearch.Lockflg = true;
                        }

                        vmInf = vmMeisai.MeisaiInf;
                        vmDetail1 = vmMeisai.MeisaiDetail.Where(x => x.DETAIL_KBN == hikakuTaisho1).FirstOrDefault();
                        if (vmMeisai.MeisaiTekiyo.Count > 0)
                        {
                            vmTekiyo = vmMeisai.MeisaiTekiyo.Where(x => x.DETAIL_KBN == hikakuTaisho1).FirstOrDefault() ?? vmTekiyo;
                        }

                        // In this mode HikakuNo holds the meisai number, and UchiwakeNo is filled
                        // as well so the row keeps its parent uchiwake. The uchiwake branch never
                        // sets it.
                        vmSearch.HikakuNo = vmDetail1.MEISAI_NO;
                        vmSearch.UchiwakeNo = vmInf.UCHIWAKE_NO;
                        vmSearch.HikakuNm = vmDetail1.MEISAI_NM;
                        vmSearch.HikakuSu1 = vmDetail1.MEISAI_SU;
                        vmSearch.TaniNm1 = vmDetail1.TANI_NM;
                        vmSearch.HikakuTn1 = vmDetail1.MEISAI_TN;
                        vmSearch.HikakuTekiyo = vmTekiyo.TEKIYO_NM;
                        if (vmDetail1.MEISAI_BIKO != null)
                        {
                            indexAdd = vmDetail1.MEISAI_BIKO.IndexOf("\r\n");
                            vmSearch.HikakuBiko1 = indexAdd < 0 ? vmDetail1.MEISAI_BIKO : vmDetail1.MEISAI_BIKO.Substring(0, indexAdd + 1);
                        }
                        vmSearch.KinHasuChoseiCd = vmInf.KIN_HASU_CHOSEI_CD;                // 端数調整
                        vmSearch.HasuChoseiCd = vmInf.HASU_CHOSEI_CD;                       // 端数調整
                        decimal? total = vmSearch.HikakuTn1 * vmSearch.HikakuSu1;
                        vmSearch.HikakuKg1 = this.mitsumoriCalc.HasuKeisan.AdjustNumeric(total, vmSearch.KinHasuChoseiCd);
                        vmSearch.Comment1 = vmInf.MEISAI_COMMENT;
                        vmSearch.Comment2 = vmInf.MEISAI_COMMENT_2;
                        vmSearch.CommentColor1 = vmInf.MEISAI_COMMENT_COLOR;
                        vmSearch.CommentColor2 = vmInf.MEISAI_COMMENT_COLOR_2;
                        // Unlike the uchiwake branch, no ShubetsuKbn is set for meisai rows.
                        vmSearch.ZokuseiKbn = vmMeisai.MeisaiZokuseiKeiKbn;
                        vmSearch.KinUchiKbn1 = vmDetail1.MEISAI_KIN_UCHI_KBN;
                        vmSearch.NmPath = vmMeisai.MeisaiNmPath;
                        vmSearch.DISP_NO = vmInf.DISP_NO;
                        // Same pairing as the uchiwake branch: second-side quantity, unit and
                        // price come from the row matching hikakuTaisho2, rounded with the
                        // header's amount code.
                        vmDetail2 = vmMeisai.MeisaiDetail.Where(x => x.DETAIL_KBN == hikakuTaisho2).FirstOrDefault();
                        vmSearch.HikakuSu2 = vmDetail2.MEISAI_SU;
                        vmSearch.TaniNm2 = vmDetail2.TANI_NM;
                        vmSearch.HikakuTn2 = vmDetail2.MEISAI_TN;
                        decimal? total2 = vmSearch.HikakuTn2 * vmSearch.HikakuSu2;
                        vmSearch.HikakuKg2 = this.mitsumoriCalc.HasuKeisan.AdjustNumeric(total2, vmSearch.KinHasuChoseiCd);
                        vmSearch.KinUchiKbn2 = vmDetail2.MEISAI_KIN_UCHI_KBN;
                        vmSearch.HikakuBiko2 = vmDetail2.MEISAI_BIKO;
                        if (vmDetail2.MEISAI_BIKO != null)
                        {
                            indexAdd = vmDetail2.MEISAI_BIKO.IndexOf("\r\n");
                            vmSearch.HikakuBiko2 = indexAdd < 0 ? vmDetail2.MEISAI_BIKO : vmDetail2.MEISAI_BIKO.Substring(0, indexAdd + 1);
                        }
                        vmSearch.Rownum = cnt;

                        cnt++;
                        this.hikakuSearchList.Add(vmSearch);
                        this.vmMeiSearchRet.Add(vmMeisai);
                    }
                    break;
                default:
                    return true;
            }

            // 合計・単価積算の算出結果セット
            this.setKesanClass();

            // The method's overall result is whatever the final judgement step returns.
            return await this.setUchiwakemeisaiKaiJugde();
        }

        /// <summary>
        /// 若番指定場合の処理
        /// 下書見積書画面を再表示する
        /// </summary>
        /// <returns></returns>
        public async Task<bool> setUchiwakemeisaiKaiJugdeSeikei()
        {
            // With one or fewer kai there is nothing to reshape, so it succeeds without any
            // checks.
            if (this.mitsumoriCalc.KaiNum <= 1)
                return true;

            // Checks run in order and stop at the first failure, so later checks never see data
            // that failed an earlier one. Processing continues past HasErrorAll only when it is
            // true.
            if (!MitPanel.JugdeInputData()) return false;
            if (!await MitPanel.JugdeCopy()) return false;
            if (!await MitPanel.JugdeEqual()) return false;
            if (!MitPanel.HasErrorAll) return false;
            // ItemCheck returns a nullable bool. Both null and false are treated as an input error
            // below.
            var hasCheck = MitPanel.ItemCheck();

            // 入力チェックエラー
            if (!hasCheck.HasValue || !hasCheck.Value)
            {
                // Focus goes back to the unit-price view when that display mode is active,
                // otherwise to the detail spread grid. The same rule is repeated after every
                // failure and at the end.
                if (MitPanel.NowDispKbn == ent.GamenHyoujiKbn.TANKA_TOITSU)
                {
                    this.tankaToitsuMeisai.Focus();
                }
                else
                {
                    this.MITSUMORI_ShousaiSpreadGrid.Focus();
                }
                return false;
            }

            // 入力チェックエラー
            if (!await MitPanel.AddVk())
            {
                if (MitPanel.NowDispKbn == ent.GamenHyoujiKbn.TANKA_TOITSU)
                {
                    this.tankaToitsuMeisai.Focus();
                }
                else
                {
                    this.MITSUMORI_ShousaiSpreadGrid.Focus();
                }
                return false;
            }
            //一度成形をクリア
            mitsumoriCalc.Seikei.XmlMitBukData.IUchiwakemeisaiKaiJugde.HasSeikei = false;
            // Both HasSeikei flags are cleared before MitsumoriSeikei runs, so that call starts
            // with neither flag set.
            mitsumoriCalc.Seikei.XmlMitBukData.IMitCommon.HasSeikei = false;

            // 画面上の物件全体の成形も含めすべて成形処理を行う。
            await mitsumoriCalc.MitsumoriSeikei(false);
            // Set after the reshaping completes and before the screen data is rebuilt by
            // setDateVm.
            this.mPanel.firstMitSeikei = true;
            //再描画
            if (!MitPanel.setDateVm()) return false;

            // On success focus follows the same display-mode rule and the method returns true.
            if (MitPanel.NowDispKbn == ent.GamenHyoujiKbn.TANKA_TOITSU)
            {
                this.tankaToitsuMeisai.Focus();
            }
            else
            {
                this.MITSUMORI_ShousaiSpreadGrid.Focus();
            }
            return true;
        }
    }
}
