using SYMETEC_COMMON_LIB.DataObject.Base;
using System.Runtime.Serialization;

namespace K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType
{
    /// <summary>
    /// IO内訳摘要
    /// </summary>
    [DataContract]
    public class UdtIOUchiwakeTekiyo : KUserDataTypeBase
    {
        /// <summary>
        /// AREA列
        /// </summary>
        [DataMember]
        public string AREA_COL { get; set; }

        /// <summary>
        /// AREA区分
        /// </summary>
        [DataMember]
        public string AREA_KBN { get; set; }

        /// <summary>
        /// AREA行
        /// </summary>
        [DataMember]
        public string AREA_ROW { get; set; }

        /// <summary>
        /// 物件ID
        /// </summary>
        [DataMember]
        public string BUKEN_ID { get; set; }

        /// <summary>
        /// 物件No
        /// </summary>
        [DataMember]
        public int? BUKEN_NO { get; set; }

        /// <summary>
        /// CREATEDT
        /// </summary>
        [DataMember]
        public string CREATE_DT { get; set; }

        /// <summary>
        /// CREATELOGINID
        /// </summary>
        [DataMember]
        public string CREATE_LOGIN_ID { get; set; }

        /// <summary>
        /// CREATEPG
        /// </summary>
        [DataMember]
        public string CREATE_PG { get; set; }

        /// <summary>
        /// DETAIL区分
        /// </summary>
        [DataMember]
        public int DETAIL_KBN { get; set; }

        /// <summary>
        /// 表示No
        /// </summary>
        [DataMember]
        public int? DISP_NO { get; set; }

        /// <summary>
        /// GYONo
        /// </summary>
        [DataMember]
        public int? GYO_NO { get; set; }

        /// <summary>
        /// 仮内訳No
        /// </summary>
        [DataMember]
        public long? KARI_UCHIWAKE_NO { get; set; }

        /// <summary>
        /// キーNARABIJUN
        /// </summary>
        [DataMember]
        public string KEY_NARABIJUN { get; set; }

        /// <summary>
        /// LINENo
        /// </summary>
        [DataMember]
        public int? LINE_NO { get; set; }

        /// <summary>
        /// MOTOTEI区分
        /// </summary>
        [DataMember]
        public int? MOTO_TEI_KBN { get; set; }

        /// <summary>
        /// 親MOTOTEI区分
        /// </summary>
        [DataMember]
        public int? OYA_MOTO_TEI_KBN { get; set; }

        /// <summary>
        /// 摘要
        /// </summary>
        [DataMember]
        public string TEKIYO { get; set; }

        /// <summary>
        /// 摘要INDEX
        /// </summary>
        [DataMember]
        public int? TEKIYO_INDEX { get; set; }

        /// <summary>
        /// 摘要金額
        /// </summary>
        [DataMember]
        public decimal? TEKIYO_KINGAKU { get; set; }

        /// <summary>
        /// 摘要名称
        /// </summary>
        [DataMember]
        public string TEKIYO_NM { get; set; }

        /// <summary>
        /// 内訳No
        /// </summary>
        [DataMember]
        public long? UCHIWAKE_NO { get; set; }

        /// <summary>
        /// 内訳WEBNo
        /// </summary>
        [DataMember]
        public int? UCHIWAKE_WEB_NO { get; set; }

        /// <summary>
        /// UPDATEコード
        /// </summary>
        [DataMember]
        public string UPDATE_CD { get; set; }

        /// <summary>
        /// UPDATEDT
        /// </summary>
        [DataMember]
        public string UPDATE_DT { get; set; }

        /// <summary>
        /// UPDATELOGINID
        /// </summary>
        [DataMember]
        public string UPDATE_LOGIN_ID { get; set; }

        /// <summary>
        /// UPDATEPG
        /// </summary>
        [DataMember]
        public string UPDATE_PG { get; set; }

        /// <summary>
        /// UPDATE社員No
        /// </summary>
        [DataMember]
        public int? UPDATE_SHAIN_NO { get; set; }

        /// <summary>
        /// WEBNo
        /// </summary>
        [DataMember]
        public int? WEB_NO { get; set; }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public UdtIOUchiwakeTekiyo()
        {
        }

        /// <summary>
        /// コピーコンストラクタ
        /// </summary>
        /// <param name="source">コピー元</param>
        public UdtIOUchiwakeTekiyo(UdtIOUchiwakeTekiyo source)
        {
            this.AREA_COL = source.AREA_COL;
            this.AREA_KBN = source.AREA_KBN;
            this.AREA_ROW = source.AREA_ROW;
            this.BUKEN_ID = source.BUKEN_ID;
            this.BUKEN_NO = source.BUKEN_NO;
            this.CREATE_DT = source.CREATE_DT;
            this.CREATE_LOGIN_ID = source.CREATE_LOGIN_ID;
            this.CREATE_PG = source.CREATE_PG;
            this.DETAIL_KBN = source.DETAIL_KBN;
            this.DISP_NO = source.DISP_NO;
            this.GYO_NO = source.GYO_NO;
            this.KARI_UCHIWAKE_NO = source.KARI_UCHIWAKE_NO;
            this.KEY_NARABIJUN = source.KEY_NARABIJUN;
            this.LINE_NO = source.LINE_NO;
            this.MOTO_TEI_KBN = source.MOTO_TEI_KBN;
            this.OYA_MOTO_TEI_KBN = source.OYA_MOTO_TEI_KBN;
            this.TEKIYO = source.TEKIYO;
            this.TEKIYO_INDEX = source.TEKIYO_INDEX;
            this.TEKIYO_KINGAKU = source.TEKIYO_KINGAKU;
            this.TEKIYO_NM = source.TEKIYO_NM;
            this.UCHIWAKE_NO = source.UCHIWAKE_NO;
            this.UCHIWAKE_WEB_NO = source.UCHIWAKE_WEB_NO;
            this.UPDATE_CD = source.UPDATE_CD;
            this.UPDATE_DT = source.UPDATE_DT;
            this.UPDATE_LOGIN_ID = source.UPDATE_LOGIN_ID;
            this.UPDATE_PG = source.UPDATE_PG;
            this.UPDATE_SHAIN_NO = source.UPDATE_SHAIN_NO;
            this.WEB_NO = source.WEB_NO;
        }
    }
}
