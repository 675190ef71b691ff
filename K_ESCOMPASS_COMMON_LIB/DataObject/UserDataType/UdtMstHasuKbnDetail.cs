/*
 * Holds one row of the rounding-adjustment detail table: its code, value range, display order,
 * digit unit, rounding kind and update flag. It is one part of a partial class, and these
 * properties join the ones declared in the other part. The other part's setters skip unchanged
 * values, but the setters here raise OnPropertyChanged on every assignment. This part carries
 * [DataContract] and [Serializable] for the whole class.
 */
using System;
using System.Runtime.Serialization;
using SYMETEC_COMMON_LIB.DataObject.Base;

namespace K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType
{
    /// <summary>
    /// 端数調整区分明細マスタ
    /// </summary>
    [DataContract]
    [Serializable]
    public partial class UdtMstHasuKbnDetail : KUserDataTypeBase
    {
        private string hasuChoseiCd;
        /// <summary>
        /// Nothing here checks that haniMin is below haniMax, and either bound may be null.
        /// </summary>
        private decimal? haniMin;
        private decimal? haniMax;
        private int? dispNo;
        private int? yukoKetaNum;
        private int? marumeKbn;
        /// <summary>
        /// The other part declares no UPDATE_CD or DISP_NO, so these names must stay unique across
        /// both parts or the class will not compile.
        /// </summary>
        private string updateCd;

        /// <summary>
        /// 端数調整コード
        /// </summary>
        [DataMember]
        public string HASU_CHOSEI_CD
        {
            get { return hasuChoseiCd; }
            // There is no equality check, so assigning the same value still notifies listeners.
            set { hasuChoseiCd = value; OnPropertyChanged(nameof(HASU_CHOSEI_CD)); }
        }

        /// <summary>
        /// 範囲最小値（以上）
        /// </summary>
        [DataMember]
        public decimal? HANI_MIN
        {
            get { return haniMin; }
            set { haniMin = value; OnPropertyChanged(nameof(HANI_MIN)); }
        }

        /// <summary>
        /// 範囲最大値（未満）
        /// </summary>
        [DataMember]
        public decimal? HANI_MAX
        {
            get { return haniMax; }
            set { haniMax = value; OnPropertyChanged(nameof(HANI_MAX)); }
        }

        /// <summary>
        /// 表示順
        /// </summary>
        [DataMember]
        public int? DISP_NO
        {
            get { return dispNo; }
            set { dispNo = value; OnPropertyChanged(nameof(DISP_NO)); }
        }

        /// <summary>
        /// 有効桁数（端数丸め単位：1が1の位、2が10の位）
        /// </summary>
        [DataMember]
        public int? YUKO_KETA_NUM
        {
            get { return yukoKetaNum; }
            set { yukoKetaNum = value; OnPropertyChanged(nameof(YUKO_KETA_NUM)); }
        }

        /// <summary>
        /// 丸め区分
        /// </summary>
        [DataMember]
        public int? MARUME_KBN
        {
            get { return marumeKbn; }
            set { marumeKbn = value; OnPropertyChanged(nameof(MARUME_KBN)); }
        }

        /// <summary>
        /// 更新区分（I：登録、U：更新、D：削除）
        /// </summary>
        [DataMember]
        public string UPDATE_CD
        {
            get { return updateCd; }
            set { updateCd = value; OnPropertyChanged(nameof(UPDATE_CD)); }
        }
    }
}
