// Another product's initialization of the material-selection pane (its data manager
// CDataManager, log writer and progress bar), out of the build: the program initializes the pane
// with Initialize (tree, settings) and OpenPaneAsync (the estimate's material list and panel).
using System;
using System.Linq;
using System.Windows.Input;
using System.Threading.Tasks;
using System.Collections.Generic;
using UserType = K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using log = SYMETEC_COMMON_LIB.util.WriteLog;
using DataMgr = SYMETEC_COMMON_LIB.DataObject.CDataManager;

namespace K_ESCOMPASS_CLIENT.View
{
    public partial class E012_010_BuzaiSelect
    {
        #region 部材選択画面初期化
        /// <summary>
        /// 部材選択画面初期化処理
        /// </summary>
        public async Task<bool> InitBuzaiSelect()
        {
            // Stays true unless the catch runs; on failure false goes back to the caller, which
            // shows the error message.
            bool retFlg = true;
            DataMgr mgr = DataMgr.CreateInstance();

            // プログレスバー表示
            K_ESCOMPASS_CLIENT.Util.E022ProgressBarUtility.show();

            try
            {
                //ロード中はマウスカーソルを待ち状態に設定(デザイナからだと設定できない事の対応)
                Mouse.OverrideCursor = Cursors.Wait;

                //検索条件の初期化
                this.SetSearchInfoDefaultValue();

                // Both loads start before the await, so tree and list are fetched at the same
                // time.
                Task[] tasks = {
                    mgr.GetBuzaiTree(),
                    mgr.GetBuzaiList()
                };

                // If either task faults, WhenAll rethrows and the catch below returns false.
                await Task.WhenAll(tasks);

                // Each result is picked out by its task type, so the order in the array does not
                // matter; each lookup expects exactly one task of that type.
                buzaiTreeData = tasks.Select(t => t as Task<IEnumerable<UserType.UdtReadBuzaiTreeRet>>)
                                     .FirstOrDefault(t => t != null).Result;
                buzaiIchiranInf = tasks.Select(t => t as Task<IEnumerable<UserType.UdtReadBuzaiListRet>>)
                                     .FirstOrDefault(t => t != null).Result;

                //部材一覧ツリー
                this.GenerateBuzaiTree(buzaiTreeData);

                //メモ）内部構造の件数は結果として、部材一覧の中身だけ返されないが物件部材情報には存在するので注意。
                //部材一覧ツリー件数ではないことに注意。

                this.jyoken.SearchWord1 = string.Empty;
                // Search words are cleared before ioKeka2CtrlData so the first display is not
                // filtered.
                this.jyoken.SearchWord2 = string.Empty;
                this.jyoken.SearchWord3 = string.Empty;
                //結果の表示
                ioKeka2CtrlData();

                //部材選択モードの設定
                this.InitStatus = INIT_STATE.UN_INIT;
                //部材選択ウィンドウドも初めて表示か
                this.IsFirstShowFlg = true;

                // 提出率の初期化
                var teikakeData = await mgr.GetTeiKakeritsuNmInfYuko();
                // Runs after buzaiIchiranInf is loaded; with a null list it returns without
                // setting any names.
                this.SetteikakeritsuNM(this.MitPanel, teikakeData);
                this.teikakeritsuCodCtrlData();
                // メモリスト上の項目値を編集
                this.listControlEditing();
            }
            catch
            {
                // Any failure gives false without rethrowing, and the finally block still restores
                // the cursor and progress bar.
                retFlg = false;
                log.WriteLogException("E012_010_BuzaiSelect", "InitBuzaiSelect", this.Name, "部材選択データセットして失敗しました", "");
                //呼び出し元で
                //データの取得に失敗しました。<br />再度操作してください。
                return retFlg;
            }
            finally
            {
                // Runs on success and failure alike, so the wait cursor and progress bar never
                // stay on screen.
                Mouse.OverrideCursor = Cursors.Arrow;

                // プログレスバー解除
                K_ESCOMPASS_CLIENT.Util.E022ProgressBarUtility.DisableProgressBar();
            }

            // Only reached on success, where retFlg is still true.
            return retFlg;
        }
        #endregion

        /// <summary>
        /// Always returns true; the awaited call finishes before any panel information is used.
        /// </summary>
        public async Task<bool> SetMitsumoriPanel(E010_MitsumoriPanel panel)
        {
            this.MitPanel = panel;

            // Cleared first so nothing from a previous panel is left once the new one is set.
            DataMgr.CreateInstance().ResetMitsumoriPanelInf();
            await DataMgr.CreateInstance().SetMitsumoriPanelInf(panel);

            return true;
        }


    }
}
