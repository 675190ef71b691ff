using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Forms;
using K_COLLECTION_COMMON_LIB.clsData;
using K_ESCOMPASS_COMMON_LIB.clsCommon;
using K_ESCOMPASS_COMMON_LIB.clsMessage;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using K_ESCOMPASS_COMMON_LIB.DataObject.ViewModel;
using K_ESCOMPASS_COMMON_LIB.DataSet;
using K_ESCOMPASS_COMMON_LIB.DataSet.K_ESCOMPASS_DataSetTableAdapters;
using K_ESCOMPASS_COMMON_LIB.Enum;
using SYMETEC_CLIENT_CUSTOM.Class;
using K_ESCOMPASS_COMMON_LIB.DataObject.WebService;
using ExcelCreator;
using K_ESCOMPASS_CLIENT.Class.Common;
using K_ESCOMPASS_CLIENT.Class.Util;
using K_ESCOMPASS_CLIENT.Model;
using K_ESCOMPASS_CLIENT_CUSTOM.Class;
using K_ESCOMPASS_COMMON_LIB;

namespace K_ESCOMPASS_CLIENT.View
{
    /// <summary>
    /// E015_010_UchiwakeMeisaiKensaku.xaml の相互作用ロジック
    /// </summary>
    public partial class E015_010_UchiwakeMeisaiKensaku : E000_MitWindow
    {

        #region 全域変数定義

        //検索条件メンバー
        private WsUchiwakeMeisaiSearchKey searchJyoken { get; set; }

        /// <summary>
        /// Key names for the search conditions: search target, main/sub-contract category,
        /// description, breakdown name and detail name.
        /// </summary>
        private const string KENSAKU_TAISHO = "KENSAKU_TAISHO";

        private const string MOTO_TEI_KBN = "MOTO_TEI_KBN";

        private const string TEKIYO_NM = "TEKIYO_NM";

        private const string UCHIWAKE_NM = "UCHIWAKE_NM";

        private const string MEISAI_NM = "MEISAI_NM";

        #endregion

        /// <summary>
        /// Column settings for one result grid column: bound property path, column name, header
        /// text, width and visibility.
        /// </summary>
        private struct typeSpreadInfo
        {
            public string PropertyPath { get; set; }

            public string Name { get; set; }

            public string HeaderName { get; set; }

            public double Width { get; set; }

            public bool IsVisible { get; set; }
        }

        /// <summary>
        /// Awaits the display before clearing sortON_Flg, so the flag stays set for the whole of
        /// execShow and is cleared only once that tab's display has finished.
        /// </summary>
        private async void execShowAndResetSort(int TabKbn)
        {
            // Being async void, a caller cannot await this method, and an exception thrown by
            // execShow is not returned to the caller.
            await execShow(TabKbn);
            sortON_Flg = false;
        }
    }
}
