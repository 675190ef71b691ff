/*
 * Small predicates and one-field selectors over print settings, branch lists, side-sheet rows and
 * amount records. Most compare a record field with live window state: the selected index of
 * syosikiSentaku, the SHITEN_CD of ioProjectBukenInf or the MOTO_TEI_KBN of mstPrintSetei. Their
 * results therefore follow whatever that state holds at call time.
 */
using System.Net.Http;
using System.Windows;
using System.Windows.Markup;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using GrapeCity.Windows.SpreadGrid;
using Infragistics.Windows.DockManager.Events;
using K_ESCOMPASS_CLIENT;
using K_ESCOMPASS_CLIENT_CUSTOM;
using K_ESCOMPASS_CLIENT_LIB;
using K_ESCOMPASS_COMMON_LIB;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using K_ESCOMPASS_COMMON_LIB.DataObject.ViewModel;
using SYMETEC_CLIENT_CUSTOM;
using Microsoft.CSharp.RuntimeBinder;
using Microsoft.VisualBasic.CompilerServices;
using Newtonsoft.Json;
using K_ESCOMPASS_CLIENT.View;
using System.IO.Compression;

namespace K_ESCOMPASS_CLIENT.View
{
    /// <summary>
    /// G010_000_MitsuMorishoInsatsu.xaml の相互作用ロジック
    /// </summary>
    public partial class G010_000_MitsuMorishoInsatsu : IG_CLIENT_CUSTOM.KXamRibbonWindow
    {

        private bool IsSelectedShoshiki(UdtMstPrintSetei x)
        {
            // SelectedIndex is zero-based, so SHOSHIKI_NO values must match list positions; when
            // nothing is selected the index is -1 and normally nothing matches.
            return x.SHOSHIKI_NO == syosikiSentaku.SelectedIndex;
        }

        private bool IsSelectedShoshikiSetei(UdtMstPrintSetei x)
        {
            return x.SHOSHIKI_NO == syosikiSentaku.SelectedIndex;
        }

        private bool IsBukenShiten(UdtReadShitenListRet x)
        {
            // The branch record matches only when its code equals the current project's branch
            // code.
            return x.SHITEN_CD == ioProjectBukenInf.SHITEN_CD;
        }

        private static string GetShitenName(UdtReadShitenListRet x)
        {
            return x.SHITEN_NM;
        }

        private bool IsBukenShitenForName(UdtReadShitenListRet x)
        {
            return x.SHITEN_CD == ioProjectBukenInf.SHITEN_CD;
        }

        private static string GetShitenNameForBuken(UdtReadShitenListRet x)
        {
            return x.SHITEN_NM;
        }

        private void CreateUploadPdf()
        {
            // Reads the tempDirectory and chukanFileInfo fields at call time, so both must already
            // hold the intended values; the third argument is always null here.
            uploadPdfFile(tempDirectory, chukanFileInfo, null);
        }

        private static bool HasUpdateCd(UdtMstPrintSetei x)
        {
            // Only null counts as missing; any non-null UPDATE_CD passes.
            return x.UPDATE_CD != null;
        }

        private static bool HasKagamiFontKbn(UdtMstPrintSetei x)
        {
            // HasValue is true even when the value is zero.
            return x.KAGAMI_FONT_KBN.HasValue;
        }

        private bool IsSelectedExcelTeikyo(UdtExcelTeikyo x)
        {
            return x.EXCEL_TEIKYO_NO == syosikiSentaku.SelectedIndex;
        }

        private static bool IsYokoSelected(VmMitsumoriYokoInf x)
        {
            return x.selectflg == true;
        }

        private static UdtMstYoko ToMstYoko(VmMitsumoriYokoInf x)
        {
            // Only these four fields are copied; every other UdtMstYoko member keeps its default
            // value.
            return new UdtMstYoko()
            {
                BUKEN_NO = x.bukkenNo,
                PAGE_NO = x.pageNo,
                YOKOSHO_TITLE = x.title,
                YOKOSHO_TITLE_PRT_FLG = x.printflg
            };
        }

        private bool IsSameMotoTeiKbn(UdtKagamiKingakuRet kingaku)
        {
            return kingaku.MOTO_TEI_KBN == mstPrintSetei.MOTO_TEI_KBN;
        }

        private bool IsSameMotoTeiKbnForKingaku(UdtKagamiKingakuRet kingaku)
        {
            return kingaku.MOTO_TEI_KBN == mstPrintSetei.MOTO_TEI_KBN;
        }

        private bool IsSameMotoTeiKbnForTotal(UdtKagamiKingakuRet kingaku)
        {
            return kingaku.MOTO_TEI_KBN == mstPrintSetei.MOTO_TEI_KBN;
        }

        /// <summary>
        /// Returned as int? so it can be compared directly with other nullable division values.
        /// </summary>
        private static int? GetDetailMotoTeiKbn(UdtMstPrintSeteiDetail detail)
        {
            return detail.MOTO_TEI_KBN;
        }

        private static int? GetShanaiMotoTeiKbn(VmMitsumoriShanaiInf shanai)
        {
            return shanai.mototeiKbn;
        }
    }
}
