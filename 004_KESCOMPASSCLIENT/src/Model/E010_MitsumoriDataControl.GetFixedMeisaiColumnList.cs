/*
 * Builds the fixed part of the estimate detail display definition: a list of entries, each pairing
 * a column Name taken from a data-type property with a binding Path into the detail view model.
 * The one method picks one of three column sets by the application's OptionCode. Paths are put
 * together from view-model property names, an indexer built from UnderMototeiKbn or
 * UpperMototeiKbn, and the SplitValue property name. Some entries get a null Path, and the list is
 * built fresh on each call, so it reflects UnderMototeiKbn, UpperMototeiKbn and
 * ViewModel.IsCheckTwoRecordWork at that moment.
 */
using System.Collections.Generic;
using System.Windows;
using SYMETEC_CLIENT_CUSTOM;
using SYMETEC_COMMON_LIB.Utility;

using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using K_ESCOMPASS_COMMON_LIB.DataObject.ViewModel;
using K_ESCOMPASS_CLIENT_LIB.Constant;

using System.Linq.Expressions;
using K_ESCOMPASS_COMMON_LIB.DataObject;
using K_ESCOMPASS_COMMON_LIB.DataObject.DObject;

namespace K_ESCOMPASS_CLIENT.Model
{
    /// <summary>
    /// 明細の表示情報を管理するクラス
    /// </summary>
    public partial class E010_MitsumoriDataControl
    {
        #region メソッド

        #region 共通

        /// <summary>
        /// 定義の固定バインド部分を作成する
        /// </summary>
        /// <returns>表示定義リスト</returns>
        public IEnumerable<DObjMitsumoriDefineViewInf> GetFixedMeisaiColumnList()
        {
            // These instances appear only inside the property lambdas below, where they give
            // GetPropertyName a target to read a property name from; their field values play no
            // part.
            var udtInf = new UdtIOMeisaiInf();
            var udtDetail = new UdtIOMeisaiDetail();
            var udtTekiyo = new UdtIOMeisaiTekiyo();
            var vmMei = new VmMeisaiView();
            var vmVal = new VmSplitValue();
            // Path prefixes for the binding strings; splitValuePath is appended after an indexer
            // so the path reaches the SplitValue property of the indexed element.
            var meisaiKihonPath = CommonUtility.GetPropertyName(() => vmMei.MeisaiKihon);
            var meisaiDetailPath = CommonUtility.GetPropertyName(() => vmMei.MeisaiDetail);
            var meisaiTekiyoPath = CommonUtility.GetPropertyName(() => vmMei.MeisaiTekiyo);
            var splitValuePath = CommonUtility.GetPropertyName(() => vmVal.SplitValue);

            // Entries are appended in a fixed order within each branch, and the caller receives
            // them in that order.
            var fieldList = new List<DObjMitsumoriDefineViewInf>();

            // name and path are reassigned for every entry; each new entry keeps the string it was
            // given, so later reassignment leaves earlier entries unchanged.
            var name = (string)null;
            var path = (string)null;
            // The cast needs Application.Current to be an App instance; any other type throws
            // InvalidCastException. The tellador branch adds 16 entries, belnolia adds 9, and any
            // other OptionCode adds 7.
            if (((App)Application.Current).OptionCode == ClientConstant.OPT_CODE.tellador)
            {
                // エコム基本情報.明細属性区分名
                name = CommonUtility.GetPropertyName(() => udtInf.MEISAI_ZOKUSEI_KBN_NM);
                // A separate VmMeisaiView serves only as the lambda target; the path is the bare
                // property name with no prefix or indexer.
                var vmView = new VmMeisaiView();
                path = CommonUtility.GetPropertyName(() => vmView.MeisaiZokuseiKeiKbnNm);
                fieldList.Add(new DObjMitsumoriDefineViewInf { Name = name, Path = path });

                // エコム明細内訳.明細金内訳区分名
                name = CommonUtility.GetPropertyName(() => udtDetail.MEISAI_KIN_UCHI_KBN_NM);
                // Example: if the detail prefix comes back as MeisaiDetail and UnderMototeiKbn
                // formats as 1, the path reads MeisaiDetail[1].MEISAI_KIN_UCHI_KBN_NM; the indexer
                // text is whatever string form UnderMototeiKbn has in the interpolation.
                path = meisaiDetailPath + $"[{UnderMototeiKbn}]." + name;
                fieldList.Add(new DObjMitsumoriDefineViewInf { Name = name, Path = path });

                // エコム明細内訳.明細名,見積登録.明細名
                name = CommonUtility.GetPropertyName(() => udtDetail.MEISAI_NM);
                // Name stays the MEISAI_NM property name, but the path ends at SplitValue of the
                // indexed MeisaiName element, not at MEISAI_NM.
                path = CommonUtility.GetPropertyName(() => vmMei.MeisaiName) + $"[{UnderMototeiKbn}]." + splitValuePath;
                fieldList.Add(new DObjMitsumoriDefineViewInf { Name = name, Path = path });

                // エコム明細摘要.摘要名,見積登録.摘要名
                name = CommonUtility.GetPropertyName(() => udtTekiyo.TEKIYO_NM);
                // Unlike the name column, the tekiyo path ends with the TEKIYO_NM property name
                // itself rather than SplitValue.
                path = CommonUtility.GetPropertyName(() => vmMei.MeisaiTekiyo) + $"[{UnderMototeiKbn}]." + name;
                fieldList.Add(new DObjMitsumoriDefineViewInf { Name = name, Path = path });

                // エコム明細内訳.単位名
                name = CommonUtility.GetPropertyName(() => udtDetail.TANI_NM);
                // In this branch TANI_NM comes before MEISAI_SU; the other two branches add
                // MEISAI_SU first, so the column order depends on the option.
                path = meisaiDetailPath + $"[{UnderMototeiKbn}]." + name;
                fieldList.Add(new DObjMitsumoriDefineViewInf { Name = name, Path = path });

                // エコム明細内訳.明細数率
                name = CommonUtility.GetPropertyName(() => udtDetail.MEISAI_SU_RT);
                // The path is set only when IsCheckTwoRecordWork compares equal to true; false, or
                // null if the property is nullable, leaves Path null. It goes through W1_DETAIL
                // with no indexer.
                path = ViewModel.IsCheckTwoRecordWork == true ? CommonUtility.GetPropertyName(() => vmMei.W1_DETAIL) + "." + name : null;
                fieldList.Add(new DObjMitsumoriDefineViewInf { Name = name, Path = path });

                // エコム明細内訳.明細数
                name = CommonUtility.GetPropertyName(() => udtDetail.MEISAI_SU);
                path = meisaiDetailPath + $"[{UnderMototeiKbn}]." + name;
                fieldList.Add(new DObjMitsumoriDefineViewInf { Name = name, Path = path });

                // エコム明細内訳.単価掛率
                name = CommonUtility.GetPropertyName(() => udtDetail.TNKA_KAKE_RT);
                // Same rule as the rate column above: a W1_DETAIL path only when
                // IsCheckTwoRecordWork is true, otherwise null.
                path = ViewModel.IsCheckTwoRecordWork == true ? CommonUtility.GetPropertyName(() => vmMei.W1_DETAIL) + "." + name : null;
                fieldList.Add(new DObjMitsumoriDefineViewInf { Name = name, Path = path });

                // エコム明細内訳.単価
                name = CommonUtility.GetPropertyName(() => udtDetail.MEISAI_TN);
                path = meisaiDetailPath + $"[{UnderMototeiKbn}]." + name;
                fieldList.Add(new DObjMitsumoriDefineViewInf { Name = name, Path = path });

                // エコム明細内訳.金額
                name = CommonUtility.GetPropertyName(() => udtDetail.MEISAI_KG);
                path = meisaiDetailPath + $"[{UnderMototeiKbn}]." + name;
                fieldList.Add(new DObjMitsumoriDefineViewInf { Name = name, Path = path });

                // 見積登録.差額
                name = CommonUtility.GetPropertyName(() => vmMei.SAGAKU);
                // SAGAKU gets a null Path, so this entry carries only its Name.
                path = null;
                fieldList.Add(new DObjMitsumoriDefineViewInf { Name = name, Path = path });

                // エコム明細内訳.明細備考
                name = CommonUtility.GetPropertyName(() => udtDetail.MEISAI_BIKO);
                // Two entries share the MEISAI_BIKO name and differ only by SagyoKbn and the
                // indexer, Upper first and then Under. A consumer that looks entries up by Name
                // alone will find two matches.
                path = CommonUtility.GetPropertyName(() => vmMei.MeisaiBiko) + $"[{UpperMototeiKbn}]." + splitValuePath;
                fieldList.Add(new DObjMitsumoriDefineViewInf { Name = name, Path = path, SagyoKbn = UpperMototeiKbn, });

                // エコム明細内訳.明細備考
                name = CommonUtility.GetPropertyName(() => udtDetail.MEISAI_BIKO);
                path = CommonUtility.GetPropertyName(() => vmMei.MeisaiBiko) + $"[{UnderMototeiKbn}]." + splitValuePath;
                fieldList.Add(new DObjMitsumoriDefineViewInf { Name = name, Path = path, SagyoKbn = UnderMototeiKbn, });

                // エコム基本情報.コメント
                name = CommonUtility.GetPropertyName(() => udtInf.MEISAI_COMMENT);
                // Kihon entries have no indexer: the path is the kihon prefix, a dot, then the
                // property name.
                path = meisaiKihonPath + "." + name;
                fieldList.Add(new DObjMitsumoriDefineViewInf { Name = name, Path = path });

                // エコム基本情報.コメント2
                name = CommonUtility.GetPropertyName(() => udtInf.MEISAI_COMMENT_2);
                path = meisaiKihonPath + "." + name;
                fieldList.Add(new DObjMitsumoriDefineViewInf { Name = name, Path = path });

                // 評定坪単価
                name = CommonUtility.GetPropertyName(() => vmMei.HOTEI_TSUBO_TN);
                // HOTEI_TSUBO_TN is taken from the view model, not a data type, and like SAGAKU it
                // gets a null Path.
                path = null;
                fieldList.Add(new DObjMitsumoriDefineViewInf { Name = name, Path = path });
            }
            else if (((App)Application.Current).OptionCode == ClientConstant.OPT_CODE.belnolia)
            {
                // エコム基本情報.協力業者
                name = CommonUtility.GetPropertyName(() => udtInf.KYOURYOKU_GYOUSHA_NO);
                // Both KYOURYOKU_GYOUSHA entries bind through the kihon prefix with no indexer, in
                // the same way as the comment columns of the first branch.
                path = meisaiKihonPath + "." + name;
                fieldList.Add(new DObjMitsumoriDefineViewInf { Name = name, Path = path });
                name = CommonUtility.GetPropertyName(() => udtInf.KYOURYOKU_GYOUSHA_NM);
                path = meisaiKihonPath + "." + name;
                fieldList.Add(new DObjMitsumoriDefineViewInf { Name = name, Path = path });

                // エコム明細内訳.明細名,見積登録.明細名
                name = CommonUtility.GetPropertyName(() => udtDetail.MEISAI_NM);
                path = CommonUtility.GetPropertyName(() => vmMei.MeisaiName) + $"[{UnderMototeiKbn}]." + splitValuePath;
                fieldList.Add(new DObjMitsumoriDefineViewInf { Name = name, Path = path });

                // エコム明細摘要.摘要名,見積登録.摘要名
                name = CommonUtility.GetPropertyName(() => udtTekiyo.TEKIYO_NM);
                path = CommonUtility.GetPropertyName(() => vmMei.MeisaiTekiyo) + $"[{UnderMototeiKbn}]." + name;
                fieldList.Add(new DObjMitsumoriDefineViewInf { Name = name, Path = path });

                // エコム明細内訳.明細数 
                name = CommonUtility.GetPropertyName(() => udtDetail.MEISAI_SU);
                // The MeisaiDetail prefix is read again here from the same property lambda rather
                // than taken from meisaiDetailPath.
                path = CommonUtility.GetPropertyName(() => vmMei.MeisaiDetail) + $"[{UnderMototeiKbn}]." + name;
                fieldList.Add(new DObjMitsumoriDefineViewInf { Name = name, Path = path });

                // エコム明細内訳.単位名
                name = CommonUtility.GetPropertyName(() => udtDetail.TANI_NM);
                path = CommonUtility.GetPropertyName(() => vmMei.MeisaiDetail) + $"[{UnderMototeiKbn}]." + name;
                fieldList.Add(new DObjMitsumoriDefineViewInf { Name = name, Path = path });

                // エコム明細内訳.単価
                name = CommonUtility.GetPropertyName(() => udtDetail.MEISAI_TN);
                path = CommonUtility.GetPropertyName(() => vmMei.MeisaiDetail) + $"[{UnderMototeiKbn}]." + name;
                fieldList.Add(new DObjMitsumoriDefineViewInf { Name = name, Path = path });

                // エコム明細内訳.金額
                name = CommonUtility.GetPropertyName(() => udtDetail.MEISAI_KG);
                path = CommonUtility.GetPropertyName(() => vmMei.MeisaiDetail) + $"[{UnderMototeiKbn}]." + name;
                fieldList.Add(new DObjMitsumoriDefineViewInf { Name = name, Path = path });

                // エコム明細内訳.明細備考
                name = CommonUtility.GetPropertyName(() => udtDetail.MEISAI_BIKO);
                path = CommonUtility.GetPropertyName(() => vmMei.MeisaiBiko) + $"[{UnderMototeiKbn}]." + splitValuePath;
                // Only the Under-indexed MEISAI_BIKO entry is added here, so this branch has no
                // Upper remark column.
                fieldList.Add(new DObjMitsumoriDefineViewInf { Name = name, Path = path, SagyoKbn = UnderMototeiKbn, });
            }
            else
            {
                // エコム明細内訳.明細名,見積登録.明細名
                name = CommonUtility.GetPropertyName(() => udtDetail.MEISAI_NM);
                // The default set is the belnolia set without its two KYOURYOKU_GYOUSHA entries,
                // with the same order and the same paths.
                path = CommonUtility.GetPropertyName(() => vmMei.MeisaiName) + $"[{UnderMototeiKbn}]." + splitValuePath;
                fieldList.Add(new DObjMitsumoriDefineViewInf { Name = name, Path = path });

                // エコム明細摘要.摘要名,見積登録.摘要名
                name = CommonUtility.GetPropertyName(() => udtTekiyo.TEKIYO_NM);
                path = CommonUtility.GetPropertyName(() => vmMei.MeisaiTekiyo) + $"[{UnderMototeiKbn}]." + name;
                fieldList.Add(new DObjMitsumoriDefineViewInf { Name = name, Path = path });

                // エコム明細内訳.明細数 
                name = CommonUtility.GetPropertyName(() => udtDetail.MEISAI_SU);
                path = CommonUtility.GetPropertyName(() => vmMei.MeisaiDetail) + $"[{UnderMototeiKbn}]." + name;
                fieldList.Add(new DObjMitsumoriDefineViewInf { Name = name, Path = path });

                // エコム明細内訳.単位名
                name = CommonUtility.GetPropertyName(() => udtDetail.TANI_NM);
                path = CommonUtility.GetPropertyName(() => vmMei.MeisaiDetail) + $"[{UnderMototeiKbn}]." + name;
                fieldList.Add(new DObjMitsumoriDefineViewInf { Name = name, Path = path });

                // エコム明細内訳.単価
                name = CommonUtility.GetPropertyName(() => udtDetail.MEISAI_TN);
                path = CommonUtility.GetPropertyName(() => vmMei.MeisaiDetail) + $"[{UnderMototeiKbn}]." + name;
                fieldList.Add(new DObjMitsumoriDefineViewInf { Name = name, Path = path });

                // エコム明細内訳.金額
                name = CommonUtility.GetPropertyName(() => udtDetail.MEISAI_KG);
                path = CommonUtility.GetPropertyName(() => vmMei.MeisaiDetail) + $"[{UnderMototeiKbn}]." + name;
                fieldList.Add(new DObjMitsumoriDefineViewInf { Name = name, Path = path });

                // エコム明細内訳.明細備考
                name = CommonUtility.GetPropertyName(() => udtDetail.MEISAI_BIKO);
                path = CommonUtility.GetPropertyName(() => vmMei.MeisaiBiko) + $"[{UnderMototeiKbn}]." + splitValuePath;
                fieldList.Add(new DObjMitsumoriDefineViewInf { Name = name, Path = path, SagyoKbn = UnderMototeiKbn, });

            }
            // The List is returned typed as IEnumerable; because each call builds a new list,
            // separate calls never share entry objects.
            return fieldList;
        }
        # endregion
        # endregion
    }
}
