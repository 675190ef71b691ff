/*
 * Holds small helpers for the E010_MitsumoriPanel partial class: one-line predicates, sort-key
 * selectors and tuple builders over tree nodes, UdtIO records, DObj records, grid Column objects
 * and keyed view pairs, plus a few refresh methods. The refresh methods only call setPatternGroup,
 * setKaisoKei, setGenkaNebikimae, setNebikiShokei and setArariritsu in a set order and keep no
 * state of their own. Several predicates read OyaMeisaiNo, OyaKariMeisaiNo, OyaUchiwakeNo or
 * CurrentNode from the instance, so their answer changes whenever those members change between
 * calls. In the record filters, UPDATE_CD "D" marks a deleted row and "I" marks an inserted one.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Threading.Tasks;

using SYMETEC_CLIENT_CUSTOM;
using BRATEFEN.DataObject;
using SYMETEC_COMMON_LIB.DataObject.ViewModel;
using K_ESCOMPASS_CLIENT.Model;
using K_ESCOMPASS_CLIENT_CUSTOM;
using K_ESCOMPASS_CLIENT_LIB.Constant;
using K_ESCOMPASS_COMMON_LIB.Constant;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using K_ESCOMPASS_COMMON_LIB.DataObject.ViewModel;

using GrapeCity.Windows.SpreadGrid;
using System.ComponentModel;
using System.Windows.Media.Animation;
using K_ESCOMPASS_COMMON_LIB.DataObject.DObject;
using BRATEFEN;
using GC_CLIENT_CUSTOM;

namespace K_ESCOMPASS_CLIENT.View
{
    /// <summary>
    /// E010_MitsumoriPanel.xaml の相互作用ロジック
    /// </summary>
    public partial class E010_MitsumoriPanel : System.Windows.Controls.UserControl, System.ComponentModel.INotifyPropertyChanged
    {
        /// <summary>
        /// If this is used as an OrderBy key, nodes whose Tree.DISP_NO is null sort ahead of
        /// numbered ones, because the default comparer for int? ranks null lowest.
        /// </summary>
        private static int? treeNodeDispNo(VmTree<UdtReadBeshiOyaTreeRet> x) => x.Tree.DISP_NO;

        private static bool isCheckSelected(VmCheckList item) => item.IsSelected;

        /// <summary>
        /// Recomputes only the GRP_1 pattern group and touches none of the nebiki figures.
        /// </summary>
        private void refreshPatternGroup1()
        {
            this.setPatternGroup(PATTERN.GRP_1);
        }

        /// <summary>
        /// Runs setGenkaNebikimae and setNebikiShokei after the GRP_2 group every time;
        /// refreshKaisoKei runs them only under the NEBIKI option.
        /// </summary>
        private void refreshPatternGroup2WithNebiki()
        {
            this.setPatternGroup(PATTERN.GRP_2);
            this.setGenkaNebikimae();
            this.setNebikiShokei();
        }

        /// <summary>
        /// Recomputes GRP_1 and then GRP_2, with no nebiki step afterwards.
        /// </summary>
        private void refreshPatternGroups()
        {
            this.setPatternGroup(PATTERN.GRP_1);
            this.setPatternGroup(PATTERN.GRP_2);
        }

        /// <summary>
        /// 選択範囲から内訳レコードの一覧を取得する
        /// </summary>
        /// <param name="cellRange">選択範囲</param>
        /// <returns>内訳レコードの一覧</returns>
        private IEnumerable<VmUchiwakeView> getUMainViewsInRange(CellRange cellRange)
        {
            // Reads rows from this panel's spread grid, so cellRange must use that grid's row and
            // column coordinates.
            return DataControl.GetUMainViewByRange(spread, cellRange, false);
        }
        /// <summary>
        /// 選択範囲から明細レコードの一覧を取得する
        /// </summary>
        /// <param name="cellRange">選択範囲</param>
        /// <returns>明細レコードの一覧</returns>
        private IEnumerable<VmMeisaiView> getMMainViewsInRange(CellRange cellRange)
        {
            // Same lookup as getUMainViewsInRange, but returns the detail-row views for the range.
            return DataControl.GetMMainViewByRange(spread, cellRange, false);
        }

        /// <summary>
        /// Selects the parent uchiwake number; uchiwakeOyaUchiwakeNo2 below returns the same value.
        /// </summary>
        private static long? uchiwakeOyaUchiwakeNo(UdtIOUchiwakeInf x) => x.OYA_UCHIWAKE_NO;

        private static long? uchiwakeOyaUchiwakeNo2(UdtIOUchiwakeInf x) => x.OYA_UCHIWAKE_NO;

        /// <summary>
        /// Both numbers must match. A row whose MEISAI_NO equals OyaMeisaiNo but whose
        /// KARI_MEISAI_NO differs is not the parent row.
        /// </summary>
        private bool isOyaMeisai(UdtIOMeisaiInf item) => item.MEISAI_NO == this.OyaMeisaiNo && item.KARI_MEISAI_NO == this.OyaKariMeisaiNo;

        /// <summary>
        /// 税額計を再表示（await）
        /// </summary>
        private Task<bool> refreshZeigakuKeiAwait() => setZeigakuKeiAwait(true);

        /// <summary>
        /// isOyaMeisai2, isOyaMeisai3 and isOyaMeisai4 apply the same two-field test as
        /// isOyaMeisai.
        /// </summary>
        private bool isOyaMeisai2(UdtIOMeisaiInf A) => A.MEISAI_NO == this.OyaMeisaiNo && A.KARI_MEISAI_NO == this.OyaKariMeisaiNo;
        private bool isOyaMeisai3(UdtIOMeisaiInf A) => A.MEISAI_NO == this.OyaMeisaiNo && A.KARI_MEISAI_NO == this.OyaKariMeisaiNo;

        private bool isOyaMeisai4(UdtIOMeisaiInf x) => x.MEISAI_NO == this.OyaMeisaiNo && x.KARI_MEISAI_NO == this.OyaKariMeisaiNo;

        private static int? meisaiDispNo(UdtIOMeisaiInf x) => x.DISP_NO;

        /// <summary>
        /// Compares only OYA_MEISAI_NO. It ignores OYA_KARI_MEISAI_NO, the uchiwake number and
        /// deleted rows, so it matches more rows than isMeisaiUnderOya.
        /// </summary>
        private bool isChildOfOyaMeisai(UdtIOMeisaiInf A) => A.OYA_MEISAI_NO == this.OyaMeisaiNo;

        private static int? meisaiDispNo2(UdtIOMeisaiInf A) => A.DISP_NO;

        /// <summary>
        /// True when either multiplier is null. A row is kept only if both UCHIWAKE_BAISU and
        /// MEISAI_BAISU are present.
        /// </summary>
        private static bool lacksBaisu(UdtUchiwakeMeisaiBaisu A) => A.UCHIWAKE_BAISU == null || A.MEISAI_BAISU == null;
        /// <summary>
        /// Grouping or ordering key for multiplier rows; baisuSelf passes the row through unchanged
        /// as the element selector.
        /// </summary>
        private static int? baisuMotoTeiKbn(UdtUchiwakeMeisaiBaisu a) => a.MOTO_TEI_KBN;
        private static UdtUchiwakeMeisaiBaisu baisuSelf(UdtUchiwakeMeisaiBaisu a) => a;

        /// <summary>
        /// Selects the nebiki amount of an uchiwake detail, for example as an input to a sum.
        /// </summary>
        private static decimal? uchiwakeDetailNebikiKg(UdtIOUchiwakeDetail A) => A.NEBIKI_KG;

        /// <summary>
        /// Recomputes the kaiso totals for both patterns of the current processing mode, then the
        /// nebiki figures when that option is active.
        /// </summary>
        private void refreshKaisoKei()
        {
            // In GYOUSHABETSU mode GYO_1 and GYO_2 are refreshed. In any other mode GRP_1 and
            // GRP_2 are refreshed. Exactly one pair runs.
            if (ShoriMode == E010_MitsumoriCommon.SHORI_MODE.GYOUSHABETSU)
            {
                setKaisoKei(E010_MitsumoriPanel.PATTERN.GYO_1);
                setKaisoKei(E010_MitsumoriPanel.PATTERN.GYO_2);
            }
            else
            {
                setKaisoKei(E010_MitsumoriPanel.PATTERN.GRP_1);
                setKaisoKei(E010_MitsumoriPanel.PATTERN.GRP_2);
            }


            // Runs after both setKaisoKei calls, so the nebiki figures are computed once the
            // pattern totals are set.
            if (App.Current.OptionCode == ClientConstant.OPT_CODE.NEBIKI)
            {
                this.setGenkaNebikimae();
                this.setNebikiShokei();
            }
        }

        /// <summary>
        /// Dereferences CurrentNode.Tree, so CurrentNode must be set before this predicate is
        /// evaluated.
        /// </summary>
        private bool isOyaUchiwakeNode(UdtReadBeshiOyaTreeRet x) => x.UCHIWAKE_NO == this.CurrentNode.Tree.OYA_UCHIWAKE_NO;

        /// <summary>
        /// Column tests are exact, case-sensitive name comparisons. Record-bound columns carry a
        /// "Type__FIELD" prefix, while view columns (see isMeisaiCommentColorColumn and the View
        /// variants) use bare names.
        /// </summary>
        private static bool isUchiwakeCommentColumn(Column A) => A.Name == "UdtIOUchiwakeInf__UCHIWAKE_COMMENT" || A.Name == "UdtIOUchiwakeInf__UCHIWAKE_COMMENT_COLOR";
        private static bool isUchiwakeComment2Column(Column A) => A.Name == "UdtIOUchiwakeInf__UCHIWAKE_COMMENT_2" || A.Name == "UdtIOUchiwakeInf__UCHIWAKE_COMMENT_COLOR_2";
        private static bool isMeisaiCommentColumn(Column A) => A.Name == "UdtIOMeisaiInf__MEISAI_COMMENT" || A.Name == "UdtIOMeisaiInf__MEISAI_COMMENT_COLOR";
        /// <summary>
        /// Matches only the colour column, not the comment text, unlike isMeisaiCommentColumn,
        /// which accepts either one.
        /// </summary>
        private static bool isMeisaiCommentColorColumn(Column A) => A.Name == "MEISAI_COMMENT_COLOR";
        private static bool isMeisaiComment2Column(Column A) => A.Name == "UdtIOMeisaiInf__MEISAI_COMMENT_2" || A.Name == "UdtIOMeisaiInf__MEISAI_COMMENT_COLOR_2";
        private static bool isMeisaiComment2ViewColumn(Column A) => A.Name == "MEISAI_COMMENT_2" || A.Name == "MEISAI_COMMENT_COLOR_2";
        /// <summary>
        /// The trailing __0 and __1 select one indexed slot of the detail or tekiyo field; each
        /// predicate accepts exactly one slot.
        /// </summary>
        private static bool isMeisaiNm0Column(Column A) => A.Name == "UdtIOMeisaiDetail__MEISAI_NM__0";
        private static bool isTekiyoNm0Column(Column A) => A.Name == "UdtIOMeisaiTekiyo__TEKIYO_NM__0";
        private static bool isMeisaiSu0Column(Column A) => A.Name == "UdtIOMeisaiDetail__MEISAI_SU__0";
        private static bool isMeisaiNm1Column(Column A) => A.Name == "UdtIOMeisaiDetail__MEISAI_NM__1";
        private static bool isTekiyoNm1Column(Column A) => A.Name == "UdtIOMeisaiTekiyo__TEKIYO_NM__1";

        private static bool isMeisaiSu1Column(Column A) => A.Name == "UdtIOMeisaiDetail__MEISAI_SU__1";

        private static bool isTeikaKgColumn(Column A) => A.Name == "UdtIOMeisaiInf__TEIKA_KG";

        /// <summary>
        /// View-side counterparts of the record columns above. Quantity and price columns are named
        /// with an _STR suffix, as in MEISAI_SU_0_STR.
        /// </summary>
        private static bool isMeisaiNm0ViewColumn(Column A) => A.Name == "MEISAI_NM_0";

        private static bool isTekiyoNm0ViewColumn(Column A) => A.Name == "TEKIYO_NM_0";

        private static bool isMeisaiSu0ViewColumn(Column A) => A.Name == "MEISAI_SU_0_STR";

        private static bool isMeisaiNm1ViewColumn(Column A) => A.Name == "MEISAI_NM_1";

        private static bool isTekiyoNm1ViewColumn(Column A) => A.Name == "TEKIYO_NM_1";

        private static bool isMeisaiSu1ViewColumn(Column A) => A.Name == "MEISAI_SU_1_STR";

        private static bool isTeikaKgViewColumn(Column A) => A.Name == "TEIKA_KG_STR";

        /// <summary>
        /// isTekiyoNm0Column2 and isTekiyoNm0Column3 repeat isTekiyoNm0Column, and
        /// isTekiyoNm90Column2 repeats isTekiyoNm90Column.
        /// </summary>
        private static bool isTekiyoNm0Column2(Column x) => x.Name == "UdtIOMeisaiTekiyo__TEKIYO_NM__0";
        private static bool isTekiyoNm90Column(Column x) => x.Name == "UdtIOMeisaiTekiyo__TEKIYO_NM__90";
        private static bool isTekiyoNm0Column3(Column x) => x.Name == "UdtIOMeisaiTekiyo__TEKIYO_NM__0";
        private static bool isTekiyoNm90Column2(Column x) => x.Name == "UdtIOMeisaiTekiyo__TEKIYO_NM__90";

        /// <summary>
        /// Both keys return DISP_NO; meisaiSelf is the identity element selector that goes with
        /// them.
        /// </summary>
        private static int? meisaiSortKey(UdtIOMeisaiInf C) => C.DISP_NO;
        private static int? meisaiSortKey2(UdtIOMeisaiInf C) => C.DISP_NO;
        private static UdtIOMeisaiInf meisaiSelf(UdtIOMeisaiInf M) => M;

        /// <summary>
        /// 内訳をソート
        /// </summary>
        private static bool isUchiwakeNotDeleted(UdtIOUchiwakeInf C) => C.UPDATE_CD != "D";
        /// <summary>
        /// Sort key for uchiwake rows, normally applied after isUchiwakeNotDeleted has removed rows
        /// whose UPDATE_CD is "D".
        /// </summary>
        private static int? uchiwakeSortKey(UdtIOUchiwakeInf C) => C.DISP_NO;
        private static int? uchiwakeSortKey2(UdtIOUchiwakeInf C) => C.DISP_NO;
        private static UdtIOUchiwakeInf uchiwakeSelf(UdtIOUchiwakeInf M) => M;

        /// <summary>
        /// Same deleted-row test as isUchiwakeNotDeleted.
        /// </summary>
        private static bool isUchiwakeNotDeleted2(UdtIOUchiwakeInf A) => A.UPDATE_CD != "D";

        /// <summary>
        /// Builds (record, counterpart) pairs. isUnmatchedMeisai below treats a null Item2 as
        /// having no counterpart, and pairedMeisaiDispNo then reads Item1, which must be non-null.
        /// </summary>
        private static Tuple<DObjMeisaiRec, DObjMeisaiRec> pairMeisai(DObjMeisaiRec A, DObjMeisaiRec B) => new Tuple<DObjMeisaiRec, DObjMeisaiRec>(A, B);

        private static bool isUnmatchedMeisai(Tuple<DObjMeisaiRec, DObjMeisaiRec> a) => a.Item2 == null;
        private static int? pairedMeisaiDispNo(Tuple<DObjMeisaiRec, DObjMeisaiRec> a) => a.Item1.MeisaiInf.DISP_NO;
        private static DObjMeisaiRec pairedMeisai(Tuple<DObjMeisaiRec, DObjMeisaiRec> a) => a.Item1;
        /// <summary>
        /// Selects rows flagged "I" as inserted.
        /// </summary>
        private static bool isInsertedMeisai(DObjMeisaiRec A) => A.MeisaiInf.UPDATE_CD == "I";

        /// <summary>
        /// All four conditions must hold. The row belongs to the current parent uchiwake, both
        /// parent-meisai numbers match, and its UPDATE_CD is not "D".
        /// </summary>
        private bool isMeisaiUnderOya(UdtIOMeisaiInf A) => A.UCHIWAKE_NO == this.OyaUchiwakeNo && A.OYA_MEISAI_NO == this.OyaMeisaiNo && A.OYA_KARI_MEISAI_NO == this.OyaKariMeisaiNo && A.UPDATE_CD != "D";
        private static int? meisaiDispNo3(UdtIOMeisaiInf A) => A.DISP_NO;
        /// <summary>
        /// Projects only the Value of each pair and drops the key.
        /// </summary>
        private static long? pairValue(KeyValuePair<long?, long?> A) => A.Value;

        /// <summary>
        /// Selects uchiwake details whose MOTO_TEI_KBN is exactly 90.
        /// </summary>
        private static bool isMotoTeiKbn90(UdtIOUchiwakeDetail i) => i.MOTO_TEI_KBN == 90;

        /// <summary>
        /// Fits the Select((item, index)) overload, which passes the element first, but stores the
        /// index as Item1. indexedKamokuSaimokuIndex and indexedKamokuSaimoku read it back.
        /// </summary>
        private static Tuple<int, DObjKamokuSaimoku> indexKamokuSaimoku(DObjKamokuSaimoku n, int index) => new Tuple<int, DObjKamokuSaimoku>(index, n);
        private static int indexedKamokuSaimokuIndex(Tuple<int, DObjKamokuSaimoku> n) => n.Item1;
        private static DObjKamokuSaimoku indexedKamokuSaimoku(Tuple<int, DObjKamokuSaimoku> n) => n.Item2;

        /// <summary>
        /// The join key is (ShumokuCode, KamokuCode, SaimokuCode). Tuple equality compares the
        /// three strings by value, so ("A","B","C") matches only an uchiwake whose SHUMOKU_CD,
        /// KAMOKU_CD and SAIMOKU_CD are "A", "B" and "C".
        /// </summary>
        private static Tuple<string, string, string> kamokuSaimokuKey(KeyValuePair<int, DObjKamokuSaimoku> A) => new Tuple<string, string, string>(A.Value.ShumokuCode, A.Value.KamokuCode, A.Value.SaimokuCode);
        private static Tuple<string, string, string> uchiwakeKamokuSaimokuKey(DObjUchiwakeRec B) => new Tuple<string, string, string>(B.UchiwakeInf.SHUMOKU_CD, B.UchiwakeInf.KAMOKU_CD, B.UchiwakeInf.SAIMOKU_CD);

        /// <summary>
        /// Result selector for that join; pairedKamokuSaimokuIndex returns the index stored as the
        /// dictionary key, and pairedUchiwake returns the matched uchiwake record.
        /// </summary>
        private static Tuple<KeyValuePair<int, DObjKamokuSaimoku>, DObjUchiwakeRec> pairKamokuSaimokuUchiwake(KeyValuePair<int, DObjKamokuSaimoku> A, DObjUchiwakeRec B) => new Tuple<KeyValuePair<int, DObjKamokuSaimoku>, DObjUchiwakeRec>(A, B);
        private static int pairedKamokuSaimokuIndex(Tuple<KeyValuePair<int, DObjKamokuSaimoku>, DObjUchiwakeRec> a) => a.Item1.Key;
        private static DObjUchiwakeRec pairedUchiwake(Tuple<KeyValuePair<int, DObjKamokuSaimoku>, DObjUchiwakeRec> a) => a.Item2;

        /// <summary>
        /// Key selectors for ordering keyed views by their integer key.
        /// </summary>
        private static int uchiwakeViewKey(KeyValuePair<int, VmUchiwakeView> A) => A.Key;

        /// <summary>
        /// 親行なし
        /// </summary>
        private static bool hasNoOyaMeisai(DObjMeisaiRec A) => A.MeisaiInf.OYA_MEISAI_NO == null && A.MeisaiInf.OYA_KARI_MEISAI_NO == null;

        /// <summary>
        /// 親行あり
        /// </summary>
        private static bool hasOyaMeisai(DObjMeisaiRec A) => A.MeisaiInf.OYA_MEISAI_NO != null || A.MeisaiInf.OYA_KARI_MEISAI_NO != null;

        private static int meisaiViewKey(KeyValuePair<int, VmMeisaiView> A) => A.Key;

        /// <summary>
        /// 親行なし
        /// </summary>
        private static bool hasNoOyaMeisai2(DObjMeisaiRec A) => A.MeisaiInf.OYA_MEISAI_NO == null && A.MeisaiInf.OYA_KARI_MEISAI_NO == null;
        /// <summary>
        /// spreadViewKey and spreadViewKey2 are identical key selectors.
        /// </summary>
        private static int spreadViewKey(KeyValuePair<int, VmSpreadViewBase> x) => x.Key;
        private static int spreadViewKey2(KeyValuePair<int, VmSpreadViewBase> x) => x.Key;

        /// <summary>
        /// 親行あり
        /// </summary>
        private static bool hasOyaMeisai2(DObjMeisaiRec A) => A.MeisaiInf.OYA_MEISAI_NO != null || A.MeisaiInf.OYA_KARI_MEISAI_NO != null;

        /// <summary>
        /// 親行なし
        /// </summary>
        private static bool hasNoOyaMeisai3(DObjMeisaiRec A) => A.MeisaiInf.OYA_MEISAI_NO == null && A.MeisaiInf.OYA_KARI_MEISAI_NO == null;

        /// <summary>
        /// 親行あり
        /// </summary>
        private static bool hasOyaMeisai3(DObjMeisaiRec A) => A.MeisaiInf.OYA_MEISAI_NO != null || A.MeisaiInf.OYA_KARI_MEISAI_NO != null;

        private static int meisaiViewKey2(KeyValuePair<int, VmMeisaiView> A) => A.Key;

        /// <summary>
        /// Keeps only whole-row selections and drops cell and column ranges.
        /// </summary>
        private static bool isRowRange(CellRange a) => a.RangeType == CellRangeType.Row;

        private static int spreadViewKey3(KeyValuePair<int, VmSpreadViewBase> A) => A.Key;
        /// <summary>
        /// The as cast yields null for any entry that is not a VmMeisaiView, so results must be
        /// null-checked or filtered.
        /// </summary>
        private static VmMeisaiView asMeisaiView(KeyValuePair<int, VmSpreadViewBase> A) => A.Value as VmMeisaiView;

        /// <summary>
        /// 親行なし
        /// </summary>
        private static bool hasNoOyaMeisai4(DObjMeisaiRec A) => A.MeisaiInf.OYA_MEISAI_NO == null && A.MeisaiInf.OYA_KARI_MEISAI_NO == null;

        /// <summary>
        /// 親行あり
        /// </summary>
        private static bool hasOyaMeisai4(DObjMeisaiRec A) => A.MeisaiInf.OYA_MEISAI_NO != null || A.MeisaiInf.OYA_KARI_MEISAI_NO != null;
        private static int meisaiViewKey3(KeyValuePair<int, VmMeisaiView> A) => A.Key;

        /// <summary>
        /// 親行なし
        /// </summary>
        private static bool hasNoOyaMeisai5(DObjMeisaiRec A) => A.MeisaiInf.OYA_MEISAI_NO == null && A.MeisaiInf.OYA_KARI_MEISAI_NO == null;

        /// <summary>
        /// Stores the position as Item1 and the row as Item2, the same index-first layout as
        /// indexKamokuSaimoku.
        /// </summary>
        private static Tuple<int, UdtReadMeisaiAll> indexMeisaiAll(UdtReadMeisaiAll x, int i) => new Tuple<int, UdtReadMeisaiAll>(i, x);
        /// <summary>
        /// Ordering key over the nested meisai information, with the same null-first ordering as
        /// the other DISP_NO keys.
        /// </summary>
        private static int? meisaiInfDispNo(UdtMeisaiInf x) => x.DISP_NO;


        /// <summary>
        /// 粗利率を再表示
        /// </summary>
        private void refreshArariritsu()
        {
            // Only forwards to setArariritsu; no other totals are recomputed.
            this.setArariritsu();
        }

    }
}
