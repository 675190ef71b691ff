using SYMETEC_COMMON_LIB.DataObject.Base;
using System;
using System.Runtime.Serialization;

namespace K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType
{
    /// <summary>
    /// MstKen単価明細Inf
    /// </summary>
    [DataContract]
    public partial class UdtMstKenTankaMeisaiInf : KUserDataTypeBase
    {
        /// <summary>
        /// 部位コード
        /// </summary>
        [DataMember]
        public string BUI_CD { get; set; }

        /// <summary>
        /// 部位名称
        /// </summary>
        [DataMember]
        public string BUI_NM { get; set; }

        /// <summary>
        /// CREATE日付
        /// </summary>
        [DataMember]
        public string CREATE_DATE { get; set; }

        /// <summary>
        /// CREATEDT
        /// </summary>
        [DataMember]
        public DateTime CREATE_DT { get; set; }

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
        /// CREATEユーザーID
        /// </summary>
        [DataMember]
        public string CREATE_USER_ID { get; set; }

        /// <summary>
        /// CreatDatetime
        /// </summary>
        [DataMember]
        public string CreatDatetime { get; set; }

        /// <summary>
        /// CreatWindCtlNo
        /// </summary>
        [DataMember]
        public string CreatWindCtlNo { get; set; }

        /// <summary>
        /// 表示No
        /// </summary>
        [DataMember]
        public int? DISP_NO { get; set; }

        /// <summary>
        /// 科目コード
        /// </summary>
        [DataMember]
        public string KAMOKU_CD { get; set; }

        /// <summary>
        /// KEN明細No
        /// </summary>
        [DataMember]
        public object KEN_MEISAI_NO { get; set; }

        /// <summary>
        /// 明細名称
        /// </summary>
        [DataMember]
        public string MEISAI_NM { get; set; }

        /// <summary>
        /// 名称コード
        /// </summary>
        [DataMember]
        public string MEISHO_CD { get; set; }

        /// <summary>
        /// PID
        /// </summary>
        [DataMember]
        public string PID { get; set; }

        /// <summary>
        /// RYAKU名称
        /// </summary>
        [DataMember]
        public string RYAKU_NAME { get; set; }

        /// <summary>
        /// 世代No
        /// </summary>
        [DataMember]
        public int SEDAI_NO { get; set; }

        /// <summary>
        /// SHINSAKOUMOKU名称
        /// </summary>
        [DataMember]
        public string SHINSA_KOUMOKU_NAME { get; set; }

        /// <summary>
        /// SHINSAKOUMOKUNo
        /// </summary>
        [DataMember]
        public int? SHINSA_KOUMOKU_NO { get; set; }

        /// <summary>
        /// 種目コード
        /// </summary>
        [DataMember]
        public string SHUMOKU_CD { get; set; }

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
        /// 単価A
        /// </summary>
        [DataMember]
        public decimal? TANKA_A { get; set; }

        /// <summary>
        /// 単価B
        /// </summary>
        [DataMember]
        public decimal? TANKA_B { get; set; }

        /// <summary>
        /// 単価C
        /// </summary>
        [DataMember]
        public decimal? TANKA_C { get; set; }

        /// <summary>
        /// 単価D
        /// </summary>
        [DataMember]
        public decimal? TANKA_D { get; set; }

        /// <summary>
        /// 単価E
        /// </summary>
        [DataMember]
        public decimal? TANKA_E { get; set; }

        /// <summary>
        /// 単価F
        /// </summary>
        [DataMember]
        public decimal? TANKA_F { get; set; }

        /// <summary>
        /// 単価G
        /// </summary>
        [DataMember]
        public decimal? TANKA_G { get; set; }

        /// <summary>
        /// 単価H
        /// </summary>
        [DataMember]
        public decimal? TANKA_H { get; set; }

        /// <summary>
        /// 単価I
        /// </summary>
        [DataMember]
        public decimal? TANKA_I { get; set; }

        /// <summary>
        /// 単価J
        /// </summary>
        [DataMember]
        public decimal? TANKA_J { get; set; }

        /// <summary>
        /// TANKARINASIフラグ
        /// </summary>
        [DataMember]
        public string TANK_ARI_NASI_FLG { get; set; }

        /// <summary>
        /// TANLYL5管理KBN1
        /// </summary>
        [DataMember]
        public string TANLYL5_KANRI_KBN1 { get; set; }

        /// <summary>
        /// TANLYL5管理KBN2
        /// </summary>
        [DataMember]
        public string TANLYL5_KANRI_KBN2 { get; set; }

        /// <summary>
        /// TANLYL5管理KBN3
        /// </summary>
        [DataMember]
        public string TANLYL5_KANRI_KBN3 { get; set; }

        /// <summary>
        /// TANLYL5管理KBN4
        /// </summary>
        [DataMember]
        public string TANLYL5_KANRI_KBN4 { get; set; }

        /// <summary>
        /// TANLYL5管理KBN5
        /// </summary>
        [DataMember]
        public string TANLYL5_KANRI_KBN5 { get; set; }

        /// <summary>
        /// TANLYL6管理KBN1
        /// </summary>
        [DataMember]
        public string TANLYL6_KANRI_KBN1 { get; set; }

        /// <summary>
        /// TANLYL6管理KBN2
        /// </summary>
        [DataMember]
        public string TANLYL6_KANRI_KBN2 { get; set; }

        /// <summary>
        /// TANLYL6管理KBN3
        /// </summary>
        [DataMember]
        public string TANLYL6_KANRI_KBN3 { get; set; }

        /// <summary>
        /// TANLYL6管理KBN4
        /// </summary>
        [DataMember]
        public string TANLYL6_KANRI_KBN4 { get; set; }

        /// <summary>
        /// TANLYL6管理KBN5
        /// </summary>
        [DataMember]
        public string TANLYL6_KANRI_KBN5 { get; set; }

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
        /// UPDATE日付
        /// </summary>
        [DataMember]
        public string UPDATE_DATE { get; set; }

        /// <summary>
        /// UPDATEDT
        /// </summary>
        [DataMember]
        public DateTime UPDATE_DT { get; set; }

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
        /// UPDATEユーザーID
        /// </summary>
        [DataMember]
        public string UPDATE_USER_ID { get; set; }

        /// <summary>
        /// UpdateCount
        /// </summary>
        [DataMember]
        public int? UpdateCount { get; set; }

        /// <summary>
        /// UpdateDatetime
        /// </summary>
        [DataMember]
        public string UpdateDatetime { get; set; }

        /// <summary>
        /// UpdateWindCtlNo
        /// </summary>
        [DataMember]
        public string UpdateWindCtlNo { get; set; }
    }
}
