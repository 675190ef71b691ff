/*
 * Initializes an estimate panel asynchronously. It first asks the panel whether estimate data
 * exists and stops with false if not. For SystemType 1 only, it then builds a parts-selection
 * window and stores it on the panel. Finally it awaits the panel init tasks together and returns
 * true only when every task reports success.
 */
using System;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media.Animation;
using System.Windows.Threading;
using K_ESCOMPASS_CLIENT.Resource;
using K_ESCOMPASS_COMMON_LIB;
using K_ESCOMPASS_COMMON_LIB.DataObject;
using SYMETEC_COMMON_LIB;
using SYMETEC_KBL_LIB;

namespace K_ESCOMPASS_CLIENT.View
{
    /// <summary>
    /// input_mitsumori.xaml の相互作用ロジック
    /// </summary>
    public partial class E010_010_InputMitsumori : IG_CLIENT_CUSTOM.KXamRibbonWindow
    {
        #region SelectBuzaiPanel
        #endregion SelectBuzaiPanel


        #region Function

        /// <summary>
        /// パネル初期化処理
        /// ※この処理内に初期化用のTaskを書かないこと！
        /// </summary>
        /// <param name="panel"></param>
        /// <returns></returns>
        private async Task<bool> MitsumoriPanelInitAsync(E010_MitsumoriPanel panel)
        {
            //見積データがあるかチェック
            var sedaiNo = await panel.checkSedaiNo();
            // When checkSedaiNo reports false, the method returns before any window or init task
            // is created.
            if (sedaiNo == false)
            {
                // The warning is shown only when bukenInfo.BUKEN_NO is set; with a null BUKEN_NO
                // the false result is returned without a message.
                if (this.bukenInfo.BUKEN_NO != null)
                {
                    MessageBox.Show(this, Message.WE010_005, Display.DLG_WARNING, MessageBoxButton.OK, MessageBoxImage.Warning);
                }
                return false;
            }

            // 総合は部材選択画面作成
            if (this.SystemType == 1)
            {
                // 部材選択画面作成
                await this.createBuzaiSelect(panel);
            }

            // 他システム共通
            Task<bool>[] initTask = null;
            // System types 0 and 1 each build the same single-task array with initPanebAsync.
            switch (this.SystemType)
            {
                case 0:
                    initTask = new Task<bool>[] {
                                        this.initPanebAsync(panel)
                                    };
                    break;

                case 1:
                    initTask = new Task<bool>[] {
                                        this.initPanebAsync(panel)
                                    };
                    break;
            }


            //並列処理
            bool[] rets = await Task.WhenAll(initTask);
            // A single false result is enough to fail the whole initialization.
            foreach (bool ret in rets)
            {
                if (ret == false)
                {
                    return false;
                }
            }

            return true;
        }
        #endregion Function

        #region SelectBuzaiPanel
        /// <summary>
        /// 部材選択パネルを作成
        /// </summary>
        /// <returns></returns>
        private async Task<bool> createBuzaiSelect(E010_MitsumoriPanel panel)
        {
            // The window is stored on the panel and given this window as OwnerWin before its
            // Initialize is awaited.
            panel.WinBuzaiSelect = new E012_010_BuzaiSelect();
            panel.WinBuzaiSelect.OwnerWin = this;
            bool bRet = await panel.WinBuzaiSelect.Initialize();

            return true;
        }
        #endregion SelectBuzaiPanel
    }
}
