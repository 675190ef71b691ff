/*
 * Window construction logic with two constructors, both private, so instances can only be created
 * from inside the class. The parameterized one loads the XAML content, then stores the mode flag,
 * parent and child numbers and kind, and resets two flags.
 */
using System.Data.SqlTypes;
using System.Windows;
using System.Windows.Controls;
using GrapeCity.Windows.SpreadGrid;
using IG_CLIENT_CUSTOM;
using K_ESCOMPASS_CLIENT.Model;
using BRATEFEN.Common;
using BRATEFEN;
using K_ESCOMPASS_CLIENT.Common;
using Infragistics.Windows.Controls;
using Newtonsoft.Json;

namespace K_ESCOMPASS_CLIENT.View
{
    /// <summary>
    /// C030_010_BukenUpdateN.xaml の相互作用ロジック
    /// </summary>
    public partial class C030_010_BukenUpdateN : KXamRibbonWindow
    {
        /// <summary>
        /// TabItemの最大数
        /// </summary>
        private int MAX_TAB_ITEM_INDEX = 6;

        /// <summary>
        /// Skips InitializeComponent, so a window built this way has no XAML content.
        /// </summary>
        private C030_010_BukenUpdateN()
        {
        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="newFlg"></param>
        /// <param name="parentNo"></param>
        /// <param name="childNo"></param>
        /// <param name="kbn"></param>
        private C030_010_BukenUpdateN(NEW_FLG newFlg, int? parentNo, int? childNo, PJ_BK_KBN kbn)
        {
            InitializeComponent();

            this.newFlg = newFlg;
            // Both numbers are nullable and a null is stored unchanged.
            this.parentNo = parentNo;
            this.childNo = childNo;
            this.pjBkKbn = kbn;

            // Every window built through this constructor starts with both flags false.
            this.dispFlg = false;
            this.saveFlg = false;
        }
    }
}
