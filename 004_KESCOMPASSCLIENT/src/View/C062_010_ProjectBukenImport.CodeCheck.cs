/*
 * Holds the general-name category numbers the 案件物件取込 window reads during import. It also holds
 * checkComplete, the test for whether a compared property clashes with the imported project's
 * code, given folder paths, a parent flag and two codes.
 */
using IG_CLIENT_CUSTOM;

namespace K_ESCOMPASS_CLIENT.View
{
    /// <summary>
    /// 案件物件取込: 取込先の見積期・定掛要素の名称と、物件記号の重複を調べる相手
    /// </summary>
    public partial class C062_010_ProjectBukenImport : KXamRibbonWindow
    {
        /// <summary>
        /// 取込で読む汎用名称のカテゴリ番号
        /// </summary>
        private static class HanyoNameConstant
        {
            /// <summary>汎用名称を読むカテゴリ</summary>
            public enum HANYO_MEISHO
            {
                /// <summary>見積期 (物件情報編集画面と同じカテゴリ)</summary>
                MITSUMORIKI = 4140,
                /// <summary>定掛要素</summary>
                TEIKAKE_YOSO = 8652,
            }

            /// <summary>読んだ汎用名称を分けるカテゴリ</summary>
            public enum CATEGORY_NO
            {
                /// <summary>
                /// Each member takes its number from HANYO_MEISHO, so the two enums always agree;
                /// changing a number in HANYO_MEISHO changes the sorting category as well.
                /// </summary>
                MITSUMORIKI = HANYO_MEISHO.MITSUMORIKI,
                TEIKAKE_YOSO = HANYO_MEISHO.TEIKAKE_YOSO,
            }
        }

        /// <summary>
        /// 汎用名称区分
        /// </summary>
        private static class HanyoNameAppConstant
        {
            /// <summary>定掛要素の区分</summary>
            public enum MITSUMORIKI
            {
                /// <summary>定掛</summary>
                TEIKAKE = 1,
            }
        }

        /// <summary>
        /// 取込先のプロジェクトの下に入る、同じ物件記号の子物件のとき true
        /// </summary>
        /// <param name="importFolderPath">取り込むプロジェクトのフォルダパス</param>
        /// <param name="targetFolderPath">取込先プロジェクトのフォルダパス</param>
        /// <param name="itemFolderPath">比べる物件のフォルダパス</param>
        /// <param name="itemOyaBukenFlg">比べる物件が親物件のとき true</param>
        /// <param name="projectCode">取り込むプロジェクトの物件記号</param>
        /// <param name="itemProjectCode">比べる物件の物件記号</param>
        private bool checkComplete(string importFolderPath, string targetFolderPath, string itemFolderPath, bool? itemOyaBukenFlg, string projectCode, string itemProjectCode)
        {
            // A null parent flag counts as a child, and null paths count as empty, so a null
            // importFolderPath lets every item pass the prefix test. Example: import "P\\A", item
            // "P\\A\\1", flag null, target "T" and equal codes give true. The prefix test is plain
            // text, so item "P\\AB" also passes, and two null codes compare equal.
            return (itemOyaBukenFlg ?? false) == false
                && (itemFolderPath ?? string.Empty).StartsWith(importFolderPath ?? string.Empty)
                && !string.IsNullOrEmpty(targetFolderPath)
                && itemProjectCode == projectCode;
        }
    }
}
