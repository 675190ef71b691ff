/*
 * Turns value-change notifications from the estimate calculation and from the property summary
 * record into the grid, total and tree updates each change needs. MitsumoriCalc_ChangeValue
 * branches on the change's value type. Flag changes restyle cells, recolour rows or lock cells.
 * Amount changes rebuild a fixed chain of totals (section sums, post-discount totals, target cost,
 * grand total, then option-specific figures), and attribute changes update the breakdown tree and
 * pattern groups. bukenInf_PropertyChanged rebuilds the grand total and margin rate when one of
 * four summary fields changes. isInSpread decides whether a detail belongs to the loaded
 * MeisaiView, and several amount cases act on that answer.
 */
using System;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using GrapeCity.Windows.SpreadGrid;
using K_ESCOMPASS_CLIENT.Utility;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using Infragistics.Calculations.Engine;
using K_ESCOMPASS_CLIENT.Resource;
using K_ESCOMPASS_COMMON_LIB.DataObject.ViewModel;
using K_ESCOMPASS_CLIENT.Model;
using K_ESCOMPASS_CLIENT_LIB.Constant;
using K_ESCOMPASS_COMMON_LIB.Constant;
using SYMETEC_COMMON_LIB.DataObject.UserDataType;
using System.Collections.ObjectModel;
using System.ComponentModel;
using GrapeCity.Windows.SpreadGrid.Data;
using K_ESCOMPASS_COMMON_LIB.DataObject.WebService;
using GrapeCity.Windows.SpreadGrid.Editors;
using System.Runtime.CompilerServices;

namespace K_ESCOMPASS_CLIENT.View {
    /// <summary>
    /// E010_MitsumoriPanel.xaml の相互作用ロジック
    /// </summary>
    public partial class E010_MitsumoriPanel : UserControl, INotifyPropertyChanged {
        #region プロパティ
        /// <summary>
        /// Gives other code access to the uchiwakeTree control from the panel's markup, returned as
        /// is without any wrapping.
        /// </summary>
        public SYMETEC_CLIENT_CUSTOM.KTreeView Tree { get { return uchiwakeTree; } }
        #endregion

        #region メイン画面表示UIイベント
        /// <summary>
        /// 内訳金額変更処理
        /// </summary>
        private void MitsumoriCalc_ChangeValue(object sender, E010_ChangeValueEventArgs e) {
            // Declared once before the switch because C# case sections share one scope. Each case
            // casts e.SourceObject into the local of the record type it expects.
            UdtIOUchiwakeInf udtUchiwakeInf = null;
            UdtIOUchiwakeDetail udtUchiwakeDetail = null;
            UdtIOMeisaiDetail udtMeisaiDetail = null;
            long? srcKanriNo = null;
            VmSpreadViewBase viewBase = null;
            VmUchiwakeView viewUchiwake = null;
            UdtHanyoNameRet hanyoName = null;
            UdtIOMeisaiInf udtMeisaiInf = null;
            VmUchiwakeView viewU = null;
            VmMeisaiView viewM = null;
            UdtIOUchiwakeInf inputInf = null;
            
            // The value type selects the update, and each case casts SourceObject to a fixed
            // record type, so an object of another type throws InvalidCastException. Value types
            // with no case do nothing.
            switch (e.ValueType) {
                case E010_ChangeValueEventArgs.VALUE_TYPE.UCHIWAKE_NM:
                    // The changed breakdown detail is passed with null as the second argument to
                    // the routine that renames separate-parent tree nodes.
                    this.DataControl.ChangeBeshiOyaTreeName((UdtIOUchiwakeDetail)e.SourceObject, null);
                    break;
                case E010_ChangeValueEventArgs.VALUE_TYPE.UCHIWAKE_SHUBETSU_KBN:
                    // A kind change hands the whole breakdown record, not a detail, to the tree
                    // update.
                    this.DataControl.ChangeTreeKbn((UdtIOUchiwakeInf)e.SourceObject);
                    break;
                case E010_ChangeValueEventArgs.VALUE_TYPE.UCHIWAKE_SU_UCHI_KBN:
                    // The string is the grid column name whose font weight is reset for the
                    // changed record.
                    this.setCellFontWeight(e.SourceObject, "UCHIWAKE_SU");
                    break;
                case E010_ChangeValueEventArgs.VALUE_TYPE.UCHIWAKE_KIN_UCHI_KBN:
                    udtUchiwakeDetail = (UdtIOUchiwakeDetail)e.SourceObject;
                    // For the amount-kind flag the restyled column is the unit price column
                    // UCHIWAKE_TN. Row colour and cell locks are then refreshed for the same row.
                    this.setCellFontWeight(e.SourceObject, "UCHIWAKE_TN");
                    //開合用セルMOTO_TEI_KBNを用いて行カラーのリフレッシュを行う
                    this.RowColorRefresh(e.No, e.KariNo);
                    //row constraintを行う
                    this.lockCellByKingakuKbn(udtUchiwakeDetail.UCHIWAKE_NO, udtUchiwakeDetail.KARI_UCHIWAKE_NO, udtUchiwakeDetail.MOTO_TEI_KBN);
                    break;
                case E010_ChangeValueEventArgs.VALUE_TYPE.UCHIWAKE_KINGAKU:
                    // The detail's MOTO_TEI_KBN is passed to every total routine below. The same
                    // sequence is repeated for detail amounts and for tax amounts.
                    udtUchiwakeDetail = (UdtIOUchiwakeDetail)e.SourceObject;
                    //金額欄の表示を整える
                    this.setKingakuCellAlign(udtUchiwakeDetail);

                    //金額欄の合計を即時反映する本工種合計欄と開合本工種欄について計算を行う
                    this.setKaisoKeiAndGokei(udtUchiwakeDetail.MOTO_TEI_KBN);
                    //値引き後開合工事計合計欄について計算を行う
                    this.setKaisoKaikei(udtUchiwakeDetail.MOTO_TEI_KBN);
                    //目標工事原価合計欄について計算を行う
                    this.setMokuhyoSagaku(udtUchiwakeDetail.MOTO_TEI_KBN);
                    //総原価欄について計算を行う
                    this.setSogokei(udtUchiwakeDetail.MOTO_TEI_KBN);
                    // The option code is read from the running App each time. AFS only refreshes
                    // its header after the shared totals above have run.
                    if (((App)(Application.Current)).OptionCode == ClientConstant.OPT_CODE.AFS) {
                        this.setHeaderAFS();
                    }
                    if (((App)(Application.Current)).OptionCode == ClientConstant.OPT_CODE.BH) {
                        // BH rebuilds the pre-discount cost and the discount subtotal before the
                        // tax total and margin rate.
                        this.setGenkaNebikimae();
                        this.setNebikiShokei();
                        // Blocks the UI thread until the asynchronous tax total finishes, because
                        // setArariritsu on the next line needs the updated tax figures.
                        Task.Run(() => setZeigakuKeiAwait(false)).GetAwaiter().GetResult();
                        this.setArariritsu();
                    }
                    break;
                case E010_ChangeValueEventArgs.VALUE_TYPE.UCHIWAKE_NEBIKI_KINGAKU:
                    // A discount change starts from the post-discount totals. It leaves alignment,
                    // section sums and the option-specific figures untouched.
                    udtUchiwakeDetail = (UdtIOUchiwakeDetail)e.SourceObject;
                    //値引き後工事計合計欄について計算を行う
                    this.setKaisoKaikei(udtUchiwakeDetail.MOTO_TEI_KBN);
                    //目標工事原価合計欄について計算を行う
                    this.setMokuhyoSagaku(udtUchiwakeDetail.MOTO_TEI_KBN);
                    //総原価欄について計算を行う
                    this.setSogokei(udtUchiwakeDetail.MOTO_TEI_KBN);
                    break;
                case E010_ChangeValueEventArgs.VALUE_TYPE.SEKEI_SU_KEISANSHIKI:
                    // A quantity formula on the design quantity only restyles the SEKEI_SU cell.
                    this.setCellFontWeight(e.SourceObject, "SEKEI_SU");
                    break;
                case E010_ChangeValueEventArgs.VALUE_TYPE.MEISAI_SU_UCHI_KBN:
                    this.setCellFontWeight(e.SourceObject, "MEISAI_SU");
                    break;
                case E010_ChangeValueEventArgs.VALUE_TYPE.MEISAI_KINGAKU:
                    // Detail amounts repeat the breakdown amount sequence, including the AFS and
                    // BH extras, but only for details found in MeisaiView.
                    udtMeisaiDetail = (UdtIOMeisaiDetail)e.SourceObject;
                    // Detail amount changes only touch totals when the detail is in the visible
                    // grid. A change to a hidden detail is ignored here.
                    if (this.isInSpread(udtMeisaiDetail)) {
                        //金額欄の表示を整える
                        this.setKingakuCellAlign(udtMeisaiDetail);

                        //金額欄の合計を即時反映する本工種合計欄と開合本工種欄について計算を行う
                        this.setKaisoKeiAndGokei(udtMeisaiDetail.MOTO_TEI_KBN);
                        //値引き後開合工事計合計欄について計算を行う
                        this.setKaisoKaikei(udtMeisaiDetail.MOTO_TEI_KBN);
                        //目標工事原価合計欄について計算を行う
                        this.setMokuhyoSagaku(udtMeisaiDetail.MOTO_TEI_KBN);
                        //総原価欄について計算を行う
                        this.setSogokei(udtMeisaiDetail.MOTO_TEI_KBN);
                        if (((App)(Application.Current)).OptionCode == ClientConstant.OPT_CODE.AFS) {
                            this.setHeaderAFS();
                        }
                        // Same BH sequence as the breakdown amount case, ending with the margin
                        // rate after the synchronous tax total.
                        if (((App)(Application.Current)).OptionCode == ClientConstant.OPT_CODE.BH) {
                            this.setGenkaNebikimae();
                            this.setNebikiShokei();
                            Task.Run(() => setZeigakuKeiAwait(false)).GetAwaiter().GetResult();
                            this.setArariritsu();
                        }
                    }
                    break;
                case E010_ChangeValueEventArgs.VALUE_TYPE.MEISAI_NEBIKI_KINGAKU:
                    udtMeisaiDetail = (UdtIOMeisaiDetail)e.SourceObject;
                    // Unlike MEISAI_KINGAKU, the discount and target-amount cases recalculate only
                    // when the detail is not in the visible grid.
                    if (!this.isInSpread(udtMeisaiDetail)) {
                        //値引き後工事計合計欄について計算を行う
                        this.setKaisoKaikei(udtMeisaiDetail.MOTO_TEI_KBN);
                        //目標工事原価合計欄について計算を行う
                        this.setMokuhyoSagaku(udtMeisaiDetail.MOTO_TEI_KBN);
                        //総原価欄について計算を行う
                        this.setSogokei(udtMeisaiDetail.MOTO_TEI_KBN);
                    }
                    break;
                case E010_ChangeValueEventArgs.VALUE_TYPE.MEISAI_MOKUHYO_KINGAKU:
                    udtMeisaiDetail = (UdtIOMeisaiDetail)e.SourceObject;
                    // A target amount change rebuilds only the target cost total, again only for
                    // details outside MeisaiView.
                    if (!this.isInSpread(udtMeisaiDetail)) {
                        //目標工事原価合計欄について計算を行う
                        this.setMokuhyoSagaku(udtMeisaiDetail.MOTO_TEI_KBN);
                    }
                    break;
                case E010_ChangeValueEventArgs.VALUE_TYPE.MEISAI_KIN_UCHI_KBN:
                    // The detail amount-kind flag runs five steps in this order: reset the unit
                    // price cell, restyle MEISAI_TN, recolour the row, lock its cells, then
                    // possibly update the separate-parent tree.
                    udtMeisaiDetail = (UdtIOMeisaiDetail)e.SourceObject;
                    //単価欄の表示を整える
                    this.setMeisaiTankaCell(udtMeisaiDetail);
                    setCellFontWeight(e.SourceObject, "MEISAI_TN");
                    //開合用セルMOTO_TEI_KBNを用いて行カラーのリフレッシュを行う
                    this.RowColorRefresh(e.No, e.KariNo);
                    //row constraintを行う
                    this.lockCellByKingakuKbn(udtMeisaiDetail.MEISAI_NO, udtMeisaiDetail.KARI_MEISAI_NO, udtMeisaiDetail.MOTO_TEI_KBN);
                    
                    // The tree step applies only under the SCM or SCMLightning option with the
                    // ENV_UCHIWAKE_TREE_BESHI_OYA setting switched on.
                    if ((((App)Application.Current).OptionCode == ClientConstant.OPT_CODE.SCM || ((App)Application.Current).OptionCode == ClientConstant.OPT_CODE.SCMLightning) && Properties.Settings.Default.ENV_UCHIWAKE_TREE_BESHI_OYA) {
                        //内訳木構造データを明細木構造に送るための切り分けを行う
                        if (udtMeisaiDetail.MOTO_TEI_KBN == 0) {
                            // Separate-parent tree handling applies only to main rows
                            // (MOTO_TEI_KBN 0) whose base record has a normal attribute
                            // (MEISAI_ZOKUSEI_KBN 0). For anything else the handler returns
                            // instead of breaking.
                            udtMeisaiInf = DataControl.GetMeisaiKihonFrmView(udtMeisaiDetail.MEISAI_NO, udtMeisaiDetail.KARI_MEISAI_NO);
                            if (udtMeisaiInf.MEISAI_ZOKUSEI_KBN != 0) {
                                return;
                            }
                            // The listed amount-breakdown kinds add the detail as a
                            // separate-parent node under the current parent breakdown. Every other
                            // kind removes it, so switching kinds keeps the tree in step.
                            switch (udtMeisaiDetail.MEISAI_KIN_UCHI_KBN) {
                                case (int)MitsumoriConstant.BAN_KIN_UCHI_KBN.HANSOFURE:
                                case (int)MitsumoriConstant.BAN_KIN_UCHI_KBN.SYOKAIHI:
                                case (int)MitsumoriConstant.BAN_KIN_UCHI_KBN.KANSHAHI:
                                case (int)MitsumoriConstant.BAN_KIN_UCHI_KBN.TEKIYOFURE1:
                                case (int)MitsumoriConstant.BAN_KIN_UCHI_KBN.TEKIYOFURE2:
                                case (int)MitsumoriConstant.BAN_KIN_UCHI_KBN.TEKIYOFURE3:
                                    // The parent comes from the calculation object's
                                    // OyaUchiwakeKihon, and a new node is labelled with
                                    // Display.TXT_NO_NAME.
                                    DataControl.AddUchiwakeTreeBeshiOya(udtMeisaiInf, e.MitsumoriCalc.OyaUchiwakeKihon, Display.TXT_NO_NAME);
                                    break;
                                default:
                                    DataControl.DelBeshiOyaTree(e.MitsumoriCalc.OyaUchiwakeKihon, udtMeisaiInf);
                                    break;
                            }
                        }
                    }
                    break;
                // If both e.No and e.KariNo are null, null is passed on as the management number.
                case E010_ChangeValueEventArgs.VALUE_TYPE.KEISAN_PATTERN_ITEM:
                    // The confirmed number wins; the provisional number is used only for rows not
                    // yet numbered.
                    srcKanriNo = e.No.HasValue ? e.No : e.KariNo;
                    
                    // Any DataKbn other than UCHIWAKE or MEISAI reflects nothing.
                    switch (DataKbn) {
                        // DataKbn picks the table the calculation pattern item is written back
                        // into, and e.PropertyName names the changed item.
                        case E010_MitsumoriCommon.DATA_KBN.UCHIWAKE:
                            //ユーザバインディングを行う
                            this.DataControl.ReflectKeisanUchiwake(srcKanriNo, e.PropertyName);
                            break;
                        case E010_MitsumoriCommon.DATA_KBN.MEISAI:
                            //ユーザバインディングを行う
                            this.DataControl.ReflectKeisanMeisai(srcKanriNo, e.PropertyName);
                            break;
                    }
                    break;
                case E010_ChangeValueEventArgs.VALUE_TYPE.TEKIYO:
                    // Descriptions use the same confirmed-or-provisional number rule to pick the
                    // row whose view data is refreshed.
                    srcKanriNo = e.No.HasValue ? e.No : e.KariNo;
                    //sorceGridの表示を更新する
                    this.RefreshViewData(srcKanriNo);
                    break;
                // The breakdown attribute change runs in order: write the attribute back to the
                // record, relock and recolour the row, update the tree, refresh both pattern
                // groups, then set attribute names.
                case E010_ChangeValueEventArgs.VALUE_TYPE.UCHIWAKE_ZOKUSEI_KBN:
                    //変更された行のViewを取得
                    viewBase = ((GcSpreadGrid)spread).Rows[((GcSpreadGrid)spread).ActiveRowIndex].Tag as VmSpreadViewBase;
                    // The active row's Tag must be a VmSpreadViewBase, or reading KanriNo throws.
                    // KanriNo is resolved to the main view, whose UchiwakeKihon is read further
                    // down.
                    var srcView = DataControl.GetMainViewByKanriNo(spread, viewBase.KanriNo, true) as VmUchiwakeView;
                    //属性区分をデータに反映
                    DataControl.SetZokuseiKbnToInf(srcView);
                    //グリッドのロックのコントロールを行う
                    lockCellByRow(e.No, e.KariNo);
                    //開合用セルMOTO_TEI_KBNを用いて行カラーのリフレッシュを行う
                    this.RowColorRefresh(e.No, e.KariNo);
                    //計算書属性によって内訳明細木構造の表示を変更する
                    udtUchiwakeInf = (UdtIOUchiwakeInf)e.SourceObject;
                    // Only the normal (FUTUU) attribute keeps a breakdown node in the tree. Any
                    // other attribute removes it.
                    if (udtUchiwakeInf.UCHIWAKE_ZOKUSEI_KBN == (int)MitsumoriConstant.KEISANSHO_ZOKUSEI_KBN.FUTUU) {
                        // A node added here is labelled with the no-name display text.
                        DataControl.AddUchiwakeTree(udtUchiwakeInf, Resource.Display.TXT_NO_NAME);
                    } else {
                        DataControl.DelUchiwakeTree(udtUchiwakeInf);
                    }

                    //パターングループを更新する
                    setPatternGroup(PATTERN.GRP_1);
                    // Both pattern groups are refreshed before the early return below, so they are
                    // updated even when there is no expense category.
                    setPatternGroup(PATTERN.GRP_2);
                    //計上経費区分が0の時には処理しない
                    if (srcView.UchiwakeKihon.KEISAN_KEIHI_KBN == 0) {
                        // Returns rather than breaks, so rows with expense category 0 never get
                        // their attribute name set.
                        return;
                    }
                    
                    //属性値の名称を設定する
                    DataControl.SetMeishoByZokusei(e.SourceObject as UdtIOUchiwakeInf, null);
                    break;

                // The detail attribute change shares the first steps of the breakdown case. It
                // then touches only the separate-parent tree, never the pattern groups, and has no
                // early return.
                case E010_ChangeValueEventArgs.VALUE_TYPE.MEISAI_ZOKUSEI_KBN:
                    //変更された行のViewを取得
                    viewBase = ((GcSpreadGrid)spread).Rows[((GcSpreadGrid)spread).ActiveRowIndex].Tag as VmSpreadViewBase;
                    // Same active-row lookup as the breakdown attribute case, cast to the detail
                    // view instead.
                    var srcViewM = DataControl.GetMainViewByKanriNo(spread, viewBase.KanriNo, true) as VmMeisaiView;
                    //属性区分をデータに反映
                    DataControl.SetZokuseiKbnToInf(srcViewM);
                    //グリッドのロックのコントロールを行う
                    lockCellByRow(e.No, e.KariNo);
                    //開合用セルMOTO_TEI_KBNを用いて行カラーのリフレッシュを行う
                    this.RowColorRefresh(e.No, e.KariNo);

                    //計算書属性によって内訳明細木構造の表示を変更する
                    if ((((App)Application.Current).OptionCode == ClientConstant.OPT_CODE.SCM || ((App)Application.Current).OptionCode == ClientConstant.OPT_CODE.SCMLightning) && Properties.Settings.Default.ENV_UCHIWAKE_TREE_BESHI_OYA) {
                        // Builds a key-only breakdown record to identify the parent when adding or
                        // removing the detail's separate-parent node. The parent number comes from
                        // the selected tree node, so CurrentNode must be set.
                        inputInf = new UdtIOUchiwakeInf();
                        inputInf.UCHIWAKE_NO = srcViewM.MeisaiKihon.UCHIWAKE_NO;
                        inputInf.KARI_UCHIWAKE_NO = srcViewM.MeisaiKihon.KARI_UCHIWAKE_NO;
                        inputInf.OYA_UCHIWAKE_NO = CurrentNode.Tree.OYA_UCHIWAKE_NO;

                        // The detail view's aggregate attribute MeisaiZokuseiKeiKbn, not the
                        // record's own attribute field, decides between adding and removing the
                        // node.
                        if (srcViewM.MeisaiZokuseiKeiKbn == (int)MitsumoriConstant.KEISANSHO_ZOKUSEI_KBN.FUTUU) {
                            DataControl.AddUchiwakeTreeBeshiOya(srcViewM.MeisaiKihon, inputInf, Resource.Display.TXT_NO_NAME);
                        } else {
                            DataControl.DelBeshiOyaTree(inputInf, srcViewM.MeisaiKihon);
                        }
                    }

                    break;
                
                // Kind, total-kind and exclusion flag changes only recolour the row.
                case E010_ChangeValueEventArgs.VALUE_TYPE.MEISAI_SHUBETSU_KBN:
                case E010_ChangeValueEventArgs.VALUE_TYPE.KEI_KBN:
                case E010_ChangeValueEventArgs.VALUE_TYPE.HAIJO_FLG:
                    //開合用セルMOTO_TEI_KBNを用いて行カラーのリフレッシュを行う
                    this.RowColorRefresh(e.No, e.KariNo);
                    break;
                // A consumption-tax flag change first resets the breakdown's attribute and
                // attribute name. It then sets the names, locks cells by tax state and recolours
                // the row.
                case E010_ChangeValueEventArgs.VALUE_TYPE.SHOHIZEI_FLG:
                    //タグから該当した行の値を取得
                    viewBase = ((GcSpreadGrid)spread).Rows[((GcSpreadGrid)spread).ActiveRowIndex].Tag as VmSpreadViewBase;
                    // The active row is resolved to its managing breakdown view by KanriNo, as in
                    // the attribute cases.
                    viewU = DataControl.GetMainViewByKanriNo(spread, viewBase.KanriNo, true) as VmUchiwakeView;

                    // Rows with a nonzero expense category are forced to the normal attribute, and
                    // their name is looked up from the general-name table with class 8700 using
                    // that category. Otherwise the attribute is derived from the breakdown record.
                    if (viewU.UchiwakeKihon.KEISAN_KEIHI_KBN != 0) {
                        viewU.UchiwakeZokuseiKeiKbn = (int)MitsumoriConstant.KEISANSHO_ZOKUSEI_KBN.FUTUU;
                        viewU.UchiwakeZokuseiKeiKbnNm = DataControl.GetHenyoName(8700, viewU.UchiwakeKihon.KEISAN_KEIHI_KBN);
                    } else {
                        //属性名称区分を内訳構造体から取得する
                        hanyoName = E010_MitsumoriCommon.CnvZokuseiKeiFromUchiwakeInf(MitsumoriInitData.HanyoNameList, viewU.UchiwakeKihon);
                        // The converted general-name entry supplies both the attribute code and
                        // its display name.
                        viewU.UchiwakeZokuseiKeiKbn = hanyoName.HANYO_MEISHO_KBN;
                        viewU.UchiwakeZokuseiKeiKbnNm = hanyoName.HANYO_NM;
                    }

                    //属性値の名称を設定する
                    DataControl.SetMeishoByZokusei(e.SourceObject as UdtIOUchiwakeInf, null);

                    //グリッドのロックのコントロールを行う
                    lockCellByShohizei(e.No, e.KariNo);
                    //開合用セルMOTO_TEI_KBNを用いて行カラーのリフレッシュを行う
                    this.RowColorRefresh(e.No, e.KariNo);
                    break;
                case E010_ChangeValueEventArgs.VALUE_TYPE.TANI_NAME_ERR:
                    // Only warns; the unit name that raised the error is not changed here.
                    MessageBox.Show(Win, Message.IE010_054, Display.DLG_MESSAGE, MessageBoxButton.OK, MessageBoxImage.Asterisk);
                    break;
                //sourceGridのレイアウト情報を反映
                case E010_ChangeValueEventArgs.VALUE_TYPE.KAI_PAGE:
                    // A page layout change reapplies the whole grid design.
                    this.SetSpreadDesign();
                    break;
                // The no-number flag only changes the foreground of the first row-header cell of
                // the active row.
                case E010_ChangeValueEventArgs.VALUE_TYPE.BANGO_NASHI:
                    //現在active状態のsorceGridの行番号をもとに、属性文字の色の切替を行う
                    var row = ((GcSpreadGrid)spread).ActiveRowIndex;
                    // The active row's Tag must be a VmUchiwakeView here. The as cast gives null
                    // for any other tag.
                    var srcView_2 = ((GcSpreadGrid)spread).Rows[row].Tag as VmUchiwakeView;

                    // The == true comparison treats a null flag like false and clears the header
                    // colour.
                    if (srcView_2.UchiwakeKihon.PRINT_AUTOKIGO_SKIP_FLG == true) {
                        ((GcSpreadGrid)spread).RowHeader[row, 0].Foreground = bangoNashiForeground;
                    } else {
                        ((GcSpreadGrid)spread).RowHeader[row, 0].Foreground = null;
                    }

                    break;

                // Standard unit price, list price and rate changes each restyle only their own
                // grid column, named by the string.
                case E010_ChangeValueEventArgs.VALUE_TYPE.MEISAI_KIJUN_TANKA:
                    this.setCellFontWeight(e.SourceObject, "SATEI_TN");
                    break;
                case E010_ChangeValueEventArgs.VALUE_TYPE.MEISAI_TEIKA_KG:
                    this.setCellFontWeight(e.SourceObject, "TEIKA_KG");
                    break;
                case E010_ChangeValueEventArgs.VALUE_TYPE.MEISAI_DETAIL_BUGAKARI:
                    this.setCellFontWeight(e.SourceObject, "BUGAKARI");
                    break;
                case E010_ChangeValueEventArgs.VALUE_TYPE.ZEIGAKU_KG:
                    udtMeisaiDetail = (UdtIOMeisaiDetail)e.SourceObject;
                    // Same order as the amount cases, but the AFS header update is skipped for tax
                    // amount changes.
                    if (this.isInSpread(udtMeisaiDetail)) {
                        //本工種合計欄と開合本工種欄について計算を行う
                        this.setKaisoKeiAndGokei(udtMeisaiDetail.MOTO_TEI_KBN);
                        //値引き後工事計合計欄について計算を行う
                        this.setKaisoKaikei(udtMeisaiDetail.MOTO_TEI_KBN);
                        //目標工事原価合計欄について計算を行う
                        this.setMokuhyoSagaku(udtMeisaiDetail.MOTO_TEI_KBN);
                        //総原価欄について計算を行う
                        this.setSogokei(udtMeisaiDetail.MOTO_TEI_KBN);
                        // BH again ends with the tax total, waited for synchronously, before the
                        // margin rate.
                        if (((App)(Application.Current)).OptionCode == ClientConstant.OPT_CODE.BH) {
                            this.setGenkaNebikimae();
                            this.setNebikiShokei();
                            Task.Run(() => setZeigakuKeiAwait(false)).GetAwaiter().GetResult();
                            this.setArariritsu();
                        }
                    }
                    break;
                // These three value types are accepted with no action here.
                case E010_ChangeValueEventArgs.VALUE_TYPE.KARA_AND_TEKIYO:
                    break;
                case E010_ChangeValueEventArgs.VALUE_TYPE.ROW_ZOKUSEI:
                    break;
                case E010_ChangeValueEventArgs.VALUE_TYPE.ROW_STATE:
                    break;
            }
        }

        /// <summary>
        /// 物件情報プロパティ変更時
        /// </summary>
        private void bukenInf_PropertyChanged(object sender, PropertyChangedEventArgs e) {
            // The sender must be the property summary record, since the cast throws for any other
            // sender. The property names are taken from lambda expressions, so they follow renames
            // of those properties.
            var target = (UdtBukenInf)sender;

            // Each of the four summary fields triggers the same recalculation with MOTO_TEI_KBN
            // fixed at 1, followed by the margin rate. DataUpdateFlg marks the estimate as
            // changed.
            if (e.PropertyName == SYMETEC_COMMON_LIB.Utility.CommonUtility.GetPropertyName(() => target.SOKATSU_MOKUHYOARARI_KG)) {
                //目標粗利を変更→総原価更新→粗利率再計算
                setSogokei(1);
                setArariritsu();
                // DataUpdateFlg is set after the recalculation, marking the estimate as modified
                // even though no grid cell was edited.
                MitsumoriCalc.DataUpdateFlg = true;
            } else if (e.PropertyName == SYMETEC_COMMON_LIB.Utility.CommonUtility.GetPropertyName(() => target.SOKATSU_CONCRETE_TANKA_1)) {
                //総括のコンクリート工事単価更新時→総原価更新→粗利更新
                setSogokei(1);
                // The concrete unit price branch runs the same steps as the target margin branch.
                setArariritsu();
                MitsumoriCalc.DataUpdateFlg = true;
            } else if (e.PropertyName == SYMETEC_COMMON_LIB.Utility.CommonUtility.GetPropertyName(() => target.SOKATSU_KATAWAKU_TANKA_1)) {
                //総括の型枠工事単価更新時→総原価更新→粗利更新
                setSogokei(1);
                setArariritsu();
                MitsumoriCalc.DataUpdateFlg = true;
            } else if (e.PropertyName == SYMETEC_COMMON_LIB.Utility.CommonUtility.GetPropertyName(() => target.SOKATSU_TEKIN_TANKA_1)) {
                //総括の鉄筋工事単価更新時→総原価更新→粗利更新
                setSogokei(1);
                setArariritsu();
                MitsumoriCalc.DataUpdateFlg = true;
            }
        }
        #endregion

        /// <summary>
        /// 明細IDまたは仮明細IDが現在の見積画面表示用Viewに存在するかを判定する
        /// </summary>
        /// <param name="udtDetail">明細IDまたは仮明細IDを持つ項目構造体</param>
        /// <returns>明細IDまたは仮明細IDがViewに存在するか<para>true：存在する</para><para>false：存在しない</para></returns>
        private bool isInSpread(UdtIOMeisaiDetail udtDetail) {
            // Matches on KanriNo using the confirmed detail number, or the provisional number if
            // none is set. If both are null, it matches a view whose KanriNo is also null.
            var l = MeisaiView.Count;
            // Example: a detail with MEISAI_NO null and KARI_MEISAI_NO 5 matches a view whose
            // KanriNo is 5. Once MEISAI_NO is set, only that number is compared.
            var srcNo = udtDetail.MEISAI_NO.HasValue ? udtDetail.MEISAI_NO : udtDetail.KARI_MEISAI_NO;

            // A linear scan over MeisaiView that returns on the first match, so more than one view
            // with the same KanriNo still gives true.
            for (int i = 0; i < l; i++) {
                if (MeisaiView[i].KanriNo == srcNo)
                    return true;
            }
            // An empty MeisaiView always gives false. The amount and tax cases then skip their
            // totals, and the discount and target cases run theirs.
            return false;
        }
    }
}
