/*
 * Builds the zero-quantity deletion request for only the estimate panel's active row. The active
 * row is mapped to the nearest view entry at or above it, that entry becomes at most one key, and
 * the key list goes out with the checked checkList entries, the active column's binding path and
 * the raw row index.
 */
using System.Collections.Generic;
using System.Linq;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using K_ESCOMPASS_COMMON_LIB.DataObject.ViewModel;
using K_ESCOMPASS_COMMON_LIB.DataObject.WebService;
using SYMETEC_COMMON_LIB.DataObject.UserDataType;

namespace K_ESCOMPASS_CLIENT.View
{
    public partial class E085_010_DeleteSuryoZero
    {
        /// <summary>
        /// 見積パネルのアクティブな一行を対象にした、数量ゼロ削除の条件を作る（選んでいる元・提の区分、アクティブな列と行）
        /// </summary>
        public WsDeleteSuryoZeroIkatsu setWsDataForSingleRow()
        {
            var spread = this.mitPanel.Spread;
            int row = spread.ActiveRowIndex;
            var keys = new List<UdtKeyBukenUchiwakeMeisaiPrm>();
            // Picks the entry with the largest key not above the active row. Example: keys 0, 3
            // and 7 with row 5 give the entry at key 3. A negative row gives null.
            var view = row < 0 ? null : this.mitPanel.DataControl.GetBaseMainViewAll(spread).Where(A => A.Key <= row).OrderBy(A => A.Key).Select(A => A.Value).LastOrDefault();
            // A detail entry is tested first; an entry of neither kind, or one whose base data is
            // null, leaves the key list empty.
            if (view is VmMeisaiView meisai && meisai.MeisaiKihon != null)
            {
                keys.Add(new UdtKeyBukenUchiwakeMeisaiPrm { BUKEN_NO = meisai.MeisaiKihon.BUKEN_NO, MEISAI_NO = meisai.MeisaiKihon.MEISAI_NO, UCHIWAKE_NO = meisai.MeisaiKihon.UCHIWAKE_NO });
            }
            else if (view is VmUchiwakeView uchiwake && uchiwake.UchiwakeKihon != null)
            {
                keys.Add(new UdtKeyBukenUchiwakeMeisaiPrm { BUKEN_NO = uchiwake.UchiwakeKihon.BUKEN_NO, UCHIWAKE_NO = uchiwake.UchiwakeKihon.UCHIWAKE_NO });
            }
            // ZenkouRow keeps the row even when it is negative, and VmColumnPath is null when no
            // column is active.
            return new WsDeleteSuryoZeroIkatsu
            {
                BukenUchiwakeMeisaiKeyList = keys,
                MotoTeiKbnPrmList = this.checkList.Where(A => A.IsSelected)
                    .Select(A => new UdtHanyoNameRet { CATEGORY_NO = 1, HANYO_MEISHO_KBN = A.HanyoMeishoKbn, HANYO_NM = A.HanyoName })
                    .ToList(),
                VmColumnPath = spread.ActiveColumnIndex < 0 ? null : this.mitPanel.DataControl.GetCellInfo(spread.ActiveColumnIndex).BindingPath,
                ZenkouRow = row,
            };
        }
    }
}
