/*
 * Lets the user edit the 行業社 supplier of the spreadsheet column they have selected, for whichever
 * of uchiwakeTree or kamokubetsuTree is visible. The active cell's column header gives a
 * MototeiKbn and a supplier code. A column that isn't a supplier column ends with a message and
 * false. Otherwise supplier info is refreshed and the matching UdtShitamitsumoriGyoshaInf is
 * opened in the E030_011_GyoshaSave dialog. On confirm, the dialog's name, and the rates for an
 * unsaved supplier, go into the supplier record and into the per-supplier detail of each
 * KanriRowType "M" row. The uchiwakeTree path then re-shows the current node, while the
 * kamokubetsuTree path sets IsUpdateFlg and rebuilds its tree.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;
using GrapeCity.Windows.SpreadGrid;
using GrapeCity.Windows.SpreadGrid.Editors;
using K_ESCOMPASS_CLIENT.Model;
using COM_DEF = SYMETEC_COMMON_LIB.Constant.CommonConstant;
using K_ESCOMPASS_COMMON_LIB.DataObject.ViewModel;
using SYMETEC_COMMON_LIB.DataObject.UserDataType;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using K_ESCOMPASS_COMMON_LIB.DataObject.WebService;
using K_ESCOMPASS_CLIENT_LIB.Constant;
using K_ESCOMPASS_CLIENT.View;
using K_ESCOMPASS_CLIENT.Resource;
using Microsoft.Win32;
using Newtonsoft.Json;

namespace K_ESCOMPASS_CLIENT.View
{
    /// <summary>
    /// E010_MitsumoriPanel.xaml の相互作用ロジック
    /// </summary>
    public partial class E010_MitsumoriPanel : UserControl, INotifyPropertyChanged
    {
        #region メニュー処理

        /// <summary>
        /// 行業社選択
        /// </summary>
        /// <returns></returns>
        public async Task<bool> ExecuteGyogyoshaSelect()
        {
            // 内訳ツリー表示時の処理
            if ((this.uchiwakeTree.Visibility == Visibility.Visible))
            {
                // 選択列位置
                var position = this.shitaSpread.ActiveCell.Position;
                // GetColumnHeaderInfo turns the column name into the column's MototeiKbn and
                // GyoshaSHUCode, and the GyoshaList lookup below needs both.
                string columnName = position.ColumnName;
                // ヘッダーセル情報
                var header = Model.E010_MitsumoriCommon.GetColumnHeaderInfo(columnName);

                // 行業社列/行業社での契約or見積書列以外の場合終了
                if (!this.isGyoshaColumn(header.MototeiKbn))
                {
                    // 列選択メッセージ
                    MessageBox.Show(this.Win, Message.IE010_036,
                        Display.DLG_MESSAGE,
                        MessageBoxButton.OK,
                        MessageBoxImage.Information);
                    // Returning false here means no supplier refresh, dialog or data change
                    // happened.
                    return false;
                }

                // 行業社情報を更新する
                await this.renewGyoshaInfAsync();

                // 行業社情報
                UdtShitamitsumoriGyoshaInf udtGyosha = this.ShitaMitControl.GyoshaList.Where(x => (x.MOTO_TEI_KBN == header.MototeiKbn && x.MITSUMORIGYOSHA_CD == header.GyoshaSHUCode)).DefaultIfEmpty(null).First();
                // 下見積区分名
                string kubun = (this.ShitaMitControl.ShitaMitsumoriKbn.Where(x => x.HANYO_MEISHO_KBN == ClientConstant.OptShitaType).First()).HANYO_NM;

                // 行業社入力画面起動
                E030_011_GyoshaSave windowData = new E030_011_GyoshaSave(udtGyosha, kubun);
                // Owning the dialog by this.Win and centring it on that window keeps it over the
                // main window, and the cast assumes Win is a Window.
                windowData.Owner = (Window)this.Win;
                windowData.WindowStartupLocation = WindowStartupLocation.CenterOwner;

                // 取消押されたら処理せず抜ける
                if (windowData.ShowDialog() == false)
                {
                    // Cancelling returns before any field is written, so the supplier and every
                    // row keep their values and addNothingGyoshaRecord is not called.
                    return false;
                }

                // A null CREATE_DT marks a supplier that was never saved, so it is flagged "I",
                // and a saved one gets "U". The flag then decides whether the dialog's rates are
                // applied: a new supplier takes KEIHI_RT, KIBO_KAKE_RT and SATEI_KAKE_RT from the
                // dialog, while an existing one keeps its stored rates and only its name changes.
                if (udtGyosha.CREATE_DT == null)
                {
                    // 新規登録処理
                    udtGyosha.UPDATE_CD = "I";
                }
                else
                {
                    // 更新処理
                    udtGyosha.UPDATE_CD = "U";
                }

                // The name is copied in both the "I" and "U" cases, unlike the rates that follow.
                udtGyosha.MITSUMORIGYOSHA_NM = windowData.GyoshaName;

                if (udtGyosha.UPDATE_CD != "U")
                {
                    udtGyosha.KEIHI_RT = windowData.RatioKeihi;
                    udtGyosha.KIBO_KAKE_RT = windowData.RatioKibo;
                    udtGyosha.SATEI_KAKE_RT = windowData.RatioSatei;
                }

                // ビューモデルの更新
                int mototeiGyoshaKbn = udtGyosha.MOTO_TEI_KBN.Value;
                // 表示用のリストビューを更新する
                List<VmShitaMitsumoriMeisaiView> meisaiViewList = this.ShitaMitControl.MeisaiView.Where(A => A.KanriRowType == "M").ToList();
                // Holds the current row's GyoshaDetail entry, keyed by mototeiGyoshaKbn, while
                // that row is edited.
                UdtIOMeisaiDetail udtIoDetail = null;
                // A row whose SAIYOGYOSHA_KBN already equals the supplier's MOTO_TEI_KBN is
                // skipped. For example, with MOTO_TEI_KBN 2, a row whose adopted kbn is 2 keeps
                // its detail, while a row at 1 gets its kbn-2 detail updated.
                foreach (var item in meisaiViewList)
                {
                    // 採用業者区分が行業社と異なる行の業者明細を更新する
                    if (item.HikakuMotoInf.SAIYOGYOSHA_KBN != udtGyosha.MOTO_TEI_KBN)
                    {
                        // H070UC摘要詳細(見積比較)を更新し、ビューモデルを更新する
                        udtIoDetail = item.GyoshaDetail[mototeiGyoshaKbn];
                        // As with the supplier record, rates reach the row detail only for an
                        // unsaved supplier, while UPDATE_CD is copied to the detail in both cases.
                        if (udtGyosha.UPDATE_CD != "U")
                        {
                            udtIoDetail.KEIHI_RT = windowData.RatioKeihi;
                            udtIoDetail.KIBO_KAKE_RT = windowData.RatioKibo;

                            // 下見積書選択時は端数調整コードに物件設定の既定値を設定する
                            if (((App)Application.Current).OptionCode == ClientConstant.OPT_CODE.SM_E030)
                            {
                                // The rounding code is reset only under option code SM_E030, and
                                // it is read from the first BukenSetei entry, so that entry must
                                // exist.
                                udtIoDetail.SATEI_TN_HASU_CHOSEI_CD = this.BukenInitData.BukenSetei.First().DEFAULT_SATEI_TN_HASU_CHOSEI_CD;
                            }
                            udtIoDetail.SATEI_KAKE_RT = windowData.RatioSatei;
                        }

                        // 行更新区分の設定
                        udtIoDetail.UPDATE_CD = udtGyosha.UPDATE_CD;
                    }
                }

                // ビューモデルの更新反映を行う
                // 存在しない契約業者の場合には、行なしレコードを検知して業者を増加する
                await this.ShitaMitControl.addNothingGyoshaRecord(windowData.RatioKeihi, windowData.RatioKibo, windowData.RatioSatei, udtGyosha);
            }
            // 科目別ツリー表示時の処理
            else if ((this.kamokubetsuTree.Visibility == Visibility.Visible))
            {
                // 選択列位置
                var position = this.shitaSpread.ActiveCell.Position;
                // The same column lookup as the uchiwakeTree path, feeding the same isGyoshaColumn
                // check.
                string columnName = position.ColumnName;
                // ヘッダーセル情報
                var header = Model.E010_MitsumoriCommon.GetColumnHeaderInfo(columnName);

                // 行業社列/行業社での契約or見積書列以外の場合終了
                if (!this.isGyoshaColumn(header.MototeiKbn))
                {
                    // 列選択メッセージ
                    MessageBox.Show(this.Win, Message.IE010_036,
                        Display.DLG_MESSAGE,
                        MessageBoxButton.OK,
                        MessageBoxImage.Information);
                    return false;
                }

                // 行業社情報を更新する
                await this.renewGyoshaInfAsyncKamokubetsu();

                // 行業社情報
                UdtShitamitsumoriGyoshaInf udtGyosha = this.ShitaMitControl.GyoshaList.Where(x => (x.MOTO_TEI_KBN == header.MototeiKbn && BRATEFEN.Client_Lib.Util.DataConvert.StringToInt(x.MITSUMORIGYOSHA_CD) == BRATEFEN.Client_Lib.Util.DataConvert.StringToInt(header.GyoshaSHUCode))).DefaultIfEmpty(null).First();
                // 下見積区分名
                string kubun = (this.ShitaMitControl.ShitaMitsumoriKbn.Where(x => x.HANYO_MEISHO_KBN == ClientConstant.OptShitaType).First()).HANYO_NM;

                // Collects every supplier sharing the column's MOTO_TEI_KBN. The query is
                // deferred, so Any, Count and the foreach below each re-read GyoshaList. When it
                // holds two or more suppliers, every one of them receives the dialog's edits, not
                // just the matched udtGyosha.
                IEnumerable<UdtShitamitsumoriGyoshaInf> gyoshaMainList = this.ShitaMitControl.GyoshaList.Where(x => (x.MOTO_TEI_KBN == header.MototeiKbn));

                // 行業社入力画面起動
                E030_011_GyoshaSave windowData = new E030_011_GyoshaSave(udtGyosha, kubun);
                windowData.Owner = (Window)this.Win;
                windowData.WindowStartupLocation = WindowStartupLocation.CenterOwner;

                // 取消押されたら処理せず抜ける
                if (windowData.ShowDialog() == false)
                {
                    // Cancel returns before IsUpdateFlg is set, so the subject tree is not
                    // rebuilt.
                    return false;
                }

                // 業者情報を編集
                #region
                if ((gyoshaMainList == null) || ((gyoshaMainList != null) && (!gyoshaMainList.Any())) || ((gyoshaMainList != null) && (gyoshaMainList.Count() == 1)))
                {
                    // With zero or one supplier for the kbn, only the matched udtGyosha is edited,
                    // under the same I/U rules as the uchiwakeTree path, and this branch does not
                    // call addNothingGyoshaRecord.
                    if (udtGyosha.CREATE_DT == null)
                    {
                        // 新規登録処理
                        udtGyosha.UPDATE_CD = "I";
                    }
                    else
                    {
                        // 更新処理
                        udtGyosha.UPDATE_CD = "U";
                    }

                    udtGyosha.MITSUMORIGYOSHA_NM = windowData.GyoshaName;

                    if (udtGyosha.UPDATE_CD != "U")
                    {
                        udtGyosha.KEIHI_RT = windowData.RatioKeihi;
                        udtGyosha.KIBO_KAKE_RT = windowData.RatioKibo;
                        udtGyosha.SATEI_KAKE_RT = windowData.RatioSatei;
                    }

                    // ビューモデルの更新
                    int mototeiGyoshaKbn = udtGyosha.MOTO_TEI_KBN.Value;
                    // 表示用のリストビューを更新する
                    List<VmShitaMitsumoriKamokuMeisaiView> kamokumeisaiViewList = this.ShitaMitControl.KamokuMeisaiView.Where(A => (A.KanriRowType == "M")).ToList();

                    // Only the KanriRowType "M" rows of KamokuMeisaiView are checked, one detail
                    // entry per row.
                    foreach (VmShitaMitsumoriKamokuMeisaiView item in kamokumeisaiViewList)
                    {
                        // 採用業者区分の最小値が行業社と異なる行の業者明細を更新する
                        Dictionary<int, UdtKamokubetsuShitaMitsumoriMeisai> info = item.UdtIOMeisaiInf;
                        // Min over the int? SAIYOGYOSHA_KBN values skips nulls. For values 1, 3
                        // and null it yields 1, so a supplier with MOTO_TEI_KBN 1 leaves the row
                        // alone while one with 3 updates it. An empty dictionary yields null,
                        // which never equals the kbn already read with .Value, so such a row is
                        // always updated.
                        int? countMin = info.Select(inf => inf.Value.SAIYOGYOSHA_KBN).Min();
                        if (countMin != udtGyosha.MOTO_TEI_KBN)
                        {
                            // H070UC摘要詳細(見積比較)を更新し、ビューモデルを更新する
                            UdtKamokubetsuShitaMitsumoriMeisaiDetailListRet udtIoDetail = item.GyoshaDetail[mototeiGyoshaKbn];

                            // Rates are written only for an unsaved supplier, matching the rule
                            // applied to udtGyosha above.
                            if (udtGyosha.UPDATE_CD != "U")
                            {
                                udtIoDetail.KEIHI_RT = windowData.RatioKeihi;
                                udtIoDetail.KIBO_KAKE_RT = windowData.RatioKibo;

                                // 下見積書選択時は端数調整コードに物件設定の既定値を設定する
                                if (((App)Application.Current).OptionCode == ClientConstant.OPT_CODE.SM_E030)
                                {
                                    // This needs a first BukenSetei entry, as in the uchiwakeTree
                                    // path, and runs only under SM_E030.
                                    udtIoDetail.SATEI_TN_HASU_CHOSEI_CD = this.BukenInitData.BukenSetei.First().DEFAULT_SATEI_TN_HASU_CHOSEI_CD;
                                }
                                udtIoDetail.SATEI_KAKE_RT = windowData.RatioSatei;
                            }

                            // 行更新区分の設定
                            udtIoDetail.UPDATE_CD = udtGyosha.UPDATE_CD;
                        }
                    }
                }
                else
                {
                    foreach (UdtShitamitsumoriGyoshaInf udtGyoshaInf in gyoshaMainList)
                    {
                        #region
                        if (udtGyoshaInf.CREATE_DT == null)
                        {
                            // 新規登録処理
                            udtGyoshaInf.UPDATE_CD = "I";
                        }
                        else
                        {
                            // 更新処理
                            udtGyoshaInf.UPDATE_CD = "U";
                        }

                        udtGyoshaInf.MITSUMORIGYOSHA_NM = windowData.GyoshaName;

                        if (udtGyoshaInf.UPDATE_CD != "U")
                        {
                            udtGyoshaInf.KEIHI_RT = windowData.RatioKeihi;
                            udtGyoshaInf.KIBO_KAKE_RT = windowData.RatioKibo;
                            udtGyoshaInf.SATEI_KAKE_RT = windowData.RatioSatei;
                        }

                        // ビューモデルの更新
                        int mototeiGyoshaKbn = udtGyoshaInf.MOTO_TEI_KBN.Value;
                        // 表示用のリストビューを更新する
                        List<VmShitaMitsumoriKamokuMeisaiView> kamokumeisaiViewList = this.ShitaMitControl.KamokuMeisaiView.Where(A => (A.KanriRowType == "M")).ToList();
                        // The row list is rebuilt for each supplier, but all of them share one
                        // MOTO_TEI_KBN, so every pass writes into the same GyoshaDetail entry of a
                        // qualifying row. The dialog values are identical across passes, and the
                        // row's final UPDATE_CD is the one from the last supplier in the loop.
                        foreach (VmShitaMitsumoriKamokuMeisaiView item in kamokumeisaiViewList)
                        {
                            // 採用業者区分の最小値が行業社と異なる行の業者明細を更新する
                            Dictionary<int, UdtKamokubetsuShitaMitsumoriMeisai> info = item.UdtIOMeisaiInf;
                            // Same minimum rule as the single-supplier branch: nulls are ignored,
                            // and an empty dictionary gives null, which counts as different.
                            int? countMin = info.Select(inf => inf.Value.SAIYOGYOSHA_KBN).Min();
                            if (countMin != udtGyoshaInf.MOTO_TEI_KBN)
                            {
                                // H070UC摘要詳細(見積比較)を更新し、ビューモデルを更新する
                                UdtKamokubetsuShitaMitsumoriMeisaiDetailListRet udtIoDetail = item.GyoshaDetail[mototeiGyoshaKbn];

                                // The rates are tied to this supplier's own flag, so a row edited
                                // on an earlier "I" pass keeps those rates even if a later
                                // supplier is "U".
                                if (udtGyoshaInf.UPDATE_CD != "U")
                                {
                                    udtIoDetail.KEIHI_RT = windowData.RatioKeihi;
                                    udtIoDetail.KIBO_KAKE_RT = windowData.RatioKibo;

                                    // 下見積書選択時は端数調整コードに物件設定の既定値を設定する
                                    if (((App)Application.Current).OptionCode == ClientConstant.OPT_CODE.SM_E030)
                                    {
                                        udtIoDetail.SATEI_TN_HASU_CHOSEI_CD = this.BukenInitData.BukenSetei.First().DEFAULT_SATEI_TN_HASU_CHOSEI_CD;
                                    }
                                    udtIoDetail.SATEI_KAKE_RT = windowData.RatioSatei;
                                }

                                // 行更新区分の設定
                                udtIoDetail.UPDATE_CD = udtGyoshaInf.UPDATE_CD;
                            }
                        }
                        #endregion

                        // ビューモデルの更新反映を行う
                        // 存在しない契約業者の場合には、行なしレコードを検知して業者を増加する
                        await this.ShitaMitControl.addNothingGyoshaRecord(windowData.RatioKeihi, windowData.RatioKibo, windowData.RatioSatei, udtGyoshaInf);
                    }
                }
                #endregion

                // 表示更新
                // 更新データを反映し、ツリー更新する
                this.ShitaMitControl.IsUpdateFlg = true;
                // IsUpdateFlg is raised just before this call, and the rebuild of the current
                // node's tree supplies this method's result, so this path never reaches
                // RenewCurrentNodeAsync.
                return await this.KamokuControl.showShitaKamokubetsuData(this.KamokuControl.CurrentNode.Tree);
            }

            // 現在のノードを再表示する
            return await this.RenewCurrentNodeAsync();
        }
        #endregion
    }
}
