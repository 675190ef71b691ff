using System;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows;
using K_ESCOMPASS_CLIENT;
using K_ESCOMPASS_CLIENT.Model;
using K_ESCOMPASS_COMMON_LIB;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using K_ESCOMPASS_COMMON_LIB.DataObject.ViewModel;
using SYMETEC_COMMON_LIB.Utility;
using Newtonsoft.Json.Linq;
using System.Threading.Tasks;
using Microsoft.VisualBasic;

namespace K_ESCOMPASS_CLIENT.View
{
    /// <summary>
    /// 内訳詳細画面
    /// </summary>
    public partial class E013_010_UchiwakeShousai : E000_MitWindow
    {

        /// <summary>
        /// 内訳詳細画面を初期化します。
        /// </summary>
        /// <param name="uchiwake"></param>
        /// <param name="uchiwakeInfo"></param>
        public async Task<bool> setFormDatas(VmUchiwakeCalc uchiwake, UdtIOUchiwakeInf uchiwakeInfo)
        {
            // Both fields share one handler, so both are detached here, before any data is loaded;
            // otherwise the load would trigger text-change handling on fields that are still being
            // filled.
            this.writeUchiwakeTekiyo1.TextChanged -= new System.Windows.Controls.TextChangedEventHandler(this.writeUchiwakeTekiyo1_TextChanged);
            this.writeUchiwakeTekiyo2.TextChanged -= new System.Windows.Controls.TextChangedEventHandler(this.writeUchiwakeTekiyo1_TextChanged);

            this.uchiwakeCalcMotoData = uchiwake;
            this.targetUchiwakeListData = uchiwakeInfo;

            // 画面更新
            if (await this.getUchiwakeDataFromList()) await this.ResetScreen();

            settingPropertyChange(true);

            // Reattached only after the refresh and settingPropertyChange, so the handler sees
            // edits made from here on. The result of the refresh is ignored, so a failed
            // load still reattaches and returns true.
            this.writeUchiwakeTekiyo1.TextChanged += new System.Windows.Controls.TextChangedEventHandler(this.writeUchiwakeTekiyo1_TextChanged);
            this.writeUchiwakeTekiyo2.TextChanged += new System.Windows.Controls.TextChangedEventHandler(this.writeUchiwakeTekiyo1_TextChanged);

            return true;
        }

    }
}
