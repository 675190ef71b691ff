/*
 * Keeps paired code and name columns of estimate rows in step by looking values up in the master
 * lists held in BukenInitData and MitsumoriInitData, and recomputes dependent amounts when a rate
 * or kind code changes. Most setters read and write the row through reflection by property name,
 * so each named property must exist on the object's runtime type. They write only when the
 * looked-up value differs from what is stored. Lookups use Where with DefaultIfEmpty and First,
 * which gives the first match or null when no master row matches. changeKosuShubetsuCodeAction
 * hands on to setRomuTanka, and SuspendTankaSet holds back only the unit-price branch of
 * chgUchiwakeKakeRt.
 */
using K_ESCOMPASS_CLIENT.View;
using K_ESCOMPASS_CLIENT_LIB.Constant;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using K_ESCOMPASS_COMMON_LIB.DataObject.ViewModel;
using K_ESCOMPASS_COMMON_LIB.DataObject.WebService;
using SYMETEC_COMMON_LIB.DataObject.UserDataType;
using System;
using System.ComponentModel;
using System.Linq;
using System.Reflection;
using System.Text;

namespace K_ESCOMPASS_CLIENT.Model
{
    public partial class E010_MitsumoriCalculate : INotifyPropertyChanged
    {
        /// <summary>
        /// Grid screen used to clear the rate-code cell of a row and to fetch part names through
        /// its selection window.
        /// </summary>
        public E010_MitsumoriPanel Panel { set; get; }
        /// <summary>
        /// Estimate-level masters, including the general name list and the labour-kind list; must
        /// be set before any lookup that reads it.
        /// </summary>
        public WsMitsumoriInitializeInf MitsumoriInitData { get; set; }
        /// <summary>
        /// Property-level masters (night, unit, rate, supplier, amount and labour-price lists);
        /// every lookup here dereferences it directly.
        /// </summary>
        public WsBukenInitializeInf BukenInitData { get; set; }

        /// <summary>
        /// [新規]小運搬設定ポップアップ起動に対応（一時的に単価設定を止める）
        /// </summary>
        public bool SuspendTankaSet { get; set; }

        /// <summary>
        /// Derives YAKAN_CD from YAKAN_NM by exact name match in YakanKbnList, and copies the
        /// matching surcharge rate along with the code.
        /// </summary>
        public void SetYakanCodeFromName(UdtIOMeisaiInf udtObj)
        {
            var param = udtObj.GetType();
            string nmKamoku = ConvString(param.GetProperty("YAKAN_NM").GetValue(udtObj));

            UdtYakanKbnB udtYakanKbn = BukenInitData.YakanKbnList.Where(A => A.YAKAN_NM == nmKamoku).DefaultIfEmpty(null).First();

            string cdYakan = null;
            decimal? rtYakan = null;
            if (udtYakanKbn != null)
            {
                cdYakan = udtYakanKbn.YAKAN_CD;
                rtYakan = udtYakanKbn.YAKAN_WARIMASHI_RT;
            }
            object cdVal = param.GetProperty("YAKAN_CD").GetValue(udtObj);
            string cd = ConvString(cdVal);
            // Codes are compared as strings, so a stored null and a found null count as equal and
            // nothing is written.
            if (cd != cdYakan)
            {
                if (string.IsNullOrEmpty(cdYakan))
                {
                    // When the name matches nothing, only the code is cleared; YAKAN_WARIMASHI_RT
                    // keeps its earlier value.
                    param.GetProperty("YAKAN_CD").SetValue(udtObj, null);
                }
                else
                {
                    param.GetProperty("YAKAN_CD").SetValue(udtObj, cdYakan);
                    param.GetProperty("YAKAN_WARIMASHI_RT").SetValue(udtObj, rtYakan);
                }
            }
        }

        /// <summary>
        /// Fills NAIGAI_KBN_NM from the NAIGAI_KBN code, using general-name entries whose category
        /// number is 760.
        /// </summary>
        public void SetNaigaiKbnNmFromCode(UdtIOMeisaiInf udtObj)
        {
            var param = udtObj.GetType();
            int? cdNaigai = (int?)param.GetProperty("NAIGAI_KBN").GetValue(udtObj);

            var udtNaigaiKbn = MitsumoriInitData.HanyoNameList.Where(A => A.CATEGORY_NO == 760 && ((A.HANYO_MEISHO_KBN == cdNaigai))).DefaultIfEmpty(null).First();

            string nmNaigai = null;
            if (udtNaigaiKbn != null)
            {
                nmNaigai = udtNaigaiKbn.HANYO_NM;
            }
            object nmVal = param.GetProperty("NAIGAI_KBN_NM").GetValue(udtObj);
            string nm = ConvString(nmVal);
            if (nm != nmNaigai)
            {
                // With no matching entry the current name is written back unchanged, so an unknown
                // code leaves the stored name as it was.
                if (string.IsNullOrEmpty(nmNaigai))
                {
                    param.GetProperty("NAIGAI_KBN_NM").SetValue(udtObj, nm);
                }
                else
                {
                    param.GetProperty("NAIGAI_KBN_NM").SetValue(udtObj, nmNaigai);
                }
            }
        }

        /// <summary>
        /// Reverse of SetNaigaiKbnNmFromCode: finds the category-760 entry by name and stores its
        /// numeric kind code.
        /// </summary>
        public void SetNaigaiKbnFromName(UdtIOMeisaiInf udtObj)
        {
            var param = udtObj.GetType();

            string nmNaigai = ConvString(param.GetProperty("NAIGAI_KBN_NM").GetValue(udtObj));

            var udtNaigaiKbn = MitsumoriInitData.HanyoNameList.Where(A => A.CATEGORY_NO == 760 && A.HANYO_NM == nmNaigai).DefaultIfEmpty(null).First();

            int cdNaigai = 0;
            if (udtNaigaiKbn != null)
            {
                cdNaigai = udtNaigaiKbn.HANYO_MEISHO_KBN.Value;
                object cdVal = param.GetProperty("NAIGAI_KBN").GetValue(udtObj);
                string cd = ConvString(cdVal);
                int iCd = 0;
                // The code is replaced only when the current value parses as an int; a null or
                // non-numeric stored code is left alone, as is any row whose name matches nothing.
                if (int.TryParse(cd, out iCd))
                {
                    if (cdNaigai != iCd)
                    {
                        param.GetProperty("NAIGAI_KBN").SetValue(udtObj, cdNaigai);
                    }
                }
            }
        }

        /// <summary>
        /// Resolves a unit master row from user text: numeric text is matched as a three-digit
        /// code, any other text by exact unit name; null text yields null.
        /// </summary>
        public UdtMstTani GetTaniByName(string tName)
        {
            string keyCode = null;
            string keyName = null;
            if (tName != null)
            {
                keyName = tName;
                int wk = 0;
                // Full-width digits are first made ASCII, so "５" becomes "5", parses to 5 and is
                // formatted as "005".
                if (int.TryParse(ConvHankakuNum(keyName), out wk))
                    keyCode = wk.ToString("000");
            }

            UdtMstTani selectedItem = null;
            if (keyCode != null)
            {
                // Under the option that tolerates a missing quantity unit, numeric text resolves
                // to no unit at all instead of a code match.
                if (((App)System.Windows.Application.Current).OptionCode != ClientConstant.OPT_CODE.数量単位の欠損を許容)
                    selectedItem = BukenInitData.TaniList.Where(A => A.TANI_CD == keyCode).DefaultIfEmpty().First();
            }
            else if (keyName != null)
            {
                selectedItem = BukenInitData.TaniList.Where(A => A.TANI_NM == keyName).DefaultIfEmpty().First();
            }
            return selectedItem;
        }

        /// <summary>
        /// 経費率名の取得
        /// </summary>
        /// <param name="udtObj"></param>
        public void SetTeikakeNameFromCode(UdtIOMeisaiInf udtObj)
        {
            // Rate codes are matched after trimming, with null treated as empty, so " 01" in the
            // row still finds "01" in the master.
            object val = udtObj.GetType().GetProperty("TEI_KAKERITSU_CD").GetValue(udtObj);
            string cdTeikake = ConvString(val);
            UdtMstTeiKakeritsuB udtTKB =
                BukenInitData.TeiKakeritsuList.Where(A => (A.TEI_KAKERITSU_CD ?? string.Empty).Trim()
                                                       == (cdTeikake ?? string.Empty).ToString().Trim()).DefaultIfEmpty(null).First();

            // A missing master row gives a null name, which then clears a stored name.
            string nmTeikake = udtTKB?.TEI_KAKERITSU_NM;

            object objNmTeikake = udtObj.GetType().GetProperty("TEI_KAKERITSU_NM").GetValue(udtObj);
            string currNmTeikake = ConvString(objNmTeikake);
            if (nmTeikake != currNmTeikake)
            {
                // The row is registered with AddIgnoreList under the rate-master key before the
                // name property is written.
                AddIgnoreList("MST_TEI_KAKERITSU", udtObj);
                udtObj.GetType().GetProperty("TEI_KAKERITSU_NM").SetValue(udtObj, nmTeikake);
            }

            if (string.IsNullOrEmpty(cdTeikake))
            {
                // An empty code also clears the rate-code cell of the row in the active panel; the
                // row must be bound, since the row index is read with Value.
                Panel.teiKakeritsuCdClear(Panel.Win.ActivePanel.Spread, Panel.getBindRowIdxByDetail(udtObj).Value);
            }
        }

        /// <summary>
        /// Takes object so any row type carrying the supplier number and name properties can be
        /// passed.
        /// </summary>
        public void SetKyouryokuGyoushaNameFromCode(object udtObj)
        {
            var param = udtObj.GetType();
            string cdKyouryoku = ConvString(param.GetProperty("KYOURYOKU_GYOUSHA_NO").GetValue(udtObj));
            if (string.IsNullOrEmpty(cdKyouryoku))
            {
                cdKyouryoku = null;
            }

            // A null code converts to 0 through Convert.ToInt16, so the lookup then matches only a
            // supplier numbered 0; non-numeric text throws a FormatException.
            UdtMstKyouryokuGyousha udtKyouryoku = BukenInitData.KyouryokuGyoushaList.Where(A => A.KYOURYOKU_GYOUSHA_NO == Convert.ToInt16(cdKyouryoku)).DefaultIfEmpty(null).First();

            string nmKyouryoku = null;
            if (udtKyouryoku != null)
            {
                nmKyouryoku = udtKyouryoku.KYOURYOKU_GYOUSHA_NM;
            }
            object nmVal = param.GetProperty("KYOURYOKU_GYOUSHA_NM").GetValue(udtObj);
            string nm = ConvString(nmVal);
            if (nm != nmKyouryoku)
            {
                // An unknown supplier is stored as an empty name, not null.
                if (nmKyouryoku == null)
                    nmKyouryoku = "";
                param.GetProperty("KYOURYOKU_GYOUSHA_NM").SetValue(udtObj, nmKyouryoku);
            }
        }

        /// <summary>
        /// Reverse lookup: finds the supplier by exact name and stores its number as an int.
        /// </summary>
        public void SetKyouryokuGyoushaCodeFromName(object udtObj)
        {
            var param = udtObj.GetType();

            string nmKamoku = ConvString(param.GetProperty("KYOURYOKU_GYOUSHA_NM").GetValue(udtObj));

            UdtMstKyouryokuGyousha udtKyouryokuGyousha = BukenInitData.KyouryokuGyoushaList.Where(A => A.KYOURYOKU_GYOUSHA_NM == nmKamoku).DefaultIfEmpty(null).First();

            string cdKyouryoku = null;
            if (udtKyouryokuGyousha != null)
            {
                cdKyouryoku = udtKyouryokuGyousha.KYOURYOKU_GYOUSHA_NO.ToString();
            }
            object cdVal = param.GetProperty("KYOURYOKU_GYOUSHA_NO").GetValue(udtObj);
            string cd = ConvString(cdVal);
            // The stored number is compared in string form, so 12 and "12" are treated as equal.
            if (cd != cdKyouryoku)
            {
                if (string.IsNullOrEmpty(cdKyouryoku))
                {
                    param.GetProperty("KYOURYOKU_GYOUSHA_NO").SetValue(udtObj, null);
                }
                else
                {
                    param.GetProperty("KYOURYOKU_GYOUSHA_NO").SetValue(udtObj, Convert.ToInt32(cdKyouryoku));
                }
            }
        }
        
        /// <summary>
        /// Replaces each full-width digit with its ASCII digit and leaves every other character as
        /// is, so "１２ｍ" becomes "12ｍ"; null stays null.
        /// </summary>
        public string ConvHankakuNum(string val)
        {
            if (val == null)
                return null;

            StringBuilder sb = new StringBuilder();

            for (int i = 0; i < val.Length; i++)
            {
                string cur = val.Substring(i, 1);
                string next = null;
                switch (cur)
                {
                    case "０": next = 0.ToString(); break;
                    case "１": next = 1.ToString(); break;
                    case "２": next = 2.ToString(); break;
                    case "３": next = 3.ToString(); break;
                    case "４": next = 4.ToString(); break;
                    case "５": next = 5.ToString(); break;
                    case "６": next = 6.ToString(); break;
                    case "７": next = 7.ToString(); break;
                    case "８": next = 8.ToString(); break;
                    case "９": next = 9.ToString(); break;
                    default: next = cur; break;
                }
                sb.Append(next);
            }

            return sb.ToString();
        }

        /// <summary>
        /// Null-safe ToString used for every reflected value, so a missing value compares as null
        /// rather than throwing.
        /// </summary>
        private string ConvString(object obj)
        {
            if (obj == null)
                return null;
            return obj.ToString();
        }

        /// <summary>
        /// 金額対象額の歩掛を計算
        /// </summary>
        /// <param name="udtDetail"></param>
        private void setKingakuBugakariKeisu(UdtIOMeisaiDetail udtDetail)
        {
            // The coefficient is cleared when the row has no excluded-amount code or when no
            // master row matches both the property number and the code.
            string code = udtDetail.KINGAKU_TAISHOGAI_CD;
            if (string.IsNullOrEmpty(code))
            {
                udtDetail.KINGAKU_TAISHOGAI_BUGAKARI_KEISU = null;
                return;
            }

            var mstKskb = BukenInitData.KingakuTaishogaiList
                .Where(A => A.BUKEN_NO == udtDetail.BUKEN_NO && A.KINGAKU_TAISHOGAI_CD == code)
                .DefaultIfEmpty().First();
            if (mstKskb == null)
            {
                udtDetail.KINGAKU_TAISHOGAI_BUGAKARI_KEISU = null;
                return;
            }
            var keisu = mstKskb.MOTO_KINGAKU_TAISHOGAI_BUGAKARI_KEISU;
            // MOTO_TEI_KBN of 1 picks the TEI coefficient; any other value, null included, keeps
            // the MOTO one.
            if (udtDetail.MOTO_TEI_KBN == 1)
            {
                keisu = mstKskb.TEI_KINGAKU_TAISHOGAI_BUGAKARI_KEISU;
            }
            udtDetail.KINGAKU_TAISHOGAI_BUGAKARI_KEISU = keisu;
        }

        /// <summary>
        /// 工数種別に対する値復帰
        /// </summary>
        /// <param name="udtKohi"></param>
        private void changeKosuShubetsuCodeAction(UdtIOKohiDetail udtKohi)
        {
            // The kind name is refreshed only when the code exists in the master; an unknown code
            // leaves the old name in place.
            var mstKosuShu = MitsumoriInitData.KosuShubetsuList
                .Where(A => A.KOSU_SHUBETSU_CD == udtKohi.KOSU_SHUBETSU_CD).DefaultIfEmpty().First();
            if (mstKosuShu != null)
            {
                udtKohi.KOSU_SHUBETSU_NM = mstKosuShu.KOSU_SHUBETSU_NM;
            }

            // The owning detail row is found by its number and provisional number and passed on so
            // the labour price is re-derived for the new kind.
            var meisaiInfo = this.getMeisaiInf(udtKohi.MEISAI_NO, udtKohi.KARI_MEISAI_NO);
            setRomuTanka(meisaiInfo, udtKohi);
        }

        /// <summary>
        /// 管理費等異動時にヘッダー側をいじったらここ。
        /// </summary>
        private void setRomuTanka(UdtIOMeisaiInf udtMeisaiInf, UdtIOKohiDetail udtKohi)
        {
            // 補完情報取得
            var oyaUchiwake = MeisaiCalc.OyaUchiwakeList.First();

            // The labour price row is keyed by property number, the first parent breakdown's item
            // code, the detail row's subject code and the labour kind; First throws if
            // OyaUchiwakeList is empty.
            var mstRomuTanka =
                BukenInitData.RomuTankaList.Where(A =>
                       A.BUKEN_NO == udtKohi.BUKEN_NO
                    && A.SHUMOKU_CD == oyaUchiwake.SHUMOKU_CD
                    && A.KAMOKU_CD == udtMeisaiInf.KAMOKU_CD
                    && A.KOSU_SHUBETSU_CD == udtKohi.KOSU_SHUBETSU_CD
                    ).DefaultIfEmpty().First();
            // Without a matching price row nothing on the cost line changes, including its name
            // codes.
            if (mstRomuTanka == null)
                return;

            // As with the excluded-amount coefficient, a MOTO_TEI_KBN of 1 selects the TEI price
            // and anything else the MOTO price.
            var moto = mstRomuTanka.MOTO_ROMU_TN;
            if (udtKohi.MOTO_TEI_KBN == 1)
            {
                moto = mstRomuTanka.TEI_ROMU_TN;
            }
            udtKohi.ROMU_TN = moto;

            // 以下、名称セレクトデータセット
            string sizeCode = mstRomuTanka.HASEISAKI_MEISHO_CD;
            string sizeMeisho = mstRomuTanka.HASEISAKI_TEKIYO_CD;
            // Both name and summary codes must be present before either is copied, so the line
            // never holds one without the other.
            if (sizeCode != null && sizeMeisho != null)
            {
                udtKohi.MEISHO_CD = sizeCode;
                udtKohi.TEKIYO_CD = sizeMeisho;
            }
            // The selection window is queried even when the codes are null; its first result, if
            // any, supplies the cost line's name.
            var dObj = Panel.WinBuzaiSelect.SetMitsumoriPanel3(sizeCode, sizeMeisho);

            if ((dObj != null) && (System.Linq.Enumerable.Count(dObj.SelectBuzaiInf) > 0))
            {
                udtKohi.KOHI_NM = System.Linq.Enumerable.ElementAt(dObj.SelectBuzaiInf, 0).MOTO_NM;
            }
        }

        /// <summary>
        /// Recomputes a breakdown row's quantity or unit price from a linked parent row times the
        /// row's rate; property names other than the two rate names change nothing.
        /// </summary>
        private void chgUchiwakeKakeRt(UdtIOUchiwakeDetail udtDetail, string propName)
        {
            var onoUchiwakeNo = udtDetail.UCHIWAKE_NO;
            var onoKariUchiwakeNo = udtDetail.KARI_UCHIWAKE_NO;

            UdtIOUchiwakeDetail oyaUchiwakeDetail = null;
            var uchiwakeInf = this.getUchiwakeInf(udtDetail.UCHIWAKE_NO, udtDetail.KARI_UCHIWAKE_NO);

            decimal? newVal;
            switch (propName)
            {
                case "UCHIWAKE_SU_RT":
                    // Entering a rate with a link source set switches a row of kind 0 or 2 to kind
                    // 1, the rate-linked quantity mode.
                    if ((udtDetail.UCHIWAKE_SU_UCHI_KBN == 0 || udtDetail.UCHIWAKE_SU_UCHI_KBN == 2)
                     && udtDetail.UCHIWAKE_SU_RT != null
                     && udtDetail.UCHIWAKE_SU_RENDO_MOTO_TEI_KBN != null)
                    {
                        udtDetail.UCHIWAKE_SU_UCHI_KBN = 1;
                    }
                    // The parent row is found by the row's own breakdown numbers plus the link
                    // source kind; with no parent the quantity stays as it is.
                    oyaUchiwakeDetail = this.getUchiwakeDetail(onoUchiwakeNo, onoKariUchiwakeNo, udtDetail.UCHIWAKE_SU_RENDO_MOTO_TEI_KBN);
                    if (oyaUchiwakeDetail == null)
                        break;

                    if (udtDetail.UCHIWAKE_SU_UCHI_KBN == 1)
                    {
                        // Example: a parent quantity of 10 with a rate of 0.5 gives 5, which
                        // marumeSuryo then rounds by the breakdown's quantity rules.
                        newVal = decMultiplication(oyaUchiwakeDetail.UCHIWAKE_SU, udtDetail.UCHIWAKE_SU_RT);
                        newVal = marumeSuryo(uchiwakeInf, udtDetail, newVal);
                        this.SetDecimalValue(udtDetail, "UCHIWAKE_SU", newVal);
                    }
                    break;

                case "UCHIWAKE_TN_RT":
                    // For unit price the switch is from kind 0 or 5 to kind 2, the rate-linked
                    // price mode.
                    if ((udtDetail.UCHIWAKE_KIN_UCHI_KBN == 0 || udtDetail.UCHIWAKE_KIN_UCHI_KBN == 5)
                     && udtDetail.UCHIWAKE_TN_RT != null
                     && udtDetail.UCHIWAKE_TN_RENDO_MOTO_TEI_KBN != null)
                    {
                        udtDetail.UCHIWAKE_KIN_UCHI_KBN = 2;
                    }
                    oyaUchiwakeDetail = this.getUchiwakeDetail(onoUchiwakeNo, onoKariUchiwakeNo, udtDetail.UCHIWAKE_TN_RENDO_MOTO_TEI_KBN);
                    if (oyaUchiwakeDetail == null)
                        break;

                    // While SuspendTankaSet is true the price is not rewritten, though the kind
                    // change above has already been applied.
                    if (udtDetail.UCHIWAKE_KIN_UCHI_KBN == 2
                      && this.SuspendTankaSet == false)
                    {
                        // The multiplication takes the breakdown's fraction-adjustment code, so
                        // the price is rounded there; a parent price of 1000 with a rate of 0.8
                        // gives 800 before adjustment.
                        newVal = decMultiplication(oyaUchiwakeDetail.UCHIWAKE_TN, udtDetail.UCHIWAKE_TN_RT, uchiwakeInf.UCHIWAKE_TN_HASU_CHOSEI_CD);
                        this.SetDecimalValue(udtDetail, "UCHIWAKE_TN", newVal);
                    }
                    break;
            }
        }
    }
}
