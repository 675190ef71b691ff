/*
 * Holds the key-field checks and the data-loading sequence for the 種目・科目・細目 master maintenance
 * screen, as part of a larger partial class. The two check methods count rows in the bound kamoku
 * and saimoku lists that lack a required key or flag value. GetMasterData sets up the 世代 combo if
 * needed, then runs a chain of async fetches in a fixed order. After that it filters the spread by
 * the selected node and refreshes the master flags last.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Windows;
using K_ESCOMPASS_CLIENT.Common.Utility;
using K_ESCOMPASS_COMMON_LIB.DataObject;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using K_ESCOMPASS_COMMON_LIB.DataObject.WebService;
using K_ESCOMPASS_COMMON_LIB.Constant;
using BRATEFEN.Utility;
using System.Net.Http;
using GrapeCity.Windows.SpreadGrid;
using Newtonsoft.Json;
using K_ESCOMPASS_CLIENT.Resource;
using K_ESCOMPASS_COMMON_LIB;
using System.Collections;

namespace K_ESCOMPASS_CLIENT.View
{
    /// <summary>
    /// 種目・科目・細目マスタメンテナンス
    /// </summary>
    internal partial class K0E0_001_ShumokuKamokuSaimokuMasterMaintenance : K0E0_000_BaseE_MasterMaintenance
    {
        /// <summary>
        /// 左上セル位置
        /// </summary>
        private static readonly CellPosition TOP_LEFT_CELL = new CellPosition(0, 0);

        /// <summary>
        /// 固有エラーチェック
        /// </summary>
        /// <returns>-1:共通エラー,0:固有エラー無し,1以上:固有エラー有り</returns>
        private int checkKamokuKeyKomoku()
        {
            // Selects each row missing any of SEDAI_NO, SHUMOKU_CD, KAMOKU_CD, KUBUN_FLG or
            // DISP_NO; codes count as missing when null or empty. For example, three rows where
            // one has an empty KAMOKU_CD and another a null DISP_NO give 2.
            var list = from Koyu in bindingKamokuList
                       where !(Koyu.SEDAI_NO != null
                               && !string.IsNullOrEmpty(Koyu.SHUMOKU_CD)
                               && !string.IsNullOrEmpty(Koyu.KAMOKU_CD)
                               && Koyu.KUBUN_FLG != null //1210 直接の制約では、「KUBUN_FLG」はnull可能になっておりますが、
                                                         //        固有バリデーターは非表示項目以外は未入力不可のため、追加いたしました。
                               && Koyu.DISP_NO != null)  //1210  同上
                       select Koyu;

            // Count runs the deferred query here, so it sees the list as it is at call time; this
            // method never returns a negative value.
            return list.Count();
        }


        /// <summary>
        /// 固有エラーチェック
        /// </summary>
        /// <returns>-1:共通エラー,0:固有エラー無し,1以上:固有エラー有り</returns>
        private int checkSaimokuKeyKomoku()
        {
            // Same rule as the kamoku check, with SAIMOKU_CD, GAICHU_FLG and SLEEVE_UMU_FLG also
            // required.
            var list = from Koyu in bindingSaimokuList
                       where !(Koyu.SEDAI_NO != null
                               && !string.IsNullOrEmpty(Koyu.SHUMOKU_CD)
                               && !string.IsNullOrEmpty(Koyu.KAMOKU_CD)
                               && !string.IsNullOrEmpty(Koyu.SAIMOKU_CD)
                               && Koyu.GAICHU_FLG != null//1210 直接の制約では、「GAICHU_FLG」はnull可能になっておりますが、
                                                         //        固有バリデーターは非表示項目以外は未入力不可のため、追加いたしました。
                               && Koyu.SLEEVE_UMU_FLG != null    //1210  同上
                               && Koyu.KUBUN_FLG != null //1210  同上
                               && Koyu.DISP_NO != null)  //1210  同上
                       select Koyu;

            return list.Count();
        }

        /// <summary>
        /// 画面ロード時の処理
        /// </summary>
        public override async void GetMasterData()
        {
            // Because this method is async void, its caller resumes at the first incomplete await
            // and cannot wait for the load or catch its exceptions.
            masterSpread.Focus();

            //世代コンボが未設定の場合
            if (sedaiList.ItemsSource == null)
            {
                // セレクト初期化の設定処理
                if (await settingSedaiCombo() == false)
                {
                    // A failed combo setup ends the load before any master fetch runs.
                    return;
                }
            }

            // Each fetch runs only after the previous one succeeded. The first false result
            // returns at once, skipping filtering and the flag refresh.
            if (!await getMstShumokuAsync())
            {
                return;
            }
            if (!await getMstKamokuAsync())
            {
                return;
            }
            if (!await getMstSaimokuAsync())
            {
                return;
            }
            if (!await getMstTaniListAsync())
            {
                return;
            }
            if (!await getHanyoNameListAsync())
            {
                return;
            }
            // The tree is reloaded only when ComboChengeFlg is true; otherwise the existing tree
            // is used for filtering.
            if (this.ComboChengeFlg == true)
            {
                if (!await getMasterMainteTree())
                {
                    return;
                }
            }

            // 選択中のノードでspreadを絞り込む
            shiborikomiMstData();

            //共通エラー行が表示されるのを防止するために、refreshMasterFlg()を最後に呼ぶ。
            refreshMasterFlg();
        }
    }
}
