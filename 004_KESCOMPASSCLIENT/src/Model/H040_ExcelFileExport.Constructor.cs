/*
 * Builds the per-instance setup for an Excel export: row-layout tables, line styling values,
 * working state, and a constructor that takes its inputs from a DObjExcelFileExport. Each layout
 * table holds eleven nullable row numbers, one per template slot. The constructor first copies the
 * input objects into fields, including dobjExcelCreate. A switch on App.Current.OptionCode then
 * changes particular slots in place, and for some codes it also overwrites page, row and column
 * settings on dobjExcelCreate. The arrays are created by instance field initializers, so these
 * changes affect only the object being built.
 */
using GrapeCity.Windows.SpreadGrid;
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Media;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO.Compression;
using K_ESCOMPASS_CLIENT_LIB.Constant;
using K_ESCOMPASS_COMMON_LIB.DataObject.DObject;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using K_ESCOMPASS_CLIENT_LIB.Utility;

using SYMETEC_CLIENT_CUSTOM;
using SYMETEC_COMMON_LIB.Utility;
using K_ESCOMPASS_CLIENT.Model;

namespace K_ESCOMPASS_CLIENT.Model
{
    public partial class H040_ExcelFileExport
    {
        #region 定数
        /// <summary>
        /// These six doubles are ordinary instance fields, not readonly, even though they sit in
        /// the constants region; the constructor leaves them at their initial values.
        /// </summary>
        private double SURYO_COMMA_ICHI_100 = 8.3;
        private double SURYO_ICHI_100000 = 12;
        private double TANKAKINGAKU_COMMA_ICHI_100 = 4;
        private double TANKAKINGAKU_COMMA_ICHI_100000 = 7.7;
        private double TANKAKINGAKU_COMMA_ICHI_100000000 = 11.4;
        private double TANKAKINGAKU_COMMA_ICHI_100000000000 = 15.4;

        //次回開始行(明細先頭行)                                         //1:テンプレート(全)、2：蒸発AS、3：給排水、4:住宅1、5:住宅2、6：蒸設、7:機械、8:電気、9:昇降機、10: 他建物、11: 国総省1号
        private int?[] KAGAMI1_MEISAI_KAISHI_GYO = new int?[] { 13, 13, 13, 14, 14, 14, 16, 16, 16, 6, 7 };
        /// <summary>
        /// Detail start rows for the second layout, one per template slot. Unlike the first-layout
        /// table, the constructor changes this one only in the 複合単価 case, at slots 1 and 4.
        /// </summary>
        private int?[] KAGAMI2_MEISAI_KAISHI_GYO = new int?[] { 4, 4, 4, 4, 4, 4, 4, 4, 4, 5, 5 };
        //最大行数(明細可能な行数)                                            //1:テンプレート(全)、2：蒸発AS、3：給排水、4:住宅1、5:住宅2、6：蒸設、7:機械、8:電気、9:昇降機、10: 他建物、11: 国総省1号
        private int?[] KAGAMI1_MEISAI_SOGYO_SU = new int?[] { 12, 13, 14, 24, 26, 28, 17, 18, 19, 17, 34 };
        /// <summary>
        /// Detail row capacity for the second layout, paired with KAGAMI1_MEISAI_SOGYO_SU. Several
        /// switch cases adjust it; for example, slot 9 becomes 19 under 設備工事費 (17 + 2).
        /// </summary>
        private int?[] KAGAMI2_MEISAI_SOGYO_SU = new int?[] { 17, 18, 19, 34, 36, 38, 24, 25, 26, 17, 34 };
        //揃訂部左右開始行(1P 明細開始行)
        private int?[] KAGAMI1_FOOTER_L_GYO = new int?[] { 25, 26, 27, 38, 40, 42, 33, 34, 35, 22, 39 };
        /// <summary>
        /// In both layouts, the left, middle and right footer tables start with identical values in
        /// every slot. Whenever the constructor changes one of them, it gives all three the same
        /// new value, so keep them in step when editing.
        /// </summary>
        private int?[] KAGAMI2_FOOTER_L_GYO = new int?[] { 21, 22, 23, 38, 40, 42, 28, 29, 30, 22, 39 };
        //揃訂部中開始行(1P 明細開始行)
        private int?[] KAGAMI1_FOOTER_M_GYO = new int?[] { 25, 26, 27, 38, 40, 42, 33, 34, 35, 22, 39 };
        private int?[] KAGAMI2_FOOTER_M_GYO = new int?[] { 21, 22, 23, 38, 40, 42, 28, 29, 30, 22, 39 };
        //備考部開始行(1P 明細開始行)
        private int?[] KAGAMI1_FOOTER_R_GYO = new int?[] { 25, 26, 27, 38, 40, 42, 33, 34, 35, 22, 39 };
        private int?[] KAGAMI2_FOOTER_R_GYO = new int?[] { 21, 22, 23, 38, 40, 42, 28, 29, 30, 22, 39 };

        //内訳コメント部開始行(1P 明細開始行)
        private int?[] KAGAMI1_FOOTER_COMMENT_GYO = new int?[] { 24, 25, 26, 37, 39, 41, 32, 33, 34, 20, 37 };
        /// <summary>
        /// In the second layout, every comment row is exactly one row above its footer row (slot 0:
        /// 20 vs 21). In the first layout this holds except in slots 9 and 10, where the gap is two
        /// rows (20 vs 22 and 37 vs 39).
        /// </summary>
        private int?[] KAGAMI2_FOOTER_COMMENT_GYO = new int?[] { 20, 21, 22, 37, 39, 41, 27, 28, 29, 21, 38 };

        /// <summary>
        /// Fully opaque System.Drawing gray (166,166,166), not a System.Windows.Media color.
        /// shosuLineColor below is a lighter gray (191,191,191).
        /// </summary>
        private System.Drawing.Color kugiriLineColor = System.Drawing.Color.FromArgb(255, 166, 166, 166);
        private System.Drawing.Color shosuLineColor = System.Drawing.Color.FromArgb(255, 191, 191, 191);
        /// <summary>
        /// Divider line width, given in points as a double.
        /// </summary>
        private double kugiriLineWidthPoint = 0.25d;
        

        /// <summary>
        /// One column is held as a number (255) and the other as a letter ("C"), so each must be
        /// used in the form its consumer expects.
        /// </summary>
        private int SelvedexAmikakeColumn = 255;
        private string SelvedexCommentColumn = "C";

        private decimal? besshiBunbo = 0;
        private int printArea_Y_7 = 7;
        private int printArea_Y_12 = 12;

       

        #endregion　定数

        #region 変数
        /// <summary>
        /// Both start as null rather than zero, so "not yet set" can be told apart from a real zero
        /// until some method assigns them.
        /// </summary>
        private decimal? kanzangokijyunSu_Suryo = null;
        private decimal? kosehiKanzangokijyunSu_Suryo = null;


        //複数のシートで出力する際のシート数
        private int plusSheetCnt = 1;

        //応札パターン出力用
        private bool OuchiOutputFlg = true;

        //ヘッダー画像格納用
        IList<Tuple<System.Drawing.Image, string>> headerImg = new List<Tuple<System.Drawing.Image, string>>();
        //フッター画像格納用
        IList<Tuple<System.Drawing.Image, string>> footerImg = new List<Tuple<System.Drawing.Image, string>>();

        //ヘッダー画像についての配置パラメータ格納用
        IList<Tuple<string, Tuple<int, double, double, double, double, double, double>>> headerImgPrm = new List<Tuple<string, Tuple<int, double, double, double, double, double, double>>>();
        //フッター画像についての配置パラメータ格納用
        IList<Tuple<string, Tuple<int, double, double, double, double, double, double>>> footerImgPrm = new List<Tuple<string, Tuple<int, double, double, double, double, double, double>>>();

        //名称ボーダー文字セット用
        Dictionary<string, int> shanaiBorder = new Dictionary<string, int>();

        //改ページ対応
        IEnumerable<UdtGroupSimulation> listBuKenGrpSimulation = new List<UdtGroupSimulation>();

        // 全シートのUDT住宅建物親行WkRエレメント番号
        private List<long?> beshiOyaNoList = new List<long?>();
        // 全シートのUDT合成内訳親行WkRエレメント番号
        private List<long?> goseiUchiwakeOyaNoList = new List<long?>();
        // 全シートのUDT附属合成明細親行WkRエレメント番号
        private List<long?> fuzokuGoseiOyaNoList = new List<long?>();
        // 全シートのUDT廃除内訳行WkRエレメント番号
        private List<long?> haijoUchiwakeNo = new List<long?>();
        // 全シートのUDT廃除明細行WkRエレメント番号
        private List<long?> haijoMeisaiNo = new List<long?>();
        // 現在参照中のUDT住宅親行WkRエレメント番号
        private long? beshi_Oyauchiwake = -1;
        // 現在参照中のUDT別紙親行WkRエレメント番号
        private long? beshi_Oyameisai = -1;
        #endregion

        #region コンストラクタ

        /// <summary>
        ///     コンストラクター
        /// </summary>
        /// <param name="dobjExcelFileExport"></param>
        public H040_ExcelFileExport(DObjExcelFileExport dobjExcelFileExport)
        {
            //丸め区分詳細
            hasuKeisan = dobjExcelFileExport.DatateikyoRet.HasuKbnDetailList;
            //データ提供情報
            datateikyoRet = dobjExcelFileExport.DatateikyoRet;
            //見積書Excel入力情報
            dobjExcelCreate = dobjExcelFileExport.ExcelCreateSetValue.DeepCopy();
            //案件概要情報DataTable
            projectBukenInf = dobjExcelFileExport.ProjectBukenInf;
            //汎用名称情報DataTable
            hanyoNameMaster = dobjExcelFileExport.HanyoNameMaster;
            //内訳記号リスト
            uchiwakeKigoList = dobjExcelFileExport.UchiwakeKigoListRet;
            //データ提供表紙
            dataTekiyoHyoshi = dobjExcelFileExport.DataTekiyoHyoshi;
            //表紙用情報
            pageHyoshi = dobjExcelFileExport.HyoshiPrintPage;
            //物件設定
            bukenSetei = dobjExcelFileExport.BukenSetei;
            //改ページ
            kaiPageInfGetFlg = dobjExcelFileExport.KaiPageRowGetFlg;

            //バグNO:1603
            //静的ﾃﾝﾌﾟﾚｰﾄ変更内容

            #region バグNO:1603
            switch (App.Current.OptionCode)
            {
                // Leaves every start row alone but moves slot 9 of each capacity, footer and
                // comment table down 2 rows, and slot 10 down 4 rows. For example,
                // KAGAMI1_MEISAI_SOGYO_SU[10] goes from 34 to 38 and KAGAMI1_FOOTER_L_GYO[10] from
                // 39 to 43, so the footer keeps the same distance past the enlarged detail area.
                case ClientConstant.OPT_CODE.設備工事費:
                    //①単位ごとの設計金額確認欄書き込み行を変更
                    KAGAMI1_MEISAI_SOGYO_SU[9] = KAGAMI1_MEISAI_SOGYO_SU[9] + 2;
                    KAGAMI2_MEISAI_SOGYO_SU[9] = KAGAMI2_MEISAI_SOGYO_SU[9] + 2;
                    KAGAMI1_FOOTER_L_GYO[9] = KAGAMI1_FOOTER_L_GYO[9] + 2;
                    KAGAMI2_FOOTER_L_GYO[9] = KAGAMI2_FOOTER_L_GYO[9] + 2;
                    KAGAMI1_FOOTER_M_GYO[9] = KAGAMI1_FOOTER_M_GYO[9] + 2;
                    KAGAMI2_FOOTER_M_GYO[9] = KAGAMI2_FOOTER_M_GYO[9] + 2;
                    KAGAMI1_FOOTER_R_GYO[9] = KAGAMI1_FOOTER_R_GYO[9] + 2;
                    KAGAMI2_FOOTER_R_GYO[9] = KAGAMI2_FOOTER_R_GYO[9] + 2;
                    KAGAMI1_FOOTER_COMMENT_GYO[9] = KAGAMI1_FOOTER_COMMENT_GYO[9] + 2;
                    KAGAMI2_FOOTER_COMMENT_GYO[9] = KAGAMI2_FOOTER_COMMENT_GYO[9] + 2;
                    //②PDFフッターを>「ページ開始行」から>「明細行数」の行までが効いてしまってました。
                    KAGAMI1_MEISAI_SOGYO_SU[10] = KAGAMI1_MEISAI_SOGYO_SU[10] + 4;
                    KAGAMI2_MEISAI_SOGYO_SU[10] = KAGAMI2_MEISAI_SOGYO_SU[10] + 4;
                    KAGAMI1_FOOTER_L_GYO[10] = KAGAMI1_FOOTER_L_GYO[10] + 4;
                    KAGAMI2_FOOTER_L_GYO[10] = KAGAMI2_FOOTER_L_GYO[10] + 4;
                    KAGAMI1_FOOTER_M_GYO[10] = KAGAMI1_FOOTER_M_GYO[10] + 4;
                    KAGAMI2_FOOTER_M_GYO[10] = KAGAMI2_FOOTER_M_GYO[10] + 4;
                    KAGAMI1_FOOTER_R_GYO[10] = KAGAMI1_FOOTER_R_GYO[10] + 4;
                    KAGAMI2_FOOTER_R_GYO[10] = KAGAMI2_FOOTER_R_GYO[10] + 4;
                    KAGAMI1_FOOTER_COMMENT_GYO[10] = KAGAMI1_FOOTER_COMMENT_GYO[10] + 4;
                    KAGAMI2_FOOTER_COMMENT_GYO[10] = KAGAMI2_FOOTER_COMMENT_GYO[10] + 4;
                    break;
                // For slots 6 to 8, the first-layout start row moves down 4 while its capacity
                // shrinks by 5, the second-layout capacity grows by 25, 24 and 23, and
                // KAGAMI1_SOUGYOUSU grows by 6. Slot 6, for example, goes from start 16 with 17
                // rows to start 20 with 12 rows. Footer tables are not touched here.
                case ClientConstant.OPT_CODE.昇降機_設備工事費:
                    //昇降時対応
                    KAGAMI1_MEISAI_KAISHI_GYO[6] = KAGAMI1_MEISAI_KAISHI_GYO[6] + 4;
                    KAGAMI1_MEISAI_SOGYO_SU[6] = KAGAMI1_MEISAI_SOGYO_SU[6] - 5;
                    KAGAMI2_MEISAI_SOGYO_SU[6] = KAGAMI2_MEISAI_SOGYO_SU[6] + 25;
                    KAGAMI1_SOUGYOUSU[6] = KAGAMI1_SOUGYOUSU[6] + 6;
                    KAGAMI1_MEISAI_KAISHI_GYO[7] = KAGAMI1_MEISAI_KAISHI_GYO[7] + 4;
                    KAGAMI1_MEISAI_SOGYO_SU[7] = KAGAMI1_MEISAI_SOGYO_SU[7] - 5;
                    KAGAMI2_MEISAI_SOGYO_SU[7] = KAGAMI2_MEISAI_SOGYO_SU[7] + 24;
                    KAGAMI1_SOUGYOUSU[7] = KAGAMI1_SOUGYOUSU[7] + 6;
                    KAGAMI1_MEISAI_KAISHI_GYO[8] = KAGAMI1_MEISAI_KAISHI_GYO[8] + 4;
                    KAGAMI1_MEISAI_SOGYO_SU[8] = KAGAMI1_MEISAI_SOGYO_SU[8] - 5;
                    KAGAMI2_MEISAI_SOGYO_SU[8] = KAGAMI2_MEISAI_SOGYO_SU[8] + 23;
                    KAGAMI1_SOUGYOUSU[8] = KAGAMI1_SOUGYOUSU[8] + 6;
                    break;
                // Moves the first-layout start rows for slots 6 to 9 down by 13, 13, 13 and 22, so
                // slot 9 goes from 6 to 28. It then enlarges both capacities, KAGAMI1_SOUGYOUSU
                // and KAGAMI_UCHIWAKE_1PAGE_MEISAI_GYOSU, by different amounts per slot.
                case ClientConstant.OPT_CODE.昇降機_保守費:
                    //昇降時:ページ開始行
                    KAGAMI1_MEISAI_KAISHI_GYO[6] = KAGAMI1_MEISAI_KAISHI_GYO[6] + 13;
                    KAGAMI1_MEISAI_KAISHI_GYO[7] = KAGAMI1_MEISAI_KAISHI_GYO[7] + 13;
                    KAGAMI1_MEISAI_KAISHI_GYO[8] = KAGAMI1_MEISAI_KAISHI_GYO[8] + 13;
                    KAGAMI1_MEISAI_KAISHI_GYO[9] = KAGAMI1_MEISAI_KAISHI_GYO[9] + 22;

                    KAGAMI1_MEISAI_SOGYO_SU[6] = KAGAMI1_MEISAI_SOGYO_SU[6] + 7;
                    KAGAMI1_MEISAI_SOGYO_SU[7] = KAGAMI1_MEISAI_SOGYO_SU[7] + 6;
                    KAGAMI1_MEISAI_SOGYO_SU[8] = KAGAMI1_MEISAI_SOGYO_SU[8] + 5;
                    KAGAMI1_MEISAI_SOGYO_SU[9] = KAGAMI1_MEISAI_SOGYO_SU[9] + 7;

                    KAGAMI2_MEISAI_SOGYO_SU[6] = KAGAMI2_MEISAI_SOGYO_SU[6] + 25;
                    KAGAMI2_MEISAI_SOGYO_SU[7] = KAGAMI2_MEISAI_SOGYO_SU[7] + 24;
                    KAGAMI2_MEISAI_SOGYO_SU[8] = KAGAMI2_MEISAI_SOGYO_SU[8] + 23;
                    // This adds the value of the member ROW_INDEX_GOKEI_TMP7_OPCD_10 rather than a
                    // literal, so slot 9 follows whatever that member holds.
                    KAGAMI2_MEISAI_SOGYO_SU[9] = KAGAMI2_MEISAI_SOGYO_SU[9] + ROW_INDEX_GOKEI_TMP7_OPCD_10;

                    KAGAMI1_SOUGYOUSU[6] = KAGAMI1_SOUGYOUSU[6] + 22;
                    KAGAMI1_SOUGYOUSU[7] = KAGAMI1_SOUGYOUSU[7] + 21;
                    KAGAMI1_SOUGYOUSU[8] = KAGAMI1_SOUGYOUSU[8] + 20;
                    KAGAMI1_SOUGYOUSU[9] = KAGAMI1_SOUGYOUSU[9] + 34;

                    KAGAMI_UCHIWAKE_1PAGE_MEISAI_GYOSU[6] = KAGAMI_UCHIWAKE_1PAGE_MEISAI_GYOSU[6] + 10;
                    KAGAMI_UCHIWAKE_1PAGE_MEISAI_GYOSU[7] = KAGAMI_UCHIWAKE_1PAGE_MEISAI_GYOSU[7] + 9;
                    KAGAMI_UCHIWAKE_1PAGE_MEISAI_GYOSU[8] = KAGAMI_UCHIWAKE_1PAGE_MEISAI_GYOSU[8] + 8;

                    // These writes go to dobjExcelCreate, so this option code replaces the page
                    // total, detail start and detail count that came in through
                    // ExcelCreateSetValue: 35 rows per page, with details from row 6 for 30 rows.
                    dobjExcelCreate.TEIKYO_KEISHIKI_FLG = false;
                    dobjExcelCreate.PAGE_SOGYO_SU = 35;
                    dobjExcelCreate.MEISAI_KAISHI_GYO = 6;
                    dobjExcelCreate.MEISAI_SOGYO_SU = 30;
                    break;
                // Slots 1 and 4 of KAGAMI1_SOUGYOUSU and KAGAMI_UCHIWAKE_1PAGE_MEISAI_GYOSU are
                // set to absolute values here, not offsets. The branch below can then overwrite
                // slot 1, for example KAGAMI_UCHIWAKE_1PAGE_MEISAI_GYOSU[1] going from 11 to 16.
                case ClientConstant.OPT_CODE.複合単価:
                    //様式変更のため動かさない。
                    KAGAMI1_SOUGYOUSU[1] = 27;
                    KAGAMI_UCHIWAKE_1PAGE_MEISAI_GYOSU[1] = 11;
                    KAGAMI1_SOUGYOUSU[4] = INDEX_BORDER_END_SHANAI_KANRI_TATE;
                    KAGAMI_UCHIWAKE_1PAGE_MEISAI_GYOSU[4] = 11;

                    // Only when is18RowDaiichiKaisoOutPut() returns true does the code below
                    // rewrite a whole slot across every layout table and dobjExcelCreate.
                    // Otherwise only the four assignments above apply.
                    if (is18RowDaiichiKaisoOutPut())
                    {
                        // This check reads dobjExcelCreate.TEMPLATE_KBN, which the constructor
                        // assigned before the switch. TEMPLATE_KBN 1 rewrites slot 1, and any
                        // other template value rewrites slot 4.
                        if (dobjExcelCreate.TEMPLATE_KBN == 1)
                        {   //号数
                            KAGAMI1_MEISAI_KAISHI_GYO[1] = 6;
                            KAGAMI2_MEISAI_KAISHI_GYO[1] = 5;
                            KAGAMI1_MEISAI_SOGYO_SU[1] = 16;
                            KAGAMI2_MEISAI_SOGYO_SU[1] = 18;
                            KAGAMI1_FOOTER_L_GYO[1] = 22;
                            KAGAMI2_FOOTER_L_GYO[1] = 23;
                            KAGAMI1_FOOTER_M_GYO[1] = 22;
                            KAGAMI2_FOOTER_M_GYO[1] = 23;
                            KAGAMI1_FOOTER_R_GYO[1] = 22;
                            KAGAMI2_FOOTER_R_GYO[1] = 23;
                            KAGAMI1_FOOTER_COMMENT_GYO[1] = 21;
                            KAGAMI2_FOOTER_COMMENT_GYO[1] = 22;
                            KAGAMI1_SOUGYOUSU[1] = 23;
                            KAGAMI_UCHIWAKE_1PAGE_MEISAI_GYOSU[1] = 16;

                            // These settings repeat the second-layout values just stored for slot
                            // 1: detail start 5, 18 detail rows and comment row 22. The footer
                            // rows are read back from the tables, so they equal 23.
                            dobjExcelCreate.PAGE_SOGYO_SU = 24;
                            dobjExcelCreate.MEISAI_KAISHI_GYO = 5;
                            dobjExcelCreate.MEISAI_SOGYO_SU = 18;
                            dobjExcelCreate.FOOTER_L_GYO = KAGAMI2_FOOTER_L_GYO[1];
                            dobjExcelCreate.FOOTER_M_GYO = KAGAMI2_FOOTER_M_GYO[1];
                            dobjExcelCreate.FOOTER_R_GYO = KAGAMI2_FOOTER_R_GYO[1];
                            dobjExcelCreate.UCHIWAKE_COMMENT_GYO = 22;
                            dobjExcelCreate.PAGE_RANGAI_KEI_GYO = 22;
                            dobjExcelCreate.UCHIWAKE_TITLE_GYO = 2;
                        }
                        else
                        {   //名称
                            KAGAMI1_MEISAI_KAISHI_GYO[4] = 6;
                            KAGAMI2_MEISAI_KAISHI_GYO[4] = 5;
                            KAGAMI1_MEISAI_SOGYO_SU[4] = ROW_INDEX_GOKEI_TMP7_OPCD_10;
                            KAGAMI2_MEISAI_SOGYO_SU[4] = 36;
                            KAGAMI1_FOOTER_L_GYO[4] = ROW_INDEX_FOOTER_TEMP6_OPCD_10;
                            KAGAMI2_FOOTER_L_GYO[4] = INDEX_BORDER_END_SHANAI_KANRI_TATE;
                            KAGAMI1_FOOTER_M_GYO[4] = ROW_INDEX_FOOTER_TEMP6_OPCD_10;
                            KAGAMI2_FOOTER_M_GYO[4] = INDEX_BORDER_END_SHANAI_KANRI_TATE;
                            KAGAMI1_FOOTER_R_GYO[4] = ROW_INDEX_FOOTER_TEMP6_OPCD_10;
                            KAGAMI2_FOOTER_R_GYO[4] = INDEX_BORDER_END_SHANAI_KANRI_TATE;
                            KAGAMI1_FOOTER_COMMENT_GYO[4] = 37;
                            KAGAMI2_FOOTER_COMMENT_GYO[4] = ROW_INDEX_FOOTER_TEMP8_OPCD_10;
                            KAGAMI1_SOUGYOUSU[4] = ROW_INDEX_FOOTER_TEMP7_OPCD_10;
                            KAGAMI_UCHIWAKE_1PAGE_MEISAI_GYOSU[4] = ROW_INDEX_GOKEI_TMP7_OPCD_10;

                            // These mirror the second-layout values for slot 4: detail start 5 and
                            // 36 detail rows. Footer and comment rows come from the same members
                            // as the tables, so both stay consistent.
                            dobjExcelCreate.PAGE_SOGYO_SU = 42;
                            dobjExcelCreate.MEISAI_KAISHI_GYO = 5;
                            dobjExcelCreate.MEISAI_SOGYO_SU = 36;
                            dobjExcelCreate.FOOTER_L_GYO = KAGAMI2_FOOTER_L_GYO[4];
                            dobjExcelCreate.FOOTER_M_GYO = KAGAMI2_FOOTER_M_GYO[4];
                            dobjExcelCreate.FOOTER_R_GYO = KAGAMI2_FOOTER_R_GYO[4];
                            dobjExcelCreate.UCHIWAKE_COMMENT_GYO = ROW_INDEX_FOOTER_TEMP8_OPCD_10;
                            dobjExcelCreate.PAGE_RANGAI_KEI_GYO = ROW_INDEX_FOOTER_TEMP8_OPCD_10;
                            dobjExcelCreate.UCHIWAKE_TITLE_GYO = 2;
                        }

                    }

                    break;
                // The column overrides run before the template remap. A template 6 therefore gets
                // the overrides and then becomes 4. A template 7 skips them and becomes 1, with
                // dentetsuFlg set and DISP_FLG turned off.
                case ClientConstant.OPT_CODE.電通非公開:

                    //電通だけ使用しなくなったテンプレートと同様にする
                    if (dobjExcelCreate.TEMPLATE_KBN == 3 || dobjExcelCreate.TEMPLATE_KBN == 5
                        || dobjExcelCreate.TEMPLATE_KBN == 4 || dobjExcelCreate.TEMPLATE_KBN == 6)
                    {
                        // Column settings are stored as strings, so these values are text digits,
                        // not numbers.
                        dobjExcelCreate.RETSU_BUI = "1";
                        dobjExcelCreate.RETSU_SEKISAN_BIKO = "9";
                        dobjExcelCreate.RETSU_SATEI_RITSU = "10";
                        dobjExcelCreate.RETSU_KEIHIKOIM_TN = "11";
                        dobjExcelCreate.RETSU_MITSUMORI_TN = RETSU_MITSUMORI_TN;
                        dobjExcelCreate.DISP_FLG = false;
                    }


                    // The remap comes after the column block, so a value changed here is not
                    // checked again by it.
                    if (dobjExcelCreate.TEMPLATE_KBN == 6)
                    {
                        dobjExcelCreate.TEMPLATE_KBN = 4;
                    }
                    else if (dobjExcelCreate.TEMPLATE_KBN == 7)
                    {
                        dobjExcelCreate.TEMPLATE_KBN = 1;
                        dentetsuFlg = true;
                        dobjExcelCreate.DISP_FLG = false;
                    }

                    break;
            }
            #endregion バグNO:1603


            // A new empty map is created for each instance after the switch; none of the switch
            // cases read or write it.
            targetSkip = new Dictionary<long?, bool>();

            //出力判定
            if (kaiPageInfGetFlg)
            {
                // KaiPageInfList and firstRowFlg are set only when kaiPageInfGetFlg, copied from
                // KaiPageRowGetFlg above, is true. When it is false, the constructor body leaves
                // both as they were.
                KaiPageInfList = new List<DObjMitsumorishoExcelWkRetsu>();
                firstRowFlg = true;
            }

            // This check runs after the switch and after any template changes it made. For this
            // option code only, a SHOSHIKI_NO of 10 is rewritten as template 9 with format 9, and
            // any other format number is left unchanged.
            if (App.Current.OptionCode == ClientConstant.OPT_CODE.外部データ指定複合単価)
            {
                if (dobjExcelCreate.SHOSHIKI_NO == 10)
                {
                    // Both fields change together, so a later comparison of SHOSHIKI_NO against 10
                    // no longer matches this instance.
                    dobjExcelCreate.TEMPLATE_KBN = 9;
                    dobjExcelCreate.SHOSHIKI_NO = 9;
                }
            }
        }
        #endregion コンストラクタ
    }
}
