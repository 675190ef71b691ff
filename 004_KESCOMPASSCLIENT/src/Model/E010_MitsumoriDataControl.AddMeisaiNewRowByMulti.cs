/*
 * Adds a batch of new detail rows to the estimate. The requested count is split into chunks of at
 * most 100, and each chunk is built on its own task by makeMeisaiNewRowByMultiTsk. For every new
 * entry, a task returns one record and its two view rows. The records are then registered with the
 * calculator on the calling thread, and the view rows are inserted into MeisaiView. Flags on this
 * class and on Panel are switched on and off around each phase, ending with a single full vertical
 * recalculation.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Threading.Tasks;

using BRATEFEN.Utility;
using K_ESCOMPASS_COMMON_LIB.DataObject.WebService;
using K_ESCOMPASS_COMMON_LIB.DataObject.ViewModel;
using K_ESCOMPASS_COMMON_LIB.DataObject.DObject;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using DObj = K_ESCOMPASS_COMMON_LIB.DataObject.DObject;
using K_ESCOMPASS_CLIENT.View;
using K_ESCOMPASS_CLIENT_LIB.Constant;
using K_ESCOMPASS_CLIENT_LIB.Utility;
using K_ESCOMPASS_COMMON_LIB.Utility;
using System.Windows;
using Infragistics.Windows.DockManager;
using System.Windows.Input;
using K_ESCOMPASS_COMMON_LIB.Constant;
using System.Xml.XPath;
using System.IO.Packaging;


namespace K_ESCOMPASS_CLIENT.Model
{
    public partial class E010_MitsumoriDataControl
    {
        /// <summary>
        /// 明細データ新規追加
        /// </summary>
        public void AddMeisaiNewRowByMulti(int index, int count, int? zokusei, int? shubetsu, int? keiKbn)
        {
            // Base temporary number; chunk n numbers its entries from base + 100 * n, so chunks of
            // at most 100 never overlap.
            var nextMeisaiNo = GetKariMeisaiNo();
            var newRows = new List<VmMeisaiView>();
            var taskList = new ArrayList();
            var restCount = count;

            try
            {
                // Stays true while the tasks build rows; the finally block clears it even if a
                // task throws.
                isAsyncCreateRow = true;
                var loop = 0;
                while (true)
                {
                    {
                        // Declared inside the loop, so each lambda captures its own value.
                        // Example: base 500 and loop 2 give 700.
                        var firstNo = nextMeisaiNo + (100 * loop);

                        // Example with count 250: 250 gives a chunk of 100 (150 left), 150 gives
                        // 100 (50 left), then 50 gives the final chunk of 50. Exactly 100 left is
                        // not > 0, so it becomes the last chunk. A count of 0 yields one task that
                        // builds nothing.
                        if ((restCount - 100) > 0)
                        {
                            taskList.Add(new Task<Dictionary<DObjMeisaiRec, List<VmMeisaiView>>>(() => makeMeisaiNewRowByMultiTsk(100, firstNo, zokusei, shubetsu, keiKbn)));
                            restCount -= 100;
                        }
                        else
                        {
                            // The lambda reads restCount when the task runs, which is the value
                            // left after the last subtraction, since no later line changes it.
                            taskList.Add(new Task<Dictionary<DObjMeisaiRec, List<VmMeisaiView>>>(() => makeMeisaiNewRowByMultiTsk(restCount, firstNo, zokusei, shubetsu, keiKbn)));
                            break;
                        }
                    }
                    loop++;
                }

                var taskArray = (Task<Dictionary<DObjMeisaiRec, List<VmMeisaiView>>>[])taskList.ToArray(typeof(Task<Dictionary<DObjMeisaiRec, List<VmMeisaiView>>>));
                // The tasks were created unstarted, so they must be started here. If any task
                // throws, WaitAll raises an AggregateException and the remaining steps are
                // skipped.
                foreach (Task task in taskArray) { task.Start(); }
                Task.WaitAll(taskArray);

                // Results are merged in task order, so chunks keep their numbering order.
                foreach (var task in taskArray)
                {
                    foreach (var item in task.Result)
                    {
                        // Under the SLP option, the first detail with MOTO_TEI_KBN 1 gets the
                        // default tax-rate class from general-value category 100.
                        if (((App)System.Windows.Application.Current).OptionCode == ClientConstant.OPT_CODE.SLP)
                        {
                            // メイン側で消費税区分1行目取得
                            var mainDetail = item.Key.MeisaiDetail.Where(A => A.MOTO_TEI_KBN == (int)MOTO_TEI_KBN.VALUE_1).FirstOrDefault();
                            if (mainDetail != null)
                            {
                                // メイン側で消費税区分のプルダウンに指定できる値を取得
                                var hanyo = this.MitsumoriInitData.HanyoSuchiList.Where(A => A.CATEGORY_NO == 100 && A.DEFAULT_FLG == true).FirstOrDefault();
                                mainDetail.ZEIRITSU_KBN = hanyo.HANYO_SUCHI_KBN;
                            }
                        }

                        // Each record is registered with the calculator before its view rows are
                        // collected.
                        MitsumoriCalc.AddNewMeisaiData(item.Key, false);
                        newRows.AddRange(item.Value);
                    }
                }
            }
            finally
            {
                isAsyncCreateRow = false;
            }

            // Held true only while rows are being inserted.
            Panel.RowSelectingFlg = true;

            var insertRow = index;
            // Each entry occupies two consecutive view rows, so an odd index moves back to the
            // start of its pair. For example, index 5 becomes 4, while 4 stays 4.
            if ((insertRow % 2) == 1)
            {
                insertRow--;
            }

            for (var i = 0; i < newRows.Count(); i++)
            {
                // The new rows go in consecutively, pair by pair, starting at insertRow.
                MeisaiView.Insert(insertRow + i, newRows.ElementAt(i));
            }

            Panel.RowSelectingFlg = false;
            // Vertical calculation is off during renumbering; one full recalculation follows
            // instead.
            Panel.MitsumoriCalc.TateKeisanFlg = false;

            RenewMeisaiNo(edaban: 1);

            Panel.MitsumoriCalc.TateKeisanFlg = true;
            MitsumoriCalc.TateKeisanAllMeisai();
        }

        /// <summary>
        /// 明細データ新規追加
        /// </summary>
        private Dictionary<DObjMeisaiRec, List<VmMeisaiView>> makeMeisaiNewRowByMultiTsk(int count, long? kariNo, int? zokusei, int? shubetsu, int? keiKbn)
        {
            // Maps each new record to its two view rows, first row then second row. A fresh record
            // is made on each pass, so keys never repeat.
            var result = new Dictionary<DObjMeisaiRec, List<VmMeisaiView>>();
            IEnumerable<VmMeisaiView> insMeisaiList = null;
            VmMeisaiView insDMeisai = null;
            VmMeisaiView insTMeisai = null;
            UdtIOMeisaiInf d = null;
            DObjMeisaiRec dObjMeisai = null;
            bool isKaraGyo = false;
            VmSplitValue name = null;
            VmSplitValue main = null;


            for (int i = 0; i < count; i++)
            {
                // Nullable addition: a null kariNo gives a null number for every row.
                insMeisaiList = CreateMeisaiInputRowDouble(kariNo + i);
                insDMeisai = insMeisaiList.ElementAt(0);
                insDMeisai.KanriRowState = "D";
                insTMeisai = insMeisaiList.ElementAt(1);
                insTMeisai.KanriRowState = "D";

                // The outer empty-row attribute leaves the row type null and sets KARAGYO_FLG; any
                // other attribute gives row type "M".
                if (zokusei == (int)MITSUMORI_PANEL_ZOKUSEI.SOTO_KARAGYO)
                {
                    insDMeisai.KanriRowType = null;
                    insTMeisai.KanriRowType = null;
                    isKaraGyo = true;
                }
                else
                {
                    insDMeisai.KanriRowType = "M";
                    insTMeisai.KanriRowType = "M";
                    isKaraGyo = false;
                }

                // The second row's header object is also used as the record's MeisaiInf, so edits
                // through either one affect both.
                d = insTMeisai.MeisaiKihon;
                // "I" is set on the header here and on every detail below.
                d.UPDATE_CD = "I";
                d.UCHIWAKE_NO = OyaUchiwakeNo;
                d.OYA_MEISAI_NO = OyaMeisaiNo;
                d.OYA_KARI_MEISAI_NO = OyaKariMeisaiNo;
                d.MEISAI_ZOKUSEI_KBN = zokusei;
                d.MEISAI_ZOKUSEI_KBN_NM = GetHenyoName((int)DATA_SYUBETSU.MEISAI_ZOKUSEI_KBN, zokusei);
                d.MEISAI_SHUBETSU_KBN = shubetsu;
                d.MEISAI_SHUBETSU_KBN_NM = GetHenyoName((int)DATA_SYUBETSU.MEISAI_SHUBETSU_KBN, shubetsu);
                d.KEI_KBN = keiKbn;
                d.KEI_KBN_NM = GetHenyoName((int)DATA_SYUBETSU.KEI_KBN, keiKbn);
                d.KARAGYO_FLG = isKaraGyo;
                // The attribute-total class is derived from the attribute and the total class, and
                // its display name is looked up in HanyoNameList.
                var keiKBN = ZokuseiToZokuseiKei(E010_MitsumoriCommon.DATA_KBN.MEISAI, zokusei, keiKbn);
                insTMeisai.MeisaiZokuseiKeiKbn = keiKBN;
                insTMeisai.MeisaiZokuseiKeiKbnNm = E010_MitsumoriCommon.GetHanyoNameRecord(MitsumoriInitData.HanyoNameList, (int)DATA_SYUBETSU.MEISAI_ZOKUSEI_KEI_KBN, insTMeisai.MeisaiZokuseiKeiKbn).HANYO_NM;
                insTMeisai.MeisaiKihon = d;
                dObjMeisai = new DObjMeisaiRec();
                dObjMeisai.MeisaiInf = d;
                dObjMeisai.MeisaiDALRIVOBiko = insTMeisai.MeisaiDALRIVOBiko;
                dObjMeisai.MeisaiTekiyo = new List<UdtIOMeisaiTekiyo>();
                dObjMeisai.KohiDetail = new List<UdtIOKohiDetail>();
                dObjMeisai.IshikiDetail = new List<UdtIOIshikiDetail>();

                foreach (var item in insTMeisai.MeisaiDetail)
                {
                    item.Value.UPDATE_CD = "I";
                }
                // Details are listed in key order for the record.
                dObjMeisai.MeisaiDetail = insTMeisai.MeisaiDetail.OrderBy(A => A.Key).Select(A => A.Value).ToList();

                // 初期設定
                if (IsPaste)
                {
                    SetDefaultMeisaiInf(dObjMeisai.MeisaiInf);
                    foreach(var dtl in dObjMeisai.MeisaiDetail)
                    {
                        SetDefaultMeisaiDetailRequired(dObjMeisai.MeisaiInf, dtl);
                    }
                }
                else
                {
                    SetKaraToMainDefault(dObjMeisai);
                }

                #region 見積項目名前振り分け

                // Each non-empty detail name is split into both rows' name slots, which are
                // indexed by MOTO_TEI_KBN.
                foreach (var udtDetail in dObjMeisai.MeisaiDetail)
                {
                    if (!string.IsNullOrEmpty(udtDetail.MEISAI_NM))
                    {
                        var property = SYMETEC_COMMON_LIB.Utility.CommonUtility.GetPropertyName(() => udtDetail.MEISAI_NM);
                        name = insDMeisai.MeisaiName[(int)udtDetail.MOTO_TEI_KBN];
                        main = insTMeisai.MeisaiName[(int)udtDetail.MOTO_TEI_KBN];
                        setSplitVal(name, main, udtDetail, property);
                    }
                }
                #endregion

                // For this view type, the first row's detail at UpperMototeiKbn is replaced by the
                // second row's detail object, so both rows show the same data.
                if (ViewModel.ViewType == Convert.ToInt32(MITSUMORI_PANEL_ZOKUSEI.UCHI_KOBETSU_JIKYUREIGAI))
                {
                    if (UpperMototeiKbn != null)
                    {
                        insDMeisai.MeisaiDetail[(int)UpperMototeiKbn]
                            = insTMeisai.MeisaiDetail.Where(A => A.Key == (int)UpperMototeiKbn).Select(A => A.Value).First();
                    }
                }

                var tmpResultData = new List<VmMeisaiView>();
                tmpResultData.Add(insDMeisai);
                tmpResultData.Add(insTMeisai);

                result.Add(dObjMeisai, tmpResultData);
            }

            return result;
        }
    }
}
