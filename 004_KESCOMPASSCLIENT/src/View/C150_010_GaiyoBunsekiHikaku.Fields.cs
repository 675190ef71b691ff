/*
 * Holds the comparison window's state: the per-property column count and Excel output constants,
 * the delete and move commands for selected properties, and the dictionaries filled by
 * loadScreenState. That method records the check state of each project number from the project
 * tree and the saved column widths from Settings. spreadInfoDicB builds one column entry per
 * UdtIOProjectBukenInf property on first read and reads the saved widths only then, so
 * loadScreenState has to run before that first read for the widths to take effect. selectBukenInf
 * and hikakuMenseki both read selectData, and hikakuMenseki is null when no property is selected.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Input;
using K_ESCOMPASS_CLIENT.Properties;
using K_ESCOMPASS_CLIENT_LIB.Constant;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using SYMETEC_COMMON_LIB.DataObject.ViewModel;

namespace K_ESCOMPASS_CLIENT.View
{
    /// <summary>
    /// 概要分析比較: 画面の状態 (選択物件の列構成、列情報、保存した列幅、Excel出力の設定)
    /// </summary>
    public partial class C150_010_GaiyoBunsekiHikaku
    {
        /// <summary>鏡の元積/提出区分 (元手配区分)</summary>
        private enum KagamiKbn : int
        {
            /// <summary>元積</summary>
            MOTO = CategoryConstant.MOTO_TEI_KBN_MOTOZUMORI,
            /// <summary>提出</summary>
            TEI = CategoryConstant.MOTO_TEI_KBN_TEISHUTSU,
        }

        /// <summary>選択物件1件あたりの列数 (内容2列と単位1列)</summary>
        private const int columnHeaderCount = 3;

        /// <summary>金額列の表示書式</summary>
        private const string FMT_KG = "###,###,###,##0,,,-,";

        /// <summary>パラメータシートの2ページ目以降1ページの件数 (1ページの行数)</summary>
        private const int LOOP_START_ROW_NO = 48;

        /// <summary>選択物件の削除ボタン</summary>
        private readonly RoutedCommand deleteCommand = new RoutedCommand("deleteCommand", typeof(C150_010_GaiyoBunsekiHikaku));

        /// <summary>選択物件の左右移動ボタン</summary>
        private readonly RoutedCommand moveCommand = new RoutedCommand("moveCommand", typeof(C150_010_GaiyoBunsekiHikaku));

        /// <summary>Excel出力で削除するシート名</summary>
        private List<string> deleteSheetList = new List<string>();

        /// <summary>親案件番号ごとの選択状態 (案件物件ツリーのチェック)</summary>
        private Dictionary<long?, bool> projectNoDic = new Dictionary<long?, bool>();

        /// <summary>保存した列幅 (列名ごと)</summary>
        private IDictionary<string, double> userColumnWidthDicB = new Dictionary<string, double>();

        /// <summary>グラフ出力の基準物件</summary>
        private UdtIOProjectBukenInf selectBukenInf
        {
            get { return this.selectData; }
        }

        /// <summary>グラフ出力の比較面積 (基準物件の延床面積)</summary>
        private decimal? hikakuMenseki
        {
            get { return this.selectData?.NOBEYUKA_MENSEKI; }
        }

        private IDictionary<string, typeSpreadInfo> _spreadInfoDicB;

        /// <summary>
        /// 検索結果の列情報 (物件の項目ごと: 項目名、保存した列幅、数値かどうか)
        /// </summary>
        private IDictionary<string, typeSpreadInfo> spreadInfoDicB
        {
            get
            {
                if (this._spreadInfoDicB == null)
                {
                    // Each public property becomes one entry keyed by its name, with the name as
                    // header, the saved width or 100, and IsNumber set for decimal, int, long and
                    // double. For example, a decimal? property unwraps to decimal and counts as a
                    // number.
                    this._spreadInfoDicB = typeof(UdtIOProjectBukenInf).GetProperties().ToDictionary(p => p.Name, p =>
                    {
                        Type t = Nullable.GetUnderlyingType(p.PropertyType) ?? p.PropertyType;
                        return new typeSpreadInfo
                        {
                            PropertyPath = p.Name,
                            HeaderName = p.Name,
                            Width = this.userColumnWidthDicB.ContainsKey(p.Name) ? this.userColumnWidthDicB[p.Name] : 100.0,
                            IsNumber = t == typeof(decimal) || t == typeof(int) || t == typeof(long) || t == typeof(double),
                        };
                    });
                }
                return this._spreadInfoDicB;
            }
        }

        /// <summary>
        /// 案件物件ツリーのチェック状態と保存した列幅を読み込みます
        /// </summary>
        private void loadScreenState()
        {
            this.addProjectNo(this.topNode);

            if (Settings.Default.GAIYO_BUNSEKI_HIKAKU_SPREAD_COLUMN_NAME != null && Settings.Default.GAIYO_BUNSEKI_HIKAKU_SPREAD_COLUMN_WIDTH != null)
            {
                var names = Settings.Default.GAIYO_BUNSEKI_HIKAKU_SPREAD_COLUMN_NAME.Cast<string>().Select(indexed);
                var widths = Settings.Default.GAIYO_BUNSEKI_HIKAKU_SPREAD_COLUMN_WIDTH.Cast<object>().Select((w, i) => indexed(Convert.ToDouble(w), i));
                foreach (var kvp in names.Join(widths, indexOf, indexOf, toKeyValuePair))
                {
                    this.userColumnWidthDicB[kvp.Key] = kvp.Value;
                }
            }
        }

        /// <summary>
        /// 案件番号ごとのチェック状態を子案件までたどって登録します
        /// </summary>
        private void addProjectNo(VmTree<UdtProjectInf> node)
        {
            if (node == null)
            {
                return;
            }
            if (node.Tree != null && node.Tree.PROJECT_NO != null)
            {
                // IsChecked != false counts an indeterminate (null) check as selected. A project
                // number met twice keeps the state of the last node visited.
                this.projectNoDic[(long?)node.Tree.PROJECT_NO] = node.IsChecked != false;
            }
            foreach (VmTree<UdtProjectInf> child in node.Children ?? Enumerable.Empty<VmTree<UdtProjectInf>>())
            {
                this.addProjectNo(child);
            }
        }

        /// <summary>
        /// 作業フォルダを削除します (削除できないときは残します)
        /// </summary>
        private void deleteDirectory(DirectoryInfo delDir)
        {
            try
            {
                // Deletes recursively; any exception is swallowed, so the folder may remain.
                delDir.Delete(true);
            }
            catch
            {
            }
        }
    }
}
