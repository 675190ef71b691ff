/*
 * Defines the code-behind half of a ribbon window whose layout comes from its XAML partner,
 * holding two integer constants, three read-only string-list fields and a constructor that only
 * builds the XAML-defined controls.
 */
using K_ESCOMPASS_CLIENT.Common;
using K_ESCOMPASS_COMMON_LIB.DataObject;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using K_ESCOMPASS_COMMON_LIB.DataObject.ViewModel;
using SYMETEC_COMMON_LIB.DataObject.UserDataType;
using GrapeCity.Windows.SpreadGrid;
using Microsoft.VisualBasic;
using Newtonsoft.Json;
using System.Collections.Generic;
using System.Net.Http;
using System.Windows;
using System.Windows.Controls;

namespace K_ESCOMPASS_CLIENT.View
{
    /// <summary>
    /// G010_000_MitsuMorishoInsatsu.xaml の相互作用ロジック
    /// </summary>
    public partial class G010_000_MitsuMorishoInsatsu : IG_CLIENT_CUSTOM.KXamRibbonWindow
    {
        #region 定数

        private const int SHOSHIKI_NO_SHANAI_1_TANKA = 11;
        private const int KAGAMITYPE_KAISO = 1;

        #endregion

        #region フィールド

        /// <summary>
        /// Being readonly, these can be assigned only during construction, and IReadOnlyList gives
        /// callers no way to add or remove entries.
        /// </summary>
        public readonly IReadOnlyList<string> HEADER_R_RETSU;
        public readonly IReadOnlyList<string> FOOTER_R_RETSU;
        public readonly IReadOnlyList<string> UCHIWAKE_COMMENT_RETSU;

        #endregion

        #region コンストラクタ

        public G010_000_MitsuMorishoInsatsu()
        {
            // This must run before any named XAML element is used, because it creates and connects
            // those elements.
            InitializeComponent();
        }

        #endregion
    }
}
