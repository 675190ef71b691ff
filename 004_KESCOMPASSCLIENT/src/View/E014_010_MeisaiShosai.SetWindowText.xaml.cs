/*
 * Gives the detail window its visible wording by overriding setWindowText from E000_MitWindow, so
 * every caption comes from resources rather than literal text in this code. The method runs
 * straight through once. It copies strings from the Resource.Display table into the window title
 * and into the Content or Header of each named control, section by section: common detail fields,
 * two parallel item blocks, equipment, material transport, machine foundation, automatic-creation
 * details, other settings, external import, the code list, and finally the navigation and dialog
 * buttons. A few captions are first passed through CaptionChangeUtility.CaptionChange, and its
 * return value is what appears. Nothing is read or kept besides these assignments, so apart from
 * what CaptionChange returns, calling the method again rewrites the same text.
 */
using System.Windows;
using System.Windows.Media.Animation;
using System.Windows.Media.Effects;
using K_ESCOMPASS_CLIENT.Model;
using K_ESCOMPASS_CLIENT.Common;
using K_ESCOMPASS_CLIENT.Utility;
using Microsoft.Win32;

namespace K_ESCOMPASS_CLIENT.View
{
    /// <summary>
    /// E014_MeisaiShosai.xaml の相互作用ロジック
    /// </summary>
    public partial class E014_010_MeisaiShosai : E000_MitWindow
    {
        #region overrideメソッド
        /// <summary>
        /// リソースから文言取得
        /// </summary>
        public override void setWindowText()
        {
            // ウィンドウ見出し
            this.Title = Resource.Display.WIN_E014_010;

            // 明細共通部
            baseMeisaiNM.Content = Resource.Display.TXT_MEISAI_NM; // 明細名
            // Elements that carry a heading of their own, like this one, receive their text
            // through Header rather than Content. On a headered control, writing to Content
            // instead would replace the controls placed inside it rather than its title.
            zenpan.Header = Resource.Display.TXT_ZENPAN;           // 前版
            meisaiZokusei.Content = Resource.Display.TXT_MEISAI_ZOKUSEI_KBN; // 明細属性区分
            meisaishubetsu.Content = Resource.Display.TXT_MEISAI_SHUBETSU; // 明細種別
            keiLevel.Content = Resource.Display.TXT_HYOJYUN_KAMOKU;  // 標準科目
            linqCD.Content = Resource.Display.TXT_LINQ_CD;           // LINQコード
            shumoku.Content = Resource.Display.TXT_SHUMOKU;           // 種目
            kamoku.Content = Resource.Display.TXT_KAMOKU;             // 科目
            saimoku.Content = Resource.Display.TXT_SAIMOKU;           // 細目
            // The fields ending in 1 form one complete item block, and those ending in 2 form a
            // second block with the same labels. Both blocks take identical resource keys, so a
            // label added or renamed in one block normally needs the matching change in the other.
            kigo1.Content = Resource.Display.TXT_SIGN;               // 記号
            haijyoUmu1.Content = Resource.Display.TXT_HAIJOUMU;      // 廃除有無
            haijyo1.Content = Resource.Display.TXT_IT_HIRA;          // 廃除
            notHaijyo1.Content = Resource.Display.TXT_NOTHING;       // 非廃除
            meisho1.Content = Resource.Display.TXT_NAME;             // 名称
            tekiyo1.Content = Resource.Display.TXT_SUMMARY;           // 摘要
            biko1.Content = Resource.Display.TXT_REMARKS;             // 備考
            // taniSuryo1 and tankaKingaku1 below are the headings of the unit/quantity and
            // unit-price/amount areas, which is why they use Header while the labels inside them
            // use Content.
            taniSuryo1.Header = Resource.Display.TXT_TANI_SURYO;     // 単位数量
            tani1.Content = Resource.Display.TXT_TANI;             // 単位
            suryo1.Content = Resource.Display.TXT_NUM;             // 数量
            // TXT_FORMULA is shared by this label, kgKeisanShiki1, the block-2 formula labels and
            // ikatsuNM, and BTN_HANEI is shared by all the apply buttons. Changing either resource
            // string therefore changes every one of those captions at once.
            suryoKeisanShiki1.Content = Resource.Display.TXT_FORMULA;// 数量算出式
            suKeisanHanei1.Content = Resource.Display.BTN_HANEI;      // 反映
            meisaiSuryoKbn1.Content = Resource.Display.TXT_MEISAI_SURYO_KBN; // 明細数量区分
            // Multiplication and percent signs are separate labels filled from
            // TXT_SIGN_MULTIPICATION or TXT_PERCENT. The key is spelled as shown and must match
            // the member name on Resource.Display, or this line will not compile.
            suryoKakeruKigo1.Content = Resource.Display.TXT_SIGN_MULTIPICATION; // 数量掛け記号
            suryoPercent1.Content = Resource.Display.TXT_PERCENT;  // パーセント記号
            hokyuKakeruKigo1.Content = Resource.Display.TXT_SIGN_MULTIPICATION; //  補給率掛け記号
            hokyuritsu1.Content = Resource.Display.TXT_HOKYURITSU;    // 補給率
            hokyuritsuPercent1.Content = Resource.Display.TXT_PERCENT;//  補給率パーセント記号
            tankaKingaku1.Header = Resource.Display.TXT_TANKA_KINGAKU; // 単価金額
            tanka1.Content = Resource.Display.TXT_TANKA;             // 単価
            kingaku1.Content = Resource.Display.TXT_KINGAKU;           // 金額
            meisaiTankaKbn1.Content = Resource.Display.TXT_TANKA_KBN;//  明細単価区分
            teikaKakeruKigo1.Content = Resource.Display.TXT_SIGN_MULTIPICATION;//  定価の掛け記号
            teikaPercent1.Content = Resource.Display.TXT_PERCENT;     //  定価のパーセント記号
            kingakuKakeruKigo1.Content = Resource.Display.TXT_SIGN_MULTIPICATION;//  金額の掛け記号
            kingakuPercent1.Content = Resource.Display.TXT_PERCENT;   //  金額のパーセント記号
            kgKeisanShiki1.Content = Resource.Display.TXT_FORMULA;     // 金額計算式
            kgKeisanHanei1.Content = Resource.Display.BTN_HANEI;       // 反映
            kosuKeisu1.Content = Resource.Display.TXT_KOSU_KEISU;     // 歩数（係数）
            
            // From here to kosuKeisu2 the sequence repeats the first block one for one. Comparing
            // the two lists side by side shows at once whether a label is set in one block but
            // missed in the other.
            kigo2.Content = Resource.Display.TXT_SIGN; // 記号
            haijyoUmu2.Content = Resource.Display.TXT_HAIJOUMU; // 廃除有無
            haijyo2.Content = Resource.Display.TXT_IT_HIRA; // 廃除
            notHaijyo2.Content = Resource.Display.TXT_NOTHING; // 非廃除
            meisho2.Content = Resource.Display.TXT_NAME; // 名称
            tekiyo2.Content = Resource.Display.TXT_SUMMARY; // 摘要
            biko2.Content = Resource.Display.TXT_REMARKS; // 備考
            taniSuryo2.Header = Resource.Display.TXT_TANI_SURYO; // 単位数量
            tani2.Content = Resource.Display.TXT_TANI; // 単位
            suryo2.Content = Resource.Display.TXT_NUM; // 数量
            suryoKeisanShiki2.Content = Resource.Display.TXT_FORMULA; // 数量算出式
            suKeisanHanei2.Content = Resource.Display.BTN_HANEI; // 反映
            meisaiSuryoKbn2.Content = Resource.Display.TXT_MEISAI_SURYO_KBN; // 明細数量区分
            suryoKakeruKigo2.Content = Resource.Display.TXT_SIGN_MULTIPICATION; // 数量掛け記号
            suryoPercent2.Content = Resource.Display.TXT_PERCENT; // パーセント記号
            hokyuKakeruKigo2.Content = Resource.Display.TXT_SIGN_MULTIPICATION; // 補給率掛け記号
            hokyuritsu2.Content = Resource.Display.TXT_HOKYURITSU; // 補給率
            hokyuritsuPercent2.Content = Resource.Display.TXT_PERCENT; // 補給率パーセント記号
            tankaKingaku2.Header = Resource.Display.TXT_TANKA_KINGAKU; // 単価金額
            tanka2.Content = Resource.Display.TXT_TANKA; // 単価
            kingaku2.Content = Resource.Display.TXT_KINGAKU; // 金額
            meisaiTankaKbn2.Content = Resource.Display.TXT_TANKA_KBN; // 明細単価区分
            teikaKakeruKigo2.Content = Resource.Display.TXT_SIGN_MULTIPICATION; // 定価の掛け記号
            teikaPercent2.Content = Resource.Display.TXT_PERCENT; // 定価のパーセント記号
            kingakuKakeruKigo2.Content = Resource.Display.TXT_SIGN_MULTIPICATION; // 金額の掛け記号
            kingakuPercent2.Content = Resource.Display.TXT_PERCENT; // 金額のパーセント記号
            kgKeisanShiki2.Content = Resource.Display.TXT_FORMULA; // 金額計算式
            kgKeisanHanei2.Content = Resource.Display.BTN_HANEI; // 反映
            kosuKeisu2.Content = Resource.Display.TXT_KOSU_KEISU; // 歩数（係数）

            // 器具汎用、材料運搬、機械
            makerName.Content = Resource.Display.TXT_MAKER_NAME; // メーカー名

            // 器具汎用
            teiTeikaKakeritsu.Content = CaptionChangeUtility.CaptionChange(8650, 11, Resource.Display.TXT_TEI_TEIKA_KAKERISTU); // 提出定価割掛率
            percent3.Content = Resource.Display.TXT_PERCENT; // パーセント記号
            // Like teiTeikaKakeritsu above, this rate label does not take the resource text
            // directly. The text is handed to CaptionChangeUtility.CaptionChange together with
            // 8650 and 11, and whatever that call returns becomes the caption. Other calls in this
            // method pass different number pairs, so the arguments belong to each caption
            // individually.
            motoTeikaKakeritsu.Content = CaptionChangeUtility.CaptionChange(8650, 11, Resource.Display.TXT_MOTO_TEIKA_KAKERISTU); // 元請定価割掛率
            percent5.Content = Resource.Display.TXT_PERCENT; // パーセント記号
            kikiHanyuGroup.Header = Resource.Display.TXT_KIKI_HANYU; // 器具・搬入据付費
            kikiJyuryo.Content = Resource.Display.TXT_KIKI_JYURYO; // 器具重量　等
            hanyuTon.Content = Resource.Display.TXT_TANI_TON; // tまたは台
            hanyuTanka.Content = Resource.Display.TXT_HANYU_TANKA; // 単価
            hanyuKosu.Content = Resource.Display.TXT_EMPLACEMENT_COST; // 搬入据付費

            // 材料運搬
            zairyoSunpoGroup.Header = Resource.Display.TXT_ZAIRYO_SUNPO; // 材料寸法（ｍｍ）
            // Both multiplication signs between the material dimensions use the same resource key.
            // In this section only the group heading and the two signs receive text.
            zairyoKakeru1.Content = Resource.Display.TXT_SIGN_MULTIPICATION; // 掛け記号
            zairyoKakeru2.Content = Resource.Display.TXT_SIGN_MULTIPICATION; // 掛け記号

            // 機械
            kisoGroup.Header = Resource.Display.TXT_KISO; // 機械基礎
            kisoType.Content = Resource.Display.TXT_KISO_TYPE; // タイプ
            kisoTanka.Content = Resource.Display.TXT_KISO_TANKA; // 単価
            kisoKasho.Content = Resource.Display.TXT_KISO_KASHOSU; // 箇所数
            kisoSunpo.Content = Resource.Display.TXT_KISO_SUNPO; // 基礎寸法
            // The foundation size is built from separate labels: a letter, a sign, a letter, a
            // sign, a letter. Each assignment is independent, so their order in this method has no
            // effect on the screen.
            kisoWidth.Content = Resource.Display.TXT_KIGO_W; // W
            kisoKakeru1.Content = Resource.Display.TXT_SIGN_MULTIPICATION; // 掛け算記号
            kisoL.Content = Resource.Display.TXT_KIGO_L; // L
            kisoKakeru2.Content = Resource.Display.TXT_SIGN_MULTIPICATION; // 掛け算記号
            kisoH.Content = Resource.Display.TXT_KIGO_H; // H
            kisoTaiseki.Content = Resource.Display.TXT_KISO_TAISEKI; // 体積
            tenJoKaiko.Content = Resource.Display.TXT_TENJO_KAIKO_SHUCHO; // 天上開口周長
            haikanJuryo.Content = Resource.Display.TXT_HAIKAN_JURYO; // 配管重量
            kokei.Content = Resource.Display.TXT_KOKEI; // 計

            // 自動作成詳細
            ishikiShosaiTab.Header = Resource.Display.TXT_JIDO_SAKUSEI_SHOSAI; // 自動作成詳細
            // zenpanGroup reuses TXT_ZENPAN, the same key as zenpan in the common section, so both
            // headings always show identical text.
            zenpanGroup.Header = Resource.Display.TXT_ZENPAN; // 前版
            sozaiKikiLabel.Content = Resource.Display.TXT_SOZAIKIKI_KBN; // 材機区分
            meishoBunrui.Content = Resource.Display.TXT_MEISHO_BUNRUI; // 名称分類
            meishoBunruiSelect.Content = Resource.Display.TXT_SENTAKU; // 選択
            tsugiteSetsubiGroup.Header = Resource.Display.TXT_TSUGITE_HUZOKUHIN_KANKEI; // 継手及び附属設備関係
            yotoKubunLabel1.Content = Resource.Display.TXT_YOTO_KBN; // 用途
            uchibariKubunLabel1.Content = Resource.Display.TXT_UCHIBARI_KBN; // 打歩
            sekoKubunLabel1.Content = Resource.Display.TXT_SEKO_KBN; // 施工
            yakanKubunLabel1.Content = Resource.Display.TXT_YAKAN_KBN; // 夜間
            yakanKubunPercent.Content = Resource.Display.TXT_PERCENT; // パーセント記号
            danNetsuLabel.Content = Resource.Display.TXT_DANETSUZAI; // 断熱材

            // The insulation and coating rows reuse the generic TXT_TANI and TXT_TANKA keys
            // already used by tani1, tanka1 and their block-2 counterparts, rather than having
            // keys of their own.
            danNetsuTaniLabel.Content = Resource.Display.TXT_TANI; // 単位
            danNetsuTankaLabel.Content = Resource.Display.TXT_TANKA; // 単価
            tosoLabel.Content = Resource.Display.TXT_TOSOZAI; // 塗装材
            tosoTaniLabel.Content = Resource.Display.TXT_TANI; // 単位
            tosoTankaLabel.Content = Resource.Display.TXT_TANKA; // 単価
            kosuGroup.Header = Resource.Display.TXT_KOHI_KANREN; // 工費関連
            // These six cost-related captions are set through Header, unlike the labels around
            // them, so each of these elements takes a heading value rather than plain content.
            kohiMeisho.Header = Resource.Display.TXT_KOHI_NM_1; // 工費名称
            kosushubetsu.Header = Resource.Display.TXT_KOSU_SHUBETSU_1; // 工数種別
            bugakari.Header = Resource.Display.TXT_BUGAKARI; // 歩掛
            romuTanka.Header = Resource.Display.TXT_ROMUTANKA_1; // 労務単価
            kohikingaku.Header = Resource.Display.TXT_KOHI_KG; // 工費金額
            kosukei.Header = Resource.Display.TXT_KOSU_KEI_1; // 工数計

            kohiGokei.Content = Resource.Display.TXT_KOHI_GOKEI; // 工費計

            ikatsuNM.Content = Resource.Display.TXT_FORMULA; // 算出式
            motoDataKin.Content = Resource.Display.TXT_MOTO_DATA_KG; // 元データ金額
            ishikiNM.Content = Resource.Display.TXT_MEISHO; // 名称
            ishikiKakeritu.Content = Resource.Display.TXT_RATE; // 割掛率
            ishikiKin.Content = Resource.Display.TXT_KINGAKU; // 金額
            // hukugo through setsubiSumLabel spell out the composite price as an equation made of
            // labels: composite price, equals, single unit price, plus, labour total, plus,
            // miscellaneous total. Only the captions are set here; no values are computed.
            hukugo.Content = Resource.Display.TXT_HUKUGO_SHOSHIKI_KUBUN; // 複合諸式区分
            sekeiSuryo.Content = Resource.Display.TXT_SEKEI_SU; // 施工数量
            caseHukugoLabel.Content = Resource.Display.TXT_HUKUGOSHI_CASE; // 複合諸式Cage
            teshutsuTankaLabel.Content = Resource.Display.TXT_FUKUGO_TANKA; // 複合単価
            equalLabel.Content = Resource.Display.TXT_SIGN_EQUAL; // 記号
            tanitsuTankaLabel.Content = Resource.Display.TXT_TANITSU_TANKA; // 単位単価
            plusLabel1.Content = Resource.Display.TXT_SIGN_PLUS; // 記号
            kohiSumLabel.Content = Resource.Display.TXT_KOHI_KEI; // 工費計
            plusLabel2.Content = Resource.Display.TXT_SIGN_PLUS; // 記号
            setsubiSumLabel.Content = Resource.Display.TXT_ISHIKIMONO_KEI; // 諸式物計

            // その他
            etcTab.Header = Resource.Display.TXT_COMMENT_ETC; // その他（コメント等）
            meisaiCommentGroup.Header = Resource.Display.TXT_DETAIL_COMMENT; // 明細別コメント
            meisaiShiwakeLabel.Content = Resource.Display.TXT_DETAIL_SHIWAKE; // 明細仕訳
            // comment1Color and comment2Color share the TXT_SPACE key, so any change to that
            // resource affects both colour labels together.
            comment1Color.Content = Resource.Display.TXT_SPACE; // スペース
            comment1.Content = Resource.Display.TXT_COMMENT1; // コメント1
            comment1Clear.Content = Resource.Display.BTN_CLEAR; // クリア
            comment2Color.Content = Resource.Display.TXT_SPACE; // スペース
            comment2.Content = Resource.Display.TXT_COMMENT2; // コメント2
            comment2Clear.Content = Resource.Display.BTN_CLEAR; // クリア
            suchiGroup.Header = Resource.Display.TXT_SUCHI; // 図面の数値あて方関連
            number1.Content = Resource.Display.TXT_SUCHI_1; // 図面指示
            number2.Content = Resource.Display.TXT_SUCHI_2; // 現場引渡し（ｔＬ）
            number3.Content = Resource.Display.TXT_SUCHI_3; // 現場他器具取合い
            // number4 and number5 follow the same numbered key pattern as the three above. Their
            // text comes solely from TXT_SUCHI_4 and TXT_SUCHI_5, with no literal fallback.
            number4.Content = Resource.Display.TXT_SUCHI_4;
            number5.Content = Resource.Display.TXT_SUCHI_5;
            // seisuR and shosuIka1 to shosuIka3 each take their own resource key. This method only
            // sets their captions and applies none of the rounding they describe.
            suryoKetasuGroup.Header = Resource.Display.TXT_SURYO_KETA; // 数量丸め関連
            seisuR.Content = Resource.Display.TXT_SEISU; // 整数のみ小数切り捨て
            shosuIka1.Content = Resource.Display.TXT_SHOSU_IKA_1; // 小数以下切り捨て（1歩数単位）
            shosuIka2.Content = Resource.Display.TXT_SHOSU_IKA_2; // 小数以下切り捨て（2..0歩数単位）
            shosuIka3.Content = Resource.Display.TXT_SHOSU_IKA_3; // 小数以下切り捨て（3位以下切り捨て）
            tankaHasuGroup.Header = Resource.Display.TXT_TANKA_HASUCHOSEI; // 単価端数調整関連
            kaiInfoGroup.Header = Resource.Display.TXT_KAI_INF; // 解定用情報
            // tankaHasuGroup and kaiInfoGroup above receive headings only. Inside the latter, this
            // method labels just the quantity and its unit.
            keisokuSuryoLabel.Content = Resource.Display.TXT_KEISOKU_SURYO; // 掲示数量
            taniLabel1.Content = Resource.Display.TXT_TANI; // 単位
            ChotatsuGroup.Header = Resource.Display.TXT_CHOTASTU_BUNRUI_SELECT; // 調達品分類
            ChotatsuSelect.Content = Resource.Display.TXT_SENTAKU; // 選択
            // The submit-rate group heading also goes through CaptionChange, here with 8650 and 0.
            // Its select button reuses the shared TXT_SENTAKU key, like meishoBunruiSelect and
            // ChotatsuSelect.
            teishutsuGroup.Header = CaptionChangeUtility.CaptionChange(8650, 0, Resource.Display.TXT_TEISHUTSU_KAKERITSU_SELECT); // 提出割掛率選択
            teishutsuSelect.Content = Resource.Display.TXT_SENTAKU; // 選択
            finalUpdateTimeLabel.Content = Resource.Display.TXT_FINAL_UPDATE_TIME; // 最終更新日時


            // 外部
            gaibuTorikomiTab.Header = CaptionChangeUtility.CaptionChange(2, 90, Resource.Display.TXT_GAIBUTORIKOMI); // 外部取込タブ
            gaibuGroup.Header = CaptionChangeUtility.CaptionChange(2, 90, Resource.Display.TXT_GAIBUTORIKOMI_DATA); // 外部取込ヘッダー
            gaibuShuruiLabel.Content = Resource.Display.TXT_TORIKOMI_SHURUI; // 取込種類
            gaibuCodeLabel.Content = Resource.Display.TXT_GAIBU_CD; // 外部コード
            gaibuKigoLabel.Content = Resource.Display.TXT_SIGN; // 記号
            gaibuMeishoLabel.Content = Resource.Display.TXT_MEISHO; // 名称
            gaibuTekiyoLabel.Content = Resource.Display.TXT_SUMMARY; // 摘要
            gaibuBikoLabel.Content = Resource.Display.TXT_REMARKS; // 備考
            // The external-import fields mostly reuse the item-block keys such as TXT_SIGN,
            // TXT_SUMMARY, TXT_TANI_SURYO and TXT_TANKA_KINGAKU. The name label is an exception:
            // it uses TXT_MEISHO where meisho1 uses TXT_NAME.
            gaibuTaniSuryoGroup.Header = Resource.Display.TXT_TANI_SURYO; // 単位数量
            gaibuTaniLabel.Content = Resource.Display.TXT_TANI; // 単位
            gaibuSuryoLabel.Content = Resource.Display.TXT_NUM; // 数量
            gaibuTaniKingakuGroup.Header = Resource.Display.TXT_TANKA_KINGAKU; // 単価金額
            gaibuTankaLabel.Content = Resource.Display.TXT_TANKA; // 単価
            gaibuKingakuLabel.Content = Resource.Display.TXT_KINGAKU; // 金額
            codeListTab.Header = Resource.Display.TXT_CODE_ICHIRAN; // コード一覧タブ
            codeInputGroup.Header = Resource.Display.TXT_CODE_NYURYOKU; // コード入力
            codeUchiwakeNameLabel.Content = Resource.Display.TXT_UCHIWAKE_MEISHO_CD; // 内訳明細明細コード
            meisaiNoLabel2.Content = Resource.Display.TXT_MEISAI_NO; // 明細番号
            meishoCode2.Content = Resource.Display.TXT_MEISHO_CD; // 名称コード
            tekiyoTankaCode2.Content = Resource.Display.TXT_TEKIYO_CD; // 摘要単価コード
            buiLabel3.Content = Resource.Display.TXT_BUI; // 科目区分
            meishoBunruiLabel2.Content = Resource.Display.TXT_MEISHO_BUNRUI_CODE; // 名称分類コード
            chotatsuBunruiCode2.Content = Resource.Display.TXT_CLASSIFICATION_CODE; // 分類コード
            // Among the code-list labels, only the submit-rate code goes through CaptionChange
            // (8650 and 1). The rest take their resource text unchanged.
            teiKakeritsuCode2.Content = CaptionChangeUtility.CaptionChange(8650, 1, Resource.Display.TXT_SUBMIT_RATIO_CODE); // 提出割掛率コード
            shumokuLabel3.Content = Resource.Display.TXT_SHUMOKU; // 種目
            standardKamokuLabel3.Content = Resource.Display.TXT_KAMOKU; // 科目
            standardSaimokuLabel3.Content = Resource.Display.TXT_SAIMOKU; // 細目
            uchibariKubunLabel3.Content = Resource.Display.TXT_UCHIBARI_KBN; // 打歩区分
            yakanKubunLabel3.Content = Resource.Display.TXT_YAKAN_KBN; // 夜間区分
            yotoKubunLabel3.Content = Resource.Display.TXT_YOTO_KBN; // 用途区分
            sekoKubunLabel3.Content = Resource.Display.TXT_SEKO_KBN; // 施工区分
            honkansanSuchiLabel3.Content = Resource.Display.TXT_HONKANSAN_SUITS; // 本管算出数値
            gyakuSunpoLabel3.Content = Resource.Display.TXT_GYAKUSUNPO_KEISU; // 逆寸法係数
            // The navigation, redraw, OK and close buttons come last. Their captions are plain
            // resource strings, and this method sets no click behaviour for them.
            maeMeisai.Content = Resource.Display.BTN_MAE_MEISAI; // 前の明細へ
            ushiroMeisai.Content = Resource.Display.BTN_TSUGI_MEISAI; // 次の明細へ
            update.Content = Resource.Display.BTN_UPDATE; // 画面再描画
            ok.Content = Resource.Display.BTN_OK; // OK
            close.Content = Resource.Display.BTN_CLOSE; // 閉じる
        }
        #endregion
    }
}
