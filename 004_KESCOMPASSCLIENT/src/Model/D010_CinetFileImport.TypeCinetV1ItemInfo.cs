using System.Xml.XPath;
using K_ESCOMPASS_CLIENT.Properties;
using K_ESCOMPASS_COMMON_LIB.DataObject.DObject;

namespace K_ESCOMPASS_CLIENT.Model
{
    /// <summary>
    /// Cinetファイル取込処理クラス
    /// </summary>
    public partial class D010_CinetFileImport : ID000_FileImporter
    {
        #region 定数領域

        /// <summary>
        /// CINET V1 データ項目情報
        /// </summary>
        private struct typeCinetV1ItemInfo
        {
            /// <summary>論理名</summary>
            public string LogicalName;
            /// <summary>プロパティ名</summary>
            public string PropertyName;
            /// <summary>データ項目Tag(XML上の位置)</summary>
            public int Tag;
            /// <summary>MAX長</summary>
            public int MaxLength;
            /// <summary>2バイト文字使用可否(true:使用可 false:使用不可)</summary>
            public bool IsMultiByte;
        }
        #endregion
    }
}
