using SYMETEC_COMMON_LIB.DataObject.Base;
using System;
using System.Runtime.Serialization;

namespace K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType
{
    /// <summary>
    /// Shitamitsumori業者Inf
    /// </summary>
    [DataContract]
    [Serializable]
    public partial class UdtShitamitsumoriGyoshaInf : KUserDataTypeBase
    {
        /// <summary>
        /// 物件No
        /// </summary>
        [DataMember]
        public long? BUKEN_NO { get; set; }

        /// <summary>
        /// CREATEDT
        /// </summary>
        [DataMember]
        public DateTime? CREATE_DT { get; set; }

        /// <summary>
        /// GYOSHUコード
        /// </summary>
        [DataMember]
        public string GYOSHU_CD { get; set; }

        /// <summary>
        /// GYOSHUNo
        /// </summary>
        [DataMember]
        public int? GYOSHU_NO { get; set; }

        /// <summary>
        /// 経費RT
        /// </summary>
        [DataMember]
        public decimal? KEIHI_RT { get; set; }

        /// <summary>
        /// KIBOKAKERT
        /// </summary>
        [DataMember]
        public decimal? KIBO_KAKE_RT { get; set; }

        /// <summary>
        /// 明細No
        /// </summary>
        [DataMember]
        public long? MEISAI_NO { get; set; }

        /// <summary>
        /// MINCOST
        /// </summary>
        [DataMember]
        public int MIN_COST { get; set; }

        /// <summary>
        /// MITSUMORIGYOSHAコード
        /// </summary>
        [DataMember]
        public string MITSUMORIGYOSHA_CD { get; set; }

        /// <summary>
        /// MITSUMORIGYOSHA名称
        /// </summary>
        [DataMember]
        public string MITSUMORIGYOSHA_NM { get; set; }

        /// <summary>
        /// 見積HOTEIFUKURIKG
        /// </summary>
        [DataMember]
        public int? MITSUMORI_HOTEI_FUKURI_KG { get; set; }

        /// <summary>
        /// MOTOTEI区分
        /// </summary>
        [DataMember]
        public int? MOTO_TEI_KBN { get; set; }

        /// <summary>
        /// SATEIKAKERT
        /// </summary>
        [DataMember]
        public decimal? SATEI_KAKE_RT { get; set; }

        /// <summary>
        /// 追加HOTEIFUKURIフラグ
        /// </summary>
        [DataMember]
        public bool? TSUIKA_HOTEI_FUKURI_FLG { get; set; }

        /// <summary>
        /// 追加経費KANRENフラグ
        /// </summary>
        [DataMember]
        public bool? TSUIKA_KEIHI_KANREN_FLG { get; set; }

        /// <summary>
        /// 内訳No
        /// </summary>
        [DataMember]
        public long? UCHIWAKE_NO { get; set; }

        /// <summary>
        /// UPDATEコード
        /// </summary>
        [DataMember]
        public string UPDATE_CD { get; set; }

        /// <summary>
        /// 業者番号
        /// </summary>
        [DataMember]
        public string GYOSHA_BANGO { get; set; }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public UdtShitamitsumoriGyoshaInf()
        {
        }

        /// <summary>
        /// 同名の項目をコピー元から写すコンストラクタ
        /// </summary>
        /// <param name="source">コピー元</param>
        public UdtShitamitsumoriGyoshaInf(object source)
        {
            if (source != null)
            {
                DataObjectProperty.CopyProperties(source, this);
            }
        }
    }
}
