/*
 * Refreshes the price-rate names in the estimate detail grid after a price-rate code edit, and can
 * then rewrite the material details from those codes. For each selected cell in the code column,
 * the code is matched against the panel's price-rate list and the name is written beside it. For
 * every code that resolves to a non-empty name, material data is fetched, and the results are
 * merged into one object. If a setting allows it, that merged data is passed to the panel's
 * overwrite routine for the grid's selected ranges.
 */
namespace K_ESCOMPASS_CLIENT.View
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Threading.Tasks;
    using System.Windows;
    using System.Windows.Controls;

    using K_ESCOMPASS_COMMON_LIB.DataObject.DObject;
    using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
    using GrapeCity.Windows.SpreadGrid;
    using System.Linq;


    using IG_CLIENT_CUSTOM;
    using GC_CLIENT_CUSTOM;

    using System.Windows.Media.Animation;
    using Newtonsoft.Json;
    using Infragistics.Windows.DockManager.Events;
    using Infragistics.Windows.Ribbon;

    using Infragistics.Windows.Helpers;

    using K_ESCOMPASS_CLIENT_LIB.Constant;


    using MessageBoxResult = System.Windows.MessageBoxResult;

    /// <summary>
    /// 見積書入力パネル
    /// </summary>
    public partial class E010_010_InputMitsumori
    {

        /// <summary>
        /// 定価掛率コードの名称表示と建材明細の上書き
        /// </summary>
        private async Task teiCodeChg(GC_CLIENT_CUSTOM.KSpreadGrid kSspread, string columnName, int rowidx, decimal? value)
        {
            // 定価係数を取得
            DObjSelectBuzaiData BuzaiInfo = null;

            // The loops walk the panel's stored selection rectangle by offsets, so i and j are
            // relative to its top-left cell rather than to the grid.
            for (int i = 0; i < this.ActivePanel.spreadMeishoSelRange.RowCount; i++)
            {
                for (int j = 0; j < this.ActivePanel.spreadMeishoSelRange.ColumnCount; j++)
                {
                    string colName = kSspread.Columns[j + this.ActivePanel.spreadMeishoSelRange.Column].Name;
                    // Only cells in the code column are processed; other selected columns are
                    // ignored, even when the selection covers several columns.
                    if (colName == this.ActivePanel.retsuTeiKakeritsuCd.Name)
                    {
                        // Converts the relative offset to a grid row. For example, a selection
                        // starting at row 3 with i = 1 gives row 4.
                        int idx = i + this.ActivePanel.spreadMeishoSelRange.Row;
                        object cellValue = kSspread.Rows[idx].Cells[this.ActivePanel.retsuTeiKakeritsuCd.Index].Value;
                        //  定価係数コードからネームを取得して、スプレッド表示
                        var info = this.ActivePanel.BukenInitData.TeiKakeritsuList.FirstOrDefault(
                            x => (x.TEI_KAKERITSU_CD ?? string.Empty).Trim() == (cellValue ?? string.Empty).ToString().Trim());

                        // An unknown or blank code yields an empty name, which clears any stale
                        // name in the cell and also skips the material fetch below.
                        var nmName = info == null ? string.Empty : info.TEI_KAKERITSU_NM;
                        kSspread.Rows[idx].Cells[this.ActivePanel.retsuTeiKakeritsuNm.Index].Value = nmName;
                        //名称が取得できた場合は建材データを取得
                        if (nmName != "")
                        {
                            // データ取得
                            DObjSelectBuzaiData BuzaiData = null;
                            // A fetch that returned null, or data with no list, counts as not yet
                            // loaded, so the next code's result replaces it instead of being
                            // appended.
                            if (BuzaiInfo == null || BuzaiInfo.SelectBuzaiInf == null)
                            {
                                // 最初のデータ取得
                                BuzaiInfo = this.ActivePanel.WinBuzaiSelect.SetMitsumoriPanel2(cellValue?.ToString().Trim()
                                    );
                            }
                            else
                            {
                                // 2回目以降は取得データを土台LISTに追加する。
                                BuzaiData = this.ActivePanel.WinBuzaiSelect.SetMitsumoriPanel2(cellValue?.ToString().Trim()
                                    );
                                // Later results are merged only when they carry a list; null
                                // results are dropped without affecting earlier codes.
                                if (BuzaiData != null && BuzaiData.SelectBuzaiInf != null)
                                {
                                    BuzaiInfo.SelectBuzaiInf.AddRange(BuzaiData.SelectBuzaiInf);
                                }
                            }

                        }
                    }
                }
            }

            //建材名称を上書きするか判定
            bool OverWrite = false;   //上書きフラグ Init

            // Edition check: the TORRAVIO option with SystemType 1 reads its own overwrite setting;
            // every other edition reads the general one.
            if (App.Current.OptionCode == ClientConstant.OPT_CODE.TORRAVIO && App.Current.SystemType == 1)
            {
                // Overwriting needs at least one code that produced a material list as well as the
                // setting for this edition.
                if (BuzaiInfo != null && BuzaiInfo.SelectBuzaiInf != null && Properties.Settings.Default.ENV_MITSUMMORI_TEI_KAKERITSU_EDIT_BUZAI_UWAGAKI_TORRAVIO)
                {
                    OverWrite = true;  //上書きするフラグの設定
                }
            }
            else
            {
                if (BuzaiInfo != null && BuzaiInfo.SelectBuzaiInf != null && Properties.Settings.Default.ENV_MITSUMMORI_TEI_KAKERITSU_EDIT_BUZAI_UWAGAKI)
                {
                    OverWrite = true;  //上書きするフラグの設定
                }
            }

            //上書きするフラグがONならば
            if (OverWrite == true)
            {
                // The merged data from every matched code is applied to the grid's current
                // selected ranges.
                await this.ActivePanel.SetBuzaiOverWriteSpreadMeisai(BuzaiInfo, false, kSspread.SelectedRanges, false, false,false, null);
                
            }
        }
    }
}
