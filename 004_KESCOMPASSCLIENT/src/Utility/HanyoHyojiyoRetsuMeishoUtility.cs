/*
 * Overwrites, in place, the HANYO_NM of each UdtHanyoNameRet with the HYOJIYO_RETSU_MEISHO of the
 * first UdtIOBukenSeteiDetail whose MOTO_TEI_KBN equals that entry's HANYO_MEISHO_KBN.
 */
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using SYMETEC_COMMON_LIB.DataObject.UserDataType;
using System.Collections.Generic;
using System.Linq;

namespace K_ESCOMPASS_CLIENT.Utility
{
    /// <summary>
    /// 汎用名称の表示用列名称ユーティリティクラス
    /// </summary>
    public static class HanyoHyojiyoRetsuMeishoUtility
    {
        /// <summary>
        /// 汎用名称 (単価区分) の名称を物件設定詳細の表示用列名称に置き換える
        /// </summary>
        /// <param name="hanyoNameList">汎用名称リスト (要素の HANYO_NM を書き換える)</param>
        /// <param name="bukenSeteiDetail">物件設定詳細 (MOTO_TEI_KBN が汎用名称区分に当たる)</param>
        public static void ReplaceHanyoNameList(IEnumerable<UdtHanyoNameRet> hanyoNameList, IEnumerable<UdtIOBukenSeteiDetail> bukenSeteiDetail)
        {
            // If either list is null, the call does nothing and throws nothing.
            if (hanyoNameList == null || bukenSeteiDetail == null)
            {
                return;
            }

            foreach (UdtHanyoNameRet hanyoName in hanyoNameList)
            {
                // 空白行 (区分なし) は置き換えない
                if (hanyoName == null || !hanyoName.HANYO_MEISHO_KBN.HasValue)
                {
                    continue;
                }

                // bukenSeteiDetail is scanned from the start for every entry. When several details
                // share a MOTO_TEI_KBN, only the first one is used.
                UdtIOBukenSeteiDetail setei = bukenSeteiDetail.FirstOrDefault(x => x.MOTO_TEI_KBN == hanyoName.HANYO_MEISHO_KBN);
                // A detail with a null or empty HYOJIYO_RETSU_MEISHO, or no matching detail at
                // all, leaves the entry's existing HANYO_NM unchanged.
                if (setei != null && !string.IsNullOrEmpty(setei.HYOJIYO_RETSU_MEISHO))
                {
                    hanyoName.HANYO_NM = setei.HYOJIYO_RETSU_MEISHO;
                }
            }
        }
    }
}
