/*
 * Builds the view rows for one detail line, `udtInf`, from the partial class's shared lists:
 * KamokuMeisaiData, KamkokubetsuMeisaiDetailList, GyoshaList and KamokubetsuTekiyoData.
 * makeKamokuMeisaiView first fills a main row. For each vendor key, that row holds the detail
 * record and four amounts, each worked out from the comparison-base quantity. It then adds
 * trailing rows so the comparison-base description lines fit two per row. Vendor details that
 * don't exist yet come from createKamokubetsuGyoshaDetail, and every detail is hooked to the
 * shared PropertyChanged handler. GetShitamitsumoriGyosha is a separate lookup of one vendor by
 * key.
 */
using K_ESCOMPASS_CLIENT;
using K_ESCOMPASS_CLIENT_CUSTOM;
using K_ESCOMPASS_CLIENT_LIB.Utility;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using K_ESCOMPASS_COMMON_LIB.DataObject.ViewModel;
using SYMETEC_CLIENT_CUSTOM;
using BRATEFEN;
using SYMETEC_COMMON_LIB.DataObject;
using SYMETEC_COMMON_LIB.DataObject.Base;
using System;
using System.Collections.Generic;
using System.Linq;
using Newtonsoft.Json;

namespace K_ESCOMPASS_CLIENT.Model
{
    public partial class E010_ShitaMitsumoriControl
    {
        /// <summary>
        /// 科目明細view　作成
        /// </summary>
        /// <param name="udtInf"></param>
        /// <returns></returns>
        private IEnumerable<VmShitaMitsumoriKamokuMeisaiView> makeKamokuMeisaiView(UdtKamokubetsuShitaMitsumoriMeisai udtInf)
        {
            // `.Value` throws when HikakuMototeiKbn is null, so a comparison-base key must be set
            // before this method runs.
            int hikakuMotoKbn = HikakuMototeiKbn.Value;
            // The second OrderBy replaces the first, so the rows for this SEQ_NO end up ordered by
            // MOTO_TEI_KBN.
            var KamokuMeisaiData_each = KamokuMeisaiData.OrderBy(A => A.SEQ_NO).Where(A => A.SEQ_NO == udtInf.SEQ_NO).OrderBy(A => A.MOTO_TEI_KBN).ToList();

            VmShitaMitsumoriKamokuMeisaiView vmView = new VmShitaMitsumoriKamokuMeisaiView()
            {
                SateiKingaku = new Dictionary<int, VmSplitValue>(),
                GyoshaKg = new Dictionary<int, VmSplitValue>(),
                KeihikomiKg = new Dictionary<int, VmSplitValue>(),
                KiboKg = new Dictionary<int, VmSplitValue>(),
                KanriRowType = "M",
                KanriNo = udtInf.SEQ_NO != null ? udtInf.SEQ_NO : udtInf.SEQ_NO,
            };


            // ToDictionary throws on a duplicate or null MOTO_TEI_KBN. The amount lines below
            // index this dictionary by HikakuMototeiKbn, so a row with that key must exist.
            vmView.UdtIOMeisaiInf = KamokuMeisaiData_each.ToDictionary(n => n.MOTO_TEI_KBN.Value, n => n);
            // First() throws if no detail matches the number, the AFTER_MEISAI_NM name and the
            // comparison-base key together.
            var hikakumotoDetail = KamkokubetsuMeisaiDetailList.Where(A => A.MEISAI_NO == udtInf.SEQ_NO && A.MEISAI_NM == udtInf.AFTER_MEISAI_NM && A.MOTO_TEI_KBN == HikakuMototeiKbn).First();
            vmView.HikakuMotoDetail = hikakumotoDetail;

            //采用業者名称格納
            if (udtInf.SAIYOGYOSHA_KBN != null)
            {
                // DefaultIfEmpty(null).First() yields null when no vendor matches, and then
                // SaiyoGyoshaName is left unset.
                var gyosha = GyoshaList.Where(A => A.BUKEN_NO == udtInf.BUKEN_NO && A.UCHIWAKE_NO == vmView.HikakuMotoDetail.UCHIWAKE_NO && A.MOTO_TEI_KBN == udtInf.SAIYOGYOSHA_KBN).DefaultIfEmpty(null).First();
                if (gyosha != null)
                {
                    vmView.SaiyoGyoshaName = gyosha.MITSUMORIGYOSHA_NM;
                }
            }

            //都度業者別格納
            vmView.GyoshaDetail = new Dictionary<int, UdtKamokubetsuShitaMitsumoriMeisaiDetailListRet>();
            // Groups come out in the order their keys first appear in GyoshaList. A null key makes
            // Key.Value throw.
            foreach (IGrouping<int?, UdtShitamitsumoriGyoshaInf> udtGyosha in GyoshaList.GroupBy(x => x.MOTO_TEI_KBN))
            {
                UdtKamokubetsuShitaMitsumoriMeisaiDetailListRet udtGyoshaInf = KamkokubetsuMeisaiDetailList.Where(A => A.MEISAI_NO == udtInf.SEQ_NO && A.MOTO_TEI_KBN == udtGyosha.Key).DefaultIfEmpty(null).First();
                // A vendor with no stored detail gets a new record keyed to this line, with every
                // unit price and rate at 0.
                if (udtGyoshaInf == null) { udtGyoshaInf = createKamokubetsuGyoshaDetail(); udtGyoshaInf.BUKEN_NO = udtInf.BUKEN_NO;udtGyoshaInf.MEISAI_NO = udtInf.SEQ_NO; udtGyoshaInf.MOTO_TEI_KBN = udtGyosha.Key;
                    udtGyoshaInf.GYOSHA_TN = 0; udtGyoshaInf.KEIHI_RT = 0; udtGyoshaInf.KEIHIKOMI_TN = 0; udtGyoshaInf.KIBO_KAKE_RT = 0; udtGyoshaInf.KIBO_TN = 0;
                    udtGyoshaInf.SATEI_KAKE_RT = 0; udtGyoshaInf.SATEI_TN = 0; }; //"入力データが無かったら作っちゃう"
                // Removing before adding keeps exactly one subscription, even when the same detail
                // object passes through here again.
                udtGyoshaInf.PropertyChanged -= UdtKamokubetsuMeisaiDetail_PropertyChanged;
                udtGyoshaInf.PropertyChanged += UdtKamokubetsuMeisaiDetail_PropertyChanged;
                vmView.GyoshaDetail.Add(udtGyosha.Key.Value, udtGyoshaInf);

                VmSplitValue toriatukaiSatei = new VmSplitValue();
                toriatukaiSatei.No = udtGyoshaInf.MEISAI_NO;
                toriatukaiSatei.KariNo = udtGyoshaInf.MEISAI_NO;
                toriatukaiSatei.MotoTeiKbn = udtGyoshaInf.MOTO_TEI_KBN;
                toriatukaiSatei.ItemName = "SATEI_KINGAKU";
                // Assessed amount is the comparison-base line's quantity times this vendor's
                // assessed unit price. It is then rounded by the amount code KIN_HASU_CHOSEI_CD.
                // A vendor with no detail gets a unit price of 0, so its amount comes out as 0.
                decimal? toriatukaiSateiValue = CnvDec(vmView.UdtIOMeisaiInf[HikakuMototeiKbn.Value].MEISAI_SU) * CnvDec(udtGyoshaInf.SATEI_TN);
                toriatukaiSateiValue = HasuKeisan.AdjustNumeric(toriatukaiSateiValue, udtInf.KIN_HASU_CHOSEI_CD);
                if (toriatukaiSateiValue == 0 && toriatukaiSateiValue != null)
                {
                    toriatukaiSatei.DecimalValue = 0;
                }
                else
                {
                    toriatukaiSatei.DecimalValue = toriatukaiSateiValue;
                }

                vmView.SateiKingaku.Add(udtGyosha.Key.Value, toriatukaiSatei);

                // Gyosha amount: comparison-base quantity times this vendor's GYOSHA_TN. For
                // example, a quantity of 3 and a price of 1500 give 4500 before rounding.
                decimal? gyoshaKgValue = null;
                VmSplitValue gyoshaKg = null;
                gyoshaKg = new VmSplitValue();
                gyoshaKg.No = udtGyoshaInf.MEISAI_NO;
                gyoshaKg.KariNo = udtGyoshaInf.MEISAI_NO;
                gyoshaKg.MotoTeiKbn = udtGyoshaInf.MOTO_TEI_KBN;
                gyoshaKg.ItemName = "GYOSHA_KG";
                gyoshaKgValue = CnvDec(vmView.UdtIOMeisaiInf[HikakuMototeiKbn.Value].MEISAI_SU) * CnvDec(udtGyoshaInf.GYOSHA_TN);
                // All four amounts are rounded with the amount code, KIN_HASU_CHOSEI_CD, as
                // when they are recalculated after an edit.
                gyoshaKgValue = HasuKeisan.AdjustNumeric(gyoshaKgValue, udtInf.KIN_HASU_CHOSEI_CD);
                if (gyoshaKgValue == 0 && gyoshaKgValue != null)
                {
                    gyoshaKg.DecimalValue = 0;
                }
                else
                {
                    gyoshaKg.DecimalValue = gyoshaKgValue;
                }

                vmView.GyoshaKg.Add(udtGyosha.Key.Value, gyoshaKg);

                // Same pattern with KEIHIKOMI_TN.
                decimal? keihiKg = null;
                VmSplitValue keihiKgItem = null;
                keihiKgItem = new VmSplitValue();
                keihiKgItem.No = udtGyoshaInf.MEISAI_NO;
                keihiKgItem.KariNo = udtGyoshaInf.MEISAI_NO;
                keihiKgItem.MotoTeiKbn = udtGyoshaInf.MOTO_TEI_KBN;
                keihiKgItem.ItemName = "KEIHIKOMI_KG";
                keihiKg = CnvDec(vmView.UdtIOMeisaiInf[HikakuMototeiKbn.Value].MEISAI_SU) * CnvDec(udtGyoshaInf.KEIHIKOMI_TN);
                keihiKg = HasuKeisan.AdjustNumeric(keihiKg, udtInf.KIN_HASU_CHOSEI_CD);
                if (keihiKg == 0 && keihiKg != null)
                {
                    keihiKgItem.DecimalValue = 0;
                }
                else
                {
                    keihiKgItem.DecimalValue = keihiKg;
                }
                vmView.KeihikomiKg.Add(udtGyosha.Key.Value, keihiKgItem);

                // Same pattern with KIBO_TN.
                decimal? KiboKg = null;
                VmSplitValue KiboKgItem = null;
                KiboKgItem = new VmSplitValue();
                KiboKgItem.No = udtGyoshaInf.MEISAI_NO;
                KiboKgItem.KariNo = udtGyoshaInf.MEISAI_NO;
                KiboKgItem.MotoTeiKbn = udtGyoshaInf.MOTO_TEI_KBN;
                KiboKgItem.ItemName = "KIBO_KG";
                KiboKg = CnvDec(vmView.UdtIOMeisaiInf[HikakuMototeiKbn.Value].MEISAI_SU) * CnvDec(udtGyoshaInf.KIBO_TN);
                KiboKg = HasuKeisan.AdjustNumeric(KiboKg, udtInf.KIN_HASU_CHOSEI_CD);
                if (KiboKg == 0 && KiboKg != null)
                {
                    KiboKgItem.DecimalValue = 0;
                }
                else
                {
                    KiboKgItem.DecimalValue = KiboKg;
                }
                vmView.KiboKg.Add(udtGyosha.Key.Value, KiboKgItem);
                // Every vendor detail is appended here, including ones created above, so the list
                // grows by one entry per vendor key on each call.
                KamokuMeisaiViewDetailOnly.Add(udtGyoshaInf);
            }

            // Only description lines that belong to the comparison-base detail are laid out,
            // matched by its MEISAI_NO and MOTO_TEI_KBN.
            var tekiyouMeisaiDataAll = KamokubetsuTekiyoData.Where(A => A.MEISAI_NO == hikakumotoDetail.MEISAI_NO && A.MOTO_TEI_KBN == hikakumotoDetail.MOTO_TEI_KBN).OrderBy(A => A.MEISAI_NO).ToList();


            // The offset is the number of empty description slots before the first line. Slots run
            // upper then lower in each row, so 2 leaves the whole main row empty and 1 leaves its
            // upper slot empty.
            int dataOffset = 0;
            switch (hikakumotoDetail.TEKIYO_KAISHI_KBN)
            {
                case 1: // 項目名
                    dataOffset = 0;
                    break;
                case 2: // 項目摘要欄
                    dataOffset = 2;
                    break;
                default: // 項目外摘要欄
                    dataOffset = 1;
                    break;
            }

            // データ件数は偶数
            int viewCount = ((tekiyouMeisaiDataAll.Count() + dataOffset) / 2) + ((tekiyouMeisaiDataAll.Count() + dataOffset) % 2);

            // The main row is always first. The while loop adds "T" rows until there are viewCount
            // rows; with 3 lines and offset 1, (4/2)+(4%2)=2 rows.
            var viewList = new List<VmShitaMitsumoriKamokuMeisaiView>();
            viewList.Add(vmView);
            while (viewList.Count() < viewCount)
            {
                vmView = new VmShitaMitsumoriKamokuMeisaiView();
                vmView.KanriRowType = "T";
                // Filler rows get empty objects and one empty vendor detail per vendor key, so
                // they carry the same keys as the main row.
                vmView.UdtIOMeisaiInf = new Dictionary<int, UdtKamokubetsuShitaMitsumoriMeisai>();
                vmView.HikakuMotoDetail = new UdtKamokubetsuShitaMitsumoriMeisaiDetailListRet();
                vmView.HikakuMotoTekiyoUpper = new UdtIOMeisaiTekiyo();
                vmView.HikakuMotoTekiyoLower = new UdtIOMeisaiTekiyo();
                vmView.GyoshaDetail = new Dictionary<int, UdtKamokubetsuShitaMitsumoriMeisaiDetailListRet>();
                foreach (IGrouping<int?, UdtShitamitsumoriGyoshaInf> udtGyosha in GyoshaList.GroupBy(x => x.MOTO_TEI_KBN))
                {
                    vmView.GyoshaDetail.Add(udtGyosha.Key.Value, new UdtKamokubetsuShitaMitsumoriMeisaiDetailListRet());
                }
                viewList.Add(vmView);
            }

            int index = 0;
            for (int count = 0; count < tekiyouMeisaiDataAll.Count(); count++)
            {
                index = (count + dataOffset + 1) / 2 + (count + dataOffset + 1) % 2 - 1;
                // An even slot number means the upper position and an odd one means the lower
                // position.
                if ((count + dataOffset) % 2 == 0)
                {
                    viewList[index].HikakuMotoTekiyoUpper = tekiyouMeisaiDataAll.ElementAt(count);
                }
                else
                {
                    viewList[index].HikakuMotoTekiyoLower = tekiyouMeisaiDataAll.ElementAt(count);
                }
            }

            // With no description lines and offset 0, viewCount is 0, so only the main row is
            // returned.
            return viewList;
        }

        /// <summary>
        /// 入力されていない科目を初期化
        /// </summary>
        /// <returns></returns>
        private UdtIOMeisaiDetail createGyoshaDetail()
        {
            return new UdtIOMeisaiDetail()
            {
                MEISAI_SU_UCHI_KBN = 3,
                MEISAI_KIN_UCHI_KBN = 1,
                HAIJO_FLG = false,
                KANKEIGIRI_FLG = false,
            };
        }

        /// <summary>
        /// 入力されていない科目を初期化
        /// </summary>
        /// <returns></returns>
        private UdtKamokubetsuShitaMitsumoriMeisaiDetailListRet createKamokubetsuGyoshaDetail()
        {

            return new UdtKamokubetsuShitaMitsumoriMeisaiDetailListRet()
            {
                MEISAI_SU_UCHI_KBN = 3,
                MEISAI_KIN_UCHI_KBN = 1,
                HAIJO_FLG = false,
                KANKEIGIRI_FLG = false,
            };
        }

        /// <summary>
        /// 引数の元定区分に紐づく、下見積業者情報を返却
        /// </summary>
        /// <param name="mototeiKbn"></param>
        /// <returns></returns>
        public UdtShitamitsumoriGyoshaInf GetShitamitsumoriGyosha(int? mototeiKbn)
        {
            // Returns the first vendor with this key and a non-null CREATE_DT, or null if there is
            // none. A null argument matches vendors whose MOTO_TEI_KBN is null.
            var gyosha = GyoshaList.Where(A => A.MOTO_TEI_KBN == mototeiKbn && A.CREATE_DT != null).DefaultIfEmpty(null).First();
            return gyosha;
        }


    }
}
