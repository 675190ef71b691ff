/*
 * Builds the fixed column set for the breakdown table as DObjMitsumoriDefineViewInf entries, each
 * pairing a column Name with a binding-style Path and sometimes a SagyoKbn. Names and path
 * segments come from CommonUtility.GetPropertyName applied to lambdas over throwaway instances, so
 * renaming a referenced property changes the strings. The application's OptionCode picks one of
 * three layouts, and for K18 Panel.ShoriMode picks between two more. Paths are indexed by
 * UnderMototeiKbn, or by UpperMototeiKbn for one remarks column, so both must be set on this
 * instance before the call.
 */
using System;
using System.Collections.Generic;
using System.Linq.Expressions;
using System.Windows;

using K_ESCOMPASS_CLIENT.View;

using K_ESCOMPASS_COMMON_LIB.DataObject.ViewModel;
using K_ESCOMPASS_COMMON_LIB.DataObject.DObject;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;

using SYMETEC_COMMON_LIB.Utility;
using K_ESCOMPASS_CLIENT_LIB.Constant;
using K_ESCOMPASS_CLIENT_LIB.Utility;

namespace K_ESCOMPASS_CLIENT.Model
{
    public partial class E010_MitsumoriDataControl
    {
		#region 列定義関連メソッド

        /// <summary>
        /// 固定の内訳表の列構成を参照します。
        /// </summary>
        /// <returns></returns>
        public IEnumerable<DObjMitsumoriDefineViewInf> GetFixedUchiwakeColumnList()
        {
            // 参照用
            UdtIOUchiwakeInf udtInf = new UdtIOUchiwakeInf();
            // These instances are never populated; they only give the lambdas below something to
            // point at, so each property name is resolved against its declaring type.
            UdtIOUchiwakeDetail udtDetail = new UdtIOUchiwakeDetail();
            UdtIOUchiwakeTekiyo udtTekiyo = new UdtIOUchiwakeTekiyo();
            VmUchiwakeView vmUchi = new VmUchiwakeView();
            VmSplitValue vmVal = new VmSplitValue();

            // プロパティのパスを取っておく
            string parentPath = CommonUtility.GetPropertyName(() => vmUchi.UchiwakeKihon);
            string detailPath = CommonUtility.GetPropertyName(() => vmUchi.UchiwakeDetail);
            string tekiyoPath = CommonUtility.GetPropertyName(() => vmUchi.UchiwakeTekiyo);
            
            // Trailing segment for columns bound through an indexed VmSplitValue collection
            // (UchiwakeName, UchiwakeBiko), appended after the "[index]." part.
            string propertyPath = CommonUtility.GetPropertyName(() => vmVal.SplitValue);
            // Add order is the column order returned to the caller; each branch appends its own
            // fixed sequence.
            List<DObjMitsumoriDefineViewInf> fixedCells = new List<DObjMitsumoriDefineViewInf>();
            // tag and path are reassigned for every column, so each Add must follow its own pair
            // of assignments.
            string tag;
            string path;

            // OptionCode is read from the running App, so the layout is fixed per installation,
            // not per document.
            if (((App)Application.Current).OptionCode == ClientConstant.OPT_CODE.K02)
            {
                // K02 layout, 16 entries. This first column binds directly to a view-model
                // property rather than under parentPath.
                tag = CommonUtility.GetPropertyName(() => udtInf.UCHIWAKE_ZOKUSEI_KBN_NM);
                VmUchiwakeView vmView = new VmUchiwakeView();
                path = CommonUtility.GetPropertyName(() => vmView.UchiwakeZokuseiKeiKbnNm);
                fixedCells.Add(new DObjMitsumoriDefineViewInf { Name = tag, Path = path });

                tag = CommonUtility.GetPropertyName(() => udtInf.UCHIWAKE_SHUBETSU_KBN_NM);
                // Header fields use "parent.field" with no index; assuming GetPropertyName returns
                // the member name, this yields "UchiwakeKihon.UCHIWAKE_SHUBETSU_KBN_NM".
                path = parentPath + "." + tag;
                fixedCells.Add(new DObjMitsumoriDefineViewInf { Name = tag, Path = path });

                tag = CommonUtility.GetPropertyName(() => udtDetail.UCHIWAKE_NM);
                // Indexed path: with UnderMototeiKbn equal to 1 the middle part is "[1].", giving
                // UchiwakeName + "[1]." + SplitValue.
                path = CommonUtility.GetPropertyName(() => vmUchi.UchiwakeName) + String.Format("[{0}].", UnderMototeiKbn) + propertyPath;
                fixedCells.Add(new DObjMitsumoriDefineViewInf { Name = tag, Path = path});
            
                tag = CommonUtility.GetPropertyName(() => udtTekiyo.TEKIYO_NM);
                // Tekiyo columns index into tekiyoPath by UnderMototeiKbn, the same key the detail
                // columns use.
                path = tekiyoPath + String.Format("[{0}].", UnderMototeiKbn) + tag;
                fixedCells.Add(new DObjMitsumoriDefineViewInf { Name = tag, Path = path });

                tag = CommonUtility.GetPropertyName(() => udtDetail.TANI_NM);
                path = detailPath + String.Format("[{0}].", UnderMototeiKbn) + tag;
                fixedCells.Add(new DObjMitsumoriDefineViewInf { Name = tag, Path = path });

                tag = CommonUtility.GetPropertyName(() => udtDetail.UCHIWAKE_SU_RT);
                // Ratio columns get a W1_DETAIL path only when the two-record work check is
                // exactly true; any other value leaves Path null.
                if (ViewModel.IsCheckTwoRecordWork == true) 
                {
                    path = CommonUtility.GetPropertyName(() => vmUchi.W1_DETAIL) + "." + tag;
                }
                else
                {
                    // A null Path still adds the column, so the column count stays the same
                    // whichever way the check goes.
                    path = null;
                }
                fixedCells.Add(new DObjMitsumoriDefineViewInf { Name = tag, Path = path });

                // Quantity comes from the detail collection at UnderMototeiKbn, not from
                // W1_DETAIL.
                tag = CommonUtility.GetPropertyName(() => udtDetail.UCHIWAKE_SU);
                path = detailPath + String.Format("[{0}].", UnderMototeiKbn) + tag;
                fixedCells.Add(new DObjMitsumoriDefineViewInf { Name = tag, Path = path });

                tag = CommonUtility.GetPropertyName(() => udtDetail.UCHIWAKE_TN_RT);
                // Same rule as the quantity ratio above: W1_DETAIL path only when the check is
                // true.
                if (ViewModel.IsCheckTwoRecordWork == true)
                {
                    path = CommonUtility.GetPropertyName(() => vmUchi.W1_DETAIL) + "." + tag;
                }
                else
                {
                    path = null;
                }
                fixedCells.Add(new DObjMitsumoriDefineViewInf { Name = tag, Path = path });

                tag = CommonUtility.GetPropertyName(() => udtDetail.UCHIWAKE_TN);
                path = detailPath + String.Format("[{0}].", UnderMototeiKbn) + tag;
                fixedCells.Add(new DObjMitsumoriDefineViewInf { Name = tag, Path = path });

                tag = CommonUtility.GetPropertyName(() => udtDetail.UCHIWAKE_KG);
                path = detailPath + String.Format("[{0}].", UnderMototeiKbn) + tag;
                fixedCells.Add(new DObjMitsumoriDefineViewInf { Name = tag, Path = path });

                // Name-only entry: Path stays null for this difference column.
                tag = CommonUtility.GetPropertyName(() => vmUchi.SAGAKU);
                path = null;
                fixedCells.Add(new DObjMitsumoriDefineViewInf { Name = tag, Path = path });

                tag = CommonUtility.GetPropertyName(() => udtDetail.UCHIWAKE_BIKO);
                // First of two remarks columns that share the same Name; this one indexes by
                // UpperMototeiKbn and records it in SagyoKbn.
                path = CommonUtility.GetPropertyName(() => vmUchi.UchiwakeBiko) + String.Format("[{0}].", UpperMototeiKbn) + propertyPath;
                fixedCells.Add(new DObjMitsumoriDefineViewInf { Name = tag, Path = path, SagyoKbn = UpperMototeiKbn });

                tag = CommonUtility.GetPropertyName(() => udtDetail.UCHIWAKE_BIKO);
                // Second remarks column, indexed and tagged by UnderMototeiKbn. Only SagyoKbn and
                // the index tell the two entries apart.
                path = CommonUtility.GetPropertyName(() => vmUchi.UchiwakeBiko) + String.Format("[{0}].", UnderMototeiKbn) + propertyPath;
                fixedCells.Add(new DObjMitsumoriDefineViewInf { Name = tag, Path = path, SagyoKbn = UnderMototeiKbn });

                tag = CommonUtility.GetPropertyName(() => udtInf.UCHIWAKE_COMMENT);
                // Both comment fields bind to the header, unindexed.
                path = parentPath + "." + tag;
                fixedCells.Add(new DObjMitsumoriDefineViewInf { Name = tag, Path = path });

                tag = CommonUtility.GetPropertyName(() => udtInf.UCHIWAKE_COMMENT_2);
                path = parentPath + "." + tag;
                fixedCells.Add(new DObjMitsumoriDefineViewInf { Name = tag, Path = path });

                // Last K02 column, added with a null Path like the difference column.
                tag = CommonUtility.GetPropertyName(() => vmUchi.HOTEI_TSUBO_TN);
                path = null;
                fixedCells.Add(new DObjMitsumoriDefineViewInf { Name = tag, Path = path });
            }
            else if (((App)Application.Current).OptionCode == ClientConstant.OPT_CODE.K18)
            {
                // K18 layout. The GYOUSHABETSU mode gets a 4-column list; every other mode gets 9
                // columns.
                if (Panel.ShoriMode == E010_MitsumoriCommon.SHORI_MODE.GYOUSHABETSU)
                {
                    // The three header columns here use the unindexed "parent.field" form.
                    tag = CommonUtility.GetPropertyName(() => udtInf.UCHIWAKE_SHUBETSU_KBN_NM);
                    path = parentPath + "." + tag;
                    fixedCells.Add(new DObjMitsumoriDefineViewInf { Name = tag, Path = path });

                    tag = CommonUtility.GetPropertyName(() => udtInf.KYOURYOKU_GYOUSHA_NO);
                    path = parentPath + "." + tag;
                    fixedCells.Add(new DObjMitsumoriDefineViewInf { Name = tag, Path = path });

                    tag = CommonUtility.GetPropertyName(() => udtInf.KYOURYOKU_GYOUSHA_NM);
                    path = parentPath + "." + tag;
                    fixedCells.Add(new DObjMitsumoriDefineViewInf { Name = tag, Path = path });

                    tag = CommonUtility.GetPropertyName(() => udtDetail.UCHIWAKE_KG);
                    // The amount is the only detail column in this mode, still indexed by
                    // UnderMototeiKbn.
                    path = detailPath + String.Format("[{0}].", UnderMototeiKbn) + tag;
                    fixedCells.Add(new DObjMitsumoriDefineViewInf { Name = tag, Path = path });
                }
                else
                {
                    // Non-GYOUSHABETSU K18 layout: the two KYOURYOKU_GYOUSHA header columns, then
                    // the same seven columns and order as the default layout.
                    tag = CommonUtility.GetPropertyName(() => udtInf.KYOURYOKU_GYOUSHA_NO);
                    path = parentPath + "." + tag;
                    fixedCells.Add(new DObjMitsumoriDefineViewInf { Name = tag, Path = path });

                    tag = CommonUtility.GetPropertyName(() => udtInf.KYOURYOKU_GYOUSHA_NM);
                    path = parentPath + "." + tag;
                    fixedCells.Add(new DObjMitsumoriDefineViewInf { Name = tag, Path = path });

                    tag = CommonUtility.GetPropertyName(() => udtDetail.UCHIWAKE_NM);
                    // Same UchiwakeName[UnderMototeiKbn].SplitValue form as in the K02 layout.
                    path = CommonUtility.GetPropertyName(() => vmUchi.UchiwakeName) + String.Format("[{0}].", UnderMototeiKbn) + propertyPath;
                    fixedCells.Add(new DObjMitsumoriDefineViewInf { Name = tag, Path = path });

                    tag = CommonUtility.GetPropertyName(() => udtTekiyo.TEKIYO_NM);
                    path = tekiyoPath + String.Format("[{0}].", UnderMototeiKbn) + tag;
                    fixedCells.Add(new DObjMitsumoriDefineViewInf { Name = tag, Path = path });

                    // 参照するテーブルは詳細。
                    tag = CommonUtility.GetPropertyName(() => udtDetail.UCHIWAKE_SU);
                    // In this layout quantity comes before unit name, the reverse of the K02
                    // order.
                    path = detailPath + String.Format("[{0}].", UnderMototeiKbn) + tag;
                    fixedCells.Add(new DObjMitsumoriDefineViewInf { Name = tag, Path = path });

                    // ここも一単位系
                    tag = CommonUtility.GetPropertyName(() => udtDetail.TANI_NM);
                    path = detailPath + String.Format("[{0}].", UnderMototeiKbn) + tag;
                    fixedCells.Add(new DObjMitsumoriDefineViewInf { Name = tag, Path = path });

                    // 単価
                    tag = CommonUtility.GetPropertyName(() => udtDetail.UCHIWAKE_TN);
                    path = detailPath + String.Format("[{0}].", UnderMototeiKbn) + tag;
                    fixedCells.Add(new DObjMitsumoriDefineViewInf { Name = tag, Path = path });
                    
                    // ここの単価・金額列も詳細から
                    tag = CommonUtility.GetPropertyName(() => udtDetail.UCHIWAKE_KG);
                    path = detailPath + String.Format("[{0}].", UnderMototeiKbn) + tag;
                    fixedCells.Add(new DObjMitsumoriDefineViewInf { Name = tag, Path = path });

                    tag = CommonUtility.GetPropertyName(() => udtDetail.UCHIWAKE_BIKO);
                    path = CommonUtility.GetPropertyName(() => vmUchi.UchiwakeBiko) + String.Format("[{0}].", UnderMototeiKbn) + propertyPath;
                    // Only remarks columns set SagyoKbn; here it is UnderMototeiKbn, matching the
                    // index in the path.
                    fixedCells.Add(new DObjMitsumoriDefineViewInf { Name = tag, Path = path, SagyoKbn = UnderMototeiKbn });
                }
            }
            else
            {

                // 内訳名
                tag = CommonUtility.GetPropertyName(() => udtDetail.UCHIWAKE_NM);
                // Default layout for any other OptionCode: 7 columns, all indexed by
                // UnderMototeiKbn, with no header or ratio columns.
                path = CommonUtility.GetPropertyName(() => vmUchi.UchiwakeName) + String.Format("[{0}].", UnderMototeiKbn) + propertyPath;
                fixedCells.Add(new DObjMitsumoriDefineViewInf { Name = tag, Path = path });

                // 摘要名
                tag = CommonUtility.GetPropertyName(() => udtTekiyo.TEKIYO_NM);
                path = tekiyoPath + String.Format("[{0}].", UnderMototeiKbn) + tag;
                fixedCells.Add(new DObjMitsumoriDefineViewInf { Name = tag, Path = path });

                // 参照するテーブルは詳細。
                tag = CommonUtility.GetPropertyName(() => udtDetail.UCHIWAKE_SU);
                // Quantity, unit name, unit price and amount all read the detail entry at the same
                // index.
                path = detailPath + String.Format("[{0}].", UnderMototeiKbn) + tag;
                fixedCells.Add(new DObjMitsumoriDefineViewInf { Name = tag, Path = path });

                // ここも一単位系
                tag = CommonUtility.GetPropertyName(() => udtDetail.TANI_NM);
                path = detailPath + String.Format("[{0}].", UnderMototeiKbn) + tag;
                fixedCells.Add(new DObjMitsumoriDefineViewInf { Name = tag, Path = path });

                // 単価
                tag = CommonUtility.GetPropertyName(() => udtDetail.UCHIWAKE_TN);
                path = detailPath + String.Format("[{0}].", UnderMototeiKbn) + tag;
                fixedCells.Add(new DObjMitsumoriDefineViewInf { Name = tag, Path = path });

                // ここの単価・金額列も詳細から
                tag = CommonUtility.GetPropertyName(() => udtDetail.UCHIWAKE_KG);
                path = detailPath + String.Format("[{0}].", UnderMototeiKbn) + tag;
                fixedCells.Add(new DObjMitsumoriDefineViewInf { Name = tag, Path = path });

                tag = CommonUtility.GetPropertyName(() => udtDetail.UCHIWAKE_BIKO);
                // The default layout has a single remarks column, tagged with UnderMototeiKbn.
                path = CommonUtility.GetPropertyName(() => vmUchi.UchiwakeBiko) + String.Format("[{0}].", UnderMototeiKbn) + propertyPath;
                fixedCells.Add(new DObjMitsumoriDefineViewInf { Name = tag, Path = path, SagyoKbn = UnderMototeiKbn });
            }


            // Every path yields a non-empty list: 16, 4, 9 or 7 entries.
            return fixedCells;
        }
		#endregion

	}
}
