/*
 * Looks up estimate rows held in MeisaiData and in the on-screen row collections. Base rows in
 * MeisaiList are found by their parent numbers. Detail and summary rows are tied to their base row
 * by the pair MEISAI_NO and KARI_MEISAI_NO, and results are sorted by DISP_NO or MOTO_TEI_KBN.
 * Cursor-based getters first resolve the main row through GetMeisaiViewMainRow or
 * GetUchiwakeViewMainRow and return null when none is found. Most single-item lookups end in
 * DefaultIfEmpty(null).First(), so no match yields null instead of an exception.
 */
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using K_ESCOMPASS_COMMON_LIB.DataObject.ViewModel;
using SYMETEC_COMMON_LIB.DataObject.UserDataType;
using SYMETEC_COMMON_LIB.DataObject.ViewModel;
using BRATEFEN.Utility;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows;
using System.Windows.Controls;

namespace K_ESCOMPASS_CLIENT.Model
{
    /// <summary>
    /// データの管理
    /// </summary>
    public partial class E010_MitsumoriDataControl
    {
        #region プロパティ定義

        /// <summary>
        /// 関連情報
        /// </summary>
        public VmMitsumoriInput ViewModel { get; set; }
        /// <summary>
        /// View rows searched by GetMeisaiKihonFrmView by KanriNo, KanriRowType and KanriRowEdaban.
        /// </summary>
        public ObservableCollection<VmMeisaiView> MeisaiView { get; set; }
        #endregion

        #region getMeisaiKihonList
        /// <summary>
        /// 見積明細基本情報リストを取得
        /// </summary>
        public IEnumerable<UdtIOMeisaiInf> GetMeisaiKihonList(UdtIOMeisaiInf oyaMeisai)
        {
            // A null parent selects top-level rows, where both OYA_MEISAI_NO and
            // OYA_KARI_MEISAI_NO are null. Both branches drop rows with UPDATE_CD "D" and sort by
            // DISP_NO.
            if (oyaMeisai == null)
            {
                return this.MeisaiData.MeisaiList.Where(A => A.UPDATE_CD != "D" && A.OYA_MEISAI_NO == null && A.OYA_KARI_MEISAI_NO == null).OrderBy(A => A.DISP_NO).ToList();
            }
            else
            {
                // A child must match both parent numbers at once, and null compares equal to null
                // here. So a parent with only KARI_MEISAI_NO = 7 matches children with
                // OYA_MEISAI_NO null and OYA_KARI_MEISAI_NO 7.
                return MeisaiData.MeisaiList.Where(A => A.UPDATE_CD != "D" && A.OYA_MEISAI_NO == oyaMeisai.MEISAI_NO && A.OYA_KARI_MEISAI_NO == oyaMeisai.KARI_MEISAI_NO).OrderBy(A => A.DISP_NO).ToList();
            }
        }
        #endregion

        #region getMeisaiKihon
        /// <summary>
        /// 見積明細基本情報を取得
        /// </summary>
        /// <param name="no">明細NO、仮明細NO</param>
        /// <returns>明細基本情報</returns>
        private UdtIOMeisaiInf getMeisaiKihon(long no)
        {
            // A missing list gives null rather than an exception from Where.
            if (this.MeisaiData.MeisaiList == null)
            {
                return null;
            }
            // Either number may match, and the first hit in list order wins. UPDATE_CD is not
            // checked, so rows marked "D" can be returned.
            return MeisaiData.MeisaiList.Where(A => A.MEISAI_NO == no || A.KARI_MEISAI_NO == no).DefaultIfEmpty(null).First();
        }
        #endregion

        #region getMeisaiDALRIVOBikoList
        /// <summary>
        /// 見積明細FJT備考を取得
        /// </summary>
        /// <param name="no">明細NO、仮明細NO</param>
        /// <returns>明細FJT備考情報</returns>
        private UdtIOMeisaiDALRIVOBiko getMeisaiDALRIVOBikoList(long? no,IEnumerable<UdtIOMeisaiDALRIVOBiko>MeisaiDALRIVOBikoList)
        {
            if (MeisaiDALRIVOBikoList == null)
            {
                return null;
            }
            // Because no is nullable, a null no matches any entry whose MEISAI_NO or
            // KARI_MEISAI_NO is null.
            return MeisaiDALRIVOBikoList.Where(A => A.MEISAI_NO == no || A.KARI_MEISAI_NO == no).DefaultIfEmpty(null).First();
        }
        #endregion

        #region GetMeisaiKihonFrmView
        /// <summary>
        /// ビューモデルから明細基本情報を取得
        /// </summary>
        public UdtIOMeisaiInf GetMeisaiKihonFrmView(long? meisaiNo, long? kariMeisaiNo)
        {
            // Only rows on the current main branch number are considered, and rows of type "T" are
            // skipped. The MeisaiKihon of the first remaining hit is returned, or null.
            var edaban = this.GetMainRowEdaban();
            return this.MeisaiView
                .Where(A => (A.KanriNo == meisaiNo || A.KanriNo == kariMeisaiNo) && A.KanriRowType != "T" && A.KanriRowEdaban == edaban)
                .Select(A => A.MeisaiKihon).DefaultIfEmpty(null)
                .First();
        }
        #endregion

        #region getMeisaiDetailList
        /// <summary>
        /// 見積明細を取得
        /// </summary>
        /// <param name="kihon">明細基本情報</param>
        /// <returns>明細情報</returns>
        public IEnumerable<UdtIOMeisaiDetail> GetMeisaiDetailList(UdtIOMeisaiInf kihon)
        {
            return GetMeisaiDetailList(kihon, this.MeisaiData.MeisaiDetailList);
        }
        /// <summary>
        /// 見積明細を取得
        /// </summary>
        /// <param name="kihon">明細基本情報</param>
        /// <returns>外部明細情報</returns>
        public IEnumerable<UdtIOMeisaiDetail> GetGaibuMeisaiDetailList(UdtIOMeisaiInf kihon)
        {
            return GetMeisaiDetailList(kihon, this.MeisaiData.GaibuMeisaiDetailList);
        }

        /// <summary>
        /// Shared by the two public overloads, which differ only in the source list. kihon is read
        /// for every element, so it must be non-null whenever the list has items. ToArray fixes the
        /// result at call time, ordered by MOTO_TEI_KBN.
        /// </summary>
        private IEnumerable<UdtIOMeisaiDetail> GetMeisaiDetailList(UdtIOMeisaiInf kihon, IEnumerable<UdtIOMeisaiDetail> udtDetailList)
        {
            return udtDetailList
                .Where(
                    A => A.MEISAI_NO == kihon.MEISAI_NO
                    && A.KARI_MEISAI_NO == kihon.KARI_MEISAI_NO
                    && A.UPDATE_CD != "D"
                ).OrderBy(A => A.MOTO_TEI_KBN).ToArray();
        }
        #endregion

        #region GetEffectiveMeisaiDetailList
        /// <summary>
        /// 表示対象の見積明細を取得
        /// </summary>
        /// <returns>見積明細</returns>
        public IEnumerable<UdtIOMeisaiDetail> GetEffectiveMeisaiDetailList()
        {
            // Inner join on the number pair, so details without a matching base row disappear.
            // Details whose base row has UPDATE_CD "D" or "GD" are excluded, while the detail's
            // own UPDATE_CD is not examined.
            IEnumerable<UdtIOMeisaiDetail> meisaiDetailList = this.MeisaiData.MeisaiDetailList
                .Join(
                    this.MeisaiData.MeisaiList,
                    A => new { A.MEISAI_NO, A.KARI_MEISAI_NO },
                    B => new { B.MEISAI_NO, B.KARI_MEISAI_NO },
                    (A, B) => new { A, B }
                ).Where(a => a.B.UPDATE_CD != "D" && a.B.UPDATE_CD != "GD")
                .Select(a => a.A).ToList();
            return meisaiDetailList;
        }
        #endregion

        #region Getdetail
        /// <summary>
        /// The key is MEISAI_NO when set, else KARI_MEISAI_NO. For example, MEISAI_NO null and
        /// KARI_MEISAI_NO 5 matches no = 5 with the same MOTO_TEI_KBN. Returns null when nothing
        /// matches.
        /// </summary>
        public UdtIOMeisaiDetail GetMeisaiDetail(long no, int mototeiKbn)
        {
            return this.MeisaiData.MeisaiDetailList
                .Where(A => (A.MEISAI_NO ?? A.KARI_MEISAI_NO) == no && A.MOTO_TEI_KBN == mototeiKbn)
                .DefaultIfEmpty(null).First();
        }
        #endregion

        #region getMeisaiTekiyoList
        /// <summary>
        /// 見積明細摘要を取得
        /// </summary>
        /// <param name="detail">明細情報</param>
        /// <returns>明細摘要情報</returns>
        private IEnumerable<UdtIOMeisaiTekiyo> getMeisaiTekiyoList(UdtIOMeisaiDetail detail)
        {
            return this.getMeisaiTekiyoList(detail, this.MeisaiData.MeisaiTekiyoList);
        }

        #region getMeisaiTekiyoList2
        /// <summary>
        /// 見積明細摘要を取得(IEnumerable<UdtIOMeisaiTekiyo> MeisaiTekiyoListから)
        /// </summary>
        /// <param name="detail">明細情報</param>
        /// <returns>明細摘要情報</returns>
        private IEnumerable<UdtIOMeisaiTekiyo> getMeisaiTekiyoList(UdtIOMeisaiDetail detail, IEnumerable<UdtIOMeisaiTekiyo> udtTekList)
        {
            // Matches on all three keys (both numbers plus MOTO_TEI_KBN) and sorts by DISP_NO. No
            // UPDATE_CD filter is applied to summary rows.
            return udtTekList
                .Where(
                    A => A.MEISAI_NO == detail.MEISAI_NO
                    && A.KARI_MEISAI_NO == detail.KARI_MEISAI_NO
                    && A.MOTO_TEI_KBN == detail.MOTO_TEI_KBN
                ).OrderBy(A => A.DISP_NO).ToArray();
        }
        #endregion
        #endregion

        #region getMeisaiTekiyoList1
        /// <summary>
        /// 見積明細摘要を取得
        /// </summary>
        private IEnumerable<UdtIOMeisaiTekiyo> getMeisaiTekiyoList(long? no, int? mototeiKbn)
        {
            // Uses the same MEISAI_NO-else-KARI_MEISAI_NO key as GetMeisaiDetail. Unlike the
            // detail-based overload, the result keeps list order with no sort.
            return this.MeisaiData.MeisaiTekiyoList.Where(A =>
            {
                var k = A.MEISAI_NO ?? A.KARI_MEISAI_NO;
                if (k == no)
                {
                    // A null mototeiKbn accepts every division. For example, no = 12 with
                    // mototeiKbn null returns all summary rows keyed 12, whatever their
                    // MOTO_TEI_KBN.
                    return mototeiKbn != null ? A.MOTO_TEI_KBN == mototeiKbn : true;
                }
                return false;
            }).ToList();
        }
        #endregion

        #region GetUchiwakeViewKihon
        /// <summary>
        /// 内訳情報基本情報を取得
        /// </summary>
        /// <param name="idx">カーソルの行</param>
        /// <returns>内訳情報基本情報</returns>
        public UdtIOUchiwakeInf GetUchiwakeViewKihon(int idx)
        {
            // Returns null when the cursor row resolves to no main breakdown row. Otherwise the
            // row's UchiwakeKihon is returned.
            var w_view = this.GetUchiwakeViewMainRow(idx, true);
            if (w_view == null)
            {
                return null;
            }
            return w_view.UchiwakeKihon;
        }
        #endregion
        #region 内訳情報明細情報の取得
        #region GetUchiwakeViewKihon_detail
        /// <summary>
        /// 内訳情報明細情報を取得
        /// </summary>
        /// <param name="idx">カーソルの行</param>
        /// <returns>内訳情報明細情報</returns>
        public Dictionary<int, UdtIOUchiwakeDetail> GetUchiwakeViewKihon_detail(int idx)
        {
            // Same main-row resolution as GetUchiwakeViewKihon, but returns the row's whole
            // UchiwakeDetail dictionary.
            var w_view = this.GetUchiwakeViewMainRow(idx, true);
            if (w_view == null)
            {
                return null;
            }
            return w_view.UchiwakeDetail;
        }
        #endregion
        #endregion

        #region GetMeisaiViewKihon
        /// <summary>
        /// 見積明細基本情報を取得
        /// </summary>
        /// <param name="idx">カーソルの行</param>
        /// <returns>見積明細基本情報</returns>
        public UdtIOMeisaiInf GetMeisaiViewKihon(int idx)
        {
            // Returns null when the cursor row resolves to no main estimate row.
            var w_view = this.GetMeisaiViewMainRow(idx, true);
            if (w_view == null)
            {
                return null;
            }
            return w_view.MeisaiKihon;
        }
        #endregion
        #region 見積明細明細情報の取得
        #region GetMeisaiViewKihon_detail
        /// <summary>
        /// 見積明細明細情報を取得
        /// </summary>
        /// <param name="idx">カーソルの行</param>
        /// <returns>見積明細明細情報</returns>
        public Dictionary<int, UdtIOMeisaiDetail> GetMeisaiViewKihon_detail(int idx)
        {
            // Returns the dictionary held by the view row itself, so changes made through it
            // affect that row.
            var w_view = this.GetMeisaiViewMainRow(idx,true);
            if (w_view == null)
            {
                return null;
            }
            return w_view.MeisaiDetail;
        }
        #endregion

        #region GetMeisaiViewKihon_detail2
        /// <summary>
        /// 見積明細明細情報を取得
        /// </summary>
        /// <param name="idx">カーソルの行</param>
        /// <returns>見積明細明細情報</returns>
        public UdtIOMeisaiDetail GetMeisaiViewKihon_detail2(int idx)
        {
            var w_view = this.GetMeisaiViewMainRow(idx,true);
            if (w_view == null)
            {
                return null;
            }
            var w_d = w_view.MeisaiDetail;
            UdtIOMeisaiDetail aDetail = null;
            // Each pass overwrites aDetail, so the result is the last value the dictionary
            // enumerates. An empty dictionary gives null.
            foreach (KeyValuePair<int, UdtIOMeisaiDetail> item in w_d) 
            {
                aDetail = item.Value;
            }
            return aDetail;
        }
        #endregion
        #endregion
    }
}
