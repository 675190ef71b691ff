using SYMETEC_COMMON_LIB.DataObject.Base;
using System.Runtime.Serialization;

namespace K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType
{
    /// <summary>
    /// BunsekiMst
    /// </summary>
    [DataContract]
    public partial class UdtBunsekiMst : KUserDataTypeBase
    {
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
        /// KOMOKUコード
        /// </summary>
        [DataMember]
        public string KOMOKU_CD { get; set; }

        /// <summary>
        /// PARAM01AUTOフラグ
        /// </summary>
        [DataMember]
        public bool PARAM_01_AUTO_FLG { get; set; }

        /// <summary>
        /// PARAM01BUNDAI区分
        /// </summary>
        [DataMember]
        public object PARAM_01_BUNDAI_KBN { get; set; }

        /// <summary>
        /// PARAM01BUNSYO区分
        /// </summary>
        [DataMember]
        public object PARAM_01_BUNSYO_KBN { get; set; }

        /// <summary>
        /// PARAM01計区分
        /// </summary>
        [DataMember]
        public object PARAM_01_KEI_KBN { get; set; }

        /// <summary>
        /// PARAM01名称
        /// </summary>
        [DataMember]
        public string PARAM_01_NM { get; set; }

        /// <summary>
        /// PARAM01RTF
        /// </summary>
        [DataMember]
        public string PARAM_01_RT_F { get; set; }

        /// <summary>
        /// PARAM01RTT
        /// </summary>
        [DataMember]
        public string PARAM_01_RT_T { get; set; }

        /// <summary>
        /// PARAM01TANI01名称
        /// </summary>
        [DataMember]
        public string PARAM_01_TANI01_NM { get; set; }

        /// <summary>
        /// PARAM01TANI02名称
        /// </summary>
        [DataMember]
        public string PARAM_01_TANI02_NM { get; set; }

        /// <summary>
        /// PARAM01TANI03名称
        /// </summary>
        [DataMember]
        public string PARAM_01_TANI03_NM { get; set; }

        /// <summary>
        /// PARAM01TANI04名称
        /// </summary>
        [DataMember]
        public string PARAM_01_TANI04_NM { get; set; }

        /// <summary>
        /// PARAM01TANI05名称
        /// </summary>
        [DataMember]
        public string PARAM_01_TANI05_NM { get; set; }

        /// <summary>
        /// PARAM02AUTOフラグ
        /// </summary>
        [DataMember]
        public bool PARAM_02_AUTO_FLG { get; set; }

        /// <summary>
        /// PARAM02BUNDAI区分
        /// </summary>
        [DataMember]
        public object PARAM_02_BUNDAI_KBN { get; set; }

        /// <summary>
        /// PARAM02BUNSYO区分
        /// </summary>
        [DataMember]
        public object PARAM_02_BUNSYO_KBN { get; set; }

        /// <summary>
        /// PARAM02計区分
        /// </summary>
        [DataMember]
        public object PARAM_02_KEI_KBN { get; set; }

        /// <summary>
        /// PARAM02名称
        /// </summary>
        [DataMember]
        public string PARAM_02_NM { get; set; }

        /// <summary>
        /// PARAM02RTF
        /// </summary>
        [DataMember]
        public string PARAM_02_RT_F { get; set; }

        /// <summary>
        /// PARAM02RTT
        /// </summary>
        [DataMember]
        public string PARAM_02_RT_T { get; set; }

        /// <summary>
        /// PARAM02TANI01名称
        /// </summary>
        [DataMember]
        public string PARAM_02_TANI01_NM { get; set; }

        /// <summary>
        /// PARAM02TANI02名称
        /// </summary>
        [DataMember]
        public string PARAM_02_TANI02_NM { get; set; }

        /// <summary>
        /// PARAM02TANI03名称
        /// </summary>
        [DataMember]
        public string PARAM_02_TANI03_NM { get; set; }

        /// <summary>
        /// PARAM02TANI04名称
        /// </summary>
        [DataMember]
        public string PARAM_02_TANI04_NM { get; set; }

        /// <summary>
        /// PARAM02TANI05名称
        /// </summary>
        [DataMember]
        public string PARAM_02_TANI05_NM { get; set; }

        /// <summary>
        /// PARAM03AUTOフラグ
        /// </summary>
        [DataMember]
        public bool PARAM_03_AUTO_FLG { get; set; }

        /// <summary>
        /// PARAM03BUNDAI区分
        /// </summary>
        [DataMember]
        public object PARAM_03_BUNDAI_KBN { get; set; }

        /// <summary>
        /// PARAM03BUNSYO区分
        /// </summary>
        [DataMember]
        public object PARAM_03_BUNSYO_KBN { get; set; }

        /// <summary>
        /// PARAM03計区分
        /// </summary>
        [DataMember]
        public object PARAM_03_KEI_KBN { get; set; }

        /// <summary>
        /// PARAM03名称
        /// </summary>
        [DataMember]
        public string PARAM_03_NM { get; set; }

        /// <summary>
        /// PARAM03RTF
        /// </summary>
        [DataMember]
        public string PARAM_03_RT_F { get; set; }

        /// <summary>
        /// PARAM03RTT
        /// </summary>
        [DataMember]
        public string PARAM_03_RT_T { get; set; }

        /// <summary>
        /// PARAM03TANI01名称
        /// </summary>
        [DataMember]
        public string PARAM_03_TANI01_NM { get; set; }

        /// <summary>
        /// PARAM03TANI02名称
        /// </summary>
        [DataMember]
        public string PARAM_03_TANI02_NM { get; set; }

        /// <summary>
        /// PARAM03TANI03名称
        /// </summary>
        [DataMember]
        public string PARAM_03_TANI03_NM { get; set; }

        /// <summary>
        /// PARAM03TANI04名称
        /// </summary>
        [DataMember]
        public string PARAM_03_TANI04_NM { get; set; }

        /// <summary>
        /// PARAM03TANI05名称
        /// </summary>
        [DataMember]
        public string PARAM_03_TANI05_NM { get; set; }

        /// <summary>
        /// PARAM04AUTOフラグ
        /// </summary>
        [DataMember]
        public bool PARAM_04_AUTO_FLG { get; set; }

        /// <summary>
        /// PARAM04BUNDAI区分
        /// </summary>
        [DataMember]
        public object PARAM_04_BUNDAI_KBN { get; set; }

        /// <summary>
        /// PARAM04BUNSYO区分
        /// </summary>
        [DataMember]
        public object PARAM_04_BUNSYO_KBN { get; set; }

        /// <summary>
        /// PARAM04計区分
        /// </summary>
        [DataMember]
        public object PARAM_04_KEI_KBN { get; set; }

        /// <summary>
        /// PARAM04名称
        /// </summary>
        [DataMember]
        public string PARAM_04_NM { get; set; }

        /// <summary>
        /// PARAM04RTF
        /// </summary>
        [DataMember]
        public string PARAM_04_RT_F { get; set; }

        /// <summary>
        /// PARAM04RTT
        /// </summary>
        [DataMember]
        public string PARAM_04_RT_T { get; set; }

        /// <summary>
        /// PARAM04TANI01名称
        /// </summary>
        [DataMember]
        public string PARAM_04_TANI01_NM { get; set; }

        /// <summary>
        /// PARAM04TANI02名称
        /// </summary>
        [DataMember]
        public string PARAM_04_TANI02_NM { get; set; }

        /// <summary>
        /// PARAM04TANI03名称
        /// </summary>
        [DataMember]
        public string PARAM_04_TANI03_NM { get; set; }

        /// <summary>
        /// PARAM04TANI04名称
        /// </summary>
        [DataMember]
        public string PARAM_04_TANI04_NM { get; set; }

        /// <summary>
        /// PARAM04TANI05名称
        /// </summary>
        [DataMember]
        public string PARAM_04_TANI05_NM { get; set; }

        /// <summary>
        /// PARAM05AUTOフラグ
        /// </summary>
        [DataMember]
        public bool PARAM_05_AUTO_FLG { get; set; }

        /// <summary>
        /// PARAM05BUNDAI区分
        /// </summary>
        [DataMember]
        public object PARAM_05_BUNDAI_KBN { get; set; }

        /// <summary>
        /// PARAM05BUNSYO区分
        /// </summary>
        [DataMember]
        public object PARAM_05_BUNSYO_KBN { get; set; }

        /// <summary>
        /// PARAM05計区分
        /// </summary>
        [DataMember]
        public object PARAM_05_KEI_KBN { get; set; }

        /// <summary>
        /// PARAM05名称
        /// </summary>
        [DataMember]
        public string PARAM_05_NM { get; set; }

        /// <summary>
        /// PARAM05RTF
        /// </summary>
        [DataMember]
        public string PARAM_05_RT_F { get; set; }

        /// <summary>
        /// PARAM05RTT
        /// </summary>
        [DataMember]
        public string PARAM_05_RT_T { get; set; }

        /// <summary>
        /// PARAM05TANI01名称
        /// </summary>
        [DataMember]
        public string PARAM_05_TANI01_NM { get; set; }

        /// <summary>
        /// PARAM05TANI02名称
        /// </summary>
        [DataMember]
        public string PARAM_05_TANI02_NM { get; set; }

        /// <summary>
        /// PARAM05TANI03名称
        /// </summary>
        [DataMember]
        public string PARAM_05_TANI03_NM { get; set; }

        /// <summary>
        /// PARAM05TANI04名称
        /// </summary>
        [DataMember]
        public string PARAM_05_TANI04_NM { get; set; }

        /// <summary>
        /// PARAM05TANI05名称
        /// </summary>
        [DataMember]
        public string PARAM_05_TANI05_NM { get; set; }

        /// <summary>
        /// 細目01AUTOフラグ
        /// </summary>
        [DataMember]
        public bool SAIMOKU_01_AUTO_FLG { get; set; }

        /// <summary>
        /// 細目01計区分
        /// </summary>
        [DataMember]
        public object SAIMOKU_01_KEI_KBN { get; set; }

        /// <summary>
        /// 細目01名称
        /// </summary>
        [DataMember]
        public string SAIMOKU_01_NM { get; set; }

        /// <summary>
        /// 細目01RTF
        /// </summary>
        [DataMember]
        public string SAIMOKU_01_RT_F { get; set; }

        /// <summary>
        /// 細目01RTT
        /// </summary>
        [DataMember]
        public string SAIMOKU_01_RT_T { get; set; }

        /// <summary>
        /// 細目01TANI01名称
        /// </summary>
        [DataMember]
        public string SAIMOKU_01_TANI01_NM { get; set; }

        /// <summary>
        /// 細目01TANI02名称
        /// </summary>
        [DataMember]
        public string SAIMOKU_01_TANI02_NM { get; set; }

        /// <summary>
        /// 細目01TANI03名称
        /// </summary>
        [DataMember]
        public string SAIMOKU_01_TANI03_NM { get; set; }

        /// <summary>
        /// 細目01TANI04名称
        /// </summary>
        [DataMember]
        public string SAIMOKU_01_TANI04_NM { get; set; }

        /// <summary>
        /// 細目01TANI05名称
        /// </summary>
        [DataMember]
        public string SAIMOKU_01_TANI05_NM { get; set; }

        /// <summary>
        /// 細目02AUTOフラグ
        /// </summary>
        [DataMember]
        public bool SAIMOKU_02_AUTO_FLG { get; set; }

        /// <summary>
        /// 細目02計区分
        /// </summary>
        [DataMember]
        public object SAIMOKU_02_KEI_KBN { get; set; }

        /// <summary>
        /// 細目02名称
        /// </summary>
        [DataMember]
        public string SAIMOKU_02_NM { get; set; }

        /// <summary>
        /// 細目02RTF
        /// </summary>
        [DataMember]
        public string SAIMOKU_02_RT_F { get; set; }

        /// <summary>
        /// 細目02RTT
        /// </summary>
        [DataMember]
        public string SAIMOKU_02_RT_T { get; set; }

        /// <summary>
        /// 細目02TANI01名称
        /// </summary>
        [DataMember]
        public string SAIMOKU_02_TANI01_NM { get; set; }

        /// <summary>
        /// 細目02TANI02名称
        /// </summary>
        [DataMember]
        public string SAIMOKU_02_TANI02_NM { get; set; }

        /// <summary>
        /// 細目02TANI03名称
        /// </summary>
        [DataMember]
        public string SAIMOKU_02_TANI03_NM { get; set; }

        /// <summary>
        /// 細目02TANI04名称
        /// </summary>
        [DataMember]
        public string SAIMOKU_02_TANI04_NM { get; set; }

        /// <summary>
        /// 細目02TANI05名称
        /// </summary>
        [DataMember]
        public string SAIMOKU_02_TANI05_NM { get; set; }

        /// <summary>
        /// 細目03AUTOフラグ
        /// </summary>
        [DataMember]
        public bool SAIMOKU_03_AUTO_FLG { get; set; }

        /// <summary>
        /// 細目03計区分
        /// </summary>
        [DataMember]
        public object SAIMOKU_03_KEI_KBN { get; set; }

        /// <summary>
        /// 細目03名称
        /// </summary>
        [DataMember]
        public string SAIMOKU_03_NM { get; set; }

        /// <summary>
        /// 細目03RTF
        /// </summary>
        [DataMember]
        public string SAIMOKU_03_RT_F { get; set; }

        /// <summary>
        /// 細目03RTT
        /// </summary>
        [DataMember]
        public string SAIMOKU_03_RT_T { get; set; }

        /// <summary>
        /// 細目03TANI01名称
        /// </summary>
        [DataMember]
        public string SAIMOKU_03_TANI01_NM { get; set; }

        /// <summary>
        /// 細目03TANI02名称
        /// </summary>
        [DataMember]
        public string SAIMOKU_03_TANI02_NM { get; set; }

        /// <summary>
        /// 細目03TANI03名称
        /// </summary>
        [DataMember]
        public string SAIMOKU_03_TANI03_NM { get; set; }

        /// <summary>
        /// 細目03TANI04名称
        /// </summary>
        [DataMember]
        public string SAIMOKU_03_TANI04_NM { get; set; }

        /// <summary>
        /// 細目03TANI05名称
        /// </summary>
        [DataMember]
        public string SAIMOKU_03_TANI05_NM { get; set; }

        /// <summary>
        /// 細目04AUTOフラグ
        /// </summary>
        [DataMember]
        public bool SAIMOKU_04_AUTO_FLG { get; set; }

        /// <summary>
        /// 細目04計区分
        /// </summary>
        [DataMember]
        public object SAIMOKU_04_KEI_KBN { get; set; }

        /// <summary>
        /// 細目04名称
        /// </summary>
        [DataMember]
        public string SAIMOKU_04_NM { get; set; }

        /// <summary>
        /// 細目04RTF
        /// </summary>
        [DataMember]
        public string SAIMOKU_04_RT_F { get; set; }

        /// <summary>
        /// 細目04RTT
        /// </summary>
        [DataMember]
        public string SAIMOKU_04_RT_T { get; set; }

        /// <summary>
        /// 細目04TANI01名称
        /// </summary>
        [DataMember]
        public string SAIMOKU_04_TANI01_NM { get; set; }

        /// <summary>
        /// 細目04TANI02名称
        /// </summary>
        [DataMember]
        public string SAIMOKU_04_TANI02_NM { get; set; }

        /// <summary>
        /// 細目04TANI03名称
        /// </summary>
        [DataMember]
        public string SAIMOKU_04_TANI03_NM { get; set; }

        /// <summary>
        /// 細目04TANI04名称
        /// </summary>
        [DataMember]
        public string SAIMOKU_04_TANI04_NM { get; set; }

        /// <summary>
        /// 細目04TANI05名称
        /// </summary>
        [DataMember]
        public string SAIMOKU_04_TANI05_NM { get; set; }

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
        /// 種目コード
        /// </summary>
        [DataMember]
        public string SHUMOKU_CD { get; set; }

        /// <summary>
        /// SYOSAI01AUTOフラグ
        /// </summary>
        [DataMember]
        public bool SYOSAI_01_AUTO_FLG { get; set; }

        /// <summary>
        /// SYOSAI01BUNDAI区分
        /// </summary>
        [DataMember]
        public object SYOSAI_01_BUNDAI_KBN { get; set; }

        /// <summary>
        /// SYOSAI01BUNSYO区分
        /// </summary>
        [DataMember]
        public object SYOSAI_01_BUNSYO_KBN { get; set; }

        /// <summary>
        /// SYOSAI01計区分
        /// </summary>
        [DataMember]
        public object SYOSAI_01_KEI_KBN { get; set; }

        /// <summary>
        /// SYOSAI01名称
        /// </summary>
        [DataMember]
        public string SYOSAI_01_NM { get; set; }

        /// <summary>
        /// SYOSAI01RTF
        /// </summary>
        [DataMember]
        public string SYOSAI_01_RT_F { get; set; }

        /// <summary>
        /// SYOSAI01RTT
        /// </summary>
        [DataMember]
        public string SYOSAI_01_RT_T { get; set; }

        /// <summary>
        /// SYOSAI01TANI01名称
        /// </summary>
        [DataMember]
        public string SYOSAI_01_TANI01_NM { get; set; }

        /// <summary>
        /// SYOSAI01TANI02名称
        /// </summary>
        [DataMember]
        public string SYOSAI_01_TANI02_NM { get; set; }

        /// <summary>
        /// SYOSAI01TANI03名称
        /// </summary>
        [DataMember]
        public string SYOSAI_01_TANI03_NM { get; set; }

        /// <summary>
        /// SYOSAI01TANI04名称
        /// </summary>
        [DataMember]
        public string SYOSAI_01_TANI04_NM { get; set; }

        /// <summary>
        /// SYOSAI01TANI05名称
        /// </summary>
        [DataMember]
        public string SYOSAI_01_TANI05_NM { get; set; }

        /// <summary>
        /// SYOSAI02AUTOフラグ
        /// </summary>
        [DataMember]
        public bool SYOSAI_02_AUTO_FLG { get; set; }

        /// <summary>
        /// SYOSAI02BUNDAI区分
        /// </summary>
        [DataMember]
        public object SYOSAI_02_BUNDAI_KBN { get; set; }

        /// <summary>
        /// SYOSAI02BUNSYO区分
        /// </summary>
        [DataMember]
        public object SYOSAI_02_BUNSYO_KBN { get; set; }

        /// <summary>
        /// SYOSAI02計区分
        /// </summary>
        [DataMember]
        public object SYOSAI_02_KEI_KBN { get; set; }

        /// <summary>
        /// SYOSAI02名称
        /// </summary>
        [DataMember]
        public string SYOSAI_02_NM { get; set; }

        /// <summary>
        /// SYOSAI02RTF
        /// </summary>
        [DataMember]
        public string SYOSAI_02_RT_F { get; set; }

        /// <summary>
        /// SYOSAI02RTT
        /// </summary>
        [DataMember]
        public string SYOSAI_02_RT_T { get; set; }

        /// <summary>
        /// SYOSAI02TANI01名称
        /// </summary>
        [DataMember]
        public string SYOSAI_02_TANI01_NM { get; set; }

        /// <summary>
        /// SYOSAI02TANI02名称
        /// </summary>
        [DataMember]
        public string SYOSAI_02_TANI02_NM { get; set; }

        /// <summary>
        /// SYOSAI02TANI03名称
        /// </summary>
        [DataMember]
        public string SYOSAI_02_TANI03_NM { get; set; }

        /// <summary>
        /// SYOSAI02TANI04名称
        /// </summary>
        [DataMember]
        public string SYOSAI_02_TANI04_NM { get; set; }

        /// <summary>
        /// SYOSAI02TANI05名称
        /// </summary>
        [DataMember]
        public string SYOSAI_02_TANI05_NM { get; set; }

        /// <summary>
        /// SYOSAI03AUTOフラグ
        /// </summary>
        [DataMember]
        public bool SYOSAI_03_AUTO_FLG { get; set; }

        /// <summary>
        /// SYOSAI03BUNDAI区分
        /// </summary>
        [DataMember]
        public object SYOSAI_03_BUNDAI_KBN { get; set; }

        /// <summary>
        /// SYOSAI03BUNSYO区分
        /// </summary>
        [DataMember]
        public object SYOSAI_03_BUNSYO_KBN { get; set; }

        /// <summary>
        /// SYOSAI03計区分
        /// </summary>
        [DataMember]
        public object SYOSAI_03_KEI_KBN { get; set; }

        /// <summary>
        /// SYOSAI03名称
        /// </summary>
        [DataMember]
        public string SYOSAI_03_NM { get; set; }

        /// <summary>
        /// SYOSAI03RTF
        /// </summary>
        [DataMember]
        public string SYOSAI_03_RT_F { get; set; }

        /// <summary>
        /// SYOSAI03RTT
        /// </summary>
        [DataMember]
        public string SYOSAI_03_RT_T { get; set; }

        /// <summary>
        /// SYOSAI03TANI01名称
        /// </summary>
        [DataMember]
        public string SYOSAI_03_TANI01_NM { get; set; }

        /// <summary>
        /// SYOSAI03TANI02名称
        /// </summary>
        [DataMember]
        public string SYOSAI_03_TANI02_NM { get; set; }

        /// <summary>
        /// SYOSAI03TANI03名称
        /// </summary>
        [DataMember]
        public string SYOSAI_03_TANI03_NM { get; set; }

        /// <summary>
        /// SYOSAI03TANI04名称
        /// </summary>
        [DataMember]
        public string SYOSAI_03_TANI04_NM { get; set; }

        /// <summary>
        /// SYOSAI03TANI05名称
        /// </summary>
        [DataMember]
        public string SYOSAI_03_TANI05_NM { get; set; }

        /// <summary>
        /// SYOSAI04AUTOフラグ
        /// </summary>
        [DataMember]
        public bool SYOSAI_04_AUTO_FLG { get; set; }

        /// <summary>
        /// SYOSAI04BUNDAI区分
        /// </summary>
        [DataMember]
        public object SYOSAI_04_BUNDAI_KBN { get; set; }

        /// <summary>
        /// SYOSAI04BUNSYO区分
        /// </summary>
        [DataMember]
        public object SYOSAI_04_BUNSYO_KBN { get; set; }

        /// <summary>
        /// SYOSAI04計区分
        /// </summary>
        [DataMember]
        public object SYOSAI_04_KEI_KBN { get; set; }

        /// <summary>
        /// SYOSAI04名称
        /// </summary>
        [DataMember]
        public string SYOSAI_04_NM { get; set; }

        /// <summary>
        /// SYOSAI04RTF
        /// </summary>
        [DataMember]
        public string SYOSAI_04_RT_F { get; set; }

        /// <summary>
        /// SYOSAI04RTT
        /// </summary>
        [DataMember]
        public string SYOSAI_04_RT_T { get; set; }

        /// <summary>
        /// SYOSAI04TANI01名称
        /// </summary>
        [DataMember]
        public string SYOSAI_04_TANI01_NM { get; set; }

        /// <summary>
        /// SYOSAI04TANI02名称
        /// </summary>
        [DataMember]
        public string SYOSAI_04_TANI02_NM { get; set; }

        /// <summary>
        /// SYOSAI04TANI03名称
        /// </summary>
        [DataMember]
        public string SYOSAI_04_TANI03_NM { get; set; }

        /// <summary>
        /// SYOSAI04TANI04名称
        /// </summary>
        [DataMember]
        public string SYOSAI_04_TANI04_NM { get; set; }

        /// <summary>
        /// SYOSAI04TANI05名称
        /// </summary>
        [DataMember]
        public string SYOSAI_04_TANI05_NM { get; set; }
    }
}
