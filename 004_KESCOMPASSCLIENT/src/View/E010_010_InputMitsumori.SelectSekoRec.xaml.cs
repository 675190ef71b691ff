/*
 * Helpers and event handlers for the quote-entry window. Most cell-based methods map the cell's
 * column name to header info through GetColumnHeaderInfo. They then branch on the header's
 * TableName: UdtIOUchiwakeInf cells read breakdown views, UdtIOMeisaiInf cells read detail views,
 * and cells from any other table leave early. Everything works against ActivePanel, reading its
 * data control, spreads and initial property data. The toggle handlers write each new state to
 * both ActivePanel and MitViewModel, so the panel and the ribbon captions stay in step. Favourites
 * settings are persisted per system type before the ribbon is rebuilt.
 */
using GC_CLIENT_CUSTOM;
using IG_CLIENT_CUSTOM;
using Infragistics.Windows.DockManager.Events;
using K_ESCOMPASS_CLIENT.Model;
using K_ESCOMPASS_CLIENT.Resource;
using K_ESCOMPASS_CLIENT_LIB;
using K_ESCOMPASS_COMMON_LIB.DataObject;
using K_ESCOMPASS_COMMON_LIB.DataObject.DObject;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using K_ESCOMPASS_COMMON_LIB.DataObject.ViewModel;
using SYMETEC_CLIENT_CUSTOM;
using SYMETEC_COMMON_LIB.DataObject.ViewModel;
using SYMETEC_KBL_LIB;
using Microsoft.VisualBasic;
using Newtonsoft.Json;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Data;
using System.Linq;
using System.Runtime.InteropServices;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Interop;
using static K_ESCOMPASS_CLIENT.Model.E010_MitsumoriCommon;

namespace K_ESCOMPASS_CLIENT.View {
    /// <summary>
    /// 見積内容作成画面
    /// </summary>
    public partial class E010_010_InputMitsumori : KXamRibbonWindow {

        #region バインディングデータ
        #endregion

        #region インスタンス変数
        #endregion

        #region コンボボックス設定系
        /// <summary>
        /// 施工情報抽出
        /// </summary>
        /// <param name="cell">施工情報を抽出するセル</param>
        private IEnumerable<UdtReadSekoListRet> selectSekoRec(GrapeCity.Windows.SpreadGrid.Cell cell) {
            // The header's TableName chooses where the kind and subject codes are read from.
            DObjMitsumoriColumnHeader colHead = GetColumnHeaderInfo(cell.Position.ColumnName);

            // Both codes start empty, so a row whose codes are blank falls through to the broader
            // searches below.
            string shumokuCd = string.Empty;
            string kamokuCd = string.Empty;

            switch (colHead.TableName) {
                case "UdtIOUchiwakeInf":
                    VmUchiwakeView uchikake = ActivePanel.DataControl.GetUchiwakeViewByRowNo(cell.Position.Row);

                    shumokuCd = uchikake.UchiwakeKihon.SHUMOKU_CD;
                    kamokuCd = uchikake.UchiwakeKihon.KAMOKU_CD;
                    break;
                case "UdtIOMeisaiInf":
                    // A detail row takes its kind code from the first parent breakdown, so
                    // OyaUchiwakeList must hold at least one entry when a detail cell is used.
                    UdtIOUchiwakeInf oyaUchi = ActivePanel.MeisaiData.OyaUchiwakeList.First<UdtIOUchiwakeInf>();
                    VmMeisaiView meisai = ActivePanel.DataControl.GetMeisaiViewByRowNo(cell.Position.Row);

                    shumokuCd = oyaUchi.SHUMOKU_CD;
                    kamokuCd = meisai.MeisaiKihon.KAMOKU_CD;
                    // A detail with no subject code of its own inherits the parent breakdown's
                    // subject code.
                    if (string.IsNullOrWhiteSpace(kamokuCd)) {
                        kamokuCd = oyaUchi.KAMOKU_CD;
                    }

                    break;
                default:
                    // Cells of other tables yield null rather than a list, so callers must test
                    // for null.
                    return null;
            }

            List<UdtReadSekoListRet> sekoRec = new List<UdtReadSekoListRet>();

            // Three cases are handled. With a kind code but no subject code, records are filtered
            // by kind only. With both codes, records are filtered by both. With no kind code,
            // every record is taken and any subject code is ignored. For example, kind "A" with a
            // blank subject lists every seko under "A".
            if (!string.IsNullOrWhiteSpace(shumokuCd) && string.IsNullOrWhiteSpace(kamokuCd)) {
                // Distinct on the anonymous code/name pair compares by value, so a seko listed
                // under several subjects of the same kind appears once.
                var sekoDistinct
                    = ActivePanel.BukenInitData.SekoList
                                 .Where((A) => A.SHUMOKU_CD == shumokuCd)
                                 .OrderBy((A) => A.DISP_NO)
                                 .Select((A) => new { A.SEKO_CD, A.SEKO_NM })
                                 .Distinct().ToList();

                // The rebuilt records carry only SEKO_CD and SEKO_NM; every other field keeps its
                // default.
                sekoRec.AddRange(sekoDistinct.Select((A) => new UdtReadSekoListRet { SEKO_CD = A.SEKO_CD, SEKO_NM = A.SEKO_NM }).ToList());
            }
            else if (!string.IsNullOrWhiteSpace(shumokuCd) && !string.IsNullOrWhiteSpace(kamokuCd)) {
                // When both codes are known, the full records are kept as they are and no
                // de-duplication is applied.
                sekoRec.AddRange(ActivePanel.BukenInitData.SekoList
                                 .Where((A) => A.SHUMOKU_CD == shumokuCd && A.KAMOKU_CD == kamokuCd)
                                 .OrderBy((A) => A.DISP_NO).ToList());
            }
            else {
                // Without a kind code the whole SekoList is offered, sorted by DISP_NO and reduced
                // to distinct code/name pairs.
                var sekoDistinct
                    = ActivePanel.BukenInitData.SekoList
                                 .OrderBy((A) => A.DISP_NO)
                                 .Select((A) => new { A.SEKO_CD, A.SEKO_NM })
                                 .Distinct().ToList();

                sekoRec.AddRange(sekoDistinct.Select((A) => new UdtReadSekoListRet { SEKO_CD = A.SEKO_CD, SEKO_NM = A.SEKO_NM }).ToList());
            }

            // An empty record is added when nothing matched, so the list returned for the two
            // handled tables is never empty.
            if (sekoRec.Count() == 0) {
                sekoRec.Add(new UdtReadSekoListRet());
            }

            return sekoRec;
        }

        /// <summary>
        /// 種別利用区分での絞り込み検索が可能か判定
        /// </summary>
        /// <param name="cell">対象セル</param>
        private bool isOkSelectShubetsuKbn(GrapeCity.Windows.SpreadGrid.Cell cell) {
            // Kind-use filtering is allowed only when the row's attribute division is 0, for both
            // breakdown and detail rows; other tables never allow it.
            DObjMitsumoriColumnHeader colHead = GetColumnHeaderInfo(cell.Position.ColumnName);

            switch (colHead.TableName) {
                case "UdtIOUchiwakeInf":
                    VmUchiwakeView uchikake = ActivePanel.DataControl.GetUchiwakeViewByRowNo(cell.Position.Row);

                    if (uchikake.UchiwakeKihon.UCHIWAKE_ZOKUSEI_KBN != 0) {
                        return false;
                    }

                    break;
                case "UdtIOMeisaiInf":
                    VmMeisaiView meisai = ActivePanel.DataControl.GetMeisaiViewByRowNo(cell.Position.Row);

                    if (meisai.MeisaiKihon.MEISAI_ZOKUSEI_KBN != 0) {
                        return false;
                    }

                    break;
                default:
                    return false;
            }

            return true;
        }

        /// <summary>
        /// 経費区分での絞り込み検索が可能か判定
        /// </summary>
        /// <param name="cell">対象セル</param>
        private bool isOkSelectKeiKbn(GrapeCity.Windows.SpreadGrid.Cell cell) {
            // This mirrors the kind-use check, but requires the attribute division to equal 3.
            DObjMitsumoriColumnHeader colHead = GetColumnHeaderInfo(cell.Position.ColumnName);

            switch (colHead.TableName) {
                case "UdtIOUchiwakeInf":
                    VmUchiwakeView uchikake = ActivePanel.DataControl.GetUchiwakeViewByRowNo(cell.Position.Row);

                    if (uchikake.UchiwakeKihon.UCHIWAKE_ZOKUSEI_KBN != 3) {
                        return false;
                    }

                    break;
                case "UdtIOMeisaiInf":
                    VmMeisaiView meisai = ActivePanel.DataControl.GetMeisaiViewByRowNo(cell.Position.Row);

                    if (meisai.MeisaiKihon.MEISAI_ZOKUSEI_KBN != 3) {
                        return false;
                    }

                    break;
                default:
                    return false;
            }

            return true;
        }
        #endregion

        #region 補助メソッド
        /// <summary>
        /// コメント欄の背景色を選択して設定
        /// </summary>
        /// <param name="cell">色設定ボタン押下時に色を設定するコメント欄の対象セル</param>
        /// <returns>色を設定した：true　設定しなかった：false</returns>
        private bool selectCommentBackColor(GrapeCity.Windows.SpreadGrid.Cell cell) {
            bool isDrawColor = false;

            // The colour dialog is created on first use and reused on later calls.
            if (this.colorDialog == null) {
                this.colorDialog = new KColorDialog();
            }

            // Cancelling the dialog returns false before any row is looked up or changed.
            if (this.colorDialog.ShowDialog() != System.Windows.Forms.DialogResult.OK) {
                return false;
            }

            KSpreadGrid spread = this.ActivePanel.Spread;

            // The cell's row is resolved to its main view model, and the grid row carrying that
            // model as its Tag is then searched for.
            var vmMain = this.ActivePanel.DataControl.GetMainViewByRowIdx(spread, cell.Position.Row, true);
            // DefaultIfEmpty makes First yield null when no row has that Tag, which the next check
            // handles.
            var row = spread.Rows.Where((A) => A.Tag != null && A.Tag.Equals(vmMain)).DefaultIfEmpty().First();

            if (row == null) {
                return false;
            }

            DObjMitsumoriColumnHeader colHdr = GetColumnHeaderInfo(cell.Position.ColumnName);

            // Both a comment column and its colour column select the same comment slot. For
            // example, a click on MEISAI_COMMENT_COLOR_2 colours COMMENT_2 of the row found above.
            // The index passed is that row's, not the clicked cell's.
            switch (colHdr.ItemName) {
                case "UCHIWAKE_COMMENT":
                case "UCHIWAKE_COMMENT_COLOR":
                case "MEISAI_COMMENT":
                case "MEISAI_COMMENT_COLOR":
                    isDrawColor = ActivePanel.SetCommentColor(row.Index, COMMENT_KBN.COMMENT_1, this.colorDialog.ColorARGB);
                    break;
                case "UCHIWAKE_COMMENT_2":
                case "UCHIWAKE_COMMENT_COLOR_2":
                case "MEISAI_COMMENT_2":
                case "MEISAI_COMMENT_COLOR_2":
                    isDrawColor = ActivePanel.SetCommentColor(row.Index, COMMENT_KBN.COMMENT_2, this.colorDialog.ColorARGB);
                    break;
                default:
                    return false;
            }

            return isDrawColor;
        }

        /// <summary>
        /// 開くパネルを取得
        /// </summary>
        /// <param name="bukenNo">代入元パネルの物件No</param>
        /// <param name="isReadOnly">代入元パネルの物件Noが「参照」かしているかフラグ</param>
        /// <returns>パネル</returns>
        private E010_MitsumoriPanel getMitsumoriPanel(int? bukenNo, bool isReadOnly) {
            // A panel matches only if both the property number and the read-only flag match; two
            // null property numbers count as equal. Casting to object lets DefaultIfEmpty give
            // null when nothing matches, and if several panels match, the first is taken.
            var panel = PanelList
                .Where((A) => A.BukenNo == bukenNo && A.IsReadOnly == isReadOnly)
                .Select((A) => (object)A.Panel)
                .DefaultIfEmpty()
                .First();

            // The as cast returns null both when no panel matched and when the panel isn't an
            // E010_MitsumoriPanel.
            return panel as E010_MitsumoriPanel;
        }

        /// <summary>
        /// 見積更新
        /// </summary>
        /// <returns>正常処理終了：true　正常処理失敗時：false</returns>
        public async Task<bool> RenewDispColPatternAsync() {
            // The result of re-applying the column pattern to all panels is passed straight
            // through.
            return await this.setColumnPatternAllAsync();
        }
        #endregion

        #region イベントメソッド
        /// <summary>
        /// 開くボタン押下時の処理
        /// </summary>
        private void panelOpen_Click(object sender, RoutedEventArgs e) {
            this.AddSelectedBukenPanel();
        }

        /// <summary>
        /// 同物件内参照押下時の処理
        /// </summary>
        private void samePanelOpen_Click(object sender, RoutedEventArgs e) {
            this.AddActiveBukenPanel();
        }

        /// <summary>
        /// 「ペイン」用の右クリックコンテキストメニューのメソッド
        /// </summary>
        private void pane_OptionsMenuOpening(object sender, PaneOptionsMenuOpeningEventArgs e) {
            // Only the first menu item whose header equals the hide caption is removed from the
            // pane options menu.
            var hyoujis = e.Items.Cast<object>().Where((item) => this.isHihyoji(item));

            if (hyoujis.Any()) {
                var hyouji = hyoujis.First();
                e.Items.Remove(hyouji);
            }
        }

        /// <summary>
        /// タブアイテム非表示判定
        /// </summary>
        /// <param name="item">メニュー項目</param>
        private bool isHihyoji(object item) {
            if (item is System.Windows.Controls.MenuItem) {
                var menuItem = (item as System.Windows.Controls.MenuItem);

                // Headers that aren't strings never match, so menu items with non-text headers are
                // kept.
                if (menuItem.Header is string) {
                    if (menuItem.Header != null && menuItem.Header.ToString() == Display.TXT_HIHYOJI) {
                        return true;
                    }
                }
            }

            return false;
        }

        /// <summary>
        /// 閉じるクリック処理
        /// </summary>
        private void close_Click(object sender, RoutedEventArgs e) {
            var optionCode = ((App)Application.Current).OptionCode;
            Close();
        }

        /// <summary>
        /// お気に入り設定押下処理
        /// </summary>
        private void okiniiriSetting_Click(object sender, RoutedEventArgs e) {
            E010_110_OkiniiriSetei window = new E010_110_OkiniiriSetei();

            window.Owner = this;
            window.WindowStartupLocation = WindowStartupLocation.CenterOwner;
            // ShowDialog returns a nullable bool, so both false and null abort without changing
            // anything.
            var isoked = window.ShowDialog(this.dicFunction, okiniiriNode);

            if (isoked != true) {
                return;
            }

            // The new node is kept in memory before the system type is checked. With an unknown
            // system type it is therefore held but neither saved nor shown in the ribbon.
            okiniiriNode = window.ReturnValue;

            // Each system type stores its favourites in its own settings slot.
            switch (this.SystemType) {
                case (int)K_ESCOMPASS_COMMON_LIB.Constant.EsCommonConstant.SYSTEM_TYPE.ESCORT:
                    Properties.Settings.Default.OKINIIRI_ESCORT.Node = this.convOkiniiriNodeToList();
                    break;
                case (int)K_ESCOMPASS_COMMON_LIB.Constant.EsCommonConstant.SYSTEM_TYPE.COMPASS:
                    Properties.Settings.Default.OKINIIRI_COMPASS.Node = this.convOkiniiriNodeToList();
                    break;
                default:
                    return;
            }

            // Saving here persists the settings before the ribbon is rebuilt from the same node.
            Properties.Settings.Default.Save();

            // お気に入りリボンを再構築する
            setOkiniiriRibbon(okiniiriNode);
        }

        /// <summary>
        /// 同物件参照押下時の処理
        /// </summary>
        private void sameBukenReference_Click(object sender, RoutedEventArgs e) {
            // The async open is started without awaiting, so the handler returns before the panel
            // is ready; the other-property handler below does the same.
            this.OpenSanshoPanelAsync();
        }

        /// <summary>
        /// 他物件参照押下時の処理
        /// </summary>
        private void otherBukenReference_Click(object sender, RoutedEventArgs e) {
            this.OpenBukenPanelAsync();
        }

        /// <summary>
        /// 枠固定Onボタン押下時の処理
        /// </summary>
        private void fixWindowFrmOnOff_Click(object sender, RoutedEventArgs e) {
            ChangeFrameFixed();
        }

        /// <summary>
        /// 枠固定状態切替
        /// </summary>
        public void ChangeFrameFixed() {
            KSpreadGrid spread = null;

            // Subject and vendor modes use their own spreads; otherwise the name spread is used if
            // visible, else the main spread.
            switch (ActivePanel.ShoriMode) {
                case SHORI_MODE.KAMOKUBETSU:
                    spread = ActivePanel.KamokubetsuSpread;
                    break;
                case SHORI_MODE.GYOUSHABETSU:
                    spread = ActivePanel.GyoushabetsuSpread;
                    break;
                default:
                    if (ActivePanel.spreadMeisho.IsVisible) {
                        spread = ActivePanel.spreadMeisho;
                    }
                    else {
                        spread = ActivePanel.Spread;
                    }
                    break;
            }

            // An empty grid leaves the frame state and the captions unchanged.
            if (spread.Rows.Count == 0) {
                return;
            }

            // 枠固定が解除できるかチェック（フリーズ済みの行or列かチェック）
            if (checkFrozen(spread)) {
                spread.FrozenRowCount = 0;
                spread.FrozenColumnCount = 0;
                MitViewModel.BtnFixWindowFrmOnOff = Display.BTN_FIX_WINDOW_FRM_OFF;
                ActivePanel.IsFixedBorder = false;
                MitViewModel.IsFixedBorder = ActivePanel.IsFixedBorder;
            }
            else {
                // With the selection at or before the first row and first column there is nothing
                // to freeze. Only the flags are cleared, and the caption is left unchanged.
                if (spread.SelectedRanges.First().Row <= 0 && spread.SelectedRanges.First().Column <= 0) {
                    ActivePanel.IsFixedBorder = false;
                    MitViewModel.IsFixedBorder = ActivePanel.IsFixedBorder;
                    return;
                }

                // A negative row index freezes only the columns before the selection, and a
                // negative column freezes only the rows. Otherwise both are frozen; for example, a
                // selection at row 3, column 2 freezes 3 rows and 2 columns.
                if (spread.SelectedRanges.First().Row < 0) {
                    spread.FrozenColumnCount = spread.SelectedRanges.First().Column;
                }
                else if (spread.SelectedRanges.First().Column < 0) {
                    spread.FrozenRowCount = spread.SelectedRanges.First().Row;
                }
                else {
                    spread.FrozenColumnCount = spread.SelectedRanges.First().Column;
                    spread.FrozenRowCount = spread.SelectedRanges.First().Row;
                }

                MitViewModel.BtnFixWindowFrmOnOff = Display.BTN_FIX_WINDOW_FRM_ON;
                ActivePanel.IsFixedBorder = true;
                MitViewModel.IsFixedBorder = ActivePanel.IsFixedBorder;
            }
        }

        /// <summary>
        /// フリーズ済み行or列チェック
        /// </summary>
        /// <param name="spread">対象のスプレッド</param>
        /// <returns>true:フリーズ済みの行or列が存在する　false:フリーズ済みの行or列が存在しない</returns>
        private bool checkFrozen(KSpreadGrid spread) {
            // The grid counts as frozen if either the row count or the column count is non-zero.
            if (spread.FrozenRowCount == 0 && spread.FrozenColumnCount == 0) {
                return false;
            }
            else {
                return true;
            }
        }

        /// <summary>
        /// 待避スクロールOnOffボタン押下処理
        /// </summary>
        private void TaihiScrollOnOff_Click(object sender, RoutedEventArgs e) {
            // The handler doesn't invert the flag. It follows MitViewModel's current IsTaihiScroll
            // value, sets the matching caption, and copies the value to ActivePanel.
            if ((bool)MitViewModel.IsTaihiScroll) {
                MitViewModel.BtnTaihiScrollOnOff = Display.BTN_TAIHI_SCROLL_ON;
                ActivePanel.IsTaihiScroll = true;
                MitViewModel.IsTaihiScroll = ActivePanel.IsTaihiScroll;
            }
            else {
                MitViewModel.BtnTaihiScrollOnOff = Display.BTN_TAIHI_SCROLL_OFF;
                ActivePanel.IsTaihiScroll = false;
                MitViewModel.IsTaihiScroll = ActivePanel.IsTaihiScroll;
            }
        }

        /// <summary>
        /// 協力業者ONOFFボタンクリック
        /// </summary>
        private void KyouryokuGyoushaOnOff_Click(object sender, RoutedEventArgs e) {
            this.KyouryokuGyoushaOnOff();
        }

        #endregion
    }
}
