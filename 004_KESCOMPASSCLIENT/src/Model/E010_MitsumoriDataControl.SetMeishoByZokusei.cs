/*
 * Assigns a row kind to estimate grid rows and keeps the related stored fields in step. It also
 * fills default names on total rows, switches a row's amount kind in and out of link mode, and
 * sets page-break, numbering and tax flags across rows. SetMeisaiRowZokusei writes the kind to
 * both the grid view row and the data record, refreshes the display name, and then calls
 * SetMeishoByZokusei. SetMeishoByZokusei picks a label from BukenSetei, cuts it to the
 * MEISHO_MOJISU_KBN setting, and writes it only into empty name cells. SetRowState calls the same
 * name filler when tax rows are switched on. The bool-returning methods report whether a stored
 * value changed, and all of them read Panel.Spread, BukenSetei and the option code of the running
 * App.
 */
namespace K_ESCOMPASS_CLIENT.Model
{
    #region using
    using System.Collections.Generic;
    using System.Windows;
    using System.Windows.Controls;
    using GC_CLIENT_CUSTOM;
    using GrapeCity.Windows.SpreadGrid;
    using K_ESCOMPASS_CLIENT.Common;
    using K_ESCOMPASS_CLIENT.View;
    using K_ESCOMPASS_COMMON_LIB.DataObject;
    using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
    using K_ESCOMPASS_COMMON_LIB.DataObject.ViewModel;
    using SYMETEC_COMMON_LIB.DataObject;
    using SYMETEC_COMMON_LIB.Utility;
    using K_ESCOMPASS_CLIENT_LIB.Constant;
    #endregion

    /// <summary>
    /// 見積入力データコントロールクラス
    /// </summary>
    public partial class E010_MitsumoriDataControl
    {
        #region 内訳明細属性設定メソッド
        /// <summary>
        /// 明細行属性設定処理
        /// </summary>
        /// <returns></returns>
        public bool SetMeisaiRowZokusei(UdtIOMeisaiInf udtKihon, E010_MitsumoriCommon.ROW_ZOKUSEI_KBN zokusei)
        {
            // Starts false. It becomes true when the stored MEISAI_ZOKUSEI_KBN differs after the
            // switch, or when SetMeishoByZokusei fills at least one empty name.
            var result = false;

            KSpreadGrid kSpread = Panel.Spread;
            // The saved MEISAI_NO is the grid key when present; when it is null, KARI_MEISAI_NO is
            // used instead. The same fallback is repeated in SetMeishoByZokusei, so both methods
            // resolve the same row.
            long? kariMeisaiNo = (udtKihon.MEISAI_NO != null) ? udtKihon.MEISAI_NO : udtKihon.KARI_MEISAI_NO;
            // The result of the as cast is used without a null check, so the key must resolve to a
            // VmMeisaiView in the spread.
            VmMeisaiView row = GetMainViewByKanriNo(kSpread, kariMeisaiNo, true) as VmMeisaiView;
            // Captured before the switch overwrites it, so the method can tell afterwards whether
            // the stored kind really changed.
            int? beforeZokuseiKbn = udtKihon.MEISAI_ZOKUSEI_KBN;

            // Each case writes two values. The grid row gets the screen-level ROW_ZOKUSEI_KBN, and
            // the record gets the stored ZOKUSEI_KBN. Total kinds other than SANKO_KEI all store
            // ZOKUSEI_KBN.KEI and are told apart only by KEI_KBN.
            switch (zokusei)
            {
                //明細
                case E010_MitsumoriCommon.ROW_ZOKUSEI_KBN.MEISAI:
                    // The MEISAI and comment cases leave KEI_KBN untouched, so a row changed from
                    // a total back to MEISAI keeps its previous KEI_KBN value.
                    row.MeisaiZokuseiKeiKbn = (int)E010_MitsumoriCommon.ROW_ZOKUSEI_KBN.MEISAI;
                    udtKihon.MEISAI_ZOKUSEI_KBN = (int)E010_MitsumoriCommon.ZOKUSEI_KBN.MEISAI;
                    break;
                //コメント（上）
                case E010_MitsumoriCommon.ROW_ZOKUSEI_KBN.COMMENT_C:
                    row.MeisaiZokuseiKeiKbn = (int)E010_MitsumoriCommon.ROW_ZOKUSEI_KBN.COMMENT_C;
                    udtKihon.MEISAI_ZOKUSEI_KBN = (int)E010_MitsumoriCommon.ZOKUSEI_KBN.COMMENT_C;
                    break;
                //コメント（下）
                case E010_MitsumoriCommon.ROW_ZOKUSEI_KBN.COMMENT_P:
                    row.MeisaiZokuseiKeiKbn = (int)E010_MitsumoriCommon.ROW_ZOKUSEI_KBN.COMMENT_P;
                    udtKihon.MEISAI_ZOKUSEI_KBN = (int)E010_MitsumoriCommon.ZOKUSEI_KBN.COMMENT_P;
                    break;
                //小計
                case E010_MitsumoriCommon.ROW_ZOKUSEI_KBN.SHO_KEI:
                    row.MeisaiZokuseiKeiKbn = (int)E010_MitsumoriCommon.ROW_ZOKUSEI_KBN.SHO_KEI;
                    udtKihon.MEISAI_ZOKUSEI_KBN = (int)E010_MitsumoriCommon.ZOKUSEI_KBN.KEI;
                    // For the elritec option code, the same screen choice maps to a different
                    // KEI_KBN. For example, SHO_KEI gives KEI_KBN.SHO_KEI here but NAIBUKEI for
                    // other option codes. The elritec mappings for SHO_KEI, CHU_KEI, DAI_KEI,
                    // GO_KEI and KAI_KEI must be kept in step with the option-specific names
                    // chosen in SetMeishoByZokusei.
                    if (((App)Application.Current).OptionCode == ClientConstant.OPT_CODE.elritec)
                    {
                        udtKihon.KEI_KBN = (int)E010_MitsumoriCommon.KEI_KBN.SHO_KEI;
                    }
                    else
                    {
                        udtKihon.KEI_KBN = (int)E010_MitsumoriCommon.KEI_KBN.NAIBUKEI;
                    }
                    break;
                //中計
                case E010_MitsumoriCommon.ROW_ZOKUSEI_KBN.CHU_KEI:
                    row.MeisaiZokuseiKeiKbn = (int)E010_MitsumoriCommon.ROW_ZOKUSEI_KBN.CHU_KEI;
                    udtKihon.MEISAI_ZOKUSEI_KBN = (int)E010_MitsumoriCommon.ZOKUSEI_KBN.KEI;
                    if (((App)Application.Current).OptionCode == ClientConstant.OPT_CODE.elritec)
                    {
                        udtKihon.KEI_KBN = (int)E010_MitsumoriCommon.KEI_KBN.NAIBUKEI;
                    }
                    else
                    {
                        udtKihon.KEI_KBN = (int)E010_MitsumoriCommon.KEI_KBN.CHU_KEI;
                    }
                    break;
                //大計
                case E010_MitsumoriCommon.ROW_ZOKUSEI_KBN.DAI_KEI:
                    row.MeisaiZokuseiKeiKbn = (int)E010_MitsumoriCommon.ROW_ZOKUSEI_KBN.DAI_KEI;
                    udtKihon.MEISAI_ZOKUSEI_KBN = (int)E010_MitsumoriCommon.ZOKUSEI_KBN.KEI;
                    if (((App)Application.Current).OptionCode == ClientConstant.OPT_CODE.elritec)
                    {
                        udtKihon.KEI_KBN = (int)E010_MitsumoriCommon.KEI_KBN.KEI;
                    }
                    else
                    {
                        udtKihon.KEI_KBN = (int)E010_MitsumoriCommon.KEI_KBN.DAI_KEI;
                    }
                    break;
                //諸経費計
                case E010_MitsumoriCommon.ROW_ZOKUSEI_KBN.SHOSHO_KEI:
                    // SHOSHO_KEI stores KEI_KBN.SHO_KEI for every option code, the same KEI_KBN
                    // that elritec gives to SHO_KEI.
                    row.MeisaiZokuseiKeiKbn = (int)E010_MitsumoriCommon.ROW_ZOKUSEI_KBN.SHOSHO_KEI;
                    udtKihon.MEISAI_ZOKUSEI_KBN = (int)E010_MitsumoriCommon.ZOKUSEI_KBN.KEI;
                    udtKihon.KEI_KBN = (int)E010_MitsumoriCommon.KEI_KBN.SHO_KEI;
                    break;
                //計
                case E010_MitsumoriCommon.ROW_ZOKUSEI_KBN.KEI:
                    // The KEI case is shared by plain KEI choices and, under elritec, by KAI_KEI
                    // choices. The KEI_KBN distinguishes them: KEI here and DAI_KEI for the
                    // remapped case.
                    row.MeisaiZokuseiKeiKbn = (int)E010_MitsumoriCommon.ROW_ZOKUSEI_KBN.KEI;
                    udtKihon.MEISAI_ZOKUSEI_KBN = (int)E010_MitsumoriCommon.ZOKUSEI_KBN.KEI;
                    udtKihon.KEI_KBN = (int)E010_MitsumoriCommon.KEI_KBN.KEI;
                    break;
                //合計
                case E010_MitsumoriCommon.ROW_ZOKUSEI_KBN.GO_KEI:
                    // Under elritec, a GO_KEI choice is shown in the grid as SHOSHO_KEI, with
                    // KEI_KBN CHU_KEI. The name lookup for SHOSHO_KEI then returns GOKEI_NM for
                    // elritec, so the row still gets the total label.
                    if (((App)Application.Current).OptionCode == ClientConstant.OPT_CODE.elritec)
                    {
                        row.MeisaiZokuseiKeiKbn = (int)E010_MitsumoriCommon.ROW_ZOKUSEI_KBN.SHOSHO_KEI;
                        udtKihon.MEISAI_ZOKUSEI_KBN = (int)E010_MitsumoriCommon.ZOKUSEI_KBN.KEI;
                        udtKihon.KEI_KBN = (int)E010_MitsumoriCommon.KEI_KBN.CHU_KEI;
                    }
                    else
                    {
                        row.MeisaiZokuseiKeiKbn = (int)E010_MitsumoriCommon.ROW_ZOKUSEI_KBN.GO_KEI;
                        udtKihon.MEISAI_ZOKUSEI_KBN = (int)E010_MitsumoriCommon.ZOKUSEI_KBN.KEI;
                        udtKihon.KEI_KBN = (int)E010_MitsumoriCommon.KEI_KBN.GAIBUKEI;
                    }
                    break;
                //界計
                case E010_MitsumoriCommon.ROW_ZOKUSEI_KBN.KAI_KEI:
                    // Under elritec, a KAI_KEI choice is shown as KEI, with KEI_KBN DAI_KEI. The
                    // name lookup for KEI returns KAIKEI_NM for elritec.
                    if (((App)Application.Current).OptionCode == ClientConstant.OPT_CODE.elritec)
                    {
                        row.MeisaiZokuseiKeiKbn = (int)E010_MitsumoriCommon.ROW_ZOKUSEI_KBN.KEI;
                        udtKihon.MEISAI_ZOKUSEI_KBN = (int)E010_MitsumoriCommon.ZOKUSEI_KBN.KEI;
                        udtKihon.KEI_KBN = (int)E010_MitsumoriCommon.KEI_KBN.DAI_KEI;
                    }
                    else
                    {
                        row.MeisaiZokuseiKeiKbn = (int)E010_MitsumoriCommon.ROW_ZOKUSEI_KBN.KAI_KEI;
                        udtKihon.MEISAI_ZOKUSEI_KBN = (int)E010_MitsumoriCommon.ZOKUSEI_KBN.KEI;
                        udtKihon.KEI_KBN = (int)E010_MitsumoriCommon.KEI_KBN.KAI_KEI;
                    }
                    break;
                //総計
                case E010_MitsumoriCommon.ROW_ZOKUSEI_KBN.SO_KEI:
                    // SO_KEI and the DAIDAI_KEI_5 to 9 cases map one to one onto KEI_KBN values of
                    // the same name, with no option-code branch.
                    row.MeisaiZokuseiKeiKbn = (int)E010_MitsumoriCommon.ROW_ZOKUSEI_KBN.SO_KEI;
                    udtKihon.MEISAI_ZOKUSEI_KBN = (int)E010_MitsumoriCommon.ZOKUSEI_KBN.KEI;
                    udtKihon.KEI_KBN = (int)E010_MitsumoriCommon.KEI_KBN.SO_KEI;
                    break;
                //代々計５
                case E010_MitsumoriCommon.ROW_ZOKUSEI_KBN.DAIDAI_KEI_5:
                    row.MeisaiZokuseiKeiKbn = (int)E010_MitsumoriCommon.ROW_ZOKUSEI_KBN.DAIDAI_KEI_5;
                    udtKihon.MEISAI_ZOKUSEI_KBN = (int)E010_MitsumoriCommon.ZOKUSEI_KBN.KEI;
                    udtKihon.KEI_KBN = (int)E010_MitsumoriCommon.KEI_KBN.DAIDAI_KEI_5;
                    break;
                //代々計６
                case E010_MitsumoriCommon.ROW_ZOKUSEI_KBN.DAIDAI_KEI_6:
                    row.MeisaiZokuseiKeiKbn = (int)E010_MitsumoriCommon.ROW_ZOKUSEI_KBN.DAIDAI_KEI_6;
                    udtKihon.MEISAI_ZOKUSEI_KBN = (int)E010_MitsumoriCommon.ZOKUSEI_KBN.KEI;
                    udtKihon.KEI_KBN = (int)E010_MitsumoriCommon.KEI_KBN.DAIDAI_KEI_6;
                    break;
                //代々計７
                case E010_MitsumoriCommon.ROW_ZOKUSEI_KBN.DAIDAI_KEI_7:
                    row.MeisaiZokuseiKeiKbn = (int)E010_MitsumoriCommon.ROW_ZOKUSEI_KBN.DAIDAI_KEI_7;
                    udtKihon.MEISAI_ZOKUSEI_KBN = (int)E010_MitsumoriCommon.ZOKUSEI_KBN.KEI;
                    udtKihon.KEI_KBN = (int)E010_MitsumoriCommon.KEI_KBN.DAIDAI_KEI_7;
                    break;
                //代々計８
                case E010_MitsumoriCommon.ROW_ZOKUSEI_KBN.DAIDAI_KEI_8:
                    row.MeisaiZokuseiKeiKbn = (int)E010_MitsumoriCommon.ROW_ZOKUSEI_KBN.DAIDAI_KEI_8;
                    udtKihon.MEISAI_ZOKUSEI_KBN = (int)E010_MitsumoriCommon.ZOKUSEI_KBN.KEI;
                    udtKihon.KEI_KBN = (int)E010_MitsumoriCommon.KEI_KBN.DAIDAI_KEI_8;
                    break;
                //代々計９
                case E010_MitsumoriCommon.ROW_ZOKUSEI_KBN.DAIDAI_KEI_9:
                    row.MeisaiZokuseiKeiKbn = (int)E010_MitsumoriCommon.ROW_ZOKUSEI_KBN.DAIDAI_KEI_9;
                    udtKihon.MEISAI_ZOKUSEI_KBN = (int)E010_MitsumoriCommon.ZOKUSEI_KBN.KEI;
                    udtKihon.KEI_KBN = (int)E010_MitsumoriCommon.KEI_KBN.DAIDAI_KEI_9;
                    break;
                //三項計
                case E010_MitsumoriCommon.ROW_ZOKUSEI_KBN.SANKO_KEI:
                    // SANKO_KEI is the one total with its own stored ZOKUSEI_KBN. Its KEI_KBN is
                    // SHO_KEI, the same value SHOSHO_KEI uses.
                    row.MeisaiZokuseiKeiKbn = (int)E010_MitsumoriCommon.ROW_ZOKUSEI_KBN.SANKO_KEI;
                    udtKihon.MEISAI_ZOKUSEI_KBN = (int)E010_MitsumoriCommon.ZOKUSEI_KBN.SANKO_KEI;
                    udtKihon.KEI_KBN = (int)E010_MitsumoriCommon.KEI_KBN.SHO_KEI;
                    break;
                // Kinds with no case here, such as NAIBU_KEI, GAIBU_KEI, KAI_PAGE or SHOHIZEI,
                // return false before anything is written. Neither the grid row nor the record
                // changes, and no name is filled.
                default:
                    return false;
            }
            // The display name is taken from the value just written to the grid, not from the
            // requested zokusei. Under elritec a GO_KEI request shows the SHOSHO_KEI name.
            row.MeisaiZokuseiKeiKbnNm = GetHenyoName((int)HENYO_CODE.SAISHU_MITSUMORI_ZOKUSEI_KEI, row.MeisaiZokuseiKeiKbn);

            // Example: a row stored as ZOKUSEI_KBN.MEISAI switched to CHU_KEI now stores KEI, so
            // result is true. A row switched from SHO_KEI to DAI_KEI stores KEI before and after,
            // so only KEI_KBN changes and this test leaves result false.
            if (beforeZokuseiKbn != udtKihon.MEISAI_ZOKUSEI_KBN)
            {
                result = true;
            }

            //名称が空の場合は設定を行う
            if (this.SetMeishoByZokusei(udtKihon))
            {
                // A filled name also counts as a change, so the caller sees true even when the
                // stored kind was already the same.
                result = true;
            }

            // True means the record's kind changed or a default name was written. False also
            // covers the unhandled kinds returned above.
            return result;
        }
        #endregion

        #region 名称取得・設定処理
        /// <summary>
        /// 内訳明細属性区分に応じた替名称取得処理
        /// </summary>
        /// <returns></returns>
        public bool SetMeishoByZokusei(UdtIOUchiwakeInf udtKihon, VmUchiwakeView uchiwakeView = null)
        {
            // Becomes true only when at least one empty name cell is given a value.
            var result = false;
            string meisho = null;
            KSpreadGrid kSpread = Panel.Spread;
            // The saved UCHIWAKE_NO is the key; KARI_UCHIWAKE_NO is the fallback when UCHIWAKE_NO
            // is null.
            long? kariUchiwakeNo = (udtKihon.UCHIWAKE_NO != null) ? udtKihon.UCHIWAKE_NO : udtKihon.KARI_UCHIWAKE_NO;
            // This grid lookup always runs. When the caller passes a view, the result is replaced
            // just below, and the switch then reads the caller's row.
            VmUchiwakeView row = GetMainViewByKanriNo(kSpread, kariUchiwakeNo, true) as VmUchiwakeView;

            if (uchiwakeView != null)
            {
                // SetRowState calls without this argument, so its rows are found through the
                // spread by key.
                row = uchiwakeView;
            }

            // The label is chosen from the view row's screen-level kind, not from the stored
            // record. Callers must set UchiwakeZokuseiKeiKbn before calling, as SetRowState does
            // for SHOHIZEI.
            switch (row.UchiwakeZokuseiKeiKbn)
            {
                //明細（計算経費区分が設定されている場合のみ）
                case (int)E010_MitsumoriCommon.UCHIWAKE_ZOKUSEI_KEI_KBN.MEISAI:
                    // A MEISAI row gets a default name only when KEISAN_KEIHI_KBN is set and
                    // nonzero. Null or 0 returns false with nothing written.
                    if (row.UchiwakeKihon.KEISAN_KEIHI_KBN == null || row.UchiwakeKihon.KEISAN_KEIHI_KBN == 0)
                    {
                        return false;
                    }
                    // For such a row the name is the row's own kind display name, taken as is
                    // rather than from a BukenSetei label.
                    meisho = row.UchiwakeZokuseiKeiKbnNm;
                    break;
                //設定対象外
                case (int)E010_MitsumoriCommon.UCHIWAKE_ZOKUSEI_KEI_KBN.COMMENT_C:
                // Comment rows never receive a default name.
                case (int)E010_MitsumoriCommon.UCHIWAKE_ZOKUSEI_KEI_KBN.COMMENT_P:
                    return false;


                //小計
                case (int)E010_MitsumoriCommon.UCHIWAKE_ZOKUSEI_KEI_KBN.SHO_KEI:
                    // Each total kind reads its label from the matching BukenSetei name property
                    // through GetMaxByteString.
                    meisho = GetMaxByteString(BukenSetei.SHOKEI_NM);
                    break;
                //内部計
                case (int)E010_MitsumoriCommon.UCHIWAKE_ZOKUSEI_KEI_KBN.NAIBU_KEI:
                    meisho = GetMaxByteString(BukenSetei.NAIBUKEI_NM);
                    break;
                //外部計
                case (int)E010_MitsumoriCommon.UCHIWAKE_ZOKUSEI_KEI_KBN.GAIBU_KEI:
                    meisho = GetMaxByteString(BukenSetei.GAIBUKEI_NM);
                    break;
                //中計
                case (int)E010_MitsumoriCommon.UCHIWAKE_ZOKUSEI_KEI_KBN.CHU_KEI:
                    meisho = GetMaxByteString(BukenSetei.CHUKEI_NM);
                    break;
                //大計
                case (int)E010_MitsumoriCommon.UCHIWAKE_ZOKUSEI_KEI_KBN.DAI_KEI:
                    meisho = GetMaxByteString(BukenSetei.DAIKEI_NM);
                    break;
                //三項計
                case (int)E010_MitsumoriCommon.UCHIWAKE_ZOKUSEI_KEI_KBN.SANKO_KEI:
                    meisho = GetMaxByteString(BukenSetei.SANKOUKEI_NM);
                    break;
                //消費税
                case (int)E010_MitsumoriCommon.UCHIWAKE_ZOKUSEI_KEI_KBN.SHOHIZEI:
                    meisho = GetMaxByteString(BukenSetei.SHOHIZEI_NM);
                    break;
                //諸経費計
                case (int)E010_MitsumoriCommon.UCHIWAKE_ZOKUSEI_KEI_KBN.SHOSHO_KEI:
                    // For elritec, the SHOSHO_KEI and KEI kinds take the GOKEI and KAIKEI labels.
                    // This matches the remapping done when those kinds are set.
                    if (((App)Application.Current).OptionCode == ClientConstant.OPT_CODE.elritec)
                    {
                        meisho = GetMaxByteString(BukenSetei.GOKEI_NM);
                    }
                    else //その他
                    {
                        meisho = GetMaxByteString(BukenSetei.SHOSHOKEI_NM);
                    }
                    break;
                //計
                case (int)E010_MitsumoriCommon.UCHIWAKE_ZOKUSEI_KEI_KBN.KEI:
                    if (((App)Application.Current).OptionCode == ClientConstant.OPT_CODE.elritec)
                    {
                        meisho = GetMaxByteString(BukenSetei.KAIKEI_NM);
                    }
                    else //その他
                    {
                        meisho = GetMaxByteString(BukenSetei.KEI_NM);
                    }
                    break;
                //合計
                case (int)E010_MitsumoriCommon.UCHIWAKE_ZOKUSEI_KEI_KBN.GO_KEI:
                    // GO_KEI and KAI_KEI use their own labels for every option code. Only the
                    // SHOSHO_KEI and KEI cases above branch on elritec.
                    meisho = GetMaxByteString(BukenSetei.GOKEI_NM);
                    break;
                //界計
                case (int)E010_MitsumoriCommon.UCHIWAKE_ZOKUSEI_KEI_KBN.KAI_KEI:
                    meisho = GetMaxByteString(BukenSetei.KAIKEI_NM);
                    break;
                //総計
                case (int)E010_MitsumoriCommon.UCHIWAKE_ZOKUSEI_KEI_KBN.SO_KEI:
                    meisho = GetMaxByteString(BukenSetei.SOKEI_NM);
                    break;
                //代々計５
                case (int)E010_MitsumoriCommon.UCHIWAKE_ZOKUSEI_KEI_KBN.DAIDAI_KEI_5:
                    meisho = GetMaxByteString(BukenSetei.DAIDAIKEI5_NM);
                    break;
                //代々計６
                case (int)E010_MitsumoriCommon.UCHIWAKE_ZOKUSEI_KEI_KBN.DAIDAI_KEI_6:
                    meisho = GetMaxByteString(BukenSetei.DAIDAIKEI6_NM);
                    break;
                //代々計７
                case (int)E010_MitsumoriCommon.UCHIWAKE_ZOKUSEI_KEI_KBN.DAIDAI_KEI_7:
                    meisho = GetMaxByteString(BukenSetei.DAIDAIKEI7_NM);
                    break;
                //代々計８
                case (int)E010_MitsumoriCommon.UCHIWAKE_ZOKUSEI_KEI_KBN.DAIDAI_KEI_8:
                    meisho = GetMaxByteString(BukenSetei.DAIDAIKEI8_NM);
                    break;
                //代々計９
                case (int)E010_MitsumoriCommon.UCHIWAKE_ZOKUSEI_KEI_KBN.DAIDAI_KEI_9:
                    meisho = GetMaxByteString(BukenSetei.DAIDAIKEI9_NM);
                    break;
            }

            //文字数判定
            var moji = ViewModel.BukenSetei.MEISHO_MOJISU_KBN.Value;
            // The label is replaced by the first piece SplitString returns for the configured
            // MEISHO_MOJISU_KBN length. If SplitString returns no pieces, the label is kept as it
            // was. Kinds matched by no case reach this point with meisho still null.
            IList<string> splitString = CommonUtility.SplitString(meisho, moji);
            if (splitString.Count > 0)
            {
                meisho = splitString[0];
            }

            // The row is found again by the same key, this time through
            // GetUchiwakeViewMainRowByNo, and its detail entries are the ones filled below.
            long? kariNo = (udtKihon.UCHIWAKE_NO != null) ? udtKihon.UCHIWAKE_NO : udtKihon.KARI_UCHIWAKE_NO;
            VmUchiwakeView uchiwake = GetUchiwakeViewMainRowByNo(kariNo, true);

            if (uchiwakeView != null)
            {
                // A caller-supplied view overrides this lookup too, so both the label choice and
                // the fill use the same row.
                uchiwake = uchiwakeView;
            }

            //名称設定
            foreach (var item in uchiwake.UchiwakeDetail)
            {
                // Only empty names are filled, so a name the user typed is never overwritten. The
                // second test skips the write only when both values are null. Example: UCHIWAKE_NM
                // "" with meisho null still writes null and reports true.
                if (string.IsNullOrEmpty(item.Value.UCHIWAKE_NM) && item.Value.UCHIWAKE_NM != meisho)
                {
                    result = true;
                    item.Value.UCHIWAKE_NM = meisho;

                    // The split display entries are updated under the same key as the detail. When
                    // UchiwakeName has entries, it must contain every key in UchiwakeDetail, or
                    // the indexer fails.
                    if (uchiwake.UchiwakeName != null && uchiwake.UchiwakeName.Count > 0)
                    {
                        uchiwake.UchiwakeName[item.Key].SplitValue = meisho;
                    }

                }
            }

            // True when any detail entry was filled. False for comment rows, for MEISAI rows
            // without a KEISAN_KEIHI_KBN, and when every name was already present.
            return result;
        }

        /// <summary>
        /// 明細行属性区分に応じた替名称取得処理
        /// </summary>
        /// <returns></returns>
        public bool SetMeishoByZokusei(UdtIOMeisaiInf udtKihon)
        {
            // Set to true once an empty MEISAI_NM is filled.
            var result = false;
            string meisho = null;
            KSpreadGrid kSpread = Panel.Spread;
            long? kariMeisaiNo = (udtKihon.MEISAI_NO != null) ? udtKihon.MEISAI_NO : udtKihon.KARI_MEISAI_NO;
            // The switch uses row without a null check, so the key must resolve to a VmMeisaiView.
            VmMeisaiView row = GetMainViewByKanriNo(kSpread, kariMeisaiNo, true) as VmMeisaiView;

            // Unlike the uchiwake version, a MEISAI row never receives a default name here,
            // whatever its other fields hold.
            switch (row.MeisaiZokuseiKeiKbn)
            {
                //設定対象外
                case (int)E010_MitsumoriCommon.ROW_ZOKUSEI_KBN.MEISAI:
                case (int)E010_MitsumoriCommon.ROW_ZOKUSEI_KBN.COMMENT_C:
                case (int)E010_MitsumoriCommon.ROW_ZOKUSEI_KBN.COMMENT_P:
                    return false;
                //小計
                case (int)E010_MitsumoriCommon.ROW_ZOKUSEI_KBN.SHO_KEI:
                    // Each total kind takes the matching BukenSetei label through
                    // GetMaxByteString. NAIBU_KEI and GAIBU_KEI are handled here, even though
                    // SetMeisaiRowZokusei never writes them.
                    meisho = GetMaxByteString(BukenSetei.SHOKEI_NM);
                    break;
                //内部計
                case (int)E010_MitsumoriCommon.ROW_ZOKUSEI_KBN.NAIBU_KEI:
                    meisho = GetMaxByteString(BukenSetei.NAIBUKEI_NM);
                    break;
                //外部計
                case (int)E010_MitsumoriCommon.ROW_ZOKUSEI_KBN.GAIBU_KEI:
                    meisho = GetMaxByteString(BukenSetei.GAIBUKEI_NM);
                    break;
                //中計
                case (int)E010_MitsumoriCommon.ROW_ZOKUSEI_KBN.CHU_KEI:
                    meisho = GetMaxByteString(BukenSetei.CHUKEI_NM);
                    break;
                //大計
                case (int)E010_MitsumoriCommon.ROW_ZOKUSEI_KBN.DAI_KEI:
                    meisho = GetMaxByteString(BukenSetei.DAIKEI_NM);
                    break;
                //三項計
                case (int)E010_MitsumoriCommon.ROW_ZOKUSEI_KBN.SANKO_KEI:
                    meisho = GetMaxByteString(BukenSetei.SANKOUKEI_NM);
                    break;
                //諸経費計
                case (int)E010_MitsumoriCommon.ROW_ZOKUSEI_KBN.SHOSHO_KEI:
                    // Under elritec, a SHOSHO_KEI row is labeled GOKEI_NM, because
                    // SetMeisaiRowZokusei stores a GO_KEI choice as SHOSHO_KEI.
                    if (((App)Application.Current).OptionCode == ClientConstant.OPT_CODE.elritec)
                    {
                        meisho = GetMaxByteString(BukenSetei.GOKEI_NM);
                        break;
                    }
                    else
                    {
                        meisho = GetMaxByteString(BukenSetei.SHOSHOKEI_NM);
                        break;
                    }
                //計
                case (int)E010_MitsumoriCommon.ROW_ZOKUSEI_KBN.KEI:
                    // Under elritec, a KEI row is labeled KAIKEI_NM, because a KAI_KEI choice is
                    // stored as KEI.
                    if (((App)Application.Current).OptionCode == ClientConstant.OPT_CODE.elritec)
                    {
                        meisho = GetMaxByteString(BukenSetei.KAIKEI_NM);
                    }
                    else
                    {
                        meisho = GetMaxByteString(BukenSetei.KEI_NM);
                    }
                    break;
                //合計
                case (int)E010_MitsumoriCommon.ROW_ZOKUSEI_KBN.GO_KEI:
                    // GO_KEI and KAI_KEI keep their own labels for every option code. These kinds
                    // are only reached for non-elritec rows, because SetMeisaiRowZokusei stores
                    // the elritec choices as SHOSHO_KEI and KEI.
                    meisho = GetMaxByteString(BukenSetei.GOKEI_NM);
                    break;
                //界計
                case (int)E010_MitsumoriCommon.ROW_ZOKUSEI_KBN.KAI_KEI:
                    meisho = GetMaxByteString(BukenSetei.KAIKEI_NM);
                    break;
                //総計
                case (int)E010_MitsumoriCommon.ROW_ZOKUSEI_KBN.SO_KEI:
                    meisho = GetMaxByteString(BukenSetei.SOKEI_NM);
                    break;
                //代々計５
                case (int)E010_MitsumoriCommon.ROW_ZOKUSEI_KBN.DAIDAI_KEI_5:
                    meisho = GetMaxByteString(BukenSetei.DAIDAIKEI5_NM);
                    break;
                //代々計６
                case (int)E010_MitsumoriCommon.ROW_ZOKUSEI_KBN.DAIDAI_KEI_6:
                    meisho = GetMaxByteString(BukenSetei.DAIDAIKEI6_NM);
                    break;
                //代々計７
                case (int)E010_MitsumoriCommon.ROW_ZOKUSEI_KBN.DAIDAI_KEI_7:
                    meisho = GetMaxByteString(BukenSetei.DAIDAIKEI7_NM);
                    break;
                //代々計８
                case (int)E010_MitsumoriCommon.ROW_ZOKUSEI_KBN.DAIDAI_KEI_8:
                    meisho = GetMaxByteString(BukenSetei.DAIDAIKEI8_NM);
                    break;
                //代々計９
                case (int)E010_MitsumoriCommon.ROW_ZOKUSEI_KBN.DAIDAI_KEI_9:
                    meisho = GetMaxByteString(BukenSetei.DAIDAIKEI9_NM);
                    break;
            }

            //文字数判定
            var moji = ViewModel.BukenSetei.MEISHO_MOJISU_KBN.Value;
            // The label is cut to the first piece SplitString returns for MEISHO_MOJISU_KBN. With
            // no pieces returned, the untrimmed label is kept.
            IList<string> splitString = CommonUtility.SplitString(meisho, moji);
            if (splitString.Count > 0)
            {
                meisho = splitString[0];
            }

            long? kariNo = (udtKihon.MEISAI_NO != null) ? udtKihon.MEISAI_NO : udtKihon.KARI_MEISAI_NO;
            // The detail entries to fill come from a second lookup by the same key through
            // GetMeisaiViewMainRowByNo.
            VmMeisaiView meisai = GetMeisaiViewMainRowByNo(kariNo, true);

            //名称設定
            foreach (var item in meisai.MeisaiDetail)
            {
                // Existing names are left alone, so changing a row's kind never replaces a name
                // already entered. A null name is not overwritten when meisho is also null.
                if (string.IsNullOrEmpty(item.Value.MEISAI_NM) && item.Value.MEISAI_NM != meisho)
                {
                    result = true;
                    item.Value.MEISAI_NM = meisho;

                    // The split name cell shown in the grid is kept equal to the stored MEISAI_NM,
                    // under the same key.
                    if (meisai.MeisaiName != null && meisai.MeisaiName.Count > 0)
                    {
                        meisai.MeisaiName[item.Key].SplitValue = meisho;
                    }

                }
            }

            // Callers such as SetMeisaiRowZokusei treat true as a change made to the row.
            return result;
        }
        #endregion

        #region リンク行設定メソッド
        /// <summary>
        /// リンクON・OFF処理
        /// </summary>
        /// <param name="isRelOff"></param>
        public bool SetRelation(UdtIOUchiwakeInf udtInf, UdtIOUchiwakeDetail udtDetail, bool isRelOff, bool hasKai, VmUchiwakeView vmView)
        {
            // Kept to compare with the final value, so the return reports whether
            // UCHIWAKE_KIN_UCHI_KBN changed.
            int? before = udtDetail.UCHIWAKE_KIN_UCHI_KBN;

            //リンク資料（OFF）の場合
            if (isRelOff && (udtDetail.UCHIWAKE_KIN_UCHI_KBN != (int)HAIFUN_KBN_NM.LINK || !udtDetail.UCHIWAKE_KIN_UCHI_KBN.HasValue))
            {
                //属性が「リンク資料」の場合は行属性のコンボを「見積資料」にする
                vmView.UchiwakeZokuseiKeiKbn = (int)E010_MitsumoriCommon.UCHIWAKE_ZOKUSEI_KEI_KBN.MEISAI;
                // This OFF branch runs when isRelOff is set and the kind is not already LINK; a
                // null kind also counts as not LINK. The display name comes from
                // MitsumoriCalc.GetHanyoName with the uchiwake kind code, not from GetHenyoName.
                vmView.UchiwakeZokuseiKeiKbnNm = MitsumoriCalc.GetHanyoName((int)HENYO_CODE.HANYO_UCHIWAKE_ZOKUSEI_KEI, vmView.UchiwakeZokuseiKeiKbn);
                // LINK is written last, so a later ON call finds LINK and takes the branch below.
                udtDetail.UCHIWAKE_KIN_UCHI_KBN = (int)HAIFUN_KBN_NM.LINK;
            }
            //リンク資料（ON）の場合
            else if (!isRelOff && udtDetail.UCHIWAKE_KIN_UCHI_KBN == (int)HAIFUN_KBN_NM.LINK && udtDetail.UCHIWAKE_KIN_UCHI_KBN.HasValue)
            {
                //属性が「見積資料」の場合は属性をそのまま使用し、行属性のコンボも対応させる
                if (hasKai)
                {
                    //属性によって配賦属性を振分ける
                    switch (udtInf.UCHIWAKE_SHUBETSU_KBN)
                    {
                        // With hasKai, the record's UCHIWAKE_SHUBETSU_KBN picks the restored kind:
                        // MEISAI gives SEIZON_KAI and KEI gives HAIFUN_KBN_NM.KEI.
                        case (int)E010_MitsumoriCommon.ZOKUSEI_KBN.MEISAI:
                            udtDetail.UCHIWAKE_KIN_UCHI_KBN = (int)HAIFUN_KBN_NM.SEIZON_KAI;
                            break;
                        case (int)E010_MitsumoriCommon.ZOKUSEI_KBN.KEI:
                            udtDetail.UCHIWAKE_KIN_UCHI_KBN = (int)HAIFUN_KBN_NM.KEI;
                            break;
                        // Any other kind, for example SANKO_KEI, keeps LINK in place, and the
                        // method then returns false.
                        default:
                            break;
                    }
                    
                }
                else
                {
                    // Without hasKai the kind always becomes SEIZON, whatever the record's type.
                    udtDetail.UCHIWAKE_KIN_UCHI_KBN = (int)HAIFUN_KBN_NM.SEIZON;
                }
            }

            // Example: an OFF call on a row already at LINK skips both branches and returns false.
            // An ON call on a MEISAI-type row with hasKai moves LINK to SEIZON_KAI and returns
            // true.
            if (before != udtDetail.UCHIWAKE_KIN_UCHI_KBN)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// リンクON・OFF処理
        /// </summary>
        /// <param name="isRelOff"></param>
        public bool SetRelation(UdtIOMeisaiInf udtInf, UdtIOMeisaiDetail udtDetail, bool isRelOff, bool hasKai, VmMeisaiView vmView)
        {
            // Kept so the final comparison can report whether MEISAI_KIN_UCHI_KBN changed.
            int? before = udtDetail.MEISAI_KIN_UCHI_KBN;

            //リンク資料（OFF）の場合
            if (isRelOff && 
                (udtDetail.MEISAI_KIN_UCHI_KBN != (int)HAIFUN_KBN_NM.LINK || !udtDetail.MEISAI_KIN_UCHI_KBN.HasValue))
            {
                //リンク用の属性を保存する
                switch (udtDetail.MEISAI_KIN_UCHI_KBN)
                {
                    // Before LINK replaces the kind, the current value is saved to
                    // ZENKAI_KIN_UCHI_KBN, but only for these six kinds. For any other kind, such
                    // as SEIZON or null, ZENKAI keeps its older value, and a later ON with hasKai
                    // restores that older value.
                    case ((int)HAIFUN_KBN_NM.KEI):
                    case ((int)HAIFUN_KBN_NM.SEIZON_LINK):
                    case ((int)HAIFUN_KBN_NM.KEI_LINK_MITSUMORI):
                    case ((int)HAIFUN_KBN_NM.SEIZON_LINK_MITSUMORI):
                    case ((int)HAIFUN_KBN_NM.SEIZON_LINK_MITSUMORI_SHIRYO):
                    case ((int)HAIFUN_KBN_NM.KEI_LINK_MITSUMORI_SHIRYO):
                        udtDetail.ZENKAI_KIN_UCHI_KBN = udtDetail.MEISAI_KIN_UCHI_KBN;
                        break;
                    default:
                        break;
                }

                //属性が「リンク資料」の場合は行属性のコンボを「見積資料」にする
                vmView.MeisaiZokuseiKeiKbn = (int)E010_MitsumoriCommon.ROW_ZOKUSEI_KBN.MEISAI;
                // The kind combo is reset to MEISAI, and its name is refreshed from
                // MitsumoriCalc.GetHanyoName with the meisai kind code.
                vmView.MeisaiZokuseiKeiKbnNm = MitsumoriCalc.GetHanyoName((int)HENYO_CODE.HANYO_MEISAI_ZOKUSEI_KEI, vmView.MeisaiZokuseiKeiKbn);
                // Written after the save above; in the other order, LINK itself would be stored in
                // ZENKAI_KIN_UCHI_KBN.
                udtDetail.MEISAI_KIN_UCHI_KBN = (int)HAIFUN_KBN_NM.LINK;
            }
            //リンク資料（ON）の場合
            else if (!isRelOff && 
                (udtDetail.MEISAI_KIN_UCHI_KBN == (int)HAIFUN_KBN_NM.LINK && udtDetail.MEISAI_KIN_UCHI_KBN.HasValue))
            {
                //属性が「見積資料」の場合は属性をそのまま使用し、行属性のコンボも対応させる
                if (hasKai)
                {
                    // IsLinkKingakuKbn on MitsumoriCalc is cleared only for the restore
                    // assignment. It is then set to true, so this branch leaves the flag true
                    // whatever it held before.
                    MitsumoriCalc.IsLinkKingakuKbn = false;
                    // Restores the kind saved by the OFF branch. If nothing was ever saved and
                    // ZENKAI_KIN_UCHI_KBN is null, the kind becomes null.
                    udtDetail.MEISAI_KIN_UCHI_KBN = udtDetail.ZENKAI_KIN_UCHI_KBN;
                    MitsumoriCalc.IsLinkKingakuKbn = true;
                }
                else
                {
                    // Without hasKai the kind is always SEIZON, and any saved ZENKAI value is
                    // ignored.
                    udtDetail.MEISAI_KIN_UCHI_KBN = (int)HAIFUN_KBN_NM.SEIZON;
                }

                
            }

            // True only when the amount kind actually moved. Repeating the same ON or OFF call a
            // second time returns false.
            return (before != udtDetail.MEISAI_KIN_UCHI_KBN);
        }
        #endregion

        #region 行状態設定メソッド
        /// <summary>
        /// 内訳明細の行状態設定メソッド（「改ページ」「　No番号」「消費税」）
        /// </summary>
        /// <param name="kSpread"></param>
        /// <param name="kbn"></param>
        /// <param name="setval"></param>
        /// <returns></returns>
        public bool SetRowState(KSpreadGrid kSpread, E010_MitsumoriCommon.ROW_ZOKUSEI_KBN kbn, bool setval)
        {
            // Becomes true when any processed row's flag differed from setval before the write.
            var isUpdate = false;
            // Holds the flag value read from the row currently being processed, so it can be
            // compared with setval after the write.
            bool? beforeState = null;

            // DataKbn decides which records are changed, the uchiwake rows or the meisai rows. Any
            // other value walks no rows and returns false.
            switch (DataKbn)
            {
                case E010_MitsumoriCommon.DATA_KBN.UCHIWAKE:
                    // Every row returned by GetUMainViewByAllRange receives the same flag value.
                    var tempURows = GetUMainViewByAllRange(kSpread, true);
                    UdtIOUchiwakeInf uchiwakeKihon = null;

                    foreach (var uRow in tempURows)
                    {
                        uchiwakeKihon = uRow.UchiwakeKihon;

                        switch (kbn)
                        {
                            // KAI_PAGE and NO_NUMBER only write a flag on the record; the grid
                            // view is not changed.
                            case E010_MitsumoriCommon.ROW_ZOKUSEI_KBN.KAI_PAGE:
                                beforeState = uchiwakeKihon.KAIPAGE_FLG;
                                uchiwakeKihon.KAIPAGE_FLG = setval;
                                break;
                            case E010_MitsumoriCommon.ROW_ZOKUSEI_KBN.NO_NUMBER:
                                beforeState = uchiwakeKihon.PRINT_AUTOKIGO_SKIP_FLG;
                                uchiwakeKihon.PRINT_AUTOKIGO_SKIP_FLG = setval;
                                break;
                            case E010_MitsumoriCommon.ROW_ZOKUSEI_KBN.SHOHIZEI:
                                var kaKariUchiwakeNo = (uchiwakeKihon.UCHIWAKE_NO != null) ? uchiwakeKihon.UCHIWAKE_NO : uchiwakeKihon.KARI_UCHIWAKE_NO;
                                // The SHOHIZEI case also changes the row's kind combo, so it needs
                                // the view row, resolved with the same UCHIWAKE_NO /
                                // KARI_UCHIWAKE_NO fallback.
                                VmUchiwakeView vmUchiwakeView = GetMainViewByKanriNo(kSpread, kaKariUchiwakeNo, true) as VmUchiwakeView;
                                if (setval)
                                {
                                    // The kind is set to SHOHIZEI before the name filler runs,
                                    // because SetMeishoByZokusei picks its label from the view's
                                    // kind. Its return value is ignored here, so a filled name
                                    // alone does not make isUpdate true.
                                    vmUchiwakeView.UchiwakeZokuseiKeiKbn = (int)E010_MitsumoriCommon.UCHIWAKE_ZOKUSEI_KEI_KBN.SHOHIZEI;
                                    vmUchiwakeView.UchiwakeZokuseiKeiKbnNm = GetHenyoName((int)HENYO_CODE.HANYO_UCHIWAKE_ZOKUSEI_KEI, vmUchiwakeView.UchiwakeZokuseiKeiKbn);

                                    //名称設定処理
                                    this.SetMeishoByZokusei(uchiwakeKihon);

                                }
                                else
                                {
                                    // Switching tax off returns the combo to MEISAI, but names
                                    // already filled with the tax label stay in place.
                                    vmUchiwakeView.UchiwakeZokuseiKeiKbn = (int)E010_MitsumoriCommon.UCHIWAKE_ZOKUSEI_KEI_KBN.MEISAI;
                                    vmUchiwakeView.UchiwakeZokuseiKeiKbnNm = GetHenyoName((int)HENYO_CODE.HANYO_UCHIWAKE_ZOKUSEI_KEI, vmUchiwakeView.UchiwakeZokuseiKeiKbn);
                                }

                                // Only the SHOHIZEI_FLG difference counts toward isUpdate;
                                // changing the combo kind alone does not.
                                beforeState = uchiwakeKihon.SHOHIZEI_FLG;
                                uchiwakeKihon.SHOHIZEI_FLG = setval;
                                break;
                        }

                        // Example: three rows with KAIPAGE_FLG false, true and false, and setval
                        // true, give isUpdate true from the first and third rows. If all three
                        // were already true, the method returns false.
                        if (beforeState != setval)
                        {
                            isUpdate = true;
                        }
                    }
                    break;
                case E010_MitsumoriCommon.DATA_KBN.MEISAI:
                    // Meisai rows support only KAI_PAGE here, using rows from
                    // GetMMainViewByAllRange.
                    var tempMRows = GetMMainViewByAllRange(kSpread, true);
                    UdtIOMeisaiInf meisaiKihon = null;

                    foreach (var mRow in tempMRows)
                    {
                        meisaiKihon = mRow.MeisaiKihon;

                        switch (kbn)
                        {
                            // Written the same way for every meisai row returned, with the before
                            // value compared with setval afterwards.
                            case E010_MitsumoriCommon.ROW_ZOKUSEI_KBN.KAI_PAGE:
                                beforeState = meisaiKihon.KAIPAGE_FLG;
                                meisaiKihon.KAIPAGE_FLG = setval;
                                break;
                        }

                        if (beforeState != setval)
                        {
                            isUpdate = true;
                        }
                    }
                    break;
            }

            return isUpdate;
        }
        #endregion

        #region 消費税自動文言挿入メソッド
        /// <summary>
        /// 内訳明細の消費税行に名称を挿入する処理
        /// </summary>
        /// <param name="udtInf"></param>
        public void SetUchiwakeNameByShohizei(UdtIOUchiwakeInf udtInf)
        {
            // Does nothing while the meisai view is shown; it only works on uchiwake rows.
            if (ViewModel.ViewType == (int)E010_MitsumoriCommon.VIEW_KBN.MEISAI)
            {
                return;
            }

            long? kariUchiwakeNo = (udtInf.UCHIWAKE_NO != null) ? udtInf.UCHIWAKE_NO : udtInf.KARI_UCHIWAKE_NO;
            // The row is found by UCHIWAKE_NO, or by KARI_UCHIWAKE_NO when UCHIWAKE_NO is null, as
            // the other methods do.
            VmUchiwakeView uchiwake = GetUchiwakeViewMainRowByNo(kariUchiwakeNo, true);

            // Names are inserted only when SHOHIZEI_FLG is true. A false or unset flag leaves the
            // row untouched.
            if (uchiwake.UchiwakeKihon.SHOHIZEI_FLG == true)
            {
                var moji = ViewModel.BukenSetei.MEISHO_MOJISU_KBN.Value;
                // The tax label is split straight from BukenSetei.SHOHIZEI_NM without
                // GetMaxByteString. meisho stays null if SplitString returns no pieces.
                IList<string> splitString = CommonUtility.SplitString(BukenSetei.SHOHIZEI_NM, moji);
                string meisho = null;
                if (splitString.Count > 0)
                {
                    meisho = splitString[0];
                }

                //名称設定
                foreach (var item in uchiwake.UchiwakeDetail)
                {
                    // Only empty names receive the tax label. Unlike SetMeishoByZokusei, there is
                    // no comparison with meisho, and the caller is not told whether anything was
                    // written.
                    if (string.IsNullOrEmpty(item.Value.UCHIWAKE_NM))
                    {
                        item.Value.UCHIWAKE_NM = meisho;

                        if (uchiwake.UchiwakeName != null && uchiwake.UchiwakeName.Count > 0)
                        {
                            // The grid's split name cell under the same key is updated, so the
                            // display matches UCHIWAKE_NM.
                            uchiwake.UchiwakeName[item.Key].SplitValue = meisho;
                        }

                    }
                }
            }
        }
        #endregion
    }
}
