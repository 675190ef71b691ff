namespace K_ESCOMPASS_CLIENT.Properties {
    
    
    internal sealed partial class Settings : global::System.Configuration.ApplicationSettingsBase {
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("<?xml version=\"1.0\" encoding=\"utf-16\"?>\r\n<ArrayOfAnyType xmlns:xsi=\"http://www.w" +
            "3.org/2001/XMLSchema-instance\" xmlns:xsd=\"http://www.w3.org/2001/XMLSchema\">\r\n  <an" +
            "yType xsi:type=\"xsd:string\">BESHI_BUNBO_SHOSU</anyType>\r\n  <anyType xsi:type=\"xsd:strin" +
            "g\">BESHI_BUNBO_TANI_SU</anyType>\r\n  <anyType xsi:type=\"xsd:string\">BIKO</anyType>\r\n  <" +
            "anyType xsi:type=\"xsd:string\">BUGAKARI</anyType>\r\n  <anyType xsi:type=\"xsd:string\">BUI_" +
            "CD</anyType>\r\n  <anyType xsi:type=\"xsd:string\">BUI_INJI_FLG</anyType>\r\n  <anyType xsi:ty" +
            "pe=\"xsd:string\">BUI_NM</anyType>\r\n  <anyType xsi:type=\"xsd:string\">BUKEN_NO</anyType>\r" +
            "\n  <anyType xsi:type=\"xsd:string\">CHOTATSU_BUNRUI_CD</anyType>\r\n  <anyType xsi:type=\"xsd" +
            ":string\">CHOTATSU_BUNRUI_NM</anyType>\r\n  <anyType xsi:type=\"xsd:string\">COMMENT</anyTyp" +
            "e>\r\n  <anyType xsi:type=\"xsd:string\">COMMENT_2</anyType>\r\n  <anyType xsi:type=\"xsd:stri" +
            "ng\">COMMENT_COLOR</anyType>\r\n  <anyType xsi:type=\"xsd:string\">COMMENT_COLOR_2</anyType" +
            ">\r\n  <anyType xsi:type=\"xsd:string\">CREATE_DT</anyType>\r\n  <anyType xsi:type=\"xsd:stri" +
            "ng\">CREATE_LOGIN_ID</anyType>\r\n  <anyType xsi:type=\"xsd:string\">CREATE_PG</anyType>\r" +
            "\n  <anyType xsi:type=\"xsd:string\">DISP_NO</anyType>\r\n  <anyType xsi:type=\"xsd:string\">G" +
            "AICHU_FLG</anyType>\r\n  <anyType xsi:type=\"xsd:string\">GYAKUSUNPO_RT</anyType>\r\n  <anyTyp" +
            "e xsi:type=\"xsd:string\">GYOSHA_TN</anyType>\r\n  <anyType xsi:type=\"xsd:string\">HAIJO_FLG" +
            "</anyType>\r\n  <anyType xsi:type=\"xsd:string\">HAIKAN_JURYO</anyType>\r\n  <anyType xsi:typ" +
            "e=\"xsd:string\">HANNYU_KOSU</anyType>\r\n  <anyType xsi:type=\"xsd:string\">HANNYU_TN</anyTy" +
            "pe>\r\n  <anyType xsi:type=\"xsd:string\">HASU_CHOSEI_NM</anyType>\r\n  <anyType xsi:type=\"xsd" +
            ":string\">HOKYU_RT</anyType>\r\n  <anyType xsi:type=\"xsd:string\">HOKYU_RT_UMU_FLG</anyTyp" +
            "e>\r\n  <anyType xsi:type=\"xsd:string\">HONKANSAN_SUCHI</anyType>\r\n  <anyType xsi:type=\"xs" +
            "d:string\">JIDO_SAKUSEI_FLG</anyType>\r\n  <anyType xsi:type=\"xsd:string\">JISHA_KAKE</anyTy" +
            "pe>\r\n  <anyType xsi:type=\"xsd:string\">JURYO</anyType>\r\n  <anyType xsi:type=\"xsd:string\">" +
            "JUZOKU_GYOSU</anyType>\r\n  <anyType xsi:type=\"xsd:string\">KAI_SHUBETSU_KBN</anyType>\r\n  <" +
            "anyType xsi:type=\"xsd:string\">KAIPAGE_FLG</anyType>\r\n  <anyType xsi:type=\"xsd:string\">KAM" +
            "OKU_CD</anyType>\r\n  <anyType xsi:type=\"xsd:string\">KAMOKU_NM</anyType>\r\n  <anyType xsi:ty" +
            "pe=\"xsd:string\">KANKEIGIRI_FLG</anyType>\r\n  <anyType xsi:type=\"xsd:string\">KARAGYO_FLG</a" +
            "nyType>\r\n  <anyType xsi:type=\"xsd:string\">KARI_MEISAI_NO</anyType>\r\n  <anyType xsi:type=" +
            "\"xsd:string\">KARI_UCHIWAKE_NO</anyType>\r\n  <anyType xsi:type=\"xsd:string\">KEI_ATO_NM</a" +
            "nyType>\r\n  <anyType xsi:type=\"xsd:string\">KEI_BIKO</anyType>\r\n  <anyType xsi:type=\"xsd:" +
            "string\">KEI_KBN</anyType>\r\n  <anyType xsi:type=\"xsd:string\">KEI_KBN_NM</anyType>\r\n  <any" +
            "Type xsi:type=\"xsd:string\">KEI_MAE_NM</anyType>\r\n  <anyType xsi:type=\"xsd:string\">KEIHI_R" +
            "T</anyType>\r\n  <anyType xsi:type=\"xsd:string\">KEIHIKOMI_TN</anyType>\r\n  <anyType xsi:type" +
            "=\"xsd:string\">KEISAN_01</anyType>\r\n  <anyType xsi:type=\"xsd:string\">KEISAN_02</anyType>\r" +
            "\n  <anyType xsi:type=\"xsd:string\">KEISAN_03</anyType>\r\n  <anyType xsi:type=\"xsd:string\">K" +
            "EISAN_04</anyType>\r\n  <anyType xsi:type=\"xsd:string\">KEISAN_05</anyType>\r\n  <anyType xsi:" +
            "type=\"xsd:string\">KEISAN_06</anyType>\r\n  <anyType xsi:type=\"xsd:string\">KEISAN_07</anyTyp" +
            "e>\r\n  <anyType xsi:type=\"xsd:string\">KEISAN_08</anyType>\r\n  <anyType xsi:type=\"xsd:string" +
            "\">KEISAN_09</anyType>\r\n  <anyType xsi:type=\"xsd:string\">KEISAN_10</anyType>\r\n  <anyType " +
            "xsi:type=\"xsd:string\">KEISOKU_SU</anyType>\r\n  <anyType xsi:type=\"xsd:string\">KEISOKU_TAN" +
            "I_CD</anyType>\r\n  <anyType xsi:type=\"xsd:string\">KEISOKU_TANI_NM</anyType>\r\n  <anyType xs" +
            "i:type=\"xsd:string\">KG_NM</anyType>\r\n  <anyType xsi:type=\"xsd:string\">KIBO_KAKE_RT</anyTyp" +
            "e>\r\n  <anyType xsi:type=\"xsd:string\">KIBO_TN</anyType>\r\n  <anyType xsi:type=\"xsd:string" +
            "\">KIGO_NM</anyType>\r\n  <anyType xsi:type=\"xsd:string\">KIGO_RENDO_MOTO_TEI_KBN</anyType>\r" +
            "\n  <anyType xsi:type=\"xsd:string\">KIJUN_SU</anyType>\r\n  <anyType xsi:type=\"xsd:string\">KI" +
            "JUN_SU_DISP_FLG</anyType>\r\n  <anyType xsi:type=\"xsd:string\">KIJUN_SU_KEISAN_KBN</anyType>" +
            "\r\n  <anyType xsi:type=\"xsd:string\">KIJUN_SU_TANI_CD</anyType>\r\n  <anyType xsi:type=\"xsd:" +
            "string\">KIJUN_SU_TANI_NM</anyType>\r\n  <anyType xsi:type=\"xsd:string\">KINGAKU</anyType>\r" +
            "\n  <anyType xsi:type=\"xsd:string\">KINGAKU_TAISHOGAI_BUGAKARI_KEISU</anyType>\r\n  <anyType" +
            " xsi:type=\"xsd:string\">KINGAKU_TAISHOGAI_CD</anyType>\r\n  <anyType xsi:type=\"xsd:string\">KI" +
            "NGAKU_TAISHOGAI_NM</anyType>\r\n  <anyType xsi:type=\"xsd:string\">KISO_KASHOSU</anyType>\r\n " +
            " <anyType xsi:type=\"xsd:string\">KISO_SUNPO_1</anyType>\r\n  <anyType xsi:type=\"xsd:string\">K" +
            "ISO_SUNPO_2</anyType>\r\n  <anyType xsi:type=\"xsd:string\">KISO_SUNPO_3</anyType>\r\n  <anyTyp" +
            "e xsi:type=\"xsd:string\">KISO_TN</anyType>\r\n  <anyType xsi:type=\"xsd:string\">KISO_TYPE_KBN" +
            "</anyType>\r\n  <anyType xsi:type=\"xsd:string\">KISO_TYPE_KBN_NM</anyType>\r\n  <anyType xsi:ty" +
            "pe=\"xsd:string\">KOHI_SHUBETSU_CD</anyType>\r\n  <anyType xsi:type=\"xsd:string\">KOKEI</anyTy" +
            "pe>\r\n  <anyType xsi:type=\"xsd:string\">KUMIAWASE_BUZAI_FLG</anyType>\r\n  <anyType xsi:type" +
            "=\"xsd:string\">LINK_CD</anyType>\r\n  <anyType xsi:type=\"xsd:string\">LOGIN_ID</anyType>\r\n  <" +
            "anyType xsi:type=\"xsd:string\">MAKER_CD</anyType>\r\n  <anyType xsi:type=\"xsd:string\">MAKER_M" +
            "OTO_TEIKA_RT</anyType>\r\n  <anyType xsi:type=\"xsd:string\">MAKER_NM</anyType>\r\n  <anyType x" +
            "si:type=\"xsd:string\">MAKER_TEI_TEIKA_RT</anyType>\r\n  <anyType xsi:type=\"xsd:string\">MEISAI_" +
            "KAISO_NO</anyType>\r\n  <anyType xsi:type=\"xsd:string\">MEISAI_KIN_UCHI_KBN</anyType>\r\n  <an" +
            "yType xsi:type=\"xsd:string\">MEISAI_KIN_UCHI_KBN_NM</anyType>\r\n  <anyType xsi:type=\"xsd:str" +
            "ing\">MEISAI_NO</anyType>\r\n  <anyType xsi:type=\"xsd:string\">MEISAI_SU_UCHI_KBN</anyType" +
            ">\r\n  <anyType xsi:type=\"xsd:string\">MEISAI_SU_UCHI_KBN_NM</anyType>\r\n  <anyType xsi:type" +
            "=\"xsd:string\">MEISHO_BUNRUI_CD</anyType>\r\n  <anyType xsi:type=\"xsd:string\">MEISHO_BUNRUI_" +
            "NM</anyType>\r\n  <anyType xsi:type=\"xsd:string\">MEISHO_CD</anyType>\r\n  <anyType xsi:type=" +
            "\"xsd:string\">MITSUMORI_COMMENT</anyType>\r\n  <anyType xsi:type=\"xsd:string\">MOKUHYO_KG</an" +
            "yType>\r\n  <anyType xsi:type=\"xsd:string\">MOTO_TEI_KBN</anyType>\r\n  <anyType xsi:type=\"xs" +
            "d:string\">MST_CHOTATSU_BUNRUI_CD</anyType>\r\n  <anyType xsi:type=\"xsd:string\">MST_HASU_CHO" +
            "SEI_CD</anyType>\r\n  <anyType xsi:type=\"xsd:string\">MST_JURYO</anyType>\r\n  <anyType xsi:ty" +
            "pe=\"xsd:string\">MST_KAI_SHUBETSU_KBN</anyType>\r\n  <anyType xsi:type=\"xsd:string\">MST_KEI_K" +
            "BN</anyType>\r\n  <anyType xsi:type=\"xsd:string\">MST_KIN_HASU_CHOSEI_CD</anyType>\r\n  <anyTy" +
            "pe xsi:type=\"xsd:string\">MST_KOKEI</anyType>\r\n  <anyType xsi:type=\"xsd:string\">MST_KUMIAWAS" +
            "E_BUZAI_FLG</anyType>\r\n  <anyType xsi:type=\"xsd:string\">MST_MEISAI_COMMENT</anyType>\r\n  <a" +
            "nyType xsi:type=\"xsd:string\">MST_MEISAI_COMMENT_2</anyType>\r\n  <anyType xsi:type=\"xsd:stri" +
            "ng\">MST_MEISAI_COMMENT_COLOR</anyType>\r\n  <anyType xsi:type=\"xsd:string\">MST_MEISAI_COMMEN" +
            "T_COLOR_2</anyType>\r\n  <anyType xsi:type=\"xsd:string\">MST_MEISAI_SHUBETSU_KBN</anyType>\r" +
            "\n  <anyType xsi:type=\"xsd:string\">MST_MEISHO_BUNRUI_CD</anyType>\r\n  <anyType xsi:type=\"xsd" +
            ":string\">MST_SEKO_NM</anyType>\r\n  <anyType xsi:type=\"xsd:string\">MST_SHUCHO</anyType>\r\n " +
            " <anyType xsi:type=\"xsd:string\">MST_SHUKEI_1_CODE_TXT</anyType>\r\n  <anyType xsi:type=\"xsd:" +
            "string\">MST_SHUKEI_10_CODE_TXT</anyType>\r\n  <anyType xsi:type=\"xsd:string\">MST_SHUKEI_2_C" +
            "ODE_TXT</anyType>\r\n  <anyType xsi:type=\"xsd:string\">MST_SHUKEI_3_CODE_TXT</anyType>\r\n  <a" +
            "nyType xsi:type=\"xsd:string\">MST_SHUKEI_4_CODE_TXT</anyType>\r\n  <anyType xsi:type=\"xsd:stri" +
            "ng\">MST_SHUKEI_5_CODE_TXT</anyType>\r\n  <anyType xsi:type=\"xsd:string\">MST_SHUKEI_6_CODE_TX" +
            "T</anyType>\r\n  <anyType xsi:type=\"xsd:string\">MST_SHUKEI_7_CODE_TXT</anyType>\r\n  <anyType" +
            " xsi:type=\"xsd:string\">MST_SHUKEI_8_CODE_TXT</anyType>\r\n  <anyType xsi:type=\"xsd:string\">MS" +
            "T_SHUKEI_9_CODE_TXT</anyType>\r\n  <anyType xsi:type=\"xsd:string\">MST_SOZAI_KIKI_KBN</anyType" +
            ">\r\n  <anyType xsi:type=\"xsd:string\">MST_TANI_CD</anyType>\r\n  <anyType xsi:type=\"xsd:string" +
            "\">MST_TANI_NM</anyType>\r\n  <anyType xsi:type=\"xsd:string\">MST_TEI_KAKERITSU_CD</anyType>\r" +
            "\n  <anyType xsi:type=\"xsd:string\">MST_TEKIYO_KAISHI_KBN</anyType>\r\n  <anyType xsi:type=\"xsd" +
            ":string\">MST_UCHIWAKE_NM</anyType>\r\n  <anyType xsi:type=\"xsd:string\">MST_UCHIWAKE_SU_UCHI" +
            "_KBN</anyType>\r\n  <anyType xsi:type=\"xsd:string\">MST_YOTO_NM</anyType>\r\n  <anyType xsi:typ" +
            "e=\"xsd:string\">NAIGAI_KBN</anyType>\r\n  <anyType xsi:type=\"xsd:string\">NAIGAI_KBN_NM</anyT" +
            "ype>\r\n  <anyType xsi:type=\"xsd:string\">NAME</anyType>\r\n  <anyType xsi:type=\"xsd:string\">" +
            "NEBIKI_KG</anyType>\r\n  <anyType xsi:type=\"xsd:string\">NM_RENDO_MOTO_TEI_KBN</anyType>\r\n  <" +
            "anyType xsi:type=\"xsd:string\">NOBEYUKA_MENSEKI</anyType>\r\n  <anyType xsi:type=\"xsd:string" +
            "\">OYA_KARI_MEISAI_NO</anyType>\r\n  <anyType xsi:type=\"xsd:string\">OYA_KARI_UCHIWAKE_NO</anyT" +
            "ype>\r\n  <anyType xsi:type=\"xsd:string\">OYA_MEISAI_NO</anyType>\r\n  <anyType xsi:type=\"xsd:" +
            "string\">OYA_UCHIWAKE_NO</anyType>\r\n  <anyType xsi:type=\"xsd:string\">PRINT_AUTOKIGO_SKIP_F" +
            "LG</anyType>\r\n  <anyType xsi:type=\"xsd:string\">PRT_KINTOWARI_KBN</anyType>\r\n  <anyType xsi" +
            ":type=\"xsd:string\">ROMU_TANKA_RT</anyType>\r\n  <anyType xsi:type=\"xsd:string\">SAI_HIHYOJI_F" +
            "LG</anyType>\r\n  <anyType xsi:type=\"xsd:string\">SAIMOKU_CD</anyType>\r\n  <anyType xsi:type=\"" +
            "xsd:string\">SAIMOKU_NM</anyType>\r\n  <anyType xsi:type=\"xsd:string\">SAIYOGYOSHA_KBN</anyTyp" +
            "e>\r\n  <anyType xsi:type=\"xsd:string\">SATEI_KAKE_RT</anyType>\r\n  <anyType xsi:type=\"xsd:s" +
            "tring\">SATEI_TN</anyType>\r\n  <anyType xsi:type=\"xsd:string\">SEKEI_SU</anyType>\r\n  <anyTy" +
            "pe xsi:type=\"xsd:string\">SEKEI_SU_KEISANSHIKI</anyType>\r\n  <anyType xsi:type=\"xsd:string\">S" +
            "EKEI_SU_SHOSU_KETA</anyType>\r\n  <anyType xsi:type=\"xsd:string\">SEKO_CD</anyType>\r\n  <anyTyp" +
            "e xsi:type=\"xsd:string\">SEKO_NM</anyType>\r\n  <anyType xsi:type=\"xsd:string\">SETSUBI_IKATSU" +
            "_DT</anyType>\r\n  <anyType xsi:type=\"xsd:string\">SHIAGE_LIST_CD</anyType>\r\n  <anyType xsi:ty" +
            "pe=\"xsd:string\">SHIWAKE_1</anyType>\r\n  <anyType xsi:type=\"xsd:string\">SHIWAKE_2</anyType>\r" +
            "\n  <anyType xsi:type=\"xsd:string\">SHOHIZEI_FLG</anyType>\r\n  <anyType xsi:type=\"xsd:string\">S" +
            "HUBETSU_KBN</anyType>\r\n  <anyType xsi:type=\"xsd:string\">SHUBETSU_KBN_NM</anyType>\r\n  <anyTy" +
            "pe xsi:type=\"xsd:string\">SHUCHO</anyType>\r\n  <anyType xsi:type=\"xsd:string\">SHUKEI_1_CODE_" +
            "TXT</anyType>\r\n  <anyType xsi:type=\"xsd:string\">SHUKEI_10_CODE_TXT</anyType>\r\n  <anyType x" +
            "si:type=\"xsd:string\">SHUKEI_2_CODE_TXT</anyType>\r\n  <anyType xsi:type=\"xsd:string\">SHUKEI_3" +
            "_CODE_TXT</anyType>\r\n  <anyType xsi:type=\"xsd:string\">SHUKEI_4_CODE_TXT</anyType>\r\n  <any" +
            "Type xsi:type=\"xsd:string\">SHUKEI_5_CODE_TXT</anyType>\r\n  <anyType xsi:type=\"xsd:string\">SH" +
            "UKEI_6_CODE_TXT</anyType>\r\n  <anyType xsi:type=\"xsd:string\">SHUKEI_7_CODE_TXT</anyType>\r\n " +
            " <anyType xsi:type=\"xsd:string\">SHUKEI_8_CODE_TXT</anyType>\r\n  <anyType xsi:type=\"xsd:strin" +
            "g\">SHUKEI_9_CODE_TXT</anyType>\r\n  <anyType xsi:type=\"xsd:string\">SHUMOKU_CD</anyType>\r\n " +
            " <anyType xsi:type=\"xsd:string\">SHUMOKU_NM</anyType>\r\n  <anyType xsi:type=\"xsd:string\">SLE" +
            "EVE_UMU_FLG</anyType>\r\n  <anyType xsi:type=\"xsd:string\">SOZAI_KIKI_KBN</anyType>\r\n  <anyTy" +
            "pe xsi:type=\"xsd:string\">SOZAI_KIKI_KBN_NM</anyType>\r\n  <anyType xsi:type=\"xsd:string\">STATU" +
            "S_KBN</anyType>\r\n  <anyType xsi:type=\"xsd:string\">SU_KEISANSHIKI</anyType>\r\n  <anyType xsi:" +
            "type=\"xsd:string\">SU_RENDO_MOTO_TEI_KBN</anyType>\r\n  <anyType xsi:type=\"xsd:string\">SU_RT</a" +
            "nyType>\r\n  <anyType xsi:type=\"xsd:string\">SU_SHOSU_KETA</anyType>\r\n  <anyType xsi:type=\"x" +
            "sd:string\">SUCHI_1</anyType>\r\n  <anyType xsi:type=\"xsd:string\">SUCHI_1_NM</anyType>\r\n  <an" +
            "yType xsi:type=\"xsd:string\">SUCHI_2</anyType>\r\n  <anyType xsi:type=\"xsd:string\">SUCHI_2_NM<" +
            "/anyType>\r\n  <anyType xsi:type=\"xsd:string\">SUCHI_3</anyType>\r\n  <anyType xsi:type=\"xsd:" +
            "string\">SUCHI_3_NM</anyType>\r\n  <anyType xsi:type=\"xsd:string\">SUCHI_4</anyType>\r\n  <anyT" +
            "ype xsi:type=\"xsd:string\">SUCHI_4_NM</anyType>\r\n  <anyType xsi:type=\"xsd:string\">SUCHI_5</" +
            "anyType>\r\n  <anyType xsi:type=\"xsd:string\">SUCHI_5_NM</anyType>\r\n  <anyType xsi:type=\"xsd" +
            ":string\">SUNPO_1</anyType>\r\n  <anyType xsi:type=\"xsd:string\">SUNPO_2</anyType>\r\n  <anyType" +
            " xsi:type=\"xsd:string\">SUNPO_3</anyType>\r\n  <anyType xsi:type=\"xsd:string\">SURYO</anyType>\r" +
            "\n  <anyType xsi:type=\"xsd:string\">SURYO_KETA_KBN</anyType>\r\n  <anyType xsi:type=\"xsd:string" +
            "\">TANI_CD</anyType>\r\n  <anyType xsi:type=\"xsd:string\">TANI_NM</anyType>\r\n  <anyType xsi:ty" +
            "pe=\"xsd:string\">TANI_RENDO_MOTO_TEI_KBN</anyType>\r\n  <anyType xsi:type=\"xsd:string\">TANKA</" +
            "anyType>\r\n  <anyType xsi:type=\"xsd:string\">TANKA_NM</anyType>\r\n  <anyType xsi:type=\"xsd:s" +
            "tring\">TEI_KAKERITSU_CD</anyType>\r\n  <anyType xsi:type=\"xsd:string\">TEI_KAKERITSU_NM</any" +
            "Type>\r\n  <anyType xsi:type=\"xsd:string\">TEIKA_KG</anyType>\r\n  <anyType xsi:type=\"xsd:str" +
            "ing\">TEIKA_RT</anyType>\r\n  <anyType xsi:type=\"xsd:string\">TEKI_RENDO_MOTO_TEI_KBN</anyTyp" +
            "e>\r\n  <anyType xsi:type=\"xsd:string\">TEKIYO_CD</anyType>\r\n  <anyType xsi:type=\"xsd:strin" +
            "g\">TEKIYO_KAISHI_KBN</anyType>\r\n  <anyType xsi:type=\"xsd:string\">TEKIYO_NM</anyType>\r\n  <" +
            "anyType xsi:type=\"xsd:string\">TN_KEISANSHIKI</anyType>\r\n  <anyType xsi:type=\"xsd:string\">T" +
            "N_RENDO_MOTO_TEI_KBN</anyType>\r\n  <anyType xsi:type=\"xsd:string\">TN_RT</anyType>\r\n  <anyType" +
            " xsi:type=\"xsd:string\">TN_SHOSU_KETA</anyType>\r\n  <anyType xsi:type=\"xsd:string\">TORIKOMI_GA" +
            "IBU_BUZAI_CD</anyType>\r\n  <anyType xsi:type=\"xsd:string\">TORIKOMI_GAIBU_SYSTEM_KBN</anyType" +
            ">\r\n  <anyType xsi:type=\"xsd:string\">UCHIBARI_KBN</anyType>\r\n  <anyType xsi:type=\"xsd:strin" +
            "g\">UCHIBARI_KBN_NM</anyType>\r\n  <anyType xsi:type=\"xsd:string\">UCHIWAKE_KIGO_KBN</anyType>\r" +
            "\n  <anyType xsi:type=\"xsd:string\">UCHIWAKE_KIN_UCHI_KBN</anyType>\r\n  <anyType xsi:type=\"xsd" +
            ":string\">UCHIWAKE_NM_PATH</anyType>\r\n  <anyType xsi:type=\"xsd:string\">UCHIWAKE_NO</anyType" +
            ">\r\n  <anyType xsi:type=\"xsd:string\">UCHIWAKE_SU_UCHI_KBN</anyType>\r\n  <anyType xsi:type=\"xsd" +
            ":string\">UCHIWAKE_SU_UCHI_KBN_NM</anyType>\r\n  <anyType xsi:type=\"xsd:string\">UPDATE_CD</anyT" +
            "ype>\r\n  <anyType xsi:type=\"xsd:string\">UPDATE_DT</anyType>\r\n  <anyType xsi:type=\"xsd:stri" +
            "ng\">UPDATE_LOGIN_ID</anyType>\r\n  <anyType xsi:type=\"xsd:string\">UPDATE_PG</anyType>\r\n  <" +
            "anyType xsi:type=\"xsd:string\">USER_CODE1_TXT</anyType>\r\n  <anyType xsi:type=\"xsd:string\">U" +
            "SER_CODE2_TXT</anyType>\r\n  <anyType xsi:type=\"xsd:string\">USER_CODE3_TXT</anyType>\r\n  <any" +
            "Type xsi:type=\"xsd:string\">USER_CODE4_TXT</anyType>\r\n  <anyType xsi:type=\"xsd:string\">USER" +
            "_CODE5_TXT</anyType>\r\n  <anyType xsi:type=\"xsd:string\">USER_DISP_NO</anyType>\r\n  <anyType " +
            "xsi:type=\"xsd:string\">YAKAN_CD</anyType>\r\n  <anyType xsi:type=\"xsd:string\">YAKAN_NM</anyTy" +
            "pe>\r\n  <anyType xsi:type=\"xsd:string\">YAKAN_WARIMASHI_RT</anyType>\r\n  <anyType xsi:type=\"" +
            "xsd:string\">YOBI_1</anyType>\r\n  <anyType xsi:type=\"xsd:string\">YOBI_2</anyType>\r\n  <anyTyp" +
            "e xsi:type=\"xsd:string\">YOBI_3</anyType>\r\n  <anyType xsi:type=\"xsd:string\">YOBI_4</anyType" +
            ">\r\n  <anyType xsi:type=\"xsd:string\">YOBI_5</anyType>\r\n  <anyType xsi:type=\"xsd:string\">YOB" +
            "I_6</anyType>\r\n  <anyType xsi:type=\"xsd:string\">YOBI_7</anyType>\r\n  <anyType xsi:type=\"xsd" +
            ":string\">YOBI_8</anyType>\r\n  <anyType xsi:type=\"xsd:string\">YOBI_9</anyType>\r\n  <anyType x" +
            "si:type=\"xsd:string\">YOBI_10</anyType>\r\n  <anyType xsi:type=\"xsd:string\">YOBI_11</anyType>" +
            "\r\n  <anyType xsi:type=\"xsd:string\">YOBI_12</anyType>\r\n  <anyType xsi:type=\"xsd:string\">YO" +
            "BI_13</anyType>\r\n  <anyType xsi:type=\"xsd:string\">YOBI_14</anyType>\r\n  <anyType xsi:type=" +
            "\"xsd:string\">YOBI_15</anyType>\r\n  <anyType xsi:type=\"xsd:string\">YOBI_16</anyType>\r\n  <an" +
            "yType xsi:type=\"xsd:string\">YOBI_17</anyType>\r\n  <anyType xsi:type=\"xsd:string\">YOBI_18</a" +
            "nyType>\r\n  <anyType xsi:type=\"xsd:string\">YOBI_19</anyType>\r\n  <anyType xsi:type=\"xsd:st" +
            "ring\">YOBI_20</anyType>\r\n  <anyType xsi:type=\"xsd:string\">YOTO_CD</anyType>\r\n  <anyType x" +
            "si:type=\"xsd:string\">YOTO_NM</anyType>\r\n  <anyType xsi:type=\"xsd:string\">ZOKUSEI_KBN</anyT" +
            "ype>\r\n  <anyType xsi:type=\"xsd:string\">ZOKUSEI_KBN_NM</anyType>\r\n  <anyType xsi:type=\"xsd" +
            ":string\">HOTEI_TSUBO_TN</anyType>\r\n  <anyType xsi:type=\"xsd:string\">SEKO_TSUBO_TN</anyTyp" +
            "e>\r\n  <anyType xsi:type=\"xsd:string\">SAGAKU</anyType>\r\n  <anyType xsi:type=\"xsd:string\">" +
            "SHITAMI_MEISAI_KBN</anyType>\r\n  <anyType xsi:type=\"xsd:string\">SU_MARUME_SHOSU_KETA_KBN</an" +
            "yType>\r\n  <anyType xsi:type=\"xsd:string\">SU_MARUME_KBN</anyType>\r\n  <anyType xsi:type=\"x" +
            "sd:string\">TN_HASU_CHOSEI_CD</anyType>\r\n  <anyType xsi:type=\"xsd:string\">KIN_HASU_CHOSEI_C" +
            "D</anyType>\r\n  <anyType xsi:type=\"xsd:string\">TORIKOMI_BUGAKARI</anyType>\r\n  <anyType xsi:t" +
            "ype=\"xsd:string\">TORIKOMI_KOSU_SHUBETSU_CD</anyType>\r\n  <anyType xsi:type=\"xsd:string\">TORIK" +
            "OMI_TEI_KAKERITSU_CD</anyType>\r\n  <anyType xsi:type=\"xsd:string\">TORIKOMI_BIKO_2</anyType>\r" +
            "\n  <anyType xsi:type=\"xsd:string\">TORIKOMI_BIKO_3</anyType>\r\n  <anyType xsi:type=\"xsd:string" +
            "\">KOSU_SHUBETSU_CD</anyType>\r\n  <anyType xsi:type=\"xsd:string\">UCHI_TN_KOTEI_FLG</anyType>" +
            "\r\n  <anyType xsi:type=\"xsd:string\">MEI_TN_KOTEI_FLG</anyType>\r\n  <anyType xsi:type=\"xsd:s" +
            "tring\">KEISAN_KEIHI_RT</anyType>\r\n  <anyType xsi:type=\"xsd:string\">SEKISAN_BIKO</anyType" +
            ">\r\n  <anyType xsi:type=\"xsd:string\">GYOSHA_NM</anyType>\r\n  <anyType xsi:type=\"xsd:string" +
            "\">SATEI_RITSU</anyType>\r\n  <anyType xsi:type=\"xsd:string\">KIHI_RITSU</anyType>\r\n  <anyTy" +
            "pe xsi:type=\"xsd:string\">GYOSHA_TN_DALRIVO</anyType>\r\n  <anyType xsi:type=\"xsd:string\">KEIHIKO" +
            "MI_TN_DALRIVO</anyType>\r\n</ArrayOfAnyType>")]
        public global::System.Collections.ArrayList DEF_SPREAD_COLUMN {
            get {
                return ((global::System.Collections.ArrayList)(this["DEF_SPREAD_COLUMN"]));
            }
        }
        
    }
}
