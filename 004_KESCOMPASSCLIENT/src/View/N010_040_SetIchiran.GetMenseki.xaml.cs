/*
 * Supports the window class: it formats area values while they are edited in the header grid, maps
 * area-type codes to the matching area fields of viewModel.BukenInf, and builds the grids in a
 * fixed order. It also checks totals, showing a warning box when breakdown amounts or header rows
 * disagree. Area-type names loaded by getKbnList can be passed through getKojiGaiyoTouNm, which
 * uses getReplaceToNm to swap the bracketed part of per-building names for the building names
 * stored in BukenInf. All methods work on the class's shared viewModel, grids and flags.
 */
using GrapeCity.Windows.SpreadGrid;
using GrapeCity.Windows.SpreadGrid.Editors;
using IG_CLIENT_CUSTOM;
using K_ESCOMPASS_CLIENT_LIB;
using K_ESCOMPASS_CLIENT_USER;
using K_ESCOMPASS_CLIENT_CUSTOM;
using K_ESCOMPASS_COMMON_LIB;
using K_ESCOMPASS_COMMON_LIB.DataObject.ViewModel;
using K_COLLECTION_COMMON_LIB;
using BRATEFEN;
using SYMETEC_CLIENT_CUSTOM;
using SYMETEC_COMMON_LIB.DataObject.UserDataType;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using System.Threading.Tasks;
using System.Windows;

namespace K_ESCOMPASS_CLIENT.View
{
    /// <summary>
    /// N010_040_SetIchiran.xaml の相互作用ロジック
    /// </summary>
    public partial class N010_040_SetIchiran : KXamRibbonWindow
    {
        #region イベント

        /// <summary>
        /// セルのデフォルトの編集要素を作成する直前に発生
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void headerSpread_EditElementShowing(object sender, EditElementShowingEventArgs e)
        {
            // 選択している行
            var row = headerSpread.ActiveCellPosition.Row;

            //エディットコントロールが存在しない場合は終了
            var num = e.EditElement as NumberEditElement;
            // Only number editors are reformatted; any other editor keeps its default text.
            if (num == null) return;

            // An empty number cell returns here, so it is not formatted as 0.
            if (num.Value == null) return;

            //面積は、カンマ、小数点第四位まで表示する
            if (row == 5 || row == 7)
            {
                // Rows 5 and 7 show thousand separators and up to four decimals. For example,
                // 1234567.891 becomes "1,234,567.891" and 0 becomes "0".
                num.Text = num.Value.Value.ToString("###,###,###,##0.####");
            }
        }

        /// <summary>
        /// 行コレクションが変わった
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void mainSpread_RowCollectionChanged(object sender, SpreadCollectionChangedEventArgs e)
        {
            // Row changes made before isLoaded is set neither reapply cell settings nor mark the
            // data changed. After that, every add or remove reruns setCellSettings and sets the
            // save flag to true.
            if (isLoaded)
            {
                setCellSettings();
                updateSaveFlg(true);
            }
        }


        #endregion


        #region メソッド

        /// <summary>
        /// 面積を取得する
        /// </summary>
        /// <param name="selectedType"></param>
        /// <returns></returns>
        private decimal? getMenseki(int? selectedType)
        {
            // 単位名
            var typeNm = mensekiKbnList.FirstOrDefault(x => x.HANYO_MEISHO_KBN == selectedType).HANYO_NM;


            // Every known code returns a value, because a null field becomes 0. Codes 0–18 read
            // whole-project area fields; codes 101–110, 201–210 and 301–310 read per-building
            // slots.
            switch (selectedType)
            {
                case 0:
                    // のべ床面積
                    return viewModel.BukenInf.NOBEYUKA_MENSEKI ?? 0;
                case 1:
                    // 地下面積
                    return viewModel.BukenInf.SOKATSU_CHIKA_MENSEKI ?? 0;
                case 2:
                    // 建築面積
                    return viewModel.BukenInf.KENCHIKU_MENSEKI ?? 0;

                case 3:
                    // 専有面積
                    return viewModel.BukenInf.SOKATSU_SENYU_MENSEKI ?? 0;
                case 4:
                    // 敷地面積
                    return viewModel.BukenInf.SHIKICHI_MENSEKI ?? 0;
                case 5:
                    // 施工面積
                    return viewModel.BukenInf.SEKO_MENSEKI ?? 0;

                case 6:
                    // 解体面積
                    return viewModel.BukenInf.SOKATSU_KAITAI_MENSEKI ?? 0;
                case 7:
                    // 改修面積
                    return viewModel.BukenInf.SOKATSU_KAISHU_MENSEKI ?? 0;

                case 8:
                    // 機械駐車面積
                    return viewModel.BukenInf.SOKATSU_KIKAICHUSHA_MENSEKI ?? 0;

                case 9:
                    // 大庇面積
                    return viewModel.BukenInf.SOKATSU_OOHISASHI_MENSEKI ?? 0;
                case 10:
                    // のべ床
                    return viewModel.BukenInf.SOKATSU_NOBEYUKASOKO_MENSEKI ?? 0;
                case 11:
                    return viewModel.BukenInf.SOKATSU_KENCHIKUSOKO_MENSEKI ?? 0;
                case 12:
                    return viewModel.BukenInf.SOKATSU_SEKOSOKO_MENSEKI ?? 0;
                case 13:
                    //ランプ
                    return viewModel.BukenInf.SOKATSU_RAMP_MENSEKI ?? 0;
                case 14:
                    return viewModel.BukenInf.SOKATSU_KENCHIKURAMP_MENSEKI ?? 0;
                case 15:
                    // 外構
                    return viewModel.BukenInf.SOKATSU_GAIKO_MENSEKI ?? 0;
                case 16:
                    //有効
                    return viewModel.BukenInf.SOKATSU_YUKO_MENSEKI ?? 0;
                case 17:
                    // かしゆか
                    return viewModel.BukenInf.SOKATSU_KASHIYUKA_MENSEKI ?? 0;
                case 18:
                    // 事務便所
                    return viewModel.BukenInf.SOKATSU_JIMUBENJO_MENSEKI ?? 0;

                // Codes 101–110 read the per-building floor-area slots 1–10, with the last two
                // digits choosing the slot. For example, 107 reads SOKATSU_TOBETSU_NOBEYUKA_7.
                case 101:
                    //のべ床面積
                    return viewModel.BukenInf.SOKATSU_TOBETSU_NOBEYUKA_1 ?? 0;
                case 102:
                    return viewModel.BukenInf.SOKATSU_TOBETSU_NOBEYUKA_2 ?? 0;
                case 103:
                    return viewModel.BukenInf.SOKATSU_TOBETSU_NOBEYUKA_3 ?? 0;
                case 104:
                    return viewModel.BukenInf.SOKATSU_TOBETSU_NOBEYUKA_4 ?? 0;
                case 105:
                    return viewModel.BukenInf.SOKATSU_TOBETSU_NOBEYUKA_5 ?? 0;
                case 106:
                    return viewModel.BukenInf.SOKATSU_TOBETSU_NOBEYUKA_6 ?? 0;
                case 107:
                    return viewModel.BukenInf.SOKATSU_TOBETSU_NOBEYUKA_7 ?? 0;
                case 108:
                    return viewModel.BukenInf.SOKATSU_TOBETSU_NOBEYUKA_8 ?? 0;
                case 109:
                    return viewModel.BukenInf.SOKATSU_TOBETSU_NOBEYUKA_9 ?? 0;
                case 110:
                    return viewModel.BukenInf.SOKATSU_TOBETSU_NOBEYUKA_10 ?? 0;
                // Codes 201–210 follow the same slot rule for building area. For example, 203
                // reads SOKATSU_TOBETSU_KENCHIKU_3.
                case 201:
                    // 建築面積
                    return viewModel.BukenInf.SOKATSU_TOBETSU_KENCHIKU_1 ?? 0;
                case 202:
                    return viewModel.BukenInf.SOKATSU_TOBETSU_KENCHIKU_2 ?? 0;
                case 203:
                    return viewModel.BukenInf.SOKATSU_TOBETSU_KENCHIKU_3 ?? 0;
                case 204:
                    return viewModel.BukenInf.SOKATSU_TOBETSU_KENCHIKU_4 ?? 0;
                case 205:
                    return viewModel.BukenInf.SOKATSU_TOBETSU_KENCHIKU_5 ?? 0;
                case 206:
                    return viewModel.BukenInf.SOKATSU_TOBETSU_KENCHIKU_6 ?? 0;
                case 207:
                    return viewModel.BukenInf.SOKATSU_TOBETSU_KENCHIKU_7 ?? 0;
                case 208:
                    return viewModel.BukenInf.SOKATSU_TOBETSU_KENCHIKU_8 ?? 0;
                case 209:
                    return viewModel.BukenInf.SOKATSU_TOBETSU_KENCHIKU_9 ?? 0;
                case 210:
                    return viewModel.BukenInf.SOKATSU_TOBETSU_KENCHIKU_10 ?? 0;
                // Codes 301–310 follow the same slot rule for construction floor area.
                case 301:
                    // 施工床面積
                    return viewModel.BukenInf.SOKATSU_TOBETSU_SEKOYUKA_1 ?? 0;
                case 302:
                    return viewModel.BukenInf.SOKATSU_TOBETSU_SEKOYUKA_2 ?? 0;
                case 303:
                    return viewModel.BukenInf.SOKATSU_TOBETSU_SEKOYUKA_3 ?? 0;
                case 304:
                    return viewModel.BukenInf.SOKATSU_TOBETSU_SEKOYUKA_4 ?? 0;
                case 305:
                    return viewModel.BukenInf.SOKATSU_TOBETSU_SEKOYUKA_5 ?? 0;
                case 306:
                    return viewModel.BukenInf.SOKATSU_TOBETSU_SEKOYUKA_6 ?? 0;
                case 307:
                    return viewModel.BukenInf.SOKATSU_TOBETSU_SEKOYUKA_7 ?? 0;
                case 308:
                    return viewModel.BukenInf.SOKATSU_TOBETSU_SEKOYUKA_8 ?? 0;
                case 309:
                    return viewModel.BukenInf.SOKATSU_TOBETSU_SEKOYUKA_9 ?? 0;
                case 310:
                    return viewModel.BukenInf.SOKATSU_TOBETSU_SEKOYUKA_10 ?? 0;
            }
            // A code not listed above, or a null code, returns null, which differs from a known
            // code with an empty field (that gives 0).
            return null;
        }

        /// <summary>
        /// スプレッドを作成
        /// </summary>
        private void setSpread()
        {
            // The column count is set first, and dispHeaderCount is read on the next line as it
            // stands after that call.
            setDispColumnCount();
            VmSokatsuHeiKg.Capacity = dispHeaderCount;
            makeMainSpread();
            makeHeader();
            // When the difference column is shown, main-grid differences are filled from
            // mototeiList before the header's last column is cleared.
            if (shouldDispSagaku) setMainSagaku(mototeiList);
            if (shouldDispSagaku)
            {
                // The header's last column is blanked in rows 0 and 2–7; row 1 of that column
                // keeps whatever value makeHeader gave it.
                headerSpread.Cells[0, headerLastSubscript].Value = null;
                headerSpread.Cells[2, headerLastSubscript].Value = null;
                headerSpread.Cells[3, headerLastSubscript].Value = null;
                headerSpread.Cells[4, headerLastSubscript].Value = null;
                headerSpread.Cells[5, headerLastSubscript].Value = null;
                headerSpread.Cells[6, headerLastSubscript].Value = null;
                headerSpread.Cells[7, headerLastSubscript].Value = null;
            }
            // setArariRitsu runs last, after every header and main-grid value above has been set.
            setArariRitsu();
        }

        /// <summary>
        /// 依頼内容が合わない場合のメッセージ
        /// </summary>
        private void displayMessageDoNotFitTotal()
        {
            // Only breakdown rows with UCHIWAKE_ZOKUSEI_KBN of 0 are checked. In each row, the
            // first amount is taken as the total and the remaining amounts as its parts.
            var invalidUchiwakeNmList = viewModel.SokatsuHeiKg
            .Where(x => x.TouUchiKg.UCHIWAKE_ZOKUSEI_KBN == 0)
            .Where(x =>
            {
                // A row with a single amount, or none, has no parts and is never flagged.
                if (x.KingakuList.Count <= 1) return false;
                // A row whose parts are all zero counts as not yet split and is skipped.
                if (x.KingakuList.Skip(1).All(kin => kin.Value == 0)) return false;
                var sum = x.KingakuList.First().Value;
                // For example, total 100 with parts 40 and 50 sums to 90, so the row is flagged;
                // parts 60 and 40 sum to 100, so it is not.
                return x.KingakuList.Skip(1).Sum() != sum;
            })
            .Select(x => x.TouUchiKg.SOKATSU_UCHIWAKE_NM).ToArray();

            // No message appears when every row passes.
            if (!invalidUchiwakeNmList.Any()) return;

            // All flagged rows go into one box: the WN010_007 text, then one breakdown name per
            // line.
            var message = K_ESCOMPASS_CLIENT.Resource.Message.WN010_007 + Environment.NewLine + string.Join(Environment.NewLine, invalidUchiwakeNmList);
            MessageBox.Show(this, message, K_ESCOMPASS_CLIENT.Resource.Display.TXT_KAKUNIN, MessageBoxButton.OK, MessageBoxImage.Exclamation);
        }

        /// <summary>
        /// 内訳の総価と消費税の総価が合わない場合のメッセージ
        /// </summary>
        private void checkDifferenceUchiKg()
        {
            // Each header column compares row 0 with row 7.
            for (int i = 0; i < headerSpread.ColumnCount; i++)
            {
                var uchikg = headerSpread[0, i].Value as decimal?;
                var uchikgTax = headerSpread[7, i].Value as decimal?;
                // Two nulls count as equal. A value against a null, or a cell that does not hold a
                // decimal (read as null by the cast), counts as a mismatch. The first mismatch
                // shows IN010_002 once and stops the loop.
                if (uchikg != uchikgTax)
                {
                    MessageBox.Show(this, K_ESCOMPASS_CLIENT.Resource.Message.IN010_002, K_ESCOMPASS_CLIENT.Resource.Display.TXT_KAKUNIN, MessageBoxButton.OK, MessageBoxImage.Exclamation);
                    return;
                }
            }
        }

        /// <summary>
        /// 棟の通称名を取得し(取得できなかった場合は名称マスタの棟別名称を使用する)
        /// 工事概要の棟名称に設定する
        /// </summary>
        /// <param name="enumerable"></param>
        /// <returns></returns>
        private IEnumerable<UdtHanyoNameRet> getKojiGaiyoTouNm(IEnumerable<UdtHanyoNameRet> enumerable)
        {
            // Codes 101 to 310 inclusive are rewritten, and each item's HANYO_NM is changed in
            // place.
            foreach (var x in enumerable.Where(x => 101 <= x.HANYO_MEISHO_KBN && x.HANYO_MEISHO_KBN <= 310))
            {
                //置換した棟別名称もしくは棟別名称そのままを返す
                x.HANYO_NM = getReplaceToNm(x.HANYO_MEISHO_KBN, x.HANYO_NM);
            }

            // The same sequence passed in is returned, now with the changed names.
            return enumerable;
        }
        private string getReplaceToNm(int? nullable, string defaultNm)
        {
            string repTextNm = null;
            var textKbn = "(棟別)";
            // The marker text is removed first, so a name built from touBetsu1 loses it, while
            // every fallback that returns defaultNm keeps it.
            var touBetsu1 = defaultNm.Replace(textKbn, string.Empty);

            // The group is greedy and captures everything between the first "(" and the last ")".
            // For example, "A(x)(y)" captures "x)(y".
            Regex regex = new Regex(@"\((?<touNm1>.*)\)");
            string ctext1 = null;

            var okekekesa = regex.Match(touBetsu1);

            if (okekekesa.Success)
            {
                ctext1 = okekekesa.Groups["touNm1"].Value;
            }

            // A master name without a bracketed part, or with empty brackets, has nothing to
            // replace and is returned as is.
            if (string.IsNullOrEmpty(ctext1) && nullable % 100 >= 1 && nullable % 100 <= 10)
                return defaultNm;

            // Only the last two digits pick the building slot, so 101, 201 and 301 all use
            // SOKATSU_TOBETSU_TOMEI_1. A null code matches no case.
            switch (nullable % 100)
            {
                case 1:
                    repTextNm = viewModel.BukenInf.SOKATSU_TOBETSU_TOMEI_1;
                    if (string.IsNullOrEmpty(repTextNm))
                        return defaultNm;
                    // Every occurrence of the captured text is replaced, not only the one inside
                    // the brackets. For example, "Floor(B1)" with slot 1 set to "East" becomes
                    // "Floor(East)".
                    return touBetsu1.Replace(ctext1, repTextNm);
                case 2:
                    repTextNm = viewModel.BukenInf.SOKATSU_TOBETSU_TOMEI_2;
                    if (string.IsNullOrEmpty(repTextNm))
                        return defaultNm;
                    return touBetsu1.Replace(ctext1, repTextNm);
                case 3:
                    repTextNm = viewModel.BukenInf.SOKATSU_TOBETSU_TOMEI_3;
                    if (string.IsNullOrEmpty(repTextNm))
                        return defaultNm;
                    return touBetsu1.Replace(ctext1, repTextNm);
                case 4:
                    repTextNm = viewModel.BukenInf.SOKATSU_TOBETSU_TOMEI_4;
                    if (string.IsNullOrEmpty(repTextNm))
                        return defaultNm;
                    return touBetsu1.Replace(ctext1, repTextNm);
                case 5:
                    repTextNm = viewModel.BukenInf.SOKATSU_TOBETSU_TOMEI_5;
                    if (string.IsNullOrEmpty(repTextNm))
                        return defaultNm;
                    return touBetsu1.Replace(ctext1, repTextNm);
                case 6:
                    repTextNm = viewModel.BukenInf.SOKATSU_TOBETSU_TOMEI_6;
                    if (string.IsNullOrEmpty(repTextNm))
                        return defaultNm;
                    return touBetsu1.Replace(ctext1, repTextNm);
                case 7:
                    repTextNm = viewModel.BukenInf.SOKATSU_TOBETSU_TOMEI_7;
                    if (string.IsNullOrEmpty(repTextNm))
                        return defaultNm;
                    return touBetsu1.Replace(ctext1, repTextNm);
                case 8:
                    repTextNm = viewModel.BukenInf.SOKATSU_TOBETSU_TOMEI_8;
                    if (string.IsNullOrEmpty(repTextNm))
                        return defaultNm;
                    return touBetsu1.Replace(ctext1, repTextNm);
                case 9:
                    repTextNm = viewModel.BukenInf.SOKATSU_TOBETSU_TOMEI_9;
                    if (string.IsNullOrEmpty(repTextNm))
                        return defaultNm;
                    return touBetsu1.Replace(ctext1, repTextNm);
                case 10:
                    repTextNm = viewModel.BukenInf.SOKATSU_TOBETSU_TOMEI_10;
                    if (string.IsNullOrEmpty(repTextNm))
                        return defaultNm;
                    return touBetsu1.Replace(ctext1, repTextNm);
            }
            // Codes whose last two digits fall outside 1–10, for example 111, reach here, and the
            // caller stores null as the name.
            return null;
        }

        /// <summary>
        /// 面積区分名取得
        /// </summary>
        /// <returns></returns>
        private async Task<IEnumerable<UdtHanyoNameRet>> getKbnList()
        {
            // The list is returned as loaded; building-name replacement is applied separately
            // through getKojiGaiyoTouNm.
            return await fncGetHanyoNameListAsync();
        }

        #endregion
    }
}
