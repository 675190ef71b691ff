/*
 * Reloads each of the four material lists into its grid's bound list, using the search conditions
 * shown on screen. Each method locks its grid, calls the matching fill*Async with a fresh List,
 * and, if that succeeds, clears the bound list and adds the results. Change notifications can be
 * paused while this happens. The grid is unlocked in finally. The result is false when the fill
 * reports failure or throws, and true otherwise, including when no material kind is chosen. Only
 * the name loader also rebuilds its grid, inside finally.
 */
#region using
using System;
using System.Collections.Generic;
using System.Net.Http;
using System.Threading.Tasks;
using System.Windows;
using GrapeCity.Windows.SpreadGrid;
using K_ESCOMPASS_CLIENT.Resource;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
#endregion

namespace K_ESCOMPASS_CLIENT.View
{
    public partial class K0E0_031_BuzaiMasterMaintenance : K000_BaseMasterMaintenance
    {
        #region 資材名称

        /// <summary>
        /// 資材名称一覧を取得する処理
        /// </summary>
        /// <returns>処理結果</returns>
        private async Task<bool> getBuzaiMeishoListAsync(bool bindingFlg)
        {

            // The finally block runs on every exit, including the early true return and the catch,
            // so the lock set below is always released.
            try
            {
                //「資材名称」のSpreadをロックする
                this.panel.spdBuzaiMeisho.IsLocked = true;

                //画面の「資材名称」の項目を検索条件
                string kobetuKubun = this.GetKobetuKubun();
                string koujiKbn = this.GetKoujiKbn();
                string kikakuKbn = this.GetKikakuKbn();
                string buzaiKubun = this.GetBuzaiKubun();

                // With no material kind chosen, true is returned and the bound list keeps its old
                // rows. finally still unlocks the grid and, for names, rebuilds it from those
                // rows.
                if (buzaiKubun == null)
                {
                    return true;
                }

                //資材名称を取得
                List<UdtMstBuzaiMeisho> mstBuzaiMeishoList = new List<UdtMstBuzaiMeisho>();
                // The fill writes into the local list. The bound list is touched only after
                // success, so a failed search leaves the old rows in place.
                bool ret = await this.fillBuzaiMeishoAsync(mstBuzaiMeishoList, kobetuKubun, koujiKbn, kikakuKbn, buzaiKubun);

                //「検索する」処理成功の場合
                if (ret == true)
                {
                    //バインディング時のAdd処理向けにMstBuzaiMeishoList型へキャスト
                    var mstBuzaiMeishoBindingList = base.boundMeishoList as INotifyBindingListFixed;
                    // With bindingFlg true, the Clear and the Adds raise no ListChanged events.
                    // Notifications are switched back on once the refill is complete.
                    if (bindingFlg == true)
                    {
                        //Addの通知を一時的に停止
                        mstBuzaiMeishoBindingList.RaiseListChangedEvents = false;
                    }

                    // Clear drops every current row, unsaved additions included, before the search
                    // results are added in the order returned.
                    this.boundMeishoList.Clear();
                    //取得したリストをSpreadのソースにセット
                    foreach (UdtMstBuzaiMeisho mstBuzaiMeisho in mstBuzaiMeishoList)
                    {
                        //資材名称
                        this.boundMeishoList.Add(mstBuzaiMeisho);
                    }

                    if (bindingFlg == true)
                    {
                        //Addの通知を再開
                        mstBuzaiMeishoBindingList.RaiseListChangedEvents = true;
                    }
                }
                //「検索する」処理失敗の場合
                else
                {
                    return false;
                }
            }
            catch
            {
                return false;
            }
            finally
            {
                this.panel.spdBuzaiMeisho.IsLocked = false;
                // The name grid is rebuilt even after a failed or skipped search. The other three
                // loaders leave their grids for the caller to rebuild.
                this.setBuzaiMeishoSpread();
            }
            return true;
        }
        #endregion
        #region 資材基本

        /// <summary>
        /// 部材基本一覧を取得する処理
        /// </summary>
        /// <returns>処理結果</returns>
        private async Task<bool> getBuzaiDetailListAsync(bool bindingFlg)
        {
            try
            {
                //「資材基本」のSpreadをロックする
                this.panel.spdBuzaiDetail.IsLocked = true;

                //画面の「資材名称」の項目を検索条件
                string kobetuKubun = this.GetKobetuKubun();
                string koujiKbn = this.GetKoujiKbn();
                string kikakuKbn = this.GetKikakuKbn();
                string buzaiKubun = this.GetBuzaiKubun();

                if (buzaiKubun == null)
                {
                    return true;
                }

                //資材基本を取得
                List<UdtMstBuzaiDetail> mstBuzaiDetailList = new List<UdtMstBuzaiDetail>();
                // Details are searched with the same four screen conditions as names, in a
                // different argument order, and an empty first argument.
                bool ret = await this.fillBuzaiDetailAsync(mstBuzaiDetailList, string.Empty, kobetuKubun, buzaiKubun, koujiKbn, kikakuKbn);

                //「検索する」処理成功の場合
                if (ret == true)
                {
                    //バインディング時のAdd処理向けにMstBuzaiDetailList型へキャスト
                    var mstBuzaiDetailBindingList = this.boundBuzaiDetailList as INotifyBindingListFixed;
                    if (bindingFlg == true)
                    {
                        mstBuzaiDetailBindingList.RaiseListChangedEvents = false;
                    }

                    this.boundBuzaiDetailList.Clear();
                    //取得したリストをSpreadのソースにセット
                    foreach (UdtMstBuzaiDetail mstBuzaiDetail in mstBuzaiDetailList)
                    {
                        //資材基本
                        this.boundBuzaiDetailList.Add(mstBuzaiDetail);
                    }
                    if (bindingFlg == true)
                    {
                        mstBuzaiDetailBindingList.RaiseListChangedEvents = true;
                    }
                }
                //「検索する」処理失敗の場合
                else
                {
                    return false;
                }
            }
            catch
            {
                return false;
            }
            finally
            {
                this.panel.spdBuzaiDetail.IsLocked = false;
            }
            return true;
        }

        #endregion

        #region 資材適用

        /// <summary>
        /// 部材適用一覧を取得する処理
        /// </summary>
        /// <returns>処理結果</returns>
        private async Task<bool> getBuzaiTekiyoListAsync(bool bindingFlg)
        {
            try
            {
                //「資材適用」のSpreadをロックする
                this.panel.spdBuzaiTekiyo.IsLocked = true;
                //画面の「資材名称」の項目を検索条件
                string kobetuKubun = this.GetKobetuKubun();
                // Application and price searches use only KOBETU_KBN and the material kind. 工事区分
                // and 規格区分 are not read.
                string buzaiKubun = this.GetBuzaiKubun();

                if (buzaiKubun == null)
                {
                    return true;
                }

                //資材適用を取得
                List<UdtMstBuzaiTekiyo> mstBuzaiTekiyoList = new List<UdtMstBuzaiTekiyo>();
                // Two empty strings precede the two screen conditions in this search.
                bool ret = await this.fillBuzaiTekiyoAsync(mstBuzaiTekiyoList, string.Empty, string.Empty, kobetuKubun, buzaiKubun);

                //「検索する」処理成功の場合
                if (ret == true)
                {
                    var mstBuzaiTekiyoBindingList = this.boundTekiyoList as INotifyBindingListFixed;
                    if (bindingFlg == true)
                    {
                        mstBuzaiTekiyoBindingList.RaiseListChangedEvents = false;
                    }

                    this.boundTekiyoList.Clear();
                    //取得したリストをSpreadのソースにセット
                    foreach (UdtMstBuzaiTekiyo mstBuzaiTekiyo in mstBuzaiTekiyoList)
                    {
                        //資材適用
                        this.boundTekiyoList.Add(mstBuzaiTekiyo);
                    }
                    if (bindingFlg == true)
                    {
                        mstBuzaiTekiyoBindingList.RaiseListChangedEvents = true;
                    }
                }
                //「検索する」処理失敗の場合
                else
                {
                    return false;
                }
            }
            catch
            {
                return false;
            }
            finally
            {
                this.panel.spdBuzaiTekiyo.IsLocked = false;
            }
            return true;
        }

        #endregion
        #region 資材単価

        /// <summary>
        /// 部材単価一覧を取得する処理
        /// </summary>
        /// <returns>処理結果</returns>
        private async Task<bool> getBuzaiTankaListAsync(bool bindingFlg)
        {
            try
            {
                //「資材単価」のSpreadをロックする
                this.panel.spdBuzaiTanka.IsLocked = true;
                //画面の「資材名称」の項目を検索条件
                string kobetuKubun = this.GetKobetuKubun();
                string buzaiKubun = this.GetBuzaiKubun();

                if (buzaiKubun == null)
                {
                    return true;
                }

                //資材単価を取得
                List<UdtMstBuzaiTanka> mstBuzaiTankaList = new List<UdtMstBuzaiTanka>();
                // Four empty strings precede the two screen conditions in the price search.
                bool ret = await this.fillBuzaiTankaAsync(mstBuzaiTankaList, string.Empty, string.Empty, string.Empty, string.Empty, kobetuKubun, buzaiKubun);

                //「検索する」処理成功の場合
                if (ret == true)
                {
                    var mstBuzaiTankaBindingList = this.boundTankaList as INotifyBindingListFixed;
                    if (bindingFlg == true)
                    {
                        mstBuzaiTankaBindingList.RaiseListChangedEvents = false;
                    }

                    this.boundTankaList.Clear();
                    //取得したリストをSpreadのソースにセット
                    foreach (UdtMstBuzaiTanka mstBuzaiTanka in mstBuzaiTankaList)
                    {
                        //資材単価
                        this.boundTankaList.Add(mstBuzaiTanka);
                    }
                    if (bindingFlg == true)
                    {
                        mstBuzaiTankaBindingList.RaiseListChangedEvents = true;
                    }
                }
                //「検索する」処理失敗の場合
                else
                {
                    return false;
                }
            }
            catch
            {
                return false;
            }
            finally
            {
                this.panel.spdBuzaiTanka.IsLocked = false;
            }
            return true;
        }

        #endregion
    }
}
