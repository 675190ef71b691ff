/*
 * Loads a detail breakdown for a selected tree node into the lower spread, and handles double
 * clicks on that spread. SetKamokuMeisaiDataByTreeAsync first commits any open cell edit and saves
 * pending lower data. It then clears the cached detail lists and runs several async loaders in
 * sequence, returning false as soon as one fails. Finally it rebuilds the view, binds it to
 * shitaSpread and recalculates the totals. The double-click handler hit-tests the click and sends
 * body cells to cellDoubleClickActionAsync and row headers to rowHeaderDoubleClickAction, while
 * isDoubleClickFlg blocks overlapping runs.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media.Animation;
using System.Windows.Controls.Primitives;
using System.Windows.Input;
using System.Windows.Interactivity;
using System.Windows.Threading;

using Microsoft.Win32;
using Microsoft.VisualBasic;

using Infragistics.Windows.DockManager.Events;
using GrapeCity.Windows.SpreadGrid;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

using SYMETEC_CLIENT_CUSTOM;
using BRATEFEN;
using GC_CLIENT_CUSTOM;
using K_ESCOMPASS_CLIENT.View;
using K_ESCOMPASS_CLIENT.Model;
using K_ESCOMPASS_COMMON_LIB.DataObject.DObject;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using K_ESCOMPASS_COMMON_LIB.DataObject.ViewModel;
using K_ESCOMPASS_CLIENT_LIB.Constant;
using K_ESCOMPASS_COMMON_LIB;
using K_ESCOMPASS_CLIENT_LIB;
using System.Threading.Tasks;

namespace K_ESCOMPASS_CLIENT.Model
{
    /// <summary>
    /// E010見積画面の科目別内訳コントロール処理クラス
    /// </summary>
    public partial class E010_KamokubetsuControl
    {
        /// <summary>
        /// 科目別階層明細を設定をする
        /// </summary>
        /// <returns></returns>
        public async Task<bool> SetKamokuMeisaiDataByTreeAsync(K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType.UdtKamokubetsuMeisaiTreeRet udtTree)
        {
            try
            {
                // An edit still open in the active cell is committed so its value reaches the
                // bound data before IsUpdateFlg is checked and before ItemsSource is replaced
                // further down.
                if (this.Panel.shitaSpread.ActiveCell != null)
                {
                    if (this.Panel.shitaSpread.ActiveCell.IsEditing)
                    {
                        Panel.shitaSpread.EditCommands.CommitCellEdit.Execute(null);
                        Panel.shitaSpread.EditCommands.CommitRowEdit.Execute(null);
                    }
                }
                // If the save fails, the method returns false before anything is cleared or
                // reloaded, so the current view stays in place.
                if (this.Panel.ShitaMitControl.IsUpdateFlg)
                {
                    if (!await this.SaveKamokubetsuShitamiData())
                    {
                        return false;
                    }
                }

                // The two loaders below take these codes in opposite orders: the first takes
                // kamoku then shumoku, the second takes shumoku then kamoku.
                String TreeShuCD = udtTree.SHUMOKU_CD;
                String TreeKamokuCD = udtTree.KAMOKU_CD;

                // These lists are cleared before reloading, so if a later loader returns false
                // they are left null or only partly filled.
                this.Panel.ShitaMitControl.KamokuMeisaiData = null;
                this.Panel.ShitaMitControl.GyoshaKamokubetsuMeisaiList = null;
                this.Panel.ShitaMitControl.KamkokubetsuMeisaiDetailList = null;

                if(!await this.getKamokubetsuShitaDataAsync(TreeKamokuCD,TreeShuCD))
                {
                    return false;
                }
                if(!await this.getKamokubetsuDataAsync(TreeShuCD, TreeKamokuCD))
                {
                    return false;
                }

                // MeisaiView is rebuilt only after both loaders have succeeded, because it depends
                // on the data they fetched.
                this.MeisaiView = MakeMeisaiView();


                if(!await kamokuShitaMeisaiDetail())
                {
                    return false;
                }

                this.Panel.ShitaMitControl.KamokubetsuTekiyoData 
                    = await this.getKamokubetsuMeisaiTekiyoList(TreeKamokuCD);

                // A null result is treated as a failure, and the method stops before the spread is
                // rebound.
                if (this.Panel.ShitaMitControl.KamokubetsuTekiyoData == null)
                {
                    return false;
                }

                //行固定(解除)
                this.Panel.shitaSpread.Locked = false;
                // Row locking and the fixed border are removed before the columns are reconfigured
                // for the new breakdown layout.
                this.freeFixedBorder();

                this.Panel.SetShitaMitsumoriColumnForKamokubetsuMeisai();
                this.Panel.SimulationControl.ShukeiData = null;
                this.Panel.SimulationControl.ShukeiSimView = null;


                this.Panel.ShitaMitControl.KamokuMeisaiView = null;
                // The view is set to null and then rebuilt from the freshly loaded lists, and only
                // then bound as the spread's ItemsSource.
                this.Panel.ShitaMitControl.KamokuMeisaiView = this.Panel.ShitaMitControl.MakeKamokuMeisaiView();

                this.Panel.shitaSpread.ItemsSource = this.Panel.ShitaMitControl.KamokuMeisaiView;

                //行間のボーダー設定を行う
                this.Panel.setBorderBetweenGyosha();

                // The four totals are computed after the new view is bound, so they reflect the
                // reloaded rows.
                this.Panel.ShitaMitControl.SetKamokubetsuSateiKingakuTotalAll();
                this.Panel.ShitaMitControl.SetKamokubetsuGyoshaKingakuTotalAll();
                this.Panel.ShitaMitControl.SetKamokubetsuKeihikomiKingakuTotalAll();
                this.Panel.ShitaMitControl.SetKamokubetsuKiboKingakuTotalAll();

                // The cursor is reset to its initial position, and focus then moves to the
                // simulation spread.
                this.Panel.shitaSpreadInitCarsolPotison();

                this.Panel.SetSimulationSpreadFocus();

                return true;
            }
            catch
            {
                // The exception is rethrown unchanged, so callers see the original failure.
                throw;
            }
        }

        //科目別明細スプレッドダブルクリック処理
        public async void KamokubetsuMeisaiSpreadDoubleClickAsync(object sender, MouseButtonEventArgs e)
        {
            // This async void handler awaits work, so a second double click during that await
            // would re-enter it; the flag makes such clicks return at once.
            if (this.isDoubleClickFlg)
            {
                return;
            }

            try
            {
                this.isDoubleClickFlg = true;
                // The cast assumes the handler is attached to a KSpreadGrid.
                KSpreadGrid Spread = (KSpreadGrid)sender;

                Cell dc = null;
                // The mouse position is taken relative to the spread so the hit test maps it to a
                // cell or area.
                HitTestInfo hit = Spread.HitTest(e.GetPosition(Spread));

                if (hit is CellHitTestInfo)
                {

                    CellHitTestInfo cellInf = (CellHitTestInfo)hit;
                    SpreadArea area = cellInf.Area;

                    switch (area)
                    {
                        case SpreadArea.BodyCell:   //明細セル
                            // Returning early here ends the handler in the same way as the break
                            // below; the finally block still clears the flag either way.
                            if (!await this.cellDoubleClickActionAsync(cellInf))
                            {
                                return;
                            }
                            break;

                        case SpreadArea.RowHeader:  //行ヘッダ
                            dc = Spread.Rows[cellInf.RowIndex].Cells[cellInf.ColumnIndex];
                            this.rowHeaderDoubleClickAction(dc);
                            break;

                        // Other areas, such as column headers, are ignored.
                        default:
                            break;
                    }

                }
            }
            catch
            {
                throw;
            }
            finally
            {
                // Clearing the flag in finally re-enables double clicks even when an exception is
                // thrown.
                this.isDoubleClickFlg = false;
            }
        }

        /// <summary>
        /// 該当するセルが入力可能なら入力画面を開く
        /// </summary>
        /// <param name="cellInf"></param>
        /// <returns></returns>
        public async Task<bool> cellDoubleClickActionAsync(CellHitTestInfo cellInf)
        {
            try
            {
                //グループ科目は見積キーを押下しても詳細画面を表示しない
                if (this.CurrentNode.Children != null)
                {
                    // A node that has children is a group node, so no detail screen is opened for
                    // it.
                    return false;
                }

                // The column name is mapped to header info; its ItemName selects the case below
                // and is the key into ColumnInf.
                DObjMitsumoriColumnHeader prop =
                    E010_MitsumoriCommon.GetColumnHeaderInfo(cellInf.ColumnName);
                String pritName = prop.ItemName;
                var ci = this.Win.ColumnInf[pritName];

                // When the panel is read-only or IsKamokuHaitaOn is false, only MEISAI_SU is
                // allowed through. For example, a MEISAI_TN cell on a read-only panel returns
                // false here.
                if (this.Panel.IsReadOnly || !this.Panel.IsKamokuHaitaOn)
                {
                    if (pritName != "MEISAI_SU")
                    {
                        return false;
                    }
                }

                switch (pritName)
                {
                    case "MEISAI_COMMENT":
                    case "MEISAI_COMMENT_2":
                    case "MEISAI_COMMENT_COLOR":
                    case "MEISAI_COMMENT_COLOR_2":
                        // All four comment columns share the back colour selection.
                        this.selectCommentBackColor(cellInf);
                        return true;

                    case "MEISAI_KG":
                        // Double clicking MEISAI_KG locks the whole column and reports false.
                        Spread.Columns[cellInf.ColumnIndex].Locked = true;
                        return false;

                    case "TANI_NM":
                        //項目名　：　単位
                        if (((App)Application.Current).OptionCode 
                            == ClientConstant.OPT_CODE.AllNitteiKamoku_NoAraArari) 
                        {
                            // Under this option code, a column with MototeiKbn 0 does not accept
                            // unit input.
                            if (prop.MototeiKbn == 0)
                            {
                                return false;
                            }
                        }
                        if (this.Panel.IsReadOnly)
                        {
                            return true;
                        }
                        this.inputSelectCell(cellInf, ci);
                        return true;

                    case "MEISAI_TN":
                        //項目名　：　単価
                        this.ChkCanInputTanka(Spread.ActiveCell, true);
                        return true;

                    // MEISAI_SU is the only case that breaks out of the switch and reaches the
                    // input form below. Every other case returns inside the switch.
                    case "MEISAI_SU":
                        //項目名　：　数量

                        //全額確定方式 科目一括入力 /途中計算端の処理の変更
                        //一括科目入力を「途中計算無し」でしか運用しないクライアントの対応
                        //科目別明細スプレッドのダブルクリック処理を中止し、階層別詳細画面を開かないようにする
                        if (((App)Application.Current).OptionCode 
                            == ClientConstant.OPT_CODE.AllNitteiKamoku_NoAraArari)
                        {
                            // Under this option code, a MototeiKbn 0 column returns false, so the
                            // detail screen is not opened for it.
                            if (prop.MototeiKbn == 0)
                            {
                                return false;
                            }
                        }
                        break;

                    default:
                        // Columns not listed here report true and do nothing.
                        return true;
                }

                // The panel and the tree are disabled while the form runs, and the finally block
                // re-enables them even if the input fails or throws.
                this.Panel.IsEnabled = false;
                Tree.IsEnabled = false;
                try
                { 
                    //入力フォームを起動
                    VmKamokubetsuMeisaiView vmKamokubetsuView = this.getViewByRowIdx(cellInf.RowIndex);
                    // MototeiKbn is cast to int to index the row's KamokubetsuMeisai entries. For
                    // example, MototeiKbn 1 selects the second entry.
                    UdtKamokubetsuMeisaiListRet udtKamokubetsuMeisai = vmKamokubetsuView.KamokubetsuMeisai[(int)prop.MototeiKbn];
                    if (!await this.InputKamokubetsuDetailAsync(udtKamokubetsuMeisai))
                    {
                        return false;
                    }
                }
                finally
                {
                    Tree.IsEnabled = true;
                    this.Panel.IsEnabled = true;
                }
                // True is returned only after the input form has completed successfully.
                return true;
            }
            catch
            {
                throw;
            }
        }
    }
}
