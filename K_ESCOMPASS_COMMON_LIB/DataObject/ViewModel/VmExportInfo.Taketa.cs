/*
 * Adds to VmExportInfo two ways of setting TaketaLinkInf from a setup ID, the string one parsing
 * and then calling the int one, and declares the settings classes VmTaketaLinkInf,
 * VmSimpleMitsumoriClmn and VmSimpleMitsumoriClmnItem, none of which raise change notifications.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace K_ESCOMPASS_COMMON_LIB.DataObject.ViewModel
{
    /// <summary>
    /// ExportInfo：取込連携（外部システム連携）の設定
    /// </summary>
    public partial class VmExportInfo
    {
        /// <summary>
        /// 連携設定IDで取込連携の設定をする（0・空：連携なし）
        /// </summary>
        public void SetTaketaLinkInfById(int setupId)
        {
            // Only 0 gives TaketaLinkKbn 0; any other value, negatives included, gives 1. The ID
            // is stored either way, so 0 yields {0, 0} rather than a null ID, and 7 yields {1, 7};
            // a new object replaces the old one.
            this.TaketaLinkInf = new VmTaketaLinkInf { TaketaLinkKbn = setupId == 0 ? 0 : 1, TaketaLinkSetupId = setupId };
        }

        /// <summary>
        /// 連携設定ID（文字列）で取込連携の設定をする
        /// </summary>
        public void SetTaketaLinkInfById(string setupId)
        {
            int id;
            // Null, empty, non-numeric or out-of-range text such as "3000000000" fails TryParse
            // and becomes 0, meaning no link; surrounding spaces are allowed, so " 12 " gives 12.
            this.SetTaketaLinkInfById(int.TryParse(setupId, out id) ? id : 0);
        }
    }

    /// <summary>
    /// 取込連携の設定
    /// </summary>
    [DataContract]
    public class VmTaketaLinkInf
    {
        /// <summary>連携区分（0：連携なし、1：連携あり）</summary>
        [DataMember]
        public int TaketaLinkKbn { get; set; }

        /// <summary>連携設定ID</summary>
        [DataMember]
        public int? TaketaLinkSetupId { get; set; }
    }

    /// <summary>
    /// 簡易見積の出力列の設定
    /// </summary>
    [DataContract]
    public class VmSimpleMitsumoriClmn
    {
        /// <summary>
        /// Initializers run on normal construction only; DataContractSerializer skips them when
        /// deserializing, so a member missing from the data stays null.
        /// </summary>
        [DataMember]
        public VmSimpleMitsumoriClmnItem Kamoku { get; set; } = new VmSimpleMitsumoriClmnItem();

        [DataMember]
        public VmSimpleMitsumoriClmnItem KamokuUchiwake { get; set; } = new VmSimpleMitsumoriClmnItem();

        [DataMember]
        public VmSimpleMitsumoriClmnItem Saimoku { get; set; } = new VmSimpleMitsumoriClmnItem();

        [DataMember]
        public VmSimpleMitsumoriClmnItem SaimokuUchiwake { get; set; } = new VmSimpleMitsumoriClmnItem();
    }

    /// <summary>
    /// 簡易見積の出力列（科目・科目内訳・細目・細目内訳）
    /// </summary>
    [DataContract]
    public class VmSimpleMitsumoriClmnItem
    {
        /// <summary>出力するか</summary>
        [DataMember]
        public bool? IS_OUTPUT { get; set; }

        /// <summary>出力する列があるか</summary>
        [DataMember]
        public bool OutputExist { get; set; }

        /// <summary>合計行の名称（汎用）</summary>
        [DataMember]
        public string TotalPriceHanyo { get; set; }

        /// <summary>合計行の名称（下級品）</summary>
        [DataMember]
        public string TotalPriceKakyuhin { get; set; }
    }
}
