using System;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows;
using Infragistics.Controls.Menus;
using K_ESCOMPASS_CLIENT;
using K_ESCOMPASS_CLIENT.AppData;
using K_ESCOMPASS_CLIENT.Model;
using K_ESCOMPASS_COMMON_LIB;
using K_ESCOMPASS_COMMON_LIB.DataObject.Const;
using K_ESCOMPASS_COMMON_LIB.DataObject.DBAccess.DbTableAccess;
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
        private VmUchiwakeCalc uchiwakeCalcMotoData;
        private UdtIOUchiwakeInf targetUchiwakeListData;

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
            await refreshShosaiDisp();

            settingPropertyChange(true);

            // Reattached only after the refresh and settingPropertyChange, so the handler sees
            // edits made from here on. The result of refreshShosaiDisp is ignored, so a failed
            // load still reattaches and returns true.
            this.writeUchiwakeTekiyo1.TextChanged += new System.Windows.Controls.TextChangedEventHandler(this.writeUchiwakeTekiyo1_TextChanged);
            this.writeUchiwakeTekiyo2.TextChanged += new System.Windows.Controls.TextChangedEventHandler(this.writeUchiwakeTekiyo1_TextChanged);

            return true;
        }

        /// <summary>
        /// 元データの労務費データを保存する変数
        /// </summary>
        ObservableCollection<UdtIOUchiwakeRomuInf> uchiwakeRomuCopyMoto = null;

        /// <summary>
        /// 画面表示を更新します。
        /// </summary>
        public async Task<bool> refreshShosaiDisp()
        {
            // 元データとして画面で触るデータを取得する(作っておく)
            if (this.targetUchiwakeListData.KARI_UCHIWAKE_NO.HasValue)
            {
                // 仮内訳NOにより、労務費Listに該当分に絞る
                var filteredRomuList = this.uchiwakeCalcMotoData.UchiwakeRomuList.Where(item => item.KARI_UCHIWAKE_NO == this.targetUchiwakeListData.KARI_UCHIWAKE_NO);
                // Deep copy, so edits on this screen leave the rows in uchiwakeCalcMotoData
                // untouched until they are written back.
                this.uchiwakeRomuCopyMoto = CommonUtility.DeepCopy(new ObservableCollection<UdtIOUchiwakeRomuInf>(filteredRomuList));
            }
            else
            {
                // With no KARI_UCHIWAKE_NO, rows stored with KARI_UCHIWAKE_NO 0 stand for this
                // line.
                var filteredRomuList = this.uchiwakeCalcMotoData.UchiwakeRomuList.Where(item => item.KARI_UCHIWAKE_NO == 0);
                // Only when no such rows exist locally are they fetched from the server. The
                // fetched list is used as returned, without a deep copy.
                if (filteredRomuList.Count() == 0)
                {
                    // 仮内訳NO無しに該当する労務費データは0件
                    this.uchiwakeRomuCopyMoto = await this.getUchiwakeRomuList();
                    // A null result means the fetch failed; false is returned and
                    // uchiwakeRomuCopyMoto is left null.
                    if (this.uchiwakeRomuCopyMoto == null)
                    {
                        return false;
                    }
                }
                else
                {
                    this.uchiwakeRomuCopyMoto = CommonUtility.DeepCopy(new ObservableCollection<UdtIOUchiwakeRomuInf>(filteredRomuList));
                }
            }

            return true;
        }
    }
}
