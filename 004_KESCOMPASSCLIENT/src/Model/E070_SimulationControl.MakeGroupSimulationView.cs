/*
 * Builds the rows of the group-wise simulation grid from a deep copy of OrgGroupSimulation and
 * stores them in GroupSimulationView. MakeGroupSimulationView first fills the input-kubun 0 total
 * rows (the all-items total, the with-group total and the no-group remainder), then groups the
 * records into one view row each, with kg sums, a rounding code, a lump sum or rate, and two
 * ratios. Each value is read or written through reflection on a property name built from the moto
 * or saki kubun. splitGroupSimulationView turns every view row into an upper and lower display
 * line, and concatGroupSimulationView folds such a pair list back into one row per pair.
 */
using K_ESCOMPASS_CLIENT.View;
using K_ESCOMPASS_COMMON_LIB.DataObject;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using K_ESCOMPASS_COMMON_LIB.DataObject.ViewModel;
using SYMETEC_COMMON_LIB.DataObject.Base;
using SYMETEC_COMMON_LIB.DataObject.UserDataType;
using SYMETEC_COMMON_LIB.Utility;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Reflection;

namespace K_ESCOMPASS_CLIENT.Model {

    /// <summary>
    /// E070シミュレーションコントロールクラス
    /// </summary>
    partial class E070_SimulationControl {

        #region メソッド

        /// <summary>
        /// グループ別入力画面表示用データを作る
        /// </summary>
        /// <param name="motoTeiKbn1">元定値区分１</param>
        /// <param name="motoTeiKbn2">元定値区分２</param>
        public void MakeGroupSimulationView(UdtHanyoNameRet motoTeiKbn1, UdtHanyoNameRet motoTeiKbn2) {

            var list = new List<VmGroupSimulationView>();

            // These kubun values are formatted into the PROP_NAME_* patterns to pick which
            // numbered property is read or written; a null value formats as an empty placeholder.
            int? moto = motoTeiKbn1.HANYO_MEISHO_KBN;
            int? saki = motoTeiKbn2.HANYO_MEISHO_KBN;

            // Working on a deep copy keeps the labels and totals written below out of
            // OrgGroupSimulation.
            var origList = CommonUtility.DeepCopy(OrgGroupSimulation);

            //入力区分が０の場合
            var rows0 = origList.Where(g => g.INPUT_KBN == 0);
            var rowSys0 = rows0.FirstOrDefault(g => g.SHUKEI_1_CODE_TXT == SHUKEI_CODE_ALL);
            // With no all-items system row, both grand totals fall back to 0.
            decimal sum0Moto = rowSys0 == null ? 0 : getGroupMotoTeiData<decimal?>(rowSys0, PROP_NAME_SHUKEIKG, moto) ?? 0;
            decimal sum0Saki = rowSys0 == null ? 0 : getGroupMotoTeiData<decimal?>(rowSys0, PROP_NAME_SHUKEIKG, saki) ?? 0;
            if (rowSys0 != null)
                rowSys0.SHUKEI_GROUP_1_NM_SHITA = "合計";

            //入力区分が１(グループ別)
            var rowSys1 = rows0.FirstOrDefault(g => g.SHUKEI_1_CODE_TXT == SHUKEI_CODE_HASGROUP);
            // Only records whose UCHIWAKE_NO equals END_UCHIWAKE_NO are summed, here and in the
            // per-group totals below.
            var row1 = origList.Where(g => g.INPUT_KBN == 1)
                .Where(g => g.UCHIWAKE_NO == g.END_UCHIWAKE_NO);
            // Sum over decimal? skips nulls and returns 0 for an empty sequence.
            decimal sum1_1 = row1 == null ? 0 : row1.Sum(g => getGroupMotoTeiData<decimal?>(g, PROP_NAME_SHUKEIKG, moto)) ?? 0;
            decimal sum1_2 = row1 == null ? 0 : row1.Sum(g => getGroupMotoTeiData<decimal?>(g, PROP_NAME_SHUKEIKG, saki)) ?? 0;
            if (rowSys1 != null) {
                rowSys1.SHUKEI_GROUP_1_NM_SHITA = "グループあり合計";
                setGroupMotoTeiData(rowSys1, PROP_NAME_SHUKEIKG, moto, sum1_1);
                setGroupMotoTeiData(rowSys1, PROP_NAME_SHUKEIKG, saki, sum1_2);
            }

            //グループなし合計　＝　部件合計　Ｓｕｍ（入力区分＝０　and　集計品目コード＝（全品目集計しない））　－　グループあり　Ｓｕｍ（入力区分＝１　and　内訳番号　＝　内訳番号終了）

            //入力区分が０の場合
            var rowSys0_1 = rows0.FirstOrDefault(g => g.SHUKEI_1_CODE_TXT == SHUKEI_CODE_NOGROUP);
            if (rowSys0_1 != null) {
                rowSys0_1.SHUKEI_GROUP_1_NM_SHITA = "グループなし合計";

                //グループ無しの合計を出す
                decimal sum2Moto = sum0Moto - sum1_1;
                // Example: all-items total 1000 and with-group total 300 give a no-group total of
                // 700.
                decimal sum2Saki = sum0Saki - sum1_2;

                setGroupMotoTeiData(rowSys0_1, PROP_NAME_SHUKEIKG, moto, sum2Moto);
                setGroupMotoTeiData(rowSys0_1, PROP_NAME_SHUKEIKG, saki, sum2Saki);
            }


            // Grouping runs after the total rows were relabelled, so the new labels become part of
            // the keys; GroupBy keeps the order in which each key first appears.
            var groupList = origList.GroupBy(g => new {
                g.INPUT_KBN, g.SHUKEI_1_CODE_TXT, g.SHUKEI_GROUP_1_NM_UE, g.SHUKEI_GROUP_1_NM_SHITA, g.SHUKEI_GROUP_2_NM_UE, g.SHUKEI_GROUP_2_NM_SHITA, g.SHUKEI_GROUP_3_NM_UE, g.SHUKEI_GROUP_3_NM_SHITA
            });

            foreach (var groupItem in groupList) {

                var row = new VmGroupSimulationView();
                var item = groupItem.Key;
                // The source records are kept on the row so getGroupSameData and later steps can
                // reach them.
                row.OrgGroupSimulation = groupItem.ToArray();
                row.InputKbn = item.INPUT_KBN;
                if (item.INPUT_KBN == 1) {
                    row.GroupCd = item.SHUKEI_1_CODE_TXT;
                }

                row.GroupNameUe = item.SHUKEI_GROUP_1_NM_UE;
                row.GroupNameShita = item.SHUKEI_GROUP_1_NM_SHITA;
                row.GyoshaNameUe = item.SHUKEI_GROUP_2_NM_UE;
                row.GyoshaNameShita = item.SHUKEI_GROUP_2_NM_SHITA;
                row.KakeRateUe = item.SHUKEI_GROUP_3_NM_UE;
                row.KakeRateShita = item.SHUKEI_GROUP_3_NM_SHITA;

                var sGroup = groupItem.Where(g => g.UCHIWAKE_NO == g.END_UCHIWAKE_NO);

                row.KeisanMotoShukeiKg = sGroup.Sum(g => getGroupMotoTeiData<decimal?>(g, PROP_NAME_SHUKEIKG, moto));
                // Nulls are skipped in both sums; the saki total is then formatted 19 characters
                // wide, with the input-0 all-items row shown as "(C)" plus 16 digits.
                row.KeisanSakiShukeiKg = sGroup.Sum(g => getGroupMotoTeiData<decimal?>(g, PROP_NAME_SHUKEIKG, saki));

                //集計品目区分が(全品目を集計しない)の場合
                row.StrKeisanSakiShukeiKg =
                    item.INPUT_KBN == 0 && item.SHUKEI_1_CODE_TXT == SHUKEI_CODE_ALL ?
                    string.Format("(C){0,16:N0}", row.KeisanSakiShukeiKg) :
                    string.Format("{0,19:N0}", row.KeisanSakiShukeiKg);

                // When the group has no single rounding code, the estimate-level default is used.
                row.HasuChoseiCd = getGroupSameData<string>(row.OrgGroupSimulation, PROP_NAME_HASUCHOSEICD, saki)
                    ?? Panel.BukenSetei.WARIKAKE_HASU_CHOSEI_CD;
                row.OrgHasuChoseiCd = row.HasuChoseiCd;
                row.SogakuKg = getGroupSameData<decimal?>(row.OrgGroupSimulation, PROP_NAME_SOGAKUKG, saki);
                row.OrgSogakuKg = row.SogakuKg;
                // The rate is read only when no lump sum was found, so at most one of the two is
                // set.
                row.TnHenkoRt = row.SogakuKg == null
                    ? getGroupSameData<decimal?>(row.OrgGroupSimulation, PROP_NAME_TNHENKORT, saki)
                    : default(decimal?);
                row.OrgTnHenkoRt = row.TnHenkoRt;
                row.KakeRate = CalcKouseihi(row.KeisanMotoShukeiKg ?? 0, row.KeisanSakiShukeiKg);
                // The composition ratio sets each group's saki total against the saki grand total
                // from the all-items row.
                row.KoseiRate = CalcKouseihi(sum0Saki, row.KeisanSakiShukeiKg);

                list.Add(row);

            }

            //入力区分が０(部件名)
            var row0 = list.Where(g => g.InputKbn == 0);

            //入力区分が１(グループ別)
            var row1_1 = list
                .Where(g => g.InputKbn == 1)
                .OrderBy(g => g.InputKbn)
                .ThenBy(g => g.GroupCd)
                .ThenBy(g => g.GroupNameUe + g.GroupNameShita)
                .ThenBy(g => g.GyoshaNameUe + g.GyoshaNameShita)
                .ThenBy(g => g.KakeRateUe + g.KakeRateShita);

            // Input-0 rows keep their grouping order; input-1 rows follow, sorted by group code
            // and then the concatenated upper and lower names.
            GroupSimulationView = new ObservableCollection<VmGroupSimulationView>(splitGroupSimulationView(row0.Concat(row1_1).ToList()));

        }

        /// <summary>
        /// 元定値区分に対応したプロパティの値を返す
        /// </summary>
        /// <typeparam name="T">プロパティの型</typeparam>
        /// <param name="data">データ</param>
        /// <param name="propertyName">プロパティ名</param>
        /// <param name="MotoTei">元定値区分</param>
        /// <returns>プロパティの値</returns>
        private T getGroupMotoTeiData<T>(UdtGroupSimulation data, string propertyName, int? MotoTei) {
            // The property name must resolve, otherwise GetProperty returns null and GetValue
            // throws; the cast unboxes, so T must match the property type.
            return (T)typeof(UdtGroupSimulation).GetProperty(string.Format(propertyName, MotoTei)).GetValue(data);
        }

        /// <summary>
        /// 元定値区分に対応したプロパティに値を設定する
        /// </summary>
        /// <typeparam name="T">対象データクラス</typeparam>
        /// <param name="data">データ</param>
        /// <param name="propertyName">プロパティ名</param>
        /// <param name="motoTei">元定値区分</param>
        /// <param name="value">設定値</param>
        private void setGroupMotoTeiData<T>(T data, string propertyName, int? motoTei, object value) where T : KUserDataTypeBase {
            // Uses the compile-time type T, not the runtime type of data, to look up the property.
            typeof(T).GetProperty(string.Format(propertyName, motoTei)).SetValue(data, value);
        }

        /// <summary>
        /// グループ内の元定値区分による値を取得する
        /// </summary>
        /// <typeparam name="T">Tプロパティの型</typeparam>
        /// <param name="group">部件データ(Group)配列</param>
        /// <param name="propertyName">プロパティ名</param>
        /// <param name="motoTei">元定値区分</param>
        /// <returns>プロパティの取得値</returns>
        private T getGroupSameData<T>(UdtGroupSimulation[] group, string propertyName, int? motoTei) {
            //グループの取得値（統一されているか）を返す
            UdtGroupSimulation Row = group.Where(g => g.INPUT_KBN == 1).FirstOrDefault();
            // Rows of input kubun 1 win outright: the first one's value is returned without
            // checking the others.
            if (Row == null) {
                //見つからなかった場合
                if (propertyName == PROP_NAME_HASUCHOSEICD || propertyName == PROP_NAME_TNHENKORT) {
                    //グループの最初の値を取得する
                    var first = getGroupMotoTeiData<T>(group.First(), propertyName, motoTei);
                    // A group cannot be empty here, since it comes from GroupBy; a null first
                    // value is returned as is.
                    if (group.Length == 1 || first == null) {
                        return first;
                    } else {
                        // Each later value is compared with the first through object.Equals, so a
                        // null in a later row counts as a different value.
                        if (group.Skip(1).All(_ => object.Equals(getGroupMotoTeiData<T>(_, propertyName, motoTei), first))) {
                            return first; //全部同じならfirst
                        } else {
                            // Mixed values give null (or default) so the caller can fall back, as
                            // MakeGroupSimulationView does for the rounding code.
                            return default(T); //全体で1個でも値が違う場合
                        }
                    }
                } else {
                    //null を返す
                    return default(T);
                }
            } else {
                //見つかった場合
                return getGroupMotoTeiData<T>(Row, propertyName, motoTei);
            }
        }

        /// <summary>
        /// 入力部分の新しい行を作る
        /// </summary>
        /// <returns>ビューデータ</returns>
        private VmGroupSimulationView makeNewRow() {

            // A blank input-kubun 1 entry row with the estimate-level rounding code.
            var row = new VmGroupSimulationView();
            row.InputKbn = 1;
            row.IsNewRow = true;
            row.HasuChoseiCd = Panel.BukenSetei.WARIKAKE_HASU_CHOSEI_CD;

            return row;
        }

        /// <summary>
        /// グループ別シミュレーションビューの上下を分割する
        /// </summary>
        /// <param name="viewList">グループ別シミュレーションビューデータ</param>
        /// <returns>分割されたグループ別シミュレーションビューデータ</returns>
        private List<VmGroupSimulationView> splitGroupSimulationView(List<VmGroupSimulationView> viewList) {
            List<VmGroupSimulationView> newList = new List<VmGroupSimulationView>();

            // In detail mode the blank entry row is appended to the passed list itself, so it ends
            // up last.
            if (Panel.DataKbn == E010_MitsumoriCommon.DATA_KBN.MEISAI) {
                viewList.Add(makeNewRow());
            }

            // Each view row is followed by a lower-line companion whose Ue fields hold the row's
            // Shita values; n rows become 2n, upper at even and lower at odd positions.
            foreach (var view in viewList) {
                var newView = new VmGroupSimulationView();
                newView.GroupNameUe = view.GroupNameShita;
                newView.GyoshaNameUe = view.GyoshaNameShita;
                newView.KakeRateUe = view.KakeRateShita;

                // Copying IsNewRow to the companion lets concatGroupSimulationView drop both lines
                // of the entry row together.
                newView.IsNewRow = view.IsNewRow;
                newView.InputKbn = view.InputKbn;
                newView.IsChanged = view.IsChanged;

                newList.Add(view);
                newList.Add(newView);
            }

            return newList;
        }

        /// <summary>
        /// 上下のグループ別シミュレーションビューデータを連結する
        /// </summary>
        /// <param name="viewList">分割されたグループ別シミュレーションビューデータ</param>
        /// <returns>連結されたグループ別シミュレーションビューデータ</returns>
        private VmGroupSimulationView[] concatGroupSimulationView(IEnumerable<VmGroupSimulationView> viewList) {
            // Dropping the new rows removes whole pairs, so the even/odd alignment stays intact.
            var newList = viewList.Where(v => !v.IsNewRow);
            var upper = newList.Where((v, i) => i % 2 == 0);
            // Lower lines are whatever Except leaves after removing the upper ones.
            var lower = newList.Except(upper);

            // Example: [A, a, B, b] pairs A with a and B with b, copying a's Ue texts into A's
            // Shita fields.
            foreach (var set in upper.Zip(lower, (u, l) => new { u, l })) {
                set.u.GroupNameShita = set.l.GroupNameUe;
                set.u.GyoshaNameShita = set.l.GyoshaNameUe;
                set.u.KakeRateShita = set.l.KakeRateUe;
            }

            // Only upper rows are returned, now carrying both lines' texts.
            return upper.ToArray();
        }

        #endregion

    }
}
