using System;
using System.Windows;


namespace K_ESCOMPASS_CLIENT.View
{
    /// <summary>
    /// データ取込ウィンドウ定義クラスです
    /// </summary>
    public partial class D000_010_DataImport : IG_CLIENT_CUSTOM.KXamRibbonWindow
    {
        #region メソッド
 
        #endregion
    }
}
