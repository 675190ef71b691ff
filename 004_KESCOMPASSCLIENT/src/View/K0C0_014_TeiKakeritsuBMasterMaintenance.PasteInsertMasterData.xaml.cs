/*
 * Handles row edits, undo snapshots, paste-time insertion of blank rows and initial loading for an
 * editable grid of UdtMstTeiKakeritsuB rows bound to mstTeiKakeritsuListEdit.
 * teiKakeritsuMasterInitialize loads the master and lookup lists, binds the list returned by
 * CommonUtility.DeepCopy to the GcSpreadGrid, and hooks each row's PropertyChanged to
 * teiKakeritsuMaster_PropertyChanged. That handler sets the row's UPDATE_CD to "I" or "U", fills
 * lookup names from entered numbers, empties the redo history and raises updateMasterFlg.
 * PasteInsertMasterData adds one blank "I" row per copied row and hooks the same handler, so later
 * edits to those rows flow through it too. All of these members share mstTeiKakeritsuListEdit, the
 * undo and redo lists and updateMasterFlg.
 */
using GrapeCity.Windows.SpreadGrid;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using SYMETEC_COMMON_LIB.DataObject.UserDataType;
using SYMETEC_COMMON_LIB.Utility;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Windows;

namespace K_ESCOMPASS_CLIENT.View
{
    internal partial class K0C0_014_TeiKakeritsuBMasterMaintenance
    {
        /// <summary>
        /// 定率B行変更イベント
        /// データグリッド値変更時は更新コード等の項目値変更を行う。
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void teiKakeritsuMaster_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            #region [処理概略]
            // ユーザが変更した場合に状態を更新する
            // 更新コード自体の変更時は処理を終了する。
            #endregion

            #region [チェック処理]

            if (e.PropertyName == CommonUtility.GetPropertyName(() => ((UdtMstTeiKakeritsuB)sender).UPDATE_CD))
                return;

            // Changing the code turns the row into an insert ("I"), even if it was loaded from the
            // master, and any other edit marks a row "U" unless it is already "I". For example, a
            // "U" row whose TEI_KAKERITSU_CD is edited becomes "I", and an "I" row whose HYOJUN_RT
            // is edited stays "I". The UPDATE_CD early return above keeps these assignments from
            // re-running the rest of this handler if setting UPDATE_CD raises a notification.
            if (e.PropertyName == CommonUtility.GetPropertyName(() => ((UdtMstTeiKakeritsuB)sender).TEI_KAKERITSU_CD))
            {
                ((UdtMstTeiKakeritsuB)sender).UPDATE_CD = "I";
            }

            // 登録以外の場合
            if (((UdtMstTeiKakeritsuB)sender).UPDATE_CD != "I")
            {
                // 更新
                ((UdtMstTeiKakeritsuB)sender).UPDATE_CD = "U";
            }

            // 原価集計変更時名称取得
            if (e.PropertyName == CommonUtility.GetPropertyName(() => ((UdtMstTeiKakeritsuB)sender).GENKASHUKEI_NO))
            {
                // Each of the four lookup numbers has its own helper that fills the matching name
                // on the same row. Only the property that changed is looked up, and the status
                // update above has already run by then.
                SetGenkaShukeiFromNo((UdtMstTeiKakeritsuB)sender);
            }

            // グループ変更時名称取得
            if (e.PropertyName == CommonUtility.GetPropertyName(() => ((UdtMstTeiKakeritsuB)sender).GROUP_NO))
            {
                SetGroupFromNo((UdtMstTeiKakeritsuB)sender);
            }

            // 分析票変更時名称取得
            if (e.PropertyName == CommonUtility.GetPropertyName(() => ((UdtMstTeiKakeritsuB)sender).BUNSEKIHYO_NO))
            {
                SetBunsekihyoFromNo((UdtMstTeiKakeritsuB)sender);
            }

            // 分析集計変更時名称取得
            if (e.PropertyName == CommonUtility.GetPropertyName(() => ((UdtMstTeiKakeritsuB)sender).BUNSEKISHUKEI_NO))
            {
                SetBUnsekuShukeiFromNo((UdtMstTeiKakeritsuB)sender);
            }

            #endregion

            #region [履歴クリア]

            // Any edit starts a new branch of history, so the redo list is emptied and both redo
            // controls are disabled. The undo list is left as it is.
            RedoList.Clear();
            quickRedo.IsEnabled = false;
            redo.IsEnabled = false;

            #endregion

            #region [フラグ変更]
            // マスタ更新フラグ
            updateMasterFlg = true;
            #endregion

        }

        /// <summary>
        /// 元に戻す
        /// </summary>
        protected override void MakingUndoList()
        {
            #region [List 更新部]
            // Hands the current edit list to MyUndoPush, so the undo entry is taken from
            // mstTeiKakeritsuListEdit as it stands when this is called.
            MyUndoPush(mstTeiKakeritsuListEdit);
            #endregion
        }


        /// <summary>
        /// 貼り付け時は追加する処理
        /// </summary>
        public override void PasteInsertMasterData()
        {
            #region [処理概略]
            // コピーした行数分の空行を追加する
            // アクティブ行が末尾行の場合は末尾に追加、それ以外は選択行の位置に挿入
            #endregion

            #region [チェック処理]
            if (this.range == null)
            {
                // Without a copied range there is nothing to size the insertion by, so the grid,
                // the list and updateMasterFlg stay untouched.
                return;
            }
            #endregion


            #region [編集前データ保存]

            // アクティブなセルの座標取得
            CellPosition cellPos = ((GcSpreadGrid)(this.masterSpread)).ActiveCellPosition;

            // コピーした行数を取得
            int copyRowCnt = 0;
            // Rows are summed over every copied range. For example, two ranges of 3 and 2 rows
            // give copyRowCnt 5, and that many blank rows are added. With copyRowCnt 0 neither
            // loop runs, but the active cell is still reset and the flag is still set.
            foreach (CellRange rng in this.range)
            {
                // 選択されたセル行カウント
                copyRowCnt += rng.RowCount;
            }

            #endregion

            #region [ 処理部 ]

            int copyCnt;
            int insertRowInxNo;
            // When the active row is the grid's new-row position, the blank rows are appended to
            // the end of the list. Otherwise they are inserted at the selected row.
            if (((GcSpreadGrid)(this.masterSpread)).ActiveRowIndex == ((GcSpreadGrid)(this.masterSpread)).NewRowIndex)
            {
                #region [ アクティブ行が末尾行の場合 ]

                // 貼り付け行分ループ
                for (copyCnt = 1; copyCnt <= copyRowCnt; copyCnt++)
                {
                    // 挿入位置の行番号を取得
                    insertRowInxNo = this.mstTeiKakeritsuListEdit.IndexOf((UdtMstTeiKakeritsuB)(((GcSpreadGrid)(this.masterSpread)).SelectedItem));

                    // The row starts as an insert with the current bukenNo, empty names, null
                    // numbers and rates, DISP_NO 0 and both back-color values 1. Every field is
                    // set before the handler is attached, so building the row sends nothing to
                    // teiKakeritsuMaster_PropertyChanged and UPDATE_CD stays "I".
                    UdtMstTeiKakeritsuB udtMstTeiKakeritsu = new UdtMstTeiKakeritsuB();
                    udtMstTeiKakeritsu.UPDATE_CD = "I";
                    udtMstTeiKakeritsu.BUKEN_NO = this.bukenNo;
                    udtMstTeiKakeritsu.TEI_KAKERITSU_CD = string.Empty;
                    udtMstTeiKakeritsu.TEI_KAKERITSU_NM = string.Empty;
                    udtMstTeiKakeritsu.GENKASHUKEI_NO = null;
                    udtMstTeiKakeritsu.GENKASHUKEI_NM = string.Empty;
                    udtMstTeiKakeritsu.GROUP_NO = null;
                    udtMstTeiKakeritsu.GROUP_NM = string.Empty;
                    udtMstTeiKakeritsu.HYOJUN_RT = null;
                    udtMstTeiKakeritsu.SBUKKEN_RT = null;
                    udtMstTeiKakeritsu.MBUKKEN_RT = null;
                    udtMstTeiKakeritsu.LBUKKEN_RT = null;
                    udtMstTeiKakeritsu.DISP_NO = 0;
                    udtMstTeiKakeritsu.BUNSEKIHYO_NO = null;
                    udtMstTeiKakeritsu.BUNSEKI_NM = string.Empty;
                    udtMstTeiKakeritsu.BUNSEKISHUKEI_NO = null;
                    udtMstTeiKakeritsu.BUNSHU_NM = string.Empty;
                    udtMstTeiKakeritsu.BUGAKARI_BACKCOLOR_KBN = 1;
                    udtMstTeiKakeritsu.TEIKA_BACKCOLOR_KBN = 1;
                    udtMstTeiKakeritsu.MAKER_NM = string.Empty;
                    udtMstTeiKakeritsu.SONOTA_FLG = false;
                    udtMstTeiKakeritsu.MAKER_1_NM = string.Empty;
                    udtMstTeiKakeritsu.MAKER_1_HYOJUN_RT = null;
                    udtMstTeiKakeritsu.MAKER_1_SBUKKEN_RT = null;
                    udtMstTeiKakeritsu.MAKER_1_MBUKKEN_RT = null;
                    udtMstTeiKakeritsu.MAKER_1_LBUKKEN_RT = null;
                    udtMstTeiKakeritsu.MAKER_2_NM = string.Empty;
                    udtMstTeiKakeritsu.MAKER_2_HYOJUN_RT = null;
                    udtMstTeiKakeritsu.MAKER_2_SBUKKEN_RT = null;
                    udtMstTeiKakeritsu.MAKER_2_MBUKKEN_RT = null;
                    udtMstTeiKakeritsu.MAKER_2_LBUKKEN_RT = null;
                    udtMstTeiKakeritsu.MAKER_3_NM = string.Empty;
                    udtMstTeiKakeritsu.MAKER_3_HYOJUN_RT = null;
                    udtMstTeiKakeritsu.MAKER_3_SBUKKEN_RT = null;
                    udtMstTeiKakeritsu.MAKER_3_MBUKKEN_RT = null;
                    udtMstTeiKakeritsu.MAKER_3_LBUKKEN_RT = null;
                    udtMstTeiKakeritsu.MAKER_4_NM = string.Empty;
                    udtMstTeiKakeritsu.MAKER_4_HYOJUN_RT = null;
                    udtMstTeiKakeritsu.MAKER_4_SBUKKEN_RT = null;
                    udtMstTeiKakeritsu.MAKER_4_MBUKKEN_RT = null;
                    udtMstTeiKakeritsu.MAKER_4_LBUKKEN_RT = null;
                    udtMstTeiKakeritsu.MAKER_5_NM = string.Empty;
                    udtMstTeiKakeritsu.MAKER_5_HYOJUN_RT = null;
                    udtMstTeiKakeritsu.MAKER_5_SBUKKEN_RT = null;
                    udtMstTeiKakeritsu.MAKER_5_MBUKKEN_RT = null;
                    udtMstTeiKakeritsu.MAKER_5_LBUKKEN_RT = null;
                    udtMstTeiKakeritsu.MAKER_6_NM = string.Empty;
                    udtMstTeiKakeritsu.MAKER_6_HYOJUN_RT = null;
                    udtMstTeiKakeritsu.MAKER_6_SBUKKEN_RT = null;
                    udtMstTeiKakeritsu.MAKER_6_MBUKKEN_RT = null;
                    udtMstTeiKakeritsu.MAKER_6_LBUKKEN_RT = null;
                    udtMstTeiKakeritsu.MAKER_7_NM = string.Empty;
                    udtMstTeiKakeritsu.MAKER_7_HYOJUN_RT = null;
                    udtMstTeiKakeritsu.MAKER_7_SBUKKEN_RT = null;
                    udtMstTeiKakeritsu.MAKER_7_MBUKKEN_RT = null;
                    udtMstTeiKakeritsu.MAKER_7_LBUKKEN_RT = null;
                    udtMstTeiKakeritsu.MAKER_8_NM = string.Empty;
                    udtMstTeiKakeritsu.MAKER_8_HYOJUN_RT = null;
                    udtMstTeiKakeritsu.MAKER_8_SBUKKEN_RT = null;
                    udtMstTeiKakeritsu.MAKER_8_MBUKKEN_RT = null;
                    udtMstTeiKakeritsu.MAKER_8_LBUKKEN_RT = null;
                    udtMstTeiKakeritsu.MAKER_9_NM = string.Empty;
                    udtMstTeiKakeritsu.MAKER_9_HYOJUN_RT = null;
                    udtMstTeiKakeritsu.MAKER_9_SBUKKEN_RT = null;
                    udtMstTeiKakeritsu.MAKER_9_MBUKKEN_RT = null;
                    udtMstTeiKakeritsu.MAKER_9_LBUKKEN_RT = null;
                    udtMstTeiKakeritsu.MAKER_10_NM = string.Empty;
                    udtMstTeiKakeritsu.MAKER_10_HYOJUN_RT = null;
                    udtMstTeiKakeritsu.MAKER_10_SBUKKEN_RT = null;
                    udtMstTeiKakeritsu.MAKER_10_MBUKKEN_RT = null;
                    udtMstTeiKakeritsu.MAKER_10_LBUKKEN_RT = null;
                    // Attaching the handler makes later user edits on this pasted row update its
                    // status, its lookup names and the redo history, like a loaded row.
                    udtMstTeiKakeritsu.PropertyChanged += this.teiKakeritsuMaster_PropertyChanged;

                    // Add appends after the last data row, so repeated passes stack the blank rows
                    // in order at the end.
                    this.mstTeiKakeritsuListEdit.Add(udtMstTeiKakeritsu);
                }
                #endregion
            }
            else
            {
                #region [ アクティブ行が末尾行でない場合 ]
                // 選択行の位置に挿入
                for (copyCnt = 1; copyCnt <= copyRowCnt; copyCnt++)
                {
                    // The index is read again on every pass because each Insert pushes the
                    // selected row down. With the selected row at index 4 and two rows to paste,
                    // the first blank goes to 4 and the selected row moves to 5. The second blank
                    // then goes to 5, leaving both blanks directly above it, as long as
                    // SelectedItem still refers to that row.
                    insertRowInxNo = this.mstTeiKakeritsuListEdit.IndexOf((UdtMstTeiKakeritsuB)(((GcSpreadGrid)(this.masterSpread)).SelectedItem));

                    // The defaults match the append branch, so a pasted row looks the same
                    // wherever it lands.
                    UdtMstTeiKakeritsuB udtMstTeiKakeritsu = new UdtMstTeiKakeritsuB();
                    udtMstTeiKakeritsu.UPDATE_CD = "I";
                    udtMstTeiKakeritsu.BUKEN_NO = this.bukenNo;
                    udtMstTeiKakeritsu.TEI_KAKERITSU_CD = string.Empty;
                    udtMstTeiKakeritsu.TEI_KAKERITSU_NM = string.Empty;
                    udtMstTeiKakeritsu.GENKASHUKEI_NO = null;
                    udtMstTeiKakeritsu.GENKASHUKEI_NM = string.Empty;
                    udtMstTeiKakeritsu.GROUP_NO = null;
                    udtMstTeiKakeritsu.GROUP_NM = string.Empty;
                    udtMstTeiKakeritsu.HYOJUN_RT = null;
                    udtMstTeiKakeritsu.SBUKKEN_RT = null;
                    udtMstTeiKakeritsu.MBUKKEN_RT = null;
                    udtMstTeiKakeritsu.LBUKKEN_RT = null;
                    udtMstTeiKakeritsu.DISP_NO = 0;
                    udtMstTeiKakeritsu.BUNSEKIHYO_NO = null;
                    udtMstTeiKakeritsu.BUNSEKI_NM = string.Empty;
                    udtMstTeiKakeritsu.BUNSEKISHUKEI_NO = null;
                    udtMstTeiKakeritsu.BUNSHU_NM = string.Empty;
                    udtMstTeiKakeritsu.BUGAKARI_BACKCOLOR_KBN = 1;
                    udtMstTeiKakeritsu.TEIKA_BACKCOLOR_KBN = 1;
                    udtMstTeiKakeritsu.MAKER_NM = string.Empty;
                    udtMstTeiKakeritsu.SONOTA_FLG = false;
                    udtMstTeiKakeritsu.MAKER_1_NM = string.Empty;
                    udtMstTeiKakeritsu.MAKER_1_HYOJUN_RT = null;
                    udtMstTeiKakeritsu.MAKER_1_SBUKKEN_RT = null;
                    udtMstTeiKakeritsu.MAKER_1_MBUKKEN_RT = null;
                    udtMstTeiKakeritsu.MAKER_1_LBUKKEN_RT = null;
                    udtMstTeiKakeritsu.MAKER_2_NM = string.Empty;
                    udtMstTeiKakeritsu.MAKER_2_HYOJUN_RT = null;
                    udtMstTeiKakeritsu.MAKER_2_SBUKKEN_RT = null;
                    udtMstTeiKakeritsu.MAKER_2_MBUKKEN_RT = null;
                    udtMstTeiKakeritsu.MAKER_2_LBUKKEN_RT = null;
                    udtMstTeiKakeritsu.MAKER_3_NM = string.Empty;
                    udtMstTeiKakeritsu.MAKER_3_HYOJUN_RT = null;
                    udtMstTeiKakeritsu.MAKER_3_SBUKKEN_RT = null;
                    udtMstTeiKakeritsu.MAKER_3_MBUKKEN_RT = null;
                    udtMstTeiKakeritsu.MAKER_3_LBUKKEN_RT = null;
                    udtMstTeiKakeritsu.MAKER_4_NM = string.Empty;
                    udtMstTeiKakeritsu.MAKER_4_HYOJUN_RT = null;
                    udtMstTeiKakeritsu.MAKER_4_SBUKKEN_RT = null;
                    udtMstTeiKakeritsu.MAKER_4_MBUKKEN_RT = null;
                    udtMstTeiKakeritsu.MAKER_4_LBUKKEN_RT = null;
                    udtMstTeiKakeritsu.MAKER_5_NM = string.Empty;
                    udtMstTeiKakeritsu.MAKER_5_HYOJUN_RT = null;
                    udtMstTeiKakeritsu.MAKER_5_SBUKKEN_RT = null;
                    udtMstTeiKakeritsu.MAKER_5_MBUKKEN_RT = null;
                    udtMstTeiKakeritsu.MAKER_5_LBUKKEN_RT = null;
                    udtMstTeiKakeritsu.MAKER_6_NM = string.Empty;
                    udtMstTeiKakeritsu.MAKER_6_HYOJUN_RT = null;
                    udtMstTeiKakeritsu.MAKER_6_SBUKKEN_RT = null;
                    udtMstTeiKakeritsu.MAKER_6_MBUKKEN_RT = null;
                    udtMstTeiKakeritsu.MAKER_6_LBUKKEN_RT = null;
                    udtMstTeiKakeritsu.MAKER_7_NM = string.Empty;
                    udtMstTeiKakeritsu.MAKER_7_HYOJUN_RT = null;
                    udtMstTeiKakeritsu.MAKER_7_SBUKKEN_RT = null;
                    udtMstTeiKakeritsu.MAKER_7_MBUKKEN_RT = null;
                    udtMstTeiKakeritsu.MAKER_7_LBUKKEN_RT = null;
                    udtMstTeiKakeritsu.MAKER_8_NM = string.Empty;
                    udtMstTeiKakeritsu.MAKER_8_HYOJUN_RT = null;
                    udtMstTeiKakeritsu.MAKER_8_SBUKKEN_RT = null;
                    udtMstTeiKakeritsu.MAKER_8_MBUKKEN_RT = null;
                    udtMstTeiKakeritsu.MAKER_8_LBUKKEN_RT = null;
                    udtMstTeiKakeritsu.MAKER_9_NM = string.Empty;
                    udtMstTeiKakeritsu.MAKER_9_HYOJUN_RT = null;
                    udtMstTeiKakeritsu.MAKER_9_SBUKKEN_RT = null;
                    udtMstTeiKakeritsu.MAKER_9_MBUKKEN_RT = null;
                    udtMstTeiKakeritsu.MAKER_9_LBUKKEN_RT = null;
                    udtMstTeiKakeritsu.MAKER_10_NM = string.Empty;
                    udtMstTeiKakeritsu.MAKER_10_HYOJUN_RT = null;
                    udtMstTeiKakeritsu.MAKER_10_SBUKKEN_RT = null;
                    udtMstTeiKakeritsu.MAKER_10_MBUKKEN_RT = null;
                    udtMstTeiKakeritsu.MAKER_10_LBUKKEN_RT = null;
                    // Hooked after initialization, for the same reason as in the append branch.
                    udtMstTeiKakeritsu.PropertyChanged += this.teiKakeritsuMaster_PropertyChanged;

                    // Inserting at the selected row's index places the new row directly before it
                    // in the list.
                    this.mstTeiKakeritsuListEdit.Insert(insertRowInxNo, udtMstTeiKakeritsu);
                }
                #endregion
            }

            // 編集前データ退避分再設定
            ((GcSpreadGrid)(this.masterSpread)).ActiveCellPosition = cellPos;

            #endregion

            #region [フラグ変更]
            // マスタ更新フラグ
            this.updateMasterFlg = true;
            #endregion
        }

        /// <summary>
        /// 定率設定マスタ初期化
        /// </summary>
        public async void teiKakeritsuMasterInitialize()
        {
            #region [ 処理部 ]

            //フォーカス設定
            this.masterSpread.Focus();

            //List初期化
            this.importMstTeiKakeritsuList.Clear();
            // Undo and redo history refer to the list that is about to be replaced, so they are
            // emptied before the new data is loaded and bound. Because the method is async void,
            // callers cannot await it, and code after the call may run before the lists below are
            // loaded.
            UndoList.Clear();
            RedoList.Clear();

            // 定率設定マスタリスト取得
            this.mstTeiKakeritsuList = await this.GetMstData();

            // マスタ文字列取得
            this.mstHanyoMeishoList = await this.GetMstHanyoMeishoList();

            // マスタ文字列明細取得
            this.mstHanyoMeishoDetailList = await this.GetMstHanyoMeishoDetailList();

            // グループ名称取得
            this.mstGroupNMList = await this.GetGroupNameAsync();

            // グリッド表示変更用にコピー作成
            this.mstTeiKakeritsuListEdit = SYMETEC_COMMON_LIB.Utility.CommonUtility.DeepCopy(new ObservableCollection<UdtMstTeiKakeritsuB>(this.mstTeiKakeritsuList));

            //変更時イベント設定
            foreach(UdtMstTeiKakeritsuB udt in mstTeiKakeritsuListEdit)
            {
                // Handlers are attached only after the copy is built, so loading the rows never
                // marks them as changed or sets updateMasterFlg.
                udt.PropertyChanged += this.teiKakeritsuMaster_PropertyChanged;
            }



            // The active cell is captured before ItemsSource is replaced, so the cursor can be
            // kept when the reloaded grid is still long enough.
            CellPosition cellPos = ((GcSpreadGrid)(this.masterSpread)).ActiveCellPosition;

            //グリッドにリストを設定
            ((GcSpreadGrid)(this.masterSpread)).ItemsSource = this.mstTeiKakeritsuListEdit;

            // The position is kept only if its row still exists. For example, active row 10 with a
            // reload that leaves 8 rows fails this check and moves the cursor to cell (0, 0).
            if(((GcSpreadGrid)(this.masterSpread)).RowCount > cellPos.Row)
            {
                ((GcSpreadGrid)(this.masterSpread)).ActiveCellPosition = cellPos;
            }
            else
            {
                ((GcSpreadGrid)(this.masterSpread)).ActiveCellPosition = new CellPosition(0, 0);
            }

            #endregion

        }

    }
}
