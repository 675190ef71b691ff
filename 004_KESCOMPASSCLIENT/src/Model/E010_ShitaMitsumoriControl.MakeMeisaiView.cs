/*
 * Builds the rows of the estimate comparison grid. makeMeisaiView turns one detail header into a
 * main row that holds the comparison-source detail, one detail per vendor and four computed
 * amounts per vendor. It then adds filler rows so that the header's remarks, shown two per row,
 * all have a place. It reads the shared lists GyoshaList, MeisaiDetailList, GyoshaMeisaiDetailList
 * and MeisaiTekiyoList, and appends each vendor detail it uses to MeisaiViewDetailOnly.
 * MakeKamokuMeisaiView resets KamokuMeisaiViewDetailOnly and joins the rows that
 * makeKamokuMeisaiView returns for each selected by-subject line into a new observable collection.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using K_ESCOMPASS_COMMON_LIB.DataObject.ViewModel;
using K_ESCOMPASS_CLIENT_LIB.Constant;
using K_ESCOMPASS_CLIENT_LIB.Utility;
using SYMETEC_COMMON_LIB.DataObject.Base;

namespace K_ESCOMPASS_CLIENT.Model
{
    public partial class E010_ShitaMitsumoriControl
    {
        #region パブリックメソッド

        /// <summary>
        /// 見積比較用明細ビューモデルを作成
        /// </summary>
        /// <param name="udtInf">内訳ヘッダ情報</param>
        /// <returns>明細ビュー情報リスト</returns>
        private IEnumerable<VmShitaMitsumoriMeisaiView> makeMeisaiView(UdtIOMeisaiInf udtInf)
        {
                //内訳明細ビューデータを作成
                VmShitaMitsumoriMeisaiView meisaiData = new VmShitaMitsumoriMeisaiView();
                // Each of the four amount dictionaries is keyed by the vendor's MOTO_TEI_KBN cast
                // to int, so the grid can look up one cell per vendor column.
                meisaiData.SateiKingaku = new Dictionary<int, VmSplitValue>();
                meisaiData.GyoshaKg = new Dictionary<int, VmSplitValue>();
                meisaiData.KeihikomiKg = new Dictionary<int, VmSplitValue>();
                meisaiData.KiboKg = new Dictionary<int, VmSplitValue>();
                // The main row is marked "M" and the filler rows added below are marked "T".
                // KanriNo takes MEISAI_NO and falls back to KARI_MEISAI_NO only when MEISAI_NO is
                // null.
                meisaiData.KanriRowType = "M";
                meisaiData.KanriNo = (udtInf.MEISAI_NO != null) ? udtInf.MEISAI_NO : udtInf.KARI_MEISAI_NO;

                meisaiData.HikakuMotoInf = udtInf;

                //内訳情報ビューモデルを作成
                if (udtInf.SAIYOGYOSHA_KBN != null)
                {
                    // The adopted vendor is matched on BUKEN_NO, UCHIWAKE_NO and a MOTO_TEI_KBN
                    // equal to SAIYOGYOSHA_KBN. DefaultIfEmpty().First() returns null instead of
                    // throwing when nothing matches, and in that case SaiyoGyoshaName stays unset.
                    UdtShitamitsumoriGyoshaInf saiyoGyosha = GyoshaList.Where(A => (A.BUKEN_NO == udtInf.BUKEN_NO &&
                                A.UCHIWAKE_NO == udtInf.UCHIWAKE_NO &&
                                A.MOTO_TEI_KBN == udtInf.SAIYOGYOSHA_KBN)).DefaultIfEmpty().First();
                    if (saiyoGyosha != null)
                    {
                        meisaiData.SaiyoGyoshaName = saiyoGyosha.MITSUMORIGYOSHA_NM;
                    }
                }

                // Runs only for this option code. First() throws when no remark entry matches both
                // MEISAI_NO and KARI_MEISAI_NO, so exactly such an entry must exist here.
                if (App.Current.OptionCode == ClientConstant.OPT_CODE.meltevel)
                {
                    //付帯備考
                    UdtIOMeisaiDALRIVOBiko udtDALRIVOBiko = MeisaiDALRIVOBiko.Where(
                                  A => (A.MEISAI_NO == udtInf.MEISAI_NO &&
                                      A.KARI_MEISAI_NO == udtInf.KARI_MEISAI_NO)).First();
                    meisaiData.HikakuMotoDALRIVOBiko = udtDALRIVOBiko;
                }


                //見積内訳明細と業者明細をマージ
                var hikakumotoDetail = MeisaiDetailList.Where(A => 
                                    (A.MEISAI_NO == udtInf.MEISAI_NO &&
                                     A.KARI_MEISAI_NO == udtInf.KARI_MEISAI_NO &&
                                     A.MOTO_TEI_KBN == HikakuMototeiKbn
                                    )).First();     

                        // The source detail was taken with First(), so a detail with this header's
                        // numbers and HikakuMototeiKbn must exist. Its MEISAI_SU is the quantity
                        // behind every vendor amount below, and its keys select the remarks
                        // further down.
                        meisaiData.HikakuMotoDetail = hikakumotoDetail;
                    
                    //業者明細ビュー
                    meisaiData.GyoshaDetail = new Dictionary<int,UdtIOMeisaiDetail>();

                   UdtIOMeisaiDetail udtDetail = null;
                    VmSplitValue splitData = null;
                    Nullable<decimal> wDec = null;

                    // Each pass handles one vendor column, in GyoshaList order, and fills the same
                    // key in GyoshaDetail and in all four amount dictionaries.
                    foreach (UdtShitamitsumoriGyoshaInf udtGyosha in GyoshaList)
                    {
                        udtDetail = GyoshaMeisaiDetailList.Where(A =>
                                        (A.MEISAI_NO == udtInf.MEISAI_NO &&
                                         A.KARI_MEISAI_NO == udtInf.KARI_MEISAI_NO &&
                                         A.MOTO_TEI_KBN == udtGyosha.MOTO_TEI_KBN
                                        )).DefaultIfEmpty().First();

                        // A vendor with no detail for this line gets a new one from
                        // createGyoshaDetail with the keys copied and every price and rate set to
                        // 0. Every vendor column therefore has a detail, and its amounts come out
                        // as 0 rather than missing.
                        if(udtDetail == null){
                                udtDetail = createGyoshaDetail();
                                udtDetail.BUKEN_NO = udtInf.BUKEN_NO;
                                udtDetail.MEISAI_NO = udtInf.MEISAI_NO;
                                udtDetail.KARI_MEISAI_NO = udtInf.KARI_MEISAI_NO;
                                udtDetail.MOTO_TEI_KBN = udtGyosha.MOTO_TEI_KBN;
                                udtDetail.GYOSHA_TN = 0;
                                udtDetail.KEIHI_RT = 0;
                                udtDetail.KEIHIKOMI_TN = 0;
                                udtDetail.KIBO_KAKE_RT = 0;
                                udtDetail.KIBO_TN = 0;
                                udtDetail.SATEI_KAKE_RT = 0;
                                udtDetail.SATEI_TN = 0;

                        }

                        //イベント伝達を切る
                        udtDetail.PropertyChanged -= new System.ComponentModel.PropertyChangedEventHandler(UdtIOMeisaiDetail_PropertyChanged);
                        // The handler is removed before it is added, so a detail object that goes
                        // through a later rebuild still has exactly one subscription. Removing a
                        // handler that was never attached does nothing.
                        udtDetail.PropertyChanged += new System.ComponentModel.PropertyChangedEventHandler(UdtIOMeisaiDetail_PropertyChanged);

                        // Dictionary.Add throws ArgumentException if two vendors in GyoshaList
                        // share a MOTO_TEI_KBN.
                        meisaiData.GyoshaDetail.Add((int)udtGyosha.MOTO_TEI_KBN, udtDetail);


                        // ItemName names the amount held in this cell, and No, KariNo and
                        // MotoTeiKbn tie the cell to its detail line and vendor.
                        splitData = new VmSplitValue();
                        splitData.No = udtDetail.MEISAI_NO;
                        splitData.KariNo = udtDetail.KARI_MEISAI_NO;
                        splitData.MotoTeiKbn = udtDetail.MOTO_TEI_KBN;
                        splitData.ItemName = "SATEI_KINGAKU";

                        // Assessed amount = source quantity × the vendor's SATEI_TN, rounded by
                        // HasuKeisan.AdjustNumeric using the header's KIN_HASU_CHOSEI_CD. For
                        // example, quantity 3 and unit price 1250.5 give 3751.5 before rounding.
                        // If either operand is null, the lifted product is null.
                        wDec = CnvDec(hikakumotoDetail.MEISAI_SU) * CnvDec(udtDetail.SATEI_TN);
                        wDec = HasuKeisan.AdjustNumeric(wDec, udtInf.KIN_HASU_CHOSEI_CD);

                        if (wDec == 0 && wDec != null)
                        {
                            splitData.DecimalValue = 0;
                        }
                        else
                        {
                            splitData.DecimalValue = wDec;
                        }

                        meisaiData.SateiKingaku.Add((int)udtGyosha.MOTO_TEI_KBN, splitData);


                        // The working values are cleared so that the next amount starts from a new
                        // cell.
                        wDec = null;
                        splitData = null;

                        splitData = new VmSplitValue();
                        splitData.No = udtDetail.MEISAI_NO;
                        splitData.KariNo = udtDetail.KARI_MEISAI_NO;
                        splitData.MotoTeiKbn = udtDetail.MOTO_TEI_KBN;
                        splitData.ItemName = "GYOSHA_KG";

                        // Vendor amount, computed the same way from GYOSHA_TN.
                        wDec = CnvDec(hikakumotoDetail.MEISAI_SU) * CnvDec(udtDetail.GYOSHA_TN);
                        wDec = HasuKeisan.AdjustNumeric(wDec, udtInf.KIN_HASU_CHOSEI_CD);

                        if (wDec == 0 && wDec != null)
                        {
                            splitData.DecimalValue = 0;
                        }
                        else
                        {
                            splitData.DecimalValue = wDec;
                        }             
                       
                        meisaiData.GyoshaKg.Add((int)udtGyosha.MOTO_TEI_KBN, splitData);


                        wDec = null;
                        splitData = null;

                        splitData = new VmSplitValue();
                        splitData.No = udtDetail.MEISAI_NO;
                        splitData.KariNo = udtDetail.KARI_MEISAI_NO;
                        splitData.MotoTeiKbn = udtDetail.MOTO_TEI_KBN;
                        splitData.ItemName = "KEIHIKOMI_KG";

                        // Amount including expenses, computed the same way from KEIHIKOMI_TN.
                        wDec = CnvDec(hikakumotoDetail.MEISAI_SU) * CnvDec(udtDetail.KEIHIKOMI_TN);
                        wDec = HasuKeisan.AdjustNumeric(wDec, udtInf.KIN_HASU_CHOSEI_CD);

                        if (wDec == 0 && wDec != null)
                        {
                            splitData.DecimalValue = 0;
                        }
                        else
                        {
                            splitData.DecimalValue = wDec;
                        }                    

                        meisaiData.KeihikomiKg.Add((int)udtGyosha.MOTO_TEI_KBN, splitData);


                        wDec = null;
                        splitData = null;

                        splitData = new VmSplitValue();
                        splitData.No = udtDetail.MEISAI_NO;
                        splitData.KariNo = udtDetail.KARI_MEISAI_NO;
                        splitData.MotoTeiKbn = udtDetail.MOTO_TEI_KBN;
                        splitData.ItemName = "KIBO_KG";

                        // Requested amount, computed the same way from KIBO_TN.
                        wDec = CnvDec(hikakumotoDetail.MEISAI_SU) * CnvDec(udtDetail.KIBO_TN);
                        wDec = HasuKeisan.AdjustNumeric(wDec, udtInf.KIN_HASU_CHOSEI_CD);

                        if (wDec == 0 && wDec != null)
                        {
                            splitData.DecimalValue = 0;
                        }
                        else
                        {
                            splitData.DecimalValue = wDec;
                        }

                          meisaiData.KiboKg.Add((int)udtGyosha.MOTO_TEI_KBN, splitData);
                          // MeisaiViewDetailOnly collects every vendor detail in one flat list,
                          // including the zeroed ones created above.
                          MeisaiViewDetailOnly.Add(udtDetail);
                     
                   }
               
             

            //摘要リストを取得   
            IEnumerable<UdtIOMeisaiTekiyo> tekiyoList = MeisaiTekiyoList.Where(
                          A => (A.MEISAI_NO == hikakumotoDetail.MEISAI_NO &&
                              A.KARI_MEISAI_NO == hikakumotoDetail.KARI_MEISAI_NO &&
                              A.MOTO_TEI_KBN == hikakumotoDetail.MOTO_TEI_KBN)).OrderBy(A => A.DISP_NO).ToList();

            // TEKIYO_KAISHI_KBN sets how many half-row slots come before the first remark: 1 gives
            // 0, 2 gives 2, and any other value gives 1. The remarks themselves come sorted by
            // DISP_NO from the source detail.
            int tekiyoKaishiLine = 0;

                //摘要領域の開始行数取得
                switch (hikakumotoDetail.TEKIYO_KAISHI_KBN)
                {
                    case 1:
                        break;
                    case 2:
                        tekiyoKaishiLine = 2;
                        break;
                    default:
                        tekiyoKaishiLine = 1;
                        break;
                }
           //見積比較用ビューデータ(行数に依存)
            int addViewCount = (tekiyoList.Count() + tekiyoKaishiLine) / 2 + (tekiyoList.Count() + tekiyoKaishiLine) % 2;//1行あたり上下2行表示のため2でわる
            List<VmShitaMitsumoriMeisaiView> meisaiViewList = new List<VmShitaMitsumoriMeisaiView>(); //見積比較用ビューリスト 
            // The main row comes first, and filler rows are appended after it until the remark
            // slots fit.
            meisaiViewList.Add(meisaiData);

            //備考がなくなった場合を考慮して行数合わせを行う
            while (meisaiViewList.Count < addViewCount)
            {
                //見積比較用ビューデータ
                meisaiData = new VmShitaMitsumoriMeisaiView();
                // Filler rows get empty header, detail and remark objects so the grid has an
                // object to bind to. Their GyoshaDetail holds one blank detail per vendor, keyed
                // like the main row.
                meisaiData.KanriRowType = "T";
                meisaiData.HikakuMotoInf = new UdtIOMeisaiInf();
                meisaiData.HikakuMotoDetail = new UdtIOMeisaiDetail();
                meisaiData.HikakuMotoTekiyoUpper = new UdtIOMeisaiTekiyo();
                meisaiData.HikakuMotoTekiyoLower = new UdtIOMeisaiTekiyo();
                meisaiData.HikakuMotoTekiyoLower = new UdtIOMeisaiTekiyo();

                meisaiData.GyoshaDetail = new Dictionary<int, UdtIOMeisaiDetail>();

                foreach (UdtShitamitsumoriGyoshaInf udt in GyoshaList)
                {
                    meisaiData.GyoshaDetail.Add((int)udt.MOTO_TEI_KBN, new UdtIOMeisaiDetail());
                }

                meisaiViewList.Add(meisaiData);
            }

            // Remark i goes to slot p = i + offset. An even p is placed upper and an odd p lower,
            // in row p / 2 (integer division), which the outInx expression equals. The largest
            // index is (n - 1 + offset) / 2, which stays below the row count.
            int outInx = 0;
            for (int i = 0; i < tekiyoList.Count(); i++)
            {
                if ((i + tekiyoKaishiLine) % 2 == 0) //上の段
                {
                    // Example: with offset 2 and i = 0, p = 2 and outInx = (3/2 + 3%2) - 1 = 1, so
                    // the first remark sits in the upper half of the second row and the first row
                    // shows none.
                    outInx = ((i + tekiyoKaishiLine + 1) / 2 + (i + tekiyoKaishiLine + 1) % 2) - 1;
                    meisaiViewList[outInx].HikakuMotoTekiyoUpper = tekiyoList.ElementAt(i);
                }
                else //下の段
                {
                    // Example: with offset 1 and i = 0, p = 1 and outInx = (2/2 + 0) - 1 = 0, so
                    // the first remark fills the lower half of the main row.
                    outInx = ((i + tekiyoKaishiLine + 1) / 2 + (i + tekiyoKaishiLine + 1) % 2) - 1;
                    meisaiViewList[outInx].HikakuMotoTekiyoLower = tekiyoList.ElementAt(i);
                }
            }

            

            // Returns the main row followed by any filler rows, in display order.
            return meisaiViewList;
        }


        /// <summary>
        /// 見積比較科目別明細ビューモデルを作成
        /// </summary>
        public ObservableCollection<VmShitaMitsumoriKamokuMeisaiView> MakeKamokuMeisaiView()
        {
            // Replaced with a new empty list on each call, so nothing from an earlier build is
            // kept.
            KamokuMeisaiViewDetailOnly = new List<UdtKamokubetsuShitaMitsumoriMeisaiDetailListRet>();

            //見積比較用科目別明細ビューリスト
            List<VmShitaMitsumoriKamokuMeisaiView> kamokuMeisaiDataList = new List<VmShitaMitsumoriKamokuMeisaiView>();

            //内訳明細リストを選択
            IEnumerable<UdtKamokubetsuShitaMitsumoriMeisai> selKamokuMeisaiList =
                KamokuMeisaiData.Where(A => A.UPDATE_CD != "D" &&
                  A.MOTO_TEI_KBN == HikakuMototeiKbn).ToList();

            // Only lines whose UPDATE_CD is not "D" and whose MOTO_TEI_KBN equals HikakuMototeiKbn
            // are used. ToList evaluated the filter once before this loop. Each line's rows are
            // appended in order.
            foreach (UdtKamokubetsuShitaMitsumoriMeisai udtMeisai in selKamokuMeisaiList)
            {
                kamokuMeisaiDataList.AddRange(makeKamokuMeisaiView(udtMeisai));
            }

                // Each call returns a new ObservableCollection built from the joined rows.
                return new ObservableCollection<VmShitaMitsumoriKamokuMeisaiView>(kamokuMeisaiDataList);

        }


        #endregion


      
    }
}
