/*
 * Removes the selected row from the bound list behind each of the four part grids: names, details,
 * applications and prices. The names grid removes the selected object directly. The other three
 * look up the matching bound row by key fields with SingleOrDefault and remove that row. Removal
 * only changes the in-memory list: nothing is sent to the service here, and no update code is set
 * on the removed row.
 */
#region using
using System;
using System.Collections.Generic;
using System.Linq;
using K_ESCOMPASS_CLIENT.Resource;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using K_ESCOMPASS_CLIENT.View;

#endregion

namespace K_ESCOMPASS_CLIENT.View
{
    /// <summary>
    /// 削除処理
    /// </summary>
    public partial class K0E0_031_BuzaiMasterMaintenance : K000_BaseMasterMaintenance
    {
        #region 資材名称

        /// <summary>
        /// 「資材名称」スプレットの削除
        /// </summary>
        private void delBuzaiMeishoRow()
        {
            //選択中の行を取得
            UdtMstBuzaiMeisho selectItem = this.panel.spdBuzaiMeisho.SelectedItem as UdtMstBuzaiMeisho;

            //選択するRow行の削除
            this.boundMeishoList.Remove(selectItem);
        }
        #endregion
        #region 資材基本
        /// <summary>
        /// 「資材基本」スプレットの削除
        /// </summary>
        private void delBuzaiDetailRow()
        {
            #region 削除を行数を取得
            //現在表示中の「資材基本」の情報を変数に格納
            int rowindex = this.panel.spdBuzaiDetail.ActiveSheet.ActiveRowIndex;
            // A row must be selected, because with no selection the as cast gives null and reading
            // MEISHO_CD on the next line throws.
            UdtMstBuzaiDetail selectItem = this.panel.spdBuzaiDetail.SelectedItem as UdtMstBuzaiDetail;
            //削除したい行の取得(資材名称&ブロック種類+伸縮)
            string motoMeishoCd = selectItem.MEISHO_CD;

            // Details are matched by KOBETU_KBN and MEISHO_CD. If two rows match, SingleOrDefault
            // throws. If none match, Remove gets null.
            UdtMstBuzaiDetail removeRow = this.boundBuzaiDetailList.Where(item => item.KOBETU_KBN == selectItem.KOBETU_KBN && item.MEISHO_CD == motoMeishoCd).SingleOrDefault();
            #endregion
            //選択するRow行の削除
            this.boundBuzaiDetailList.Remove(removeRow);
        }
        #endregion
        #region 資材適用
        /// <summary>
        /// 「資材適用」スプレットの削除
        /// </summary>
        private void delBuzaiTekiyoRow()
        {
            #region 削除を行数を取得
            //現在表示中の「資材適用」の情報を変数に格納
            UdtMstBuzaiTekiyo selectItem = this.panel.spdBuzaiTekiyo.SelectedItem as UdtMstBuzaiTekiyo;
            //削除したい行の取得(資材名称&ブロック種類+伸縮)
            string motoMeishoCd = selectItem.MEISHO_CD;
            // TEKIYO_CD is the third key. If two bound rows share all three keys, SingleOrDefault
            // throws, and if none match, Remove is given null.
            string tekiyoKbn = selectItem.TEKIYO_CD;

            // An application row is identified by kobetu, name code and application code.
            UdtMstBuzaiTekiyo removeRow = this.boundTekiyoList.Where(item => item.KOBETU_KBN == selectItem.KOBETU_KBN && item.MEISHO_CD == motoMeishoCd && item.TEKIYO_CD == tekiyoKbn).SingleOrDefault();
            #endregion
            //選択するRow行の削除
            this.boundTekiyoList.Remove(removeRow);
        }
        #endregion
        #region 資材単価
        /// <summary>
        /// 「資材単価」スプレットの削除
        /// </summary>
        private void delBuzaiTankaRow()
        {
            #region 削除を行数を取得
            //現在表示中の「資材単価」の情報を変数に格納
            int rowindex = this.panel.spdBuzaiTanka.ActiveSheet.ActiveRowIndex;
            // The same precondition holds: with no selected price row the cast gives null and the
            // key reads below throw.
            UdtMstBuzaiTanka selectItem = this.panel.spdBuzaiTanka.SelectedItem as UdtMstBuzaiTanka;
            string motoMeishoCd = selectItem.MEISHO_CD;
            string motoTekiyoKbn = selectItem.TEKIYO_CD;
            string kojKbn = selectItem.KOUJI_KBN_COMBO;
            string huKbn = selectItem.BUZAI_KIND_CD;
            string kikakuKbn = selectItem.KIKAKU_KBN_COMBO;
            string shinshuKbn = selectItem.SHINSHUKU_KBN_COMBO;
            string dtlKbn = selectItem.BUZAI_DETAIL_KBN_COMBO;
            string noKbn = selectItem.BUZAI_NO_COMBO;
            string subKbn = selectItem.BUZAI_SUBNO_COMBO;
            string ymdKbn = selectItem.HATUBAI_YMD_COMBO;
            // These copied values and selectItem.KOBETU_KBN make up the key that the query below
            // compares against. If HATUBAI_YMD holds null, the DateTime cast below throws, so the
            // selected row must have a release date.
            string tntKbn = selectItem.HATUBAI_TNT_COMBO;
            // The price row's full key is matched, with TANKA_INDEX fixed at 0, so a selected row
            // at another index matches nothing and nothing is removed.
            DateTime hatubaiYmdd = (DateTime)selectItem.HATUBAI_YMD;
            //削除したい行の取得(資材名称&ブロック種類+伸縮)

            UdtMstBuzaiTanka removeRow = this.boundTankaList.Where(item => item.KOBETU_KBN == selectItem.KOBETU_KBN && item.MEISHO_CD == motoMeishoCd && item.TEKIYO_CD == motoTekiyoKbn && item.KOUJI_KBN_COMBO == kojKbn && item.BUZAI_KIND_CD == huKbn && item.KIKAKU_KBN_COMBO == kikakuKbn && item.SHINSHUKU_KBN_COMBO == shinshuKbn && item.BUZAI_DETAIL_KBN_COMBO == dtlKbn && item.BUZAI_NO_COMBO == noKbn && item.BUZAI_SUBNO_COMBO == subKbn && item.TANKA_INDEX == 0 && item.HATUBAI_YMD_COMBO == ymdKbn && item.HATUBAI_YMD == hatubaiYmdd && item.HATUBAI_TNT_COMBO == tntKbn).SingleOrDefault();

            #endregion
            //選択するRow行の削除
            this.boundTankaList.Remove(removeRow);
        }
        #endregion
    }
}
