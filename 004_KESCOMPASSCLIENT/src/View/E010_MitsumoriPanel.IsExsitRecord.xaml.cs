/*
 * Checks whether incoming breakdown or detail records already exist in the panel's current data,
 * and forwards breakdown copies to the shared copy routine. DataKbn picks which list is searched,
 * and a record counts as present only when both its number and its provisional number match a list
 * entry whose UPDATE_CD is not "D".
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Threading;
using K_ESCOMPASS_CLIENT.Common;
using K_ESCOMPASS_CLIENT.Model;
using K_ESCOMPASS_COMMON_LIB.DataObject.DObject;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using K_ESCOMPASS_COMMON_LIB.DataObject.ViewModel;
using KCL = BRATEFEN;
using KCC = SYMETEC_CLIENT_CUSTOM;
using ICC = IG_CLIENT_CUSTOM;
using KK_LIB = SYMETEC_KBL_LIB;
using K_ESCOMPASS_COMMON_LIB;
using System.Data.SqlClient;
using K_ESCOMPASS_COMMON_LIB.DataObject;
using System.ComponentModel;
using System.Threading.Tasks;
using System.Windows.Controls.Primitives;
using static K_ESCOMPASS_CLIENT.Model.E010_MitsumoriCommon;

namespace K_ESCOMPASS_CLIENT.View
{
       public partial class E010_MitsumoriPanel : UserControl, INotifyPropertyChanged
    {
        /// <summary>
        /// Result depends on the data kind. Records that are null or not the expected element type
        /// return false. Empty input gives true for both breakdown lines and detail lines.
        /// </summary>
        public bool IsExsitRecord(object records)
        {
            // Starts true and is only ever switched to false, so it stays true unless some record
            // has no match.
            bool result = true;
              // Any DataKbn other than UCHIWAKE falls through to the detail-line branch.
              switch (this.DataKbn) {
                  case DATA_KBN.UCHIWAKE:
                      var urecords = records as IEnumerable<DObjUchiwakeRec>;
                      if (urecords == null) return false;

                      // Left anti-join: each record A is paired with its matching UchiwakeList
                      // entries, and DefaultIfEmpty(null) yields one pair with a null B when none
                      // match. Keeping only null-B pairs leaves exactly the unmatched records; a
                      // record matching two entries gives two non-null pairs and is dropped, while
                      // a record repeated in the input appears once per repeat.
                      var uresult = urecords.SelectMany(A => UchiwakeData.UchiwakeList.Where(C => (C.UCHIWAKE_NO == A.UchiwakeInf.UCHIWAKE_NO)
                                                                                               &&(C.KARI_UCHIWAKE_NO == A.UchiwakeInf.KARI_UCHIWAKE_NO)
                                                                                               && C.UPDATE_CD != "D").DefaultIfEmpty(null)
                                                                                               .Select(B => new {A, B})).Where(T => T.B == null).Select(T => T.A).ToList();

                      // Breakdown lines return true only when every record is already present.
                      // With 3 records and 1 missing, uresult has 1 entry and the result becomes
                      // false.
                      if (uresult.Count() > 0) result = false;
                      break;

                  case DATA_KBN.MEISAI:
                  default:
                      var mrecords = records as IEnumerable<DObjMeisaiRec>;
                      if (mrecords == null) return false;

                      // Same anti-join against MeisaiList, matching on MEISAI_NO and
                      // KARI_MEISAI_NO, with entries whose UPDATE_CD is "D" again not counted as
                      // matches.
                      var mresult = mrecords.SelectMany(A => MeisaiData.MeisaiList.Where(C => (C.MEISAI_NO == A.MeisaiInf.MEISAI_NO) 
                                                                                          && (C.KARI_MEISAI_NO == A.MeisaiInf.KARI_MEISAI_NO) 
                                                                                          && C.UPDATE_CD != "D").DefaultIfEmpty(null)
                                                                                          .Select(B => new { A, B })).Where(T => T.B == null).Select(T => T.A).ToList();

                      // A single unmatched detail record is enough to return false.
                      if (mresult.Count() > 0) result = false;
                      break;
              }

            return result;
        }

        /// <summary>
        /// スプレッド内訳明細行数変更
        /// </summary>
        /// <param name="insIdx"></param>
        /// <param name="records"></param>
        /// <param name="hasKaiData"></param>
        /// <returns></returns>
        public async Task<bool> CopySpreadUchiwakeAsync(int insIdx, IEnumerable<DObjUchiwakeRec> records, bool hasKaiData)
        {
            // Passes records before insIdx, matching copyMitsumoriData's parameter order, and
            // returns its result unchanged.
            return await this.copyMitsumoriData(records, insIdx, hasKaiData);
        }
    }
}
