using System.Collections.ObjectModel;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Controls;
using K_ESCOMPASS_CLIENT.Model;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using K_ESCOMPASS_COMMON_LIB.DataObject.ViewModel;
using K_ESCOMPASS_COMMON_LIB.DataObject.WebService;
using SYMETEC_COMMON_LIB.DataObject.ViewModel;

namespace K_ESCOMPASS_CLIENT.View
{
    public partial class E010_MitsumoriPanel : UserControl
    {
        /// <summary>
        /// 他物件内訳行移動タスク (MoveOtherBukenUchiwakeRowAsync). Starts finished, so the first
        /// move does not wait.
        /// </summary>
        private Task MoveOtherBukenUchiwakeRowab = Task.CompletedTask;

        /// <summary>
        /// 他物件内訳行移動タスクのキャンセル
        /// </summary>
        private CancellationTokenSource MoveOtherBukenUchiwakeRowabCTS = new CancellationTokenSource();

        /// <summary>
        /// 明細行コピータスク (CopySpreadMeisaiAsync). Starts finished, so the first copy does not
        /// wait.
        /// </summary>
        private Task CopySpreadMeisaiab = Task.CompletedTask;

        /// <summary>
        /// 明細行コピータスクのキャンセル
        /// </summary>
        private CancellationTokenSource CopySpreadMeisaiabCTS = new CancellationTokenSource();

        /// <summary>
        /// 印刷対象外の表示を再設定する: after a refresh of a compared book, the rows are drawn
        /// again so their print-output state shows.
        /// </summary>
        private void printNotOut()
        {
            if (!this.spread.CheckAccess())
            {
                this.spread.Dispatcher.Invoke(this.RefreshSpread);
                return;
            }
            this.RefreshSpread();
        }

        /// <summary>
        /// 内訳ツリー移動中: a second drop is ignored while a tree move runs.
        /// </summary>
        private bool isTreeMoveLoading;

        /// <summary>
        /// 内訳ツリー移動の操作ログ名
        /// </summary>
        private const string treeMoveLogOpName = "内訳ツリー移動";

        /// <summary>
        /// コピー不可: cleared whenever the selected cell changes.
        /// </summary>
        private bool disableCopy;

        /// <summary>
        /// 金額・率の表示書式 (the header amounts' format)
        /// </summary>
        private const string KINGAKU_KEISAN_FORMAT = "###,###,###,##0.####";

        /// <summary>
        /// ステータスバーへ選択セルの合計を表示
        /// </summary>
        private Task updateSelStatusBarAsync()
        {
            var sumVal = this.GetSumSelectedRangeValue(this.spread);
            // No numeric selection clears the status bar sum.
            this.Win.SetStatusSumValue(sumVal.HasValue ? sumVal.Value.ToString("#,###.####") : string.Empty);
            return Task.CompletedTask;
        }

        /// <summary>
        /// 画面保護中: while set, the renewal stops after the grid redraw.
        /// </summary>
        private bool ProtectUi { get; set; }

        /// <summary>
        /// 内訳・明細を読み込んだツリーのノード
        /// </summary>
        private VmTree<UdtReadBeshiOyaTreeRet> loadedNode;

        /// <summary>
        /// 内訳・明細を読み込んだ時の親明細No
        /// </summary>
        private long? loadedOyaMeisaiNo;

        /// <summary>
        /// 明細の表示行を作り、行と後から加わる行にイベントを付ける。withNewRow の時は新規入力行を足す
        /// （resetNewRow と同じ条件と行: 摘要書・摘要欄3段は1行、他は上下の2行）
        /// </summary>
        private ObservableCollection<VmMeisaiView> GetMeisaiView(int viewType, UdtIOMeisaiInf udtMeisai, bool withNewRow)
        {
            ObservableCollection<VmMeisaiView> meisaiView = DataControl.GetMeisaiView(viewType, udtMeisai);
            DataControl.AddEventToMeisaiViewRows(meisaiView);
            if (withNewRow && CanEdit && !CanNotNewRow && !spread.CanUserFilterColumns && !spread.CanUserSortColumns
                && ShoriMode != E010_MitsumoriCommon.SHORI_MODE.GYOUSHABETSU)
            {
                switch (viewType)
                {
                    case (int)ViewType.TekiyoSho:
                    case (int)ViewType.TekiyoColumn3Row:
                        meisaiView.Add(DataControl.CreateMeisaiInputRowSingle());
                        break;
                    default:
                        foreach (VmMeisaiView row in DataControl.CreateMeisaiInputRowDouble())
                        {
                            meisaiView.Add(row);
                        }
                        break;
                }
            }
            return meisaiView;
        }

        /// <summary>
        /// 表示の更新: 選択ノードの内訳（種別 3）・明細（種別 0、または種別が無く明細Noのあるノード）を読んでいなければ
        /// サーバーから読み（uchiwakeSelect / getWsMeisaiDataAndSetAsync）、その種別の列にして、
        /// 読んだ行をスプレッドに出す（setMeisaiAndUchiwakeDataAsync）
        /// </summary>
        /// <param name="isRemakeColumn">true: the column layout was rebuilt before</param>
        /// <param name="requestAutoKaragyo">true: empty rows are added automatically</param>
        /// <returns>false when the read failed (its message is shown)</returns>
        private async Task<bool> GetViewUpdateStatus(bool isRemakeColumn, bool requestAutoKaragyo)
        {
            var tree = this.CurrentNode.Tree;
            bool isUchiwake = tree.UCHIWAKE_SHUBETSU_KBN == 3;
            if (!isUchiwake && tree.UCHIWAKE_SHUBETSU_KBN != 0 && (tree.UCHIWAKE_SHUBETSU_KBN != null || tree.MEISAI_NO == null))
            {
                return true;
            }
            if (!ReferenceEquals(this.loadedNode, this.CurrentNode) || this.loadedOyaMeisaiNo != this.OyaMeisaiNo || (this.MitsumoriCalc.UchiwakeCalc == null && this.MitsumoriCalc.MeisaiCalc == null))
            {
                var wsMeisaiSelect = new WsMeisaiSelect
                {
                    BukenNo = this.BukenInfo.BUKEN_NO,
                    UchiwakeNo = tree.UCHIWAKE_NO,
                    TaishoMotoTeiKbn = 0,
                    IsGetMeisaiKohi = true,
                    IsGetMeisaiIshikimono = true,
                    IsGetGroupSimulation = this.SimulationFunc == E010_MitsumoriCommon.SIMILATION_FUNC.GROUP,
                };
                // 親明細を開いた時はその明細グループを読む（setMeisaiData と同じ）
                if (this.OyaMeisaiNo != null)
                {
                    wsMeisaiSelect.IsKaiMeisai = true;
                    wsMeisaiSelect.MeisaiNo = this.OyaMeisaiNo;
                    wsMeisaiSelect.IsOyaMeisaiRemove = false;
                    this.lockOyaMeisaiNo = false;
                }
                if (this.topMeisaiNo != null)
                {
                    wsMeisaiSelect.IsKaiMeisai = true;
                    wsMeisaiSelect.MeisaiNo = this.topMeisaiNo;
                }
                bool read = isUchiwake
                    ? await this.uchiwakeSelect(new WsUchiwakeSelect
                    {
                        BukenNo = this.BukenInfo.BUKEN_NO,
                        UchiwakeNo = tree.UCHIWAKE_NO,
                        IsGetUchiwakeKeihi = this.MitsumoriCalc.AutoCalc,
                        IsGetUchiwakeRomu = this.MitsumoriCalc.AutoCalc,
                        IsGetGroupSimulation = this.SimulationFunc == E010_MitsumoriCommon.SIMILATION_FUNC.GROUP,
                    })
                    : await this.getWsMeisaiDataAndSetAsync(wsMeisaiSelect);
                if (!read)
                {
                    return false;
                }
                this.loadedNode = this.CurrentNode;
                this.loadedOyaMeisaiNo = this.OyaMeisaiNo;
                // 親内訳（読込みが編集時イベントを付けた OyaUchiwakeList の先頭行）と親内訳詳細を見積計算に渡す
                this.MitsumoriCalc.OyaUchiwakeKihon = (isUchiwake ? this.MitsumoriCalc.UchiwakeCalc.OyaUchiwakeList : this.MitsumoriCalc.MeisaiCalc.OyaUchiwakeList)?.FirstOrDefault();
                this.MitsumoriCalc.OyaUchiwakeDetail = this.MitsumoriCalc.GetOyaUchiwakeDetail(this.CurrentNode, this.DataControl, this.ViewModel.Kbn);
            }

            // 種別が変わった時（または列が無い時）はその種別の列にする
            var dataKbn = isUchiwake ? E010_MitsumoriCommon.DATA_KBN.UCHIWAKE : E010_MitsumoriCommon.DATA_KBN.MEISAI;
            if (this.DataKbn != dataKbn || this.spread.Columns.Count == 0)
            {
                this.DataKbn = dataKbn;
                this.closeChildWin(dataKbn);
                this.resetSpreadColum();
            }
            this.colLockRefresh();
            // 親明細を開いている時はその子の行だけを出す（rebuildSpreadData と同じく親明細を探す）
            var oyaMeisai = isUchiwake ? null : this.MeisaiData.MeisaiList.Where(A => A.MEISAI_NO == this.OyaMeisaiNo && A.KARI_MEISAI_NO == this.OyaKariMeisaiNo).DefaultIfEmpty(null).First();
            this.setMeisaiAndUchiwakeDataAsync(oyaMeisai, true, requestAutoKaragyo);
            return true;
        }
    }
}
