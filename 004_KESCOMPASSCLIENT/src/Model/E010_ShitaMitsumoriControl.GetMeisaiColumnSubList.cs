/*
 * Builds the column definitions for three grids on the shita-mitsumori screen. Each definition
 * pairs a column Name with a binding Path string. The Path parts come from the strings
 * CommonUtility.GetPropertyName yields for lambdas over throwaway view-model and data-type
 * instances. GetMeisaiColumnSubList leaves an unfilled {0} index in many paths.
 * GetShukeiColumnList and GetKamokubetsuMeisaiColumnMainList fill the index themselves, from the
 * Panel.MitsumoriInitData name list and from the HikakuMototeiKbn member respectively.
 */
using K_ESCOMPASS_COMMON_LIB.DataObject.DObject;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using K_ESCOMPASS_COMMON_LIB.DataObject.ViewModel;
using K_ESCOMPASS_CLIENT.View;
using SYMETEC_COMMON_LIB.Utility;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;

namespace K_ESCOMPASS_CLIENT.Model
{
    public partial class E010_ShitaMitsumoriControl
    {
        /// <summary>
        /// 下見積画面、比較明細グリッド列用。
        /// </summary>
        /// <returns>比較明細グリッド列</returns>
        public IEnumerable<DObjMitsumoriDefineViewInf> GetMeisaiColumnSubList()
        {
            // These three instances are only the targets of the lambdas passed to GetPropertyName;
            // nothing else in the method reads or changes them.
            UdtIOMeisaiDetail udtDetail = new UdtIOMeisaiDetail();
            VmShitaMitsumoriMeisaiView vmView = new VmShitaMitsumoriMeisaiView();
            VmSplitValue vmSplit = new VmSplitValue();

            // Entries are appended in a fixed order, and the returned sequence keeps that order:
            // 22 definitions in all, 12 of which carry a {0} index placeholder.
            List<DObjMitsumoriDefineViewInf> utlColumnList = new List<DObjMitsumoriDefineViewInf>();

            // name and path are reused for every entry; each Add builds a new definition object
            // from their values at that moment.
            string name = null;
            string path = null;

            name = CommonUtility.GetPropertyName(() => udtDetail.GYOSHA_TN);
            // The path is left as a template with a literal {0} index into GyoshaDetail, followed
            // by a member of UdtIOMeisaiDetail. If the two lookups return GyoshaDetail and
            // GYOSHA_TN, the path becomes GyoshaDetail[{0}].GYOSHA_TN.
            path = CommonUtility.GetPropertyName(() => vmView.GyoshaDetail) + "[{0}]." + CommonUtility.GetPropertyName(() => udtDetail.GYOSHA_TN);
            utlColumnList.Add(new DObjMitsumoriDefineViewInf() { Name = name, Path = path });

            name = CommonUtility.GetPropertyName(() => udtDetail.KEIHI_RT);
            path = CommonUtility.GetPropertyName(() => vmView.GyoshaDetail) + "[{0}]." + CommonUtility.GetPropertyName(() => udtDetail.KEIHI_RT);
            utlColumnList.Add(new DObjMitsumoriDefineViewInf() { Name = name, Path = path });

            name = CommonUtility.GetPropertyName(() => udtDetail.KEIHIKOMI_TN);
            path = CommonUtility.GetPropertyName(() => vmView.GyoshaDetail) + "[{0}]." + CommonUtility.GetPropertyName(() => udtDetail.KEIHIKOMI_TN);
            utlColumnList.Add(new DObjMitsumoriDefineViewInf() { Name = name, Path = path });

            name = CommonUtility.GetPropertyName(() => udtDetail.KIBO_KAKE_RT);
            path = CommonUtility.GetPropertyName(() => vmView.GyoshaDetail) + "[{0}]." + CommonUtility.GetPropertyName(() => udtDetail.KIBO_KAKE_RT);
            utlColumnList.Add(new DObjMitsumoriDefineViewInf() { Name = name, Path = path });

            name = CommonUtility.GetPropertyName(() => udtDetail.KIBO_TN);
            path = CommonUtility.GetPropertyName(() => vmView.GyoshaDetail) + "[{0}]." + CommonUtility.GetPropertyName(() => udtDetail.KIBO_TN);
            utlColumnList.Add(new DObjMitsumoriDefineViewInf() { Name = name, Path = path });

            name = CommonUtility.GetPropertyName(() => udtDetail.SATEI_KAKE_RT);
            path = CommonUtility.GetPropertyName(() => vmView.GyoshaDetail) + "[{0}]." + CommonUtility.GetPropertyName(() => udtDetail.SATEI_KAKE_RT);
            utlColumnList.Add(new DObjMitsumoriDefineViewInf() { Name = name, Path = path });

            name = CommonUtility.GetPropertyName(() => udtDetail.SATEI_TN);
            path = CommonUtility.GetPropertyName(() => vmView.GyoshaDetail) + "[{0}]." + CommonUtility.GetPropertyName(() => udtDetail.SATEI_TN);
            utlColumnList.Add(new DObjMitsumoriDefineViewInf() { Name = name, Path = path });

            // The Name is a literal here, unlike the entries above, because the path goes through
            // SateiKingaku and the DecimalValue member of VmSplitValue rather than through a
            // UdtIOMeisaiDetail property.
            name = "SATEI_KINGAKU";
            path = CommonUtility.GetPropertyName(() => vmView.SateiKingaku) + "[{0}]." + CommonUtility.GetPropertyName(() => vmSplit.DecimalValue);
            utlColumnList.Add(new DObjMitsumoriDefineViewInf() { Name = name, Path = path });

            name = CommonUtility.GetPropertyName(() => udtDetail.MITSUMORI_COMMENT);
            path = CommonUtility.GetPropertyName(() => vmView.GyoshaDetail) + "[{0}]." + CommonUtility.GetPropertyName(() => udtDetail.MITSUMORI_COMMENT);
            utlColumnList.Add(new DObjMitsumoriDefineViewInf() { Name = name, Path = path });
            
            //非表示列
            name = "NOT_INPUT_1";
            // Unlike the GyoshaDetail columns, these paths have no index and point straight at a
            // view property.
            path = CommonUtility.GetPropertyName(() => vmView.NotInput1);
            utlColumnList.Add(new DObjMitsumoriDefineViewInf() { Name = name, Path = path });

            name = "NOT_INPUT_2";
            path = CommonUtility.GetPropertyName(() => vmView.NotInput2);
            utlColumnList.Add(new DObjMitsumoriDefineViewInf() { Name = name, Path = path });

            name = "SATEI_KINGAKU_TOTAL";
            path = CommonUtility.GetPropertyName(() => vmView.SateiKingakuTotal);
            utlColumnList.Add(new DObjMitsumoriDefineViewInf() { Name = name, Path = path });

            name = "GYOSHA_NAME";
            path = CommonUtility.GetPropertyName(() => vmView.GyoshaName);
            utlColumnList.Add(new DObjMitsumoriDefineViewInf() { Name = name, Path = path });

            name = "GYOSHA_KINGAKU_TOTAL";
            path = CommonUtility.GetPropertyName(() => vmView.GyoshaKgTotal);
            utlColumnList.Add(new DObjMitsumoriDefineViewInf() { Name = name, Path = path });

            // Like SATEI_KINGAKU, this column is an indexed list of VmSplitValue read through
            // DecimalValue, with the {0} still unfilled. Each *_KG column below follows the same
            // pattern and sits next to a non-indexed *_TOTAL column.
            name = "GYOSHA_KG";
            path = CommonUtility.GetPropertyName(() => vmView.GyoshaKg) + "[{0}]." + CommonUtility.GetPropertyName(() => vmSplit.DecimalValue);
            utlColumnList.Add(new DObjMitsumoriDefineViewInf() { Name = name, Path = path });

            name = "KEIHIKOMI_KINGAKU_TOTAL";
            path = CommonUtility.GetPropertyName(() => vmView.KeihikomiKgTotal);
            utlColumnList.Add(new DObjMitsumoriDefineViewInf() { Name = name, Path = path });

            name = "KEIHIKOMI_KG";
            path = CommonUtility.GetPropertyName(() => vmView.KeihikomiKg) + "[{0}]." + CommonUtility.GetPropertyName(() => vmSplit.DecimalValue);
            utlColumnList.Add(new DObjMitsumoriDefineViewInf() { Name = name, Path = path });

            name = "KIBO_KINGAKU_TOTAL";
            path = CommonUtility.GetPropertyName(() => vmView.KiboKgTotal);
            utlColumnList.Add(new DObjMitsumoriDefineViewInf() { Name = name, Path = path });

            name = "KIBO_KG";
            path = CommonUtility.GetPropertyName(() => vmView.KiboKg) + "[{0}]." + CommonUtility.GetPropertyName(() => vmSplit.DecimalValue);
            utlColumnList.Add(new DObjMitsumoriDefineViewInf() { Name = name, Path = path });
            
            name = "NOT_INPUT_3";
            path = CommonUtility.GetPropertyName(() => vmView.NotInput3);
            utlColumnList.Add(new DObjMitsumoriDefineViewInf() { Name = name, Path = path });

            name = "NOT_INPUT_4";
            path = CommonUtility.GetPropertyName(() => vmView.NotInput4);
            utlColumnList.Add(new DObjMitsumoriDefineViewInf() { Name = name, Path = path });

            name = "NOT_INPUT_5";
            path = CommonUtility.GetPropertyName(() => vmView.NotInput5);
            utlColumnList.Add(new DObjMitsumoriDefineViewInf() { Name = name, Path = path });

            // The List itself is returned, typed as IEnumerable, with no copy made.
            return utlColumnList;
        }
        
        /// <summary>
        /// 下見積画面、比較科目別集計グリッド列
        /// </summary>
        public IEnumerable<DObjMitsumoriDefineViewInf> GetShukeiColumnList()
        {
            // udtShukei and vmView are used only as lambda targets for GetPropertyName.
            UdtKamokubetsuShukeiListRet udtShukei = new UdtKamokubetsuShukeiListRet();
            VmShitaMitsumoriKamokubetsuShukieiView vmView = new VmShitaMitsumoriKamokubetsuShukieiView();
            List<DObjMitsumoriDefineViewInf> utlColumnList = new List<DObjMitsumoriDefineViewInf>();

            string name = null;
            string path = null;
            string formatStr = null;
            string parName = null;
            // formatStr is a prefix template indexing HikakuMotoShukei. Every string.Format call
            // below fills its {0} immediately, so unlike GetMeisaiColumnSubList this method
            // returns finished paths.
            formatStr = CommonUtility.GetPropertyName(() => vmView.HikakuMotoShukei) + "[{0}].";

            // For the fixed columns, MakeColumnName receives null as the third argument, where the
            // per-name loop below passes a master code.
            name = E010_MitsumoriCommon.MakeColumnName("KAMOKUBETSU", "MEISAI_NM", null);
            parName = CommonUtility.GetPropertyName(() => vmView.MeisaiName);
            // MeisaiName binds directly on the view without an index.
            path = parName;
            utlColumnList.Add(new DObjMitsumoriDefineViewInf() { Name = name, Path = path });

            name = E010_MitsumoriCommon.MakeColumnName("KAMOKUBETSU", "TEKIYO_NM", null);
            parName = CommonUtility.GetPropertyName(() => udtShukei.TEKIYO_NM);
            // The TEKIYO_NM column is always bound to HikakuMotoShukei element 0, whatever names
            // the loop adds.
            path = string.Format(formatStr, 0) + parName;
            utlColumnList.Add(new DObjMitsumoriDefineViewInf() { Name = name, Path = path }); 

            // Only entries with CATEGORY_NO 1 are used, sorted by DISP_NO, and each adds four
            // columns. The result therefore holds 2 + 4n definitions: three matching entries give
            // 14, none gives just the two fixed columns. This line reads
            // Panel.MitsumoriInitData.HanyoNameList, so that data must be loaded before the call.
            foreach (var hanyo in Panel.MitsumoriInitData.HanyoNameList.Where(A => A.CATEGORY_NO == 1).OrderBy(A => A.DISP_NO).ToList())
            {
                // HANYO_MEISHO_KBN is nullable. string.Format renders a null argument as an empty
                // string, which would give an empty index in the path.
                int? masterKbn = hanyo.HANYO_MEISHO_KBN;

                name = E010_MitsumoriCommon.MakeColumnName("KAMOKUBETSU", "MEISAI_SU", masterKbn);
                parName = CommonUtility.GetPropertyName(() => udtShukei.SURYO);
                // With masterKbn 2, the path is HikakuMotoShukei[2]. followed by the SURYO member
                // name. The TANI_NM, TANKA and SHUKEI_KG paths below use the same index, so all
                // four columns for one entry read the same element.
                path = string.Format(formatStr, masterKbn) + parName;
                utlColumnList.Add(new DObjMitsumoriDefineViewInf() { Name = name, Path = path });

                name = E010_MitsumoriCommon.MakeColumnName("KAMOKUBETSU", "TANI_NM", masterKbn);
                parName = CommonUtility.GetPropertyName(() => udtShukei.TANI_NM);
                path = string.Format(formatStr, masterKbn) + parName;
                utlColumnList.Add(new DObjMitsumoriDefineViewInf() { Name = name, Path = path });

                name = E010_MitsumoriCommon.MakeColumnName("KAMOKUBETSU", "MEISAI_TN", masterKbn);
                parName = CommonUtility.GetPropertyName(() => udtShukei.TANKA);
                path = string.Format(formatStr, masterKbn) + parName;
                utlColumnList.Add(new DObjMitsumoriDefineViewInf() { Name = name, Path = path });

                name = E010_MitsumoriCommon.MakeColumnName("KAMOKUBETSU", "MEISAI_KG", masterKbn);
                parName = CommonUtility.GetPropertyName(() => udtShukei.SHUKEI_KG);
                path = string.Format(formatStr, masterKbn) + parName;
                utlColumnList.Add(new DObjMitsumoriDefineViewInf() { Name = name, Path = path });
            }

            // Column order follows DISP_NO within each group of four, after the two fixed columns.
            return utlColumnList;
        }

        /// <summary>
        ///  下見積画面 科目別明細グリッド列
        /// </summary>
        public IEnumerable<DObjMitsumoriDefineViewInf> GetKamokubetsuMeisaiColumnMainList()
        {
            UdtKamokubetsuShitaMitsumoriMeisai UdtInf = new UdtKamokubetsuShitaMitsumoriMeisai();
            UdtIOMeisaiTekiyo udtTekiyo = new UdtIOMeisaiTekiyo();
            VmShitaMitsumoriKamokuMeisaiView vmView = new VmShitaMitsumoriKamokuMeisaiView();

            List<DObjMitsumoriDefineViewInf> utlColumnList = new List<DObjMitsumoriDefineViewInf>();

            string name = null;
            string path = null;
            // The template indexes UdtIOMeisaiInf. The member name is appended before formatting,
            // so the whole string goes through string.Format once.
            string formatStr = CommonUtility.GetPropertyName(() => vmView.UdtIOMeisaiInf) + "[{0}].";

            name = "BUI_NM";
            // The index comes from HikakuMototeiKbn, a member of this class, so every indexed
            // column in this grid reads the same element of UdtIOMeisaiInf. The column named
            // BUI_NM binds to the AFTER_BUI_NM member.
            path = string.Format(formatStr + CommonUtility.GetPropertyName(() => UdtInf.AFTER_BUI_NM), HikakuMototeiKbn);
            utlColumnList.Add(new DObjMitsumoriDefineViewInf() { Name = name, Path = path });

            name = "MEISAI_NM";
            path = string.Format(formatStr + CommonUtility.GetPropertyName(() => UdtInf.AFTER_MEISAI_NM), HikakuMototeiKbn);
            utlColumnList.Add(new DObjMitsumoriDefineViewInf() { Name = name, Path = path });

            name = "TEKIYO_NM_UPPER";
            // The two TEKIYO_NM columns use a plain dotted path from HikakuMotoTekiyoUpper or
            // HikakuMotoTekiyoLower to the TEKIYO_NM member of UdtIOMeisaiTekiyo, with no index.
            path = string.Format("{0}.{1}", CommonUtility.GetPropertyName(() => vmView.HikakuMotoTekiyoUpper), CommonUtility.GetPropertyName(() => udtTekiyo.TEKIYO_NM));
            utlColumnList.Add(new DObjMitsumoriDefineViewInf() { Name = name, Path = path });

            name = "TEKIYO_NM_LOWER";
            path = string.Format("{0}.{1}", CommonUtility.GetPropertyName(() => vmView.HikakuMotoTekiyoLower), CommonUtility.GetPropertyName(() => udtTekiyo.TEKIYO_NM));
            utlColumnList.Add(new DObjMitsumoriDefineViewInf() { Name = name, Path = path });

            // Here the Name comes from GetPropertyName on MEISAI_SU rather than a literal, and the
            // path uses the same member.
            name = CommonUtility.GetPropertyName(() => UdtInf.MEISAI_SU);
            path = string.Format(formatStr + CommonUtility.GetPropertyName(() => UdtInf.MEISAI_SU), HikakuMototeiKbn);
            utlColumnList.Add(new DObjMitsumoriDefineViewInf() { Name = name, Path = path });

            name = "TANI_NM";
            // The column is named TANI_NM but binds to AFTER_TANI_NM, matching the BUI_NM and
            // MEISAI_NM columns above.
            path = string.Format(formatStr + CommonUtility.GetPropertyName(() => UdtInf.AFTER_TANI_NM), HikakuMototeiKbn);
            utlColumnList.Add(new DObjMitsumoriDefineViewInf() { Name = name, Path = path });

            name = "SAIYO_GYOSHA_NAME";
            // SaiyoGyoshaName binds directly on the view with no index.
            path = CommonUtility.GetPropertyName(() => vmView.SaiyoGyoshaName);
            utlColumnList.Add(new DObjMitsumoriDefineViewInf() { Name = name, Path = path });

            // The returned sequence holds seven definitions in a fixed order.
            return utlColumnList;
        }

    }
}
