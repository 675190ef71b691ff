/*
 * Collects the view rows under the grid's current selection and passes them, with the cut data, to
 * an overload that handles a lower-level unit-price-rate or rounding change. The panel's data kind
 * decides whether breakdown or detail rows are gathered.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Threading;
using K_ESCOMPASS_CLIENT.Model;
using K_ESCOMPASS_CLIENT_LIB.Constant;
using K_ESCOMPASS_COMMON_LIB.DataObject.DObject;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using K_ESCOMPASS_COMMON_LIB.DataObject.ViewModel;
using K_ESCOMPASS_COMMON_LIB.DataObject.WebService;


namespace K_ESCOMPASS_CLIENT.View
{
    /// <summary>
    /// Interaction logic for E010_MitsumoriPanel.xaml
    /// </summary>
    public partial class E010_MitsumoriPanel : UserControl
    {




        /// <summary>
        /// 単価率・端数処理の変更(配下レベル)
        /// </summary>
        /// <param name="prmCutSource">カットデータリスト</param>
        public async Task changeUnderLevelTnRtHasuChosei(System.Collections.Generic.IEnumerable<UdtKeyBukenUchiwakeMeisaiPrm> prmCutSource)
        {
            //配下レベルで単価率または端数処理を変更フラグがfalseの場合は終了する
            if (!underLevelTankaRtHasuChoseiChangeFlg && !underLevelHasuChoseiChangeFlg)
            {
                return;
            }

            // Only one of these is filled below; the other is passed on as null.
            IEnumerable<VmUchiwakeView> vmUchiwakeCollection = null;
            IEnumerable<VmMeisaiView> vmMeisaiCollection = null;

            // The data kind is read once into a local so the branch tests a single value.
            Model.E010_MitsumoriCommon.DATA_KBN dataKbn = DataKbn;

            if (dataKbn == Model.E010_MitsumoriCommon.DATA_KBN.UCHIWAKE)
            {
                // Rows from every selected range are flattened into one array, and ToArray
                // evaluates the selection now, before the await.
                vmUchiwakeCollection = spread.SelectedRanges.SelectMany(GetUchiwakeViewsOfRange).ToArray();
            }
            else
            {
                vmMeisaiCollection = spread.SelectedRanges.SelectMany(GetMeisaiViewsOfRange).ToArray();
            }
            await changeUnderLevelTnRtHasuChosei(vmUchiwakeCollection, vmMeisaiCollection, prmCutSource);
        }
    }
}
