/*
 * Builds the save request for edited item rows, moves the tree selection among the root's direct
 * children, switches screen state around heavy processing, reapplies status colours and picks
 * comment background brushes. createWritePrm reads MeisaiData, keeps rows marked "U", and turns
 * each changed tekiyo text into delete or per-line insert entries through
 * newUdtKamokubetsuTekiyoPrm. MoveTree reads TreeData and CurrentNode and changes the selection
 * only by setting IsSelected on a node. Shared state includes MeisaiData, TreeData, CurrentNode
 * and IsInModeSwitching.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Data;
using System.Linq;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
using K_ESCOMPASS_CLIENT_CUSTOM;
using SYMETEC_COMMON_LIB.Utility;
using K_ESCOMPASS_CLIENT_LIB;
using K_ESCOMPASS_CLIENT.Command;
using GrapeCity.Windows.SpreadGrid;
using K_ESCOMPASS_COMMON_LIB;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using K_ESCOMPASS_COMMON_LIB.DataObject.WebService;
using K_ESCOMPASS_CLIENT.View;
using GC_CLIENT_CUSTOM;
using SYMETEC_COMMON_LIB.DataObject.ViewModel;

namespace K_ESCOMPASS_CLIENT.Model
{
    public partial class E010_KamokubetsuControl
    {
        #region Properties
        #endregion Properties

        #region Private method

        /// <summary>
        /// 行詳細入力
        /// </summary>
        /// <param name="udtKamoku"></param>
        /// <returns></returns>
        private async Task<bool> InputKamokubetsuDetailAsync(UdtKamokubetsuMeisaiListRet udtKamoku)
        {
            // Wraps true in an already completed task, so a caller awaiting it continues at once.
            return await Task.FromResult(true);
        }

        /// <summary>
        /// 更新要求パラメータ作成
        /// </summary>
        /// <returns></returns>
        private WsWriteKamokubetsuMeisaiPrm createWritePrm()
        {
            var wsPrm = new WsWriteKamokubetsuMeisaiPrm();
            // Every "U" row goes into the request's meisai list, including rows whose tekiyo text
            // did not change.
            var kamokus = MeisaiData.Where(A => A.UPDATE_CD == "U").ToList();
            // Only rows whose before and after tekiyo text differ produce tekiyo entries; string
            // != compares by value, so null versus empty still counts as a change.
            var changes = kamokus.Where(A => A.BEFORE_TEKIYO_NM != A.AFTER_TEKIYO_NM).ToList();
            var teki = new List<UdtKamokubetsuTekiyoPrm>();
            UdtKamokubetsuTekiyoPrm tmp = null;
            foreach(var kmk in changes)
            {
                // A null after-text becomes one "D" entry carrying the before values; an empty
                // string is not null and instead yields a single "I" entry with empty text.
                if (kmk.AFTER_TEKIYO_NM == null)
                {
                    tmp = newUdtKamokubetsuTekiyoPrm(kmk);
                    tmp.UPDATE_CD = "D";
                    teki.Add(tmp);
                    continue;
                }
                // StringSplitOptions.None keeps empty pieces, so text split into two lines gives
                // two "I" entries with AFTER_DISP_NO 1 and 2, and a trailing CRLF adds a third,
                // empty entry.
                var tekiSplt = kmk.AFTER_TEKIYO_NM.Split(new string[] { CRLF }, StringSplitOptions.None);
                for (int i = 0; i < tekiSplt.Length; i++)
                {
                    tmp = newUdtKamokubetsuTekiyoPrm(kmk);
                    tmp.UPDATE_CD = "I";
                    tmp.AFTER_DISP_NO = i + 1;
                    tmp.AFTER_TEKIYO_NM = tekiSplt[i];
                    // SEQ_NO is copied only for insert entries; the delete entry keeps whatever
                    // default the initializer leaves.
                    tmp.SEQ_NO = kmk.SEQ_NO;
                    teki.Add(tmp);
                }
            }

            wsPrm.KamokubetsuMeisaiList = kamokus;
            wsPrm.KamokubetsuTekiyoList = teki;
            return wsPrm;
        }

        /// <summary>
        /// 適用データ作成
        /// </summary>
        /// <param name="udtKamoku"></param>
        /// <returns></returns>
        private UdtKamokubetsuTekiyoPrm newUdtKamokubetsuTekiyoPrm(UdtKamokubetsuMeisaiListRet udtKamoku)
        {
            // Copies only the key columns and the before values; UPDATE_CD, AFTER_DISP_NO,
            // AFTER_TEKIYO_NM and SEQ_NO are left for the caller to set.
            return new UdtKamokubetsuTekiyoPrm()
            {
                BUKEN_NO = udtKamoku.BUKEN_NO,
                MOTO_TEI_KBN = udtKamoku.MOTO_TEI_KBN,
                SHUMOKU_CD = udtKamoku.SHUMOKU_CD,
                KAMOKU_CD = udtKamoku.KAMOKU_CD,
                NAIGAI_KBN = udtKamoku.NAIGAI_KBN,
                BEFORE_BUI_NM = udtKamoku.BEFORE_BUI_NM,
                BEFORE_MEISHO_CD = udtKamoku.BEFORE_MEISHO_CD,
                BEFORE_MEISAI_NM = udtKamoku.BEFORE_MEISAI_NM,
                BEFORE_TEKIYO_CD = udtKamoku.BEFORE_TEKIYO_CD,
                BEFORE_TEKIYO_NM = udtKamoku.BEFORE_TEKIYO_NM,
                BEFORE_TANI_CD = udtKamoku.BEFORE_TANI_CD,
                BEFORE_TANI_NM = udtKamoku.BEFORE_TANI_NM,
                BEFORE_MEISAI_TN = udtKamoku.BEFORE_MEISAI_TN,
            };
        }
        #endregion Private method

        #region Publick method

        /// <summary>
        /// ツリー上下移動
        /// </summary>
        /// <param name="moveKbn"></param>
        public bool MoveTree(E010_MitsumoriCommon.MOVE_TREE moveKbn)
        {
            // First() throws on an empty TreeData; the first node acts as the parent, and sibling
            // searches below use only its direct children.
            var parentNode = TreeData.First();
            var collSpread = Spread;
            switch (moveKbn)
            {
                //親ノードへ移動
                case E010_MitsumoriCommon.MOVE_TREE.UPPER_NODE:
                    // A node with null Children is treated as a leaf, and only from a leaf does
                    // this select the parent.
                    if (CurrentNode.Children == null)
                        parentNode.IsSelected = true;
                    break;
                //最も下位なノードへ移動
                case E010_MitsumoriCommon.MOVE_TREE.UNDER_NODE:
                    // Selects the parent's first child, and only when the current node has
                    // children.
                    if (CurrentNode.Children != null
                        && parentNode.Children.Count() > 0)
                        parentNode.Children.First().IsSelected = true;
                    break;
                //カレントの一つ前のツリーへ移動
                case E010_MitsumoriCommon.MOVE_TREE.UP:
                    if (CurrentNode.Children == null)
                    {
                        //同階層のツリーのコレクションを作る
                        var tmpColl = parentNode.Children.Select((n, index) => new { index, n }).ToDictionary(n => n.index, n => n.n);
                        //カレントノードの番号
                        var selNode = tmpColl.Where(A => A.Value.Equals(CurrentNode)).First();
                        //カレントノードの一つ前に位置するノードを取得
                        var prevNode = (tmpColl.Where(A => A.Key < selNode.Key).OrderByDescending(A => A.Key).Select(A => A.Value)
                                                    .DefaultIfEmpty(null)).First();
                        if (prevNode != null)
                            prevNode.IsSelected = true;
                    }
                    break;
                //カレントの一つ後のツリーへ移動
                case E010_MitsumoriCommon.MOVE_TREE.DOWN:
                    if (CurrentNode.Children == null)
                    {
                        //同階層のツリーのコレクションを作る
                        var tmpColl = parentNode.Children.Select((n, index) => new { index, n }).ToDictionary(n => n.index, n => n.n);
                        //カレントノードの番号
                        var selNode = tmpColl.Where(A => A.Value.Equals(CurrentNode)).First();
                        //カレントノードの一つ後に位置するノードを取得
                        var nextNode = (tmpColl.Where(A => A.Key > selNode.Key).OrderBy(A => A.Key).Select(A => A.Value)
                                                    .DefaultIfEmpty(null)).First();
                        if (nextNode != null)
                            nextNode.IsSelected = true;
                    }
                    break;
            }
            // Returns true whether or not the selection moved.
            return true;
        }

        /// <summary>
        /// 画面状態切替で使用する高負荷処理呼出の前後画面状態切替内部呼出
        /// </summary>
        /// <param name="toEnabledState">いずれの状態に切り替えるかのbool値(有効化:true, 無効化:false)</param>
        private void changeScreenStateOnHighLoadProc(bool toEnabledState)
        {
            // During mode switching the method returns before touching the header, footer or
            // command state.
            if (IsInModeSwitching)
            {
                //初期表示の表示モードセットアップ時、何もしない。
                return;
            }

            //親Viewのヘッダーとフッターを無効化/有効化
            Panel.Win.ChangeScreenStateOnHighLoadProc(toEnabledState);

            // InvalidateRequerySuggested makes WPF re-evaluate CanExecute for commands, so buttons
            // re-enable even when no data event would trigger it.
            if (toEnabledState)
            {
                //再表示か新規データ生成イベントが発生する場合もコマンドを無効化に切り替える必要がある為に、
                //ここで新規データ生成イベント等が発生しない形式であっても必ずコマンド有効化のタイミングを強制的に引き起こすように再描画を促す
                CommandManager.InvalidateRequerySuggested();
            }
        }

        /// <summary>
        /// 科目別の内容が変更された時
        /// </summary>
        /// <param name="parameter"></param>
        public void KamokubetsuColorChanged(object parameter)
        {
            //科目別の「明細名称」「適用」「単位」の背景色はステータスにより色が変更になるので再設定を行う
            var wkKamokubetsu = new E010_010_KamokubetsuFunc(Win);
            // A new function object is created on each call with Win, and the parameter is passed
            // through unchanged.
            wkKamokubetsu.Execute(parameter);
        }

        /// <summary>
        /// コメントの背景色を返す。
        /// </summary>
        /// <param name="intColor"></param>
        /// <param name="mainBrush"></param>
        /// <returns></returns>
        private Brush getCommentBrush(int? intColor, Brush mainBrush)
        {
            // An explicit colour value takes precedence; otherwise the main brush is used, or
            // white when that is null.
            if (intColor != null)
            {
                return new SolidColorBrush(CommonUtility.Int2Color((int)intColor));
            }
            else
            {
                if (mainBrush == null)
                {
                    return new SolidColorBrush(Colors.White);
                }
                else
                {
                    return mainBrush;
                }
            }
        }
        #endregion Publick method

    }
}
