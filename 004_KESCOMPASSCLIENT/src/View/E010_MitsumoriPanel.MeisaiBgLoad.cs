/*
 * Holds the state and small handlers used while detail rows load in the background. Nested types
 * wrap a settable flag, per-row closed states and the cached detail views. The panel also keeps
 * counts of loaded rows and browsed rows. Handlers take a WsMeisaiData reply: one hands its
 * hierarchy list to MitsumoriCalc, one records how many detail rows arrived, and
 * createMeisaiViewForBg builds views for only the rows being added. The remaining methods forward
 * to header enabling and spread styling.
 */
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading.Tasks;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using K_ESCOMPASS_COMMON_LIB.DataObject.ViewModel;
using K_ESCOMPASS_COMMON_LIB.DataObject.WebService;

namespace K_ESCOMPASS_CLIENT.View
{
    /// <summary>
    /// 見積パネル: 明細の背景読込で使う状態と処理
    /// </summary>
    public partial class E010_MitsumoriPanel
    {
        /// <summary>真偽の状態</summary>
        public class FlagState
        {
            /// <summary>値</summary>
            public bool Value { get; private set; }

            /// <summary>値を設定します</summary>
            public void SetValue(bool value)
            {
                this.Value = value;
            }
        }

        /// <summary>明細ヘッダーの行の状態</summary>
        public class HeaderRowState
        {
            /// <summary>明細の行ごとの締め状態 (全行の行番号で引く)</summary>
            public List<bool> MeisaiRowIndexs { get; } = new List<bool>();
        }

        /// <summary>明細ヘッダーの表示</summary>
        public class HeaderExText
        {
            /// <summary>行の状態</summary>
            public HeaderRowState MM { get; } = new HeaderRowState();

            /// <summary>表示中の明細行</summary>
            public ObservableCollection<VmMeisaiView> CashedMeisaiViews { get; set; }
        }

        /// <summary>明細が無いとき: 工事後の状態</summary>
        private FlagState KoutujiAto { get; } = new FlagState();

        /// <summary>明細が無いとき: 運用後の状態</summary>
        private FlagState IntuujiAto { get; } = new FlagState();

        /// <summary>明細ヘッダーの表示</summary>
        private HeaderExText textblockExStirngclientHeaderEx { get; } = new HeaderExText();

        /// <summary>締め済みの明細行数</summary>
        private int ClosedBoundCount { get; set; }

        /// <summary>背景読込で受け取った明細行数</summary>
        private int loadedMeisaiCount { get; set; }

        /// <summary>閲覧中の明細行数</summary>
        private int browsingMeisaiCount { get; set; }

        /// <summary>閲覧表示を開いているか</summary>
        private bool isBrowsingOpened { get; set; }

        /// <summary>
        /// 背景読込した明細の下位判定一覧を見積計算に渡します
        /// </summary>
        private void handlingKaisoData(WsMeisaiData wsData)
        {
            if (wsData.MeisaiKaiList != null)
            {
                // A null MeisaiKaiList leaves the calculator's previous KaiList untouched. ToList
                // makes a new list, so later changes to the reply's sequence do not reach the
                // calculator.
                this.MitsumoriCalc.KaiList = wsData.MeisaiKaiList.ToList();
            }
        }

        /// <summary>
        /// 背景読込で受け取った明細行数を記録します
        /// </summary>
        private void LoadMeisaiDataHandlingMonitor(WsMeisaiData wsData)
        {
            // A null MeisaiList records 0 instead of throwing. For example, a reply with 120 rows
            // records 120.
            this.loadedMeisaiCount = wsData.MeisaiList?.Count() ?? 0;
        }

        /// <summary>
        /// 業者別モードで、ヘッダーの共通要素を使用不可にします
        /// </summary>
        private void commonForElementDisable()
        {
            this.changeHeaderEnable(false);
        }

        /// <summary>
        /// 明細の読込後に、スプレッドの表示を明細に合わせます
        /// </summary>
        private void TaiouOkurisakiSyousaiChanged()
        {
            this.setSpreadStyle();
        }

        /// <summary>
        /// 背景読込した明細から、追加する明細ビューを作ります
        /// </summary>
        private Task<IEnumerable<VmMeisaiView>> createMeisaiViewForBg(WsMeisaiData wsData, UdtIOMeisaiInf[] meisaiList)
        {
            // The parent detail is the row whose MEISAI_NO and KARI_MEISAI_NO both match
            // OyaMeisaiNo and OyaKariMeisaiNo. DefaultIfEmpty(null).First() yields null when no
            // row matches, and the null-conditional chain also gives null when MeisaiData or its
            // list is null.
            UdtIOMeisaiInf oyaMeisai = this.MeisaiData?.MeisaiList?.Where(A => A.MEISAI_NO == this.OyaMeisaiNo && A.KARI_MEISAI_NO == this.OyaKariMeisaiNo).DefaultIfEmpty(null).First();
            // GetMeisaiView builds views for the whole reply, and only views whose MeisaiKihon is
            // in meisaiList are kept. Contains uses UdtIOMeisaiInf's default equality, and
            // ViewType.Value throws if the view type is null.
            IEnumerable<VmMeisaiView> views = this.DataControl.GetMeisaiView(this.ViewModel.ViewType.Value, oyaMeisai, wsData)
                .Where(A => meisaiList.Contains(A.MeisaiKihon))
                .ToList();
            // All the work happens synchronously, and the finished list is returned as an already
            // completed task.
            return Task.FromResult(views);
        }

        /// <summary>
        /// 閲覧表示の明細行数を設定します
        /// </summary>
        private void setBrowsingData(int meisaiCount, bool opened)
        {
            this.browsingMeisaiCount = meisaiCount;
            this.isBrowsingOpened = opened;
        }
    }
}
