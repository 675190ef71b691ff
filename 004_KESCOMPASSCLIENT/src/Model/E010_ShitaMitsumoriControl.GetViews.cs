/*
 * Looks up rows in the down-estimate screen's in-memory collections (GyoshaList, MeisaiInfList and
 * the UchiwakeView, ShukeiView, MeisaiView and KamokuMeisaiView lists) and returns them to
 * callers. Some lookups take a zero-based row index; others match on a detail's numbers against
 * KanriNo with KanriRowType "M". The two private helpers, getMeisaiInf and getMainRowIdx, resolve
 * a detail to its info record or to its row position. Reads only the shared lists and never
 * changes them.
 */
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using K_ESCOMPASS_COMMON_LIB.DataObject.ViewModel;
using System.Linq;

namespace K_ESCOMPASS_CLIENT.Model
{
    /// <summary>
    /// 【E010】下見積画面コントロール
    /// </summary>
    public partial class E010_ShitaMitsumoriControl
    {

        #region "モデルメソッド"
        /// <summary>
        /// 画面の科目別業者データを取得
        /// </summary>
        /// <param name="mototeiKbn"></param>
        /// <returns></returns>
        public UdtShitamitsumoriGyoshaInf GetKamokubetsuShitamitsumoriGyosha(int? mototeiKbn)
        {
            // DefaultIfEmpty(null) makes First return null instead of throwing when no vendor has
            // this MOTO_TEI_KBN and a non-null CREATE_DT; if several match, the earliest in list
            // order wins.
            var retData = GyoshaList.Where(A => A.MOTO_TEI_KBN == mototeiKbn && A.CREATE_DT != null).DefaultIfEmpty(null).First();
            return retData;
        }

        /// <summary>
        /// 明細情報を取得
        /// </summary>
        /// <param name="udtDetail"></param>
        /// <returns></returns>
        private UdtIOMeisaiInf getMeisaiInf(UdtIOMeisaiDetail udtDetail)
        {
            // Both MEISAI_NO and KARI_MEISAI_NO must match; null is returned when nothing does.
            var retData = MeisaiInfList.Where(A => A.MEISAI_NO == udtDetail.MEISAI_NO && A.KARI_MEISAI_NO == udtDetail.KARI_MEISAI_NO).DefaultIfEmpty(null).First();
            return retData;
        }

        /// <summary>
        /// 画面の内訳データを取得
        /// </summary>
        /// <param name="rowIdx"></param>
        /// <returns></returns>
        public VmShitaMitsumoriUchiwakeView GetShitaMitsumoriUchiwakeView(int rowIdx)
        {
            // Pairs each row with its zero-based position and keeps the one whose position equals
            // rowIdx, so rowIdx 2 yields the third row; First throws if rowIdx is negative or not
            // below the row count.
            var retData = UchiwakeView.Select((n, index) => new { index, n }).ToDictionary(n => n.index, n => n.n).
                    Where(A => A.Key == rowIdx).Select(A => A.Value).First();
            return retData;
        }

        /// <summary>
        /// 画面の科目別集計データを取得
        /// </summary>
        /// <param name="rowIdx"></param>
        /// <returns></returns>
        public VmShitaMitsumoriKamokubetsuShukieiView GetShitaMitsumoriShukeiView(int rowIdx)
        {
            // Same position lookup as the breakdown view: returns the row at zero-based rowIdx and
            // throws when it is out of range.
            var retData = ShukeiView.Select((n, index) => new { index, n }).ToDictionary(n => n.index, n => n.n).
                    Where(A => A.Key == rowIdx).Select(A => A.Value).First();
            return retData;
        }


        /// <summary>
        /// 画面の明細データを取得
        /// </summary>
        /// <param name="rowIdx"></param>
        /// <returns></returns>
        public VmShitaMitsumoriMeisaiView GetShitaMitsumoriMeisaiView(int rowIdx)
        {
            // Same position lookup over MeisaiView; an out-of-range rowIdx makes First throw.
            var retData = MeisaiView.Select((n, index) => new { index, n }).ToDictionary(n => n.index, n => n.n).
                    Where(A => A.Key == rowIdx).Select(A => A.Value).First();
            return retData;
        }

        /// <summary>
        /// 画面の明細データを取得（明細番号指定）
        /// </summary>
        /// <param name="udtDetail"></param>
        /// <returns></returns>
        public VmShitaMitsumoriMeisaiView GetShitaMitsumoriMeisaiView(UdtIOMeisaiDetail udtDetail)
        {
            // MEISAI_NO is used when it is set, otherwise KARI_MEISAI_NO, so a detail with only a
            // KARI_MEISAI_NO is still found.
            var no = (udtDetail.MEISAI_NO!= null) ? udtDetail.MEISAI_NO : udtDetail.KARI_MEISAI_NO;
            // Unlike getMeisaiInf, this throws rather than returning null when no "M" row has that
            // KanriNo.
            var retData =MeisaiView.Where(A => A.KanriNo == no && A.KanriRowType == "M").First();
            return retData;
        }

        /// <summary>
        /// 画面の科目内訳データを取得
        /// </summary>
        /// <param name="rowIdx"></param>
        /// <returns></returns>
        public VmShitaMitsumoriKamokuMeisaiView GetShitaMitsumoriKamokuMeisaiView(int rowIdx)
        {
            var retData = KamokuMeisaiView.Select((n, index) => new { index, n }).ToDictionary(n => n.index, n => n.n).
                    Where(A => A.Key == rowIdx).Select(A => A.Value).First();
            return retData;
        }

        /// <summary>
        /// 画面の科目内訳データを取得
        /// </summary>
        /// <param name="udtDetail"></param>
        /// <returns></returns>
        public VmShitaMitsumoriKamokuMeisaiView GetShitaMitsumoriKamokuMeisaiView(UdtKamokubetsuShitaMitsumoriMeisai udtDetail)
        {
            var no = (udtDetail.SEQ_NO != null) ? udtDetail.SEQ_NO : udtDetail.SEQ_NO;
            // The key is the detail's SEQ_NO; First throws if no "M" row carries it.
            var retData = KamokuMeisaiView.Where(A => A.KanriNo == no && A.KanriRowType == "M").First();
            return retData;
        }
        /// <summary>
        /// スプレッド上の該当の明細行の行インデックスを取得
        /// </summary>
        /// <param name="udtDetail"></param>
        /// <returns></returns>
        private int getMainRowIdx(UdtIOMeisaiDetail udtDetail)
        {
            var no = (udtDetail.MEISAI_NO != null) ? udtDetail.MEISAI_NO : udtDetail.KARI_MEISAI_NO;
            // OrderBy on the position guarantees the lowest matching row index is returned when
            // several "M" rows share the number; First throws if none exists.
            var retData =  MeisaiView.Select((n, index) => new { index, n }).ToDictionary(n => n.index, n => n.n).
                        Where(A => A.Value.KanriNo == no && A.Value.KanriRowType == "M").
                        OrderBy(A => A.Key).Select(A => A.Key).First();
            return retData;
        }
        #endregion
    }
}
