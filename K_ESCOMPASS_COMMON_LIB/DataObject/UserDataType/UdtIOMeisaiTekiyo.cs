using SYMETEC_COMMON_LIB.DataObject.Base;
using System;
using System.Runtime.Serialization;

namespace K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType
{
    /// <summary>
    /// IO明細摘要
    /// </summary>
    [DataContract]
    public class UdtIOMeisaiTekiyo : KUserDataTypeBase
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
        /// 表示No
        /// </summary>
        [DataMember]
        public int? DISP_NO { get; set; }

        /// <summary>
        /// EDABAN
        /// </summary>
        [DataMember]
        public int? EDA_BAN { get; set; }

        /// <summary>
        /// GYONo
        /// </summary>
        [DataMember]
        public int? GYO_NO { get; set; }

        /// <summary>
        /// 仮明細No
        /// </summary>
        [DataMember]
        public long? KARI_MEISAI_NO { get; set; }

        /// <summary>
        /// 明細ID
        /// </summary>
        [DataMember]
        public string MEISAI_ID { get; set; }

        /// <summary>
        /// 明細No
        /// </summary>
        [DataMember]
        public long? MEISAI_NO { get; set; }

        /// <summary>
        /// MOTOTEI区分
        /// </summary>
        [DataMember]
        public int? MOTO_TEI_KBN { get; set; }

        /// <summary>
        /// SEQ
        /// </summary>
        [DataMember]
        public string SEQ { get; set; }

        /// <summary>
        /// STKNo
        /// </summary>
        [DataMember]
        public int? STK_NO { get; set; }

        /// <summary>
        /// 摘要名称
        /// </summary>
        [DataMember]
        public string TEKIYO_NM { get; set; }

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
        /// UPSTKNo
        /// </summary>
        [DataMember]
        public int? UP_STK_NO { get; set; }

        /// <summary>
        /// ユーザーLASTTS
        /// </summary>
        [DataMember]
        public DateTime? USER_LAST_TS { get; set; }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public UdtIOMeisaiTekiyo()
        {
        }

        /// <summary>
        /// コピーコンストラクタ
        /// </summary>
        /// <param name="source">コピー元</param>
        public UdtIOMeisaiTekiyo(UdtIOMeisaiTekiyo source)
        {
            this.BUKEN_NO = source.BUKEN_NO;
            this.CREATE_DT = source.CREATE_DT;
            this.CREATE_LOGIN_ID = source.CREATE_LOGIN_ID;
            this.CREATE_PG = source.CREATE_PG;
            this.DISP_NO = source.DISP_NO;
            this.EDA_BAN = source.EDA_BAN;
            this.GYO_NO = source.GYO_NO;
            this.KARI_MEISAI_NO = source.KARI_MEISAI_NO;
            this.MEISAI_ID = source.MEISAI_ID;
            this.MEISAI_NO = source.MEISAI_NO;
            this.MOTO_TEI_KBN = source.MOTO_TEI_KBN;
            this.SEQ = source.SEQ;
            this.STK_NO = source.STK_NO;
            this.TEKIYO_NM = source.TEKIYO_NM;
            this.UPDATE_CD = source.UPDATE_CD;
            this.UPDATE_DT = source.UPDATE_DT;
            this.UPDATE_LOGIN_ID = source.UPDATE_LOGIN_ID;
            this.UPDATE_PG = source.UPDATE_PG;
            this.UP_STK_NO = source.UP_STK_NO;
            this.USER_LAST_TS = source.USER_LAST_TS;
        }
    }
}
