/*
 * Copies one meisai detail's tekiyo lines onto the details of other form types (MOTO_TEI_KBN) that
 * share its MEISAI_NO and KARI_MEISAI_NO. RendoMeisaiTekiyoByMultiFrmData picks the destination
 * details and strips their entries from MeisaiTekiyoList. It adds two spread rows when the source
 * rows are too few, then writes the source values into each row view's tekiyo object for the
 * destination type and re-adds those objects. The spread design is refreshed once at the end.
 * Smaller helpers turn TEKIYO_KAISHI_KBN into row offsets, build paired tekiyo rows, test column
 * names, and route "N" tekiyo updates by ViewType.
 */
#region using

using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Linq;
using System.Reflection;
using System.Runtime.CompilerServices;

using GrapeCity.Windows.SpreadGrid;

using SYMETEC_COMMON_LIB.DataObject.UserDataType;


using K_ESCOMPASS_COMMON_LIB.DataObject.ViewModel;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using K_ESCOMPASS_COMMON_LIB;
using K_ESCOMPASS_CLIENT.View;

using GC_CLIENT_CUSTOM;

using System.Windows;

#endregion

namespace K_ESCOMPASS_CLIENT.Model
{
    public partial class E010_MitsumoriDataControl
    {
        /// <summary>
        /// 指定の明細に摘要連動用の情報をセットする
        /// </summary>
        /// <param name="srcDetail"></param>
        public void RendoMeisaiTekiyoByMultiFrmData(UdtIOMeisaiDetail srcDetail)
        {
            // Every detail of this meisai, one per form type, srcDetail's own entry included.
            var srcDetailArr = MeisaiData.MeisaiDetailList.Where(A => A.MEISAI_NO == srcDetail.MEISAI_NO && A.KARI_MEISAI_NO == srcDetail.KARI_MEISAI_NO).ToArray();
            // If no detail names a link source, every other form type becomes a destination;
            // otherwise only details whose link source equals srcDetail's form type do. An empty
            // array also takes the first branch and yields nothing.
            int teiKBNNullCount = srcDetailArr.Where(A => A.MEISAI_TEKI_RENDO_MOTO_TEI_KBN == null).Count();

            var dstDetailAll = new List<UdtIOMeisaiDetail>();

            if (teiKBNNullCount == srcDetailArr.Count())
            {
                dstDetailAll = srcDetailArr.Where(A => A.MOTO_TEI_KBN != srcDetail.MOTO_TEI_KBN).ToArray().ToList();//すべてNULLの場合は指定原紙区分以外の明細を取得
            }
            else
            {
                var dstDetailArr = srcDetailArr.Where(A => A.MEISAI_TEKI_RENDO_MOTO_TEI_KBN == srcDetail.MOTO_TEI_KBN).ToArray();
                if (dstDetailArr.Count() > 0)
                {
                    dstDetailAll = dstDetailArr.ToList();
                }
            }

            // With no destination the spread is left untouched.
            if (dstDetailAll.Count() == 0)
                return;

            KSpreadGrid kSpread = this.Panel.Spread;
            // The management number prefers MEISAI_NO and falls back to KARI_MEISAI_NO, matching
            // how the spread rows are keyed.
            long? kanriNo = srcDetail.MEISAI_NO.HasValue ? srcDetail.MEISAI_NO : srcDetail.KARI_MEISAI_NO;
            // srcDetail.MOTO_TEI_KBN must be non-null here; .Value throws
            // InvalidOperationException otherwise.
            int srcMototei = srcDetail.MOTO_TEI_KBN.Value;

            var mainVmView = GetMainViewByKanriNo(kSpread, kanriNo, true) as VmMeisaiView;
            var srcViewMLst = GetMViewListByKanriNo(kSpread, kanriNo);//管理番号に一致する内訳・明細の VmView リスト
            var srcViewRowLst = GetRowListByKanriNo(kSpread, kanriNo).ToList();//管理番号に一致する内訳・明細の Row リスト

            // Source tekiyo sorted by DISP_NO, so index i is copied into row i plus the start
            // offset.
            var tekiyoSrcArr = MeisaiData.MeisaiTekiyoList.Where(A => A.MEISAI_NO == srcDetail.MEISAI_NO
                                                                   && A.KARI_MEISAI_NO == srcDetail.KARI_MEISAI_NO
                                                                   && A.MOTO_TEI_KBN == srcMototei).OrderBy(A => A.DISP_NO).ToArray();

            string tekiyoNMKey = "TEKIYO_NM";

            UdtIOMeisaiTekiyo spreadTekiyoKeep = null;
            UdtIOMeisaiTekiyo dstTekiyo = null;

            foreach (var dstDetail in dstDetailAll)
            {
                var dstTekiyoArr = MeisaiData.MeisaiTekiyoList.Where(A => A.MEISAI_NO == dstDetail.MEISAI_NO
                                                                       && A.KARI_MEISAI_NO == dstDetail.KARI_MEISAI_NO
                                                                       && A.MOTO_TEI_KBN == dstDetail.MOTO_TEI_KBN)
                                                                      .OrderBy(A => A.DISP_NO).ToArray();

                //-- 摘要を削除
                foreach (var udtTekiyo in dstTekiyoArr)
                {
                    // The handler is detached before removal, so the removed objects stop raising
                    // UdtTekiyo_PropertyChanged on this control.
                    udtTekiyo.PropertyChanged -= this.UdtTekiyo_PropertyChanged;
                    this.MeisaiData.MeisaiTekiyoList.Remove(udtTekiyo);
                }

                //-- 摘要を追加
                //開始区分による調整
                var tekiyoKaisiColation = adjustTekiyoKaishiKbn(dstDetail.TEKIYO_KAISHI_KBN);
                // The count uses the destination's current TEKIYO_KAISHI_KBN, which is only
                // replaced by the source's value at the end of this iteration.
                var addCountMototei = tekiyoSrcArr.Count() + tekiyoKaisiColation;//原紙分＋非連動分
                // The row count is rounded up to even and is at least 2. For example, 3 tekiyo
                // with offset 2 gives 5, then 5 + 1 = 6. A total of 0 gives 2, and a total of 4
                // stays 4.
                var needMeisaiCount = (addCountMototei == 0 ? 2 : addCountMototei) + addCountMototei % 2;//原紙分＋非連動分（行数を偶数行へ調整）

                if (needMeisaiCount > srcViewMLst.Count())
                {
                    //必要行数が原紙の行数を超えるときは規格行を作成する

                    Int32 lastIndex = srcViewRowLst.Last().Index;

                    // Adds one pair of tekiyo rows per pass.
                    IEnumerable<VmMeisaiView> nVmView = this.createMeisaiKikakuRowDouble(mainVmView.MeisaiKihon);

                    for (int i = 0; i < nVmView.Count(); i++)
                    {
                        var addedView = nVmView.ElementAt(i);
                        // Inserting at lastIndex + i + 1 places the new rows right after this
                        // management number's last row, keeping their order.
                        this.MeisaiView.Insert(lastIndex + i + 1, addedView);
                    }

                    // The list is reread so the following indexing sees the inserted rows.
                    srcViewMLst = GetMViewListByKanriNo(kSpread, kanriNo);
                }

                VmMeisaiView dstVmView = null;
                int dstTekiyoType = dstDetail.MOTO_TEI_KBN.Value;

                for (int i = 0; i < tekiyoSrcArr.Count(); i++)
                {
                    spreadTekiyoKeep = tekiyoSrcArr.ElementAt(i);
                    // The offset shifts the copy down. With HI_RENDO (offset 2), the first source
                    // tekiyo lands in the third row.
                    dstVmView = srcViewMLst.ElementAt(i + tekiyoKaisiColation);
                    // Each row view holds one tekiyo object per form type, selected by the
                    // destination's MOTO_TEI_KBN.
                    dstTekiyo = dstVmView.MeisaiTekiyo[dstTekiyoType];

                    if (dstTekiyo.TEKIYO_NM != spreadTekiyoKeep.TEKIYO_NM)
                    {
                        // When the name will change, the object is registered under "TEKIYO_NM" in
                        // tekEventCancelList before it is overwritten.
                        tekEventCancelList.Add(new KeyValuePair<string, object>(tekiyoNMKey, dstTekiyo));
                    }
                    dstTekiyo.BUKEN_NO = spreadTekiyoKeep.BUKEN_NO;
                    dstTekiyo.MEISAI_NO = spreadTekiyoKeep.MEISAI_NO;
                    dstTekiyo.KARI_MEISAI_NO = spreadTekiyoKeep.KARI_MEISAI_NO;
                    dstTekiyo.DISP_NO = spreadTekiyoKeep.DISP_NO;
                    dstTekiyo.TEKIYO_NM = spreadTekiyoKeep.TEKIYO_NM;
                    // The copied entry is marked "I" for its next save.
                    dstTekiyo.UPDATE_CD = "I";

                    try
                    {
                        // The flag is raised only around the Add and is cleared in finally, even
                        // if Add throws.
                        MitsumoriCalc.TekiyoRendoCancelFlg = true;
                        MeisaiData.MeisaiTekiyoList.Add(dstTekiyo);
                    }
                    finally
                    {
                        MitsumoriCalc.TekiyoRendoCancelFlg = false;
                    }
                }
                // The destination takes the source's row count and start kind, so the next link on
                // it uses the new offset.
                dstDetail.JUZOKU_GYOSU = srcDetail.JUZOKU_GYOSU;
                dstDetail.TEKIYO_KAISHI_KBN = srcDetail.TEKIYO_KAISHI_KBN;
            }
            // The design is refreshed once, after all destinations are written.
            this.Panel.SetSpreadDesign();
        }

        /// <summary>
        /// Builds two uchiwake tekiyo rows with state "D", type "T" and branch numbers 0 and 1
        /// under the same management number. Every tekiyo object inside them is set up by
        /// initUdtTekiyo.
        /// </summary>
        private IEnumerable<VmUchiwakeView> createUchiwakeKikakuRowDouble(UdtIOUchiwakeInf udtInf)
        {
            List<VmUchiwakeView> result = new List<VmUchiwakeView>();

            Int64? kanriNo = udtInf.UCHIWAKE_NO.HasValue ? udtInf.UCHIWAKE_NO : udtInf.KARI_UCHIWAKE_NO;

            VmUchiwakeView vmView = new VmUchiwakeView(this.ViewModel.MototeiList, "N")
            {
                KanriRowState = "D",
                KanriRowType = "T",
                KanriRowEdaban = 0,
                KanriNo = kanriNo
            };

            foreach (var t in vmView.UchiwakeTekiyo.Values)
            {
                this.initUdtTekiyo(udtInf, t);
            }

            result.Add(vmView);

            VmUchiwakeView vmView2 = new VmUchiwakeView(this.ViewModel.MototeiList, "N")
            {
                KanriRowState = "D",
                KanriRowType = "T",
                KanriRowEdaban = 1,
                KanriNo = kanriNo
            };

            foreach (var t in vmView2.UchiwakeTekiyo.Values)
            {
                this.initUdtTekiyo(udtInf, t);
            }

            result.Add(vmView2);

            return result;
        }

        /// <summary>
        /// The meisai counterpart of createUchiwakeKikakuRowDouble. Its rows also carry the parent
        /// UCHIWAKE_NO in OyaUchiwakeNo.
        /// </summary>
        private IEnumerable<VmMeisaiView> createMeisaiKikakuRowDouble(UdtIOMeisaiInf udtInf)
        {
            List<VmMeisaiView> result = new List<VmMeisaiView>();

            Int64? kanriNo = udtInf.MEISAI_NO.HasValue ? udtInf.MEISAI_NO : udtInf.KARI_MEISAI_NO;

            VmMeisaiView vmView = new VmMeisaiView(this.ViewModel.MototeiList, "N")
            {
                KanriRowState = "D",
                KanriRowType = "T",
                KanriRowEdaban = 0,
                KanriNo = kanriNo,
                OyaUchiwakeNo = udtInf.UCHIWAKE_NO
            };

            foreach (var t in vmView.MeisaiTekiyo.Values)
            {
                this.initUdtTekiyo(udtInf, t);
            }

            result.Add(vmView);

            VmMeisaiView vmView2 = new VmMeisaiView(this.ViewModel.MototeiList, "N")
            {
                KanriRowState = "D",
                KanriRowType = "T",
                KanriRowEdaban = 1,
                KanriNo = kanriNo,
                OyaUchiwakeNo = udtInf.UCHIWAKE_NO
            };

            foreach (var t in vmView2.MeisaiTekiyo.Values)
            {
                this.initUdtTekiyo(udtInf, t);
            }

            result.Add(vmView2);

            return result;
        }

        //-- 摘要連動用メソッド

        private int adjustTekiyoKaishiKbn(Int32? kbn)
        {
            // Number of leading rows that stay free before copied tekiyo: 0 for RENDO, 2 for
            // HI_RENDO, 1 for KETSU_RENDO and any other value. A null kind is treated as 0 before
            // matching.
            int colation = 0;
            switch (kbn.GetValueOrDefault())
            {
                case (int)KNumber.TEKIYO_KAISIHI_KBN_CODE.RENDO:
                    //摘要連動ならば調整しない
                    break;
                case (int)KNumber.TEKIYO_KAISIHI_KBN_CODE.HI_RENDO:
                    colation = 2;//摘要非連動なら調整数：２
                    break;
                case (int)KNumber.TEKIYO_KAISIHI_KBN_CODE.KETSU_RENDO:
                default:
                    colation = 1;//摘要欠連動なら調整数：１
                    break;
            }
            return colation;
        }

        private int getChoseiByTekiyoKaishiKbn(Object obj)
        {
            int colation = 0;
            // Reads TEKIYO_KAISHI_KBN by reflection, so any object with that int? property is
            // accepted. An object without it makes this line throw.
            Int32? kbn = (Int32?)obj.GetType().GetProperty("TEKIYO_KAISHI_KBN").GetValue(obj);

            // Only the two multi-form view types adjust: RENDO gives -1, HI_RENDO gives +1, and
            // anything else gives 0.
            switch (this.ViewModel.ViewType)
            {
                case (int)E010_MitsumoriDataControl.E000_MitsumoriInputType.MULTI_FRM:
                case (int)E010_MitsumoriDataControl.E000_MitsumoriInputType.MULTI_FRM_TORIATSUKAI:
                    switch (kbn.GetValueOrDefault())
                    {
                        case (int)KNumber.TEKIYO_KAISIHI_KBN_CODE.RENDO:
                            colation = -1;
                            break;
                        case (int)KNumber.TEKIYO_KAISIHI_KBN_CODE.HI_RENDO:
                            colation = 1;
                            break;
                        default:
                            break;
                    }
                    break;
                default:
                    break;
            }

            return colation;
        }

        private bool isShowSpreadColumn(KSpreadGrid kSpread, String key)
        {
            // The match is a substring match, so any column whose name contains key counts.
            int count = kSpread.Columns.Where(A => A.Name.Contains(key)).Count();

            if (count > 0)
                return true;
            else
                return false;
        }

        public void RenewMeisaiTekiyo(UdtIOMeisaiTekiyo udtTekiyo)
        {
            // Only tekiyo whose UPDATE_CD is "N" are renewed; the view type then chooses the
            // tekiyo-screen or multi-form routine, and KIHON does nothing.
            if (udtTekiyo.UPDATE_CD != "N") return;

            switch (this.ViewModel.ViewType)
            {
                case (int)E010_MitsumoriDataControl.E000_MitsumoriInputType.TEKIYO:
                    this.RenewMeisaiTekiyoByTekiyo(udtTekiyo);
                    break;
                case (int)E010_MitsumoriDataControl.E000_MitsumoriInputType.MULTI_FRM:
                case (int)E010_MitsumoriDataControl.E000_MitsumoriInputType.MULTI_FRM_TORIATSUKAI:
                    this.RenewMeisaiTekiyoByMulti(udtTekiyo);
                    break;
                case (int)E010_MitsumoriDataControl.E000_MitsumoriInputType.KIHON:
                default:
                    break;
            }
        }
    }
}
