using SYMETEC_COMMON_LIB.DataObject.Base;
using System.Runtime.Serialization;

namespace K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType
{
    /// <summary>
    /// Kamokubetsu明細TreeRet
    /// </summary>
    [DataContract]
    public partial class UdtKamokubetsuMeisaiTreeRet : KUserDataTypeBase
    {
        /// <summary>
        /// 部位コード
        /// </summary>
        [DataMember]
        public string BUI_CD { get; set; }

        /// <summary>
        /// HYOJISHO科目コード
        /// </summary>
        [DataMember]
        public string HYOJISHO_KAMOKU_CD { get; set; }

        /// <summary>
        /// HasEvData
        /// </summary>
        [DataMember]
        public bool HasEvData { get; set; }

        /// <summary>
        /// IsOrverSet
        /// </summary>
        [DataMember]
        public bool IsOrverSet { get; set; }

        /// <summary>
        /// KAMOKUBETSUSYUKEIKUBUN
        /// </summary>
        [DataMember]
        public string KAMOKUBETSU_SYUKEI_KUBUN { get; set; }

        /// <summary>
        /// 科目コード
        /// </summary>
        [DataMember]
        public string KAMOKU_CD { get; set; }

        /// <summary>
        /// 科目表示No
        /// </summary>
        [DataMember]
        public int? KAMOKU_DISP_NO { get; set; }

        /// <summary>
        /// 科目名称
        /// </summary>
        [DataMember]
        public string KAMOKU_NM { get; set; }

        /// <summary>
        /// KATAMEI科目ID
        /// </summary>
        [DataMember]
        public string KATAMEI_KAMOKU_ID { get; set; }

        /// <summary>
        /// 明細TN
        /// </summary>
        [DataMember]
        public string MEISAI_TN { get; set; }

        /// <summary>
        /// REPORTDAY
        /// </summary>
        [DataMember]
        public string REPORT_DAY { get; set; }

        /// <summary>
        /// 種目コード
        /// </summary>
        [DataMember]
        public string SHUMOKU_CD { get; set; }

        /// <summary>
        /// TORIHIKISAKIDENTYPE
        /// </summary>
        [DataMember]
        public int TORIHIKISAKI_DENTYPE { get; set; }

        /// <summary>
        /// TORIHIKISAKI科目コード
        /// </summary>
        [DataMember]
        public string TORIHIKISAKI_KAMOKU_CD { get; set; }

        /// <summary>
        /// 全項目の変更を通知し、表示を更新させます。
        /// </summary>
        public void NotifyPropertyChanged()
        {
            this.OnPropertyChanged(string.Empty);
        }

        /// <summary>
        /// 共通科目フラグ（0：共通科目でない）
        /// </summary>
        [DataMember]
        public int? KYOUTSUU_KAMOKU_FLG { get; set; }

        /// <summary>
        /// 変更前明細単価
        /// </summary>
        [DataMember]
        public decimal? BEFORE_MEISAI_TN { get; set; }
    }
}
