/*
 * Reconfigures the property update window for the customer-facing mode by changing the visibility,
 * enabled state, label text and grid placement of controls declared in the window's XAML, so it
 * can only run once those named elements exist. It first hides unused fields, then branches on
 * pjBkKbn: PROJECT reveals a few project fields, while BUKEN reveals supplier fields, copies
 * values from oyaProjectInf into display boxes, enlarges the window and shifts rows down. Shared
 * steps then relabel and disable most inputs. Under the KPS option, it locks further fields after
 * the work period ends or for properties that carry a summary number.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using Infragistics.Windows.Ribbon;
using Infragistics.Windows.Controls;
using K_ESCOMPASS_CLIENT.Resource;
using IG_CLIENT_CUSTOM;
using K_ESCOMPASS_CLIENT_LIB.Constant;
using K_ESCOMPASS_CLIENT.Utility;
using K_ESCOMPASS_CLIENT_CUSTOM;

namespace K_ESCOMPASS_CLIENT.View
{
    /// <summary>
    /// C030_010_BukenUpdate (C30 物見案件更新画面)
    /// </summary>
    public partial class C030_010_BukenUpdate : KXamRibbonWindow
    {
        /// <summary>
        /// 顧客向けモードの表示項目制御
        /// </summary>
        private void Syleromode()
        {
            //========================
            //  利用しない項目を非表示にする。
            //========================
            //プロジェクト番号入力欄
            this.writeProjectNumber.Visibility = Visibility.Collapsed;
            //物件番号入力欄
            this.writeBukenNumber.Visibility = Visibility.Collapsed;
            //作業件名(社内用)
            this.writekojiName2.Visibility = Visibility.Collapsed;
            //発注先(選択用)
            this.selectHatyuNushi.Visibility = Visibility.Collapsed;
            //着工年(入力)
            this.writeChakoNen.Visibility = Visibility.Collapsed;
            //着工年(表示)
            this.chakoNen.Visibility = Visibility.Collapsed;

            //着工月(入力)
            this.writeChakoTsuki.Visibility = Visibility.Collapsed;
            //着工月(表示)
            this.chakoTsuki.Visibility = Visibility.Collapsed;

            //着工月日(入力)
            this.writeChakoHi.Visibility = Visibility.Collapsed;
            //着工月日(選択)
            this.selectChakoHi.Visibility = Visibility.Collapsed;

            //竣工年(入力)
            this.writeSyunkoNen.Visibility = Visibility.Collapsed;
            //竣工年(表示)
            this.syunkoNen.Visibility = Visibility.Collapsed;
            //竣工月(入力)
            this.writeSyunkoTsuki.Visibility = Visibility.Collapsed;
            //竣工月(表示)
            this.syunkoTsuki.Visibility = Visibility.Collapsed;
            //竣工月日(入力)
            this.writeSyunkoHi.Visibility = Visibility.Collapsed;
            //竣工月日(選択)
            this.selectSyunkoHi.Visibility = Visibility.Collapsed;

            //施工期間
            this.kojiKikan.Visibility = Visibility.Collapsed;
            //施工期間年(入力)
            this.writeKojiKikanNen.Visibility = Visibility.Collapsed;
            //施工期間年(表示)
            this.kojiKikanNen.Visibility = Visibility.Collapsed;
            //施工期間月(入力)
            this.writeKojiKikanTsuki.Visibility = Visibility.Collapsed;
            //施工期間月(表示)
            this.kojiKikanTsuki.Visibility = Visibility.Collapsed;

            //工期
            this.koki.Visibility = Visibility.Collapsed;
            //見積年月日
            this.writeNengapi1.Visibility = Visibility.Collapsed;
            //売上日
            this.taBukenSearch.Visibility = Visibility.Collapsed;

            //USER_DEF_2
            this.kyodoKigyo.Visibility = Visibility.Collapsed;

            //USER_DEF_2(入力)
            this.writeKyodoKigyo.Visibility = Visibility.Collapsed;
            //分析情報
            this.bunsekiJohoTab.Visibility = Visibility.Collapsed;

            //========================
            //  表示順序を変更する
            //========================
            switch (pjBkKbn)
            {
                //プロジェクトの場合
                case PJ_BK_KBN.PROJECT:
                    {
                        //見積依頼番号入力欄の表示
                        this.writeAnkenJuchuBango.Visibility = Visibility.Visible;
                        //受注予定金額
                        this.dJuchuYoteiKingaku.Visibility = Visibility.Visible;
                        // The caption is set in code rather than taken from the XAML, so both
                        // modes give this label the text they need.
                        this.dJuchuYoteiKingaku.Content = "受注予定金額";
                        //受注予定金額（数値入力欄）
                        this.iJuchuYoteiKingaku.Visibility = Visibility.Visible;
                        //作業件名
                        this.kojiName2.Visibility = Visibility.Visible;
                        //見込区分
                        this.mitsumoriki.SetValue(Grid.RowProperty, 14);
                        // The dropdown moves with its label so the pair stays on one row. In the
                        // BUKEN case the same pair goes to row 15, because that case inserts extra
                        // rows above it.
                        this.selectMitsumoriki.SetValue(Grid.RowProperty, 14);
                        // Ending here keeps the project path free of the BUKEN resizing and row
                        // moves. Any pjBkKbn value other than PROJECT or BUKEN matches neither
                        // case and skips the whole switch.
                        break;
                    }
                //物件の場合
                case PJ_BK_KBN.BUKEN:
                //見積依頼番号
                this.writeMitsumoriJuchuBango.Visibility = Visibility.Visible;
                //発注先
                this.dHachusaki.Visibility = Visibility.Visible;
                // The BUKEN case has no braces, so every statement up to the break below belongs
                // to it. These statements run only when pjBkKbn is BUKEN.
                this.dHachusaki.Content = "発注先";
                //発注先名称
                this.Hachusaki.Visibility = Visibility.Visible;
                // The supplier name is shown but disabled, so the user cannot edit it directly in
                // this box.
                this.Hachusaki.IsEnabled = false;
                // The code box stays editable at this point. Only the two KPS checks at the end of
                // the method can disable it later.
                this.HachusakiCD.Visibility = Visibility.Visible;
                // The box shows the code that its lookups keep in KYODO_KIGYOTAI_NM (whose own box
                // this mode hides), so passing through it looks the saved supplier up again; only
                // the lookups write that field.
                this.HachusakiCD.SetBinding(TextBox.TextProperty, new System.Windows.Data.Binding("KYODO_KIGYOTAI_NM") { UpdateSourceTrigger = System.Windows.Data.UpdateSourceTrigger.Explicit });
                //発注番号
                this.iHachusakiBango.Visibility = Visibility.Visible;
                // The order number is display-only in this mode.
                this.iHachusakiBango.IsEnabled = false;
                // The search control is shown here. It can still be disabled further down, when
                // the work period has ended or when the property has a summary number.
                this.HachusakiKensaku.Visibility = Visibility.Visible;

                // Caption for the order number field.
                this.dHachuBango.Visibility = Visibility.Visible;
                // The label text is written here because the same label control may carry
                // different text in other modes.
                this.dHachuBango.Content = "発注番号";
                // The work-type label and its input are revealed together. The input, ioKoshu, is
                // among the fields the closing KPS checks may lock.
                this.dKoshu.Visibility = Visibility.Visible;
                // Caption for the work-type field.
                this.dKoshu.Content = "工種";
                this.ioKoshu.Visibility = Visibility.Visible;

                //業種
                this.iGyosyuKbn.Text = oyaProjectInf.GYOSHU_NM;

                //注文者コード
                this.ChumonshaCd.Text = this.oyaProjectInf.CHUMONSHA_TOKUISAKI_CD;
                //注文取次コード
                this.ChumonToritsugiCd.Text = this.oyaProjectInf.TORITSUGI_TOKUISAKI_CD;
                //工期始
                if (this.oyaProjectInf.KIKAN_KAISHI_DT != null)
                {
                    // The nullable start date is formatted with Display.FMT_DATETIME_YMD before it
                    // is shown. The explicit null check avoids reading .Value on an empty date,
                    // which would throw.
                    this.KokiKaishi.Text = this.oyaProjectInf.KIKAN_KAISHI_DT.Value.ToString(Display.FMT_DATETIME_YMD);
                }
                else
                {
                    // Clearing the text ensures a blank start date shows as empty rather than
                    // keeping whatever text the box held before.
                    this.KokiKaishi.Text = null;
                }
                //工期終
                if (this.oyaProjectInf.KIKAN_SHURYO_DT != null)
                {
                    // The end date is formatted the same way as the start date. This same
                    // KIKAN_SHURYO_DT value decides the lock check near the end of the method.
                    this.KokiShuryo.Text = this.oyaProjectInf.KIKAN_SHURYO_DT.Value.ToString(Display.FMT_DATETIME_YMD);
                }
                else
                {
                    // With no end date, the box is left empty.
                    this.KokiShuryo.Text = null;
                }
                //物件コード
                this.iBukenCD.Text = this.oyaProjectInf.TATEMONO_CD;
                //売上日
                if (this.oyaProjectInf.URIAGE_DT != null)
                {
                    // The sales date is formatted like the work-period dates. The branch below
                    // covers the case where no sales date exists.
                    this.Uriagebi.Text = this.oyaProjectInf.URIAGE_DT.Value.ToString(Display.FMT_DATETIME_YMD);
                }
                else
                {
                    // An empty sales date leaves the box blank.
                    this.Uriagebi.Text = null;
                }

                //物件名
                this.iBuken.Text = this.oyaProjectInf.TATEMONO_NM;
                //注文者
                this.Chumonsha.Text = this.oyaProjectInf.CHUMONSHA_NM;
                //注文取次
                this.ChumonToritsugi.Text = this.oyaProjectInf.CHUMONTORITSUGI_NM;
                //物件の場合
                //物件詳細の視認性をよくするため、物件情報の欄を大きくして下に移動させる
                //ウィンドウの高さ変更
                this.Height = 754;
                //物件見積依頼の高さ変更
                this.bukenUpdate.Height = 723;
                //行を一行追加する
                this.bukenInf1.RowDefinitions.Add(new RowDefinition() { Height = new GridLength(1, GridUnitType.Star), });

                //行の位置をもとに戻す
                //建設地(ラベル)
                this.kensetsuchi.SetValue(Grid.RowProperty, 7);
                //建設地(ドロップダウン)
                this.selectKensetsuchi.SetValue(Grid.RowProperty, 7);
                this.selectKensetsuchi.SetValue(Grid.RowProperty, 7);
                //場所(ラベル)
                this.kojiBasyo.SetValue(Grid.RowProperty, 8);
                //場所(入力)
                this.writeKojiBasyo.SetValue(Grid.RowProperty, 8);
                //工事区分(ラベル)
                this.kojiKubun.SetValue(Grid.RowProperty, 9);
                //工事区分(ドロップダウン)
                this.selectKojiKubun.SetValue(Grid.RowProperty, 9);
                //建築(担当)(ラベル)
                this.bukenTanto.SetValue(Grid.RowProperty, 10);
                //建築(担当)(ドロップダウン)
                this.selectBukenTanto.SetValue(Grid.RowProperty, 10);
                //建築(担当)(入力)
                this.writeBukenTanto.SetValue(Grid.RowProperty, 10);
                //設計区分(ラベル)
                this.sekeikubun.SetValue(Grid.RowProperty, 11);
                //設計区分(ドロップダウン)
                this.selectSekeikubun.SetValue(Grid.RowProperty, 11);
                //設計事務所(ラベル)
                this.sekeiJimusyo.SetValue(Grid.RowProperty, 12);
                //設計事務所(ドロップダウン)
                this.selectSekeiJimusyo.SetValue(Grid.RowProperty, 12);
                //着工年月(ラベル)
                this.chakoNengapi.SetValue(Grid.RowProperty, 13);
                //工期始(日付選択)
                this.KokiKaishi.SetValue(Grid.RowProperty, 13);
                //竣工年月(ラベル)
                this.syunkoNengapi.SetValue(Grid.RowProperty, 14);
                //工期終(日付選択)
                this.KokiShuryo.SetValue(Grid.RowProperty, 14);
                //見込区分(ラベル)
                this.mitsumoriki.SetValue(Grid.RowProperty, 15);
                //見込区分(ドロップダウン)
                this.selectMitsumoriki.SetValue(Grid.RowProperty, 15);
                //決定区分(ラベル)
                this.keteiKubun.SetValue(Grid.RowProperty, 16);
                //決定区分(ドロップダウン)
                this.selectKeteiKubun.SetValue(Grid.RowProperty, 16);
                //年月日(ラベル)
                this.nengapi.SetValue(Grid.RowProperty, 17);
                //売上日(ラベル)
                this.nengapi1.SetValue(Grid.RowProperty, 17);
                //売上日
                this.Uriagebi.SetValue(Grid.RowProperty, 17);
                //見積受付日(ラベル)
                this.nengapi2.SetValue(Grid.RowProperty, 17);
                //見積受付日(入力)
                this.writeNengapi2.SetValue(Grid.RowProperty, 17);
                //物件見積提出日(ラベル)
                this.nengapi3.SetValue(Grid.RowProperty, 18);
                //物件見積提出日(入力)
                this.writeNengapi3.SetValue(Grid.RowProperty, 18);
                //受注意志決定日(ラベル)
                this.nengapi4.SetValue(Grid.RowProperty, 18);
                //受注意志決定日(入力)
                this.writeNengapi4.SetValue(Grid.RowProperty, 18);
                //見積担当(ラベル)
                this.mitsumoriTanto.SetValue(Grid.RowProperty, 19);
                //見積建築(ラベル)
                this.mitsumoriKenchiku.SetValue(Grid.RowProperty, 19);
                //見積建築(ドロップダウン)
                this.selectKenchiku.SetValue(Grid.RowProperty, 19);
                //見積建築(入力)
                this.writeKenchiku.SetValue(Grid.RowProperty, 19);
                //見積電気(ラベル，ドロップダウン，入力)
                this.mitsumoriDenki.SetValue(Grid.RowProperty, 20);
                // The electricity dropdown and note move together with their label. Only the row
                // is set here; each control keeps the column the layout gives it.
                this.selectDenki.SetValue(Grid.RowProperty, 20);
                // The electricity note shares row 20 with the hygiene estimate set.
                this.writeDenki.SetValue(Grid.RowProperty, 20);
                //見積衛生(ラベル，ドロップダウン，入力)
                this.mitsumoriEisei.SetValue(Grid.RowProperty, 20);
                // Row 20 holds both the electricity and hygiene estimate sets. This works only if
                // the layout places them in different columns.
                this.selectEisei.SetValue(Grid.RowProperty, 20);
                // The hygiene note follows its dropdown into row 20.
                this.writeEisei.SetValue(Grid.RowProperty, 20);
                //見積空調(ラベル，ドロップダウン，入力)
                this.mitsumoriKucho.SetValue(Grid.RowProperty, 21);
                // The air-conditioning set moves to row 21 and shares it with the "other" set.
                this.selectKucho.SetValue(Grid.RowProperty, 21);
                // The air-conditioning note also goes to row 21.
                this.writeKucho.SetValue(Grid.RowProperty, 21);
                //見積その他(ラベル，ドロップダウン，入力)
                this.mitsumoriOther.SetValue(Grid.RowProperty, 21);
                // The "other" estimate set joins row 21 beside the air-conditioning set.
                this.selectOther.SetValue(Grid.RowProperty, 21);
                // The "other" note follows its dropdown into row 21.
                this.writeOther.SetValue(Grid.RowProperty, 21);
                //杭種別(ラベル，ドロップダウン)
                this.kuiSyubetsu.SetValue(Grid.RowProperty, 22);
                // The pile-type dropdown stays on the same row as its label.
                this.selectKuiSyubetsu.SetValue(Grid.RowProperty, 22);
                //外部グレード(ラベル，ドロップダウン)
                this.gaibuGrade.SetValue(Grid.RowProperty, 23);
                // External and internal grade share row 23.
                this.selectGaibuGrade.SetValue(Grid.RowProperty, 23);
                //内部グレード(ラベル，ドロップダウン)
                this.naibuGrade.SetValue(Grid.RowProperty, 23);
                // The internal-grade dropdown matches its label in row 23.
                this.selectNaibuGrade.SetValue(Grid.RowProperty, 23);
                //ゼネコンビジネスモデル(ラベル)
                this.masterSedai.SetValue(Grid.RowProperty, 24);
                //ゼネコンビジネスモデル(ドロップダウン)
                this.selectMasterSedai.SetValue(Grid.RowProperty, 24);
                //受注形態(ラベル)
                this.masterTeiKake.SetValue(Grid.RowProperty, 24);
                //受注形態(ドロップダウン)
                this.selectTeiKakeMaster.SetValue(Grid.RowProperty, 24);
                //特殊要因
                //ラベル
                this.dTokushuyoin.SetValue(Grid.RowProperty, 10);
                //チェックボックス
                this.Tokushuyoin.SetValue(Grid.RowProperty, 11);
                //特殊要因の入力不可
                this.Tokoshuyoin1.IsEnabled = false;
                // In the BUKEN case, all fifteen special-factor checkboxes are locked whatever the
                // option or permission. The KPS block below repeats this so the project path is
                // locked too when its conditions hold.
                this.Tokoshuyoin2.IsEnabled = false;
                this.Tokoshuyoin3.IsEnabled = false;
                this.Tokoshuyoin4.IsEnabled = false;
                this.Tokoshuyoin5.IsEnabled = false;
                this.Tokoshuyoin6.IsEnabled = false;
                this.Tokoshuyoin7.IsEnabled = false;
                this.Tokoshuyoin8.IsEnabled = false;
                this.Tokoshuyoin9.IsEnabled = false;
                this.Tokoshuyoin10.IsEnabled = false;
                this.Tokoshuyoin11.IsEnabled = false;
                this.Tokoshuyoin12.IsEnabled = false;
                this.Tokoshuyoin13.IsEnabled = false;
                this.Tokoshuyoin14.IsEnabled = false;
                this.Tokoshuyoin15.IsEnabled = false;
                // This ends the BUKEN case. The steps that follow run for both project and
                // property.
                break;
            }
            //入力位置の変更
            //業種区分
            this.dGyoshuKbn.Visibility = Visibility.Visible;
            // These controls are made visible for both kinds. Their text, however, is filled only
            // in the BUKEN case above, so on the project path they show whatever their bindings or
            // defaults hold.
            this.iGyosyuKbn.Visibility = Visibility.Visible;
            //物件名
            this.iBuken.Visibility = Visibility.Visible;
            //物件コード
            this.iBukenCD.Visibility = Visibility.Visible;
            //得意先部門コード
            this.ShitenCd.Visibility = Visibility.Visible;
            //注文者
            this.dChumonsha.Visibility = Visibility.Visible;
            // The customer label and its value box are shown as a pair.
            this.Chumonsha.Visibility = Visibility.Visible;
            //注文者コード
            this.ChumonshaCd.Visibility = Visibility.Visible;
            //注文取次
            this.ChumonToritsugi.Visibility = Visibility.Visible;
            //注文取次コード
            this.ChumonToritsugiCd.Visibility = Visibility.Visible;
            //工期始
            this.KokiKaishi.Visibility = Visibility.Visible;
            //工期終
            this.KokiShuryo.Visibility = Visibility.Visible;
            //売上日
            this.Uriagebi.Visibility = Visibility.Visible;
            //特殊要因表示
            this.Tokushuyoin.Visibility = Visibility.Visible;
            //特殊要因(ラベル)表示
            this.dTokushuyoin.Visibility = Visibility.Visible;
            //========================
            //  ラベル名称の変更
            //========================
            //物件番号
            this.bukenNumber.Content = "受注番号";
            //業種区分
            this.dGyoshuKbn.Content = "業種区分";
            //物件
            this.kojiName1.Content = "物件";
            //作業件名
            this.kojiName2.Content = "作業件名";
            //見積部門
            this.shiten.Content = "部門";
            //注文者
            this.dChumonsha.Content = "注文者";
            //注文取次
            this.hatyuNushi.Content = "注文取次";
            //建築担当
            this.bukenTanto.Content = "担当者";
            //着工年月
            this.chakoNengapi.Content = "工期(始)";
            //竣工年月
            this.syunkoNengapi.Content = "工期(終)";
            //売上日
            this.nengapi1.Content = "売上日"; 
            //特殊要因
            this.dTokushuyoin.Content = "<特殊要因>";
            //========================
            //  表示セルの結合
            //========================
            //物件
            this.kojiName1.SetValue(Grid.RowProperty, 2);
            // The name input and the project-name input are both placed in row 2. Their visibility
            // is not changed here.
            this.writekojiName1.SetValue(Grid.RowProperty, 2);
            // Both name inputs are disabled further down.
            this.writePjName1.SetValue(Grid.RowProperty, 2);

            // This runs after the row 2 assignment above, so the later value wins: the label ends
            // in row 1, while writekojiName1 and writePjName1 stay in row 2.
            this.kojiName1.SetValue(Grid.RowProperty, 1);

            //設計事務所ドロップダウンリスト
            this.selectSekeiJimusyo.SetValue(Grid.ColumnSpanProperty, 8);

            //========================
            //  入力不可とするコンポーネント名を記述
            //========================
            //物件（更新の場合入力不可）
            this.writekojiName1.IsEnabled = false;
            // Both name fields are locked on every path, not only when updating.
            this.writePjName1.IsEnabled = false;
            //部門ドロップダウンリスト
            this.selectShiten.IsEnabled = false;
            //見積区分ドロップダウン
            this.selectMitsumoriki.IsEnabled = false;
            //建設地(案件)入力欄
            this.writeKojiBasyo.IsEnabled = false;
            //建設地
            this.selectKensetsuchi.IsEnabled = false;
            //工事区分ドロップダウンリスト
            this.selectKojiKubun.IsEnabled = false;
            //建築（担当）ドロップダウンリスト
            this.selectBukenTanto.IsEnabled = false;
            //建築（担当）入力
            this.writeBukenTanto.IsEnabled = false;
            //設計区分ドロップダウンリスト
            this.selectSekeikubun.IsEnabled = false;
            //設計事務所ドロップダウンリスト
            this.selectSekeiJimusyo.IsEnabled = false;
            //決定区分ドロップダウンリスト
            this.selectKeteiKubun.IsEnabled = false;
            //見積受付日入力欄
            this.writeNengapi2.IsEnabled = false;
            //見積提出日入力欄
            this.writeNengapi3.IsEnabled = false;
            //受注意志決定日入力欄
            this.writeNengapi4.IsEnabled = false;
            //建築見積りドロップダウン
            this.selectKenchiku.IsEnabled = false;
            //建築見積り(備考)
            this.writeKenchiku.IsEnabled = false;
            //電気見積りドロップダウン
            this.selectDenki.IsEnabled = false;
            //電気見積り(備考)
            this.writeDenki.IsEnabled = false;
            //衛生見積りドロップダウン
            this.selectEisei.IsEnabled = false;
            //衛生見積り(備考)
            this.writeEisei.IsEnabled = false;
            //空調見積りドロップダウン
            this.selectKucho.IsEnabled = false;
            //空調見積り(備考)
            this.writeKucho.IsEnabled = false;
            //その他見積りドロップダウン
            this.selectOther.IsEnabled = false;
            //その他見積り(備考)
            this.writeOther.IsEnabled = false;
            //くい種別
            this.selectKuiSyubetsu.IsEnabled = false;
            //外部グレード
            this.selectGaibuGrade.IsEnabled = false;
            //内部グレード
            this.selectNaibuGrade.IsEnabled = false;
            //工事種別
            this.selectkojiSyubetsu.IsEnabled = false;
            //受注方式
            this.selectJutyuHoshiki.IsEnabled = false;
            //受注形式
            this.selectJutyuKeishiki.IsEnabled = false;
            //複合単価１
            this.selectFukugoTanka1.IsEnabled = false;
            //複合単価２
            this.selectFukugoTanka2.IsEnabled = false;
            //官民区分
            this.selectKanminKubun.IsEnabled = false;
            //設備工事区分
            this.selectSetsubiKoji.IsEnabled = false;
            //JVの有無
            this.selectJvKubun.IsEnabled = false;
            //建築の建物用途種類
            this.selectTatemonoYotoSyu.IsEnabled = false;
            //建築の建物用途種類（入力）
            this.writeTatemonoYotoSyu.IsEnabled = false;
            //建築の構造種類
            this.selectTokuteiSyu.IsEnabled = false;
            //建築の構造種類変更用
            this.writeTokuteiSyuShisu.IsEnabled = false;
            //建築の建物用途種類（附属１）
            this.selectTatemonoYotoFuku1.IsEnabled = false;
            //建築の建物用途種類（附属１）（入力）
            this.writeTatemonoYotoFuku1.IsEnabled = false;
            //建築の構造種類（附属１）
            this.selectTokuteiFuku1.IsEnabled = false;
            //建築の構造種類（附属１）変更用
            this.writeTokuteiFuku1Shisu.IsEnabled = false;
            //建築の建物用途種類（附属２）
            this.selectTatemonoYotoFuku2.IsEnabled = false;
            //建築の建物用途種類（附属２）（入力）
            this.writeTatemonoYotoFuku2.IsEnabled = false;
            //建築の構造種類（附属２）
            this.selectTokuteiFuku2.IsEnabled = false;
            //建築の構造種類（附属２）変更用
            this.writeTokuteiShisuFuku2.IsEnabled = false;
            //電気の工事種別１
            this.selectKozu1.IsEnabled = false;
            //電気の工事種別２
            this.selectKozu2.IsEnabled = false;
            //電気の工事種別３
            this.selectKozu3.IsEnabled = false;
            //電気の工事種別_地下(入力）
            this.writeChika.IsEnabled = false;
            //電気の工事種別_地上（入力）
            this.writeChijo.IsEnabled = false;
            //電気の工事種別_総棟数_PH（入力）
            this.writePh.IsEnabled = false;
            //達成率増減フラグ
            this.checkTatoFlag.IsEnabled = false;
            //電気の工事種別_棟（入力）
            this.writeMune.IsEnabled = false;
            //電気の工事種別_住戸（入力）
            this.writeJuko.IsEnabled = false;
            //電気の工事種別_階高（入力）
            this.writeKaiko.IsEnabled = false;
            //電気の工事種別_軒高（入力）
            this.writeNokidaka.IsEnabled = false;
            //電気の工事種別_敷地面積（入力）
            this.writeShikichiMenseki.IsEnabled = false;
            //電気の工事種別_敷地面積_坪（入力）
            this.writeShikichiMensekiTubo.IsEnabled = false;
            //電気の工事種別_建築面積（入力）
            this.writeKenchikuMenseki.IsEnabled = false;
            //電気の工事種別_建築面積_坪（入力）
            this.writeKenchikuMensekiTubo.IsEnabled = false;
            //電気の工事種別_法延床面積（入力）
            this.writeHoNobeyukaMenseki.IsEnabled = false;
            //電気の工事種別_法延床面積_坪（入力）
            this.writeHoNobeyukaMensekiTubo.IsEnabled = false;
            //電気の工事種別_施工延床面積（入力）
            this.writeSeNobeyukaMenseki.IsEnabled = false;
            //電気の工事種別_施工延床面積_坪（入力）
            this.writeSeNobeyukaMensekiTubo.IsEnabled = false;
            //電気の工事種別_延べ容積（入力）
            this.writeNobeyoseki.IsEnabled = false;
            //分析比較対象プロジェクト番号（入力）
            this.isBunsekiHikaku.IsEnabled = false;

            // 基販オプションかつ物件管理権限がなく、工期が終了している場合
            if (((App)Application.Current).OptionCode == ClientConstant.OPT_CODE.KPS && !KengenUtility.HasBukenManage())
            {
                // Both sides use lifted comparison on a nullable date. A missing KIKAN_SHURYO_DT
                // compares as false, so an empty end date never triggers the lock. For example, an
                // end date of yesterday in either oyaProjectInf or projectInf is earlier than
                // DateTime.Today, so the fields lock. An end date of today does not lock them.
                // Each object is checked for null before its date is read.
                if (       (this.oyaProjectInf != null && this.oyaProjectInf.KIKAN_SHURYO_DT < DateTime.Today)
                        || (this.projectInf    != null && this.projectInf.KIKAN_SHURYO_DT    < DateTime.Today))
                {
                    // 受注予定金額
                    this.iJuchuYoteiKingaku.IsEnabled = false;
                    // 見積依頼番号
                    this.writeMitsumoriJuchuBango.IsEnabled = false;
                    // 発注先コード
                    this.HachusakiCD.IsEnabled = false;
                    // 発注先検索
                    this.HachusakiKensaku.IsEnabled = false;
                    // 工種
                    this.ioKoshu.IsEnabled = false;
                    // 特殊要因
                    this.Tokoshuyoin1.IsEnabled = false;
                    // The checkboxes were already disabled in the BUKEN case. On the project path,
                    // this is where they become locked.
                    this.Tokoshuyoin2.IsEnabled = false;
                    this.Tokoshuyoin3.IsEnabled = false;
                    this.Tokoshuyoin4.IsEnabled = false;
                    this.Tokoshuyoin5.IsEnabled = false;
                    this.Tokoshuyoin6.IsEnabled = false;
                    this.Tokoshuyoin7.IsEnabled = false;
                    this.Tokoshuyoin8.IsEnabled = false;
                    this.Tokoshuyoin9.IsEnabled = false;
                    this.Tokoshuyoin10.IsEnabled = false;
                    this.Tokoshuyoin11.IsEnabled = false;
                    this.Tokoshuyoin12.IsEnabled = false;
                    this.Tokoshuyoin13.IsEnabled = false;
                    this.Tokoshuyoin14.IsEnabled = false;
                    this.Tokoshuyoin15.IsEnabled = false;
                    // コメント
                    this.writeComment1.IsEnabled = false;
                    // The comment boxes are locked only under this KPS, no-permission,
                    // ended-period condition. In every other case they keep whatever state they
                    // already had.
                    this.writeComment2.IsEnabled = false;
                    // Third comment box.
                    this.writeComment3.IsEnabled = false;
                    // Fourth comment box.
                    this.writeComment4.IsEnabled = false;
                    // The memo field is locked together with the comment boxes.
                    this.writeBeko.IsEnabled = false;
                    // 更新日時
                    this.updateDT.IsEnabled = false;
                }
            }

            // 基販オプションかつ総括番号のある物件を更新する場合
            if (((App)Application.Current).OptionCode == ClientConstant.OPT_CODE.KPS
                && this.pjBkKbn == PJ_BK_KBN.BUKEN
                && this.newFlg == NEW_FLG.UPDATE
                && !string.IsNullOrEmpty(this.bukenInf.SOKATSU_NOTXT))
            {
                // 発注先コード
                this.HachusakiCD.IsEnabled = false;
                // 発注先検索
                this.HachusakiKensaku.IsEnabled = false;
                // 工種
                this.ioKoshu.IsEnabled = false;
            }
        }
    }
}
