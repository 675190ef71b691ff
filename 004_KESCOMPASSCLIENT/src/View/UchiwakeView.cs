/*
 * A user control that shows one breakdown record passed from the estimate panel and keeps the
 * estimate input view model alongside it. The constructor and later calls both go through
 * ReceivingDisplaygProcess, which takes the record out of the transfer object and makes it the
 * DataContext, so bindings follow the newest record; a null transfer object clears both.
 */
using System.Windows.Controls;
using K_ESCOMPASS_COMMON_LIB.DataObject.DObject;
using K_ESCOMPASS_COMMON_LIB.DataObject.ViewModel;

namespace K_ESCOMPASS_CLIENT.View
{
    /// <summary>
    /// 見積パネルから切り離して表示する内訳画面（見積パネルで選んだ内訳のレコードを表示する）
    /// </summary>
    public class UchiwakeView : UserControl
    {
        public UchiwakeView(VmMitsumoriInput viewModel, DObjWinToWin<DObjUchiwakeRec> transmitRec)
        {
            this.MitViewModel = viewModel;
            this.ReceivingDisplaygProcess(transmitRec);
        }

        /// <summary>見積入力のビューモデル</summary>
        public VmMitsumoriInput MitViewModel { get; }

        /// <summary>見積パネルでクリックした行</summary>
        public int RowidxFromMain { get; set; }

        /// <summary>表示中の内訳のレコード</summary>
        public DObjUchiwakeRec Record { get; private set; }

        /// <summary>
        /// 見積パネルから伝達されたレコードを表示する
        /// </summary>
        public void ReceivingDisplaygProcess(DObjWinToWin<DObjUchiwakeRec> transmitRec)
        {
            this.Record = transmitRec == null ? null : transmitRec.Rec;
            this.DataContext = this.Record;
        }
    }
}
