/*
 * Holds one snapshot of the estimate editing state for undo and redo. The copy constructor builds
 * it field by field. Numbers and flags are copied by value, the tree and current node go through
 * CommonUtility.DeepCopy, and every list gets a new container filled with items from each item
 * type's copy constructor. copyUchiwakeData and copyMeisaiData rebuild the two calculation view
 * models the same way. They use copyCollection for ObservableCollection properties and arrays for
 * the rest, so the container type each property receives is decided here.
 */
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using K_ESCOMPASS_COMMON_LIB.DataObject.ViewModel;
using SYMETEC_COMMON_LIB.DataObject.ViewModel;
using SYMETEC_COMMON_LIB.Utility;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;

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

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public DObjMitsumoriUndoRedo()
        {
        }

        /// <summary>
        /// コピー元の各項目を写すコンストラクタ（ツリーは複製し、一覧は新しい一覧に各要素の写しを入れます）
        /// </summary>
        /// <param name="source">コピー元</param>
        public DObjMitsumoriUndoRedo(DObjMitsumoriUndoRedo source)
        {
            // TreeData and CurrentNode go through separate DeepCopy calls, so this code keeps no
            // link between them. Looking up CurrentNode inside TreeData by reference cannot be
            // relied on.
            this.TreeData = CommonUtility.DeepCopy(source.TreeData);
            this.CurrentNode = CommonUtility.DeepCopy(source.CurrentNode);
            // The nullable numbers are value types, copied as they are, including null.
            this.OyaMeisaiNo = source.OyaMeisaiNo;
            this.OyaKariMeisaiNo = source.OyaKariMeisaiNo;
            this.MeisaiKaisoKbn = source.MeisaiKaisoKbn;
            // The helpers return null for a null source instead of an empty view model. A restored
            // snapshot therefore keeps the difference between no data and empty data.
            this.UchiwakeData = copyUchiwakeData(source.UchiwakeData);
            this.MeisaiData = copyMeisaiData(source.MeisaiData);
            // New dictionary with the same keys and amounts. Null stays null.
            this.BukenKingaku = source.BukenKingaku == null ? null : new Dictionary<int?, decimal?>(source.BukenKingaku);
            // Each entry goes through DObjInvalidProperty's copy constructor into a new List. Null
            // stays null.
            this.InvalidProperties = source.InvalidProperties?.Select(s => new DObjInvalidProperty(s)).ToList();
            // This list and the two below are stored as arrays although the properties are
            // IEnumerable. A snapshot's lists therefore have a fixed length.
            this.GyoshaList = source.GyoshaList?.Select(s => new UdtShitamitsumoriGyoshaInf(s)).ToArray();
            this.GyoshaUchiwakeDetailList = source.GyoshaUchiwakeDetailList?.Select(s => new UdtIOUchiwakeDetail(s)).ToArray();
            this.GyoshaMeisaiDetailList = source.GyoshaMeisaiDetailList?.Select(s => new UdtIOMeisaiDetail(s)).ToArray();
            this.MitsumoriCalcDataUpdateFlg = source.MitsumoriCalcDataUpdateFlg;
            this.MitsumoriCalcTekiyoUpdateFlg = source.MitsumoriCalcTekiyoUpdateFlg;
            // ToList gives a new list of the same numbers, so later adds or removes on the source
            // list are not seen here.
            this.MitsumoriCalcTekiyoUpdateNoList = source.MitsumoriCalcTekiyoUpdateNoList?.ToList();
            this.MitsumoriCalcKaiDeleteFlg = source.MitsumoriCalcKaiDeleteFlg;
            // Every property declared in this class is assigned in this constructor. A new
            // property must be added here too, or it keeps its default in every snapshot.
            this.lastRowIdx = source.lastRowIdx;
        }

        /// <summary>
        /// 内訳Dataの一覧を写します
        /// </summary>
        private static VmUchiwakeCalc copyUchiwakeData(VmUchiwakeCalc source)
        {
            // Same null rule as copyMeisaiData.
            if (source == null)
            {
                return null;
            }

            // The six ObservableCollection properties go through copyCollection, while the Oya and
            // Top lists become arrays. Only the properties set here are carried over, and any
            // other property of VmUchiwakeCalc keeps the value a new instance gives it.
            return new VmUchiwakeCalc
            {
                UchiwakeList = copyCollection(source.UchiwakeList, s => new UdtIOUchiwakeInf(s)),
                UchiwakeDALRIVOBiko = copyCollection(source.UchiwakeDALRIVOBiko, s => new UdtIOUchiwakeDALRIVOBiko(s)),
                UchiwakeDetailList = copyCollection(source.UchiwakeDetailList, s => new UdtIOUchiwakeDetail(s)),
                UchiwakeTekiyoList = copyCollection(source.UchiwakeTekiyoList, s => new UdtIOUchiwakeTekiyo(s)),
                UchiwakeKeihiList = copyCollection(source.UchiwakeKeihiList, s => new UdtIOUchiwakeKeihiInf(s)),
                UchiwakeRomuList = copyCollection(source.UchiwakeRomuList, s => new UdtIOUchiwakeRomuInf(s)),
                OyaUchiwakeList = source.OyaUchiwakeList?.Select(s => new UdtIOUchiwakeInf(s)).ToArray(),
                OyaUchiwakeDetailList = source.OyaUchiwakeDetailList?.Select(s => new UdtIOUchiwakeDetail(s)).ToArray(),
                TopUchiwakeList = source.TopUchiwakeList?.Select(s => new UdtIOUchiwakeInf(s)).ToArray(),
                TopUchiwakeDetailList = source.TopUchiwakeDetailList?.Select(s => new UdtIOUchiwakeDetail(s)).ToArray(),
            };
        }

        /// <summary>
        /// 明細Dataの一覧を写します
        /// </summary>
        private static VmMeisaiCalc copyMeisaiData(VmMeisaiCalc source)
        {
            // A null source stays null, so the snapshot's MeisaiData is null too.
            if (source == null)
            {
                return null;
            }

            // Unlike copyUchiwakeData, OyaUchiwakeList goes through copyCollection here, while the
            // other Oya and Top lists become arrays. The Gaibu lists reuse the UdtIOMeisaiDetail
            // and UdtIOMeisaiTekiyo copy constructors. Only the properties set here are carried
            // over.
            return new VmMeisaiCalc
            {
                MeisaiList = copyCollection(source.MeisaiList, s => new UdtIOMeisaiInf(s)),
                MeisaiDALRIVOBiko = copyCollection(source.MeisaiDALRIVOBiko, s => new UdtIOMeisaiDALRIVOBiko(s)),
                MeisaiDetailList = copyCollection(source.MeisaiDetailList, s => new UdtIOMeisaiDetail(s)),
                MeisaiTekiyoList = copyCollection(source.MeisaiTekiyoList, s => new UdtIOMeisaiTekiyo(s)),
                KohiDetailList = copyCollection(source.KohiDetailList, s => new UdtIOKohiDetail(s)),
                IshikiDetailList = copyCollection(source.IshikiDetailList, s => new UdtIOIshikiDetail(s)),
                OyaUchiwakeList = copyCollection(source.OyaUchiwakeList, s => new UdtIOUchiwakeInf(s)),
                OyaUchiwakeDetailList = source.OyaUchiwakeDetailList?.Select(s => new UdtIOUchiwakeDetail(s)).ToArray(),
                OyaUchiwakeKeihiList = source.OyaUchiwakeKeihiList?.Select(s => new UdtIOUchiwakeKeihiInf(s)).ToArray(),
                TopUchiwakeList = source.TopUchiwakeList?.Select(s => new UdtIOUchiwakeInf(s)).ToArray(),
                TopUchiwakeDetailList = source.TopUchiwakeDetailList?.Select(s => new UdtIOUchiwakeDetail(s)).ToArray(),
                GaibuMeisaiDetailList = copyCollection(source.GaibuMeisaiDetailList, s => new UdtIOMeisaiDetail(s)),
                GaibuMeisaiTekiyoList = copyCollection(source.GaibuMeisaiTekiyoList, s => new UdtIOMeisaiTekiyo(s)),
            };
        }

        /// <summary>
        /// 一覧を新しい一覧に写します（null はそのまま）
        /// </summary>
        private static ObservableCollection<T> copyCollection<T>(IEnumerable<T> source, Func<T, T> copy)
        {
            // The ObservableCollection constructor enumerates the Select once, so copy runs once
            // per item in source order: three source rows give three new objects in the same
            // order. An empty source gives an empty collection, and null gives null.
            return source == null ? null : new ObservableCollection<T>(source.Select(copy));
        }
    }
}
