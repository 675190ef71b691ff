/*
 * Prepares the result window once its search results are set, choosing the UCHIWAKE or MEISAI grid
 * from uchiMeiKbn. It pushes each row's quantity and unit-price digits into its view-model, hooks
 * PropertyChanged on every row, and keeps deep copies of the unedited header and detail data. Only
 * after that does it bind the rows to the spread and size the rows and background. If the chosen
 * result list is null, the method returns before font, focus, event hookup and ribbon setup. The
 * column keys are static strings built from property names of the data types. A second helper
 * reruns updateShiborikomi only when mitsumoriCalc reports a change.
 */
using K_ESCOMPASS_CLIENT_LIB;
using GrapeCity.Windows.SpreadGrid;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using K_ESCOMPASS_COMMON_LIB.DataObject.ViewModel;
using SYMETEC_COMMON_LIB.DataObject;
using SYMETEC_COMMON_LIB.DataObject.Base;
using SYMETEC_COMMON_LIB.DataObject.UserDataType;
using SYMETEC_CLIENT_CUSTOM;
using SYMETEC_COMMON_LIB.Utility;
using IG_CLIENT_CUSTOM;
using K_ESCOMPASS_CLIENT_CUSTOM;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.IO.Compression;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Input;
using System.Windows.Threading;
using static K_ESCOMPASS_CLIENT_LIB.Constant.ClientConstant;

namespace K_ESCOMPASS_CLIENT.View {
    /// <summary>
    /// E015_020_ShiborikomiList.xaml の相互作用ロジック
    /// </summary>
    public partial class E015_020_ShiborikomiList : IG_CLIENT_CUSTOM.KXamRibbonWindow
    {
        // // 内訳書項目の名称リスト
        private static readonly UdtIOUchiwakeDetail uchiwakeDetail = new UdtIOUchiwakeDetail();
        /// <summary>
        /// Each name comes from a lambda over the static instance above, not from a literal. The
        /// instance only gives the expression something to point at and holds no data.
        /// </summary>
        private static readonly string UCHIWAKE_SU = CommonUtility.GetPropertyName(() => uchiwakeDetail.UCHIWAKE_SU);
        private static readonly string UCHIWAKE_TN = CommonUtility.GetPropertyName(() => uchiwakeDetail.UCHIWAKE_TN);
        private static readonly string UCHIWAKE_NM = CommonUtility.GetPropertyName(() => uchiwakeDetail.UCHIWAKE_NM);
        private static readonly string UCHIWAKE_BIKO = CommonUtility.GetPropertyName(() => uchiwakeDetail.UCHIWAKE_BIKO);
        // // 明細書項目の名称リスト
        private static readonly UdtIOMeisaiDetail meisaiDetail = new UdtIOMeisaiDetail();
        private static readonly string MEISAI_SU = CommonUtility.GetPropertyName(() => meisaiDetail.MEISAI_SU);
        private static readonly string MEISAI_TN = CommonUtility.GetPropertyName(() => meisaiDetail.MEISAI_TN);
        private static readonly string MEISAI_NM = CommonUtility.GetPropertyName(() => meisaiDetail.MEISAI_NM);
        private static readonly string MEISAI_BIKO = CommonUtility.GetPropertyName(() => meisaiDetail.MEISAI_BIKO);
        // // 内訳書自由項目/摘要名称の名称リスト
        private static readonly UdtIOUchiwakeInf         udtUchiInf           = new UdtIOUchiwakeInf();
        private static readonly UdtIOUchiwakeTekiyo      udtUchiTekiyo        = new UdtIOUchiwakeTekiyo();
        private static readonly string KEY_UCHIWAKE_COMMENT   = CommonUtility.GetPropertyName(() => udtUchiInf.UCHIWAKE_COMMENT);
        private static readonly string KEY_UCHIWAKE_COMMENT_2 = CommonUtility.GetPropertyName(() => udtUchiInf.UCHIWAKE_COMMENT_2);
        /// <summary>
        /// Appends two underscores to the resolved name. The result is a key form of the name,
        /// distinct from the plain property name.
        /// </summary>
        private static readonly string KEY_UCHIWAKE_NM        = $"{UCHIWAKE_NM}__";
        private static readonly string KEY_UCHIWAKE_BIKO      = $"{UCHIWAKE_BIKO}__";
        
        // // 明細書自由項目/摘要名称の名称リスト
        private static readonly UdtIOMeisaiInf           udtMeiInf            = new UdtIOMeisaiInf();
        private static readonly UdtIOMeisaiTekiyo        udtMeiTekiyo         = new UdtIOMeisaiTekiyo();
        private static readonly string KEY_MEISAI_COMMENT   = CommonUtility.GetPropertyName(() => udtMeiInf.MEISAI_COMMENT);
        private static readonly string KEY_MEISAI_COMMENT_2 = CommonUtility.GetPropertyName(() => udtMeiInf.MEISAI_COMMENT_2);
        private static readonly string KEY_MEISAI_NM        = $"{MEISAI_NM}__";
        private static readonly string KEY_MEISAI_BIKO      = $"{MEISAI_BIKO}__";     

        /// <summary>
        /// Written as a literal with the same double-underscore shape, because there is no property
        /// lambda behind it.
        /// </summary>
        private static readonly string KEY_TEKIYO_NM      = "TEKIYO_NM__";

        /// <summary>
        /// Describes one spread column: its binding path, name, header text, width, visibility and
        /// lock state.
        /// </summary>
        private struct typeSpreadInfo
        {
            public string PropertyPath { get; set; }
            public string Name { get; set; }
            public string HeaderName { get; set; }
            public double Width { get; set; }
            public bool IsVisible { get; set; }
            public bool Locked { get; set; }
        }
        /// <summary>
        /// Groups one cell operation's mode, row, column, new text and UchiMeiKbn with slots for
        /// both kinds of search-result view-model, so a single object can carry them.
        /// </summary>
        private class EditContext
        {
            public enum Mode
            {
                Edit,
                PastePreflight,
                PasteCommit
            }

            public Mode OperationMode { get; set; }   // 通常編集 or プレビュー
            public int RowIndex { get; set; }
            public string ColumnName { get; set; }
            public int MotoTeiKbn { get; set; }   // デフォルト値は 0
            public UCHIMEI_KBN UchiMeiKbn { get; set; }
            public string NewText { get; set; }

            public VmUchiwakeSearchRet VmUchi { get; set; }
            public VmMeisaiSearchRet VmMeisai { get; set; }

            /// <summary>
            /// Lets the operation know the grid order may differ from the order of the underlying
            /// collection.
            /// </summary>
            public bool IsSortedOrFiltered { get; set; }
        }
        /// <summary>
        /// Pairs a pass or fail flag with the message to show when it fails.
        /// </summary>
        private class ValidationResult
        {
            public bool IsValid { get; set; }
            public string ErrorMessage { get; set; }
        }
        /// <summary>
        /// This is async void, so callers cannot await it. Code after the MEISAI await runs later,
        /// on the UI thread, once the name lookup returns.
        /// </summary>
        private async void InitializeUIAsync()
        {
            switch (this.uchiMeiKbn)
            {
                case UCHIMEI_KBN.UCHIWAKE:
                    // 「内訳」画面遷移時の初期化処理
                    shiborikomiKekaUchiwake.Visibility = Visibility.Visible;
                    shiborikomiKekaMeisai.Visibility = Visibility.Collapsed;
                    // A null list returns from the whole method, not just the switch. The handlers
                    // at the end are then never attached.
                    if (this.vmUchiSearchRet != null)
                    {
                        this.refleshSpread();
                        foreach (var vmVal in this.vmUchiSearchRet)
                        {
                            foreach (var detail in vmVal.UchiwakeDetail)
                            {
                                // Precision and the fixed-price flag are applied once per detail
                                // row. Each call is passed that row's MOTO_TEI_KBN, which must be
                                // non-null here or .Value throws.
                                vmVal.SetSuryo(detail.UCHIWAKE_SU, detail.UCHIWAKE_SU_SHOSU_KETA, detail.MOTO_TEI_KBN.Value);
                                vmVal.SetTanka(detail.UCHIWAKE_TN, detail.UCHIWAKE_TN_SHOSU_KETA, detail.MOTO_TEI_KBN.Value);
                                vmVal.SetTankaKotei(detail.UCHI_TN_KOTEI_FLG, detail.MOTO_TEI_KBN.Value);
                            }

                            // Only the UCHIWAKE and KOBETSU values are copied into
                            // UchiwakeZokuseiKeiKbn. Any other value, including null, leaves the
                            // view-model's existing value as it was.
                            if (vmVal.UchiwakeInf.KEISAN_KEIHI_KBN == (int)KkeisanTetsuzukiType101.UCHIWAKE &&
                                vmVal.UchiwakeInf.KEISAN_KEIHI_KBN != null)
                            {
                                vmVal.UchiwakeZokuseiKeiKbn = (int)KkeisanTetsuzukiType101.UCHIWAKE;
                            }
                            else if (vmVal.UchiwakeInf.KEISAN_KEIHI_KBN == (int)KkeisanTetsuzukiType101.KOBETSU &&
                                     vmVal.UchiwakeInf.KEISAN_KEIHI_KBN != null)
                            {
                                vmVal.UchiwakeZokuseiKeiKbn = (int)KkeisanTetsuzukiType101.KOBETSU;
                            }
                        }

                        // PropertyChanged を登録する
                        foreach (var vm in vmUchiSearchRet)
                        {
                            // Subscribed after the precision setup above, so changes made during
                            // that setup do not reach the handler.
                            vm.PropertyChanged += vmUchiwakeSearchRet_PropertyChanged;
                        }

                        // キープ用内訳書データ作成
                        orgUchiwakeKihon = CommonUtility.DeepCopy<IEnumerable<UdtIOUchiwakeInf>>(vmUchiSearchRet.Select(x => x.UchiwakeInf).ToArray());
                        // Details from every view-model are chained in list order into one
                        // sequence. For example, rows with 2 and 3 details yield 5 details, with
                        // the first row's 2 first.
                        IEnumerable<UdtIOUchiwakeDetail> detailOrgDatas = new List<UdtIOUchiwakeDetail>();
                        foreach (var data in vmUchiSearchRet)
                        {
                            detailOrgDatas = detailOrgDatas.Concat(data.UchiwakeDetail);
                        }
                        // The deep copy means later edits through the bound view-models leave this
                        // snapshot unchanged.
                        orgUchiwakeDetail = CommonUtility.DeepCopy(detailOrgDatas);

                        // Binding happens after the snapshot is taken, so the copies match the
                        // data as loaded.
                        this.spread.ItemsSource = this.vmUchiSearchRet;
                        // Picks only the quantity and unit-price columns whose paths start with
                        // the property name plus KEY_SEPARATOR. A column with no path is skipped
                        // by the null-conditional check.
                        var uchiCols = this.spread.Columns.Where(x => x.PropertyPath?.StartsWith(UCHIWAKE_SU + KEY_SEPARATOR) == true ||
                                                                      x.PropertyPath?.StartsWith(UCHIWAKE_TN + KEY_SEPARATOR) == true).ToArray();
                        for (int i = 0; i < this.vmUchiSearchRet.Count; i++)
                        {
                            // Row heights are set by index, from 0 to Count minus 1, using only
                            // those columns.
                            this.setRowHeight(i, uchiCols);
                        }

                        this.setBackground();
                    }
                    else
                    {
                        return;
                    }
                    break;

                case UCHIMEI_KBN.MEISAI:
                    // 「明細書」画面遷移時の初期化処理
                    if ((((App)Application.Current).OptionCode == OPT_CODE.belsavex))
                    {
                        // 工種名称取得のリクエストプロパティを設定
                        var prefList = new List<UdtHanyoNamePrm>
                        {
                            new UdtHanyoNamePrm((int)ExEsUserHanyoMeisyoCode.KOUJI_AREA_GET_LIST)
                        };

                        // Runs only for the belsavex option. It requests one generic-name list and
                        // stores the result in udtHanyoNameRet before the grid is built.
                        this.udtHanyoNameRet = await this.getHanyoMeishoAsync(prefList);
                    }

                    // The panels switch only after the lookup above has finished.
                    shiborikomiKekaUchiwake.Visibility = Visibility.Collapsed;
                    shiborikomiKekaMeisai.Visibility = Visibility.Visible;
                    if (this.vmMeiSearchRet != null)
                    {
                        this.refleshSpread();
                        foreach (var vmVal in this.vmMeiSearchRet)
                        {
                            foreach (var detail in vmVal.MeisaiDetail)
                            {
                                // 精度を設定する
                                vmVal.SetSuryo(detail.MEISAI_SU, detail.MEISAI_SU_SHOSU_KETA, detail.MOTO_TEI_KBN.Value);
                                // Unlike UCHIWAKE, there is no fixed-price flag or cost-type
                                // mapping for MEISAI rows.
                                vmVal.SetTanka(detail.MEISAI_TN, detail.MEISAI_TN_SHOSU_KETA, detail.MOTO_TEI_KBN.Value);
                            }
                        }

                        // PropertyChanged を登録する
                        foreach (var vm in vmMeiSearchRet)
                        {
                            vm.PropertyChanged += vmMeisaiSearchRet_PropertyChanged;
                        }

                        // キープ用明細書データ作成
                        orgMeisaiKihon = CommonUtility.DeepCopy<IEnumerable<UdtIOMeisaiInf>>(vmMeiSearchRet.Select(x => x.MeisaiInf).ToArray());
                        IEnumerable<UdtIOMeisaiDetail> detailOrgDatas = new List<UdtIOMeisaiDetail>();
                        foreach (var data in vmMeiSearchRet)
                        {
                            detailOrgDatas = detailOrgDatas.Concat(data.MeisaiDetail);
                        }
                        // Details are flattened in view-model order and deep-copied, as in the
                        // UCHIWAKE branch.
                        orgMeisaiDetail = CommonUtility.DeepCopy(detailOrgDatas);

                        this.spread.ItemsSource = this.vmMeiSearchRet;
                        var meiCols = this.spread.Columns.Where(x => x.PropertyPath?.StartsWith(MEISAI_SU + KEY_SEPARATOR) == true ||
                                                                     x.PropertyPath?.StartsWith(MEISAI_TN + KEY_SEPARATOR) == true).ToArray();
                        for (int i = 0; i < this.vmMeiSearchRet.Count; i++)
                        {
                            this.setRowHeight(i, meiCols);
                        }

                        this.setBackground();
                    }
                    else
                    {
                        return;
                    }
                    break;

                // Any other uchiMeiKbn value skips grid setup but still goes on to the font,
                // focus, event and ribbon steps below.
                default:
                    break;
            }

            // Reached only when a grid was bound or the default branch ran.
            setFontWeight();

            this.spread.Focus();
            // Handlers are attached after ItemsSource is set and focus is given, so the initial
            // binding raises no selection handling here.
            this.spread.SelectionChanged += shiborikomiKeka_SelectionChanged;
            this.Closing += Window_Closing;

            #region 日毎に使用できる機能制限のため、ボタン状態を変更 DNO.613
            // The ribbon is adjusted only for brateno (13). Other options keep the ribbon state
            // defined in the markup.
            if (((App)System.Windows.Application.Current).OptionCode == OPT_CODE.brateno)
            {
                // The MEISAI branch shows the product-search group and may restore sort mode.
                // Every other uchiMeiKbn falls to the else branch.
                if (this.uchiMeiKbn == UCHIMEI_KBN.MEISAI)
                {
                    // 商品検索グループを表示にする
                    this.mstRefGroup.Visibility = Visibility.Visible;

                    // When sorting is already on, the checked handler is called directly with null
                    // arguments before the toggle's IsChecked is set to match.
                    if (sortON_Flg == true)
                    {
                        // The handler receives no sender or event args, so it must not depend on
                        // them.
                        sortOnOff_Checked(null, null);
                        this.sortOnOff.IsChecked = sortON_Flg;

                        //マウスポインター復元
                        Mouse.OverrideCursor = null;
                    }
                }
                else
                {
                    // 商品検索グループを表示にする
                    this.mstRefGroup.Visibility = Visibility.Visible;

                    // 単価マスタ参照ボタンをグレー表示と非活性にする
                    this.tankaMst.IsEnabled = false;
                }
            }
            #endregion

        }

        /// <summary>
        /// This is async void, so the caller continues without waiting for the update to finish.
        /// </summary>
        private async void updateShiborikomiIfUpdated()
        {
            // When UpdateFlg is false, nothing runs and the current results stay as they are.
            if (this.mitsumoriCalc.UpdateFlg)
            {
                await this.updateShiborikomi();
            }
        }
    }
}
