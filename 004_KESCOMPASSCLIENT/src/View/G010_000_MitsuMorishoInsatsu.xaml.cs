using K_COLLECTION_Client.Common.ClsCollectionDataGet;
using K_COLLECTION.Client.Common.Dispacher;
using K_ESCOMPASS_CLIENT.Common;
using K_ESCOMPASS_CLIENT.Common.ClsEscommonDataGet;
using K_ESCOMPASS_CLIENT.Common.ClsEscommonDataUpd;
using K_ESCOMPASS_CLIENT.Common.ClsExcommonDispacher;
using K_ESCOMPASS_COMMON.Client;
using K_ESCOMPASS_COMMON_LIB.Common;
using K_ESCOMPASS_COMMON_LIB.Common.ConstList;
using K_ESCOMPASS_COMMON_LIB.Common.Converter;
using K_ESCOMPASS_COMMON_LIB.Common.UserSetting;
using K_ESCOMPASS_COMMON_LIB.Common.Validation;
using K_ESCOMPASS_COMMON_LIB.DataObject;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using K_ESCOMPASS_COMMON_LIB.DataObject.ViewModel;
using SYMETEC_CLIENT_CUSTOM.Common.Const;
using SYMETEC_CLIENT_CUSTOM.Common.KbSetting;
using SYMETEC_CLIENT_CUSTOM.Control;
using SYMETEC_CLIENT_CUSTOM.Model;
using SYMETEC_CLIENT_CUSTOM.RelationalDataGrid;
using BRATEFEN.Dispacher;
using BRATEFEN.Function;
using BRATEFEN.View.Utility;
using SYMETEC_COMMON_LIB.Common;
using SYMETEC_COMMON_LIB.Common.ConstList;
using SYMETEC_COMMON_LIB.Common.Converter;
using SYMETEC_COMMON_LIB.Common.ExceptionCommon;
using SYMETEC_COMMON_LIB.Common.Extensions;
using SYMETEC_COMMON_LIB.Common.UserSetting;
using SYMETEC_COMMON_LIB.DataObject.UserDataType;
using GrapeCity.Windows.SpreadGrid;
using GrapeCity.Windows.SpreadGrid.Input;
using Microsoft.VisualBasic;
using Newtonsoft.Json;
using System.Collections.Generic;
using System.Net.Http;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Extensions.UserControls;

namespace K_ESCOMPASS_CLIENT.View
{
    /// <summary>
    /// G010_000_MitsuMorishoInsatsu.xaml の相互作用ロジック
    /// </summary>
    public partial class G010_000_MitsuMorishoInsatsu : IG_CLIENT_CUSTOM.KXamRibbonWindow
    {
        #region 定数

        /// <summary>
        /// A fixed layout number, kept as a named constant so comparisons elsewhere do not repeat
        /// the literal 11.
        /// </summary>
        private const int SHOSHIKI_NO_SHANAI_1_TANKA = 11;
        /// <summary>
        /// A named value for the cover-type setting, so checks against it read by name rather than
        /// by the literal 1.
        /// </summary>
        private const int KAGAMITYPE_KAISO = 1;

        #endregion

        #region フィールド

        /// <summary>
        /// These column lists are readonly, so they can be assigned only in a field initializer or
        /// in this constructor. Callers get a read-only view through IReadOnlyList.
        /// </summary>
        public readonly IReadOnlyList<string> HEADER_R_RETSU;
        public readonly IReadOnlyList<string> FOOTER_R_RETSU;
        public readonly IReadOnlyList<string> UCHIWAKE_COMMENT_RETSU;

        #endregion

        #region コンストラクタ

        public G010_000_MitsuMorishoInsatsu()
        {
            // This must run before any code touches elements declared in the XAML, because those
            // fields stay null until it loads the markup.
            InitializeComponent();
        }

        #endregion
    }
}
