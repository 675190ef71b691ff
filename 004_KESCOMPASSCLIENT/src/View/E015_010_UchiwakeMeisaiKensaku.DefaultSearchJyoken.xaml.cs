/*
 * Resets every search condition on the E015_010_UchiwakeMeisaiKensaku window to its defaults and
 * binds each condition object to the controls that edit it. It builds two request keys,
 * searchJyoken and ikatsuSearchJyoken, each stamped with the BUKEN_NO of MitPanel.BukenInfo.
 * searchJyoken gets a search table, string conditions, per-column target flags, other-condition
 * groups, six kamoku rows and a from/to date pair. ikatsuSearchJyoken gets data-check, unit-price,
 * twelve sticky-note colour, per-column target and comparison settings. Most condition objects are
 * created once and shared as DataContext by up to three parallel control sets (plain, C suffix and
 * S suffix), so an edit in one view updates the same instance the others show. Several defaults
 * branch on App.Current.OptionCode (E007, E006 and E013).
 */
using K_ESCOMPASS_CLIENT.Model;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using SYMETEC_COMMON_LIB.DataObject.Base;

namespace K_ESCOMPASS_CLIENT.View
{
    /// <summary>
    /// E015_010_UchiwakeMeisaiKensaku.xaml の相互作用ロジック
    /// </summary>
    public partial class E015_010_UchiwakeMeisaiKensaku : E000_MitWindow
    {
        /// <summary>
        /// デフォルト検索条件設定
        /// </summary>
        private void settingDefaltJyoken()
        {
            #region 内訳明細検索初期化
            //見積書情報設定
            searchJyoken = new K_ESCOMPASS_COMMON_LIB.DataObject.WebService.WsUchiwakeMeisaiSearchKey();
            // A new searchJyoken and key object are created on every call, so running this method
            // again discards all earlier conditions instead of merging with them.
            searchJyoken.KeyBukenUchiwakeMeisai = new K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType.UdtKeyBukenUchiwakeMeisaiPrm();
            // MitPanel and its BukenInfo must already be set before this method runs; if either is
            // null this line throws NullReferenceException before any control is touched.
            searchJyoken.KeyBukenUchiwakeMeisai.BUKEN_NO = this.MitPanel.BukenInfo.BUKEN_NO;
            // jyokenCheck starts empty on every reset; any entries gathered from an earlier search
            // are dropped together with the old list.
            this.jyokenCheck = new System.Collections.Generic.List<K_ESCOMPASS_COMMON_LIB.DataObject.ViewModel.VmUchiMeiKensakuJyoken>();
            // Both check boxes are cleared here, but meisai is set back to checked near the end of
            // the method, so once the method returns meisai is checked and uchiwake is not.
            uchiwake.IsChecked = false;
            meisai.IsChecked = false;
            // Only the E007 option code starts with nijiMeisai checked; every other option code,
            // E006 and E013 included, leaves it unchecked.
            if (App.Current.OptionCode == K_ESCOMPASS_CLIENT_LIB.Constant.ClientConstant.OPT_CODE.E007_KARI_MITMORI_CREATE)
            {
                nijiMeisai.IsChecked = true;
            }
            else
            {
                nijiMeisai.IsChecked = false;
            }
            // TAISHO_KAISO is set to 1 on a fresh table before the table becomes a DataContext, so
            // the bound controls show the all-levels choice when they first render.
            searchJyoken.UchiMeiSearchTable = new K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType.UdtUchiwakeMeisaiSearchTable();
            // 内訳初期表示は全階層が望ましい
            searchJyoken.UchiMeiSearchTable.TAISHO_KAISO = 1;
            // The control edits the same table instance that searchJyoken carries, so a change
            // made on screen is already in the request key without any copy step.
            taishoUchiwakeMeisai.DataContext = searchJyoken.UchiMeiSearchTable;

            //検索文字列設定
            K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType.UdtUchiwakeMeisaiSearchMoji jyoken1 = new K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType.UdtUchiwakeMeisaiSearchMoji()
            {
                JOKEN_MODE = K_ESCOMPASS_COMMON_LIB.DataObject.UserConstant.SearchJoken.SELECT,
                AND_OR = K_ESCOMPASS_COMMON_LIB.DataObject.UserConstant.SearchJoken.AND,
                DAI_SHO_KUBETSU = 0,
                HAN_ZEN_KUBETSU = 0,
                UCHIWAKEMEISAI_KENSAKU_KBN = 0,
            };
            // All three string-condition objects attach the same moji1_PropertyChanged handler, so
            // that handler has to use the sender to tell jyoken1, jyoken2 and jyoken2C apart.
            jyoken1.PropertyChanged += moji1_PropertyChanged;

            // jyoken2 keeps jyoken1's mode, AND, case and width defaults and also sets CHIKAN_MODE
            // 0 and TAISHO_EIJI 1; jyoken2C starts with the same values but is a separate
            // instance, so the two can diverge once edited.
            K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType.UdtUchiwakeMeisaiSearchMoji jyoken2 = new K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType.UdtUchiwakeMeisaiSearchMoji()
            {
                JOKEN_MODE = K_ESCOMPASS_COMMON_LIB.DataObject.UserConstant.SearchJoken.SELECT,
                AND_OR = K_ESCOMPASS_COMMON_LIB.DataObject.UserConstant.SearchJoken.AND,
                DAI_SHO_KUBETSU = 0,
                HAN_ZEN_KUBETSU = 0,
                UCHIWAKEMEISAI_KENSAKU_KBN = 0,
                CHIKAN_MODE = 0,
                TAISHO_EIJI = 1,
            };
            jyoken2.PropertyChanged += moji1_PropertyChanged;

            // jyoken2C is the object behind the replacement controls bound further down, so it
            // keeps its own text and settings apart from jyoken2.
            K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType.UdtUchiwakeMeisaiSearchMoji jyoken2C = new K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType.UdtUchiwakeMeisaiSearchMoji()
            {
                JOKEN_MODE = K_ESCOMPASS_COMMON_LIB.DataObject.UserConstant.SearchJoken.SELECT,
                AND_OR = K_ESCOMPASS_COMMON_LIB.DataObject.UserConstant.SearchJoken.AND,
                DAI_SHO_KUBETSU = 0,
                HAN_ZEN_KUBETSU = 0,
                UCHIWAKEMEISAI_KENSAKU_KBN = 0,
                CHIKAN_MODE = 0,
                TAISHO_EIJI = 1,
            };
            jyoken2C.PropertyChanged += moji1_PropertyChanged;

            // List order is jyoken1 at index 0, jyoken2 at 1 and jyoken2C at 2; any code that
            // reads UchiMeiSearchMojiList by position relies on this order.
            searchMojiInputList = new System.Collections.Generic.List<K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType.UdtUchiwakeMeisaiSearchMoji>()
            {
                jyoken1,
                jyoken2,
                jyoken2C
            };
            // The key stores a reference to the same list as searchMojiInputList, so items edited
            // through either name, or through the bound controls, are the ones sent with the
            // search.
            searchJyoken.UchiMeiSearchMojiList = searchMojiInputList;

            // Each of the three text boxes binds to its own condition object, so the entered
            // strings land in separate items of UchiMeiSearchMojiList.
            kensakuMojiretsu1.DataContext = jyoken1;
            kensakuMojiretsu2.DataContext = jyoken2;
            kensakuMojiretsu2C.DataContext = jyoken2C;
            // Only the first two string conditions get a mode selector; jyoken2C has none of its
            // own and is driven by the replacement controls below.
            mojiretsuJyokenK1.DataContext = jyoken1;
            mojiretsuJyokenK2.DataContext = jyoken2;
            // The AND/OR, case and width options bind to jyoken1 alone, so changing them writes
            // only jyoken1; jyoken2 and jyoken2C keep the AND and 0 values set in their
            // initializers unless something else updates them.
            and.DataContext = jyoken1;
            or.DataContext = jyoken1;
            omojiKomojiK.DataContext = jyoken1;
            hankakuZenkakuK.DataContext = jyoken1;
            // The replacement check box and replacement mode both bind to jyoken2C, which is also
            // the DataContext of kensakuMojiretsu2C.
            chikanCheck.DataContext = jyoken2C;
            chikanMojiJoken.DataContext = jyoken2C;


            //入力条件初期化
            K_ESCOMPASS_COMMON_LIB.DataObject.ViewModel.VmUchiMeiKensakuJyoken jyoken3 = new K_ESCOMPASS_COMMON_LIB.DataObject.ViewModel.VmUchiMeiKensakuJyoken()
            {
                TaishoFlg = false,
                JokenColumn = K_ESCOMPASS_COMMON_LIB.DataObject.UserConstant.SearchKomoku.KENSAKU_TAISHO,
                JokenShiteiInput = K_ESCOMPASS_COMMON_LIB.DataObject.UserConstant.SearchKey.BUI_NM,
            };
            // Each column-target object gets jyoken_PropertyChanged, so toggling any column in any
            // of the three tabs reaches the same handler with its own object as the sender.
            jyoken3.PropertyChanged += jyoken_PropertyChanged;

            K_ESCOMPASS_COMMON_LIB.DataObject.ViewModel.VmUchiMeiKensakuJyoken jyoken4 = new K_ESCOMPASS_COMMON_LIB.DataObject.ViewModel.VmUchiMeiKensakuJyoken()
            {
                JokenColumn = K_ESCOMPASS_COMMON_LIB.DataObject.UserConstant.SearchKomoku.KENSAKU_TAISHO,
                JokenShiteiInput = K_ESCOMPASS_COMMON_LIB.DataObject.UserConstant.SearchKey.MEISHO_NM,
            };
            // jyoken4 is built with TaishoFlg true in its initializer and TaishoFlg is then set to
            // true again after the handler is attached; if the setter raises PropertyChanged, that
            // later assignment is what jyoken_PropertyChanged sees.
            jyoken4.PropertyChanged += jyoken_PropertyChanged;
            // Among jyoken3 to jyoken44 only jyoken4 (MEISHO_NM) starts with TaishoFlg true, so by
            // default the text search targets only that column.
            jyoken4.TaishoFlg = true;

            K_ESCOMPASS_COMMON_LIB.DataObject.ViewModel.VmUchiMeiKensakuJyoken jyoken5 = new K_ESCOMPASS_COMMON_LIB.DataObject.ViewModel.VmUchiMeiKensakuJyoken()
            {
                TaishoFlg = false,
                JokenColumn = K_ESCOMPASS_COMMON_LIB.DataObject.UserConstant.SearchKomoku.KENSAKU_TAISHO,
                JokenShiteiInput = K_ESCOMPASS_COMMON_LIB.DataObject.UserConstant.SearchKey.TEKIYO_NM,
            };
            // jyoken5 to jyoken44 repeat the same pattern: TaishoFlg false, JokenColumn
            // KENSAKU_TAISHO and one SearchKey value, each with the same handler attached right
            // after creation.
            jyoken5.PropertyChanged += jyoken_PropertyChanged;

            K_ESCOMPASS_COMMON_LIB.DataObject.ViewModel.VmUchiMeiKensakuJyoken jyoken6 = new K_ESCOMPASS_COMMON_LIB.DataObject.ViewModel.VmUchiMeiKensakuJyoken()
            {
                TaishoFlg = false,
                JokenColumn = K_ESCOMPASS_COMMON_LIB.DataObject.UserConstant.SearchKomoku.KENSAKU_TAISHO,
                JokenShiteiInput = K_ESCOMPASS_COMMON_LIB.DataObject.UserConstant.SearchKey.SURYO_NM,
            };
            jyoken6.PropertyChanged += jyoken_PropertyChanged;

            K_ESCOMPASS_COMMON_LIB.DataObject.ViewModel.VmUchiMeiKensakuJyoken jyoken7 = new K_ESCOMPASS_COMMON_LIB.DataObject.ViewModel.VmUchiMeiKensakuJyoken()
            {
                TaishoFlg = false,
                JokenColumn = K_ESCOMPASS_COMMON_LIB.DataObject.UserConstant.SearchKomoku.KENSAKU_TAISHO,
                JokenShiteiInput = K_ESCOMPASS_COMMON_LIB.DataObject.UserConstant.SearchKey.TANI_NM,
            };
            jyoken7.PropertyChanged += jyoken_PropertyChanged;

            K_ESCOMPASS_COMMON_LIB.DataObject.ViewModel.VmUchiMeiKensakuJyoken jyoken8 = new K_ESCOMPASS_COMMON_LIB.DataObject.ViewModel.VmUchiMeiKensakuJyoken()
            {
                TaishoFlg = false,
                JokenColumn = K_ESCOMPASS_COMMON_LIB.DataObject.UserConstant.SearchKomoku.KENSAKU_TAISHO,
                JokenShiteiInput = K_ESCOMPASS_COMMON_LIB.DataObject.UserConstant.SearchKey.TANKA_NM,
            };
            jyoken8.PropertyChanged += jyoken_PropertyChanged;

            K_ESCOMPASS_COMMON_LIB.DataObject.ViewModel.VmUchiMeiKensakuJyoken jyoken9 = new K_ESCOMPASS_COMMON_LIB.DataObject.ViewModel.VmUchiMeiKensakuJyoken()
            {
                TaishoFlg = false,
                JokenColumn = K_ESCOMPASS_COMMON_LIB.DataObject.UserConstant.SearchKomoku.KENSAKU_TAISHO,
                JokenShiteiInput = K_ESCOMPASS_COMMON_LIB.DataObject.UserConstant.SearchKey.KINGAKU_NM,
            };
            jyoken9.PropertyChanged += jyoken_PropertyChanged;

            K_ESCOMPASS_COMMON_LIB.DataObject.ViewModel.VmUchiMeiKensakuJyoken jyoken10 = new K_ESCOMPASS_COMMON_LIB.DataObject.ViewModel.VmUchiMeiKensakuJyoken()
            {
                TaishoFlg = false,
                JokenColumn = K_ESCOMPASS_COMMON_LIB.DataObject.UserConstant.SearchKomoku.KENSAKU_TAISHO,
                JokenShiteiInput = K_ESCOMPASS_COMMON_LIB.DataObject.UserConstant.SearchKey.BIKO,
            };
            jyoken10.PropertyChanged += jyoken_PropertyChanged;

            K_ESCOMPASS_COMMON_LIB.DataObject.ViewModel.VmUchiMeiKensakuJyoken jyoken11 = new K_ESCOMPASS_COMMON_LIB.DataObject.ViewModel.VmUchiMeiKensakuJyoken()
            {
                TaishoFlg = false,
                JokenColumn = K_ESCOMPASS_COMMON_LIB.DataObject.UserConstant.SearchKomoku.KENSAKU_TAISHO,
                JokenShiteiInput = K_ESCOMPASS_COMMON_LIB.DataObject.UserConstant.SearchKey.KIGO_NM,
            };
            jyoken11.PropertyChanged += jyoken_PropertyChanged;

            K_ESCOMPASS_COMMON_LIB.DataObject.ViewModel.VmUchiMeiKensakuJyoken jyoken12 = new K_ESCOMPASS_COMMON_LIB.DataObject.ViewModel.VmUchiMeiKensakuJyoken()
            {
                TaishoFlg = false,
                JokenColumn = K_ESCOMPASS_COMMON_LIB.DataObject.UserConstant.SearchKomoku.KENSAKU_TAISHO,
                JokenShiteiInput = K_ESCOMPASS_COMMON_LIB.DataObject.UserConstant.SearchKey.MAKER_NM,
            };
            jyoken12.PropertyChanged += jyoken_PropertyChanged;

            K_ESCOMPASS_COMMON_LIB.DataObject.ViewModel.VmUchiMeiKensakuJyoken jyoken13 = new K_ESCOMPASS_COMMON_LIB.DataObject.ViewModel.VmUchiMeiKensakuJyoken()
            {
                TaishoFlg = false,
                JokenColumn = K_ESCOMPASS_COMMON_LIB.DataObject.UserConstant.SearchKomoku.KENSAKU_TAISHO,
                JokenShiteiInput = K_ESCOMPASS_COMMON_LIB.DataObject.UserConstant.SearchKey.UCHIWAKE_COMMENT,
            };
            jyoken13.PropertyChanged += jyoken_PropertyChanged;

            K_ESCOMPASS_COMMON_LIB.DataObject.ViewModel.VmUchiMeiKensakuJyoken jyoken14 = new K_ESCOMPASS_COMMON_LIB.DataObject.ViewModel.VmUchiMeiKensakuJyoken()
            {
                TaishoFlg = false,
                JokenColumn = K_ESCOMPASS_COMMON_LIB.DataObject.UserConstant.SearchKomoku.KENSAKU_TAISHO,
                JokenShiteiInput = K_ESCOMPASS_COMMON_LIB.DataObject.UserConstant.SearchKey.MEISAI_COMMENT,
            };
            jyoken14.PropertyChanged += jyoken_PropertyChanged;

            // The jump from jyoken14 to jyoken30 and on to jyoken37 is only in the local names;
            // each object is independent and identified by its JokenShiteiInput value, not by its
            // number.
            K_ESCOMPASS_COMMON_LIB.DataObject.ViewModel.VmUchiMeiKensakuJyoken jyoken30 = new K_ESCOMPASS_COMMON_LIB.DataObject.ViewModel.VmUchiMeiKensakuJyoken()
            {
                TaishoFlg = false,
                JokenColumn = K_ESCOMPASS_COMMON_LIB.DataObject.UserConstant.SearchKomoku.KENSAKU_TAISHO,
                JokenShiteiInput = K_ESCOMPASS_COMMON_LIB.DataObject.UserConstant.SearchKey.UCHIWAKE_SHIWAKE,
            };
            jyoken30.PropertyChanged += jyoken_PropertyChanged;

            K_ESCOMPASS_COMMON_LIB.DataObject.ViewModel.VmUchiMeiKensakuJyoken jyoken31 = new K_ESCOMPASS_COMMON_LIB.DataObject.ViewModel.VmUchiMeiKensakuJyoken()
            {
                TaishoFlg = false,
                JokenColumn = K_ESCOMPASS_COMMON_LIB.DataObject.UserConstant.SearchKomoku.KENSAKU_TAISHO,
                JokenShiteiInput = K_ESCOMPASS_COMMON_LIB.DataObject.UserConstant.SearchKey.MEISAI_SHIWAKE,
            };
            jyoken31.PropertyChanged += jyoken_PropertyChanged;

            K_ESCOMPASS_COMMON_LIB.DataObject.ViewModel.VmUchiMeiKensakuJyoken jyoken37 = new K_ESCOMPASS_COMMON_LIB.DataObject.ViewModel.VmUchiMeiKensakuJyoken()
            {
                TaishoFlg = false,
                JokenColumn = K_ESCOMPASS_COMMON_LIB.DataObject.UserConstant.SearchKomoku.KENSAKU_TAISHO,
                JokenShiteiInput = K_ESCOMPASS_COMMON_LIB.DataObject.UserConstant.SearchKey.USER_CODE1_TXT,
            };
            jyoken37.PropertyChanged += jyoken_PropertyChanged;

            K_ESCOMPASS_COMMON_LIB.DataObject.ViewModel.VmUchiMeiKensakuJyoken jyoken38 = new K_ESCOMPASS_COMMON_LIB.DataObject.ViewModel.VmUchiMeiKensakuJyoken()
            {
                TaishoFlg = false,
                JokenColumn = K_ESCOMPASS_COMMON_LIB.DataObject.UserConstant.SearchKomoku.KENSAKU_TAISHO,
                JokenShiteiInput = K_ESCOMPASS_COMMON_LIB.DataObject.UserConstant.SearchKey.USER_CODE2_TXT,
            };
            jyoken38.PropertyChanged += jyoken_PropertyChanged;

            K_ESCOMPASS_COMMON_LIB.DataObject.ViewModel.VmUchiMeiKensakuJyoken jyoken39 = new K_ESCOMPASS_COMMON_LIB.DataObject.ViewModel.VmUchiMeiKensakuJyoken()
            {
                TaishoFlg = false,
                JokenColumn = K_ESCOMPASS_COMMON_LIB.DataObject.UserConstant.SearchKomoku.KENSAKU_TAISHO,
                JokenShiteiInput = K_ESCOMPASS_COMMON_LIB.DataObject.UserConstant.SearchKey.USER_CODE3_TXT,
            };
            jyoken39.PropertyChanged += jyoken_PropertyChanged;

            K_ESCOMPASS_COMMON_LIB.DataObject.ViewModel.VmUchiMeiKensakuJyoken jyoken40 = new K_ESCOMPASS_COMMON_LIB.DataObject.ViewModel.VmUchiMeiKensakuJyoken()
            {
                TaishoFlg = false,
                JokenColumn = K_ESCOMPASS_COMMON_LIB.DataObject.UserConstant.SearchKomoku.KENSAKU_TAISHO,
                JokenShiteiInput = K_ESCOMPASS_COMMON_LIB.DataObject.UserConstant.SearchKey.USER_CODE4_TXT,
            };
            jyoken40.PropertyChanged += jyoken_PropertyChanged;

            K_ESCOMPASS_COMMON_LIB.DataObject.ViewModel.VmUchiMeiKensakuJyoken jyoken41 = new K_ESCOMPASS_COMMON_LIB.DataObject.ViewModel.VmUchiMeiKensakuJyoken()
            {
                TaishoFlg = false,
                JokenColumn = K_ESCOMPASS_COMMON_LIB.DataObject.UserConstant.SearchKomoku.KENSAKU_TAISHO,
                JokenShiteiInput = K_ESCOMPASS_COMMON_LIB.DataObject.UserConstant.SearchKey.USER_CODE5_TXT,
            };
            jyoken41.PropertyChanged += jyoken_PropertyChanged;

            // The three code-type keys BUI_CD, MEISHO_CD and TEKIYO_CD sit beside the name-type
            // keys above and default to off like them.
            K_ESCOMPASS_COMMON_LIB.DataObject.ViewModel.VmUchiMeiKensakuJyoken jyoken42 = new K_ESCOMPASS_COMMON_LIB.DataObject.ViewModel.VmUchiMeiKensakuJyoken()
            {
                TaishoFlg = false,
                JokenColumn = K_ESCOMPASS_COMMON_LIB.DataObject.UserConstant.SearchKomoku.KENSAKU_TAISHO,
                JokenShiteiInput = K_ESCOMPASS_COMMON_LIB.DataObject.UserConstant.SearchKey.BUI_CD,
            };
            jyoken42.PropertyChanged += jyoken_PropertyChanged;

            K_ESCOMPASS_COMMON_LIB.DataObject.ViewModel.VmUchiMeiKensakuJyoken jyoken43 = new K_ESCOMPASS_COMMON_LIB.DataObject.ViewModel.VmUchiMeiKensakuJyoken()
            {
                TaishoFlg = false,
                JokenColumn = K_ESCOMPASS_COMMON_LIB.DataObject.UserConstant.SearchKomoku.KENSAKU_TAISHO,
                JokenShiteiInput = K_ESCOMPASS_COMMON_LIB.DataObject.UserConstant.SearchKey.MEISHO_CD,
            };
            jyoken43.PropertyChanged += jyoken_PropertyChanged;

            K_ESCOMPASS_COMMON_LIB.DataObject.ViewModel.VmUchiMeiKensakuJyoken jyoken44 = new K_ESCOMPASS_COMMON_LIB.DataObject.ViewModel.VmUchiMeiKensakuJyoken()
            {
                TaishoFlg = false,
                JokenColumn = K_ESCOMPASS_COMMON_LIB.DataObject.UserConstant.SearchKomoku.KENSAKU_TAISHO,
                JokenShiteiInput = K_ESCOMPASS_COMMON_LIB.DataObject.UserConstant.SearchKey.TEKIYO_CD,
            };
            jyoken44.PropertyChanged += jyoken_PropertyChanged;


            // The plain tab binds all 22 column-target objects, one control per SearchKey value.
            bui.DataContext = jyoken3;
            meisho.DataContext = jyoken4;
            tekiyo.DataContext = jyoken5;
            suryo.DataContext = jyoken6;
            tani.DataContext = jyoken7;
            tanka.DataContext = jyoken8;
            kingaku.DataContext = jyoken9;
            biko.DataContext = jyoken10;
            kigo.DataContext = jyoken11;
            maker.DataContext = jyoken12;
            uchiwakeComent.DataContext = jyoken13;
            meisaiComent.DataContext = jyoken14;
            uchiwakeShiwake.DataContext = jyoken30;
            meisaiShiwake.DataContext = jyoken31;
            userCode1.DataContext = jyoken37;
            userCode2.DataContext = jyoken38;
            userCode3.DataContext = jyoken39;
            userCode4.DataContext = jyoken40;
            userCode5.DataContext = jyoken41;
            buiCode.DataContext = jyoken42;
            meishoCode.DataContext = jyoken43;
            tekiyoCode.DataContext = jyoken44;

            // The C tab binds 18 of them; suryo, tanka, kingaku and buiCode have no C control, so
            // jyoken6, jyoken8, jyoken9 and jyoken42 can be changed only from the plain or S tab.
            buiC.DataContext = jyoken3;
            meishoC.DataContext = jyoken4;
            tekiyoC.DataContext = jyoken5;
            taniC.DataContext = jyoken7;
            bikoC.DataContext = jyoken10;
            // kigoC2 is the C-tab control for jyoken11 and pairs with kigo and kigoS.
            kigoC2.DataContext = jyoken11;
            makerC.DataContext = jyoken12;
            uchiwakeComentC.DataContext = jyoken13;
            meisaiComentC.DataContext = jyoken14;
            uchiwakeShiwakeC.DataContext = jyoken30;
            meisaiShiwakeC.DataContext = jyoken31;
            userCodeC1.DataContext = jyoken37;
            userCodeC2.DataContext = jyoken38;
            userCodeC3.DataContext = jyoken39;
            userCodeC4.DataContext = jyoken40;
            userCodeC5.DataContext = jyoken41;
            meishoCodeC.DataContext = jyoken43;
            tekiyoCodeC.DataContext = jyoken44;


            // The S tab binds the same 22 objects as the plain tab, so a flag toggled on one tab
            // is already set when the other tab is shown.
            buiS.DataContext = jyoken3;
            meishoS.DataContext = jyoken4;
            tekiyoS.DataContext = jyoken5;
            suryoS.DataContext = jyoken6;
            taniS.DataContext = jyoken7;
            tankaS.DataContext = jyoken8;
            kingakuS.DataContext = jyoken9;
            bikoS.DataContext = jyoken10;
            kigoS.DataContext = jyoken11;
            makerS.DataContext = jyoken12;
            uchiwakeComentS.DataContext = jyoken13;
            meisaiComentS.DataContext = jyoken14;
            uchiwakeShiwakeS.DataContext = jyoken30;
            meisaiShiwakeS.DataContext = jyoken31;
            userCodeS1.DataContext = jyoken37;
            userCodeS2.DataContext = jyoken38;
            userCodeS3.DataContext = jyoken39;
            userCodeS4.DataContext = jyoken40;
            userCodeS5.DataContext = jyoken41;
            buiCodeS.DataContext = jyoken42;
            meishoCodeS.DataContext = jyoken43;
            tekiyoCodeS.DataContext = jyoken44;

            //対象検索選択項目リスト設定
            clearTaishoRetsuList(taishoRetsuList);
            // The option code is read once here and drives the starting row of all three
            // target-list selectors.
            var opt = App.Current.OptionCode;
            switch (opt)
            {
                    // Each list is cast to Selector to set SelectedIndex; a control that does not
                    // derive from Selector would throw InvalidCastException here. For E007 all
                    // three lists start at index 1.
                    case K_ESCOMPASS_CLIENT_LIB.Constant.ClientConstant.OPT_CODE.E007_KARI_MITMORI_CREATE:
                        ((System.Windows.Controls.Primitives.Selector)taishoRetsuList).SelectedIndex = 1;
                        ((System.Windows.Controls.Primitives.Selector)taishoRetsuListC).SelectedIndex = 1;
                        ((System.Windows.Controls.Primitives.Selector)taishoRetsuListS).SelectedIndex = 1;
                        break;
                    // For E006 all three lists start at index 0, and the DALRIVO check below can
                    // then move the C list alone to index 1.
                    case K_ESCOMPASS_CLIENT_LIB.Constant.ClientConstant.OPT_CODE.E006_MITSUMORI_CREATE:
                        ((System.Windows.Controls.Primitives.Selector)taishoRetsuList).SelectedIndex = 0;
                        ((System.Windows.Controls.Primitives.Selector)taishoRetsuListC).SelectedIndex = 0;
                        ((System.Windows.Controls.Primitives.Selector)taishoRetsuListS).SelectedIndex = 0;
                        //見積書作成起動のとき、対象検索選択項目リストは先に見積のみを選択表示しておき、
                        //もし、工事のみであったら、次に工事のみを選択表示する。
                        K_ESCOMPASS_CLIENT_LIB.Utility.DALRIVO_common dalrivo_common = new K_ESCOMPASS_CLIENT_LIB.Utility.DALRIVO_common();
                        // Only the C tab list is moved to index 1 when the estimate code passes
                        // IsTeiBuken_DALRIVO. The plain and S lists stay at index 0 in that case.
                        if (dalrivo_common.IsTeiBuken_DALRIVO(this.mPanel.BukenInfo.MITSUMORICODE_TXT))
                        {
                            ((System.Windows.Controls.Primitives.Selector)taishoRetsuListC).SelectedIndex = 1;
                        }
                        break;
                    // Any option code other than E007 and E006, E013 included, starts all three
                    // lists at index 0.
                    default:
                        ((System.Windows.Controls.Primitives.Selector)taishoRetsuList).SelectedIndex = 0;
                        ((System.Windows.Controls.Primitives.Selector)taishoRetsuListC).SelectedIndex = 0;
                        ((System.Windows.Controls.Primitives.Selector)taishoRetsuListS).SelectedIndex = 0;
                        break;
            }
            //表示階層デフォルトは全階層
            allKaiso.IsChecked = true;

            //その他条件初期化
            K_ESCOMPASS_COMMON_LIB.DataObject.ViewModel.VmUchiMeiKensakuJyoken jyoken15 = new K_ESCOMPASS_COMMON_LIB.DataObject.ViewModel.VmUchiMeiKensakuJyoken()
            {
                TaishoFlg = false,
                JokenColumn = K_ESCOMPASS_COMMON_LIB.DataObject.UserConstant.SearchKomoku.SOZAI_KIKI_KBN,
            };
            // The other-condition objects carry only a JokenColumn and no JokenShiteiInput, and
            // they report to sonotaJyoken_PropertyChanged instead of jyoken_PropertyChanged.
            jyoken15.PropertyChanged += sonotaJyoken_PropertyChanged;

            K_ESCOMPASS_COMMON_LIB.DataObject.ViewModel.VmUchiMeiKensakuJyoken jyoken16 = new K_ESCOMPASS_COMMON_LIB.DataObject.ViewModel.VmUchiMeiKensakuJyoken()
            {
                TaishoFlg = false,
                JokenColumn = K_ESCOMPASS_COMMON_LIB.DataObject.UserConstant.SearchKomoku.YOTO_KBN,
            };
            jyoken16.PropertyChanged += sonotaJyoken_PropertyChanged;

            K_ESCOMPASS_COMMON_LIB.DataObject.ViewModel.VmUchiMeiKensakuJyoken jyoken17 = new K_ESCOMPASS_COMMON_LIB.DataObject.ViewModel.VmUchiMeiKensakuJyoken()
            {
                TaishoFlg = false,
                JokenColumn = K_ESCOMPASS_COMMON_LIB.DataObject.UserConstant.SearchKomoku.MEISHO_SHUBETSU,
            };
            jyoken17.PropertyChanged += sonotaJyoken_PropertyChanged;

            K_ESCOMPASS_COMMON_LIB.DataObject.ViewModel.VmUchiMeiKensakuJyoken jyoken18 = new K_ESCOMPASS_COMMON_LIB.DataObject.ViewModel.VmUchiMeiKensakuJyoken()
            {
                TaishoFlg = false,
                JokenColumn = K_ESCOMPASS_COMMON_LIB.DataObject.UserConstant.SearchKomoku.SURYO_UCHIWAKE,
            };
            jyoken18.PropertyChanged += sonotaJyoken_PropertyChanged;

            K_ESCOMPASS_COMMON_LIB.DataObject.ViewModel.VmUchiMeiKensakuJyoken jyoken19 = new K_ESCOMPASS_COMMON_LIB.DataObject.ViewModel.VmUchiMeiKensakuJyoken()
            {
                TaishoFlg = false,
                JokenColumn = K_ESCOMPASS_COMMON_LIB.DataObject.UserConstant.SearchKomoku.KINGAKU_UCHIWAKE,
            };
            jyoken19.PropertyChanged += sonotaJyoken_PropertyChanged;

            K_ESCOMPASS_COMMON_LIB.DataObject.ViewModel.VmUchiMeiKensakuJyoken jyoken20 = new K_ESCOMPASS_COMMON_LIB.DataObject.ViewModel.VmUchiMeiKensakuJyoken()
            {
                TaishoFlg = false,
                JokenColumn = K_ESCOMPASS_COMMON_LIB.DataObject.UserConstant.SearchKomoku.SEKO_KBN,
            };
            jyoken20.PropertyChanged += sonotaJyoken_PropertyChanged;

            K_ESCOMPASS_COMMON_LIB.DataObject.ViewModel.VmUchiMeiKensakuJyoken jyoken21 = new K_ESCOMPASS_COMMON_LIB.DataObject.ViewModel.VmUchiMeiKensakuJyoken()
            {
                TaishoFlg = false,
                JokenColumn = K_ESCOMPASS_COMMON_LIB.DataObject.UserConstant.SearchKomoku.ISHIKIMONO_KBN,
            };
            jyoken21.PropertyChanged += sonotaJyoken_PropertyChanged;

            K_ESCOMPASS_COMMON_LIB.DataObject.ViewModel.VmUchiMeiKensakuJyoken jyoken25 = new K_ESCOMPASS_COMMON_LIB.DataObject.ViewModel.VmUchiMeiKensakuJyoken()
            {
                TaishoFlg = false,
                JokenColumn = K_ESCOMPASS_COMMON_LIB.DataObject.UserConstant.SearchKomoku.HAIJO,
            };
            // HAIJO and KAI_HAIJO get their own objects so the two exclusion choices, both preset
            // to do-not-exclude below, are tracked apart.
            jyoken25.PropertyChanged += sonotaJyoken_PropertyChanged;

            K_ESCOMPASS_COMMON_LIB.DataObject.ViewModel.VmUchiMeiKensakuJyoken jyoken28 = new K_ESCOMPASS_COMMON_LIB.DataObject.ViewModel.VmUchiMeiKensakuJyoken()
            {
                TaishoFlg = false,
                JokenColumn = K_ESCOMPASS_COMMON_LIB.DataObject.UserConstant.SearchKomoku.KAI_HAIJO,
            };
            jyoken28.PropertyChanged += sonotaJyoken_PropertyChanged;

            // Each other-condition group is bound to the same object on all three tabs, for
            // example jyoken15 backs sozaiGroup, sozaiGroupC and sozaiGroupS.
            sozaiGroup.DataContext = jyoken15;
            setsubiYotoGroup.DataContext = jyoken16;
            meishoShubetsuGroup.DataContext = jyoken17;
            suryoGroup.DataContext = jyoken18;
            kingakuGroup.DataContext = jyoken19;
            setsubiSekoGroup.DataContext = jyoken20;
            ishikiGroup.DataContext = jyoken21;
            haijoGrid.DataContext = jyoken25;
            kaiHaijoGrid.DataContext = jyoken28;

            sozaiGroupC.DataContext = jyoken15;
            setsubiYotoGroupC.DataContext = jyoken16;
            meishoShubetsuGroupC.DataContext = jyoken17;
            suryoGroupC.DataContext = jyoken18;
            kingakuGroupC.DataContext = jyoken19;
            setsubiSekoGroupC.DataContext = jyoken20;
            ishikiGroupC.DataContext = jyoken21;
            haijoGridC.DataContext = jyoken25;
            kaiHaijoGridC.DataContext = jyoken28;

            sozaiGroupS.DataContext = jyoken15;
            setsubiYotoGroupS.DataContext = jyoken16;
            meishoShubetsuGroupS.DataContext = jyoken17;
            suryoGroupS.DataContext = jyoken18;
            kingakuGroupS.DataContext = jyoken19;
            setsubiSekoGroupS.DataContext = jyoken20;
            ishikiGroupS.DataContext = jyoken21;
            haijoGridS.DataContext = jyoken25;
            kaiHaijoGridS.DataContext = jyoken28;

            
            // sonotaJyoken is reset to an empty list on each call.
            this.sonotaJyoken = new System.Collections.Generic.List<K_ESCOMPASS_COMMON_LIB.DataObject.ViewModel.VmUchiMeiKensakuJyoken>();
            //除外はデフォルトで除外しない
            haijyoShinai.IsChecked = true;
            // kaiHaijyoShinai gets the same do-not-exclude default as haijyoShinai on the line
            // above.
            kaiHaijyoShinai.IsChecked = true;



            //掛け率
            K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType.UdtShumokuKamokuSaimokuPrm kamokuJyoken1 = new K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType.UdtShumokuKamokuSaimokuPrm()
            {
            };

            // The six kamoku rows are created with empty initializers, so each row starts from the
            // default values of UdtShumokuKamokuSaimokuPrm.
            K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType.UdtShumokuKamokuSaimokuPrm kamokuJyoken2 = new K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType.UdtShumokuKamokuSaimokuPrm()
            {
            };

            K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType.UdtShumokuKamokuSaimokuPrm kamokuJyoken3 = new K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType.UdtShumokuKamokuSaimokuPrm()
            {
            };

            K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType.UdtShumokuKamokuSaimokuPrm kamokuJyoken4 = new K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType.UdtShumokuKamokuSaimokuPrm()
            {
            };

            K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType.UdtShumokuKamokuSaimokuPrm kamokuJyoken5 = new K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType.UdtShumokuKamokuSaimokuPrm()
            {
            };

            K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType.UdtShumokuKamokuSaimokuPrm kamokuJyoken6 = new K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType.UdtShumokuKamokuSaimokuPrm()
            {
            };

            // Row n is shared by kamokuSaimokuSetN, kamokuSaimokuSetCN and kamokuSaimokuSetSN, so
            // all three tabs show and edit the same six rows.
            kamokuSaimokuSet1.DataContext = kamokuJyoken1;
            kamokuSaimokuSet2.DataContext = kamokuJyoken2;
            kamokuSaimokuSet3.DataContext = kamokuJyoken3;
            kamokuSaimokuSet4.DataContext = kamokuJyoken4;
            kamokuSaimokuSet5.DataContext = kamokuJyoken5;
            kamokuSaimokuSet6.DataContext = kamokuJyoken6;

            kamokuSaimokuSetC1.DataContext = kamokuJyoken1;
            kamokuSaimokuSetC2.DataContext = kamokuJyoken2;
            kamokuSaimokuSetC3.DataContext = kamokuJyoken3;
            kamokuSaimokuSetC4.DataContext = kamokuJyoken4;
            kamokuSaimokuSetC5.DataContext = kamokuJyoken5;
            kamokuSaimokuSetC6.DataContext = kamokuJyoken6;

            kamokuSaimokuSetS1.DataContext = kamokuJyoken1;
            kamokuSaimokuSetS2.DataContext = kamokuJyoken2;
            kamokuSaimokuSetS3.DataContext = kamokuJyoken3;
            kamokuSaimokuSetS4.DataContext = kamokuJyoken4;
            kamokuSaimokuSetS5.DataContext = kamokuJyoken5;
            kamokuSaimokuSetS6.DataContext = kamokuJyoken6;


            // kamokuSaimokuJyoken is reset to an empty list on each call.
            kamokuSaimokuJyoken = new System.Collections.Generic.List<K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType.UdtShumokuKamokuSaimokuPrm>();

            //日付初期化
            fromDateJyoken = new K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType.UdtUchiwakeMeisaiSearchDate()
            {
                FROM_TO = K_ESCOMPASS_COMMON_LIB.DataObject.UserConstant.SearchFromTo.FROM,
                INPUT_DATE = null,

            };

            // Both date conditions start with INPUT_DATE null, which leaves the range open at both
            // ends until a date is entered.
            toDateJyoken = new K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType.UdtUchiwakeMeisaiSearchDate()
            {
                FROM_TO = K_ESCOMPASS_COMMON_LIB.DataObject.UserConstant.SearchFromTo.TO,
                INPUT_DATE = null,
            };

            // The date list is filled in FROM, TO order, so index 0 is the start bound and index 1
            // the end bound.
            var tmpuchiDate = new System.Collections.Generic.List<K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType.UdtUchiwakeMeisaiSearchDate>();    // 日付用
            tmpuchiDate.Add(fromDateJyoken);
            tmpuchiDate.Add(toDateJyoken);

            // date1 and date2 on each tab edit fromDateJyoken and toDateJyoken, so an entry on any
            // tab writes the same two objects.
            date1.DataContext = fromDateJyoken;
            date2.DataContext = toDateJyoken;

            date1C.DataContext = fromDateJyoken;
            date2C.DataContext = toDateJyoken;

            date1S.DataContext = fromDateJyoken;
            date2S.DataContext = toDateJyoken;

            // Setting Text to null empties the start and end time boxes on all three tabs, so no
            // time entered before the reset is left on screen.
            fromTime.Text = null;
            endTime.Text = null;

            fromTimeC.Text = null;
            endTimeC.Text = null;

            fromTimeS.Text = null;
            endTimeS.Text = null;

            // SelectedDate null clears the picked dates on all three tabs to match the null
            // INPUT_DATE values above.
            fromDate.SelectedDate = null;
            endDate.SelectedDate = null;

            fromDateC.SelectedDate = null;
            endDateC.SelectedDate = null;

            fromDateS.SelectedDate = null;
            endDateS.SelectedDate = null;




            searchJyoken.UchiMeiSearchDateList = new System.Collections.Generic.List<K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType.UdtUchiwakeMeisaiSearchDate>();
            // The key takes the same list that holds fromDateJyoken and toDateJyoken, so dates
            // edited through the bound controls are already in UchiMeiSearchDateList.
            searchJyoken.UchiMeiSearchDateList = tmpuchiDate;
            // 置換条件をデフォルト値に戻す
            setSearchReplace();

                        #endregion

            #region 内訳明細一括検索初期化

            // The bulk-search key is a separate object from searchJyoken, with its own key object
            // and BUKEN_NO read from the same MitPanel.BukenInfo.
            ikatsuSearchJyoken = new K_ESCOMPASS_COMMON_LIB.DataObject.WebService.WsMeisaiIkatsuSearchKey();
            ikatsuSearchJyoken.KeyBukenUchiwakeMeisai = new K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType.UdtKeyBukenUchiwakeMeisaiPrm();
            ikatsuSearchJyoken.KeyBukenUchiwakeMeisai.BUKEN_NO = MitPanel.BukenInfo.BUKEN_NO;

            // This table is not bound to any control in this method, so its TAISHO_KAISO keeps the
            // type default rather than the 1 given to the plain search table.
            ikatsuSearchJyoken.UchiMeiSearchTable = new K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType.UdtUchiwakeMeisaiSearchTable();
            ikatsuSearchJyoken.UchiMeiDataCheck = new K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType.UdtUchiwakeMeisaiDataCheck();
            // DATACHECK_KBN starts at 0 on a fresh object that is bound to dataCheckGrid further
            // down.
            ikatsuSearchJyoken.UchiMeiDataCheck.DATACHECK_KBN = 0;
            ikatsuSearchJyoken.UchiMeiTankaJoken = new K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType.UdtUchiwakeMeisaiTankaJoken();
            // Unit-price condition defaults: JOKEN_KBN and the first two items 0, item 3 true and
            // item 4 false; tankaToitsuGroup and tabukenJidoSetGroup both bind to this same object
            // below.
            ikatsuSearchJyoken.UchiMeiTankaJoken.JOKEN_KBN = 0;
            ikatsuSearchJyoken.UchiMeiTankaJoken.JOKENKOMOKU_1 = 0;
            ikatsuSearchJyoken.UchiMeiTankaJoken.JOKENKOMOKU_2 = 0;
            ikatsuSearchJyoken.UchiMeiTankaJoken.JOKENKOMOKU_3 = true;
            ikatsuSearchJyoken.UchiMeiTankaJoken.JOKENKOMOKU_4 = false;
            // Twelve sticky-note colour conditions are built with COMMENT_COLOR null, each bound
            // to its own fusenNColor control.
            K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType.UdtCommentColor setteichi_fusen1 = new K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType.UdtCommentColor()
            {
                COMMENT_COLOR = null,
            };
            fusen1Color.DataContext = setteichi_fusen1;

            K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType.UdtCommentColor setteichi_fusen2 = new K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType.UdtCommentColor()
            {
                COMMENT_COLOR = null,
            };
            fusen2Color.DataContext = setteichi_fusen2;

            K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType.UdtCommentColor setteichi_fusen3 = new K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType.UdtCommentColor()
            {
                COMMENT_COLOR = null,
            };
            fusen3Color.DataContext = setteichi_fusen3;

            K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType.UdtCommentColor setteichi_fusen4 = new K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType.UdtCommentColor()
            {
                COMMENT_COLOR = null,
            };
            fusen4Color.DataContext = setteichi_fusen4;

            K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType.UdtCommentColor setteichi_fusen5 = new K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType.UdtCommentColor()
            {
                COMMENT_COLOR = null,
            };
            fusen5Color.DataContext = setteichi_fusen5;


            K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType.UdtCommentColor setteichi_fusen6 = new K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType.UdtCommentColor()
            {
                COMMENT_COLOR = null,
            };
            fusen6Color.DataContext = setteichi_fusen6;

            K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType.UdtCommentColor setteichi_fusen7 = new K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType.UdtCommentColor()
            {
                COMMENT_COLOR = null,
            };
            fusen7Color.DataContext = setteichi_fusen7;

            K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType.UdtCommentColor setteichi_fusen8 = new K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType.UdtCommentColor()
            {
                COMMENT_COLOR = null,
            };
            fusen8Color.DataContext = setteichi_fusen8;

            K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType.UdtCommentColor setteichi_fusen9 = new K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType.UdtCommentColor()
            {
                COMMENT_COLOR = null,
            };
            fusen9Color.DataContext = setteichi_fusen9;

            K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType.UdtCommentColor setteichi_fusen10 = new K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType.UdtCommentColor()
            {
                COMMENT_COLOR = null,
            };
            fusen10Color.DataContext = setteichi_fusen10;

            K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType.UdtCommentColor setteichi_fusen11 = new K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType.UdtCommentColor()
            {
                COMMENT_COLOR = null,
            };
            fusen11Color.DataContext = setteichi_fusen11;

            K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType.UdtCommentColor setteichi_fusen12 = new K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType.UdtCommentColor()
            {
                COMMENT_COLOR = null,
            };
            fusen12Color.DataContext = setteichi_fusen12;
            // The colours are added in order 1 to 12, so list index i holds setteichi_fusen(i+1);
            // for example index 0 is fusen1 and index 11 is fusen12.
            System.Collections.Generic.List<K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType.UdtCommentColor> fusenColor = new System.Collections.Generic.List<K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType.UdtCommentColor>();
            fusenColor.Add(setteichi_fusen1);
            fusenColor.Add(setteichi_fusen2);
            fusenColor.Add(setteichi_fusen3);
            fusenColor.Add(setteichi_fusen4);
            fusenColor.Add(setteichi_fusen5);
            fusenColor.Add(setteichi_fusen6);
            fusenColor.Add(setteichi_fusen7);
            fusenColor.Add(setteichi_fusen8);
            fusenColor.Add(setteichi_fusen9);
            fusenColor.Add(setteichi_fusen10);
            fusenColor.Add(setteichi_fusen11);
            fusenColor.Add(setteichi_fusen12);
            // The key keeps a reference to this list, so colours chosen in the fusenNColor
            // controls reach UchiMeiFusenJoken through the shared objects.
            ikatsuSearchJyoken.UchiMeiFusenJoken = fusenColor;
            // A fresh comparison object is created here; its MOTOTEI values are filled in near the
            // end of the method, after sabunCheckGrid is bound to it.
            ikatsuSearchJyoken.UchiMeiHikakuJoken = new K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType.UdtUchiwakeMeisaiHikakuJoken();



            // The meisai-comment search option starts checked.
            meisaiComent_kensaku.IsChecked = true;
            // E007 starts dataCheckList at index 1; every other option code starts it at index 0.
            if (App.Current.OptionCode == K_ESCOMPASS_CLIENT_LIB.Constant.ClientConstant.OPT_CODE.E007_KARI_MITMORI_CREATE)
            {
                dataCheckList.SelectedIndex = 1;
            }
            else
            {
                dataCheckList.SelectedIndex = 0;
            }
            // dataCheckGrid edits the UchiMeiDataCheck object inside ikatsuSearchJyoken, so the
            // grid and the key hold the same instance.
            dataCheckGrid.DataContext = ikatsuSearchJyoken.UchiMeiDataCheck;

            // ikatsuJyokenCheck starts empty, and the bulk column targets below use
            // jyokenIkatsu_PropertyChanged, not the handler of the plain search.
            ikatsuJyokenCheck = new System.Collections.Generic.List<K_ESCOMPASS_COMMON_LIB.DataObject.ViewModel.VmUchiMeiKensakuJyoken>();
            K_ESCOMPASS_COMMON_LIB.DataObject.ViewModel.VmUchiMeiKensakuJyoken jyoken51 = new K_ESCOMPASS_COMMON_LIB.DataObject.ViewModel.VmUchiMeiKensakuJyoken()
            {
                TaishoFlg = false,
                JokenColumn = K_ESCOMPASS_COMMON_LIB.DataObject.UserConstant.SearchKomoku.KENSAKU_TAISHO,
                JokenShiteiInput = K_ESCOMPASS_COMMON_LIB.DataObject.UserConstant.SearchKey.BUI_NM,
            };
            jyoken51.PropertyChanged += jyokenIkatsu_PropertyChanged;

            K_ESCOMPASS_COMMON_LIB.DataObject.ViewModel.VmUchiMeiKensakuJyoken jyoken52 = new K_ESCOMPASS_COMMON_LIB.DataObject.ViewModel.VmUchiMeiKensakuJyoken()
            {
                TaishoFlg = false,
                JokenColumn = K_ESCOMPASS_COMMON_LIB.DataObject.UserConstant.SearchKomoku.KENSAKU_TAISHO,
                JokenShiteiInput = K_ESCOMPASS_COMMON_LIB.DataObject.UserConstant.SearchKey.MEISHO_NM,
            };
            // As with jyoken4, TaishoFlg is assigned after the handler is attached, so any
            // notification the setter raises reaches jyokenIkatsu_PropertyChanged.
            jyoken52.PropertyChanged += jyokenIkatsu_PropertyChanged;
            jyoken52.TaishoFlg = true;

            K_ESCOMPASS_COMMON_LIB.DataObject.ViewModel.VmUchiMeiKensakuJyoken jyoken53 = new K_ESCOMPASS_COMMON_LIB.DataObject.ViewModel.VmUchiMeiKensakuJyoken()
            {
                TaishoFlg = false,
                JokenColumn = K_ESCOMPASS_COMMON_LIB.DataObject.UserConstant.SearchKomoku.KENSAKU_TAISHO,
                JokenShiteiInput = K_ESCOMPASS_COMMON_LIB.DataObject.UserConstant.SearchKey.TEKIYO_NM,
            };
            jyoken53.PropertyChanged += jyokenIkatsu_PropertyChanged;
            // In the bulk search MEISHO_NM, TEKIYO_NM and TANI_NM (jyoken52, jyoken53 and
            // jyoken55) start as targets; the other five start off.
            jyoken53.TaishoFlg = true;

            K_ESCOMPASS_COMMON_LIB.DataObject.ViewModel.VmUchiMeiKensakuJyoken jyoken54 = new K_ESCOMPASS_COMMON_LIB.DataObject.ViewModel.VmUchiMeiKensakuJyoken()
            {
                TaishoFlg = false,
                JokenColumn = K_ESCOMPASS_COMMON_LIB.DataObject.UserConstant.SearchKomoku.KENSAKU_TAISHO,
                JokenShiteiInput = K_ESCOMPASS_COMMON_LIB.DataObject.UserConstant.SearchKey.SURYO_NM,
            };
            jyoken54.PropertyChanged += jyokenIkatsu_PropertyChanged;

            K_ESCOMPASS_COMMON_LIB.DataObject.ViewModel.VmUchiMeiKensakuJyoken jyoken55 = new K_ESCOMPASS_COMMON_LIB.DataObject.ViewModel.VmUchiMeiKensakuJyoken()
            {
                TaishoFlg = false,
                JokenColumn = K_ESCOMPASS_COMMON_LIB.DataObject.UserConstant.SearchKomoku.KENSAKU_TAISHO,
                JokenShiteiInput = K_ESCOMPASS_COMMON_LIB.DataObject.UserConstant.SearchKey.TANI_NM,
            };
            jyoken55.PropertyChanged += jyokenIkatsu_PropertyChanged;
            jyoken55.TaishoFlg = true;

            K_ESCOMPASS_COMMON_LIB.DataObject.ViewModel.VmUchiMeiKensakuJyoken jyoken56 = new K_ESCOMPASS_COMMON_LIB.DataObject.ViewModel.VmUchiMeiKensakuJyoken()
            {
                TaishoFlg = false,
                JokenColumn = K_ESCOMPASS_COMMON_LIB.DataObject.UserConstant.SearchKomoku.KENSAKU_TAISHO,
                JokenShiteiInput = K_ESCOMPASS_COMMON_LIB.DataObject.UserConstant.SearchKey.TANKA_NM,
            };
            jyoken56.PropertyChanged += jyokenIkatsu_PropertyChanged;

            K_ESCOMPASS_COMMON_LIB.DataObject.ViewModel.VmUchiMeiKensakuJyoken jyoken57 = new K_ESCOMPASS_COMMON_LIB.DataObject.ViewModel.VmUchiMeiKensakuJyoken()
            {
                TaishoFlg = false,
                JokenColumn = K_ESCOMPASS_COMMON_LIB.DataObject.UserConstant.SearchKomoku.KENSAKU_TAISHO,
                JokenShiteiInput = K_ESCOMPASS_COMMON_LIB.DataObject.UserConstant.SearchKey.KINGAKU_NM,
            };
            jyoken57.PropertyChanged += jyokenIkatsu_PropertyChanged;

            K_ESCOMPASS_COMMON_LIB.DataObject.ViewModel.VmUchiMeiKensakuJyoken jyoken58 = new K_ESCOMPASS_COMMON_LIB.DataObject.ViewModel.VmUchiMeiKensakuJyoken()
            {
                TaishoFlg = false,
                JokenColumn = K_ESCOMPASS_COMMON_LIB.DataObject.UserConstant.SearchKomoku.KENSAKU_TAISHO,
                JokenShiteiInput = K_ESCOMPASS_COMMON_LIB.DataObject.UserConstant.SearchKey.BIKO,
            };
            jyoken58.PropertyChanged += jyokenIkatsu_PropertyChanged;

         

            // Each bulk target object has a single control; kikaku_Toitsu is bound to jyoken53,
            // the TEKIYO_NM object.
            bui_Toitsu.DataContext = jyoken51;
            meisho_Toitsu.DataContext = jyoken52;
            kikaku_Toitsu.DataContext = jyoken53;
            suryo_Toitsu.DataContext = jyoken54;
            tani_Toitsu.DataContext = jyoken55;
            tanka_Toitsu.DataContext = jyoken56;
            kingaku_Toitsu.DataContext = jyoken57;
            biko_Toitsu.DataContext = jyoken58;

            // Both groups share UchiMeiTankaJoken, so a change in either group shows in the other
            // and in the bulk key.
            tankaToitsuGroup.DataContext = ikatsuSearchJyoken.UchiMeiTankaJoken;
            tabukenJidoSetGroup.DataContext = ikatsuSearchJyoken.UchiMeiTankaJoken;

            // This sets meisai back to checked after it was cleared at the start, and checks the C
            // and S variants as well.
            meisai.IsChecked = true;  //見積用単価ボタン設定
            meisaiC.IsChecked = true;  //見積用単価ボタン設定(コスト明細)
            meisaiS.IsChecked = true;  //見積用単価ボタン設定(サブ見積)
            // sabunCheckGrid is bound to the same comparison object whose MOTOTEI fields are set
            // below.
            sabunCheckGrid.DataContext = ikatsuSearchJyoken.UchiMeiHikakuJoken;   //差分チェック初期化
            // E007 sets MOTOTEI_KBN_1 to 2; other option codes set it to 0.
            if (App.Current.OptionCode == K_ESCOMPASS_CLIENT_LIB.Constant.ClientConstant.OPT_CODE.E007_KARI_MITMORI_CREATE)
            {
                ikatsuSearchJyoken.UchiMeiHikakuJoken.MOTOTEI_KBN_1 = 2;
            }
            else
            {
                ikatsuSearchJyoken.UchiMeiHikakuJoken.MOTOTEI_KBN_1 = 0;
            }
            //管理工事計は通常「元数量」
            if (App.Current.OptionCode == K_ESCOMPASS_CLIENT_LIB.Constant.ClientConstant.OPT_CODE.E013_KANRIKOJI_KENSAKU)
            {
                // For E013 the comparison selectors are set by index (0 and 1) and MOTOTEI_KBN_2
                // is not assigned here.
                hikaku1.SelectedIndex = 0;          //当初
                hikaku2.SelectedIndex = 1;          //最終
                
            }
            else
            {
                // For every option code except E013 the comparison fields are written directly:
                // MOTOTEI_KBN_1 0 and MOTOTEI_KBN_2 1.
                ikatsuSearchJyoken.UchiMeiHikakuJoken.MOTOTEI_KBN_1 = 0; //最終
                ikatsuSearchJyoken.UchiMeiHikakuJoken.MOTOTEI_KBN_2 = 1; //当初
            }

            #endregion

        }

    }
}
