/*
 * Sets up the main spread grid of the set list window according to the summary mode in
 * BukenInf.SOKATSU_MODE_KBN. setDispColumnCount fills mototeiList with the ordered column keys and
 * sets the sagaku and total flags. makeMainSpread then sizes the grid, binds its columns and
 * headers, builds the source and applies cell settings, in that order. Columns 0 to 2 hold the
 * total level and item name, and each column from 3 onward shows one amount from the row's
 * KingakuList.
 */
using System;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using K_ESCOMPASS_CLIENT.Resource;
using SYMETEC_COMMON_LIB.DataObject.UserDataType;
using GrapeCity.Windows.SpreadGrid;
using IG_CLIENT_CUSTOM;
using K_ESCOMPASS_COMMON_LIB.DataObject.ViewModel;
using System.Windows.Controls.Primitives;
using System.Windows.Data;
using System.IO;

namespace K_ESCOMPASS_CLIENT.View
{
    /// <summary>
    /// N010_040_SetIchiran.xaml の相互作用ロジック
    /// </summary>
    public partial class N010_040_SetIchiran : KXamRibbonWindow
    {
        private void setDispColumnCount()
        {
            // Modes other than 0 and 1 leave mototeiList and both flags unchanged.
            switch (viewModel.BukenInf.SOKATSU_MODE_KBN)
            {
                case 0:
                    // Entries with a null MOTO_TEI_KBN fail the less-than-10 test and are dropped,
                    // as are unprinted ones.
                    mototeiList = viewModel.SokatsuHeiretsuList
                        .Where(x => x.SOKATSU_RETSU_INJI_FLG == true && x.MOTO_TEI_KBN < 10)
                        .OrderBy(x => x.SOKATSU_RETSU_DISP_NO)
                        .Select(x => x.MOTO_TEI_KBN)
                        .ToArray();

                    // The sagaku key is added only when the count equals WHEN_DISP_SAGAKU. For
                    // example, if that constant were 2 and keys [1, 2] passed, the list becomes
                    // [1, 2, MOTOTEI_KBN_SAGAKU].
                    shouldDispSagaku = mototeiList.Where(x => x < 10).Count() == WHEN_DISP_SAGAKU;
                    if (shouldDispSagaku)
                    {
                        mototeiList = mototeiList.Concat(new int?[] { MOTOTEI_KBN_SAGAKU })
                            .ToArray();
                    }
                    break;
                case 1:
                    shouldDispGokei = true;
                    // Building number 0 is appended at the end only if it is missing. For example,
                    // ordered numbers [3, 1] become [3, 1, 0], while [0, 2] is kept as it is.
                    mototeiList = viewModel.SokatsuTouList.OrderBy(x => x.SOKATSU_RETSU_DISP_NO)
                        .Select(x => x.SOKATSU_TOU_NO)
                        .ToArray();
                    if (!mototeiList.Any(x => x == 0))
                    {
                        mototeiList = mototeiList.Concat(new int?[] { 0 })
                            .ToArray();
                    }
                    break;
            }
        }

        private void makeMainSpread()
        {
            SetHeiKgBinding();
            makeMainSpreadSource();
            setCellSettings();
        }

        private void SetHeiKgBinding()
        {
            // The column count must be set before the Columns indexer is used, and columns 0 to 2
            // are indexed directly, so dispMainCount must be at least 3.
            mainSpread.ColumnCount = dispMainCount;

            mainSpread.Columns[0].Width = 90;
            mainSpread.Columns[1].Width = 20;
            mainSpread.Columns[2].Width = 160;
            for (int i = 3; i < mainSpread.ColumnCount; i++)
            {
                mainSpread.Columns[i].Width = HEADER_DEFAULT_COLUMN_WIDTH;
            }

            switch (viewModel.BukenInf.SOKATSU_MODE_KBN)
            {
                case 0:
                    // Mode 0 reads the level and name from HeiUchiKg and mode 1 reads them from
                    // TouUchiKg. Any other mode leaves columns 0 and 2 without these bindings.
                    mainSpread.Columns[0].DataField = new BindingDataField
                    {
                        Binding = new Binding
                        {
                            Path = new PropertyPath("HeiUchiKg.KEI_KBN"),
                            Mode = BindingMode.TwoWay,
                            UpdateSourceTrigger = UpdateSourceTrigger.PropertyChanged
                        }
                    };
                    mainSpread.Columns[2].DataField = new BindingDataField
                    {
                        Binding = new Binding
                        {
                            Path = new PropertyPath("HeiUchiKg.SOKATSU_UCHIWAKE_NM"),
                        }
                    };
                    break;
                case 1:
                    mainSpread.Columns[0].DataField = new BindingDataField
                    {
                        Binding = new Binding
                        {
                            Path = new PropertyPath("TouUchiKg.KEI_KBN"),
                            Mode = BindingMode.TwoWay,
                            UpdateSourceTrigger = UpdateSourceTrigger.PropertyChanged
                        }
                    };
                    mainSpread.Columns[2].DataField = new BindingDataField
                    {
                        Binding = new Binding
                        {
                            Path = new PropertyPath("TouUchiKg.SOKATSU_UCHIWAKE_NM"),
                        }
                    };
                    break;
            }
            // Column 1 is bound the same way in every mode.
            mainSpread.Columns[1].DataField = new BindingDataField
            {
                Binding = new Binding
                {
                    Path = new PropertyPath("KeiLevelString"),
                    Mode = BindingMode.TwoWay,
                    UpdateSourceTrigger = UpdateSourceTrigger.PropertyChanged
                }
            };

            // d always equals i minus 3, so grid column i is bound to KingakuList[i - 3]. For
            // example, dispMainCount 6 binds columns 3, 4 and 5 to indexes 0, 1 and 2.
            int d = 0;
            for (int i = 3; i < dispMainCount; i++)
            {
                mainSpread.Columns[3 + d].DataField = new BindingDataField
                {
                    Binding = new Binding
                    {
                        Path = new PropertyPath("KingakuList[" + d + "]"),
                        UpdateSourceTrigger = UpdateSourceTrigger.PropertyChanged,
                        Mode = BindingMode.TwoWay
                    }
                };
                d++;
            }

            mainSpread.ColumnHeader[0, 0].Text = Display.TXT_TOTAL_LEVEL;
            // The span stretches this header over the level column 1, so no header text is set for
            // column 1.
            mainSpread.ColumnHeader[0, 0].ColumnSpan = 2;
            mainSpread.ColumnHeader[0, 2].Text= Display.TXT_KOMOKU;
            for (int i= 3; i < mainSpread.ColumnCount; i++)
            {
                mainSpread.ColumnHeader[0, i].Text = Display.TXT_KINGAKU;
            }
        }
    }
}
