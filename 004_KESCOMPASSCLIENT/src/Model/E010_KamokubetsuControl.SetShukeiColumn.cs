/*
 * Builds the columns and row data for a per-subject summary grid. makeShukeiColumnList defines
 * each column as a name plus a binding path: one column for the subject name, one for the
 * description, then quantity, unit, unit price and amount for each category-1 general-name row in
 * DISP_NO order. setShukeiColumn matches those definitions with the panel's header patterns, then
 * creates the grid columns and sets each one's header, binding, cell type and width.
 * MakeShukeiView groups ShukeiData into one view row per subject key, with KamokubetsuShukeiList
 * keyed by MOTO_TEI_KBN so that the "[n]." column paths find their entries.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Net.Http;
using System.Net.Http.Headers;

using K_ESCOMPASS_CLIENT.Model;
using K_ESCOMPASS_COMMON_LIB.DataObject.DObject;
using K_ESCOMPASS_COMMON_LIB.Utility;

using Newtonsoft.Json;
using K_ESCOMPASS_CLIENT_LIB.Utility;
using SYMETEC_COMMON_LIB.Utility;

using GrapeCity.Windows.SpreadGrid;
using K_ESCOMPASS_COMMON_LIB.DataObject.ViewModel;

using SYMETEC_COMMON_LIB.DataObject.UserDataType;
using K_ESCOMPASS_COMMON_LIB.DataObject;
using System.IO;
using System.Windows.Markup;
using K_ESCOMPASS_CLIENT.View;
using K_ESCOMPASS_CLIENT.Resource;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;

namespace K_ESCOMPASS_CLIENT.Model
{
    /// <summary>
    /// E010_KamokubetsuControl
    /// </summary>
    public partial class E010_KamokubetsuControl
    {
        #region プロパティ

        #endregion

        #region spreadのカラム定義

        /// <summary>
        /// シートの列情報を初期化する
        /// </summary>
        private void setShukeiColumn()
        {
            //列のクリア
            Spread.ItemsSource = null;
            // Resetting the source and row count before clearing the columns leaves the grid
            // empty, so rows must be bound again after this method runs.
            Spread.RowCount = 0;
            Spread.Columns.Clear();

            //ヘッダー・項目名情報の作成
            var colList = makeShukeiColumnList();

            //列の項目を設定
            var colNameInfList = colList.SelectMany(
                A => this.Panel.ColPatternHeaderList.Where(
                    C => (E010_MitsumoriCommon.GetColumnHeaderInfo(A.Name).ItemName == C.COL_2_ID)
                        && (C.GAMEN_MODE_KBN == 1)
                ),
                (A, B) => new
                {
                    Detail = A,
                    ColName = B.COL_HEADER_NM
                }
            ).ToList();

            //表示順（HYOJIJUN）を設定
            var hyojiJunRow = this.Panel.MitsumoriInitData.HanyoNameList
               .Where(A => A.CATEGORY_NO == 1).OrderBy(A => A.DISP_NO).ToList();

            // A definition is kept once for each header pattern whose COL_2_ID equals its item
            // name and whose GAMEN_MODE_KBN is 1. Grid columns are then filled by position from
            // those joined pairs.
            Spread.Columns.Add(colList.Count());
            int i = 0;
            GrapeCity.Windows.SpreadGrid.Column column;
            DObjMitsumoriColumnHeader columnHeader;
            DObjMitsumoriColumnInf columnInf;
            string header;
            Binding binding;
            TextCellType cellType;
            NumberCellType ncellType;

            foreach (var property in colNameInfList)
            {
                // i advances in step with colNameInfList, so grid column i takes the i-th joined
                // definition.
                column = Spread.Columns[i];
                column.Name = property.Detail.Name;
                // The item name and MototeiKbn used below come from the header info looked up by
                // this column name.
                columnHeader = E010_MitsumoriCommon.GetColumnHeaderInfo(column.Name);

                switch (columnHeader.ItemName)
                {
                    case "MEISAI_NM":
                        header = Display.TXT_MEISHO;
                        break;
                    case "TEKIYO_NM":
                        header = Display.TXT_TEKIYO;
                        break;
                    default:
                        // Repeated columns prefix the pattern's header text with the display
                        // column name set up for this column's MototeiKbn.
                        header = string.Format("{0}{1}",
                        Panel.BukenSeteiDetailDic[columnHeader.MototeiKbn].HYOJIYO_RETSU_MEISHO,
                        property.ColName);
                        break;
                }
                column.Header = header;

                // Paths such as KamokubetsuShukeiList[1].SURYO resolve against each row's
                // VmKamokubetsuShukeiView.
                binding = new Binding() { Path = new PropertyPath(property.Detail.Path) };
                column.DataField = new GrapeCity.Windows.SpreadGrid.BindingDataField() { Binding = binding };

                // Settings are keyed by item name alone, so every MOTO_TEI_KBN repetition of an
                // item shares the same limits and width.
                columnInf = this.Panel.ColumnInf[columnHeader.ItemName];
                //カラムごとに個別設定
                switch (columnHeader.ItemName)
                {
                    case "MEISAI_NM":
                    case "TEKIYO_NM":
                        // Name and description cells accept line breaks and have no practical
                        // length limit.
                        cellType = new GrapeCity.Windows.SpreadGrid.TextCellType();
                        cellType.AcceptsReturn = true;
                        cellType.Multiline = true;
                        cellType.MaxLength = int.MaxValue;
                        column.CellType = cellType;
                        break;
                    case "TANI_NM":
                        cellType = new GrapeCity.Windows.SpreadGrid.TextCellType();
                        cellType = new GrapeCity.Windows.SpreadGrid.TextCellType();
                        // The unit's length limit from ColumnInf is counted in bytes, not
                        // characters.
                        cellType.MaxLength = columnInf.MaxLength.Value;
                        cellType.MaxLengthUnit = GrapeCity.Windows.SpreadGrid.Editors.LengthUnit.Byte;
                        column.CellType = cellType;
                        column.HorizontalAlignment = GrapeCity.Windows.SpreadGrid.CellHorizontalAlignment.Left;
                        break;
                    case "MEISAI_SU":
                    case "MEISAI_TN":
                    case "MEISAI_KG":
                        // Quantity, unit price and amount use a numeric editor bounded by the
                        // ColumnInf min and max. Spin buttons are always shown, a value can be
                        // deleted to null only when the column is nullable, and NUM_FORMAT is used
                        // for both editing and display.
                        ncellType = new GrapeCity.Windows.SpreadGrid.NumberCellType();
                        ncellType.MaxValue = columnInf.MaxValue.Value;
                        ncellType.MinValue = columnInf.MinValue.Value;
                        ncellType.SpinButtonVisibility = GrapeCity.Windows.SpreadGrid.CellButtonVisibility.ShowAlways;
                        ncellType.AllowDeleteToNull = columnInf.Nullable.Value;
                        ncellType.FieldSet = new GrapeCity.Windows.SpreadGrid.Editors.NumberFieldSet(NUM_FORMAT);
                        ncellType.DisplayFieldSet = new GrapeCity.Windows.SpreadGrid.Editors.NumberDisplayFieldSet(NUM_FORMAT);
                        column.CellType = ncellType;
                        break;
                    default:
                        break;
                }
                // Width is applied to every column, including those the switch leaves at the
                // default cell type.
                column.Width = columnInf.Width.Value;
                i++;
            }
        }

        /// <summary>
        /// DObjMitsumoriDefineViewInfを作成する
        /// </summary>
        public IEnumerable<DObjMitsumoriDefineViewInf> makeShukeiColumnList()
        {
            var udtShukei = new UdtKamokubetsuShukeiListRet();
            var vmView = new VmKamokubetsuShukeiView();
            List<DObjMitsumoriDefineViewInf> cols = new List<DObjMitsumoriDefineViewInf>();

            string colName = null;
            string property = null;

            // The index goes inside the brackets, so a key of 2 gives the prefix
            // KamokubetsuShukeiList[2]. for the member name that follows.
            string pathFormat = CommonUtility.GetPropertyName(() => vmView.KamokubetsuShukeiList) + "[{0}].";

            //修正費、協力諸費単価コメントカラーの列情報
            colName = E010_MitsumoriCommon.MakeColumnName(
                E010_MitsumoriEnum.Type.KAMOKUBETSU
                , E010_MitsumoriEnum.Item.MEISAI_COMMENT_COLOR
                , null
            );
            property = CommonUtility.GetPropertyName(() => udtShukei.MEISAI_COMMENT_COLOR);
            colName = E010_MitsumoriCommon.MakeColumnName(
                E010_MitsumoriEnum.Type.KAMOKUBETSU
                , E010_MitsumoriEnum.Item.MEISAI_COMMENT_COLOR_2
                , null
            );
            property = CommonUtility.GetPropertyName(() => udtShukei.MEISAI_COMMENT_COLOR_2);


            //科目名
            colName = E010_MitsumoriCommon.MakeColumnName(
                E010_MitsumoriEnum.Type.KAMOKUBETSU
                , E010_MitsumoriEnum.Item.MEISAI_NM
                , null
            );
            // The subject name binds directly to the row's MeisaiName rather than to a dictionary
            // entry, because MakeShukeiView resolves the name across all entries.
            property = CommonUtility.GetPropertyName(() => vmView.MeisaiName);
            cols.Add(new DObjMitsumoriDefineViewInf() { Name = colName, Path = property });

            //摘要
            colName = E010_MitsumoriCommon.MakeColumnName(
                E010_MitsumoriEnum.Type.KAMOKUBETSU
                , E010_MitsumoriEnum.Item.TEKIYO_NM
                , null
            );
            property = CommonUtility.GetPropertyName(() => udtShukei.TEKIYO_NM);
            // The description reads entry 0 only, so it shows the TEKIYO_NM of the MOTO_TEI_KBN 0
            // row.
            property = string.Format(pathFormat, 0) + property;
            cols.Add(new DObjMitsumoriDefineViewInf() { Name = colName, Path = property });

            // These rows decide which MOTO_TEI_KBN groups get columns and in what order. Each row
            // adds four definitions, so 3 rows give 2 + 4 × 3 = 14 definitions.
            var hyojiJunRow = this.Panel.MitsumoriInitData.HanyoNameList
                .Where(A => A.CATEGORY_NO == 1).OrderBy(A => A.DISP_NO).ToList();
            int? meisaiType = null;

            foreach (var row in hyojiJunRow)
            {
                // HANYO_MEISHO_KBN serves both as part of the column name and as the dictionary
                // index in the path, matching the MOTO_TEI_KBN keys that MakeShukeiView builds.
                meisaiType = row.HANYO_MEISHO_KBN;

                //数量
                colName = E010_MitsumoriCommon.MakeColumnName(
                    E010_MitsumoriEnum.Type.KAMOKUBETSU
                    , E010_MitsumoriEnum.Item.MEISAI_SU
                    , meisaiType
                );
                property = CommonUtility.GetPropertyName(() => udtShukei.SURYO);
                // For example, meisaiType 1 gives KamokubetsuShukeiList[1].SURYO.
                property = string.Format(pathFormat, meisaiType) + property;
                cols.Add(new DObjMitsumoriDefineViewInf() { Name = colName, Path = property });

                //単位
                colName = E010_MitsumoriCommon.MakeColumnName(
                    E010_MitsumoriEnum.Type.KAMOKUBETSU
                    , E010_MitsumoriEnum.Item.TANI_NM
                    , meisaiType
                );
                property = CommonUtility.GetPropertyName(() => udtShukei.TANI_NM);
                property = string.Format(pathFormat, meisaiType) + property;
                cols.Add(new DObjMitsumoriDefineViewInf() { Name = colName, Path = property });

                //単価
                colName = E010_MitsumoriCommon.MakeColumnName(
                    E010_MitsumoriEnum.Type.KAMOKUBETSU
                    , E010_MitsumoriEnum.Item.MEISAI_TN
                    , meisaiType
                );
                property = CommonUtility.GetPropertyName(() => udtShukei.TANKA);
                property = string.Format(pathFormat, meisaiType) + property;
                cols.Add(new DObjMitsumoriDefineViewInf() { Name = colName, Path = property });

                //金額
                colName = E010_MitsumoriCommon.MakeColumnName(
                    E010_MitsumoriEnum.Type.KAMOKUBETSU
                    , E010_MitsumoriEnum.Item.MEISAI_KG
                    , meisaiType
                );
                // The amount column binds SHUKEI_KG under the item name MEISAI_KG, which is the
                // name setShukeiColumn uses to make it numeric.
                property = CommonUtility.GetPropertyName(() => udtShukei.SHUKEI_KG);
                property = string.Format(pathFormat, meisaiType) + property;
                cols.Add(new DObjMitsumoriDefineViewInf() { Name = colName, Path = property });
            }

            return cols;
        }

        #endregion



        #region シートのデータセット

        /// <summary>
        /// 変更用シートのデータセットの構成
        /// </summary>
        public ObservableCollection<VmKamokubetsuShukeiView> MakeShukeiView()
        {
            var list = new List<VmKamokubetsuShukeiView>();
            VmKamokubetsuShukeiView view = null;

            //科目コード軸
            var kamokuKeys = ShukeiData.OrderBy(A => A.KAMOKU_CD)
                .ThenBy(A => A.KAMOKU_DISP_NO)
                .Select(
                    A => new
                    {
                        BUKEN_NO = A.BUKEN_NO,
                        SHUMOKU_CD = A.SHUMOKU_CD,
                        KAMOKU_CD = A.KAMOKU_CD
                    }
                ).Distinct()
                .ToList();


            //①主キー取得
            //②①の主キー情報取得
            //③②の主キーの明細名情報
            //④②をモト丁で繰り返す
            kamokuKeys.ForEach(key =>
            {
                // There is one view row per distinct BUKEN_NO, SHUMOKU_CD and KAMOKU_CD key. The
                // keys come from ShukeiData sorted by KAMOKU_CD and then KAMOKU_DISP_NO.
                view = new VmKamokubetsuShukeiView();
                view.ShumokuCode = key.SHUMOKU_CD;
                view.KamokuCode = key.KAMOKU_CD;

                // Rows are matched on KAMOKU_CD and SHUMOKU_CD only, then ordered by MOTO_TEI_KBN.
                var data = ShukeiData.Where(A => A.KAMOKU_CD == key.KAMOKU_CD && A.SHUMOKU_CD == key.SHUMOKU_CD)
                .OrderBy(A => A.MOTO_TEI_KBN).ToList();

                // The matched items are the ShukeiData objects themselves, so overwriting TANI_NM
                // with the display unit text also changes them in ShukeiData.
                foreach (var udt in data) udt.TANI_NM = Display.TXT_TANI_UNIT;

                // ToDictionary throws if two matched rows share a MOTO_TEI_KBN, and .Value throws
                // on a null one. For example, rows with 0, 1 and 2 give keys 0, 1 and 2 for the
                // [n] column paths.
                view.KamokubetsuShukeiList = data
                .ToDictionary(A => A.MOTO_TEI_KBN.Value, A => A);

                // The name is looked up in the MOTO_TEI_KBN 0 entry first, so every group needs a
                // key-0 row.
                view.MeisaiName = view.KamokubetsuShukeiList[0].KAMOKU_NM;
                if (view.MeisaiName == null)
                {
                    // The fallback takes the first non-null KAMOKU_NM in MOTO_TEI_KBN order.
                    // DefaultIfEmpty(null) makes First return null instead of throwing when no
                    // entry has a name.
                    view.MeisaiName = view.KamokubetsuShukeiList.Values.Where(A => A.KAMOKU_NM != null)
                        .OrderBy(A => A.MOTO_TEI_KBN).Select(A => A.KAMOKU_NM).DefaultIfEmpty(null).First();

                    // The no-name text is shown only when no entry in the group has a subject
                    // name.
                    if (view.MeisaiName == null) view.MeisaiName = Display.TXT_NO_NAME;
                }
                list.Add(view);
            });

            // The rows stay in kamokuKeys order inside the new collection.
            return new ObservableCollection<VmKamokubetsuShukeiView>(list);
        }

        #endregion
    }
}
