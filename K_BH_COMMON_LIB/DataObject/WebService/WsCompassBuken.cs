using System.Runtime.Serialization;

namespace K_BH_COMMON_LIB.DataObject.WebService
{
    /// <summary>
    /// COMPASS 物件（プロジェクト番号・物件番号の組と取込先）
    /// </summary>
    [DataContract]
    public class WsCompassBuken
    {
        /// <summary>
        /// プロジェクト番号
        /// </summary>
        [DataMember]
        public string PROJECT_NO { get; set; }

        /// <summary>
        /// 物件番号
        /// </summary>
        [DataMember]
        public string BUKEN_NO { get; set; }

        /// <summary>
        /// 取込先プロジェクト番号
        /// </summary>
        [DataMember]
        public int? TORIKOMI_PROJECT_NO { get; set; }

        /// <summary>
        /// 取込先物件番号
        /// </summary>
        [DataMember]
        public int? TORIKOMI_BUKEN_NO { get; set; }

        /// <summary>
        /// プロジェクト番号（照会用）
        /// </summary>
        [DataMember]
        public string projectNo { get; set; }

        /// <summary>
        /// 物件番号（照会用）
        /// </summary>
        [DataMember]
        public string bukenNo { get; set; }

        /// <summary>
        /// プロジェクト物件版番号（"-1" は最終版）
        /// </summary>
        [DataMember]
        public string pjEditionNo { get; set; }

        /// <summary>
        /// 部品コストコード
        /// </summary>
        [DataMember]
        public string costBuhinCode { get; set; }

        /// <summary>
        /// 建物名
        /// </summary>
        [DataMember]
        public string tmp_building_name { get; set; }

        /// <summary>
        /// 棟コード（空は全体）
        /// </summary>
        [DataMember]
        public string TOU_CD { get; set; }

        /// <summary>
        /// 棟名称
        /// </summary>
        [DataMember]
        public string TO_NM { get; set; }

        /// <summary>
        /// 部品コストコード（取込先）
        /// </summary>
        [DataMember]
        public string BUHIN_COST_CODE { get; set; }

        /// <summary>
        /// 処理結果
        /// </summary>
        [DataMember]
        public bool retVal { get; set; }
    }
}
