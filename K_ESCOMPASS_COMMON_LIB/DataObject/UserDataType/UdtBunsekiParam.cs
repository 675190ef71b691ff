using SYMETEC_COMMON_LIB.DataObject.Base;
using System.Runtime.Serialization;

namespace K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType
{
    /// <summary>
    /// BunsekiParam
    /// </summary>
    [DataContract]
    public partial class UdtBunsekiParam : KUserDataTypeBase
    {
        /// <summary>
        /// 備考
        /// </summary>
        [DataMember]
        public string BIKO { get; set; }

        /// <summary>
        /// 物件01No
        /// </summary>
        [DataMember]
        public int? BUKEN_01_NO { get; set; }

        /// <summary>
        /// 物件02No
        /// </summary>
        [DataMember]
        public int? BUKEN_02_NO { get; set; }

        /// <summary>
        /// 物件03No
        /// </summary>
        [DataMember]
        public int? BUKEN_03_NO { get; set; }

        /// <summary>
        /// 物件04No
        /// </summary>
        [DataMember]
        public int? BUKEN_04_NO { get; set; }

        /// <summary>
        /// 物件05No
        /// </summary>
        [DataMember]
        public int? BUKEN_05_NO { get; set; }

        /// <summary>
        /// 物件06No
        /// </summary>
        [DataMember]
        public int? BUKEN_06_NO { get; set; }

        /// <summary>
        /// 物件07No
        /// </summary>
        [DataMember]
        public int? BUKEN_07_NO { get; set; }

        /// <summary>
        /// 物件08No
        /// </summary>
        [DataMember]
        public int? BUKEN_08_NO { get; set; }

        /// <summary>
        /// 物件09No
        /// </summary>
        [DataMember]
        public int? BUKEN_09_NO { get; set; }

        /// <summary>
        /// 物件10No
        /// </summary>
        [DataMember]
        public int? BUKEN_10_NO { get; set; }

        /// <summary>
        /// 物件No
        /// </summary>
        [DataMember]
        public int? BUKEN_NO { get; set; }

        /// <summary>
        /// BUKKENNo
        /// </summary>
        [DataMember]
        public int? BUKKEN_NO { get; set; }

        /// <summary>
        /// 分類コード
        /// </summary>
        [DataMember]
        public int? BUNRUI_CD { get; set; }

        /// <summary>
        /// HONTAI工事KAKAKU
        /// </summary>
        [DataMember]
        public decimal? HONTAI_KOJI_KAKAKU { get; set; }

        /// <summary>
        /// HONTAIMENSEKI
        /// </summary>
        [DataMember]
        public decimal? HONTAI_MENSEKI { get; set; }

        /// <summary>
        /// JIGENKAKAKU
        /// </summary>
        [DataMember]
        public decimal? JIGEN_KAKAKU { get; set; }

        /// <summary>
        /// JIGENNINZU
        /// </summary>
        [DataMember]
        public string JIGEN_NINZU { get; set; }

        /// <summary>
        /// JUTAKUNYUJO
        /// </summary>
        [DataMember]
        public string JUTAKU_NYUJO { get; set; }

        /// <summary>
        /// 科目コード
        /// </summary>
        [DataMember]
        public string KAMOKU_CD { get; set; }

        /// <summary>
        /// 科目名称
        /// </summary>
        [DataMember]
        public string KAMOKU_NM { get; set; }

        /// <summary>
        /// KENBETURIYUコード
        /// </summary>
        [DataMember]
        public string KENBETU_RIYU_CD { get; set; }

        /// <summary>
        /// MOTOTEI区分
        /// </summary>
        [DataMember]
        public int? MOTO_TEI_KBN { get; set; }

        /// <summary>
        /// PARAM01備考
        /// </summary>
        [DataMember]
        public string PARAM_01_BIKO { get; set; }

        /// <summary>
        /// PARAM01QTAM
        /// </summary>
        [DataMember]
        public decimal? PARAM_01_QT_AM { get; set; }

        /// <summary>
        /// PARAM01TAIDAIBUN区分
        /// </summary>
        [DataMember]
        public int? PARAM_01_TAI_DAIBUN_KBN { get; set; }

        /// <summary>
        /// PARAM01TAIKG
        /// </summary>
        [DataMember]
        public decimal? PARAM_01_TAI_KG { get; set; }

        /// <summary>
        /// PARAM01TAISYOBUN区分
        /// </summary>
        [DataMember]
        public int? PARAM_01_TAI_SYOBUN_KBN { get; set; }

        /// <summary>
        /// PARAM01TANKG
        /// </summary>
        [DataMember]
        public decimal? PARAM_01_TAN_KG { get; set; }

        /// <summary>
        /// PARAM01UNI名称
        /// </summary>
        [DataMember]
        public string PARAM_01_UNI_NM { get; set; }

        /// <summary>
        /// PARAM02備考
        /// </summary>
        [DataMember]
        public string PARAM_02_BIKO { get; set; }

        /// <summary>
        /// PARAM02QTAM
        /// </summary>
        [DataMember]
        public decimal? PARAM_02_QT_AM { get; set; }

        /// <summary>
        /// PARAM02TAIDAIBUN区分
        /// </summary>
        [DataMember]
        public int? PARAM_02_TAI_DAIBUN_KBN { get; set; }

        /// <summary>
        /// PARAM02TAIKG
        /// </summary>
        [DataMember]
        public decimal? PARAM_02_TAI_KG { get; set; }

        /// <summary>
        /// PARAM02TAISYOBUN区分
        /// </summary>
        [DataMember]
        public int? PARAM_02_TAI_SYOBUN_KBN { get; set; }

        /// <summary>
        /// PARAM02TANKG
        /// </summary>
        [DataMember]
        public decimal? PARAM_02_TAN_KG { get; set; }

        /// <summary>
        /// PARAM02UNI名称
        /// </summary>
        [DataMember]
        public string PARAM_02_UNI_NM { get; set; }

        /// <summary>
        /// PARAM03備考
        /// </summary>
        [DataMember]
        public string PARAM_03_BIKO { get; set; }

        /// <summary>
        /// PARAM03QTAM
        /// </summary>
        [DataMember]
        public decimal? PARAM_03_QT_AM { get; set; }

        /// <summary>
        /// PARAM03TAIDAIBUN区分
        /// </summary>
        [DataMember]
        public int? PARAM_03_TAI_DAIBUN_KBN { get; set; }

        /// <summary>
        /// PARAM03TAIKG
        /// </summary>
        [DataMember]
        public decimal? PARAM_03_TAI_KG { get; set; }

        /// <summary>
        /// PARAM03TAISYOBUN区分
        /// </summary>
        [DataMember]
        public int? PARAM_03_TAI_SYOBUN_KBN { get; set; }

        /// <summary>
        /// PARAM03TANKG
        /// </summary>
        [DataMember]
        public decimal? PARAM_03_TAN_KG { get; set; }

        /// <summary>
        /// PARAM03UNI名称
        /// </summary>
        [DataMember]
        public string PARAM_03_UNI_NM { get; set; }

        /// <summary>
        /// PARAM04備考
        /// </summary>
        [DataMember]
        public string PARAM_04_BIKO { get; set; }

        /// <summary>
        /// PARAM04QTAM
        /// </summary>
        [DataMember]
        public decimal? PARAM_04_QT_AM { get; set; }

        /// <summary>
        /// PARAM04TAIDAIBUN区分
        /// </summary>
        [DataMember]
        public int? PARAM_04_TAI_DAIBUN_KBN { get; set; }

        /// <summary>
        /// PARAM04TAIKG
        /// </summary>
        [DataMember]
        public decimal? PARAM_04_TAI_KG { get; set; }

        /// <summary>
        /// PARAM04TAISYOBUN区分
        /// </summary>
        [DataMember]
        public int? PARAM_04_TAI_SYOBUN_KBN { get; set; }

        /// <summary>
        /// PARAM04TANKG
        /// </summary>
        [DataMember]
        public decimal? PARAM_04_TAN_KG { get; set; }

        /// <summary>
        /// PARAM04UNI名称
        /// </summary>
        [DataMember]
        public string PARAM_04_UNI_NM { get; set; }

        /// <summary>
        /// PARAM05備考
        /// </summary>
        [DataMember]
        public string PARAM_05_BIKO { get; set; }

        /// <summary>
        /// PARAM05QTAM
        /// </summary>
        [DataMember]
        public decimal? PARAM_05_QT_AM { get; set; }

        /// <summary>
        /// PARAM05TAIDAIBUN区分
        /// </summary>
        [DataMember]
        public int? PARAM_05_TAI_DAIBUN_KBN { get; set; }

        /// <summary>
        /// PARAM05TAIKG
        /// </summary>
        [DataMember]
        public decimal? PARAM_05_TAI_KG { get; set; }

        /// <summary>
        /// PARAM05TAISYOBUN区分
        /// </summary>
        [DataMember]
        public int? PARAM_05_TAI_SYOBUN_KBN { get; set; }

        /// <summary>
        /// PARAM05TANKG
        /// </summary>
        [DataMember]
        public decimal? PARAM_05_TAN_KG { get; set; }

        /// <summary>
        /// PARAM05UNI名称
        /// </summary>
        [DataMember]
        public string PARAM_05_UNI_NM { get; set; }

        /// <summary>
        /// 細目01備考
        /// </summary>
        [DataMember]
        public string SAIMOKU_01_BIKO { get; set; }

        /// <summary>
        /// 細目01QTAM
        /// </summary>
        [DataMember]
        public decimal? SAIMOKU_01_QT_AM { get; set; }

        /// <summary>
        /// 細目01SYU計KG
        /// </summary>
        [DataMember]
        public decimal? SAIMOKU_01_SYU_KEI_KG { get; set; }

        /// <summary>
        /// 細目01SYUKINKG
        /// </summary>
        [DataMember]
        public decimal? SAIMOKU_01_SYU_KIN_KG { get; set; }

        /// <summary>
        /// 細目01SYUROUKG
        /// </summary>
        [DataMember]
        public decimal? SAIMOKU_01_SYU_ROU_KG { get; set; }

        /// <summary>
        /// 細目01SYUSYOKG
        /// </summary>
        [DataMember]
        public decimal? SAIMOKU_01_SYU_SYO_KG { get; set; }

        /// <summary>
        /// 細目01SYUUNPKG
        /// </summary>
        [DataMember]
        public decimal? SAIMOKU_01_SYU_UNP_KG { get; set; }

        /// <summary>
        /// 細目01SYUZENKG
        /// </summary>
        [DataMember]
        public decimal? SAIMOKU_01_SYU_ZEN_KG { get; set; }

        /// <summary>
        /// 細目01TANKG
        /// </summary>
        [DataMember]
        public decimal? SAIMOKU_01_TAN_KG { get; set; }

        /// <summary>
        /// 細目01UNI名称
        /// </summary>
        [DataMember]
        public string SAIMOKU_01_UNI_NM { get; set; }

        /// <summary>
        /// 細目01ZENKG
        /// </summary>
        [DataMember]
        public decimal? SAIMOKU_01_ZEN_KG { get; set; }

        /// <summary>
        /// 細目01ZENTUBOENKG
        /// </summary>
        [DataMember]
        public decimal? SAIMOKU_01_ZEN_TUBO_EN_KG { get; set; }

        /// <summary>
        /// 細目01ZENTUBOKYKG
        /// </summary>
        [DataMember]
        public decimal? SAIMOKU_01_ZEN_TUBO_KY_KG { get; set; }

        /// <summary>
        /// 細目01ZENTUBOSEKG
        /// </summary>
        [DataMember]
        public decimal? SAIMOKU_01_ZEN_TUBO_SE_KG { get; set; }

        /// <summary>
        /// 細目01ZENUNITKG
        /// </summary>
        [DataMember]
        public decimal? SAIMOKU_01_ZEN_UNIT_KG { get; set; }

        /// <summary>
        /// 細目02備考
        /// </summary>
        [DataMember]
        public string SAIMOKU_02_BIKO { get; set; }

        /// <summary>
        /// 細目02QTAM
        /// </summary>
        [DataMember]
        public decimal? SAIMOKU_02_QT_AM { get; set; }

        /// <summary>
        /// 細目02SYU計KG
        /// </summary>
        [DataMember]
        public decimal? SAIMOKU_02_SYU_KEI_KG { get; set; }

        /// <summary>
        /// 細目02SYUKINKG
        /// </summary>
        [DataMember]
        public decimal? SAIMOKU_02_SYU_KIN_KG { get; set; }

        /// <summary>
        /// 細目02SYUROUKG
        /// </summary>
        [DataMember]
        public decimal? SAIMOKU_02_SYU_ROU_KG { get; set; }

        /// <summary>
        /// 細目02SYUSYOKG
        /// </summary>
        [DataMember]
        public decimal? SAIMOKU_02_SYU_SYO_KG { get; set; }

        /// <summary>
        /// 細目02SYUUNPKG
        /// </summary>
        [DataMember]
        public decimal? SAIMOKU_02_SYU_UNP_KG { get; set; }

        /// <summary>
        /// 細目02SYUZENKG
        /// </summary>
        [DataMember]
        public decimal? SAIMOKU_02_SYU_ZEN_KG { get; set; }

        /// <summary>
        /// 細目02TANKG
        /// </summary>
        [DataMember]
        public decimal? SAIMOKU_02_TAN_KG { get; set; }

        /// <summary>
        /// 細目02UNI名称
        /// </summary>
        [DataMember]
        public string SAIMOKU_02_UNI_NM { get; set; }

        /// <summary>
        /// 細目02ZENKG
        /// </summary>
        [DataMember]
        public decimal? SAIMOKU_02_ZEN_KG { get; set; }

        /// <summary>
        /// 細目02ZENTUBOENKG
        /// </summary>
        [DataMember]
        public decimal? SAIMOKU_02_ZEN_TUBO_EN_KG { get; set; }

        /// <summary>
        /// 細目02ZENTUBOKYKG
        /// </summary>
        [DataMember]
        public decimal? SAIMOKU_02_ZEN_TUBO_KY_KG { get; set; }

        /// <summary>
        /// 細目02ZENTUBOSEKG
        /// </summary>
        [DataMember]
        public decimal? SAIMOKU_02_ZEN_TUBO_SE_KG { get; set; }

        /// <summary>
        /// 細目02ZENUNITKG
        /// </summary>
        [DataMember]
        public decimal? SAIMOKU_02_ZEN_UNIT_KG { get; set; }

        /// <summary>
        /// 細目03備考
        /// </summary>
        [DataMember]
        public string SAIMOKU_03_BIKO { get; set; }

        /// <summary>
        /// 細目03QTAM
        /// </summary>
        [DataMember]
        public decimal? SAIMOKU_03_QT_AM { get; set; }

        /// <summary>
        /// 細目03SYU計KG
        /// </summary>
        [DataMember]
        public decimal? SAIMOKU_03_SYU_KEI_KG { get; set; }

        /// <summary>
        /// 細目03SYUKINKG
        /// </summary>
        [DataMember]
        public decimal? SAIMOKU_03_SYU_KIN_KG { get; set; }

        /// <summary>
        /// 細目03SYUROUKG
        /// </summary>
        [DataMember]
        public decimal? SAIMOKU_03_SYU_ROU_KG { get; set; }

        /// <summary>
        /// 細目03SYUSYOKG
        /// </summary>
        [DataMember]
        public decimal? SAIMOKU_03_SYU_SYO_KG { get; set; }

        /// <summary>
        /// 細目03SYUUNPKG
        /// </summary>
        [DataMember]
        public decimal? SAIMOKU_03_SYU_UNP_KG { get; set; }

        /// <summary>
        /// 細目03SYUZENKG
        /// </summary>
        [DataMember]
        public decimal? SAIMOKU_03_SYU_ZEN_KG { get; set; }

        /// <summary>
        /// 細目03TANKG
        /// </summary>
        [DataMember]
        public decimal? SAIMOKU_03_TAN_KG { get; set; }

        /// <summary>
        /// 細目03UNI名称
        /// </summary>
        [DataMember]
        public string SAIMOKU_03_UNI_NM { get; set; }

        /// <summary>
        /// 細目03ZENKG
        /// </summary>
        [DataMember]
        public decimal? SAIMOKU_03_ZEN_KG { get; set; }

        /// <summary>
        /// 細目03ZENTUBOENKG
        /// </summary>
        [DataMember]
        public decimal? SAIMOKU_03_ZEN_TUBO_EN_KG { get; set; }

        /// <summary>
        /// 細目03ZENTUBOKYKG
        /// </summary>
        [DataMember]
        public decimal? SAIMOKU_03_ZEN_TUBO_KY_KG { get; set; }

        /// <summary>
        /// 細目03ZENTUBOSEKG
        /// </summary>
        [DataMember]
        public decimal? SAIMOKU_03_ZEN_TUBO_SE_KG { get; set; }

        /// <summary>
        /// 細目03ZENUNITKG
        /// </summary>
        [DataMember]
        public decimal? SAIMOKU_03_ZEN_UNIT_KG { get; set; }

        /// <summary>
        /// 細目04備考
        /// </summary>
        [DataMember]
        public string SAIMOKU_04_BIKO { get; set; }

        /// <summary>
        /// 細目04QTAM
        /// </summary>
        [DataMember]
        public decimal? SAIMOKU_04_QT_AM { get; set; }

        /// <summary>
        /// 細目04SYU計KG
        /// </summary>
        [DataMember]
        public decimal? SAIMOKU_04_SYU_KEI_KG { get; set; }

        /// <summary>
        /// 細目04SYUKINKG
        /// </summary>
        [DataMember]
        public decimal? SAIMOKU_04_SYU_KIN_KG { get; set; }

        /// <summary>
        /// 細目04SYUROUKG
        /// </summary>
        [DataMember]
        public decimal? SAIMOKU_04_SYU_ROU_KG { get; set; }

        /// <summary>
        /// 細目04SYUSYOKG
        /// </summary>
        [DataMember]
        public decimal? SAIMOKU_04_SYU_SYO_KG { get; set; }

        /// <summary>
        /// 細目04SYUUNPKG
        /// </summary>
        [DataMember]
        public decimal? SAIMOKU_04_SYU_UNP_KG { get; set; }

        /// <summary>
        /// 細目04SYUZENKG
        /// </summary>
        [DataMember]
        public decimal? SAIMOKU_04_SYU_ZEN_KG { get; set; }

        /// <summary>
        /// 細目04TANKG
        /// </summary>
        [DataMember]
        public decimal? SAIMOKU_04_TAN_KG { get; set; }

        /// <summary>
        /// 細目04UNI名称
        /// </summary>
        [DataMember]
        public string SAIMOKU_04_UNI_NM { get; set; }

        /// <summary>
        /// 細目04ZENKG
        /// </summary>
        [DataMember]
        public decimal? SAIMOKU_04_ZEN_KG { get; set; }

        /// <summary>
        /// 細目04ZENTUBOENKG
        /// </summary>
        [DataMember]
        public decimal? SAIMOKU_04_ZEN_TUBO_EN_KG { get; set; }

        /// <summary>
        /// 細目04ZENTUBOKYKG
        /// </summary>
        [DataMember]
        public decimal? SAIMOKU_04_ZEN_TUBO_KY_KG { get; set; }

        /// <summary>
        /// 細目04ZENTUBOSEKG
        /// </summary>
        [DataMember]
        public decimal? SAIMOKU_04_ZEN_TUBO_SE_KG { get; set; }

        /// <summary>
        /// 細目04ZENUNITKG
        /// </summary>
        [DataMember]
        public decimal? SAIMOKU_04_ZEN_UNIT_KG { get; set; }

        /// <summary>
        /// 細目コード
        /// </summary>
        [DataMember]
        public string SAIMOKU_CD { get; set; }

        /// <summary>
        /// 細目名称
        /// </summary>
        [DataMember]
        public string SAIMOKU_NM { get; set; }

        /// <summary>
        /// 細目ZENKG
        /// </summary>
        [DataMember]
        public decimal? SAIMOKU_ZEN_KG { get; set; }

        /// <summary>
        /// 細目ZENTUBOENKG
        /// </summary>
        [DataMember]
        public decimal? SAIMOKU_ZEN_TUBO_EN_KG { get; set; }

        /// <summary>
        /// 細目ZENTUBOKYKG
        /// </summary>
        [DataMember]
        public decimal? SAIMOKU_ZEN_TUBO_KY_KG { get; set; }

        /// <summary>
        /// 細目ZENTUBOSEKG
        /// </summary>
        [DataMember]
        public decimal? SAIMOKU_ZEN_TUBO_SE_KG { get; set; }

        /// <summary>
        /// 細目ZENUNITKG
        /// </summary>
        [DataMember]
        public decimal? SAIMOKU_ZEN_UNIT_KG { get; set; }

        /// <summary>
        /// 詳細分類コード
        /// </summary>
        [DataMember]
        public int? SHOSAI_BUNRUI_CD { get; set; }

        /// <summary>
        /// 種目コード
        /// </summary>
        [DataMember]
        public string SHUMOKU_CD { get; set; }

        /// <summary>
        /// SYOSAI01備考
        /// </summary>
        [DataMember]
        public string SYOSAI_01_BIKO { get; set; }

        /// <summary>
        /// SYOSAI01QTAM
        /// </summary>
        [DataMember]
        public decimal? SYOSAI_01_QT_AM { get; set; }

        /// <summary>
        /// SYOSAI01TAIDAIBUN区分
        /// </summary>
        [DataMember]
        public int? SYOSAI_01_TAI_DAIBUN_KBN { get; set; }

        /// <summary>
        /// SYOSAI01TAIKG
        /// </summary>
        [DataMember]
        public decimal? SYOSAI_01_TAI_KG { get; set; }

        /// <summary>
        /// SYOSAI01TAISYOBUN区分
        /// </summary>
        [DataMember]
        public int? SYOSAI_01_TAI_SYOBUN_KBN { get; set; }

        /// <summary>
        /// SYOSAI01TANKG
        /// </summary>
        [DataMember]
        public decimal? SYOSAI_01_TAN_KG { get; set; }

        /// <summary>
        /// SYOSAI01UNI名称
        /// </summary>
        [DataMember]
        public string SYOSAI_01_UNI_NM { get; set; }

        /// <summary>
        /// SYOSAI02備考
        /// </summary>
        [DataMember]
        public string SYOSAI_02_BIKO { get; set; }

        /// <summary>
        /// SYOSAI02QTAM
        /// </summary>
        [DataMember]
        public decimal? SYOSAI_02_QT_AM { get; set; }

        /// <summary>
        /// SYOSAI02TAIDAIBUN区分
        /// </summary>
        [DataMember]
        public int? SYOSAI_02_TAI_DAIBUN_KBN { get; set; }

        /// <summary>
        /// SYOSAI02TAIKG
        /// </summary>
        [DataMember]
        public decimal? SYOSAI_02_TAI_KG { get; set; }

        /// <summary>
        /// SYOSAI02TAISYOBUN区分
        /// </summary>
        [DataMember]
        public int? SYOSAI_02_TAI_SYOBUN_KBN { get; set; }

        /// <summary>
        /// SYOSAI02TANKG
        /// </summary>
        [DataMember]
        public decimal? SYOSAI_02_TAN_KG { get; set; }

        /// <summary>
        /// SYOSAI02UNI名称
        /// </summary>
        [DataMember]
        public string SYOSAI_02_UNI_NM { get; set; }

        /// <summary>
        /// SYOSAI03備考
        /// </summary>
        [DataMember]
        public string SYOSAI_03_BIKO { get; set; }

        /// <summary>
        /// SYOSAI03QTAM
        /// </summary>
        [DataMember]
        public decimal? SYOSAI_03_QT_AM { get; set; }

        /// <summary>
        /// SYOSAI03TAIDAIBUN区分
        /// </summary>
        [DataMember]
        public int? SYOSAI_03_TAI_DAIBUN_KBN { get; set; }

        /// <summary>
        /// SYOSAI03TAIKG
        /// </summary>
        [DataMember]
        public decimal? SYOSAI_03_TAI_KG { get; set; }

        /// <summary>
        /// SYOSAI03TAISYOBUN区分
        /// </summary>
        [DataMember]
        public int? SYOSAI_03_TAI_SYOBUN_KBN { get; set; }

        /// <summary>
        /// SYOSAI03TANKG
        /// </summary>
        [DataMember]
        public decimal? SYOSAI_03_TAN_KG { get; set; }

        /// <summary>
        /// SYOSAI03UNI名称
        /// </summary>
        [DataMember]
        public string SYOSAI_03_UNI_NM { get; set; }

        /// <summary>
        /// SYOSAI04備考
        /// </summary>
        [DataMember]
        public string SYOSAI_04_BIKO { get; set; }

        /// <summary>
        /// SYOSAI04QTAM
        /// </summary>
        [DataMember]
        public decimal? SYOSAI_04_QT_AM { get; set; }

        /// <summary>
        /// SYOSAI04TAIDAIBUN区分
        /// </summary>
        [DataMember]
        public int? SYOSAI_04_TAI_DAIBUN_KBN { get; set; }

        /// <summary>
        /// SYOSAI04TAIKG
        /// </summary>
        [DataMember]
        public decimal? SYOSAI_04_TAI_KG { get; set; }

        /// <summary>
        /// SYOSAI04TAISYOBUN区分
        /// </summary>
        [DataMember]
        public int? SYOSAI_04_TAI_SYOBUN_KBN { get; set; }

        /// <summary>
        /// SYOSAI04TANKG
        /// </summary>
        [DataMember]
        public decimal? SYOSAI_04_TAN_KG { get; set; }

        /// <summary>
        /// SYOSAI04UNI名称
        /// </summary>
        [DataMember]
        public string SYOSAI_04_UNI_NM { get; set; }

        /// <summary>
        /// ZOKUSEISHISETSUKAKAKU
        /// </summary>
        [DataMember]
        public decimal? ZOKUSEI_SHISETSU_KAKAKU { get; set; }

        /// <summary>
        /// ZOKUSEISHISETSUMENSEKI
        /// </summary>
        [DataMember]
        public decimal? ZOKUSEI_SHISETSU_MENSEKI { get; set; }

        /// <summary>
        /// ZOKUSEISHISETSUNINZU
        /// </summary>
        [DataMember]
        public string ZOKUSEI_SHISETSU_NINZU { get; set; }

        /// <summary>
        /// ZOKUSEISHISETSUSHOKEN
        /// </summary>
        [DataMember]
        public string ZOKUSEI_SHISETSU_SHOKEN { get; set; }

        /// <summary>
        /// 同じ値を持つ複製を返します。
        /// </summary>
        public UdtBunsekiParam clone()
        {
            return (UdtBunsekiParam)this.MemberwiseClone();
        }
    }
}
