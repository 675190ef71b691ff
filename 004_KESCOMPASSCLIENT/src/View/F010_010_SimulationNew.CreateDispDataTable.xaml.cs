/*
 * Builds and refreshes the table behind the simulation spread grid and the summary grids shown
 * with it. createDispDataTable defines an empty DataTable and stores it in spreadTable. Its first
 * five columns come from the four selected keys looked up in keyDic, followed by fixed String,
 * Decimal, Int32 and Boolean columns, and the key column names go into selectedKeyName.
 * shiborikomiDispData filters spreadTable's DefaultView by the key codes of the selected tree
 * node, rebinds simulationSpread, sets numeric cell types and runs the recalculation helpers; it
 * then binds kaisouSpread and targetSpread to a one-item list holding simSumData.
 * setGenkashukeiRowSum writes totals and rates into each group row whose DT_TEI_KAKERITSU_CD is
 * "*", taken from the member rows that share its DT_GENKASHUKEI_NO. The two later methods read
 * spreadTable, so createDispDataTable has to have run first.
 */
using System;
using System.Linq;
using System.Data;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Data;
using K_ESCOMPASS_COMMON_LIB.DataObject.ViewModel;
using K_ESCOMPASS_CLIENT.Properties;
using K_ESCOMPASS_CLIENT_LIB.Constant;
using IG_CLIENT_CUSTOM;
using SYMETEC_CLIENT_CUSTOM;
using GrapeCity.Windows.SpreadGrid;
using GrapeCity.Windows.SpreadGrid.Editors;
using System.Windows.Controls;
using Infragistics.Windows.DockManager;
using GC_CLIENT_CUSTOM;
using K_ESCOMPASS_CLIENT_CUSTOM;
using Infragistics.Windows.Ribbon;
using System.Text;

namespace K_ESCOMPASS_CLIENT.View
{
    /// <summary>
    /// 成績入力シミュレーションのマスクを表します
    /// </summary>
    public partial class F010_010_SimulationNew : KXamRibbonWindow
    {
        #region スプレッドデータテーブル生成メソッド

        /// <summary>
        /// Replaces both spreadTable and selectedKeyName on each call, so rows from an earlier
        /// table are dropped and the new table has columns only. selectedKeyValue needs at least
        /// four entries, each looked up in keyDic. For example, if the third and fourth keys both
        /// have a Name, selectedKeyName becomes k1.Code, k2.Code, k3.Code, k3.Name, k4.Name,
        /// matching the first five columns in order.
        /// </summary>
        private void createDispDataTable()
        {
            //キー名、行数
            keyInfo resultKeyInfo = new keyInfo();

            // These Type handles are reused for every column below. A column's type decides what
            // the sums in setGenkashukeiRowSum pick up, since OfType<decimal>() and OfType<int>()
            // skip values of any other type.
            Type sType = typeof(String);
            Type iType = typeof(Int32);
            Type dType = typeof(Decimal);
            Type bType = typeof(Boolean);

            //スプレッドテーブルを生成
            DataTable sProdTable = new DataTable();
           

            //テーブルの列を定義
            {
                // Filled in step with the key columns, so entry n names the n-th column; it always
                // ends with five entries.
                selectedKeyName = new List<string>();

                //第1キー項目
                keyDic.TryGetValue(selectedKeyValue[0], out resultKeyInfo);
                // resultKeyInfo is overwritten by each lookup; the instance created above only
                // serves as its starting value.
                selectedKeyName.Add(resultKeyInfo.Code);
                DataColumn dataColumn = new DataColumn(resultKeyInfo.Code, sType);
                sProdTable.Columns.Add(dataColumn);

                //第2キー項目
                keyDic.TryGetValue(selectedKeyValue[1], out resultKeyInfo);
                selectedKeyName.Add(resultKeyInfo.Code);
                dataColumn = new DataColumn(resultKeyInfo.Code, sType);
                sProdTable.Columns.Add(dataColumn);

                //第3キー項目
                keyDic.TryGetValue(selectedKeyValue[2], out resultKeyInfo);
                // The third key adds two columns, a code column followed by a name column. When
                // the key has no Name, the name slot is filled from the Code instead and its
                // column takes a default column name.
                if (resultKeyInfo.Name != null)
                {
                    selectedKeyName.Add(resultKeyInfo.Code);
                    dataColumn = new DataColumn(resultKeyInfo.Code, sType);
                    sProdTable.Columns.Add(dataColumn);

                    selectedKeyName.Add(resultKeyInfo.Name);
                    dataColumn = new DataColumn(resultKeyInfo.Name, sType);
                }
                else
                {
                    selectedKeyName.Add(resultKeyInfo.Code);
                    dataColumn = new DataColumn(resultKeyInfo.Code, sType);
                    sProdTable.Columns.Add(dataColumn);
                    // The Code is recorded a second time so selectedKeyName keeps one entry per
                    // key column, even though the column added for this slot has no name of its
                    // own.
                    selectedKeyName.Add(resultKeyInfo.Code);
                    dataColumn = new DataColumn(String.Empty, sType);
                }
                // This adds whichever second column the branch above selected, either the Name or
                // a column with a default name.
                sProdTable.Columns.Add(dataColumn);

                //第4キー項目
                keyDic.TryGetValue(selectedKeyValue[3], out resultKeyInfo);
                // Unlike the third key, the fourth key contributes a single column: its Name when
                // present, otherwise its Code. The Code is not added as a column when a Name
                // exists.
                if (resultKeyInfo.Name != null)
                {
                    selectedKeyName.Add(resultKeyInfo.Name);
                    dataColumn = new DataColumn(resultKeyInfo.Name, sType);
                }
                else
                {
                    selectedKeyName.Add(resultKeyInfo.Code);
                    dataColumn = new DataColumn(resultKeyInfo.Code, sType);
                }
                sProdTable.Columns.Add(dataColumn);

                //メーカー名称
                dataColumn = new DataColumn(DT_MAKER_NM, sType);
                sProdTable.Columns.Add(dataColumn);

                //入荷定価率
                dataColumn = new DataColumn(DT_IN_TEIKA_RT, dType);
                // Rates, weights and amounts from here on are Decimal, so the group totals can sum
                // them with OfType<decimal>() and the rates are divided as decimals.
                sProdTable.Columns.Add(dataColumn);

                //入荷重量
                dataColumn = new DataColumn(DT_IN_KG, dType);
                sProdTable.Columns.Add(dataColumn);

                //入荷歩留
                dataColumn = new DataColumn(DT_IN_RT, dType);
                sProdTable.Columns.Add(dataColumn);

                //入荷係数
                dataColumn = new DataColumn(DT_IN_KEISU, dType);
                sProdTable.Columns.Add(dataColumn);

                //入荷定価
                dataColumn = new DataColumn(DT_TEIKA_KG, dType);
                sProdTable.Columns.Add(dataColumn);

                //平均原価
                dataColumn = new DataColumn(DT_KIJUN_TANKA, dType);
                sProdTable.Columns.Add(dataColumn);

                //出荷定価
                dataColumn = new DataColumn(DT_TEIKA_KG_SUM, dType);
                sProdTable.Columns.Add(dataColumn);

                //出荷重量kg
                dataColumn = new DataColumn(DT_INPUT_KG, dType);
                sProdTable.Columns.Add(dataColumn);

                //出荷定価率
                dataColumn = new DataColumn(DT_OUT_TEIKA_RT, dType);
                sProdTable.Columns.Add(dataColumn);

                //条件
                dataColumn = new DataColumn(DT_ISHIKI_JOUHOU, sType);
                sProdTable.Columns.Add(dataColumn);

                // 見込み歩止
                dataColumn = new DataColumn(DT_OUT_TANKA_KAKE_RT, dType);
                sProdTable.Columns.Add(dataColumn);

                //見込み数量
                dataColumn = new DataColumn(DT_OUT_SU_RT, dType);
                sProdTable.Columns.Add(dataColumn);

                //出荷数量
                dataColumn = new DataColumn(DT_OUT_KG, dType);
                sProdTable.Columns.Add(dataColumn);

                //出荷換算重量
                dataColumn = new DataColumn(DT_OUT_INPUT_KG, dType);
                sProdTable.Columns.Add(dataColumn);

                //グループ別出荷計kg
                dataColumn = new DataColumn(DT_OUT_GROUP_KG, dType);
                sProdTable.Columns.Add(dataColumn);

                //グループコード
                dataColumn = new DataColumn(DT_OUT_GROUP_CD, iType);
                sProdTable.Columns.Add(dataColumn);

                //グループ名
                dataColumn = new DataColumn(DT_OUT_GROUP_NM, sType);
                sProdTable.Columns.Add(dataColumn);

                //諸掛
                dataColumn = new DataColumn(DT_ZOUGEN, dType);
                sProdTable.Columns.Add(dataColumn);

                //明細行数
                dataColumn = new DataColumn(DT_MEISAI_LINE_CNT, iType);
                // Kept Int32 because the group-row total sums this column with OfType<int>(); a
                // value of another type would be left out of that sum.
                sProdTable.Columns.Add(dataColumn);

                //差額
                dataColumn = new DataColumn(DT_RIRONVAL, dType);
                sProdTable.Columns.Add(dataColumn);

                //差額差額絶対値
                dataColumn = new DataColumn(DT_RIRONVAL_SAGAKU, dType);
                sProdTable.Columns.Add(dataColumn);

                //割掛
                dataColumn = new DataColumn(DT_WARIKAKE, dType);
                sProdTable.Columns.Add(dataColumn);

                //コメント
                dataColumn = new DataColumn(DT_COMMENT, sType);
                sProdTable.Columns.Add(dataColumn);

                //自動作成FLG
                dataColumn = new DataColumn(DT_JIDO_SAKUSEI_FLG, bType);
                // setGenkashukeiRowSum casts this column directly to bool, so it must stay Boolean
                // and hold a value on member rows.
                sProdTable.Columns.Add(dataColumn);

                //明細種別区分
                dataColumn = new DataColumn(DT_MEISAI_SHUBETSU_KBN, iType);
                // Stored as Int32 but compared as text in setGenkashukeiRowSum; the value 1 gives
                // "1" through ToString(), which is what those queries match.
                sProdTable.Columns.Add(dataColumn);

                //見込み数量きめ打ちFLG
                dataColumn = new DataColumn(DT_SIM_SU_RT_UMU_FLG, bType);
                sProdTable.Columns.Add(dataColumn);

                //表示順
                dataColumn = new DataColumn(DT_ROW_NO, iType);
                sProdTable.Columns.Add(dataColumn);

                //ピンクフラグ
                dataColumn = new DataColumn(DT_IS_PINK, bType);
                sProdTable.Columns.Add(dataColumn);

                //原反グループ№
                dataColumn = new DataColumn(DT_GROUP_NO, iType);
                sProdTable.Columns.Add(dataColumn);

                //原価集計パターン№
                dataColumn = new DataColumn(DT_GENKASHUKEI_NO, iType);
                // setGenkashukeiRowSum reads this value on group rows with a direct (int) cast and
                // with as int?, so the column must stay Int32.
                sProdTable.Columns.Add(dataColumn);

                //歩留配分率(比重)
                dataColumn = new DataColumn(DT_HJ_RT, dType);
                sProdTable.Columns.Add(dataColumn);

                //歩留配分率(L)
                dataColumn = new DataColumn(DT_L_RT, dType);
                sProdTable.Columns.Add(dataColumn);

                //歩留配分率(M)
                dataColumn = new DataColumn(DT_M_RT, dType);
                sProdTable.Columns.Add(dataColumn);

                //歩留配分率(S)
                dataColumn = new DataColumn(DT_S_RT, dType);
                sProdTable.Columns.Add(dataColumn);

                //締め順番
                dataColumn = new DataColumn(DT_REF, dType);
                sProdTable.Columns.Add(dataColumn);

                //歩留配分率(おろし値)
                dataColumn = new DataColumn(DT_DIFF_RT_ISHIKI_KONKYO_INI, dType);
                sProdTable.Columns.Add(dataColumn);

                //諸掛種別区分
                dataColumn = new DataColumn(DT_SHOKEIHI_SHUBETSU_KBN, iType);
                // Like the detail kind above, this Int32 value is matched as the text "1" when the
                // group's cost rows are selected.
                sProdTable.Columns.Add(dataColumn);

                //指示在庫一括処理区分
                dataColumn = new DataColumn(DT_SHIJIZAI_IKATSU_SHORI_KBN, iType);
                sProdTable.Columns.Add(dataColumn);

                //条件編集区分
                dataColumn = new DataColumn(DT_ISHIKI_EDIT_KBN, iType);
                sProdTable.Columns.Add(dataColumn);

                // The finished table is stored in the field only after every column exists; no
                // rows are added here.
                spreadTable = sProdTable;
            }
        }
        #endregion
        #region スプレッドすべて抽出処理
        /// <summary>
        /// Applies the tree selection as a row filter, rebinds the grid and resets the summary
        /// grids; spreadTable must already exist.
        /// </summary>
        private void shiborikomiDispData()
        {
            // Filter pieces are appended with no separator, so any operator joining them has to
            // come from the FILTER_ format strings themselves.
            StringBuilder filter = new StringBuilder();

            //キー名、行数
            keyInfo keyInfo1 = new keyInfo();
            keyInfo keyInfo2 = new keyInfo();

            // For the node whose name equals TXT_ALL the filter stays empty, and an empty
            // RowFilter on a DataView shows every row.
            if (newSelectNode.Tree.Name != Resource.Display.TXT_ALL)
            {
                //キー1
                keyDic.TryGetValue(selectedKeyValue[0], out keyInfo1);
                // With Key1Cd set, the filter uses key1 with that code, plus key2 with its code
                // when Key2Cd is set. With Key1Cd null, FILTER_KEY3 gets only key1's column name,
                // and FILTER_KEY4 is added with key2's column name only when Key2Cd is also null.
                if (newSelectNode.Tree.Key1Cd != null) // 1164_拠点切り替え
                {
                    filter.Append(String.Format(FILTER_KEY1, keyInfo1.Code, newSelectNode.Tree.Key1Cd));

                    //キー2
                    keyDic.TryGetValue(selectedKeyValue[1], out keyInfo2);
                    if (newSelectNode.Tree.Key2Cd != null) // 1164_拠点切り替え
                    {
                        filter.Append(String.Format(FILTER_KEY2, keyInfo2.Code, newSelectNode.Tree.Key2Cd));
                    }
                }
                else
                {
                    filter.Append(String.Format(FILTER_KEY3, keyInfo1.Code));

                    //キー2
                    keyDic.TryGetValue(selectedKeyValue[1], out keyInfo2);
                    if (newSelectNode.Tree.Key2Cd == null)
                    {
                        filter.Append(String.Format(FILTER_KEY4, keyInfo2.Code));
                    }
                }
            }

            // RowFilter changes only what the view exposes. The rows stay in spreadTable, so
            // setGenkashukeiRowSum, which walks spreadTable.Rows, still sees all of them.
            spreadTable.DefaultView.RowFilter = filter.ToString();

            // Clearing ItemsSource first turns the assignment of the same DefaultView instance
            // into a real change, so the grid reloads with the new filter.
            simulationSpread.ItemsSource = null;
            simulationSpread.ItemsSource = spreadTable.DefaultView;

            // まず数値入力に使用するセルタイプの生成
            var numberCellType = new NumberCellType()
            {
                // スピンボタンは表示しない
                SpinButtonVisibility = CellButtonVisibility.Never,

                // セルを空にしない
                AllowDeleteToNull = false
            };

            // フォーマット設定（書式と編集時の書式を両方設定
            numberCellType.FieldSet = new NumberFieldSet(FORMAT1);

            // 数値項目は最大値の範囲を決めておく
            numberCellType.MaxValue = 999999999999m; // カンマ含まない最大桁数で指定する（ー記号なし）
            // Together with MaxValue this gives a symmetric range of twelve nines on either side
            // of zero.
            numberCellType.MinValue = -999999999999m;

            // スピンボタンは使わない
            numberCellType.AllowSpin = false;

            // 上記で作成したセルタイプをスプレッドに設定する
            simulationSpread.Columns[ROOT].GroupHeader[0, 5].CellType = numberCellType;  // 入荷定価率
            // One NumberCellType instance is shared by all these columns, so a later change to one
            // of its properties affects every one of them.
            simulationSpread.Columns[ROOT].GroupHeader[0, 13].CellType = numberCellType; // 出荷定価率
            simulationSpread.Columns[ROOT].GroupHeader[0, 7].CellType = numberCellType;  // 入荷係数
            simulationSpread.Columns[ROOT].GroupHeader[0, 8].CellType = numberCellType;  // 入荷定価
            simulationSpread.Columns[ROOT].GroupHeader[0, 28].CellType = numberCellType; // 割掛
            simulationSpread.Columns[ROOT].GroupHeader[0, 22].CellType = numberCellType; // 歩留・
            simulationSpread.Columns[ROOT].GroupHeader[0, 24].CellType = numberCellType; // 出荷数量
            simulationSpread.Columns[ROOT].GroupHeader[0, 23].CellType = numberCellType; // 見込み数量


            // 品種グループ別合計の再計算
            setTotalKingaku();

            //参照項目の値をリフレッシュさせるメソッド
            simulationSpread.RefreshCellValue();

            // グループ別squence番号、出荷計の再計算
            groupkeisum();
            // The recalculations run only after the grid is bound to the filtered view, with the
            // cell refresh placed between the group totals and the group sums.
            setBackground();

            // スプレッドからシムレーション回収下限、目標金額の取得

            simSumData.KaisouMoto = 0;
            // Both values start at zero, so an empty filtered view leaves them at 0. When rows
            // exist, cells 5 and 13 of the first displayed row must hold text that decimal.Parse
            // accepts; otherwise Parse throws and the summary grids are not rebound.
            simSumData.KaisouSaki = 0;
            if (simulationSpread.RowCount > 0)
            {
                simSumData.KaisouMoto = decimal.Parse(simulationSpread.Rows[0].Cells[5].Value.ToString());
                simSumData.KaisouSaki = decimal.Parse(simulationSpread.Rows[0].Cells[13].Value.ToString());
            }

            // 回収下限設定
            Binding bindKaisouMoto = new Binding() { Path = new PropertyPath(SIM_KAISOMOTO) };
            // Column 0 reads KaisouMoto through a property-path binding on simSumData. It resolves
            // only once ItemsSource is set at the end of the method.
            this.kaisouSpread.Columns[0].DataField = new BindingDataField() { Binding = bindKaisouMoto };

            //差額グリッド項目明細の算出式を変更 
            Binding bindKaisouSaki = new Binding() { Path = new PropertyPath(SIM_KAISOSAKI) };
            this.kaisouSpread.Columns[1].DataField = new BindingDataField() { Binding = bindKaisouSaki };

            // Column 2 is computed by the grid from the two bound values; for example, KaisouMoto
            // 1000 and KaisouSaki 800 show 200.
            this.kaisouSpread.Columns[2].Formula = SIM_KAISOMOTO + "-" + SIM_KAISOSAKI;

            // 目標金額設定
            simSumData.TargetKingaku = 0;
            // TargetKingaku is reset to 0 on every call, so column 1 of targetSpread starts equal
            // to KaisouSaki; for example, 800 − 0 = 800.
            Binding bindTargetKingaku = new Binding() { Path = new PropertyPath(SIM_TARGETKINGAKU) };
            targetSpread.Columns[0].DataField = new BindingDataField() { Binding = bindTargetKingaku };

            Binding bindKaisouSakiReload = new Binding() { Path = new PropertyPath(SIM_KAISOSAKI) };
            this.targetSpread.Columns[2].DataField = new BindingDataField() { Binding = bindKaisouSakiReload };

            this.targetSpread.Columns[1].Formula = SIM_KAISOSAKI + "-" + SIM_TARGETKINGAKU;

            // A one-element list gives each summary grid exactly one row, and both grids are bound
            // to the same simSumData object.
            simSumDataList = new List<VmSimulationData>() { simSumData };

            kaisouSpread.ItemsSource = simSumDataList;
            targetSpread.ItemsSource = simSumDataList;
        }
        #endregion 

        #region グループキー合計計算
        /// <summary>
        /// 現歩算出差額計算(品種合計行計算用)
        /// </summary>
        private void setGenkashukeiRowSum(int mode) // mode 1:新規登録 2:リロード
        {
            // 原価集計No-掛け率情報のクリア
            genkaShukeiKakeRtDic.Clear();

            // 品種グループ別合計の計算に使用するデータテーブル
            DataTable newSpreadtable = null;

            //グループキー
            for (int i = 0; i < spreadTable.Rows.Count; i++)
            {
                // 品種グループの定義子の場合はグループ合計を計算
                if (spreadTable.Rows[i][DT_TEI_KAKERITSU_CD].ToString() == "*")
                {
                    // 原価集計キー
                    int genkashukeiNo = (int)spreadTable.Rows[i][DT_GENKASHUKEI_NO];

                    // 原価集計パターンNoで削りこんでから、対象行のみ算出・含める
                    EnumerableRowCollection<DataRow> resultKaitori = spreadTable.AsEnumerable().Where(x => int.Parse(x[DT_GENKASHUKEI_NO].ToString()) == genkashukeiNo
                                                                      && x[DT_TEI_KAKERITSU_CD].ToString().Substring(0, 1) != "*"
                                                                      && (bool)x[DT_JIDO_SAKUSEI_FLG] && x[DT_MEISAI_SHUBETSU_KBN].ToString() == "1").Select(x => x);

                    // Member rows of the group whose DT_SHOKEIHI_SHUBETSU_KBN is "1"; this is
                    // counted only when no auto-created kind-1 row exists. Substring(0, 1) in
                    // these queries requires every row's DT_TEI_KAKERITSU_CD to have at least one
                    // character, and int.Parse requires every row to carry a group number.
                    EnumerableRowCollection<DataRow> resultShikiRow = spreadTable.AsEnumerable().Where(x => int.Parse(x[DT_GENKASHUKEI_NO].ToString()) == genkashukeiNo
                                                                      && x[DT_TEI_KAKERITSU_CD].ToString().Substring(0, 1) != "*"
                                                                      && x[DT_SHOKEIHI_SHUBETSU_KBN].ToString() == "1").Select(x => x);

                    // All member rows of the group: rows with the same DT_GENKASHUKEI_NO whose
                    // code does not start with "*". The "*" row itself is excluded, so its earlier
                    // totals never feed back into the sums.
                    EnumerableRowCollection<DataRow> result = spreadTable.AsEnumerable().Where(x => int.Parse(x[DT_GENKASHUKEI_NO].ToString()) == genkashukeiNo
                                                                      && x[DT_TEI_KAKERITSU_CD].ToString().Substring(0, 1) != "*").Select(x => x);

                    // A group with no member rows takes the else branch, which blanks its totals
                    // instead of writing zeros.
                    if (result.Count() > 0)
                    {
                        // The members are copied into a separate table. Sums are read from the
                        // copy while results are written to spreadTable.Rows[i], so writes to the
                        // group row cannot change the inputs.
                        newSpreadtable = result.CopyToDataTable();

                        // With mode 1, the weight, cost and rate totals are skipped, and only the
                        // difference sums and the option-specific handling below run. Any other
                        // mode recomputes everything.
                        if (mode != 1)
                        {
                            // 品種グループ別合計の計算
                            decimal inKg = newSpreadtable.AsEnumerable().Where((info) => info[DT_IN_KG] != DBNull.Value).Select((info) => info[DT_IN_KG]).OfType<decimal>().Sum();
                            // kijunT is chosen from three cases. If the group has auto-created
                            // rows of kind "1", only those rows' DT_KIJUN_TANKA is summed, and the
                            // group's DT_TEIKA_KG becomes the members' total. Otherwise, if rows
                            // with DT_SHOKEIHI_SHUBETSU_KBN "1" exist, only their costs are
                            // summed. Otherwise every member's cost is summed, because then no
                            // member matches the auto-created kind-1 test that the last filter
                            // excludes.
                            decimal kijunT = 0;//需給表と帳票で異なるため初期値ZEROで集計する

                            if (resultKaitori.Count() > 0)
                            {
                                kijunT = newSpreadtable.AsEnumerable().Where((info) => info[DT_KIJUN_TANKA] != DBNull.Value && (bool)info[DT_JIDO_SAKUSEI_FLG] && info[DT_MEISAI_SHUBETSU_KBN].ToString() == "1")
                                .Select((info) => info[DT_KIJUN_TANKA]).OfType<decimal>().Sum();

                                //入荷定価の合計
                                decimal teikaSum = newSpreadtable.AsEnumerable().Where((info) => info[DT_TEIKA_KG] != DBNull.Value).Select((info) => info[DT_TEIKA_KG]).OfType<decimal>().Sum();
                                // Only this branch updates the group row's DT_TEIKA_KG. In the
                                // other two branches it keeps the value it already had, and that
                                // value is read back below.
                                spreadTable.Rows[i][DT_TEIKA_KG] = teikaSum;
                            }
                            else if (resultShikiRow.Count() > 0)
                            {
                                kijunT = resultShikiRow.Where((info) => info[DT_KIJUN_TANKA] != DBNull.Value && info[DT_SHOKEIHI_SHUBETSU_KBN].ToString() == "1")
                                .Select((info) => info[DT_KIJUN_TANKA]).OfType<decimal>().Sum();
                            }
                            //その他「ピンクメッセージ含まない」の場合
                            else
                            {
                                kijunT = newSpreadtable.AsEnumerable().Where((info) => info[DT_KIJUN_TANKA] != DBNull.Value && (!(bool)info[DT_JIDO_SAKUSEI_FLG] || info[DT_MEISAI_SHUBETSU_KBN].ToString() != "1"))
                                .Select((info) => info[DT_KIJUN_TANKA]).OfType<decimal>().Sum();
                            }
                            // DBNull cells are filtered out and OfType<decimal>() drops
                            // non-decimal values, so a group whose cells are all empty sums to 0,
                            // not DBNull.
                            decimal outT = newSpreadtable.AsEnumerable().Where((info) => info[DT_OUT_KG] != DBNull.Value).Select((info) => info[DT_OUT_KG]).OfType<decimal>().Sum();

                            spreadTable.Rows[i][DT_IN_KG] = inKg;
                            spreadTable.Rows[i][DT_KIJUN_TANKA] = kijunT;
                            spreadTable.Rows[i][DT_OUT_KG] = outT;
                            spreadTable.Rows[i][DT_ZOUGEN] = newSpreadtable.AsEnumerable().Where((info) => info[DT_ZOUGEN] != DBNull.Value).Select((info) => info[DT_ZOUGEN]).OfType<decimal>().Sum();
                            // Line counts are summed as Int32, matching the column type, so the
                            // group row shows its members' total number of detail lines.
                            spreadTable.Rows[i][DT_MEISAI_LINE_CNT] = newSpreadtable.AsEnumerable().Where((info) => info[DT_MEISAI_LINE_CNT] != DBNull.Value).Select((info) => info[DT_MEISAI_LINE_CNT]).OfType<int>().Sum();

                            object teikaObj = spreadTable.Rows[i][DT_TEIKA_KG];
                            decimal TeikaKG;
                            // DBNull turns into an empty string, which TryParse rejects, so an
                            // empty DT_TEIKA_KG counts as 0. Both rates below divide by
                            // DT_TEIKA_KG when it is non-zero, else by kijunT when that is
                            // non-zero; if both are zero the rate is set to DBNull, so no division
                            // by zero occurs. Example: inKg 120, outT 90, TeikaKG 0 and kijunT 400
                            // give 0.3 and 0.225 before they reach
                            // getDecimalDisplayOrPercentDisplayValue.
                            if (teikaObj == null || !decimal.TryParse(teikaObj.ToString(), out TeikaKG))
                            {
                                TeikaKG = 0;
                            }

                            //入荷歩留
                            if (TeikaKG == 0)
                            {
                                // 定価がゼロの場合
                                if (kijunT == 0)
                                {
                                    // 条件は定価、及び、原価はゼロの場合
                                    spreadTable.Rows[i][DT_IN_RT] = DBNull.Value;
                                }
                                else
                                {
                                    //入荷歩留 = 入荷重量kg / 平均原価
                                    spreadTable.Rows[i][DT_IN_RT] = getDecimalDisplayOrPercentDisplayValue(inKg / kijunT);
                                }
                            }
                            else
                            {
                                //入荷歩留 = 入荷重量kg / 入荷定価
                                spreadTable.Rows[i][DT_IN_RT] = getDecimalDisplayOrPercentDisplayValue(inKg / TeikaKG);
                            }


                            //「平均原価」より先に計算するとエラーになるので順番を入れ替えた
                            //見込み歩留(原料歩留 × 歩留配分率)
                            if (TeikaKG == 0)
                            {
                                // 定価がゼロの場合
                                if (kijunT == 0)
                                {
                                    // 条件は定価、及び、原価はゼロの場合
                                    spreadTable.Rows[i][DT_OUT_TANKA_KAKE_RT] = DBNull.Value;
                                }
                                else
                                {
                                    //見込み歩留 = 出荷重量合計 / 平均原価
                                    spreadTable.Rows[i][DT_OUT_TANKA_KAKE_RT] = getDecimalDisplayOrPercentDisplayValue(outT / kijunT);
                                }
                            }
                            else
                            {
                                //見込み歩留 = 出荷重量合計 / 入荷定価
                                spreadTable.Rows[i][DT_OUT_TANKA_KAKE_RT] = getDecimalDisplayOrPercentDisplayValue(outT / TeikaKG);
                            }
                        }

                        //理論値、差額の合計
                        spreadTable.Rows[i][DT_RIRONVAL] = newSpreadtable.AsEnumerable().Where((info) => info[DT_RIRONVAL] != DBNull.Value).Select((info) => info[DT_RIRONVAL]).OfType<decimal>().Sum();
                        // These difference sums run in every mode, unlike the totals above.
                        spreadTable.Rows[i][DT_RIRONVAL_SAGAKU] = newSpreadtable.AsEnumerable().Where((info) => info[DT_RIRONVAL_SAGAKU] != DBNull.Value).Select((info) => info[DT_RIRONVAL_SAGAKU]).OfType<decimal>().Sum();

                        // Only for the Ao1FAN option code, the computed rates are moved out of the
                        // row into genkaShukeiKakeRtDic, keyed by group number, and the row cells
                        // are cleared. The dictionary is emptied at the start of the method.
                        // Within one call each group number may have only one "*" row, because
                        // Dictionary.Add throws on a duplicate key.
                        if (((App)Application.Current).OptionCode == ClientConstant.OPT_CODE.Ao1FAN)
                        {
                            // 帳票出力時、かけ率を参照項目で出力と共通化しているから、資料印刷時は掛け率、歩留率、平均原価をnull
                            Dictionary<string, decimal?> genKake = new Dictionary<string, decimal?>();
                            // The column is Int32, so as int? yields the number; a DBNull cell
                            // would yield null and .Value would throw.
                            int? genShuKeiNo = spreadTable.Rows[i][DT_GENKASHUKEI_NO] as int?;

                            // The inner dictionary is registered before it is filled; it is the
                            // same object, so the entries added in the switch show up through
                            // genkaShukeiKakeRtDic.
                            genkaShukeiKakeRtDic.Add(genShuKeiNo.Value, genKake);

                            // 掛け率帳票出力時に使用する
                            switch (genShuKeiNo)
                            {
                                // Groups 100 and 200 save and clear three values, DT_KIJUN_TANKA
                                // included. Every other group saves and clears only the two rates
                                // and keeps DT_KIJUN_TANKA visible.
                                case 100:
                                case 200:
                                    // 帳票出力時、かけ率を参照項目で出力と共通化しているから、歩留率、平均原価、かけ率をnullにして参照項目の値を消す
                                    genKake.Add(DT_OUT_TANKA_KAKE_RT, spreadTable.Rows[i][DT_OUT_TANKA_KAKE_RT] as decimal?);
                                    genKake.Add(DT_IN_RT, spreadTable.Rows[i][DT_IN_RT] as decimal?);
                                    genKake.Add(DT_KIJUN_TANKA, spreadTable.Rows[i][DT_KIJUN_TANKA] as decimal?);

                                    // Each value is saved before its cell is cleared. In mode 1
                                    // the saved values are whatever the row already held, since
                                    // the rates were not recomputed.
                                    spreadTable.Rows[i][DT_OUT_TANKA_KAKE_RT] = DBNull.Value;
                                    spreadTable.Rows[i][DT_IN_RT] = DBNull.Value;
                                    spreadTable.Rows[i][DT_KIJUN_TANKA] = DBNull.Value;
                                    break;
                                default:
                                    // 帳票出力時、かけ率を参照項目で出力と共通化しているから、歩留率、平均原価、かけ率をnullにして参照項目の値を消す
                                    genKake.Add(DT_OUT_TANKA_KAKE_RT, spreadTable.Rows[i][DT_OUT_TANKA_KAKE_RT] as decimal?);
                                    genKake.Add(DT_IN_RT, spreadTable.Rows[i][DT_IN_RT] as decimal?);

                                    spreadTable.Rows[i][DT_OUT_TANKA_KAKE_RT] = DBNull.Value;
                                    spreadTable.Rows[i][DT_IN_RT] = DBNull.Value;
                                    break;
                            }
                        }

                    }
                    else
                    {
                        // For an empty group in modes other than 1, the totals, both rates and
                        // DT_INPUT_KG become DBNull, so the group row shows blanks.
                        if (mode != 1)
                        {
                            spreadTable.Rows[i][DT_IN_KG] = DBNull.Value;
                            spreadTable.Rows[i][DT_KIJUN_TANKA] = DBNull.Value;
                            spreadTable.Rows[i][DT_OUT_KG] = DBNull.Value;
                            spreadTable.Rows[i][DT_ZOUGEN] = DBNull.Value;
                            spreadTable.Rows[i][DT_MEISAI_LINE_CNT] = DBNull.Value; // 見込み行には、「0」行と書きたくないから、、、null
                            spreadTable.Rows[i][DT_INPUT_KG] = DBNull.Value;  // 出荷しない品種
                            spreadTable.Rows[i][DT_IN_RT] = DBNull.Value;// 入荷歩留
                            spreadTable.Rows[i][DT_OUT_TANKA_KAKE_RT] = DBNull.Value;// 見込み歩留
                        }

                        // The difference sums are cleared in every mode, just as they are summed
                        // in every mode when members exist.
                        spreadTable.Rows[i][DT_RIRONVAL] = DBNull.Value;
                        spreadTable.Rows[i][DT_RIRONVAL_SAGAKU] = DBNull.Value;
                    }
                }
            }
        }
        #endregion

    }
}
