using System.Runtime.Serialization;

namespace K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType
{
    /// <summary>
    /// 内訳ツリー取得レスポンス
    /// </summary>
    [DataContract]
    public partial class UdtReadUchiwakeTreeRet : K_ESCOMPASS_COMMON_LIB.DataObject.ViewModel.VmKoujitaikeiNoInfoTree
    {
        /// <summary>
        /// 内訳No
        /// </summary>
        [DataMember]
        public long? UCHIWAKE_NO { get; set; }

        /// <summary>
        /// 仮内訳No
        /// </summary>
        [DataMember]
        public long? KARI_UCHIWAKE_NO { get; set; }

        /// <summary>
        /// 親内訳No
        /// </summary>
        [DataMember]
        public long? OYA_UCHIWAKE_NO { get; set; }

        /// <summary>
        /// 内訳名称
        /// </summary>
        [DataMember]
        public string UCHIWAKE_NM { get; set; }

        /// <summary>
        /// 内訳名称パス（"/"区切り）
        /// </summary>
        [DataMember]
        public string UCHIWAKE_NM_PATH { get; set; }


        /// <summary>
        /// 物件No
        /// </summary>
        [DataMember]
        public long? BUKEN_NO { get; set; }

        /// <summary>
        /// ツリー階層（0：最上位）
        /// </summary>
        [DataMember]
        public int? TREE_LEVEL { get; set; }

        /// <summary>
        /// 内訳種別区分
        /// </summary>
        [DataMember]
        public int? UCHIWAKE_SHUBETSU_KBN { get; set; }

        /// <summary>
        /// 状態区分
        /// </summary>
        [DataMember]
        public int? STATUS_KBN { get; set; }

        /// <summary>
        /// 内訳Noパス（"/"区切り）
        /// </summary>
        [DataMember]
        public string UCHIWAKE_NO_PATH { get; set; }

        /// <summary>
        /// 空行フラグ
        /// </summary>
        [DataMember]
        public bool? KARAGYO_FLG { get; set; }
    }
}
