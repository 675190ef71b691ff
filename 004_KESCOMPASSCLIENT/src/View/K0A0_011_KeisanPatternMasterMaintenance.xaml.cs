using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Threading.Tasks;
using System.Windows;

using K_ESCOMPASS_CLIENT.Resource;

using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;

using JalvoRia.ExcelCreator;

namespace K_ESCOMPASS_CLIENT.View
{
    /// <summary>
    /// K0A0_011_KeisanPatternMasterMaintenance.xaml の相互作用ロジック計算パターンマスタメンテナンス画面
    /// </summary>
    public partial class K0A0_011_KeisanPatternMasterMaintenance : K0A0_000_BaseA_MasterMaintenance
    {
        private IEnumerable<UdtMstKeisanPattern> mstKeisanPatternList { get; set; }
        private ObservableCollection<UdtMstKeisanPattern> mstKeisanPatternListEdit { get; set; }
        private List<UdtMstKeisanPattern> importMstKeisanPatternList { get; set; }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="_mode">表示モード(検索モード／編集モード)</param>
        public K0A0_011_KeisanPatternMasterMaintenance(WindowMode _mode) : base(_mode)
        {
            InitializeComponent();

            this.Title = MstDisplay.WIN_K0A0_011;
            savediag.FileName = MstFiles.FILE_MST_KEISAN_PATTERN;
            // Starts empty rather than null, so imported patterns can be added without a null
            // check.
            importMstKeisanPatternList = new List<UdtMstKeisanPattern>();
        }

        /// <summary>
        /// マスタを取得(データベースから取得）
        /// </summary>
        public async override void GetMasterData()
        {
            Random_Navi_List.Visibility = System.Windows.Visibility.Hidden; //ランダムコース選定を隠す

            CommonProcess cp = new CommonProcess(sqlAccess);
            mstList = new ObservableCollection<UdtMstKeisanPattern>(await ConmonWork.Shuuchuu(
                                                                                        cp.GetMstKeisanPattern()
                                                                                        )
                                                                    );
            // The edit list is built from the freshly loaded mstList through cDeepClone, before
            // binding, so it starts with the same patterns the screen shows.
            mstKeisanPatternListEdit = CommonUtils.cDeepClone(mstList);
            // The screen is bound only after the await resumes, so the list stays unbound until
            // loading has finished.
            this.DataContext = mstList;
        }

        /// <summary>
        /// Runs the same query as GetMasterData but only returns the patterns, leaving mstList, the
        /// edit list and DataContext unchanged.
        /// </summary>
        private async Task<IEnumerable<UdtMstKeisanPattern>> getKeisanPatternMaster()
        {
            return await ConmonWork.Shuuchuu(new CommonProcess(sqlAccess).GetMstKeisanPattern());
        }
    }
}
