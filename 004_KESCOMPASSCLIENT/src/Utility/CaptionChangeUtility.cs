/*
 * Supplies display captions that can be renamed from server-provided name lists. initPjBukenTxt
 * overwrites three cached captions with the first matching name from a list and keeps the previous
 * value when there is no match; the getters and D100_txt_ProjectHistory read those caches.
 * CaptionChange works only when the app's SystemType is 1: it maps a category and kubun to a fixed
 * Japanese term and replaces that term in a caption, using names from the public captionChangeList
 * field.
 */
using K_ESCOMPASS_CLIENT.Resource;
using K_ESCOMPASS_CLIENT_LIB.Constant;
using SYMETEC_COMMON_LIB.DataObject.UserDataType;
using System;
using System.Collections.Generic;
using System.Linq;

namespace K_ESCOMPASS_CLIENT.Utility
{
    /// <summary>
    /// キャプション変換ユーティリティクラス
    /// </summary>
    public static class CaptionChangeUtility
    {
        public const string teiKakeritsu = "提出掛率";
        public const string teiKakeritsuCode = "提出掛率コード";
        public const string teiKakeritsuName = "提出掛率名称";
        public const string teiKakeritsuMaster = "提出掛率マスター";
        public const string teikaKakeritsu = "定価掛率";
        public const string gaibuTorikomi = "外部取込み";
        public const string gaibuTorikomi2 = "外部取込";

        /// <summary>
        /// This is the project caption cache: initPjBukenTxt may replace it, and both the getter
        /// below and D100_txt_ProjectHistory read it.
        /// </summary>
        private static string _PJ_BUKEN_txt_Project = string.Format(Resource.Display.TXT_PROJECT, PJ_BUKEN_txt_Project);
        private static string _PJ_BUKEN_txt_PJ = "PJ";
        private static string _PJ_BUKEN_txt_Buken = "物件";

        /// <summary>
        /// CaptionChange reads this field through GetHanyoName, and nothing in this class assigns
        /// it, so callers must set it before CaptionChange runs with SystemType 1.
        /// </summary>
        public static IEnumerable<UdtHanyoNameRet> captionChangeList;

        public static string PJ_BUKEN_txt_Project
        {
            get { return _PJ_BUKEN_txt_Project; }
        }

        public static string PJ_BUKEN_txt_PJ
        {
            get { return _PJ_BUKEN_txt_PJ; }
        }

        public static string PJ_BUKEN_txt_Buken
        {
            get { return _PJ_BUKEN_txt_Buken; }
        }

        /// <summary>
        /// 「フォルダ」の呼び名
        /// </summary>
        public static string PJ_BUKEN_txt_Folder
        {
            // Unlike the other PJ_BUKEN captions, this one comes straight from the resources, and
            // initPjBukenTxt never changes it.
            get { return Resource.Display.TXT_FOLDER; }
        }

        /// <summary>
        /// 案件の履歴の見出し (「案件」の呼び名のあとに「履歴」)
        /// </summary>
        public static string D100_txt_ProjectHistory
        {
            // The format string is looked up by key on every read and receives the current project
            // caption, so after initPjBukenTxt runs the heading follows the name supplied by the
            // server.
            get { return string.Format(Resource.Display.ResourceManager.GetString("TXT_PROJECT_HISTORY"), PJ_BUKEN_txt_Project); }
        }

        /// <summary>
        /// PJ_物件テキストを初期化する。
        /// </summary>
        /// <param name="captionChangeList">canpa_hanyo_name一覧取得APIの戻り値</param>
        public static void initPjBukenTxt(IEnumerable<UdtHanyoNameRet> captionChangeList)
        {
            // category_no == 5, 汎用名称区分 == 0のデータを抽出
            _PJ_BUKEN_txt_Project = captionChangeList.Where(x => x.CATEGORY_NO == CategoryConstant.PJ_BUKEN_KBN && x.HANYO_MEISHO_KBN == CategoryConstant.PJ_BUKEN_KBN_0).Select(x => x.HANYO_NM).DefaultIfEmpty(_PJ_BUKEN_txt_Project).First();
            // category_no == 5, 汎用名称区分 == 1のデータを抽出
            _PJ_BUKEN_txt_PJ = captionChangeList.Where(x => x.CATEGORY_NO == CategoryConstant.PJ_BUKEN_KBN && x.HANYO_MEISHO_KBN == CategoryConstant.PJ_BUKEN_KBN_1).Select(x => x.HANYO_NM).DefaultIfEmpty(_PJ_BUKEN_txt_PJ).First();
            // category_no == 5, 汎用名称区分 == 10のデータを抽出
            _PJ_BUKEN_txt_Buken = captionChangeList.Where(x => x.CATEGORY_NO == CategoryConstant.PJ_BUKEN_KBN && x.HANYO_MEISHO_KBN == CategoryConstant.PJ_BUKEN_KBN_10).Select(x => x.HANYO_NM).DefaultIfEmpty(_PJ_BUKEN_txt_Buken).First();
        }
        
        /// <summary>
        /// Example: category 8650 with kubun 1 gives the old name 提出掛率コード; if the matching rows
        /// sorted by DISP_NO have the names A then B, B wins, and 提出掛率コード一覧 becomes B一覧.
        /// </summary>
        public static string CaptionChange(int category_no, int kubun, string captionName)
        {
            // Any SystemType other than 1 returns the caption untouched and skips the list lookup
            // entirely.
            if (((App)(System.Windows.Application.Current)).SystemType != 1)
            {
                return captionName;
            }
            string OldName = captionName;
            string NewName = captionName;

            OldName = GetOldName(category_no, kubun);
            string nName = "";
            IEnumerable<UdtHanyoNameRet> hanyoNm = GetHanyoName(captionChangeList, category_no, kubun);

            // The loop keeps only the last match, so when there are several rows the one with the
            // highest DISP_NO supplies the new name.
            foreach (UdtHanyoNameRet item in hanyoNm)
            {
                nName = item.HANYO_NM;
            }
            // With no match, nName stays empty and the caption is returned unchanged; replacement
            // is by substring, so kubun 0 (提出掛率) also rewrites the start of 提出掛率コード.
            if (nName != "")
            {
                NewName = NewName.Replace(OldName, nName);
            }

            return NewName;
        }

        /// <summary>
        /// Only category 8650 with kubun 0, 1, 2, 3 or 11, and category 2 with kubun 90, map to a
        /// fixed term; every other pair yields an empty string.
        /// </summary>
        private static string GetOldName(int category_no, int kubun)
        {
            string result = "";

            if (category_no == 8650)
            {
                if (kubun == 1)
                {
                    result = CaptionChangeUtility.teiKakeritsuCode;
                }
                else if (kubun == 2)
                {
                    result = CaptionChangeUtility.teiKakeritsuName;
                }
                else if (kubun == 3)
                {
                    result = CaptionChangeUtility.teiKakeritsuMaster;
                }
                else if (kubun == 11)
                {
                    result = CaptionChangeUtility.teikaKakeritsu;
                }
                else if (kubun == 0)
                {
                    result = CaptionChangeUtility.teiKakeritsu;
                }
            }
            else if (category_no == 2)
            {
                if (kubun == 90)
                {
                    result = CaptionChangeUtility.gaibuTorikomi;
                }
            }

            return result;
        }

        /// <summary>
        /// Filters by category and kubun, then sorts by DISP_NO in ascending order; the result is a
        /// fresh list that is empty when nothing matches.
        /// </summary>
        private static IEnumerable<UdtHanyoNameRet> GetHanyoName(IEnumerable<UdtHanyoNameRet> list, int categoryNo, int kubun)
        {
            List<UdtHanyoNameRet> results = new List<UdtHanyoNameRet>();

            results.AddRange(list.Where(row => row.CATEGORY_NO == categoryNo && row.HANYO_MEISHO_KBN == kubun).OrderBy(row => row.DISP_NO).ToArray());

            return results;

        }
    }
}
