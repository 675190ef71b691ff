/*
 * Holds the estimate-entry unit-price data and the lookups the calculation code uses on it. The
 * inner-breakdown and detail accessors return the data loaded into MitsumoriCalc when it exists,
 * and otherwise a lazily created empty copy kept on this object. The row-index helpers scan the
 * view lists for the row whose number and per-MOTO_TEI_KBN tekiyo match, and the count helpers
 * filter the tekiyo lists the same way. The dictionary builders map fixed column indices to
 * property names and back, and MakeKeisanDic keys the calculation patterns from MitsumoriInitData,
 * which must already be loaded. mkFormuraString turns one pattern's symbol fields into a
 * three-placeholder format string.
 */
using System;
using System.Text;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using SYMETEC_COMMON_LIB.Utility;
using SYMETEC_COMMON_LIB.DataObject.UserDataType;
using K_ESCOMPASS_COMMON_LIB.DataObject.ViewModel;
using K_ESCOMPASS_COMMON_LIB.DataObject.WebService;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;

namespace K_ESCOMPASS_CLIENT.Model
{
    /// <summary>
    /// 見積入力で利用するデータ格納クラス
    /// </summary>
    public partial class E010_MitsumoriDataControl
    {

        /// <summary>
        /// 内訳単価のコピー情報
        /// </summary>
        private VmUchiwakeCalc m_udtUchiwakeData = null;
        /// <summary>
        /// The fallback copy is never attached to MitsumoriCalc, so once MitsumoriCalc.UchiwakeCalc
        /// is set, rows added to the fallback earlier stop being visible through this property.
        /// </summary>
        public VmUchiwakeCalc UchiwakeData
        {
            get
            {
                // 読み込んだ内訳（uchiwakeSelect が見積計算の UchiwakeCalc に置く）があればそれを返す
                if (MitsumoriCalc != null && MitsumoriCalc.UchiwakeCalc != null)
                {
                    return MitsumoriCalc.UchiwakeCalc;
                }
                // Otherwise created lazily on first access (with an empty row list), so callers never receive null.
                if (m_udtUchiwakeData == null)
                {
                    m_udtUchiwakeData = new VmUchiwakeCalc() { UchiwakeList = new ObservableCollection<UdtIOUchiwakeInf>() };
                }
                return m_udtUchiwakeData;
            }
        }

        /// <summary>
        /// 明細単価のコピー情報
        /// </summary>
        private VmMeisaiCalc m_udtMeisaiData = null;
        /// <summary>
        /// Follows the same precedence as UchiwakeData, and its fallback copy is likewise kept
        /// apart from MitsumoriCalc.MeisaiCalc.
        /// </summary>
        public VmMeisaiCalc MeisaiData
        {
            get
            {
                // 読み込んだ明細（getWsMeisaiDataAndSetAsync が見積計算の MeisaiCalc に置く）があればそれを返す
                if (MitsumoriCalc != null && MitsumoriCalc.MeisaiCalc != null)
                {
                    return MitsumoriCalc.MeisaiCalc;
                }
                // Otherwise lazy creation, as with UchiwakeData. The property never returns null.
                if (m_udtMeisaiData == null)
                {
                    m_udtMeisaiData = new VmMeisaiCalc() { MeisaiList = new ObservableCollection<UdtIOMeisaiInf>() };
                }
                return m_udtMeisaiData;
            }
        }

        /// <summary>
        /// 計算式パターン
        /// </summary>
        public Dictionary<int?, UdtMstKeisanPattern> KeisanPattern { get; set; }

        /// <summary>
        /// 内訳行数情報
        /// </summary>
        public Dictionary<int, string> DicNameUchiwake { get; set; }
        /// <summary>
        /// Inverse of DicNameUchiwake, mapping property name to column index, and replaced together
        /// with it by makeKeisanDicUchiwake.
        /// </summary>
        public Dictionary<string, int> DicKbnUchiwake { get; set; }

        /// <summary>
        /// 明細行数情報
        /// </summary>
        public Dictionary<int, string> DicNameMeisai { get; set; }
        /// <summary>
        /// Inverse of DicNameMeisai, mapping property name to column index, and replaced together
        /// with it by makeKeisanDicMeisai.
        /// </summary>
        public Dictionary<string, int> DicKbnMeisai { get; set; }

        /// <summary>
        /// 内訳摘要行インデックスを返す
        /// </summary>
        /// <param name="udtTekiyo">内訳摘要情報</param>
        /// <returns>見つからない場合はnull</returns>
        public int? GetRowIdx(UdtIOUchiwakeTekiyo udtTekiyo)
        {
            // UCHIWAKE_NO is used when set; only when it is null does KARI_UCHIWAKE_NO become the
            // key compared with each view row's KanriNo.
            long? UchiwakeNo = udtTekiyo.UCHIWAKE_NO ?? udtTekiyo.KARI_UCHIWAKE_NO;
            // MOTO_TEI_KBN must have a value; a null here throws InvalidOperationException before
            // any row is checked.
            int mototeiKbn = udtTekiyo.MOTO_TEI_KBN.Value;
            // Each view row is paired with its position, and projecting the key to int? lets
            // FirstOrDefault give null when no row matches or the view is empty, instead of 0,
            // which would be a real first row.
            int? rows = this.UchiwakeView
                            .Select((n, index) => new { index, n })
                            .ToDictionary(n => n.index, n => n.n)
                            .Where(A => A.Value.KanriNo == UchiwakeNo && A.Value.UchiwakeTekiyo[mototeiKbn].Equals(udtTekiyo))
                            .Select(A => (int?)A.Key).FirstOrDefault();
            return rows;
        }

        /// <summary>
        /// 明細摘要行インデックスを返す
        /// </summary>
        /// <param name="udtTekiyo">明細摘要情報</param>
        /// <returns>見つからない場合はnull</returns>
        public int? GetRowIdx(UdtIOMeisaiTekiyo udtTekiyo)
        {
            long? MeisaiNo = udtTekiyo.MEISAI_NO ?? udtTekiyo.KARI_MEISAI_NO;
            // As in the breakdown overload, a null MOTO_TEI_KBN throws before the scan.
            int mototeiKbn = udtTekiyo.MOTO_TEI_KBN.Value;
            int? rows = null;
            int count = this.MeisaiView.Count;

            // Rows are checked in view order and the loop stops at the first match, so with
            // duplicates the lowest index wins; rows stays null when nothing matches.
            for (int i = 0; i < count; i++)
            {
                VmMeisaiView model = this.MeisaiView[i];
                if (model.KanriNo == MeisaiNo && model.MeisaiTekiyo[mototeiKbn].Equals(udtTekiyo))
                {
                    rows = i;
                    break;
                }
            }
            return rows;
        }

        /// <summary>
        /// 摘要数を返す
        /// </summary>
        /// <param name="udtKihon">内訳情報</param>
        /// <param name="mototeiKbn">元締区分</param>
        /// <returns>摘要数</returns>
        public int GetTekiyoCount(UdtIOUchiwakeInf udtKihon, int? mototeiKbn)
        {
            // Unlike GetRowIdx, there is no fallback between the numbers: both UCHIWAKE_NO and
            // KARI_UCHIWAKE_NO must equal the row's values, and the static Equals treats two nulls
            // as equal. For a row with UCHIWAKE_NO 5 and KARI_UCHIWAKE_NO null, a tekiyo with 5
            // and null counts but one with 5 and 7 does not; a null mototeiKbn counts only tekiyo
            // whose MOTO_TEI_KBN is null.
            int a = UchiwakeData.UchiwakeTekiyoList.Where(A => Equals(A.UCHIWAKE_NO , udtKihon.UCHIWAKE_NO) &&
                                                               Equals(A.KARI_UCHIWAKE_NO , udtKihon.KARI_UCHIWAKE_NO) &&
                                                               Equals(A.MOTO_TEI_KBN , mototeiKbn)).Count();
            return a;
        }

        /// <summary>
        /// 摘要数を返す
        /// </summary>
        /// <param name="udtKihon">明細情報</param>
        /// <param name="mototeiKbn">元締区分</param>
        /// <returns>摘要数</returns>
        public int GetTekiyoCount(UdtIOMeisaiInf udtKihon, int? mototeiKbn)
        {
            // Same matching rule as the breakdown overload, applied to MEISAI_NO, KARI_MEISAI_NO
            // and MOTO_TEI_KBN over whichever detail data MeisaiData currently returns.
            int a = MeisaiData.MeisaiTekiyoList.Where(A => Equals(A.MEISAI_NO , udtKihon.MEISAI_NO) &&
                                                           Equals(A.KARI_MEISAI_NO , udtKihon.KARI_MEISAI_NO) &&
                                                           Equals(A.MOTO_TEI_KBN , mototeiKbn)).Count();
            return a;
        }

        /// <summary>
        /// 計算式を作成
        /// </summary>
        public void MakeKeisanDic()
        {
            // Replaces the whole dictionary on each call, keyed by KEISAN_PATTERN_NO; a null
            // pattern number or two patterns sharing a number make ToDictionary throw and leave
            // the previous dictionary in place.
            KeisanPattern = MitsumoriInitData.KeisanPatternList.ToDictionary(a => a.KEISAN_PATTERN_NO, a => a);
        }

        /// <summary>
        /// 内訳の項目、列名の相互変換Dictionaryの定義
        /// </summary>
        private void makeKeisanDicUchiwake()
        {
            // These empty instances exist only so the lambdas below have members to refer to;
            // their values are never read.
            UdtIOUchiwakeInf udtInf = new UdtIOUchiwakeInf();
            UdtIOUchiwakeDetail udtDetail = new UdtIOUchiwakeDetail();

            // Both indices and names must stay unique: Add throws on a repeated index, and the
            // inverse built at the end throws on a repeated name.
            DicNameUchiwake = new Dictionary<int, string>();

            // Indices 0 to 6 name per-detail amounts on UdtIOUchiwakeDetail, while 100 and above
            // name row-level fields on UdtIOUchiwakeInf; this gap keeps the two groups apart.
            DicNameUchiwake.Add(0, CommonUtility.GetPropertyName(() => udtDetail.UCHIWAKE_SU ));
            DicNameUchiwake.Add(1, CommonUtility.GetPropertyName(() => udtDetail.UCHIWAKE_SU_RT));
            DicNameUchiwake.Add(2, CommonUtility.GetPropertyName(() => udtDetail.UCHIWAKE_TN));
            DicNameUchiwake.Add(3, CommonUtility.GetPropertyName(() => udtDetail.UCHIWAKE_TN_RT));
            DicNameUchiwake.Add(4, CommonUtility.GetPropertyName(() => udtDetail.UCHIWAKE_KG));
            DicNameUchiwake.Add(5, CommonUtility.GetPropertyName(() => udtDetail.MOKUHYO_KG));
            DicNameUchiwake.Add(6, CommonUtility.GetPropertyName(() => udtDetail.NEBIKI_KG));
            DicNameUchiwake.Add(100, CommonUtility.GetPropertyName(() => udtInf.ROMU_TANKA_RT));
            DicNameUchiwake.Add(101, CommonUtility.GetPropertyName(() => udtInf.SUCHI_1));
            DicNameUchiwake.Add(102, CommonUtility.GetPropertyName(() => udtInf.SUCHI_2));
            DicNameUchiwake.Add(103, CommonUtility.GetPropertyName(() => udtInf.SUCHI_3));
            DicNameUchiwake.Add(104, CommonUtility.GetPropertyName(() => udtInf.SUCHI_4));
            DicNameUchiwake.Add(105, CommonUtility.GetPropertyName(() => udtInf.SUCHI_5));
            DicNameUchiwake.Add(106, CommonUtility.GetPropertyName(() => udtInf.KIJUN_SU));
            DicNameUchiwake.Add(107, CommonUtility.GetPropertyName(() => udtInf.NOBEYUKA_MENSEKI));
            
            // １行目の項目名 ←→ インデックス番号 の相互Dictionaryデータを作成
            DicKbnUchiwake = DicNameUchiwake.ToDictionary( a=> a.Value, a=> a.Key);
        }

        /// <summary>
        /// 明細の項目、列名の相互変換Dictionaryの定義
        /// </summary>
        private void makeKeisanDicMeisai()
        {
            // As for the breakdown, these instances only give the lambdas members to name.
            UdtIOMeisaiInf udtInf = new UdtIOMeisaiInf();
            UdtIOMeisaiDetail udtDetail = new UdtIOMeisaiDetail();

            // A repeated index or property name would throw here or in the inverse ToDictionary at
            // the end, so each added entry needs a fresh index and a name not yet listed.
            DicNameMeisai = new Dictionary<int, string>();

            // Indices 0 to 18 come mostly from UdtIOMeisaiDetail, but 11 to 17 name UdtIOMeisaiInf
            // fields, so the number alone does not tell which object holds the value.
            DicNameMeisai.Add(0, CommonUtility.GetPropertyName(() => udtDetail.MEISAI_SU));
            DicNameMeisai.Add(1, CommonUtility.GetPropertyName(() => udtDetail.MEISAI_SU_RT));
            DicNameMeisai.Add(2, CommonUtility.GetPropertyName(() => udtDetail.HOKYU_RT));
            DicNameMeisai.Add(3, CommonUtility.GetPropertyName(() => udtDetail.KINGAKU_TAISHOGAI_BUGAKARI_KEISU));
            DicNameMeisai.Add(4, CommonUtility.GetPropertyName(() => udtDetail.TNKA_KAKE_RT));
            DicNameMeisai.Add(5, CommonUtility.GetPropertyName(() => udtDetail.TEIKA_RT));
            DicNameMeisai.Add(6, CommonUtility.GetPropertyName(() => udtDetail.MEISAI_TN));
            DicNameMeisai.Add(7, CommonUtility.GetPropertyName(() => udtDetail.MEISAI_KG));
            DicNameMeisai.Add(8, CommonUtility.GetPropertyName(() => udtDetail.TANI_SU));
            DicNameMeisai.Add(9, CommonUtility.GetPropertyName(() => udtDetail.MOKUHYO_KG));
            DicNameMeisai.Add(10, CommonUtility.GetPropertyName(() => udtDetail.NEBIKI_KG));
            DicNameMeisai.Add(11, CommonUtility.GetPropertyName(() => udtInf.GYOSHA_TN));
            DicNameMeisai.Add(12, CommonUtility.GetPropertyName(() => udtInf.KEIHI_RT));
            DicNameMeisai.Add(13, CommonUtility.GetPropertyName(() => udtInf.KEIHIKOMI_TN));
            DicNameMeisai.Add(14, CommonUtility.GetPropertyName(() => udtInf.KIBO_KAKE_RT));
            DicNameMeisai.Add(15, CommonUtility.GetPropertyName(() => udtInf.KIBO_TN));
            DicNameMeisai.Add(16, CommonUtility.GetPropertyName(() => udtInf.SATEI_KAKE_RT));
            DicNameMeisai.Add(17, CommonUtility.GetPropertyName(() => udtInf.SATEI_TN));
            DicNameMeisai.Add(18, CommonUtility.GetPropertyName(() => udtDetail.BUGAKARI));
            // From 100 up the entries name UdtIOMeisaiInf fields, except 125, which names a
            // UdtIOMeisaiDetail field.
            DicNameMeisai.Add(100, CommonUtility.GetPropertyName(() => udtInf.SEKEI_SU));
            DicNameMeisai.Add(101, CommonUtility.GetPropertyName(() => udtInf.TEIKA_KG));
            DicNameMeisai.Add(102, CommonUtility.GetPropertyName(() => udtInf.SUCHI_1));
            DicNameMeisai.Add(103, CommonUtility.GetPropertyName(() => udtInf.SUCHI_2));
            DicNameMeisai.Add(104, CommonUtility.GetPropertyName(() => udtInf.SUCHI_3));
            DicNameMeisai.Add(105, CommonUtility.GetPropertyName(() => udtInf.SUCHI_4));
            DicNameMeisai.Add(106, CommonUtility.GetPropertyName(() => udtInf.SUCHI_5));
            DicNameMeisai.Add(107, CommonUtility.GetPropertyName(() => udtInf.SUNPO_1));
            DicNameMeisai.Add(108, CommonUtility.GetPropertyName(() => udtInf.SUNPO_2));
            DicNameMeisai.Add(109, CommonUtility.GetPropertyName(() => udtInf.SUNPO_3));
            DicNameMeisai.Add(110, CommonUtility.GetPropertyName(() => udtInf.KISO_SUNPO_1));
            DicNameMeisai.Add(111, CommonUtility.GetPropertyName(() => udtInf.KISO_SUNPO_2));
            DicNameMeisai.Add(112, CommonUtility.GetPropertyName(() => udtInf.KISO_SUNPO_3));
            DicNameMeisai.Add(113, CommonUtility.GetPropertyName(() => udtInf.KISO_TN));
            DicNameMeisai.Add(114, CommonUtility.GetPropertyName(() => udtInf.KISO_KASHOSU));
            DicNameMeisai.Add(115, CommonUtility.GetPropertyName(() => udtInf.JURYO));
            DicNameMeisai.Add(116, CommonUtility.GetPropertyName(() => udtInf.SHUCHO));
            DicNameMeisai.Add(117, CommonUtility.GetPropertyName(() => udtInf.KOKEI));
            DicNameMeisai.Add(118, CommonUtility.GetPropertyName(() => udtInf.HAIKAN_JURYO));
            DicNameMeisai.Add(119, CommonUtility.GetPropertyName(() => udtInf.HANNYU_TN));
            DicNameMeisai.Add(120, CommonUtility.GetPropertyName(() => udtInf.HANNYU_KOSU));
            DicNameMeisai.Add(121, CommonUtility.GetPropertyName(() => udtInf.MAKER_MOTO_TEIKA_RT));
            DicNameMeisai.Add(122, CommonUtility.GetPropertyName(() => udtInf.MAKER_TEI_TEIKA_RT));
            DicNameMeisai.Add(123, CommonUtility.GetPropertyName(() => udtInf.YAKAN_WARIMASHI_RT));
            DicNameMeisai.Add(124, CommonUtility.GetPropertyName(() => udtInf.KEISOKU_SU));
            DicNameMeisai.Add(125, CommonUtility.GetPropertyName(() => udtDetail.BESHI_BUNBO_TANI_SU));
            
            // １行目の項目名 ←→ インデックス番号 の相互Dictionaryデータを作成
            DicKbnMeisai = DicNameMeisai.ToDictionary(a => a.Value, a => a.Key);
        }

        /// <summary>
        /// 計算式作成
        /// </summary>
        /// <param name="udtKeisan">計算式パターン</param>
        /// <returns>計算式の書式文字列</returns>
        private string mkFormuraString(UdtMstKeisanPattern udtKeisan)
        {
            // Symbol groups 1 to 4 each supply up to five pieces placed before, between and after
            // the three placeholders. For example, with KEISAN_KIGO_1_1 "(", KEISAN_KIGO_2_1 "*",
            // KEISAN_KIGO_3_1 "+", KEISAN_KIGO_4_1 ")" and the rest null, the result is
            // "({0}*{1}+{2})".
            StringBuilder sbText = new StringBuilder();

            // A null symbol field appends nothing, so unused slots leave no gap in the output.
            sbText.Append(udtKeisan.KEISAN_KIGO_1_1);  // 計算式(項目1)項目名をセット
            sbText.Append(udtKeisan.KEISAN_KIGO_1_2);
            sbText.Append(udtKeisan.KEISAN_KIGO_1_3);
            sbText.Append(udtKeisan.KEISAN_KIGO_1_4);
            sbText.Append(udtKeisan.KEISAN_KIGO_1_5);      

            // Placeholder indices 0 to 2 stand for the three operands in order, so any formatting
            // of the result must supply at least three arguments.
            sbText.Append("{0}");
            sbText.Append(udtKeisan.KEISAN_KIGO_2_1);
            sbText.Append(udtKeisan.KEISAN_KIGO_2_2);
            sbText.Append(udtKeisan.KEISAN_KIGO_2_3);
            sbText.Append(udtKeisan.KEISAN_KIGO_2_4);
            sbText.Append(udtKeisan.KEISAN_KIGO_2_5);

            sbText.Append("{1}");
            sbText.Append(udtKeisan.KEISAN_KIGO_3_1);
            sbText.Append(udtKeisan.KEISAN_KIGO_3_2);
            sbText.Append(udtKeisan.KEISAN_KIGO_3_3);
            sbText.Append(udtKeisan.KEISAN_KIGO_3_4);
            sbText.Append(udtKeisan.KEISAN_KIGO_3_5);

            sbText.Append("{2}");
            sbText.Append(udtKeisan.KEISAN_KIGO_4_1);
            sbText.Append(udtKeisan.KEISAN_KIGO_4_2);
            sbText.Append(udtKeisan.KEISAN_KIGO_4_3);
            sbText.Append(udtKeisan.KEISAN_KIGO_4_4);
            sbText.Append(udtKeisan.KEISAN_KIGO_4_5);

            return sbText.ToString();
        }
    }
}
