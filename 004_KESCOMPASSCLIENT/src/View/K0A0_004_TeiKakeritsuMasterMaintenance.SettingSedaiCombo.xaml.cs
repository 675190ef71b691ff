// Other version: the name-list getters and the generation combo of K0A0_004 written against another
// product's web client (BaseWebClient, ServiceManager, PostParam, combo Items, SedaiSetKigyoKakeritsu).
// Nothing calls them; the program's own versions are getMstHanyoMeishoList, getMstHanyoMeishoDetailList,
// readGroupNmList and getSedaiCombo (K0A0_004_TeiKakeritsuMasterMaintenance.WindowLoadInit.xaml.cs). Out of the build.
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Input;

using System.Threading.Tasks;
using GrapeCity.Windows.SpreadGrid;
using K_ESCOMPASS_CLIENT.Common;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using SYMETEC_COMMON_LIB;
using SYMETEC_COMMON_LIB.DataObject.UserDataType;
using SYMETEC_COMMON_LIB.Utility;


namespace K_ESCOMPASS_CLIENT.View
{
    /// <summary>
    /// K0A0_004_TeiKakeritsuMasterMaintenance.xaml の相互作用ロジック
    /// </summary>
    public partial class K0A0_004_TeiKakeritsuMasterMaintenance
    {
        /// <summary>
        /// 汎用名称マスタ情報取得(名称区分8600,8620を全件取得)
        /// </summary>
        async Task<IEnumerable<UdtMstHanyoMeisho>> getHanyoMeishoMaster()
        {
            #region パラメータ生成

            // Two query rows go into one ProcessParam, one per name category, each with
            // HANYO_MEISHO_KBN 0. The category numbers come from string constants parsed with
            // int.Parse, which throws if a constant is not numeric.
            var param = new ProcessParam();

            var hanyoMeisho = new UdtMstHanyoMeisho();
            hanyoMeisho.CATEGORY_NO = int.Parse(GENKA_SHUKEI_MEISHO_KBN);
            hanyoMeisho.HANYO_MEISHO_KBN = 0;

            param.args.Add(hanyoMeisho);

            hanyoMeisho = new UdtMstHanyoMeisho();
            hanyoMeisho.CATEGORY_NO = int.Parse(BUNSEKIHYO_MEISHO_KBN);
            hanyoMeisho.HANYO_MEISHO_KBN = 0;

            param.args.Add(hanyoMeisho);

            param.constructIsolated();

            #endregion

            // The parameter is posted wrapped in PostParam<dynamic>. The reply is the name rows
            // for both categories, or null if communication failed.
            var res = await BaseWebClient.Main.Post<PostParam<ObservableCollection<UdtMstHanyoMeisho>>, ObservableCollection<UdtMstHanyoMeisho>>(
                    ServiceManager.Main.DefaultSettingService.GetHanyoMeishoMaster, new PostParam<dynamic>(param));

            // 通信失敗時
            if (res == null)
            {
                // A null reply becomes an exception rather than an empty result. An empty
                // collection returned from this method therefore means the service answered with
                // no rows.
                throw new Exception();
            }

            return res;
        }

        /// <summary>
        /// 汎用名称マスタ情報取得(単一のキー指定)
        /// </summary>
        async Task<IEnumerable<UdtMstHanyoMeisho>> getHanyoMeishoDetailMaster()
        {
            #region パラメータ生成

            // Only the BUNSEKIHYO_MEISHO_KBN category is sent, through Communicate instead of a
            // direct Post, and constructIsolated is not called.
            var param = new ProcessParam();

            var hanyoMeisho = new UdtMstHanyoMeisho();
            // 名称区分
            hanyoMeisho.CATEGORY_NO = int.Parse(BUNSEKIHYO_MEISHO_KBN);
            // 汎用名称コード
            hanyoMeisho.HANYO_MEISHO_KBN = 0;

            param.args.Add(hanyoMeisho);

            #endregion

            var res = await Communicate<UdtMstHanyoMeisho, UdtMstHanyoMeisho>(
                    ServiceManager.Main.DefaultSettingService.GetHanyoMeishoDetailMaster, param);

            // 通信失敗時
            if (res == null)
            {
                throw new Exception();
            }

            return res;
        }

        /// <summary>
        /// グループ情報取得
        /// </summary>
        async Task<IEnumerable<UdtHanyoNameRet>> getGroupNameMst()
        {
            // No parameters are sent, and the reply is returned as it is. A null reply reaches the
            // caller here instead of raising an exception.
            var res = await BaseWebClient.Main.Post<PostParam<ObservableCollection<UdtHanyoNameRet>>, ObservableCollection<UdtHanyoNameRet>>(
                    ServiceManager.Main.DefaultSettingService.GetShamei, PostParam<dynamic>.Create());

            return res;
        }

        /// <summary>
        /// 世代一覧の設定
        /// </summary>
        protected async Task<bool> settingSedaiCombo()
        {
            #region [1]コンボボックスに存在しているアイテムを全部削除する

            // The items are copied into a list first, because removing from combo.Items while
            // enumerating it directly would invalidate the enumeration.
            List<Item> removeList = combo.Items.ToList<Item>();

            removeList.ForEach(A => combo.Items.Remove(A));

            #endregion

            #region [2]世代情報一覧を取得し、コンボボックスにセットする。

            SYMETEC_COMMON_LIB.DataObject.UserDataType.UdtCurrentState state = await getCurrentStatus();

            // 世代情報リストが取れなかった場合return false
            if (state == null)
            {
                // Without a current state, the combo is left empty and false is returned.
                return false;
            }

            //世代情報リストが取得できているときに処理する
            if (state != null)
            {
                SedaiSetKigyoKakeritsu view = new SedaiSetKigyoKakeritsu();
                view.TOHOKU_FLG = parentViewModel.MyWindowParam<K0A0_020_TopMenu>().TOHOKU_FLG;
                // The labels are inner-joined with combo_Sedai's items, matching counter to Id, so
                // a generation with no matching item is dropped. Display text comes from the
                // combo_Sedai item, and the remaining fields come from the label.
                SedaiData = view.settingSedaiLabel(state).Join(combo_Sedai.Items, o => o.カウンタ, i => (i as Item).Id,
                    (o, i) => new
                    {
                        Item = new Item { Id = o.カウンタ, BChange = o.BChange, HonSeisanNengetsu = o.HonSeisanNengetsu },
                        Display = (i as Item).Display

                    }).ToDictionary(o => o.Item, o => o.Display);

                foreach (var item in SedaiData)
                {
                    // Id "1" shows HonSeisanNengetsu as it is with a 世代 suffix. Id "2" gets no
                    // generation text. Every other Id shows one less. For example, a value of 12
                    // gives 12世代 for Id "1" and 11世代 for Id "3".
                    if (item.Key.Id == "1")
                    {
                        // long.Parse throws on a null or non-numeric value. That would stop the
                        // fill part-way, with the earlier items already added.
                        long a = long.Parse(item.Key.HonSeisanNengetsu);
                        combo.Items.Add(new Item { Id = item.Key.Id, Display = item.Value, HonSeisanNengetsu = a.ToString() + "世代" });
                    }
                    else if (item.Key.Id == "2")
                    {
                        combo.Items.Add(new Item { Id = item.Key.Id, Display = item.Value });
                    }
                    else
                    {
                        long a = long.Parse(item.Key.HonSeisanNengetsu);
                        combo.Items.Add(new Item { Id = item.Key.Id, Display = item.Value, HonSeisanNengetsu = (a-1).ToString() + "世代" });

                    }
                }

            }

            #endregion
            // True means the combo was refilled, which may leave it with no items if nothing
            // joined.
            return true;

        }
    }
}
