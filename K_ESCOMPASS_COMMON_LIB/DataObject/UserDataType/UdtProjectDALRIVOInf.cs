using SYMETEC_COMMON_LIB.DataObject.Base;
using System;
using System.Runtime.Serialization;

namespace K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType
{
    /// <summary>
    /// プロジェクトDALRIVOInf
    /// </summary>
    [DataContract]
    public partial class UdtProjectDALRIVOInf : KUserDataTypeBase
    {
        /// <summary>
        /// プロジェクトNo
        /// </summary>
        [DataMember]
        public int? PROJECT_NO { get; set; }

        /// <summary>
        /// CHIJOSKOMENSEKI
        /// </summary>
        [DataMember]
        public decimal? CHIJO_SKO_MENSEKI { get; set; }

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
        /// FL1YUKAKEISHIKI
        /// </summary>
        [DataMember]
        public string FL1_YUKA_KEISHIKI { get; set; }

        /// <summary>
        /// GAIHEKIKAIKORT
        /// </summary>
        [DataMember]
        public string GAIHEKI_KAIKO_RT { get; set; }

        /// <summary>
        /// GAIHEKIMENSEKI
        /// </summary>
        [DataMember]
        public decimal? GAIHEKI_MENSEKI { get; set; }

        /// <summary>
        /// GAIHEKISHIAGERT
        /// </summary>
        [DataMember]
        public string GAIHEKI_SHIAGE_RT { get; set; }

        /// <summary>
        /// GAIKOSHIAGE
        /// </summary>
        [DataMember]
        public string GAIKO_SHIAGE { get; set; }

        /// <summary>
        /// HEKINMENSEKI1
        /// </summary>
        [DataMember]
        public decimal? HEKIN_MENSEKI_1 { get; set; }

        /// <summary>
        /// HEKINMENSEKI2
        /// </summary>
        [DataMember]
        public decimal? HEKIN_MENSEKI_2 { get; set; }

        /// <summary>
        /// HEKINMENSEKI3
        /// </summary>
        [DataMember]
        public decimal? HEKIN_MENSEKI_3 { get; set; }

        /// <summary>
        /// HOUSEKOSA
        /// </summary>
        [DataMember]
        public string HOU_SEKO_SA { get; set; }

        /// <summary>
        /// ISHOTANTOLOGINID1
        /// </summary>
        [DataMember]
        public string ISHO_TANTO_LOGIN_ID_1 { get; set; }

        /// <summary>
        /// ISHOTANTOLOGINID2
        /// </summary>
        [DataMember]
        public string ISHO_TANTO_LOGIN_ID_2 { get; set; }

        /// <summary>
        /// ISHOTANTOLOGINID3
        /// </summary>
        [DataMember]
        public string ISHO_TANTO_LOGIN_ID_3 { get; set; }

        /// <summary>
        /// ISHOTANTO名称1
        /// </summary>
        [DataMember]
        public string ISHO_TANTO_NM_1 { get; set; }

        /// <summary>
        /// ISHOTANTO名称2
        /// </summary>
        [DataMember]
        public string ISHO_TANTO_NM_2 { get; set; }

        /// <summary>
        /// ISHOTANTO名称3
        /// </summary>
        [DataMember]
        public string ISHO_TANTO_NM_3 { get; set; }

        /// <summary>
        /// KISOFUKASA
        /// </summary>
        [DataMember]
        public string KISO_FUKASA { get; set; }

        /// <summary>
        /// KOZOTANTOLOGINID1
        /// </summary>
        [DataMember]
        public string KOZO_TANTO_LOGIN_ID_1 { get; set; }

        /// <summary>
        /// KOZOTANTOLOGINID2
        /// </summary>
        [DataMember]
        public string KOZO_TANTO_LOGIN_ID_2 { get; set; }

        /// <summary>
        /// KOZOTANTOLOGINID3
        /// </summary>
        [DataMember]
        public string KOZO_TANTO_LOGIN_ID_3 { get; set; }

        /// <summary>
        /// KOZOTANTO名称1
        /// </summary>
        [DataMember]
        public string KOZO_TANTO_NM_1 { get; set; }

        /// <summary>
        /// KOZOTANTO名称2
        /// </summary>
        [DataMember]
        public string KOZO_TANTO_NM_2 { get; set; }

        /// <summary>
        /// KOZOTANTO名称3
        /// </summary>
        [DataMember]
        public string KOZO_TANTO_NM_3 { get; set; }

        /// <summary>
        /// KUI備考
        /// </summary>
        [DataMember]
        public string KUI_BIKO { get; set; }

        /// <summary>
        /// KUIKUIKO名称
        /// </summary>
        [DataMember]
        public string KUI_KUIKO_NM { get; set; }

        /// <summary>
        /// MENSEISHIN
        /// </summary>
        [DataMember]
        public string MEN_SEISHIN { get; set; }

        /// <summary>
        /// NAIBUKABESHIAGE
        /// </summary>
        [DataMember]
        public string NAIBU_KABE_SHIAGE { get; set; }

        /// <summary>
        /// NAIBUTENJOSHIAGE
        /// </summary>
        [DataMember]
        public string NAIBU_TENJO_SHIAGE { get; set; }

        /// <summary>
        /// NAIBUYUKASHIAGE
        /// </summary>
        [DataMember]
        public string NAIBU_YUKA_SHIAGE { get; set; }

        /// <summary>
        /// NAIHEKISHIAGERT
        /// </summary>
        [DataMember]
        public string NAIHEKI_SHIAGE_RT { get; set; }

        /// <summary>
        /// NINKUHOJO
        /// </summary>
        [DataMember]
        public string NINKU_HOJO { get; set; }

        /// <summary>
        /// NINKUJIYUNYURYOKU
        /// </summary>
        [DataMember]
        public string NINKU_JIYUNYURYOKU { get; set; }

        /// <summary>
        /// NINKUJIYUNYURYOKU名称
        /// </summary>
        [DataMember]
        public string NINKU_JIYUNYURYOKU_NM { get; set; }

        /// <summary>
        /// NINKUSHOKUIN
        /// </summary>
        [DataMember]
        public string NINKU_SHOKUIN { get; set; }

        /// <summary>
        /// NOBEYUKATSUBO
        /// </summary>
        [DataMember]
        public decimal? NOBEYUKA_TSUBO { get; set; }

        /// <summary>
        /// SAKAUCHI
        /// </summary>
        [DataMember]
        public string SAKAUCHI { get; set; }

        /// <summary>
        /// SEKININSYAID
        /// </summary>
        [DataMember]
        public string SEKININSYA_ID { get; set; }

        /// <summary>
        /// SEKININSYA名称
        /// </summary>
        [DataMember]
        public string SEKININSYA_NM { get; set; }

        /// <summary>
        /// SEKOYUKATSUBO
        /// </summary>
        [DataMember]
        public decimal? SEKOYUKA_TSUBO { get; set; }

        /// <summary>
        /// SEKOKETAI
        /// </summary>
        [DataMember]
        public string SEKO_KETAI { get; set; }

        /// <summary>
        /// SHUYOTOHIRITSU
        /// </summary>
        [DataMember]
        public decimal? SHU_YOTO_HIRITSU { get; set; }

        /// <summary>
        /// 単価CHECK
        /// </summary>
        [DataMember]
        public DateTime TANKA_CHECK { get; set; }

        /// <summary>
        /// TATEGUSHIAGE
        /// </summary>
        [DataMember]
        public string TATEGU_SHIAGE { get; set; }

        /// <summary>
        /// TATEMONOYOTOCHU名称1
        /// </summary>
        [DataMember]
        public string TATEMONO_YOTO_CHU_NM_1 { get; set; }

        /// <summary>
        /// TATEMONOYOTOCHU名称2
        /// </summary>
        [DataMember]
        public string TATEMONO_YOTO_CHU_NM_2 { get; set; }

        /// <summary>
        /// TATEMONOYOTOCHU名称3
        /// </summary>
        [DataMember]
        public string TATEMONO_YOTO_CHU_NM_3 { get; set; }

        /// <summary>
        /// TEKOTSUIRICHIJOKAISU
        /// </summary>
        [DataMember]
        public string TEKOTSU_IRI_CHIJO_KAI_SU { get; set; }

        /// <summary>
        /// TEKOTSUIRICHIKAKAISU
        /// </summary>
        [DataMember]
        public string TEKOTSU_IRI_CHIKA_KAI_SU { get; set; }

        /// <summary>
        /// TEKOTSUIRIMENSEKI
        /// </summary>
        [DataMember]
        public decimal? TEKOTSU_IRI_MENSEKI { get; set; }

        /// <summary>
        /// TOKUSYUSETSUBI
        /// </summary>
        [DataMember]
        public string TOKUSYU_SETSUBI { get; set; }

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
        /// YOTOSHISU1
        /// </summary>
        [DataMember]
        public string YOTO_SHISU_1 { get; set; }

        /// <summary>
        /// YOTOSHISU2
        /// </summary>
        [DataMember]
        public string YOTO_SHISU_2 { get; set; }

        /// <summary>
        /// YOTOSHISU3
        /// </summary>
        [DataMember]
        public string YOTO_SHISU_3 { get; set; }

        /// <summary>
        /// YOJUKI
        /// </summary>
        [DataMember]
        public string YO_JU_KI { get; set; }
    }
}
