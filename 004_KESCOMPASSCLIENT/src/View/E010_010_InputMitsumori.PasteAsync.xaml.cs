/*
 * Decides how a paste command is applied to the active estimate panel's spread grid, based on the
 * view model's copy buffer and the system clipboard. With no buffer, or with clipboard text that
 * differs from the text the buffer recorded, the clipboard content is pasted into cells. A buffer
 * whose ControlKbn is not 1 goes through the row-to-cell path. Otherwise the buffer's range type
 * chooses between a guarded row insert and a cell paste. Under option NU2, each cell-type paste is
 * followed by an adjustment of lower-level rounding groups, and the finally block restores the
 * screen state and per-paste flags.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

using GrapeCity.Windows.SpreadGrid;
using GrapeCity.Windows.SpreadGrid.Data;

using Infragistics.Windows.Ribbon;

using K_ESCOMPASS_CLIENT_LIB.Constant;

using K_ESCOMPASS_COMMON_LIB.DataObject.DObject;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;

using IG_CLIENT_CUSTOM;

using K_ESCOMPASS_CLIENT.Model;
using K_ESCOMPASS_CLIENT.Resource;

namespace K_ESCOMPASS_CLIENT.View
{
    /// <summary>
    /// E010_010_InputMitsumori.xaml の相互作用ロジック
    /// </summary>
    public partial class E010_010_InputMitsumori : KXamRibbonWindow
    {
        #region "貼付けボタン押下時の各行貼付け／セル貼付け制御用処理"

        /// <summary>
        /// 貼付けボタン押下時の貼付け処理
        /// </summary>
        /// <returns></returns>
        public async Task<bool> PasteAsync()
        {
            // Every early return inside this try, including each refusal after a message box,
            // still runs the finally block, so the screen is re-enabled on those paths too.
            try
            {
                // Passing false puts the window into its high-load state for the length of the
                // paste; the finally block passes true to undo it.
                this.ChangeScreenStateOnHighLoadProc(false);

                // The buffer is held in a local, so every branch below keeps the same reference
                // even if the view model's property is replaced during an await.
                var buffer = MitViewModel.CopyBuffer;

                //コピー先が荷役単位建物の場合、端数集計グループの貼付制限チェックを実施する 
                if (((App)Application.Current).OptionCode == E010_MitsumoriPanel.OP.NU2 && !this.judgeTnRtHasuChoseiIkatsuChangeForPaste()) return false;

                // The NU2 paste-restriction check above runs first, so under NU2 a rejected paste
                // returns false even when nothing was copied.
                if (buffer == null) //貼り付けるデータがない場合
                {
                    await this.pasteSpreadCell();

                    if (((App)Application.Current).OptionCode == E010_MitsumoriPanel.OP.NU2)
                    {
                        // Null is passed because there is no buffer cell information to carry
                        // over.
                        await this.changeUnderLevelTnRtHasuChoseiForPasteAsync(null);
                    }
                    return true;
                }

                //貼り付け先が明細行の場合
                if (buffer.ControlKbn != 1)
                {
                    // Any buffer whose ControlKbn is not 1 is pasted synchronously here, so the
                    // range-type handling below applies only to ControlKbn 1.
                    this.pasteToCellFoRow();

                    if (((App)Application.Current).OptionCode == E010_MitsumoriPanel.OP.NU2)
                    {
                        await this.changeUnderLevelTnRtHasuChoseiForPasteAsync(null);
                    }

                    return true;
                }

                //貼り付け先がセルの場合
                var bufferText = Clipboard.GetText(); //貼り付けるテキストを取得
                // If the buffer's clipboard data is not a string, clipText is null and the
                // comparison below treats the clipboard as foreign content.
                var clipText = buffer.ClipboardData as string; //コピー元のテキストを取得
                //メールから貼り付けた場合、改行コードは\rになる？
                if (bufferText != clipText) //値を直接入れていない場合(メールなどからコピペ)
                {
                    await this.pasteSpreadCell(); //セルに貼り付ける
                    if (((App)Application.Current).OptionCode == E010_MitsumoriPanel.OP.NU2)
                    {
                        await this.changeUnderLevelTnRtHasuChoseiForPasteAsync(null);
                    }
                    return true;
                }

                //明細行の貼付け
                CellRangeType type = (CellRangeType)buffer.RangeType;

                //明細行の貼り付け
                if (type == CellRangeType.Row)
                {
                    // A row paste must pass these guards in order: processing mode, pending
                    // asynchronous detail load, the multi-level row check and the KaisoSu check.
                    // Any failure returns false before the grid is changed, and the last guard
                    // shows no message here.
                    if (this.ActivePanel.ShoriMode == E010_MitsumoriCommon.SHORI_MODE.GYOUSHABETSU)
                    {
                        MessageBox.Show(this, Message.IE010_007, Display.DLG_MESSAGE,
                                               MessageBoxButton.OK, MessageBoxImage.Asterisk);
                        return false;
                    }

                    if (this.ActivePanel.DataKbn == E010_MitsumoriCommon.DATA_KBN.MEISAI)
                    {
                        if (this.ActivePanel.IsAsyncReadProcessing()) //明細の非同期読み込みが行われていた場合
                        {
                            MessageBox.Show(this, Message.IE010_066, Display.DLG_MESSAGE,
                                              MessageBoxButton.OK, MessageBoxImage.Asterisk);
                            return false;
                        }
                    }

                    //多段組明細行に貼付けを行う場合は画面情報の表示が何も行われていないか判定する
                    if (!this.CanPasteRow())
                    {
                        MessageBox.Show(this, Message.IE010_007, Display.DLG_MESSAGE,
                                                          MessageBoxButton.OK, MessageBoxImage.Asterisk);
                        return false;
                    }

                    // 回締めの対象がある時は貼り付けない
                    if (await this.ActivePanel.CheckKaisoSuForRowPaste())
                    {
                        return false;
                    }

                    // The active row is captured once, so the same index is used both to insert
                    // the rows and to read the base row info afterwards.
                    var activeRowIndex = this.ActivePanel.Spread.ActiveRowIndex;
                    if (! await this.pasteSpreadRowAsync(activeRowIndex, buffer))
                    {
                        return false;
                    }

                    //建物単位貼付け時「MEISAI_AUTO_KARAGYO.数量」を更新する
                    var selectedDataKbn = this.ActivePanel.DataKbn;
                    
                    switch (selectedDataKbn)
                    {
                        case E010_MitsumoriCommon.DATA_KBN.MEISAI:

                            if (((App)System.Windows.Application.Current).OptionCode == E010_MitsumoriPanel.OP.NU5)
                            {
                                //meisai_auto_karagyo（数量）を更新
                                UdtIOMeisaiInf udtIOInf = this.ActivePanel.DataControl.GetMeisaiViewKihon(activeRowIndex);
                                // The number of copied detail records becomes insertCount. For
                                // example, three copied records pass 3 to
                                // addAutoKaragyo_Slide_OP5.
                                var saveData = buffer.SaveData as IEnumerable<DObjMeisaiRec>;
                                var insertCount = saveData.Count();
                                this.ActivePanel.addAutoKaragyo_Slide_OP5(udtIOInf, true, insertCount);
                            }
                            break;

                        case E010_MitsumoriCommon.DATA_KBN.UCHIWAKE:
                            
                            // The UCHIWAKE data kind needs no follow-up update after a row paste.
                            break;
                    }
                    
                }
                else //セルの貼り付け(ドラッグ)
                {
                    // If canPasteCell rejects a drag-style cell range, the paste ends with false.
                    if (!this.canPasteCell())
                    {
                        return false;
                    }

                    // Marks the data control as receiving spread data before the cell paste runs;
                    // this method does not reset the flag.
                    this.ActivePanel.DataControl.IsSpreadDataPaste = true;
                    await this.pasteSpreadCell();
                    if (((App)Application.Current).OptionCode == E010_MitsumoriPanel.OP.NU2)
                    {
                        await this.changeUnderLevelTnRtHasuChoseiForPasteAsync(buffer); //ｺﾋﾟｰしたセル情報が消えてしまうタイミングが稀にあったので引数渡し
                    }
                }

                return true;
            }
            finally
            {
                // The refresh makes the grid show the values written by whichever paste path ran.
                this.ActivePanel.Spread.RefreshCellValue();

                //ロックを解除していた数量セルを元に戻す
                if (((App)Application.Current).OptionCode == E010_MitsumoriPanel.OP.NU2 && this.suryoRtCellListForLock != null)
                {
                    // The list is acted on only under NU2 and only when it is set. Each listed
                    // cell gets Locked set to false, and then the list is dropped, so a later
                    // paste starts without it.
                    foreach (var cell in this.suryoRtCellListForLock)
                    {
                        this.ActivePanel.Spread.Cells[cell.Row, cell.Column].Locked = false;
                    }
                    this.suryoRtCellListForLock = null;
                }

                // IsMinusCopy is cleared on every exit, so a value set during this paste does not
                // carry into the next one.
                this.ActivePanel.IsMinusCopy = false;
                this.ChangeScreenStateOnHighLoadProc(true);
                // Asks WPF to re-evaluate command CanExecute states, so the ribbon buttons reflect
                // the restored screen state.
                CommandManager.InvalidateRequerySuggested();
            }
        }
        #endregion
    }
}
