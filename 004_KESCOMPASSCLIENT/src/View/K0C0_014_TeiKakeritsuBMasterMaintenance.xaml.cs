/*
 * Sets up a maintenance window for the 定掛率Ｂ master tied to one 物件№, and keeps each row's display
 * names in step with the numbers stored on that row. The constructor prepares the window title,
 * the default save file name and an empty import list. Each of the four Set…FromNo methods reads a
 * number property from a row by reflection and looks up the matching entry in a name list by
 * category code and number. It writes the name back onto the row only when it differs. The name
 * lists must be loaded before any of these methods run.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Windows;

using UdtMstTeiKakeritsuB = K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType.UdtMstTeiKakeritsuB;
using UdtMstHanyoMeisho = K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType.UdtMstHanyoMeisho;
using UdtHanyoNameRet = SYMETEC_COMMON_LIB.DataObject.UserDataType.UdtHanyoNameRet;

namespace K_ESCOMPASS_CLIENT.View
{
    /// <summary>
    /// 定掛率Ｂマスタメンテ画面の処理を行うファイル
    /// </summary>
    partial class K0C0_014_TeiKakeritsuBMasterMaintenance : K0C0_000_BaseC_MasterMaintenance
    {
        #region 定数
        /// <summary>
        /// マスタに登録する際のフォーマット
        /// </summary>
        private const string PERCENT_FORMAT = "###,###,###,##0.00,,%,-,%";
        /// <summary>
        /// データ列の最大数
        /// </summary>
        private const int COL_MAX = 78;
        /// <summary>
        /// 固定列の背景色
        /// </summary>
        private const string LOCK_COL_COLOR = "#FFC0C0C0";
        /// <summary>
        /// 原価集計№
        /// </summary>
        private const string GENKASHUKEI_NO = "GENKASHUKEI_NO";
        /// <summary>
        /// 原価集計名称
        /// </summary>
        private const string GENKASHUKEI_NM = "GENKASHUKEI_NM";
        /// <summary>
        /// グループ№
        /// </summary>
        private const string GROUP_NO = "GROUP_NO";
        /// <summary>
        /// グループ名称
        /// </summary>
        private const string GROUP_NM = "GROUP_NM";
        /// <summary>
        /// 分析表№
        /// </summary>
        private const string BUNSEKIHYO_NO = "BUNSEKIHYO_NO";
        /// <summary>
        /// 分析表名称
        /// </summary>
        private const string BUNSEKI_NM = "BUNSEKI_NM";
        /// <summary>
        /// 分析集計№
        /// </summary>
        private const string BUNSEKISHUKEI_NO = "BUNSEKISHUKEI_NO";
        /// <summary>
        /// 分析集計名称
        /// </summary>
        private const string BUNSHU_NM = "BUNSHU_NM";
        /// <summary>
        /// 原価集計名称マスタ汎用表示名称区分
        /// </summary>
        private const string GENKA_SHUKEI_MEISHO_KBN = "8600";
        /// <summary>
        /// グループ名称マスタ汎用表示名称区分
        /// </summary>
        private const string GROUP_MEISHO_KBN = "8610";
        /// <summary>
        /// 分析表名称マスタ汎用表示名称区分
        /// </summary>
        private const string BUNSEKIHYO_MEISHO_KBN = "8620";
        /// <summary>
        /// 分析集計表示名称マスタ汎用表示名称区分
        /// </summary>
        private const string BUNSEKI_SHUKEI_MEISHO_KBN = "8630";

        /// <summary>
        /// 定掛コードの列の幅
        /// </summary>
        private const int TEIKAKECD_COL_WIDTH = 90;
        /// <summary>
        /// 定掛名の列の幅
        /// </summary>
        private const int TEIKAKENM_COL_WIDTH = 220;
        /// <summary>
        /// 固定列の幅
        /// </summary>
        private const int LOCK_COL_WIDTH = 150;
        /// <summary>
        /// 原価集計№、グループ№、分析表№、分析集計№の列の幅
        /// </summary>
        private const int NO_COL_WIDTH = 80;
        /// <summary>
        /// 利益率の列の幅
        /// </summary>
        private const int PERCENT_COL_WIDTH = 80;
        /// <summary>
        /// チェックボックスの列の幅
        /// </summary>
        private const int CHECK_COL_WIDTH = 80;
        #endregion

        #region master
        /// <summary>
        /// 定掛率Ｂマスタ
        /// </summary>
        IEnumerable<UdtMstTeiKakeritsuB> mstTeiKakeritsuList;
        /// <summary>
        /// キャッシュ用 定掛率Ｂマスタ
        /// </summary>
        System.Collections.ObjectModel.ObservableCollection<UdtMstTeiKakeritsuB> mstTeiKakeritsuListEdit { get; set; }
        /// <summary>
        /// 汎用表示名称マスタ
        /// </summary>
        IEnumerable<UdtMstHanyoMeisho> mstHanyoMeishoList;
        /// <summary>
        /// 汎用表示名称マスタ
        /// </summary>
        IEnumerable<UdtMstHanyoMeisho> mstHanyoMeishoDetailList;
        /// <summary>
        /// コンボボックス用汎用表示名称ビュー(原価集計名称、グループ名称、分析表名称、分析集計名称)
        /// </summary>
        IEnumerable<UdtHanyoNameRet> mstGroupNMList;
        /// <summary>
        /// 取込定掛率Ｂマスタ
        /// </summary>
        List<UdtMstTeiKakeritsuB> importMstTeiKakeritsuList { get; set; }
        /// <summary>
        /// 物件№
        /// </summary>
        int bukenNo { get; set; }
        #endregion

        #region 初期化/解放
        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="_mode">起動モード</param>
        /// <param name="bukenNo">物件№</param>
        public K0C0_014_TeiKakeritsuBMasterMaintenance(WindowMode _mode, int bukenNo)
            : base(bukenNo, _mode, true)
        {
            // Builds the XAML-defined controls first, because the title and the save dialog set
            // below belong to that window.
            InitializeComponent();
            // Keeps the 物件№ in this class even though the same value is also passed to the base
            // constructor.
            this.bukenNo = bukenNo;
            // The title is the window caption resource with the 物件 caption text formatted into it,
            // then passed through CaptionChange together with the two fixed arguments.
            this.Title = K_ESCOMPASS_CLIENT.Utility.CaptionChangeUtility.CaptionChange(
                8650,
                3,
                string.Format(Resource.MstDisplay.WIN_K0C0_014, K_ESCOMPASS_CLIENT.Utility.CaptionChangeUtility.PJ_BUKEN_txt_Buken)
            );

            // Gives the save dialog its default file name, so an export offers the master's
            // standard file name.
            savediag.FileName = Resource.MstFiles.FILE_MST_TEI_KAKERITSU;
            // Starts as an empty list rather than null, so import code can add rows without a null
            // check.
            importMstTeiKakeritsuList = new List<UdtMstTeiKakeritsuB>();
        }
        #endregion

        #region マスタデータを取得
        #endregion

        #region 共通処理
        /// <summary>
        /// 共通処理
        /// </summary>
        /// <param name="obj"></param>
        static string ConvString(object obj)
        {
            // A null value stays null instead of throwing, and any other value uses its own
            // ToString, so a boxed int 12 becomes "12".
            return obj == null ? null : obj.ToString();
        }
        #endregion
        /// <summary>
        /// 汎用表示名称(原価集計名称)名称と追加行<br />
        /// 取得処理
        /// </summary>
        /// <param name="obj"></param>
        void SetGenkaShukeiFromNo(UdtMstTeiKakeritsuB obj)
        {
            // Reads the property by its constant name, so the constant must match a real property
            // on UdtMstTeiKakeritsuB; otherwise GetProperty returns null and GetValue throws.
            string genkaShukeiNo = ConvString(obj.GetType().GetProperty(GENKASHUKEI_NO).GetValue(obj));
            // Compares both sides after trimming, and a null number is treated as empty, so a row
            // number " 3" matches an entry of category "8600" with code "3".
            // DefaultIfEmpty(null).First() gives the first match, or null when nothing matches.
            var hanyoNM = mstGroupNMList.Where(A => A.CATEGORY_NO.ToString().Trim() == GENKA_SHUKEI_MEISHO_KBN && (A.HANYO_MEISHO_KBN.ToString() ?? string.Empty).Trim() == (genkaShukeiNo ?? string.Empty).ToString().Trim()).DefaultIfEmpty(null).First();
            var value = ConvString(obj.GetType().GetProperty(GENKASHUKEI_NM).GetValue(obj));
            // Writes only on a change. When no entry matches, hanyoNM is null, so a row that still
            // holds a name has it cleared to null.
            if (hanyoNM?.HANYO_NM != value)
            {
                obj.GetType().GetProperty(GENKASHUKEI_NM).SetValue(obj, hanyoNM?.HANYO_NM);    
            }
            
        }
        /// <summary>
        /// 汎用表示名称(グループ名称)名称と追加行<br />
        /// 取得処理
        /// </summary>
        /// <param name="obj"></param>
        void SetGroupFromNo(UdtMstTeiKakeritsuB obj)
        {
            // Follows the same lookup as the 原価集計 case, but with category "8610", and it sets
            // GROUP_NM.
            string groupNo = ConvString(obj.GetType().GetProperty(GROUP_NO).GetValue(obj));
            var hanyoNM = mstGroupNMList.Where(A => A.CATEGORY_NO.ToString().Trim() == GROUP_MEISHO_KBN && (A.HANYO_MEISHO_KBN.ToString() ?? string.Empty).Trim() == (groupNo ?? string.Empty).ToString().Trim()).DefaultIfEmpty(null).First();
            var value = ConvString(obj.GetType().GetProperty(GROUP_NM).GetValue(obj));
            // As above, a missing match clears GROUP_NM, and an unchanged name is left untouched.
            if (hanyoNM?.HANYO_NM != value)
            {
                obj.GetType().GetProperty(GROUP_NM).SetValue(obj, hanyoNM?.HANYO_NM); 
            }
        }

        /// <summary>
        /// 汎用表示名称(分析表名称)名称と追加行<br />
        /// 取得処理
        /// </summary>
        /// <param name="obj"></param>
        void SetBunsekihyoFromNo(UdtMstTeiKakeritsuB obj)
        {
            string bunsekuhyoNo = ConvString(obj.GetType().GetProperty(BUNSEKIHYO_NO).GetValue(obj));
            // Unlike the other three lookups, this one searches mstHanyoMeishoDetailList, whose
            // elements are UdtMstHanyoMeisho, for category "8620". That list must be loaded
            // separately from mstGroupNMList.
            var hanyoNM = mstHanyoMeishoDetailList.Where(A => A.CATEGORY_NO.ToString().Trim() == BUNSEKIHYO_MEISHO_KBN && (A.HANYO_MEISHO_KBN.ToString() ?? string.Empty).Trim() == (bunsekuhyoNo ?? string.Empty).ToString().Trim()).DefaultIfEmpty(null).First();
            var value = ConvString(obj.GetType().GetProperty(BUNSEKI_NM).GetValue(obj));
            // Leaves the row as it is when the looked-up name equals the current one. Otherwise
            // BUNSEKI_NM becomes the found name, or null if there was no match.
            if (hanyoNM?.HANYO_NM != value)
            { 
                obj.GetType().GetProperty(BUNSEKI_NM).SetValue(obj, hanyoNM?.HANYO_NM); 
            }
        }
        /// <summary>
        /// 汎用表示名称(分析集計名称)名称と追加行<br />
        /// 取得処理
        /// </summary>
        /// <param name="obj"></param>
        void SetBUnsekuShukeiFromNo(UdtMstTeiKakeritsuB obj)
        {
            string bunsekiShukeiNo = ConvString(obj.GetType().GetProperty(BUNSEKISHUKEI_NO).GetValue(obj));
            // Searches mstGroupNMList for category "8630", using the same trimmed, null-as-empty
            // comparison as the other lookups.
            var hanyoNM = mstGroupNMList.Where(A => A.CATEGORY_NO.ToString().Trim() == BUNSEKI_SHUKEI_MEISHO_KBN && (A.HANYO_MEISHO_KBN.ToString() ?? string.Empty).Trim() == (bunsekiShukeiNo ?? string.Empty).ToString().Trim()).DefaultIfEmpty(null).First();
            var value = ConvString(obj.GetType().GetProperty(BUNSHU_NM).GetValue(obj));
            // Sets BUNSHU_NM to the found name, or to null when the number has no entry, but only
            // when it differs from the current value.
            if (hanyoNM?.HANYO_NM != value)
            {
                obj.GetType().GetProperty(BUNSHU_NM).SetValue(obj, hanyoNM?.HANYO_NM);
            }
        }
    }
}
