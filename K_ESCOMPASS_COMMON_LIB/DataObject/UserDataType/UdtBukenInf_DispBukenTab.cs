using System.Collections.Generic;
using System.Runtime.Serialization;

namespace K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType
{
    /// <summary>
    /// 物件Inf表示物件Tab (the project/building row the building tab shows: a UdtIOProjectBukenInf
    /// that the list row type can be cast up from)
    /// </summary>
    [DataContract]
    public partial class UdtBukenInf_DispBukenTab : UdtIOProjectBukenInf
    {
        /// <summary>
        /// RIREKIプロジェクトNo
        /// </summary>
        [DataMember]
        public int? RIREKI_PROJECT_NO { get; set; }

        /// <summary>
        /// 基本情報選択フラグ (建物情報タブで基本情報を選択状態にする)
        /// </summary>
        [DataMember]
        public bool KIHON_SELECT_FLG { get; set; }

        /// <summary>
        /// 登録結果のメッセージ一覧
        /// </summary>
        [DataMember]
        public List<string> ListMeg { get; set; } = new List<string>();
    }
}
