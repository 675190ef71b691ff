/*
 * Loads the data this window needs for its first display, one awaited step at a time. It fetches
 * the property settings, then the rounding-adjustment lists (only for some modes), then the
 * general-name categories, and checks that the categories each mode needs are present, where the
 * mode comes from _jokenSeteiFunc and _simulationFunc. Every failure shows the same load-error
 * dialog owned by this window and returns a tuple of false and four nulls. On success the tuple
 * holds true, the first settings record, both rounding lists and the name list, so callers only
 * need to test Item1 before using the rest.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Interop;
using IG_CLIENT_CUSTOM;
using K_ESCOMPASS_COMMON_LIB.DataObject;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using K_ESCOMPASS_COMMON_LIB.DataObject.WebService;
using Microsoft.Win32;
using K_ESCOMPASS_CLIENT.Model;
using System.Collections;
using System.IO;
using Task = System.Threading.Tasks.Task;
using System.Windows.Threading;
using Infragistics.Calculations;
using DataTable = System.Data.DataTable;
using File = System.IO.File;
using Path = System.IO.Path;
using Window = System.Windows.Window;
using System.Windows.Documents;
using SYMETEC_COMMON_LIB.DataObject.UserDataType;
using JOKEN_SETEI_FUNC = K_ESCOMPASS_CLIENT.Model.E010_MitsumoriCommon.JOKEN_SETEI_FUNC;
using SIMILATION_FUNC = K_ESCOMPASS_CLIENT.Model.E010_MitsumoriCommon.SIMILATION_FUNC;

namespace K_ESCOMPASS_CLIENT.View
{
    /// <summary>
    /// E010_WarikakeJokenSetei.xaml の相互作用ロジック
    /// </summary>
    public partial class E010_WarikakeJokenSetei : KXamRibbonWindow
    {
        // 初期表示用データ取得
        private async Task<Tuple<bool, UdtIOBukenSetei, IEnumerable<UdtMstHasuKbn>, IEnumerable<UdtMstHasuKbnDetail>, IEnumerable<UdtHanyoNameRet>>> getInitDataAsync()
        {
            // 物件設定データを取得
            var bukenSeteiData = await getBukenSeteiDataAsync();
            // Nothing after this runs if the settings check fails, so the later lookups are never
            // requested.
            if (!checkGetBukenSeteiData(bukenSeteiData))
            {
                // The dialog is modal and owned by this window, so the method waits until the user
                // closes it before returning.
                MessageBox.Show(this,
                    Resource.Message.EZ999_003,
                    Resource.Display.DLG_LOAD_ERROR,
                    MessageBoxButton.OK,
                    MessageBoxImage.Error);
                // The failure shape is the same at every exit: Item1 is false and the other four
                // items are null.
                return new Tuple<bool, UdtIOBukenSetei, IEnumerable<UdtMstHasuKbn>, IEnumerable<UdtMstHasuKbnDetail>, IEnumerable<UdtHanyoNameRet>>(false, null, null, null, null);
            }

            // 単価組替、加工、単価シミュレーション、物確単価の場合
            IEnumerable<UdtMstHasuKbn> hasuChoseiKbnList = null;
            // Both rounding lists stay null when the mode is outside the condition below, for
            // example a SURYO simulation. In that case they are still returned as null in the
            // success tuple.
            IEnumerable<UdtMstHasuKbnDetail> hasuChoseiKbnDetailList = null;
            // Rounding data is fetched for WARIKAKE, for KAMOKU_WARIKAKE, and for a SIMULATION
            // whose sub-mode is TANKA, SHIBORIKOMI_TANKA, SOGAKU, KAMOKU_TANKA or KAMOKU_SOUGAKU.
            if (this._jokenSeteiFunc == JOKEN_SETEI_FUNC.WARIKAKE
                || this._jokenSeteiFunc == JOKEN_SETEI_FUNC.KAMOKU_WARIKAKE
                || (this._jokenSeteiFunc == JOKEN_SETEI_FUNC.SIMULATION && 
                    (this._simulationFunc == SIMILATION_FUNC.TANKA ||
                     this._simulationFunc == SIMILATION_FUNC.SHIBORIKOMI_TANKA ||
                     this._simulationFunc == SIMILATION_FUNC.SOGAKU ||
                     this._simulationFunc == SIMILATION_FUNC.KAMOKU_TANKA ||
                     this._simulationFunc == SIMILATION_FUNC.KAMOKU_SOUGAKU)))
            {
                // 端数調整区分の取得
                hasuChoseiKbnList = await getHasuKbnListAsync();
                // The header list is checked before the detail list is requested, so a bad header
                // list stops both.
                if (!checkHasuChoseiKbnList(hasuChoseiKbnList))
                {
                    MessageBox.Show(this,
                        Resource.Message.EZ999_003,
                        Resource.Display.DLG_LOAD_ERROR,
                        MessageBoxButton.OK,
                        MessageBoxImage.Error);
                    return new Tuple<bool, UdtIOBukenSetei, IEnumerable<UdtMstHasuKbn>, IEnumerable<UdtMstHasuKbnDetail>, IEnumerable<UdtHanyoNameRet>>(false, null, null, null, null);
                }

                // 端数調整区分明細の取得
                hasuChoseiKbnDetailList = await getHasuKbnDetailListAsync();
                // This second check covers the detail list fetched just above.
                if (!checkHasuChoseiKbnDetailList(hasuChoseiKbnDetailList))
                {
                    MessageBox.Show(this,
                        Resource.Message.EZ999_003,
                        Resource.Display.DLG_LOAD_ERROR,
                        MessageBoxButton.OK,
                        MessageBoxImage.Error);
                    return new Tuple<bool, UdtIOBukenSetei, IEnumerable<UdtMstHasuKbn>, IEnumerable<UdtMstHasuKbnDetail>, IEnumerable<UdtHanyoNameRet>>(false, null, null, null, null);
                }
            }

            // カテゴリー名称取得
            var cateNames = new List<UdtHanyoNamePrm>()
            {
                new UdtHanyoNamePrm(90),
                new UdtHanyoNamePrm(8340),
                new UdtHanyoNamePrm(8320),
                new UdtHanyoNamePrm(8330)
            };
            // All four category numbers go in one request, and the result is checked below
            // category by category through CATEGORY_NO.
            var hanyoNameRetList = await getHanyoNameListAsync(cateNames);
            // カテゴリー取得に失敗した場合
            if (!checkHanyoNameRetList(hanyoNameRetList))
            {
                MessageBox.Show(this,
                    Resource.Message.EZ999_003,
                    Resource.Display.DLG_LOAD_ERROR,
                    MessageBoxButton.OK,
                    MessageBoxImage.Error);
                return new Tuple<bool, UdtIOBukenSetei, IEnumerable<UdtMstHasuKbn>, IEnumerable<UdtMstHasuKbnDetail>, IEnumerable<UdtHanyoNameRet>>(false, null, null, null, null);
            }
            // 必要カテゴリーのチェック
            bool errorFlag = false;
            // カテゴリー９０なし
            if (!hanyoNameRetList.Any(hanyoName => hanyoName.CATEGORY_NO == 90))
            {
                // Category 90 is required in every mode. Without it the mode-specific checks are
                // skipped.
                errorFlag = true;
            }
            else
            {
                // チェック処理
                if (this._jokenSeteiFunc == JOKEN_SETEI_FUNC.SIMULATION &&
                   (this._simulationFunc == SIMILATION_FUNC.SURYO ||
                    this._simulationFunc == SIMILATION_FUNC.SHIBORIKOMI_SURYO))
                {
                    // 数量シミュレーションの場合は８３４０が必要
                    if (hanyoNameRetList.Any(hanyoName => hanyoName.CATEGORY_NO == 8340))
                    {
                        // OK通し
                    }
                    else
                    {
                        // For a SURYO or SHIBORIKOMI_SURYO simulation, only category 8340 is
                        // required on top of 90.
                        errorFlag = true;
                    }
                }
                else if (
                    this._jokenSeteiFunc == JOKEN_SETEI_FUNC.WARIKAKE ||
                    this._jokenSeteiFunc == JOKEN_SETEI_FUNC.KAMOKU_WARIKAKE)
                {
                    // 割掛の場合は８３４０が必要
                    if (!hanyoNameRetList.Any(hanyoName => hanyoName.CATEGORY_NO == 8340))
                    {
                        // The flag is only ever set to true, so the 8340 check and the 8320/8330
                        // check can both fail without one undoing the other.
                        errorFlag = true;
                    }

                    // 割掛の場合は８３２０と８３３０が必要
                    if (hanyoNameRetList.Any(hanyoName => hanyoName.CATEGORY_NO == 8320) &&
                        hanyoNameRetList.Any(hanyoName => hanyoName.CATEGORY_NO == 8330))
                    {
                        // OK通し
                    }
                    else
                    {
                        // For WARIKAKE and KAMOKU_WARIKAKE, 8340, 8320 and 8330 must all be
                        // present. Any other mode, such as a TANKA simulation, needs only category
                        // 90.
                        errorFlag = true;
                    }
                }
            }

            // エラー
            if (errorFlag)
            {
                // Every failed category check ends in this single dialog, which shows the same
                // message as the fetch failures.
                MessageBox.Show(this,
                    Resource.Message.EZ999_003,
                    Resource.Display.DLG_LOAD_ERROR,
                    MessageBoxButton.OK,
                    MessageBoxImage.Error);
                return new Tuple<bool, UdtIOBukenSetei, IEnumerable<UdtMstHasuKbn>, IEnumerable<UdtMstHasuKbnDetail>, IEnumerable<UdtHanyoNameRet>>(false, null, null, null, null);
            }

            // Only the first element of the BukenSetei collection is returned. If that collection
            // is empty, LINQ First throws an exception.
            return new Tuple<bool, UdtIOBukenSetei, IEnumerable<UdtMstHasuKbn>, IEnumerable<UdtMstHasuKbnDetail>, IEnumerable<UdtHanyoNameRet>>(true, bukenSeteiData.BukenSetei.First(), hasuChoseiKbnList, hasuChoseiKbnDetailList, hanyoNameRetList);
        }
        #region パネル構築

        #endregion
    }
}
