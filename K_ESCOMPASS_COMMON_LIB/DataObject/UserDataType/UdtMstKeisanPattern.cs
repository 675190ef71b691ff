using SYMETEC_COMMON_LIB.DataObject.Base;
using System.Runtime.Serialization;

namespace K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType
{
    /// <summary>
    /// MstKeisanPattern
    /// </summary>
    [DataContract]
    public partial class UdtMstKeisanPattern : KUserDataTypeBase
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
        /// KEISANMOTOCOLUMN区分1
        /// </summary>
        [DataMember]
        public int? KEISANMOTO_COLUMN_KBN_1 { get; set; }

        /// <summary>
        /// KEISANMOTOCOLUMN区分2
        /// </summary>
        [DataMember]
        public int? KEISANMOTO_COLUMN_KBN_2 { get; set; }

        /// <summary>
        /// KEISANMOTOCOLUMN区分3
        /// </summary>
        [DataMember]
        public int? KEISANMOTO_COLUMN_KBN_3 { get; set; }

        /// <summary>
        /// KEISANMOTOMOTOTEI区分1
        /// </summary>
        [DataMember]
        public int? KEISANMOTO_MOTO_TEI_KBN_1 { get; set; }

        /// <summary>
        /// KEISANMOTOMOTOTEI区分2
        /// </summary>
        [DataMember]
        public int? KEISANMOTO_MOTO_TEI_KBN_2 { get; set; }

        /// <summary>
        /// KEISANMOTOMOTOTEI区分3
        /// </summary>
        [DataMember]
        public int? KEISANMOTO_MOTO_TEI_KBN_3 { get; set; }

        /// <summary>
        /// KEISANKIGO11
        /// </summary>
        [DataMember]
        public string KEISAN_KIGO_1_1 { get; set; }

        /// <summary>
        /// KEISANKIGO12
        /// </summary>
        [DataMember]
        public string KEISAN_KIGO_1_2 { get; set; }

        /// <summary>
        /// KEISANKIGO13
        /// </summary>
        [DataMember]
        public string KEISAN_KIGO_1_3 { get; set; }

        /// <summary>
        /// KEISANKIGO14
        /// </summary>
        [DataMember]
        public string KEISAN_KIGO_1_4 { get; set; }

        /// <summary>
        /// KEISANKIGO15
        /// </summary>
        [DataMember]
        public string KEISAN_KIGO_1_5 { get; set; }

        /// <summary>
        /// KEISANKIGO21
        /// </summary>
        [DataMember]
        public string KEISAN_KIGO_2_1 { get; set; }

        /// <summary>
        /// KEISANKIGO22
        /// </summary>
        [DataMember]
        public string KEISAN_KIGO_2_2 { get; set; }

        /// <summary>
        /// KEISANKIGO23
        /// </summary>
        [DataMember]
        public string KEISAN_KIGO_2_3 { get; set; }

        /// <summary>
        /// KEISANKIGO24
        /// </summary>
        [DataMember]
        public string KEISAN_KIGO_2_4 { get; set; }

        /// <summary>
        /// KEISANKIGO25
        /// </summary>
        [DataMember]
        public string KEISAN_KIGO_2_5 { get; set; }

        /// <summary>
        /// KEISANKIGO31
        /// </summary>
        [DataMember]
        public string KEISAN_KIGO_3_1 { get; set; }

        /// <summary>
        /// KEISANKIGO32
        /// </summary>
        [DataMember]
        public string KEISAN_KIGO_3_2 { get; set; }

        /// <summary>
        /// KEISANKIGO33
        /// </summary>
        [DataMember]
        public string KEISAN_KIGO_3_3 { get; set; }

        /// <summary>
        /// KEISANKIGO34
        /// </summary>
        [DataMember]
        public string KEISAN_KIGO_3_4 { get; set; }

        /// <summary>
        /// KEISANKIGO35
        /// </summary>
        [DataMember]
        public string KEISAN_KIGO_3_5 { get; set; }

        /// <summary>
        /// KEISANKIGO41
        /// </summary>
        [DataMember]
        public string KEISAN_KIGO_4_1 { get; set; }

        /// <summary>
        /// KEISANKIGO42
        /// </summary>
        [DataMember]
        public string KEISAN_KIGO_4_2 { get; set; }

        /// <summary>
        /// KEISANKIGO43
        /// </summary>
        [DataMember]
        public string KEISAN_KIGO_4_3 { get; set; }

        /// <summary>
        /// KEISANKIGO44
        /// </summary>
        [DataMember]
        public string KEISAN_KIGO_4_4 { get; set; }

        /// <summary>
        /// KEISANKIGO45
        /// </summary>
        [DataMember]
        public string KEISAN_KIGO_4_5 { get; set; }

        /// <summary>
        /// KEISANPATTERN名称
        /// </summary>
        [DataMember]
        public string KEISAN_PATTERN_NM { get; set; }

        /// <summary>
        /// KEISANPATTERNNo
        /// </summary>
        [DataMember]
        public int? KEISAN_PATTERN_NO { get; set; }

        /// <summary>
        /// KEKKA表示区分
        /// </summary>
        [DataMember]
        public int? KEKKA_HYOJI_KBN { get; set; }

        /// <summary>
        /// キー
        /// </summary>
        [DataMember]
        public object KEY { get; set; }

        /// <summary>
        /// UCHIMEI区分
        /// </summary>
        [DataMember]
        public int? UCHI_MEI_KBN { get; set; }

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
