using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Documents;
using System.Windows.Input;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Runtime.CompilerServices;
using Infragistics.Windows.Controls;

using BRATEFEN.Utility;
using SYMETEC_COMMON_LIB.DataObject;
using SYMETEC_COMMON_LIB.DataObject.UserDataType;
using K_ESCOMPASS_CLIENT.Resource;
using K_ESCOMPASS_CLIENT.Common.Utility;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using Newtonsoft.Json;
using System.Net.Http;
using K_ESCOMPASS_COMMON_LIB.DataObject.WebService;
using K_ESCOMPASS_CLIENT.Common;
using System.Web;
using K_ESCOMPASS_CLIENT_LIB.Constant;
using IG_CLIENT_CUSTOM;
using SYMETEC_COMMON_LIB.Utility;

namespace K_ESCOMPASS_CLIENT.View
{
    /// <summary>
    /// C090_010_ProjectBukenKensaku.xaml の相互作用ロジック
    /// </summary>
    public partial class C090_010_ProjectBukenKensaku : KXamRibbonWindow
    {
        #region 非同期初期処理

        /// <summary>
        /// 画面初期処理（非同期）
        /// </summary>
        private async void form_Load()
        {
            // Every later step assumes all choice lists loaded. A false result from setComboAsync
            // means a list came back null or empty, so the screen reports a load error and closes
            // by setting DialogResult to false.
            if (!await this.setComboAsync())
            {
                MessageBox.Show(Message.EZ999_003, Display.DLG_LOAD_ERROR, MessageBoxButton.OK, MessageBoxImage.Error);
                this.DialogResult = false;
                return;
            }

            try
            {
                // The flag stays raised while the DataContext is assigned and the panels
                // collapsed, so handlers that check it can tell binding-time changes from user
                // edits. The finally block lowers it even if binding throws.
                this.isDataContextSetting = true;
                //画面情報をセットする
                this.projectBukenKensaku.DataContext = this.SearchBukenInfo;
                // The panels are collapsed only after the DataContext is set, so the first layout
                // shows the search conditions with values already bound.
                this.setExpandStatus(false);
            }
            finally
            {
                this.isDataContextSetting = false;
            }
        }

        /// <summary>
        /// コンボデータセット処理（非同期）
        /// </summary>
        /// <returns></returns>
        private async Task<bool> setComboAsync()
        {
            #region 汎用名称一覧取得

            //引数
            var parameter = new List<UdtHanyoNamePrm>();
            //見積区分
            parameter.Add(new UdtHanyoNamePrm(HanyoMeisho.MITSUMORI_KBN));
            //著工表現(FROM,TO共通情報)
            parameter.Add(new UdtHanyoNamePrm(HanyoMeisho.CHAKOU_HYOGEN));
            //完成表現(FROM,TO共通情報)
            parameter.Add(new UdtHanyoNamePrm(HanyoMeisho.KANSEI_HYOGEN));
            //建築主
            parameter.Add(new UdtHanyoNamePrm(HanyoMeisho.KENCHIKUNUSHI_NW));

            //設計事務所
            parameter.Add(new UdtHanyoNamePrm(HanyoMeisho.SEKEI_JIMUSHO_NW));
            //建築地
            parameter.Add(new UdtHanyoNamePrm(HanyoMeisho.KENCHIKUCHI));
            //工事種別
            parameter.Add(new UdtHanyoNamePrm(HanyoMeisho.KOJI_SHUBETSU));
            //施工区分
            parameter.Add(new UdtHanyoNamePrm(HanyoMeisho.SEKEI_KBN));
            //作業条件
            parameter.Add(new UdtHanyoNamePrm(HanyoMeisho.SAGYOJOUMEISHI));
            //杭種別
            parameter.Add(new UdtHanyoNamePrm(HanyoMeisho.KUIKO_SYUBETSU));
            //外部グレード
            parameter.Add(new UdtHanyoNamePrm(HanyoMeisho.GAIBU_GRADE));
            //内部グレード
            parameter.Add(new UdtHanyoNamePrm(HanyoMeisho.NAIBU_GRADE));
            //性外産
            parameter.Add(new UdtHanyoNamePrm(HanyoMeisho.SEIGAISAN));
            //入札方式
            parameter.Add(new UdtHanyoNamePrm(HanyoMeisho.NYUSATSU_HOSIKI));
            //入札形式
            parameter.Add(new UdtHanyoNamePrm(HanyoMeisho.NYUSATSU_KEISHIKI));
            //監民民
            parameter.Add(new UdtHanyoNamePrm(HanyoMeisho.KANMINKUBUN));
            //設備工事
            parameter.Add(new UdtHanyoNamePrm(HanyoMeisho.SETSUBI_KOUJI));
            //JV区分
            parameter.Add(new UdtHanyoNamePrm(HanyoMeisho.JV_KUBUN));
            //建物要途
            parameter.Add(new UdtHanyoNamePrm(HanyoMeisho.TATEMONO_YOUTO));
            //機能用途
            parameter.Add(new UdtHanyoNamePrm(HanyoMeisho.KINOU));
            //構造
            parameter.Add(new UdtHanyoNamePrm(HanyoMeisho.KOUZOU1));

            //オプション指定時のみ構種
            if (((App)Application.Current).OptionCode == ClientConstant.OPT_CODE.PRITETO)
            {
                //構種
                parameter.Add(new UdtHanyoNamePrm(HanyoMeisho.KOUSHU));
            }

            //処理実行
            var retData = await this.getHanyoNameListAsync(parameter);

            //戻り値がnullの場合は、処理メッセージを返す
            if (retData == null) return false;

            //コンボボックスにデータをセットする
            //見積区分
            var zipList = new List<KeyValuePair<int, ItemsControl>>
                {
                    new KeyValuePair<int, ItemsControl>(HanyoMeisho.MITSUMORI_KBN,this.ioMitsumoriKbn),
                    new KeyValuePair<int, ItemsControl>(HanyoMeisho.CHAKOU_HYOGEN,this.ioChakouHyogenFrom),
                    new KeyValuePair<int, ItemsControl>(HanyoMeisho.CHAKOU_HYOGEN,this.ioChakouHyogenTo),
                    new KeyValuePair<int, ItemsControl>(HanyoMeisho.KANSEI_HYOGEN,this.ioKanseiHyogenFrom),
                    new KeyValuePair<int, ItemsControl>(HanyoMeisho.KANSEI_HYOGEN,this.ioKanseiHyogenTo),
                    new KeyValuePair<int, ItemsControl>(HanyoMeisho.KENCHIKUNUSHI_NW,this.ioKenchikunushiNw),
                    new KeyValuePair<int, ItemsControl>(HanyoMeisho.SEKEI_JIMUSHO_NW,this.ioSekeiJimushoNm),
                    new KeyValuePair<int, ItemsControl>(HanyoMeisho.KENCHIKUCHI,this.ioKenchikuchi),
                    new KeyValuePair<int, ItemsControl>(HanyoMeisho.KOJI_SHUBETSU,this.ioKojiShubetsu),
                    new KeyValuePair<int, ItemsControl>(HanyoMeisho.SEKEI_KBN,this.ioSekeiKbn),
                    new KeyValuePair<int, ItemsControl>(HanyoMeisho.SAGYOJOUMEISHI,this.ioSagyojoho),
                    new KeyValuePair<int, ItemsControl>(HanyoMeisho.KUIKO_SYUBETSU,this.ioKuikoSyubetsu),
                    new KeyValuePair<int, ItemsControl>(HanyoMeisho.GAIBU_GRADE,this.ioGaibuGrade),
                    new KeyValuePair<int, ItemsControl>(HanyoMeisho.NAIBU_GRADE,this.ioNaibuGrade),
                    new KeyValuePair<int, ItemsControl>(HanyoMeisho.SEIGAISAN,this.ioSeigaisan),
                    new KeyValuePair<int, ItemsControl>(HanyoMeisho.NYUSATSU_HOSIKI,this.ioNyusatsuHoshiki),
                    new KeyValuePair<int, ItemsControl>(HanyoMeisho.NYUSATSU_KEISHIKI,this.ioNyusatsuKeishiki),
                    new KeyValuePair<int, ItemsControl>(HanyoMeisho.KANMINKUBUN,this.ioKanminKbn),
                    new KeyValuePair<int, ItemsControl>(HanyoMeisho.SETSUBI_KOUJI,this.ioSetsubiKoji),
                    new KeyValuePair<int, ItemsControl>(HanyoMeisho.JV_KUBUN,this.ioJVKbn),
                    new KeyValuePair<int, ItemsControl>(HanyoMeisho.TATEMONO_YOUTO,this.ioTatemonoYoto),
                    new KeyValuePair<int, ItemsControl>(HanyoMeisho.KINOU,this.ioKinou),
                    new KeyValuePair<int, ItemsControl>(HanyoMeisho.KOUZOU1,this.ioKozo1)
                };

            //オプション指定時のみ構種
            if (((App)Application.Current).OptionCode == ClientConstant.OPT_CODE.PRITETO)
            {
                //構種
                zipList.Add(new KeyValuePair<int, ItemsControl>(HanyoMeisho.KOUSHU, this.ioKoshu));
            }
            // Each pair maps a name category to one combo box. The start-wording and
            // finish-wording categories appear twice because the From and To boxes share one list.
            // For example, CHAKOU_HYOGEN fills both ioChakouHyogenFrom and ioChakouHyogenTo from a
            // single result.
            foreach (var item in zipList)
            {
                //指定した分類区分の汎用名称一覧
                var retDataSingle = HanyoNameUtility.GetHanyoNameList(retData, item.Key, true);
                // An empty category fails the whole load. The method returns false at once, so the
                // combo boxes after it and the branch, version and user lists are never filled.
                if (retDataSingle.Count() > 0)
                {
                    //データあり
                    item.Value.ItemsSource = retDataSingle;
                }
                else
                {
                    //処理メッセージ戻り値
                    return false;
                }
            }
            //構造2
            this.ioKozo2.ItemsSource = this.ioKozo1.ItemsSource;
            //構造3
            this.ioKozo3.ItemsSource = this.ioKozo1.ItemsSource;

            #endregion

            #region 支店一覧取得

            //支店一覧取得
            var retShitenData = await this.getShitenListAsync();

            //戻り値がnullの場合は、処理メッセージを返す
            if (retShitenData == null) return false;

            //List<UdtReadShitenListRet>に変換する
            var List = new List<UdtReadShitenListRet>(retShitenData);

            //「指定なし」データ追加
            List.Insert(0, new UdtReadShitenListRet());

            //コンボボックス設定
            this.ioShitenCd.ItemsSource = List;

            //コンボボックス設定
            if (((App)Application.Current).OptionCode == ClientConstant.OPT_CODE.PRITETO)
            {
                // ioBumon is filled only under the PRITETO option. It shares the same list
                // instance as ioShitenCd, including the blank first entry.
                this.ioBumon.ItemsSource = List;
            }

            #endregion

            #region 世代管理データの取得

            //世代管理データの取得
            var retSedaiData = await this.getSedaiKanriListAsync();

            //戻り値がnullの場合は、処理メッセージを返す
            if (retSedaiData == null) return false;

            //削除されていないデータを取得
            this.masterGenerationComboData = retSedaiData.Where(x => x.DELETE_FLG != null &&
                                                                     x.DELETE_FLG == false).OrderBy(y => y.DISP_NO).ToList();

            // The version list depends on the branch code and estimate type currently in
            // SearchBukenInfo. Here it is filtered with whatever those values hold before the
            // DataContext is set in form_Load.
            this.ioSedaiKanriNo.ItemsSource = this.queryComboData(this.SearchBukenInfo.SHITEN_CD, this.SearchBukenInfo.MITSUMORIKI_KBN);

            #endregion

            #region ユーザ一覧取得

            //エスコンパス担当者コンボボックスを設定する
            var zipUserCombo = new List<KeyValuePair<int, ItemsControl>>
                {
                    new KeyValuePair<int, ItemsControl>(1,this.ioProjectTanto1),
                    new KeyValuePair<int, ItemsControl>(2,this.ioProjectTanto2),
                    new KeyValuePair<int, ItemsControl>(3,this.ioProjectTanto3),
                    new KeyValuePair<int, ItemsControl>(4,this.ioKenchikuTanto),
                    new KeyValuePair<int, ItemsControl>(5,this.ioDenkiTanto),
                    new KeyValuePair<int, ItemsControl>(6,this.ioKuchouTanto),
                    new KeyValuePair<int, ItemsControl>(7,this.ioEiseiTanto),
                    new KeyValuePair<int, ItemsControl>(99,this.ioSonotaTanto)
                };

            //データ取得
            var retUserData = await this.getUserListAsync();

            //戻り値がnullの場合は、処理メッセージを返す
            if (retUserData == null) return false;

            //担当者コンボボックスにデータを設定する
            var List2 = new List<UdtReadUserListRet>(retUserData);

            //「指定なし」データ追加
            List2.Insert(0, new UdtReadUserListRet());

            // All eight staff boxes share one list instance with a blank first entry. The numeric
            // keys in zipUserCombo are not read in this loop.
            foreach (var sub in zipUserCombo)
            {
                //コンボボックス設定
                sub.Value.ItemsSource = List2;
            }

            #endregion

            // Reaching this line means every list was non-null and every name category was
            // non-empty.
            return true;
        }

        #endregion

        #region Httpアクセス処理

        //画面結果(結果表示の場合ツリー表示に行く)
        public string resultSearchHttpResult { get; set; }


        #endregion
    }
}
