/*
 * Switches the building-update window into its dedicated layout: the regular tabs are collapsed,
 * the dedicated tab is shown and selected, and its fields are shaped by two pieces of window
 * state, pjBkKbn and newFlg. In project mode the building number and branch boxes are hidden. In
 * building mode the project name fields are hidden, and the building code is either copied from
 * the parent project for a new record or split from the stored code for an edit. Every label on
 * the dedicated tab then gets its text, either as a literal or from Resource.Display. bukenInf and
 * oyaProjectInf are read directly, so in building mode they must be set before this runs.
 */
using System.IO.Compression;
using System.Security.Cryptography;
using System.Windows;
using System.Windows.Controls;
using IG_CLIENT_CUSTOM;
using K_ESCOMPASS_CLIENT_LIB.Utility;
using K_ESCOMPASS_COMMON_LIB.DataObject;
using SYMETEC_CLIENT_CUSTOM;
using BRATEFEN;

namespace K_ESCOMPASS_CLIENT.View
{
    public partial class C030_010_BukenUpdate : KXamRibbonWindow
    {
        #region 共通処理

        #region 専用モード

        /// <summary>
        /// 専用モード
        /// </summary>
        private void brinetroMode()
        {
            //==================================
            // 各タブの非表示
            //==================================
            this.bukenTab1.Visibility = Visibility.Collapsed;
            // Collapsed rather than Hidden, so the removed tabs take no room in the tab strip and
            // leave only the dedicated tab in view.
            this.bukenTab2.Visibility = Visibility.Collapsed;
            this.commentTab.Visibility = Visibility.Collapsed;
            this.bunsekiJohoTab.Visibility = Visibility.Collapsed;
            this.gentaniTab.Visibility = Visibility.Collapsed;

            //==================================
            // 各タブの表示
            //==================================
            // 専用タブの表示
            this.bukenTab_Brinetro.Visibility = Visibility.Visible;

            // IsSelectedでフォーカス設定
            this.bukenTab_Brinetro.Focus();
            // Focus is called first and IsSelected is then set, so the dedicated tab both receives
            // focus and becomes the selected tab of its TabControl.
            this.bukenTab_Brinetro.IsSelected = true;

            // プロジェクト区分により処理
            switch (this.pjBkKbn)
            {
                // A pjBkKbn value other than PROJECT or BUKEN matches no case, so header, code
                // label and field visibility stay as declared and only the label texts below are
                // applied.
                case PJ_BK_KBN.PROJECT:

                    this.bukenTab_Brinetro.Header = "プロジェクト情報";
                    this.pjBukenCD.Content = "(＊)プロジェクトコード";

                    // Project records show no building number or branch, so both boxes are hidden;
                    // bukenCd6 and bukenCd2 are left untouched in this branch.
                    this.BukenNumber.Visibility = Visibility.Collapsed;
                    this.BukenEdaNumber.Visibility = Visibility.Collapsed;

                    // The estimate-name entry is hidden only in project mode; in building mode it
                    // stays visible.
                    this.writeMitsumoriNM.Visibility = Visibility.Collapsed;

                    break;

                case PJ_BK_KBN.BUKEN:

                    this.bukenTab_Brinetro.Header = "物件情報";
                    this.pjBukenCD.Content = "(＊)物件コード";

                    // Here only the project number and the two project-name fields are hidden,
                    // while both building number boxes remain visible.
                    this.ProjectNumber.Visibility = Visibility.Collapsed;

                    this.writePjName1_Brinetro.Visibility = Visibility.Collapsed;
                    this.writePjName2_Brinetro.Visibility = Visibility.Collapsed;

                    //物件コード採番
                    switch (this.newFlg)
                    {
                        // 新規登録の場合
                        case NEW_FLG.INSERT:
                            // プロジェクトコードを親情報から取得
                            this.bukenInf.MITSUMORICODE_TXT = this.oyaProjectInf.PROJECTCODE_TXT;
                            // For a new record the parent's project code becomes both the stored
                            // MITSUMORICODE_TXT and bukenCd6, so the shown building number equals
                            // the parent code; BukenEdaNumber is neither filled nor locked in this
                            // branch.
                            this.bukenCd6 = this.bukenInf.MITSUMORICODE_TXT;
                            this.BukenNumber.Text = this.bukenCd6;
                            // The number comes from the parent, so the user cannot change it here.
                            this.BukenNumber.IsReadOnly = true;

                            // プロジェクト名称を親情報から取得
                            this.bukenInf.BUKEN_NM_2 = this.oyaProjectInf.COMMENT_1;

                            break;

                        // 編集の場合
                        case NEW_FLG.UPDATE:
                            // 物件・見積コード null対策
                            if (this.bukenInf.MITSUMORICODE_TXT == null)
                            {
                                // Falling back to the parent code keeps the split call below from
                                // receiving null; when a code is already stored, the parent is not
                                // consulted.
                                this.bukenInf.MITSUMORICODE_TXT = this.oyaProjectInf.PROJECTCODE_TXT;
                            }
                            //物件・見積コード再抽出
                            DALRIVO_common.BukenCodeSplit(this.bukenInf.MITSUMORICODE_TXT, ref this.bukenCd6, ref this.bukenCd2);

                            // テキスト設定
                            this.BukenNumber.Text = this.bukenCd6;
                            // The boxes show bukenCd6 and bukenCd2 as they stand after the split
                            // call, which receives both fields by ref and so may change them.
                            this.BukenEdaNumber.Text = this.bukenCd2;
                            // 編集不可に設定
                            this.BukenNumber.IsReadOnly = true;
                            // Both parts are locked first; the check below may unlock the branch
                            // box again.
                            this.BukenEdaNumber.IsReadOnly = true;

                            // 枝番が不正な場合は、入力させる
                            if (this.bukenCd2 == null)
                            {
                                // Only the branch box is unlocked when bukenCd2 is null, so the
                                // user can supply the missing branch while the main number stays
                                // read-only.
                                this.BukenEdaNumber.IsReadOnly = false;
                            }
                            break;
                    }
                    // A newFlg other than INSERT or UPDATE falls through here with no value placed
                    // in either code box and no read-only change.
                    break;
            }

            // ラベル文言設定
            this.mitsumoriNenTsuki.Content = "見積年月";
            // Label texts are applied in every mode, after the mode-specific changes; the (＊)
            // prefix marks this name label the same way as the code label set above.
            this.mitsumoriNM.Content = "(＊)見積名称";
            // Labels shared with other screens take their text from Resource.Display, while
            // wording used only in this layout is written as a literal.
            this.kojiNM.Content = Resource.Display.TXT_KOJI_NAME;
            this.shitenNM.Content = Resource.Display.TXT_SHITEN_NAME;
            this.mitsumoriKi.Content = Resource.Display.TXT_MITSUMORIKI;
            this.kenchikuChi.Content = Resource.Display.TXT_KENCHIKUCHI;
            this.seiGaisanKbn.Content = Resource.Display.TXT_SEIGAI_KBN;
            this.kojiBasyo_Brinetro.Content = Resource.Display.TXT_KOJI_BASHO;
            this.kokiKaishi_Brinetro.Content = Resource.Display.TXT_KOKI;
            this.koki_Kara.Content = Resource.Display.TXT_TILDE;
            this.kagetsu.Content = "か月";
            this.sesyu.Content = "施主";
            this.sekeiJimusyo_Brinetro.Content = Resource.Display.NES_SEKEI_JIMUSHO;

            // The main-use block and the two sub-use blocks below repeat the same set of labels:
            // use heading, major and middle class, use index, quantity and average area.
            this.tatemonoShuYoto.Content = "主用途";
            this.daiBunruiShu.Content = "大分類";
            this.chuBunruiShu.Content = "中分類";
            this.syuYotoRT.Content = "主用途率";
            this.syuYotoRT_TANI.Content = "%";
            this.yotoShisuShu.Content = "建物用途指数＜主＞";
            this.yotoSuShu_Brinetro.Content = Resource.Display.BCS_SURYO_SU;
            this.hekinMensekiSyu.Content = "平均面積";

            // Same label set as the main use, with the index label marked for the first sub-use.
            this.tatemonoYotoFuku1_Brinetro.Content = "副用途１";
            this.daiBunruiFuku1.Content = "大分類";
            this.chuBunruiFuku1.Content = "中分類";
            this.yotoShisuFuku1.Content = "建物用途指数＜副１＞";
            this.yotoSuFuku1_Brinetro.Content = Resource.Display.BCS_SURYO_SU;
            this.hekinMensekiFuku1.Content = "平均面積";

            // Same label set again for the second sub-use.
            this.tatemonoYotoFuku2_Brinetro.Content = "副用途２";
            this.daiBunruiFuku2.Content = "大分類";
            this.chuBunruiFuku2.Content = "中分類";
            this.yotoShisuFuku2.Content = "建物用途指数＜副２＞";
            this.yotoSuFuku2_Brinetro.Content = Resource.Display.BCS_SURYO_SU;
            this.hekinMensekiFuku2.Content = "平均面積";

            // Work type, construction form, JV ratio with its percent unit, equipment work,
            // decision class and the responsible staff roles share one block.
            this.kojiSyubetsu_Brinetro.Content = Resource.Display.TXT_KOJI_SYUBETSU;
            this.sekoKeitai_Brinetro.Content = "施工形態";
            this.JV_RT_Brinetro.Content = "JV比率";
            this.JV_RT_Tani_Brinetro.Content = "%";
            this.setsubiKoji_Brinetro.Content = Resource.Display.TXT_SETSUBI_KOJI;
            this.keteiKbn_Brinetro.Content = Resource.Display.TXT_KETEI_KUBUN;
            this.sekininSya_Brinetro.Content = "責任者";
            this.tantosya_Brinetro.Content = Resource.Display.TXT_TANTOSHA;
            this.isho_Brinetro.Content = "意匠";
            this.kozo_Brinetro.Content = Resource.Display.TXT_KOUZO;
            this.comment_Brinetro.Content = Resource.Display.TXT_COMMENT;

            // Each area label is paired with a square-metre unit label; the two total floor areas
            // also get a tsubo unit label.
            this.mensekiGroup_Brinetro.Content = "面積";
            this.shikichiMenseki_Brinetro.Content = Resource.Display.TXT_SHIKICHI_MENSEKI;
            this.shikichiMensekiTani.Content = Resource.Display.TXT_HEIHO_METER;

            this.kenchikuMenseki_Brinetro.Content = Resource.Display.NES_KENCHIKU_MENSEKI;
            this.kenchikuMensekiTani.Content = Resource.Display.TXT_HEIHO_METER;

            this.nobeyukaMenseki_Brinetro.Content = "延床面積";
            this.nobeyukaMensekiTani.Content = Resource.Display.TXT_HEIHO_METER;
            this.nobeyukaMensekiTubo.Content = "坪";

            this.sekoYukaMenseki_Brinetro.Content = "施工延床面積";
            this.sekoYukaMensekiTani.Content = Resource.Display.TXT_HEIHO_METER;
            this.SekoYukaMensekiTubo.Content = "坪";

            this.chikaMenseki_Brinetro.Content = "地下施工床面積";
            this.chika_Tani.Content = Resource.Display.TXT_HEIHO_METER;

            this.chijoMenseki_Brinetro.Content = "地上施工床面積";
            this.chijo_Tani.Content = Resource.Display.TXT_HEIHO_METER;

            this.kikaiChushajoMenseki_Brinetro.Content = "機械駐車面積";
            this.kikaiChusha_Tani.Content = Resource.Display.TXT_HEIHO_METER;

            this.senyuMenseki_Brinetro.Content = "専用面積";
            this.senyuMenseki_Tani.Content = Resource.Display.TXT_HEIHO_METER;

            this.hoYukaSekoNoSa.Content = "法床と施工床の差";

            // Staff and technical-assistant work, as well as the free-entry field, are all
            // measured in person-months.
            this.shokuinGroup_Brinetro.Content = "職員";
            this.shokuinNinku_Brinetro.Content = "職員";
            this.shokuinNinkuTani.Content = "延人月";

            this.hojoNinku_Brinetro.Content = "技術補助";
            this.hojoNinkuTani.Content = "延人月";

            this.jiyuNyuryokuTani.Content = "延人月";

            // Two separate "&" labels sit between the structure entries of this block.
            this.kouzoGroup_Brinetro.Content = "構造";
            this.kouzo_Brinetro.Content = "構造";
            this.and1_Brinetro.Content = "&";
            this.and2_Brinetro.Content = "&";

            // Basement, above-ground and penthouse floor counts each get the floor suffix from
            // TXT_KEY_F.
            this.kaisu_Brinetro.Content = "階数";

            this.chika_Brinetro.Content = "地下";
            this.chikaKai_Brinetro.Content = Resource.Display.TXT_KEY_F;

            this.chijo_Brinetro.Content = "地上";
            this.chijoKai_Brinetro.Content = Resource.Display.TXT_KEY_F;

            this.ph_Brinetro.Content = "ＰＨ";
            this.phKai_Brinetro.Content = Resource.Display.TXT_KEY_F;

            // Heights are given relative to ground level: foundation depth uses the TXT_GL text,
            // while first-floor and eaves heights use a literal "GL +" prefix, all in metres.
            this.kisoFukasa_Brinetro.Content = "基礎深さ";
            this.kiso_GL.Content = Resource.Display.TXT_GL;
            this.kisoFukasaMeter_Brinetro.Content = "m";

            this.kaiko_Brinetro.Content = "1FL高さ";
            this.kaiko_GL.Content = "GL +";
            this.kaikoMeter_Brinetro.Content = "m";

            this.nokidaka_Brinetro.Content = "軒高";
            this.nokidaka_GL.Content = "GL +";
            this.nokidakaMeter_Brinetro.Content = "m";

            // Steel-frame floors repeat the basement and above-ground pair with the same floor
            // suffix, followed by the steel-frame area in square metres.
            this.tekotsuInKaisu.Content = "鉄骨入階数";
            this.tekotsuInChika_Brinetro.Content = "地下";
            this.tekotsuInChikaKai_Brinetro.Content = Resource.Display.TXT_KEY_F;
            this.tekotsuInChijo_Brinetro.Content = "地上";
            this.tekotsuInChijoKai_Brinetro.Content = Resource.Display.TXT_KEY_F;

            this.tekotsuInMenseki_Brinetro.Content = "鉄骨入面積";
            this.tekotsuInMenseki_Tani.Content = Resource.Display.TXT_HEIHO_METER; ;

            // Piling and earth retaining each get a type label and a method label.
            this.kuiKoji_Brinetro.Content = "杭工事";
            this.kuiSyubetsu_Brinetro.Content = "種別";
            this.kuiKoho_Brinetro.Content = "工法";

            this.yamadome_Brinetro.Content = "山留";
            this.yamadomeSyubetsu_Brinetro.Content = "種別";
            this.yamadomeKoho_Brinetro.Content = "工法";

            this.F1YukaKeishiki_Brinetro.Content = "1F床形式";

            this.sakauchi_Brinetro.Content = "逆打";
            this.menseishin_Brinetro.Content = "免制震";
            this.yojuki.Content = "揚重機";
            this.kozoTokucho.Content = "構造特徴";

            // The finish block lists each finish area in turn, then the total exterior wall area
            // and three ratio labels.
            this.shiageGroup_Brinetro.Content = "仕上";
            this.yaneshiage_Brinetro.Content = "屋根仕上";
            this.gaihekishiage_Brinetro.Content = "外壁仕上";
            this.tategushiage_Brinetro.Content = "建具仕上";
            this.naibuyukashiage_Brinetro.Content = "内部床仕上";
            this.naibukabeshiage_Brinetro.Content = "内部壁仕上";
            this.naibutenjoshiage_Brinetro.Content = "内部天井仕上";
            this.gaikoshiage_Brinetro.Content = "外構仕上";
            this.tokushusetsubishiage_Brinetro.Content = "特殊設備他";
            this.shiageTokucho_Brinetro.Content = "仕上特徴";
            this.soGaihekiMenseki_Brinetro.Content = "総外壁面積";
            this.soGaihekiMenseki_Brinetro_Tani.Content = Resource.Display.TXT_HEIHO_METER;
            // The ratio unit labels spell out each formula: exterior finish and exterior openings
            // over total exterior wall area, and interior wall finish over finished floor area.
            this.geihekishiage_RT_Brinetro.Content = "外壁仕上率";
            this.geihekishiage_RT_Brinetro_Tani.Content = "%（外壁仕上m2/総外壁m2）";
            this.geihekikaiko_RT_Brinetro.Content = "外壁開口率";
            this.geihekikaiko_RT_Brinetro_Tani.Content = "%（外部建具m2/総外壁m2）";
            this.naihekishiage_RT_Brinetro.Content = "内壁仕上率";
            this.naihekishiage_RT_Brinetro_Tani.Content = "%（内壁仕上m2/仕上延床面積m2）";
            
        }
        #endregion

        #endregion
       
    }
}
