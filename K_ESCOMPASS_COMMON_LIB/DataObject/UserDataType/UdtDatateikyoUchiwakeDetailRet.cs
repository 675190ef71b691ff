using System;
using SYMETEC_COMMON_LIB.DataObject.Base;
using System.Runtime.Serialization;

namespace K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType
{
    /// <summary>
    /// Datateikyo内訳DetailRet
    /// </summary>
    [DataContract]
    [Serializable]
    public partial class UdtDatateikyoUchiwakeDetailRet : KUserDataTypeBase
    {
        /// <summary>
        /// 物件No
        /// </summary>
        [DataMember]
        public int? BUKEN_NO { get; set; }

        /// <summary>
        /// HAIJOフラグ
        /// </summary>
        [DataMember]
        public bool? HAIJO_FLG { get; set; }

        /// <summary>
        /// JUZOKUGYOSU
        /// </summary>
        [DataMember]
        public int? JUZOKU_GYOSU { get; set; }

        /// <summary>
        /// KANKEIGIRIフラグ
        /// </summary>
        [DataMember]
        public bool? KANKEIGIRI_FLG { get; set; }

        /// <summary>
        /// KIGO名称
        /// </summary>
        [DataMember]
        public string KIGO_NM { get; set; }

        /// <summary>
        /// KOUTEI単位No
        /// </summary>
        [DataMember]
        public int? KOUTEI_TANI_NO { get; set; }

        /// <summary>
        /// MOKUHYOKG
        /// </summary>
        [DataMember]
        public int? MOKUHYO_KG { get; set; }

        /// <summary>
        /// MOTOTEI区分
        /// </summary>
        [DataMember]
        public int? MOTO_TEI_KBN { get; set; }

        /// <summary>
        /// 値引KG
        /// </summary>
        [DataMember]
        public decimal? NEBIKI_KG { get; set; }

        /// <summary>
        /// SAGYOKUBUN
        /// </summary>
        [DataMember]
        public int SAGYO_KUBUN { get; set; }

        /// <summary>
        /// 単位コード
        /// </summary>
        [DataMember]
        public string TANI_CD { get; set; }

        /// <summary>
        /// 単位名称
        /// </summary>
        [DataMember]
        public string TANI_NM { get; set; }

        /// <summary>
        /// 単位No
        /// </summary>
        [DataMember]
        public int? TANI_NO { get; set; }

        /// <summary>
        /// 単価INJIフラグ
        /// </summary>
        [DataMember]
        public bool? TANKA_INJI_FLG { get; set; }

        /// <summary>
        /// 摘要KAISHI区分
        /// </summary>
        [DataMember]
        public int TEKIYO_KAISHI_KBN { get; set; }

        /// <summary>
        /// 内訳備考
        /// </summary>
        [DataMember]
        public string UCHIWAKE_BIKO { get; set; }

        /// <summary>
        /// 内訳KG
        /// </summary>
        [DataMember]
        public decimal? UCHIWAKE_KG { get; set; }

        /// <summary>
        /// 内訳KINUCHI区分
        /// </summary>
        [DataMember]
        public int? UCHIWAKE_KIN_UCHI_KBN { get; set; }

        /// <summary>
        /// 内訳名称
        /// </summary>
        [DataMember]
        public string UCHIWAKE_NM { get; set; }

        /// <summary>
        /// 内訳No
        /// </summary>
        [DataMember]
        public long? UCHIWAKE_NO { get; set; }

        /// <summary>
        /// 内訳SU
        /// </summary>
        [DataMember]
        public decimal? UCHIWAKE_SU { get; set; }

        /// <summary>
        /// 内訳SUKEISANSHIKI
        /// </summary>
        [DataMember]
        public string UCHIWAKE_SU_KEISANSHIKI { get; set; }

        /// <summary>
        /// 内訳SURT
        /// </summary>
        [DataMember]
        public string UCHIWAKE_SU_RT { get; set; }

        /// <summary>
        /// 内訳SUSHOSUKETA
        /// </summary>
        [DataMember]
        public int? UCHIWAKE_SU_SHOSU_KETA { get; set; }

        /// <summary>
        /// 内訳SUUCHI区分
        /// </summary>
        [DataMember]
        public int? UCHIWAKE_SU_UCHI_KBN { get; set; }

        /// <summary>
        /// 内訳TN
        /// </summary>
        [DataMember]
        public decimal? UCHIWAKE_TN { get; set; }

        /// <summary>
        /// 内訳TNKEISANSHIKI
        /// </summary>
        [DataMember]
        public string UCHIWAKE_TN_KEISANSHIKI { get; set; }

        /// <summary>
        /// 内訳TNRT
        /// </summary>
        [DataMember]
        public decimal? UCHIWAKE_TN_RT { get; set; }

        /// <summary>
        /// 内訳TNSHOSUKETA
        /// </summary>
        [DataMember]
        public int? UCHIWAKE_TN_SHOSU_KETA { get; set; }

        /// <summary>
        /// WAKUNo
        /// </summary>
        [DataMember]
        public int? WAKU_NO { get; set; }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public UdtDatateikyoUchiwakeDetailRet()
        {
        }

        /// <summary>
        /// 同名の項目をコピー元から写すコンストラクタ
        /// </summary>
        /// <param name="source">コピー元</param>
        public UdtDatateikyoUchiwakeDetailRet(object source)
        {
            if (source != null)
            {
                DataObjectProperty.CopyProperties(source, this);
            }
        }
    }
}
