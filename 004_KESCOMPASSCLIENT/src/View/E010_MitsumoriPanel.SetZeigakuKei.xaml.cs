/*
 * Partial code for an estimate panel that handles three things. It inserts part data dropped onto
 * a spread grid at the target row. It recomputes the tax-total text on the header when the
 * renovation amount changes or the detail view loads. It refreshes the displayed unit prices when
 * keyboard focus leaves, with a flag that stops overlapping refreshes.
 */
using GC_CLIENT_CUSTOM;
using GrapeCity.Windows.SpreadGrid;
using K_ESCOMPASS_CLIENT.Model;
using K_ESCOMPASS_COMMON_LIB.DataObject.DObject;
using SYMETEC_COMMON_LIB.Utility;
using System;
using System.ComponentModel;
using System.Linq;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

namespace K_ESCOMPASS_CLIENT.View
{
    /// <summary>
    /// E010_MitsumoriPanel.xaml の相互作用ロジック
    /// </summary>
    public partial class E010_MitsumoriPanel : UserControl, INotifyPropertyChanged
    {
        /// <summary>
        /// 部材DataGrid データドロップ時のイベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private async void buzaiKihonGrid_Drop(object sender, DragEventArgs e)
        {
            // This handler must only be attached to KSpreadGrid instances, because any other
            // sender makes this cast throw.
            KSpreadGrid grid = (KSpreadGrid)sender;

            // Drops are ignored while the panel is disabled or read-only, so nothing can be
            // inserted in a view-only estimate.
            if (!(IsEnabled && CanEdit)) { return; }

            // Only copy drags carry part data, so moves and other effects pass through untouched.
            if (e.Effects != DragDropEffects.Copy) { return; }

            // Marking the event handled and reporting no effect tells the drag source that nothing
            // was copied away from it.
            e.Handled = true;
            e.Effects = DragDropEffects.None;

            // 部材データ取得
            var data = e.Data.GetData(typeof(DObjSelectBuzaiData).ToString(), false);
            if (data == null) { return; }
            // The data is only read under the part-data type's name, so it comes from a drag
            // source that stored it that way.
            var buzaiData = data as DObjSelectBuzaiData;

            // ドロップ先行位置取得
            var hitInfo = grid.HitTest(e.GetPosition(grid));
            if (!(hitInfo is CellHitTestInfo)) { return; }
            CellHitTestInfo cell = (CellHitTestInfo)hitInfo;
            var area = cell.Area;
            // A drop counts on cells and on the column header but nowhere else, such as row
            // headers.
            if (!(area == SpreadArea.Cellspace || area == SpreadArea.ColumnHeader)) { return; }

            // The hit row becomes the insertion position that SetBuzaiInsert receives.
            var row = cell.RowIndex;

            // 追加実行
            var success = await SetBuzaiInsert(buzaiData, row);
        }

        /// <summary>
        /// 消費税計（改装管理費込）計算
        /// 改装見積時で 内訳明細で編集の場合は計算しない
        /// </summary>
        /// <param name="kaisoChageflg">編集されたかのチェック</param>
        /// <returns></returns>
        public async Task<bool> refreshZeigakuKei(bool kaisoChageflg)
        {
            // In detail mode, nothing is computed until the header has finished loading, and false
            // signals that nothing was refreshed.
            if(DataKbn == E010_MitsumoriCommon.DATA_KBN.MEISAI && isWaitingHeaderLoad)
            {
                return false;
            }
            return await setZeigakuKeiMin(kaisoChageflg);
        }

        /// <summary>
        /// 消費税計（改装管理費込）計算
        /// </summary>
        /// <param name="kaisoChageflg"></param>
        /// <returns></returns>
        public async Task<bool> setZeigakuKei(bool kaisoChageflg)
        {
            E010_MitsumoriHeader header = headerBindObject1;
            var motoTeiKbn = header.MOTO_TEI_KBN;

            // With no parent breakdown detail there is nothing to total, so the header text stays
            // as it was.
            if (MitsumoriCalc?.OyaUchiwakeDetail == null)
            {
                return false;
            }

            KaisoZeigakukei = 0;

            // The fetched list is also kept in a field for use elsewhere in the class.
            genbaKanrihiList_opcd12 = await getGenbaKanrihiAFS(BukenInfo.BUKEN_NO);
            // Only the row whose MOTO_TEI_KBN is 1 is read. If the list has no such row,
            // the fetched total is taken as 0.
            decimal zeigakukeiValue = genbaKanrihiList_opcd12.Where(x => x.MOTO_TEI_KBN == 1).FirstOrDefault()?.ZEIGAKU_KG ?? 0m;

            if (kaisoChageflg)
            {
                switch (DataKbn)
                {
                    case E010_MitsumoriCommon.DATA_KBN.MEISAI:

                        if (MitsumoriCalc.MeisaiCalc == null)
                        {
                            return false;
                        }

                        KaisoZeigakukei = MitsumoriCalc.GetZeigakuGokeiKingaku_OPC12(OyaMeisaiNo, OyaKariMeisaiNo, motoTeiKbn);

                        // 改装見積の明細計算は見積計算ロジックのロード時に仮伝区分１以外はソートされるので
                        // 明細リストの0番目を見れば仮伝区分が１の場合として見られる
                        MitsumoriCalc.GetZeigakuGokei_OPC12(originalMeisaiKihon, originalMeisaiDetail, OyaMeisaiNo, OyaKariMeisaiNo, motoTeiKbn);

                        // With no detail rows, the stored difference is rebased: if the fetched
                        // total is 1000 and the renovation amount is 300, then Zeigakukei becomes
                        // 700 and the header shows 1000.
                        if (MitsumoriCalc.MeisaiCalc.MeisaiList.Count == 0)
                        {
                         
                            Zeigakukei = (zeigakukeiValue) - KaisoZeigakukei.Value;
                        }
                        else
                        {
                            // uchiwakeNo records which breakdown the stored difference belongs to.
                            // A different breakdown rebases the difference. The same breakdown
                            // keeps it, so a renovation change from 300 to 350 with Zeigakukei at
                            // 700 shows 1050.
                            if (uchiwakeNo != MitsumoriCalc.MeisaiCalc.MeisaiList[0].UCHIWAKE_NO)
                            {
                                Zeigakukei = (zeigakukeiValue) - KaisoZeigakukei.Value;
                                uchiwakeNo = MitsumoriCalc.MeisaiCalc.MeisaiList[0].UCHIWAKE_NO;
                            }
                            else
                            {
                                zeigakukeiValue = Zeigakukei.Value + KaisoZeigakukei.Value;
                            }
                        }

                        break;

                    case E010_MitsumoriCommon.DATA_KBN.UCHIWAKE:
                        // Clearing both values makes the next detail-mode computation rebase from
                        // the fetched total.
                        Zeigakukei = null;
                        uchiwakeNo = null;

                        break;

                    default:
                        break;
                }
            }
            else
            {
                if (DataKbn == E010_MitsumoriCommon.DATA_KBN.MEISAI)
                {
                    if (MitsumoriCalc.MeisaiCalc == null)
                    {
                        return false;
                    }

                    KaisoZeigakukei = MitsumoriCalc.GetZeigakuGokeiKingaku_OPC12(OyaMeisaiNo, OyaKariMeisaiNo, motoTeiKbn);

                    // 改装見積の明細計算は見積計算ロジックのロード時に仮伝区分１以外はソートされるので
                    // 明細リストの0番目を見れば仮伝区分が１の場合として見られる
                    MitsumoriCalc.GetZeigakuGokei_OPC12(originalMeisaiKihon, originalMeisaiDetail, OyaMeisaiNo, OyaKariMeisaiNo, motoTeiKbn);

                    // Without an edit, an existing difference is kept and only the first call sets
                    // it from the fetched total.
                    if (Zeigakukei == null)
                    {                       
                        Zeigakukei = zeigakukeiValue - KaisoZeigakukei.Value;
                    }
                    // The displayed total is always the stored difference plus the current
                    // renovation amount.
                    zeigakukeiValue = Zeigakukei.Value + KaisoZeigakukei.Value;
                }
            }

            // The format adds thousands separators and up to four decimals, and it keeps a leading
            // 0. For example, 1234567.5 becomes "1,234,567.5" and 0 becomes "0".
            header.ZEIGAKU_KEI_OPC12 = (zeigakukeiValue).ToString("###,###,###,##0.####");
            return true;
        }

        /// <summary>
        /// 最終のフォーカス
        /// フォーカス中なら表示単価の更新
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private async void K_ESCOMPASS_CLIENT_FocusManager_LostKeyboardFocus(object sender, KeyboardFocusChangedEventArgs e)
        {
            // The focus source is compared by its ToString text, so losing focus from that class
            // triggers no refresh.
            if (e.OriginalSource != null && e.OriginalSource.ToString() == CLASS_PURE_TEXT_INPUT_CONTAINER)
            {
                return;
            }

            // 表示単価の更新中はSKIP
            if (isUpdatingHyojiTanka)
            {
                return;
            }
            // The flag blocks re-entry while the await runs, since moving focus during the update
            // raises this event again. Resetting it in finally ensures that a failed update cannot
            // block later refreshes.
            try
            {
                // 表示単価の更新中はTrueに
                isUpdatingHyojiTanka = true;

                await updateHyojiTankaAsync();
            }
            finally
            {
                isUpdatingHyojiTanka = false;
            }
        }
    }
}
