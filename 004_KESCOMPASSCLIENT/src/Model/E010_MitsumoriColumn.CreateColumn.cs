/*
 * Builds the column settings for an estimate breakdown and detail grid. createColumn replaces the
 * Column member with a new Dictionary and fills it with one DObjMitsumoriColumnInf per grid
 * column, keyed by its ColumnName. Each entry is built with an object initializer, sometimes
 * adjusted afterwards, and then added. Later code can then find each column's width, input and
 * cell kind, length and value limits, display format, and the table, property name, category and
 * partner column named for it. Which keys exist, and some of their limits, depend on the
 * OptionCode and SystemType read from Application.Current cast to App, so that cast must succeed
 * whenever this method runs.
 */
using SYMETEC_COMMON_LIB.DataObject;
using SYMETEC_COMMON_LIB.DataObject.Base;
using SYMETEC_COMMON_LIB.DataObject.UserDataType;
using SYMETEC_COMMON_LIB.Utility;
using K_ESCOMPASS_CLIENT_LIB.Constant;
using K_ESCOMPASS_COMMON_LIB.DataObject.DObject;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using K_ESCOMPASS_COMMON_LIB.Utility;
using System;
using System.Collections.Generic;
using System.Windows;
using K_ESCOMPASS_CLIENT_LIB.Utility;


namespace K_ESCOMPASS_CLIENT.Model
{
    /// <summary>
    /// 社内見積明細スプレッドの列設定
    /// </summary>
    public partial class E010_MitsumoriColumn
    {
        /// <summary>
        /// 内訳スプレッド列の設定
        /// </summary>
        private void createColumn()
        {

            //項目の設定
            Column = new Dictionary<string, DObjMitsumoriColumnInf>();
            // Reused for every column. Each Add stores the current object, and the next "new"
            // replaces only the local, so earlier entries are never changed by later setup.
            DObjMitsumoriColumnInf Item = null;

            // These instances are only used as targets of the GetPropertyName lambdas below.
            // RifferItem then holds a property name taken from the type, not typed by hand, so
            // renaming a property there carries through to every column that looks it up.
            UdtHanyoNameRet udtHanyo = new UdtHanyoNameRet();
            // This is the only lambda target used with RifferTable MST_HANYO_SUCHI, and only
            // ZEIRITSU_KBN reads a property from it (HANYO_SUCHI_KBN). Every other general-list
            // column in this method uses udtHanyo with MST_HANYO_MEISHO. A new column on
            // MST_HANYO_SUCHI should therefore take its property name from this instance, not from
            // udtHanyo, or its RifferItem would name a property of a different type.
            UdtHanyoSuchiRet udtHanyosuchi = new UdtHanyoSuchiRet();
            // Three code and name pairs on MST_TANI share this instance: KIJUN_SU_TANI_CD and _NM,
            // TANI_CD and TANI_NM, and KEISOKU_TANI_CD and _NM. Each code half reads TANI_CD and
            // each name half reads TANI_NM, so renaming either property on the type moves all
            // three pairs at once. The literal "MST_TANI" strings still have to be edited one by
            // one.
            UdtMstTani udtTani = new UdtMstTani();
            // Used only by BUI_CD and BUI_NM, both with RifferTable MST_BUI. BUI_NM has its
            // MaxLength changed after its initializer under DRAVILIA_QUOTE, so a change to this
            // pair should also check that override.
            UdtMstBui udtBui = new UdtMstBui();
            // Backs SHUMOKU_CD and SHUMOKU_NM. Only the property names come from this instance.
            // The table name "MST_SHUMOKU" is a plain string on both entries, so a table rename is
            // not carried through the way a property rename is. SHUMOKU_CD is also the one lookup
            // code whose MaxLength and Format both switch on the KC1 option.
            UdtReadShumokuListRet udtShumoku = new UdtReadShumokuListRet();
            // Backs KAMOKU_CD and KAMOKU_NM on MST_KAMOKU. The code half has a fixed MaxLength of
            // 4 and nothing here reads a length from the type, so if KAMOKU_CD values ever grow
            // longer, the grid limit must be raised separately.
            UdtReadKamokuListRet udtKamoku = new UdtReadKamokuListRet();
            // Backs SAIMOKU_CD and SAIMOKU_NM on MST_SAIMOKU. The two SAIMOKU entries copy the
            // KAMOKU entries in every setting except names and table, including MaxLength 4 and
            // the "9" Format on the code. The two sets only diverge where one is edited on its
            // own.
            UdtReadSaimokuListRet udtSaimoku = new UdtReadSaimokuListRet();
            // Backs YOTO_CD and YOTO_NM on MST_YOTO. Neither entry sets MaxLength, so unlike
            // BUI_NM or TANI_NM the name half gets no length limit from this method. The read-only
            // MST_YOTO_NM added near the end is a separate key with no RifferTable.
            UdtReadYotoListRet udtYoto = new UdtReadYotoListRet();
            // Backs SEKO_CD and SEKO_NM on MST_SEKO, set up like the YOTO pair: a ComboBox code,
            // and a KeyInput name with full-width IME and no MaxLength. MST_SEKO_NM later is a
            // distinct NonInput key and is not linked to SEKO_NM through RendoColumn.
            UdtReadSekoListRet udtSeko = new UdtReadSekoListRet();
            // Backs MEISHO_BUNRUI_CD and MEISHO_BUNRUI_NM on MST_MEISHO_BUNRUI. Unlike the YOTO
            // and SEKO pairs, both halves here take ComboBox input, and only the code half sets a
            // ComboBox CellType.
            UdtMstMeishoBunrui udtMeishoBunrui = new UdtMstMeishoBunrui();
            // Backs CHOTATSU_BUNRUI_CD and CHOTATSU_BUNRUI_NM on MST_CHOTATSU_BUNRUI. The local is
            // spelled udtChotasuBunrui, unlike the table and column names, so a text search for
            // the column spelling will not find the lambdas that use this instance.
            UdtMstChotatsuBunrui udtChotasuBunrui = new UdtMstChotatsuBunrui();
            // Backs five entries on MST_HASU_KBN: the HASU_CHOSEI_CD and HASU_CHOSEI_NM pair, plus
            // KIN_HASU_CHOSEI_CD, UCHIWAKE_TN_HASU_CHOSEI_CD and UCHIWAKE_KIN_HASU_CHOSEI_CD. All
            // four code columns name the same HASU_CHOSEI_CD property of the same table, but only
            // HASU_CHOSEI_CD has a RendoColumn partner.
            UdtMstHasuKbn udtHasu = new UdtMstHasuKbn();
            // Backs TEI_KAKERITSU_CD and TEI_KAKERITSU_NM on MST_TEI_KAKERITSU.
            // TORIKOMI_TEI_KAKERITSU_CD shares the "9Aa" Format and right alignment of
            // TEI_KAKERITSU_CD, but it uses neither this instance nor any RifferTable.
            UdtMstTeiKakeritsuB udtTeiKakeritsu = new UdtMstTeiKakeritsuB();
            // Backs four MST_MAKER entries: MAKER_CD, MAKER_NM and the two percent cells
            // MAKER_MOTO_TEIKA_RT and MAKER_TEI_TEIKA_RT, which read MOTO_TEIKA_RT and
            // TEI_TEIKA_RT. None of the four sets RendoColumn, so the only thing tying them
            // together is the shared RifferTable.
            UdtReadMakerListRet udtMaker = new UdtReadMakerListRet();
            UdtMakerKakeRtB udtMakerKakeRt = new UdtMakerKakeRtB();
            // Backs YAKAN_CD and YAKAN_NM on MST_YAKAN_KBN. The nearby YAKAN_WARIMASHI_RT percent
            // column does not use this instance, has no RifferTable, and its settings carry no
            // link to this pair.
            UdtYakanKbnB udtYakan = new UdtYakanKbnB();
            // Backs KINGAKU_TAISHOGAI_CD and KINGAKU_TAISHOGAI_NM on MST_KINGAKU_TAISHOGAI.
            // KINGAKU_TAISHOGAI_BUGAKARI_KEISU, the percent column added right after them, does
            // not read from this instance and has no RifferTable.
            UdtKingakuTaishogaiB udtTaishogai = new UdtKingakuTaishogaiB();
            // Created on every call, but only the Dravazo branch at the end reads property names
            // from it, for KYOURYOKU_GYOUSHA_NO and KYOURYOKU_GYOUSHA_NM.
            UdtMstKyouryokuGyousha udtKyouryokuGyousha = new UdtMstKyouryokuGyousha();

            //更新区分
            Item = new DObjMitsumoriColumnInf()
            {
                ColumnName = "UPDATE_CD",
                Width = 30,
                InputType = (int)InputType.NonInput,
            };
            // Column is a Dictionary keyed by ColumnName, and Add throws ArgumentException on a
            // duplicate key. Every ColumnName in this method must be unique, including the ones
            // added only under an option code or system type. Because Column is replaced with a
            // new dictionary at the start, running createColumn again rebuilds the set rather than
            // failing on duplicates.
            Column.Add(Item.ColumnName, Item);

            //内訳No
            Item = new DObjMitsumoriColumnInf()
            {
                ColumnName = "UCHIWAKE_NO",
                Width = 40,
                InputType = (int)InputType.NonInput,
                CellType = (int)CellType.Number,
                Format = "###################,,,,",
                MaxValue = decimal.MaxValue,
                MinValue = decimal.MinValue,
                Nullable = true,
            };
            // Internal row number shown read-only. The limits are decimal.MinValue and
            // decimal.MaxValue, so no range check applies, and Nullable lets a row exist before it
            // has a number. The format has no decimal places, so only whole numbers are shown.
            Column.Add(Item.ColumnName, Item);

            //仮内訳No
            Item = new DObjMitsumoriColumnInf()
            {
                ColumnName = "KARI_UCHIWAKE_NO",
                Width = 40,
                InputType = (int)InputType.NonInput,
                CellType = (int)CellType.Number,
                Format = "###################,,,,",
                MaxValue = decimal.MaxValue,
                MinValue = decimal.MinValue,
                Nullable = true,
            };
            // Same shape as UCHIWAKE_NO: read-only, nullable and unbounded. Keep the two in step
            // if either changes.
            Column.Add(Item.ColumnName, Item);

            //物件番号
            Item = new DObjMitsumoriColumnInf()
            {
                ColumnName = "BUKEN_NO",
                Width = 40,
                InputType = (int)InputType.NonInput,
            };
            // BUKEN_NO is NonInput like its neighbours but sets no CellType, Format, range or
            // Nullable, so it keeps the class defaults for all of them. The UCHIWAKE_NO,
            // KARI_UCHIWAKE_NO and OYA_ number columns on either side are explicit Number cells.
            // Code that treats BUKEN_NO as a number gets no format or range from this entry.
            Column.Add(Item.ColumnName, Item);

            //親ID
            Item = new DObjMitsumoriColumnInf()
            {
                ColumnName = "OYA_UCHIWAKE_NO",
                Width = 40,
                InputType = (int)InputType.NonInput,
                CellType = (int)CellType.Number,
                Format = "###################,,,,",
                MaxValue = decimal.MaxValue,
                MinValue = decimal.MinValue,
                Nullable = true,
            };
            // Parent row number. Same settings as UCHIWAKE_NO so the parent and child keys display
            // and validate the same way.
            Column.Add(Item.ColumnName, Item);

            //仮親ID
            Item = new DObjMitsumoriColumnInf()
            {
                ColumnName = "OYA_KARI_UCHIWAKE_NO",
                Width = 40,
                InputType = (int)InputType.NonInput,
                CellType = (int)CellType.Number,
                Format = "###################,,,,",
                MaxValue = decimal.MaxValue,
                MinValue = decimal.MinValue,
                Nullable = true,
            };
            // Provisional parent number, paired with KARI_UCHIWAKE_NO. It has the same unbounded,
            // nullable settings.
            Column.Add(Item.ColumnName, Item);

            //種目コード
            Item = new DObjMitsumoriColumnInf()
            {
                ColumnName = "SHUMOKU_CD",
                Width = 40,
                InputType = (int)InputType.KeyInput,
                CellType = (int)CellType.Normal,
                IsInputMethodEnabled = false,
                MaxLength = ((App)Application.Current).OptionCode == K_ESCOMPASS_CLIENT_LIB.Constant.ClientConstant.OPT_CODE.KC1
                        ? 3
                        : 2,
                Format = ((App)Application.Current).OptionCode == K_ESCOMPASS_CLIENT_LIB.Constant.ClientConstant.OPT_CODE.KC1
                        ? "9Aa"
                        : "9",
                RifferTable = "MST_SHUMOKU",
                RifferItem = CommonUtility.GetPropertyName(() => udtShumoku.SHUMOKU_CD),
                RendoColumn = "SHUMOKU_NM",
            };
            // Both MaxLength and Format switch on the KC1 option code. KC1 allows 3 characters
            // with the wider "9Aa" format; every other option allows 2 characters with "9" only.
            // Change them together: a 3-character limit with the "9"-only format, or the reverse,
            // would give a limit the other option never expects. RendoColumn points at SHUMOKU_NM,
            // and SHUMOKU_NM points back here, so the code and name columns form a pair looked up
            // in MST_SHUMOKU.
            Column.Add(Item.ColumnName, Item);

            //種目名
            Item = new DObjMitsumoriColumnInf()
            {
                ColumnName = "SHUMOKU_NM",
                Width = 80,
                InputType = (int)InputType.KeyInput,
                CellType = (int)CellType.Normal,
                ImeMode = System.Windows.Input.ImeConversionModeValues.Native | System.Windows.Input.ImeConversionModeValues.FullShape,
                MaxLength = 32,
                RifferTable = "MST_SHUMOKU",
                RifferItem = CommonUtility.GetPropertyName(() => udtShumoku.SHUMOKU_NM),
                RendoColumn = "SHUMOKU_CD",
                HorizontalAlignment = (int)HorizontalAlign.Left,
            };
            // Name half of the SHUMOKU pair. RifferItem picks the name property of the same master
            // row that SHUMOKU_CD uses, so both columns must keep the same RifferTable.
            Column.Add(Item.ColumnName, Item);

            //科目コード
            Item = new DObjMitsumoriColumnInf()
            {
                ColumnName = "KAMOKU_CD",
                Width = 40,
                InputType = (int)InputType.KeyInput,
                CellType = (int)CellType.Normal,
                IsInputMethodEnabled = false,
                MaxLength = 4,
                Format = "9",
                RifferTable = "MST_KAMOKU",
                RifferItem = CommonUtility.GetPropertyName(() => udtKamoku.KAMOKU_CD),
                RendoColumn = "KAMOKU_NM",
            };
            // Fixed 4-character, "9"-format code with no option switch, unlike SHUMOKU_CD. It
            // pairs with KAMOKU_NM through RendoColumn.
            Column.Add(Item.ColumnName, Item);

            //科目名
            Item = new DObjMitsumoriColumnInf()
            {
                ColumnName = "KAMOKU_NM",
                Width = 80,
                InputType = (int)InputType.KeyInput,
                CellType = (int)CellType.Normal,
                ImeMode = System.Windows.Input.ImeConversionModeValues.Native | System.Windows.Input.ImeConversionModeValues.FullShape,
                MaxLength = 32,
                RifferTable = "MST_KAMOKU",
                RifferItem = CommonUtility.GetPropertyName(() => udtKamoku.KAMOKU_NM),
                RendoColumn = "KAMOKU_CD",
                HorizontalAlignment = (int)HorizontalAlign.Left,
            };
            // Name half of the KAMOKU pair, backed by MST_KAMOKU like KAMOKU_CD.
            Column.Add(Item.ColumnName, Item);

            //細目コード
            Item = new DObjMitsumoriColumnInf()
            {
                ColumnName = "SAIMOKU_CD",
                Width = 40,
                InputType = (int)InputType.KeyInput,
                CellType = (int)CellType.Normal,
                IsInputMethodEnabled = false,
                MaxLength = 4,
                Format = "9",
                RifferTable = "MST_SAIMOKU",
                RifferItem = CommonUtility.GetPropertyName(() => udtSaimoku.SAIMOKU_CD),
                RendoColumn = "SAIMOKU_NM",
            };
            // Same pattern as KAMOKU_CD, looked up in MST_SAIMOKU and paired with SAIMOKU_NM.
            Column.Add(Item.ColumnName, Item);

            //細目名
            Item = new DObjMitsumoriColumnInf()
            {
                ColumnName = "SAIMOKU_NM",
                Width = 80,
                InputType = (int)InputType.KeyInput,
                CellType = (int)CellType.Normal,
                ImeMode = System.Windows.Input.ImeConversionModeValues.Native | System.Windows.Input.ImeConversionModeValues.FullShape,
                MaxLength = 32,
                RifferTable = "MST_SAIMOKU",
                RifferItem = CommonUtility.GetPropertyName(() => udtSaimoku.SAIMOKU_NM),
                RendoColumn = "SAIMOKU_CD",
                HorizontalAlignment = (int)HorizontalAlign.Left,
            };
            // Name half of the SAIMOKU pair.
            Column.Add(Item.ColumnName, Item);

            //内訳属性区分
            Item = new DObjMitsumoriColumnInf()
            {
                ColumnName = "UCHIWAKE_ZOKUSEI_KBN",
                Width = 40,
                InputType = (int)InputType.ComboBox,
                CellType = (int)CellType.ComboBox,
                IsRequired = true,
                RifferTable = "MST_HANYO_MEISHO",
                RifferItem = CommonUtility.GetPropertyName(() => udtHanyo.HANYO_MEISHO_KBN),
                CategoryNo = (int)HANYO.HANYO_CATEGORY_SG.UCHIWAKE_ZOKUSEI,
                RendoColumn = "UCHIWAKE_ZOKUSEI_KBN_NM",
                HorizontalAlignment = (int)HorizontalAlign.Left,
            };
            // Combo backed by MST_HANYO_MEISHO and filtered by CategoryNo. The code column reads
            // HANYO_MEISHO_KBN and the paired _NM column reads HANYO_NM from the same category, so
            // the two must share one CategoryNo or they would show values from different lists.
            Column.Add(Item.ColumnName, Item);

            //内訳属性名
            Item = new DObjMitsumoriColumnInf()
            {
                ColumnName = "UCHIWAKE_ZOKUSEI_KBN_NM",
                Width = 60,
                InputType = (int)InputType.ComboBox,
                IsRequired = true,
                RifferTable = "MST_HANYO_MEISHO",
                RifferItem = CommonUtility.GetPropertyName(() => udtHanyo.HANYO_NM),
                CategoryNo = (int)HANYO.HANYO_CATEGORY_SG.UCHIWAKE_ZOKUSEI,
                RendoColumn = "UCHIWAKE_ZOKUSEI_KBN",
                HorizontalAlignment = (int)HorizontalAlign.Left,
            };
            // This _NM column has no CellType while its code column has ComboBox. It shares the
            // UCHIWAKE_ZOKUSEI category with UCHIWAKE_ZOKUSEI_KBN.
            Column.Add(Item.ColumnName, Item);

            //内訳種別
            Item = new DObjMitsumoriColumnInf()
            {
                ColumnName = "UCHIWAKE_SHUBETSU_KBN",
                Width = 40,
                InputType = (int)InputType.ComboBox,
                CellType = (int)CellType.ComboBox,
                IsRequired = true,
                RifferTable = "MST_HANYO_MEISHO",
                RifferItem = CommonUtility.GetPropertyName(() => udtHanyo.HANYO_MEISHO_KBN),
                CategoryNo = (int)HANYO.HANYO_CATEGORY_SG.UCHIWAKE,
                RendoColumn = "UCHIWAKE_SHUBETSU_KBN_NM",
                HorizontalAlignment = (int)HorizontalAlign.Left,
            };
            // Code and name pair under the UCHIWAKE category, the same pattern as
            // UCHIWAKE_ZOKUSEI_KBN.
            Column.Add(Item.ColumnName, Item);

            //内訳種別名
            Item = new DObjMitsumoriColumnInf()
            {
                ColumnName = "UCHIWAKE_SHUBETSU_KBN_NM",
                Width = 40,
                InputType = (int)InputType.ComboBox,
                CellType = (int)CellType.ComboBoxEditable,
                IsRequired = true,
                RifferTable = "MST_HANYO_MEISHO",
                RifferItem = CommonUtility.GetPropertyName(() => udtHanyo.HANYO_NM),
                CategoryNo = (int)HANYO.HANYO_CATEGORY_SG.UCHIWAKE,
                RendoColumn = "UCHIWAKE_SHUBETSU_KBN",
                HorizontalAlignment = (int)HorizontalAlign.Right,
            };
            // Unlike the other _NM columns, this one sets an editable combo cell type and right
            // alignment.
            Column.Add(Item.ColumnName, Item);

            //経費区分
            Item = new DObjMitsumoriColumnInf()
            {
                ColumnName = "KEI_KBN",
                Width = 40,
                InputType = (int)InputType.ComboBox,
                CellType = (int)CellType.ComboBox,
                IsRequired = true,
                RifferTable = "MST_HANYO_MEISHO",
                RifferItem = CommonUtility.GetPropertyName(() => udtHanyo.HANYO_MEISHO_KBN),
                CategoryNo = (int)HANYO.HANYO_CATEGORY_SG.KEI,
                RendoColumn = "KEI_KBN_NM",
                HorizontalAlignment = (int)HorizontalAlign.Left,
            };
            // KEI category pair with KEI_KBN_NM. IsRequired is set on both halves.
            Column.Add(Item.ColumnName, Item);

            //経費区分名
            Item = new DObjMitsumoriColumnInf()
            {
                ColumnName = "KEI_KBN_NM",
                Width = 80,
                InputType = (int)InputType.ComboBox,
                IsRequired = true,
                RifferTable = "MST_HANYO_MEISHO",
                RifferItem = CommonUtility.GetPropertyName(() => udtHanyo.HANYO_NM),
                CategoryNo = (int)HANYO.HANYO_CATEGORY_SG.KEI,
                RendoColumn = "KEI_KBN",
                HorizontalAlignment = (int)HorizontalAlign.Left,
            };
            // Name half of the KEI pair.
            Column.Add(Item.ColumnName, Item);

            //表示用No
            Item = new DObjMitsumoriColumnInf()
            {
                ColumnName = "DISP_NO",
                Width = 40,
                InputType = (int)InputType.NonInput,
            };
            // DISP_NO is NonInput with no CellType or Format. It is a separate key from
            // USER_DISP_NO, an editable Integer cell limited to 1 through 9999, so the two share
            // no limits and changing one leaves the other as it is.
            Column.Add(Item.ColumnName, Item);

            //ユーザID
            Item = new DObjMitsumoriColumnInf()
            {
                ColumnName = "LOGIN_ID",
                Width = 40,
                InputType = (int)InputType.NonInput,
            };
            // LOGIN_ID is a third login column alongside CREATE_LOGIN_ID and UPDATE_LOGIN_ID. All
            // three are NonInput at Width 40 with no CellType. They are distinct keys, so each
            // must be read by its own name.
            Column.Add(Item.ColumnName, Item);

            //外注フラグ
            Item = new DObjMitsumoriColumnInf()
            {
                ColumnName = "GAICHU_FLG",
                Width = 40,
                InputType = (int)InputType.Input,
                CellType = (int)CellType.CheckBox,
                IsRequired = true,
            };
            // CheckBox columns here set IsRequired, so a flag cell is always expected to hold a
            // value rather than null.
            Column.Add(Item.ColumnName, Item);

            //歩給率有無フラグ
            Item = new DObjMitsumoriColumnInf()
            {
                ColumnName = "HOKYU_RT_UMU_FLG",
                Width = 40,
                InputType = (int)InputType.Input,
                CellType = (int)CellType.CheckBox,
                IsRequired = true,
            };
            // HOKYU_RT_UMU_FLG has the same settings as GAICHU_FLG above: an editable CheckBox at
            // Width 40 with IsRequired. The HOKYU_RT percent column further down is a separate
            // entry, and neither entry links to the other through RendoColumn or RifferTable.
            Column.Add(Item.ColumnName, Item);

            //スリーブ有無フラグ
            Item = new DObjMitsumoriColumnInf()
            {
                ColumnName = "SLEEVE_UMU_FLG",
                Width = 40,
                InputType = (int)InputType.Input,
                CellType = (int)CellType.CheckBox,
                IsRequired = true,
            };
            // SLEEVE_UMU_FLG repeats the same flag settings. Each flag is its own object, so
            // dropping IsRequired from one of them changes only that key, as UCHI_TN_KOTEI_FLG and
            // MEI_TN_KOTEI_FLG already show.
            Column.Add(Item.ColumnName, Item);

            //設備一括日時
            Item = new DObjMitsumoriColumnInf()
            {
                ColumnName = "SETSUBI_IKATSU_DT",
                Width = 40,
                InputType = (int)InputType.NonInput,
                Format = "yyyy/MM/dd HH:mm:ss"
            };
            // Read-only timestamp. The format gives second precision in the form year/month/day
            // followed by 24-hour time.
            Column.Add(Item.ColumnName, Item);

            //印刷均等割区分
            Item = new DObjMitsumoriColumnInf()
            {
                ColumnName = "PRT_KINTOWARI_KBN",
                Width = 40,
                InputType = (int)InputType.ComboBox,
                CellType = (int)CellType.ComboBox,
                RifferTable = "MST_HANYO_MEISHO",
                RifferItem = CommonUtility.GetPropertyName(() => udtHanyo.HANYO_MEISHO_KBN),
                CategoryNo = (int)HANYO.HANYO_CATEGORY_SG.PRT_KINTOWARI,
                HorizontalAlignment = (int)HorizontalAlign.Left,
            };
            // A hanyo combo with no RendoColumn, so no paired name column is kept in step.
            Column.Add(Item.ColumnName, Item);

            //印刷時自動記号採番スキップフラグ
            Item = new DObjMitsumoriColumnInf()
            {
                ColumnName = "PRINT_AUTOKIGO_SKIP_FLG",
                Width = 40,
                InputType = (int)InputType.Input,
                CellType = (int)CellType.CheckBox,
                IsRequired = true,
            };
            // PRINT_AUTOKIGO_SKIP_FLG is an editable required CheckBox like the flags above. No
            // OptionCode or SystemType check guards it, so it is in Column under every option.
            Column.Add(Item.ColumnName, Item);

            //非表示フラグ
            Item = new DObjMitsumoriColumnInf()
            {
                ColumnName = "SAI_HIHYOJI_FLG",
                Width = 40,
                InputType = (int)InputType.Input,
                CellType = (int)CellType.CheckBox,
                IsRequired = true,
            };
            // SAI_HIHYOJI_FLG gets the same editable required CheckBox settings. This is the only
            // place the method names it; no RendoColumn or RifferTable elsewhere refers to it.
            Column.Add(Item.ColumnName, Item);

            //改ページフラグ
            Item = new DObjMitsumoriColumnInf()
            {
                ColumnName = "KAIPAGE_FLG",
                Width = 40,
                InputType = (int)InputType.Input,
                CellType = (int)CellType.CheckBox,
                IsRequired = true,
            };
            // KAIPAGE_FLG ends the run of flags that started with GAICHU_FLG. Most flags in this
            // method share Width 40, CheckBox and IsRequired and differ mainly in InputType: Input
            // here, NonInput for flags such as KARAGYO_FLG and SHOHIZEI_FLG.
            Column.Add(Item.ColumnName, Item);

            //予備欄①
            Item = new DObjMitsumoriColumnInf()
            {
                ColumnName = "YOBI_1",
                Width = 100,
                InputType = (int)InputType.Input,
                CellType = (int)CellType.Normal,
                ImeMode = System.Windows.Input.ImeConversionModeValues.Native | System.Windows.Input.ImeConversionModeValues.FullShape,
                MaxLength = 100
            };
            // The YOBI_1 to YOBI_20 columns share one shape: free text up to 100 characters, with
            // IME full-width native input. Changing the limit on one would make it differ from the
            // rest.
            Column.Add(Item.ColumnName, Item);

            //予備欄②
            Item = new DObjMitsumoriColumnInf()
            {
                ColumnName = "YOBI_2",
                Width = 100,
                InputType = (int)InputType.Input,
                CellType = (int)CellType.Normal,
                ImeMode = System.Windows.Input.ImeConversionModeValues.Native | System.Windows.Input.ImeConversionModeValues.FullShape,
                MaxLength = 100
            };
            // YOBI_2 is built from scratch with the same six settings as YOBI_1, not copied from
            // it. The dictionary uses the default string comparer, which is case-sensitive and
            // matches exact text, so a lookup with "yobi_2" or "YOBI_02" does not find this entry.
            Column.Add(Item.ColumnName, Item);

            //予備欄③
            Item = new DObjMitsumoriColumnInf()
            {
                ColumnName = "YOBI_3",
                Width = 100,
                InputType = (int)InputType.Input,
                CellType = (int)CellType.Normal,
                ImeMode = System.Windows.Input.ImeConversionModeValues.Native | System.Windows.Input.ImeConversionModeValues.FullShape,
                MaxLength = 100
            };
            // YOBI_3 sets neither RifferTable nor RendoColumn, so nothing in its settings ties it
            // to a master table or another column. Its only limits in this entry are MaxLength 100
            // and the IME settings.
            Column.Add(Item.ColumnName, Item);

            //予備欄④
            Item = new DObjMitsumoriColumnInf()
            {
                ColumnName = "YOBI_4",
                Width = 100,
                InputType = (int)InputType.Input,
                CellType = (int)CellType.Normal,
                ImeMode = System.Windows.Input.ImeConversionModeValues.Native | System.Windows.Input.ImeConversionModeValues.FullShape,
                MaxLength = 100
            };
            // YOBI_4 sets ImeMode to the combined flags Native | FullShape and leaves
            // IsInputMethodEnabled unset. Code columns such as KAMOKU_CD do the reverse: they set
            // IsInputMethodEnabled to false and give no ImeMode. A new free-text column matches
            // the YOBI form; a new code column matches the KAMOKU form.
            Column.Add(Item.ColumnName, Item);

            //予備欄⑤
            Item = new DObjMitsumoriColumnInf()
            {
                ColumnName = "YOBI_5",
                Width = 100,
                InputType = (int)InputType.Input,
                CellType = (int)CellType.Normal,
                ImeMode = System.Windows.Input.ImeConversionModeValues.Native | System.Windows.Input.ImeConversionModeValues.FullShape,
                MaxLength = 100
            };
            // YOBI_5 has Width 100 and MaxLength 100, which are separate settings. Narrowing the
            // column to 80 would leave the 100-character limit as it is, and raising the limit to
            // 200 would not widen the column.
            Column.Add(Item.ColumnName, Item);

            //予備欄⑥
            Item = new DObjMitsumoriColumnInf()
            {
                ColumnName = "YOBI_6",
                Width = 100,
                InputType = (int)InputType.Input,
                CellType = (int)CellType.Normal,
                ImeMode = System.Windows.Input.ImeConversionModeValues.Native | System.Windows.Input.ImeConversionModeValues.FullShape,
                MaxLength = 100
            };
            // YOBI_6 uses InputType.Input. The comment columns UCHIWAKE_COMMENT and MEISAI_COMMENT
            // also allow 100 characters of full-width text but use KeyInput with RifferTable
            // COLOR_DIALOG. Apart from InputType and RifferTable, the two forms have the same text
            // settings.
            Column.Add(Item.ColumnName, Item);

            //予備欄⑦
            Item = new DObjMitsumoriColumnInf()
            {
                ColumnName = "YOBI_7",
                Width = 100,
                InputType = (int)InputType.Input,
                CellType = (int)CellType.Normal,
                ImeMode = System.Windows.Input.ImeConversionModeValues.Native | System.Windows.Input.ImeConversionModeValues.FullShape,
                MaxLength = 100
            };
            // YOBI_7 does not set IsRequired, so unlike the CheckBox flags and the required combos
            // it carries no required mark, and this entry does not rule out an empty value.
            Column.Add(Item.ColumnName, Item);

            //予備欄⑧
            Item = new DObjMitsumoriColumnInf()
            {
                ColumnName = "YOBI_8",
                Width = 100,
                InputType = (int)InputType.Input,
                CellType = (int)CellType.Normal,
                ImeMode = System.Windows.Input.ImeConversionModeValues.Native | System.Windows.Input.ImeConversionModeValues.FullShape,
                MaxLength = 100
            };
            // YOBI_8 leaves HorizontalAlignment unset and keeps the class default, while most
            // lookup and combo columns here set Left or Right explicitly. Giving one YOBI column
            // an alignment would make it the only one of the twenty that differs.
            Column.Add(Item.ColumnName, Item);

            //予備欄⑨
            Item = new DObjMitsumoriColumnInf()
            {
                ColumnName = "YOBI_9",
                Width = 100,
                InputType = (int)InputType.Input,
                CellType = (int)CellType.Normal,
                ImeMode = System.Windows.Input.ImeConversionModeValues.Native | System.Windows.Input.ImeConversionModeValues.FullShape,
                MaxLength = 100
            };
            // YOBI_9 has no leading zero, but the KEISAN columns at the end use two digits, such
            // as KEISAN_01. Code that builds keys in a loop must format the number differently for
            // each family: "YOBI_" plus 9, but "KEISAN_" plus "09".
            Column.Add(Item.ColumnName, Item);

            //予備欄⑩
            Item = new DObjMitsumoriColumnInf()
            {
                ColumnName = "YOBI_10",
                Width = 100,
                InputType = (int)InputType.Input,
                CellType = (int)CellType.Normal,
                ImeMode = System.Windows.Input.ImeConversionModeValues.Native | System.Windows.Input.ImeConversionModeValues.FullShape,
                MaxLength = 100
            };
            // YOBI_10 is where the unpadded numbers gain a second digit. Sorted as ordinal
            // strings, "YOBI_10" comes before "YOBI_2", so ordering these keys by name rather than
            // by number does not list them 1 to 20.
            Column.Add(Item.ColumnName, Item);

            //予備欄11
            Item = new DObjMitsumoriColumnInf()
            {
                ColumnName = "YOBI_11",
                Width = 100,
                InputType = (int)InputType.Input,
                CellType = (int)CellType.Normal,
                ImeMode = System.Windows.Input.ImeConversionModeValues.Native | System.Windows.Input.ImeConversionModeValues.FullShape,
                MaxLength = 100
            };
            // From YOBI_11 on, the Japanese comments use plain digits instead of circled numerals,
            // but the keys keep the same YOBI_n form. The run stops at 20: reading
            // Column["YOBI_21"] throws KeyNotFoundException, and TryGetValue returns false.
            Column.Add(Item.ColumnName, Item);

            //予備欄12
            Item = new DObjMitsumoriColumnInf()
            {
                ColumnName = "YOBI_12",
                Width = 100,
                InputType = (int)InputType.Input,
                CellType = (int)CellType.Normal,
                ImeMode = System.Windows.Input.ImeConversionModeValues.Native | System.Windows.Input.ImeConversionModeValues.FullShape,
                MaxLength = 100
            };
            // Each YOBI entry, YOBI_12 included, is its own DObjMitsumoriColumnInf object. If code
            // later fetches Column["YOBI_12"] and changes one of its properties, only that column
            // changes and the other nineteen keep their settings.
            Column.Add(Item.ColumnName, Item);

            //予備欄13
            Item = new DObjMitsumoriColumnInf()
            {
                ColumnName = "YOBI_13",
                Width = 100,
                InputType = (int)InputType.Input,
                CellType = (int)CellType.Normal,
                ImeMode = System.Windows.Input.ImeConversionModeValues.Native | System.Windows.Input.ImeConversionModeValues.FullShape,
                MaxLength = 100
            };
            // No OptionCode or SystemType check surrounds any YOBI entry, so all twenty keys are
            // added on every call. By contrast, the shape of SUCHI_1 and SUCHI_2, and whether the
            // Dravazo and DRAVILIA_QUOTE columns exist at all, depend on those values.
            Column.Add(Item.ColumnName, Item);

            //予備欄14
            Item = new DObjMitsumoriColumnInf()
            {
                ColumnName = "YOBI_14",
                Width = 100,
                InputType = (int)InputType.Input,
                CellType = (int)CellType.Normal,
                ImeMode = System.Windows.Input.ImeConversionModeValues.Native | System.Windows.Input.ImeConversionModeValues.FullShape,
                MaxLength = 100
            };
            // YOBI_14 has no Format string and only a Normal CellType. The USER_CODE columns pair
            // a "9Aa" Format with IME turned off; this entry has neither.
            Column.Add(Item.ColumnName, Item);

            //予備欄15
            Item = new DObjMitsumoriColumnInf()
            {
                ColumnName = "YOBI_15",
                Width = 100,
                InputType = (int)InputType.Input,
                CellType = (int)CellType.Normal,
                ImeMode = System.Windows.Input.ImeConversionModeValues.Native | System.Windows.Input.ImeConversionModeValues.FullShape,
                MaxLength = 100
            };
            // YOBI_15 sets no MinValue, MaxValue or Nullable. In this method those appear only on
            // Number, Integer and Percent cells, never on Normal text columns like this one.
            Column.Add(Item.ColumnName, Item);

            //予備欄16
            Item = new DObjMitsumoriColumnInf()
            {
                ColumnName = "YOBI_16",
                Width = 100,
                InputType = (int)InputType.Input,
                CellType = (int)CellType.Normal,
                ImeMode = System.Windows.Input.ImeConversionModeValues.Native | System.Windows.Input.ImeConversionModeValues.FullShape,
                MaxLength = 100
            };
            // YOBI_16 pairs InputType.Input with a Normal cell, like the SHUKEI code columns. The
            // YOBI columns add the full-width ImeMode, which the SHUKEI ones leave unset.
            Column.Add(Item.ColumnName, Item);

            //予備欄17
            Item = new DObjMitsumoriColumnInf()
            {
                ColumnName = "YOBI_17",
                Width = 100,
                InputType = (int)InputType.Input,
                CellType = (int)CellType.Normal,
                ImeMode = System.Windows.Input.ImeConversionModeValues.Native | System.Windows.Input.ImeConversionModeValues.FullShape,
                MaxLength = 100
            };
            // YOBI_17 has MaxLength 100, the same limit as the SHIWAKE columns and the SUCHI_n_NM
            // labels. A value of exactly 100 characters is within it; 101 characters exceeds it.
            Column.Add(Item.ColumnName, Item);

            //予備欄18
            Item = new DObjMitsumoriColumnInf()
            {
                ColumnName = "YOBI_18",
                Width = 100,
                InputType = (int)InputType.Input,
                CellType = (int)CellType.Normal,
                ImeMode = System.Windows.Input.ImeConversionModeValues.Native | System.Windows.Input.ImeConversionModeValues.FullShape,
                MaxLength = 100
            };
            // The YOBI columns' Width of 100 matches UCHIWAKE_TN, MEISAI_TN and the SUCHI numbers.
            // It is narrower than UCHIWAKE_NM and MEISAI_NM at 190, although those allow only 32
            // characters. Width and MaxLength are set independently throughout this method.
            Column.Add(Item.ColumnName, Item);

            //予備欄19
            Item = new DObjMitsumoriColumnInf()
            {
                ColumnName = "YOBI_19",
                Width = 100,
                InputType = (int)InputType.Input,
                CellType = (int)CellType.Normal,
                ImeMode = System.Windows.Input.ImeConversionModeValues.Native | System.Windows.Input.ImeConversionModeValues.FullShape,
                MaxLength = 100
            };
            // YOBI_19 comes after YOBI_18 and before YOBI_20. Because each block adds a different
            // key, reordering these blocks raises no duplicate-key exception; it only changes the
            // order in which they are inserted.
            Column.Add(Item.ColumnName, Item);

            //予備欄20
            Item = new DObjMitsumoriColumnInf()
            {
                ColumnName = "YOBI_20",
                Width = 100,
                InputType = (int)InputType.Input,
                CellType = (int)CellType.Normal,
                ImeMode = System.Windows.Input.ImeConversionModeValues.Native | System.Windows.Input.ImeConversionModeValues.FullShape,
                MaxLength = 100
            };
            // YOBI_20 ends the run. UCHIWAKE_SHIWAKE_1 and _2, which follow, have the same
            // free-text settings under another key family, so code that treats all such
            // 100-character full-width text columns alike must name both families.
            Column.Add(Item.ColumnName, Item);
            
            //内訳仕分①
            Item = new DObjMitsumoriColumnInf()
            {
                ColumnName = "UCHIWAKE_SHIWAKE_1",
                Width = 100,
                InputType = (int)InputType.Input,
                CellType = (int)CellType.Normal,
                ImeMode = System.Windows.Input.ImeConversionModeValues.Native | System.Windows.Input.ImeConversionModeValues.FullShape,
                MaxLength = 100
            };
            // Same free-text shape as the YOBI columns.
            Column.Add(Item.ColumnName, Item);

            //内訳仕分②
            Item = new DObjMitsumoriColumnInf()
            {
                ColumnName = "UCHIWAKE_SHIWAKE_2",
                Width = 100,
                InputType = (int)InputType.Input,
                CellType = (int)CellType.Normal,
                ImeMode = System.Windows.Input.ImeConversionModeValues.Native | System.Windows.Input.ImeConversionModeValues.FullShape,
                MaxLength = 100
            };
            // UCHIWAKE_SHIWAKE_2 matches UCHIWAKE_SHIWAKE_1 at Width 100. MEISAI_SHIWAKE_1 and _2
            // later keep the same 100-character limit at Width 150, so the breakdown and detail
            // sets differ only in width.
            Column.Add(Item.ColumnName, Item);

            //数量桁区分
            Item = new DObjMitsumoriColumnInf()
            {
                ColumnName = "SURYO_KETA_KBN",
                Width = 40,
                InputType = (int)InputType.ComboBox,
                CellType = (int)CellType.ComboBox,
                RifferTable = "MST_HANYO_MEISHO",
                RifferItem = CommonUtility.GetPropertyName(() => udtHanyo.HANYO_MEISHO_KBN),
                CategoryNo = (int)HANYO.HANYO_CATEGORY_SG.SURYO_KETA,
                HorizontalAlignment = (int)HorizontalAlign.Left,
            };
            // Hanyo combo for the SURYO_KETA category, with no paired name column.
            Column.Add(Item.ColumnName, Item);

            //労務単価率
            Item = new DObjMitsumoriColumnInf()
            {
                ColumnName = "ROMU_TANKA_RT",
                Width = 46,
                InputType = (int)InputType.Input,
                CellType = (int)CellType.Percent,
                MinValue = -9999.99m,
                MaxValue = 9999.99m,
                Format = "###,###,###,##0.##,,%,-,%",
            };
            // Percent columns in this method use -9999.99 to 9999.99, which keeps two decimal
            // places to match the ".##" part of the format. For example, 12.5 is within range and
            // 10000 is rejected.
            Column.Add(Item.ColumnName, Item);

            //内訳コメント
            Item = new DObjMitsumoriColumnInf()
            {
                ColumnName = "UCHIWAKE_COMMENT",
                Width = 100,
                InputType = (int)InputType.KeyInput,
                CellType = (int)CellType.Normal,
                ImeMode = System.Windows.Input.ImeConversionModeValues.Native | System.Windows.Input.ImeConversionModeValues.FullShape,
                MaxLength = 100,
                RifferTable = "COLOR_DIALOG"
            };
            // The comment columns use "COLOR_DIALOG" as RifferTable rather than a master table
            // name. The same value appears on the matching _COLOR column, which ties the text and
            // its color together.
            Column.Add(Item.ColumnName, Item);

            //内訳コメント文字色
            Item = new DObjMitsumoriColumnInf()
            {
                ColumnName = "UCHIWAKE_COMMENT_COLOR",
                Width = 40,
                InputType = (int)InputType.ComboBox,
                RifferTable = "COLOR_DIALOG"
            };
            // Color cell for UCHIWAKE_COMMENT. It has no CellType and no lookup item; it shares
            // only the COLOR_DIALOG marker.
            Column.Add(Item.ColumnName, Item);

            //内訳コメント2
            Item = new DObjMitsumoriColumnInf()
            {
                ColumnName = "UCHIWAKE_COMMENT_2",
                Width = 100,
                InputType = (int)InputType.KeyInput,
                CellType = (int)CellType.Normal,
                ImeMode = System.Windows.Input.ImeConversionModeValues.Native | System.Windows.Input.ImeConversionModeValues.FullShape,
                MaxLength = 100,
                RifferTable = "COLOR_DIALOG"
            };
            // Second comment line, set up the same way as UCHIWAKE_COMMENT.
            Column.Add(Item.ColumnName, Item);

            //内訳コメント2文字色
            Item = new DObjMitsumoriColumnInf()
            {
                ColumnName = "UCHIWAKE_COMMENT_COLOR_2",
                Width = 40,
                InputType = (int)InputType.ComboBox,
                RifferTable = "COLOR_DIALOG"
            };
            // Color cell for UCHIWAKE_COMMENT_2.
            Column.Add(Item.ColumnName, Item);

            //数値1名
            Item = new DObjMitsumoriColumnInf()
            {
                ColumnName = "SUCHI_1_NM",
                Width = 100,
                InputType = (int)InputType.Input,
                CellType = (int)CellType.Normal,
                ImeMode = System.Windows.Input.ImeConversionModeValues.Native | System.Windows.Input.ImeConversionModeValues.FullShape,
                MaxLength = 100
            };
            // Label text for the SUCHI_1 value column that follows.
            Column.Add(Item.ColumnName, Item);

            //数値1
            if (((App)Application.Current).SystemType == 0)
            {
                // When SystemType is 0, SUCHI_1 is a percent cell with the narrower percent range.
                // Both branches add the same key, so code that reads SUCHI_1 finds it either way
                // but must not assume its cell type.
                Item = new DObjMitsumoriColumnInf()
                {
                    ColumnName = "SUCHI_1",
                    Width = 46,
                    InputType = (int)InputType.Input,
                    CellType = (int)CellType.Percent,
                    MinValue = -9999.99m,
                    MaxValue = 9999.99m,
                    Format = "###,###,###,##0.##,,%,-,%",
                };
                // Exactly one branch adds SUCHI_1, so there is no duplicate key.
                Column.Add(Item.ColumnName, Item);
            }
            else
            {
                // For any SystemType other than 0, SUCHI_1 is a general number. The range of about
                // ±999,999,999,999.9999 allows 12 integer digits and 4 decimals, matching the four
                // "#" after the decimal point in the format.
                Item = new DObjMitsumoriColumnInf()
                {
                    ColumnName = "SUCHI_1",
                    Width = 100,
                    InputType = (int)InputType.Input,
                    CellType = (int)CellType.Number,
                    MinValue = -999999999999.9999m,
                    MaxValue = 999999999999.9999m,
                    Format = "###,###,###,##0.####,,,-,",
                };
                // Same key as the SystemType 0 branch.
                Column.Add(Item.ColumnName, Item);
            }

            //数値2名
            Item = new DObjMitsumoriColumnInf()
            {
                ColumnName = "SUCHI_2_NM",
                Width = 100,
                InputType = (int)InputType.Input,
                CellType = (int)CellType.Normal,
                ImeMode = System.Windows.Input.ImeConversionModeValues.Native | System.Windows.Input.ImeConversionModeValues.FullShape,
                MaxLength = 100
            };
            // SUCHI_2_NM is added whatever the SystemType. Under SystemType 0 the label sits
            // beside a SUCHI_2 CheckBox, and under other values beside a Number cell. The label's
            // own settings never change; only the value column that follows does.
            Column.Add(Item.ColumnName, Item);

            //数値2
            if (((App)Application.Current).SystemType == 0)
            {
                // When SystemType is 0, SUCHI_2 becomes a required checkbox, not a number. A value
                // written to it must then suit a flag cell.
                Item = new DObjMitsumoriColumnInf()
                {
                    ColumnName = "SUCHI_2",
                    Width = 40,
                    InputType = (int)InputType.Input,
                    CellType = (int)CellType.CheckBox,
                    IsRequired = true,
                };
                // Only one of the two SUCHI_2 definitions is ever added.
                Column.Add(Item.ColumnName, Item);
            }
            else
            {
                // For any other SystemType, SUCHI_2 takes the standard 12.4-digit number range.
                Item = new DObjMitsumoriColumnInf()
                {
                    ColumnName = "SUCHI_2",
                    Width = 100,
                    InputType = (int)InputType.Input,
                    CellType = (int)CellType.Number,
                    MinValue = -999999999999.9999m,
                    MaxValue = 999999999999.9999m,
                    Format = "###,###,###,##0.####,,,-,",
                };
                // With a nonzero SystemType, SUCHI_2 gets exactly the settings of SUCHI_3 to
                // SUCHI_5: Width 100, Number, the range -999999999999.9999 to 999999999999.9999,
                // and the same Format. For example, SystemType 1 gives all five SUCHI columns this
                // shape, while SystemType 0 reshapes only SUCHI_1 and SUCHI_2.
                Column.Add(Item.ColumnName, Item);
            }

            //数値3名
            Item = new DObjMitsumoriColumnInf()
            {
                ColumnName = "SUCHI_3_NM",
                Width = 100,
                InputType = (int)InputType.Input,
                CellType = (int)CellType.Normal,
                ImeMode = System.Windows.Input.ImeConversionModeValues.Native | System.Windows.Input.ImeConversionModeValues.FullShape,
                MaxLength = 100
            };
            // Label for SUCHI_3. SUCHI_3 to SUCHI_5 do not depend on SystemType.
            Column.Add(Item.ColumnName, Item);

            //数値3
            Item = new DObjMitsumoriColumnInf()
            {
                ColumnName = "SUCHI_3",
                Width = 100,
                InputType = (int)InputType.Input,
                CellType = (int)CellType.Number,
                MinValue = -999999999999.9999m,
                MaxValue = 999999999999.9999m,
                Format = "###,###,###,##0.####,,,-,",
            };
            // Standard number column: 12 integer digits and 4 decimals, with negatives allowed.
            Column.Add(Item.ColumnName, Item);

            //数値4名
            Item = new DObjMitsumoriColumnInf()
            {
                ColumnName = "SUCHI_4_NM",
                Width = 100,
                InputType = (int)InputType.Input,
                CellType = (int)CellType.Normal,
                ImeMode = System.Windows.Input.ImeConversionModeValues.Native | System.Windows.Input.ImeConversionModeValues.FullShape,
                MaxLength = 100
            };
            // SUCHI_4_NM repeats the label settings of SUCHI_1_NM to SUCHI_3_NM: editable Normal
            // text, full-width IME, 100 characters. SystemType changes only the value columns
            // SUCHI_1 and SUCHI_2, never the labels.
            Column.Add(Item.ColumnName, Item);

            //数値4
            Item = new DObjMitsumoriColumnInf()
            {
                ColumnName = "SUCHI_4",
                Width = 100,
                InputType = (int)InputType.Input,
                CellType = (int)CellType.Number,
                MinValue = -999999999999.9999m,
                MaxValue = 999999999999.9999m,
                Format = "###,###,###,##0.####,,,-,",
            };
            // SUCHI_4 uses the standard Number range. For example, 999999999999.9999 equals
            // MaxValue and is within range, while 1000000000000 has thirteen integer digits and
            // exceeds it.
            Column.Add(Item.ColumnName, Item);

            //数値5名
            Item = new DObjMitsumoriColumnInf()
            {
                ColumnName = "SUCHI_5_NM",
                Width = 100,
                InputType = (int)InputType.Input,
                CellType = (int)CellType.Normal,
                ImeMode = System.Windows.Input.ImeConversionModeValues.Native | System.Windows.Input.ImeConversionModeValues.FullShape,
                MaxLength = 100
            };
            // SUCHI_5_NM is the last label. Each of the five labels is added just before its value
            // column, so insertion runs SUCHI_n_NM then SUCHI_n for n from 1 to 5.
            Column.Add(Item.ColumnName, Item);

            //数値5
            Item = new DObjMitsumoriColumnInf()
            {
                ColumnName = "SUCHI_5",
                Width = 100,
                InputType = (int)InputType.Input,
                CellType = (int)CellType.Number,
                MinValue = -999999999999.9999m,
                MaxValue = 999999999999.9999m,
                Format = "###,###,###,##0.####,,,-,",
            };
            // SUCHI_5 ends the SUCHI family. There is no SUCHI_6 key, so an indexer lookup of
            // "SUCHI_6" throws KeyNotFoundException, and code that loops over these must stop at
            // 5.
            Column.Add(Item.ColumnName, Item);

            //基準数表示フラグ
            Item = new DObjMitsumoriColumnInf()
            {
                ColumnName = "KIJUN_SU_DISP_FLG",
                Width = 40,
                InputType = (int)InputType.Input,
                CellType = (int)CellType.CheckBox,
                IsRequired = true,
            };
            // Required flag, like the other CheckBox columns.
            Column.Add(Item.ColumnName, Item);

            //基準数
            Item = new DObjMitsumoriColumnInf()
            {
                ColumnName = "KIJUN_SU",
                Width = 100,
                InputType = (int)InputType.Input,
                CellType = (int)CellType.Number,
                MinValue = -999999999999.9999m,
                MaxValue = 999999999999.9999m,
                Format = "###,###,###,##0.####,,,-,",
            };
            // Same 12.4-digit range as the other amount and quantity columns.
            Column.Add(Item.ColumnName, Item);


            //基準数単位コード
            Item = new DObjMitsumoriColumnInf()
            {
                ColumnName = "KIJUN_SU_TANI_CD",
                Width = 40,
                InputType = (int)InputType.ComboBox,
                RifferTable = "MST_TANI",
                RifferItem = CommonUtility.GetPropertyName(() => udtTani.TANI_CD),
                RendoColumn = "KIJUN_SU_TANI_NM",
            };
            // Unit code from MST_TANI, paired with KIJUN_SU_TANI_NM. TANI_CD and KEISOKU_TANI_CD
            // read the same master the same way.
            Column.Add(Item.ColumnName, Item);


            //基準数単位名
            Item = new DObjMitsumoriColumnInf()
            {
                ColumnName = "KIJUN_SU_TANI_NM",
                Width = 80,
                InputType = (int)InputType.KeyInput,
                CellType = (int)CellType.Normal,
                ImeMode = System.Windows.Input.ImeConversionModeValues.Native | System.Windows.Input.ImeConversionModeValues.FullShape,
                MaxLength = 100,
                RifferTable = "MST_TANI",
                RifferItem = CommonUtility.GetPropertyName(() => udtTani.TANI_NM),
                RendoColumn = "KIJUN_SU_TANI_CD",
                HorizontalAlignment = (int)HorizontalAlign.Left,
            };
            // Unit name, up to 100 characters. It is keyed input rather than a combo, so text
            // typed here is tied back to a TANI_CD through RendoColumn.
            Column.Add(Item.ColumnName, Item);


            //基準数算出区分
            Item = new DObjMitsumoriColumnInf()
            {
                ColumnName = "KIJUN_SU_KEISAN_KBN",
                Width = 40,
                InputType = (int)InputType.ComboBox,
                CellType = (int)CellType.ComboBox,
                RifferTable = "MST_HANYO_MEISHO",
                RifferItem = CommonUtility.GetPropertyName(() => udtHanyo.HANYO_MEISHO_KBN),
                CategoryNo = (int)HANYO.HANYO_CATEGORY_SG.KIJUN_SU_KEISAN,
                HorizontalAlignment = (int)HorizontalAlign.Left,
            };
            // Hanyo combo with no paired name column.
            Column.Add(Item.ColumnName, Item);


            //延床面積
            Item = new DObjMitsumoriColumnInf()
            {
                ColumnName = "NOBEYUKA_MENSEKI",
                Width = 50,
                InputType = (int)InputType.Input,
                CellType = (int)CellType.Number,
                MinValue = -999999999999.9999m,
                MaxValue = 999999999999.9999m,
                Format = "###,###,###,##0.####,,,-,",
            };
            // Uses the 12.4-digit range, but a narrower Width of 50 than most amount columns.
            Column.Add(Item.ColumnName, Item);

            //内訳記号区分
            Item = new DObjMitsumoriColumnInf()
            {
                ColumnName = "UCHIWAKE_KIGO_KBN",
                Width = 40,
                InputType = (int)InputType.ComboBox,
                CellType = (int)CellType.ComboBox,
                RifferTable = "MST_HANYO_MEISHO",
                RifferItem = CommonUtility.GetPropertyName(() => udtHanyo.HANYO_MEISHO_KBN),
                CategoryNo = (int)HANYO.HANYO_CATEGORY_SG.UCHIWAKE_KIGO,
                HorizontalAlignment = (int)HorizontalAlign.Left,
            };
            // Hanyo combo for the UCHIWAKE_KIGO category.
            Column.Add(Item.ColumnName, Item);

            //経費前名称
            Item = new DObjMitsumoriColumnInf()
            {
                ColumnName = "KEI_MAE_NM",
                Width = 100,
                InputType = (int)InputType.Input,
                CellType = (int)CellType.Normal,
                ImeMode = System.Windows.Input.ImeConversionModeValues.Native | System.Windows.Input.ImeConversionModeValues.FullShape,
                MaxLength = 100
            };
            // KEI_MAE_NM is plain 100-character text with no RifferTable, CategoryNo or
            // RendoColumn. Despite the shared KEI prefix, these settings do not link it to the
            // KEI_KBN and KEI_KBN_NM combo pair.
            Column.Add(Item.ColumnName, Item);

            //経費後名称
            Item = new DObjMitsumoriColumnInf()
            {
                ColumnName = "KEI_ATO_NM",
                Width = 100,
                InputType = (int)InputType.Input,
                CellType = (int)CellType.Normal,
                ImeMode = System.Windows.Input.ImeConversionModeValues.Native | System.Windows.Input.ImeConversionModeValues.FullShape,
                MaxLength = 100
            };
            // KEI_ATO_NM has the same settings as KEI_MAE_NM. Both are Input, not KeyInput, so
            // neither matches the KeyInput-plus-RifferTable form of master name columns such as
            // TANI_NM.
            Column.Add(Item.ColumnName, Item);

            //経費備考
            Item = new DObjMitsumoriColumnInf()
            {
                ColumnName = "KEI_BIKO",
                Width = 100,
                InputType = (int)InputType.Input,
                CellType = (int)CellType.Normal,
                ImeMode = System.Windows.Input.ImeConversionModeValues.Native | System.Windows.Input.ImeConversionModeValues.FullShape,
                MaxLength = 100
            };
            // KEI_BIKO allows 100 characters under every option. UCHIWAKE_BIKO and MEISAI_BIKO
            // allow 40 under DRAVILIA_QUOTE and 20 otherwise. For example, a 30-character note
            // fits here under any option but exceeds those two columns' limit outside
            // DRAVILIA_QUOTE.
            Column.Add(Item.ColumnName, Item);

            //ユーザーコード1
            Item = new DObjMitsumoriColumnInf()
            {
                ColumnName = "USER_CODE1_TXT",
                Width = 30,
                InputType = (int)InputType.Input,
                CellType = (int)CellType.Normal,
                IsInputMethodEnabled = false,
                MaxLength = 4,
                Format = "9Aa",
            };
            // USER_CODE1 to USER_CODE5 allow 4 characters in the "9Aa" format with IME off.
            Column.Add(Item.ColumnName, Item);

            //ユーザーコード2
            Item = new DObjMitsumoriColumnInf()
            {
                ColumnName = "USER_CODE2_TXT",
                Width = 30,
                InputType = (((App)Application.Current).OptionCode == K_ESCOMPASS_CLIENT_LIB.Constant.ClientConstant.OPT_CODE.DRAVILIA_QUOTE ? (int)InputType.KeyInput: (int)InputType.Input),
                CellType = (int)CellType.Normal,
                IsInputMethodEnabled = false,
                MaxLength = 4,
                Format = "9Aa",
            };
            // Only for the DRAVILIA_QUOTE option is USER_CODE2 keyed input; elsewhere it is plain
            // input like USER_CODE1, 3, 4 and 5.
            Column.Add(Item.ColumnName, Item);

            //ユーザーコード3
            Item = new DObjMitsumoriColumnInf()
            {
                ColumnName = "USER_CODE3_TXT",
                Width = 30,
                InputType = (int)InputType.Input,
                CellType = (int)CellType.Normal,
                IsInputMethodEnabled = false,
                MaxLength = 4,
                Format = "9Aa",
            };
            // USER_CODE3_TXT is plain Input under every option; only USER_CODE2_TXT switches to
            // KeyInput, and only for DRAVILIA_QUOTE. All five USER_CODE columns share Width 30,
            // the narrowest width used here for an editable text column.
            Column.Add(Item.ColumnName, Item);

            //ユーザーコード4
            Item = new DObjMitsumoriColumnInf()
            {
                ColumnName = "USER_CODE4_TXT",
                Width = 30,
                InputType = (int)InputType.Input,
                CellType = (int)CellType.Normal,
                IsInputMethodEnabled = false,
                MaxLength = 4,
                Format = "9Aa",
            };
            // USER_CODE4_TXT has MaxLength 4 under every option, so a five-character code exceeds
            // it wherever it runs. By contrast, the KIGO_NM limit of 5 applies only under Kmi.
            Column.Add(Item.ColumnName, Item);

            //ユーザーコード5
            Item = new DObjMitsumoriColumnInf()
            {
                ColumnName = "USER_CODE5_TXT",
                Width = 30,
                InputType = (int)InputType.Input,
                CellType = (int)CellType.Normal,
                IsInputMethodEnabled = false,
                MaxLength = 4,
                Format = "9Aa",
            };
            // USER_CODE5_TXT is the last user code. None of the five has a RifferTable, so no
            // master table is named for the codes entered in them.
            Column.Add(Item.ColumnName, Item);

            //ステータス区分
            Item = new DObjMitsumoriColumnInf()
            {
                ColumnName = "STATUS_KBN",
                Width = 30,
                InputType = (int)InputType.NonInput,
            };
            // Read-only status and audit columns follow. None of them sets a CellType, so they
            // take the default.
            Column.Add(Item.ColumnName, Item);

            //空行フラグ
            Item = new DObjMitsumoriColumnInf()
            {
                ColumnName = "KARAGYO_FLG",
                Width = 40,
                InputType = (int)InputType.NonInput,
                CellType = (int)CellType.CheckBox,
                IsRequired = true,
            };
            // Read-only CheckBox. The flag is set by code, not by the user, yet IsRequired still
            // applies.
            Column.Add(Item.ColumnName, Item);

            //消費税フラグ
            Item = new DObjMitsumoriColumnInf()
            {
                ColumnName = "SHOHIZEI_FLG",
                Width = 40,
                InputType = (int)InputType.NonInput,
                CellType = (int)CellType.CheckBox,
                IsRequired = true,
            };
            // SHOHIZEI_FLG is a NonInput required CheckBox like KARAGYO_FLG. No RendoColumn ties
            // it to ZEIRITSU_KBN or ZEIGAKU_KG further down; any link between them lies outside
            // these settings.
            Column.Add(Item.ColumnName, Item);

            //作成者ID
            Item = new DObjMitsumoriColumnInf()
            {
                ColumnName = "CREATE_LOGIN_ID",
                Width = 40,
                InputType = (int)InputType.NonInput,
            };
            // CREATE_LOGIN_ID and the audit columns that follow are all NonInput at Width 40. Only
            // the two _DT columns carry a Format; the _LOGIN_ID and _PG columns set nothing beyond
            // key, width and input type.
            Column.Add(Item.ColumnName, Item);

            //作成日時
            Item = new DObjMitsumoriColumnInf()
            {
                ColumnName = "CREATE_DT",
                Width = 40,
                InputType = (int)InputType.NonInput,
                Format = "yyyy/MM/dd HH:mm:ss"
            };
            // Same second-precision timestamp format as SETSUBI_IKATSU_DT.
            Column.Add(Item.ColumnName, Item);

            //作成PG
            Item = new DObjMitsumoriColumnInf()
            {
                ColumnName = "CREATE_PG",
                Width = 40,
                InputType = (int)InputType.NonInput,
            };
            // CREATE_PG has the same form as UPDATE_PG: a bare NonInput entry with no table,
            // category or partner column named.
            Column.Add(Item.ColumnName, Item);

            //最終更新者ID
            Item = new DObjMitsumoriColumnInf()
            {
                ColumnName = "UPDATE_LOGIN_ID",
                Width = 40,
                InputType = (int)InputType.NonInput,
            };
            // UPDATE_LOGIN_ID matches CREATE_LOGIN_ID in every setting except its key. Swapping
            // the two keys by mistake would not fail at Add, because both stay unique; the mix-up
            // would only show in which value lands in which column.
            Column.Add(Item.ColumnName, Item);

            //最終更新日時
            Item = new DObjMitsumoriColumnInf()
            {
                ColumnName = "UPDATE_DT",
                Width = 40,
                InputType = (int)InputType.NonInput,
                Format = "yyyy/MM/dd HH:mm:ss"
            };
            // UPDATE_DT uses the same "yyyy/MM/dd HH:mm:ss" string as CREATE_DT, SETSUBI_IKATSU_DT
            // and USER_LAST_TS. In .NET custom format terms HH is the 24-hour clock, so a quarter
            // past three in the afternoon shows as 15:15:00 in the time part. USER_LAST_TS is 120
            // wide, while these are 40.
            Column.Add(Item.ColumnName, Item);

            //最終更新PG
            Item = new DObjMitsumoriColumnInf()
            {
                ColumnName = "UPDATE_PG",
                Width = 40,
                InputType = (int)InputType.NonInput,
            };
            // UPDATE_PG closes the audit block. MOTO_TEI_KBN, which follows, is the only NonInput
            // entry in this method with a ComboBox CellType.
            Column.Add(Item.ColumnName, Item);

            //元定区分
            Item = new DObjMitsumoriColumnInf()
            {
                ColumnName = "MOTO_TEI_KBN",
                Width = 40,
                InputType = (int)InputType.NonInput,
                CellType = (int)CellType.ComboBox,
                RifferTable = "MST_HANYO_MEISHO",
                CategoryNo = (int)HANYO.HANYO_CATEGORY_COMMON.TEI_KBN,
                IsRequired = true,
                HorizontalAlignment = (int)HorizontalAlign.Left,
            };
            // Uses HANYO_CATEGORY_COMMON rather than HANYO_CATEGORY_SG and sets no RifferItem,
            // unlike the other hanyo combos.
            Column.Add(Item.ColumnName, Item);

            //記号名
            Item = new DObjMitsumoriColumnInf()
            {
                ColumnName = "KIGO_NM",
                Width = 50,
                InputType = (int)InputType.Input,
                CellType = (int)CellType.Normal,
                MaxLength = 32
            };
            // For the Kmi option only, the 32-character limit set in the initializer is cut to 5,
            // and the "9Aa" format is added. This override must stay after the initializer and
            // before Add so the stored column carries it.
            if (((App)Application.Current).OptionCode == K_ESCOMPASS_CLIENT_LIB.Constant.ClientConstant.OPT_CODE.Kmi)
            {
                // Each option test casts Application.Current to App again. If the running
                // application object is not an App, the cast throws InvalidCastException; if
                // Application.Current is null, the cast yields null and reading OptionCode throws
                // NullReferenceException. Under Kmi, a six-character KIGO_NM exceeds this limit of
                // 5, while the same text fits the 32 that other options keep.
                Item.MaxLength = 5;
                // This Format is set only under Kmi; under other options KIGO_NM keeps whatever
                // Format the class gives by default. "9Aa" is the same string used by the
                // USER_CODE columns, TEI_KAKERITSU_CD and the KC1 form of SHUMOKU_CD.
                Item.Format = "9Aa";
            }
            // Other options keep MaxLength 32 with no Format.
            Column.Add(Item.ColumnName, Item);

            //内訳名
            Item = new DObjMitsumoriColumnInf()
            {
                ColumnName = "UCHIWAKE_NM",
                Width = 190,
                InputType = (int)InputType.Input,
                CellType = (int)CellType.Normal,
                ImeMode = System.Windows.Input.ImeConversionModeValues.Native | System.Windows.Input.ImeConversionModeValues.FullShape,
                MaxLength = 32,
            };
            // Same 32-character limit as the other name columns such as SHUMOKU_NM.
            Column.Add(Item.ColumnName, Item);

            //数量
            Item = new DObjMitsumoriColumnInf()
            {
                ColumnName = "UCHIWAKE_SU",
                Width = 80,
                InputType = (int)InputType.Input,
                CellType = (int)CellType.Number,
                MinValue = -999999999999.9999m,
                MaxValue = 999999999999.9999m,
                Format = "###,###,###,##0.####,,,-,",
            };
            // Quantity within the standard 12.4-digit range.
            Column.Add(Item.ColumnName, Item);

            //内訳数量内訳区分
            Item = new DObjMitsumoriColumnInf()
            {
                ColumnName = "UCHIWAKE_SU_UCHI_KBN",
                Width = 50,
                InputType = (int)InputType.ComboBox,
                CellType = (int)CellType.ComboBox,
                IsRequired = true,
                RifferTable = "MST_HANYO_MEISHO",
                RifferItem = CommonUtility.GetPropertyName(() => udtHanyo.HANYO_MEISHO_KBN),
                CategoryNo = (int)HANYO.HANYO_CATEGORY_SG.UCHIWAKE_TN,
                RendoColumn = "UCHIWAKE_SU_UCHI_KBN_NM",
                HorizontalAlignment = (int)HorizontalAlign.Left,
            };
            // UCHIWAKE_TN category pair for the quantity breakdown class; both halves are
            // required.
            Column.Add(Item.ColumnName, Item);

            //内訳数量内訳区分名
            Item = new DObjMitsumoriColumnInf()
            {
                ColumnName = "UCHIWAKE_SU_UCHI_KBN_NM",
                Width = 50,
                InputType = (int)InputType.ComboBox,
                IsRequired = true,
                RifferTable = "MST_HANYO_MEISHO",
                RifferItem = CommonUtility.GetPropertyName(() => udtHanyo.HANYO_NM),
                CategoryNo = (int)HANYO.HANYO_CATEGORY_SG.UCHIWAKE_TN,
                RendoColumn = "UCHIWAKE_SU_UCHI_KBN",
                HorizontalAlignment = (int)HorizontalAlign.Left,
            };
            // Name half of the pair; it must keep the same CategoryNo as UCHIWAKE_SU_UCHI_KBN.
            Column.Add(Item.ColumnName, Item);

            //内訳数率
            Item = new DObjMitsumoriColumnInf()
            {
                ColumnName = "UCHIWAKE_SU_RT",
                Width = 46,
                InputType = (int)InputType.Input,
                CellType = (int)CellType.Percent,
                MinValue = -9999.99m,
                MaxValue = 9999.99m,
                Format = "###,###,###,##0.##,,%,-,%",
            };
            // Percent range of -9999.99 to 9999.99.
            Column.Add(Item.ColumnName, Item);

            //内訳数計算式
            Item = new DObjMitsumoriColumnInf()
            {
                ColumnName = "UCHIWAKE_SU_KEISANSHIKI",
                Width = 100,
                InputType = (int)InputType.Input,
            };
            // Formula text with no length limit or cell type set.
            Column.Add(Item.ColumnName, Item);

            //内訳数小数点以下桁数
            Item = new DObjMitsumoriColumnInf()
            {
                ColumnName = "UCHIWAKE_SU_SHOSU_KETA",
                Width = 60,
                InputType = (int)InputType.Input,
                CellType = (int)CellType.Integer,
                MinValue = 0,
                MaxValue = 4,
            };
            // Decimal places from 0 to 4, matching the 4 decimals that the number format and the
            // ±999999999999.9999 range support. A value of 5 is rejected.
            Column.Add(Item.ColumnName, Item);

            //単位コード
            Item = new DObjMitsumoriColumnInf()
            {
                ColumnName = "TANI_CD",
                Width = 40,
                InputType = (int)InputType.ComboBox,
                RifferTable = "MST_TANI",
                RifferItem = CommonUtility.GetPropertyName(() => udtTani.TANI_CD),
                RendoColumn = "TANI_NM",
            };
            // Unit code from MST_TANI, paired with TANI_NM.
            Column.Add(Item.ColumnName, Item);

            //単位名
            Item = new DObjMitsumoriColumnInf()
            {
                ColumnName = "TANI_NM",
                Width = 80,
                InputType = (int)InputType.KeyInput,
                CellType = (int)CellType.Normal,
                ImeMode = System.Windows.Input.ImeConversionModeValues.Native | System.Windows.Input.ImeConversionModeValues.FullShape,
                MaxLength = 100,
                RifferTable = "MST_TANI",
                RifferItem = CommonUtility.GetPropertyName(() => udtTani.TANI_NM),
                RendoColumn = "TANI_CD",
                HorizontalAlignment = (int)HorizontalAlign.Left,
            };
            // Unit name, up to 100 characters, paired back to TANI_CD.
            Column.Add(Item.ColumnName, Item);

            //単価
            Item = new DObjMitsumoriColumnInf()
            {
                ColumnName = "UCHIWAKE_TN",
                Width = 100,
                InputType = (int)InputType.Input,
                CellType = (int)CellType.Number,
                MinValue = -999999999999.9999m,
                MaxValue = 999999999999.9999m,
                Format = "###,###,###,##0.####,,,-,",
            };
            // Unit price within the standard 12.4-digit range.
            Column.Add(Item.ColumnName, Item);

            //単価比
            Item = new DObjMitsumoriColumnInf()
            {
                ColumnName = "UCHIWAKE_TN_RT",
                Width = 46,
                InputType = (int)InputType.Input,
                CellType = (int)CellType.Percent,
                MinValue = -9999.99m,
                MaxValue = 9999.99m,
                Format = "###,###,###,##0.##,,%,-,%",
            };
            // Percent range like the other rate columns.
            Column.Add(Item.ColumnName, Item);

            //単価計算式
            Item = new DObjMitsumoriColumnInf()
            {
                ColumnName = "UCHIWAKE_TN_KEISANSHIKI",
                Width = 100,
                InputType = (int)InputType.Input,
            };
            // UCHIWAKE_TN_KEISANSHIKI matches UCHIWAKE_SU_KEISANSHIKI: Input at Width 100, with no
            // CellType, MaxLength or Format. Every _KEISANSHIKI entry in this method has only
            // these settings, so none of them sets a length.
            Column.Add(Item.ColumnName, Item);

            //単価小数点以下桁数
            Item = new DObjMitsumoriColumnInf()
            {
                ColumnName = "UCHIWAKE_TN_SHOSU_KETA",
                Width = 60,
                InputType = (int)InputType.Input,
                CellType = (int)CellType.Integer,
                MinValue = 0,
                MaxValue = 4,
            };
            // 0 to 4 decimal places, the same rule as UCHIWAKE_SU_SHOSU_KETA.
            Column.Add(Item.ColumnName, Item);

            //金額
            Item = new DObjMitsumoriColumnInf()
            {
                ColumnName = "UCHIWAKE_KG",
                Width = 100,
                InputType = (int)InputType.NonInput,
                CellType = (int)CellType.Number,
                MinValue = -999999999999.9999m,
                MaxValue = 999999999999.9999m,
                Format = "###,###,###,##0.####,,,-,",
            };
            // The amount is read-only; it is not typed in this column. It keeps the same range as
            // the price and quantity columns.
            Column.Add(Item.ColumnName, Item);

            //内訳備考
            Item = new DObjMitsumoriColumnInf()
            {
                ColumnName = "UCHIWAKE_BIKO",
                Width = 150,
                InputType = (int)InputType.Input,
                CellType = (int)CellType.Normal,
                ImeMode = System.Windows.Input.ImeConversionModeValues.Native | System.Windows.Input.ImeConversionModeValues.FullShape,
                MaxLength = ((App)Application.Current).OptionCode == K_ESCOMPASS_CLIENT_LIB.Constant.ClientConstant.OPT_CODE.DRAVILIA_QUOTE ? 40 : 20
            };
            // The note limit is 40 characters for DRAVILIA_QUOTE and 20 otherwise. MEISAI_BIKO
            // uses the same switch.
            Column.Add(Item.ColumnName, Item);

            //排除フラグ
            Item = new DObjMitsumoriColumnInf()
            {
                ColumnName = "HAIJO_FLG",
                Width = 40,
                InputType = (int)InputType.Input,
                CellType = (int)CellType.CheckBox,
                IsRequired = true,
            };
            // Required flag that the user can edit.
            Column.Add(Item.ColumnName, Item);

            //関係切離フラグ
            Item = new DObjMitsumoriColumnInf()
            {
                ColumnName = "KANKEIGIRI_FLG",
                Width = 40,
                InputType = (int)InputType.NonInput,
                CellType = (int)CellType.CheckBox,
                IsRequired = true,
            };
            // Read-only flag set by code.
            Column.Add(Item.ColumnName, Item);

            //目標金額
            Item = new DObjMitsumoriColumnInf()
            {
                ColumnName = "MOKUHYO_KG",
                Width = 100,
                InputType = (int)InputType.Input,
                CellType = (int)CellType.Number,
                MinValue = -999999999999.9999m,
                MaxValue = 999999999999.9999m,
                Format = "###,###,###,##0.####,,,-,",
            };
            // Target amount within the standard 12.4-digit range.
            Column.Add(Item.ColumnName, Item);

            //値引額
            Item = new DObjMitsumoriColumnInf()
            {
                ColumnName = "NEBIKI_KG",
                Width = 100,
                InputType = (int)InputType.Input,
                CellType = (int)CellType.Number,
                MinValue = -999999999999.9999m,
                MaxValue = 999999999999.9999m,
                Format = "###,###,###,##0.####,,,-,",
            };
            // Discount amount; negatives are allowed by the range.
            Column.Add(Item.ColumnName, Item);

            //内訳金額内訳区分
            Item = new DObjMitsumoriColumnInf()
            {
                ColumnName = "UCHIWAKE_KIN_UCHI_KBN",
                Width = 40,
                InputType = (int)InputType.ComboBox,
                CellType = (int)CellType.ComboBox,
                RifferTable = "MST_HANYO_MEISHO",
                RifferItem = CommonUtility.GetPropertyName(() => udtHanyo.HANYO_MEISHO_KBN),
                CategoryNo = (int)HANYO.HANYO_CATEGORY_SG.UCHIWAKE_KIN,
                HorizontalAlignment = (int)HorizontalAlign.Left,
            };
            // Hanyo combo for the UCHIWAKE_KIN category, with no paired name.
            Column.Add(Item.ColumnName, Item);

            //内訳記号連動元定区分
            Item = new DObjMitsumoriColumnInf()
            {
                ColumnName = "UCHIWAKE_KIGO_RENDO_MOTO_TEI_KBN",
                Width = 100,
                InputType = (int)InputType.ComboBox,
                CellType = (int)CellType.ComboBox,
                RifferTable = "MST_HANYO_MEISHO",
                RifferItem = CommonUtility.GetPropertyName(() => udtHanyo.HANYO_MEISHO_KBN),
                CategoryNo = (int)HANYO.HANYO_CATEGORY_SG.TEI_KBN,
                HorizontalAlignment = (int)HorizontalAlign.Left,
            };
            // The six UCHIWAKE_*_RENDO_MOTO_TEI_KBN columns all use the SG TEI_KBN category, not
            // the COMMON TEI_KBN that MOTO_TEI_KBN uses.
            Column.Add(Item.ColumnName, Item);

            //内訳名連動元定区分
            Item = new DObjMitsumoriColumnInf()
            {
                ColumnName = "UCHIWAKE_NM_RENDO_MOTO_TEI_KBN",
                Width = 100,
                InputType = (int)InputType.ComboBox,
                CellType = (int)CellType.ComboBox,
                RifferTable = "MST_HANYO_MEISHO",
                RifferItem = CommonUtility.GetPropertyName(() => udtHanyo.HANYO_MEISHO_KBN),
                CategoryNo = (int)HANYO.HANYO_CATEGORY_SG.TEI_KBN,
                HorizontalAlignment = (int)HorizontalAlign.Left,
            };
            // Same TEI_KBN combo pattern.
            Column.Add(Item.ColumnName, Item);

            //内訳摘要連動元定区分
            Item = new DObjMitsumoriColumnInf()
            {
                ColumnName = "UCHIWAKE_TEKI_RENDO_MOTO_TEI_KBN",
                Width = 100,
                InputType = (int)InputType.ComboBox,
                CellType = (int)CellType.ComboBox,
                RifferTable = "MST_HANYO_MEISHO",
                RifferItem = CommonUtility.GetPropertyName(() => udtHanyo.HANYO_MEISHO_KBN),
                CategoryNo = (int)HANYO.HANYO_CATEGORY_SG.TEI_KBN,
                HorizontalAlignment = (int)HorizontalAlign.Left,
            };
            // Same TEI_KBN combo pattern.
            Column.Add(Item.ColumnName, Item);

            //内訳数量連動元定区分
            Item = new DObjMitsumoriColumnInf()
            {
                ColumnName = "UCHIWAKE_SU_RENDO_MOTO_TEI_KBN",
                Width = 100,
                InputType = (int)InputType.ComboBox,
                CellType = (int)CellType.ComboBox,
                RifferTable = "MST_HANYO_MEISHO",
                RifferItem = CommonUtility.GetPropertyName(() => udtHanyo.HANYO_MEISHO_KBN),
                CategoryNo = (int)HANYO.HANYO_CATEGORY_SG.TEI_KBN,
                HorizontalAlignment = (int)HorizontalAlign.Left,
            };
            // Same TEI_KBN combo pattern.
            Column.Add(Item.ColumnName, Item);

            //内訳単位連動元定区分
            Item = new DObjMitsumoriColumnInf()
            {
                ColumnName = "UCHIWAKE_TANI_RENDO_MOTO_TEI_KBN",
                Width = 100,
                InputType = (int)InputType.ComboBox,
                CellType = (int)CellType.ComboBox,
                RifferTable = "MST_HANYO_MEISHO",
                RifferItem = CommonUtility.GetPropertyName(() => udtHanyo.HANYO_MEISHO_KBN),
                CategoryNo = (int)HANYO.HANYO_CATEGORY_SG.TEI_KBN,
                HorizontalAlignment = (int)HorizontalAlign.Left,
            };
            // Same TEI_KBN combo pattern.
            Column.Add(Item.ColumnName, Item);

            //内訳単価連動元定区分
            Item = new DObjMitsumoriColumnInf()
            {
                ColumnName = "UCHIWAKE_TN_RENDO_MOTO_TEI_KBN",
                Width = 100,
                InputType = (int)InputType.ComboBox,
                CellType = (int)CellType.ComboBox,
                RifferTable = "MST_HANYO_MEISHO",
                RifferItem = CommonUtility.GetPropertyName(() => udtHanyo.HANYO_MEISHO_KBN),
                CategoryNo = (int)HANYO.HANYO_CATEGORY_SG.TEI_KBN,
                HorizontalAlignment = (int)HorizontalAlign.Left,
            };
            // Same TEI_KBN combo pattern.
            Column.Add(Item.ColumnName, Item);

            //適用開始区分
            Item = new DObjMitsumoriColumnInf()
            {
                ColumnName = "TEKIYO_KAISHI_KBN",
                Width = 40,
                InputType = (int)InputType.ComboBox,
                CellType = (int)CellType.ComboBox,
                RifferTable = "MST_HANYO_MEISHO",
                RifferItem = CommonUtility.GetPropertyName(() => udtHanyo.HANYO_MEISHO_KBN),
                CategoryNo = (int)HANYO.HANYO_CATEGORY_SG.TEKIYO_KAISHI,
                HorizontalAlignment = (int)HorizontalAlign.Left,
            };
            // Hanyo combo for the TEKIYO_KAISHI category.
            Column.Add(Item.ColumnName, Item);

            //従属行数
            Item = new DObjMitsumoriColumnInf()
            {
                ColumnName = "JUZOKU_GYOSU",
                Width = 100,
                InputType = (int)InputType.NonInput,
            };
            // Read-only count.
            Column.Add(Item.ColumnName, Item);

            //摘要名
            Item = new DObjMitsumoriColumnInf()
            {
                ColumnName = "TEKIYO_NM",
                Width = 190,
                InputType = (int)InputType.Input,
                CellType = (int)CellType.Normal,
                ImeMode = System.Windows.Input.ImeConversionModeValues.Native | System.Windows.Input.ImeConversionModeValues.FullShape,
                MaxLength = 32,
            };
            // Same 32-character limit as UCHIWAKE_NM.
            Column.Add(Item.ColumnName, Item);

            //内訳マスタ名
            Item = new DObjMitsumoriColumnInf()
            {
                ColumnName = "MST_UCHIWAKE_NM",
                Width = 150,
                InputType = (int)InputType.NonInput,
            };
            // The MST_-prefixed columns are read-only copies of master values, shown next to the
            // editable columns of the same name.
            Column.Add(Item.ColumnName, Item);

            //単位マスタ単位CD
            Item = new DObjMitsumoriColumnInf()
            {
                ColumnName = "MST_TANI_CD",
                Width = 40,
                InputType = (int)InputType.NonInput,
            };
            // MST_TANI_CD has no RifferTable, unlike the editable TANI_CD, which names MST_TANI
            // and points at TANI_NM through RendoColumn. Nothing in its settings links it to
            // either, so a change to TANI_CD's settings does not carry over to it.
            Column.Add(Item.ColumnName, Item);

            //単位マスタ単位名
            Item = new DObjMitsumoriColumnInf()
            {
                ColumnName = "MST_TANI_NM",
                Width = 80,
                InputType = (int)InputType.NonInput,
            };
            // MST_TANI_NM is NonInput at Width 80, the same width as the editable TANI_NM, while
            // MST_TANI_CD is 40 like TANI_CD. It sets no MaxLength, so TANI_NM's 100-character
            // limit is not set here.
            Column.Add(Item.ColumnName, Item);

            //内訳マスタ内訳区分
            Item = new DObjMitsumoriColumnInf()
            {
                ColumnName = "MST_UCHIWAKE_SU_UCHI_KBN",
                Width = 40,
                InputType = (int)InputType.NonInput,
            };
            // MST_UCHIWAKE_SU_UCHI_KBN sits beside the required combo UCHIWAKE_SU_UCHI_KBN but
            // sets no CellType, CategoryNo or IsRequired, so none of the combo's list settings
            // apply to it.
            Column.Add(Item.ColumnName, Item);

            //計算経費率
            Item = new DObjMitsumoriColumnInf()
            {
                ColumnName = "KEISAN_KEIHI_RT",
                Width = 46,
                InputType = (int)InputType.Input,
                CellType = (int)CellType.Percent,
                MinValue = -9999.99m,
                MaxValue = 9999.99m,
                Format = "###,###,###,##0.##,,%,-,%",
            };
            // Percent range like the other rate columns.
            Column.Add(Item.ColumnName, Item);

            //単価変更選択フラグ
            Item = new DObjMitsumoriColumnInf()
            {
                ColumnName = "TN_HENKO_SENTAKU_FLG",
                Width = 40,
                InputType = (int)InputType.NonInput,
                CellType = (int)CellType.CheckBox,
                IsRequired = true,
            };
            // Read-only selection flag.
            Column.Add(Item.ColumnName, Item);

            //単価変更率
            Item = new DObjMitsumoriColumnInf()
            {
                ColumnName = "TN_HENKO_RT",
                Width = 46,
                InputType = (int)InputType.NonInput,
                CellType = (int)CellType.Percent,
                MinValue = -9999.99m,
                MaxValue = 9999.99m,
                Format = "###,###,###,##0.##,,%,-,%",
            };
            // Read-only percent column.
            Column.Add(Item.ColumnName, Item);

            //数量変更選択フラグ
            Item = new DObjMitsumoriColumnInf()
            {
                ColumnName = "SU_HENKO_SENTAKU_FLG",
                Width = 40,
                InputType = (int)InputType.NonInput,
                CellType = (int)CellType.CheckBox,
                IsRequired = true,
            };
            // Read-only selection flag.
            Column.Add(Item.ColumnName, Item);

            //数量変更率
            Item = new DObjMitsumoriColumnInf()
            {
                ColumnName = "SU_HENKO_RT",
                Width = 46,
                InputType = (int)InputType.NonInput,
                CellType = (int)CellType.Percent,
                MinValue = -9999.99m,
                MaxValue = 9999.99m,
                Format = "###,###,###,##0.##,,%,-,%",
            };
            // Read-only percent column.
            Column.Add(Item.ColumnName, Item);

            //内訳単価固定フラグ
            Item = new DObjMitsumoriColumnInf()
            {
                ColumnName = "UCHI_TN_KOTEI_FLG",
                Width = 40,
                InputType = (int)InputType.Input,
                CellType = (int)CellType.CheckBox,
            };
            // Unlike most CheckBox columns, this one does not set IsRequired.
            Column.Add(Item.ColumnName, Item);

            //明細番号
            Item = new DObjMitsumoriColumnInf()
            {
                ColumnName = "MEISAI_NO",
                Width = 40,
                InputType = (int)InputType.NonInput,
                CellType = (int)CellType.Number,
                Format = "###################,,,,",
                MaxValue = decimal.MaxValue,
                MinValue = decimal.MinValue,
                Nullable = true,
            };
            // Detail row number: unbounded, nullable and read-only, like UCHIWAKE_NO.
            Column.Add(Item.ColumnName, Item);

            //仮明細番号
            Item = new DObjMitsumoriColumnInf()
            {
                ColumnName = "KARI_MEISAI_NO",
                Width = 40,
                InputType = (int)InputType.NonInput,
                CellType = (int)CellType.Number,
                Format = "###################,,,,",
                MaxValue = decimal.MaxValue,
                MinValue = decimal.MinValue,
                Nullable = true,
            };
            // Provisional detail number, set up like KARI_UCHIWAKE_NO.
            Column.Add(Item.ColumnName, Item);

            //親ID
            Item = new DObjMitsumoriColumnInf()
            {
                ColumnName = "OYA_MEISAI_NO",
                Width = 40,
                InputType = (int)InputType.NonInput,
                CellType = (int)CellType.Number,
                Format = "###################,,,,",
                MaxValue = decimal.MaxValue,
                MinValue = decimal.MinValue,
                Nullable = true,
            };
            // Parent detail number. Its key differs from OYA_UCHIWAKE_NO even though both have the
            // same Japanese comment.
            Column.Add(Item.ColumnName, Item);

            //仮親ID
            Item = new DObjMitsumoriColumnInf()
            {
                ColumnName = "OYA_KARI_MEISAI_NO",
                Width = 40,
                InputType = (int)InputType.NonInput,
                CellType = (int)CellType.Number,
                Format = "###################,,,,",
                MaxValue = decimal.MaxValue,
                MinValue = decimal.MinValue,
                Nullable = true,
            };
            // Provisional parent detail number.
            Column.Add(Item.ColumnName, Item);

            //名称コード
            Item = new DObjMitsumoriColumnInf()
            {
                ColumnName = "MEISHO_CD",
                Width = 40,
                InputType = (int)InputType.NonInput,
            };
            // Read-only code.
            Column.Add(Item.ColumnName, Item);

            //摘要コード
            Item = new DObjMitsumoriColumnInf()
            {
                ColumnName = "TEKIYO_CD",
                Width = 40,
                InputType = (int)InputType.NonInput,
            };
            // TEKIYO_CD is NonInput at Width 40 with no CellType, like MEISHO_CD just before it.
            // The editable TEKIYO_NM earlier has no RendoColumn pointing here, so these settings
            // do not pair the code with the name.
            Column.Add(Item.ColumnName, Item);

            //リンクコード
            Item = new DObjMitsumoriColumnInf()
            {
                ColumnName = "LINK_CD",
                Width = 40,
                InputType = (int)InputType.NonInput,
            };
            // LINK_CD has the same bare NonInput settings as MEISHO_CD and TEKIYO_CD. This method
            // names the key only here.
            Column.Add(Item.ColumnName, Item);

            //設計数
            Item = new DObjMitsumoriColumnInf()
            {
                ColumnName = "SEKEI_SU",
                Width = 80,
                InputType = (int)InputType.Input,
                CellType = (int)CellType.Number,
                MinValue = -999999999999.9999m,
                MaxValue = 999999999999.9999m,
            };
            // Number column with the 12.4-digit range but no Format set.
            Column.Add(Item.ColumnName, Item);

            //設計数計算式
            Item = new DObjMitsumoriColumnInf()
            {
                ColumnName = "SEKEI_SU_KEISANSHIKI",
                Width = 100,
                InputType = (int)InputType.Input,
            };
            // SEKEI_SU_KEISANSHIKI comes between SEKEI_SU, which has the standard range but no
            // Format, and SEKEI_SU_SHOSU_KETA, which is limited to 0 through 4. A similar group of
            // value, formula and decimal places appears for UCHIWAKE_SU, UCHIWAKE_TN, MEISAI_SU
            // and MEISAI_TN.
            Column.Add(Item.ColumnName, Item);

            //設計数小数点以下桁数
            Item = new DObjMitsumoriColumnInf()
            {
                ColumnName = "SEKEI_SU_SHOSU_KETA",
                Width = 60,
                InputType = (int)InputType.Input,
                CellType = (int)CellType.Integer,
                MinValue = 0,
                MaxValue = 4,
            };
            // 0 to 4 decimal places.
            Column.Add(Item.ColumnName, Item);

            //適用定価
            Item = new DObjMitsumoriColumnInf()
            {
                ColumnName = "TEIKA_KG",
                Width = 50,
                InputType = (int)InputType.Input,
                CellType = (int)CellType.Number,
                MinValue = -999999999999.9999m,
                MaxValue = 999999999999.9999m,
                Format = "###,###,###,##0.####,,,-,",
            };
            // List price within the standard range.
            Column.Add(Item.ColumnName, Item);

            //内訳内外区分
            Item = new DObjMitsumoriColumnInf()
            {
                ColumnName = "NAIGAI_KBN",
                Width = 40,
                InputType = (int)InputType.ComboBox,
                CellType = (int)CellType.ComboBox,
                IsRequired = true,
                RifferTable = "MST_HANYO_MEISHO",
                RifferItem = CommonUtility.GetPropertyName(() => udtHanyo.HANYO_MEISHO_KBN),
                CategoryNo = (int)HANYO.HANYO_CATEGORY_SG.NAIGAI,
                RendoColumn = "NAIGAI_KBN_NM",
                HorizontalAlignment = (int)HorizontalAlign.Left,
            };
            // NAIGAI category pair; both halves are required.
            Column.Add(Item.ColumnName, Item);

            //内訳内外区分名
            Item = new DObjMitsumoriColumnInf()
            {
                ColumnName = "NAIGAI_KBN_NM",
                Width = 40,
                InputType = (int)InputType.ComboBox,
                IsRequired = true,
                RifferTable = "MST_HANYO_MEISHO",
                RifferItem = CommonUtility.GetPropertyName(() => udtHanyo.HANYO_NM),
                CategoryNo = (int)HANYO.HANYO_CATEGORY_SG.NAIGAI,
                RendoColumn = "NAIGAI_KBN",
                HorizontalAlignment = (int)HorizontalAlign.Left,
            };
            // Name half; it must keep the same CategoryNo as NAIGAI_KBN.
            Column.Add(Item.ColumnName, Item);

            //部位コード
            Item = new DObjMitsumoriColumnInf()
            {
                ColumnName = "BUI_CD",
                Width = 60,
                InputType = (int)InputType.ComboBox,
                RifferTable = "MST_BUI",
                RifferItem = CommonUtility.GetPropertyName(() => udtBui.BUI_CD),
                RendoColumn = "BUI_NM",
            };
            // Code from MST_BUI, paired with BUI_NM.
            Column.Add(Item.ColumnName, Item);

            //部位名
            Item = new DObjMitsumoriColumnInf()
            {
                ColumnName = "BUI_NM",
                Width = 120,
                InputType = (int)InputType.KeyInput,
                RifferTable = "MST_BUI",
                RifferItem = CommonUtility.GetPropertyName(() => udtBui.BUI_NM),
                RendoColumn = "BUI_CD",
                CellType = (int)CellType.Normal,
                ImeMode = System.Windows.Input.ImeConversionModeValues.Native | System.Windows.Input.ImeConversionModeValues.FullShape,
                MaxLength = 32,
                HorizontalAlignment = (int)HorizontalAlign.Right,
            };
            // For DRAVILIA_QUOTE the name limit drops from 32 to 6. It is set after the
            // initializer and before Add so the stored column carries it.
            if (((App)Application.Current).OptionCode == K_ESCOMPASS_CLIENT_LIB.Constant.ClientConstant.OPT_CODE.DRAVILIA_QUOTE)
            {
                // Under DRAVILIA_QUOTE a seven-character BUI_NM exceeds this limit, while up to 32
                // characters fit under other options. The override changes only BUI_NM; BUI_CD
                // sets no MaxLength at all. BUI_NM is also aligned Right, unlike the Left
                // alignment of most master name columns such as TANI_NM.
                Item.MaxLength = 6;
            }
            // Other options keep 32.
            Column.Add(Item.ColumnName, Item);

            //用途コード
            Item = new DObjMitsumoriColumnInf()
            {
                ColumnName = "YOTO_CD",
                Width = 60,
                InputType = (int)InputType.ComboBox,
                RifferTable = "MST_YOTO",
                RifferItem = CommonUtility.GetPropertyName(() => udtYoto.YOTO_CD),
                RendoColumn = "YOTO_NM",
            };
            // Code from MST_YOTO, paired with YOTO_NM.
            Column.Add(Item.ColumnName, Item);

            //用途名
            Item = new DObjMitsumoriColumnInf()
            {
                ColumnName = "YOTO_NM",
                Width = 60,
                InputType = (int)InputType.KeyInput,
                RifferTable = "MST_YOTO",
                RifferItem = CommonUtility.GetPropertyName(() => udtYoto.YOTO_NM),
                RendoColumn = "YOTO_CD",
                CellType = (int)CellType.Normal,
                ImeMode = System.Windows.Input.ImeConversionModeValues.Native | System.Windows.Input.ImeConversionModeValues.FullShape,
                HorizontalAlignment = (int)HorizontalAlign.Left,
            };
            // Name half; no MaxLength is set.
            Column.Add(Item.ColumnName, Item);

            //施工コード
            Item = new DObjMitsumoriColumnInf()
            {
                ColumnName = "SEKO_CD",
                Width = 60,
                InputType = (int)InputType.ComboBox,
                RifferTable = "MST_SEKO",
                RifferItem = CommonUtility.GetPropertyName(() => udtSeko.SEKO_CD),
                RendoColumn = "SEKO_NM",
            };
            // Code from MST_SEKO, paired with SEKO_NM.
            Column.Add(Item.ColumnName, Item);

            //施工方法名
            Item = new DObjMitsumoriColumnInf()
            {
                ColumnName = "SEKO_NM",
                Width = 60,
                InputType = (int)InputType.KeyInput,
                RifferTable = "MST_SEKO",
                RifferItem = CommonUtility.GetPropertyName(() => udtSeko.SEKO_NM),
                RendoColumn = "SEKO_CD",
                CellType = (int)CellType.Normal,
                ImeMode = System.Windows.Input.ImeConversionModeValues.Native | System.Windows.Input.ImeConversionModeValues.FullShape,
                HorizontalAlignment = (int)HorizontalAlign.Left,
            };
            // Name half; no MaxLength is set.
            Column.Add(Item.ColumnName, Item);

            //素材機器区分
            Item = new DObjMitsumoriColumnInf()
            {
                ColumnName = "SOZAI_KIKI_KBN",
                Width = 40,
                InputType = (int)InputType.ComboBox,
                CellType = (int)CellType.ComboBox,
                RifferTable = "MST_HANYO_MEISHO",
                RifferItem = CommonUtility.GetPropertyName(() => udtHanyo.HANYO_MEISHO_KBN),
                CategoryNo = (int)HANYO.HANYO_CATEGORY_COMMON.SOZAI_KIKI_KBN,
                RendoColumn = "SOZAI_KIKI_KBN_NM",
                HorizontalAlignment = (int)HorizontalAlign.Left,
            };
            // Uses the COMMON category SOZAI_KIKI_KBN for both halves.
            Column.Add(Item.ColumnName, Item);

            //素材機器区分名
            Item = new DObjMitsumoriColumnInf()
            {
                ColumnName = "SOZAI_KIKI_KBN_NM",
                Width = 40,
                InputType = (int)InputType.ComboBox,
                RifferTable = "MST_HANYO_MEISHO",
                RifferItem = CommonUtility.GetPropertyName(() => udtHanyo.HANYO_NM),
                CategoryNo = (int)HANYO.HANYO_CATEGORY_COMMON.SOZAI_KIKI_KBN,
                RendoColumn = "SOZAI_KIKI_KBN",
                HorizontalAlignment = (int)HorizontalAlign.Left,
            };
            // Name half of the SOZAI_KIKI pair.
            Column.Add(Item.ColumnName, Item);

            //名称分類コード
            Item = new DObjMitsumoriColumnInf()
            {
                ColumnName = "MEISHO_BUNRUI_CD",
                Width = 60,
                InputType = (int)InputType.ComboBox,
                CellType = (int)CellType.ComboBox,
                RifferTable = "MST_MEISHO_BUNRUI",
                RifferItem = CommonUtility.GetPropertyName(() => udtMeishoBunrui.MEISHO_BUNRUI_CD),
                RendoColumn = "MEISHO_BUNRUI_NM",
                HorizontalAlignment = (int)HorizontalAlign.Left,
            };
            // Code from MST_MEISHO_BUNRUI, paired with MEISHO_BUNRUI_NM.
            Column.Add(Item.ColumnName, Item);

            //名称分類名
            Item = new DObjMitsumoriColumnInf()
            {
                ColumnName = "MEISHO_BUNRUI_NM",
                Width = 60,
                InputType = (int)InputType.ComboBox,
                RifferTable = "MST_MEISHO_BUNRUI",
                RifferItem = CommonUtility.GetPropertyName(() => udtMeishoBunrui.MEISHO_BUNRUI_NM),
                RendoColumn = "MEISHO_BUNRUI_CD",
                HorizontalAlignment = (int)HorizontalAlign.Left,
            };
            // Name half of the MEISHO_BUNRUI pair.
            Column.Add(Item.ColumnName, Item);

            //調達分類コード
            Item = new DObjMitsumoriColumnInf()
            {
                ColumnName = "CHOTATSU_BUNRUI_CD",
                Width = 60,
                InputType = (int)InputType.ComboBox,
                CellType = (int)CellType.ComboBox,
                RifferTable = "MST_CHOTATSU_BUNRUI",
                RifferItem = CommonUtility.GetPropertyName(() => udtChotasuBunrui.CHOTATSU_BUNRUI_CD),
                RendoColumn = "CHOTATSU_BUNRUI_NM",
                HorizontalAlignment = (int)HorizontalAlign.Left,
            };
            // Code from MST_CHOTATSU_BUNRUI, paired with CHOTATSU_BUNRUI_NM.
            Column.Add(Item.ColumnName, Item);

            //調達分類名
            Item = new DObjMitsumoriColumnInf()
            {
                ColumnName = "CHOTATSU_BUNRUI_NM",
                Width = 60,
                InputType = (int)InputType.ComboBox,
                RifferTable = "MST_CHOTATSU_BUNRUI",
                RifferItem = CommonUtility.GetPropertyName(() => udtChotasuBunrui.CHOTATSU_BUNRUI_NM),
                RendoColumn = "CHOTATSU_BUNRUI_CD",
                HorizontalAlignment = (int)HorizontalAlign.Left,
            };
            // Name half of the CHOTATSU_BUNRUI pair.
            Column.Add(Item.ColumnName, Item);

            //定掛率コード
            Item = new DObjMitsumoriColumnInf()
            {
                ColumnName = "TEI_KAKERITSU_CD",
                Width = 60,
                InputType = (int)InputType.Input,
                CellType = (int)CellType.Normal,
                RifferTable = "MST_TEI_KAKERITSU",
                Format = "9Aa",
                RifferItem = CommonUtility.GetPropertyName(() => udtTeiKakeritsu.TEI_KAKERITSU_CD),
                RendoColumn = "TEI_KAKERITSU_NM",
                HorizontalAlignment = (int)HorizontalAlign.Right,
                MaxLength = 10,
            };
            // Typed code of up to 10 characters in the "9Aa" format, looked up in
            // MST_TEI_KAKERITSU and paired with TEI_KAKERITSU_NM.
            Column.Add(Item.ColumnName, Item);

            //定掛率名称
            Item = new DObjMitsumoriColumnInf()
            {
                ColumnName = "TEI_KAKERITSU_NM",
                Width = 60,
                InputType = (int)InputType.ComboBox,
                CellType = (int)CellType.Normal,
                RifferTable = "MST_TEI_KAKERITSU",
                RifferItem = CommonUtility.GetPropertyName(() => udtTeiKakeritsu.TEI_KAKERITSU_NM),
                RendoColumn = "TEI_KAKERITSU_CD",
                HorizontalAlignment = (int)HorizontalAlign.Left,
            };
            // Name half of the pair; it is chosen from a combo.
            Column.Add(Item.ColumnName, Item);

            //集計欄1コード
            Item = new DObjMitsumoriColumnInf()
            {
                ColumnName = "SHUKEI_1_CODE_TXT",
                Width = 100,
                InputType = (int)InputType.Input,
                CellType = (int)CellType.Normal,
                MaxLength = 100,
            };
            // SHUKEI_1 to SHUKEI_10 are free codes of up to 100 characters, with no IME mode set.
            Column.Add(Item.ColumnName, Item);

            //集計欄2コード
            Item = new DObjMitsumoriColumnInf()
            {
                ColumnName = "SHUKEI_2_CODE_TXT",
                Width = 100,
                InputType = (int)InputType.Input,
                CellType = (int)CellType.Normal,
                MaxLength = 100,
            };
            // SHUKEI_2_CODE_TXT repeats SHUKEI_1: Width 100, Input, Normal, MaxLength 100. Its
            // read-only twin, MST_SHUKEI_2_CODE_TXT, is added near the end at Width 40.
            Column.Add(Item.ColumnName, Item);

            //集計欄3コード
            Item = new DObjMitsumoriColumnInf()
            {
                ColumnName = "SHUKEI_3_CODE_TXT",
                Width = 100,
                InputType = (int)InputType.Input,
                CellType = (int)CellType.Normal,
                MaxLength = 100,
            };
            // SHUKEI_3_CODE_TXT sets neither IsInputMethodEnabled nor ImeMode, so its IME settings
            // are the class defaults. The YOBI columns ask for full-width native input, and the
            // USER_CODE columns turn IME off.
            Column.Add(Item.ColumnName, Item);

            //集計欄4コード
            Item = new DObjMitsumoriColumnInf()
            {
                ColumnName = "SHUKEI_4_CODE_TXT",
                Width = 100,
                InputType = (int)InputType.Input,
                CellType = (int)CellType.Normal,
                MaxLength = 100,
            };
            // SHUKEI_4_CODE_TXT has no RifferTable, so unlike TEI_KAKERITSU_CD it names no master
            // table. For example, a 100-character code fits its length limit and a 101-character
            // one does not.
            Column.Add(Item.ColumnName, Item);

            //集計欄5コード
            Item = new DObjMitsumoriColumnInf()
            {
                ColumnName = "SHUKEI_5_CODE_TXT",
                Width = 100,
                InputType = (int)InputType.Input,
                CellType = (int)CellType.Normal,
                MaxLength = 100,
            };
            // The SHUKEI keys all end in _CODE_TXT and are numbered 1 to 10 without padding, so
            // "SHUKEI_5_CODE_TXT" is found but "SHUKEI_05_CODE_TXT" is not.
            Column.Add(Item.ColumnName, Item);

            //集計欄6コード
            Item = new DObjMitsumoriColumnInf()
            {
                ColumnName = "SHUKEI_6_CODE_TXT",
                Width = 100,
                InputType = (int)InputType.Input,
                CellType = (int)CellType.Normal,
                MaxLength = 100,
            };
            // SHUKEI_6_CODE_TXT is added unconditionally, like the rest of the SHUKEI family, so
            // no option or system type removes any of the ten.
            Column.Add(Item.ColumnName, Item);

            //集計欄7コード
            Item = new DObjMitsumoriColumnInf()
            {
                ColumnName = "SHUKEI_7_CODE_TXT",
                Width = 100,
                InputType = (int)InputType.Input,
                CellType = (int)CellType.Normal,
                MaxLength = 100,
            };
            // SHUKEI_7_CODE_TXT keeps the default HorizontalAlignment, while TEI_KAKERITSU_CD,
            // another editable code column, sets Right. Aligning one SHUKEI column differently
            // would set it apart from the other nine.
            Column.Add(Item.ColumnName, Item);

            //集計欄8コード
            Item = new DObjMitsumoriColumnInf()
            {
                ColumnName = "SHUKEI_8_CODE_TXT",
                Width = 100,
                InputType = (int)InputType.Input,
                CellType = (int)CellType.Normal,
                MaxLength = 100,
            };
            // SHUKEI_8_CODE_TXT is not required. In this method IsRequired appears only on
            // CheckBox cells and on some combo entries, never on the SHUKEI codes.
            Column.Add(Item.ColumnName, Item);

            //集計欄9コード
            Item = new DObjMitsumoriColumnInf()
            {
                ColumnName = "SHUKEI_9_CODE_TXT",
                Width = 100,
                InputType = (int)InputType.Input,
                CellType = (int)CellType.Normal,
                MaxLength = 100,
            };
            // Each editable SHUKEI column is 100 wide, while its MST_ twin near the end is 40, so
            // the read-only copies are much narrower than the editable columns.
            Column.Add(Item.ColumnName, Item);

            //集計欄10コード
            Item = new DObjMitsumoriColumnInf()
            {
                ColumnName = "SHUKEI_10_CODE_TXT",
                Width = 100,
                InputType = (int)InputType.Input,
                CellType = (int)CellType.Normal,
                MaxLength = 100,
            };
            // SHUKEI_10_CODE_TXT ends the family at ten, and MST_SHUKEI_10_CODE_TXT is the last
            // matching twin. An indexer lookup of SHUKEI_11_CODE_TXT throws KeyNotFoundException.
            Column.Add(Item.ColumnName, Item);

            //ユーザー表示順
            Item = new DObjMitsumoriColumnInf()
            {
                ColumnName = "USER_DISP_NO",
                Width = 40,
                InputType = (int)InputType.Input,
                CellType = (int)CellType.Integer,
                MinValue = 1,
                MaxValue = 9999,
                Format = "#,###,###,###,,,-,",
            };
            // Display order from 1 to 9999, whole numbers only, so 0 and negatives are rejected.
            Column.Add(Item.ColumnName, Item);

            //寸法1
            Item = new DObjMitsumoriColumnInf()
            {
                ColumnName = "SUNPO_1",
                Width = 50,
                InputType = (int)InputType.Input,
                CellType = (int)CellType.Number,
                MinValue = 0,
                MaxValue = 999999999999.9999m,
                Format = "###,###,###,##0.####,,,-,",
            };
            // Dimensions have MinValue 0, so negative sizes are rejected while the 12.4-digit
            // upper limit stays.
            Column.Add(Item.ColumnName, Item);

            //寸法2
            Item = new DObjMitsumoriColumnInf()
            {
                ColumnName = "SUNPO_2",
                Width = 50,
                InputType = (int)InputType.Input,
                CellType = (int)CellType.Number,
                MinValue = 0,
                MaxValue = 999999999999.9999m,
                Format = "###,###,###,##0.####,,,-,",
            };
            // SUNPO_2 has MinValue 0 and the 12.4-digit MaxValue. For example, 0 and 1234.5678 are
            // within range, while -0.0001 is below MinValue.
            Column.Add(Item.ColumnName, Item);

            //寸法3
            Item = new DObjMitsumoriColumnInf()
            {
                ColumnName = "SUNPO_3",
                Width = 50,
                InputType = (int)InputType.Input,
                CellType = (int)CellType.Number,
                MinValue = 0,
                MaxValue = 999999999999.9999m,
                Format = "###,###,###,##0.####,,,-,",
            };
            // SUNPO_3 completes the three SUNPO columns, all with identical settings. Nothing here
            // links them to one another or to KISO_SUNPO_1 to _3.
            Column.Add(Item.ColumnName, Item);

            //基礎寸法1
            Item = new DObjMitsumoriColumnInf()
            {
                ColumnName = "KISO_SUNPO_1",
                Width = 50,
                InputType = (int)InputType.Input,
                CellType = (int)CellType.Number,
                MinValue = 0,
                MaxValue = 999999999999.9999m,
                Format = "###,###,###,##0.####,,,-,",
            };
            // Foundation dimensions also start at 0.
            Column.Add(Item.ColumnName, Item);

            //基礎寸法2
            Item = new DObjMitsumoriColumnInf()
            {
                ColumnName = "KISO_SUNPO_2",
                Width = 50,
                InputType = (int)InputType.Input,
                CellType = (int)CellType.Number,
                MinValue = 0,
                MaxValue = 999999999999.9999m,
                Format = "###,###,###,##0.####,,,-,",
            };
            // KISO_SUNPO_2 has the SUNPO settings: Width 50, Number, 0 up to 999999999999.9999.
            // Its Format is the same 4-decimal string the signed columns use, even though
            // negatives fall outside its range.
            Column.Add(Item.ColumnName, Item);

            //基礎寸法3
            Item = new DObjMitsumoriColumnInf()
            {
                ColumnName = "KISO_SUNPO_3",
                Width = 50,
                InputType = (int)InputType.Input,
                CellType = (int)CellType.Number,
                MinValue = 0,
                MaxValue = 999999999999.9999m,
                Format = "###,###,###,##0.####,,,-,",
            };
            // KISO_SUNPO_3 closes the foundation dimensions. Next comes KISO_TYPE_KBN, a combo
            // without IsRequired, then KISO_TN and KISO_KASHOSU, whose lower bounds differ:
            // negative for the price, 0 for the count.
            Column.Add(Item.ColumnName, Item);

            //基礎種類区分
            Item = new DObjMitsumoriColumnInf()
            {
                ColumnName = "KISO_TYPE_KBN",
                Width = 40,
                InputType = (int)InputType.ComboBox,
                CellType = (int)CellType.ComboBox,
                RifferTable = "MST_HANYO_MEISHO",
                RifferItem = CommonUtility.GetPropertyName(() => udtHanyo.HANYO_MEISHO_KBN),
                CategoryNo = (int)HANYO.HANYO_CATEGORY_SG.KISO_TYPE,
                RendoColumn = "KISO_TYPE_KBN_NM",
                HorizontalAlignment = (int)HorizontalAlign.Left,
            };
            // KISO_TYPE category pair.
            Column.Add(Item.ColumnName, Item);

            //基礎種類区分名
            Item = new DObjMitsumoriColumnInf()
            {
                ColumnName = "KISO_TYPE_KBN_NM",
                Width = 40,
                InputType = (int)InputType.ComboBox,
                RifferTable = "MST_HANYO_MEISHO",
                RifferItem = CommonUtility.GetPropertyName(() => udtHanyo.HANYO_NM),
                CategoryNo = (int)HANYO.HANYO_CATEGORY_SG.KISO_TYPE,
                RendoColumn = "KISO_TYPE_KBN",
                HorizontalAlignment = (int)HorizontalAlign.Left,
            };
            // Name half of the KISO_TYPE pair.
            Column.Add(Item.ColumnName, Item);

            //基礎単価
            Item = new DObjMitsumoriColumnInf()
            {
                ColumnName = "KISO_TN",
                Width = 50,
                InputType = (int)InputType.Input,
                CellType = (int)CellType.Number,
                MinValue = -999999999999.9999m,
                MaxValue = 999999999999.9999m,
                Format = "###,###,###,##0.####,,,-,",
            };
            // Foundation unit price; negatives are allowed, unlike the dimension columns.
            Column.Add(Item.ColumnName, Item);

            //基礎箇所数
            Item = new DObjMitsumoriColumnInf()
            {
                ColumnName = "KISO_KASHOSU",
                Width = 50,
                InputType = (int)InputType.Input,
                CellType = (int)CellType.Number,
                MinValue = 0,
                MaxValue = 999999999999.9999m,
                Format = "###,###,###,##0.####,,,-,",
            };
            // Count of places, with a lower limit of 0.
            Column.Add(Item.ColumnName, Item);

            //重量
            Item = new DObjMitsumoriColumnInf()
            {
                ColumnName = "JURYO",
                Width = 50,
                InputType = (int)InputType.Input,
                CellType = (int)CellType.Number,
                MinValue = 0,
                MaxValue = 999999999999.9999m,
                Format = "###,###,###,##0.####,,,-,",
            };
            // Weight, with a lower limit of 0.
            Column.Add(Item.ColumnName, Item);

            //周長
            Item = new DObjMitsumoriColumnInf()
            {
                ColumnName = "SHUCHO",
                Width = 50,
                InputType = (int)InputType.Input,
                CellType = (int)CellType.Number,
                MinValue = 0,
                MaxValue = 999999999999.9999m,
                Format = "###,###,###,##0.####,,,-,",
            };
            // SHUCHO has the same zero-floored range as JURYO. Its read-only twin, MST_SHUCHO near
            // the end, sets no CellType or range, so the twin does not share this lower bound.
            Column.Add(Item.ColumnName, Item);

            //口径
            Item = new DObjMitsumoriColumnInf()
            {
                ColumnName = "KOKEI",
                Width = 50,
                InputType = (int)InputType.Input,
                CellType = (int)CellType.Number,
                MinValue = 0,
                MaxValue = 999999999999.9999m,
                Format = "###,###,###,##0.####,,,-,",
            };
            // KOKEI repeats the SHUCHO settings, and its twin is MST_KOKEI. A value of 0 is within
            // range; -1 is below MinValue.
            Column.Add(Item.ColumnName, Item);

            //配管重量
            Item = new DObjMitsumoriColumnInf()
            {
                ColumnName = "HAIKAN_JURYO",
                Width = 50,
                InputType = (int)InputType.Input,
                CellType = (int)CellType.Number,
                MinValue = 0,
                MaxValue = 999999999999.9999m,
                Format = "###,###,###,##0.####,,,-,",
            };
            // HAIKAN_JURYO has the same zero-floored settings as JURYO. Among these weight and
            // size columns, only JURYO, SHUCHO and KOKEI get MST_ twins later; HAIKAN_JURYO has
            // none in this method.
            Column.Add(Item.ColumnName, Item);

            //搬入単価
            Item = new DObjMitsumoriColumnInf()
            {
                ColumnName = "HANNYU_TN",
                Width = 50,
                InputType = (int)InputType.Input,
                CellType = (int)CellType.Number,
                MinValue = -999999999999.9999m,
                MaxValue = 999999999999.9999m,
                Format = "###,###,###,##0.####,,,-,",
            };
            // Price; negatives are allowed.
            Column.Add(Item.ColumnName, Item);

            //搬入工数
            Item = new DObjMitsumoriColumnInf()
            {
                ColumnName = "HANNYU_KOSU",
                Width = 50,
                InputType = (int)InputType.Input,
                CellType = (int)CellType.Number,
                MinValue = -999999999999.9999m,
                MaxValue = 999999999999.9999m,
                Format = "###,###,###,##0.####,,,-,",
            };
            // Hours; negatives are allowed.
            Column.Add(Item.ColumnName, Item);

            //明細属性区分
            Item = new DObjMitsumoriColumnInf()
            {
                ColumnName = "MEISAI_ZOKUSEI_KBN",
                Width = 50,
                InputType = (int)InputType.ComboBox,
                CellType = (int)CellType.ComboBox,
                IsRequired = true,
                RifferTable = "MST_HANYO_MEISHO",
                RifferItem = CommonUtility.GetPropertyName(() => udtHanyo.HANYO_MEISHO_KBN),
                CategoryNo = (int)HANYO.HANYO_CATEGORY_SG.MEISAI_ZOKUSEI,
                RendoColumn = "MEISAI_ZOKUSEI_KBN_NM",
                HorizontalAlignment = (int)HorizontalAlign.Left,
            };
            // MEISAI_ZOKUSEI category pair; both halves are required.
            Column.Add(Item.ColumnName, Item);

            //明細属性区分名
            Item = new DObjMitsumoriColumnInf()
            {
                ColumnName = "MEISAI_ZOKUSEI_KBN_NM",
                Width = 50,
                InputType = (int)InputType.ComboBox,
                IsRequired = true,
                RifferTable = "MST_HANYO_MEISHO",
                RifferItem = CommonUtility.GetPropertyName(() => udtHanyo.HANYO_NM),
                CategoryNo = (int)HANYO.HANYO_CATEGORY_SG.MEISAI_ZOKUSEI,
                RendoColumn = "MEISAI_ZOKUSEI_KBN",
                HorizontalAlignment = (int)HorizontalAlign.Left,
            };
            // Name half of the MEISAI_ZOKUSEI pair.
            Column.Add(Item.ColumnName, Item);

            //明細種別区分
            Item = new DObjMitsumoriColumnInf()
            {
                ColumnName = "MEISAI_SHUBETSU_KBN",
                Width = 40,
                InputType = (int)InputType.ComboBox,
                CellType = (int)CellType.ComboBox,
                IsRequired = true,
                RifferTable = "MST_HANYO_MEISHO",
                RifferItem = CommonUtility.GetPropertyName(() => udtHanyo.HANYO_MEISHO_KBN),
                CategoryNo = (int)HANYO.HANYO_CATEGORY_SG.MEISAI_SHUBETSU,
                RendoColumn = "MEISAI_SHUBETSU_KBN_NM",
                HorizontalAlignment = (int)HorizontalAlign.Left,
            };
            // MEISAI_SHUBETSU category pair.
            Column.Add(Item.ColumnName, Item);

            //明細種別名
            Item = new DObjMitsumoriColumnInf()
            {
                ColumnName = "MEISAI_SHUBETSU_KBN_NM",
                Width = 60,
                InputType = (int)InputType.ComboBox,
                IsRequired = true,
                RifferTable = "MST_HANYO_MEISHO",
                RifferItem = CommonUtility.GetPropertyName(() => udtHanyo.HANYO_NM),
                CategoryNo = (int)HANYO.HANYO_CATEGORY_SG.MEISAI_SHUBETSU,
                RendoColumn = "MEISAI_SHUBETSU_KBN",
                HorizontalAlignment = (int)HorizontalAlign.Left,
            };
            // Name half of the MEISAI_SHUBETSU pair.
            Column.Add(Item.ColumnName, Item);

            //メーカーコード
            Item = new DObjMitsumoriColumnInf()
            {
                ColumnName = "MAKER_CD",
                Width = 60,
                InputType = (int)InputType.ComboBox,
                RifferTable = "MST_MAKER",
                RifferItem = CommonUtility.GetPropertyName(() => udtMaker.MAKER_CD),
            };
            // Maker code with no RendoColumn, so MAKER_NM is not kept in step through that link.
            Column.Add(Item.ColumnName, Item);

            //メーカー名
            Item = new DObjMitsumoriColumnInf()
            {
                ColumnName = "MAKER_NM",
                Width = 60,
                InputType = (int)InputType.KeyInput,
                CellType = (int)CellType.Normal,
                ImeMode = System.Windows.Input.ImeConversionModeValues.Native | System.Windows.Input.ImeConversionModeValues.FullShape,
                RifferTable = "MST_MAKER",
                RifferItem = CommonUtility.GetPropertyName(() => udtMaker.MAKER_NM),
                HorizontalAlignment = (int)HorizontalAlign.Left,
            };
            // Maker name read from MST_MAKER.
            Column.Add(Item.ColumnName, Item);

            //メーカー本体定価比
            Item = new DObjMitsumoriColumnInf()
            {
                ColumnName = "MAKER_MOTO_TEIKA_RT",
                Width = 46,
                InputType = (int)InputType.KeyInput,
                CellType = (int)CellType.Percent,
                MinValue = -9999.99m,
                MaxValue = 9999.99m,
                Format = "###,###,###,##0.##,,%,-,%",
                RifferTable = "MST_MAKER",
                RifferItem = CommonUtility.GetPropertyName(() => udtMaker.MOTO_TEIKA_RT),
            };
            // Rate read from the maker master into a percent cell with the standard percent range.
            Column.Add(Item.ColumnName, Item);

            //メーカー手間定価比
            Item = new DObjMitsumoriColumnInf()
            {
                ColumnName = "MAKER_TEI_TEIKA_RT",
                Width = 46,
                InputType = (int)InputType.KeyInput,
                CellType = (int)CellType.Percent,
                MinValue = -9999.99m,
                MaxValue = 9999.99m,
                Format = "###,###,###,##0.##,,%,-,%",
                RifferTable = "MST_MAKER",
                RifferItem = CommonUtility.GetPropertyName(() => udtMaker.TEI_TEIKA_RT),
            };
            // Second maker rate, set up the same way.
            Column.Add(Item.ColumnName, Item);

            //内貼区分
            Item = new DObjMitsumoriColumnInf()
            {
                ColumnName = "UCHIBARI_KBN",
                Width = 50,
                InputType = (int)InputType.ComboBox,
                CellType = (int)CellType.ComboBox,
                RifferTable = "MST_HANYO_MEISHO",
                RifferItem = CommonUtility.GetPropertyName(() => udtHanyo.HANYO_MEISHO_KBN),
                CategoryNo = (int)HANYO.HANYO_CATEGORY_SG.UCHIBARI,
                RendoColumn = "UCHIBARI_KBN_NM",
                HorizontalAlignment = (int)HorizontalAlign.Left,
            };
            // UCHIBARI category pair.
            Column.Add(Item.ColumnName, Item);

            //内貼区分名
            Item = new DObjMitsumoriColumnInf()
            {
                ColumnName = "UCHIBARI_KBN_NM",
                Width = 50,
                InputType = (int)InputType.ComboBox,
                RifferTable = "MST_HANYO_MEISHO",
                RifferItem = CommonUtility.GetPropertyName(() => udtHanyo.HANYO_NM),
                CategoryNo = (int)HANYO.HANYO_CATEGORY_SG.UCHIBARI,
                RendoColumn = "UCHIBARI_KBN",
                HorizontalAlignment = (int)HorizontalAlign.Left,
            };
            // Name half of the UCHIBARI pair.
            Column.Add(Item.ColumnName, Item);

            //夜間区分コード
            Item = new DObjMitsumoriColumnInf()
            {
                ColumnName = "YAKAN_CD",
                Width = 60,
                InputType = (int)InputType.ComboBox,
                CellType = (int)CellType.ComboBox,
                RifferTable = "MST_YAKAN_KBN",
                RifferItem = CommonUtility.GetPropertyName(() => udtYakan.YAKAN_CD),
                RendoColumn = "YAKAN_NM",
                HorizontalAlignment = (int)HorizontalAlign.Left,
            };
            // Code from MST_YAKAN_KBN, paired with YAKAN_NM.
            Column.Add(Item.ColumnName, Item);

            //夜間区分名
            Item = new DObjMitsumoriColumnInf()
            {
                ColumnName = "YAKAN_NM",
                Width = 60,
                InputType = (int)InputType.ComboBox,
                RifferTable = "MST_YAKAN_KBN",
                RifferItem = CommonUtility.GetPropertyName(() => udtYakan.YAKAN_NM),
                RendoColumn = "YAKAN_CD",
                HorizontalAlignment = (int)HorizontalAlign.Left,
            };
            // Name half of the YAKAN pair.
            Column.Add(Item.ColumnName, Item);

            //夜間割増率
            Item = new DObjMitsumoriColumnInf()
            {
                ColumnName = "YAKAN_WARIMASHI_RT",
                Width = 46,
                InputType = (int)InputType.Input,
                CellType = (int)CellType.Percent,
                MinValue = -9999.99m,
                MaxValue = 9999.99m,
                Format = "###,###,###,##0.##,,%,-,%",
            };
            // Percent range like the other rate columns.
            Column.Add(Item.ColumnName, Item);

            //端数調整区分コード
            Item = new DObjMitsumoriColumnInf()
            {
                ColumnName = "HASU_CHOSEI_CD",
                Width = 60,
                InputType = (int)InputType.ComboBox,
                CellType = (int)CellType.ComboBox,
                RifferTable = "MST_HASU_KBN",
                RifferItem = CommonUtility.GetPropertyName(() => udtHasu.HASU_CHOSEI_CD),
                RendoColumn = "HASU_CHOSEI_NM",
                HorizontalAlignment = (int)HorizontalAlign.Left,
            };
            // Code from MST_HASU_KBN, paired with HASU_CHOSEI_NM.
            Column.Add(Item.ColumnName, Item);

            //端数調整区分名
            Item = new DObjMitsumoriColumnInf()
            {
                ColumnName = "HASU_CHOSEI_NM",
                Width = 60,
                InputType = (int)InputType.ComboBox,
                RifferTable = "MST_HASU_KBN",
                RifferItem = CommonUtility.GetPropertyName(() => udtHasu.HASU_CHOSEI_NM),
                RendoColumn = "HASU_CHOSEI_CD",
                HorizontalAlignment = (int)HorizontalAlign.Left,
            };
            // Name half of the HASU_CHOSEI pair.
            Column.Add(Item.ColumnName, Item);

            //明細コメント
            Item = new DObjMitsumoriColumnInf()
            {
                ColumnName = "MEISAI_COMMENT",
                Width = 100,
                InputType = (int)InputType.KeyInput,
                CellType = (int)CellType.Normal,
                ImeMode = System.Windows.Input.ImeConversionModeValues.Native | System.Windows.Input.ImeConversionModeValues.FullShape,
                MaxLength = 100,
                RifferTable = "COLOR_DIALOG"
            };
            // Detail comment tied to its color column through COLOR_DIALOG, like UCHIWAKE_COMMENT.
            Column.Add(Item.ColumnName, Item);

            //明細コメント文字色
            Item = new DObjMitsumoriColumnInf()
            {
                ColumnName = "MEISAI_COMMENT_COLOR",
                Width = 40,
                InputType = (int)InputType.ComboBox,
                RifferTable = "COLOR_DIALOG"
            };
            // Color cell for MEISAI_COMMENT.
            Column.Add(Item.ColumnName, Item);

            //明細コメント2
            Item = new DObjMitsumoriColumnInf()
            {
                ColumnName = "MEISAI_COMMENT_2",
                Width = 100,
                InputType = (int)InputType.KeyInput,
                CellType = (int)CellType.Normal,
                ImeMode = System.Windows.Input.ImeConversionModeValues.Native | System.Windows.Input.ImeConversionModeValues.FullShape,
                MaxLength = 100,
                RifferTable = "COLOR_DIALOG"
            };
            // Second detail comment.
            Column.Add(Item.ColumnName, Item);

            //明細コメント2文字色
            Item = new DObjMitsumoriColumnInf()
            {
                ColumnName = "MEISAI_COMMENT_COLOR_2",
                Width = 40,
                InputType = (int)InputType.ComboBox,
                RifferTable = "COLOR_DIALOG"
            };
            // Color cell for MEISAI_COMMENT_2.
            Column.Add(Item.ColumnName, Item);

            //部位印字フラグ
            Item = new DObjMitsumoriColumnInf()
            {
                ColumnName = "BUI_INJI_FLG",
                Width = 40,
                InputType = (int)InputType.Input,
                CellType = (int)CellType.CheckBox,
                IsRequired = true,
            };
            // Required flag.
            Column.Add(Item.ColumnName, Item);

            //取込外部システム区分
            Item = new DObjMitsumoriColumnInf()
            {
                ColumnName = "TORIKOMI_GAIBU_SYSTEM_KBN",
                Width = 50,
                InputType = (int)InputType.ComboBox,
                CellType = (int)CellType.ComboBox,
                RifferTable = "MST_HANYO_MEISHO",
                RifferItem = CommonUtility.GetPropertyName(() => udtHanyo.HANYO_MEISHO_KBN),
                CategoryNo = (int)HANYO.HANYO_CATEGORY_SG.TORIKOMI_GAIBU_SYSTEM,
                HorizontalAlignment = (int)HorizontalAlign.Left,
            };
            // Hanyo combo for the TORIKOMI_GAIBU_SYSTEM category.
            Column.Add(Item.ColumnName, Item);

            //取込外部部材コード
            Item = new DObjMitsumoriColumnInf()
            {
                ColumnName = "TORIKOMI_GAIBU_BUZAI_CD",
                Width = 50,
                InputType = (int)InputType.Input,
                CellType = (int)CellType.Normal,
                MaxLength = 100,
            };
            // Free code of up to 100 characters.
            Column.Add(Item.ColumnName, Item);

            //組合せ部材フラグ
            Item = new DObjMitsumoriColumnInf()
            {
                ColumnName = "KUMIAWASE_BUZAI_FLG",
                Width = 40,
                InputType = (int)InputType.Input,
                CellType = (int)CellType.CheckBox,
                IsRequired = true,
            };
            // Required flag.
            Column.Add(Item.ColumnName, Item);

            //改種別区分
            Item = new DObjMitsumoriColumnInf()
            {
                ColumnName = "KAI_SHUBETSU_KBN",
                Width = 50,
                InputType = (int)InputType.NonInput,
            };
            // Read-only value.
            Column.Add(Item.ColumnName, Item);

            //自動作成フラグ
            Item = new DObjMitsumoriColumnInf()
            {
                ColumnName = "JIDO_SAKUSEI_FLG",
                Width = 40,
                InputType = (int)InputType.NonInput,
                CellType = (int)CellType.CheckBox,
                IsRequired = true,
            };
            // Read-only flag.
            Column.Add(Item.ColumnName, Item);

            //見積明細仕分①
            Item = new DObjMitsumoriColumnInf()
            {
                ColumnName = "MEISAI_SHIWAKE_1",
                Width = 150,
                InputType = (int)InputType.Input,
                CellType = (int)CellType.Normal,
                ImeMode = System.Windows.Input.ImeConversionModeValues.Native | System.Windows.Input.ImeConversionModeValues.FullShape,
                MaxLength = 100
            };
            // Up to 100 characters with a wider display than the UCHIWAKE_SHIWAKE columns.
            Column.Add(Item.ColumnName, Item);

            //見積明細仕分②
            Item = new DObjMitsumoriColumnInf()
            {
                ColumnName = "MEISAI_SHIWAKE_2",
                Width = 150,
                InputType = (int)InputType.Input,
                CellType = (int)CellType.Normal,
                ImeMode = System.Windows.Input.ImeConversionModeValues.Native | System.Windows.Input.ImeConversionModeValues.FullShape,
                MaxLength = 100
            };
            // MEISAI_SHIWAKE_2 matches MEISAI_SHIWAKE_1 in every setting. Both are 150 wide with
            // MaxLength 100, while UCHIWAKE_SHIWAKE_1 and _2 have the same limit at Width 100.
            Column.Add(Item.ColumnName, Item);

            //計測数
            Item = new DObjMitsumoriColumnInf()
            {
                ColumnName = "KEISOKU_SU",
                Width = 100,
                InputType = (int)InputType.Input,
                CellType = (int)CellType.Number,
                MinValue = -999999999999.9999m,
                MaxValue = 999999999999.9999m,
                Format = "###,###,###,##0.####,,,-,",
            };
            // Standard 12.4-digit number.
            Column.Add(Item.ColumnName, Item);

            //計測単位コード
            Item = new DObjMitsumoriColumnInf()
            {
                ColumnName = "KEISOKU_TANI_CD",
                Width = 40,
                InputType = (int)InputType.ComboBox,
                RifferTable = "MST_TANI",
                RifferItem = CommonUtility.GetPropertyName(() => udtTani.TANI_CD),
                RendoColumn = "KEISOKU_TANI_NM",
            };
            // Unit code from MST_TANI, paired with KEISOKU_TANI_NM.
            Column.Add(Item.ColumnName, Item);

            //計測単位名
            Item = new DObjMitsumoriColumnInf()
            {
                ColumnName = "KEISOKU_TANI_NM",
                Width = 80,
                InputType = (int)InputType.KeyInput,
                CellType = (int)CellType.Normal,
                ImeMode = System.Windows.Input.ImeConversionModeValues.Native | System.Windows.Input.ImeConversionModeValues.FullShape,
                MaxLength = 100,
                RifferTable = "MST_TANI",
                RifferItem = CommonUtility.GetPropertyName(() => udtTani.TANI_NM),
                RendoColumn = "KEISOKU_TANI_CD",
                HorizontalAlignment = (int)HorizontalAlign.Left,
            };
            // Unit name paired back to KEISOKU_TANI_CD.
            Column.Add(Item.ColumnName, Item);

            //明細階層No
            Item = new DObjMitsumoriColumnInf()
            {
                ColumnName = "MEISAI_KAISO_NO",
                Width = 40,
                InputType = (int)InputType.NonInput,
            };
            // Read-only level number.
            Column.Add(Item.ColumnName, Item);

            //金額端数調整区分コード
            Item = new DObjMitsumoriColumnInf()
            {
                ColumnName = "KIN_HASU_CHOSEI_CD",
                Width = 60,
                InputType = (int)InputType.ComboBox,
                CellType = (int)CellType.ComboBox,
                RifferTable = "MST_HASU_KBN",
                RifferItem = CommonUtility.GetPropertyName(() => udtHasu.HASU_CHOSEI_CD),
                HorizontalAlignment = (int)HorizontalAlign.Left,
            };
            // Code from MST_HASU_KBN with no paired name column.
            Column.Add(Item.ColumnName, Item);

            //別紙分母単位数
            Item = new DObjMitsumoriColumnInf()
            {
                ColumnName = "BESHI_BUNBO_TANI_SU",
                Width = 50,
                InputType = (int)InputType.Input,
                CellType = (int)CellType.Number,
                MinValue = -999999.9999m,
                MaxValue = 999999.9999m,
                Format = "###,###.####,,,-,",
            };
            // Narrower range of ±999999.9999, 6 integer digits and 4 decimals, with a format that
            // matches.
            Column.Add(Item.ColumnName, Item);

            //別紙分母小数点以下桁数
            Item = new DObjMitsumoriColumnInf()
            {
                ColumnName = "BESHI_BUNBO_SHOSU",
                Width = 50,
                InputType = (int)InputType.Input,
                CellType = (int)CellType.Integer,
                MinValue = 0,
                MaxValue = 4,
            };
            // 0 to 4 decimal places.
            Column.Add(Item.ColumnName, Item);


            //仕上げリストコード
            Item = new DObjMitsumoriColumnInf()
            {
                ColumnName = "SHIAGE_LIST_CD",
                Width = 150,
                InputType = (int)InputType.Input,
                CellType = (int)CellType.Normal,
                MaxLength = 13,
            };
            // Code limited to 13 characters.
            Column.Add(Item.ColumnName, Item);


            //単価名称
            Item = new DObjMitsumoriColumnInf()
            {
                ColumnName = "TANKA_NM",
                Width = 150,
                InputType = (int)InputType.Input,
                CellType = (int)CellType.Normal,
                ImeMode = System.Windows.Input.ImeConversionModeValues.Native | System.Windows.Input.ImeConversionModeValues.FullShape,
                MaxLength = 100,
            };
            // Up to 100 characters of full-width native input.
            Column.Add(Item.ColumnName, Item);

            //金額名称
            Item = new DObjMitsumoriColumnInf()
            {
                ColumnName = "KG_NM",
                Width = 150,
                InputType = (int)InputType.Input,
                CellType = (int)CellType.Normal,
                ImeMode = System.Windows.Input.ImeConversionModeValues.Native | System.Windows.Input.ImeConversionModeValues.FullShape,
                MaxLength = 100,
            };
            // Up to 100 characters of full-width native input.
            Column.Add(Item.ColumnName, Item);

            //採用業者区分
            Item = new DObjMitsumoriColumnInf()
            {
                ColumnName = "SAIYOGYOSHA_KBN",
                Width = 50,
                InputType = (int)InputType.NonInput,
                CellType = (int)CellType.Integer,
                MinValue = 0,
                MaxValue = int.MaxValue,
                Format = "##########,,,-,",
            };
            // Read-only whole number from 0 up to int.MaxValue.
            Column.Add(Item.ColumnName, Item);

            //採用業者名称
            Item = new DObjMitsumoriColumnInf()
            {
                ColumnName = "SAIYOGYOSHA_NM",
                Width = 150,
                InputType = (int)InputType.NonInput,
            };
            // Read-only name.
            Column.Add(Item.ColumnName, Item);

            //換算数値
            Item = new DObjMitsumoriColumnInf()
            {
                ColumnName = "HONKANSAN_SUCHI",
                Width = 40,
                InputType = (int)InputType.NonInput,
            };
            // HONKANSAN_SUCHI is NonInput with no CellType, Format or range, so unlike the Number
            // columns nothing here fixes how its value is shown. Its neighbour GYAKUSUNPO_RT adds
            // a percent Format without a CellType.
            Column.Add(Item.ColumnName, Item);

            //逆寸法率
            Item = new DObjMitsumoriColumnInf()
            {
                ColumnName = "GYAKUSUNPO_RT",
                Width = 46,
                InputType = (int)InputType.NonInput,
                Format = "###,###,###,##0.##,,%,-,%",
            };
            // Read-only value with a percent format but no CellType.
            Column.Add(Item.ColumnName, Item);

            //用途名称
            Item = new DObjMitsumoriColumnInf()
            {
                ColumnName = "MST_YOTO_NM",
                Width = 40,
                InputType = (int)InputType.NonInput,
            };
            // The MST_-prefixed columns that follow are read-only master values with no CellType.
            Column.Add(Item.ColumnName, Item);

            //施工名称
            Item = new DObjMitsumoriColumnInf()
            {
                ColumnName = "MST_SEKO_NM",
                Width = 40,
                InputType = (int)InputType.NonInput,
            };
            // MST_SEKO_NM matches SEKO_NM by name; SEKO_NM is KeyInput with RifferTable MST_SEKO.
            // This copy names no table and no partner, so it is outside the SEKO_CD and SEKO_NM
            // link.
            Column.Add(Item.ColumnName, Item);

            //素材機器区分
            Item = new DObjMitsumoriColumnInf()
            {
                ColumnName = "MST_SOZAI_KIKI_KBN",
                Width = 40,
                InputType = (int)InputType.NonInput,
            };
            // MST_SOZAI_KIKI_KBN sets no CategoryNo. SOZAI_KIKI_KBN is a combo on the COMMON
            // SOZAI_KIKI_KBN category, but this twin names no category of its own.
            Column.Add(Item.ColumnName, Item);

            //名称分類コード
            Item = new DObjMitsumoriColumnInf()
            {
                ColumnName = "MST_MEISHO_BUNRUI_CD",
                Width = 40,
                InputType = (int)InputType.NonInput,
            };
            // MST_MEISHO_BUNRUI_CD has no name twin: there is no MST_MEISHO_BUNRUI_NM key here,
            // only the editable MEISHO_BUNRUI_NM.
            Column.Add(Item.ColumnName, Item);

            //調達分類コード
            Item = new DObjMitsumoriColumnInf()
            {
                ColumnName = "MST_CHOTATSU_BUNRUI_CD",
                Width = 40,
                InputType = (int)InputType.NonInput,
            };
            // MST_CHOTATSU_BUNRUI_CD also has no name twin, and at Width 40 it is narrower than
            // the editable CHOTATSU_BUNRUI_CD at 60.
            Column.Add(Item.ColumnName, Item);

            //定掛率コード
            Item = new DObjMitsumoriColumnInf()
            {
                ColumnName = "MST_TEI_KAKERITSU_CD",
                Width = 40,
                InputType = (int)InputType.NonInput,
            };
            // MST_TEI_KAKERITSU_CD sets no Format or MaxLength, so the "9Aa" Format and
            // 10-character limit of TEI_KAKERITSU_CD are not set on it. It also keeps the default
            // alignment, while the editable code is set Right.
            Column.Add(Item.ColumnName, Item);

            //集計欄1コード
            Item = new DObjMitsumoriColumnInf()
            {
                ColumnName = "MST_SHUKEI_1_CODE_TXT",
                Width = 40,
                InputType = (int)InputType.NonInput,
            };
            // MST_SHUKEI_1_CODE_TXT starts ten read-only twins of the SHUKEI code columns, in the
            // same 1 to 10 order, each key the editable key with an MST_ prefix. For example,
            // "MST_" plus "SHUKEI_4_CODE_TXT" gives the twin of SHUKEI_4_CODE_TXT.
            Column.Add(Item.ColumnName, Item);

            //集計欄2コード
            Item = new DObjMitsumoriColumnInf()
            {
                ColumnName = "MST_SHUKEI_2_CODE_TXT",
                Width = 40,
                InputType = (int)InputType.NonInput,
            };
            // Twin of SHUKEI_2_CODE_TXT, with only NonInput and Width 40 set, so the editable
            // column's 100-character MaxLength is not set here.
            Column.Add(Item.ColumnName, Item);

            //集計欄3コード
            Item = new DObjMitsumoriColumnInf()
            {
                ColumnName = "MST_SHUKEI_3_CODE_TXT",
                Width = 40,
                InputType = (int)InputType.NonInput,
            };
            // Twin of SHUKEI_3_CODE_TXT. Like every twin in this run it is added unconditionally,
            // so the run always holds ten keys.
            Column.Add(Item.ColumnName, Item);

            //集計欄4コード
            Item = new DObjMitsumoriColumnInf()
            {
                ColumnName = "MST_SHUKEI_4_CODE_TXT",
                Width = 40,
                InputType = (int)InputType.NonInput,
            };
            // Twin of SHUKEI_4_CODE_TXT. Each twin is its own block, so adding an eleventh
            // editable SHUKEI column would not create a twin for it.
            Column.Add(Item.ColumnName, Item);

            //集計欄5コード
            Item = new DObjMitsumoriColumnInf()
            {
                ColumnName = "MST_SHUKEI_5_CODE_TXT",
                Width = 40,
                InputType = (int)InputType.NonInput,
            };
            // Twin of SHUKEI_5_CODE_TXT. Its key differs from the editable one only by the MST_
            // prefix, so a lookup that drops the prefix reaches the editable column instead.
            Column.Add(Item.ColumnName, Item);

            //集計欄6コード
            Item = new DObjMitsumoriColumnInf()
            {
                ColumnName = "MST_SHUKEI_6_CODE_TXT",
                Width = 40,
                InputType = (int)InputType.NonInput,
            };
            // Twin of SHUKEI_6_CODE_TXT. It sets no CellType, while the editable column sets
            // CellType.Normal explicitly.
            Column.Add(Item.ColumnName, Item);

            //集計欄7コード
            Item = new DObjMitsumoriColumnInf()
            {
                ColumnName = "MST_SHUKEI_7_CODE_TXT",
                Width = 40,
                InputType = (int)InputType.NonInput,
            };
            // Twin of SHUKEI_7_CODE_TXT. Each is a separate object, so changing the twin's Width
            // has no effect on the editable column.
            Column.Add(Item.ColumnName, Item);

            //集計欄8コード
            Item = new DObjMitsumoriColumnInf()
            {
                ColumnName = "MST_SHUKEI_8_CODE_TXT",
                Width = 40,
                InputType = (int)InputType.NonInput,
            };
            // Twin of SHUKEI_8_CODE_TXT. Neither the twin nor the editable column sets IsRequired.
            Column.Add(Item.ColumnName, Item);

            //集計欄9コード
            Item = new DObjMitsumoriColumnInf()
            {
                ColumnName = "MST_SHUKEI_9_CODE_TXT",
                Width = 40,
                InputType = (int)InputType.NonInput,
            };
            // Twin of SHUKEI_9_CODE_TXT, with the same NonInput, Width 40 settings as the other
            // twins.
            Column.Add(Item.ColumnName, Item);

            //集計欄10コード
            Item = new DObjMitsumoriColumnInf()
            {
                ColumnName = "MST_SHUKEI_10_CODE_TXT",
                Width = 40,
                InputType = (int)InputType.NonInput,
            };
            // Twin of SHUKEI_10_CODE_TXT, the last of the ten. The weight and size twins
            // MST_JURYO, MST_SHUCHO and MST_KOKEI follow.
            Column.Add(Item.ColumnName, Item);

            //重量
            Item = new DObjMitsumoriColumnInf()
            {
                ColumnName = "MST_JURYO",
                Width = 40,
                InputType = (int)InputType.NonInput,
            };
            // MST_JURYO is the twin of JURYO. JURYO is a Number cell with MinValue 0 and the
            // standard Format, but this twin sets none of these, so no range is set for it here.
            Column.Add(Item.ColumnName, Item);

            //周長
            Item = new DObjMitsumoriColumnInf()
            {
                ColumnName = "MST_SHUCHO",
                Width = 40,
                InputType = (int)InputType.NonInput,
            };
            // Twin of SHUCHO, likewise with no CellType, range or Format.
            Column.Add(Item.ColumnName, Item);

            //口径
            Item = new DObjMitsumoriColumnInf()
            {
                ColumnName = "MST_KOKEI",
                Width = 40,
                InputType = (int)InputType.NonInput,
            };
            // Twin of KOKEI. HAIKAN_JURYO has no twin in this run, so only three of the
            // zero-floored measure columns get MST_ copies.
            Column.Add(Item.ColumnName, Item);

            //明細種別区分
            Item = new DObjMitsumoriColumnInf()
            {
                ColumnName = "MST_MEISAI_SHUBETSU_KBN",
                Width = 40,
                InputType = (int)InputType.NonInput,
            };
            // Twin of MEISAI_SHUBETSU_KBN, the required combo on the SG MEISAI_SHUBETSU category.
            // This entry sets no CategoryNo or IsRequired, so neither carries over to it.
            Column.Add(Item.ColumnName, Item);

            //経費区分
            Item = new DObjMitsumoriColumnInf()
            {
                ColumnName = "MST_KEI_KBN",
                Width = 40,
                InputType = (int)InputType.NonInput,
            };
            // Twin of KEI_KBN. KEI_KBN is paired with KEI_KBN_NM near the top; this twin has no
            // RendoColumn and is not part of that pair.
            Column.Add(Item.ColumnName, Item);

            //端数調整区分コード
            Item = new DObjMitsumoriColumnInf()
            {
                ColumnName = "MST_HASU_CHOSEI_CD",
                Width = 40,
                InputType = (int)InputType.NonInput,
            };
            // Twin of HASU_CHOSEI_CD. MST_KIN_HASU_CHOSEI_CD at the end of the run is a separate
            // twin for KIN_HASU_CHOSEI_CD. Neither read-only copy sets the MST_HASU_KBN
            // RifferTable of its editable column.
            Column.Add(Item.ColumnName, Item);

            //明細コメント
            Item = new DObjMitsumoriColumnInf()
            {
                ColumnName = "MST_MEISAI_COMMENT",
                Width = 40,
                InputType = (int)InputType.NonInput,
            };
            // Twin of MEISAI_COMMENT. It does not set RifferTable "COLOR_DIALOG", so the twins do
            // not repeat the comment-and-color tie that MEISAI_COMMENT and MEISAI_COMMENT_COLOR
            // share.
            Column.Add(Item.ColumnName, Item);

            //明細コメント文字色
            Item = new DObjMitsumoriColumnInf()
            {
                ColumnName = "MST_MEISAI_COMMENT_COLOR",
                Width = 40,
                InputType = (int)InputType.NonInput,
            };
            // Twin of MEISAI_COMMENT_COLOR. It is NonInput, while the editable color cell takes
            // ComboBox input.
            Column.Add(Item.ColumnName, Item);

            //明細コメント2
            Item = new DObjMitsumoriColumnInf()
            {
                ColumnName = "MST_MEISAI_COMMENT_2",
                Width = 40,
                InputType = (int)InputType.NonInput,
            };
            // Twin of MEISAI_COMMENT_2. Only the MEISAI comments have twins; UCHIWAKE_COMMENT and
            // its color columns have no MST_ copies in this method.
            Column.Add(Item.ColumnName, Item);

            //明細コメント2文字色
            Item = new DObjMitsumoriColumnInf()
            {
                ColumnName = "MST_MEISAI_COMMENT_COLOR_2",
                Width = 40,
                InputType = (int)InputType.NonInput,
            };
            // Twin of MEISAI_COMMENT_COLOR_2, the last of the four comment twins, which come in
            // the same order as their editable columns.
            Column.Add(Item.ColumnName, Item);

            //組合せ部材フラグ
            Item = new DObjMitsumoriColumnInf()
            {
                ColumnName = "MST_KUMIAWASE_BUZAI_FLG",
                Width = 40,
                InputType = (int)InputType.NonInput,
                CellType = (int)CellType.CheckBox,
                IsRequired = true,
            };
            // Read-only master copy shown as a required CheckBox, like KUMIAWASE_BUZAI_FLG.
            Column.Add(Item.ColumnName, Item);

            //改種別区分
            Item = new DObjMitsumoriColumnInf()
            {
                ColumnName = "MST_KAI_SHUBETSU_KBN",
                Width = 40,
                InputType = (int)InputType.NonInput,
            };
            // Twin of KAI_SHUBETSU_KBN. The original and this copy are both NonInput with no
            // CellType, so they differ only in key and in Width, 50 against 40.
            Column.Add(Item.ColumnName, Item);

            //適用開始区分
            Item = new DObjMitsumoriColumnInf()
            {
                ColumnName = "MST_TEKIYO_KAISHI_KBN",
                Width = 40,
                InputType = (int)InputType.NonInput,
            };
            // Twin of TEKIYO_KAISHI_KBN, which is a combo on the SG TEKIYO_KAISHI category; the
            // twin sets no CategoryNo.
            Column.Add(Item.ColumnName, Item);

            //金額端数調整区分コード
            Item = new DObjMitsumoriColumnInf()
            {
                ColumnName = "MST_KIN_HASU_CHOSEI_CD",
                Width = 40,
                InputType = (int)InputType.NonInput,
            };
            // Twin of KIN_HASU_CHOSEI_CD and the last MST_ copy. USER_LAST_TS follows with its own
            // timestamp Format.
            Column.Add(Item.ColumnName, Item);

            //ユーザー最終更新日時
            Item = new DObjMitsumoriColumnInf()
            {
                ColumnName = "USER_LAST_TS",
                Width = 120,
                InputType = (int)InputType.NonInput,
                Format = "yyyy/MM/dd HH:mm:ss",
            };
            // Read-only timestamp.
            Column.Add(Item.ColumnName, Item);

            //業者単価
            Item = new DObjMitsumoriColumnInf()
            {
                ColumnName = "GYOSHA_TN",
                Width = 100,
                InputType = (int)InputType.NonInput,
                CellType = (int)CellType.Number,
                MinValue = -999999999999.9999m,
                MaxValue = 999999999999.9999m,
                Format = "###,###,###,##0.####,,,-,",
            };
            // Read-only value within the standard 12.4-digit range.
            Column.Add(Item.ColumnName, Item);

            //経費計算率
            Item = new DObjMitsumoriColumnInf()
            {
                ColumnName = "KEIHI_RT",
                Width = 65,
                InputType = (int)InputType.NonInput,
                CellType = (int)CellType.Percent,
                MinValue = -9999.99m,
                MaxValue = 9999.99m,
                Format = "###,###,###,##0.##,,%,-,%",
            };
            // Read-only percent column.
            Column.Add(Item.ColumnName, Item);

            //経費込単価
            Item = new DObjMitsumoriColumnInf()
            {
                ColumnName = "KEIHIKOMI_TN",
                Width = 100,
                InputType = (int)InputType.NonInput,
                CellType = (int)CellType.Number,
                MinValue = -999999999999.9999m,
                MaxValue = 999999999999.9999m,
                Format = "###,###,###,##0.####,,,-,",
            };
            // Read-only value within the standard range.
            Column.Add(Item.ColumnName, Item);

            //希望掛率
            Item = new DObjMitsumoriColumnInf()
            {
                ColumnName = "KIBO_KAKE_RT",
                Width = 65,
                InputType = (int)InputType.NonInput,
                CellType = (int)CellType.Percent,
                MinValue = -9999.99m,
                MaxValue = 9999.99m,
                Format = "###,###,###,##0.##,,%,-,%",
            };
            // Read-only percent column.
            Column.Add(Item.ColumnName, Item);

            //希望単価
            Item = new DObjMitsumoriColumnInf()
            {
                ColumnName = "KIBO_TN",
                Width = 100,
                InputType = (int)InputType.NonInput,
                CellType = (int)CellType.Number,
                MinValue = -999999999999.9999m,
                MaxValue = 999999999999.9999m,
                Format = "###,###,###,##0.####,,,-,",
            };
            // Read-only value within the standard range.
            Column.Add(Item.ColumnName, Item);

            //査定掛率
            Item = new DObjMitsumoriColumnInf()
            {
                ColumnName = "SATEI_KAKE_RT",
                Width = 65,
                InputType = (int)InputType.NonInput,
                CellType = (int)CellType.Percent,
                MinValue = -9999.99m,
                MaxValue = 9999.99m,
                Format = "###,###,###,##0.##,,%,-,%",
            };
            // Read-only percent column.
            Column.Add(Item.ColumnName, Item);

            //査定単価
            Item = new DObjMitsumoriColumnInf()
            {
                ColumnName = "SATEI_TN",
                Width = 100,
                InputType = (int)InputType.NonInput,
                CellType = (int)CellType.Number,
                MinValue = -999999999999.9999m,
                MaxValue = 999999999999.9999m,
                Format = "###,###,###,##0.####,,,-,",
            };
            // Only for the RalnoLio option does this otherwise read-only price become editable.
            // The change is made before Add so the stored column has it.
            if (((App)Application.Current).OptionCode == K_ESCOMPASS_CLIENT_LIB.Constant.ClientConstant.OPT_CODE.RalnoLio) { Item.InputType = (int)InputType.Input; }
            // For all other options SATEI_TN stays NonInput.
            Column.Add(Item.ColumnName, Item);

            //見積コメント
            Item = new DObjMitsumoriColumnInf()
            {
                ColumnName = "MITSUMORI_COMMENT",
                Width = 150,
                InputType = (int)InputType.NonInput,
                CellType = (int)CellType.Normal,
                ImeMode = System.Windows.Input.ImeConversionModeValues.Native | System.Windows.Input.ImeConversionModeValues.FullShape,
                MaxLength = 32,
            };
            // Read-only text.
            Column.Add(Item.ColumnName, Item);

            //明細名
            Item = new DObjMitsumoriColumnInf()
            {
                ColumnName = "MEISAI_NM",
                Width = 190,
                InputType = (int)InputType.Input,
                CellType = (int)CellType.Normal,
                ImeMode = System.Windows.Input.ImeConversionModeValues.Native | System.Windows.Input.ImeConversionModeValues.FullShape,
                MaxLength = 32,
            };
            // Same 32-character limit as the other name columns.
            Column.Add(Item.ColumnName, Item);

            //見積明細数量
            Item = new DObjMitsumoriColumnInf()
            {
                ColumnName = "MEISAI_SU",
                Width = 80,
                InputType = (int)InputType.Input,
                CellType = (int)CellType.Number,
                MinValue = -999999999999.9999m,
                MaxValue = 999999999999.9999m,
                Format = "###,###,###,##0.####,,,-,",
            };
            // Quantity within the standard 12.4-digit range.
            Column.Add(Item.ColumnName, Item);

            //見積明細数量内訳区分 
            Item = new DObjMitsumoriColumnInf()
            {
                ColumnName = "MEISAI_SU_UCHI_KBN",
                Width = 50,
                InputType = (int)InputType.ComboBox,
                CellType = (int)CellType.ComboBox,
                IsRequired = true,
                RifferTable = "MST_HANYO_MEISHO",
                RifferItem = CommonUtility.GetPropertyName(() => udtHanyo.HANYO_MEISHO_KBN),
                CategoryNo = (int)HANYO.HANYO_CATEGORY_SG.MEISAI_SU,
                RendoColumn = "MEISAI_SU_UCHI_KBN_NM",
                HorizontalAlignment = (int)HorizontalAlign.Left,
            };
            // MEISAI_SU category pair; both halves are required.
            Column.Add(Item.ColumnName, Item);

            //見積明細数量内訳区分名
            Item = new DObjMitsumoriColumnInf()
            {
                ColumnName = "MEISAI_SU_UCHI_KBN_NM",
                Width = 50,
                InputType = (int)InputType.ComboBox,
                IsRequired = true,
                RifferTable = "MST_HANYO_MEISHO",
                RifferItem = CommonUtility.GetPropertyName(() => udtHanyo.HANYO_NM),
                CategoryNo = (int)HANYO.HANYO_CATEGORY_SG.MEISAI_SU,
                RendoColumn = "MEISAI_SU_UCHI_KBN",
                HorizontalAlignment = (int)HorizontalAlign.Left,
            };
            // Name half; it must keep the same CategoryNo.
            Column.Add(Item.ColumnName, Item);

            //見積明細数量率
            Item = new DObjMitsumoriColumnInf()
            {
                ColumnName = "MEISAI_SU_RT",
                Width = 46,
                InputType = (int)InputType.Input,
                CellType = (int)CellType.Percent,
                MinValue = -9999.99m,
                MaxValue = 9999.99m,
                Format = "###,###,###,##0.##,,%,-,%",
            };
            // Percent range like the other rate columns.
            Column.Add(Item.ColumnName, Item);

            //見積明細数量計算式
            Item = new DObjMitsumoriColumnInf()
            {
                ColumnName = "MEISAI_SU_KEISANSHIKI",
                Width = 100,
                InputType = (int)InputType.Input,
            };
            // Formula text with no limit set.
            Column.Add(Item.ColumnName, Item);

            //見積明細数量小数点以下桁数
            Item = new DObjMitsumoriColumnInf()
            {
                ColumnName = "MEISAI_SU_SHOSU_KETA",
                Width = 60,
                InputType = (int)InputType.Input,
                CellType = (int)CellType.Integer,
                MinValue = 0,
                MaxValue = 4,
            };
            // 0 to 4 decimal places.
            Column.Add(Item.ColumnName, Item);

            //歩給率
            Item = new DObjMitsumoriColumnInf()
            {
                ColumnName = "HOKYU_RT",
                Width = 46,
                InputType = (int)InputType.Input,
                CellType = (int)CellType.Percent,
                MinValue = -9999.99m,
                MaxValue = 9999.99m,
                Format = "###,###,###,##0.##,,%,-,%",
            };
            // Percent range like the other rate columns.
            Column.Add(Item.ColumnName, Item);

            //見積明細金額内訳区分
            Item = new DObjMitsumoriColumnInf()
            {
                ColumnName = "MEISAI_KIN_UCHI_KBN",
                Width = 50,
                InputType = (int)InputType.ComboBox,
                CellType = (int)CellType.ComboBox,
                IsRequired = true,
                RifferTable = "MST_HANYO_MEISHO",
                RifferItem = CommonUtility.GetPropertyName(() => udtHanyo.HANYO_MEISHO_KBN),
                CategoryNo = (int)HANYO.HANYO_CATEGORY_SG.MEISAI_KIN,
                RendoColumn = "MEISAI_KIN_UCHI_KBN_NM",
                HorizontalAlignment = (int)HorizontalAlign.Left,
            };
            // MEISAI_KIN category pair; both halves are required.
            Column.Add(Item.ColumnName, Item);

            //見積明細金額内訳区分名
            Item = new DObjMitsumoriColumnInf()
            {
                ColumnName = "MEISAI_KIN_UCHI_KBN_NM",
                Width = 50,
                InputType = (int)InputType.ComboBox,
                IsRequired = true,
                RifferTable = "MST_HANYO_MEISHO",
                RifferItem = CommonUtility.GetPropertyName(() => udtHanyo.HANYO_NM),
                CategoryNo = (int)HANYO.HANYO_CATEGORY_SG.MEISAI_KIN,
                RendoColumn = "MEISAI_KIN_UCHI_KBN",
                HorizontalAlignment = (int)HorizontalAlign.Left,
            };
            // Name half of the MEISAI_KIN pair.
            Column.Add(Item.ColumnName, Item);

            //金額対象外コード
            Item = new DObjMitsumoriColumnInf()
            {
                ColumnName = "KINGAKU_TAISHOGAI_CD",
                Width = 50,
                InputType = (int)InputType.ComboBox,
                RifferTable = "MST_KINGAKU_TAISHOGAI",
                RifferItem = CommonUtility.GetPropertyName(() => udtTaishogai.KINGAKU_TAISHOGAI_CD),
                RendoColumn = "KINGAKU_TAISHOGAI_NM",
            };
            // Code from MST_KINGAKU_TAISHOGAI, paired with KINGAKU_TAISHOGAI_NM.
            Column.Add(Item.ColumnName, Item);

            //金額対象外名
            Item = new DObjMitsumoriColumnInf()
            {
                ColumnName = "KINGAKU_TAISHOGAI_NM",
                Width = 100,
                InputType = (int)InputType.KeyInput,
                CellType = (int)CellType.Normal,
                ImeMode = System.Windows.Input.ImeConversionModeValues.Native | System.Windows.Input.ImeConversionModeValues.FullShape,
                RifferTable = "MST_KINGAKU_TAISHOGAI",
                RifferItem = CommonUtility.GetPropertyName(() => udtTaishogai.KINGAKU_TAISHOGAI_NM),
                RendoColumn = "KINGAKU_TAISHOGAI_CD",
                HorizontalAlignment = (int)HorizontalAlign.Left,
            };
            // Name half of the pair; no MaxLength is set.
            Column.Add(Item.ColumnName, Item);

            //金額対象外歩掛係数
            Item = new DObjMitsumoriColumnInf()
            {
                ColumnName = "KINGAKU_TAISHOGAI_BUGAKARI_KEISU",
                Width = 46,
                InputType = (int)InputType.Input,
                CellType = (int)CellType.Percent,
                MinValue = -9999.99m,
                MaxValue = 9999.99m,
                Format = "###,###,###,##0.##,,%,-,%",
            };
            // Percent range like the other rate columns.
            Column.Add(Item.ColumnName, Item);

            //単価掛率
            Item = new DObjMitsumoriColumnInf()
            {
                ColumnName = "TNKA_KAKE_RT",
                Width = 46,
                InputType = (int)InputType.Input,
                CellType = (int)CellType.Percent,
                MinValue = -9999.99m,
                MaxValue = 9999.99m,
                Format = "###,###,###,##0.##,,%,-,%",
            };
            // Percent range like the other rate columns.
            Column.Add(Item.ColumnName, Item);

            //定価率
            Item = new DObjMitsumoriColumnInf()
            {
                ColumnName = "TEIKA_RT",
                Width = 46,
                InputType = (int)InputType.Input,
                CellType = (int)CellType.Percent,
                MinValue = -9999.99m,
                MaxValue = 9999.99m,
                Format = "###,###,###,##0.##,,%,-,%",
            };
            // Percent range like the other rate columns.
            Column.Add(Item.ColumnName, Item);

            //見積明細単価
            Item = new DObjMitsumoriColumnInf()
            {
                ColumnName = "MEISAI_TN",
                Width = 100,
                InputType = (int)InputType.Input,
                CellType = (int)CellType.Number,
                MinValue = -999999999999.9999m,
                MaxValue = 999999999999.9999m,
                Format = "###,###,###,##0.####,,,-,",
            };
            // Unit price within the standard range.
            Column.Add(Item.ColumnName, Item);

            //見積明細単価計算式
            Item = new DObjMitsumoriColumnInf()
            {
                ColumnName = "MEISAI_TN_KEISANSHIKI",
                Width = 100,
                InputType = (int)InputType.Input,
            };
            // Formula text with no limit set.
            Column.Add(Item.ColumnName, Item);

            //見積明細単価小数点以下桁数
            Item = new DObjMitsumoriColumnInf()
            {
                ColumnName = "MEISAI_TN_SHOSU_KETA",
                Width = 60,
                InputType = (int)InputType.Input,
                CellType = (int)CellType.Integer,
                MinValue = 0,
                MaxValue = 4,
            };
            // 0 to 4 decimal places.
            Column.Add(Item.ColumnName, Item);

            //見積明細金額
            Item = new DObjMitsumoriColumnInf()
            {
                ColumnName = "MEISAI_KG",
                Width = 100,
                InputType = (int)InputType.NonInput,
                CellType = (int)CellType.Number,
                MinValue = -999999999999.9999m,
                MaxValue = 999999999999.9999m,
                Format = "###,###,###,##0.####,,,-,",
            };
            // The amount is read-only.
            Column.Add(Item.ColumnName, Item);

            //単位数
            Item = new DObjMitsumoriColumnInf()
            {
                ColumnName = "TANI_SU",
                Width = 100,
                InputType = (int)InputType.Input,
                CellType = (int)CellType.Number,
                MinValue = -999999999999.9999m,
                MaxValue = 999999999999.9999m,
                Format = "###,###,###,##0.####,,,-,",
            };
            // Standard 12.4-digit number.
            Column.Add(Item.ColumnName, Item);

            //見積明細備考
            Item = new DObjMitsumoriColumnInf()
            {
                ColumnName = "MEISAI_BIKO",
                Width = 150,
                InputType = (int)InputType.Input,
                CellType = (int)CellType.Normal,
                ImeMode = System.Windows.Input.ImeConversionModeValues.Native | System.Windows.Input.ImeConversionModeValues.FullShape,
                MaxLength = ((App)Application.Current).OptionCode == K_ESCOMPASS_CLIENT_LIB.Constant.ClientConstant.OPT_CODE.DRAVILIA_QUOTE ?
                            40 : 20
            };
            // Same DRAVILIA_QUOTE switch as UCHIWAKE_BIKO: 40 characters there, 20 elsewhere.
            Column.Add(Item.ColumnName, Item);

            //明細記号連動元定区分
            Item = new DObjMitsumoriColumnInf()
            {
                ColumnName = "MEISAI_KIGO_RENDO_MOTO_TEI_KBN",
                Width = 100,
                InputType = (int)InputType.ComboBox,
                CellType = (int)CellType.ComboBox,
                RifferTable = "MST_HANYO_MEISHO",
                RifferItem = CommonUtility.GetPropertyName(() => udtHanyo.HANYO_MEISHO_KBN),
                CategoryNo = (int)HANYO.HANYO_CATEGORY_SG.TEI_KBN,
                HorizontalAlignment = (int)HorizontalAlign.Left,
            };
            // The six MEISAI_*_RENDO_MOTO_TEI_KBN columns use the SG TEI_KBN category, like their
            // UCHIWAKE counterparts.
            Column.Add(Item.ColumnName, Item);

            //明細名連動元定区分
            Item = new DObjMitsumoriColumnInf()
            {
                ColumnName = "MEISAI_NM_RENDO_MOTO_TEI_KBN",
                Width = 100,
                InputType = (int)InputType.ComboBox,
                CellType = (int)CellType.ComboBox,
                RifferTable = "MST_HANYO_MEISHO",
                RifferItem = CommonUtility.GetPropertyName(() => udtHanyo.HANYO_MEISHO_KBN),
                CategoryNo = (int)HANYO.HANYO_CATEGORY_SG.TEI_KBN,
                HorizontalAlignment = (int)HorizontalAlign.Left,
            };
            // Same TEI_KBN combo pattern.
            Column.Add(Item.ColumnName, Item);

            //明細摘要連動元定区分
            Item = new DObjMitsumoriColumnInf()
            {
                ColumnName = "MEISAI_TEKI_RENDO_MOTO_TEI_KBN",
                Width = 100,
                InputType = (int)InputType.ComboBox,
                CellType = (int)CellType.ComboBox,
                RifferTable = "MST_HANYO_MEISHO",
                RifferItem = CommonUtility.GetPropertyName(() => udtHanyo.HANYO_MEISHO_KBN),
                CategoryNo = (int)HANYO.HANYO_CATEGORY_SG.TEI_KBN,
                HorizontalAlignment = (int)HorizontalAlign.Left,
            };
            // Same TEI_KBN combo pattern.
            Column.Add(Item.ColumnName, Item);

            //明細数量連動元定区分
            Item = new DObjMitsumoriColumnInf()
            {
                ColumnName = "MEISAI_SU_RENDO_MOTO_TEI_KBN",
                Width = 100,
                InputType = (int)InputType.ComboBox,
                CellType = (int)CellType.ComboBox,
                RifferTable = "MST_HANYO_MEISHO",
                RifferItem = CommonUtility.GetPropertyName(() => udtHanyo.HANYO_MEISHO_KBN),
                CategoryNo = (int)HANYO.HANYO_CATEGORY_SG.TEI_KBN,
                HorizontalAlignment = (int)HorizontalAlign.Left,
            };
            // Same TEI_KBN combo pattern.
            Column.Add(Item.ColumnName, Item);

            //明細単位連動元定区分
            Item = new DObjMitsumoriColumnInf()
            {
                ColumnName = "MEISAI_TANI_RENDO_MOTO_TEI_KBN",
                Width = 100,
                InputType = (int)InputType.ComboBox,
                CellType = (int)CellType.ComboBox,
                RifferTable = "MST_HANYO_MEISHO",
                RifferItem = CommonUtility.GetPropertyName(() => udtHanyo.HANYO_MEISHO_KBN),
                CategoryNo = (int)HANYO.HANYO_CATEGORY_SG.TEI_KBN,
                HorizontalAlignment = (int)HorizontalAlign.Left,
            };
            // Same TEI_KBN combo pattern.
            Column.Add(Item.ColumnName, Item);

            //明細単価連動元定区分
            Item = new DObjMitsumoriColumnInf()
            {
                ColumnName = "MEISAI_TN_RENDO_MOTO_TEI_KBN",
                Width = 100,
                InputType = (int)InputType.ComboBox,
                CellType = (int)CellType.ComboBox,
                RifferTable = "MST_HANYO_MEISHO",
                RifferItem = CommonUtility.GetPropertyName(() => udtHanyo.HANYO_MEISHO_KBN),
                CategoryNo = (int)HANYO.HANYO_CATEGORY_SG.TEI_KBN,
                HorizontalAlignment = (int)HorizontalAlign.Left,
            };
            // Same TEI_KBN combo pattern.
            Column.Add(Item.ColumnName, Item);

            //歩掛
            Item = new DObjMitsumoriColumnInf()
            {
                ColumnName = "BUGAKARI",
                Width = 100,
                InputType = (int)InputType.Input,
                CellType = (int)CellType.Number,
                MinValue = -999999999999.9999m,
                MaxValue = 999999999999.9999m,
                Nullable = true,
                Format = "###,###,###,##0.0000,,,-,",
            };
            // Nullable, and the format always shows four decimals. For example, 1.5 displays as
            // 1.5000. Most other number columns use optional decimal places.
            Column.Add(Item.ColumnName, Item);

            //工費名称コード
            Item = new DObjMitsumoriColumnInf()
            {
                ColumnName = "KOHI_MEISHO_CD",
                Width = 100,
                InputType = (int)InputType.NonInput,
                CellType = (int)CellType.Normal,
            };
            // Read-only code.
            Column.Add(Item.ColumnName, Item);

            //工費摘要コード
            Item = new DObjMitsumoriColumnInf()
            {
                ColumnName = "KOHI_TEKIYO_CD",
                Width = 100,
                InputType = (int)InputType.NonInput,
                CellType = (int)CellType.Normal,
            };
            // Read-only code.
            Column.Add(Item.ColumnName, Item);

            //取込歩掛
            Item = new DObjMitsumoriColumnInf()
            {
                ColumnName = "TORIKOMI_BUGAKARI",
                Width = 100,
                InputType = (int)InputType.Input,
                CellType = (int)CellType.Number,
                MinValue = -999999999999.9999m,
                MaxValue = 999999999999.9999m,
                Nullable = true,
                Format = "###,###,###,##0.0000,,,-,",
            };
            // Set up like BUGAKARI: nullable with four fixed decimals.
            Column.Add(Item.ColumnName, Item);

            //個数種別コード
            Item = new DObjMitsumoriColumnInf()
            {
                ColumnName = "KOSU_SHUBETSU_CD",
                Width = 40,
                InputType = (int)InputType.Input,
                CellType = (int)CellType.Normal,
                Format = "9",
                MaxLength = 2,
            };
            // Code of up to 2 characters in the "9" format.
            Column.Add(Item.ColumnName, Item);

            //取込個数種別コード
            Item = new DObjMitsumoriColumnInf()
            {
                ColumnName = "TORIKOMI_KOSU_SHUBETSU_CD",
                Width = 40,
                InputType = (int)InputType.Input,
                CellType = (int)CellType.Normal,
            };
            // No length or format limit is set.
            Column.Add(Item.ColumnName, Item);

            //取込定掛率コード
            Item = new DObjMitsumoriColumnInf()
            {
                ColumnName = "TORIKOMI_TEI_KAKERITSU_CD",
                Width = 60,
                InputType = (int)InputType.Input,
                CellType = (int)CellType.Normal,
                Format = "9Aa",
                HorizontalAlignment = (int)HorizontalAlign.Right
            };
            // "9Aa" format with no MaxLength, unlike TEI_KAKERITSU_CD's limit of 10.
            Column.Add(Item.ColumnName, Item);

            //取込備考2
            Item = new DObjMitsumoriColumnInf()
            {
                ColumnName = "TORIKOMI_BIKO_2",
                Width = 150,
                InputType = (int)InputType.Input,
                CellType = (int)CellType.Normal,
                ImeMode = System.Windows.Input.ImeConversionModeValues.Native | System.Windows.Input.ImeConversionModeValues.FullShape,
                MaxLength = 20
            };
            // Up to 20 characters.
            Column.Add(Item.ColumnName, Item);

            //取込備考3
            Item = new DObjMitsumoriColumnInf()
            {
                ColumnName = "TORIKOMI_BIKO_3",
                Width = 150,
                InputType = (int)InputType.Input,
                CellType = (int)CellType.Normal,
                ImeMode = System.Windows.Input.ImeConversionModeValues.Native | System.Windows.Input.ImeConversionModeValues.FullShape,
                MaxLength = 20
            };
            // Up to 20 characters.
            Column.Add(Item.ColumnName, Item);

            //明細単価固定フラグ
            Item = new DObjMitsumoriColumnInf()
            {
                ColumnName = "MEI_TN_KOTEI_FLG",
                Width = 40,
                InputType = (int)InputType.Input,
                CellType = (int)CellType.CheckBox,
            };
            // Flag without IsRequired, like UCHI_TN_KOTEI_FLG.
            Column.Add(Item.ColumnName, Item);

            //明細マスタ名
            Item = new DObjMitsumoriColumnInf()
            {
                ColumnName = "MEISAI_MST_NM",
                Width = 120,
                CellType = (int)CellType.Normal,
                InputType = (int)InputType.NonInput,
            };
            // Read-only text.
            Column.Add(Item.ColumnName, Item);

            //規格マスタ名
            Item = new DObjMitsumoriColumnInf()
            {
                ColumnName = "KIKAKU_MST_NM",
                Width = 120,
                CellType = (int)CellType.Normal,
                InputType = (int)InputType.NonInput,
            };
            // Read-only text.
            Column.Add(Item.ColumnName, Item);
            
            // 計算値:給排気能力
            Item = new DObjMitsumoriColumnInf()
            {
                ColumnName = "KEISAN_01",
                Width = 100,
                InputType = (int)InputType.NonInput,
                CellType = (int)CellType.Number,
                MinValue = -999999999999.9999m,
                MaxValue = 999999999999.9999m,
                Nullable = true,
                Format = "###,###,###,##0.####,,,-,"
            };
            // KEISAN_01 to KEISAN_10 are read-only, nullable computed values within the standard
            // 12.4-digit range.
            Column.Add(Item.ColumnName, Item);

            // 計算値:振り出し
            Item = new DObjMitsumoriColumnInf()
            {
                ColumnName = "KEISAN_02",
                Width = 100,
                InputType = (int)InputType.NonInput,
                CellType = (int)CellType.Number,
                MinValue = -999999999999.9999m,
                MaxValue = 999999999999.9999m,
                Nullable = true,
                Format = "###,###,###,##0.####,,,-,"
            };
            // KEISAN_02 has the same settings as KEISAN_01. The KEISAN keys use two-digit numbers,
            // so "KEISAN_2" is not a key. For example, formatting 2 with "D2" gives "KEISAN_02",
            // the key that exists.
            Column.Add(Item.ColumnName, Item);

            // 計算値:加算係数
            Item = new DObjMitsumoriColumnInf()
            {
                ColumnName = "KEISAN_03",
                Width = 100,
                InputType = (int)InputType.NonInput,
                CellType = (int)CellType.Number,
                MinValue = -999999999999.9999m,
                MaxValue = 999999999999.9999m,
                Nullable = true,
                Format = "###,###,###,##0.####,,,-,"
            };
            // KEISAN_03 is NonInput and Nullable. Apart from the ten KEISAN columns, Nullable is
            // set only on the eight row-number columns, BUGAKARI and TORIKOMI_BUGAKARI.
            Column.Add(Item.ColumnName, Item);

            // 計算値:減少係数
            Item = new DObjMitsumoriColumnInf()
            {
                ColumnName = "KEISAN_04",
                Width = 100,
                InputType = (int)InputType.NonInput,
                CellType = (int)CellType.Number,
                MinValue = -999999999999.9999m,
                MaxValue = 999999999999.9999m,
                Nullable = true,
                Format = "###,###,###,##0.####,,,-,"
            };
            // KEISAN_04 uses the Format with optional decimals, not the four fixed decimals of
            // BUGAKARI, although both are nullable Number cells with the same range.
            Column.Add(Item.ColumnName, Item);

            // 計算値:手数料
            Item = new DObjMitsumoriColumnInf()
            {
                ColumnName = "KEISAN_05",
                Width = 100,
                InputType = (int)InputType.NonInput,
                CellType = (int)CellType.Number,
                MinValue = -999999999999.9999m,
                MaxValue = 999999999999.9999m,
                Nullable = true,
                Format = "###,###,###,##0.####,,,-,"
            };
            // KEISAN_05 runs from -999999999999.9999 to 999999999999.9999, so a value of -500 is
            // inside the range and one of 10^13 is outside it.
            Column.Add(Item.ColumnName, Item);

            // 計算値:諸経費
            Item = new DObjMitsumoriColumnInf()
            {
                ColumnName = "KEISAN_06",
                Width = 100,
                InputType = (int)InputType.NonInput,
                CellType = (int)CellType.Number,
                MinValue = -999999999999.9999m,
                MaxValue = 999999999999.9999m,
                Nullable = true,
                Format = "###,###,###,##0.####,,,-,"
            };
            // KEISAN_06 is added unconditionally. None of the KEISAN columns depends on OptionCode
            // or SystemType, so all ten keys always exist.
            Column.Add(Item.ColumnName, Item);

            // 計算値:固定手数料
            Item = new DObjMitsumoriColumnInf()
            {
                ColumnName = "KEISAN_07",
                Width = 100,
                InputType = (int)InputType.NonInput,
                CellType = (int)CellType.Number,
                MinValue = -999999999999.9999m,
                MaxValue = 999999999999.9999m,
                Nullable = true,
                Format = "###,###,###,##0.####,,,-,"
            };
            // KEISAN_07 is NonInput and names no RifferTable or RendoColumn, like the rest of the
            // run.
            Column.Add(Item.ColumnName, Item);

            // 計算値:手数料・諸経費算出値
            Item = new DObjMitsumoriColumnInf()
            {
                ColumnName = "KEISAN_08",
                Width = 100,
                InputType = (int)InputType.NonInput,
                CellType = (int)CellType.Number,
                MinValue = -999999999999.9999m,
                MaxValue = 999999999999.9999m,
                Nullable = true,
                Format = "###,###,###,##0.####,,,-,"
            };
            // KEISAN_08 keeps Width 100 like the others. The ten entries differ only by key, so
            // changing the shape of one breaks that uniformity for any code that treats them
            // alike.
            Column.Add(Item.ColumnName, Item);

            // 計算値:外注費
            Item = new DObjMitsumoriColumnInf()
            {
                ColumnName = "KEISAN_09",
                Width = 100,
                InputType = (int)InputType.NonInput,
                CellType = (int)CellType.Number,
                MinValue = -999999999999.9999m,
                MaxValue = 999999999999.9999m,
                Nullable = true,
                Format = "###,###,###,##0.####,,,-,"
            };
            // KEISAN_09 has the same settings again. Each is a separate object, so setting a
            // property on Column["KEISAN_09"] later leaves KEISAN_08 and KEISAN_10 unchanged.
            Column.Add(Item.ColumnName, Item);

            // 計算値:施設損料消耗品
            Item = new DObjMitsumoriColumnInf()
            {
                ColumnName = "KEISAN_10",
                Width = 100,
                InputType = (int)InputType.NonInput,
                CellType = (int)CellType.Number,
                MinValue = -999999999999.9999m,
                MaxValue = 999999999999.9999m,
                Nullable = true,
                Format = "###,###,###,##0.####,,,-,"
            };
            // KEISAN_10 ends the run. A key built as "KEISAN_" plus "10" matches; there is no
            // KEISAN_11, so an indexer lookup for it throws KeyNotFoundException.
            Column.Add(Item.ColumnName, Item);

            // 採用業者名称
            Item = new DObjMitsumoriColumnInf()
            {
                ColumnName = "SAIYO_GYOSHA_NAME",
                Width = 150,
                InputType = (int)InputType.NonInput,
            };
            // Read-only name. Its key is separate from SAIYOGYOSHA_NM.
            Column.Add(Item.ColumnName, Item);

            // 査定金額
            Item = new DObjMitsumoriColumnInf()
            {
                ColumnName = "SATEI_KINGAKU",
                Width = 100,
                InputType = (int)InputType.NonInput,
                CellType = (int)CellType.Number,
                MinValue = -999999999999.9999m,
                MaxValue = 999999999999.9999m,
                Format = "###,###,###,##0.####,,,-,"
            };
            // Read-only amount.
            Column.Add(Item.ColumnName, Item);

            // 摘要名上段
            Item = new DObjMitsumoriColumnInf()
            {
                ColumnName = "TEKIYO_NM_UPPER",
                Width = 190,
                InputType = (int)InputType.NonInput,
            };
            // Read-only text.
            Column.Add(Item.ColumnName, Item);

            // 摘要名下段
            Item = new DObjMitsumoriColumnInf()
            {
                ColumnName = "TEKIYO_NM_LOWER",
                Width = 190,
                InputType = (int)InputType.NonInput,
            };
            // Read-only text.
            Column.Add(Item.ColumnName, Item);

            // 制御用固定ヘッダ①
            Item = new DObjMitsumoriColumnInf()
            {
                ColumnName = "NOT_INPUT_1",
                Width = 40,
                InputType = (int)InputType.NonInput,
            };
            // Fixed read-only header column.
            Column.Add(Item.ColumnName, Item);

            // 制御用固定ヘッダ②
            Item = new DObjMitsumoriColumnInf()
            {
                ColumnName = "NOT_INPUT_2",
                Width = 40,
                InputType = (int)InputType.NonInput,
            };
            // Fixed read-only header column.
            Column.Add(Item.ColumnName, Item);

            // 査定金額集計
            Item = new DObjMitsumoriColumnInf()
            {
                ColumnName = "SATEI_KINGAKU_TOTAL",
                Width = 40,
                InputType = (int)InputType.NonInput,
            };
            // Read-only total with no number format.
            Column.Add(Item.ColumnName, Item);

            // 外注業者ヘッダ
            Item = new DObjMitsumoriColumnInf()
            {
                ColumnName = "GYOSHA_NAME",
                Width = 40,
                InputType = (int)InputType.NonInput,
            };
            // Read-only header.
            Column.Add(Item.ColumnName, Item);

            // 業者金額集計
            Item = new DObjMitsumoriColumnInf()
            {
                ColumnName = "GYOSHA_KINGAKU_TOTAL",
                Width = 40,
                InputType = (int)InputType.NonInput,
            };
            // Read-only total with no number format.
            Column.Add(Item.ColumnName, Item);

            // 経費込金額集計
            Item = new DObjMitsumoriColumnInf()
            {
                ColumnName = "KEIHIKOMI_KINGAKU_TOTAL",
                Width = 40,
                InputType = (int)InputType.NonInput,
            };
            // Read-only total with no number format.
            Column.Add(Item.ColumnName, Item);

            // 希望金額集計
            Item = new DObjMitsumoriColumnInf()
            {
                ColumnName = "KIBO_KINGAKU_TOTAL",
                Width = 40,
                InputType = (int)InputType.NonInput,
            };
            // Read-only total with no number format.
            Column.Add(Item.ColumnName, Item);

            // 業者金額
            Item = new DObjMitsumoriColumnInf()
            {
                ColumnName = "GYOSHA_KG",
                Width = 100,
                InputType = (int)InputType.NonInput,
                CellType = (int)CellType.Number,
                MinValue = -999999999999.9999m,
                MaxValue = 999999999999.9999m,
                Format = "###,###,###,##0.####,,,-,"
            };
            // Read-only amount within the standard range.
            Column.Add(Item.ColumnName, Item);

            // 経費込金額
            Item = new DObjMitsumoriColumnInf()
            {
                ColumnName = "KEIHIKOMI_KG",
                Width = 100,
                InputType = (int)InputType.NonInput,
                CellType = (int)CellType.Number,
                MinValue = -999999999999.9999m,
                MaxValue = 999999999999.9999m,
                Format = "###,###,###,##0.####,,,-,"
            };
            // Read-only amount within the standard range.
            Column.Add(Item.ColumnName, Item);

            // 希望金額
            Item = new DObjMitsumoriColumnInf()
            {
                ColumnName = "KIBO_KG",
                Width = 100,
                InputType = (int)InputType.NonInput,
                CellType = (int)CellType.Number,
                MinValue = -999999999999.9999m,
                MaxValue = 999999999999.9999m,
                Format = "###,###,###,##0.####,,,-,"
            };
            // Read-only amount within the standard range.
            Column.Add(Item.ColumnName, Item);

            // 制御用固定ヘッダ3
            Item = new DObjMitsumoriColumnInf()
            {
                ColumnName = "NOT_INPUT_3",
                Width = 40,
                InputType = (int)InputType.NonInput,
            };
            // Fixed read-only header column.
            Column.Add(Item.ColumnName, Item);

            // 制御用固定ヘッダ4
            Item = new DObjMitsumoriColumnInf()
            {
                ColumnName = "NOT_INPUT_4",
                Width = 40,
                InputType = (int)InputType.NonInput,
            };
            // Fixed read-only header column.
            Column.Add(Item.ColumnName, Item);

            // 制御用固定ヘッダ5
            Item = new DObjMitsumoriColumnInf()
            {
                ColumnName = "NOT_INPUT_5",
                Width = 40,
                InputType = (int)InputType.NonInput,
            };
            // Fixed read-only header column.
            Column.Add(Item.ColumnName, Item);

            // 集計金額
            Item = new DObjMitsumoriColumnInf()
            {
                ColumnName = "SHUKEI_KG",
                Width = 120,
                InputType = (int)InputType.NonInput,
                CellType = (int)CellType.Number,
                MinValue = -999999999999.9999m,
                MaxValue = 999999999999.9999m,
                Format = "###,###,###,##0.####,,,-,"
            };
            // Read-only amount.
            Column.Add(Item.ColumnName, Item);

            // 補訂坪単価
            Item = new DObjMitsumoriColumnInf()
            {
                ColumnName = "HOTEI_TSUBO_TN",
                Width = 100,
                InputType = (int)InputType.NonInput,
                CellType = (int)CellType.Number,
                MinValue = -999999999999.9999m,
                MaxValue = 999999999999.9999m,
                Format = "###,###,###,##0.####,,,-,"
            };
            // Read-only price.
            Column.Add(Item.ColumnName, Item);

            // 施工坪単価
            Item = new DObjMitsumoriColumnInf()
            {
                ColumnName = "SEKO_TSUBO_TN",
                Width = 100,
                InputType = (int)InputType.NonInput,
                CellType = (int)CellType.Number,
                MinValue = -999999999999.9999m,
                MaxValue = 999999999999.9999m,
                Format = "###,###,###,##0.####,,,-,"
            };
            // Read-only price.
            Column.Add(Item.ColumnName, Item);

            // 下見明細区分
            Item = new DObjMitsumoriColumnInf()
            {
                ColumnName = "SHITAMI_MEISAI_KBN",
                Width = 50,
                InputType = (int)InputType.NonInput,
            };
            // Read-only code.
            Column.Add(Item.ColumnName, Item);

            // 見積明細数量丸め区分
            Item = new DObjMitsumoriColumnInf()
            {
                ColumnName = "MEISAI_SU_MARUME_KBN",
                Width = 50,
                InputType = (int)InputType.ComboBox,
                CellType = (int)CellType.ComboBox,
                HorizontalAlignment = (int)HorizontalAlign.Right,
                RifferTable = "MST_HANYO_MEISHO",
                RifferItem = CommonUtility.GetPropertyName(() => udtHanyo.HANYO_MEISHO_KBN),
                CategoryNo = (int)HANYO.HANYO_CATEGORY_SG.MEISAI_SU_MARUME
            };
            // Hanyo combo aligned right, for the MEISAI_SU_MARUME category.
            Column.Add(Item.ColumnName, Item);

            // 見積明細数量丸め小数点以下桁数区分 
            Item = new DObjMitsumoriColumnInf()
            {
                ColumnName = "MEISAI_SU_MARUME_SHOSU_KETA_KBN",
                Width = 50,
                InputType = (int)InputType.ComboBox,
                CellType = (int)CellType.ComboBox,
                HorizontalAlignment = (int)HorizontalAlign.Right,
                RifferTable = "MST_HANYO_MEISHO",
                RifferItem = CommonUtility.GetPropertyName(() => udtHanyo.HANYO_MEISHO_KBN),
                CategoryNo = (int)HANYO.HANYO_CATEGORY_SG.MEISAI_SU_MARUME_SHOSU_KETA
            };
            // Hanyo combo for the MEISAI_SU_MARUME_SHOSU_KETA category.
            Column.Add(Item.ColumnName, Item);

            // 内訳単価端数調整区分コード
            Item = new DObjMitsumoriColumnInf()
            {
                ColumnName = "UCHIWAKE_TN_HASU_CHOSEI_CD",
                Width = 50,
                InputType = (int)InputType.ComboBox,
                CellType = (int)CellType.ComboBox,
                RifferTable = "MST_HASU_KBN",
                RifferItem = CommonUtility.GetPropertyName(() => udtHasu.HASU_CHOSEI_CD),
                HorizontalAlignment = (int)HorizontalAlign.Left,
            };
            // Code from MST_HASU_KBN with no paired name column.
            Column.Add(Item.ColumnName, Item);

            // 内訳数量丸め区分
            Item = new DObjMitsumoriColumnInf()
            {
                ColumnName = "UCHIWAKE_SU_MARUME_KBN",
                Width = 50,
                InputType = (int)InputType.ComboBox,
                CellType = (int)CellType.ComboBox,
                HorizontalAlignment = (int)HorizontalAlign.Right,
                RifferTable = "MST_HANYO_MEISHO",
                RifferItem = CommonUtility.GetPropertyName(() => udtHanyo.HANYO_MEISHO_KBN),
                CategoryNo = (int)HANYO.HANYO_CATEGORY_SG.UCHIWAKE_SU_MARUME
            };
            // Hanyo combo for the UCHIWAKE_SU_MARUME category.
            Column.Add(Item.ColumnName, Item);

            // 内訳数量丸め小数点以下桁数区分
            Item = new DObjMitsumoriColumnInf()
            {
                ColumnName = "UCHIWAKE_SU_MARUME_SHOSU_KETA_KBN",
                Width = 50,
                InputType = (int)InputType.ComboBox,
                CellType = (int)CellType.ComboBox,
                HorizontalAlignment = (int)HorizontalAlign.Right,
                RifferTable = "MST_HANYO_MEISHO",
                RifferItem = CommonUtility.GetPropertyName(() => udtHanyo.HANYO_MEISHO_KBN),
                CategoryNo = (int)HANYO.HANYO_CATEGORY_SG.UCHIWAKE_SU_MARUME_SHOSU_KETA
            };
            // Hanyo combo for the UCHIWAKE_SU_MARUME_SHOSU_KETA category.
            Column.Add(Item.ColumnName, Item);

            // 内訳金額端数調整区分コード
            Item = new DObjMitsumoriColumnInf()
            {
                ColumnName = "UCHIWAKE_KIN_HASU_CHOSEI_CD",
                Width = 50,
                InputType = (int)InputType.ComboBox,
                CellType = (int)CellType.ComboBox,
                RifferTable = "MST_HASU_KBN",
                RifferItem = CommonUtility.GetPropertyName(() => udtHasu.HASU_CHOSEI_CD),
                HorizontalAlignment = (int)HorizontalAlign.Left,
            };
            // Code from MST_HASU_KBN with no paired name column.
            Column.Add(Item.ColumnName, Item);

            // 差額
            Item = new DObjMitsumoriColumnInf()
            {
                ColumnName = "SAGAKU",
                Width = 95,
                InputType = (int)InputType.NonInput,
                CellType = (int)CellType.Number,
                MinValue = -999999999999.9999m,
                MaxValue = 999999999999.9999m,
                Format = "###,###,###,##0.####,,,-,"
            };
            // Read-only difference; negatives are allowed.
            Column.Add(Item.ColumnName, Item);

            //一括値引割振フラグ
            Item = new DObjMitsumoriColumnInf()
            {
                ColumnName = "IKATSUNEBIKIWARIHURI_FLG",
                Width = 40,
                InputType = (int)InputType.Input,
                CellType = (int)CellType.CheckBox,
                IsRequired = true,
            };
            // Required flag.
            Column.Add(Item.ColumnName, Item);

            //消費税率区分
            Item = new DObjMitsumoriColumnInf()
            {
                ColumnName = "ZEIRITSU_KBN",
                Width = 40,
                InputType = (int)InputType.KeyInput,
                CellType = (int)CellType.ComboBox,
                IsRequired = true,
                RifferTable = "MST_HANYO_SUCHI",
                RifferItem = CommonUtility.GetPropertyName(() => udtHanyosuchi.HANYO_SUCHI_KBN),
                CategoryNo = (int)HANYO.HANYO_CATEGORY_SG.ZEIRITSU,
                RendoColumn = "ZEIRITSU_KBN",
                HorizontalAlignment = (int)HorizontalAlign.Left,
            };
            // Looked up in MST_HANYO_SUCHI, not MST_HANYO_MEISHO, and reads HANYO_SUCHI_KBN.
            Column.Add(Item.ColumnName, Item);

            // 消費税額
            Item = new DObjMitsumoriColumnInf()
            {
                ColumnName = "ZEIGAKU_KG",
                Width = 100,
                InputType = (int)InputType.NonInput,
                CellType = (int)CellType.Number,
                MinValue = -999999999999.9999m,
                MaxValue = 999999999999.9999m,
                Format = "###,###,###,##0.####,,,-,"
            };
            // Read-only tax amount.
            Column.Add(Item.ColumnName, Item);

            // These two columns exist only for the Dravazo option. Under any other option neither
            // key is in Column, so code must check for the key before reading it.
            if (((App)Application.Current).OptionCode == K_ESCOMPASS_CLIENT_LIB.Constant.ClientConstant.OPT_CODE.Dravazo)
            {
                //協力業者NO
                Item = new DObjMitsumoriColumnInf()
                {
                    ColumnName = "KYOURYOKU_GYOUSHA_NO",
                    Width = 100,
                    InputType = (int)InputType.Input,
                    CellType = (int)CellType.Normal,
                    IsInputMethodEnabled = false,
                    MaxLength = 4,
                    Format = "9",
                    RifferTable = "MST_KYOURYOKU_GYOUSHA",
                    RifferItem = CommonUtility.GetPropertyName(() => udtKyouryokuGyousha.KYOURYOKU_GYOUSHA_NO),
                    RendoColumn = "KYOURYOKU_GYOUSHA_NM",
                };
                // 4-character "9" code from MST_KYOURYOKU_GYOUSHA, paired with
                // KYOURYOKU_GYOUSHA_NM.
                Column.Add(Item.ColumnName, Item);

                //協力業者名
                Item = new DObjMitsumoriColumnInf()
                {
                    ColumnName = "KYOURYOKU_GYOUSHA_NM",
                    Width = 120,
                    InputType = (int)InputType.KeyInput,
                    CellType = (int)CellType.Normal,
                    ImeMode = System.Windows.Input.ImeConversionModeValues.Native | System.Windows.Input.ImeConversionModeValues.FullShape,
                    MaxLength = 20,
                    RifferTable = "MST_KYOURYOKU_GYOUSHA",
                    RifferItem = CommonUtility.GetPropertyName(() => udtKyouryokuGyousha.KYOURYOKU_GYOUSHA_NM),
                    RendoColumn = "KYOURYOKU_GYOUSHA_NO",
                    HorizontalAlignment = (int)HorizontalAlign.Right,
                };
                // Name of up to 20 characters, paired back to KYOURYOKU_GYOUSHA_NO.
                Column.Add(Item.ColumnName, Item);
            }

            // These columns exist only for DRAVILIA_QUOTE. Under other options their keys are
            // absent from Column.
            if (((App)Application.Current).OptionCode == K_ESCOMPASS_CLIENT_LIB.Constant.ClientConstant.OPT_CODE.DRAVILIA_QUOTE)
            {
                //積算備考
                Item = new DObjMitsumoriColumnInf()
                {
                    ColumnName = "SEKISAN_BIKO",
                    Width = 150,
                    InputType = (int)InputType.Input,
                    CellType = (int)CellType.Normal,
                    ImeMode = System.Windows.Input.ImeConversionModeValues.Native | System.Windows.Input.ImeConversionModeValues.FullShape,
                    MaxLength = 40,
                };
                // Up to 40 characters, matching the DRAVILIA_QUOTE note length.
                Column.Add(Item.ColumnName, Item);

                //業者名
                Item = new DObjMitsumoriColumnInf()
                {
                    ColumnName = "GYOSHA_NM",
                    Width = 100,
                    InputType = (int)InputType.Input,
                    CellType = (int)CellType.Normal,
                    ImeMode = System.Windows.Input.ImeConversionModeValues.Native | System.Windows.Input.ImeConversionModeValues.FullShape,
                    MaxLength = 100,
                };
                // Up to 100 characters.
                Column.Add(Item.ColumnName, Item);

                //査定率
                Item = new DObjMitsumoriColumnInf()
                {
                    ColumnName = "SATEI_RITSU",
                    Width = 65,
                    InputType = (int)InputType.Input,
                    CellType = (int)CellType.Percent,
                    MinValue = -9999.99m,
                    MaxValue = 9999.99m,
                    Format = "###,###,###,##0.0#,,%,-,%",
                };
                // This format always shows at least one decimal, so 5 displays as 5.0%, unlike the
                // optional ".##" of other percent columns.
                Column.Add(Item.ColumnName, Item);

                //経費率
                Item = new DObjMitsumoriColumnInf()
                {
                    ColumnName = "KIHI_RITSU",
                    Width = 65,
                    InputType = (int)InputType.Input,
                    CellType = (int)CellType.Percent,
                    MinValue = -9999.99m,
                    MaxValue = 9999.99m,
                    Format = "###,###,###,##0.0#,,%,-,%",
                };
                // Same one-decimal-minimum percent format.
                Column.Add(Item.ColumnName, Item);

                //業者単価
                Item = new DObjMitsumoriColumnInf()
                {
                    ColumnName = "GYOSHA_TN_DALRIVO",
                    Width = 65,
                    InputType = (int)InputType.Input,
                    CellType = (int)CellType.Number,
                    MinValue = -999999999999.9999m,
                    MaxValue = 999999999999.9999m,
                    Format = "###,###,###,##0,,,-,",
                };
                // Whole-number format with no decimals. For example, 1234.5 displays without its
                // fraction, though the range still allows 4 decimals.
                Column.Add(Item.ColumnName, Item);

                //経費込単価
                Item = new DObjMitsumoriColumnInf()
                {
                    ColumnName = "KEIHIKOMI_TN_DALRIVO",
                    Width = 65,
                    InputType = (int)InputType.NonInput,
                    CellType = (int)CellType.Number,
                    MinValue = -999999999999.9999m,
                    MaxValue = 999999999999.9999m,
                    Format = "###,###,###,##0.####,,,-,",
                };
                // Read-only, with the usual 4-decimal format.
                Column.Add(Item.ColumnName, Item);
            }
        }
    }
}
