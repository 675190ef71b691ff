/*
 * Sets up the KeisanPattern master maintenance window on the shared master-maintenance base,
 * giving it a title, a default save file name and an empty import list.
 */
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
        /// <summary>
        /// Holds UdtMstKeisanPattern rows for import; the constructor starts it empty.
        /// </summary>
        private List<UdtMstKeisanPattern> importMstKeisanPatternList { get; set; }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="_mode">表示モード(検索モード／編集モード)</param>
        public K0A0_011_KeisanPatternMasterMaintenance(WindowMode _mode) : base(_mode)
        {
            // Loads the window's XAML content before the settings below are applied.
            InitializeComponent();

            this.Title = MstDisplay.WIN_K0A0_011;
            savediag.FileName = MstFiles.FILE_MST_KEISAN_PATTERN;
            // Starting with an empty list means the field is not null after construction.
            importMstKeisanPatternList = new List<UdtMstKeisanPattern>();
        }
    }
}
