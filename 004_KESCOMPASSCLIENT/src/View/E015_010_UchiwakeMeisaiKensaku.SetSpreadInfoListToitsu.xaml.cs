/*
 * Rebuilds the columns of a unit-price unification grid, prepares view-model data for it, and
 * resets the calculation objects. refreshSpreadToitsu asks createSpreadInfoListToitsu for column
 * descriptors, which copies the list built by setSpreadInfoListToitsu, then clears the grid and
 * creates one bound column per descriptor. Both methods choose the Uchiwake layout when the grid's
 * Name equals tankaToitsuUchiwake.Name, and the Meisai layout otherwise. The async setVm methods
 * reset per-row editing styles in TANKA_TOITSU mode and then refresh formatted data through
 * MitPanel.getSeikeiData. resetKeisanClass replaces the aggregation and estimate calculation
 * objects and wires them to this window's panel and initial data.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Documents;
using System.Windows.Shapes;
using GrapeCity.Windows.SpreadGrid;
using K_ESCOMPASS_CLIENT_LIB.Utility;
using K_ESCOMPASS_CLIENT.Model;
using K_ESCOMPASS_COMMON_LIB.DataObject.ViewModel;
using K_ESCOMPASS_CLIENT.Resource;
using SYMETEC_COMMON_LIB.Utility;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using SYMETEC_COMMON_LIB.DataObject;
using BRATEFEN.Common;

namespace K_ESCOMPASS_CLIENT.View
{
    using ent = K_ESCOMPASS_CLIENT.Resource.CommonEnums;
    using com = SYMETEC_COMMON_LIB.Utility.CommonUtility;
    using K_ESCOMPASS_COMMON_LIB.Utility;
    /// <summary>
    /// E015_010_UchiwakeMeisaiKensaku.xaml の相互作用ロジック
    /// </summary>
    public partial class E015_010_UchiwakeMeisaiKensaku : E000_MitWindow
    {
        /// <summary>
        /// スプレッド単価統一画面
        /// </summary>
        /// <param name="spread"></param>
        private void refreshSpreadToitsu(GC_CLIENT_CUSTOM.KSpreadGrid spread)
        {
            // 内訳名のセル
            var UchiwakeName = new TextCellType()
            {
            };


            // 摘要名のセル(内訳名セルのバリエーション)
            var Tekiyou = new TextCellType()
            {
                AcceptsReturn = true,
                Multiline = true
            };

            // 数量単価価格のセル
            var SuuryouTankaKagaku = new NumberCellType()
            {
                DisplayFieldSet = new GrapeCity.Windows.SpreadGrid.Editors.NumberDisplayFieldSet("###,###,###,##0.####,,,-,"),
                SpinButtonVisibility = CellButtonVisibility.Always
            };

            // 表示用文字列
            var listDef = new SYMETEC_COMMON_LIB.DataObject.UserDataType.UdtHanyoNameRet();
            // The property names are taken from lambda expressions rather than literals, so the
            // combo's ContentPath and SelectedValuePath stay in step with the property names
            // HANYO_NM and HANYO_MEISHO_KBN on UdtHanyoNameRet.
            var hanyou_nm = CommonUtility.GetPropertyName<string>(() => listDef.HANYO_NM);
            var hanyou_meisho_kbn = CommonUtility.GetPropertyName<int?>(() => listDef.HANYO_MEISHO_KBN);

            // 単位のセル
            ComboBoxCellType TaniCombo = new ComboBoxCellType()
            {
                IsReadOnly = true,
                ContentPath = hanyou_nm,
                SelectedValuePath = hanyou_meisho_kbn,
                DropDownButtonVisibility = CellButtonVisibility.Always,
                ItemsSource = this.hikaku1.ItemsSource
            };

            // The descriptor list decides column count, order, bindings, headers, widths and
            // visibility. A null result leaves the grid's existing columns untouched.
            IList<typeSpreadInfo> spreadInfoList = createSpreadInfoListToitsu(spread);
            if (spreadInfoList == null)
                return;

            // An empty list also leaves the current columns in place, rather than clearing the
            // grid down to zero columns.
            if (spreadInfoList.Count() > 0)
            {
                // Clearing first and then adding exactly Count columns makes column index i match
                // descriptor i. For example, the Uchiwake layout produces 7 columns and the Meisai
                // layout produces 8.
                spread.Columns.Clear();
                spread.Columns.Add(spreadInfoList.Count());

                for (int i = 0; i < spreadInfoList.Count; i++)
                {
                    // PropertyPath holds a plain property name, so each cell binds to the property
                    // of that name on the row item.
                    var prop = spreadInfoList[i].PropertyPath;
                    var propBinding = new System.Windows.Data.Binding()
                    {
                        Path = new PropertyPath(prop),
                    };
                    // Each column gets its own Binding, because every column points at a different
                    // property path.
                    spread.Columns[i].DataField = new BindingDataField() { Binding = propBinding };
                    // Header, Name, Width and IsVisible are copied from the descriptor as they
                    // are. Name therefore equals the bound property name, because
                    // setSpreadInfoListToitsu fills both fields from the same GetPropertyName
                    // call.
                    spread.Columns[i].Header = spreadInfoList[i].HeaderName;
                    spread.Columns[i].Name = spreadInfoList[i].Name;
                    spread.Columns[i].Width = spreadInfoList[i].Width;
                    spread.Columns[i].IsVisible = spreadInfoList[i].IsVisible;

                    // 見積書か明細書か
                    if (spread.Name == tankaToitsuUchiwake.Name)
                    {
                        // This instance is only a target for the GetPropertyName expressions,
                        // which produce the names compared with prop. Its values are never read.
                        var vmData = new VmUchiwakeTankaToitsu();
                        // The cell type is chosen by matching the bound property name. Quantity,
                        // unit price and amount get the numeric cell with the grouped format and
                        // spin buttons. Name, TEKIYO_NM and remark get the multiline text cell.
                        // Any other column, such as TANI_NM, gets the plain text cell. The same
                        // cell-type objects are shared by every column that uses them.
                        if (prop == CommonUtility.GetPropertyName<decimal?>(() => vmData.UCHIWAKE_SU) ||
                                prop == CommonUtility.GetPropertyName<decimal?>(() => vmData.UCHIWAKE_TN) ||
                                prop == CommonUtility.GetPropertyName<decimal?>(() => vmData.UCHIWAKE_KG))
                        {
                            // 数量・単価・価格の場合

                            spread.Columns[i].CellType = SuuryouTankaKagaku;
                            // Only the numeric columns are right-aligned. The text columns keep
                            // the grid's default alignment.
                            spread.Columns[i].HorizontalAlignment = CellHorizontalAlignment.Right;
                        }
                        else if (prop == CommonUtility.GetPropertyName<string>(() => vmData.UCHIWAKE_NM) ||
                                    prop == CommonUtility.GetPropertyName<string>(() => vmData.TEKIYO_NM) ||
                                    prop == CommonUtility.GetPropertyName<string>(() => vmData.UCHIWAKE_BIKO))
                        {
                            // 内訳名、摘要名、備考の場合

                            spread.Columns[i].CellType = Tekiyou;
                        }
                        else
                        {
                            // それ以外
                            spread.Columns[i].CellType = UchiwakeName;
                        }
                    }
                    else
                    {
                        // This is the Meisai branch, used when the grid is not
                        // tankaToitsuUchiwake. It applies the same three-way choice, so BUI_NM and
                        // TANI_NM fall through to the plain text cell.
                        var vmData = new VmMeisaiTankaToitsu();
                        if (prop == CommonUtility.GetPropertyName<decimal?>(() => vmData.MEISAI_SU) ||
                                prop == CommonUtility.GetPropertyName<decimal?>(() => vmData.MEISAI_TN) ||
                                prop == CommonUtility.GetPropertyName<decimal?>(() => vmData.MEISAI_KG))
                        {
                            // 数量・単価・価格の場合

                            spread.Columns[i].CellType = SuuryouTankaKagaku;
                            // As in the Uchiwake branch, right alignment is applied to the numeric
                            // Meisai columns only.
                            spread.Columns[i].HorizontalAlignment = CellHorizontalAlignment.Right;
                        }
                        else if (prop == CommonUtility.GetPropertyName<string>(() => vmData.MEISAI_NM) ||
                                    prop == CommonUtility.GetPropertyName<string>(() => vmData.TEKIYO_NM) ||
                                    prop == CommonUtility.GetPropertyName<string>(() => vmData.MEISAI_BIKO))
                        {
                            // 明細名、摘要名、備考の場合

                            spread.Columns[i].CellType = Tekiyou;
                        }
                        else
                        {
                            // それ以外
                            spread.Columns[i].CellType = UchiwakeName;
                        }
                    }
                }
            }

            return;
        }

        /// <summary>
        /// 単価統一項目表示
        /// </summary>
        /// <param name="spread">スプレッド</param>
        /// <returns>new typeSpreadInfo()の列挙</returns>
        private IList<typeSpreadInfo> createSpreadInfoListToitsu(GC_CLIENT_CUSTOM.KSpreadGrid spread)
        {
            // 戻り値
            var retList = new List<typeSpreadInfo>();
            IList<typeSpreadInfo> infoList = new List<typeSpreadInfo>();

            // スプレットの種類で表示する列を指示をする。
            infoList = setSpreadInfoListToitsu(spread);


            // Copying into a new List gives the caller a list object separate from the one that
            // was built. The typeSpreadInfo objects inside it are the same instances.
            retList.AddRange(infoList);

            return retList;
        }

        /// <summary>
        /// 列の表示指示
        /// </summary>
        /// <param name="spread">対象スプレット</param>
        /// <returns>new typeSpreadInfo()の列挙</returns>
        private IList<typeSpreadInfo> setSpreadInfoListToitsu(GC_CLIENT_CUSTOM.KSpreadGrid spread)
        {
            // retList is reassigned in both branches below, so the method returns one of two fixed
            // layouts.
            var retList = new List<typeSpreadInfo>();
            // Every column in both layouts is created visible.
            const bool IS_VISIBLE = true;

            // 表示用の品名表示設定取得
            var BukenSetDetail = MitPanel.BukenSeteiDetailDic[(int)motoTei.SelectedValue];
            // The dictionary lookup above requires motoTei to have a selected value that unboxes
            // to int and is a key of BukenSeteiDetailDic. A null selection or a missing key throws
            // instead of returning. hinmei is prefixed to the quantity, unit, price, amount and
            // remark headers, but not to the name, TEKIYO_NM or BUI_NM headers. For example,
            // hinmei "A" with TXT_SURYO "B" gives the header "AB".
            var hinmei = BukenSetDetail.HYOJIYO_RETSU_MEISHO;


            // This Name comparison must agree with the one in refreshSpreadToitsu, so that the
            // descriptors and the cell-type branches refer to the same view-model properties.
            if (spread.Name == tankaToitsuUchiwake.Name)
            {
                // 見積画面の場合

                var vmData = new VmUchiwakeTankaToitsu();
                // The Uchiwake layout, in order, is name, TEKIYO_NM, quantity, unit, unit price,
                // amount and remark. Quantity and unit are 80 wide and the rest are 100.
                List<typeSpreadInfo> spreadInfoList = new List<typeSpreadInfo>()
                {
                    new typeSpreadInfo()
                    {
                        // PropertyPath and Name come from the same expression, so the binding path
                        // and the column name are always the same string.
                        PropertyPath = CommonUtility.GetPropertyName<string>(()=> vmData.UCHIWAKE_NM),
                        Name = CommonUtility.GetPropertyName<string>(()=> vmData.UCHIWAKE_NM),
                        HeaderName = Display.TXT_UCHIWAKE_MEISHO,
                        Width = 100,
                        IsVisible = IS_VISIBLE
                    },
                    new typeSpreadInfo()
                    {
                        PropertyPath = CommonUtility.GetPropertyName<string>(()=> vmData.TEKIYO_NM),
                        Name = CommonUtility.GetPropertyName<string>(()=> vmData.TEKIYO_NM),
                        HeaderName = Display.TXT_TEKIYO_NAME,
                        Width = 100,
                        IsVisible = IS_VISIBLE
                    },
                    new typeSpreadInfo()
                    {
                        PropertyPath = CommonUtility.GetPropertyName<decimal?>(()=> vmData.UCHIWAKE_SU),
                        Name = CommonUtility.GetPropertyName<decimal?>(()=> vmData.UCHIWAKE_SU),
                        HeaderName = hinmei + Display.TXT_SURYO ,
                        Width = 80,
                        IsVisible = IS_VISIBLE
                    },
                    new typeSpreadInfo()
                    {
                        PropertyPath = CommonUtility.GetPropertyName<string>(()=> vmData.TANI_NM),
                        Name = CommonUtility.GetPropertyName<string>(()=> vmData.TANI_NM),
                        HeaderName = hinmei  + Display.TXT_TANI,
                        Width = 80,
                        IsVisible = IS_VISIBLE
                    },
                    new typeSpreadInfo()
                    {
                        PropertyPath = CommonUtility.GetPropertyName<decimal?>(()=> vmData.UCHIWAKE_TN),
                        Name = CommonUtility.GetPropertyName<decimal?>(()=> vmData.UCHIWAKE_TN),
                        HeaderName = hinmei  + Display.TXT_UCHIWAKE_TANKA,
                        Width = 100,
                        IsVisible = IS_VISIBLE
                    },
                    new typeSpreadInfo()
                    {
                        PropertyPath = CommonUtility.GetPropertyName<decimal?>(()=> vmData.UCHIWAKE_KG),
                        Name = CommonUtility.GetPropertyName<decimal?>(()=> vmData.UCHIWAKE_KG),
                        HeaderName = hinmei  + Display.TXT_UCHIWAKE_KG,
                        Width = 100,
                        IsVisible = IS_VISIBLE
                    },
                    new typeSpreadInfo()
                    {
                        PropertyPath = CommonUtility.GetPropertyName<string>(()=> vmData.UCHIWAKE_BIKO),
                        Name = CommonUtility.GetPropertyName<string>(()=> vmData.UCHIWAKE_BIKO),
                        HeaderName = hinmei  + Display.TXT_UCHIWAKE_BIKO,
                        Width = 100,
                        IsVisible = IS_VISIBLE
                    },
                };
                // The locally built list replaces the empty retList created at the start of the
                // method.
                retList = spreadInfoList;
            }
            else
            {
                // 明細書画面の場合

                var vmData = new VmMeisaiTankaToitsu();
                // The Meisai layout adds BUI_NM as the first column, followed by the same sequence
                // using the MEISAI_ properties, for 8 columns in total.
                List<typeSpreadInfo> spreadInfoList = new List<typeSpreadInfo>()
                {
                    new typeSpreadInfo()
                    {
                        // As in the Uchiwake layout, the binding path and the column name come
                        // from one GetPropertyName expression.
                        PropertyPath = CommonUtility.GetPropertyName<string>(()=> vmData.BUI_NM),
                        Name = CommonUtility.GetPropertyName<string>(()=> vmData.BUI_NM),
                        HeaderName = Display.TXT_BUI_NM,
                        Width = 100,
                        IsVisible = IS_VISIBLE
                    },
                    new typeSpreadInfo()
                    {
                        PropertyPath = CommonUtility.GetPropertyName<string>(()=> vmData.MEISAI_NM),
                        Name = CommonUtility.GetPropertyName<string>(()=> vmData.MEISAI_NM),
                        HeaderName = Display.TXT_MEISAI_NM,
                        Width = 100,
                        IsVisible = IS_VISIBLE
                    },
                    new typeSpreadInfo()
                    {
                        PropertyPath = CommonUtility.GetPropertyName<string>(()=> vmData.TEKIYO_NM),
                        Name = CommonUtility.GetPropertyName<string>(()=> vmData.TEKIYO_NM),
                        HeaderName = Display.TXT_TEKIYO_NAME,
                        Width = 100,
                        IsVisible = IS_VISIBLE
                    },
                    new typeSpreadInfo()
                    {
                        PropertyPath = CommonUtility.GetPropertyName<decimal?>(()=> vmData.MEISAI_SU),
                        Name = CommonUtility.GetPropertyName<decimal?>(()=> vmData.MEISAI_SU),
                        HeaderName = hinmei  + Display.TXT_SURYO,
                        Width = 80,
                        IsVisible = IS_VISIBLE
                    },
                    new typeSpreadInfo()
                    {
                        PropertyPath = CommonUtility.GetPropertyName<string>(()=> vmData.TANI_NM),
                        Name = CommonUtility.GetPropertyName<string>(()=> vmData.TANI_NM),
                        HeaderName = hinmei +Display.TXT_TANI,
                        Width = 80,
                        IsVisible = IS_VISIBLE
                    },
                    new typeSpreadInfo()
                    {
                        PropertyPath = CommonUtility.GetPropertyName<decimal?>(()=> vmData.MEISAI_TN),
                        Name = CommonUtility.GetPropertyName<decimal?>(()=> vmData.MEISAI_TN),
                        HeaderName = hinmei +Display.TXT_MEISAI_TANKA,
                        Width = 100,
                        IsVisible = IS_VISIBLE
                    },
                    new typeSpreadInfo()
                    {
                        PropertyPath = CommonUtility.GetPropertyName<decimal?>(()=> vmData.MEISAI_KG),
                        Name = CommonUtility.GetPropertyName<decimal?>(()=> vmData.MEISAI_KG),
                        HeaderName = hinmei+Display.TXT_MEISAI_KG,
                        Width = 100,
                        IsVisible = IS_VISIBLE
                    },
                    new typeSpreadInfo()
                    {
                        PropertyPath = CommonUtility.GetPropertyName<string>(()=> vmData.MEISAI_BIKO),
                        Name = CommonUtility.GetPropertyName<string>(()=> vmData.MEISAI_BIKO),
                        HeaderName = hinmei +Display.TXT_MEISAI_BIKO,
                        Width = 100,
                        IsVisible = IS_VISIBLE
                    },
                };
                // The Meisai list becomes the return value in place of the empty initial list.
                retList = spreadInfoList;
            }
            // The returned list is never null and never empty, because both branches assign a
            // fully populated list.
            return retList;
        }

        #region VM設定

        /// <summary>
        /// 内訳物件一覧画面表示データVM作成
        /// </summary>
        /// <returns></returns>
        private async Task<bool> setVmUchiwakeData()
        {
            // The using block closes before the await below, so the WaitCursor object is disposed
            // before getSeikeiData runs.
            using (WaitCursor wait = new WaitCursor())
            {
                // The style dictionary is replaced only in TANKA_TOITSU mode. Otherwise, styles
                // keyed by VmUchiwake rows from an earlier display would stay attached to the
                // grid.
                if (MitPanel.NowDispKbn == ent.GamenHyoujiKbn.TANKA_TOITSU)
                {
                    // 単価統一の場合

                    // 既存のDictionaryに値が残った状態になるため初期化
                    tankaToitsuUchiwake.EditingElementStyleDic = new Dictionary<VmUchiwake, System.Windows.Style>();
                }
            }

            // 成形したデータを最新化する
            var hasSeikei = await this.MitPanel.getSeikeiData();
            // getSeikeiData returns a nullable bool, so both null and false count as failure here
            // and make the method return false.
            if (!hasSeikei.HasValue || !hasSeikei.Value)
                return false;

            // True is returned only when the formatted data was refreshed successfully.
            return true;
        }

        /// <summary>
        /// 見積書明細画面表示データVM作成
        /// </summary>
        /// <returns></returns>
        private async Task<bool> setVmMeisaiData()
        {
            // As in setVmUchiwakeData, the cursor object is disposed before the asynchronous
            // refresh starts.
            using (WaitCursor wait = new WaitCursor())
            {
                // In TANKA_TOITSU mode the Meisai grid gets a fresh dictionary keyed by VmMeisai,
                // so it starts with no row-specific editing styles.
                if (MitPanel.NowDispKbn == ent.GamenHyoujiKbn.TANKA_TOITSU)
                {
                    // 単価統一の場合

                    // 既存のDictionaryに値が残った状態になるため初期化
                    tankaToitsuMeisai.EditingElementStyleDic = new Dictionary<VmMeisai, System.Windows.Style>();
                }
            }

            // 成形したデータを最新化する
            var hasSeikei = await this.MitPanel.getSeikeiData();
            // Null or false from getSeikeiData is reported to the caller as false.
            if (!hasSeikei.HasValue || !hasSeikei.Value)
                return false;

            return true;
        }

        /// <summary>
        /// 比較用明細データVM作成
        /// </summary>
        /// <returns></returns>
        private async Task<bool> setVmHikakuData()
        {
            // 成形したデータを最新化する
            var hasSeikei = await this.MitPanel.getSeikeiData();
            // This method performs only the refresh and success check shared by the other setVm
            // methods, with no style reset.
            if (!hasSeikei.HasValue || !hasSeikei.Value)
                return false;
            return true;
        }

        /// <summary>
        /// 若番指定場合の処理
        /// 抽出した内訳・明細の開判定情報を取得する（getKaiInfo）
        /// </summary>
        /// <returns></returns>
        public async Task<bool> setUchiwakemeisaiKaiJugde()
        {
            // The result of getKaiInfo is passed through unchanged.
            return await this.getKaiInfo();
        }

        #endregion

        /// <summary>
        /// 価格計算クラス期初化
        /// </summary>
        private bool resetKeisanClass()
        {
            // 内訳集計クラス初期化
            uchiKesanClass = new VmUchiwakeCalc();
            // 明細集計クラス初期化
            meiKesanClass = new VmMeisaiCalc();
            // 見積計算クラス(ファイル出力・移動用)初期化
            mitsumoriCalc = new E010_MitsumoriCalculate(true);
            // The calculation object takes mPanel, while its initial data below comes from
            // MitPanel.
            mitsumoriCalc.Panel = mPanel;
            mitsumoriCalc.MitsumoriInitData = this.MitPanel.MitsumoriInitData;
            mitsumoriCalc.BukenInitData = this.MitPanel.BukenInitData;
            mitsumoriCalc.HasuKeisan = new K_ESCOMPASS_CLIENT_LIB.Utility.HasuKeisan();
            // Initialize receives the rounding detail list from BukenInitData. Its outcome is
            // checked through HasError on the next line rather than through a return value.
            mitsumoriCalc.HasuKeisan.Initialize(this.MitPanel.BukenInitData.HasuKbnDetailList);
            // On a HasuKeisan error the method stops. uchiKesanClass, meiKesanClass and
            // mitsumoriCalc have already been replaced at that point, but the flags, KaiList and
            // callWindow are left unset.
            if (mitsumoriCalc.HasuKeisan.HasError)
            {
                return false;
            }
            // Both flags start as false for a fresh calculation state.
            mitsumoriCalc.TateKeisanFlg = false;
            mitsumoriCalc.KaiDeleteFlg = false;
            // KaiList starts empty, so results from an earlier calculation do not carry over.
            mitsumoriCalc.KaiList = new List<UdtUchiwakemeisaiKaiJugde>();
            // callWindow is set to this window. A return of true means every step above completed.
            mitsumoriCalc.callWindow = this;
            return true;
        }
    }
}
