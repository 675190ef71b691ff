/*
 * Recomputes a loaded breakdown's expense rows (the first rows whose MOTO is 現場管理 or 諸経費) from the
 * amounts listed above them, and runs the automatic calculation chain for detail rows.
 * keihiKeisanByDetail reads and writes through UchiwakeCalc, so a breakdown must be assigned
 * before it runs. It handles 現場管理 before 諸経費 for the same tier. Both autoCalc overloads apply one
 * gate, one for a whole detail group and one for a single row, and both end in autoCalcMain.
 * TateKeisanFlg and AutoCalc switch these two paths off independently.
 */
using System.Linq;
using K_ESCOMPASS_COMMON_LIB.DataObject.ViewModel;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using K_ESCOMPASS_CLIENT_LIB.Constant;

namespace K_ESCOMPASS_CLIENT.Model
{
    public partial class E010_MitsumoriCalculate : System.ComponentModel.INotifyPropertyChanged
    {  
        /// <summary>
        /// 読み込んだ内訳: 見積パネルの計算では、置き換える時、編集を計算する行・一覧のイベントを前の内訳から外し、新しい内訳に付ける
        /// </summary>
        public VmUchiwakeCalc UchiwakeCalc
        {
            get { return this._uchiwakeCalc; }
            set
            {
                // Assigning the same instance returns early, so handlers are never detached and
                // reattached on the same breakdown.
                if (value == this._uchiwakeCalc) { return; }
                // Handlers come off the old breakdown before the field is overwritten, since it
                // cannot be reached here afterwards; with no Panel, no handlers are moved in
                // either direction.
                if (this.Panel != null && this._uchiwakeCalc != null) { this.deleteUchiwakePropertyChanged(); this.deleteUchiwakeCollectionChanged(); }
                this._uchiwakeCalc = value;
                if (this.Panel != null && value != null) { this.addUchiwakePropertyChanged(); this.addUchiwakeCollectionChanged(); }
            }
        }
        private VmUchiwakeCalc _uchiwakeCalc;
        public bool AutoCalc { get; set; }
        public bool TateKeisanFlg { get; set; }
        
        /// <summary>
        /// Runs only when TateKeisanFlg is set and the changed row's MOTO_TEI_KBN lies in 0..9;
        /// otherwise it returns without changing anything.
        /// </summary>
        private void keihiKeisanByDetail(UdtIOUchiwakeDetail udtDetail)
        {
            if (this.TateKeisanFlg == false)
            {
                return;
            }
            if (udtDetail.MOTO_TEI_KBN >= 0 && udtDetail.MOTO_TEI_KBN <= 9)
            {
            }
            else
            {
                return;
            }

            // udtInf supplies only the rounding code for the BIZ_OP6 step below.
            UdtIOUchiwakeInf udtInf = this.getUchiwakeInf(udtDetail.UCHIWAKE_NO, udtDetail.KARI_UCHIWAKE_NO);

            var genbaKanri = this.UchiwakeCalc.UchiwakeList.Where(x => x.MOTO == (int)ClientConstant.ModelCreateFlgKbn.現場管理);
            // DefaultIfEmpty(null).First() gives null instead of throwing when no such breakdown
            // exists; if there are several, the one with the lowest DISP_NO is used.
            var genbaKanriInf = genbaKanri.OrderBy(x => x.DISP_NO).DefaultIfEmpty(null).First();

            var shokeihi = this.UchiwakeCalc.UchiwakeList.Where(x => x.MOTO == (int)ClientConstant.ModelCreateFlgKbn.諸経費);
            var shokeihiInf = shokeihi.OrderBy(x => x.DISP_NO).DefaultIfEmpty(null).First();

            // With neither expense breakdown present, there is nothing to recompute.
            if (genbaKanriInf == null && shokeihiInf == null)
            {
                return;
            }
            int? minDispNo = 0;
            UdtIOUchiwakeInf tmp = null;
            if (genbaKanriInf != null)
            {
                tmp = this.UchiwakeCalc.UchiwakeList.Where(x => x.DISP_NO >= 0 && (x.VIRTUAL_ROW_FLG ?? false) == false && x.BEFORE_UCHIWAKE_NO == genbaKanriInf.UCHIWAKE_NO && x.BEFORE_KARI_UCHIWAKE_NO == genbaKanriInf.KARI_UCHIWAKE_NO).OrderByDescending(x => x.DISP_NO).DefaultIfEmpty(null).First();
                if (tmp != null)
                {
                    minDispNo = tmp.DISP_NO;
                }

                // The expense row is taken at the same tier as the row that started the
                // recalculation.
                UdtIOUchiwakeDetail udtDetailNew = this.getUchiwakeDetail(genbaKanriInf.UCHIWAKE_NO, genbaKanriInf.KARI_UCHIWAKE_NO, udtDetail.MOTO_TEI_KBN);

                // The base is the sum of UCHIWAKE_KG over all non-virtual display rows placed
                // before the expense row, with a null DISP_NO or a null amount counting as 0.
                // Example: rows at DISP_NO 1, 2 and 5 holding 100, 200 and 50, with the expense
                // row at 4, give 300. If udtDetailNew.DISP_NO is null, the lifted comparison is
                // false and the base is 0.
                decimal total = (from tmpInf in this.UchiwakeCalc.UchiwakeDetailList select tmpInf.DisplayList.Where(x => x.VIRTUAL_ROW_FLG == false && ((x.DISP_NO ?? 0) < udtDetailNew.DISP_NO))).SelectMany(nd => nd).Sum(x => x.UCHIWAKE_KG ?? 0);
                // With no rate, the expense amount is cleared to 0 rather than left unchanged.
                if (udtDetailNew.KEISAN_KEIHI_RT == null)
                {
                    total = 0;
                }
                else
                {
                    // Continuing the example, a rate of 0.05 turns 300 into 15, rounded by this
                    // breakdown's own rounding code.
                    total = this.decMultiplication(total, udtDetailNew.KEISAN_KEIHI_RT, genbaKanriInf.UCHIWAKE_TN_HASU_CHOSEI_CD).Value;
                }
                
                // reverseTanka gets the new total before UCHIWAKE_KG is written back.
                this.reverseTanka(genbaKanriInf, udtDetailNew, total);

                this.SetDecimalValue(udtDetailNew, "UCHIWAKE_KG", total);
                // Every non-virtual detail row after the expense row has its unit-price formula
                // cleared and is set to 内訳金額毎積上げ.
                var list = this.UchiwakeCalc.UchiwakeDetailList.Where(x => x.VIRTUAL_ROW_FLG == false && ((x.DISP_NO ?? 0) > udtDetailNew.DISP_NO)).ToList();
                foreach (UdtIOUchiwakeDetail N_udtDetail in list)
                {
                    N_udtDetail.UCHIWAKE_TN_KEISANSHIKI = null;
                    N_udtDetail.UCHIWAKE_KIN_UCHI_KBN = (int)ClientConstant.UchiKinKbn.内訳金額毎積上げ;
                }
            }
            // Runs after the 現場管理 block, so the 現場管理 amount just written is already in place when
            // this base is summed. It is included if that row falls among the display rows before
            // the 諸経費 row.
            if (shokeihiInf != null)
            {
                tmp = this.UchiwakeCalc.UchiwakeList.Where(x => x.DISP_NO >= 0 && (x.VIRTUAL_ROW_FLG ?? false) == false && x.BEFORE_UCHIWAKE_NO == shokeihiInf.UCHIWAKE_NO && x.BEFORE_KARI_UCHIWAKE_NO == shokeihiInf.KARI_UCHIWAKE_NO).OrderByDescending(x => x.DISP_NO).DefaultIfEmpty(null).First();
                if (tmp != null)
                {
                    minDispNo = tmp.DISP_NO;
                }

                UdtIOUchiwakeDetail udtDetailNew = this.getUchiwakeDetail(shokeihiInf.UCHIWAKE_NO, shokeihiInf.KARI_UCHIWAKE_NO, udtDetail.MOTO_TEI_KBN);

                // Uses the same base rule as 現場管理: non-virtual display rows before this expense
                // row, with nulls counting as 0.
                decimal total = (from tmpInf in this.UchiwakeCalc.UchiwakeDetailList select tmpInf.DisplayList.Where(x => x.VIRTUAL_ROW_FLG == false && ((x.DISP_NO ?? 0) < udtDetailNew.DISP_NO))).SelectMany(nd => nd).Sum(x => x.UCHIWAKE_KG ?? 0);
                
                if (udtDetailNew.KEISAN_KEIHI_RT == null)
                {
                    total = 0;
                }
                else
                {
                    // Under option BIZ_OP6, on the quotation tier only, the base is first raised
                    // by LANRANOR_GENBA_RT_OPCD_6; example: a rate of 0.1 multiplies it by 1.1.
                    // This step rounds with udtInf's rounding code and the next with
                    // shokeihiInf's.
                    if (App.Current.OptionCode == ClientConstant.OPT_CODE.BIZ_OP6)
                    {
                        if (udtDetailNew.MOTO_TEI_KBN == (int)ClientConstant.ModelCreateFlgKbn.見積書)
                        {
                            total = this.decMultiplication(total, ((decimal)Z006_LanranorCustomCommon.LANRANOR_GENBA_RT_OPCD_6 + 1), udtInf.UCHIWAKE_TN_HASU_CHOSEI_CD).Value;
                        }
                    }
                    // The 諸経費 rate is applied last, to the base as possibly raised above.
                    total = this.decMultiplication(total, udtDetailNew.KEISAN_KEIHI_RT, shokeihiInf.UCHIWAKE_TN_HASU_CHOSEI_CD).Value;
                }
                this.reverseTanka(shokeihiInf, udtDetailNew, total);

                this.SetDecimalValue(udtDetailNew, "UCHIWAKE_KG", total);
                var list = this.UchiwakeCalc.UchiwakeDetailList.Where(x => x.VIRTUAL_ROW_FLG == false && ((x.DISP_NO ?? 0) > udtDetailNew.DISP_NO)).ToList();
                foreach (UdtIOUchiwakeDetail N_udtDetail in list)
                {
                    N_udtDetail.UCHIWAKE_TN_KEISANSHIKI = null;
                    N_udtDetail.UCHIWAKE_KIN_UCHI_KBN = (int)ClientConstant.UchiKinKbn.内訳金額毎積上げ;
                }
            }
        }
        /// <summary>
        /// Applies the automatic calculation to each detail row of a group. It does nothing when
        /// AutoCalc is off, when UPDATE_CD is "D", or when MEISAI_ZOKUSEI_KBN is not 0.
        /// </summary>
        private void autoCalc(UdtIOMeisaiInf udtInf)
        {
            if (this.AutoCalc == false)
            {
                return;
            }
            if (udtInf.UPDATE_CD != "D" && udtInf.MEISAI_ZOKUSEI_KBN == 0)
            {
            }
            else
            {
                return;
            }
            var Details = getMeisaiDetailList(udtInf.MEISAI_NO, udtInf.KARI_MEISAI_NO);
            foreach (var udtDetail in Details)
            {
                this.autoCalcMain(udtInf, udtDetail);
            }
        }
        /// <summary>
        /// Single-row entry point. It fetches the row's parent group so that the same UPDATE_CD and
        /// MEISAI_ZOKUSEI_KBN gate applies as in the group overload.
        /// </summary>
        private void autoCalc(UdtIOMeisaiDetail udtDetail)
        {            
            if (this.AutoCalc == false)
            {
                return;
            }
            var udtInf = this.getMeisaiInf(udtDetail.MEISAI_NO, udtDetail.KARI_MEISAI_NO);
            if (udtInf.UPDATE_CD != "D" && udtInf.MEISAI_ZOKUSEI_KBN == 0)
            {
            }
            else
            {
                return;
            }
            this.autoCalcMain(udtInf, udtDetail);
        }

        private void autoCalcMain(UdtIOMeisaiInf udtInf, UdtIOMeisaiDetail udtDetail)
        {
            // Rows with HAIJO_FLG true are skipped, and a null flag counts as false.
            if (udtDetail.HAIJO_FLG ?? false)
            {
                return;
            }
            // The four steps always run in this order on the same row, with keihiKeisan after the
            // other three.
            kohiKeisan(udtInf, udtDetail);
            tsugiteIshikiKeisan(udtInf, udtDetail);
            kaisoMarume(udtInf, udtDetail);
            keihiKeisan(udtDetail);
        }
    }
}
