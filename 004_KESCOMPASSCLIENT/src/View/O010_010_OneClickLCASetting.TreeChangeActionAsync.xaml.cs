/*
 * Handles a change of selection in the subject tree of the one-click LCA setting window. On each
 * new node it first takes an exclusive lock and sets editability from the result, then offers to
 * save pending detail data. It then rebuilds the aggregate tree or reloads that subject's detail
 * rows and updates the status-bar path. A failed save or load moves the selection and CurrentNode
 * back to the old node. The detail loader refills the shared AllMeisaiData collection, from which
 * two filtered views are built, and a separate mode-change request shows the users holding a lock
 * when the server refuses.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Data;
using System.Media;
using System.Net.Http;
using System.Runtime.CompilerServices;
using System.Threading.Tasks;
using GrapeCity.Windows.SpreadGrid;
using IG_CLIENT_CUSTOM;
using K_ESCOMPASS_CLIENT.Common.Utility;
using K_ESCOMPASS_COMMON_LIB;
using K_ESCOMPASS_COMMON_LIB.Constant;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using K_ESCOMPASS_COMMON_LIB.DataObject.ViewModel;
using K_ESCOMPASS_COMMON_LIB.DataObject.WebService;
using BRATEFEN.Utility;
using SYMETEC_COMMON_LIB;
using SYMETEC_COMMON_LIB.DataObject.ViewModel;

namespace K_ESCOMPASS_CLIENT.View
{
    /// <summary>
    /// O010_010_OneClickLCASetting.xaml の相互作用ロジック
    /// </summary>
    public partial class O010_010_OneClickLCASetting : KXamRibbonWindow
    {
        #region 科目ツリー選択変更イベント

        private async void Tree_SelectedItemChanged(object sender, RoutedPropertyChangedEventArgs<object> e)
        {
            //一括処置の場合（キャンセル時）
            if (this.isTreeChanging)
            {
                // While isTreeChanging is set, the selection is put back on e.OldValue and nothing
                // is locked or loaded.
                this.Tree.SelectedCancel((ITreeNode)e.OldValue);
                return;
            }
            // NewValue is null when the selection is cleared, so there is nothing to load.
            if (e.NewValue == null) return;

            var newNode = e.NewValue as VmTree<UdtKamokubetsuMeisaiTreeRet>;
            var oldNode = e.OldValue as VmTree<UdtKamokubetsuMeisaiTreeRet>;

            await treeChangeActionAsync(newNode, oldNode);
            // Focus goes back to the window and then the grid once loading has finished, whether
            // or not it succeeded.
            this.Focus();
            this.Spread.Focus();
        }



        /// <summary>
        /// Returns false when the save prompt or the data load fails, and true otherwise.
        /// CurrentNode is set first because the lock keys and loaders read the new node through it.
        /// </summary>
        private async Task<bool> treeChangeActionAsync(VmTree<UdtKamokubetsuMeisaiTreeRet> newNode, VmTree<UdtKamokubetsuMeisaiTreeRet> oldNode)
        {
            var result = true;
            this.CurrentNode = newNode;
            try
            {
                // Both controls are disabled while the awaits run. Only Tree is re-enabled, in the
                // finally block, whatever the outcome.
                this.Spread.IsEnabled = false;
                this.Tree.IsEnabled = false;

                // A node whose Children is null is a single subject (a leaf). Any other node is a
                // work-type aggregate, which is locked at the TOP_NODE_STRING level.
                UdtKeyLcaHaitaPrm lockPrm;
                // 画面に表示する前にロック
                if (this.CurrentNode.Children == null)
                {
                    //選択されたのが科目の場合
                    lockPrm = new UdtKeyLcaHaitaPrm { BUKEN_NO = this._panel.BukenInfo.BUKEN_NO, SHUMOKU_CD = this.CurrentNode.Tree.SHUMOKU_CD, KAMOKU_CD = this.CurrentNode.Tree.KAMOKU_CD, };
                    //該当科目が排他の場合
                    if (!await this.LcaHaitaLockAsync(lockPrm, true))
                    {
                        // The same lockPrm is reused, so KAMOKU_CD is overwritten. When the
                        // subject-level lock fails, a second attempt is made with the work-type
                        // key, and its result decides whether editing is enabled.
                        lockPrm.KAMOKU_CD = TOP_NODE_STRING;
                        if (await this.LcaHaitaLockAsync(lockPrm, false))
                        {
                            //終了中科目部分をリードオンリー解除(内訳書は読み込まない)
                            this.switchEnabled(true);
                        }
                        else
                        {
                            this.switchEnabled(false);
                        }
                    }
                    else
                    {
                        this.switchEnabled(true);
                    }
                }
                else
                {
                    //選択されたのが工種の場合
                    lockPrm = new UdtKeyLcaHaitaPrm { BUKEN_NO = this._panel.BukenInfo.BUKEN_NO, SHUMOKU_CD = this.CurrentNode.Tree.SHUMOKU_CD, KAMOKU_CD = TOP_NODE_STRING };
                    //該当科目が排他の場合
                    if (await this.LcaHaitaLockAsync(lockPrm, true))
                    {
                        this.switchEnabled(true);
                    }
                    else
                    {
                        //終了中科目部分をリードオンリー解除(内訳書は読み込まない)
                        this.switchEnabled(false);
                    }

                }

                // Stays null for aggregate nodes. Only the leaf branch builds and shows a status
                // path.
                string path = null;

                //集計科目の場合
                if (this.CurrentNode.Children != null)
                {
                    if (this.vmLCA.LcaDetailCollection != null)
                    {
                        // A null result from saveData aborts the switch. The selection and
                        // CurrentNode go back to oldNode and false is returned before any new data
                        // is loaded.
                        if (await this.saveData(MessageBoxButton.YesNoCancel, true) == null)
                        {
                            //保存失敗
                            this.Tree.SelectedCancel(oldNode);
                            this.CurrentNode = oldNode;
                            result = false;
                            return result;
                        }
                    }
                    // For an aggregate node the tree data is rebuilt instead of loading detail
                    // rows. A failure rolls back the selection in the same way.
                    if (!await this.createTree())
                    {
                        //集計内訳取得失敗
                        this.Tree.SelectedCancel(oldNode);
                        this.CurrentNode = oldNode;
                        result = false;
                        return result;
                    }
                }
                else//内訳書の場合
                {
                    if (this.vmLCA.LcaDetailCollection != null)
                    {
                        if (await this.saveData(MessageBoxButton.YesNoCancel, true) == null)
                        {
                            //保存失敗
                            this.Tree.SelectedCancel(oldNode);
                            this.CurrentNode = oldNode;
                            result = false;
                            return result;
                        }
                    }
                    // Loads the selected subject's detail rows. A false result rolls back to
                    // oldNode.
                    if (!await this.reloadKamokubetsuDataAsync(this.CurrentNode.Tree))
                    {
                        //科目別明細取得失敗
                        this.Tree.SelectedCancel(oldNode);
                        this.CurrentNode = oldNode;
                        result = false;
                        return result;
                    }

                    //ステータスバーに表示するパスの前処理 (/親科目名/子科目名)
                    path = string.Format("/{0}/{1}", this.TreeData.First().Tree.KAMOKU_NM, this.CurrentNode.Tree.KAMOKU_NM);
                    //ステータスバーのパス表示文字列を更新する
                    this.SetStatusPath(path);
                }
                // On a read-only panel the grid is locked after loading, whatever switchEnabled
                // set earlier.
                if (this._panel.IsReadOnly)
                {
                    this.Spread.Locked = true;
                }
            }
            finally
            {
                this.Tree.IsEnabled = true;
            }
            return result;
        }

        #endregion

        #region システム設定ボタンクリック

        /// <summary>
        /// Returns true without contacting the server when the panel is read-only. Otherwise any
        /// status other than EZ000_000 shows the users holding the lock and returns false.
        /// Enum.Parse throws if the status string is not a member of the enum.
        /// </summary>
        private async Task<bool> calcHaitaSettingAsync(WsChangeKamokubetsuModePrm prm)
        {
            var result = true;
            //参照のみの場合処理を実施しない
            if (this._panel.IsReadOnly)
            {
                return result;
            }

            var sc = EsHttpClient.Instance;
            var res = await sc.SendRequestAsync(null, "E010_Mitsumori.svc/ChgKamokubetsuMode", prm);
            var status = ServiceUtility.GetStatus(res);

            if ((ServiceStatusConstant.E010_CHANGE_KAMOKUBETSU_MODE)Enum.Parse(typeof(ServiceStatusConstant.E010_CHANGE_KAMOKUBETSU_MODE), status) != ServiceStatusConstant.E010_CHANGE_KAMOKUBETSU_MODE.EZ000_000)
            {
                //排他中のユーザを表示
                var users = ServiceUtility.GetResponseObject<IEnumerable<UdtHaitaUserListRet>>(res);
                // The lock holders are copied into UdtUchiwakeHaitaRet objects, keeping only the
                // login ID and user name, because that is the type the dialog is built from.
                var usersList = users.Select(A => new UdtUchiwakeHaitaRet { LOGIN_ID = A.LOGIN_ID, USER_NM = A.USER_NM }).ToList();
                var s = new Z010_010_HaitaInfo(usersList);

                s.Owner = this._panel.Win;
                s.WindowStartupLocation = WindowStartupLocation.CenterOwner;
                // The dialog is modal, so the method returns false only after the user closes it.
                s.ShowDialog();

                result = false;
            }

            return result;
        }

        #endregion

        #region 科目別メニューアイテムクリック

        /// <summary>
        /// IsDataLoaded is false while loading and stays false if the service call fails, so
        /// callers can tell that the data is not usable.
        /// </summary>
        private async Task<bool> getKamokubetsuMeisaiListAsync(string shumoku, string kamoku)
        {
            var result = true;
            this.vmLCA.IsDataLoaded = false;
            var prm = new WsKamokubetsuMeisaiListPrm
            {
                BukenNo = this._panel.BukenInfo.BUKEN_NO,
                ShumokuCode = shumoku,
                KamokuCode = kamoku
            };
            var udtData = await this.getKamokubetsuMeisaiListAsync(prm);
            if (udtData == null)
            {
                MessageBox.Show(this, K_ESCOMPASS_CLIENT.Resource.Message.EZ999_011, K_ESCOMPASS_CLIENT.Resource.Display.DLG_GET_ERROR, MessageBoxButton.OK, MessageBoxImage.Error);
                result = false;
                return result;
            }
            // GetDefaultView returns the shared default view of AllMeisaiData, so assigning this
            // filter also affects every other binding to that view.
            this.viewModel.MeisaiLCACollection = CollectionViewSource.GetDefaultView(this.vmLCA.AllMeisaiData);
            this.viewModel.MeisaiLCACollection.Filter = filterMeisaiLCA;

            // The detail view keeps a row only if some item in the filtered MeisaiLCACollection
            // has a UdtTreeData equal (==) to it. Each check walks the whole filtered view, so
            // filtering cost grows with the square of the row count.
            this.viewModel.LcaDetailCollection = new ListCollectionView(this.vmLCA.AllMeisaiData)
                                            {
                                                Filter = detail => this.viewModel.MeisaiLCACollection.Cast<ITreeNodeDataContext>().Any(y => y.UdtTreeData == detail)
                                            };

            // Cached aggregate data is dropped because the detail rows have just been replaced.
            this.ShukeiData = null;
            //取得済みフラグ
            this.vmLCA.IsDataLoaded = true;

            return result;
        }

        #region サービスアクセス

/// <summary>
/// 科目別データ取得処理
/// </summary>
/// <param name="prm"></param>
/// <returns></returns>
private async Task<IEnumerable<UdtOneClickLCASetting>> getKamokubetsuMeisaiListAsync(WsKamokubetsuMeisaiListPrm prm)
{
    var sc = EsHttpClient.Instance;
    var res = await sc.SendRequestAsync(null, "E010_Mitsumori.svc/GetKamokubetsuMeisaiListLCA", prm);
    var status = ServiceUtility.GetStatus(res);

    // Only EZ000_000 counts as success. Any other status returns null without touching
    // AllMeisaiData.
    if ((ServiceStatusConstant.E010_GET_KAMOKUBETSU_MEISAI_LIST)Enum.Parse(typeof(ServiceStatusConstant.E010_GET_KAMOKUBETSU_MEISAI_LIST), status) == ServiceStatusConstant.E010_GET_KAMOKUBETSU_MEISAI_LIST.EZ000_000)
    {
        //正常時
        var prms = ServiceUtility.GetResponseObject<IEnumerable<UdtOneClickLCASetting>>(res);
        // Grid calculation is suspended while the collection is cleared and refilled. The finally
        // block resumes it even if a wrap or add throws.
        this.Spread.SuspendCalcService();
        try
        {
            this.vmLCA.AllMeisaiData.Clear();
            foreach (var data in prms)
            {
                this.vmLCA.AllMeisaiData.Add(new VmOneClickLCADisp(data));
            }
        }
        finally
        {
            this.Spread.ResumeCalcService(true);
        }
        // The raw response list is returned, not the VmOneClickLCADisp wrappers. Callers use it
        // only for its non-null check.
        return prms;
    }

    return null;
}

#endregion

        #endregion
    }
}
