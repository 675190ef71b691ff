/*
 * Part of the data export window that reacts to user choices and fills its combo boxes. Picking a
 * data format stores it in DataExportInf, refreshes the GUI and version list, then sets per-format
 * rules: how many provider entries may be selected, the deepest detail level, and default
 * selections. It then filters the detail-level list by that level. The provider list handler
 * enforces the selection limit and uses a flag to skip the SelectionChanged events its own changes
 * raise. setComboAsync loads meisaiLevelList, so it must run before the format handler filters
 * that list.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Controls;
using SYMETEC_COMMON_LIB.DataObject.UserDataType;
using System.Windows;
using K_ESCOMPASS_CLIENT.Model;
using SYMETEC_COMMON_LIB;
using K_ESCOMPASS_CLIENT_LIB.Constant;
using System.Data;
using K_ESCOMPASS_CLIENT.Resource;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
namespace K_ESCOMPASS_CLIENT.View
{
    /// <summary>
    /// データ出力画面のクラスです
    /// </summary>
    public partial class H000_010_DataExport : H000_FileExportBase
    {
        /// <summary>
        /// コンボボックス選択変更時処理
        /// </summary>
        private void selectDataFormat_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // SelectedValue is null when nothing is selected; then no case below matches and the
            // previous limit and level stay in effect.
            this.DataExportInf.SelectDataFormat = (int?)this.selectDataFormat.SelectedValue;
            // Both calls read DataExportInf.SelectDataFormat, so the value has to be stored first.
            setGuiFromComboSelect();
            setVersionComboBox();

            switch (this.DataExportInf.SelectDataFormat)
            {
                // ＢＣＳ版見積依頼書
                case ClientConstant.DataFormat.BCS_MITSUMORI_IRAI:
                    // A limit of 1 makes provAgencyList_SelectionChanged treat the list as
                    // single-select. Setting SelectedIndex below raises that handler.
                    this.selectMaxTeikyoMoto = 1;
                    this.meisaiLevelDefault = 1;
                    provAgencyList.SelectedIndex = 0;
                    break;

                // These formats, and the extended BCS one, change no limit, level or default, so
                // they keep the values from the previously chosen format.
                case ClientConstant.DataFormat.BCS_OKURI_SHASHIN_SHITEI:
                case ClientConstant.DataFormat.BCS_SHEET_PATTERN_SHITEI:
                case ClientConstant.DataFormat.RNCP_SHEET_PATTERN_SHITEI:
                case ClientConstant.DataFormat.YUSEN_SHIYOU_SHITEI:

                case ClientConstant.DataFormat.EXTEND_BCS_MITSUMORI_IRAI:
                    break;

                // ＲＮＣＰ
                case ClientConstant.DataFormat.RNCP_MITSUMORI_IRAI:
                case ClientConstant.DataFormat.RNCP_MITSUMORI_KAKUNIN:
                    this.selectMaxTeikyoMoto = 1;
                    this.meisaiLevelDefault = 2;
                    // Under option code E the second provider entry is preselected; otherwise the
                    // first one is.
                    if (App.Current.OptionCode == ClientConstant.OPT_CODE.E)
                    {
                        provAgencyList.SelectedIndex = 1;
                    }
                    else
                    {
                        provAgencyList.SelectedIndex = 0;
                    }
                    break;

                // ＧＣ
                case ClientConstant.DataFormat.GC_MITSUMORI_IRAI:
                    this.selectMaxTeikyoMoto = 1;
                    this.meisaiLevelDefault = 1;
                    // An index of -1 clears any provider selection.
                    provAgencyList.SelectedIndex = -1;
                    break;

                // ＦＡＸ
                case ClientConstant.DataFormat.FAX_MITSUMORI_IRAI:
                    this.selectMaxTeikyoMoto = 1;
                    this.meisaiLevelDefault = 2;
                    provAgencyList.SelectedIndex = -1;
                    break;

                case ClientConstant.DataFormat.CMP_GENKAHYOU:
                    // Up to four providers may be picked. The order-kind combos are reset only
                    // under option code E: the first gets 1 and the rest are cleared.
                    this.selectMaxTeikyoMoto = 4;
                    this.meisaiLevelDefault = 2;
                    provAgencyList.SelectedIndex = -1;

                    if (App.Current.OptionCode == ClientConstant.OPT_CODE.E)
                    {
                        motoTei1CP.SelectedValue = 1;
                        motoTei2CP.SelectedValue = null;
                        motoTei3CP.SelectedValue = null;
                        motoTei4CP.SelectedValue = null;
                    }

                    tanka1CP.Content = Display.CMP_TANKA_1;
                    tanka2CP.Content = Display.CMP_TANKA_2;
                    break;

                case ClientConstant.DataFormat.RNCP_KAKUNIN_IRAI:
                    // Two provider slots; unlike the cost table format, the first order kind is
                    // set to 1 regardless of option code.
                    this.selectMaxTeikyoMoto = 2;
                    this.meisaiLevelDefault = 2;
                    provAgencyList.SelectedIndex = -1;

                    motoTei1CP.SelectedValue = 1;
                    motoTei2CP.SelectedValue = null;

                    tanka1CP.Content = Display.TXT_RNCP_TANKA_1;
                    tanka2CP.Content = Display.TXT_RNCP_TANKA_2;
                    break;

                // 標擬
                case ClientConstant.DataFormat.HYOU_GIKOST_IRAI:
                    this.selectMaxTeikyoMoto = 4;
                    this.meisaiLevelDefault = 2;
                    provAgencyList.SelectedIndex = -1;

                    if (App.Current.OptionCode == ClientConstant.OPT_CODE.E)
                    {
                        motoTei1CP.SelectedValue = 1;
                        motoTei2CP.SelectedValue = null;
                        motoTei3CP.SelectedValue = null;
                        motoTei4CP.SelectedValue = null;
                    }

                    tanka1CP.Content = Display.CMP_TANKA_1;
                    tanka2CP.Content = Display.CMP_TANKA_2;
                    break;
            }

            // Where is lazy, so the lambda reads meisaiLevelDefault whenever the list is
            // enumerated. With a level of 2, only items whose HANYO_MEISHO_KBN is 1 or 2 are
            // listed. A null KBN compares false and is left out.
            this.selectDetailsLevel.ItemsSource = meisaiLevelList.Where(item =>
            {
                int level = this.meisaiLevelDefault;
                return (item.HANYO_MEISHO_KBN <= level);
            });
        }

        /// <summary>
        /// 扱いラジオボタン選択変更
        /// </summary>
        private void itemRange_CheckChanged(object sender, RoutedEventArgs e)
        {
            // The radio button state alone decides the GUI switch, so the event arguments are not
            // needed.
            setGuiFromUchiwakeSelectRadioButton();
        }

        /// <summary>
        /// 発注先選択変更
        /// </summary>
        private void provAgencyList_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // 自動でSelectionChanged発生するので、無限ループにならないようガード
            if (provAgencyChgFlg)
            {
                // The code below sets the selection itself, which raises this event again. The
                // flag makes that nested call return at once.
                return;
            }
            provAgencyChgFlg = true;

            // An event that only removes items changes nothing here.
            if (e.AddedItems.Count > 0)
            {
                // 単一選択時は選択し直す
                if (selectMaxTeikyoMoto == 1)
                {
                    // Takes the KBN of the last selected item, or -1 if it is null, and uses it as
                    // the list index. For example, with KBN 2 the list is cleared with -1 and
                    // index 2 is selected, so one entry remains.
                    var tmp = ((UdtHanyoNameRet)provAgencyList.SelectedItems[provAgencyList.SelectedItems.Count - 1]).HANYO_MEISHO_KBN ?? -1;
                    provAgencyList.SelectedIndex = -1;
                    provAgencyList.SelectedIndex = tmp;

                }
                // 複数選択時は選択可能数以上の場合に戻す
                else if (provAgencyList.SelectedItems.Count > this.selectMaxTeikyoMoto)
                {
                    // For example, with a limit of 2, a third pick shows this message with 2
                    // filled in and is then taken off the selection.
                    MessageBox.Show(string.Format(Message.EH000_003, selectMaxTeikyoMoto) , Display.DLG_INPUT_CHECK, MessageBoxButton.OK);
                    provAgencyList.Focus();
                    provAgencyList.SelectedItems.RemoveAt(provAgencyList.SelectedItems.Count - 1);
                }
            }

            // Reset unconditionally so the next user change is handled again.
            provAgencyChgFlg = false;
        }
        /// <summary>
        /// 初期化
        /// Gui作成
        /// </summary>
        private async Task<Boolean> setComboAsync()
        {
            // 明細階層リスト取得
            var meisaiHanyoNamePrm = new List<UdtHanyoNamePrm>()
            {
                new UdtHanyoNamePrm()
                {
                    // Asks for the detail-level lookup entries, restricted by HANYO_KUBUN_2 set to
                    // "1".
                    CATEGORY_NO = ClientConstant.HanyoNameKbn.MEISAI_LEVEL,
                    HANYO_KUBUN_2 = "1"
                }
            };

            // コンボボックス:明細階層
            this.selectDetailsLevel.DisplayMemberPath = "HANYO_MEISHO_MEISAISHO";
            this.selectDetailsLevel.SelectedValuePath = "HANYO_MEISHO_KBN";
            // Stored in the field because the format handler filters this list on every format
            // change.
            this.meisaiLevelList = meisaiLevelList = await getHanyoNameAsync(meisaiHanyoNamePrm);

            // 扱い範囲の種別一覧取得
            var shubetsuHanyoNamePrm = new List<UdtHanyoNamePrm>()
            {
                new UdtHanyoNamePrm()
                {
                    CATEGORY_NO = ClientConstant.HanyoNameKbn.HAITA_MODE
                }
            };

            // 扱い範囲を取得
            this.rbtItemRangeShubetsu.ItemsSource = await getHanyoNameAsync(shubetsuHanyoNamePrm);

            // 変換マスタ：形態、取り出しコードIDバージョン名称
            IEnumerable<UdtMstHenkanExtRet> retMst = await getHenkanMstIDVersNmAsync();

            // Keeps only master rows with the extraction code IDs TM001, TM004 or TM036. These
            // rows feed the four order-kind combos.
            IEnumerable<UdtMstHenkanExtRet> tmp = retMst.Where(
                (item) =>
                {
                    return item.TORIDASHI_CD_ID == ClientConstant.TORIDASHI_ID.TM001 || item.TORIDASHI_CD_ID == ClientConstant.TORIDASHI_ID.TM004 || item.TORIDASHI_CD_ID == ClientConstant.TORIDASHI_ID.TM036;
                }
            );

            // コンボボックス：提供元
            this.provAgencyList.ItemsSource = await getHanyoNameAsync(new List<UdtHanyoNamePrm>()
            {
                new UdtHanyoNamePrm()
                {
                    CATEGORY_NO = ClientConstant.HanyoNameKbn.PROV_ORDER_DEST
                }
            });

            // コンボボックス：発注区分
            this.motoTei1CP.ItemsSource = this.motoTei2CP.ItemsSource 
                = this.motoTei3CP.ItemsSource = this.motoTei4CP.ItemsSource 
                = tmp;

            // All four combos share the same lazy filtered sequence, and each enumerates it
            // separately. They show SEKKEI_KOUJI_KBN_MEISHO, and their SelectedValue is
            // SEKKEI_KOUJI_KBN, which the format handler sets to 1 or null.
            this.motoTei1CP.DisplayMemberPath = "SEKKEI_KOUJI_KBN_MEISHO";
            this.motoTei1CP.SelectedValuePath = "SEKKEI_KOUJI_KBN";

            this.motoTei2CP.DisplayMemberPath = "SEKKEI_KOUJI_KBN_MEISHO";
            this.motoTei2CP.SelectedValuePath = "SEKKEI_KOUJI_KBN";

            this.motoTei3CP.DisplayMemberPath = "SEKKEI_KOUJI_KBN_MEISHO";
            this.motoTei3CP.SelectedValuePath = "SEKKEI_KOUJI_KBN";

            this.motoTei4CP.DisplayMemberPath = "SEKKEI_KOUJI_KBN_MEISHO";
            this.motoTei4CP.SelectedValuePath = "SEKKEI_KOUJI_KBN";

            // Runs only after every list above has been awaited and assigned.
            GuiAccess();

            return true;
        }

        // 変換マスタバージョン情報コンボ取得(初期表示用）
        private async Task<Boolean> setComboHenkanMstVersionAsync()
        {
            // コンボボックス：バージョン
            selectVersion.DisplayMemberPath = "TORIDASHI_CD_VERS_HBT";
            selectVersion.SelectedValuePath = "TORIDASHI_CD_VERS";
            // The version list is filled from the master for the initial display. Items are shown
            // by TORIDASHI_CD_VERS_HBT and selected by TORIDASHI_CD_VERS.
            selectVersion.ItemsSource = await getHenkanMstVersionAsync();

            return true;
        }

        /// <summary>
        /// バージョンコンボボックスのアイテム設定
        /// </summary>
        private void setVersionComboBox()
        {
            // The entries are rebuilt from scratch on each format change so entries from the
            // previous format do not remain.
            selectVersion.Items.Clear();
            switch (this.DataExportInf.SelectDataFormat)
            {
                // The BCS estimate request has its own pair of version labels.
                case ClientConstant.DataFormat.BCS_MITSUMORI_IRAI:
                    {
                        selectVersion.Items.Add(Display.TXT_VERSION1_CII);//25以上
                        selectVersion.Items.Add(Display.TXT_VERSION2_DAT);//24以下
                    }
                    break;
                default:
                    // Other BCS formats get the generic two-version labels. Non-BCS formats get
                    // one entry meaning no version applies.
                    if (isBCSDataFormat())
                    {
                        selectVersion.Items.Add(Display.TXT_VERSION1);//25以上
                        selectVersion.Items.Add(Display.TXT_VERSION2);//24以下
                    }
                    else
                    {
                        selectVersion.Items.Add(Display.TXT_VERSION_NOTHING);//列フォーマットでバージョンを使用しない帳票
                    }
                    break;
            }

            // 見積形式先頭を選択
            selectVersion.SelectedIndex = 0;
        }

        /// <summary>
        /// 初期表示時の条件GUI変更
        /// </summary>
        private void setGuiCondition()
        {
            // 帳票選択状態でGUI切替
            setGuiFromComboSelect();
            // 見積内訳印字情報作成
            createMitsumoriIshikiUchiwakeInjiInf();
            // 扱いラジオボタン選択状態でGUI切替
            setGuiFromUchiwakeSelectRadioButton();
        }

        /// <summary>
        /// 物件検索画面処理
        /// </summary>
        /// <returns></returns>
        private Boolean serchProjectBuken()
        {
            // 印刷に使用した物件検索画面を使用
            C010_010_ProjectBuken ProjectBuken = new C010_010_ProjectBuken( C010_010_ProjectBuken.EDIT_FLG.SELECT, false);
            // Owner makes the search dialog open modal over this window.
            ProjectBuken.Owner = this;
            // ShowDialog returns bool?, so a null or false result both mean cancel and leave
            // DataExportInf untouched.
            if (ProjectBuken.ShowDialog() == true)
            {

                this.DataExportInf.ProjectBukenInf = (UdtIOProjectBukenInf)ProjectBuken.BukenInf;
                // A new property invalidates the earlier item range and breakdown numbers, so both
                // are reset.
                this.DataExportInf.ItemRange = false;
                this.DataExportInf.UchiwakeNoList = null;
                // When the property has no HAITA_MODE_KBN, the current KamokubetsuMode is kept.
                if (((UdtIOProjectBukenInf)ProjectBuken.BukenInf).HAITA_MODE_KBN != null)
                {
                    this.DataExportInf.KamokubetsuMode = ((UdtIOProjectBukenInf)ProjectBuken.BukenInf).HAITA_MODE_KBN.Value;
                }

                return true;
            }

            return false;
        }

        /// <summary>
        /// PDFファイル名の設定
        /// </summary>
        private void setBukenNm()
        {
            // 物件の設定にしたがって設定
            if (this.DataExportInf.ProjectBukenInf != null)
            {
                // The two name parts are joined with nothing between them, and a null part adds
                // nothing. With no property selected, DataObjectName keeps its old value.
                this.DataExportInf.DataObjectName = this.DataExportInf.ProjectBukenInf.BUKEN_NM_1 + this.DataExportInf.ProjectBukenInf.BUKEN_NM_2;
            }
        }
    }
}
