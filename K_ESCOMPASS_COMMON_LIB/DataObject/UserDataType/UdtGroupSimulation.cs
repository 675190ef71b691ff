using System;
using SYMETEC_COMMON_LIB.DataObject.Base;
using System.Runtime.Serialization;

namespace K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType
{
    /// <summary>
    /// グループSimulation
    /// </summary>
    [DataContract]
    [Serializable]
    public partial class UdtGroupSimulation : KUserDataTypeBase
    {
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
        /// END内訳No
        /// </summary>
        [DataMember]
        public long? END_UCHIWAKE_NO { get; set; }

        /// <summary>
        /// 端数調整0コード
        /// </summary>
        [DataMember]
        public string HASU_CHOSEI_0_CD { get; set; }

        /// <summary>
        /// 端数調整1コード
        /// </summary>
        [DataMember]
        public string HASU_CHOSEI_1_CD { get; set; }

        /// <summary>
        /// 端数調整2コード
        /// </summary>
        [DataMember]
        public string HASU_CHOSEI_2_CD { get; set; }

        /// <summary>
        /// 端数調整3コード
        /// </summary>
        [DataMember]
        public string HASU_CHOSEI_3_CD { get; set; }

        /// <summary>
        /// 端数調整4コード
        /// </summary>
        [DataMember]
        public string HASU_CHOSEI_4_CD { get; set; }

        /// <summary>
        /// 端数調整5コード
        /// </summary>
        [DataMember]
        public string HASU_CHOSEI_5_CD { get; set; }

        /// <summary>
        /// 端数調整6コード
        /// </summary>
        [DataMember]
        public string HASU_CHOSEI_6_CD { get; set; }

        /// <summary>
        /// 端数調整7コード
        /// </summary>
        [DataMember]
        public string HASU_CHOSEI_7_CD { get; set; }

        /// <summary>
        /// 端数調整8コード
        /// </summary>
        [DataMember]
        public string HASU_CHOSEI_8_CD { get; set; }

        /// <summary>
        /// 端数調整9コード
        /// </summary>
        [DataMember]
        public string HASU_CHOSEI_9_CD { get; set; }

        /// <summary>
        /// INPUT区分
        /// </summary>
        [DataMember]
        public int INPUT_KBN { get; set; }

        /// <summary>
        /// 明細No
        /// </summary>
        [DataMember]
        public int? MEISAI_NO { get; set; }

        /// <summary>
        /// 集計1コードTXT
        /// </summary>
        [DataMember]
        public string SHUKEI_1_CODE_TXT { get; set; }

        /// <summary>
        /// 集計グループ1名称下
        /// </summary>
        [DataMember]
        public string SHUKEI_GROUP_1_NM_SHITA { get; set; }

        /// <summary>
        /// 集計グループ1名称UE
        /// </summary>
        [DataMember]
        public string SHUKEI_GROUP_1_NM_UE { get; set; }

        /// <summary>
        /// 集計グループ2名称下
        /// </summary>
        [DataMember]
        public string SHUKEI_GROUP_2_NM_SHITA { get; set; }

        /// <summary>
        /// 集計グループ2名称UE
        /// </summary>
        [DataMember]
        public string SHUKEI_GROUP_2_NM_UE { get; set; }

        /// <summary>
        /// 集計グループ3名称下
        /// </summary>
        [DataMember]
        public string SHUKEI_GROUP_3_NM_SHITA { get; set; }

        /// <summary>
        /// 集計グループ3名称UE
        /// </summary>
        [DataMember]
        public string SHUKEI_GROUP_3_NM_UE { get; set; }

        /// <summary>
        /// 集計グループ4名称下
        /// </summary>
        [DataMember]
        public string SHUKEI_GROUP_4_NM_SHITA { get; set; }

        /// <summary>
        /// 集計グループ4名称UE
        /// </summary>
        [DataMember]
        public string SHUKEI_GROUP_4_NM_UE { get; set; }

        /// <summary>
        /// 集計グループ5名称下
        /// </summary>
        [DataMember]
        public string SHUKEI_GROUP_5_NM_SHITA { get; set; }

        /// <summary>
        /// 集計グループ5名称UE
        /// </summary>
        [DataMember]
        public string SHUKEI_GROUP_5_NM_UE { get; set; }

        /// <summary>
        /// SOGAKU0KG
        /// </summary>
        [DataMember]
        public decimal? SOGAKU_0_KG { get; set; }

        /// <summary>
        /// SOGAKU1KG
        /// </summary>
        [DataMember]
        public decimal? SOGAKU_1_KG { get; set; }

        /// <summary>
        /// SOGAKU2KG
        /// </summary>
        [DataMember]
        public decimal? SOGAKU_2_KG { get; set; }

        /// <summary>
        /// SOGAKU3KG
        /// </summary>
        [DataMember]
        public decimal? SOGAKU_3_KG { get; set; }

        /// <summary>
        /// SOGAKU4KG
        /// </summary>
        [DataMember]
        public decimal? SOGAKU_4_KG { get; set; }

        /// <summary>
        /// SOGAKU5KG
        /// </summary>
        [DataMember]
        public decimal? SOGAKU_5_KG { get; set; }

        /// <summary>
        /// SOGAKU6KG
        /// </summary>
        [DataMember]
        public decimal? SOGAKU_6_KG { get; set; }

        /// <summary>
        /// SOGAKU7KG
        /// </summary>
        [DataMember]
        public decimal? SOGAKU_7_KG { get; set; }

        /// <summary>
        /// SOGAKU8KG
        /// </summary>
        [DataMember]
        public decimal? SOGAKU_8_KG { get; set; }

        /// <summary>
        /// SOGAKU9KG
        /// </summary>
        [DataMember]
        public decimal? SOGAKU_9_KG { get; set; }

        /// <summary>
        /// SYUKEIKOMOKUID
        /// </summary>
        [DataMember]
        public string SYUKEI_KOMOKU_ID { get; set; }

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
    }
}
