using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using K_ESCOMPASS_COMMON_LIB.DataObject.ViewModel;
using SYMETEC_COMMON_LIB.DataObject.ViewModel;
using System.Collections.Generic;
using System.Collections.ObjectModel;

namespace K_ESCOMPASS_COMMON_LIB.DataObject.DObject
{
    /// <summary>
    /// 見積UndoRedo
    /// </summary>
    public partial class DObjMitsumoriUndoRedo
    {
        /// <summary>
        /// 物件金額
        /// </summary>
        public Dictionary<int?, decimal?> BukenKingaku { get; set; }

        /// <summary>
        /// CurrentNode
        /// </summary>
        public VmTree<UdtReadBeshiOyaTreeRet> CurrentNode { get; set; }

        /// <summary>
        /// 業者一覧
        /// </summary>
        public IEnumerable<UdtShitamitsumoriGyoshaInf> GyoshaList { get; set; }

        /// <summary>
        /// 業者明細Detail一覧
        /// </summary>
        public IEnumerable<UdtIOMeisaiDetail> GyoshaMeisaiDetailList { get; set; }

        /// <summary>
        /// 業者内訳Detail一覧
        /// </summary>
        public IEnumerable<UdtIOUchiwakeDetail> GyoshaUchiwakeDetailList { get; set; }

        /// <summary>
        /// InvalidProperties
        /// </summary>
        public List<DObjInvalidProperty> InvalidProperties { get; set; }

        /// <summary>
        /// 明細Data
        /// </summary>
        public VmMeisaiCalc MeisaiData { get; set; }

        /// <summary>
        /// 明細Kaiso区分
        /// </summary>
        public int? MeisaiKaisoKbn { get; set; }

        /// <summary>
        /// 見積CalcDataUpdateフラグ
        /// </summary>
        public bool MitsumoriCalcDataUpdateFlg { get; set; }

        /// <summary>
        /// 見積CalcKaiDeleteフラグ
        /// </summary>
        public bool MitsumoriCalcKaiDeleteFlg { get; set; }

        /// <summary>
        /// 見積Calc摘要Updateフラグ
        /// </summary>
        public bool MitsumoriCalcTekiyoUpdateFlg { get; set; }

        /// <summary>
        /// 見積Calc摘要UpdateNo一覧
        /// </summary>
        public List<long?> MitsumoriCalcTekiyoUpdateNoList { get; set; }

        /// <summary>
        /// 親仮明細No
        /// </summary>
        public long? OyaKariMeisaiNo { get; set; }

        /// <summary>
        /// 親明細No
        /// </summary>
        public long? OyaMeisaiNo { get; set; }

        /// <summary>
        /// TreeData
        /// </summary>
        public ObservableCollection<VmTree<UdtReadBeshiOyaTreeRet>> TreeData { get; set; }

        /// <summary>
        /// 内訳Data
        /// </summary>
        public VmUchiwakeCalc UchiwakeData { get; set; }

        /// <summary>
        /// last行Idx
        /// </summary>
        public int lastRowIdx { get; set; }
    }
}
