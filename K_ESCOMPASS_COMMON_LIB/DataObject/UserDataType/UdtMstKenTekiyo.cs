using SYMETEC_COMMON_LIB.DataObject.Base;
using System.Runtime.Serialization;

namespace K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType
{
    /// <summary>
    /// MstKen摘要
    /// </summary>
    [DataContract]
    public class UdtMstKenTekiyo : KUserDataTypeBase
    {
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
        /// 表示順
        /// </summary>
        [DataMember]
        public string HYOJI_JUN { get; set; }

        /// <summary>
        /// 科目コード
        /// </summary>
        [DataMember]
        public string KAMOKU_CD { get; set; }

        /// <summary>
        /// 世代No
        /// </summary>
        [DataMember]
        public int? SEDAI_NO { get; set; }

        /// <summary>
        /// 種目コード
        /// </summary>
        [DataMember]
        public string SHUMOKU_CD { get; set; }

        /// <summary>
        /// 種目科目世代No
        /// </summary>
        [DataMember]
        public int? SHUMOKU_KAMOKU_SEDAI_NO { get; set; }

        /// <summary>
        /// 摘要コード
        /// </summary>
        [DataMember]
        public string TEKIYO_CD { get; set; }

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
        /// コンストラクタ
        /// </summary>
        public UdtMstKenTekiyo()
        {
        }

        /// <summary>
        /// コピーコンストラクタ
        /// </summary>
        /// <param name="source">コピー元</param>
        public UdtMstKenTekiyo(UdtMstKenTekiyo source)
        {
            this.CREATE_DT = source.CREATE_DT;
            this.CREATE_LOGIN_ID = source.CREATE_LOGIN_ID;
            this.CREATE_PG = source.CREATE_PG;
            this.DISP_NO = source.DISP_NO;
            this.HYOJI_JUN = source.HYOJI_JUN;
            this.KAMOKU_CD = source.KAMOKU_CD;
            this.SEDAI_NO = source.SEDAI_NO;
            this.SHUMOKU_CD = source.SHUMOKU_CD;
            this.SHUMOKU_KAMOKU_SEDAI_NO = source.SHUMOKU_KAMOKU_SEDAI_NO;
            this.TEKIYO_CD = source.TEKIYO_CD;
            this.TEKIYO_NM = source.TEKIYO_NM;
            this.UPDATE_CD = source.UPDATE_CD;
            this.UPDATE_DT = source.UPDATE_DT;
            this.UPDATE_LOGIN_ID = source.UPDATE_LOGIN_ID;
            this.UPDATE_PG = source.UPDATE_PG;
        }

        /// <summary>
        /// 同じ値を持つ複製を返します。
        /// </summary>
        public UdtMstKenTekiyo Clone()
        {
            return (UdtMstKenTekiyo)this.MemberwiseClone();
        }
    }
}
