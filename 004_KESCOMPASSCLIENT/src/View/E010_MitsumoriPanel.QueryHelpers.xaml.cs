using GrapeCity.Windows.SpreadGrid;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using K_ESCOMPASS_CLIENT.Model;
using K_ESCOMPASS_COMMON_LIB.DataObject.DObject;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using K_ESCOMPASS_COMMON_LIB.DataObject.ViewModel;
using SYMETEC_COMMON_LIB.DataObject.UserDataType;
using System.Windows.Input;

namespace K_ESCOMPASS_CLIENT.View
{
    /// <summary>
    /// E010_MitsumoriPanel.xaml の相互作用ロジック
    /// </summary>
    public partial class E010_MitsumoriPanel : UserControl, INotifyPropertyChanged
    {
        private int _selectKbn2SelectIndex;

        /// <summary>
        /// 下見積比較シミュレーション登録可能か
        /// </summary>
        /// <returns></returns>
        private static Boolean GetEntryStatus(UdtShitamitsumoriGyoshaInf a)
        {
            // A vendor counts as registered once CREATE_DT is set. A null CREATE_DT means it has
            // not been saved yet.
            return a.CREATE_DT != null;
        }

        /// <summary>
        /// 採用業者として明細に使われていないか
        /// </summary>
        /// <returns></returns>
        private Boolean GetVisible(UdtShitamitsumoriGyoshaInf a)
        {
            // A detail row counts only while UPDATE_CD is not "D", so rows marked for deletion no
            // longer tie up a vendor. The result is true only when no remaining row names this
            // vendor's MOTO_TEI_KBN as its adopted vendor. An empty MeisaiInfList gives true.
            return this.ShitaMitControl.MeisaiInfList   // 明細情報
                .Where(b => (b.UPDATE_CD != "D") &&
                            (b.SAIYOGYOSHA_KBN == a.MOTO_TEI_KBN))
                .Count() == 0;
        }

        /// <summary>
        /// 取込区分と業者の組を作成
        /// </summary>
        /// <param name="a"></param>
        /// <param name="b"></param>
        /// <returns></returns>
        private static dynamic JoinHanyoGyosha(SYMETEC_COMMON_LIB.DataObject.UserDataType.UdtHanyoNameRet a, UdtShitamitsumoriGyoshaInf b)
        {
            return new { A = a, B = b };
        }

        /// <summary>
        /// 結合結果と業者の組を作成
        /// </summary>
        /// <param name="a"></param>
        /// <param name="d"></param>
        /// <returns></returns>
        private static dynamic ToGyoshaJoinItem(dynamic a, UdtShitamitsumoriGyoshaInf d)
        {
            return new { Item = a, D = d };
        }

        /// <summary>
        /// 表示順
        /// </summary>
        /// <param name="a"></param>
        /// <returns></returns>
        private static int? GetDispNo(dynamic a)
        {
            // This is read through dynamic from the anonymous pair built by ToGyoshaJoinItem and
            // JoinHanyoGyosha. The member names Item and A must stay in step with those methods,
            // or binding fails at run time.
            return a.Item.A.DISP_NO;
        }

        /// <summary>
        /// 業者クリアViewModel作成
        /// </summary>
        /// <param name="a"></param>
        /// <returns></returns>
        private static VmGyoshaClear CreateVmGyoshaClear(dynamic a)
        {
            // A missing vendor shows a full-width space, so the name cell always has text.
            // CanClear is true only when the outer pairing found a vendor (D is non-null). The
            // fields are read through dynamic, so a renamed member fails only at run time.
            return new VmGyoshaClear()
            {
                TorikomiKbnName = a.Item.A.HANYO_NM,
                GyoshaName = a.Item.B != null ? a.Item.B.MITSUMORIGYOSHA_NM : "　",
                GyoshaInf = a.Item.B,
                CanClear = (a.D == null) ? false : true
            };
        }

        /// <summary>
        /// 下見積比較シミュレーション登録可能か
        /// </summary>
        /// <returns></returns>
        private static Boolean GetEntryStatus2(UdtShitamitsumoriGyoshaInf a)
        {
            // This applies the same registration rule as GetEntryStatus.
            return a.CREATE_DT != null;
        }

        /// <summary>
        /// 元定区分
        /// </summary>
        /// <param name="b"></param>
        /// <returns></returns>
        private static int? GetMotoTeiKbn(UdtShitamitsumoriGyoshaInf b)
        {
            return b.MOTO_TEI_KBN;
        }

        /// <summary>
        /// ソートキー
        /// </summary>
        /// <param name="x"></param>
        /// <returns></returns>
        private static UdtShitamitsumoriGyoshaInf OrderBy(UdtShitamitsumoriGyoshaInf x)
        {
            // The whole object is used as the sort key, so ordering depends on how
            // UdtShitamitsumoriGyoshaInf compares.
            return x;
        }

        /// <summary>
        /// 下見積比較可能か
        /// </summary>
        /// <returns></returns>
        private bool GetVisible2(IGrouping<int?, UdtShitamitsumoriGyoshaInf> a)
        {
            // This is the group-level form of the same rule, checked against the subject-level
            // details (KamokuMeisaiData) with the group key as the vendor code. Deleted rows ("D")
            // are ignored, and the group stays comparable only while no live row adopts that code.
            return this.ShitaMitControl.KamokuMeisaiData   // 明細情報
                .Where(b => (b.UPDATE_CD != "D") &&
                            (b.SAIYOGYOSHA_KBN == a.Key))
                .Count() == 0;
        }

        /// <summary>
        /// 科目別シミュレーションのフィルタ
        /// </summary>
        /// <param name="item"></param>
        /// <returns></returns>
        private bool Filter(VmSimulationKamokuMeisaiView item)
        {
            // Rows are kept when their key equals the row number where the simulation started.
            return item.Key == simulationStartRowUchiwakeMeisaiNo;

        }

        /// <summary>
        /// 科目別シミュレーションのフィルタ
        /// </summary>
        /// <param name="item"></param>
        /// <returns></returns>
        private bool Filter3(VmSimulationKamokuMeisaiView item)
        {
            return item.Key == simulationStartRowUchiwakeMeisaiNo;

        }

        /// <summary>
        /// 内訳比較シミュレーションのフィルタ
        /// </summary>
        /// <param name="item"></param>
        /// <returns></returns>
        private bool Filter(VmSimulationUchiwakeView item)
        {
            //内訳No
            return item.Inf.UCHIWAKE_NO == WinShiborikomiList.simulationStartRowUchiwakeMeisaiNo;

        }

        /// <summary>
        /// 明細シミュレーションのフィルタ
        /// </summary>
        /// <param name="item"></param>
        /// <returns></returns>
        private bool Filter(VmSimulationMeisaiView item)
        {
            //明細No
            return item.Inf.MEISAI_NO == WinShiborikomiList.simulationStartRowUchiwakeMeisaiNo;
        }

        /// <summary>
        /// 内訳シミュレーションのフィルタ
        /// </summary>
        /// <param name="item"></param>
        /// <returns></returns>
        private bool Filter2(VmSimulationUchiwakeView item)
        {
            //内訳No
            return item.Inf.UCHIWAKE_NO == simulationStartRowUchiwakeMeisaiNo;

        }

        /// <summary>
        /// 表示フィルタ
        /// </summary>
        /// <param name="item"></param>
        /// <returns></returns>
        private bool Filter2(VmSimulationMeisaiView item)
        {
            //明細No
            return item.Inf.MEISAI_NO == simulationStartRowUchiwakeMeisaiNo;

        }

        /// <summary>
        /// インデックス付き要素を作成
        /// </summary>
        /// <param name="n"></param>
        /// <param name="index"></param>
        /// <returns></returns>
        private static dynamic TakeByColumn(VmShitaMitsumoriMeisaiView n, int index)
        {
            // The position is kept next to the item so that later steps can restore the original
            // order or pair items with grid rows.
            return new { index = index, n = n };
        }

        /// <summary>
        /// インデックスを返す
        /// </summary>
        /// <param name="n"></param>
        /// <returns></returns>
        private static int GetIndex(dynamic n)
        {
            return n.index;
        }

        /// <summary>
        /// 要素を返す
        /// </summary>
        /// <param name="n"></param>
        /// <returns></returns>
        private static VmShitaMitsumoriMeisaiView GetMeisaiView(dynamic n)
        {
            return n.n;
        }

        private static int KeyIndexOf(KeyValuePair<int, VmShitaMitsumoriMeisaiView> x)
        {
            return x.Key;
        }

        private static VmShitaMitsumoriMeisaiView ValueOf(KeyValuePair<int, VmShitaMitsumoriMeisaiView> x)
        {
            return x.Value;
        }

        /// <summary>
        /// 列見出しから元定区分を取得
        /// </summary>
        /// <param name="a"></param>
        /// <returns></returns>
        private static Int32? GetFirstAltTnKbn(Column a)
        {
            // The vendor code is taken from the column's Name, so the column names must stay in
            // the format that GetColumnHeaderInfo parses.
            return E010_MitsumoriCommon.GetColumnHeaderInfo(a.Name).MototeiKbn;
        }

        /// <summary>
        /// 列情報を絞り込む
        /// </summary>
        /// <param name="a"></param>
        /// <returns></returns>
        private Boolean GetColumnDataColumnPatternDetail(UdtIOColumnPatternDetail a)
        {
            // This keeps only the pattern entries for the MEISAI_TN column of UdtIOMeisaiDetail
            // that belong to the current comparison vendor code. Changing either ID string
            // silently drops every match.
            return a.COL_1_ID == "UdtIOMeisaiDetail" &&
                            a.COL_2_ID == "MEISAI_TN" &&
                            a.COL_3_ID == ShitaMitControl.HikakuMototeiKbn;
        }

        /// <summary>
        /// インデックス付き要素を作成
        /// </summary>
        /// <param name="n"></param>
        /// <param name="index"></param>
        /// <returns></returns>
        private static dynamic TakeByColumn2(VmShitaMitsumoriKamokuMeisaiView n, int index)
        {
            return new { index = index, n = n };
        }

        /// <summary>
        /// インデックスを返す
        /// </summary>
        /// <param name="n"></param>
        /// <returns></returns>
        private static int GetIndex2(dynamic n)
        {
            return n.index;
        }

        /// <summary>
        /// 要素を返す
        /// </summary>
        /// <param name="n"></param>
        /// <returns></returns>
        private static VmShitaMitsumoriKamokuMeisaiView GetKamokuMeisaiView(dynamic n)
        {
            return n.n;
        }

        private static int KeyIndexOf2(KeyValuePair<int, VmShitaMitsumoriKamokuMeisaiView> x)
        {
            return x.Key;
        }

        private static VmShitaMitsumoriKamokuMeisaiView ValueOf2(KeyValuePair<int, VmShitaMitsumoriKamokuMeisaiView> x)
        {
            return x.Value;
        }

        /// <summary>
        /// 列見出しから元定区分を取得
        /// </summary>
        /// <param name="a"></param>
        /// <returns></returns>
        private static Int32? GetFirstAltTnKbn2(Column a)
        {
            // This uses the same name-based parsing as GetFirstAltTnKbn.
            return E010_MitsumoriCommon.GetColumnHeaderInfo(a.Name).MototeiKbn;
        }

        /// <summary>
        /// 科目別見積明細
        /// </summary>
        /// <param name="a"></param>
        /// <returns></returns>
        private Boolean GetColumnDataColumnPatternDetailKamokuMeisai(UdtIOColumnPatternDetail a)
        {
            // This uses the same match as GetColumnDataColumnPatternDetail, applied to the
            // subject-level detail grid. The two must stay identical for both grids to pick the
            // same column.
            return a.COL_1_ID == "UdtIOMeisaiDetail" &&
                            a.COL_2_ID == "MEISAI_TN" &&
                            a.COL_3_ID == ShitaMitControl.HikakuMototeiKbn;
        }

            /// <summary>
        /// 科目別比較先入力
        /// </summary>
        /// <param name="i"></param>
        /// <returns></returns>
        private UdtKamokubetsuShitaMitsumoriMeisai takeByColumn5(KeyValuePair<VmShitaMitsumoriKamokuMeisaiView, UdtShitamitsumoriGyoshaInf> i)
        {
            var view = i.Key;
            // HikakuMototeiKbn must hold a value before this runs, because reading .Value on an
            // empty nullable throws InvalidOperationException. The lookup takes the entry for the
            // comparison vendor code and ignores the paired vendor info in i.Value.
            var data = view.UdtIOMeisaiInf[ShitaMitControl.HikakuMototeiKbn.Value];
            return data;
        }

        /// <summary>
        /// 内訳比較先
        /// </summary>
        /// <param name="i"></param>
        /// <returns></returns>
        private static UdtIOMeisaiInf KeyIndexOf5(KeyValuePair<VmShitaMitsumoriMeisaiView, UdtShitamitsumoriGyoshaInf> i)
        {
            return i.Key.HikakuMotoInf;
        }

        /// <summary>
        /// ビューモデル
        /// </summary>
        /// <param name="x"></param>
        /// <param name="i"></param>
        /// <returns></returns>
        private static dynamic ToAnonymousKeyIndexItemDotViewModel(VmMeisaiView x, int i)
        {
            return new { ID = i, view = x };
        }


        /// <summary>
        /// インデックス付きビューモデルを作成
        /// </summary>
        /// <param name="x"></param>
        /// <param name="i"></param>
        /// <returns></returns>
        private static dynamic ToAnonymousKeyIndexItemDotViewModel3(VmMeisaiView x, int i)
        {
            return new { ID = i, view = x };
        }

        /// <summary>
        /// 順番を決定する
        /// </summary>
        /// <param name="x"></param>
        /// <returns></returns>
        private static int Key3(dynamic x)
        {
            return x.ID;
        }

        /// <summary>
        /// 選択区分と一致するか
        /// </summary>
        /// <param name="moto"></param>
        /// <returns></returns>
        private Boolean Filter1(SYMETEC_COMMON_LIB.DataObject.UserDataType.UdtHanyoNameRet moto)
        {
            // The dropdown's selected index is compared directly with the code, so the dropdown
            // order must match the codes starting from 0.
            return (moto.HANYO_MEISHO_KBN == _selectKbn1SelectIndex);
        }

        #region <TNシミュレーション>

        /// <summary>
        /// 区分0～2以外か
        /// </summary>
        /// <param name="item"></param>
        /// <returns></returns>
        private static Boolean OrderBy2(SYMETEC_COMMON_LIB.DataObject.UserDataType.UdtHanyoNameRet item)
        {
            // This is true for every code except 0, 1 and 2, so those three codes are left out of
            // the list it filters.
            return item.HANYO_MEISHO_KBN != 0 &&
                              item.HANYO_MEISHO_KBN != 1 &&
                              item.HANYO_MEISHO_KBN != 2;
        }

        /// <summary>
        /// インデックス付き要素を作成
        /// </summary>
        /// <param name="x"></param>
        /// <param name="index"></param>
        /// <returns></returns>
        private static dynamic ToIndexedItem(SYMETEC_COMMON_LIB.DataObject.UserDataType.UdtHanyoNameRet x, int index)
        {
            return new { x = x, index = index };
        }

        /// <summary>
        /// インデックス付き要素を作成
        /// </summary>
        /// <param name="index"></param>
        /// <param name="x"></param>
        /// <returns></returns>
        private static dynamic takeByColumn(VmSimulationUchiwakeView x, int index)
        {
            // The index is the item's position in the source list and is later matched against
            // Row.Index.
            return new { x = x, index = index };
        }

        /// <summary>
        /// 行インデックス
        /// </summary>
        /// <param name="row"></param>
        /// <returns></returns>
        private static int GetRowIndex(Row row)
        {
            return row.Index;
        }

        /// <summary>
        /// 要素のインデックス
        /// </summary>
        /// <param name="item"></param>
        /// <returns></returns>
        private static int GetItemIndex(dynamic item)
        {
            return item.index;
        }

        /// <summary>
        /// 行と要素の組を作成
        /// </summary>
        /// <param name="row"></param>
        /// <param name="item"></param>
        /// <returns></returns>
        private static dynamic ToRowItem(Row row, dynamic item)
        {
            return new { row = row, item = item };
        }

        /// <summary>
        /// アクティブ行か
        /// </summary>
        /// <param name="a"></param>
        /// <returns></returns>
        private bool IsActiveRow(dynamic a)
        {
            // This pairs a grid row with its item by position, and the item is selected when its
            // row is the grid's active row. Row order and item order must therefore line up one to
            // one.
            return a.row.Index == simulationSpread.ActiveRowIndex;
        }

        /// <summary>
        /// 内訳ビューを返す
        /// </summary>
        /// <param name="a"></param>
        /// <returns></returns>
        private static VmSimulationUchiwakeView GetUchiwakeView(dynamic a)
        {
            return a.item.x;
        }

        /// <summary>
        /// アクティブ行を表示する
        /// </summary>
        private void SelectRange()
        {
            // Nearest scrolls only as far as needed to bring the active row into view, so a row
            // that is already visible does not move.
            simulationSpread.ShowRow(simulationSpread.ActiveRowIndex, VerticalPosition.Nearest);
        }


        /// <summary>
        /// 区分0～2以外か
        /// </summary>
        /// <param name="item"></param>
        /// <returns></returns>
        private static Boolean OrderBy4(SYMETEC_COMMON_LIB.DataObject.UserDataType.UdtHanyoNameRet item)
        {
            // This uses the same exclusion of codes 0 to 2 as OrderBy2, for the detail simulation
            // list.
            return item.HANYO_MEISHO_KBN != 0 &&
                              item.HANYO_MEISHO_KBN != 1 &&
                              item.HANYO_MEISHO_KBN != 2;
        }

        /// <summary>
        /// インデックス付き要素を作成
        /// </summary>
        /// <param name="x"></param>
        /// <param name="index"></param>
        /// <returns></returns>
        private static dynamic ToIndexedItem2(SYMETEC_COMMON_LIB.DataObject.UserDataType.UdtHanyoNameRet x, int index)
        {
            return new { x = x, index = index };
        }

        /// <summary>
        /// インデックス付き要素を作成
        /// </summary>
        /// <param name="index"></param>
        /// <param name="x"></param>
        /// <returns></returns>
        private static dynamic takeByColumn2(VmSimulationMeisaiView x, int index)
        {
            // The index is matched against Row.Index in the same way as in takeByColumn.
            return new { x = x, index = index };
        }

        /// <summary>
        /// 行インデックス
        /// </summary>
        /// <param name="row"></param>
        /// <returns></returns>
        private static int GetRowIndex2(Row row)
        {
            return row.Index;
        }

        /// <summary>
        /// 要素のインデックス
        /// </summary>
        /// <param name="item"></param>
        /// <returns></returns>
        private static int GetItemIndex2(dynamic item)
        {
            return item.index;
        }

        /// <summary>
        /// 行と要素の組を作成
        /// </summary>
        /// <param name="row"></param>
        /// <param name="item"></param>
        /// <returns></returns>
        private static dynamic ToRowItem2(Row row, dynamic item)
        {
            return new { row = row, item = item };
        }

        /// <summary>
        /// アクティブ行か
        /// </summary>
        /// <param name="a"></param>
        /// <returns></returns>
        private bool IsActiveRow2(dynamic a)
        {
            // This uses the same positional rule as IsActiveRow, for the detail simulation grid.
            return a.row.Index == simulationSpread.ActiveRowIndex;
        }

        /// <summary>
        /// 明細ビューを返す
        /// </summary>
        /// <param name="a"></param>
        /// <returns></returns>
        private static VmSimulationMeisaiView GetSimulationMeisaiView(dynamic a)
        {
            return a.item.x;
        }

        /// <summary>
        /// フィルタ
        /// </summary>
        /// <param name="moto"></param>
        /// <returns></returns>
        private Boolean OrderBy6(SYMETEC_COMMON_LIB.DataObject.UserDataType.UdtHanyoNameRet moto)
        {
            // This uses the same index-equals-code rule as Filter1.
            return moto.HANYO_MEISHO_KBN == _selectKbn1SelectIndex;
        }

        /// <summary>
        /// アクティブ行を表示する
        /// </summary>
        private void SelectRange2()
        {
            // This behaves the same as SelectRange, scrolling only as far as needed.
            simulationSpread.ShowRow(simulationSpread.ActiveRowIndex, VerticalPosition.Nearest);
        }
        #endregion

        #region TN変更
        /// <summary>
        /// TN変更パラメータ編集
        /// </summary>
        /// <param name="x"></param>
        /// <returns></returns>
        private UdtChangeWarikakePrm EditTnDataForTnChengePrm(UdtReadKamokubetsuMeisaiSimDetailListRet x)
        {
            // The change is carried from the second dropdown's code (OUT) to the first dropdown's
            // code (IN). Both rates are set from the same TN_HENKO_RT, so the current change rate
            // is resent rather than a new one. The selection flag is always set to true here.
            UdtChangeWarikakePrm prm = new UdtChangeWarikakePrm()
            {
                BUKEN_NO = x.BUKEN_NO,
                UCHIWAKE_NO = x.UCHIWAKE_NO,
                MEISAI_NO = x.MEISAI_NO,
                OUT_MOTO_TEI_KBN = _selectKbn2SelectIndex,
                IN_MOTO_TEI_KBN = _selectKbn1SelectIndex,
                HENKO_SENTAKU_FLG = true,
                TN_KOTEI_FLG = x.MEI_TN_KOTEI_FLG,
                FRM_KAKE_RT = x.TN_HENKO_RT,
                TO_KAKE_RT = x.TN_HENKO_RT
            };

            return prm;
        }
        /// <summary>
        /// 下見積比較TN金額再計算パラメータ編集
        /// </summary>
        /// <param name="x"></param>
        /// <returns></returns>
        private UdtChangeWarikakePrm EditTnDataForTnChengePrm2(UdtReadKamokubetsuMeisaiSimDetailListRet x)
        {
            // OUT and IN both take the first dropdown's code, so the amount is recalculated within
            // one vendor column rather than moved between two. A missing SETEI_KG is sent as 0, so
            // the recalculation never receives null.
            UdtChangeWarikakePrm prm = new UdtChangeWarikakePrm()
            {
                BUKEN_NO = x.BUKEN_NO,
                UCHIWAKE_NO = x.UCHIWAKE_NO,
                MEISAI_NO = x.MEISAI_NO,
                OUT_MOTO_TEI_KBN = _selectKbn1SelectIndex,
                IN_MOTO_TEI_KBN = _selectKbn1SelectIndex,
                SETEI_KG = x.SETEI_KG.HasValue ? x.SETEI_KG : 0,
                TN_KOTEI_FLG = x.MEI_TN_KOTEI_FLG
            };

            return prm;
        }
        #endregion

        /// <summary>
        /// 区分0～2以外か
        /// </summary>
        /// <param name="item"></param>
        /// <returns></returns>
        private static Boolean OrderBy9(SYMETEC_COMMON_LIB.DataObject.UserDataType.UdtHanyoNameRet item)
        {
            // This uses the same exclusion of codes 0 to 2 as OrderBy2.
            return item.HANYO_MEISHO_KBN != 0 &&
                              item.HANYO_MEISHO_KBN != 1 &&
                              item.HANYO_MEISHO_KBN != 2;
        }

        /// <summary>
        /// スプレッドにフォーカスを当てる
        /// </summary>
        private void FocusSin()
        {
            // This moves keyboard focus to the automatic unit-price update grid.
            updateTnJidoSpread.Focus();
        }

        /// <summary>
        /// スプレッドにフォーカスを当てる
        /// </summary>
        private void FocusViewTourokuList()
        {
            // This moves keyboard focus to the main grid.
            spread.Focus();
        }

        /// <summary>
        /// 同一物件の編集可能なパネルか
        /// </summary>
        /// <param name="A"></param>
        /// <returns></returns>
        private Boolean OrderByA(DObjMitsumoriPanel A)
        {
            // Only panels that show the same property and are not read-only qualify. Read-only
            // panels of the same property are skipped.
            return A.BukenNo == BukenInfo.BUKEN_NO &&
               A.IsReadOnly == false;
        }

        /// <summary>
        /// パネル
        /// </summary>
        /// <param name="A"></param>
        /// <returns></returns>
        private static object TakeByColumnA(DObjMitsumoriPanel A)
        {
            // The panel is returned as object, so callers must cast it before use.
            return A.Panel;
        }

        #region 入力TN=>見積TN
        /// <summary>
        /// キーが0か
        /// </summary>
        /// <param name="i1"></param>
        /// <returns></returns>
        private static Boolean Filt1(KeyValuePair<int, UdtIOMeisaiDetail> i1)
        {
            // This keeps only the entry stored under key 0.
            return i1.Key == 0;
        }

        /// <summary>
        /// キーを返す
        /// </summary>
        /// <param name="i1"></param>
        /// <returns></returns>
        private static int Key7(KeyValuePair<int, UdtIOMeisaiDetail> i1)
        {
            return i1.Key;
        }

        /// <summary>
        /// 値を返す
        /// </summary>
        /// <param name="i1"></param>
        /// <returns></returns>
        private static UdtIOMeisaiDetail TakeByColumn7(KeyValuePair<int, UdtIOMeisaiDetail> i1)
        {
            return i1.Value;
        }

        /// <summary>
        /// キーが1か
        /// </summary>
        /// <param name="i1"></param>
        /// <returns></returns>
        private static bool Filt2(KeyValuePair<int, UdtIOMeisaiDetail> i1)
        {
            // This keeps only the entry stored under key 1.
            return i1.Key == 1;
        }

        /// <summary>
        /// キーを返す
        /// </summary>
        /// <param name="i"></param>
        /// <returns></returns>
        private static int Key8(KeyValuePair<int, UdtIOMeisaiDetail> i)
        {
            return i.Key;
        }
        #endregion
    }
}
