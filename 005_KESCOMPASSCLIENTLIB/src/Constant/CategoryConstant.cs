/*
 * Defines compile-time constants for category codes and the coded values within each category,
 * plus five small enums for rounding codes. Most regions pair one category code, whose trailing
 * comment gives a カテゴリ表示区分 number, with the values allowed in that category. Values restart at 0
 * or 1 in almost every category, so the same number means different things in different places: a
 * value only has meaning next to its category code. Nothing is shared at run time and no call
 * order applies. C# copies const values into every assembly that references them, so changing a
 * value here needs those assemblies rebuilt.
 */
namespace K_ESCOMPASS_CLIENT_LIB.Constant
{
    /// <summary>
    /// Has only const members and nested enums, so there is no instance state and members are read
    /// as CategoryConstant.NAME. Category codes are not kept in ascending order through the file
    /// (8350 and 8360 sit near the top, and 8970 sits between 8820 and 8830), so find a code by
    /// name, never by its position. A few regions, such as 69000-26 and 69000-28, declare values or
    /// a string with no category code. Several category codes have no named values at all.
    /// </summary>
    public class CategoryConstant
    {
        #region 区分定数

        #region 65000-Y003　元手配区分
        /// <summary>
        /// Category code 1 is the same number as MOTO_TEI_KBN_TEISHUTSU and many other values, so a
        /// plain int 1 cannot say whether it names a category or a value. Keep category codes and
        /// values in separate fields or parameters so a comparison never mixes them.
        /// </summary>
        public const int MOTO_TEI_KBN = 1;                                             //65000 カテゴリ表示区分 1

        /// <summary>
        /// Values run 0 to 9 with no gaps. 0 and 1 have descriptive names, and each YOBIn holds n +
        /// 1, so MOTO_TEI_KBN_YOBI4 is 5 and YOBI8 is 9. ZENNOMEX_MOTO_TEI_KBN_* further down
        /// reuses the same 0 to 9 numbers under other names, so values from the two groups compare
        /// equal position by position.
        /// </summary>
        public const int MOTO_TEI_KBN_MOTOZUMORI = 0;                                  //65000-Y003 元積  （元手配区分）
        public const int MOTO_TEI_KBN_TEISHUTSU = 1;                                   //65000-Y003 提出  （元手配区分）
        public const int MOTO_TEI_KBN_YOBI1 = 2;                                       //65000-Y003 予備１（元手配区分）
        public const int MOTO_TEI_KBN_YOBI2 = 3;                                       //65000-Y003 予備２（元手配区分）
        public const int MOTO_TEI_KBN_YOBI3 = 4;                                       //65000-Y003 予備３（元手配区分）
        public const int MOTO_TEI_KBN_YOBI4 = 5;                                       //65000-Y003 予備４（元手配区分）
        public const int MOTO_TEI_KBN_YOBI5 = 6;                                       //65000-Y003 予備５（元手配区分）
        public const int MOTO_TEI_KBN_YOBI6 = 7;                                       //65000-Y003 予備６（元手配区分）
        public const int MOTO_TEI_KBN_YOBI7 = 8;                                       //65000-Y003 予備７（元手配区分）
        /// <summary>
        /// YOBI8 = 9 is the highest value in this group. A stored value of 10 or more has no name
        /// here and falls outside every constant of the category.
        /// </summary>
        public const int MOTO_TEI_KBN_YOBI8 = 9;                                       //65000-Y003 予備８（元手配区分）
        #endregion

        #region 65000-Y006　外部取込区分
        /// <summary>
        /// Category code 2. Its four values start at 90, not at 0 or 1, so they do not overlap the
        /// 0 to 9 values of MOTO_TEI_KBN just above, even though both are small ints.
        /// </summary>
        public const int GAIBU_TORIKOMI_KBN = 2;                                    //65000 カテゴリ表示区分　2

        /// <summary>
        /// Each GAIBU_TORIKOMI_KBN_n equals 89 + n, so _1 is 90 and _4 is 93. The suffix is only a
        /// running index and is not the stored value: comparing a stored 3 against the suffix would
        /// find nothing.
        /// </summary>
        public const int GAIBU_TORIKOMI_KBN_1 = 90;                                 //65000-Y006 iKD（外部取込区分）
        public const int GAIBU_TORIKOMI_KBN_2 = 91;                                 //65000-Y006 ISIS（外部取込区分）
        public const int GAIBU_TORIKOMI_KBN_3 = 92;                                 //65000-Y006 ミツモリSS（外部取込区分）
        /// <summary>
        /// _4 = 93 ends the run. 94 and above have no name in this category.
        /// </summary>
        public const int GAIBU_TORIKOMI_KBN_4 = 93;                                 //65000-Y006 営業支援システム（外部取込区分）
        #endregion

        #region 65000-Y010　下見積区分
        /// <summary>
        /// Category code 3. Its values start at 100, so they overlap neither the 0 to 9 of
        /// MOTO_TEI_KBN nor the 90 to 93 of GAIBU_TORIKOMI_KBN.
        /// </summary>
        public const int SHITAMITSUMORI_KBN = 3;                                    //65000 カテゴリ表示区分 3

        /// <summary>
        /// SHITAMITSUMORI_KBN_n holds 99 + n, so _1 is 100 and _9 is 108. Per the trailing labels,
        /// _1 to _9 form three blocks of three, starting at 100, 103 and 106. Each block uses the
        /// same three marks for one basis, so (value - 100) / 3 gives the block (0, 1 or 2) and
        /// (value - 100) % 3 gives the mark. For example, 104 gives block 1, mark 1.
        /// </summary>
        public const int SHITAMITSUMORI_KBN_1 = 100;                                //65000-Y010 ○　直接工事（下見積区分）
        public const int SHITAMITSUMORI_KBN_2 = 101;                                //65000-Y010 ●　直接工事（下見積区分）
        public const int SHITAMITSUMORI_KBN_3 = 102;                                //65000-Y010 ×　直接工事（下見積区分）
        public const int SHITAMITSUMORI_KBN_4 = 103;                                //65000-Y010 ○　外注見積（下見積区分）
        public const int SHITAMITSUMORI_KBN_5 = 104;                                //65000-Y010 ●　外注見積（下見積区分）
        public const int SHITAMITSUMORI_KBN_6 = 105;                                //65000-Y010 ×　外注見積（下見積区分）
        public const int SHITAMITSUMORI_KBN_7 = 106;                                //65000-Y010 ○　類似単価（下見積区分）
        public const int SHITAMITSUMORI_KBN_8 = 107;                                //65000-Y010 ●　類似単価（下見積区分）
        public const int SHITAMITSUMORI_KBN_9 = 108;                                //65000-Y010 ×　類似単価（下見積区分）
        /// <summary>
        /// _10 = 109 stands outside the three-by-three blocks. The block arithmetic would put it in
        /// a fourth block that has no other members, so handle it on its own.
        /// </summary>
        public const int SHITAMITSUMORI_KBN_10 = 109;                               //65000-Y010 通常単価（下見積区分）
        #endregion

        #region 65500-Y002　ＰＪ／物件区分
        /// <summary>
        /// Category code 5. Its three values are not contiguous, which matters for any range test
        /// on them.
        /// </summary>
        public const int PJ_BUKEN_KBN = 5;                                          //65000 カテゴリ表示区分 5

        /// <summary>
        /// Values are 0, 1 and 10 with nothing named between them. A range check such as value
        /// &lt;= PJ_BUKEN_KBN_1 would leave out the 10 case, so compare against each constant.
        /// </summary>
        public const int PJ_BUKEN_KBN_0 = 0;                                        //65500-Y002 物件　（ＰＪ／物件区分）
        public const int PJ_BUKEN_KBN_1 = 1;                                        //65500-Y002 ＰＪ　（ＰＪ／物件区分）
        public const int PJ_BUKEN_KBN_10 = 10;                                      //65500-Y002 予　　（ＰＪ／物件区分）
        #endregion

        #region 65500-Y003　建築設備区分
        /// <summary>
        /// Category code 10. Its values 0 to 3 are contiguous, and the suffix of each name is a
        /// word, not a number.
        /// </summary>
        public const int KENCHIKU_SETSUBI_KBN = 10;                                 //65000カテゴリ表示区分 10
        /** ユーザマスタ 建設種別区分 */
        public const int KENCHIKU_SETSUBI_KBN_NASHI = 0;                            //65500-Y003 区分なし（建築設備区分）
        /// <summary>
        /// 1 to 3 follow the 0 (no category) value in order. A value above 3 has no name in this
        /// category.
        /// </summary>
        public const int KENCHIKU_SETSUBI_KBN_KEN = 1;                              //65500-Y003 建　　　（建築設備区分）
        public const int KENCHIKU_SETSUBI_KBN_SET = 2;                              //65500-Y003 設　　　（建築設備区分）
        public const int KENCHIKU_SETSUBI_KBN_KEIHI = 3;                            //65500-Y003 経費　　（建築設備区分）
        #endregion

        #region 65500-Y006　内訳種別区分
        /// <summary>
        /// Category code 50. Only two of its values are named.
        /// </summary>
        public const int UCHIWAKE_SHUBETSU_KBN = 50;                                //65000 カテゴリ表示区分 50
        /// <summary>
        /// Only 0 and 3 are named, so 1 and 2 have no constant here. MEISAI_SHUBETSU_KBN_3 below
        /// carries the same label at the same number, but the two belong to different categories.
        /// </summary>
        public const int UCHIWAKE_SHUBETSU_KBN_0 = 0;                               //65500-Y006 　（内訳種別区分）
        public const int UCHIWAKE_SHUBETSU_KBN_3 = 3;                               //65500-Y006 共用（内訳種別区分）
        #endregion

        #region 65500-Y007　内訳属性区分
        /// <summary>
        /// Category code 55. Its values fall into plain attribute values 0 to 4, then summary
        /// values 6 to 13.
        /// </summary>
        public const int UCHIWAKE_ZOKUSEI_KBN = 55;                                 //65000 カテゴリ表示区分 55
        /// <summary>
        /// The plain values 0 to 4 come first, then summary values from 6 upward. No name holds 5,
        /// so a loop from 0 to 13 meets one unnamed number.
        /// </summary>
        public const int UCHIWAKE_ZOKUSEI_KBN_0 = 0;                                //65500-Y007 　　 （内訳属性区分）
        public const int UCHIWAKE_ZOKUSEI_KBN_1 = 1;                                //65500-Y007 材料（内訳属性区分）
        public const int UCHIWAKE_ZOKUSEI_KBN_2 = 2;                                //65500-Y007 労務（内訳属性区分）
        public const int UCHIWAKE_ZOKUSEI_KBN_3 = 3;                                //65500-Y007 小計（内訳属性区分）
        public const int UCHIWAKE_ZOKUSEI_KBN_4 = 4;                                //65500-Y007 経費（内訳属性区分）
        /// <summary>
        /// SMALL_SUM repeats 3, the value of UCHIWAKE_ZOKUSEI_KBN_3, so both names compare equal.
        /// They cannot both appear as case labels in one C# switch, because the compiler rejects
        /// duplicate constant labels.
        /// </summary>
        public const int UCHIWAKE_ZOKUSEI_KBN_SMALL_SUM = 3;                        //65500-Y007 小計（内訳属性区分）（内訳小合計）
        /// <summary>
        /// MIDDLE_SUM and BIG_SUM take 6 and 7, leaving the gap at 5 between the plain values and
        /// the summaries.
        /// </summary>
        public const int UCHIWAKE_ZOKUSEI_KBN_MIDDLE_SUM = 6;                       //65500-Y007 小計（内訳属性区分）（内訳中合計）
        public const int UCHIWAKE_ZOKUSEI_KBN_BIG_SUM = 7;                          //65500-Y007 小計（内訳属性区分）（内訳合計）
        /// <summary>
        /// REF_SUM takes 8. It sits between BIG_SUM (7) and the numbered BIG_SUM_n series that
        /// starts at 9.
        /// </summary>
        public const int UCHIWAKE_ZOKUSEI_KBN_REF_SUM = 8;                          //65500-Y007 　　　　 （参照）
        /// <summary>
        /// In the numbered series, BIG_SUM_n holds n + 4, so BIG_SUM_5 is 9 and BIG_SUM_9 is 13. No
        /// BIG_SUM_1 to BIG_SUM_4 exists, so the suffix cannot be read as the value.
        /// </summary>
        public const int UCHIWAKE_ZOKUSEI_KBN_BIG_SUM_5 = 9;                        //65500-Y007 小計（内訳属性区分）（内訳合計）
        public const int UCHIWAKE_ZOKUSEI_KBN_BIG_SUM_6 = 10;                       //65500-Y007 小計（内訳属性区分）（内訳合計）
        public const int UCHIWAKE_ZOKUSEI_KBN_BIG_SUM_7 = 11;                       //65500-Y007 小計（内訳属性区分）（内訳合計）
        public const int UCHIWAKE_ZOKUSEI_KBN_BIG_SUM_8 = 12;                       //65500-Y007 小計（内訳属性区分）（内訳合計）
        /// <summary>
        /// BIG_SUM_9 = 13 is the highest value in this category. The summary values 6, 7 and 9 to
        /// 13 share one label, so the number alone tells them apart.
        /// </summary>
        public const int UCHIWAKE_ZOKUSEI_KBN_BIG_SUM_9 = 13;                       //65500-Y007 小計（内訳属性区分）（内訳合計）
        #endregion

        #region 65500-Y008　内訳計区分
        /// <summary>
        /// Category code 8350 stands far from its neighbours 55 and 60. Category codes are not
        /// numbered by their place in the file, and the 69000-series codes further down run up to
        /// 8340 and resume at 8370 around this one.
        /// </summary>
        public const int UCHIWAKE_ZOKUSEI_KEI_KBN = 8350;                           //65000 カテゴリ表示区分 8350
        /// <summary>
        /// Values run 0 to 19, and each suffix equals its value. Per the labels, 1 to 5 are named
        /// totals and 6 to 19 are numbered subtotals, so subtotal k has value k + 5. For example,
        /// subtotal 3 is 8 and subtotal 14 is 19.
        /// </summary>
        public const int UCHIWAKE_ZOKUSEI_KEI_KBN_0 = 0;                            //65500-Y008  （内訳計区分）
        public const int UCHIWAKE_ZOKUSEI_KEI_KBN_1 = 1;                            //65500-Y008 全体計（内訳計区分）
        public const int UCHIWAKE_ZOKUSEI_KEI_KBN_2 = 2;                            //65500-Y008 建検計（内訳計区分）
        public const int UCHIWAKE_ZOKUSEI_KEI_KBN_3 = 3;                            //65500-Y008 設計計（内訳計区分）
        public const int UCHIWAKE_ZOKUSEI_KEI_KBN_4 = 4;                            //65500-Y008 設予計（内訳計区分）
        public const int UCHIWAKE_ZOKUSEI_KEI_KBN_5 = 5;                            //65500-Y008 建予計（内訳計区分）
        /// <summary>
        /// Start of the subtotal run: value 6 is subtotal 1, and each later name adds one to both.
        /// </summary>
        public const int UCHIWAKE_ZOKUSEI_KEI_KBN_6 = 6;                            //65500-Y008 小計1 （内訳計区分）
        public const int UCHIWAKE_ZOKUSEI_KEI_KBN_7 = 7;                            //65500-Y008 小計2 （内訳計区分）
        public const int UCHIWAKE_ZOKUSEI_KEI_KBN_8 = 8;                            //65500-Y008 小計3 （内訳計区分）
        public const int UCHIWAKE_ZOKUSEI_KEI_KBN_9 = 9;                            //65500-Y008 小計4 （内訳計区分）
        public const int UCHIWAKE_ZOKUSEI_KEI_KBN_10 = 10;                          //65500-Y008 小計5 （内訳計区分）
        public const int UCHIWAKE_ZOKUSEI_KEI_KBN_11 = 11;                          //65500-Y008 小計6 （内訳計区分）
        public const int UCHIWAKE_ZOKUSEI_KEI_KBN_12 = 12;                          //65500-Y008 小計7 （内訳計区分）
        public const int UCHIWAKE_ZOKUSEI_KEI_KBN_13 = 13;                          //65500-Y008 小計8 （内訳計区分）
        public const int UCHIWAKE_ZOKUSEI_KEI_KBN_14 = 14;                          //65500-Y008 小計9 （内訳計区分）
        public const int UCHIWAKE_ZOKUSEI_KEI_KBN_15 = 15;                          //65500-Y008 小計10（内訳計区分）
        public const int UCHIWAKE_ZOKUSEI_KEI_KBN_16 = 16;                          //65500-Y008 小計11（内訳計区分）
        public const int UCHIWAKE_ZOKUSEI_KEI_KBN_17 = 17;                          //65500-Y008 小計12（内訳計区分）
        public const int UCHIWAKE_ZOKUSEI_KEI_KBN_18 = 18;                          //65500-Y008 小計13（内訳計区分）
        /// <summary>
        /// 19 is the highest value and the fourteenth subtotal. A stored value above 19 is not
        /// named in this category.
        /// </summary>
        public const int UCHIWAKE_ZOKUSEI_KEI_KBN_19 = 19;                          //65500-Y008 小計14（内訳計区分）
        #endregion

        #region 65500-Y009　明細種別区分
        /// <summary>
        /// Category code 60. The 明細 counterpart of UCHIWAKE_SHUBETSU_KBN, with more values named.
        /// </summary>
        public const int MEISAI_SHUBETSU_KBN = 60;                                  //65000 カテゴリ表示区分 60
        /// <summary>
        /// Values 0 to 4 are contiguous and each suffix equals its value. Unlike
        /// UCHIWAKE_SHUBETSU_KBN, 1 and 2 are named here.
        /// </summary>
        public const int MEISAI_SHUBETSU_KBN_0 = 0;                                 //65500-Y009 なし（明細種別区分）
        public const int MEISAI_SHUBETSU_KBN_1 = 1;                                 //65500-Y009 材料（明細種別区分）
        public const int MEISAI_SHUBETSU_KBN_2 = 2;                                 //65500-Y009 労務（明細種別区分）
        public const int MEISAI_SHUBETSU_KBN_3 = 3;                                 //65500-Y009 共用（明細種別区分）
        public const int MEISAI_SHUBETSU_KBN_4 = 4;                                 //65500-Y009 見出（明細種別区分）
        #endregion

        #region 65500-Y010　明細属性区分
        /// <summary>
        /// Category code 65, five above MEISAI_SHUBETSU_KBN.
        /// </summary>
        public const int MEISAI_ZOKUSEI_KBN = 65;                                   //65000 カテゴリ表示区分 65
        /// <summary>
        /// Values 0 to 4, each suffix equal to its value. Value 3 here and value 3 in
        /// UCHIWAKE_ZOKUSEI_KBN both label a total. They are still values of different categories
        /// and are checked against their own constants.
        /// </summary>
        public const int MEISAI_ZOKUSEI_KBN_0 = 0;                                  //65500-Y010 通常    （明細属性区分）
        public const int MEISAI_ZOKUSEI_KBN_1 = 1;                                  //65500-Y010 端数    （明細属性区分）
        public const int MEISAI_ZOKUSEI_KBN_2 = 2;                                  //65500-Y010 参考    （明細属性区分）
        public const int MEISAI_ZOKUSEI_KBN_3 = 3;                                  //65500-Y010 計      （明細属性区分）
        public const int MEISAI_ZOKUSEI_KBN_4 = 4;                                  //65500-Y010 (見出)  （明細属性区分）
        #endregion

        #region 65500-Y011　明細計区分
        /// <summary>
        /// Category code 8360, ten above UCHIWAKE_ZOKUSEI_KEI_KBN's 8350. Like that one, it is
        /// declared far from the other 8300-range codes.
        /// </summary>
        public const int MEISAI_ZOKUSEI_KEI_KBN = 8360;                             //65000 カテゴリ表示区分 8360
        /// <summary>
        /// Values 0 to 18, each suffix equal to its value. Per the labels, 1 to 9 are numbered
        /// overall totals whose value equals their number, and 16 to 18 are subtotals 1 to 3, so
        /// subtotal k has value k + 15. For example, subtotal 2 is 17.
        /// </summary>
        public const int MEISAI_ZOKUSEI_KEI_KBN_0 = 0;                              //65500-Y011  　　  （明細計区分）
        public const int MEISAI_ZOKUSEI_KEI_KBN_1 = 1;                              //65500-Y011 全体計１（明細計区分）
        public const int MEISAI_ZOKUSEI_KEI_KBN_2 = 2;                              //65500-Y011 全体計２（明細計区分）
        public const int MEISAI_ZOKUSEI_KEI_KBN_3 = 3;                              //65500-Y011 全体計３（明細計区分）
        public const int MEISAI_ZOKUSEI_KEI_KBN_4 = 4;                              //65500-Y011 全体計４（明細計区分）
        public const int MEISAI_ZOKUSEI_KEI_KBN_5 = 5;                              //65500-Y011 全体計５（明細計区分）
        public const int MEISAI_ZOKUSEI_KEI_KBN_6 = 6;                              //65500-Y011 全体計６（明細計区分）
        public const int MEISAI_ZOKUSEI_KEI_KBN_7 = 7;                              //65500-Y011 全体計７（明細計区分）
        public const int MEISAI_ZOKUSEI_KEI_KBN_8 = 8;                              //65500-Y011 全体計８（明細計区分）
        public const int MEISAI_ZOKUSEI_KEI_KBN_9 = 9;                              //65500-Y011 全体計９（明細計区分）
        /// <summary>
        /// 10 to 15 sit between the numbered overall totals and the subtotals. Per the labels they
        /// are named totals, not part of either numbered run.
        /// </summary>
        public const int MEISAI_ZOKUSEI_KEI_KBN_10 = 10;                            //65500-Y011 建築計　（明細計区分）
        public const int MEISAI_ZOKUSEI_KEI_KBN_11 = 11;                            //65500-Y011 設備計　（明細計区分）
        public const int MEISAI_ZOKUSEI_KEI_KBN_12 = 12;                            //65500-Y011 建予計　（明細計区分）
        public const int MEISAI_ZOKUSEI_KEI_KBN_13 = 13;                            //65500-Y011 設予計　（明細計区分）
        public const int MEISAI_ZOKUSEI_KEI_KBN_14 = 14;                            //65500-Y011 中計３　（明細計区分）
        public const int MEISAI_ZOKUSEI_KEI_KBN_15 = 15;                            //65500-Y011 中計４　（明細計区分）
        public const int MEISAI_ZOKUSEI_KEI_KBN_16 = 16;                            //65500-Y011 小計１　（明細計区分）
        public const int MEISAI_ZOKUSEI_KEI_KBN_17 = 17;                            //65500-Y011 小計２　（明細計区分）
        /// <summary>
        /// 18 is the highest value here, one below the 19 that UCHIWAKE_ZOKUSEI_KEI_KBN reaches.
        /// The two groups also label their numbers differently (subtotal 1 is 6 there and 16 here),
        /// so they cannot be mapped number for number.
        /// </summary>
        public const int MEISAI_ZOKUSEI_KEI_KBN_18 = 18;                            //65500-Y011 小計３　（明細計区分）
        #endregion

        #region 65500-Y012　単価計算区分
        /// <summary>
        /// Category code 70, choosing how a unit price is worked out.
        /// </summary>
        public const int TANKA_KEISAN_KBN = 70;                                     //65000 カテゴリ表示区分 70
        /// <summary>
        /// Values 0 to 3, contiguous, each suffix equal to its value. 0 is the first choice and the
        /// smallest number, so code that treats a missing value as 0 falls into this case.
        /// </summary>
        public const int TANKA_KEISAN_KBN_0 = 0;                                    //65500-Y012 単　価（単価計算区分）
        public const int TANKA_KEISAN_KBN_1 = 1;                                    //65500-Y012 率　　（単価計算区分）
        public const int TANKA_KEISAN_KBN_2 = 2;                                    //65500-Y012 参　照（単価計算区分）
        public const int TANKA_KEISAN_KBN_3 = 3;                                    //65500-Y012 個　別（単価計算区分）
        #endregion

        #region 65500-Y013　計算分岐区分
        /// <summary>
        /// Category code 80. Its two values are reused in a shifted form by KEISAN_KEIHI_KBN.
        /// </summary>
        public const int KEISAN_BUNKI_KBN = 80;                                     //65000 カテゴリ表示区分 80
        /// <summary>
        /// Only 0 and 1 exist. KEISAN_KEIHI_KBN_1 (101) and _2 (102) further down have summaries
        /// with the same two labels, so that category's value is this one plus 101. The two numbers
        /// are not interchangeable as stored values.
        /// </summary>
        public const int KEISAN_BUNKI_KBN_0 = 0;                                    //65500-Y013 オ　ー　プ　ン　（計算分岐区分）
        public const int KEISAN_BUNKI_KBN_1 = 1;                                    //65500-Y013 関　西　オー　プ　ン　（計算分岐区分）
        #endregion

        #region 65500-Y014　丸め区分
        /// <summary>
        /// Category code 90, for rounding.
        /// </summary>
        public const int MARUME_KBN = 90;                                           // 65000 カテゴリ表示区分 90
        /// <summary>
        /// 0 and 1 are the two rounding directions, 2 means no calculation, and 9 stands apart. 3
        /// to 8 are unnamed. TN_MARUME_KBN_NAME also uses 0 and 1 for up and down, but its 2 is
        /// ordinary rounding rather than "no calculation", so value 2 cannot be passed between the
        /// two.
        /// </summary>
        public const int MARUME_KBN_0 = 0;                                          //65500-Y014 切　　　上　（丸め区分）
        public const int MARUME_KBN_1 = 1;                                          //65500-Y014 切　　　下　（丸め区分）
        public const int MARUME_KBN_2 = 2;                                          //65500-Y014 計算無し　　（丸め区分）
        /// <summary>
        /// 9 is set well away from 0 to 2, so a test such as value &lt; 3 separates the plain modes
        /// from this attribute-based one.
        /// </summary>
        public const int MARUME_KBN_9 = 9;                                          //65500-Y014 属性別丸め　（丸め区分）
        #endregion

        #region 65500-Y015　マスタ区分
        /// <summary>
        /// Category code 100, with the largest contiguous run of values in the first part of the
        /// file.
        /// </summary>
        public const int MASTER_KBN = 100;                                          //65000 カテゴリ表示区分 100
        /// <summary>
        /// Values 0 to 26, each suffix equal to its value. 0 is blank. Per the labels, 1 to 4 pick
        /// one of four price tables, 5 and 14 are heading rows, and 24 to 26 are text rows. Code
        /// that groups these must list the members of each group, because the groups are not
        /// contiguous.
        /// </summary>
        public const int MASTER_KBN_0 = 0;                                          //65500-Y015 　　　　　　　　（マスタ区分）
        public const int MASTER_KBN_1 = 1;                                          //65500-Y015 建築明細単価表　（マスタ区分）
        public const int MASTER_KBN_2 = 2;                                          //65500-Y015 設備明細単価表　（マスタ区分）
        public const int MASTER_KBN_3 = 3;                                          //65500-Y015 建予明細単価表　（マスタ区分）
        public const int MASTER_KBN_4 = 4;                                          //65500-Y015 設予明細単価表　（マスタ区分）
        public const int MASTER_KBN_5 = 5;                                          //65500-Y015 見出し　　　　　（マスタ区分）
        public const int MASTER_KBN_6 = 6;                                          //65500-Y015 建築材料表示　　（マスタ区分）
        public const int MASTER_KBN_7 = 7;                                          //65500-Y015 建築労務表示　　（マスタ区分）
        public const int MASTER_KBN_8 = 8;                                          //65500-Y015 建築端数表示　　（マスタ区分）
        public const int MASTER_KBN_9 = 9;                                          //65500-Y015 建築参考表示　　（マスタ区分）
        public const int MASTER_KBN_10 = 10;                                        //65500-Y015 建築計　　　　　（マスタ区分）
        public const int MASTER_KBN_11 = 11;                                        //65500-Y015 設備材料表示　　（マスタ区分）
        public const int MASTER_KBN_12 = 12;                                        //65500-Y015 設備労務表示　　（マスタ区分）
        public const int MASTER_KBN_13 = 13;                                        //65500-Y015 設備計　　　　　（マスタ区分）
        public const int MASTER_KBN_14 = 14;                                        //65500-Y015 見出し２　　　　（マスタ区分）
        public const int MASTER_KBN_15 = 15;                                        //65500-Y015 全体計１　　　　（マスタ区分）
        public const int MASTER_KBN_16 = 16;                                        //65500-Y015 全体計１　　　　（マスタ区分）
        public const int MASTER_KBN_17 = 17;                                        //65500-Y015 全体計１　　　　（マスタ区分）
        public const int MASTER_KBN_18 = 18;                                        //65500-Y015 全体計２　　　　（マスタ区分）
        public const int MASTER_KBN_19 = 19;                                        //65500-Y015 全体計３　　　　（マスタ区分）
        public const int MASTER_KBN_20 = 20;                                        //65500-Y015 建築中計１　　　（マスタ区分）
        public const int MASTER_KBN_21 = 21;                                        //65500-Y015 設備中計１　　　（マスタ区分）
        public const int MASTER_KBN_22 = 22;                                        //65500-Y015 建築中計２　　　（マスタ区分）
        public const int MASTER_KBN_23 = 23;                                        //65500-Y015 設備中計２　　　（マスタ区分）
        public const int MASTER_KBN_24 = 24;                                        //65500-Y015 摘要注書き      （マスタ区分）
        public const int MASTER_KBN_25 = 25;                                        //65500-Y015 備考            （マスタ区分）
        /// <summary>
        /// 26 is the highest value in this category.
        /// </summary>
        public const int MASTER_KBN_26 = 26;                                        //65500-Y015 別紙            （マスタ区分）
        #endregion

        #region 65500-Y016　発生制御区分
        /// <summary>
        /// Category code 110, controlling whether an item is output and whether it may be referred
        /// to.
        /// </summary>
        public const int HASEI_SEIGYO_KBN = 110;                                     //65000 カテゴリ表示区分 110
        /// <summary>
        /// Three values, 0 to 2. Per the labels, 0 allows both output and reference, 1 stops output
        /// only, and 2 stops both, so each step up restricts more.
        /// </summary>
        public const int HASEI_SEIGYO_KBN_0 = 0;                                     //65500-Y016 出力および参照可能（発生制御区分）
        public const int HASEI_SEIGYO_KBN_1 = 1;                                     //65500-Y016 出力しない　        （発生制御区分）
        public const int HASEI_SEIGYO_KBN_2 = 2;                                     //65500-Y016 出力および参照不可  （発生制御区分）
        #endregion

        #region 65500-Y017　複合区分
        /// <summary>
        /// Category code 120.
        /// </summary>
        public const int FUKUGO_KBN = 120;                                           //65000 カテゴリ表示区分 120
        /// <summary>
        /// A two-state flag, 0 for none and 1 for present, so a presence test can be value ==
        /// FUKUGO_KBN_1. Any other stored number is neither.
        /// </summary>
        public const int FUKUGO_KBN_0 = 0;                                           //65500-Y017 なし（複合区分）
        public const int FUKUGO_KBN_1 = 1;                                           //65500-Y017 あり（複合区分）
        #endregion

        #region 65500-Y018　外部システム区分
        /// <summary>
        /// Category code 170 only. No values for it are named in this class.
        /// </summary>
        public const int GAISAN_KBN = 170;                                           //65000 カテゴリ表示区分 170
        #endregion

        #region 65500-Y019　ＪＶ区分
        /// <summary>
        /// Category code 300 only, with no named values.
        /// </summary>
        public const int JV_KBN = 300;                                               //65000 カテゴリ表示区分 300
        #endregion

        #region 65500-Y020　着工年月日備考区分
        /// <summary>
        /// Category code 320 only. CHAKO_NENGAPI_HYOGEN_KBN at 330 is its companion format
        /// category.
        /// </summary>
        public const int CHAKO_NENGAPI_BIKO_KBN = 320;                               //65000 カテゴリ表示区分 320
        #endregion

        #region 65500-Y021　着工年月日表現区分
        /// <summary>
        /// Pairs with CHAKO_NENGAPI_BIKO_KBN at 320. The KANSEI pair below repeats the same layout
        /// at 340 and 350, twenty above each.
        /// </summary>
        public const int CHAKO_NENGAPI_HYOGEN_KBN = 330;                             //65000 カテゴリ表示区分 330
        //K-ES case's switch case condition constant.
        public const int CHAKO_NENGAPI_HYOGEN_KBN_1 = 1;                             //65500-Y021  1 　　　        
        /// <summary>
        /// Values run 1 to 5 with no 0, each suffix equal to its value. Per the trailing labels, 2
        /// to 5 differ in which of year, month and day appear. KANSEI_NENGAPI_HYOGEN_KBN uses the
        /// same numbers for the same layouts.
        /// </summary>
        public const int CHAKO_NENGAPI_HYOGEN_KBN_2 = 2;                             //65500-Y021  　年 　        
        public const int CHAKO_NENGAPI_HYOGEN_KBN_3 = 3;                             //65500-Y021  　年　　月　　
        public const int CHAKO_NENGAPI_HYOGEN_KBN_4 = 4;                             //65500-Y021  　年　　月　　日
        /// <summary>
        /// 5 ends the run. A stored 0 has no name in this category.
        /// </summary>
        public const int CHAKO_NENGAPI_HYOGEN_KBN_5 = 5;                             //65500-Y021  　年　　　　　日
        #endregion

        #region 65500-Y022　完成年月日備考区分
        /// <summary>
        /// Category code 340 only, twenty above CHAKO_NENGAPI_BIKO_KBN.
        /// </summary>
        public const int KANSEI_NENGAPI_BIKO_KBN = 340;                              //65000 カテゴリ表示区分 340
        #endregion

        #region 65500-Y023　完成年月日表現区分
        /// <summary>
        /// Category code 350. Its values below copy CHAKO_NENGAPI_HYOGEN_KBN one for one.
        /// </summary>
        public const int KANSEI_NENGAPI_HYOGEN_KBN = 350;                            //65000 カテゴリ表示区分 350

        /// <summary>
        /// Same 1 to 5 numbering and labels as CHAKO_NENGAPI_HYOGEN_KBN_1 to _5. The two categories
        /// stay distinct, so compare a completion-date value against these names.
        /// </summary>
        public const int KANSEI_NENGAPI_HYOGEN_KBN_1 = 1;                            //65500-Y023  1 　　　        
        public const int KANSEI_NENGAPI_HYOGEN_KBN_2 = 2;                            //65500-Y023  　年 　        
        public const int KANSEI_NENGAPI_HYOGEN_KBN_3 = 3;                            //65500-Y023  　年　　月　　
        public const int KANSEI_NENGAPI_HYOGEN_KBN_4 = 4;                            //65500-Y023  　年　　月　　日
        public const int KANSEI_NENGAPI_HYOGEN_KBN_5 = 5;                            //65500-Y023  　年　　　　　日
        #endregion

        #region 65500-Y029　建物用途区分
        /// <summary>
        /// Category code 440 only, with no values named here.
        /// </summary>
        public const int TATEMONO_YOTO_KBN = 440;                                    //65000 カテゴリ表示区分 440
        #endregion

        #region 65500-Y030　建物用途中区分
        /// <summary>
        /// Category code 441, one above TATEMONO_YOTO_KBN, for the middle level of the same
        /// grouping. Neither code has named values here.
        /// </summary>
        public const int TATEMONO_YOTO_CHU_KBN = 441;                                //65000 カテゴリ表示区分 441
        #endregion

        #region 65500-Y031　機能区分

        /// <summary>
        /// Category code 490 only. KINO_TANI_KBN takes the next number.
        /// </summary>
        public const int KINO_KBN = 490;                                                //65000 カテゴリ表示区分 490
        #endregion

        #region 65500-Y032　機能単位区分
        /// <summary>
        /// Category code 491, one above KINO_KBN. No values are named.
        /// </summary>
        public const int KINO_TANI_KBN = 491;                                           //65000 カテゴリ表示区分 491
        #endregion

        #region 65500-Y047　基礎タイプ区分
        /// <summary>
        /// Category code 500 only.
        /// </summary>
        public const int KISO_TYPE_KBN = 500;                                           //65000 カテゴリ表示区分 500
        #endregion

        #region 65500-Y053　工期備考区分
        /// <summary>
        /// Category code 580 only. It, 590 and 600 form the three schedule-period categories, ten
        /// apart.
        /// </summary>
        public const int KOKI_KIKAN_BIKO_KBN = 580;                                     //65000 カテゴリ表示区分 580
        #endregion

        #region 65500-Y054　工期表現区分
        /// <summary>
        /// Category code 590 only, the middle of the three schedule-period codes.
        /// </summary>
        public const int KOKI_KIKAN_HYOGEN_KBN = 590;                                   //65000 カテゴリ表示区分 590
        #endregion

        #region 65500-Y055　工期起点区分
        /// <summary>
        /// Category code 600 only, the last of the schedule-period trio.
        /// </summary>
        public const int KOKI_KIKAN_KAISHI_KBN = 600;                                   //65000 カテゴリ表示区分 600
        #endregion

        #region 65500-Y062　見積書種別区分
        /// <summary>
        /// Category code 710 only, with no values named here.
        /// </summary>
        public const int MITSUMORI_SHUBETSU_KBN = 710;                                //65000 カテゴリ表示区分 710
        #endregion

        #region 65500-Y065　内外区分
        /// <summary>
        /// Category code 760 only.
        /// </summary>
        public const int NAIGAI_KBN = 760;                                              //65000 カテゴリ表示区分 760
        #endregion

        #region 65500-Y067-　内訳金額内訳区分
        /// <summary>
        /// Category code 780. Its values split amounts by estimate kind, with a 明細 counterpart at
        /// 790.
        /// </summary>
        public const int UCHIWAKE_KIN_UCHI_KBN = 780;                                   //65000 カテゴリ表示区分 780

        /// <summary>
        /// Values run 0 to 14 with no names for 4 and 8. Per the labels, the numbers are not
        /// grouped by estimate kind: 1, 2, 3 and 5 are one kind, 6, 9, 10 and 11 a second, and 7,
        /// 12, 13 and 14 a third. Code that picks a whole kind must list its members.
        /// </summary>
        public const int UCHIWAKE_KIN_UCHI_KBN_0 = 0;                                   //65500-Y067 なし　　　　　　　　　（内訳金額内訳区分）
        public const int UCHIWAKE_KIN_UCHI_KBN_1 = 1;                                   //65500-Y067 内訳見積（実体物　　　（内訳金額内訳区分）
        public const int UCHIWAKE_KIN_UCHI_KBN_2 = 2;                                   //65500-Y067 内訳見積（共通仮設費　（内訳金額内訳区分）
        public const int UCHIWAKE_KIN_UCHI_KBN_3 = 3;                                   //65500-Y067 内訳見積（現場管理費　（内訳金額内訳区分）
        public const int UCHIWAKE_KIN_UCHI_KBN_5 = 5;                                   //65500-Y067 内訳見積（一般管理費　（内訳金額内訳区分）
        /// <summary>
        /// Per the labels, this group and MEISAI_KIN_UCHI_KBN number the same entries differently.
        /// The entry at 6 here sits at 5 there, and 7 here sits at 6 there, so converting between
        /// them needs a table keyed by label, not the same number.
        /// </summary>
        public const int UCHIWAKE_KIN_UCHI_KBN_6 = 6;                                   //65500-Y067 合意見積（実体物　　　（内訳金額内訳区分）
        public const int UCHIWAKE_KIN_UCHI_KBN_7 = 7;                                   //65500-Y067 実行予算（実体物　　　（内訳金額内訳区分）
        public const int UCHIWAKE_KIN_UCHI_KBN_9 = 9;                                   //65500-Y067 合意見積（共通仮設費　（内訳金額内訳区分）
        public const int UCHIWAKE_KIN_UCHI_KBN_10 = 10;                                 //65500-Y067 合意見積（現場管理費　（内訳金額内訳区分）
        public const int UCHIWAKE_KIN_UCHI_KBN_11 = 11;                                 //65500-Y067 合意見積（一般管理費　（内訳金額内訳区分）
        public const int UCHIWAKE_KIN_UCHI_KBN_12 = 12;                                 //65500-Y067 実行予算（共通仮設費　（内訳金額内訳区分）
        public const int UCHIWAKE_KIN_UCHI_KBN_13 = 13;                                 //65500-Y067 実行予算（現場管理費　（内訳金額内訳区分）
        /// <summary>
        /// 14 is the highest value in this category. MEISAI_KIN_UCHI_KBN also ends at 14, but with
        /// a different label.
        /// </summary>
        public const int UCHIWAKE_KIN_UCHI_KBN_14 = 14;                                 //65500-Y067 実行予算（一般管理費　（内訳金額内訳区分）
        #endregion

        #region 65500-Y068　明細金額内訳区分
        /// <summary>
        /// Category code 790, ten above UCHIWAKE_KIN_UCHI_KBN.
        /// </summary>
        public const int MEISAI_KIN_UCHI_KBN = 790;                                     //65000 カテゴリ表示区分 790

        /// <summary>
        /// Values run 0 to 14 without 8. Here 1 to 4 are one estimate kind in a row, unlike the 1,
        /// 2, 3 and 5 of UCHIWAKE_KIN_UCHI_KBN.
        /// </summary>
        public const int MEISAI_KIN_UCHI_KBN_0 = 0;                                     //65500-Y068 なし　　　　　　　　　（明細金額内訳区分）
        public const int MEISAI_KIN_UCHI_KBN_1 = 1;                                     //65500-Y068 内訳見積（実体物　　　（明細金額内訳区分）
        public const int MEISAI_KIN_UCHI_KBN_2 = 2;                                     //65500-Y068 内訳見積（共通仮設費　（明細金額内訳区分）
        public const int MEISAI_KIN_UCHI_KBN_3 = 3;                                     //65500-Y068 内訳見積（現場管理費　（明細金額内訳区分）
        public const int MEISAI_KIN_UCHI_KBN_4 = 4;                                     //65500-Y068 内訳見積（一般管理費　（明細金額内訳区分）
        public const int MEISAI_KIN_UCHI_KBN_5 = 5;                                     //65500-Y068 合意見積（実体物　　　（明細金額内訳区分）
        public const int MEISAI_KIN_UCHI_KBN_6 = 6;                                     //65500-Y068 実行予算（実体物　　　（明細金額内訳区分）
        public const int MEISAI_KIN_UCHI_KBN_7 = 7;                                     //65500-Y068 合意見積（共通仮設費　（明細金額内訳区分）
        public const int MEISAI_KIN_UCHI_KBN_9 = 9;                                     //65500-Y068 合意見積（現場管理費　（明細金額内訳区分）
        public const int MEISAI_KIN_UCHI_KBN_10 = 10;                                   //65500-Y068 合意見積（一般管理費　（明細金額内訳区分）
        public const int MEISAI_KIN_UCHI_KBN_11 = 11;                                   //65500-Y068 実行予算（共通仮設費　（明細金額内訳区分）
        public const int MEISAI_KIN_UCHI_KBN_12 = 12;                                   //65500-Y068 実行予算（現場管理費　（明細金額内訳区分）
        public const int MEISAI_KIN_UCHI_KBN_13 = 13;                                   //65500-Y068 実行予算（一般管理費　（明細金額内訳区分）
        /// <summary>
        /// 14 is the only value with this label in either amount-breakdown category, and the
        /// highest value here.
        /// </summary>
        public const int MEISAI_KIN_UCHI_KBN_14 = 14;                                   //65500-Y068 発注金額見積（実体物　　　（明細金額内訳区分）
        #endregion

        #region 65500-Y070　積算部課名区分
        /// <summary>
        /// Category code 910. Despite the _NM ending, it is an int category code like its
        /// neighbours, and no values are named for it.
        /// </summary>
        public const int SEKEI_KBN_NM = 910;                                            //65500 カテゴリ表示区分 910
        #endregion

        #region 65500-Y071　積算事務所名区分
        /// <summary>
        /// Category code 920 only.
        /// </summary>
        public const int SEKEI_JIMUSHO_KBN = 920;                                       //65000 カテゴリ表示区分 920
        #endregion

        #region 65500-Y072　素材機器区分
        /// <summary>
        /// Category code 1040.
        /// </summary>
        public const int SOZAI_KIKI_KBN = 1040;                                         //65000 カテゴリ表示区分 1040

        /// <summary>
        /// Values are 0, 1 and 9. 2 to 8 are unnamed, so 9 cannot be reached by counting up from 1,
        /// and a range test up to SOZAI_KIKI_KBN_1 leaves it out.
        /// </summary>
        public const int SOZAI_KIKI_KBN_0 = 0;                                          //65500-Y072 一般　　（素材機器区分）
        public const int SOZAI_KIKI_KBN_1 = 1;                                          //65500-Y072 素材　　（素材機器区分）
        public const int SOZAI_KIKI_KBN_9 = 9;                                          //65500-Y072 設備機器（素材機器区分）
        #endregion

        #region 65500-Y073　計区分
        /// <summary>
        /// Category code 1070.
        /// </summary>
        public const int KEI_KBN = 1070;                                                //65000 カテゴリ表示区分 1070

        /// <summary>
        /// Values 1 to 13 with no 0, each suffix equal to its value and to the ordinal in its
        /// label.
        /// </summary>
        public const int KEI_KBN_1 = 1;                                                 //65500-Y073 第１　　　（計区分）
        public const int KEI_KBN_2 = 2;                                                 //65500-Y073 第２　　　（計区分）
        public const int KEI_KBN_3 = 3;                                                 //65500-Y073 第３　　　（計区分）
        public const int KEI_KBN_4 = 4;                                                 //65500-Y073 第４　　　（計区分）
        public const int KEI_KBN_5 = 5;                                                 //65500-Y073 第５　　　（計区分）
        public const int KEI_KBN_6 = 6;                                                 //65500-Y073 第６　　　（計区分）
        public const int KEI_KBN_7 = 7;                                                 //65500-Y073 第７　　　（計区分）
        public const int KEI_KBN_8 = 8;                                                 //65500-Y073 第８　　　（計区分）
        public const int KEI_KBN_9 = 9;                                                 //65500-Y073 第９　　　（計区分）
        public const int KEI_KBN_10 = 10;                                               //65500-Y073 第１０　　（計区分）
        public const int KEI_KBN_11 = 11;                                               //65500-Y073 第１１　　（計区分）
        public const int KEI_KBN_12 = 12;                                               //65500-Y073 第１２　　（計区分）
        /// <summary>
        /// 13 is the highest value. A stored 0 or 14 has no name here.
        /// </summary>
        public const int KEI_KBN_13 = 13;                                               //65500-Y073 第１３　　（計区分）
        #endregion

        #region 65500-Y074　発生順序区分
        /// <summary>
        /// Category code 1090, choosing a sort order.
        /// </summary>
        public const int SORT_JOKEN_KBN = 1090;                                         //65000 カテゴリ表示区分 1090

        /// <summary>
        /// Values run 1 to 8. Per the labels, 1 to 6 pair a field with text or numeric order: odd
        /// values sort as text and even values as numbers, and (value + 1) / 2 gives the field, so
        /// 4 is field 2 in numeric order. 7 is the unit alone.
        /// </summary>
        public const int SORT_JOKEN_KBN_1 = 1;                                          //65500-Y074 摘要（文字）　（発生順序区分）
        public const int SORT_JOKEN_KBN_2 = 2;                                          //65500-Y074 摘要（数字）　（発生順序区分）
        public const int SORT_JOKEN_KBN_3 = 3;                                          //65500-Y074 品名（文字）　（発生順序区分）
        public const int SORT_JOKEN_KBN_4 = 4;                                          //65500-Y074 品名（数字）　（発生順序区分）
        public const int SORT_JOKEN_KBN_5 = 5;                                          //65500-Y074 規格（文字）　（発生順序区分）
        public const int SORT_JOKEN_KBN_6 = 6;                                          //65500-Y074 規格（数字）　（発生順序区分）
        public const int SORT_JOKEN_KBN_7 = 7;                                          //65500-Y074 単位　　　　　（発生順序区分）
        /// <summary>
        /// 8 carries only the group label and names no field of its own.
        /// </summary>
        public const int SORT_JOKEN_KBN_8 = 8;                                          // 発生順序区分
        #endregion

        #region 65500-Y075　連数計算区分
        /// <summary>
        /// Category code 1100.
        /// </summary>
        public const int SIM_GROUP_KBN = 1100;                                          //65500 カテゴリ表示区分 1100

        /// <summary>
        /// Values run 1 to 21, each suffix equal to its value. For 2 to 21, the count in the label
        /// equals the value.
        /// </summary>
        public const int SIM_GROUP_KBN_1 = 1;                                           //65500-Y075 ０　　連数（連数計算区分）
        public const int SIM_GROUP_KBN_2 = 2;                                           //65500-Y075 ２　　連数（連数計算区分）
        public const int SIM_GROUP_KBN_3 = 3;                                           //65500-Y075 ３　　連数（連数計算区分）
        public const int SIM_GROUP_KBN_4 = 4;                                           //65500-Y075 ４　　連数（連数計算区分）
        public const int SIM_GROUP_KBN_5 = 5;                                           //65500-Y075 ５　　連数（連数計算区分）
        public const int SIM_GROUP_KBN_6 = 6;                                           //65500-Y075 ６　　連数（連数計算区分）
        public const int SIM_GROUP_KBN_7 = 7;                                           //65500-Y075 ７　　連数（連数計算区分）
        public const int SIM_GROUP_KBN_8 = 8;                                           //65500-Y075 ８　　連数（連数計算区分）
        public const int SIM_GROUP_KBN_9 = 9;                                           //65500-Y075 ９　　連数（連数計算区分）
        public const int SIM_GROUP_KBN_10 = 10;                                         //65500-Y075 １０　連数（連数計算区分）
        public const int SIM_GROUP_KBN_11 = 11;                                         //65500-Y075 １１　連数（連数計算区分）
        public const int SIM_GROUP_KBN_12 = 12;                                         //65500-Y075 １２　連数（連数計算区分）
        public const int SIM_GROUP_KBN_13 = 13;                                         //65500-Y075 １３　連数（連数計算区分）
        public const int SIM_GROUP_KBN_14 = 14;                                         //65500-Y075 １４　連数（連数計算区分）
        public const int SIM_GROUP_KBN_15 = 15;                                         //65500-Y075 １５　連数（連数計算区分）
        public const int SIM_GROUP_KBN_16 = 16;                                         //65500-Y075 １６　連数（連数計算区分）
        public const int SIM_GROUP_KBN_17 = 17;                                         //65500-Y075 １７　連数（連数計算区分）
        public const int SIM_GROUP_KBN_18 = 18;                                         //65500-Y075 １８　連数（連数計算区分）
        public const int SIM_GROUP_KBN_19 = 19;                                         //65500-Y075 １９　連数（連数計算区分）
        public const int SIM_GROUP_KBN_20 = 20;                                         //65500-Y075 ２０　連数（連数計算区分）
        /// <summary>
        /// 21 is the highest value in this category.
        /// </summary>
        public const int SIM_GROUP_KBN_21 = 21;                                         //65500-Y075 ２１　連数（連数計算区分）
        #endregion

        #region 65500-Y124　ステータス区分
        /// <summary>
        /// Category code 1930.
        /// </summary>
        public const int STATUS_KBN = 1930;                                             //65000 カテゴリ表示区分 1930 

        /// <summary>
        /// Values step by ten, 0, 10 and 20, and each suffix equals its value. Numbers between them
        /// are unnamed, so a plain increment of a status value does not reach the next one.
        /// </summary>
        public const int STATUS_KBN_0 = 0;                                              //65500-Y124 依頼中（ステータス区分）
        public const int STATUS_KBN_10 = 10;                                            //65500-Y124 原計番　（ステータス区分）
        public const int STATUS_KBN_20 = 20;                                            //65500-Y124 子計番　（ステータス区分）
        #endregion

        #region 65500-Y125　内訳明細件名検索区分
        /// <summary>
        /// Category code 1940, choosing a search field.
        /// </summary>
        public const int UCHIMEI_KENSAKU_KBN = 1940;                                    //65000 カテゴリ表示区分 1940

        /// <summary>
        /// Values run 0 to 11, each suffix equal to its value. Per the labels, some values share
        /// display text (1 and 11, and 4 and 5), so only the number tells these choices apart.
        /// </summary>
        public const int UCHIMEI_KENSAKU_KBN_0 = 0;                                     //65500-Y125 工事名(SID)（内訳明細件名検索区分）
        public const int UCHIMEI_KENSAKU_KBN_1 = 1;                                     //65500-Y125 工　事　名（内訳明細件名検索区分）
        public const int UCHIMEI_KENSAKU_KBN_2 = 2;                                     //65500-Y125 棟　　　名（内訳明細件名検索区分）
        public const int UCHIMEI_KENSAKU_KBN_3 = 3;                                     //65500-Y125 棟記号　　（内訳明細件名検索区分）
        public const int UCHIMEI_KENSAKU_KBN_4 = 4;                                     //65500-Y125 工　区　名（内訳明細件名検索区分）
        public const int UCHIMEI_KENSAKU_KBN_5 = 5;                                     //65500-Y125 工　区　名（内訳明細件名検索区分）
        public const int UCHIMEI_KENSAKU_KBN_6 = 6;                                     //65500-Y125 工区名(SID)（内訳明細件名検索区分）
        public const int UCHIMEI_KENSAKU_KBN_7 = 7;                                     //65500-Y125 積算担当    （内訳明細件名検索区分）
        public const int UCHIMEI_KENSAKU_KBN_8 = 8;                                     //65500-Y125 工　　　事（内訳明細件名検索区分）
        public const int UCHIMEI_KENSAKU_KBN_9 = 9;                                     //65500-Y125 区　　　分（内訳明細件名検索区分）
        public const int UCHIMEI_KENSAKU_KBN_10 = 10;                                   //65500-Y125 棟記号(Ｏ5F)（内訳明細件名検索区分）
        public const int UCHIMEI_KENSAKU_KBN_11 = 11;                                   //65500-Y125 工　事　名（内訳明細件名検索区分）
        #endregion

        #region 65500-Y136　内訳数内訳区分
        /// <summary>
        /// Category code 2330.
        /// </summary>
        public const int UCHIWAKE_SU_UCHI_KBN = 2330;                                   //65000 カテゴリ表示区分 2330 

        /// <summary>
        /// Values 0 to 2. The 明細 counterpart MEISAI_SU_UCHI_KBN, ten higher, adds a value 3.
        /// </summary>
        public const int UCHIWAKE_SU_UCHI_KBN_0 = 0;                                    //65500-Y136  　　　　　　 （内訳数内訳区分）
        public const int UCHIWAKE_SU_UCHI_KBN_1 = 1;                                    //65500-Y136 (内訳)見積（実体物（内訳数内訳区分）
        public const int UCHIWAKE_SU_UCHI_KBN_2 = 2;                                    //65500-Y136 合意見積　（実体物（内訳数内訳区分）
        #endregion

        #region 65500-Y137　明細数内訳区分
        /// <summary>
        /// Category code 2340, ten above UCHIWAKE_SU_UCHI_KBN.
        /// </summary>
        public const int MEISAI_SU_UCHI_KBN = 2340;                                     //65000 カテゴリ表示区分 2340

        /// <summary>
        /// Values 0 to 3. Per the labels, 2 matches UCHIWAKE_SU_UCHI_KBN_2, while 3 has no
        /// counterpart in that category.
        /// </summary>
        public const int MEISAI_SU_UCHI_KBN_0 = 0;                                      //65500-Y137  　　　　　　 （明細数内訳区分）
        public const int MEISAI_SU_UCHI_KBN_1 = 1;                                      //65500-Y137 見積（請）実体物（明細数内訳区分）
        public const int MEISAI_SU_UCHI_KBN_2 = 2;                                      //65500-Y137 合意見積　実体物（明細数内訳区分）
        public const int MEISAI_SU_UCHI_KBN_3 = 3;                                      //65500-Y137 実行予算　実体物（明細数内訳区分）
        #endregion

        #region 65500-Y138　明細レベル区分
        /// <summary>
        /// Category code 2350.
        /// </summary>
        public const int MEISAI_LEVEL_KBN = 2350;                                       //65000 カテゴリ表示区分 2350

        /// <summary>
        /// Levels 1 to 3. No level 0 is named, so a zero-initialised field holds no valid level.
        /// </summary>
        public const int MEISAI_LEVEL_KBN_1 = 1;                                        //65500-Y138 第１レベル（明細レベル区分）
        public const int MEISAI_LEVEL_KBN_2 = 2;                                        //65500-Y138 第２レベル（明細レベル区分）
        public const int MEISAI_LEVEL_KBN_3 = 3;                                        //65500-Y138 第３レベル（明細レベル区分）
        #endregion

        #region 65500-Y141　金抜備考区分
        /// <summary>
        /// Category code 2380.
        /// </summary>
        public const int KIN_FUICHI_KBN = 2380;                                         //65000 カテゴリ表示区分 2380

        /// <summary>
        /// Only 1 and 2 are named. 0 has no constant here.
        /// </summary>
        public const int KIN_FUICHI_KBN_1 = 1;                                          //65500-Y141 山形見積書出力（金抜備考区分）
        public const int KIN_FUICHI_KBN_2 = 2;                                          //65500-Y141 相見積（付則）（金抜備考区分）
        #endregion

        #region 65500-Y142　印字形式区分
        /// <summary>
        /// Category code 2390.
        /// </summary>
        public const int INJI_KEISHIKI_KBN = 2390;                                      //65000 カテゴリ表示区分 2390

        /// <summary>
        /// 0 is a blank entry, and 1 and 2 select the two print forms. Any stored value above 2 is
        /// unnamed.
        /// </summary>
        public const int INJI_KEISHIKI_KBN_0 = 0;                                       //65500-Y142  　　（印字形式区分）
        public const int INJI_KEISHIKI_KBN_1 = 1;                                       //65500-Y142 設計書（印字形式区分）
        public const int INJI_KEISHIKI_KBN_2 = 2;                                       //65500-Y142 見積書（印字形式区分）
        #endregion

        #region 65500-Y143　印字項目区分
        /// <summary>
        /// Category code 2400.
        /// </summary>
        public const int PRT_KINTOWARI_KBN = 2400;                                      //65000 カテゴリ表示区分 2400

        /// <summary>
        /// Values 0 to 3, with 0 as the blank entry and each suffix equal to its value.
        /// </summary>
        public const int PRT_KINTOWARI_KBN_0 = 0;                                       //65500-Y143  　　　　　　（印字項目区分）
        public const int PRT_KINTOWARI_KBN_1 = 1;                                       //65500-Y143 内訳／（明細）（印字項目区分）
        public const int PRT_KINTOWARI_KBN_2 = 2;                                       //65500-Y143 内訳／　　　　（印字項目区分）
        public const int PRT_KINTOWARI_KBN_3 = 3;                                       //65500-Y143 階／棟　　　　（印字項目区分）
        #endregion

        #region 65500-Y145　基準数計算区分
        /// <summary>
        /// Category code 2410.
        /// </summary>
        public const int KIJUN_SU_KEISAN_KBN = 2410;                                    //65000 カテゴリ表示区分 2410

        /// <summary>
        /// Values 0 to 2, each suffix equal to its value.
        /// </summary>
        public const int KIJUN_SU_KEISAN_KBN_0 = 0;                                     //65500-Y145 実数（基準数計算区分）
        public const int KIJUN_SU_KEISAN_KBN_1 = 1;                                     //65500-Y145 実数（払い）（基準数計算区分）
        public const int KIJUN_SU_KEISAN_KBN_2 = 2;                                     //65500-Y145 切り捨て　（基準数計算区分）
        #endregion

        #region 65500-Y146　回数種別区分
        /// <summary>
        /// Category code 2420.
        /// </summary>
        public const int KAI_SHUBETSU_KBN = 2420;                                       //65000 カテゴリ表示区分 2420

        /// <summary>
        /// Values 0 to 2. 0 is blank, and 2 has the same label as KIJUN_SU_KEISAN_KBN_2 while
        /// belonging to another category.
        /// </summary>
        public const int KAI_SHUBETSU_KBN_0 = 0;                                        //65500-Y146  　　　（回数種別区分）
        public const int KAI_SHUBETSU_KBN_1 = 1;                                        //65500-Y146 払いカット（回数種別区分）
        public const int KAI_SHUBETSU_KBN_2 = 2;                                        //65500-Y146 切り捨て　（回数種別区分）
        #endregion

        #region 65500-Y147　摘要開始区分
        /// <summary>
        /// Category code 2430.
        /// </summary>
        public const int TEKIYO_KAISHI_KBN = 2430;                                      //65000 カテゴリ表示区分 2430

        /// <summary>
        /// Per the labels, 0 and 2 carry the same text and 1 is blank, so only the number tells 0
        /// from 2.
        /// </summary>
        public const int TEKIYO_KAISHI_KBN_0 = 0;                                       //65500-Y147 項　目　名（摘要開始区分）
        public const int TEKIYO_KAISHI_KBN_1 = 1;                                       //65500-Y147 　　　　　（摘要開始区分）
        public const int TEKIYO_KAISHI_KBN_2 = 2;                                       //65500-Y147 項　目　名（摘要開始区分）
        #endregion

        #region 75500-Y140　数量整列・処理区分
        /// <summary>
        /// Category code 2440.
        /// </summary>
        public const int SORTTYPE_KBN = 2440;                                           //65000 カテゴリ表示区分 2440

        /// <summary>
        /// Only 0 (blank) and 1 are named.
        /// </summary>
        public const int SORTTYPE_KBN_0 = 0;                                            //65500-Y140  　　　　　　（数量整列・処理区分）
        public const int SORTTYPE_KBN_1 = 1;                                            //65500-Y140 工種→部位　（数量整列・処理区分）
        #endregion

        #region 65500-Y144　複合表示区分
        /// <summary>
        /// Category code 2450.
        /// </summary>
        public const int FUKUGO_HOSHIKI_KBN = 2450;                                     //65000 カテゴリ表示区分 2450

        /// <summary>
        /// Two values, 0 and 1, each suffix equal to its value.
        /// </summary>
        public const int FUKUGO_HOSHIKI_KBN_0 = 0;                                      //65500-Y144 参照数量複合（複合表示区分）
        public const int FUKUGO_HOSHIKI_KBN_1 = 1;                                      //65500-Y144 内訳数量複合（複合表示区分）
        #endregion

        #region 65500-Y148　表設定区分
        /// <summary>
        /// Category code 2510.
        /// </summary>
        public const int KAGAMI_TYPE_KBN = 2510;                                        //65000 カテゴリ表示区分 2510

        /// <summary>
        /// Values 1 to 3 with no 0, each suffix equal to its value.
        /// </summary>
        public const int KAGAMI_TYPE_KBN_1 = 1;                                         //65500-Y148 第１　「　、製品種別」（表設定区分）
        public const int KAGAMI_TYPE_KBN_2 = 2;                                         //65500-Y148 第２　「　、製品　」（表設定区分）
        public const int KAGAMI_TYPE_KBN_3 = 3;                                         //65500-Y148 第３　「　　　製品」（表設定区分）
        #endregion

        #region 65500-Y153　罫線区分
        /// <summary>
        /// Category code 2520. The style values below are far larger than the small values of other
        /// categories.
        /// </summary>
        public const int LINE_STYLE_KBN = 2520;

        /// <summary>
        /// NONE is 0, and every other style is a whole multiple of 16777216 (2 to the power 24):
        /// THIN is 1 × 16777216, MEDIUM 2 ×, and so on up to SLANTDASHDOT at 13 ×. Dividing a value
        /// by 16777216 gives 0 to 13 in declaration order, and the low 24 bits of every value are
        /// 0.
        /// </summary>
        public const int LINE_STYLE_KBN_NONE = 0;                                       //65500-Y153 無し（罫線区分）
        /// <summary>
        /// THIN = 16777216 = 1 × 16777216, the first non-zero step.
        /// </summary>
        public const int LINE_STYLE_KBN_THIN = 16777216;                                //65500-Y153 細線（罫線区分）
        public const int LINE_STYLE_KBN_MEDIUM = 33554432;                              //65500-Y153 普通線（罫線区分）
        public const int LINE_STYLE_KBN_DASHED = 50331648;                              //65500-Y153 点線（罫線区分）
        public const int LINE_STYLE_KBN_DOTTED = 67108864;                              //65500-Y153 微細線（罫線区分）
        /// <summary>
        /// THICK = 83886080 = 5 × 16777216, the fifth step.
        /// </summary>
        public const int LINE_STYLE_KBN_THICK = 83886080;                               //65500-Y153 太線（罫線区分）
        public const int LINE_STYLE_KBN_DOUBLE = 100663296;                             //65500-Y153 二重線（罫線区分）
        public const int LINE_STYLE_KBN_HAIR = 117440512;                               //65500-Y153 極細線（罫線区分）
        public const int LINE_STYLE_KBN_MEDIUMDASHED = 134217728;                       //65500-Y153 点線（普通線）（罫線区分）
        public const int LINE_STYLE_KBN_DASHDOT = 150994944;                            //65500-Y153 一点鎖線（細線）（罫線区分）
        public const int LINE_STYLE_KBN_MEDIUMDASHDOT = 167772160;                      //65500-Y153 一点鎖線（普通線）（罫線区分）
        public const int LINE_STYLE_KBN_DASHDOTDOT = 184549376;                         //65500-Y153 二点鎖線（細線）（罫線区分）
        public const int LINE_STYLE_KBN_MEDIUMDASHDOTDOT = 201326592;                   //65500-Y153 二点鎖線（普通線）（罫線区分）
        /// <summary>
        /// SLANTDASHDOT = 218103808 = 13 × 16777216, the largest value. Every value stays below
        /// int.MaxValue (2147483647), so the int type holds them all.
        /// </summary>
        public const int LINE_STYLE_KBN_SLANTDASHDOT = 218103808;                       //65500-Y153 斜線一点鎖線（罫線区分）
        #endregion

        #region 65500-Y154　印字位置区分
        /// <summary>
        /// Category code 2540.
        /// </summary>
        public const int PRT_POS_KBN = 2540;                                            //65000 カテゴリ表示区分 2540

        /// <summary>
        /// Values 0 to 2, each suffix equal to its value. Per the labels, each picks what a printed
        /// item is right-aligned to.
        /// </summary>
        public const int PRT_POS_KBN_0 = 0;                                             //65500-Y154 用紙右揃（印字位置区分）
        public const int PRT_POS_KBN_1 = 1;                                             //65500-Y154 ページ数右揃（印字位置区分）
        public const int PRT_POS_KBN_2 = 2;                                             //65500-Y154 内訳名・棟名右揃（印字位置区分）

        #endregion

        #region 65500-Y155　ヘッダ見出区分
        /// <summary>
        /// Category code 2550.
        /// </summary>
        public const int HEADER_TITLE_KBN = 2550;                                       //65000 カテゴリ表示区分 2550

        /// <summary>
        /// 0 is blank and 1 to 5 each pick one header title, each suffix equal to its value.
        /// </summary>
        public const int HEADER_TITLE_KBN_0 = 0;                                        //65500-Y155  　　　　　（ヘッダ見出区分）
        public const int HEADER_TITLE_KBN_1 = 1;                                        //65500-Y155 建物名　　（ヘッダ見出区分）
        public const int HEADER_TITLE_KBN_2 = 2;                                        //65500-Y155 階名・棟名（ヘッダ見出区分）
        public const int HEADER_TITLE_KBN_3 = 3;                                        //65500-Y155 内訳名・棟名（ヘッダ見出区分）
        public const int HEADER_TITLE_KBN_4 = 4;                                        //65500-Y155 工事名　　（ヘッダ見出区分）
        public const int HEADER_TITLE_KBN_5 = 5;                                        //65500-Y155 用紙名　　（ヘッダ見出区分）
        #endregion

        #region 65500-Y156　ヘッダ印字区分
        /// <summary>
        /// Category code 2560.
        /// </summary>
        public const int HEADER_PRT_KBN = 2560;                                          //65000 カテゴリ表示区分 2560

        /// <summary>
        /// Values 0 to 2, with 0 as the blank entry.
        /// </summary>
        public const int HEADER_PRT_KBN_0 = 0;                                          //65500-Y156  　　（ヘッダ印字区分）
        public const int HEADER_PRT_KBN_1 = 1;                                          //65500-Y156 表題のみ（ヘッダ印字区分）
        public const int HEADER_PRT_KBN_2 = 2;                                          //65500-Y156 追加　　（ヘッダ印字区分）
        #endregion

        #region 65500-Y157　ヘッダ日付表示形式区分
        /// <summary>
        /// Category code 2570.
        /// </summary>
        public const int HEADER_HIZUKESHOSHIKI_KBN = 2570;                              //65000 カテゴリ表示区分 2570

        /// <summary>
        /// 0 is blank, and 1 and 2 pick between the two date styles.
        /// </summary>
        public const int HEADER_HIZUKESHOSHIKI_KBN_0 = 0;                               //65500-Y157  　　                  （ヘッダ日付表示形式区分）
        public const int HEADER_HIZUKESHOSHIKI_KBN_1 = 1;                               //65500-Y157 和暦　　昭和００年　　（ヘッダ日付表示形式区分）
        public const int HEADER_HIZUKESHOSHIKI_KBN_2 = 2;                               //65500-Y157 西暦　　平成００年　　（ヘッダ日付表示形式区分）
        #endregion

        #region 69000-Y034 フォント変換
        //69000：資材集計表帳票集Ｙマスタ（カテゴリ表示区分）
        public const int FONT_KBN = 2580;                                               //69000 カテゴリ表示区分 2580
        //69000-Y034：フォント変換区分
        //PDF出力時のフォントを設定する　区分値は実際のフォント名
        #endregion

        #region 65500-Y158　フッタ印字区分
        public const int FOOTER_INJI_KBN = 2590;                                        //65000 カテゴリ表示区分 2590

        /// <summary>
        /// Values 0 to 4. Per the labels, 3 combines what 1 and 2 show separately.
        /// </summary>
        public const int FOOTER_INJI_KBN_0 = 0;                                         //65500-Y158  　　　　　（フッタ印字区分）
        public const int FOOTER_INJI_KBN_1 = 1;                                         //65500-Y158 記　　　号（フッタ印字区分）
        public const int FOOTER_INJI_KBN_2 = 2;                                         //65500-Y158 ページ数　（フッタ印字区分）
        public const int FOOTER_INJI_KBN_3 = 3;                                         //65500-Y158 記号／ページ（フッタ印字区分）
        public const int FOOTER_INJI_KBN_4 = 4;                                         //65500-Y158 追　　　加（フッタ印字区分）
        #endregion

        #region 65500-Y159　フッタ項目区分
        /// <summary>
        /// Category code 2600.
        /// </summary>
        public const int FOOTER_KOSHU_KBN = 2600;                                       //65000 カテゴリ表示区分 2600

        /// <summary>
        /// Values 1 to 7 with no 0, each suffix equal to its value. Per the labels, 1 to 6 choose a
        /// character style for the footer item.
        /// </summary>
        public const int FOOTER_KOSHU_KBN_1 = 1;                                        //65500-Y159 全角大文字（フッタ項目区分）
        public const int FOOTER_KOSHU_KBN_2 = 2;                                        //65500-Y159 全角小文字（フッタ項目区分）
        public const int FOOTER_KOSHU_KBN_3 = 3;                                        //65500-Y159 半角大文字（フッタ項目区分）
        public const int FOOTER_KOSHU_KBN_4 = 4;                                        //65500-Y159 半角小文字（フッタ項目区分）
        public const int FOOTER_KOSHU_KBN_5 = 5;                                        //65500-Y159 漢数字　　（フッタ項目区分）
        public const int FOOTER_KOSHU_KBN_6 = 6;                                        //65500-Y159 数　　字　（フッタ項目区分）
        public const int FOOTER_KOSHU_KBN_7 = 7;                                        //65500-Y159 追　　　加（フッタ項目区分）
        #endregion

        #region 65500-Y160　フッタ追加記号区分
        /// <summary>
        /// Category code 2610.
        /// </summary>
        public const int FOOTER_PAGEKIGO_KBN = 2610;                                    //65000 カテゴリ表示区分 2610

        /// <summary>
        /// Values 0 to 10. 0 is blank, and 1 to 10 each name one separator or bracket character. 5
        /// and 6, 7 and 8, and 9 and 10 are opening and closing pairs, so an opening value v pairs
        /// with v + 1.
        /// </summary>
        public const int FOOTER_PAGEKIGO_KBN_0 = 0;                                     //65500-Y160  　　　　　（フッタ追加記号区分）
        public const int FOOTER_PAGEKIGO_KBN_1 = 1;                                     //65500-Y160 /　　　　　（フッタ追加記号区分）
        public const int FOOTER_PAGEKIGO_KBN_2 = 2;                                     //65500-Y160 ｜　　　　（フッタ追加記号区分）
        public const int FOOTER_PAGEKIGO_KBN_3 = 3;                                     //65500-Y160 -　　　　　（フッタ追加記号区分）
        public const int FOOTER_PAGEKIGO_KBN_4 = 4;                                     //65500-Y160 ‐　　　　　（フッタ追加記号区分）
        public const int FOOTER_PAGEKIGO_KBN_5 = 5;                                     //65500-Y160 (　　　　　（フッタ追加記号区分）
        public const int FOOTER_PAGEKIGO_KBN_6 = 6;                                     //65500-Y160 )　　　　　（フッタ追加記号区分）
        public const int FOOTER_PAGEKIGO_KBN_7 = 7;                                     //65500-Y160 ［　　　　（フッタ追加記号区分）
        public const int FOOTER_PAGEKIGO_KBN_8 = 8;                                     //65500-Y160 ］　　　　（フッタ追加記号区分）
        public const int FOOTER_PAGEKIGO_KBN_9 = 9;                                     //65500-Y160 「　　　　（フッタ追加記号区分）
        /// <summary>
        /// 10 is the highest value, closing the pair that 9 opens.
        /// </summary>
        public const int FOOTER_PAGEKIGO_KBN_10 = 10;                                   //65500-Y160 」　　　　（フッタ追加記号区分）
        #endregion

        #region 65500-Y161　フッタページ区分
        /// <summary>
        /// Category code 2620.
        /// </summary>
        public const int FOOTER_PAGETYPE_KBN = 2620;                                    //65000 カテゴリ表示区分 2620

        /// <summary>
        /// Values 0 to 2. 1 shows the symbol only and 2 the page only.
        /// </summary>
        public const int FOOTER_PAGETYPE_KBN_0 = 0;                                     //65500-Y161  　　　（フッタページ区分）
        public const int FOOTER_PAGETYPE_KBN_1 = 1;                                     //65500-Y161 記号のみ（フッタページ区分）
        public const int FOOTER_PAGETYPE_KBN_2 = 2;                                     //65500-Y161 ページのみ（フッタページ区分）
        #endregion

        #region 65500-Y163　金抜明細面積建物倍率区分
        /// <summary>
        /// Category code 2630.
        /// </summary>
        public const int KJN_MENSEKI_RENDO_KBN = 2630;                                  //65000 カテゴリ表示区分 2630

        /// <summary>
        /// Values 0 to 2, with 0 as the blank entry.
        /// </summary>
        public const int KJN_MENSEKI_RENDO_KBN_0 = 0;                                   //65500-Y163  　　　　　　（金抜明細面積建物倍率区分）
        public const int KJN_MENSEKI_RENDO_KBN_1 = 1;                                   //65500-Y163 連動（５桁固定）（金抜明細面積建物倍率区分）
        public const int KJN_MENSEKI_RENDO_KBN_2 = 2;                                   //65500-Y163 連動（整　数）　（金抜明細面積建物倍率区分）
        #endregion

        #region 65500-Y164　面積換算区分
        /// <summary>
        /// Category code 2640.
        /// </summary>
        public const int MENSEKI_KANZAN_KBN = 2640;                                     //65000 カテゴリ表示区分 2640

        /// <summary>
        /// Here the suffix is a unit name, not a number: 0 selects tsubo and 1 square metres.
        /// </summary>
        public const int MENSEKI_KANZAN_KBN_TUBO = 0;                                   // 面積換算区分 坪
        public const int MENSEKI_KANZAN_KBN_M2 = 1;                                     // 面積換算区分 m2
        #endregion

        #region 65500-Y165　所数値０印字区分
        /// <summary>
        /// Category code 2650.
        /// </summary>
        public const int SHOSUIKA_ZERO_INJI_KBN = 2650;                                 //65000 カテゴリ表示区分 2650

        /// <summary>
        /// Values 1 to 4 with no 0. Per the labels, 1 and 2 are a reflect-or-not pair and 3 and 4 a
        /// print-zero-or-not pair.
        /// </summary>
        public const int SHOSUIKA_ZERO_INJI_KBN_1 = 1;                                  //65500-Y165 反映する。　（所数値０印字区分）
        public const int SHOSUIKA_ZERO_INJI_KBN_2 = 2;                                  //65500-Y165 反映しない。（所数値０印字区分）
        public const int SHOSUIKA_ZERO_INJI_KBN_3 = 3;                                  //65500-Y165 0印字。　　　（所数値０印字区分）
        public const int SHOSUIKA_ZERO_INJI_KBN_4 = 4;                                  //65500-Y165 印字しない。 （所数値０印字区分）
        #endregion

        #region 65500-Y171　１内訳名印字区分
        /// <summary>
        /// Category code 2660.
        /// </summary>
        public const int DAI1_BUKEN_NM_KBN = 2660;                                      //65000 カテゴリ表示区分 2660

        /// <summary>
        /// Values 0 to 5, each suffix equal to its value. Per the labels, 4 combines the right and
        /// left titles of 2 and 3.
        /// </summary>
        public const int DAI1_BUKEN_NM_KBN_0 = 0;                                       //65500-Y171 なし　　　（１内訳名印字区分）
        public const int DAI1_BUKEN_NM_KBN_1 = 1;                                       //65500-Y171 見出　　　（１内訳名印字区分）
        public const int DAI1_BUKEN_NM_KBN_2 = 2;                                       //65500-Y171 右タイトル（１内訳名印字区分）
        public const int DAI1_BUKEN_NM_KBN_3 = 3;                                       //65500-Y171 左タイトル（１内訳名印字区分）
        public const int DAI1_BUKEN_NM_KBN_4 = 4;                                       //65500-Y171 右・左　　（１内訳名印字区分）
        public const int DAI1_BUKEN_NM_KBN_5 = 5;                                       //65500-Y171 遅　　延　（１内訳名印字区分）
        #endregion

        #region 65500-Y172　当社見積ロゴ表示区分
        /// <summary>
        /// Category code 2680.
        /// </summary>
        public const int DOJO_KBN = 2680;                                               //65000 カテゴリ表示区分 2680

        /// <summary>
        /// A two-state flag: 0 for none and 1 for present.
        /// </summary>
        public const int DOJO_KBN_0 = 0;                                                //65500-Y172 なし（当社見積ロゴ表示区分）
        public const int DOJO_KBN_1 = 1;                                                //65500-Y172 あり（当社見積ロゴ表示区分）
        #endregion

        #region 65500-Y186　内訳明細敬称表現区分
        /// <summary>
        /// Category code 2690.
        /// </summary>
        public const int OUCHI_KEIGYO_HYOGEN_KBN = 2690;                                //65000 カテゴリ表示区分 2690

        /// <summary>
        /// Values 1 to 4, each suffix equal to its value. KEIGYO_HYOGEN_KBN (2730) further down
        /// gives the same labels the same values 1 to 4, but under suffixes 0 to 3.
        /// </summary>
        public const int OUCHI_KEIGYO_HYOGEN_KBN_1 = 1;                                 //65500-Y186 様（内訳明細敬称表現区分）
        public const int OUCHI_KEIGYO_HYOGEN_KBN_2 = 2;                                 //65500-Y186 御中（内訳明細敬称表現区分）
        public const int OUCHI_KEIGYO_HYOGEN_KBN_3 = 3;                                 //65500-Y186 印字しない（内訳明細敬称表現区分）
        public const int OUCHI_KEIGYO_HYOGEN_KBN_4 = 4;                                 //65500-Y186 御見積書（内訳明細敬称表現区分）

        #endregion

        #region 65500-Y300　明細件名金抜対象外名印字区分
        /// <summary>
        /// Category code 2700.
        /// </summary>
        public const int MEI_KGTAISHOGAI_NM_INJI_KBN = 2700;                            //65000 カテゴリ表示区分 2700

        /// <summary>
        /// Values 0 to 3, with 0 as the blank entry and each suffix equal to its value.
        /// </summary>
        public const int MEI_KGTAISHOGAI_NM_INJI_KBN_0 = 0;                             //65500-Y300 　　　　　　　　（明細件名金抜対象外名印字区分）
        public const int MEI_KGTAISHOGAI_NM_INJI_KBN_1 = 1;                             //65500-Y300 仕様書に記載有り（明細件名金抜対象外名印字区分）
        public const int MEI_KGTAISHOGAI_NM_INJI_KBN_2 = 2;                             //65500-Y300 現場　最終確認　（明細件名金抜対象外名印字区分）
        public const int MEI_KGTAISHOGAI_NM_INJI_KBN_3 = 3;                             //65500-Y300 金抜き対象外　　（明細件名金抜対象外名印字区分）               
        #endregion

        #region 65500-Y201　部位同除表現区分
        /// <summary>
        /// Category code 2710.
        /// </summary>
        public const int BUI_DOJOHYOGEN_KBN = 2710;                                     //65000 カテゴリ表示区分 2710

        /// <summary>
        /// Values 0 to 2. Per the labels, 1 and 2 are two ways of marking a repeated part.
        /// </summary>
        public const int BUI_DOJOHYOGEN_KBN_0 = 0;                                      //65500-Y201 来しない　　（部位同除表現区分）
        public const int BUI_DOJOHYOGEN_KBN_1 = 1;                                      //65500-Y201 同上表示　　（部位同除表現区分）
        public const int BUI_DOJOHYOGEN_KBN_2 = 2;                                      //65500-Y201 〃〃〃　　（部位同除表現区分）
        #endregion

        #region 65500-Y202　単位設定表現区分
        /// <summary>
        /// Category code 2720.
        /// </summary>
        public const int TANIISHIKI_HYOGEN_KBN = 2720;                                  //65000 カテゴリ表示区分 2720

        /// <summary>
        /// Only 0 and 1 are named.
        /// </summary>
        public const int TANIISHIKI_HYOGEN_KBN_0 = 0;                                   //65500-Y202  　(単位設定表現区分）
        public const int TANIISHIKI_HYOGEN_KBN_1 = 1;                                   //65500-Y202 １／１０のみ（単位設定表現区分）
        #endregion

        #region 65500-Y203　敬称表現区分
        /// <summary>
        /// Category code 2730.
        /// </summary>
        public const int KEIGYO_HYOGEN_KBN = 2730;                                      //65000 カテゴリ表示区分 2730

        /// <summary>
        /// Here each suffix is one less than its value: KEIGYO_HYOGEN_KBN_0 is 1 and _4 is 5.
        /// Compare against these names rather than building a value from the suffix. Values 1 to 4
        /// match OUCHI_KEIGYO_HYOGEN_KBN_1 to _4 in label, and 5 has no counterpart there.
        /// </summary>
        public const int KEIGYO_HYOGEN_KBN_0 = 1;                                       //65500-Y203 様（敬称表現区分）
        public const int KEIGYO_HYOGEN_KBN_1 = 2;                                       //65500-Y203 御中（敬称表現区分）
        public const int KEIGYO_HYOGEN_KBN_2 = 3;                                       //65500-Y203 印字しない（敬称表現区分）
        public const int KEIGYO_HYOGEN_KBN_3 = 4;                                       //65500-Y203 御見積書（敬称表現区分）
        public const int KEIGYO_HYOGEN_KBN_4 = 5;                                       //65500-Y203 日付無し（敬称表現区分）
        #endregion

        #region 65500-Y204　明細省慶制御印字区分
        /// <summary>
        /// Category code 2740.
        /// </summary>
        public const int MEI_SHOKEI_SEIGYO_KBN = 2740;                                  //65000 カテゴリ表示区分 2740

        /// <summary>
        /// 0 leaves the item whole, and 1 to 4 each choose one form of shortening. Each suffix
        /// equals its value.
        /// </summary>
        public const int MEI_SHOKEI_SEIGYO_KBN_0 = 0;                                   //65500-Y204 省略しない（明細省慶制御印字区分）
        public const int MEI_SHOKEI_SEIGYO_KBN_1 = 1;                                   //65500-Y204 ≒、約表示（明細省慶制御印字区分）
        public const int MEI_SHOKEI_SEIGYO_KBN_2 = 2;                                   //65500-Y204 単価を略す（明細省慶制御印字区分）
        public const int MEI_SHOKEI_SEIGYO_KBN_3 = 3;                                   //65500-Y204 数量を略す（明細省慶制御印字区分）
        public const int MEI_SHOKEI_SEIGYO_KBN_4 = 4;                                   //65500-Y204 金額を略す（明細省慶制御印字区分）
        #endregion

        #region 65500-Y206　印字意匠識別区分
        /// <summary>
        /// Category code 2750.
        /// </summary>
        public const int INJI_ISHIKI_SHIKIBETSU_KBN = 2750;                             //65000 カテゴリ表示区分 2750

        /// <summary>
        /// Values 0 to 5, each suffix equal to its value. The labels give only the group name.
        /// </summary>
        public const int INJI_ISHIKI_SHIKIBETSU_KBN_0 = 0;                              //65500-Y206 （印字意匠識別区分）
        public const int INJI_ISHIKI_SHIKIBETSU_KBN_1 = 1;                              //65500-Y206 （印字意匠識別区分）
        public const int INJI_ISHIKI_SHIKIBETSU_KBN_2 = 2;                              //65500-Y206 （印字意匠識別区分）
        public const int INJI_ISHIKI_SHIKIBETSU_KBN_3 = 3;                              //65500-Y206 （印字意匠識別区分）
        public const int INJI_ISHIKI_SHIKIBETSU_KBN_4 = 4;                              //65500-Y206 （印字意匠識別区分）
        public const int INJI_ISHIKI_SHIKIBETSU_KBN_5 = 5;                              //65500-Y206 （印字意匠識別区分）
        #endregion

        #region 65500-Y207　備考欄印字内容区分
        /// <summary>
        /// Category code 2760.
        /// </summary>
        public const int BIKORAN_INJI_NAIYO_KBN = 2760;                                 //65000 カテゴリ表示区分 2760

        /// <summary>
        /// Values 1 to 9 with no 0. Per the labels, 1 to 4 form two with/without pairs (years in 1
        /// and 2, months in 3 and 4), and 5 to 9 each choose one fixed text.
        /// </summary>
        public const int BIKORAN_INJI_NAIYO_KBN_1 = 1;                                  //65500-Y207 工期（年）有（備考欄印字内容区分）
        public const int BIKORAN_INJI_NAIYO_KBN_2 = 2;                                  //65500-Y207 工期（年）無（備考欄印字内容区分）
        public const int BIKORAN_INJI_NAIYO_KBN_3 = 3;                                  //65500-Y207 工期（月）有（備考欄印字内容区分）
        public const int BIKORAN_INJI_NAIYO_KBN_4 = 4;                                  //65500-Y207 工期（月）無（備考欄印字内容区分）
        public const int BIKORAN_INJI_NAIYO_KBN_5 = 5;                                  //65500-Y207 摘要（備考欄印字内容区分）
        public const int BIKORAN_INJI_NAIYO_KBN_6 = 6;                                  //65500-Y207 給排水             （備考欄印字内容区分）                        
        public const int BIKORAN_INJI_NAIYO_KBN_7 = 7;                                  //65500-Y207 留　　　　　　　　（備考欄印字内容区分）                        
        public const int BIKORAN_INJI_NAIYO_KBN_8 = 8;                                  //65500-Y207 本単価に補正金額を含む（備考欄印字内容区分）
        public const int BIKORAN_INJI_NAIYO_KBN_9 = 9;                                  //65500-Y207 処分費は別途負担着工後の変更並追加等は別途精算する（備考欄印字内容区分）
        #endregion

        #region 65500-Y208　建検備考表現区分
        /// <summary>
        /// Category code 2770.
        /// </summary>
        public const int KENCHIKU_BIKO_INJI_KBN = 2770;                                 //65000 カテゴリ表示区分 2770

        /// <summary>
        /// Values 0 to 2, with 0 as the blank entry.
        /// </summary>
        public const int KENCHIKU_BIKO_INJI_KBN_0 = 0;                                  //65500-Y208  　　（建検備考表現区分）
        public const int KENCHIKU_BIKO_INJI_KBN_1 = 1;                                  //65500-Y208 無　　（建検備考表現区分）
        public const int KENCHIKU_BIKO_INJI_KBN_2 = 2;                                  //65500-Y208 Ｍ表示（建検備考表現区分）
        #endregion

        #region 65500-Y209　列束単位印字区分
        /// <summary>
        /// Category code 2780.
        /// </summary>
        public const int RETSU_TUKATANI_INJI_KBN = 2780;                                //65000 カテゴリ表示区分 2780

        /// <summary>
        /// 0 is blank, 1 means do not print, and 2 means print, so a print test is value ==
        /// RETSU_TUKATANI_INJI_KBN_2, not value != 0.
        /// </summary>
        public const int RETSU_TUKATANI_INJI_KBN_0 = 0;                                 //65500-Y209  　　（列束単位印字区分）
        public const int RETSU_TUKATANI_INJI_KBN_1 = 1;                                 //65500-Y209 印字しない（列束単位印字区分）
        public const int RETSU_TUKATANI_INJI_KBN_2 = 2;                                 //65500-Y209 印字する（列束単位印字区分）
        #endregion

        #region 65500-Y210　麻伊内数表示区分
        /// <summary>
        /// Category code 2790.
        /// </summary>
        public const int MAINASU_HYOJI_KBN = 2790;                                      //65000 カテゴリ表示区分 2790

        /// <summary>
        /// 0 hides the value, and 1 to 3 choose how it is shown.
        /// </summary>
        public const int MAINASU_HYOJI_KBN_0 = 0;                                       //65500-Y210 表示しない（麻伊内数表示区分）
        public const int MAINASU_HYOJI_KBN_1 = 1;                                       //65500-Y210 １／１０　（麻伊内数表示区分）
        public const int MAINASU_HYOJI_KBN_2 = 2;                                       //65500-Y210 Ｍ表示　　（麻伊内数表示区分）
        public const int MAINASU_HYOJI_KBN_3 = 3;                                       //65500-Y210 m表示　　 （麻伊内数表示区分）
        #endregion

        #region 65500-Y211　権限区分
        /// <summary>
        /// Category code 2800.
        /// </summary>
        public const int KENGEN_KBN = 2800;                                             //65000 カテゴリ表示区分 2800

        /// <summary>
        /// 0 is blank and 1 to 3 are levels. The numbers do not say which level allows more, so
        /// compare against each constant.
        /// </summary>
        public const int KENGEN_KBN_0 = 0;                                              //65500-Y211     （権限区分）
        public const int KENGEN_KBN_1 = 1;                                              //65500-Y211  管理（権限区分）                        
        public const int KENGEN_KBN_2 = 2;                                              //65500-Y211  一般（権限区分）                        
        public const int KENGEN_KBN_3 = 3;                                              //65500-Y211  社外（権限区分）
        #endregion

        #region 65500-Y212　単価（金額）区切り印字区分
        /// <summary>
        /// Category code 2810.
        /// </summary>
        public const int TANKA_KG_KUGIRI_INJI_KBN = 2810;                               //65000 カテゴリ表示区分 2810

        /// <summary>
        /// Values 0 to 2, with 0 as the blank entry.
        /// </summary>
        public const int TANKA_KG_KUGIRI_INJI_KBN_0 = 0;                                //65500-Y212  　　　　　　　　　　　　　　（単価（金額）区切り印字区分）
        public const int TANKA_KG_KUGIRI_INJI_KBN_1 = 1;                                //65500-Y212 カンマ（，）　　　　　　　　　（単価（金額）区切り印字区分）
        public const int TANKA_KG_KUGIRI_INJI_KBN_2 = 2;                                //65500-Y212 日本円国名表記のみカンマ（，）（単価（金額）区切り印字区分）
        #endregion

        #region 65500-Y215　内部記号印字区分
        /// <summary>
        /// Category code 2820.
        /// </summary>
        public const int UCHI_KIGO_INJI_KBN = 2820;                                     //65000 カテゴリ表示区分 2820

        /// <summary>
        /// Values 0 to 2 choose among three printed forms of one half.
        /// </summary>
        public const int UCHI_KIGO_INJI_KBN_0 = 0;                                      //65500-Y215 １／２（二分の一）（内部記号印字区分）
        public const int UCHI_KIGO_INJI_KBN_1 = 1;                                      //65500-Y215 1／2　　　　　　　（内部記号印字区分）
        public const int UCHI_KIGO_INJI_KBN_2 = 2;                                      //65500-Y215 ０．５　　　　　　（内部記号印字区分）
        #endregion

        #region 65500-Y225　設備施工印字区分
        /// <summary>
        /// Category code 2840.
        /// </summary>
        public const int SETSUBI_SEKO_INJI_KBN = 2840;                                  //65000 カテゴリ表示区分 2840

        /// <summary>
        /// 0 is blank and 1 to 3 choose a bracketed label. SETSUBI_YOTO_INJI_KBN below uses the
        /// same 0 to 3 layout, ten codes higher.
        /// </summary>
        public const int SETSUBI_SEKO_INJI_KBN_0 = 0;                                   //65500-Y225  　　　　　　（設備施工印字区分）
        public const int SETSUBI_SEKO_INJI_KBN_1 = 1;                                   //65500-Y225 （　）建築施工（設備施工印字区分）
        public const int SETSUBI_SEKO_INJI_KBN_2 = 2;                                   //65500-Y225 （　）設備施工（設備施工印字区分）
        public const int SETSUBI_SEKO_INJI_KBN_3 = 3;                                   //65500-Y225 （　）一般施工（設備施工印字区分）
        #endregion

        #region 65500-Y226　設備用途印字区分
        /// <summary>
        /// Category code 2850, ten above SETSUBI_SEKO_INJI_KBN.
        /// </summary>
        public const int SETSUBI_YOTO_INJI_KBN = 2850;                                  //65000 カテゴリ表示区分 2850

        /// <summary>
        /// Values 0 to 3 in the same arrangement as SETSUBI_SEKO_INJI_KBN.
        /// </summary>
        public const int SETSUBI_YOTO_INJI_KBN_0 = 0;                                   //65500-Y226  　　　　　　（設備用途印字区分）
        public const int SETSUBI_YOTO_INJI_KBN_1 = 1;                                   //65500-Y226 （　）建築用途（設備用途印字区分）
        public const int SETSUBI_YOTO_INJI_KBN_2 = 2;                                   //65500-Y226 （　）設備用途（設備用途印字区分）
        public const int SETSUBI_YOTO_INJI_KBN_3 = 3;                                   //65500-Y226 （　）一般用途（設備用途印字区分）
        #endregion

        #region 65500-Y230　個別範囲指定区分
        /// <summary>
        /// Category code 2860.
        /// </summary>
        public const int KOBETSU_HANISHITEI_KBN = 2860;                                 //65000 カテゴリ表示区分 2860

        /// <summary>
        /// Values 0 to 2, each suffix equal to its value.
        /// </summary>
        public const int KOBETSU_HANISHITEI_KBN_0 = 0;                                  //65500-Y230 仕上表の単価範囲指定（個別範囲指定区分）
        public const int KOBETSU_HANISHITEI_KBN_1 = 1;                                  //65500-Y230 仕上表の複合範囲指定（個別範囲指定区分）
        public const int KOBETSU_HANISHITEI_KBN_2 = 2;                                  //65500-Y230 仕上表の合意内容    （個別範囲指定区分）
        #endregion

        #region 69000-Y035　３図表印字性区分
        //69000：資材集計表帳票集Ｙマスタ（カテゴリ表示区分）
        public const int HYOSHI_INJI_KBN = 2870;                                        // 69000 カテゴリ表示区分2870
        //69000-Y035：３図表印字性区分
        //参照可能なExcelファイル選択設定
        public const int HYOSHI_INJI_KBN_0 = 0;                                         //69000-Y035
        /// <summary>
        /// The run holds 0 to 3, each suffix equal to its value. The trailing comments give only
        /// the master code.
        /// </summary>
        public const int HYOSHI_INJI_KBN_1 = 1;                                         //69000-Y035
        public const int HYOSHI_INJI_KBN_2 = 2;                                         //69000-Y035 
        public const int HYOSHI_INJI_KBN_3 = 3;                                         //69000-Y035
        #endregion

        #region 69000-Y036　OC位置区分
        //69000：資材集計表帳票集Ｙマスタ（カテゴリ表示区分）
        public const int INJI_ICHI_KBN = 2880;                                          //69000 カテゴリ表示区分2880
        //69000-Y036：OC位置区分
        //印字方向を設定する
        public const int INJI_ICHI_KBN_0 = 0;                                           //69000-Y036
        /// <summary>
        /// The run holds 0 to 2, each suffix equal to its value.
        /// </summary>
        public const int INJI_ICHI_KBN_1 = 1;                                           //69000-Y036
        public const int INJI_ICHI_KBN_2 = 2;                                           //69000-Y036
        #endregion

        #region 69000-Y037　添付資料種別区分
        //69000：資材集計表帳票集Ｙマスタ（カテゴリ表示区分）
        public const int TENPU_SHUBETSU_KBN = 2890;                                     //69000 カテゴリ表示区分2890
        //69000-Y037：添付資料種別区分
        //使用期間を設定する 
        public const int TENPU_SHUBETSU_KBN_0 = 0;                                      //69000-Y037
        /// <summary>
        /// The run holds 0 to 2, each suffix equal to its value.
        /// </summary>
        public const int TENPU_SHUBETSU_KBN_1 = 1;                                      //69000-Y037
        public const int TENPU_SHUBETSU_KBN_2 = 2;                                      //69000-Y037 
        #endregion

        #region 69000-Y038　意匠建個別決済印字区分
        //69000：資材集計表帳票集Ｙマスタ（カテゴリ表示区分）
        public const int ISHIKI_KONKYO_INJI_KBN = 2900;                                 //69000 カテゴリ表示区分2900
        //69000-Y038：意匠建個別決済印字区分
        //マスタ登録のない製品の製造者を表示
        public const int ISHIKI_KONKYO_INJI_KBN_0 = 0;                                  //69000-Y038
        /// <summary>
        /// The run holds 0 to 2, each suffix equal to its value.
        /// </summary>
        public const int ISHIKI_KONKYO_INJI_KBN_1 = 1;                                  //69000-Y038
        public const int ISHIKI_KONKYO_INJI_KBN_2 = 2;                                  //69000-Y038 
        #endregion

        #region 69000-Y040 表紙改ページ
        //69000：資材集計表帳票集Ｙマスタ（カテゴリ表示区分）
        public const int HYOSHI_KAISO_KBN = 2910;                                       //69000 カテゴリ表示区分2910
        //69000-Y040：表紙改ページ
        // 表紙の追加を行う。
        public const int HYOSHI_KAISO_KBN_1 = 1;                                        //69000-Y040
        /// <summary>
        /// Only 1 and 2 exist, with no 0.
        /// </summary>
        public const int HYOSHI_KAISO_KBN_2 = 2;                                        //69000-Y040
        #endregion

        #region 69000-Y041 検索結果一覧表示区分
        //69000：資材集計表帳票集Ｙマスタ（カテゴリ表示区分）
        public const int KEKKA_HYOJI_KBN = 2920;                                        //69000 カテゴリ表示区分2920
        //69000-Y041：検索結果一覧表示区分
        // 製品データ検索結果一覧の表示方法を設定する
        public const int KEKKA_HYOJI_KBN_1 = 1;                                         //69000-Y041
        /// <summary>
        /// Values 1 to 3 with no 0.
        /// </summary>
        public const int KEKKA_HYOJI_KBN_2 = 2;                                         //69000-Y041
        public const int KEKKA_HYOJI_KBN_3 = 3;                                         //69000-Y041
        #endregion

        #region 69500-Y004 内訳名印字区分
        /// <summary>
        /// Category code 2940.
        /// </summary>
        public const int UCHI_MEI_KBN = 2940;                                           //69500 カテゴリ表示区分2940
        /// <summary>
        /// Only 0 and 1 are named.
        /// </summary>
        public const int UCHI_MEI_KBN_0 = 0;                                            //69500-Y004
        public const int UCHI_MEI_KBN_1 = 1;                                            //69500-Y004
        #endregion

        #region 68000-Y004 計算元カラム
        //68000：資材集計表帳票作成用Ｙマスタ（カテゴリ表示区分）
        public const int KEISANMOTO_COLUMN_KBN = 2950;                                  //68000 カテゴリ表示区分 2950
        //68000-Y004 計算元カラム区分値
        public const int KEISANMOTO_COLUMN_KBN_0 = 0;                                   //68000-Y004
        /// <summary>
        /// Values form two runs, 0 to 6 and 100 to 107, with 7 to 99 unnamed. Each suffix equals
        /// its value, so a test such as value &gt;= 100 splits the runs.
        /// </summary>
        public const int KEISANMOTO_COLUMN_KBN_1 = 1;                                   //68000-Y004
        public const int KEISANMOTO_COLUMN_KBN_2 = 2;                                   //68000-Y004 
        public const int KEISANMOTO_COLUMN_KBN_3 = 3;                                   //68000-Y004  
        public const int KEISANMOTO_COLUMN_KBN_4 = 4;                                   //68000-Y004
        public const int KEISANMOTO_COLUMN_KBN_5 = 5;                                   //68000-Y004  
        public const int KEISANMOTO_COLUMN_KBN_6 = 6;                                   //68000-Y004  
        /// <summary>
        /// The second run begins at 100. The gap from 7 to 99 holds no names.
        /// </summary>
        public const int KEISANMOTO_COLUMN_KBN_100 = 100;                               //68000-Y004
        public const int KEISANMOTO_COLUMN_KBN_101 = 101;                               //68000-Y004  
        public const int KEISANMOTO_COLUMN_KBN_102 = 102;                               //68000-Y004  
        public const int KEISANMOTO_COLUMN_KBN_103 = 103;                               //68000-Y004  
        public const int KEISANMOTO_COLUMN_KBN_104 = 104;                               //68000-Y004  
        public const int KEISANMOTO_COLUMN_KBN_105 = 105;                               //68000-Y004  
        public const int KEISANMOTO_COLUMN_KBN_106 = 106;                               //68000-Y004  
        /// <summary>
        /// 107 ends the second run here. MEISAI_KEISANMOTO_COLUMN_KBN runs further, to 18 and 125.
        /// </summary>
        public const int KEISANMOTO_COLUMN_KBN_107 = 107;                               //68000-Y004  
        #endregion

        #region 68500-Y004 計算元カラム
        /// <summary>
        /// Category code 2955, five above KEISANMOTO_COLUMN_KBN rather than the ten steps most
        /// neighbours use.
        /// </summary>
        public const int MEISAI_KEISANMOTO_COLUMN_KBN = 2955;                           //68500 カテゴリ表示区分 2955
        /*68500-Y004　計算元カラム区分値*/
        public const int MEISAI_KEISANMOTO_COLUMN_KBN_0 = 0;                            //68500-Y004
        /// <summary>
        /// Two runs, 0 to 18 and 100 to 125, each suffix equal to its value. A number shared with
        /// KEISANMOTO_COLUMN_KBN belongs to a different category.
        /// </summary>
        public const int MEISAI_KEISANMOTO_COLUMN_KBN_1 = 1;                            //68500-Y004  
        public const int MEISAI_KEISANMOTO_COLUMN_KBN_2 = 2;                            //68500-Y004  
        public const int MEISAI_KEISANMOTO_COLUMN_KBN_3 = 3;                            //68500-Y004
        public const int MEISAI_KEISANMOTO_COLUMN_KBN_4 = 4;                            //68500-Y004 
        public const int MEISAI_KEISANMOTO_COLUMN_KBN_5 = 5;                            //68500-Y004 
        public const int MEISAI_KEISANMOTO_COLUMN_KBN_6 = 6;                            //68500-Y004 
        public const int MEISAI_KEISANMOTO_COLUMN_KBN_7 = 7;                            //68500-Y004  
        public const int MEISAI_KEISANMOTO_COLUMN_KBN_8 = 8;                            //68500-Y004 
        public const int MEISAI_KEISANMOTO_COLUMN_KBN_9 = 9;                            //68500-Y004  
        public const int MEISAI_KEISANMOTO_COLUMN_KBN_10 = 10;                          //68500-Y004 
        public const int MEISAI_KEISANMOTO_COLUMN_KBN_11 = 11;                          //68500-Y004 
        public const int MEISAI_KEISANMOTO_COLUMN_KBN_12 = 12;                          //68500-Y004 
        public const int MEISAI_KEISANMOTO_COLUMN_KBN_13 = 13;                          //68500-Y004 
        public const int MEISAI_KEISANMOTO_COLUMN_KBN_14 = 14;                          //68500-Y004 
        public const int MEISAI_KEISANMOTO_COLUMN_KBN_15 = 15;                          //68500-Y004 
        public const int MEISAI_KEISANMOTO_COLUMN_KBN_16 = 16;                          //68500-Y004
        public const int MEISAI_KEISANMOTO_COLUMN_KBN_17 = 17;                          //68500-Y004 
        public const int MEISAI_KEISANMOTO_COLUMN_KBN_18 = 18;                          //68500-Y004 
        /// <summary>
        /// The second run starts at 100, as in KEISANMOTO_COLUMN_KBN, but carries on to 125.
        /// </summary>
        public const int MEISAI_KEISANMOTO_COLUMN_KBN_100 = 100;                        //68500-Y004 
        public const int MEISAI_KEISANMOTO_COLUMN_KBN_101 = 101;                        //68500-Y004 
        public const int MEISAI_KEISANMOTO_COLUMN_KBN_102 = 102;                        //68500-Y004 
        public const int MEISAI_KEISANMOTO_COLUMN_KBN_103 = 103;                        //68500-Y004 
        public const int MEISAI_KEISANMOTO_COLUMN_KBN_104 = 104;                        //68500-Y004 
        public const int MEISAI_KEISANMOTO_COLUMN_KBN_105 = 105;                        //68500-Y004 
        public const int MEISAI_KEISANMOTO_COLUMN_KBN_106 = 106;                        //68500-Y004 
        public const int MEISAI_KEISANMOTO_COLUMN_KBN_107 = 107;                        //68500-Y004 
        public const int MEISAI_KEISANMOTO_COLUMN_KBN_108 = 108;                        //68500-Y004 
        public const int MEISAI_KEISANMOTO_COLUMN_KBN_109 = 109;                        //68500-Y004 
        public const int MEISAI_KEISANMOTO_COLUMN_KBN_110 = 110;                        //68500-Y004 
        public const int MEISAI_KEISANMOTO_COLUMN_KBN_111 = 111;                        //68500-Y004 
        public const int MEISAI_KEISANMOTO_COLUMN_KBN_112 = 112;                        //68500-Y004 
        public const int MEISAI_KEISANMOTO_COLUMN_KBN_113 = 113;                        //68500-Y004 
        public const int MEISAI_KEISANMOTO_COLUMN_KBN_114 = 114;                        //68500-Y004 
        public const int MEISAI_KEISANMOTO_COLUMN_KBN_115 = 115;                        //68500-Y004 
        public const int MEISAI_KEISANMOTO_COLUMN_KBN_116 = 116;                        //68500-Y004 
        public const int MEISAI_KEISANMOTO_COLUMN_KBN_117 = 117;                        //68500-Y004 
        public const int MEISAI_KEISANMOTO_COLUMN_KBN_118 = 118;                        //68500-Y004
        public const int MEISAI_KEISANMOTO_COLUMN_KBN_119 = 119;                        //68500-Y004 
        public const int MEISAI_KEISANMOTO_COLUMN_KBN_120 = 120;                        //68500-Y004
        public const int MEISAI_KEISANMOTO_COLUMN_KBN_121 = 121;                        //68500-Y004 
        public const int MEISAI_KEISANMOTO_COLUMN_KBN_122 = 122;                        //68500-Y004 
        public const int MEISAI_KEISANMOTO_COLUMN_KBN_123 = 123;                        //68500-Y004
        public const int MEISAI_KEISANMOTO_COLUMN_KBN_124 = 124;                        //68500-Y004 
        /// <summary>
        /// 125 is the highest value in this category.
        /// </summary>
        public const int MEISAI_KEISANMOTO_COLUMN_KBN_125 = 125;                        //68500-Y004 
        #endregion

        #region 68500-Y005　計名書印字区分
        /// <summary>
        /// Category code 2960.
        /// </summary>
        public const int KEI_MEISHO_INSATSU_KBN = 2960;                                 //68500 カテゴリ表示区分 2960
        /*68500-Y005　計名書印字区分*/
        public const int KEI_MEISHO_INSATSU_KBN_0 = 0;                                  //68500-Y005
        /// <summary>
        /// Only 0 and 1 exist.
        /// </summary>
        public const int KEI_MEISHO_INSATSU_KBN_1 = 1;                                  //68500-Y005 
        #endregion

        #region 68500-Y010　内訳計名書印字区分
        /// <summary>
        /// Category code 2970, ten above KEI_MEISHO_INSATSU_KBN.
        /// </summary>
        public const int UCHIWAKE_KEI_MEISHO_INSATSU_KBN = 2970;                        //68500 カテゴリ表示区分 2970
        /*68500-Y010　内訳計名書印字区分*/
        public const int UCHIWAKE_KEI_MEISHO_INSATSU_KBN_0 = 0;                         //68500-Y010
        /// <summary>
        /// Only 0 and 1 exist, as in KEI_MEISHO_INSATSU_KBN.
        /// </summary>
        public const int UCHIWAKE_KEI_MEISHO_INSATSU_KBN_1 = 1;                         //68500-Y010 
        #endregion

        #region 68500-Y012　明細名書印字字数区分
        /// <summary>
        /// Category code 2980.
        /// </summary>
        public const int MEISHO_MOJISU_KBN = 2980;                                      //68500 カテゴリ表示区分 2980
        /*68500-Y012　明細名書印字字数区分*/
        public const int MEISHO_MOJISU_KBN0 = 0;                                        //68500-Y012
        /// <summary>
        /// The suffix is the value itself (0, 20, 32 and 64), not a running index, so there is no
        /// _1 or _2 name. A stored value such as 21 matches none of them.
        /// </summary>
        public const int MEISHO_MOJISU_KBN20 = 20;                                      //68500-Y012
        public const int MEISHO_MOJISU_KBN32 = 32;                                      //68500-Y012
        public const int MEISHO_MOJISU_KBN64 = 64;                                      //68500-Y012
        #endregion

        #region 68500-Y014　摘要欄印字字数区分
        /// <summary>
        /// Category code 2990.
        /// </summary>
        public const int TEKIYO_MOJISU_KBN = 2990;                                      //68500 カテゴリ表示区分 2990
        /*68500-Y014　摘要欄印字字数区分*/
        public const int TEKIYO_MOJISU_KBN0 = 0;                                        //68500-Y014
        /// <summary>
        /// Same pattern as MEISHO_MOJISU_KBN with an extra 28: values 0, 20, 28, 32 and 64, each
        /// suffix equal to its value.
        /// </summary>
        public const int TEKIYO_MOJISU_KBN20 = 20;                                      //68500-Y014
        public const int TEKIYO_MOJISU_KBN28 = 28;                                      //68500-Y014
        public const int TEKIYO_MOJISU_KBN32 = 32;                                      //68500-Y014
        public const int TEKIYO_MOJISU_KBN64 = 64;                                      //68500-Y014
        #endregion

        #region 69500-Y006 見積書区分
        /// <summary>
        /// Category code 4140 only, with no values named.
        /// </summary>
        public const int MITSUMORIKI_KBN = 4140;                                        //69500 カテゴリ表示区分 4140
        #endregion

        #region 69500-Y007 建築主区分
        /// <summary>
        /// Category code 4160 only.
        /// </summary>
        public const int KENCHIKUNUSHI_KBN = 4160;                                      //69500 カテゴリ表示区分 4160
        #endregion

        #region 69500-Y009 内訳敬称表現区分
        /// <summary>
        /// Category code 4170 only.
        /// </summary>
        public const int UCHIBARI_KBN = 4170;                                           //69500 カテゴリ表示区分 4170
        #endregion

        #region 呼出先選択区分
        /// <summary>
        /// Category code 7000.
        /// </summary>
        public const int GAIBU_SYSTEM_KBN = 7000;                                       //65000 カテゴリ表示区分 7000
        /// <summary>
        /// -1 is below every other value in this category (0 to 11 and 201 to 205). It therefore
        /// marks that nothing has been chosen yet and never equals a real choice.
        /// </summary>
        public const int GAIBU_SYSTEM_KBN_DEFAULT = -1;                                 // 初期値 -1　設定のみ

        /// <summary>
        /// Each suffix equals its value. 0 to 8, 10 and 11 form one run with no 9, and 201 to 205 a
        /// second run.
        /// </summary>
        public const int GAIBU_SYSTEM_KBN_0 = 0;                                        //65500-Y3000 直送     （呼出先選択区分）

        public const int GAIBU_SYSTEM_KBN_1 = 1;                                        //65500-Y3001 設備施工図（呼出先選択区分）

        public const int GAIBU_SYSTEM_KBN_2 = 2;                                        //65500-Y3002 資材駆車表（呼出先選択区分）

        public const int GAIBU_SYSTEM_KBN_3 = 3;                                        //65500-Y3003 単価表作成（呼出先選択区分）

        public const int GAIBU_SYSTEM_KBN_4 = 4;                                        //65500-Y3004 ISIS　　　（呼出先選択区分）

        public const int GAIBU_SYSTEM_KBN_5 = 5;                                        //65500-Y3005 SGSS　　　（呼出先選択区分）

        public const int GAIBU_SYSTEM_KBN_6 = 6;                                        //65500-Y3006 RaaC　　　（呼出先選択区分）

        public const int GAIBU_SYSTEM_KBN_7 = 7;                                        //65500-Y3007 積算搬入　（呼出先選択区分）

        public const int GAIBU_SYSTEM_KBN_8 = 8;                                        //65500-Y3008 建築施工図（呼出先選択区分）

        public const int GAIBU_SYSTEM_KBN_10 = 10;                                      //65500-Y3010 iKD総合　（呼出先選択区分）

        public const int GAIBU_SYSTEM_KBN_11 = 11;                                      //65500-Y3011 見積搬入　（呼出先選択区分）

        /// <summary>
        /// 201 to 205 start a separate block far from 0 to 11, so test membership by listing
        /// values, not by one range.
        /// </summary>
        public const int GAIBU_SYSTEM_KBN_201 = 201;                                    //65500-Y3201 見積　　　（呼出先選択区分）

        public const int GAIBU_SYSTEM_KBN_202 = 202;                                    //65500-Y3202 積算　　　（呼出先選択区分）

        public const int GAIBU_SYSTEM_KBN_203 = 203;                                    //65500-Y3203 積算　　　（呼出先選択区分）

        public const int GAIBU_SYSTEM_KBN_204 = 204;                                    //65500-Y3204 積算　　　（呼出先選択区分）

        public const int GAIBU_SYSTEM_KBN_205 = 205;                                    //65500-Y3205 エンクロ大臣（呼出先選択区分）

        /// <summary>
        /// Category code 7100. It sits in the same region as GAIBU_SYSTEM_KBN but is a category of
        /// its own.
        /// </summary>
        public const int HAITA_MODE_KBN = 7100;                                         //65000 カテゴリ表示区分 7100

        /// <summary>
        /// Values are 0, 1 and 3. 2 has no name.
        /// </summary>
        public const int HAITA_MODE_KBN_0 = 0;                                          //65500-Y3100 見積入力　（配「管」モード）

        public const int HAITA_MODE_KBN_1 = 1;                                          //65500-Y3101 単価起案　（配「管」モード）

        public const int HAITA_MODE_KBN_3 = 3;                                          //65500-Y3103 検収　　　（配「管」モード）
        #endregion

        #region 65500-Y3030　建築地区分
        /// <summary>
        /// Category code 8080 only.
        /// </summary>
        public const int KENCHIKUCHI_KBN = 8080;                                        //65000 カテゴリ表示区分 8080
        #endregion

        #region 65500-Y3040　工事種別区分
        /// <summary>
        /// Category code 8090. SEKO_KETAI_KBN takes the next number, 8091.
        /// </summary>
        public const int KOJI_SHUBETSU_KBN = 8090;                                      //65000 カテゴリ表示区分 8090
        #endregion

        #region 65500-Y3041　施工形態区分
        /// <summary>
        /// Category code 8091, one above KOJI_SHUBETSU_KBN.
        /// </summary>
        public const int SEKO_KETAI_KBN = 8091;                                         //65000 カテゴリ表示区分 8091
        #endregion

        #region 65500-Y3050　作業状況区分
        /// <summary>
        /// Category code 8100 only.
        /// </summary>
        public const int SAGYOJOKYO_KBN = 8100;                                         //65000 カテゴリ表示区分 8100
        #endregion

        #region 65500-Y3060　工区種別区分
        /// <summary>
        /// Category code 8110, with KUIKO_KBN right after at 8111.
        /// </summary>
        public const int KUIKO_SHUBETSU_KBN = 8110;                                     //65000 カテゴリ表示区分 8110
        #endregion

        #region 65500-Y3061　工区区分
        /// <summary>
        /// Category code 8111.
        /// </summary>
        public const int KUIKO_KBN = 8111;                                              //65000 カテゴリ表示区分 8111
        #endregion

        #region 65500-Y3070　外部ランク区分
        /// <summary>
        /// Category code 8120. NAIBU_GRADE_KBN is ten higher.
        /// </summary>
        public const int GAIBU_GRADE_KBN = 8120;                                        //65000 カテゴリ表示区分 8120
        #endregion

        #region 65500-Y3080　内部ランク区分
        /// <summary>
        /// Category code 8130.
        /// </summary>
        public const int NAIBU_GRADE_KBN = 8130;                                        //65000 カテゴリ表示区分 8130
        #endregion

        #region 65500-Y3090　商製区分
        /// <summary>
        /// Category code 8140 only.
        /// </summary>
        public const int SEIGAISAN_KBN = 8140;                                          //65000 カテゴリ表示区分 8140
        #endregion

        #region 65500-Y3100　入札方式区分
        /// <summary>
        /// Category code 8150. NYUSATSU_KEISHIKI_KBN is 8160.
        /// </summary>
        public const int NYUSATSU_HOSHIKI_KBN = 8150;                                   //65000 カテゴリ表示区分 8150
        #endregion

        #region 65500-Y3101　入札形式区分
        /// <summary>
        /// Category code 8160.
        /// </summary>
        public const int NYUSATSU_KEISHIKI_KBN = 8160;                                  //65000 カテゴリ表示区分 8160
        #endregion

        #region 65500-Y3110　監民区分
        /// <summary>
        /// Category code 8170 only.
        /// </summary>
        public const int KANMIN_KBN = 8170;                                             //65000 カテゴリ表示区分 8170
        #endregion

        #region 65900-Y6001　構造区分
        /// <summary>
        /// Category code 8200 only.
        /// </summary>
        public const int KOZO_KBN = 8200;                                               //65900　カテゴリ表示区分 8200
        #endregion

        #region 65900-Y6002　設備工事区分
        /// <summary>
        /// Category code 8210 only.
        /// </summary>
        public const int SETSUBI_KOJI_KBN = 8210;                                       //65900　カテゴリ表示区分 8210
        #endregion

        #region 69000-09 数量設定桁数区分
        /// <summary>
        /// Category code 8220 only.
        /// </summary>
        public const int SURYO_KETA_KBN = 8220;                                         //69000 カテゴリ表示区分 8220 
        #endregion

        #region 69000-10Y 内訳記号区分
        /// <summary>
        /// Category code 8230 only.
        /// </summary>
        public const int UCHIWAKE_KIGO_KBN = 8230;                                      //69000 カテゴリ表示区分 8230
        #endregion

        #region 69000-12 出力帳票種別区分
        /// <summary>
        /// Category code 8240. Its values sit in a nested unnamed region.
        /// </summary>
        public const int CHOHYO_TYPE_KBN = 8240;                                        //69000 カテゴリ表示区分 8240
        #region
        /// <summary>
        /// Values 0 to 5, each suffix equal to its value. The trailing comment on _0 covers the
        /// whole run.
        /// </summary>
        public const int CHOHYO_TYPE_KBN_0 = 0;                                         //69000-12
        public const int CHOHYO_TYPE_KBN_1 = 1;
        public const int CHOHYO_TYPE_KBN_2 = 2;
        public const int CHOHYO_TYPE_KBN_3 = 3;
        public const int CHOHYO_TYPE_KBN_4 = 4;
        public const int CHOHYO_TYPE_KBN_5 = 5;
        #endregion
        #endregion

        #region 69000-21 地積字種別区分
        /// <summary>
        /// Category code 8250.
        /// </summary>
        public const int CHIKAN_MOJI_SHUBETSU_KBN = 8250;                               //69000 カテゴリ表示区分 8250
        #endregion
        #region
        /// <summary>
        /// Values 0 to 5, declared in an unnamed region that follows the one holding the category
        /// code.
        /// </summary>
        public const int CHIKAN_MOJI_SHUBETSU_KBN_0 = 0;                                //69000-21
        public const int CHIKAN_MOJI_SHUBETSU_KBN_1 = 1;
        public const int CHIKAN_MOJI_SHUBETSU_KBN_2 = 2;
        public const int CHIKAN_MOJI_SHUBETSU_KBN_3 = 3;
        public const int CHIKAN_MOJI_SHUBETSU_KBN_4 = 4;
        public const int CHIKAN_MOJI_SHUBETSU_KBN_5 = 5;
        #endregion

        #region 69000-14 TNマスタコード検索条件区分
        /// <summary>
        /// Category code 8270.
        /// </summary>
        public const int TN_MST_CODE_KENSAKU_JHOKEN_KBN = 8270;                         //69000 カテゴリ表示区分 8270
        #endregion
        #region
        /// <summary>
        /// Values 1 to 8 with no 0.
        /// </summary>
        public const int TN_MST_CODE_KENSAKU_JHOKEN_KBN_1 = 1;                          //69000-14
        public const int TN_MST_CODE_KENSAKU_JHOKEN_KBN_2 = 2;
        public const int TN_MST_CODE_KENSAKU_JHOKEN_KBN_3 = 3;
        public const int TN_MST_CODE_KENSAKU_JHOKEN_KBN_4 = 4;
        public const int TN_MST_CODE_KENSAKU_JHOKEN_KBN_5 = 5;
        public const int TN_MST_CODE_KENSAKU_JHOKEN_KBN_6 = 6;
        public const int TN_MST_CODE_KENSAKU_JHOKEN_KBN_7 = 7;
        public const int TN_MST_CODE_KENSAKU_JHOKEN_KBN_8 = 8;
        #endregion

        #region 69000-15 TNマスタ最小TN区分
        /// <summary>
        /// Category code 8280.
        /// </summary>
        public const int TN_MST_SAIYO_TN_KBN = 8280;                                    //69000 カテゴリ表示区分 8280
        #endregion
        #region
        /// <summary>
        /// Values 1 to 10 with no 0.
        /// </summary>
        public const int TN_MST_SAIYO_TN_KBN_1 = 1;                                     //69000-15
        public const int TN_MST_SAIYO_TN_KBN_2 = 2;
        public const int TN_MST_SAIYO_TN_KBN_3 = 3;
        public const int TN_MST_SAIYO_TN_KBN_4 = 4;
        public const int TN_MST_SAIYO_TN_KBN_5 = 5;
        public const int TN_MST_SAIYO_TN_KBN_6 = 6;
        public const int TN_MST_SAIYO_TN_KBN_7 = 7;
        public const int TN_MST_SAIYO_TN_KBN_8 = 8;
        public const int TN_MST_SAIYO_TN_KBN_9 = 9;
        public const int TN_MST_SAIYO_TN_KBN_10 = 10;
        #endregion

        //69000-16　累計表内外区分
        public const int CMP_IMP_NAIGAI_KBN = 8290;                                    //69000 カテゴリ表示区分 8290
        #region CMP_IMP_NAIGAI_KBN
        /// <summary>
        /// Only 1 and 2 exist. The category code is declared just above, outside any region.
        /// </summary>
        public const int CMP_IMP_NAIGAI_KBN_1 = 1;                                      //69000-16
        public const int CMP_IMP_NAIGAI_KBN_2 = 2;
        #endregion

        #region 69000-17 累計表仕上区分
        /// <summary>
        /// Category code 8300.
        /// </summary>
        public const int CMP_IMP_SHIAGE_KBN = 8300;                                     //69000 カテゴリ表示区分 8300
        #endregion
        #region
        /// <summary>
        /// Values 1 to 6 with no 0.
        /// </summary>
        public const int CMP_IMP_SHIAGE_KBN_1 = 1;                                      //69000-17
        public const int CMP_IMP_SHIAGE_KBN_2 = 2;
        public const int CMP_IMP_SHIAGE_KBN_3 = 3;
        public const int CMP_IMP_SHIAGE_KBN_4 = 4;
        public const int CMP_IMP_SHIAGE_KBN_5 = 5;
        public const int CMP_IMP_SHIAGE_KBN_6 = 6;
        #endregion

        #region 69000-22 明細TN設定条件区分
        /// <summary>
        /// Category code 8310.
        /// </summary>
        public const int MEISAI_TN_SET_JOKEN_KBN = 8310;                                //69000 カテゴリ表示区分 8310
        #endregion
        #region
        /// <summary>
        /// Only 0 and 1 exist.
        /// </summary>
        public const int MEISAI_TN_SET_JOKEN_KBN_0 = 0;                                 //69000-22
        public const int MEISAI_TN_SET_JOKEN_KBN_1 = 1;
        #endregion

        #region 69000-23 割掛処理対象区分
        /// <summary>
        /// Category code 8320.
        /// </summary>
        public const int WARIKAKE_SHORI_TAISHO_KBN = 8320;                              //69000 カテゴリ表示区分 8320
        #endregion
        #region
        /// <summary>
        /// Only 1 and 2 exist.
        /// </summary>
        public const int WARIKAKE_SHORI_TAISHO_KBN_1 = 1;                               //69000-23
        public const int WARIKAKE_SHORI_TAISHO_KBN_2 = 2;
        #endregion

        #region 69000-24 割掛処理内容区分
        /// <summary>
        /// Category code 8330.
        /// </summary>
        public const int WARIKAKE_SHORI_NAIYO_KBN = 8330;                               //69000 カテゴリ表示区分 8330
        #endregion
        #region
        /// <summary>
        /// Values 0 to 2.
        /// </summary>
        public const int WARIKAKE_SHORI_NAIYO_KBN_0 = 0;                                //69000-24
        public const int WARIKAKE_SHORI_NAIYO_KBN_1 = 1;
        public const int WARIKAKE_SHORI_NAIYO_KBN_2 = 2;
        #endregion

        #region 69000-25 丸め処理・処理区分
        /// <summary>
        /// Category code 8340. The next codes, 8350 and 8360, are declared near the top of the
        /// class with the 内訳計 and 明細計 groups, and 8370 follows below.
        /// </summary>
        public const int MARUME_SHOSU_KETASU_KBN = 8340;                               //69000 カテゴリ表示区分 8340
        #endregion
        #region
        /// <summary>
        /// Values 0 to 4, each suffix equal to its value.
        /// </summary>
        public const int MARUME_SHOSU_KETASU_KBN_0 = 0;                                //69000-25
        public const int MARUME_SHOSU_KETASU_KBN_1 = 1;
        public const int MARUME_SHOSU_KETASU_KBN_2 = 2;
        public const int MARUME_SHOSU_KETASU_KBN_3 = 3;
        public const int MARUME_SHOSU_KETASU_KBN_4 = 4;
        #endregion

        #region 69000-26 元請・定区分
        /// <summary>
        /// This region has no category code. Values 0 to 9 equal MOTO_TEI_KBN_MOTOZUMORI through
        /// MOTO_TEI_KBN_YOBI8 position by position, so a value from one group compares equal to the
        /// other's constant in the same position.
        /// </summary>
        public const int ZENNOMEX_MOTO_TEI_KBN_KAKUTEI = 0;                           //69000-26
        public const int ZENNOMEX_MOTO_TEI_KBN_SAGYO1 = 1;
        public const int ZENNOMEX_MOTO_TEI_KBN_SAGYO2 = 2;
        public const int ZENNOMEX_MOTO_TEI_KBN_SPACE1 = 3;
        public const int ZENNOMEX_MOTO_TEI_KBN_SPACE2 = 4;
        public const int ZENNOMEX_MOTO_TEI_KBN_SPACE3 = 5;
        public const int ZENNOMEX_MOTO_TEI_KBN_SPACE4 = 6;
        public const int ZENNOMEX_MOTO_TEI_KBN_SPACE5 = 7;
        public const int ZENNOMEX_MOTO_TEI_KBN_SPACE6 = 8;
        public const int ZENNOMEX_MOTO_TEI_KBN_SPACE7 = 9;
        #endregion

        #region 69000-28 TN端数コードのデリミタ文字列
        /// <summary>
        /// Every TN_HASU_CODE_NAME member name contains this text once. Splitting a name on it
        /// gives two parts: part 0 is a TN_SHOSU_KETA_KBN_NAME name and part 1 a TN_MARUME_KBN_NAME
        /// name. For example, TEN_DIGIT_AND_ROUNDING gives TEN_DIGIT and ROUNDING. Renaming an enum
        /// member changes what such a split yields.
        /// </summary>
        public const string TN_HASU_CODE_DELIMITER = "_AND_";
        #endregion

        #region 71000-Y2037 単価小数桁数区分
        /// <summary>
        /// Category code 8370.
        /// </summary>
        public const int TANKA_HASU_KETA_KBN = 8370;                                   //71000 カテゴリ表示区分 8370
        #endregion
        #region
        public const int TANKA_HASU_KETA_KBN_0 = 0;                                     //71000-2037
        public const int TANKA_HASU_KETA_KBN_1 = 0;
        public const int TANKA_HASU_KETA_KBN_2 = 0;
        public const int TANKA_HASU_KETA_KBN_3 = 0;
        public const int TANKA_HASU_KETA_KBN_4 = 0;
        public const int TANKA_HASU_KETA_KBN_5 = 0;
        #endregion

        #region 69000-35 面積選択区分
        /// <summary>
        /// Category code 8380.
        /// </summary>
        public const int MENSE_SENTAKU_KBN = 8380;                                      //69000 カテゴリ表示区分 8380
        #endregion
        #region 69000-35
        /// <summary>
        /// These values have no MENSE_SENTAKU_KBN prefix. 0 to 18 each pick one single area, and
        /// the three blocks after them encode a kind and a building number.
        /// </summary>
        public const int NOBEYUKA_MENSEKI = 0;                                              // 延べ床面積
        public const int SOKATSU_CHIKA_MENSEKI = 1;                                     //  総括地下床面積
        public const int KENCHIKU_MENSEKI = 2;                                          //  建築面積
        public const int SOKATSU_SENYU_MENSEKI = 3;                                     //  総括占有床面積
        public const int SHIKICHI_MENSEKI = 4;                                          //  敷地面積
        public const int SEKO_MENSEKI = 5;                                              //  施工面積
        public const int SOKATSU_KAITAI_MENSEKI = 6;                                    //  総括解体床面積
        public const int SOKATSU_KAISHU_MENSEKI = 7;                                    //  総括回収床面積
        public const int SOKATSU_KIKAICHUSHA_MENSEKI = 8;                               //  総括機械駐車床面積
        public const int SOKATSU_OOHISASHI_MENSEKI = 9;                                 //  総括大庇床面積
        public const int SOKATSU_NOBEYUKASOKO_MENSEKI = 10;                             //  総括延べ床設外床面積
        public const int SOKATSU_KENCHIKUSOKO_MENSEKI = 11;                             // 総括建築面積設外床面積
        public const int SOKATSU_SEKOSOKO_MENSEKI = 12;                                 //  総括施工面積設外床面積
        public const int SOKATSU_RAMP_MENSEKI = 13;                                     //  総括RAMP床面積
        public const int SOKATSU_KENCHIKURAMP_MENSEKI = 14;                             //  総括建築面積RAMP床面積
        public const int SOKATSU_GAIKO_MENSEKI = 15;                                    //  総括外構床面積
        public const int SOKATSU_YUKO_MENSEKI = 16;                                     //  総括有床床面積
        public const int SOKATSU_KASHIYUKA_MENSEKI = 17;                                //  総括貸家床面積
        /// <summary>
        /// 18 ends the single-area run. The next value is 101, so 19 to 100 have no name.
        /// </summary>
        public const int SOKATSU_JIMUBENJO_MENSEKI = 18;                                //  総括事務便所床面積

        /// <summary>
        /// Each per-building code is kind × 100 + n for building n from 1 to 10: 1xx for this
        /// block, 2xx and 3xx for the two below. For example, SOKATSU_TOBETSU_NOBEYUKA_4 is 104,
        /// and value / 100 gives the block while value % 100 gives the building.
        /// </summary>
        public const int SOKATSU_TOBETSU_NOBEYUKA_1 = 101;                              //  総括棟別延べ床床面積（先頭：１）
        public const int SOKATSU_TOBETSU_NOBEYUKA_2 = 102;                              //  総括棟別延べ床床面積（先頭：２）　　（他同上）
        public const int SOKATSU_TOBETSU_NOBEYUKA_3 = 103;
        public const int SOKATSU_TOBETSU_NOBEYUKA_4 = 104;
        public const int SOKATSU_TOBETSU_NOBEYUKA_5 = 105;
        public const int SOKATSU_TOBETSU_NOBEYUKA_6 = 106;
        public const int SOKATSU_TOBETSU_NOBEYUKA_7 = 107;
        public const int SOKATSU_TOBETSU_NOBEYUKA_8 = 108;
        public const int SOKATSU_TOBETSU_NOBEYUKA_9 = 109;
        public const int SOKATSU_TOBETSU_NOBEYUKA_10 = 110;

        /// <summary>
        /// Block 2: SOKATSU_TOBETSU_KENCHIKU_7 is 2 × 100 + 7 = 207. 111 to 200 have no names.
        /// </summary>
        public const int SOKATSU_TOBETSU_KENCHIKU_1 = 201;                              //  総括棟別建築床面積（先頭：２２）
        public const int SOKATSU_TOBETSU_KENCHIKU_2 = 202;                              //  総括棟別建築床面積（先頭：２２）　　（他同上）
        public const int SOKATSU_TOBETSU_KENCHIKU_3 = 203;
        public const int SOKATSU_TOBETSU_KENCHIKU_4 = 204;
        public const int SOKATSU_TOBETSU_KENCHIKU_5 = 205;
        public const int SOKATSU_TOBETSU_KENCHIKU_6 = 206;
        public const int SOKATSU_TOBETSU_KENCHIKU_7 = 207;
        public const int SOKATSU_TOBETSU_KENCHIKU_8 = 208;
        public const int SOKATSU_TOBETSU_KENCHIKU_9 = 209;
        public const int SOKATSU_TOBETSU_KENCHIKU_10 = 210;

        /// <summary>
        /// Block 3 holds 301 to 310. For these, value / 100 is 3 and value % 100 is the building
        /// number.
        /// </summary>
        public const int SOKATSU_TOBETSU_SEKOYUKA_1 = 301;                              //  総括棟別施工床面積（先頭：３３）
        public const int SOKATSU_TOBETSU_SEKOYUKA_2 = 302;                              //  総括棟別施工床面積（先頭：３３）　　（他同上）
        public const int SOKATSU_TOBETSU_SEKOYUKA_3 = 303;
        public const int SOKATSU_TOBETSU_SEKOYUKA_4 = 304;
        public const int SOKATSU_TOBETSU_SEKOYUKA_5 = 305;
        public const int SOKATSU_TOBETSU_SEKOYUKA_6 = 306;
        public const int SOKATSU_TOBETSU_SEKOYUKA_7 = 307;
        public const int SOKATSU_TOBETSU_SEKOYUKA_8 = 308;
        public const int SOKATSU_TOBETSU_SEKOYUKA_9 = 309;
        /// <summary>
        /// 310 is the highest area code in this category.
        /// </summary>
        public const int SOKATSU_TOBETSU_SEKOYUKA_10 = 310;

        #endregion

        #region 69000-36 構造計組合わせ方法
        /// <summary>
        /// Category code 8390 only.
        /// </summary>
        public const int KOZO_HOSHIKI = 8390;                                           // 69000 カテゴリ表示区分 8390
        #endregion

        #region 69000-38 積算単価施工期間端数表現
        /// <summary>
        /// Category code 8400 only.
        /// </summary>
        public const int KOJI_KIKAN_SENTO_HYOGEN = 8400;                                // 69000 カテゴリ表示区分 8400
        #endregion

        #region 69000-39 杭施工深度端数表現
        /// <summary>
        /// Category code 8410 only.
        /// </summary>
        public const int KUI_KOJI_FUKASA_HYOGEN = 8410;                                 //カテゴリ表示区分 8410
        #endregion

        #region 69000-40 仮設備塗装掘削帯くり抜き有無
        /// <summary>
        /// Category code 8420 only.
        /// </summary>
        public const int OKUJO_DAISU_UMU = 8420;                                        // 69000 カテゴリ表示区分 8420
        #endregion

        #region 69000-41 Ｓｌａｂ形状
        /// <summary>
        /// Category code 8430 only.
        /// </summary>
        public const int SLAB_KEISHIKI = 8430;                                          //69000 カテゴリ表示区分 8430
        #endregion

        #region 69000-42 ＢＥＲＴＨ設置基数表現
        /// <summary>
        /// Category code 8440 only.
        /// </summary>
        public const int BERTH_SECHIKAI_HYOGEN = 8440;                                  //69000 カテゴリ表示区分 8440
        #endregion

        #region 69000-43 支店
        /// <summary>
        /// Category code 8450 only.
        /// </summary>
        public const int ZENNOMEX_SHITEN = 8450;                                      //69000 カテゴリ表示区分 8450
        #endregion

        #region 69000-44 帳票見出のため
        /// <summary>
        /// KAGAMI_TITLE through MITSUMORI_HANI take 8460 to 8590 in steps of ten, in declaration
        /// order. For example, SHOHIZEI, the fifth, is 8460 + 4 × 10 = 8500, and MITSUMORI_HANI,
        /// the fourteenth, is 8590.
        /// </summary>
        public const int KAGAMI_TITLE = 8460;                                           //69000 帳票見出のため
        public const int KEISHO = 8470;                                                 //69000-44
        public const int ICHIKIN = 8480;                                                //69000-44
        public const int KOJI_KAKAKU = 8490;                                            //69000-44
        public const int SHOHIZEI = 8500;                                               //69000-44
        public const int SHOHIZEI_TADASHI = 8510;                                       //69000-44
        public const int TADASHI = 8520;                                                //69000-44
        public const int KISHA = 8530;                                                  //69000-44
        public const int HI = 8540;                                                     //69000-44
        public const int MITSUMORI_COMMENT = 8550;                                      //69000-44
        public const int MITSUMORI_LIMIT = 8560;                                        //69000-44
        public const int MITSUMORI_LIMIT_UNIT = 8570;                                   //69000-44
        public const int JOKEN_TITLE = 8580;                                            //69000-44
        public const int MITSUMORI_HANI = 8590;                                         //69000-44
        public const int INEQUALITY = 108;                                              //69000-44
        #endregion

        #region 69000-45 ＧＲＯＵＰ計・名称
        /// <summary>
        /// Category code 8610 only.
        /// </summary>
        public const int GROUP_KEI_NM = 8610;                                           //69000 カテゴリ表示区分 8610
        #endregion

        #region 69500-Y010
        /// <summary>
        /// Category code 8640 only.
        /// </summary>
        public const int MEISAI_NARABI_KBN = 8640;                                      //69500 カテゴリ表示区分 8640
        #endregion

        #region 69500-Y011 付帯変更区分
        /// <summary>
        /// Category code 8650. Its values sit in a nested region.
        /// </summary>
        public const int CAPTION_CAHNGE_KBN = 8650;                                     //69500 カテゴリ表示区分 8650
        #region
        /// <summary>
        /// Values 0 to 3, then 11. 4 to 10 are unnamed, so 11 is not reached by counting upward.
        /// </summary>
        public const int CAPTION_CAHNGE_KBN_0 = 0;                                      //69500-Y011
        public const int CAPTION_CAHNGE_KBN_1 = 1;
        public const int CAPTION_CAHNGE_KBN_2 = 2;
        public const int CAPTION_CAHNGE_KBN_3 = 3;
        public const int CAPTION_CAHNGE_KBN_11 = 11;
        #endregion
        #endregion

        #region 69500-Y012 システム共通付帯名称区分
        /// <summary>
        /// Category code 8660.
        /// </summary>
        public const int SYSTEM_COMMON = 8660;                                          //69500 カテゴリ表示区分 8660
        #region
        /// <summary>
        /// The only named value is 0.
        /// </summary>
        public const int SYSTEM_COMMON_MEISHO = 0;                                      //69500-Y012
        #endregion
        #endregion

        #region 69500-Y018 計算経費
        /// <summary>
        /// Category code 8700. Its named values are 0, then 101 and 102 under suffixes 1 and 2, so
        /// KEISAN_KEIHI_KBN_1 is 101, not 1. Their summaries match KEISAN_BUNKI_KBN_0 and _1.
        /// </summary>
        public const int KEISAN_KEIHI_KBN = 8700;                                       //69500 カテゴリ表示区分 8700
        #region 69500-Y018
        /// <summary>
        /// ユーザマスタ
        /// なし
        /// </summary>
        public const int KEISAN_KEIHI_KBN_0 = 0;
        /// <summary>
        /// オープン計算経費 
        /// </summary>
        public const int KEISAN_KEIHI_KBN_1 = 101;
        /// <summary>
        /// 関西オープン計算経費
        /// </summary>
        public const int KEISAN_KEIHI_KBN_2 = 102;
        #endregion
        #endregion

        #region 69500-Y019
        /// <summary>
        /// Category code 8710. Values 0 to 3 follow, each suffix equal to its value.
        /// </summary>
        public const int KAMOKU_KBN = 8710;                                             //69500 カテゴリ表示区分 8710
        #region 69500-Y019
        /// <summary>
        /// ユーザマスタ
        /// 区分なし
        /// </summary>
        public const int KAMOKU_KBN_0 = 0;
        /// <summary>
        ///  科目区分.設置
        /// </summary>
        public const int KAMOKU_KBN_1 = 1;
        /// <summary>
        /// 科目区分.見積
        /// </summary>
        public const int KAMOKU_KBN_2 = 2;
        /// <summary>
        /// 科目区分.本工事原価
        /// </summary>
        public const int KAMOKU_KBN_3 = 3;
        #endregion
        #endregion

        #region 69500-Y020
        /// <summary>
        /// Category code 8720. Only 0 and 1 are named.
        /// </summary>
        public const int JIDO_SHUDO_KBN = 8720;                                         //69500 カテゴリ表示区分 8720
        #region 69500-Y020
        /// <summary>
        /// ユーザマスタ認証結果
        /// OK:0
        /// </summary>
        public const int JIDO_SHUDO_KBN_0 = 0;
        /// <summary>
        ///  自動区分.自動
        /// </summary>
        public const int JIDO_SHUDO_KBN_1 = 1;
        #endregion
        #endregion

        #region 69500-Y021
        /// <summary>
        /// Category code 8730. Only 0 and 1 are named.
        /// </summary>
        public const int KG_KBN = 8730;                                                 //69500 カテゴリ表示区分 8730
        #region 69500-Y021
        /// <summary>
        /// ユーザマスタ認証結果
        /// OK:0
        /// </summary>
        public const int KG_KBN_0 = 0;
        /// <summary>
        /// ユーザマスタ認証結果
        /// NG:1
        /// </summary>
        public const int KG_KBN_1 = 1;
        #endregion
        #endregion

        #region 69500-Y022
        /// <summary>
        /// Category code 8740. Only 0 is named.
        /// </summary>
        public const int ROMU_RATE_KBN = 8740;                                          //69500 カテゴリ表示区分 8740
        #region 69500-Y022
        /// <summary>
        /// ユーザマスタ認証結果
        /// OK:0
        /// </summary>
        public const int ROMU_RATE_KBN_0 = 0;
        #endregion
        #endregion

        #region 69500-Y026
        /// <summary>
        /// Category code 8750. Only 0 is named.
        /// </summary>
        public const int HKN_KBN = 8750;                                                //69500 カテゴリ表示区分 8750
        #region 69500-Y026
        /// <summary>
        /// ユーザマスタ認証結果
        /// OK:0
        /// </summary>
        public const int HKN_KBN_0 = 0;
        #endregion
        #endregion

        #region 69500-Y027
        /// <summary>
        /// Category code 8760. Values 0 to 9 follow, each suffix equal to its value, and
        /// SHOKEIHI_RATE_KBN below uses the same 0 to 9 layout.
        /// </summary>
        public const int GENBAKANRIHI_RATE_KBN = 8760;                                  //69500 カテゴリ表示区分 8760
        #region 69500-Y027
        /// <summary>
        /// 現場管理費係数
        /// なし
        /// </summary>
        public const int GENBAKANRIHI_RATE_KBN_0 = 0;
        /// <summary>
        /// 現場管理費係数　1
        /// </summary>
        public const int GENBAKANRIHI_RATE_KBN_1 = 1;
        /// <summary>
        /// 現場管理費係数　2
        /// </summary>
        public const int GENBAKANRIHI_RATE_KBN_2 = 2;
        /// <summary>
        /// 現場管理費係数　3
        /// </summary>
        public const int GENBAKANRIHI_RATE_KBN_3 = 3;
        /// <summary>
        /// 現場管理費係数　4
        /// </summary>
        public const int GENBAKANRIHI_RATE_KBN_4 = 4;
        /// <summary>
        /// 現場管理費係数　5
        /// </summary>
        public const int GENBAKANRIHI_RATE_KBN_5 = 5;
        /// <summary>
        /// 現場管理費係数　6
        /// </summary>
        public const int GENBAKANRIHI_RATE_KBN_6 = 6;
        /// <summary>
        /// 現場管理費係数　7
        /// </summary>
        public const int GENBAKANRIHI_RATE_KBN_7 = 7;
        /// <summary>
        /// 現場管理費係数　8
        /// </summary>
        public const int GENBAKANRIHI_RATE_KBN_8 = 8;
        /// <summary>
        /// 現場管理費係数　9
        /// </summary>
        public const int GENBAKANRIHI_RATE_KBN_9 = 9;
        #endregion
        #endregion

        #region 69500-Y028
        /// <summary>
        /// Category code 8770. Values 0 to 9 follow, each suffix equal to its value, matching
        /// GENBAKANRIHI_RATE_KBN's layout.
        /// </summary>
        public const int SHOKEIHI_RATE_KBN = 8770;                                      //69500 カテゴリ表示区分 8770
        #region 69500-Y028
        /// <summary>
        /// 一般管理費係数なし:0
        /// </summary>
        public const int SHOKEIHI_RATE_KBN_0 = 0;
        /// <summary>
        /// 一般管理費係数１:1
        /// </summary>
        public const int SHOKEIHI_RATE_KBN_1 = 1;
        /// <summary>
        /// 一般管理費係数２:2
        /// </summary>
        public const int SHOKEIHI_RATE_KBN_2 = 2;
        /// <summary>
        /// 一般管理費係数３:3
        /// </summary>
        public const int SHOKEIHI_RATE_KBN_3 = 3;
        /// <summary>
        /// 一般管理費係数４:4
        /// </summary>
        public const int SHOKEIHI_RATE_KBN_4 = 4;
        /// <summary>
        /// 一般管理費係数５:5
        /// </summary>
        public const int SHOKEIHI_RATE_KBN_5 = 5; 
        /// <summary>
        /// 一般管理費係数６:6
        /// </summary>
        public const int SHOKEIHI_RATE_KBN_6 = 6;
        /// <summary>
        /// 一般管理費係数７:7
        /// </summary>
        public const int SHOKEIHI_RATE_KBN_7 = 7;
        /// <summary>
        /// 一般管理費係数８:8
        /// </summary>
        public const int SHOKEIHI_RATE_KBN_8 = 8;
        /// <summary>
        /// 一般管理費係数９:9
        /// </summary>
        public const int SHOKEIHI_RATE_KBN_9 = 9;
        #endregion
        #endregion

        #region 69500-Y06
        /// <summary>
        /// Category code 8785, between the ten-step codes 8770 and 8790. Only 0 and 1 are named.
        /// </summary>
        public const int INSATSUZEI_KUBUN = 8785;                                      //69500 カテゴリ表示区分 8785
        #region 69500-Y06
        /// <summary>
        /// 印刷時 消費税区分
        /// 印刷時 消費税区分.なし
        /// </summary>
        public const int INSATSUZEI_KUBUN_0 = 0;
        /// <summary>
        /// 印刷時 消費税区分
        /// 印刷時 消費税区分.あり
        /// </summary>
        public const int INSATSUZEI_KUBUN_1 = 1;

        #endregion
        #endregion

        #region 69500-Y05
        /// <summary>
        /// Category code 8795. Values 1 to 15 follow with no 0. Per their summaries, 1 to 7 form
        /// one set, 8 stands alone, and 9 to 11 and 12 to 14 are two groups of three with 15 after
        /// them.
        /// </summary>
        public const int TOKUSHU_YOIN = 8795;                                          //69500 カテゴリ表示区分 8795
        #region 69500-Y05
        /// <summary>
        /// 特殊要因計算区分
        /// 特殊要因計算区分.特殊要因 ７つ
        /// </summary>
        public const int TOKUSHU_YOIN_1 = 1;
        /// <summary>
        /// 特殊要因計算区分
        /// 特殊要因計算区分.一般管理 総原価(特殊要因)
        /// </summary>
        public const int TOKUSHU_YOIN_2 = 2;
        /// <summary>
        /// 特殊要因計算区分
        /// 特殊要因計算区分.一般管理 原価(特殊要因)
        /// </summary>
        public const int TOKUSHU_YOIN_3 = 3;
        /// <summary>
        /// 特殊要因計算区分
        /// 特殊要因計算区分.諸経費 総原価(特殊要因))
        /// </summary>
        public const int TOKUSHU_YOIN_4 = 4;
        /// <summary>
        /// 特殊要因計算区分
        /// 特殊要因計算区分.特殊要因 共通仮設費率
        /// </summary>
        public const int TOKUSHU_YOIN_5 = 5;
        /// <summary>
        /// 特殊要因計算区分
        /// 特殊要因計算区分.特殊要因 現場管理費率
        /// </summary>
        public const int TOKUSHU_YOIN_6 = 6;
        /// <summary>
        /// 特殊要因計算区分
        /// 特殊要因計算区分.特殊要因 一般管理費率
        /// </summary>
        public const int TOKUSHU_YOIN_7 = 7;
        /// <summary>
        /// 特殊要因計算区分
        /// 一般管理B対象区分なし
        /// </summary>
        public const int TOKUSHU_YOIN_8 = 8;
        /// <summary>
        /// 特殊要因計算区分
        /// 一般管理B（特殊要因）.共通仮設費
        /// </summary>
        public const int TOKUSHU_YOIN_9 = 9;
        /// <summary>
        /// 特殊要因計算区分
        /// 一般管理B（特殊要因）.現場管理費
        /// </summary>
        public const int TOKUSHU_YOIN_10 = 10;
        /// <summary>
        /// 特殊要因計算区分
        /// 一般管理B（特殊要因）.一般管理費
        /// </summary>
        public const int TOKUSHU_YOIN_11 = 11;
        /// <summary>
        /// 特殊要因計算区分
        /// 総原価B（特殊要因）.共通仮設費
        /// </summary>
        public const int TOKUSHU_YOIN_12 = 12;
        /// <summary>
        /// 特殊要因計算区分
        /// 総原価B（特殊要因）.現場管理費
        /// </summary>
        public const int TOKUSHU_YOIN_13 = 13;
        /// <summary>
        /// 特殊要因計算区分
        /// 総原価B（特殊要因）.一般管理費
        /// </summary>
        public const int TOKUSHU_YOIN_14 = 14;
        /// <summary>
        /// 特殊要因計算区分
        /// 原価B（特殊要因）.共通仮設費
        /// </summary>
        public const int TOKUSHU_YOIN_15 = 15;
        
        #endregion
        #endregion

        #region 8800
        /// <summary>
        /// Category code 8800. It is declared before HYOKA_KBN (8790), so codes run out of
        /// ascending order here, and no values are named for it.
        /// </summary>
        public const int KOSHU_KBN = 8800;                                      //  算単価用（主に使用）
        #endregion

        #region 8790
        /// <summary>
        /// Category code 8790. Values 1 to 5 follow with no 0.
        /// </summary>
        public const int HYOKA_KBN = 8790;                                      //8790 カテゴリ表示区分
        #region 8790
        /// <summary>
        /// 評価区分
        /// 企
        /// </summary>
        public const int HYOKA_KBN_1 = 1;
        /// <summary>
        /// 評価区分
        /// 保
        /// </summary>
        public const int HYOKA_KBN_2 = 2;
        /// <summary>
        /// 評価区分
        /// 技
        /// </summary>
        public const int HYOKA_KBN_3 = 3;
        /// <summary>
        /// 評価区分
        /// 積
        /// </summary>
        public const int HYOKA_KBN_4 = 4;
        /// <summary>
        /// 評価区分
        /// 工
        /// </summary>
        public const int HYOKA_KBN_5 = 5;

        #endregion
        #endregion

        #region 8810 非表示施設監民区分
        /// <summary>
        /// Category code 8810. Only 0 is named.
        /// </summary>
        public const int NET_HIDDEN_SHITEN = 8810;              //カテゴリ表示区分
        #region 
        /// <summary>
        /// 非表示施設監民区分 0
        /// </summary>
        public const int NET_HIDDEN_SHITEN_0 = 0;
        #endregion

        #endregion

        #region 労災控除対象区分
        /// <summary>
        /// 労災控除対象区分
        /// </summary>
        public const int ROSAI_DISABLE_GYOSHU = 8815;              //カテゴリ表示区分
        #region 
        /// <summary>
        /// 労災控除対象区分
        /// </summary>
        public const int ROSAI_DISABLE_GYOSHU_0 = 0;
        #endregion

        #endregion

        #region 施設間工事の科目物件表示移行の判定
        /// <summary>
        /// 施設間工事の科目物件表示移行判定
        /// </summary>
        public const int SHITENKAN_BUKEN_HYOJI_MODE = 8820;              //カテゴリ表示区分
        #region
        #endregion
        #endregion

        #region 設備施工科目内訳表示区分
        /// <summary>
        /// Category code 8970, declared between 8820 and 8830 out of numeric order. Its inner
        /// region is empty.
        /// </summary>
        public const int SETSUBIKOJI_KAMOKU_UCHIWAKE_HYOJI_KUBUN = 8970; //カテゴリ表示区分 
        #region
        #endregion
        #endregion

        #region 8830 ヤマ努種別
        /// <summary>
        /// ヤマ努種別区分
        /// </summary>
        public const int YAMADOME_SHUBETSU_KBN = 8830;                  //カテゴリ表示区分 
        #region
        #endregion
        #region 8831 ヤマ努工区 
        /// <summary>
        /// ヤマ努工区区分
        /// </summary>
        public const int YAMADOME_KO_KBN = 8831;                  //カテゴリ表示区分 
        #endregion
        #endregion

        #region 1階床形態

        /// <summary>
        /// 1階床形態区分
        /// </summary>
        public const int F1YUKA_KEISHIKI = 8840;                  //カテゴリ表示区分

        #endregion

        #region 坂打ち

        /// <summary>
        /// 坂打ち区分
        /// </summary>
        public const int SAKAUCHI_KBN = 8850;                  //カテゴリ表示区分

        #endregion

        #region 面成仕上区分

        /// <summary>
        /// 面成仕上区分
        /// </summary>
        public const int MENSEISHIN_KBN = 8860;                  //カテゴリ表示区分

        #endregion

        #region 根上揚区分

        /// <summary>
        /// 根上揚区分区分
        /// </summary>
        public const int YANESHIAGE_KBN = 8870;                  //カテゴリ表示区分

        #endregion
        #region 外部仕上区分
        /// <summary>
        /// 外部仕上区分区分
        /// </summary>
        public const int GAIHEKISHIAGE_KBN = 8881;                  //カテゴリ表示区分

        #endregion
        #region 建具取付区分
        /// <summary>
        /// 建具取付区分区分
        /// </summary>
        public const int TATEGUSHIAGE_KBN = 8891;                  //カテゴリ表示区分

        #endregion

        #region 面仕上区分

        /// <summary>
        /// 面仕上区分
        /// </summary>
        public const int MENSHIN_KBN = 8900;                  //カテゴリ表示区分

        #endregion

        #region 杭工期踏掛作業区分

        /// <summary>
        /// 杭工期踏掛作業区分
        /// </summary>
        public const int KUIKO_GENBA_KBN = 8911;                  //カテゴリ表示区分

        #endregion

        #region 杭工期制規定区分


        /// <summary>
        /// 杭工期制規定区分
        /// </summary>
        public const int KUIKO_KISEI_KBN = 8920;                  //カテゴリ表示区分

        #endregion

        #region 特注スラブ区分。


        /// <summary>
        /// 特注スラブ区分。
        /// </summary>
        public const int TOKUCHO_SLAB_KBN = 8930;                  //カテゴリ表示区分

        #endregion

        #region 一体基礎区分


        /// <summary>
        /// 一体基礎区分
        /// </summary>
        public const int IPANZAIKO_KBN = 8940;                  //カテゴリ表示区分

        #endregion

        #region 可搬組立区分

        /// <summary>
        /// 可搬組立区分
        /// </summary>
        public const int KAKOKUMITATE_KBN = 8950;                  //カテゴリ表示区分

        #endregion

        #region 見積PDF格納先

        //8960
        /// <summary>
        /// ファイルサーバのパス
        /// </summary>
        public const int FILE_SERVER_PATH = 8960;                  //カテゴリ表示区分

        #endregion

        #endregion

        #region 列挙型

        /// <summary>
        /// 下見積明細区分
        /// </summary>
        public enum SHITAMI_MEISAI_KBN : int
        {
            /// <summary>
            /// SHITAMI_MEISAI_KBN has no member for 0. default(SHITAMI_MEISAI_KBN), and any field
            /// of this type left unset, is still 0, which Enum.IsDefined reports as not defined.
            /// Check for it before treating a value as one of these three.
            /// </summary>
            KEIHI = 1,
            HOTEI = 2,
            GYOSHA = 3,
        }

        /// <summary>
        /// TN端数コード名
        /// </summary>
        public enum TN_HASU_CODE_NAME : int
        {
            /// <summary>
            /// Codes follow 100 + 10 × m + k + 1, where m comes from TN_MARUME_KBN_NAME and k from
            /// TN_SHOSU_KETA_KBN_NAME. ROUNDED_UP is 0, so this first row runs 101 to 106. No
            /// member is 0, so this enum's default value is undefined.
            /// </summary>
            ONEDECIMAL_DIGIT_AND_ROUNDED_UP = 101,
            ONE_DIGIT_AND_ROUNDED_UP = 102,
            TEN_DIGIT_AND_ROUNDED_UP = 103,
            /// <summary>
            /// HUNDRED_DIGIT is 3 and ROUNDED_UP is 0, so 100 + 0 + 3 + 1 = 104.
            /// </summary>
            HUNDRED_DIGIT_AND_ROUNDED_UP = 104,
            THOUSAND_DIGIT_AND_ROUNDED_UP = 105,
            TENTHOUSAND_DIGIT_AND_ROUNDED_UP = 106,
            /// <summary>
            /// ROUNDED_DOWN (1) gives 111 to 116. With TEN_DIGIT (2) it gives 100 + 10 + 2 + 1 =
            /// 113.
            /// </summary>
            ONEDECIMAL_DIGIT_AND_ROUNDED_DOWN = 111,
            ONE_DIGIT_AND_ROUNDED_DOWN = 112,
            TEN_DIGIT_AND_ROUNDED_DOWN = 113,
            HUNDRED_DIGIT_AND_ROUNDED_DOWN = 114,
            THOUSAND_DIGIT_AND_ROUNDED_DOWN = 115,
            TENTHOUSAND_DIGIT_AND_ROUNDED_DOWN = 116,
            /// <summary>
            /// ROUNDING (2) gives 121 to 126. For example, TENTHOUSAND_DIGIT (5) gives 100 + 20 + 5
            /// + 1 = 126.
            /// </summary>
            ONEDECIMAL_DIGIT_AND_ROUNDING = 121,
            ONE_DIGIT_AND_ROUNDING = 122,
            TEN_DIGIT_AND_ROUNDING = 123,
            HUNDRED_DIGIT_AND_ROUNDING = 124,
            THOUSAND_DIGIT_AND_ROUNDING = 125,
            /// <summary>
            /// 126 is the highest code. 107 to 110 and 117 to 120 are unnamed, because each row has
            /// only six digit choices.
            /// </summary>
            TENTHOUSAND_DIGIT_AND_ROUNDING = 126,
        }

        /// <summary>
        /// TN端数コード種別
        /// </summary>
        public enum TN_HASU_CODE_TYPE : int
        {
            /// <summary>
            /// TN_SHOSU_KETA = 0 and TN_MARUME = 1 match the order of the two parts from splitting
            /// a TN_HASU_CODE_NAME member name on TN_HASU_CODE_DELIMITER: the digit part comes
            /// first and the rounding part second.
            /// </summary>
            TN_SHOSU_KETA = 0,
            TN_MARUME = 1,
        }

        /// <summary>
        /// TN丸め区分名
        /// </summary>
        public enum TN_MARUME_KBN_NAME : int
        {
            /// <summary>
            /// ROUNDED_UP is 0 and so is this enum's default value. MARUME_KBN uses the same 0 and
            /// 1 for up and down, but its 2 is a different case than ROUNDING here.
            /// </summary>
            ROUNDED_UP = 0,
            ROUNDED_DOWN = 1,
            ROUNDING = 2,
        }

        /// <summary>
        /// TN小数桁区分名
        /// </summary>
        public enum TN_SHOSU_KETA_KBN_NAME : int
        {
            /// <summary>
            /// Six members, 0 to 5. Each name matches the text before "_AND_" in TN_HASU_CODE_NAME
            /// member names, and the value plus 1 is the last digit of those codes. For example,
            /// HUNDRED_DIGIT (3) appears in 104, 114 and 124.
            /// </summary>
            ONEDECIMAL_DIGIT = 0,
            ONE_DIGIT = 1,
            TEN_DIGIT = 2,
            HUNDRED_DIGIT = 3,
            THOUSAND_DIGIT = 4,
            TENTHOUSAND_DIGIT = 5,
        }

        #endregion
    }
}
