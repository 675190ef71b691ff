/*
 * Adds two nullable generation numbers to UdtBukenTankaPrm; they serialize with its data contract
 * and notify listeners through the OnPropertyChanged that the class inherits from
 * KUserDataTypeBase.
 */
using System.Runtime.Serialization;

namespace K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType
{
    /// <summary>
    /// 物件単価Prm：物件単価更新（J010）の画面が選ぶマスタ指定の世代
    /// </summary>
    public partial class UdtBukenTankaPrm
    {
        private int? sedaiKanriNo;
        private int? teiKakeritsuSedaiNo;

        /// <summary>
        /// 世代管理No（マスタ世代）
        /// </summary>
        [DataMember]
        public int? SEDAI_KANRI_NO
        {
            get { return sedaiKanriNo; }
            // Notifies on every assignment, even when the value is unchanged; the other properties
            // of this class compare first and stay silent in that case.
            set { sedaiKanriNo = value; OnPropertyChanged(nameof(SEDAI_KANRI_NO)); }
        }

        /// <summary>
        /// 定掛率世代No（要素マスタ世代）
        /// </summary>
        [DataMember]
        public int? TEI_KAKERITSU_SEDAI_NO
        {
            get { return teiKakeritsuSedaiNo; }
            set { teiKakeritsuSedaiNo = value; OnPropertyChanged(nameof(TEI_KAKERITSU_SEDAI_NO)); }
        }
    }
}
