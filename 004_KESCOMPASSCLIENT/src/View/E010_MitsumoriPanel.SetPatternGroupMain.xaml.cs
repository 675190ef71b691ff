/*
 * Computes the totals shown in two header bind objects, headerBindObject1 and headerBindObject2,
 * each matched to a MOTO_TEI_KBN value. setPatternGroupMain picks a header for a pattern and loads
 * its rounding codes and detail row from BukenSeteiDetail, UchiwakeData or MeisaiData. It then
 * runs setKaisoKeiMain, setKaisoKaikeiMain, setMokuhyoSagakuMain and setSogokeiMain in that order.
 * Each step stores a formatted string on the header, and the next step parses it back with
 * textToDec, so the order matters. The non-Main wrappers do nothing while MEISAI data waits for
 * the header load, and OptionCode branches fill extra fields.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Diagnostics;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Interactivity;
using GrapeCity.Windows.SpreadGrid;
using IG_CLIENT_CUSTOM;
using SYMETEC_COMMON_LIB;
using SYMETEC_COMMON_LIB.DataObject;
using SYMETEC_COMMON_LIB.DataObject.UserDataType;
using SYMETEC_COMMON_LIB.DataObject.ViewModel;
using K_ESCOMPASS_CLIENT.Model;
using K_ESCOMPASS_CLIENT_LIB;
using K_ESCOMPASS_CLIENT_LIB.Constant;
using K_ESCOMPASS_COMMON_LIB.Constant;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using K_ESCOMPASS_COMMON_LIB.DataObject.ViewModel;

namespace K_ESCOMPASS_CLIENT.View
{
    /// <summary>E010_MitsumoriPanel の相互作用ロジック</summary>
    public partial class E010_MitsumoriPanel : UserControl, INotifyPropertyChanged
    {
        #region ヘッダ部

        #region ヘッダ作成拡張メソッド

        /// <summary>
        /// Fills one header from scratch and recalculates its whole chain of totals. GRP_1 and
        /// GYO_1 both use headerBindObject1, and GRP_2 and GYO_2 use headerBindObject2. Any other
        /// pattern returns at once.
        /// </summary>
        private void setPatternGroupMain(PATTERN grp)
        {
            E010_MitsumoriHeader binds = null;
            switch (grp)
            {
                case PATTERN.GRP_1:
                    binds = this.headerBindObject1;
                    break;

                case PATTERN.GRP_2:
                    binds = this.headerBindObject2;
                    break;

                case PATTERN.GYO_1:
                    binds = this.headerBindObject1;
                    break;

                case PATTERN.GYO_2:
                    binds = this.headerBindObject2;
                    break;
            }

            if (binds == null) return;

            // Outside GYOUSHABETSU mode the header's own MOTO_TEI_KBN is used as it stands.
            int? mototeiKbn = binds.MOTO_TEI_KBN;

            if (this.ShoriMode == E010_MitsumoriCommon.SHORI_MODE.GYOUSHABETSU)
            {
                switch (grp)
                {
                    case PATTERN.GYO_1:
                        // With no selection (index -1), group 1 falls back to 0 and group 2 to 1.
                        // The chosen index is written back so later lookups by MOTO_TEI_KBN find
                        // this header.
                        mototeiKbn = (this.selGyoushaKbn_1.SelectedIndex != -1) ?
                                      this.selGyoushaKbn_1.SelectedIndex : 0;
                        binds.MOTO_TEI_KBN = mototeiKbn;
                        break;

                    case PATTERN.GYO_2:
                        mototeiKbn = (this.selGyoushaKbn_2.SelectedIndex != -1) ?
                                      this.selGyoushaKbn_2.SelectedIndex : 1;
                        binds.MOTO_TEI_KBN = mototeiKbn;
                        break;
                }
            }

            // A header with no MOTO_TEI_KBN gets no detail and no totals: all three detail slots
            // are cleared before returning.
            if ((mototeiKbn == null) && binds != null)
            {
                binds.BukenSeteiDetail = null;
                binds.UchiwakeDetail   = null;
                binds.MeisaiDetail     = null;
                return;
            }
            //値引金額と目標金額の入力制限設定
            binds.NEBIKI_KG_READONLY = !CanEdit;                            //値引金額
            binds.MOKUHYO_KG_READONLY = !CanEdit;                           //目標金額

            // Three sources, chosen by position: at tree level 0 with no parent item, the defaults
            // come from BukenSeteiDetail. With no parent item below the top, they come from the
            // parent breakdown data. Otherwise they come from the parent item row.
            if (OyaMeisaiNo == null && OyaKariMeisaiNo == null && CurrentNode.Tree.TREE_LEVEL == 0)
            {
                //デフォルトの物件設定明細
                var bukenSeteiSelect = this.BukenSeteiDetail.Where(x => x.MOTO_TEI_KBN == mototeiKbn);
                // First throws if no BukenSeteiDetail row has this MOTO_TEI_KBN, so one must exist
                // for every selectable value.
                var detail = bukenSeteiSelect.First();

                binds.HasuChoseiCd = BukenSetei.DEFAULT_HASU_CHOSEI_CD;
                binds.KinHasuChoseiCd = BukenSetei.DEFAULT_KIN_HASU_CHOSEI_CD;
                binds.BukenSeteiDetail = detail;
            }
            else if (OyaMeisaiNo == null && OyaKariMeisaiNo == null)
            {
                IEnumerable<UdtIOUchiwakeInf> uchiwakeBase = null;
                IEnumerable<UdtIOUchiwakeDetail> oyaUchiwakeDetail = null;

                // DataKbn decides whether the parent breakdown lists come from UchiwakeData or
                // from MeisaiData.
                switch (this.DataKbn)
                {
                    case E010_MitsumoriCommon.DATA_KBN.UCHIWAKE:
                        uchiwakeBase = this.UchiwakeData.OyaUchiwakeList;
                        oyaUchiwakeDetail = this.UchiwakeData.OyaUchiwakeDetailList;
                        break;

                    case E010_MitsumoriCommon.DATA_KBN.MEISAI:
                        uchiwakeBase = this.MeisaiData.OyaUchiwakeList;
                        oyaUchiwakeDetail = this.MeisaiData.OyaUchiwakeDetailList;
                        break;
                }

                // DefaultIfEmpty(null) turns "no match" into null, so a missing detail returns
                // here and leaves the old totals in place instead of throwing.
                UdtIOUchiwakeDetail detail = oyaUchiwakeDetail.Where(x => x.MOTO_TEI_KBN == mototeiKbn).DefaultIfEmpty(null).First();
                if (detail == null) return;

                // The rounding codes always come from the first parent breakdown row, whatever the
                // MOTO_TEI_KBN.
                var ukiwakeSelect = uchiwakeBase.First();
                binds.HasuChoseiCd = ukiwakeSelect.UCHIWAKE_TN_HASU_CHOSEI_CD;
                binds.KinHasuChoseiCd = ukiwakeSelect.UCHIWAKE_KIN_HASU_CHOSEI_CD;
                binds.UchiwakeDetail = detail;
            }
            else
            {
                UdtIOMeisaiDetail detail = this.MeisaiData.MeisaiDetailList.Where(x => x.MOTO_TEI_KBN == mototeiKbn).DefaultIfEmpty(null).First();
                if (detail == null) return;

                // The parent row is matched on both MEISAI_NO and KARI_MEISAI_NO, and First throws
                // if neither list holds it.
                var meisaiSelect = this.MeisaiData.MeisaiList.Where(x => x.MEISAI_NO == this.OyaMeisaiNo && x.KARI_MEISAI_NO == this.OyaKariMeisaiNo).First();
                binds.HasuChoseiCd = meisaiSelect.HASU_CHOSEI_CD;
                binds.KinHasuChoseiCd = meisaiSelect.KIN_HASU_CHOSEI_CD;
                binds.MeisaiDetail = detail;
            }

            if (((App)Application.Current).OptionCode == ClientConstant.OPT_CODE.AnkerAndRebarKokoOWN)
            {
                binds.BukenInf = this.BukenInfo;
            }

            // Calls the Main versions directly, so this recalculation runs even while
            // isWaitingHeaderLoad is set. Each call reads the string the one before it wrote.
            this.setKaisoKeiMain(grp);

            this.setKaisoKaikeiMain(mototeiKbn);

            this.setMokuhyoSagakuMain(mototeiKbn);

            this.setSogokeiMain(mototeiKbn);

            if (((App)Application.Current).OptionCode == ClientConstant.OPT_CODE.KenkohClub)
            {
                if (grp == PATTERN.GRP_2)
                {
                    this.setHeaderAFS();
                }
            }

            // AnkerAndRebarKokoOWNは以下も設定
            if (((App)Application.Current).OptionCode == ClientConstant.OPT_CODE.AnkerAndRebarKokoOWN)
            {
                // For group 2, GENKA_NEBIKIMAE_OPC12 must be written before setNebikiShokei reads
                // it, and setArariritsu reads the result of both.
                if (grp == PATTERN.GRP_2)
                {
                    this.setGenkaNebikimae();
                    this.setNebikiShokei();
                    this.setArariritsu();
                }
                else
                {
                    //グループ1が変更された場合はグループ2が更新される為の対応
                    _ = Task.Run(() =>
                    {
                        // Runs setArariritsuMin on the thread pool and blocks until it finishes,
                        // so group 2's ARARI_RITSU is current before this method returns.
                        return this.setArariritsuMin();
                    }).GetAwaiter().GetResult();
                }
            }
        }

        /// <summary>
        /// 下請計＆合計
        /// </summary>
        private void setKaisoKeiAndGokei(int? mototeiKbn)
        {
            // Maps a MOTO_TEI_KBN back to a pattern. Header 1 is tested first, so it wins if both
            // headers hold the same value, and null matches a header whose MOTO_TEI_KBN is null.
            var grp = PATTERN.GRP_1;

            if (this.headerBindObject1.MOTO_TEI_KBN == mototeiKbn)
            {
                if (this.ShoriMode == E010_MitsumoriCommon.SHORI_MODE.GYOUSHABETSU)
                {
                    grp = PATTERN.GYO_1;
                }
                else
                {
                    grp = PATTERN.GRP_1;
                }
            }
            else if (this.headerBindObject2.MOTO_TEI_KBN == mototeiKbn)
            {
                if (this.ShoriMode == E010_MitsumoriCommon.SHORI_MODE.GYOUSHABETSU)
                {
                    grp = PATTERN.GYO_2;
                }
                else
                {
                    grp = PATTERN.GRP_2;
                }
            }
            else
            {
                // A value held by neither header is ignored.
                return;
            }

            // Only the KaisoKei step is run from here, through the guarded wrapper.
            setKaisoKei(grp);
        }

        /// <summary>
        /// 下請計
        /// </summary>
        private void setKaisoKei(PATTERN grp)
        {
            // While MEISAI data waits for the header load, the calculation is skipped and runs
            // later from setPatternGroupMain.
            if (this.DataKbn == E010_MitsumoriCommon.DATA_KBN.MEISAI && this.isWaitingHeaderLoad) return;
            this.setKaisoKeiMain(grp);
        }

        /// <summary>
        /// 下請計
        /// </summary>
        private void setKaisoKeiMain(PATTERN grp)
        {
            // Group 2 with no MOTO_TEI_KBN clears KAISO_KEI and SO_GOKEI. Group 1 has no such
            // clearing branch.
            E010_MitsumoriHeader header = null;
            switch (grp)
            {
                case PATTERN.GRP_1:
                    header = this.headerBindObject1;
                    break;

                case PATTERN.GRP_2:
                    header = this.headerBindObject2;
                    if (header.MOTO_TEI_KBN == null)
                    {
                        header.KAISO_KEI = null;
                        header.SO_GOKEI = null;
                        return;
                    }
                    break;

                case PATTERN.GYO_1:
                    header = this.headerBindObject1;
                    break;

                case PATTERN.GYO_2:
                    header = this.headerBindObject2;
                    if (header.MOTO_TEI_KBN == null)
                    {
                        header.KAISO_KEI = null;
                        header.SO_GOKEI = null;
                        return;
                    }
                    break;
            }

            int? mototeiKbn = header.MOTO_TEI_KBN;

            // Without calculation data the method returns early and leaves KAISO_KEI as it was.
            if (this.MitsumoriCalc == null || this.MitsumoriCalc.OyaUchiwakeDetail == null) return;

            decimal kaisoKei = default(decimal);
            switch (this.DataKbn)
            {
                case E010_MitsumoriCommon.DATA_KBN.UCHIWAKE:
                    if (this.MitsumoriCalc.UchiwakeCalc == null) return;
                    if (this.ShoriMode == E010_MitsumoriCommon.SHORI_MODE.GYOUSHABETSU)
                    {
                        // In GYOUSHABETSU mode the amount is taken per tree node, keyed by the
                        // current node's UCHIWAKE_NO, plus MOTO_TEI_KBN.
                        long? uchiwakeNo = this.CurrentNode.Tree.UCHIWAKE_NO;
                        kaisoKei = this.MitsumoriCalc.GetGyoushabetsuUchiwakeKaisoKingaku(uchiwakeNo, mototeiKbn);
                    }
                    else
                    {
                        kaisoKei = this.MitsumoriCalc.GetUchiwakeKaisoKingaku(mototeiKbn);
                        // The result of this call on the original breakdown data is not stored;
                        // only the first call's value reaches the header.
                        this.MitsumoriCalc.GetUchiwakeKaisoKingaku(this.originalUchiwakeKihon, this.originalUchiwakeDetail, mototeiKbn);

                    }
                    break;

                case E010_MitsumoriCommon.DATA_KBN.MEISAI:
                    if (this.MitsumoriCalc.MeisaiCalc == null) return;
                    if (this.ShoriMode == E010_MitsumoriCommon.SHORI_MODE.GYOUSHABETSU)
                    {
                        long? detailNo = this.CurrentNode.Tree.UCHIWAKE_NO;
                        kaisoKei = this.MitsumoriCalc.GetGyoushabetsuMeisaiKaisoKingaku(detailNo, mototeiKbn);
                    }
                    else
                    {
                        kaisoKei = this.MitsumoriCalc.GetMeisaiKaisoKingaku(OyaMeisaiNo, OyaKariMeisaiNo, mototeiKbn);
                        this.MitsumoriCalc.GetMeisaiKaisoKingaku(this.originalMeisaiKihon, this.originalMeisaiDetail, OyaMeisaiNo, OyaKariMeisaiNo, mototeiKbn);
                    }
                    break;
            }

            // The pattern adds group separators and up to four decimals, with no trailing zeros.
            // For example, 1234567.5 shows as "1,234,567.5" and 0 as "0".
            header.KAISO_KEI = kaisoKei.ToString("###,###,###,##0.####");
        }

        /// <summary>
        /// 下請改計
        /// </summary>
        private void setKaisoKaikei(int? mototeiKbn)
        {
            if (this.DataKbn == E010_MitsumoriCommon.DATA_KBN.MEISAI && this.isWaitingHeaderLoad) return;
            this.setKaisoKaikeiMain(mototeiKbn);
        }

        /// <summary>
        /// Adds the discount NEBIKI_KG to KAISO_KEI and stores the sum as KAISO_KAI_KEI. Header 1
        /// is matched first, as in setKaisoKeiAndGokei.
        /// </summary>
        private void setKaisoKaikeiMain(int? mototeiKbn)
        {
            E010_MitsumoriHeader header = null;
            if (this.headerBindObject1.MOTO_TEI_KBN == mototeiKbn)
            {
                header = this.headerBindObject1;
            }
            else if (this.headerBindObject2.MOTO_TEI_KBN == mototeiKbn)
            {
                header = this.headerBindObject2;
                // This branch is reached only when header 1 holds some other value. With no
                // MOTO_TEI_KBN, nothing is calculated or cleared.
                if (header.MOTO_TEI_KBN == null)
                {
                    header = null;
                    return;
                }
            }
            else
            {
                return;
            }

            decimal kai    = this.textToDec(header.KAISO_KEI);
            decimal waribi = this.textToDec(header.NEBIKI_KG);

            // When unit-price digits can't be typed in, the discount is first rounded by the
            // header's HasuChoseiCd.
            if (!this.CanInputTankaDegit)
            {
                waribi = MitsumoriCalc.HasuKeisan.AdjustNumeric(waribi, header.HasuChoseiCd).Value;
            }

            // For example, KAISO_KEI "1,000,000" and NEBIKI_KG "-50000" give KAISO_KAI_KEI
            // "950,000". The sign of the discount as typed decides whether it lowers the total.
            decimal kaikei = kai + waribi;

            header.KAISO_KAI_KEI = kaikei.ToString("###,###,###,##0.####");
        }

        /// <summary>
        /// 目標差額
        /// </summary>
        private void setMokuhyoSagaku(int? mototeiKbn)
        {
            if (this.DataKbn == E010_MitsumoriCommon.DATA_KBN.MEISAI && this.isWaitingHeaderLoad) return;
            this.setMokuhyoSagakuMain(mototeiKbn);
        }

        /// <summary>
        /// SAGAKU is KAISO_KAI_KEI minus the target MOKUHYO_KG. For example, 950,000 - 900,000
        /// shows "50,000".
        /// </summary>
        private void setMokuhyoSagakuMain(int? mototeiKbn)
        {
            E010_MitsumoriHeader header = null;
            if (this.headerBindObject1.MOTO_TEI_KBN == mototeiKbn)
            {
                header = this.headerBindObject1;
            }
            else if (this.headerBindObject2.MOTO_TEI_KBN == mototeiKbn)
            {
                header = this.headerBindObject2;
                // Group 2 with no MOTO_TEI_KBN only clears SAGAKU.
                if (header.MOTO_TEI_KBN == null)
                {
                    header.SAGAKU = null;
                    return;
                }
            }
            else
            {
                return;
            }

            decimal kaisoKaikei = this.textToDec(header.KAISO_KAI_KEI);
            decimal mokuhyo     = this.textToDec(header.MOKUHYO_KG);
            decimal sogokei     = this.textToDec(header.SO_GOKEI);
            
            if (!CanInputTankaDegit)
            {
                mokuhyo = MitsumoriCalc.HasuKeisan.AdjustNumeric(mokuhyo, header.HasuChoseiCd).Value;
            }

            decimal sagaku = kaisoKaikei - mokuhyo;
            header.SAGAKU = sagaku.ToString("###,###,###,##0.####");
        }

        private void setSogokei(int? mototeiKbn)
        {
            if (this.DataKbn == E010_MitsumoriCommon.DATA_KBN.MEISAI && this.isWaitingHeaderLoad) return;
            this.setSogokeiMain(mototeiKbn);
        }

        /// <summary>
        /// 総合計
        /// </summary>
        private void setSogokeiMain(int? mototeiKbn)
        {
            // SO_GOKEI is bukenKingaku[kbn] minus the amount derived from OldKingaku, and any tax
            // on that amount. Header 2 is used here even when its MOTO_TEI_KBN is null.
            E010_MitsumoriHeader header = null;
            if (this.headerBindObject1.MOTO_TEI_KBN == mototeiKbn)
            {
                header = this.headerBindObject1;
            }
            else if (this.headerBindObject2.MOTO_TEI_KBN == mototeiKbn)
            {
                header = this.headerBindObject2;
            }
            else
            {
                return;
            }


            var KaisoKaikeiVal = this.textToDec(header.KAISO_KAI_KEI);
            // 総合計金額画面表示
            decimal sogoku = 0m;
            // 物件金額(旧版管理用)
            decimal oldBukenKinngaku = 0m;
            if (this.ShoriMode != E010_MitsumoriCommon.SHORI_MODE.GYOUSHABETSU)
            {
                // OldKingaku and oyaUchiwakeBaisu are looked up by MOTO_TEI_KBN, so both must hold
                // an entry for it. In GYOUSHABETSU mode OldKingaku isn't read.
                oldBukenKinngaku = this.OldKingaku[mototeiKbn].Kingaku;
            }
            decimal baisu = MitsumoriCalc.CnvDec(this.oyaUchiwakeBaisu[mototeiKbn].UCHIWAKE_BAISU);

            // 子にて集計を行うモードか否か
            if (OyaMeisaiNo != null || OyaKariMeisaiNo != null)
            {
                // With a parent item, the parent breakdown's UCHIWAKE_TN replaces KAISO_KAI_KEI.
                // MOTO_TEI_KBN is used as a position here, and .Value throws when it is null.
                var detail = this.MitsumoriCalc.OyaUchiwakeDetail.ElementAt<UdtIOUchiwakeDetail>(mototeiKbn.Value);
                KaisoKaikeiVal = MitsumoriCalc.CnvDec(detail.UCHIWAKE_TN);
            }

            // 物件金額
            decimal bukenKinngaku = 0m;

            if (this.ShoriMode != E010_MitsumoriCommon.SHORI_MODE.GYOUSHABETSU)
            {
                // For example, an old amount of 1,200,000, KAISO_KAI_KEI of 950,000 and a multiple
                // of 2 give 500,000. That is then rounded with KinHasuChoseiCd.
                bukenKinngaku = (oldBukenKinngaku - KaisoKaikeiVal) * baisu;
                //物件金額は売上単位に計算を行う
                bukenKinngaku = this.MitsumoriCalc.HasuKeisan.AdjustNumeric(bukenKinngaku, header.KinHasuChoseiCd).Value;
            }

            decimal shohizei = 0m;
            // Tax is added only below the top level, when isTopShohizei is set and the current
            // tree holds a tax node.
            if (this.isTopShohizei && CurrentNode.Tree.TREE_LEVEL != 0)
            {
                bool existflg = this.DataControl.IsExistShohizeiTree(this.CurrentNode.Tree);
                if (existflg)
                {
                    shohizei = this.MitsumoriCalc.CalcShohizei(bukenKinngaku);
                }
            }

            sogoku = (MitsumoriCalc.CnvDec(this.bukenKingaku[mototeiKbn])) - (bukenKinngaku + shohizei);
            // The bounds equal long.MinValue and long.MaxValue divided by 10,000. A value outside
            // them is still shown, but bukenKingakuStatus for this MOTO_TEI_KBN turns false.
            if (sogoku > 922337203685477.5807m || sogoku < -922337203685477.5808m)
            {
                this.bukenKingakuStatus[mototeiKbn] = false;
            }
            else
            {
                this.bukenKingakuStatus[mototeiKbn] = true;
            }

            // 限界工事専用機能
            if (((App)Application.Current).OptionCode == ClientConstant.OPT_CODE.AnkerAndRebarKokoOWN && header == this.headerBindObject1)
            {
                // For the AnkerAndRebarKokoOWN option, header 1 also adds the four OPC12 fields.
                // Convert.ToDecimal makes a null field count as 0.
                sogoku = sogoku + Convert.ToDecimal(header.SHOKEIHI_OPC12) +
                                  Convert.ToDecimal(header.GENBAKANRIHI_OPC12) +
                                  Convert.ToDecimal(header.SONOTA_OPC12) +
                                  Convert.ToDecimal(header.NEBIKI_OPC12);
            }

            header.SO_GOKEI = sogoku.ToString("###,###,###,##0.####");
        }

        /// <summary>
        /// 限界工事専用
        /// 現場原価
        /// </summary>
        private void setGenkaNebikimae()
        {
            if (this.DataKbn == E010_MitsumoriCommon.DATA_KBN.MEISAI && this.isWaitingHeaderLoad) return;
            this.setGenkaNebikimaeMin();
        }

        /// <summary>
        /// Only headerBindObject2 is used. With no MOTO_TEI_KBN, it clears KAISO_KEI and SO_GOKEI,
        /// not the GENKA_NEBIKIMAE_OPC12 field it sets.
        /// </summary>
        private void setGenkaNebikimaeMin()
        {
            var ntHeader = this.headerBindObject2;

            // 元定区分が無い場合はクリアして終了
            if (ntHeader.MOTO_TEI_KBN == null)
            {
                ntHeader.KAISO_KEI = null;
                ntHeader.SO_GOKEI = null;
                return;
            }
            int? mototeiKbn = ntHeader.MOTO_TEI_KBN;

            // Returns without changes when calculation data is missing, and ShoriMode is not
            // checked here.
            if (MitsumoriCalc == null || MitsumoriCalc.OyaUchiwakeDetail == null) return;

            decimal kaisoKei = default(decimal);
            switch (this.DataKbn)
            {
                case E010_MitsumoriCommon.DATA_KBN.UCHIWAKE:
                    if (this.MitsumoriCalc.UchiwakeCalc == null) return;

                    kaisoKei = this.MitsumoriCalc.GetUchiwakeKaisoKingaku(mototeiKbn);
                    this.MitsumoriCalc.GetUchiwakeKaisoKingaku(this.originalUchiwakeKihon, this.originalUchiwakeDetail, mototeiKbn);

                    break;

                case E010_MitsumoriCommon.DATA_KBN.MEISAI:
                    if (this.MitsumoriCalc.MeisaiCalc == null) return;
                    // 現場原価を算出
                    kaisoKei = this.MitsumoriCalc.GetGenkaNebikiMaeKingaku_OPC12(OyaMeisaiNo, OyaKariMeisaiNo, mototeiKbn);
                    // The result of this call on the original data is not stored.
                    this.MitsumoriCalc.GetGenkaNebikiMae_OPC12(this.originalMeisaiKihon, this.originalMeisaiDetail, OyaMeisaiNo, OyaKariMeisaiNo, mototeiKbn);
                    break;
            }

            // 表示
            ntHeader.GENKA_NEBIKIMAE_OPC12 = kaisoKei.ToString("###,###,###,##0.####");
        }

        /// <summary>
        /// 限界工事専用
        /// 値引計
        /// </summary>
        private void setNebikiShokei()
        {
            if (this.DataKbn == E010_MitsumoriCommon.DATA_KBN.MEISAI && this.isWaitingHeaderLoad) return;
            this.setNebikiShokeiMain();
        }

        /// <summary>
        /// NEBIKI_KEI_OPC12 is KAISO_KEI, rounded when digits can't be typed, minus
        /// GENKA_NEBIKIMAE_OPC12. For example, 1,000,000 - 800,000 shows "200,000".
        /// </summary>
        private void setNebikiShokeiMain()
        {
            E010_MitsumoriHeader header = null;
            header = this.headerBindObject2;

            decimal kai    = this.textToDec(header.GENKA_NEBIKIMAE_OPC12);

            decimal waribi = this.textToDec(header.KAISO_KEI);
            if (!this.CanInputTankaDegit)
            {
                waribi = MitsumoriCalc.HasuKeisan.AdjustNumeric(waribi, header.HasuChoseiCd).Value;
            }

            decimal shoukei = waribi - kai;

            header.NEBIKI_KEI_OPC12 = shoukei.ToString("###,###,###,##0.####");
        }

        /// <summary>
        /// Task.Run unwraps the Task&lt;bool&gt; from setZeigakuKeiMin, so this awaits the whole
        /// recalculation on the thread pool and returns its flag.
        /// </summary>
        private async Task<bool> setZeigakuKeiAwait(bool kaisoChageflg = false)
        {
            bool ret;

            ret = await Task.Run(() =>
                {
                    return setZeigakuKeiMin(kaisoChageflg);
                });

            return ret;
        }

        /// <summary>
        /// Recomputes the row data in dataSets through KaisanKagakuGamen, using header 2's
        /// NEBIKI_KG, then passes each row's total to changeEditor. Every shown path returns true.
        /// </summary>
        private async Task<bool> setZeigakuKeiMin(bool kaisoChageflg)
        {
            // 売上単位取得処理を作成
            var bukenInfModel = this.BukenInfo;

            // neebikiendata starts as the same dataSets instance before KaisanKagakuGamen replaces
            // it.
            this.neebikiendata = this.dataSets;

            // 一時データを取得できない場合は何もしない
            if (neebikiendata == null || neebikiendata.BukenTmpDatas.Count == 0 || this.ShoriMode == E010_MitsumoriCommon.SHORI_MODE.GYOUSHABETSU)
            {
                // No temporary rows, or GYOUSHABETSU mode, means nothing to recalculate.
                return true;
            }

            // 概算値算出処理
            this.neebikiendata = await Task.Run(() => { return DataControl.KaisanKagakuGamen(NebikiKgUnyou, NebikiBiGentan, headerBindObject2.NEBIKI_KG, kaisoChageflg, neebikiendata); });

            // hasu counts only rows with a non-zero GOKEI, and zero rows reuse the current index.
            // For GOKEI values 0, 500, 0, 300, changeEditor gets indexes 0, 0, 1, 1.
            int hasu = 0;
            foreach (var a in neebikiendata.BukenTmpDatas)
            {
                if (a.GOKEI == 0)
                {
                    var uchiwake = (E010_MitsumoriCommon.DATA_KBN)Util.ToInt(OyaMeisaiNo) == E010_MitsumoriCommon.DATA_KBN.UCHIWAKE;
                    // A zero row shows the parent breakdown UCHIWAKE_TN at position MOTOTEIKBN
                    // instead, with the last flag true. The third flag comes from OyaMeisaiNo cast
                    // to DATA_KBN.
                    changeEditor(hasu, MitsumoriCalc.CnvDec(MitsumoriCalc.OyaUchiwakeDetail.ElementAt(a.MOTOTEIKBN).UCHIWAKE_TN), uchiwake, true);
                    continue;
                }
                changeEditor(hasu, MitsumoriCalc.CnvDec(a.GOKEI), false, false);
                hasu++;
            }
            return true;
        }

        /// <summary>
        /// 粗利
        /// </summary>
        private async Task<bool> setArariritsuMin()
        {
            // Writes ARARI_RITSU on headerBindObject2. The new header made here is replaced at
            // once.
            var header = new E010_MitsumoriHeader();

            // 自社利潤
            decimal ret          = 0;
            decimal menseki      = 0;

            header = headerBindObject2;

            // 限界工事専用
            if(header.GENKA_NEBIKIMAE_OPC12 != null && header.KAISO_KEI != null)
            {
                // When both OPC12 values are present, the value is NEBIKI_KEI_OPC12, and KAISO_KEI
                // acts as the divisor guard below.
                ret = textToDec(header.NEBIKI_KEI_OPC12);
                menseki = textToDec(header.KAISO_KEI);
            }
            else
            {
                // Otherwise the default ledger decides the value, and nothing changes when
                // calculation or data control is missing.
                if (this.MitsumoriCalc == null || this.DataControl == null) return true;
                defaultLedger = this.DataControl.GetDefaultLedger(defaultLedger, CurrentNode.Tree);
                // The type test also fails for null, leaving both values 0, and ARARI_RITSU is
                // then cleared.
                if (defaultLedger is K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType.UdtREgetDefaultLedgerRet)
                {
                    ret = MitsumoriCalc.GetTotalArariRitsu(convertUnyouMato(BaseLogic.CreateUdtIOUchiwakeHeader(defaultLedger)), CurrentNode.Tree, CanInputTankaDegit);
                    menseki = MitsumoriCalc.GetTotalMenseki(CurrentNode.Tree);
                }
            }

            // A zero menseki, including an unparseable KAISO_KEI, clears ARARI_RITSU rather than
            // showing a value.
            if (menseki == 0)
            {
                header.ARARI_RITSU = null;
            }
            else
            {

                header.ARARI_RITSU = ret.ToString(KINGAKU_KEISAN_FORMAT);
            }
            return true;
        }

        /// <summary>
        /// Parses a header string back into a number. Null and unparseable text both give 0, so an
        /// empty field counts as zero in every sum.
        /// </summary>
        private decimal textToDec(object val)
        {
            if (val == null) return 0;

            decimal ret = 0;

            // decimal.TryParse uses the current culture and accepts group separators, so strings
            // formatted by "###,###,###,##0.####" parse back. For example, "1,234.5" gives 1234.5.
            if (decimal.TryParse(val.ToString(), out ret))
                return ret;
            else
                return 0;
        }

        /// <summary>
        /// Locks or unlocks the two header inputs together with CanChangeHyojiretsu.
        /// </summary>
        private void changeHeaderEnable(bool enabled)
        {
            this.CanChangeHyojiretsu = enabled;

            // canEdit holds the read-only flag: the inputs stay editable only when enabled is true
            // and CanEdit is true.
            bool canEdit = !enabled || !this.CanEdit;

            this.headerBindObject1.NEBIKI_KG_READONLY = canEdit;     //値引金額
            this.headerBindObject1.MOKUHYO_KG_READONLY = canEdit;    //目標金額

            this.headerBindObject2.NEBIKI_KG_READONLY = canEdit;     //値引金額
            this.headerBindObject2.MOKUHYO_KG_READONLY = canEdit;    //目標金額
        }
        #endregion

        #endregion

        /// <summary>
        /// Only the AnkerAndRebarKokoOWN option does anything after a tree drop; every other option
        /// returns true at once.
        /// </summary>
        private async Task<bool> chkDtragDropAsync(VmTree<UdtReadBeshiOyaTreeRet> srcNode, VmTree<UdtReadBeshiOyaTreeRet> dstNode)
        {
            //あんかー用ORの場合、集計を行う
            if (((App)Application.Current).OptionCode != ClientConstant.OPT_CODE.AnkerAndRebarKokoOWN) return true;

            // Main with TREE_AFTER_DROP runs on the thread pool and finishes before the tax
            // recalculation starts.
            await Task.Run(() => this.Main(string.Empty, MITSUMORI_EVENT.TREE_AFTER_DROP, srcNode, dstNode));
            return await Task.Run(() => this.setZeigakuKeiAwait());
        }


        /// <summary>
        /// async void, so callers can't await it or see its exceptions. The try block only logs.
        /// </summary>
        private async void setArariritsu()
        {
            //非同期処理(await)にしない処理
            try
            {
                // setArariritsuMin has no await, so its work runs on the calling thread and is
                // done by the time the call returns.
                var result = this.setArariritsuMin();
                var id = Thread.CurrentThread.ManagedThreadId;
                Debug.WriteLine($"setArariritsuMin id:{id}");
            }
            catch (Exception ex)
            {
                Debug.WriteLine($"setArariritsu error{ex}");
            }
        }

    }
}
