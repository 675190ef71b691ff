/*
 * Prepares the estimate panel and reports whether it is ready, and turns an estimate update result
 * into a pass or fail flag. initProcess binds the view model, builds lookup dictionaries, awaits
 * the property's initial data and checks it, then subscribes change handlers and hands the shared
 * data and one rounding calculator to the calculation and data-control objects. It builds the
 * estimate tree, and then the breakdown tree. The steps must run in this order, because later ones
 * read BukenInfo, BukenSetei and the dictionaries set by earlier ones. Any failure returns false,
 * which stops the rest of initialisation.
 */
using System;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Markup;
using K_ESCOMPASS_CLIENT.Model;
using K_ESCOMPASS_CLIENT.Resource;
using K_ESCOMPASS_CLIENT_LIB.Constant;
using K_ESCOMPASS_CLIENT_LIB.Utility;
using K_COLLECTION_COMMON_LIB.DataObject;
using K_ESCOMPASS_COMMON_LIB.DataObject;
using K_ESCOMPASS_COMMON_LIB.Utility;
using SYMETEC_COMMON_LIB.DataObject.Base;
using SYMETEC_COMMON_LIB.DataObject.UserDataType;
using Microsoft.Win32;
using Newtonsoft.Json;
using GrapeCity.Windows.SpreadGrid;
using Infragistics.Windows.Ribbon;
using BRATEFEN.Common;
using K_BH_COMMON_LIB.DataObject.WebService;
using K_ESCOMPASS_COMMON_LIB.DataObject.WebService;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using K_ESCOMPASS_COMMON_LIB.DataObject.ViewModel;
using Infragistics.Windows.Helpers;

namespace K_ESCOMPASS_CLIENT.View
{
    /// <summary>
    /// 見積Panel
    /// </summary>
    public partial class E010_MitsumoriPanel : UserControl, INotifyPropertyChanged
    {
        /// <summary>
        /// 初期処理
        /// </summary>
        public async Task<bool> initProcess()
        {
            // コントロール初期値を設定
            setControlText();

            // DataContextをViewModel(自分自身)にする
            this.DataContext = this.ViewModel;

            // コンテキストメニューのDataContextをViewModelにする
            ((FrameworkElement)this.shitaSpread).ContextMenu.DataContext = this.ViewModel;
            ((FrameworkElement)this.simulationSpread).ContextMenu.DataContext = this.ViewModel;

            // 見積初期値
            this.ShitaMitControl.ShitaMitsumoriKbn = (from kbn in this.MitsumoriInitData.HanyoNameList where kbn.CATEGORY_NO == 3 select kbn).OrderBy(kbn => kbn.DISP_NO).ToList();

            // 基礎見積区分辞書生成
            this.dicMototei = this.ViewModel.MototeiList.ToDictionary(n => n.HANYO_MEISHO_KBN, n => n);

            // 掛率設定辞書初期化
            this.DataControl.MakeKeisanDic();

            // プロジェクト情報データ生成
            this.ProjectBukenInf = this.CreateProjectBukenInf();

            // 物件初期データ取得DB → WEBサービス
            this.BukenInitData = await this.getBukenInitializeData();
            // The check runs before any detail row is read or any PropertyChanged handler is
            // attached, so a failed load leaves no property subscriptions behind.
            if (!this.isOkBukenInitData(this.BukenInitData))
            {
                // 物件初期データ取得に失敗したとき、エラー
                System.Windows.MessageBox.Show(this.Win, Message.EZ999_003, Display.DLG_LOAD_ERROR, MessageBoxButton.OK, MessageBoxImage.Error);
                // The error box is shown with the owning window, and false tells the caller the
                // panel cannot be used.
                return false;
            }
            // ブランク用の明細をデータ取得用に設定
            this.addBlankRec(this.BukenInitData);

            // 物件情報初期化
            this.BukenInfo = this.BukenInitData.BukenInf.First();

            // 物件設定プロパティチェンジ
            ((KViewModelBase)this.BukenSetei).PropertyChanged += this.BukenSetei_PropertyChanged;

            // 物件設定明細プロパティチェンジ
            foreach (var bukenSeteiDetailInf in this.BukenInitData.BukenSeteiDetail)
            {
                ((KViewModelBase)bukenSeteiDetailInf).PropertyChanged += this.BukenSeteiDetail_PropertyChanged;
            }

            // 物件設定明細辞書初期化
            this.BukenSeteiDetailDic = this.BukenSeteiDetail.ToDictionary(n => n.MOTO_TEI_KBN, n => n);

            // スプレッド表示切替タブのとき、単価設定を作成
            if (((App)Application.Current).OptionCode == ClientConstant.OPT_CODE.SHITAMIT_SIMU)
            {
                // The unit-price spread is built only under the SHITAMIT_SIMU option code; with
                // any other option neither the spread nor its resize handler exists.
                this.initTankaSpread();
                // The resize handler is attached only after initTankaSpread has built the spread.
                this.hyojiTanka.SizeChanged += this.hyojiTanka_SizeChanged;
            }

            // 物件設定データをセットする
            this.ViewModel.BukenSetei = this.BukenSetei;

            // 世代
            this.MstSedai = this.BukenInitData.MstSedai;

            // 端数計算機能作成
            var hasuKeisan = new HasuKeisan();
            // The rounding rules come from the checked initial data, so this happens only after
            // isOkBukenInitData succeeds.
            hasuKeisan.Initialize(this.BukenInitData.HasuKbnDetailList);

            // MitsumoriCalc and ShitaMitControl share this one HasuKeisan instance, so both round
            // by the same rules.
            this.MitsumoriCalc.HasuKeisan = hasuKeisan;
            this.ShitaMitControl.HasuKeisan = hasuKeisan;

            // The calculator gets both the estimate initial data and the property initial data
            // before any tree is built.
            this.MitsumoriCalc.MitsumoriInitData = this.MitsumoriInitData;
            this.MitsumoriCalc.BukenInitData = this.BukenInitData;
            // DataControl holds a reference to the same property initial data object as
            // MitsumoriCalc.
            this.DataControl.BukenInitData = this.BukenInitData;


            // BukenInfo was set above from the first BukenInf entry, so this condition depends on
            // that earlier assignment.
            if (this.SystemType == K_ESCOMPASS_CLIENT_LIB.Constant.ClientConstant.SystemType.ESTIMATE
                && this.BukenInfo.HAITA_MODE_KBN == 1)
            {
                // 科目別見積の科目一覧調整
                if (!await this.KamokuControl.ChangeToKamokubetsuAfterAsync())
                {
                    // This path returns false without showing a message box of its own, unlike the
                    // data-load and tree failures.
                    return false;
                }
            }

            // ツリーを作成
            if (!await this.getMitsumoriTree())
            {
                // A tree failure shows the same message and dialog title as a failed data load.
                System.Windows.MessageBox.Show(this.Win, Message.EZ999_003, Display.DLG_LOAD_ERROR, MessageBoxButton.OK, MessageBoxImage.Error);
                return false;
            }

            // 内訳書ツリーを作成
            this.setUchiwakeTree();

            // True is returned only after both the estimate tree and the breakdown tree are set
            // up.
            return true;
        }
    }

    /// <summary>
    /// 見積
    /// </summary>
    public partial class E010_MitsumoriPanel : UserControl, INotifyPropertyChanged
    {
        /// <summary>
        /// 見積更新
        /// </summary>
        /// <param name="isConfirm">見積確定</param>
        /// <returns>更新結果</returns>
        public async Task<bool> UpdateMitsumoriAsync(bool isConfirm)
        {
            // 見積確定処理
            var result = await this.UpdateMitsumori(isConfirm);
            // UpdateMitsumori returns an UPDATE_RESULT, and this switch turns it into a yes or no
            // answer for callers.
            switch (result)
            {
                // Saving data counts as success.
                case K_ESCOMPASS_CLIENT.Model.E010_MitsumoriCommon.UPDATE_RESULT.UPDATE:
                // NO_UPDATE also counts as success, so having nothing to save does not fail the
                // caller.
                case K_ESCOMPASS_CLIENT.Model.E010_MitsumoriCommon.UPDATE_RESULT.NO_UPDATE:
                    return true;
                // Any other result value makes the method return false.
                default:
                    return false;

            }
        }
    }
}
