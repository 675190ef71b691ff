/*
 * Holds the collections and flags this control works with, and builds the column definitions used
 * when the Uchiwake and Meisai data are written out. Each column-list method pairs a column Name
 * with a dotted binding Path into a view-model row. Both strings come from what
 * CommonUtility.GetPropertyName returns for member lambdas, so renaming a property changes the
 * output keys along with it. Assigning KamokuMeisaiView replaces the four cancel lists with empty
 * ones, so they only hold entries gathered for the current collection. The Clear methods drop
 * lists by setting them to null rather than emptying them.
 */
using System.Collections.Generic;
using SYMETEC_COMMON_LIB.Utility;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using System.Collections.ObjectModel;
using System.Linq.Expressions;
using K_ESCOMPASS_COMMON_LIB.DataObject.DObject;
using BRATEFEN.Utility;
using K_ESCOMPASS_CLIENT.Utility;
using K_ESCOMPASS_COMMON_LIB.DataObject.ViewModel;

namespace K_ESCOMPASS_CLIENT.Model
{
    public partial class E010_ShitaMitsumoriControl
    {

        /// <summary>
        /// The four cancel lists share the element type of KamokuMeisaiViewDetailOnly. The
        /// KamokuMeisaiView setter always assigns them fresh empty lists.
        /// </summary>
        List<UdtKamokubetsuShitaMitsumoriMeisaiDetailListRet> setKamokuKeihikomiTankaCancel { get; set; }
        List<UdtKamokubetsuShitaMitsumoriMeisaiDetailListRet> setKamokuKiboTankaCancel { get; set; }
        List<UdtKamokubetsuShitaMitsumoriMeisaiDetailListRet> setKamokuSateiTankaCancel { get; set; }
        List<UdtKamokubetsuShitaMitsumoriMeisaiDetailListRet> setKamokuSateiKakeRtCancel { get; set; }

        public ObservableCollection<VmShitaMitsumoriKamokubetsuShukieiView> ShukeiView { get; set; }
        ObservableCollection<VmShitaMitsumoriKamokuMeisaiView> _KamokuMeisaiView { get; set; }
        public ObservableCollection<VmShitaMitsumoriKamokuMeisaiView> KamokuMeisaiView
        {
            get
            {
                return _KamokuMeisaiView;
            }
            // Storing a new collection also resets all four cancel lists, so entries gathered for
            // the previous collection are discarded along with it.
            set
            {
                _KamokuMeisaiView = value;
                setKamokuKeihikomiTankaCancel = new List<UdtKamokubetsuShitaMitsumoriMeisaiDetailListRet>();
                setKamokuKiboTankaCancel = new List<UdtKamokubetsuShitaMitsumoriMeisaiDetailListRet>();
                setKamokuSateiTankaCancel = new List<UdtKamokubetsuShitaMitsumoriMeisaiDetailListRet>();
                setKamokuSateiKakeRtCancel = new List<UdtKamokubetsuShitaMitsumoriMeisaiDetailListRet>();
            }
        }
        public List<UdtKamokubetsuShitaMitsumoriMeisaiDetailListRet> KamokuMeisaiViewDetailOnly { get; set; }

        public IEnumerable<UdtKamokubetsuShukeiListRet> KamokubetsuShukeiList { get; set; }
        public IEnumerable<UdtKamokubetsuShitaMitsumoriMeisai> KamokubetsuMeisaiList { get; set; }

        public IEnumerable<UdtKamokubetsuShitaMitsumoriMeisaiDetailListRet> KamkokubetsuMeisaiDetailList { get; set; }
        public IEnumerable<UdtKamokubetsuShitaMitsumoriMeisaiDetailListRet> GyoshaKamokubetsuMeisaiList { get; set; }

        public IEnumerable<UdtKamokubetsuShitaMitsumoriMeisai> KamokuMeisaiData { get; set; }
        public IEnumerable<UdtKamokubetsuShukeiListRet> ShukeiData { get; set; }
        public IEnumerable<UdtIOMeisaiTekiyo> KamokubetsuTekiyoData { get; set; }
        
        public bool IsUpdateFlg { get; set; }

        /// <summary>
        /// Both ignore lists are created with the object, so they start empty rather than null.
        /// Neither Clear method touches them.
        /// </summary>
        List<UdtIOMeisaiDetail> IgnoreList = new List<UdtIOMeisaiDetail>();
        List<UdtKamokubetsuShitaMitsumoriMeisaiDetailListRet> IgnoreKamokuList = new List<UdtKamokubetsuShitaMitsumoriMeisaiDetailListRet>();
        
        /// <summary>
        /// IsUpdateFlg starts false, which is already the default for a bool, so this only makes
        /// the starting state explicit.
        /// </summary>
        public E010_ShitaMitsumoriControl()
        {
            IsUpdateFlg = false;
        }

        /// <summary>
        /// Sets the list to null instead of clearing it, so later readers must allow for null until
        /// it is loaded again.
        /// </summary>
        public void ClearUchiwakeData()
        {
            GyoshaUchiwakeDetailList = null;
        }

        /// <summary>
        /// Nulls GyoshaList and GyoshaMeisaiDetailList together. The per-subject collections and
        /// the ignore lists stay as they are.
        /// </summary>
        public void ClearMeisaiData()
        {
            GyoshaList = null;
            GyoshaMeisaiDetailList = null;
        }

        #region 内訳明細出力用
        /// <summary>
        /// Builds a new list of seven column definitions, in the order they are added. Each Name
        /// comes from a member of UdtIOUchiwakeDetail or UdtIOUchiwakeTekiyo, and each Path points
        /// into VmShitaMitsumoriUchiwakeView. If GetPropertyName returns plain member names, the
        /// first entry is Name UCHIWAKE_NM with Path HikakuMotoDetail.UCHIWAKE_NM.
        /// </summary>
        public IEnumerable<DObjMitsumoriDefineViewInf> GetUchiwakeColumnList()
        {
            // These instances only give the lambdas below members to point at. Nothing in this
            // method reads their values.
            UdtIOUchiwakeDetail udtDetail = new UdtIOUchiwakeDetail();
            UdtIOUchiwakeTekiyo udtTekiyo = new UdtIOUchiwakeTekiyo();
            VmShitaMitsumoriUchiwakeView vmView = new VmShitaMitsumoriUchiwakeView();
            VmSplitValue vmVal = new VmSplitValue();
            // Taken once, so the Tekiyo path can end in the SplitValue member rather than in a
            // Tekiyo field.
            string splitValue = CommonUtility.GetPropertyName(() => vmVal.SplitValue);
            List<DObjMitsumoriDefineViewInf> ret = new List<DObjMitsumoriDefineViewInf>();

            string columnName = null;
            string path = null;

            //UchiwakeDetail
            //内訳名称
            columnName = CommonUtility.GetPropertyName(() => udtDetail.UCHIWAKE_NM);
            // A Path is built as prefix, dot, member: the view property holding the detail row,
            // then the field inside it.
            path = string.Format("{0}.{1}", CommonUtility.GetPropertyName<UdtIOUchiwakeDetail>(() => vmView.HikakuMotoDetail), CommonUtility.GetPropertyName(() => udtDetail.UCHIWAKE_NM));
            ret.Add(new DObjMitsumoriDefineViewInf { Name = columnName, Path = path });

            //Tekiyo
            //摘要名称
            columnName = CommonUtility.GetPropertyName(() => udtTekiyo.TEKIYO_NM);
            // Unlike the other rows, the first segment is typed as VmSplitValue and the tail is
            // the SplitValue name. The column therefore keeps the TEKIYO_NM name while binding to
            // HikakuMotoTekiyo.SplitValue, given plain member names.
            path = string.Format("{0}.{1}", CommonUtility.GetPropertyName<VmSplitValue>(() => vmView.HikakuMotoTekiyo), splitValue);
            ret.Add(new DObjMitsumoriDefineViewInf { Name = columnName, Path = path });

            //Detail
            //数量
            columnName = CommonUtility.GetPropertyName(() => udtDetail.UCHIWAKE_SU);
            path = string.Format("{0}.{1}", CommonUtility.GetPropertyName<UdtIOUchiwakeDetail>(() => vmView.HikakuMotoDetail), CommonUtility.GetPropertyName(() => udtDetail.UCHIWAKE_SU));
            ret.Add(new DObjMitsumoriDefineViewInf { Name = columnName, Path = path });

            //単位
            columnName = CommonUtility.GetPropertyName(() => udtDetail.TANI_NM);
            path = string.Format("{0}.{1}", CommonUtility.GetPropertyName<UdtIOUchiwakeDetail>(() => vmView.HikakuMotoDetail), CommonUtility.GetPropertyName(() => udtDetail.TANI_NM));
            ret.Add(new DObjMitsumoriDefineViewInf { Name = columnName, Path = path });

            //単価
            columnName = CommonUtility.GetPropertyName(() => udtDetail.UCHIWAKE_TN);
            path = string.Format("{0}.{1}", CommonUtility.GetPropertyName<UdtIOUchiwakeDetail>(() => vmView.HikakuMotoDetail), CommonUtility.GetPropertyName(() => udtDetail.UCHIWAKE_TN));
            ret.Add(new DObjMitsumoriDefineViewInf { Name = columnName, Path = path });

            //金額
            columnName = CommonUtility.GetPropertyName(() => udtDetail.UCHIWAKE_KG);
            path = string.Format("{0}.{1}", CommonUtility.GetPropertyName<UdtIOUchiwakeDetail>(() => vmView.HikakuMotoDetail), CommonUtility.GetPropertyName(() => udtDetail.UCHIWAKE_KG));
            ret.Add(new DObjMitsumoriDefineViewInf { Name = columnName, Path = path });

            //備考
            columnName = CommonUtility.GetPropertyName(() => udtDetail.UCHIWAKE_BIKO);
            path = string.Format("{0}.{1}", CommonUtility.GetPropertyName<UdtIOUchiwakeDetail>(() => vmView.HikakuMotoDetail), CommonUtility.GetPropertyName(() => udtDetail.UCHIWAKE_BIKO));
            ret.Add(new DObjMitsumoriDefineViewInf { Name = columnName, Path = path });

            // A new List is created on each call, so a caller can change it without affecting
            // later calls.
            return ret;
        }

        /// <summary>
        /// Builds seven detail column definitions against VmShitaMitsumoriMeisaiView, with names
        /// drawn from UdtIOMeisaiInf, UdtIOMeisaiDetail and UdtIOMeisaiTekiyo. The order of the Add
        /// calls is the column order. BUI_NM is the only entry whose path goes through
        /// HikakuMotoInf.
        /// </summary>
        public IEnumerable<DObjMitsumoriDefineViewInf> GetMeisaiColumnMainList()
        {
            UdtIOMeisaiInf udtInf = new UdtIOMeisaiInf();
            UdtIOMeisaiDetail udtDetail = new UdtIOMeisaiDetail();
            UdtIOMeisaiTekiyo udtTekiyo = new UdtIOMeisaiTekiyo();
            VmShitaMitsumoriMeisaiView vmView = new VmShitaMitsumoriMeisaiView();
            List<DObjMitsumoriDefineViewInf> ret = new List<DObjMitsumoriDefineViewInf>();

            string columnName = null;
            string path = null;

            //Iod_Bui
            //部位名
            columnName = CommonUtility.GetPropertyName(() => udtInf.BUI_NM);
            path = string.Format("{0}.{1}", CommonUtility.GetPropertyName<UdtIOMeisaiInf>(() => vmView.HikakuMotoInf), CommonUtility.GetPropertyName(() => udtInf.BUI_NM));
            ret.Add(new DObjMitsumoriDefineViewInf { Name = columnName, Path = path });

            //Iod_Meisai
            //明細名
            columnName = CommonUtility.GetPropertyName(() => udtDetail.MEISAI_NM);
            path = string.Format("{0}.{1}", CommonUtility.GetPropertyName<UdtIOMeisaiDetail>(() => vmView.HikakuMotoDetail), CommonUtility.GetPropertyName(() => udtDetail.MEISAI_NM));
            ret.Add(new DObjMitsumoriDefineViewInf { Name = columnName, Path = path });

            //TekiyoUpper
            //摘要名(上段)
            columnName = "TEKIYO_NM_UPPER";
            // Both Tekiyo rows point at the same TEKIYO_NM member, so their names are literals
            // with UPPER and LOWER suffixes to keep the two columns apart. Their paths differ only
            // in the first segment, HikakuMotoTekiyoUpper versus HikakuMotoTekiyoLower.
            path = string.Format("{0}.{1}", CommonUtility.GetPropertyName<UdtIOMeisaiTekiyo>(() => vmView.HikakuMotoTekiyoUpper), CommonUtility.GetPropertyName(() => udtTekiyo.TEKIYO_NM));
            ret.Add(new DObjMitsumoriDefineViewInf { Name = columnName, Path = path });

            //TekiyoLower
            //摘要名(下段)
            columnName = "TEKIYO_NM_LOWER";
            path = string.Format("{0}.{1}", CommonUtility.GetPropertyName<UdtIOMeisaiTekiyo>(() => vmView.HikakuMotoTekiyoLower), CommonUtility.GetPropertyName(() => udtTekiyo.TEKIYO_NM));
            ret.Add(new DObjMitsumoriDefineViewInf { Name = columnName, Path = path });

            //Iod_Detail
            //数量
            columnName = CommonUtility.GetPropertyName(() => udtDetail.MEISAI_SU);
            path = string.Format("{0}.{1}", CommonUtility.GetPropertyName<UdtIOMeisaiDetail>(() => vmView.HikakuMotoDetail), CommonUtility.GetPropertyName(() => udtDetail.MEISAI_SU));
            ret.Add(new DObjMitsumoriDefineViewInf { Name = columnName, Path = path });

            //単位
            columnName = CommonUtility.GetPropertyName(() => udtDetail.TANI_NM);
            path = string.Format("{0}.{1}", CommonUtility.GetPropertyName<UdtIOMeisaiDetail>(() => vmView.HikakuMotoDetail), CommonUtility.GetPropertyName(() => udtDetail.TANI_NM));
            ret.Add(new DObjMitsumoriDefineViewInf { Name = columnName, Path = path });

            //採用業者
            columnName = "SAIYO_GYOSHA_NAME";
            // SaiyoGyoshaName sits directly on the view, so the path has no prefix and the column
            // name is a literal rather than a derived one.
            path = CommonUtility.GetPropertyName(() => vmView.SaiyoGyoshaName);
            ret.Add(new DObjMitsumoriDefineViewInf { Name = columnName, Path = path });

            // As with the Uchiwake columns, each call returns a fresh list.
            return ret;
        }
        #endregion
    }
}
