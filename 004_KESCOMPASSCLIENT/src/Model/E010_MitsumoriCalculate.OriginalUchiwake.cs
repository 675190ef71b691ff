/*
 * Keeps deep copies of the breakdown list, the lower-level judgement list and the labour-flag list
 * as they stand when each Calc method is called, so later edits to the live lists do not reach the
 * kept copies. Each method replaces its property with a fresh copy.
 */
using System.Collections.Generic;
using System.Linq;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using SYMETEC_COMMON_LIB.Utility;

namespace K_ESCOMPASS_CLIENT.Model
{
    /// <summary>
    /// 見積計算: 読込時の内訳一覧 (試算ペインの元データ)
    /// </summary>
    public partial class E010_MitsumoriCalculate
    {
        /// <summary>読込時の内訳一覧</summary>
        public List<UdtIOUchiwakeInf> OriginalUchiwakeList { get; set; }

        /// <summary>読込時の内訳下位判定一覧</summary>
        public List<UdtUchiwakemeisaiKaiJugde> OriginalUchiwakeKaiList { get; set; }

        /// <summary>読込時の内訳労務フラグ一覧</summary>
        public List<UdtUchiwakemeisaiKaiJugde> OriginalUchiwakeRomuList { get; set; }

        /// <summary>
        /// 読込んだ内訳一覧の写しを取ります
        /// </summary>
        public void CalcOriginalUchiwakeList()
        {
            // When UchiwakeCalc or its UchiwakeList is missing, an empty list is copied instead of
            // a null. ToList takes the snapshot that is then deep-copied.
            this.OriginalUchiwakeList = CommonUtility.DeepCopy(this.UchiwakeCalc?.UchiwakeList?.ToList() ?? new List<UdtIOUchiwakeInf>());
        }

        /// <summary>
        /// 読込んだ内訳下位判定一覧の写しを取ります
        /// </summary>
        public void CalcOriginalUchiwakeKaiList()
        {
            this.OriginalUchiwakeKaiList = CommonUtility.DeepCopy(this.KaiList?.ToList() ?? new List<UdtUchiwakemeisaiKaiJugde>());
        }

        /// <summary>
        /// 読込んだ内訳労務フラグ一覧の写しを取ります
        /// </summary>
        public void CalcOriginalUchiwakeRomuList()
        {
            this.OriginalUchiwakeRomuList = CommonUtility.DeepCopy(this.RomuList?.ToList() ?? new List<UdtUchiwakemeisaiKaiJugde>());
        }
    }
}
