/*
 * Makes sure every "M" row of MeisaiView has a detail for each subcontractor, keyed by the
 * subcontractor's MOTO_TEI_KBN. The parameterless overload walks the current GyoshaList using each
 * subcontractor's own rates. The other overload first adds one subcontractor to the list when its
 * MOTO_TEI_KBN is new, then uses the rates passed in. Both share addNothingGyoshaDetail.
 */
namespace K_ESCOMPASS_CLIENT.Model {
    using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
    using System.Collections.Generic;
    using System.Linq;
    using System.Threading.Tasks;

    public partial class E010_ShitaMitsumoriControl {
        /// <summary>
        /// 業者一覧のすべての業者について、業者明細の無い明細行に業者明細を追加する（各業者の率で）
        /// </summary>
        /// <returns>true</returns>
        public Task<bool> addNothingGyoshaRecord() {
            if (this.GyoshaList == null) {
                return Task.FromResult(true);
            }

            foreach (var udtGyosha in this.GyoshaList.ToList()) {
                this.addNothingGyoshaDetail(udtGyosha.KEIHI_RT, udtGyosha.KIBO_KAKE_RT, udtGyosha.SATEI_KAKE_RT, udtGyosha);
            }

            return Task.FromResult(true);
        }

        /// <summary>
        /// 存在しない契約業者の場合には、業者一覧に業者を加え、業者明細の無い明細行に業者明細（新規）を追加する
        /// </summary>
        /// <param name="keihiRt">経費率</param>
        /// <param name="kiboKakeRt">希望掛率</param>
        /// <param name="sateiKakeRt">査定掛率</param>
        /// <param name="udtGyosha">業者情報</param>
        /// <returns>true</returns>
        public Task<bool> addNothingGyoshaRecord(decimal? keihiRt, decimal? kiboKakeRt, decimal? sateiKakeRt, UdtShitamitsumoriGyoshaInf udtGyosha) {
            if (udtGyosha == null) {
                return Task.FromResult(true);
            }

            // 業者一覧に無い業者は加える
            if (this.GyoshaList == null || !this.GyoshaList.Any(x => x.MOTO_TEI_KBN == udtGyosha.MOTO_TEI_KBN)) {
                // Copies and reassigns the list; a subcontractor whose MOTO_TEI_KBN is already
                // listed is not added twice.
                var list = this.GyoshaList == null ? new List<UdtShitamitsumoriGyoshaInf>() : this.GyoshaList.ToList();
                list.Add(udtGyosha);
                this.GyoshaList = list;
            }

            // Details are added even when the subcontractor was already listed, so missing rows
            // are filled either way.
            this.addNothingGyoshaDetail(keihiRt, kiboKakeRt, sateiKakeRt, udtGyosha);

            return Task.FromResult(true);
        }

        /// <summary>
        /// 業者明細の無い明細行に、その業者の業者明細を新規として追加する
        /// </summary>
        private void addNothingGyoshaDetail(decimal? keihiRt, decimal? kiboKakeRt, decimal? sateiKakeRt, UdtShitamitsumoriGyoshaInf udtGyosha) {
            // Without MeisaiView or MOTO_TEI_KBN nothing is added, since the key cannot be formed.
            if (this.MeisaiView == null || !udtGyosha.MOTO_TEI_KBN.HasValue) {
                return;
            }

            int mototei = udtGyosha.MOTO_TEI_KBN.Value;
            foreach (var item in this.MeisaiView.Where(A => A.KanriRowType == "M")) {
                if (item.GyoshaDetail == null) {
                    item.GyoshaDetail = new Dictionary<int, UdtIOMeisaiDetail>();
                }
                // Existing details keep their rates: with keys 1 and 2 present, adding key 2
                // changes nothing, while adding key 3 adds one detail per row.
                if (item.GyoshaDetail.ContainsKey(mototei)) {
                    continue;
                }

                // The detail takes the row's KanriNo as MEISAI_NO and is marked "I" as new.
                item.GyoshaDetail.Add(mototei, new UdtIOMeisaiDetail() {
                    MEISAI_NO = item.KanriNo,
                    MOTO_TEI_KBN = mototei,
                    KEIHI_RT = keihiRt,
                    KIBO_KAKE_RT = kiboKakeRt,
                    SATEI_KAKE_RT = sateiKakeRt,
                    UPDATE_CD = "I",
                });
            }
        }
    }
}
