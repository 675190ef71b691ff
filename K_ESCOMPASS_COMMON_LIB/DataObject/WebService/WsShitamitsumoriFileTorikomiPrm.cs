using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace K_ESCOMPASS_COMMON_LIB.DataObject.WebService
{
    /// <summary>
    /// 下見積ファイル取込Prm (サービスのパラメータ: D080_ShitamitsumoriFileTorikomi.svc/SetShitamitsumori)
    /// </summary>
    [DataContract]
    public partial class WsShitamitsumoriFileTorikomiPrm
    {
        /// <summary>
        /// 下見積明細 (内訳別)
        /// </summary>
        [DataMember]
        public IEnumerable<UdtIOShitaMitsumori> ioShitaMitsumori { get; set; } = new List<UdtIOShitaMitsumori>();

        /// <summary>
        /// 下見積明細 (科目別)
        /// </summary>
        [DataMember]
        public IEnumerable<UdtIOKamokubetsuShitaMitsumori> ioKamokubetsuShitaMitsumori { get; set; } = new List<UdtIOKamokubetsuShitaMitsumori>();

        /// <summary>
        /// 下見積業者情報
        /// </summary>
        [DataMember]
        public List<UdtShitamitsumoriGyoshaInf> shitaMitsumoriGyoshaInf { get; set; } = new List<UdtShitamitsumoriGyoshaInf>();

        /// <summary>
        /// 業者区分 (元提区分)
        /// </summary>
        [DataMember]
        public int? gyoshaKbn { get; set; }

        /// <summary>
        /// モード区分 (1: オプションオーダー)
        /// </summary>
        [DataMember]
        public int modeKbn { get; set; }

        /// <summary>
        /// 業者追加行の色
        /// </summary>
        [DataMember]
        public int gyoshaAddRowColor { get; set; }

        /// <summary>
        /// 法定福利費行の色
        /// </summary>
        [DataMember]
        public int houteiFukurihiRowColor { get; set; }

        /// <summary>
        /// 経費関連行の色
        /// </summary>
        [DataMember]
        public int keihiKanrenRowColor { get; set; }

        /// <summary>
        /// 別物件のファイルを取り込むか
        /// </summary>
        [DataMember]
        public bool torikomiFileBetsubukenFlg { get; set; }

        /// <summary>
        /// 比較元提区分
        /// </summary>
        [DataMember]
        public int? hikakuMototeiKbn { get; set; }

        /// <summary>
        /// 科目別のファイルか
        /// </summary>
        [DataMember]
        public bool kamokubetsuFlg { get; set; }
    }
}
