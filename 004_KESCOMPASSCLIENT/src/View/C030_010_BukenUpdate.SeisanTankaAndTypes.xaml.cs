/*
 * Holds helpers for the property update window that decide whether the production unit price
 * section applies, along with the enums, grid column indexes and constant labels the window uses.
 * setSeisanTankaKomokuAsync asks the name-list lookup for entries under one code and reports true
 * when no non-header entry comes back. getDispSeisanTanka first runs an awaited display-mode
 * check, then compares the branch of the loaded project or property with the login user's branch.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;

using BRATEFEN;
using BRATEFEN.Common;
using SYMETEC_COMMON_LIB;
using SYMETEC_COMMON_LIB.DataObject.UserDataType;

using Infragistics.Windows.Ribbon;
using Infragistics.Windows.Ribbon.Events;

using System.Windows.Threading;
using System.Collections;
using System.ComponentModel.Design;
using System.Threading.Tasks;
using Microsoft.Win32;
using K_ESCOMPASS_CLIENT.Utility;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using SYMETEC_COMMON_LIB.DataObject;
using K_ESCOMPASS_COMMON_LIB;

namespace K_ESCOMPASS_CLIENT.View
{
    /// <summary>
    /// C030_010_BukenUpdate.xaml の相互作用ロジック
    /// </summary>
    public partial class C030_010_BukenUpdate : IG_CLIENT_CUSTOM.KXamRibbonWindow
    {
        #region 非同期処理関数
        //=============================================================================
        // 生産単価項目
        // 非同期処理

        // 非同期処理　生産単価項目が無い場合 true
        private async Task<bool> setSeisanTankaKomokuAsync()
        {
            List<UdtHanyoNamePrm> param = new List<UdtHanyoNamePrm>();
            param.Add(new UdtHanyoNamePrm(8820));

            IEnumerable<UdtHanyoNameRet> ret = await GetBkTsSiyoNameList(param);
            // A null result counts as having no items, so the method returns true, and so does a
            // list that holds only header rows.
            if (ret != null)
                if (ret.Where(x => x.HEADER_FLG == false).Any()) return false;
            return true;
        }
        // 非同期処理
        // 支店管理部数非表示モード
        private async Task<bool> getDispSeisanTanka()
        {
            // 支店管理
            if (KengenUtility.GetOptionCode() != 1)
            {
                // When the option code is not 1 and this awaited mode check is true, the method
                // returns false before any branch comparison.
                if (await getShitenkanBukenHyojiMode())
                    return false;
            }

            // ﾛｸﾞｲﾝ者の支店
            string loginShitenCode = App.Current.loginInfo.shitenCode;
            string bukenShitenCode = "";
            // The project's branch takes precedence over the property's, and with neither one
            // loaded there is nothing to compare, so the method returns false.
            if (this.projectInf != null) bukenShitenCode = this.projectInf.SHITEN_CD;               // プロジェクトの場合
            else if (this.bukenInf != null) bukenShitenCode = this.bukenInf.SHITEN_CD;              // 物件情報
            else return false;

            // ﾊﾟﾗﾒｰﾀ
            bukenShitenCode = (bukenShitenCode != null ? bukenShitenCode : "").Trim();  // 物件情報の支店CD
            // Null codes become empty strings so the Trim and Equals calls cannot throw.
            loginShitenCode = (loginShitenCode != null ? loginShitenCode : "").Trim();  // ﾛｸﾞｲﾝ者の支店
            bool convert = bukenShitenCode.Equals(loginShitenCode);                     // ﾛｸﾞｲﾝ者と支店が同じ場合は true
            bool shitenNullcheck = String.IsNullOrEmpty(bukenShitenCode) || String.IsNullOrEmpty(loginShitenCode);    // 支店 / ﾛｸﾞｲﾝ者が null の場合;

            // Example: a property branch of "001" and a login branch of "002" pass both checks and
            // give true, while "001" with "001" gives false, and so does any empty code.
            if (convert) return false;
            if (shitenNullcheck) return false;

            return true;
        }
        //=============================================================================
        #endregion
        /// <summary>
        /// 新規フラグ(登録:0 更新:1)
        /// </summary>
        /// <remarks>物件情報編集画面で使用する新規フラグ</remarks>
        public enum NEW_FLG
        {
            INSERT = 0,
            UPDATE = 1
        };
        /// <summary>
        /// プロジェクト・物件区分(プロジェクト:0 物件:1)
        /// </summary>
        /// <remarks>物件情報編集画面で使用するプロジェクト・物件区分</remarks>
        public enum PJ_BK_KBN
        {
            PROJECT = 0,
            BUKEN = 1
        };


        //データ種類に書く文言
        //Excelファイル、PDFファイル
        private struct TxtContent_Brinetro
        {
            public const string DAI_BUNRUI = "大分類";
            public const string CHU_BUNRUI = "中分類";
            public const string HEKIN_MENSEKI = "平均面積";
            public const string KOHO = "工法";
            public const string GL_PLUS = "GL +";
            public const string METER = "m";

            public const string NOBENINTSUKI = "延人月";
        }







        //sumDatagrid01
        private enum spreadCol
        {
            /// <summary>
            /// Each value is a zero-based column index into the grid, so reordering the grid's
            /// columns requires renumbering these values.
            /// </summary>
            KOMOKU_NM = 0, KG_SU = 1, KG_SU_TANI_NM = 2, SAIYO_SUTI = 3, SAIYO_TANI_NM = 4, SANSHUTSU_SUTI = 5, SANSHUTSU_TANI_NM = 6, JIDO_SHUDO_KBN = 7, SHUKEI1_FROM = 8, SHUKEI1_TO = 9
        };

        /// <summary>
        /// 作業状況区分一時変数 構造体
        /// </summary>
        private struct oldSagyoJyokyoKbn
        {
            /// <summary>
            /// Both fields are nullable, so an unset classification can be told apart from zero.
            /// </summary>
            public int? oyaBukenKbn;
            public int? oldBukenKbn;
        }

        // 作業状況区分 新規作成時は「90(公開上限)」
        private struct sagyoJokyoKbnConst
        {
            public const int PUBLIC_LIMIT = 90;
            public const int PRIVATE_DELFAULT = 99;
        }
    }
}
