/*
 * Copies a set of estimate detail records, including any parent–child tree inside the set, into
 * the current parent as new rows inserted at a given display position. Each source record is
 * paired with a copy from CommonUtility.DeepCopy, and every later edit goes to that copy. Copies
 * get temporary numbers starting from GetKariMeisaiNo, are reparented among themselves, have their
 * audit fields and links cleared, and are registered through MitsumoriCalc.AddNewMeisaiData.
 * Top-level copies are then attached to OyaMeisaiNo/OyaKariMeisaiNo. Vertical calculation is
 * turned off during the copy and run once over all rows afterwards, and the method returns
 * source-to-temporary-number pairs for the top-level copies.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;

using SYMETEC_COMMON_LIB.Utility;
using SYMETEC_COMMON_LIB.DataObject.ViewModel;
using K_ESCOMPASS_CLIENT.Resource;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using K_ESCOMPASS_COMMON_LIB.DataObject.ViewModel;
using K_ESCOMPASS_COMMON_LIB.DataObject.DObject;

namespace K_ESCOMPASS_CLIENT.Model
{
    public partial class E010_MitsumoriDataControl
    {

        /// <summary>
        /// ????????????????????s??????
        /// </summary>
        /// <param name="dispNo">?g????????</param>
        /// <param name="records">?R?s?[?????f?[?^???X?g</param>
        /// <param name="isMinus">True?R?s?[??????True/False</param>
        /// <param name="isNewOnly">?V?K?R?s?[False?T???????????????s</param>
        /// <returns>List<KeyValuePair<??????????No,??????????No>>???????????????s??????????No??????????No????</returns>
        public IEnumerable<KeyValuePair<long?, long?>> CopyMeisaiRec(int? dispNo, IEnumerable<DObjMeisaiRec> records, bool isMinus, bool isNewOnly)
        {
            // The copy of the current source record; every write in the loop goes to this object,
            // never to the source.
            DObjMeisaiRec FdestRec = null;      //?R?s?[??
            // Despite its name, this holds the parent of the current source within records, or
            // null when the source is top-level within the set.
            DObjMeisaiRec destRec = null;       //?R?s?[??
            // Copies of the current source's children, found through their source records' parent
            // keys.
            IEnumerable<DObjMeisaiRec> destRecs = null;     //?R?s?[???ꋗ
            //KeyValuePair<??????????No,??????????No> ???????????????s??????????No??????????No
            List<KeyValuePair<long?, long?>> hliList = new List<KeyValuePair<long?, long?>>(); //???????????????s??????

            // The finally block turns TateKeisanFlg back on even if the copy throws, and
            // TateKeisanAllMeisai then runs once after all rows are in place.
            try
            {
                //???????????L?????Z?????????
                Panel.MitsumoriCalc.TateKeisanFlg = false;

                //????????????
                int Rowcnt = 0;
                // Rowcnt counts the records whose parent is not in the set, which are the rows
                // that take display positions. In new-only mode it counts only those with
                // UPDATE_CD "I". Example: records A, its child A1, and B give Rowcnt 2.
                if (isNewOnly)
                {
                    //??V?K?R?s?[?????A????????????I?[????????R?s?[?????u?D?????o???L?[????v????????A???f?[?^???????????I??
                    Rowcnt = records.Where(A => (A.MeisaiInf.UPDATE_CD == "I" && records.Where(B => B.MeisaiInf.MEISAI_NO == A.MeisaiInf.OYA_MEISAI_NO 
                                && B.MeisaiInf.KARI_MEISAI_NO == A.MeisaiInf.OYA_KARI_MEISAI_NO).Count() == 0)).Count();
                }
                else
                {
                    //?????????S????????
                    Rowcnt = records.Where(A => records.Where(B => B.MeisaiInf.MEISAI_NO == A.MeisaiInf.OYA_MEISAI_NO 
                                && B.MeisaiInf.KARI_MEISAI_NO == A.MeisaiInf.OYA_KARI_MEISAI_NO).Count() == 0).Count();
                }

                //?R?s?[?????r???[?p?[
                Dictionary<DObjMeisaiRec, DObjMeisaiRec> recPair = new Dictionary<DObjMeisaiRec, DObjMeisaiRec>();
                // Adding the same record object twice makes Dictionary.Add throw. In new-only
                // mode, entries are later removed so that their children can detect a skipped
                // parent.
                foreach (var item in records)
                {
                    // SAIYOGYOSHA_KBN is cleared on the copy only, so the copied row starts
                    // without that value.
                    recPair.Add(item, CommonUtility.DeepCopy(item));

                    //?r???[???????
                    recPair[item].MeisaiInf.SAIYOGYOSHA_KBN = null;
                }

                // Opens a gap of Rowcnt positions among the current parent's rows at or after
                // dispNo, ignoring rows marked "D". If dispNo is null, the comparison is false and
                // nothing moves.
                foreach (var item in MeisaiData.MeisaiList.Where(A => A.OYA_MEISAI_NO == OyaMeisaiNo && A.OYA_KARI_MEISAI_NO == OyaKariMeisaiNo
                            && A.DISP_NO >= dispNo && A.UPDATE_CD != "D").ToArray())
                {
                    // ToArray takes a snapshot of the matching rows before DISP_NO is changed.
                    item.DISP_NO += Rowcnt;
                }

                //?????J???I?[?O?????????????????
                long? kariMeisaiNo = GetKariMeisaiNo();
                // Starts one below dispNo because it is incremented before use. Example: with
                // dispNo 3 and records A, A1, B, A gets 3 and B gets 4.
                int? no = dispNo - 1;

                //???R?[?h?????????????s??
                foreach (var srcRec in records)
                {
                    // These are the keys that child records in the set use to point at this
                    // source.
                    long? srcRecMeisaiNo = srcRec.MeisaiInf.MEISAI_NO;
                    long? srcRecKariMeisaiNo = srcRec.MeisaiInf.KARI_MEISAI_NO;
                    //?R?s?[??
                    FdestRec = recPair[srcRec];
                    //?R?s?[????
                    destRec = records.Where(A => (A.MeisaiInf.MEISAI_NO == srcRec.MeisaiInf.OYA_MEISAI_NO) 
                                    && (A.MeisaiInf.KARI_MEISAI_NO == srcRec.MeisaiInf.OYA_KARI_MEISAI_NO)).DefaultIfEmpty(null).First();

                    //??R?s?[??elp??????No????

                    //???R?s?[?????V?K?R?s?[?????????????f?[?^?????????s?????????
                    if (isNewOnly)
                    {
                        // In new-only mode, any record not marked "I" is dropped. Removing it from
                        // recPair lets its children see that it was skipped.
                        if (srcRec.MeisaiInf.UPDATE_CD != "I")
                        {
                            //???K?v?ȃf?[?^????????????
                            recPair.Remove(srcRec);
                            continue;
                        }
                        // A child is dropped when its parent is not "I" or was already removed
                        // from recPair. This cascade only works when parents come before their
                        // children in records.
                        if (destRec != null)
                        {
                            if(destRec.MeisaiInf.UPDATE_CD != "I" || !recPair.ContainsKey(destRec))
                            {
                                //???K?v?ȃf?[?^????????????
                                recPair.Remove(srcRec);
                                continue;
                            }
                        }
                    }
                    // Only records that pass the checks above get here, so skipped records use
                    // neither a display position nor a temporary number.
                    no++;
              
                    //???R?[?h?R?s?[??????
                    FdestRec.MeisaiInf.MEISAI_NO = null;
                    // The copy is identified by this temporary number until it gets a real
                    // MEISAI_NO, which is cleared on the line above.
                    FdestRec.MeisaiInf.KARI_MEISAI_NO = kariMeisaiNo;

                    #region ???e?[?u?????R?s?[????

                    //?????Ό?????????????s??
                    destRecs = recPair.Where(A => (A.Key.MeisaiInf.OYA_MEISAI_NO == srcRecMeisaiNo)
                                        && (A.Key.MeisaiInf.OYA_KARI_MEISAI_NO == srcRecKariMeisaiNo)).Select(A => A.Value).ToArray();
                    //??????????????Z?b?g
                    foreach (var item in destRecs)
                    {
                        // Points the children's copies at this copy's cleared MEISAI_NO and new
                        // temporary number, so the copied tree does not refer back to the source
                        // rows.
                        item.MeisaiInf.OYA_MEISAI_NO = FdestRec.MeisaiInf.MEISAI_NO;
                        item.MeisaiInf.OYA_KARI_MEISAI_NO = FdestRec.MeisaiInf.KARI_MEISAI_NO;
                    }

                    //?????????B?˂???
                    FdestRec.MeisaiInf.UPDATE_CD = "I";
                    // Marks the copy as new and stamps it with the current property number and the
                    // current tree node's breakdown number. Audit fields are blanked on the lines
                    // below.
                    FdestRec.MeisaiInf.USER_LAST_TS = DateTime.Now;
                    FdestRec.MeisaiInf.BUKEN_NO = BukenInfo.BUKEN_NO;
                    FdestRec.MeisaiInf.UCHIWAKE_NO = CurrentNode.Tree.UCHIWAKE_NO;
                    FdestRec.MeisaiInf.CREATE_LOGIN_ID = null;
                    FdestRec.MeisaiInf.CREATE_DT = null;
                    FdestRec.MeisaiInf.CREATE_PG = null;
                    FdestRec.MeisaiInf.UPDATE_LOGIN_ID = null;
                    FdestRec.MeisaiInf.UPDATE_DT = null;
                    FdestRec.MeisaiInf.UPDATE_PG = null;
                    // The remarks object is optional; when it is present, it is rekeyed the same
                    // way as the main row.
                    if (FdestRec.MeisaiDALRIVOBiko != null)
                    {
                        FdestRec.MeisaiDALRIVOBiko.BUKEN_NO = BukenInfo.BUKEN_NO;
                        FdestRec.MeisaiDALRIVOBiko.MEISAI_NO = null;
                        FdestRec.MeisaiDALRIVOBiko.KARI_MEISAI_NO = kariMeisaiNo;
                    }

                    // Only top-level copies get a display position and a returned pair. For a
                    // child, no is decremented again, so the child keeps the DISP_NO copied from
                    // its source.
                    if (destRec == null)
                    {
                        // ??????????????????No????,??????????????No????
                        long? moto = srcRecKariMeisaiNo ?? srcRecMeisaiNo;
                        // The source is keyed by its temporary number when it has one, otherwise
                        // by its real MEISAI_NO.
                        hliList.Add(new KeyValuePair<long?, long?>(moto, kariMeisaiNo));
                        FdestRec.MeisaiInf.DISP_NO = no;
                    }
                    else
                    {
                        no--;
                    }

                    //?о?R?[?h
                    foreach (var item in FdestRec.MeisaiDetail)
                    {
                        item.UPDATE_CD = "I";
                        item.USER_LAST_TS = DateTime.Now;
                        item.KARI_MEISAI_NO = FdestRec.MeisaiInf.KARI_MEISAI_NO;
                        item.MEISAI_NO = FdestRec.MeisaiInf.MEISAI_NO;
                        item.BUKEN_NO = FdestRec.MeisaiInf.BUKEN_NO;
                        item.CREATE_LOGIN_ID = null;
                        item.CREATE_DT = null;
                        item.CREATE_PG = null;
                        item.UPDATE_LOGIN_ID = null;
                        item.UPDATE_DT = null;
                        item.UPDATE_PG = null;
                        // Only the details of top-level copies are negated. Example: MEISAI_SU 5
                        // and MEISAI_KG 2.5 become -5 and -2.5, while the copied children keep
                        // their signs.
                        if (destRec == null)
                        {
                            if (isMinus)
                            {
                                item.MEISAI_SU = item.MEISAI_SU * -1;
                                item.MEISAI_KG = item.MEISAI_KG * -1;
                            }
                        }
                    }

                    //???E?v?R?[?h
                    foreach (var item in FdestRec.MeisaiTekiyo)
                    {
                        item.UPDATE_CD = "I";
                        item.USER_LAST_TS = DateTime.Now;
                        item.KARI_MEISAI_NO = FdestRec.MeisaiInf.KARI_MEISAI_NO;
                        item.MEISAI_NO = FdestRec.MeisaiInf.MEISAI_NO;
                        item.BUKEN_NO = FdestRec.MeisaiInf.BUKEN_NO;
                        item.CREATE_LOGIN_ID = null;
                        item.CREATE_DT = null;
                        item.CREATE_PG = null;
                        item.UPDATE_LOGIN_ID = null;
                        item.UPDATE_DT = null;
                        item.UPDATE_PG = null;
                    }

                    //??????????????????????R???挋?R?s?[
                    foreach (var item in FdestRec.KohiDetail)
                    {
                        item.UPDATE_CD = "I";
                        item.KARI_MEISAI_NO = FdestRec.MeisaiInf.KARI_MEISAI_NO;
                        item.MEISAI_NO = FdestRec.MeisaiInf.MEISAI_NO;
                        item.BUKEN_NO = FdestRec.MeisaiInf.BUKEN_NO;
                        // The link field is cleared so that the copy carries no reference taken
                        // from the source row.
                        item.HASEI_SAKI_MEISAI_NO = null; //????????R?s?[
                        item.CREATE_LOGIN_ID = null;
                        item.CREATE_DT = null;
                        item.CREATE_PG = null;
                        item.UPDATE_LOGIN_ID = null;
                        item.UPDATE_DT = null;
                        item.UPDATE_PG = null;
                    }

                    //?????????????R?s?[
                    foreach (var item in FdestRec.IshikiDetail)
                    {
                        item.UPDATE_CD = "I";
                        item.KARI_MEISAI_NO = FdestRec.MeisaiInf.KARI_MEISAI_NO;
                        item.MEISAI_NO = FdestRec.MeisaiInf.MEISAI_NO;
                        item.BUKEN_NO = FdestRec.MeisaiInf.BUKEN_NO;
                        // Both link fields are cleared on the copy.
                        item.HASEI_MOTO_MEISAI_NO = null;//?????`?F?b?N????
                        item.HASEI_SAKI_MEISAI_NO = null; //?????R?s?[
                        item.CREATE_LOGIN_ID = null;
                        item.CREATE_DT = null;
                        item.CREATE_PG = null;
                        item.UPDATE_LOGIN_ID = null;
                        item.UPDATE_DT = null;
                        item.UPDATE_PG = null;
                    }

                    //???V?????????
                    MitsumoriCalc.AddNewMeisaiData(FdestRec,false);

                    //??P???E?????E?v?????????Ƃ̓ˏ????
                    // ?˂܂̂??Ƃ????????萔??ࡂ??I?v?V?????R?[?h???
                    if (((App)Application.Current).OptionCode == K_ESCOMPASS_CLIENT_LIB.Constant.ClientConstant.OPT_CODE.OP_MITSUMORI
                        || ((App)Application.Current).OptionCode == K_ESCOMPASS_CLIENT_LIB.Constant.ClientConstant.OPT_CODE.FK3)
                    {
                        // This extra breakdown step runs only for the two listed option codes and
                        // only when this setting is on.
                        if (Properties.Settings.Default.ENV_UCHIWAKE_TREE_BESHI_OYA)
                        {
                            // It applies only to rows with MEISAI_ZOKUSEI_KBN 0 whose KARAGYO_FLG
                            // is not true.
                            if (FdestRec.MeisaiInf.MEISAI_ZOKUSEI_KBN == 0 && FdestRec.MeisaiInf.KARAGYO_FLG != true)
                            {
                                // Each comparison reruns the query for the first detail with
                                // MOTO_TEI_KBN 0 and tests its MEISAI_KIN_UCHI_KBN against 3 or 10
                                // through 14.
                                if (FdestRec.MeisaiDetail.Where(x => x.MOTO_TEI_KBN == 0).FirstOrDefault().MEISAI_KIN_UCHI_KBN == 3 ||
                                    FdestRec.MeisaiDetail.Where(x => x.MOTO_TEI_KBN == 0).FirstOrDefault().MEISAI_KIN_UCHI_KBN == 10 ||
                                    FdestRec.MeisaiDetail.Where(x => x.MOTO_TEI_KBN == 0).FirstOrDefault().MEISAI_KIN_UCHI_KBN == 11 ||
                                    FdestRec.MeisaiDetail.Where(x => x.MOTO_TEI_KBN == 0).FirstOrDefault().MEISAI_KIN_UCHI_KBN == 12 ||
                                    FdestRec.MeisaiDetail.Where(x => x.MOTO_TEI_KBN == 0).FirstOrDefault().MEISAI_KIN_UCHI_KBN == 13 ||
                                    FdestRec.MeisaiDetail.Where(x => x.MOTO_TEI_KBN == 0).FirstOrDefault().MEISAI_KIN_UCHI_KBN == 14)
                                {
                                    UdtIOUchiwakeInf udtDatas = new UdtIOUchiwakeInf();
                                    udtDatas.UCHIWAKE_NO = FdestRec.MeisaiInf.UCHIWAKE_NO;
                                    udtDatas.KARI_UCHIWAKE_NO = FdestRec.MeisaiInf.KARI_UCHIWAKE_NO;
                                    // The parent breakdown number comes from the current tree
                                    // node, not from the copied row.
                                    udtDatas.OYA_UCHIWAKE_NO = CurrentNode.Tree.OYA_UCHIWAKE_NO;
                                    AddUchiwakeTreeBeshiOya(FdestRec.MeisaiInf, udtDatas, Display.TXT_NO_NAME);
                                }
                            }
                        }
                    }

                    #endregion

                    //????????????
                    kariMeisaiNo++;

                }

                //?????Ό?b?????s??
                foreach (var honNo in hliList)
                {
                    // Each value in hliList is a temporary number given to a copy that was never
                    // removed from recPair, so First finds exactly that copy.
                    DObjMeisaiRec copyrec = recPair.Where(A => A.Value.MeisaiInf.KARI_MEISAI_NO == honNo.Value).Select(A => A.Value).First();
                    // Top-level copies still point at their source's parent until this line moves
                    // them under the current parent.
                    copyrec.MeisaiInf.OYA_MEISAI_NO = OyaMeisaiNo;
                    copyrec.MeisaiInf.OYA_KARI_MEISAI_NO = OyaKariMeisaiNo;

                }
            }
            finally
            {
                //???????L?????Z????k?D
                Panel.MitsumoriCalc.TateKeisanFlg = true;
            }
          
            //???v?Z?p?????????τ??
            MitsumoriCalc.TateKeisanAllMeisai();
            
            // Each returned pair holds a top-level source's key and the temporary number of its
            // copy, in the order of records.
            return hliList;
        }

    }
}
