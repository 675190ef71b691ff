/*
 * Builds the request object for saving the filtered estimate list, held in the shared updateList
 * field. setUpdateData rebuilds that object from scratch. It sets the property number and an
 * option code from the running App's option code. Then, depending on uchiMeiKbn, it collects
 * breakdown (UCHIWAKE) or detail (MEISAI) rows that carry an update code, plus their summary
 * lists. setClearData also replaces updateList, but fills only the info list, from the grid's
 * selected rows after blanking their comment colours. Because both methods overwrite the same
 * field, whichever ran last decides what a later save sends.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using K_ESCOMPASS_COMMON_LIB.DataObject.ViewModel;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using K_ESCOMPASS_COMMON_LIB.DataObject.WebService;
using K_ESCOMPASS_CLIENT_LIB.Constant;
using SYMETEC_COMMON_LIB.Utility;
using K_ESCOMPASS_COMMON_LIB.Utility;
using K_ESCOMPASS_CLIENT.Model;

namespace K_ESCOMPASS_CLIENT.View
{
    /// <summary>
    /// E015_020_ShiborikomiList.xaml の相互作用ロジック
    /// </summary>
    public partial class E015_020_ShiborikomiList
    {

        /// <summary>
        /// 更新データをセットする関数
        /// </summary>
        private void setUpdateData()
        {
            //初期化
            updateList = new WsWriteMitsumoriPrm();
            // Every list starts empty rather than null, so the Concat calls below have a source to
            // append to, and lists the chosen case never touches are sent empty.
            updateList.UchiwakeInf = new List<UdtIOUchiwakeInf>();
            updateList.UchiwakeDetail = new List<UdtIOUchiwakeDetail>();
            updateList.UchiwakeTekiyo = new List<UdtIOUchiwakeTekiyo>();
            updateList.MeisaiInf = new List<UdtIOMeisaiInf>();
            updateList.MeisaiDetail = new List<UdtIOMeisaiDetail>();
            updateList.MeisaiTekiyo = new List<UdtIOMeisaiTekiyo>();
            updateList.MeisaiDALRIVOBikoList = new List<UdtIOMeisaiDALRIVOBiko>();

            updateList.BukenNo = mitPanel.BukenInfo.BUKEN_NO;

            // K3085 also sends the whole property info and takes the option code from
            // KengenUtility, K3086 uses DALRIVO, and any other option code falls back to JUTYU.
            if (((App)Application.Current).OptionCode == ClientConstant.OPT_CODE.K3085)
            {
                updateList.BukenInf = this.mitPanel.BukenInfo;
                updateList.Option_Cd = K_ESCOMPASS_CLIENT.Utility.KengenUtility.GetOptionCode();
            }
            //FJTオプションの場合はオプションコードを 4 に設定します。
            else if (((App)Application.Current).OptionCode == ClientConstant.OPT_CODE.K3086)
            {
                updateList.Option_Cd = (int)OPTION_CODE.DALRIVO;
            }
            else
            {
                updateList.Option_Cd = (int)OPTION_CODE.JUTYU;
            }

            // For a uchiMeiKbn value matching neither case, only the property number and option
            // code are set and every list stays empty.
            switch ((UCHIMEI_KBN)uchiMeiKbn)
            {
                // 内訳検索の場合
                case UCHIMEI_KBN.UCHIWAKE:
                    //内訳情報(CheckBoxにチェックのみの場合は、データ行（UchiwakeInf）にはUPDATE_CDがないのでそれを除外する必要がある)
                    foreach (VmUchiwakeSearchRet rData in vmUchiSearchRet)
                    {
                        // Rows with a null or empty UPDATE_CD are skipped, so three rows of which
                        // one is marked "U" give a UchiwakeInf of one element.
                        if (!string.IsNullOrEmpty(rData.UchiwakeInf.UPDATE_CD))
                        {
                            IList<UdtIOUchiwakeInf> UchiwakeInfs = new List<UdtIOUchiwakeInf>();
                            UchiwakeInfs.Add(rData.UchiwakeInf);

                            // Each kept row is wrapped in a one-element list so it can be appended
                            // with Concat, which leaves UchiwakeInf a deferred sequence.
                            updateList.UchiwakeInf = updateList.UchiwakeInf.Concat(UchiwakeInfs);
                        }
                    }
                    //内訳明細
                    foreach (VmUchiwakeSearchRet rData in vmUchiSearchRet)
                    {
                        //DateSetはnullは指定できないため、配列にして登録している
                        UdtIOUchiwakeDetail[] nulluchiDetail = rData.UchiwakeDetail.Where(d => !string.IsNullOrEmpty(d.UPDATE_CD)).ToArray();
                        // ToArray runs the filter now, so the array holds the detail lines whose
                        // UPDATE_CD is non-empty at this moment.
                        updateList.UchiwakeDetail = updateList.UchiwakeDetail.Concat(nulluchiDetail);
                    }
                    //内訳摘要
                    IList<UdtIOUchiwakeTekiyo> sUchiwakeTekiyo = CommonUtility.DeepCopy(mitsumoriCalc.UchiwakeCalc.UchiwakeTekiyoList);
                    // This filter keeps entries whose UPDATE_CD is merely non-null, so an empty
                    // string passes, unlike the IsNullOrEmpty checks on rows and details.
                    updateList.UchiwakeTekiyo = sUchiwakeTekiyo.Where(A => A.UPDATE_CD != null).ToArray();
                    break;
                // 明細検索の場合
                case UCHIMEI_KBN.MEISAI:
                    //明細情報(CheckBoxにチェックのみの場合は、データ行（MeisaiInf）にはUPDATE_CDがないのでそれを除外する必要がある)
                    foreach (VmMeisaiSearchRet rData in vmMeiSearchRet)
                    {
                        if (!string.IsNullOrEmpty(rData.MeisaiInf.UPDATE_CD))
                        {
                            IList<UdtIOMeisaiInf> MeisaiInfs = new List<UdtIOMeisaiInf>();
                            MeisaiInfs.Add(rData.MeisaiInf);

                            updateList.MeisaiInf = updateList.MeisaiInf.Concat(MeisaiInfs);
                        }
                    }
                    //明細明細
                    foreach (VmMeisaiSearchRet rData in vmMeiSearchRet)
                    {
                        //DateSetはnullは指定できないため、配列にして登録している
                        UdtIOMeisaiDetail[] nulluchiDetail =  rData.MeisaiDetail.Where(d => !string.IsNullOrEmpty(d.UPDATE_CD)).ToArray();
                        updateList.MeisaiDetail = updateList.MeisaiDetail.Concat(nulluchiDetail);

                        // Only under option K3086 does a detail row also produce a remark entry;
                        // other option codes leave MeisaiDALRIVOBikoList empty.
                        if (((App)Application.Current).OptionCode == ClientConstant.OPT_CODE.K3086)
                        {
                            // The estimate code picks which original TEI_KBN counts. DEFAULT
                            // applies when IsTeiBuken_DALRIVO is false, and RYUKOU applies when
                            // it is true.
                            if (!dalrivo_common.IsTeiBuken_DALRIVO(mitPanel.BukenInfo.MITSUMORICODE_TXT))
                            {
                                // Any means a row adds at most one remark entry, however many of
                                // its detail lines have a non-empty UPDATE_TANKA with MOTO_TEI_KBN
                                // of DEFAULT.
                                if (rData.MeisaiDetail.Any(x => (!string.IsNullOrEmpty(x.UPDATE_TANKA)) && x.MOTO_TEI_KBN == (int)DALRIVO_TEI_KBN.DEFAULT))
                                {
                                    IList<UdtIOMeisaiDALRIVOBiko> MeisaiDALRIVOBiko = new List<UdtIOMeisaiDALRIVOBiko>();
                                    UdtIOMeisaiDALRIVOBiko udtMeisaiDALRIVOBiko = new UdtIOMeisaiDALRIVOBiko();
                                    // The remark entry carries only the property number and detail
                                    // number taken from the row's info.
                                    udtMeisaiDALRIVOBiko.BUKEN_NO = rData.MeisaiInf.BUKEN_NO;
                                    udtMeisaiDALRIVOBiko.MEISAI_NO = rData.MeisaiInf.MEISAI_NO;
                                    MeisaiDALRIVOBiko.Add(udtMeisaiDALRIVOBiko);
                                    updateList.MeisaiDALRIVOBikoList = updateList.MeisaiDALRIVOBikoList.Concat(MeisaiDALRIVOBiko);
                                }
                            }
                            else if (dalrivo_common.IsTeiBuken_DALRIVO(mitPanel.BukenInfo.MITSUMORICODE_TXT))
                            {
                                // Same rule as the DEFAULT branch, but a detail line counts only
                                // when its original TEI_KBN is RYUKOU.
                                if (rData.MeisaiDetail.Any(x => (!string.IsNullOrEmpty(x.UPDATE_TANKA)) && x.MOTO_TEI_KBN == (int)DALRIVO_TEI_KBN.RYUKOU))
                                {
                                    IList<UdtIOMeisaiDALRIVOBiko> MeisaiDALRIVOBiko = new List<UdtIOMeisaiDALRIVOBiko>();
                                    UdtIOMeisaiDALRIVOBiko udtMeisaiDALRIVOBiko = new UdtIOMeisaiDALRIVOBiko();
                                    udtMeisaiDALRIVOBiko.BUKEN_NO = rData.MeisaiInf.BUKEN_NO;
                                    udtMeisaiDALRIVOBiko.MEISAI_NO = rData.MeisaiInf.MEISAI_NO;
                                    MeisaiDALRIVOBiko.Add(udtMeisaiDALRIVOBiko);
                                    updateList.MeisaiDALRIVOBikoList = updateList.MeisaiDALRIVOBikoList.Concat(MeisaiDALRIVOBiko);
                                }
                            }
                        }
                    }
                    //明細摘要
                    IList<UdtIOMeisaiTekiyo> sMeisaiTekiyo = CommonUtility.DeepCopy(mitsumoriCalc.MeisaiCalc.MeisaiTekiyoList);
                    // As with the breakdown summaries, an empty UPDATE_CD still passes this
                    // null-only filter.
                    updateList.MeisaiTekiyo = sMeisaiTekiyo.Where(A => A.UPDATE_CD != null).ToArray();
                    break;
            }
        }



        /// <summary>
        /// 更新用データクリア
        /// </summary>
        private void setClearData()
        {
            //初期化
            updateList = new WsWriteMitsumoriPrm();

            // Unlike setUpdateData, the lists are not initialised here; only the one info list
            // assigned in the chosen case is filled in.
            updateList.BukenNo = mitPanel.BukenInfo.BUKEN_NO;

            switch ((UCHIMEI_KBN)uchiMeiKbn)
            {
                // 内訳検索の場合
                case UCHIMEI_KBN.UCHIWAKE:
                    IList<UdtIOUchiwakeInf> clearInfo = new List<UdtIOUchiwakeInf>();
                    // Every selected row is taken, whatever its UPDATE_CD, and its info object is
                    // changed in place, so the grid's row data changes too.
                    foreach (VmUchiwakeSearchRet rData in spread.SelectedItems)
                    {
                        rData.UchiwakeInf.UCHIWAKE_COMMENT_COLOR = null;
                        rData.UchiwakeInf.UCHIWAKE_COMMENT_COLOR_2 = null;
                        // Marking the row "U" gives it a non-empty update code, the condition
                        // setUpdateData uses to include info rows.
                        rData.UchiwakeInf.UPDATE_CD = "U";
                        clearInfo.Add(rData.UchiwakeInf);
                    }
                    // The list replaces rather than extends UchiwakeInf; with no rows selected, it
                    // is sent empty.
                    updateList.UchiwakeInf = clearInfo;
                    break;
                // 明細検索の場合
                case UCHIMEI_KBN.MEISAI:
                    IList<UdtIOMeisaiInf> clearMeiInfo = new List<UdtIOMeisaiInf>();
                    foreach (VmMeisaiSearchRet rData in spread.SelectedItems)
                    {
                        rData.MeisaiInf.MEISAI_COMMENT_COLOR = null;
                        rData.MeisaiInf.MEISAI_COMMENT_COLOR_2 = null;

                        rData.MeisaiInf.UPDATE_CD = "U";
                        clearMeiInfo.Add(rData.MeisaiInf);
                    }
                    // Detail rows get the same treatment as the breakdown case: colours nulled,
                    // code "U", list replaced.
                    updateList.MeisaiInf = clearMeiInfo;
                    break;
            }
        }



        #region browse設定

        /// <summary>
        /// 列名(左端ヘッダ)一覧を返します
        /// </summary>
        /// <param name="colmnName"></param>
        /// <returns></returns>
        private string[] GetColumnHeaderInfo(string colmnName)
        {
            // Empty pieces are dropped. With a delimiter of "," the text "A,,B," gives {"A","B"},
            // and a null colmnName throws before splitting.
            return colmnName.Split(new string[] { COL_DELIMITER }, StringSplitOptions.RemoveEmptyEntries);
        }


        /// <summary>
        /// 背景色設定
        /// </summary>
        public async Task<bool> SetHaitaAsync()
        {
            // The result is the negation of hasHaitaAsync, so this returns true only when that
            // check reports false.
            var ret = !await this.hasHaitaAsync();

            return ret;
        }


        #endregion browse設定

    }
}
