/*
 * Sets up a WPF window, derived from E000_MitWindow, that is opened with a parent
 * E010_MitsumoriPanel and keeps its working data in private properties. The constructor loads the
 * XAML layout, sets the save flag to false, creates an empty VmkohiList and stores the parent
 * panel. Apart from these, every property starts at its default value (null or false) until it is
 * assigned.
 */
using K_ESCOMPASS_CLIENT.Model;
using K_ESCOMPASS_COMMON_LIB.DataObject.DObject;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using K_ESCOMPASS_COMMON_LIB.DataObject.ViewModel;
using System;
using System.Collections.Generic; 
using System.Collections.ObjectModel;

namespace K_ESCOMPASS_CLIENT.View
{
    /// <summary>
    /// E014_010_見積書_明細詳細.xaml の相互作用ロジック
    /// </summary>
    public partial class E014_010_MeisaiShosai : E000_MitWindow
    {
        #region 変数
        /// <summary>
        /// 見積計算リストをセットする
        /// </summary>
        private VmMeisaiCalc meisaiCalcData { get; set; }

        /// <summary>
        /// 見積明細情報リストを取得する
        /// </summary>
        private UdtIOMeisaiInf targetMeisaiListData { get; set; }

        /// <summary>
        /// コピー元
        /// </summary>
        private ObservableCollection<UdtIOKohiDetail> kohiDetailCopyMoto { get; set; }
        /// <summary>
        /// Counterpart of kohiDetailCopyMoto for the UdtIOIshikiDetail type; nothing sets it in the
        /// constructor, so it stays null until it is assigned.
        /// </summary>
        private ObservableCollection<UdtIOIshikiDetail> ishikiDetailCopyMoto { get; set; }

        /// <summary>
        /// 見積明細情報リストを編集する
        /// </summary>
        private UdtIOMeisaiInf meisaiListEdit { get; set; }

        /// <summary>
        /// 見積明細情報リストを編集する
        /// </summary>
        private ObservableCollection<UdtIOMeisaiDetail> meisaiDetailListEdit { get; set; }

        /// <summary>
        /// 見積明細情報リストを編集する
        /// </summary>
        private ObservableCollection<UdtIOMeisaiTekiyo> meisaiTekiyoListEdit { get; set; }

        /// <summary>
        /// 見積明細情報リストを編集する
        /// </summary>
        private ObservableCollection<UdtIOKohiDetail> kohiDetailListEdit { get; set; }

        /// <summary>
        /// 見積明細情報リストを編集する
        /// </summary>
        private ObservableCollection<UdtIOIshikiDetail> ishikiDetailListEdit { get; set; }

        /// <summary>
        /// 外部明細付属リストをセットする
        /// </summary>
        private IEnumerable<UdtReadGaibuMeisaiDetailListRet> gaibuMeisaiDetailList { get; set; }

        /// <summary>
        /// 見積用交費リストをセットする
        /// </summary>
        private ObservableCollection<VmKohiDetail> VmkohiList { get; set; }

        /// <summary>
        /// 見積明細詳細データ
        /// </summary>
        private ObservableCollection<VmMeisaiShosai> meisaiShosai { get; set; }

        /// <summary>
        /// 交費内容を保存するか
        /// </summary>
        private Boolean updateChkFlg { get; set; }

        /// <summary>
        /// 明細レコード
        /// </summary>
        private DObjMeisaiRec meisaiRec { get; set; }

        /// <summary>
        /// 見積計算Cmn
        /// </summary>
        private VmMeisaiCalc kesanClass { get; set; }

        /// <summary>
        /// 見積計算
        /// </summary>
        private E010_MitsumoriCalculate mitsumoriCalc { get; set; }


        /// <summary>
        /// 設備IkatsuB
        /// </summary>
        private IList<UdtSetsubiIkatsuB> setsubiIkatsuList { get; set; }

        /// <summary>
        /// 工数種別リスト
        /// </summary>
        private IList<UdtMstKosuShubetsu> kosuShubetsuList { get; set; }

        #endregion

        /// <summary>
        /// Same parent panel object that the constructor also hands to the base class; keeping it
        /// here lets this window reach the panel after construction.
        /// </summary>
        private E010_MitsumoriPanel mPanel { get; set; }

        #region 初期表示
        /// <summary>
        /// コンストラクター
        /// </summary>
        /// <param name="mWindow">親ウィジェット</param>
        public E014_010_MeisaiShosai(E010_MitsumoriPanel mWindow) : base(mWindow)
        {
            // Builds the controls declared in the XAML; any code that touches named controls must
            // run after this call.
            InitializeComponent();

            // 交費内容を保存するか
            this.updateChkFlg = false;

            // Created empty here so the list is non-null from the start, unlike the other
            // collection properties, which remain null until assigned.
            this.VmkohiList = new ObservableCollection<VmKohiDetail>();

            // Stores the caller's panel itself, not a copy, so changes made through mPanel show up
            // on that same panel object.
            this.mPanel = mWindow;
        }
        #endregion
    }
}
