/*
 * Turns the edited rows of the comparison grid into the update payload for either breakdown
 * (UCHIWAKE) or line-item (MEISAI) data, chosen by uchiMeiKbn. For each grid row whose UpdateCd is
 * set, getUpdateData finds the loaded record with the same number in uchiwakeUpdateData or
 * meisaiUpdateData. It writes the grid's quantities, prices, units, weights, names and remarks
 * into that record's header, detail and remark objects in place. It then gathers those same
 * objects into three lists stored in wsUchiData or wsMeiData. resetUpdateCd clears the row flags,
 * so it has to run after getUpdateData, because rows with a null UpdateCd are skipped.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using GrapeCity.Windows.SpreadGrid;
using IG_CLIENT_CUSTOM;
using GC_CLIENT_CUSTOM;
using SYMETEC_CLIENT_CUSTOM;
using BRATEFEN;
using K_BH_CLIENT;
using K_BH_COMMON_LIB.DataObject.UserDataType;
using K_ESCOMPASS_CLIENT_CUSTOM;
using K_ESCOMPASS_CLIENT_LIB;
using K_ESCOMPASS_CLIENT_USER;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using K_ESCOMPASS_COMMON_LIB.DataObject.ViewModel;
using K_ESCOMPASS_COMMON_LIB.DataObject.WebService;
using Newtonsoft.Json;
using Infragistics.Windows.DockManager.Events;
using K_ESCOMPASS_CLIENT.Common.Utility;
using K_ESCOMPASS_CLIENT_LIB.Constant;
using K_ESCOMPASS_COMMON_LIB.Constant;
using BRATEFEN.Utility;
using System.Windows.Interactivity;
using System.Threading.Tasks;
using SYMETEC_KBL_LIB;

namespace K_ESCOMPASS_CLIENT.View
{
    /// <summary>
    /// E110_020_TankaZoGenSet.xaml の相互作用ロジック
    /// </summary>
    public partial class E110_020_TankaZoGenSet : IG_CLIENT_CUSTOM.KXamRibbonWindow
    {
        /// <summary>
        /// 画面上のデータから更新用のデータを作成する
        /// </summary>
        private void getUpdateData()
        {
            // 比較一覧上の更新行抽出
            var vmHikaku = new List<VmHikakuSearch>();
            // Only rows the user touched carry an UpdateCd ("U" for change, "D" for delete), so
            // untouched rows add nothing to the payload; with no flagged rows the lists below stay
            // empty but are still stored.
            vmHikaku = hikakuSearchListEdit.Where(hikakuItem => hikakuItem.UpdateCd != null).ToList<VmHikakuSearch>();

            switch (uchiMeiKbn)
            {
                // The breakdown branch; each flagged row's HikakuNo is matched against
                // UCHIWAKE_NO, and First throws InvalidOperationException if no loaded record has
                // that number.
                case UCHIMEI_KBN.UCHIWAKE:
                    //見積番号から内訳明細データを取得
                    VmUchiwakeSearchRet vmUchiSearch = new VmUchiwakeSearchRet();

                    var lstUchiInf = new List<UdtIOUchiwakeInf>();
                    var lstUchiDetail = new List<UdtIOUchiwakeDetail>();
                    var lstUchiTekiyo = new List<UdtIOUchiwakeTekiyo>();

                    //更新用
                    foreach (VmHikakuSearch hikakuItem in vmHikaku)
                    {
                        //内訳番号が等しいレコードを抽出
                        vmUchiSearch = this.uchiwakeUpdateData.Where(detail => detail.UchiwakeInf.UCHIWAKE_NO == hikakuItem.HikakuNo).First<VmUchiwakeSearchRet>();

                        // The header only changes for a delete; on "U" it is still added to the
                        // list but keeps whatever UPDATE_CD it already had.
                        if (hikakuItem.UpdateCd == "D")
                        {
                            vmUchiSearch.UchiwakeInf.UPDATE_CD = hikakuItem.UpdateCd;
                        }
                        
                        // The header is added for every flagged row, so a HikakuNo appearing twice
                        // in the grid adds the same header object twice.
                        lstUchiInf.Add(vmUchiSearch.UchiwakeInf);

                        foreach (var uchiDetail in vmUchiSearch.UchiwakeDetail)
                        {
                            if (hikakuItem.UpdateCd == "U")
                            {
                                // Grid columns 1 and 2 map to the details whose MOTO_TEI_KBN
                                // equals hikakuTaisho1 or hikakuTaisho2; if both fields hold the
                                // same value, both blocks run and column 2's values overwrite
                                // column 1's.
                                if (uchiDetail.MOTO_TEI_KBN == hikakuTaisho1)
                                {
                                    // A changed quantity zeroes the kind flag and drops the
                                    // formula before storing the typed number, e.g. SU 10 with
                                    // grid 12 gives flag 0, formula null, SU 12; an equal value
                                    // leaves flag and formula untouched.
                                    if (uchiDetail.UCHIWAKE_SU != hikakuItem.HikakuSu1)
                                    {
                                        uchiDetail.UCHIWAKE_SU_UCHI_KBN = 0;
                                        uchiDetail.UCHIWAKE_SU_KEISANSHIKI = null;
                                        uchiDetail.UCHIWAKE_SU = hikakuItem.HikakuSu1;
                                    }
                                    if (uchiDetail.UCHIWAKE_TN != hikakuItem.HikakuTn1)
                                    {
                                        // A changed unit price resets UCHIWAKE_KIN_UCHI_KBN (the
                                        // amount flag, not a TN flag) and the price formula, then
                                        // stores the grid price.
                                        uchiDetail.UCHIWAKE_KIN_UCHI_KBN = 0;
                                        uchiDetail.UCHIWAKE_TN_KEISANSHIKI = null;
                                        uchiDetail.UCHIWAKE_TN = hikakuItem.HikakuTn1;
                                    }
                                    // Unit name and weight are copied without comparison, so they
                                    // always take the grid values for a matching detail.
                                    uchiDetail.TANI_NM = hikakuItem.TaniNm1;
                                    uchiDetail.UCHIWAKE_KG = hikakuItem.HikakuKg1;
                                }
                                if (uchiDetail.MOTO_TEI_KBN == hikakuTaisho2)
                                {
                                    if (uchiDetail.UCHIWAKE_SU != hikakuItem.HikakuSu2)
                                    {
                                        uchiDetail.UCHIWAKE_SU_UCHI_KBN = 0;
                                        uchiDetail.UCHIWAKE_SU_KEISANSHIKI = null;
                                        uchiDetail.UCHIWAKE_SU = hikakuItem.HikakuSu2;

                                    }
                                    if (uchiDetail.UCHIWAKE_TN != hikakuItem.HikakuTn2)
                                    {
                                        uchiDetail.UCHIWAKE_KIN_UCHI_KBN = 0;
                                        uchiDetail.UCHIWAKE_TN_KEISANSHIKI = null;
                                        uchiDetail.UCHIWAKE_TN = hikakuItem.HikakuTn2;
                                    }
                                    uchiDetail.TANI_NM = hikakuItem.TaniNm2;
                                    uchiDetail.UCHIWAKE_KG = hikakuItem.HikakuKg2;
                                }
                                // Every detail of a "U" row is marked "U" and renamed, including
                                // details whose MOTO_TEI_KBN matches neither comparison target.
                                uchiDetail.UPDATE_CD = hikakuItem.UpdateCd;
                                uchiDetail.UCHIWAKE_NM = hikakuItem.HikakuNm;
                            }

                            if (hikakuItem.UpdateCd == "D")
                            {
                                uchiDetail.UPDATE_CD = hikakuItem.UpdateCd;
                            }

                            // All details of the record are added whether or not any field
                            // changed, so the payload carries the full detail set of each flagged
                            // row.
                            lstUchiDetail.Add(uchiDetail);
                        }
                        //摘要が存在しない場合の処理（同）
                        if (vmUchiSearch.UchiwakeTekiyo.Count < 1 && !string.IsNullOrEmpty(hikakuItem.HikakuTekiyo))
                        {
                            // With no stored remark and a non-empty grid remark, one new remark is
                            // built per detail, even for a "D" row; detail counts of 2 give 2
                            // remark objects.
                            foreach (var uchiDetail in vmUchiSearch.UchiwakeDetail)
                            {
                                UdtIOUchiwakeTekiyo tekiyo = new UdtIOUchiwakeTekiyo();

                                // Only the detail with MOTO_TEI_KBN 0 gets the text and an "U"
                                // flag; the others keep the default TEKIYO_NM and UPDATE_CD of a
                                // new object but still get the keys below.
                                if (uchiDetail.MOTO_TEI_KBN == 0)
                                {
                                    tekiyo.TEKIYO_NM = hikakuItem.HikakuTekiyo;
                                    tekiyo.UPDATE_CD = "U";
                                }
                                tekiyo.BUKEN_NO = uchiDetail.BUKEN_NO;
                                // Display order is fixed at 1, since each detail gets exactly one
                                // new remark here.
                                tekiyo.DISP_NO = 1;
                                tekiyo.KARI_UCHIWAKE_NO = uchiDetail.KARI_UCHIWAKE_NO;
                                tekiyo.UCHIWAKE_NO = uchiDetail.UCHIWAKE_NO;
                                tekiyo.MOTO_TEI_KBN = uchiDetail.MOTO_TEI_KBN;
                                lstUchiTekiyo.Add(tekiyo);
                            }
                        }
                        else
                        {
                            // This branch also runs when no remark exists and the grid remark is
                            // empty; the loop then covers an empty list and adds nothing.
                            foreach (var tekiyo in vmUchiSearch.UchiwakeTekiyo)
                            {
                                // On "U" the grid remark replaces the stored text even when it is
                                // empty or unchanged.
                                if (hikakuItem.UpdateCd == "U")
                                {
                                    tekiyo.TEKIYO_NM = hikakuItem.HikakuTekiyo;
                                    tekiyo.UPDATE_CD = hikakuItem.UpdateCd;
                                }
                                if (hikakuItem.UpdateCd == "D")
                                {
                                    tekiyo.UPDATE_CD = hikakuItem.UpdateCd;
                                }

                                lstUchiTekiyo.Add(tekiyo);
                            }
                        }
                    }

                    // 更新用データを作成
                    this.wsUchiData = new WsUchiwakeData();
                    // The three lists hold references to the objects in uchiwakeUpdateData, which
                    // were changed in place, so a later call starts from already-updated values.
                    this.wsUchiData.UchiwakeList = lstUchiInf;
                    this.wsUchiData.UchiwakeDetailList = lstUchiDetail;
                    this.wsUchiData.UchiwakeTekiyoList = lstUchiTekiyo;

                    break;

                // The line-item branch mirrors the breakdown one, matching HikakuNo against
                // MEISAI_NO, with First throwing if nothing matches.
                case UCHIMEI_KBN.MEISAI:
                    //見積番号から見積明細データを取得
                    VmMeisaiSearchRet vmMeiSearch = new VmMeisaiSearchRet();

                    var lstmeiInf = new List<UdtIOMeisaiInf>();
                    var lstmeiDetail = new List<UdtIOMeisaiDetail>();
                    var lstmeiTekiyo = new List<UdtIOMeisaiTekiyo>();

                    //更新用
                    foreach (VmHikakuSearch hikakuItem in vmHikaku)
                    {
                        //明細番号が等しいレコードを抽出
                        vmMeiSearch = this.meisaiUpdateData.Where(detail => detail.MeisaiInf.MEISAI_NO == hikakuItem.HikakuNo).First<VmMeisaiSearchRet>();
                        //品名変更の場合、明細情報の品名もここで変更する 
                        if (hikakuItem.UpdateCd == "U" && vmMeiSearch.MeisaiInf.BUI_NM != hikakuItem.BuiNm)
                        {
                            // Unlike the breakdown header, the line-item header is marked "U" only
                            // when the part name differs; an "U" row with an unchanged name leaves
                            // the header flag as loaded.
                            vmMeiSearch.MeisaiInf.BUI_NM = hikakuItem.BuiNm;
                            vmMeiSearch.MeisaiInf.UPDATE_CD = hikakuItem.UpdateCd;
                        }
                        if (hikakuItem.UpdateCd == "D")
                        {
                            vmMeiSearch.MeisaiInf.UPDATE_CD = hikakuItem.UpdateCd;
                        }
                        //明細をコピー
                        lstmeiInf.Add(vmMeiSearch.MeisaiInf);

                        // Same per-detail rules as the breakdown loop: columns 1 and 2 are routed
                        // by MOTO_TEI_KBN, and changed quantity or price clears the matching
                        // formula and kind flag.
                        foreach (var meiDetail in vmMeiSearch.MeisaiDetail)
                        {
                            if (hikakuItem.UpdateCd == "U")
                            {
                                if (meiDetail.MOTO_TEI_KBN == hikakuTaisho1)
                                {
                                    if (meiDetail.MEISAI_SU != hikakuItem.HikakuSu1)
                                    {
                                        // Example: MEISAI_SU 5 against HikakuSu1 8 sets
                                        // MEISAI_SU_UCHI_KBN 0, clears the formula, and stores 8.
                                        meiDetail.MEISAI_SU_UCHI_KBN = 0;
                                        meiDetail.MEISAI_SU_KEISANSHIKI = null;
                                        meiDetail.MEISAI_SU = hikakuItem.HikakuSu1;
                                    }
                                    if (meiDetail.MEISAI_TN != hikakuItem.HikakuTn1)
                                    {
                                        meiDetail.MEISAI_KIN_UCHI_KBN = 0;
                                        meiDetail.MEISAI_TN_KEISANSHIKI = null;
                                        meiDetail.MEISAI_TN = hikakuItem.HikakuTn1;
                                    }
                                    meiDetail.TANI_NM = hikakuItem.TaniNm1;
                                    meiDetail.MEISAI_KG = hikakuItem.HikakuKg1;
                                }
                                if (meiDetail.MOTO_TEI_KBN == hikakuTaisho2)
                                {
                                    if (meiDetail.MEISAI_SU != hikakuItem.HikakuSu2)
                                    {
                                        meiDetail.MEISAI_SU_UCHI_KBN = 0;
                                        meiDetail.MEISAI_SU_KEISANSHIKI = null;
                                        meiDetail.MEISAI_SU = hikakuItem.HikakuSu2;

                                    }
                                    if (meiDetail.MEISAI_TN != hikakuItem.HikakuTn2)
                                    {
                                        meiDetail.MEISAI_KIN_UCHI_KBN = 0;
                                        meiDetail.MEISAI_TN_KEISANSHIKI = null;
                                        meiDetail.MEISAI_TN = hikakuItem.HikakuTn2;
                                    }
                                    meiDetail.TANI_NM = hikakuItem.TaniNm2;
                                    meiDetail.MEISAI_KG = hikakuItem.HikakuKg2;
                                }
                                // Marking and renaming apply to every detail of the row, not only
                                // the ones matched to a comparison column.
                                meiDetail.UPDATE_CD = hikakuItem.UpdateCd;
                                meiDetail.MEISAI_NM = hikakuItem.HikakuNm;
                            }

                            if (hikakuItem.UpdateCd == "D")
                            {
                                meiDetail.UPDATE_CD = hikakuItem.UpdateCd;
                            }

                            lstmeiDetail.Add(meiDetail);

                        }
                        //摘要が存在しない場合の処理（同）
                        if (vmMeiSearch.MeisaiTekiyo.Count < 1 && !string.IsNullOrEmpty(hikakuItem.HikakuTekiyo))
                        {
                            // As in the breakdown branch, a missing remark with non-empty grid
                            // text creates one remark per detail, and only MOTO_TEI_KBN 0 gets the
                            // text.
                            foreach (var meiDetail in vmMeiSearch.MeisaiDetail)
                            {
                                UdtIOMeisaiTekiyo tekiyo = new UdtIOMeisaiTekiyo();

                                if (meiDetail.MOTO_TEI_KBN == 0)
                                {
                                    tekiyo.TEKIYO_NM = hikakuItem.HikakuTekiyo;
                                    tekiyo.UPDATE_CD = "U";
                                }

                                tekiyo.BUKEN_NO = meiDetail.BUKEN_NO;
                                tekiyo.DISP_NO = 1;
                                tekiyo.KARI_MEISAI_NO = meiDetail.KARI_MEISAI_NO;
                                tekiyo.MEISAI_NO = meiDetail.MEISAI_NO;
                                tekiyo.MOTO_TEI_KBN = meiDetail.MOTO_TEI_KBN;
                                lstmeiTekiyo.Add(tekiyo);
                            }
                        }
                        else
                        {
                            // Existing remarks are always added; "U" overwrites text and flag, and
                            // "D" only sets the flag.
                            foreach (var tekiyo in vmMeiSearch.MeisaiTekiyo)
                            {
                                if (hikakuItem.UpdateCd == "U")
                                {
                                    tekiyo.TEKIYO_NM = hikakuItem.HikakuTekiyo;
                                    tekiyo.UPDATE_CD = hikakuItem.UpdateCd;
                                }
                                if (hikakuItem.UpdateCd == "D")
                                {
                                    tekiyo.UPDATE_CD = hikakuItem.UpdateCd;
                                }

                                lstmeiTekiyo.Add(tekiyo);

                            }
                        }
                    }

                    // 更新用データを作成
                    this.wsMeiData = new WsMeisaiData();
                    // The header, detail and remark lists replace any earlier wsMeiData, while
                    // wsUchiData keeps its previous value.
                    this.wsMeiData.MeisaiList = lstmeiInf;
                    this.wsMeiData.MeisaiDetailList = lstmeiDetail;
                    this.wsMeiData.MeisaiTekiyoList = lstmeiTekiyo;

                    break;

                // Any other uchiMeiKbn builds nothing and leaves both wsUchiData and wsMeiData as
                // they were.
                default:
                    break;
            }
        }

        /// <summary>
        /// 更新区分を初期化
        /// </summary>
        private void resetUpdateCd()
        {
            // 比較一覧上の更新行抽出
            foreach (var vmHikaku in hikakuSearchListEdit)
            {
                // Clearing every flag means a later getUpdateData call finds no rows until the
                // user edits the grid again.
                if (vmHikaku.UpdateCd != null)
                {
                    vmHikaku.UpdateCd = null;
                }
            }
        }
    }
}
