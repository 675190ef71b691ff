/*
 * Prepares one estimate row's data for a save and sets the attribute codes its grid row shows.
 * SetUchiwakeZokuseiChange takes the write parameter and one uchiwake row. It flags that row's
 * info record "D" and drops its detail, tekiyo, keihi and romu records from working copies of the
 * parameter's lists. It then adds the records from GetUchiwakeRec again as "I" inserts under a new
 * provisional number and stores the lists back into the parameter. SetInfToZokuseiKbn turns a
 * row's stored attribute kubun, and KEI_KBN under the current option code when that kubun is 3,
 * into a display kubun and fetches its name with GetHenyoName.
 */
using K_ESCOMPASS_CLIENT.View;
using K_ESCOMPASS_COMMON_LIB.Constant;
using K_ESCOMPASS_COMMON_LIB.DataObject.ViewModel;
using K_ESCOMPASS_COMMON_LIB.DataObject.WebService;
using SYMETEC_COMMON_LIB.Constant;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using SYMETEC_COMMON_LIB.Utility;
using Infragistics.Windows.Controls;
using SYMETEC_COMMON_LIB;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using K_ESCOMPASS_COMMON_LIB.DataObject.DObject;
using K_ESCOMPASS_CLIENT_LIB.Constant;

namespace K_ESCOMPASS_CLIENT.Model
{
    /// <summary>
    /// 見積入力画面
    /// </summary>
    public partial class E010_MitsumoriDataControl
    {
        #region データ書き込みパラメータ作成周辺

        /// <summary>
        /// 附帯情報の作成区分の変更
        /// </summary>
        /// <param name="wsWrite">データ書込み用パラメータ</param>
        /// <param name="udtKihon">見積用訳番情報</param>
        public void SetUchiwakeZokuseiChange(WsWriteMitsumoriPrm wsWrite, UdtIOUchiwakeInf udtKihon)
        {
            // 見積用訳番レコード
            DObjUchiwakeRec uchiwakeData = GetUchiwakeRec(udtKihon);

            #region 作成区分の見積から請求への修正
            
            // All later edits go to the object returned here, not to uchiwakeData, which this
            // method does not use again.
            DObjUchiwakeRec tmpUchiwakeData = CommonUtility.DeepCopy(uchiwakeData);

            // One provisional number is fetched before any record is rebuilt. Every record added
            // below gets this same value in KARI_UCHIWAKE_NO, which keeps the new info record and
            // its child records together while their UCHIWAKE_NO is null.
            long? shinkiUchiwakeNo = this.GetKariUchiwakeNo();
            // Each collection is put into a new list so that records can be removed and added
            // while the deletion queries below still read the unchanged sequences on wsWrite. No
            // change reaches wsWrite until these lists are assigned back at the end.
            List<UdtIOUchiwakeInf> wkUchiwakeInf = wsWrite.UchiwakeInf.ToList(); //書き込みパラメータ.訳番情報
            List<UdtIOUchiwakeDetail> wkUchiwakeDetail = wsWrite.UchiwakeDetail.ToList(); //書き込みパラメータ.訳番明細情報
            List<UdtIOUchiwakeTekiyo> wkUchiwakeTekiyo = wsWrite.UchiwakeTekiyo.ToList(); //書き込みパラメータ.訳番摘要情報
            List<UdtIOUchiwakeKeihiInf> wkUchiwakeKeihiInf = wsWrite.UchiwakeKeihiInf.ToList(); //書き込みパラメータ.説明費情報
            List<UdtIOUchiwakeRomuInf> wkUchiwakeRomuInf = wsWrite.UchiwakeRomuInf.ToList(); //書き込みパラメータ.訳番労務情報

            #region 見積の訳番情報レコード削除

            // 削除
            UdtIOUchiwakeInf updInfo = wsWrite.UchiwakeInf.Where(A => A.UCHIWAKE_NO == udtKihon.UCHIWAKE_NO).First();
            // The info record stays in the list and is flagged "D", so the write still carries it
            // as a delete. First() on the line above throws if wsWrite.UchiwakeInf has no record
            // with this UCHIWAKE_NO, so such a row must already be in the parameter before this is
            // called.
            updInfo.UPDATE_CD = "D";
            // 訳番明細
            var delDetailList = wsWrite.UchiwakeDetail.Where(A => A.UCHIWAKE_NO == udtKihon.UCHIWAKE_NO).ToList();
            // Child records are not flagged. They are only taken out of the working list, so they
            // are absent from the write. delDetailList is a snapshot built with ToList, so the
            // loop never enumerates the list it removes from. If no detail matches, the loop does
            // nothing.
            foreach (UdtIOUchiwakeDetail uchiwakeDetail in delDetailList)
            {
                wkUchiwakeDetail.Remove(uchiwakeDetail);
            }

            // 訳番摘要
            var delTekyoList = wsWrite.UchiwakeTekiyo.Where(A => A.UCHIWAKE_NO == udtKihon.UCHIWAKE_NO).ToList();
            // Tekiyo records for the old number are taken out the same way, from a ToList
            // snapshot, so the enumeration is not disturbed.
            foreach (UdtIOUchiwakeTekiyo uchiwakeTekyo in delTekyoList)
            {
                wkUchiwakeTekiyo.Remove(uchiwakeTekyo);
            }
            // 説明費情報
            var delKeiInfList = wsWrite.UchiwakeKeihiInf.Where(A => A.UCHIWAKE_NO == udtKihon.UCHIWAKE_NO).ToList();
            // Keihi records for the old number are taken out of the working list the same way.
            foreach (UdtIOUchiwakeKeihiInf uchiwakeKeihiInf in delKeiInfList)
            {
                wkUchiwakeKeihiInf.Remove(uchiwakeKeihiInf);
            }
            // 労務情報
            var delRomuInfList = wsWrite.UchiwakeRomuInf.Where(A => A.UCHIWAKE_NO == udtKihon.UCHIWAKE_NO).ToList();
            // Romu records for the old number are taken out the same way. After this,
            // wkUchiwakeInf is the only working list that still holds an entry for the old
            // UCHIWAKE_NO: the "D" record.
            foreach (UdtIOUchiwakeRomuInf uchiwakeRomuInf in delRomuInfList)
            {
                wkUchiwakeRomuInf.Remove(uchiwakeRomuInf);
            }

            #endregion

            #region 仮訳番レコード作成

            // 訳番情報
            tmpUchiwakeData.UchiwakeInf.UPDATE_CD = "I";
            // The re-added record drops its UCHIWAKE_NO and is identified only by the provisional
            // number. "I" marks it as an insert. For example, with UCHIWAKE_NO 5 the list now
            // holds the old record with 5 flagged "D" and this one with a null number,
            // KARI_UCHIWAKE_NO = shinkiUchiwakeNo and "I".
            tmpUchiwakeData.UchiwakeInf.UCHIWAKE_NO = null;
            tmpUchiwakeData.UchiwakeInf.KARI_UCHIWAKE_NO = shinkiUchiwakeNo;
            // This is appended next to the "D" record, so wkUchiwakeInf carries both the delete
            // and the insert for the same row.
            wkUchiwakeInf.Add(tmpUchiwakeData.UchiwakeInf);

            // 明細情報
            foreach (UdtIOUchiwakeDetail uchiwakeDetail in tmpUchiwakeData.UchiwakeDetail)
            {
                // Every detail gets the same three changes as the info record, so that it hangs
                // off the provisional number and not the deleted UCHIWAKE_NO.
                uchiwakeDetail.UPDATE_CD = "I";
                uchiwakeDetail.UCHIWAKE_NO = null;
                uchiwakeDetail.KARI_UCHIWAKE_NO = shinkiUchiwakeNo;
            }

            // Appended after the removals, so the working list holds only the new versions of this
            // row's details. An empty collection adds nothing.
            wkUchiwakeDetail.AddRange(tmpUchiwakeData.UchiwakeDetail);

            // 摘要情報
            foreach (UdtIOUchiwakeTekiyo uchiwakeTekiyo in tmpUchiwakeData.UchiwakeTekiyo)
            {
                // Tekiyo records are re-keyed to the provisional number and marked as inserts,
                // like the details.
                uchiwakeTekiyo.UPDATE_CD = "I";
                uchiwakeTekiyo.UCHIWAKE_NO = null;
                uchiwakeTekiyo.KARI_UCHIWAKE_NO = shinkiUchiwakeNo;
            }

            // Appended to the working tekiyo list after the old entries were removed.
            wkUchiwakeTekiyo.AddRange(tmpUchiwakeData.UchiwakeTekiyo);

            // 説明費情報
            foreach (UdtIOUchiwakeKeihiInf uchiwakeKeihiInf in tmpUchiwakeData.UchiwakeKeihiInf)
            {
                // Keihi records are re-keyed and marked "I" in the same way.
                uchiwakeKeihiInf.UPDATE_CD = "I";
                uchiwakeKeihiInf.UCHIWAKE_NO = null;
                uchiwakeKeihiInf.KARI_UCHIWAKE_NO = shinkiUchiwakeNo;
            }

            // Appended to the working keihi list.
            wkUchiwakeKeihiInf.AddRange(tmpUchiwakeData.UchiwakeKeihiInf);

            // 労務情報
            foreach (UdtIOUchiwakeRomuInf uchiwakeRomuInf in tmpUchiwakeData.UchiwakeRomuInf)
            {
                // Romu records are re-keyed and marked "I" in the same way.
                uchiwakeRomuInf.UPDATE_CD = "I";
                uchiwakeRomuInf.UCHIWAKE_NO = null;
                uchiwakeRomuInf.KARI_UCHIWAKE_NO = shinkiUchiwakeNo;
            }
    
            // Appended to the working romu list. This is the last of the five record kinds rebuilt
            // for the row.
            wkUchiwakeRomuInf.AddRange(tmpUchiwakeData.UchiwakeRomuInf);
            #endregion
            #endregion

            #region サーバーDB登録パラメータ作成

            // Without these five assignments, the removals and additions would stay in local lists
            // and wsWrite would keep its earlier contents. The one exception is the "D" flag,
            // which was set on a record taken straight from wsWrite.
            wsWrite.UchiwakeInf = wkUchiwakeInf; //書き込みパラメータ.訳番情報
            wsWrite.UchiwakeDetail = wkUchiwakeDetail; //書き込みパラメータ.訳番明細情報
            wsWrite.UchiwakeTekiyo = wkUchiwakeTekiyo; //書き込みパラメータ.訳番摘要情報
            wsWrite.UchiwakeKeihiInf = wkUchiwakeKeihiInf; //書き込みパラメータ.説明費情報
            wsWrite.UchiwakeRomuInf = wkUchiwakeRomuInf; //書き込みパラメータ.訳番労務情報

            #endregion
        }

        /// <summary>
        /// 附帯情報作成区分のVMの設定
        /// </summary>
        /// <param name="vwRow">スプレッドの行ViewModel</param>
        public void SetInfToZokuseiKbn(VmSpreadViewBase vwRow)
        {
            // Only VmUchiwakeView and VmMeisaiView are handled. Any other row type is left
            // unchanged.
            if (vwRow is VmUchiwakeView)
            {
                var vmRow = vwRow as VmUchiwakeView;
                #region 附帯情報作成区分取得

                // 消費税
                if (vmRow.UchiwakeKihon.SHOHIZEI_FLG == true)
                {
                    // A consumption-tax row skips the kubun mapping: it always shows 9, takes its
                    // name from table 8350, and returns before the KEISAN_KEIHI_KBN name lookup
                    // below.
                    vmRow.UchiwakeZokuseiKeiKbn = 9;
                    vmRow.UchiwakeZokuseiKeiKbnNm = this.GetHenyoName(8350, vmRow.UchiwakeZokuseiKeiKbn);
                    return;
                }
                // Stored kubun 0, 1 and 2 show unchanged and 4 shows as 8. Kubun 3 is resolved
                // through KEI_KBN and the option code. Any other value falls back to 3.
                switch (vmRow.UchiwakeKihon.UCHIWAKE_ZOKUSEI_KBN)
                {
                    case 0:
                        vmRow.UchiwakeZokuseiKeiKbn = 0;
                        break;
                    case 1:
                        vmRow.UchiwakeZokuseiKeiKbn = 1;
                        break;
                    case 2:
                        vmRow.UchiwakeZokuseiKeiKbn = 2;
                        break;
                    case 4:
                        vmRow.UchiwakeZokuseiKeiKbn = 8;
                        break;

                    #region 区分別(オプションで判断する)
                    case 3:
                        // The option code chooses which KEI_KBN table applies. Tables share
                        // numbers but not meanings: KEI_KBN 1 gives 10 under BELNERIA but 3 under
                        // BELNERIA_S.
                        switch (((App)Application.Current).OptionCode)
                        {
                            case ClientConstant.OPT_CODE.BELNERIA:
                                // KEI_KBN 1 to 8 give 10, 3, 11, 6, 7, 12, 13 and 14. A KEI_KBN
                                // outside 1 to 8 matches no case and leaves UchiwakeZokuseiKeiKbn
                                // at whatever value it already held.
                                switch (vmRow.UchiwakeKihon.KEI_KBN)
                                {
                                    case 1:
                                        vmRow.UchiwakeZokuseiKeiKbn = 10;
                                        break;
                                    case 2:
                                        vmRow.UchiwakeZokuseiKeiKbn = 3;
                                        break;
                                    case 3:
                                        vmRow.UchiwakeZokuseiKeiKbn = 11;
                                        break;
                                    case 4:
                                        vmRow.UchiwakeZokuseiKeiKbn = 6;
                                        break;
                                    case 5:
                                        vmRow.UchiwakeZokuseiKeiKbn = 7;
                                        break;
                                    case 6:
                                        vmRow.UchiwakeZokuseiKeiKbn = 12;
                                        break;
                                    case 7:
                                        vmRow.UchiwakeZokuseiKeiKbn = 13;
                                        break;
                                    case 8:
                                        vmRow.UchiwakeZokuseiKeiKbn = 14;
                                        break;
                                }
                                break;

                            // BELNERIA_S uses a shorter, reordered table: KEI_KBN 1 to 5 map to 3,
                            // 6, 7, 10 and 11.
                            case ClientConstant.OPT_CODE.BELNERIA_S:
                                // KEI_KBN above 5 matches no case here and leaves the previous
                                // display kubun in place.
                                switch (vmRow.UchiwakeKihon.KEI_KBN)
                                {
                                    case 1:
                                        vmRow.UchiwakeZokuseiKeiKbn = 3;
                                        break;
                                    case 2:
                                        vmRow.UchiwakeZokuseiKeiKbn = 6;
                                        break;
                                    case 3:
                                        vmRow.UchiwakeZokuseiKeiKbn = 7;
                                        break;
                                    case 4:
                                        vmRow.UchiwakeZokuseiKeiKbn = 10;
                                        break;
                                    case 5:
                                        vmRow.UchiwakeZokuseiKeiKbn = 11;
                                        break;
                                }
                                break;

                            case ClientConstant.OPT_CODE.ARES_JP:
                                // The first eight entries equal the standard table. KEI_KBN 9 to
                                // 13 extend it as 15 to 19, for example KEI_KBN 11 gives 17.
                                switch (vmRow.UchiwakeKihon.KEI_KBN)
                                {
                                    case 1:
                                        vmRow.UchiwakeZokuseiKeiKbn = 10;
                                        break;
                                    case 2:
                                        vmRow.UchiwakeZokuseiKeiKbn = 3;
                                        break;
                                    case 3:
                                        vmRow.UchiwakeZokuseiKeiKbn = 11;
                                        break;
                                    case 4:
                                        vmRow.UchiwakeZokuseiKeiKbn = 6;
                                        break;
                                    case 5:
                                        vmRow.UchiwakeZokuseiKeiKbn = 7;
                                        break;
                                    case 6:
                                        vmRow.UchiwakeZokuseiKeiKbn = 12;
                                        break;
                                    case 7:
                                        vmRow.UchiwakeZokuseiKeiKbn = 13;
                                        break;
                                    case 8:
                                        vmRow.UchiwakeZokuseiKeiKbn = 14;
                                        break;
                                    case 9:
                                        vmRow.UchiwakeZokuseiKeiKbn = 15;
                                        break;
                                    case 10:
                                        vmRow.UchiwakeZokuseiKeiKbn = 16;
                                        break;
                                    case 11:
                                        vmRow.UchiwakeZokuseiKeiKbn = 17;
                                        break;
                                    case 12:
                                        vmRow.UchiwakeZokuseiKeiKbn = 18;
                                        break;
                                    case 13:
                                        vmRow.UchiwakeZokuseiKeiKbn = 19;
                                        break;
                                }
                                break;

                            #region オプション：標準
                            default:
                                // Any other option code uses the same eight-entry table as
                                // BELNERIA, with the same rule for unmatched KEI_KBN.
                                switch (vmRow.UchiwakeKihon.KEI_KBN)
                                {
                                    case 1:
                                        vmRow.UchiwakeZokuseiKeiKbn = 10;
                                        break;
                                    case 2:
                                        vmRow.UchiwakeZokuseiKeiKbn = 3;
                                        break;
                                    case 3:
                                        vmRow.UchiwakeZokuseiKeiKbn = 11;
                                        break;
                                    case 4:
                                        vmRow.UchiwakeZokuseiKeiKbn = 6;
                                        break;
                                    case 5:
                                        vmRow.UchiwakeZokuseiKeiKbn = 7;
                                        break;
                                    case 6:
                                        vmRow.UchiwakeZokuseiKeiKbn = 12;
                                        break;
                                    case 7:
                                        vmRow.UchiwakeZokuseiKeiKbn = 13;
                                        break;
                                    case 8:
                                        vmRow.UchiwakeZokuseiKeiKbn = 14;
                                        break;
                                }
                                break;
                            #endregion
                        }
                        break;
                    #endregion

                    default:
                        // An unlisted stored kubun shows as 3, the same value KEI_KBN 2 gives
                        // under the standard table.
                        vmRow.UchiwakeZokuseiKeiKbn = 3;
                        break;
                }
                #endregion

                #region 附帯作成区分名取得

                // A nonzero KEISAN_KEIHI_KBN decides the name. It is looked up in table 8700 by
                // KEISAN_KEIHI_KBN and not by the display kubun set above, so the number and the
                // name can come from different tables. For example, KEISAN_KEIHI_KBN 2 gives
                // GetHenyoName(8700, 2) whatever UchiwakeZokuseiKeiKbn is.
                if (vmRow.UchiwakeKihon.KEISAN_KEIHI_KBN != 0)
                {
                    vmRow.UchiwakeZokuseiKeiKbnNm = this.GetHenyoName(8700, vmRow.UchiwakeKihon.KEISAN_KEIHI_KBN);

                }
                else
                {

                    // With KEISAN_KEIHI_KBN 0, the name is the entry for the computed display
                    // kubun in table 8350.
                    vmRow.UchiwakeZokuseiKeiKbnNm = this.GetHenyoName(8350, vmRow.UchiwakeZokuseiKeiKbn);
                }
                #endregion
            }
            else if (vwRow is VmMeisaiView)
            {

                // Detail rows follow the uchiwake mapping but have no consumption-tax shortcut and
                // no KEISAN_KEIHI_KBN name override.
                var vmRow = vwRow as VmMeisaiView;

                #region 明細の附帯情報作成区分格納
                // Kubun 0, 1, 2 and 4 map as for uchiwake rows (0, 1, 2 and 8). For kubun 3, each
                // detail value that the uchiwake table gives as 10 or more is one lower here, so
                // KEI_KBN 1 gives 9 here but 10 for an uchiwake row.
                switch (vmRow.MeisaiKihon.MEISAI_ZOKUSEI_KBN)
                {
                    case 0:
                        vmRow.MeisaiZokuseiKeiKbn = 0;
                        break;
                    case 1:
                        vmRow.MeisaiZokuseiKeiKbn = 1;
                        break;
                    case 2:
                        vmRow.MeisaiZokuseiKeiKbn = 2;
                        break;
                    case 4:
                        vmRow.MeisaiZokuseiKeiKbn = 8;
                        break;
                    case 3:
                        switch (((App)Application.Current).OptionCode)
                        {
                            case ClientConstant.OPT_CODE.BELNERIA:
                                switch (vmRow.MeisaiKihon.KEI_KBN)
                                {
                                    case 1:
                                        // KEI_KBN 1 to 8 give 9, 3, 10, 6, 7, 11, 12 and 13. A
                                        // value outside that range leaves MeisaiZokuseiKeiKbn
                                        // unchanged.
                                        vmRow.MeisaiZokuseiKeiKbn = 9;
                                        break;
                                    case 2:
                                        vmRow.MeisaiZokuseiKeiKbn = 3;
                                        break;
                                    case 3:
                                        vmRow.MeisaiZokuseiKeiKbn = 10;
                                        break;
                                    case 4:
                                        vmRow.MeisaiZokuseiKeiKbn = 6;
                                        break;
                                    case 5:
                                        vmRow.MeisaiZokuseiKeiKbn = 7;
                                        break;
                                    case 6:
                                        vmRow.MeisaiZokuseiKeiKbn = 11;
                                        break;
                                    case 7:
                                        vmRow.MeisaiZokuseiKeiKbn = 12;
                                        break;
                                    case 8:
                                        vmRow.MeisaiZokuseiKeiKbn = 13;
                                        break;
                                }
                                break;

                            case ClientConstant.OPT_CODE.BELNERIA_S:
                                // KEI_KBN 1 to 5 give 3, 6, 7, 9 and 10, against 3, 6, 7, 10 and
                                // 11 for uchiwake rows. A higher KEI_KBN matches nothing here.
                                switch (vmRow.MeisaiKihon.KEI_KBN)
                                {
                                    case 1:
                                        vmRow.MeisaiZokuseiKeiKbn = 3;
                                        break;
                                    case 2:
                                        vmRow.MeisaiZokuseiKeiKbn = 6;
                                        break;
                                    case 3:
                                        vmRow.MeisaiZokuseiKeiKbn = 7;
                                        break;
                                    case 4:
                                        vmRow.MeisaiZokuseiKeiKbn = 9;
                                        break;
                                    case 5:
                                        vmRow.MeisaiZokuseiKeiKbn = 10;
                                        break;
                                }
                                break;

                            case ClientConstant.OPT_CODE.ARES_JP:
                                // The standard detail table is extended by KEI_KBN 9 to 13, which
                                // give 14 to 18.
                                switch (vmRow.MeisaiKihon.KEI_KBN)
                                {
                                    case 1:
                                        vmRow.MeisaiZokuseiKeiKbn = 9;
                                        break;
                                    case 2:
                                        vmRow.MeisaiZokuseiKeiKbn = 3;
                                        break;
                                    case 3:
                                        vmRow.MeisaiZokuseiKeiKbn = 10;
                                        break;
                                    case 4:
                                        vmRow.MeisaiZokuseiKeiKbn = 6;
                                        break;
                                    case 5:
                                        vmRow.MeisaiZokuseiKeiKbn = 7;
                                        break;
                                    case 6:
                                        vmRow.MeisaiZokuseiKeiKbn = 11;
                                        break;
                                    case 7:
                                        vmRow.MeisaiZokuseiKeiKbn = 12;
                                        break;
                                    case 8:
                                        vmRow.MeisaiZokuseiKeiKbn = 13;
                                        break;
                                    case 9:
                                        vmRow.MeisaiZokuseiKeiKbn = 14;
                                        break;
                                    case 10:
                                        vmRow.MeisaiZokuseiKeiKbn = 15;
                                        break;
                                    case 11:
                                        vmRow.MeisaiZokuseiKeiKbn = 16;
                                        break;
                                    case 12:
                                        vmRow.MeisaiZokuseiKeiKbn = 17;
                                        break;
                                    case 13:
                                        vmRow.MeisaiZokuseiKeiKbn = 18;
                                        break;
                                }
                                break;

                            #region オプション：標準
                            default:
                                // Any other option code uses the same detail table as BELNERIA.
                                switch (vmRow.MeisaiKihon.KEI_KBN)
                                {
                                    case 1:
                                        vmRow.MeisaiZokuseiKeiKbn = 9;
                                        break;
                                    case 2:
                                        vmRow.MeisaiZokuseiKeiKbn = 3;
                                        break;
                                    case 3:
                                        vmRow.MeisaiZokuseiKeiKbn = 10;
                                        break;
                                    case 4:
                                        vmRow.MeisaiZokuseiKeiKbn = 6;
                                        break;
                                    case 5:
                                        vmRow.MeisaiZokuseiKeiKbn = 7;
                                        break;
                                    case 6:
                                        vmRow.MeisaiZokuseiKeiKbn = 11;
                                        break;
                                    case 7:
                                        vmRow.MeisaiZokuseiKeiKbn = 12;
                                        break;
                                    case 8:
                                        vmRow.MeisaiZokuseiKeiKbn = 13;
                                        break;
                                }
                                break;
                                #endregion
                        }
                        break;
                    default:
                        // An unlisted stored kubun shows as 3, as for uchiwake rows.
                        vmRow.MeisaiZokuseiKeiKbn = 3;
                        break;
                }
                #endregion
                #region 明細の付帯区分名取得
                // Detail names always come from table 8360, keyed by the computed display kubun,
                // whatever value the stored kubun had.
                vmRow.MeisaiZokuseiKeiKbnNm = this.GetHenyoName(8360, vmRow.MeisaiZokuseiKeiKbn);
                #endregion
            }

        }

        #endregion
    }
}
