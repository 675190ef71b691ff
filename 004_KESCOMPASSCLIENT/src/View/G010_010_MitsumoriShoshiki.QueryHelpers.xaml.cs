/*
 * Supplies the key selectors, group builders, default providers and row factories that LINQ
 * queries elsewhere in the window use as delegates. Most queries group-join a name list
 * (UdtHanyoNameRet) or a hierarchy setting with per-format print settings, then flatten each group
 * through DefaultIfEmpty as a left outer join and build one view-model row per pair. Several
 * delegates read the choiceShoshikiNo or previousSentkuShoshiki fields when they run, not when the
 * query is written. Because LINQ queries are deferred, those fields must hold the intended format
 * before the query is enumerated.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using GrapeCity.Windows.SpreadGrid;
using IG_CLIENT_CUSTOM;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using K_ESCOMPASS_COMMON_LIB.DataObject.ViewModel;
using SYMETEC_COMMON_LIB.DataObject.UserDataType;

namespace K_ESCOMPASS_CLIENT.View
{
    //! 見積書書式レイアウト画面
    /*!
        見積書書式レイアウト画面クラス
    */
    public partial class G010_010_MitsumoriShoshiki : KXamRibbonWindow
    {
        /// <summary>
        /// Adds preview handlers for left-button down, mouse move and drop to the style, so every
        /// ListBoxItem that uses it gets the drag-and-drop handlers. WPF seals a Style once it is
        /// in use, so this must run before the style is applied, or adding setters throws
        /// InvalidOperationException.
        /// </summary>
        private void SetListBoxItemStyleEvents(Style style)
        {
            style.Setters.Add(new EventSetter(UIElement.PreviewMouseLeftButtonDownEvent, new MouseButtonEventHandler(listBoxItem_PreviewMouseLeftButtonDown)));
            style.Setters.Add(new EventSetter(UIElement.PreviewMouseMoveEvent, new MouseEventHandler(listBoxItem_PreviewMouseMove)));
            style.Setters.Add(new EventSetter(UIElement.PreviewDropEvent, new DragEventHandler(listBoxItem_PreviewDrop)));
        }

        /// <summary>
        /// Comparing with true means a flag that is not set to true, including null if the flag is
        /// nullable, counts as not selected. IsSentaku2 to IsSentaku4 apply the same test.
        /// </summary>
        private static bool IsSentaku1(UdtMstPrintSetei x)
        {
            return x.SENTAKU_FLG == true;
        }

        private static bool IsSentaku2(UdtMstPrintSetei x)
        {
            return x.SENTAKU_FLG == true;
        }

        private static bool IsShanaiKanriChohyo(UdtMstPrintSetei shanaiKanri)
        {
            return shanaiKanri.SHANAI_KANRI_CHOHYO_FLG == true;
        }

        private static int? GetHanyoDispNo(UdtHanyoNameRet item)
        {
            return item.DISP_NO;
        }

        private static bool IsHeiki(VmMitsumoriShanaiInf x)
        {
            return x.heiki;
        }

        /// <summary>
        /// Reads previousSentkuShoshiki at call time, so the result follows whatever value the
        /// field holds when the query is enumerated.
        /// </summary>
        private bool IsPreviousSentakuShoshiki(UdtMstPrintSetei x)
        {
            return x.SHOSHIKI_NO == previousSentkuShoshiki;
        }

        private static bool IsSentaku3(UdtMstPrintSetei x)
        {
            return x.SENTAKU_FLG == true;
        }

        private static bool IsSentaku4(UdtMstPrintSetei x)
        {
            return x.SENTAKU_FLG == true;
        }

        private static int? GetShoshikiNo(UdtMstPrintSetei x)
        {
            return x.SHOSHIKI_NO;
        }

        /// <summary>
        /// Matches a print setting against the currently chosen format number held in
        /// choiceShoshikiNo.
        /// </summary>
        private bool IsChoiceShoshiki(UdtMstPrintSetei x)
        {
            return choiceShoshikiNo == x.SHOSHIKI_NO;
        }

        /// <summary>
        /// Pairs the name kind with the chosen format so that, as the outer key of a group join, it
        /// matches only detail rows of that format. Tuple equality compares item by item. For
        /// example, kind 3 with chosen format 5 joins a detail whose MOTO_TEI_KBN is 3 and
        /// SHOSHIKI_NO is 5.
        /// </summary>
        private Tuple<int?, int?> GetMotoTeiKbnKey(UdtHanyoNameRet motoTeiKbn)
        {
            return Tuple.Create(motoTeiKbn.HANYO_MEISHO_KBN, choiceShoshikiNo);
        }

        private static Tuple<int?, int?> GetPrintSeteiDetailKey(UdtMstPrintSeteiDetail printSeteiDetail)
        {
            return Tuple.Create(printSeteiDetail.MOTO_TEI_KBN, printSeteiDetail.SHOSHIKI_NO);
        }

        private static Tuple<UdtHanyoNameRet, IEnumerable<UdtMstPrintSeteiDetail>> CreateMotoTeiKbnGroup(UdtHanyoNameRet motoTeiKbn, IEnumerable<UdtMstPrintSeteiDetail> gj)
        {
            return Tuple.Create(motoTeiKbn, gj);
        }

        /// <summary>
        /// With no matching details, this yields a single null, so the name row still produces one
        /// output row and CreateShanaiInf receives x as null.
        /// </summary>
        private static IEnumerable<UdtMstPrintSeteiDetail> GetPrintSeteiDetailOrDefault(Tuple<UdtHanyoNameRet, IEnumerable<UdtMstPrintSeteiDetail>> a)
        {
            return a.Item2.DefaultIfEmpty<UdtMstPrintSeteiDetail>();
        }

        /// <summary>
        /// When x is null, the title is empty and DispNo falls back to the name kind number.
        /// HANYO_MEISHO_KBN must not be null, because .Value throws InvalidOperationException on a
        /// null.
        /// </summary>
        private VmMitsumoriShanaiInf CreateShanaiInf(Tuple<UdtHanyoNameRet, IEnumerable<UdtMstPrintSeteiDetail>> a, UdtMstPrintSeteiDetail x)
        {
            return new VmMitsumoriShanaiInf
            {
                heiki = getSelectFlg(a.Item1, x),
                mototeiName = a.Item1.HANYO_NM,
                title = x == null ? string.Empty : x.SHANAIKANRI_CHOHYO_TITLE,
                mototeiKbn = a.Item1.HANYO_MEISHO_KBN.Value,
                mitsumorishoshikiNo = choiceShoshikiNo,
                DispNo = x == null ? a.Item1.HANYO_MEISHO_KBN : x.DISP_NO,
            };
        }

        private static int? GetShanaiInfDispNo(VmMitsumoriShanaiInf x)
        {
            return x.DispNo;
        }

        private static Tuple<int?, int?> GetKaisoSeteiKey(UdtMstPrintKaisoSetei x1)
        {
            // Shifts the start position down by one to line it up with the symbol list's display
            // number. For example, KAISHI_ICHI 3 matches UCHIWAKE_KIGO_DISP_NO 2. A null start
            // position stays null.
            return Tuple.Create(x1.UCHIWAKE_KIGO_NO, x1.KAISHI_ICHI == null ? default(int?) : x1.KAISHI_ICHI - 1);
        }

        private static Tuple<int?, int?> GetUchiwakeKigoKey(UdtUchiwakeKigoListRet x2)
        {
            return Tuple.Create(x2.UCHIWAKE_KIGO_KBN, x2.UCHIWAKE_KIGO_DISP_NO);
        }

        private static Tuple<UdtMstPrintKaisoSetei, IEnumerable<UdtUchiwakeKigoListRet>> CreateKaisoSeteiGroup(UdtMstPrintKaisoSetei x1, IEnumerable<UdtUchiwakeKigoListRet> gj)
        {
            return Tuple.Create(x1, gj);
        }

        /// <summary>
        /// Keeps only hierarchy settings that belong to the chosen format.
        /// </summary>
        private bool IsChoiceKaisoSetei(Tuple<UdtMstPrintKaisoSetei, IEnumerable<UdtUchiwakeKigoListRet>> a)
        {
            return a.Item1.SHOSHIKI_NO == choiceShoshikiNo;
        }

        private static IEnumerable<UdtUchiwakeKigoListRet> GetUchiwakeKigoOrDefault(Tuple<UdtMstPrintKaisoSetei, IEnumerable<UdtUchiwakeKigoListRet>> a)
        {
            return a.Item2.DefaultIfEmpty<UdtUchiwakeKigoListRet>();
        }

        /// <summary>
        /// A setting with no matching symbol still produces a row, with kaishimoji null.
        /// </summary>
        private static VmMitsumoriKaisoInf CreateKaisoInf(Tuple<UdtMstPrintKaisoSetei, IEnumerable<UdtUchiwakeKigoListRet>> a, UdtUchiwakeKigoListRet x)
        {
            return new VmMitsumoriKaisoInf
            {
                kaisoLevelNo = a.Item1.KAISO_LEVEL_NO,
                uchiwakekigoNo = a.Item1.UCHIWAKE_KIGO_NO,
                kaishiichi = a.Item1.KAISHI_ICHI,
                kaishimoji = x == null ? null : x.UCHIWAKE_KIGO_NM,
                mitsumorishoshikiNo = a.Item1.SHOSHIKI_NO,
            };
        }

        /// <summary>
        /// Same key shape as GetMotoTeiKbnKey: remark kind paired with the chosen format, matched
        /// against GetBikoSeteiKey1.
        /// </summary>
        private Tuple<int?, int?> GetBikoHanyoKey1(UdtHanyoNameRet x1)
        {
            return Tuple.Create(x1.HANYO_MEISHO_KBN, choiceShoshikiNo);
        }

        private static Tuple<int?, int?> GetBikoSeteiKey1(UdtMstPrintBikoSetei x2)
        {
            return Tuple.Create(x2.BIKORAN_INJI_NAIYO_KBN, x2.SHOSHIKI_NO);
        }

        private static Tuple<UdtHanyoNameRet, IEnumerable<UdtMstPrintBikoSetei>> CreateBikoGroup1(UdtHanyoNameRet x1, IEnumerable<UdtMstPrintBikoSetei> gj)
        {
            return Tuple.Create(x1, gj);
        }

        /// <summary>
        /// The default is a real object with DISP_NO 999, not null. An unmatched remark kind
        /// therefore yields a row whose Item2 is that object, with INJI_ICHI_KBN and SHOSHIKI_NO
        /// unset and a display number of 999.
        /// </summary>
        private static IEnumerable<UdtMstPrintBikoSetei> GetBikoSeteiOrDefault1(Tuple<UdtHanyoNameRet, IEnumerable<UdtMstPrintBikoSetei>> a)
        {
            return a.Item2.DefaultIfEmpty<UdtMstPrintBikoSetei>(new UdtMstPrintBikoSetei
            {
                DISP_NO = new int?(999)
            });
        }

        private static Tuple<Tuple<UdtHanyoNameRet, IEnumerable<UdtMstPrintBikoSetei>>, UdtMstPrintBikoSetei> CreateBikoRow1(Tuple<UdtHanyoNameRet, IEnumerable<UdtMstPrintBikoSetei>> a, UdtMstPrintBikoSetei x)
        {
            return Tuple.Create(a, x);
        }

        /// <summary>
        /// Display number taken from the remark setting. Unmatched kinds get 999 from the default
        /// above.
        /// </summary>
        private static int? GetBikoRowDispNo1(Tuple<Tuple<UdtHanyoNameRet, IEnumerable<UdtMstPrintBikoSetei>>, UdtMstPrintBikoSetei> a)
        {
            return a.Item2.DISP_NO;
        }

        /// <summary>
        /// Returns the name kind number, which can separate rows that share a display number, such
        /// as several unmatched kinds at 999.
        /// </summary>
        private static int? GetBikoRowHanyoKbn1(Tuple<Tuple<UdtHanyoNameRet, IEnumerable<UdtMstPrintBikoSetei>>, UdtMstPrintBikoSetei> a)
        {
            return a.Item1.Item1.HANYO_MEISHO_KBN;
        }

        /// <summary>
        /// The null branches apply only if Item2 is null. A row built from the 999 default takes
        /// INJI_ICHI_KBN and SHOSHIKI_NO from that object, which leaves both unset.
        /// </summary>
        private static VmMitsumoriSetsubiBikoInf CreateSetsubiBikoInf1(Tuple<Tuple<UdtHanyoNameRet, IEnumerable<UdtMstPrintBikoSetei>>, UdtMstPrintBikoSetei> a)
        {
            return new VmMitsumoriSetsubiBikoInf
            {
                injinaiyo = a.Item1.Item1.HANYO_NM,
                injiichiKbn = a.Item2 == null ? new int?(0) : a.Item2.INJI_ICHI_KBN,
                injinaiyoKbn = a.Item1.Item1.HANYO_MEISHO_KBN,
                mitsumorishoshikiNo = a.Item2 == null ? default(int?) : a.Item2.SHOSHIKI_NO,
                hyojijunNo = a.Item2.DISP_NO,
            };
        }

        private Tuple<int?, int?> GetBikoHanyoKey2(UdtHanyoNameRet x1)
        {
            return Tuple.Create(x1.HANYO_MEISHO_KBN, choiceShoshikiNo);
        }

        private static Tuple<int?, int?> GetBikoSeteiKey2(UdtMstPrintBikoSetei x2)
        {
            return Tuple.Create(x2.BIKORAN_INJI_NAIYO_KBN, x2.SHOSHIKI_NO);
        }

        private static Tuple<UdtHanyoNameRet, IEnumerable<UdtMstPrintBikoSetei>> CreateBikoGroup2(UdtHanyoNameRet x1, IEnumerable<UdtMstPrintBikoSetei> gj)
        {
            return Tuple.Create(x1, gj);
        }

        /// <summary>
        /// Same 999 default as GetBikoSeteiOrDefault1, so unmatched kinds reach
        /// CreateSetsubiBikoInf2 with a non-null Item2.
        /// </summary>
        private static IEnumerable<UdtMstPrintBikoSetei> GetBikoSeteiOrDefault2(Tuple<UdtHanyoNameRet, IEnumerable<UdtMstPrintBikoSetei>> a)
        {
            return a.Item2.DefaultIfEmpty<UdtMstPrintBikoSetei>(new UdtMstPrintBikoSetei
            {
                DISP_NO = new int?(999)
            });
        }

        private static Tuple<Tuple<UdtHanyoNameRet, IEnumerable<UdtMstPrintBikoSetei>>, UdtMstPrintBikoSetei> CreateBikoRow2(Tuple<UdtHanyoNameRet, IEnumerable<UdtMstPrintBikoSetei>> a, UdtMstPrintBikoSetei x)
        {
            return Tuple.Create(a, x);
        }

        private static int? GetBikoRowDispNo2(Tuple<Tuple<UdtHanyoNameRet, IEnumerable<UdtMstPrintBikoSetei>>, UdtMstPrintBikoSetei> a)
        {
            return a.Item2.DISP_NO;
        }

        private static int? GetBikoRowHanyoKbn2(Tuple<Tuple<UdtHanyoNameRet, IEnumerable<UdtMstPrintBikoSetei>>, UdtMstPrintBikoSetei> a)
        {
            return a.Item1.Item1.HANYO_MEISHO_KBN;
        }

        /// <summary>
        /// Unlike CreateSetsubiBikoInf1, this always sets the print position to 2 and falls back to
        /// the chosen format number when Item2 is null, instead of leaving it unset.
        /// </summary>
        private VmMitsumoriSetsubiBikoInf CreateSetsubiBikoInf2(Tuple<Tuple<UdtHanyoNameRet, IEnumerable<UdtMstPrintBikoSetei>>, UdtMstPrintBikoSetei> a)
        {
            return new VmMitsumoriSetsubiBikoInf
            {
                injinaiyo = a.Item1.Item1.HANYO_NM,
                injiichiKbn = new int?(2),
                injinaiyoKbn = a.Item1.Item1.HANYO_MEISHO_KBN,
                mitsumorishoshikiNo = a.Item2 == null ? choiceShoshikiNo : a.Item2.SHOSHIKI_NO,
                hyojijunNo = a.Item2.DISP_NO,
            };
        }

        /// <summary>
        /// Pairs the name kind with the chosen format, to be matched against the setting's kind and
        /// format number in GetIshikiSeteiKey.
        /// </summary>
        private Tuple<int?, int?> GetIshikiHanyoKey(UdtHanyoNameRet x1)
        {
            return Tuple.Create(x1.HANYO_MEISHO_KBN, choiceShoshikiNo);
        }

        private static Tuple<int?, int?> GetIshikiSeteiKey(UdtMstPrintIshikiSetei x2)
        {
            return Tuple.Create(x2.INJI_ISHIKI_SHIKIBETSU_KBN, x2.SHOSHIKI_NO);
        }

        private static Tuple<UdtHanyoNameRet, IEnumerable<UdtMstPrintIshikiSetei>> CreateIshikiGroup(UdtHanyoNameRet x1, IEnumerable<UdtMstPrintIshikiSetei> gj)
        {
            return Tuple.Create(x1, gj);
        }

        /// <summary>
        /// No default object is given here, so a kind with no setting reaches
        /// CreateIshikiUchiInjiInf with Item2 null.
        /// </summary>
        private static IEnumerable<UdtMstPrintIshikiSetei> GetIshikiSeteiOrDefault(Tuple<UdtHanyoNameRet, IEnumerable<UdtMstPrintIshikiSetei>> a)
        {
            return a.Item2.DefaultIfEmpty<UdtMstPrintIshikiSetei>();
        }

        private static Tuple<Tuple<UdtHanyoNameRet, IEnumerable<UdtMstPrintIshikiSetei>>, UdtMstPrintIshikiSetei> CreateIshikiRow(Tuple<UdtHanyoNameRet, IEnumerable<UdtMstPrintIshikiSetei>> a, UdtMstPrintIshikiSetei x)
        {
            return Tuple.Create(a, x);
        }

        /// <summary>
        /// Orders by the name list's display number, not by any value from the print setting, so
        /// unmatched kinds keep their list position.
        /// </summary>
        private static int? GetIshikiRowDispNo(Tuple<Tuple<UdtHanyoNameRet, IEnumerable<UdtMstPrintIshikiSetei>>, UdtMstPrintIshikiSetei> a)
        {
            return a.Item1.Item1.DISP_NO;
        }

        /// <summary>
        /// When no setting matched, the print kind defaults to 5 and the format number stays null.
        /// For a matched setting, ISHIKI_KONKYO_INJI_KBN must hold a value, and HANYO_MEISHO_KBN
        /// must always hold one, since .Value throws on null.
        /// </summary>
        private static VmMitsumoriIshikiUchiInjiInf CreateIshikiUchiInjiInf(Tuple<Tuple<UdtHanyoNameRet, IEnumerable<UdtMstPrintIshikiSetei>>, UdtMstPrintIshikiSetei> a)
        {
            return new VmMitsumoriIshikiUchiInjiInf
            {
                ishikiuchiwakeinji = a.Item1.Item1.HANYO_NM,
                ishikiinjiKbn = a.Item2 == null ? 5 : a.Item2.ISHIKI_KONKYO_INJI_KBN.Value,
                ishikishubetsuKbn = a.Item1.Item1.HANYO_MEISHO_KBN.Value,
                mitsumorishoshikiNo = a.Item2 == null ? default(int?) : a.Item2.SHOSHIKI_NO,
            };
        }
    }
}
