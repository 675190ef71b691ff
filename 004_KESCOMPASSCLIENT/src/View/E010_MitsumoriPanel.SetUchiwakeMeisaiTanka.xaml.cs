// Unit-price data reads for breakdown and detail rows (setUchiwakeDataAsync, setMeisaiDataAsync, setMeisaiDataTopXAsync).
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using K_ESCOMPASS_CLIENT.Model;
using K_ESCOMPASS_COMMON_LIB.DataObject.DObject;
using K_ESCOMPASS_COMMON_LIB.DataObject.WebService;
using K_ESCOMPASS_COMMON_LIB.DataObject.ViewModel;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using GrapeCity.Windows.SpreadGrid;
using System.ComponentModel;
using System.Windows.Markup;
using System.Windows.Interop;
using System.Windows.Threading;

namespace K_ESCOMPASS_CLIENT.View
{
    public partial class E010_MitsumoriPanel
    {
        /// <summary>
        /// 単K(内訳明細の工数時)
        /// </summary>
        /// <param name="info"></param>
        private async Task<bool> setUchiwakeDataAsync(WsUchiwakeSelect info)
        {

            //エラーがあるので、計算不能　
            if (info.ErrInfs.Count() > 0)
            {
                // Any entry in ErrInfs means the breakdown cannot be priced. The method returns
                // false before CalcTanka runs, so the grid keeps its current values.
                return false;
            }

            //単価
            var calcResult = await Task.Run(() => CalcLib.CalcTanka(info.ViewModel.ViewModelUcInf));

            //計算結果にセット
            foreach (var item in calcResult.Items)
            {
                // Each result item goes back into its grid column by ColName, with its Value, TKbn
                // and STanka. Unlike setMeisaiDataTopXAsync, no fifth argument is passed to
                // SetCalcData.
                DataControl.SetCalcData(item.ColName, item.Value, item.TKbn, item.STanka);
            }

            // The breakdown unit-price cell is written only when the result reports
            // TANKA_VISIBLE_FLAG. Otherwise this method leaves that cell untouched.
            if (calcResult.Data.TANKA_VISIBLE_FLAG)
            {
                DataControl.SetCalcDate(DataControl.DicNameUchiwake[E010_MitsumoriCommon.ColKbnUchiwake.UCHIWAKE_TANKA], calcResult.Data.TANKA, Enums.KBN_TANKA.UCHIWAKE_TANKA);
            }

            // True tells the caller that the calculation ran and its items have been written back.
            return true;
        }

        /// <summary>
        /// 明細(（内訳ありの単価測定）工数以外
        /// </summary>
        /// <param name="info"></param>
        /// <returns></returns>
        private async Task<bool> setMeisaiDataAsync(WsMeisaiSelect info)
        {
            //エラーがあるので、計算不能　
            if (info.ErrInfs.Count() > 0)
            {
                // This is the same guard as the breakdown path, applied to the detail view model
                // ViewModelAkInf.
                return false;
            }

            //単価
            var calcResult = await Task.Run(() => CalcLib.CalcTanka(info.ViewModel.ViewModelAkInf));

            //計算結果にセット
            foreach (var item in calcResult.Items)
            {
                DataControl.SetCalcData(item.ColName, item.Value, item.TKbn, item.STanka);
            }

            if (calcResult.Data.TANKA_VISIBLE_FLAG)
            {
                // Detail rows write to the TANKA column of DicNameMeisai with KBN_TANKA.TANKA, not
                // to the breakdown entries.
                DataControl.SetCalcDate(DataControl.DicNameMeisai[E010_MitsumoriCommon.ColKbnMitsumori.TANKA], calcResult.Data.TANKA, Enums.KBN_TANKA.TANKA);
            }

            return true;
        }

        /// <summary>
        /// 明細(（内訳ありの単価測定）トップ
        /// </summary>
        /// <param name="info"></param>
        /// <returns></returns>
        private async Task<bool> setMeisaiDataTopXAsync(WsMeisaiSelect info)

        {

            //エラーがあるので、計算不能　
            if (info.ErrInfs.Count() > 0)
            {
                return false;
            }

            //単価
            var calcResult = await Task.Run(() => CalcLib.CalcTanka(info.ViewModel.ViewModelAkInf));

            //計算結果にセット
            foreach (var item in calcResult.Items)
            {
                // The extra true argument to SetCalcData is the only difference from
                // setMeisaiDataAsync. The error guard, the background CalcTanka call and the
                // visible-flag check match it step for step.
                DataControl.SetCalcData(item.ColName, item.Value, item.TKbn, item.STanka, true);
            }

            if (calcResult.Data.TANKA_VISIBLE_FLAG)
            {
                DataControl.SetCalcDate(DataControl.DicNameMeisai[E010_MitsumoriCommon.ColKbnMitsumori.TANKA], calcResult.Data.TANKA, Enums.KBN_TANKA.TANKA);
            }

            return true;
        }
    }
}
