/*
 * Copies uchiwake records into the panel at a chosen row, or moves them, and then brings the view
 * back in sync. When hasKaiData is false, the copy happens only in local data through DataControl
 * and the grid is refreshed in place. When it is true, display numbers are recomputed for both
 * existing and inserted rows, and a WsCopyUchiwakeMeisai message is built with any pending write
 * data. That message is sent through copyMitsumoriDataAsync and the tree is then reloaded. The
 * move overload instead passes the moved records to WriteMitsumoriDataAsync and reloads the
 * estimate.
 */
#region NameSpaceUsing

using K_ESCOMPASS_CLIENT_LIB.Constant;
using K_ESCOMPASS_COMMON_LIB.Constant;
using K_ESCOMPASS_COMMON_LIB.DataObject;
using K_ESCOMPASS_COMMON_LIB.DataObject.DObject;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using K_ESCOMPASS_COMMON_LIB.DataObject.WebService;
using SYMETEC_COMMON_LIB.Constant;
using GrapeCity.Windows.SpreadGrid;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Input;

#endregion

namespace K_ESCOMPASS_CLIENT.View
{
    /// <summary>
    /// E010_見積パネル.xaml の相互作用ロジック
    /// </summary>
    public partial class E010_MitsumoriPanel
    {
        #region 内訳複写

        /// <summary>
        /// ツリー＆ローカルコピー共通処理
        /// </summary>
        /// <param name="records">レコード</param>
        /// <param name="insIdx">挿入位置</param>
        /// <param name="hasKaiData">改データがあるかどうか</param>
        public async Task<bool> copyMitsumoriData( IEnumerable<DObjUchiwakeRec> records, int insIdx, bool hasKaiData )
        {
            // Display number of the row at insIdx; if it is null, every temporary number derived
            // from it below also stays null.
            int? baseDispNo = null;
            // Becomes false only when the server copy reports failure, so the local-only path
            // returns true.
            bool retValue = true;

            try
            {
                // Panel and tree stay disabled through every await; the outer finally re-enables
                // them.
                this.IsEnabled = false;
                this.uchiwakeTree.IsEnabled = false;

                // 元データの行を退避
                baseDispNo = this.DataControl.GetUchiwakeDispNoByActiveRow( insIdx );

                int? tmpDispNo;

                if ( hasKaiData )
                {

                    #region 改あり時

                    // 改データ以外
                    var cell = spread.SelectedRanges[ spread.SelectedRanges.Count - 1 ];

                    if ( this.ViewModel.ViewType == 3 || this.ViewModel.ViewType == 2 )
                    {
                        // Keeps the size of the last selected range but moves it down, by two rows
                        // for view types 2 and 3 and by one row otherwise.
                        NewRowRange = new CellRange( cell.Row + 2, cell.Column, cell.RowCount, cell.ColumnCount );
                    }
                    else
                    {
                        NewRowRange = new CellRange( cell.Row + 1, cell.Column, cell.RowCount, cell.ColumnCount );
                    }

                    // 表示順でソートし、表示順の連番リストを作成する
                    var dispNoList = this.UchiwakeData.UchiwakeList.Where( A => A.UPDATE_CD != "D" ).OrderBy( A => A.DISP_NO ).Select( A =>
                        new UdtUchiwakeDispNo
                        {
                            BUKEN_NO = A.BUKEN_NO,
                            UCHIWAKE_NO = A.UCHIWAKE_NO,
                            KARI_UCHIWAKE_NO = A.KARI_UCHIWAKE_NO,
                            // 複写先に挿入されるレコードの開始番号を基準の番号としている。
                            // 挿入因とは行が異なるので、再度採番した連番を表示順としている。
                            DISP_NO = A.DISP_NO < baseDispNo ? A.DISP_NO : A.DISP_NO + records.Count()
                        } ).ToList();

                    // Example: with baseDispNo 5 and three records, undeleted rows keep numbers 1
                    // to 4 and rows from 5 upward shift by 3 in dispNoList. The loop below adds
                    // entries 5, 6 and 7 for the copies, so numbers stay unique; rows with
                    // UPDATE_CD "D" are left out.
                    UdtUchiwakeDispNo wkDispNo = null;
                    // Collects what the server needs: copy parameters for the source rows, the
                    // full renumbered display list, and optionally pending write data.
                    var wsMsg = new WsCopyUchiwakeMeisai();

                    // 複写元の建物WNOを退避(メッセージ送信用)
                    wsMsg.BukenNo = this.BukenInfo.BUKEN_NO;

                    var copyUchiwakeMsg = new List<UdtCopyUchiwakeMeisaiPrm>();
                    UdtCopyUchiwakeMeisaiPrm copyUchiwakeMeisaiPrm = null;

                    tmpDispNo = baseDispNo;

                    foreach ( var record in records )
                    {
                        wkDispNo = new UdtUchiwakeDispNo();
                        wkDispNo.BUKEN_NO = this.BukenInfo.BUKEN_NO;
                        // The display number doubles as a temporary key, matching the KARI_SEQ_NO
                        // of this record's copy parameter.
                        wkDispNo.KARI_UCHIWAKE_NO = ( tmpDispNo == null ) ? null : ( long? )tmpDispNo;
                        wkDispNo.DISP_NO = tmpDispNo;
                        dispNoList.Add( wkDispNo );

                        // Records that are not new rows get a parameter naming their source
                        // BUKEN_NO and UCHIWAKE_NO, with the current tree node's UCHIWAKE_NO as
                        // the destination parent.
                        if ( record.UchiwakeInf.UPDATE_CD != "I" )
                        {
                            copyUchiwakeMeisaiPrm = new UdtCopyUchiwakeMeisaiPrm();
                            copyUchiwakeMeisaiPrm.IN_BUKEN_NO = record.UchiwakeInf.BUKEN_NO;
                            copyUchiwakeMeisaiPrm.IN_UCHIWAKE_NO = record.UchiwakeInf.UCHIWAKE_NO;
                            copyUchiwakeMeisaiPrm.OUT_OYA_UCHIWAKE_NO = this.CurrentNode.Tree.UCHIWAKE_NO;
                            copyUchiwakeMeisaiPrm.KARI_SEQ_NO = ( tmpDispNo == null ) ? null : ( long? )tmpDispNo;

                            copyUchiwakeMsg.Add( copyUchiwakeMeisaiPrm );
                        }
                        else
                        {
                            // 新規行の場合はUCHIWAKE_NOにnullをセット
                            wkDispNo.KARI_UCHIWAKE_NO = null;
                        }

                        // Each following record takes the next consecutive number; a null start
                        // stays null.
                        tmpDispNo = ( tmpDispNo == null ) ? null : tmpDispNo + 1;
                    }

                    wsMsg.CopyUchiwakeMeisaiPrm = copyUchiwakeMsg;
                    wsMsg.UchiwakeDispNo = dispNoList;

                    // The local copy is made before createWriteData runs, so new "I" rows in the
                    // write data can be matched by DISP_NO in the loop below.
                    this.DataControl.CopyUchiwakeRec( baseDispNo, records, false );

                    // 新規内訳の行区分を再度設定する
                    MitsumoriCalc.RenewOyaKinKbn(null, null);

                    //----------------------------------------------------------
                    // DB書き込み処理
                    //----------------------------------------------------------

                    var prm = createWriteData();

                    if ( prm.UchiwakeInf != null )
                    {
                        foreach ( var newInf in prm.UchiwakeInf )
                        {
                            // 新規行の複写のみ、DB上のSEQ_NOを、内訳先UCHIWAKE_NOにセット
                            if ( newInf.UPDATE_CD == "I" )
                            {
                                // DefaultIfEmpty().First() yields null when no entry has this
                                // DISP_NO, and the check below skips it; if several entries match,
                                // only the first receives the key.
                                var uwk = wsMsg.UchiwakeDispNo.Where( A => A.DISP_NO == newInf.DISP_NO ).DefaultIfEmpty().First();

                                if ( uwk != null )
                                {
                                    uwk.KARI_UCHIWAKE_NO = newInf.KARI_UCHIWAKE_NO;
                                }
                            }
                        }
                    }

                    // Write data is attached only when hasWriteData finds something to save;
                    // otherwise the message carries just the copy information.
                    if ( prm != null && hasWriteData( prm ) )
                    {
                        wsMsg.WsWriteMitsumoriPrm = prm;
                    }

                    try
                    {
                        // Puts the screen into its high-load state for the server call; the
                        // finally block restores it even if the call throws.
                        this.Win.ChangeScreenStateOnHighLoadProc( false );

                        if ( !await copyMitsumoriDataAsync( wsMsg ) )
                        {
                            // Even after a failure the tree is still reloaded below, so the panel
                            // shows the server state.
                            MessageBox.Show( this.Win, Resource.Message.EZ999_006, Resource.Display.DLG_UPDATE_ERROR, MessageBoxButton.OK, MessageBoxImage.Error );
                            retValue = false;
                        }

                        if ( ( ( App )Application.Current ).OptionCode == ClientConstant.OPT_CODE.garretia )
                        {
                            await this.refreshMitsumoriTreeAsyncWithTree( false );
                        }
                        else
                        {
                            await this.refreshMitsumoriTreeAsyncWithTree( false );
                        }
                        this.selectRowRange();

                        #endregion
                    }
                    finally
                    {
                        this.Win.ChangeScreenStateOnHighLoadProc( true );

                        // Makes WPF re-evaluate command CanExecute, so commands reflect the
                        // restored screen state.
                        CommandManager.InvalidateRequerySuggested();
                    }
                }
                else
                {

                    #region 改なし時

                    // No server round trip here; the copied records are handed straight to the
                    // view refresh at insIdx.
                    var newRecs = this.DataControl.CopyUchiwakeRec( baseDispNo, records, false );

                    this.RefreshViewDataForLocalCopy( insIdx, newRecs.Values.ToArray() );

                    // ヘッダーの数量更新
                    this.setPanelHeaderValue();

                    this.selectRowRange();

                    #endregion

                }

                return retValue;
            }
            finally
            {
                // When notUsing is set, the panel stays disabled and ResetAllPanelAsyncViewAfter
                // is not called.
                if ( !this.notUsing )
                {
                    this.IsEnabled = true;
                    this.uchiwakeTree.IsEnabled = true;

                    this.Win.ResetAllPanelAsyncViewAfter();
                }
            }
        }

        /// <summary>
        /// 内訳移動
        /// </summary>
        /// <param name="records">移動対象情報</param>
        /// <param name="insIdx">挿入箇所</param>
        public async Task<bool> copyMitsumoriData( IEnumerable<DObjUchiwakeRec> records, int insIdx )
        {
            // Starts from the pending edits so they are written in the same request as the move.
            var prm = createWriteData();

            var moveInf = new List<UdtIOUchiwakeInf>();
            moveInf.AddRange( records.Select( A => A.UchiwakeInf ).ToList() );

            prm.MoveUchiwakeInf = moveInf;
            prm.MoveOutUchiwakeNo = this.CurrentNode.Tree.UCHIWAKE_NO;
            // The target position is the display number of the row at insIdx.
            prm.NewDispNo = this.DataControl.GetUchiwakeDispNoByActiveRow( insIdx );

            var ret = await WriteMitsumoriDataAsync( prm );

            // A null result means the write did not succeed; the estimate is not reloaded in that
            // case.
            if ( ret == null )
            {
                return false;
            }

            // 見積を再取得
            if ( ( ( App )Application.Current ).OptionCode == ClientConstant.OPT_CODE.garretia )
            {
                // Under the garretia option code the estimate is reloaded with
                // RefreshMitsumori_OP5(false); any other code uses RefreshMitsumori.
                await this.RefreshMitsumori_OP5( false );
            }
            else
            {
                await this.RefreshMitsumori();
            }

            // Reached only after a successful write and a reload.
            return true;
        }

        #endregion
    }
}
