/*
 * Renumbers the tekiyo rows attached to the main detail row after they change, and registers new
 * ones with the calculation model. Both methods locate the main row through GetMainRowEdaban, then
 * gather tekiyo rows from MeisaiView in view order. RenewMeisaiTekiyoByTekiyo takes every row
 * whose MOTO_TEI_KBN is not -1. RenewMeisaiTekiyoByMulti takes the rows on one side of the index
 * from getChoseiByTekiyoKaishiKbn, and may also reset the main row's TEKIYO_KAISHI_KBN. Each then
 * sets DISP_NO, clears "N" update codes and stores the row count in JUZOKU_GYOSU.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows;
using K_ESCOMPASS_COMMON_LIB.DataObject.ViewModel;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;

namespace K_ESCOMPASS_CLIENT.Model
{
    public partial class E010_MitsumoriDataControl
    {

        /// <summary>
        /// 摘要枝番より明細テーブル、納入先テーブルを更新
        /// </summary>
        /// <param name="udtTekiyo"></param>
        public void RenewMeisaiTekiyoByTekiyo(UdtIOMeisaiTekiyo udtTekiyo)
        {
            int mototeiKbn = udtTekiyo.MOTO_TEI_KBN.Value;
            var edaban = GetMainRowEdaban();
            // The pairing keeps each row's view index for Idx. First throws if no row carries the
            // main row's branch number.
            var rowMain = MeisaiView.Select((n, index) => new { index, n }).ToDictionary(n => n.index, n => n.n).Where(n => n.Value.Detail.EDA_BAN == edaban).Select(n => new { Idx = n.Key, Detail = n.Value.MeisaiDetail[mototeiKbn] }).First();
            int idxTek = MeisaiView.Select((n, index) => new { index, n }).ToDictionary(n => n.index, n => n.n).Where(n => n.Value.Detail == udtTekiyo).Select(n => n.Key).First();
            // Rows with MOTO_TEI_KBN -1 are left out. Every other row must hold a
            // UdtIOMeisaiTekiyo, or the cast throws. ToList makes the later Count and ElementAt
            // calls read a fixed list instead of re-running the query.
            IEnumerable<UdtIOMeisaiTekiyo> lstMeisaiTekiyo = MeisaiView.Select((n, index) => new { index, n }).ToDictionary(n => n.index, n => n.n).Where(n => n.Value.Detail.MOTO_TEI_KBN != -1).OrderBy(n => n.Key).Select(n => (UdtIOMeisaiTekiyo)n.Value.Detail).ToList();
            UdtIOMeisaiTekiyo tekiyoCurrent = null;
            for (int i = 0; i < lstMeisaiTekiyo.Count(); i++)
            {
                tekiyoCurrent = lstMeisaiTekiyo.ElementAt(i);
                // A row marked "N" is added to the calculation list once. Clearing its code keeps
                // a later renewal from adding it again.
                if (tekiyoCurrent.UPDATE_CD == "N")
                {
                    tekiyoCurrent.UPDATE_CD = string.Empty;
                    MitsumoriCalc.MeisaiCalc.MeisaiTekiyoList.Add(tekiyoCurrent);
                }
                // DISP_NO is renumbered from 1 in view order, so three collected rows get 1, 2 and
                // 3.
                tekiyoCurrent.DISP_NO = i + 1;
            }

            // The count is stored on the MeisaiDetail entry picked by the selected tekiyo's
            // MOTO_TEI_KBN.
            rowMain.Detail.JUZOKU_GYOSU = lstMeisaiTekiyo.Count();
        }

        /// <summary>
        /// 摘要枝番より明細テーブル、納入先テーブルを更新
        /// </summary>
        /// <param name="udtTekiyo"></param>
        public void RenewMeisaiTekiyoByMulti(UdtIOMeisaiTekiyo udtTekiyo)
        {
            int mototeiKbn = udtTekiyo.MOTO_TEI_KBN.Value;
            var edaban = GetMainRowEdaban();
            var rowMain = MeisaiView.Select((n, index) => new { index, n }).ToDictionary(n => n.index, n => n.n).Where(n => n.Value.Detail.EDA_BAN == edaban).Select(n => new { Idx = n.Key, Detail = n.Value.MeisaiDetail[mototeiKbn] }).First();
            int idxTek = MeisaiView.Select((n, index) => new { index, n }).ToDictionary(n => n.index, n => n.n).Where(n => n.Value.Detail == udtTekiyo).Select(n => n.Key).First();
            // This index splits the view: rows up to it are the tekiyo above the main row, and
            // rows after it are those below.
            int idxChosei = getChoseiByTekiyoKaishiKbn(rowMain.Detail);
            IEnumerable<UdtIOMeisaiTekiyo> lstMeisaiTekiyo = null;
            // For example, with the main row at index 3, a tekiyo at index 1 takes the upper
            // branch and one at index 5 takes the lower branch.
            if (idxTek <= rowMain.Idx)
            {
                lstMeisaiTekiyo = MeisaiView.Select((n, index) => new { index, n }).ToDictionary(n => n.index, n => n.n).Where(A => A.Key <= idxChosei).OrderBy(A => A.Key).Select(A => (UdtIOMeisaiTekiyo)A.Value.Detail).ToList();
                if (idxTek < rowMain.Idx)
                {
                    rowMain.Detail.TEKIYO_KAISHI_KBN = 1;
                }
                else
                {
                    //選択摘要が調整項目の場合
                    //選択摘要が調整項目の前に摘要がないか
                    int intCnt = MeisaiData.MeisaiTekiyoList.Where(x => x.MOTO_TEI_KBN == -1).Count();
                    //まえに摘要がない場合は摘要上のままにする
                    //（調整項目より上に摘要がない場合は摘要上のままが維持できない為）
                    if (rowMain.Detail.TEKIYO_KAISHI_KBN == 1)
                    {
                        // Taken together, when the selected row is the main row itself,
                        // TEKIYO_KAISHI_KBN stays 1 only if it was already 1 and MeisaiData has at
                        // least one row with MOTO_TEI_KBN -1. Otherwise it becomes 0.
                        if (intCnt == 0)
                        {
                            rowMain.Detail.TEKIYO_KAISHI_KBN = 0;
                        }
                    }
                    else
                    {
                        rowMain.Detail.TEKIYO_KAISHI_KBN = 0;
                    }
                }
            }
            else
            {
                // A tekiyo below the main row leaves TEKIYO_KAISHI_KBN unchanged.
                lstMeisaiTekiyo = MeisaiView.Select((n, index) => new { index, n }).ToDictionary(n => n.index, n => n.n).Where(A => A.Key > idxChosei).OrderBy(A => A.Key).Select(A => (UdtIOMeisaiTekiyo)A.Value.Detail).ToList();
            }

            UdtIOMeisaiTekiyo tekiyoCurrent = null;
            for (int i = 0; i < lstMeisaiTekiyo.Count(); i++)
            {
                tekiyoCurrent = lstMeisaiTekiyo.ElementAt(i);
                if (tekiyoCurrent.UPDATE_CD == "N")
                {
                    tekiyoCurrent.UPDATE_CD = string.Empty;
                    MitsumoriCalc.MeisaiCalc.MeisaiTekiyoList.Add(tekiyoCurrent);
                }
                tekiyoCurrent.DISP_NO = i + 1;
            }

            // The count covers only the side that was renumbered.
            rowMain.Detail.JUZOKU_GYOSU = lstMeisaiTekiyo.Count();
        }
    }
}
