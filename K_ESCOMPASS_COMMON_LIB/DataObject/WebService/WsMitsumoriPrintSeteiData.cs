using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using System.Collections;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace K_ESCOMPASS_COMMON_LIB.DataObject.WebService
{
    /// <summary>
    /// 見積Print設定Data (サービスのパラメータ)
    /// </summary>
    [DataContract]
    public partial class WsMitsumoriPrintSeteiData
    {
        /// <summary>
        /// DictionaryMstPrintSeteiUdtMstPrintSetei
        /// </summary>
        [DataMember]
        public string Dictionary_MstPrintSetei_UdtMstPrintSetei { get; set; }

        /// <summary>
        /// HashMstPrintSeteiUdtMstPrintSetei
        /// </summary>
        [DataMember]
        public string Hash_MstPrintSetei_UdtMstPrintSetei { get; set; }

        /// <summary>
        /// MsPm見積Print設定Data
        /// </summary>
        [DataMember]
        public List<UdtMstPrintIshikiSetei> MsPmMitsumoriPrintSeteiData { get; set; }

        /// <summary>
        /// bangoタイプMst
        /// </summary>
        [DataMember]
        public IEnumerable bangoTypeMst { get; set; }

        /// <summary>
        /// 物件No
        /// </summary>
        [DataMember]
        public int? bukenNo { get; set; }

        /// <summary>
        /// eigyo
        /// </summary>
        [DataMember]
        public string eigyo { get; set; }

        /// <summary>
        /// excelTeikyo
        /// </summary>
        [DataMember]
        public IEnumerable<UdtExcelTeikyo> excelTeikyo { get; set; }

        /// <summary>
        /// 鑑Inf
        /// </summary>
        [DataMember]
        public IEnumerable<UdtMstKagami> kagamiInf { get; set; }

        /// <summary>
        /// kigoInfo
        /// </summary>
        [DataMember]
        public IEnumerable<UdtUchiwakeKigoListRet> kigoInfo { get; set; }

        /// <summary>
        /// oyakaisoHanteiフラグ
        /// </summary>
        [DataMember]
        public bool oyakaisoHanteiFlg { get; set; }

        /// <summary>
        /// print備考設定
        /// </summary>
        [DataMember]
        public IEnumerable<UdtMstPrintBikoSetei> printBikoSetei { get; set; }

        /// <summary>
        /// print一式設定
        /// </summary>
        [DataMember]
        public IEnumerable<UdtMstPrintIshikiSetei> printIshikiSetei { get; set; }

        /// <summary>
        /// printKaiso設定
        /// </summary>
        [DataMember]
        public IEnumerable<UdtMstPrintKaisoSetei> printKaisoSetei { get; set; }

        /// <summary>
        /// print設定Datail
        /// </summary>
        [DataMember]
        public IEnumerable<UdtMstPrintSeteiDetail> printSeteiDatail { get; set; }

        /// <summary>
        /// print設定Inf
        /// </summary>
        [DataMember]
        public string printSeteiInf { get; set; }

        /// <summary>
        /// printsetei
        /// </summary>
        [DataMember]
        public IEnumerable<UdtMstPrintSetei> printsetei { get; set; }

        /// <summary>
        /// templateInf
        /// </summary>
        [DataMember]
        public IEnumerable<UdtMstPrintTemplate> templateInf { get; set; }

        /// <summary>
        /// yokoshoInf
        /// </summary>
        [DataMember]
        public IEnumerable<UdtMstYoko> yokoshoInf { get; set; }
    }
}
