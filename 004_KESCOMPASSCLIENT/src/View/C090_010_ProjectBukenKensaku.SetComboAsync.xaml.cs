/*
 * Fills every combo box on the property search window from server lookups, then binds the search
 * criteria object to the form. form_Load awaits setComboAsync, which awaits GetHanyoNameList,
 * GetShitenList, GetMstSedaiKanriList and GetUserMstList one after another, and returns false at
 * the first null result or at the first category that yields no entries. A false result or any
 * exception shows a load-error dialog and sets DialogResult to false instead of binding. When the
 * application's OptionCode is PRITETO, the KOSHU_KBN category and the ioBumon box are filled as
 * well. The DataContext is assigned only after all combos have their item sources.
 */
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
            // Holds whether every lookup succeeded. It is assigned on both the normal and the
            // exception path, so the single check below handles a false return and a thrown
            // exception alike.
            bool loaded;
            try
            {
                // Because form_Load is async void, an exception leaving it would be raised on the
                // dispatcher rather than returned to any caller. This try therefore turns every
                // failure inside setComboAsync into loaded = false.
                loaded = await this.setComboAsync();
            }
            catch (Exception)
            {
                // The exception detail is discarded. A network or parsing failure is reported with
                // the same dialog as a null server result or an empty category.
                loaded = false;
            }
            if (!loaded)
            {
                // The message text and caption come from the Message and Display resource classes.
                // The dialog is modal, so DialogResult is set only after the user dismisses it.
                MessageBox.Show(Message.EZ999_003, Display.DLG_LOAD_ERROR, MessageBoxButton.OK, MessageBoxImage.Error);
                // In WPF, setting DialogResult closes a window that was opened with ShowDialog.
                // The return then skips the binding below, so a partly filled form never gets its
                // DataContext.
                this.DialogResult = false;
                return;
            }

            try
            {
                // The flag is raised around both the DataContext assignment and setExpandStatus.
                // The finally clears it even if either step throws, so it never remains true once
                // loading ends.
                this.isDataContextSetting = true;
                //画面情報をセットする
                this.projectBukenKensaku.DataContext = this.SearchBukenInfo;
                // Called with false while isDataContextSetting is still true, after the criteria
                // object is bound.
                this.setExpandStatus(false);
            }
            finally
            {
                // This runs on every exit from the try above, whether it completes normally or
                // throws.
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
            parameter.Add(new UdtHanyoNamePrm(CategoryConstant.MITSUMORIKI_KBN));
            //著工表現(FROM,TO共通情報)
            parameter.Add(new UdtHanyoNamePrm(CategoryConstant.CHAKO_NENGAPI_HYOGEN_KBN));
            //完成表現(FROM,TO共通情報)
            parameter.Add(new UdtHanyoNamePrm(CategoryConstant.KANSEI_NENGAPI_HYOGEN_KBN));
            //建築主
            parameter.Add(new UdtHanyoNamePrm(CategoryConstant.KENCHIKUNUSHI_KBN));

            //設計事務所
            parameter.Add(new UdtHanyoNamePrm(CategoryConstant.SEKEI_JIMUSHO_KBN));
            //建築地
            parameter.Add(new UdtHanyoNamePrm(CategoryConstant.KENCHIKUCHI_KBN));
            //工事種別
            parameter.Add(new UdtHanyoNamePrm(CategoryConstant.KOJI_SHUBETSU_KBN));
            //施工区分
            parameter.Add(new UdtHanyoNamePrm(CategoryConstant.SEKEI_KBN_NM));
            //作業条件
            parameter.Add(new UdtHanyoNamePrm(CategoryConstant.SAGYOJOKYO_KBN));
            //杭種別
            parameter.Add(new UdtHanyoNamePrm(CategoryConstant.KUIKO_SHUBETSU_KBN));
            //外部グレード
            parameter.Add(new UdtHanyoNamePrm(CategoryConstant.GAIBU_GRADE_KBN));
            //内部グレード
            parameter.Add(new UdtHanyoNamePrm(CategoryConstant.NAIBU_GRADE_KBN));
            //性外産
            parameter.Add(new UdtHanyoNamePrm(CategoryConstant.SEIGAISAN_KBN));
            //入札方式
            parameter.Add(new UdtHanyoNamePrm(CategoryConstant.NYUSATSU_HOSHIKI_KBN));
            //入札形式
            parameter.Add(new UdtHanyoNamePrm(CategoryConstant.NYUSATSU_KEISHIKI_KBN));
            //監民民
            parameter.Add(new UdtHanyoNamePrm(CategoryConstant.KANMIN_KBN));
            //設備工事
            parameter.Add(new UdtHanyoNamePrm(CategoryConstant.SETSUBI_KOJI_KBN));
            //JV区分
            parameter.Add(new UdtHanyoNamePrm(CategoryConstant.JV_KBN));
            //建物要途
            parameter.Add(new UdtHanyoNamePrm(CategoryConstant.TATEMONO_YOTO_KBN));
            //機能用途
            parameter.Add(new UdtHanyoNamePrm(CategoryConstant.KINO_KBN));
            //構造
            parameter.Add(new UdtHanyoNamePrm(CategoryConstant.KOZO_KBN));

            //オプション指定時のみ構種
            if (((App)Application.Current).OptionCode == ClientConstant.OPT_CODE.PRITETO)
            {
                //構種
                parameter.Add(new UdtHanyoNamePrm(CategoryConstant.KOSHU_KBN));
            }

            //処理実行
            var retData = await this.GetHanyoNameList(parameter);

            //戻り値がnullの場合は、処理メッセージを返す
            if (retData == null) return false;

            //コンボボックスにデータをセットする
            //見積区分
            var zipList = new List<KeyValuePair<int, ItemsControl>>
                {
                    new KeyValuePair<int, ItemsControl>(CategoryConstant.MITSUMORIKI_KBN,this.ioMitsumoriKbn),
                    new KeyValuePair<int, ItemsControl>(CategoryConstant.CHAKO_NENGAPI_HYOGEN_KBN,this.ioChakouHyogenFrom),
                    new KeyValuePair<int, ItemsControl>(CategoryConstant.CHAKO_NENGAPI_HYOGEN_KBN,this.ioChakouHyogenTo),
                    new KeyValuePair<int, ItemsControl>(CategoryConstant.KANSEI_NENGAPI_HYOGEN_KBN,this.ioKanseiHyogenFrom),
                    new KeyValuePair<int, ItemsControl>(CategoryConstant.KANSEI_NENGAPI_HYOGEN_KBN,this.ioKanseiHyogenTo),
                    new KeyValuePair<int, ItemsControl>(CategoryConstant.KENCHIKUNUSHI_KBN,this.ioKenchikunushiNw),
                    new KeyValuePair<int, ItemsControl>(CategoryConstant.SEKEI_JIMUSHO_KBN,this.ioSekeiJimushoNm),
                    new KeyValuePair<int, ItemsControl>(CategoryConstant.KENCHIKUCHI_KBN,this.ioKenchikuchi),
                    new KeyValuePair<int, ItemsControl>(CategoryConstant.KOJI_SHUBETSU_KBN,this.ioKojiShubetsu),
                    new KeyValuePair<int, ItemsControl>(CategoryConstant.SEKEI_KBN_NM,this.ioSekeiKbn),
                    new KeyValuePair<int, ItemsControl>(CategoryConstant.SAGYOJOKYO_KBN,this.ioSagyojoho),
                    new KeyValuePair<int, ItemsControl>(CategoryConstant.KUIKO_SHUBETSU_KBN,this.ioKuikoSyubetsu),
                    new KeyValuePair<int, ItemsControl>(CategoryConstant.GAIBU_GRADE_KBN,this.ioGaibuGrade),
                    new KeyValuePair<int, ItemsControl>(CategoryConstant.NAIBU_GRADE_KBN,this.ioNaibuGrade),
                    new KeyValuePair<int, ItemsControl>(CategoryConstant.SEIGAISAN_KBN,this.ioSeigaisan),
                    new KeyValuePair<int, ItemsControl>(CategoryConstant.NYUSATSU_HOSHIKI_KBN,this.ioNyusatsuHoshiki),
                    new KeyValuePair<int, ItemsControl>(CategoryConstant.NYUSATSU_KEISHIKI_KBN,this.ioNyusatsuKeishiki),
                    new KeyValuePair<int, ItemsControl>(CategoryConstant.KANMIN_KBN,this.ioKanminKbn),
                    new KeyValuePair<int, ItemsControl>(CategoryConstant.SETSUBI_KOJI_KBN,this.ioSetsubiKoji),
                    new KeyValuePair<int, ItemsControl>(CategoryConstant.JV_KBN,this.ioJVKbn),
                    new KeyValuePair<int, ItemsControl>(CategoryConstant.TATEMONO_YOTO_KBN,this.ioTatemonoYoto),
                    new KeyValuePair<int, ItemsControl>(CategoryConstant.KINO_KBN,this.ioKinou),
                    new KeyValuePair<int, ItemsControl>(CategoryConstant.KOZO_KBN,this.ioKozo1)
                };

            //オプション指定時のみ構種
            if (((App)Application.Current).OptionCode == ClientConstant.OPT_CODE.PRITETO)
            {
                //構種
                zipList.Add(new KeyValuePair<int, ItemsControl>(CategoryConstant.KOSHU_KBN, this.ioKoshu));
            }
            // Each pair maps a name category to one combo box. The start-wording and
            // finish-wording categories appear twice because the From and To boxes share one list.
            // For example, CHAKO_NENGAPI_HYOGEN_KBN fills both ioChakouHyogenFrom and ioChakouHyogenTo from a
            // single result.
            foreach (var item in zipList)
            {
                //指定した分類区分の汎用名称一覧
                var retDataSingle = HanyoNameUtility.GetHanyoNameList(retData, item.Key, true);
                // An empty category aborts the whole load, but controls earlier in zipList keep
                // the lists already assigned to them. For example, if KOJI_SHUBETSU_KBN returns
                // nothing, the boxes from ioMitsumoriKbn through ioKenchikuchi are filled and the
                // later ones stay unset. ioKozo2 and ioKozo3 are not copied, and the branch,
                // generation and user lookups are never requested. Because each From/To pair calls
                // HanyoNameUtility.GetHanyoNameList separately with the same key, both boxes
                // succeed or fail together.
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
            var retShitenData = await this.GetShitenList();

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
            var retSedaiData = await this.GetMstSedaiKanriList();

            //戻り値がnullの場合は、処理メッセージを返す
            if (retSedaiData == null) return false;

            //削除されていないデータを取得
            this.masterGenerationComboData = retSedaiData.Where(x => x.DELETE_FLG != null &&
                                                                     x.DELETE_FLG == false).OrderBy(y => y.DISP_NO).ToList();

            // masterGenerationComboData must be assigned just above, before this call. Rows whose
            // DELETE_FLG is null are dropped together with deleted ones, and the rest are sorted
            // by DISP_NO. The initial list is chosen by the SHITEN_CD and MITSUMORIKI_KBN values
            // that SearchBukenInfo holds at this point, before it is bound to the form.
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
            var retUserData = await this.GetUserMstList();

            //戻り値がnullの場合は、処理メッセージを返す
            if (retUserData == null) return false;

            //担当者コンボボックスにデータを設定する
            var List2 = new List<UdtReadUserListRet>(retUserData);

            //「指定なし」データ追加
            List2.Insert(0, new UdtReadUserListRet());

            // Only the Value of each pair is read here. All eight person-in-charge boxes, from
            // ioProjectTanto1 to ioSonotaTanto, receive the same List2 instance, including the
            // blank entry inserted at index 0. A change to that list would therefore show in every
            // box.
            foreach (var sub in zipUserCombo)
            {
                //コンボボックス設定
                sub.Value.ItemsSource = List2;
            }

            #endregion

            // Reached only when all four lookups returned non-null data and every requested name
            // category had at least one entry. This includes KOSHU_KBN when the PRITETO option is
            // active.
            return true;
        }

        #endregion

        #region Httpアクセス処理

        //画面結果(結果表示の場合ツリー表示に行く)
        public string resultSearchHttpResult { get; set; }


        #endregion
    }
}
