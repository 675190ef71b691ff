using System;
using System.Runtime.Serialization;

namespace K_ESCOMPASS_COMMON_LIB.DataObject.WebService
{
    /// <summary>
    /// Put登録Data (サービスのパラメータ)
    /// </summary>
    [DataContract]
    public class WsPutTorokuData
    {
        /// <summary>
        /// 物件No
        /// </summary>
        [DataMember]
        public string BukenNo { get; set; }

        /// <summary>
        /// DaikoTantoshaコード
        /// </summary>
        [DataMember]
        public string DaikoTantoshaCd { get; set; }

        /// <summary>
        /// Db
        /// </summary>
        [DataMember]
        public string Db { get; set; }

        /// <summary>
        /// Fileコード
        /// </summary>
        [DataMember]
        public string FileCd { get; set; }

        /// <summary>
        /// File名称
        /// </summary>
        [DataMember]
        public string FileName { get; set; }

        /// <summary>
        /// FilePath
        /// </summary>
        [DataMember]
        public string FilePath { get; set; }

        /// <summary>
        /// FileSectionコード
        /// </summary>
        [DataMember]
        public string FileSectionCd { get; set; }

        /// <summary>
        /// 管理フラグ
        /// </summary>
        [DataMember]
        public string KanriFlg { get; set; }

        /// <summary>
        /// Optionコード
        /// </summary>
        [DataMember]
        public int OptionCode { get; set; }

        /// <summary>
        /// PartsSectionコード
        /// </summary>
        [DataMember]
        public string PartsSectionCd { get; set; }

        /// <summary>
        /// SEIKYUSHODAT
        /// </summary>
        [DataMember]
        public DateTime SEIKYUSHO_DAT { get; set; }

        /// <summary>
        /// Tantoshaコード
        /// </summary>
        [DataMember]
        public string TantoshaCd { get; set; }

        /// <summary>
        /// UploadFilePath
        /// </summary>
        [DataMember]
        public string UploadFilePath { get; set; }
    }
}
