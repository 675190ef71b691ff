/*
 * Private helpers of the E100_040_HyoshiSakusei screen that drive its GrapeCity spread grid: they
 * map keyboard shortcuts onto the grid's commands and build and edit the grid rows, held per
 * MOTO_TEI_KBN in propDispUchiwakeList. Rows come from WsHyoshiData by dropping entries whose
 * UPDATE_CD is "D", sorting by DISP_NO and pairing each header with its detail and tekiyo records.
 * New rows get a temporary KARI_UCHIWAKE_NO from getKariUchiwakeNo, and their DISP_NO values are
 * then renumbered by grid position. undoList and redoList are shared with the undo and redo
 * commands, and insertNewRow records undo state before it changes any list.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Input;
using K_ESCOMPASS_CLIENT.Command;
using K_ESCOMPASS_COMMON_LIB.DataObject.WebService;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using K_ESCOMPASS_COMMON_LIB.DataObject.DObject;
using SYMETEC_COMMON_LIB.DataObject.UserDataType;
using GrapeCity.Windows.SpreadGrid;

namespace K_ESCOMPASS_CLIENT.View
{
    /// <summary>
    /// E100_040_HyoshiSakusei.xaml の相互作用ロジック
    /// </summary>
    public partial class E100_040_HyoshiSakusei
    {
        #region プライベート関数

        /// <summary>
        /// Undoリストを格納するコレクションを初期化
        /// </summary>
        private void clearUndoRedoList()
        {
            // Clear keeps the same list instances that setInputBindings gave to E100_040_Undo and
            // E100_040_Redo, so those commands still see the live lists after a reset.
            this.undoList.Clear();
            this.redoList.Clear();
        }

        /// <summary>
        /// コマンドを動作できるように設定
        /// </summary>
        private void setInputBindings()
        {
            // ショートカットから使用不可にするメニュー情報
            var noneComm = new Z000_None();
            // Ctrl+Insert, Shift+Delete and Shift+Insert are the grid's alternate copy, cut and
            // paste keys; binding them to Z000_None keeps them from reaching the grid, so
            // clipboard work only goes through the Ctrl+C/X/V commands below, which record undo
            // state.
            this.setInputBinding(noneComm, null, Key.Insert, ModifierKeys.Control);
            this.setInputBinding(noneComm, null, Key.Delete, ModifierKeys.Shift);
            this.setInputBinding(noneComm, null, Key.Insert, ModifierKeys.Shift);

            // 改行時のカーソル移動（下・右の切り替え）
            var commandCellMove = new E100_040_CellMove(this, this.varMoveFlg);
            this.setInputBinding(commandCellMove, null, Key.Return, null);

            // BackSpaceキーで前のセルへ移動
            if (K_ESCOMPASS_CLIENT.Properties.Settings.Default.ENV_BACKSPACE_MOVE_PREV)
            {
                // Backspace is rebound only when ENV_BACKSPACE_MOVE_PREV is true; otherwise the
                // grid keeps its default Backspace handling.
                this.setInputBinding(this.spread.NavigationCommands.MovePrevious, null, Key.Back, null);
            }

            #region 独自のショートカット
            // 先頭行へ移動
            var commandRowmove = new E100_040_RowMove(this, true);
            this.setInputBinding(commandRowmove, null, Key.B, ModifierKeys.Control);
            commandRowmove = new E100_040_RowMove(this, false);
            // Ctrl+N uses the same command class as Ctrl+B, with the flag set to false.
            this.setInputBinding(commandRowmove, null, Key.N, ModifierKeys.Control);

            // Undo処理
            var commandUndo = new E100_040_Undo(this, this.undoList);
            // Undo and Redo get the list instances that clearUndoRedoList empties and
            // addUndoAndClearRedo fills.
            this.setInputBinding(commandUndo, null, Key.Z, ModifierKeys.Control);

            // Redo処理
            var commandRedo = new E100_040_Redo(this, this.redoList);
            this.setInputBinding(commandRedo, null, Key.Y, ModifierKeys.Control);

            // Cut・Copy処理
            var commandCutAndCopy = new E100_040_CutAndCopy(this, CLIPDATA_OPERATE_TYPE.Copy);
            this.setInputBinding(commandCutAndCopy, null, Key.C, ModifierKeys.Control);
            commandCutAndCopy = new E100_040_CutAndCopy(this, CLIPDATA_OPERATE_TYPE.Cut);
            // Copy and Cut share one command class and differ only by the CLIPDATA_OPERATE_TYPE
            // given here.
            this.setInputBinding(commandCutAndCopy, null, Key.X, ModifierKeys.Control);

            // Paste処理
            var commandPaste = new E100_040_Paste(this, CLIPDATA_OPERATE_TYPE.Paste);
            this.setInputBinding(commandPaste, null, Key.V, ModifierKeys.Control);

            // Clear処理
            var commandClear = new E100_040_Clear(this);
            // Plain Delete and Shift+Delete are separate gestures, so this binding and the
            // Z000_None one above both apply.
            this.setInputBinding(commandClear, null, Key.Delete, null);
            #endregion
        }

        /// <summary>
        /// InputBindingの設定
        /// </summary>
        /// <param name="cmd">コマンド</param>
        /// <param name="parameter">パラメータ</param>
        /// <param name="key">キー名</param>
        /// <param name="modKey">修飾キー名</param>
        private void setInputBinding(ICommand cmd, object parameter, Key key, ModifierKeys? modKey)
        {
            // ショートカット定義
            KeyGesture kg = null;
            // A null modifier gives a bare-key gesture, as used for Return, Back and Delete.
            if (modKey == null)
            {
                // キー
                kg = new KeyGesture(key);
            }
            else
            {
                // キー + 修飾キー
                kg = new KeyGesture(key, (ModifierKeys)modKey);
            }
            InputBinding ib = new InputBinding(cmd, kg);
            if (parameter != null)
            {
                ib.CommandParameter = parameter;
            }
            // The bindings sit on the spread's InputBindings, so they act only while keyboard
            // focus is inside the grid.
            this.spread.InputBindings.Add(ib);
        }

        /// <summary>
        /// 内訳1行取得で記事ごとに各行情報を取得
        /// </summary>
        private ObservableCollection<DObjHyoshiView> getUchiwake1Row(WsHyoshiData hyoshiData, int mototeiKbn)
        {
            // 各スプレッド行情報を格納するリスト
            var hyoshiViewList = new ObservableCollection<DObjHyoshiView>();

            // 内訳表示情報を取得
            var IOHyoshiInfList = this.getHyoshiInf(hyoshiData);
            // getHyoshiInf returns a deferred query, so its filter and sort run here, on
            // HyoshiList as it is now.
            foreach (var IOHyoshiInf in IOHyoshiInfList)
            {
                DObjHyoshiView prmDObjHyoshiView = this.getUchiwakeKihonList(hyoshiData, IOHyoshiInf, mototeiKbn);
                // Headers for which getUchiwakeKihonList returns null are dropped, so the result
                // can be shorter than the list of non-deleted headers.
                if (prmDObjHyoshiView != null)
                {
                    // 各スプレッド行情報をリストに格納
                    hyoshiViewList.Add(prmDObjHyoshiView);
                }
            }
            return hyoshiViewList;
        }

        /// <summary>
        /// 内訳表示行情報から削除行以外の項目を抽出し
        /// 表示番号順に並び替え
        /// </summary>
        private IEnumerable<UdtIOHyoshiInf> getHyoshiInf(WsHyoshiData hyoshiData)
        {
            // 削除行以外の項目を抽出
            // 表示番号順に並び替え
            var result = hyoshiData.HyoshiList
                .Where(X => X.UPDATE_CD != "D")
                .OrderBy(X => X.DISP_NO);
            // An UPDATE_CD of null also passes the filter, because only the exact value "D" is
            // excluded.
            return result;
        }

        /// <summary>
        /// 1つの内訳行情報を取得
        /// </summary>
        private UdtIOHyoshiDetail getUchiwakeDetailList(WsHyoshiData hyoshiData, UdtIOHyoshiInf IOHyoshiInf, int mototeiKbn)
        {
            var IOHyoshiDetail = new UdtIOHyoshiDetail();
            
            // 内訳表示行情報から引数にマッチする項目を抽出
            var result = hyoshiData.UdtIOHyoshiDetailList
                .Where(X =>
                    ((((X.UPDATE_CD == null || X.UPDATE_CD == "U") && X.UCHIWAKE_NO == IOHyoshiInf.UCHIWAKE_NO)
                    || (X.UPDATE_CD == "I" && X.KARI_UCHIWAKE_NO == IOHyoshiInf.KARI_UCHIWAKE_NO))
                    && X.MOTO_TEI_KBN == mototeiKbn));

            // Saved rows (UPDATE_CD null or "U") are matched by UCHIWAKE_NO and inserted rows
            // ("I") by KARI_UCHIWAKE_NO, always within the same MOTO_TEI_KBN. Example: a detail
            // with "I", KARI_UCHIWAKE_NO 5 and MOTO_TEI_KBN 1 pairs with a header whose
            // KARI_UCHIWAKE_NO is 5 when mototeiKbn is 1. A detail with "D" never matches, and
            // when nothing matches the method returns null.
            if (result.Count() > 0)
            {
                IOHyoshiDetail = result.First();
                return IOHyoshiDetail;
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// 摘要区分ごとに内訳摘要情報を取得
        /// </summary>
        private IEnumerable<UdtIOHyoshiTekiyo> getUchiwakeTekiyoList(WsHyoshiData hyoshiData, UdtIOHyoshiDetail IOUchiwakeDetail)
        {
            // 内訳摘要情報から引数に与えた内訳番号、元帳区分が合致する行を抽出
            // 表示番号順に並び替え
            var result = hyoshiData.UdtIOHyoshiTekiyoList
                .Where(X => X.UPDATE_CD != "D"
                    && (X.UCHIWAKE_NO ?? X.KARI_UCHIWAKE_NO) == (IOUchiwakeDetail.UCHIWAKE_NO ?? IOUchiwakeDetail.KARI_UCHIWAKE_NO)
                    && X.MOTO_TEI_KBN == IOUchiwakeDetail.MOTO_TEI_KBN)
                .OrderBy(X => X.DISP_NO);
            // On both sides the key is UCHIWAKE_NO when it is set and KARI_UCHIWAKE_NO otherwise,
            // so tekiyo rows for a row not yet saved are found by its temporary number.
            return result;
        }

        /// <summary>
        /// 使用していない新しい内訳番号を取得してくる
        /// </summary>
        private long getKariUchiwakeNo(ObservableCollection<DObjHyoshiView> hyoshiViewList)
        {
            // 新しい内訳番号取得
            if (hyoshiViewList.Any())
            {
                // 最大の内訳番号を取得
                long? dispNo = hyoshiViewList.Select(x => x.HyoshiKihon.UCHIWAKE_NO).Concat(hyoshiViewList.Select(x => x.HyoshiKihon.KARI_UCHIWAKE_NO)).Max();
                // Max skips nulls and returns null only when every number in both columns is null.
                // Example: UCHIWAKE_NO {3, null} and KARI_UCHIWAKE_NO {null, 8} give 8, so 9 is
                // returned. Rows marked "D" are still counted, so their numbers are not handed out
                // again.
                if (dispNo == null)
                {
                    dispNo = 1;
                }
                else
                {
                    dispNo++;
                }
                return dispNo.Value;
            }

            // 現在使用して最も新しい内訳番号に1を加算したものを返す
            // なければ初期値の1を返す
            return 1;
        }

        /// <summary>
        /// 引数のリスト情報で表示番号を振り直す
        /// </summary>
        private void resetHyoshiKihonDispNo(ObservableCollection<DObjHyoshiView> hyoshiViewList, int kanriEdaban)
        {
            // 順に番号を当てはめていく
            int nextDispNo = 1;
            // Each row's index is taken before filtering, so ordering by Key follows the row's
            // current grid position, not its old DISP_NO. Only rows of type "M" or null on the
            // given KanriRowEdaban are numbered. Example: "M", another type, then null gives
            // DISP_NO 1, unchanged, 2.
            var lists = hyoshiViewList
                .Select((n, index) => new { index, n })
                .ToDictionary(n => n.index, n => n.n)
                .Where(X =>
                    (X.Value.KanriRowType == "M" || X.Value.KanriRowType == null)
                    && X.Value.KanriRowEdaban == kanriEdaban)
                .OrderBy(X => X.Key)
                .Select(X => X.Value.HyoshiKihon);
            foreach (var HyoshiKihon in lists)
            {
                // HyoshiKihon is the object held by the row, so the new number shows on the row
                // itself.
                HyoshiKihon.DISP_NO = nextDispNo;
                nextDispNo++;
            }
        }

        /// <summary>
        /// 選択行の上に一行挿入する
        /// </summary>
        private void insertNewRow(int uchiwakeShubetsuKbn)
        {
            // UndoRedo作成
            this.addUndoAndClearRedo();

            // 選択範囲の最初のRowを取得
            int row = this.spread.SelectedRanges[0].Row;
            
            // 選択範囲の行数を取得
            int selectRowCount = this.spread.SelectedRanges[0].RowCount;
            
            // 物件番号の取得
            int bukenNo = this.projectBuken.BUKEN_NO.GetValueOrDefault();

            // 選択範囲行数分新しい内訳表示情報を追加
            for (int selectRowCountLoopCnt = 0; selectRowCountLoopCnt < selectRowCount; selectRowCountLoopCnt++)
            {
                // 使用していないKariUchiwakeNoを取得
                long kariSynoMex = this.getKariUchiwakeNo(this.propDispUchiwakeList[(int)this.motoTei.SelectedValue]);

                // 元帳区分ごとに追加
                foreach (var items in this.motoTeiKbnList)
                {
                    // 各項目のデータを準備
                    int MOTO_TEI_KBN = (int)items.HANYO_MEISHO_KBN;
                    List<UdtIOHyoshiInf> IOHyoshiInfList = new List<UdtIOHyoshiInf>();
                    List<UdtIOHyoshiDetail> IOHyoshiDetailList = new List<UdtIOHyoshiDetail>();

                    // 内訳表示情報を作成
                    var DObjHyoshiView = new DObjHyoshiView(MOTO_TEI_KBN, this.oyaUchiwakeNo);
                    // "D" is the state newHyoshiRowKakutei gives to confirmed rows, so its search
                    // for "N" never picks up rows inserted here.
                    DObjHyoshiView.KanriRowState = "D";
                    // Kinds 0 and 3 get a null type and all others get "M"; resetHyoshiKihonDispNo
                    // renumbers both kinds.
                    if (uchiwakeShubetsuKbn == 0 || uchiwakeShubetsuKbn == 3)
                    {
                        DObjHyoshiView.KanriRowType = null;
                    }
                    else
                    {
                        DObjHyoshiView.KanriRowType = "M";
                    }
                    DObjHyoshiView.KanriRowEdaban = 0;
                    DObjHyoshiView.KanriUchiwakeNo = kariSynoMex;

                    DObjHyoshiView.HyoshiKihon.BUKEN_NO = bukenNo;
                    DObjHyoshiView.HyoshiKihon.HYOSHI_NO = this.hyoshiNo;
                    DObjHyoshiView.HyoshiKihon.KARI_UCHIWAKE_NO = kariSynoMex;
                    DObjHyoshiView.HyoshiKihon.UCHIWAKE_SHUBETSU_KBN = uchiwakeShubetsuKbn;
                    DObjHyoshiView.HyoshiKihon.PRINT_AUTOKIGO_SKIP_FLG = false;

                    DObjHyoshiView.HyoshiKihon.KEI_KBN = null;

                    // UPDATE_CD "I" on header and detail makes getUchiwakeDetailList pair them
                    // through KARI_UCHIWAKE_NO.
                    DObjHyoshiView.HyoshiKihon.UPDATE_CD = "I";
                    IOHyoshiInfList.Add(DObjHyoshiView.HyoshiKihon);

                    // 内訳明細情報を作成
                    DObjHyoshiView.HyoshiDetail.MOTO_TEI_KBN = MOTO_TEI_KBN;
                    DObjHyoshiView.HyoshiDetail.BUKEN_NO = bukenNo;
                    DObjHyoshiView.HyoshiDetail.HYOSHI_NO = this.hyoshiNo;
                    DObjHyoshiView.HyoshiDetail.UCHIWAKE_SU_UCHI_KBN = 0;
                    DObjHyoshiView.HyoshiDetail.KARI_UCHIWAKE_NO = kariSynoMex;

                    DObjHyoshiView.HyoshiDetail.UPDATE_CD = "I";
                    IOHyoshiDetailList.Add(DObjHyoshiView.HyoshiDetail);
                    
                    // スプレッドの指定行にDObjHyoshiViewを追加
                    this.propDispUchiwakeList[MOTO_TEI_KBN].Insert(row, DObjHyoshiView);
                    
                    // 表示番号を再振り分けする
                    resetHyoshiKihonDispNo(this.propDispUchiwakeList[MOTO_TEI_KBN], 0);
                }

                // 挿入行を変更
                row++;
            }
        }

        /// <summary>
        /// 新しい内訳情報を追加
        /// </summary>
        private long insertNewUchiwakeRow(ObservableCollection<DObjHyoshiView> hyoshiViewList, int bukenNo, long? uchiwakeNoOya, long? kariSynoMex, int mototeiKbn)
        {
            // 新しい内訳番号を取得する
            long kariUchiwakeNo = ((kariSynoMex == null) ? this.getKariUchiwakeNo(hyoshiViewList) : kariSynoMex.Value);
            
            // 新しい内訳表示情報を作成して追加
            var DObjHyoshiView = new DObjHyoshiView(mototeiKbn, this.oyaUchiwakeNo);
            // "N" marks the row as the pending new row that newHyoshiRowKakutei later finds.
            DObjHyoshiView.KanriRowState = "N";
            DObjHyoshiView.KanriRowType = "M";
            DObjHyoshiView.KanriRowEdaban = 0;
            DObjHyoshiView.KanriUchiwakeNo = kariUchiwakeNo;
            DObjHyoshiView.initHyoshi(bukenNo, uchiwakeNoOya, kariUchiwakeNo, 3, null, string.Empty, this.hyoshiNo);
            
            DObjHyoshiView.HyoshiKihon.PRINT_AUTOKIGO_SKIP_FLG = false;
            
            DObjHyoshiView.HyoshiDetail.UCHIWAKE_SU_UCHI_KBN = 0;
            // Unlike insertNewRow, this appends to the end of the list instead of inserting at a
            // position.
            hyoshiViewList.Add(DObjHyoshiView);

            // 使用した内訳番号を返す
            return kariUchiwakeNo;
        }

        /// <summary>
        /// 新規行を確定させた行の再構成
        /// </summary>
        private int? newHyoshiRowKakutei(ObservableCollection<DObjHyoshiView> hyoshiViewList, int mototeiKbn, int? dispNo)
        {
            // 新規行を確定させる
            var newHyoshiViewRow = hyoshiViewList.Where(X => X.KanriRowState == "N").First();
            UdtIOHyoshiInf IUHyoshiInf_new = newHyoshiViewRow.HyoshiKihon;

            // 表示番号の指定がなければ
            if (dispNo == null)
            {
                // 削除行以外の最大の値を利用する
                long? MAX_DispNo = hyoshiViewList.Where(item => item.HyoshiKihon.UPDATE_CD != "D").Select(item => item.HyoshiKihon.DISP_NO).Max();
                // Rows not marked "D" with a null DISP_NO are skipped by Max. Example: values 1, 2
                // and null give 2, which is assigned as is; with no values at all, 1 is used.
                if (MAX_DispNo == null)
                {
                    MAX_DispNo = 1;
                }
                dispNo = (int)MAX_DispNo;
            }
            IUHyoshiInf_new.DISP_NO = dispNo;
            
            // DBにInsertさせるための必要情報 
            IUHyoshiInf_new.UPDATE_CD = "I";
            // Marking both header and detail "I" puts them in the set of rows that
            // getUchiwakeDetailList matches by KARI_UCHIWAKE_NO.
            newHyoshiViewRow.HyoshiDetail.UPDATE_CD = "I";

            // 新規登録済行
            newHyoshiViewRow.KanriRowState = "D";

            // The number actually assigned is returned, whether the caller passed it in or it was
            // computed above.
            return dispNo;
        }
        #endregion
    }
}
