using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using K_ESCOMPASS_COMMON_LIB.DataObject.ViewModel;
using System.Collections.Generic;
using System.Linq;

namespace K_ESCOMPASS_COMMON_LIB.DataObject.DObject
{
    /// <summary>
    /// 明細Rec
    /// </summary>
    public partial class DObjMeisaiRec
    {
        /// <summary>
        /// ATARAIERR
        /// </summary>
        public string ATARAI_ERR { get; set; }

        /// <summary>
        /// ArrayDObj明細Rec
        /// </summary>
        public DObjMeisaiRec[] ArrayDObjMeisaiRec { get; set; }

        /// <summary>
        /// BZKOUSU1
        /// </summary>
        public string BZ_KOUSU_1 { get; set; }

        /// <summary>
        /// BZKOUSU2
        /// </summary>
        public string BZ_KOUSU_2 { get; set; }

        /// <summary>
        /// COPYKOUSU
        /// </summary>
        public string COPY_KOUSU { get; set; }

        /// <summary>
        /// コピー移動元の明細（移す明細の中の親明細、無い時はnull）
        /// </summary>
        public IEnumerable<DObjMeisaiRec> CopyMoveSrcRecords { get; set; }

        /// <summary>
        /// EIGYOUKOUSU
        /// </summary>
        public string EIGYOU_KOUSU { get; set; }

        /// <summary>
        /// GENRYOU1
        /// </summary>
        public string GENRYOU_1 { get; set; }

        /// <summary>
        /// GENRYOU2
        /// </summary>
        public string GENRYOU_2 { get; set; }

        /// <summary>
        /// GENRYOU3
        /// </summary>
        public string GENRYOU_3 { get; set; }

        /// <summary>
        /// GENRYOU4
        /// </summary>
        public string GENRYOU_4 { get; set; }

        /// <summary>
        /// GOUKI
        /// </summary>
        public string GOUKI { get; set; }

        /// <summary>
        /// Gaibu明細Detail
        /// </summary>
        public IEnumerable<UdtIOMeisaiDetail> GaibuMeisaiDetail { get; set; }

        /// <summary>
        /// Gaibu明細摘要
        /// </summary>
        public IEnumerable<UdtIOMeisaiTekiyo> GaibuMeisaiTekiyo { get; set; }

        /// <summary>
        /// HAND区分
        /// </summary>
        public string HAND_KBN { get; set; }

        /// <summary>
        /// HINBAN
        /// </summary>
        public string HINBAN { get; set; }

        /// <summary>
        /// 品名
        /// </summary>
        public string HINMEI { get; set; }

        /// <summary>
        /// 一式Detail
        /// </summary>
        public IEnumerable<UdtIOIshikiDetail> IshikiDetail { get; set; }

        /// <summary>
        /// 仮明細No
        /// </summary>
        public int? KARI_MEISAI_NO { get; set; }

        /// <summary>
        /// KENSAKOUSU
        /// </summary>
        public string KENSA_KOUSU { get; set; }

        /// <summary>
        /// KUMIAWASESURYOU
        /// </summary>
        public decimal? KUMIAWASE_SURYOU { get; set; }

        /// <summary>
        /// 工費Detail
        /// </summary>
        public IEnumerable<UdtIOKohiDetail> KohiDetail { get; set; }

        /// <summary>
        /// LOGINBUSYOコード
        /// </summary>
        public string LOGIN_BUSYO_CD { get; set; }

        /// <summary>
        /// MAKER名称
        /// </summary>
        public string MAKER_NAME { get; set; }

        /// <summary>
        /// 明細No
        /// </summary>
        public int? MEISAI_NO { get; set; }

        /// <summary>
        /// MEMOBZKOUSU1区分
        /// </summary>
        public string MEMO_BZ_KOUSU_1_KBN { get; set; }

        /// <summary>
        /// MEMOBZKOUSU2区分
        /// </summary>
        public string MEMO_BZ_KOUSU_2_KBN { get; set; }

        /// <summary>
        /// MEMOCOPYKOUSU区分
        /// </summary>
        public string MEMO_COPY_KOUSU_KBN { get; set; }

        /// <summary>
        /// MEMOEIGYOUKOUSU区分
        /// </summary>
        public string MEMO_EIGYOU_KOUSU_KBN { get; set; }

        /// <summary>
        /// MEMOGENRYOU1区分
        /// </summary>
        public string MEMO_GENRYOU_1_KBN { get; set; }

        /// <summary>
        /// MEMOGENRYOU2区分
        /// </summary>
        public string MEMO_GENRYOU_2_KBN { get; set; }

        /// <summary>
        /// MEMOGENRYOU3区分
        /// </summary>
        public string MEMO_GENRYOU_3_KBN { get; set; }

        /// <summary>
        /// MEMOGENRYOU4区分
        /// </summary>
        public string MEMO_GENRYOU_4_KBN { get; set; }

        /// <summary>
        /// MEMOKENSAKOUSU区分
        /// </summary>
        public string MEMO_KENSA_KOUSU_KBN { get; set; }

        /// <summary>
        /// MEMOOTHERKOUSU区分
        /// </summary>
        public string MEMO_OTHER_KOUSU_KBN { get; set; }

        /// <summary>
        /// MEMOSEISAKUKOUSU区分
        /// </summary>
        public string MEMO_SEISAKU_KOUSU_KBN { get; set; }

        /// <summary>
        /// MEMOSOUTEIKOUSU区分
        /// </summary>
        public string MEMO_SOUTEI_KOUSU_KBN { get; set; }

        /// <summary>
        /// 明細DALRIVO備考
        /// </summary>
        public UdtIOMeisaiDALRIVOBiko MeisaiDALRIVOBiko { get; set; }

        /// <summary>
        /// 明細Detail
        /// </summary>
        public IEnumerable<UdtIOMeisaiDetail> MeisaiDetail { get; set; }

        /// <summary>
        /// 明細Inf
        /// </summary>
        public UdtIOMeisaiInf MeisaiInf { get; set; }

        /// <summary>
        /// 明細MinInf
        /// </summary>
        public UdtIOMeisaiInf MeisaiMinInf { get; set; }

        /// <summary>
        /// 明細摘要
        /// </summary>
        public IEnumerable<UdtIOMeisaiTekiyo> MeisaiTekiyo { get; set; }

        /// <summary>
        /// 値引区分1
        /// </summary>
        public string NEBIKI_KBN_1 { get; set; }

        /// <summary>
        /// 値引区分2
        /// </summary>
        public string NEBIKI_KBN_2 { get; set; }

        /// <summary>
        /// 値引区分3
        /// </summary>
        public string NEBIKI_KBN_3 { get; set; }

        /// <summary>
        /// 値引KIN1
        /// </summary>
        public string NEBIKI_KIN_1 { get; set; }

        /// <summary>
        /// 値引KIN2
        /// </summary>
        public string NEBIKI_KIN_2 { get; set; }

        /// <summary>
        /// 値引KIN3
        /// </summary>
        public string NEBIKI_KIN_3 { get; set; }

        /// <summary>
        /// 値引率1
        /// </summary>
        public decimal? NEBIKI_RITSU_1 { get; set; }

        /// <summary>
        /// 値引率2
        /// </summary>
        public decimal? NEBIKI_RITSU_2 { get; set; }

        /// <summary>
        /// 値引率3
        /// </summary>
        public decimal? NEBIKI_RITSU_3 { get; set; }

        /// <summary>
        /// OTHERKOUSU
        /// </summary>
        public string OTHER_KOUSU { get; set; }

        /// <summary>
        /// OYABUKENグループ
        /// </summary>
        public string OYABUKEN_GROUP { get; set; }

        /// <summary>
        /// SAME区分
        /// </summary>
        public string SAME_KBN { get; set; }

        /// <summary>
        /// SEISAKUKOUSU
        /// </summary>
        public string SEISAKU_KOUSU { get; set; }

        /// <summary>
        /// SERIESHYOUJI
        /// </summary>
        public string SERIES_HYOUJI { get; set; }

        /// <summary>
        /// SOUTEIKOUSU
        /// </summary>
        public string SOUTEI_KOUSU { get; set; }

        /// <summary>
        /// SOZAIWARIMASIKEISUU
        /// </summary>
        public string SOZAI_WARIMASI_KEISUU { get; set; }

        /// <summary>
        /// SUURYOU
        /// </summary>
        public string SUURYOU { get; set; }

        /// <summary>
        /// Tree
        /// </summary>
        public string Tree { get; set; }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public DObjMeisaiRec()
        {
        }

        /// <summary>
        /// 項目名で値を読み書きします（項目名が無い時は読むとnull、書いても何もしない）。
        /// </summary>
        /// <param name="name">項目名</param>
        public object this[string name]
        {
            get
            {
                var prop = this.GetType().GetProperty(name);
                return prop == null ? null : prop.GetValue(this);
            }
            set
            {
                var prop = this.GetType().GetProperty(name);
                if (prop != null && prop.CanWrite)
                {
                    prop.SetValue(this, value);
                }
            }
        }

        /// <summary>
        /// 同名の項目をコピー元から写すコンストラクタ
        /// </summary>
        /// <param name="source">コピー元</param>
        public DObjMeisaiRec(object source)
        {
            if (source != null)
            {
                DataObjectProperty.CopyProperties(source, this);
            }
        }
    
        /// <summary>
        /// 明細書検索結果の行 (明細情報・明細詳細・摘要) にします。
        /// </summary>
        public VmMeisaiSearchRet GetVmData()
        {
            return new VmMeisaiSearchRet
            {
                MeisaiInf = this.MeisaiInf,
                MeisaiDetail = this.MeisaiDetail?.ToArray(),
                MeisaiTekiyo = this.MeisaiTekiyo?.ToList(),
            };
        }
}
}
