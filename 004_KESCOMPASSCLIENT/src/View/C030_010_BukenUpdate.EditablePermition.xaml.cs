/*
 * Decides whether the project's permitted-user list may be edited, opens the permission dialog,
 * and loads related data from server services. editablePermition asks isPermitionEditable, which
 * runs editableTashiten and then PermitedUSers_Binding. Both of those, and GetPermitedUsers,
 * consult getShitenkanBukenHyojiMode, which combines newFlg, isTashitenUser and readOnlyFlg. Each
 * server call goes through the shared EsHttpClient instance and parses the returned status string
 * into that service's status enum. On NO_DATA the call returns null or false instead of reading
 * the body. GetPermitedUsers fills permitedUsers, which the dialog later receives.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.Http;
using System.Threading.Tasks;
using System.Windows;
using K_ESCOMPASS_CLIENT;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using K_ESCOMPASS_COMMON_LIB.Constant;
using K_ESCOMPASS_CLIENT.Utility;
using K_ESCOMPASS_CLIENT.Common.Utility;
using BRATEFEN.Utility;
using K_ESCOMPASS_COMMON_LIB.DataObject.WebService;
using K_ESCOMPASS_CLIENT_LIB.Constant;

namespace K_ESCOMPASS_CLIENT.View
{
    /// <summary>
    /// C030_BukenUpdate.xaml の相互作用ロジック
    /// </summary>
    public partial class C030_010_BukenUpdate
    {
        /// <summary>
        /// 施店管物件情報表示モードの取得
        /// </summary>
        /// <returns></returns>
        private async Task<bool> getShitenkanBukenHyojiMode()
        {
            // Stays false unless isTashitenUser reports true, in which case the result mirrors
            // readOnlyFlg.
            bool result = false;

            // 新規の場合は表示モードにしない
            if (this.newFlg == NEW_FLG.INSERT)
            {
                // New records return here before isTashitenUser is awaited, so no server-side
                // check happens for inserts.
                return false;
            }

            if (await this.isTashitenUser())
            {
                // For an existing record where isTashitenUser is true, readOnlyFlg true gives true
                // and readOnlyFlg false gives false.
                result = this.readOnlyFlg;
            }
            return result;
        }

        /// <summary>
        /// 編集モードのパーミッションをかける
        /// </summary>
        private async void editablePermition()
        {
            //編集を許可しないユーザー
            if (await this.isPermitionEditable() == false)
            {
                // Stopping here leaves hasEdited and permitedUsers_Regist with their previous
                // values, and the tables are not rebound.
                MessageBox.Show(Resource.Message.WC030_008, Resource.Display.DLG_WARNING, MessageBoxButton.OK, MessageBoxImage.Hand);
                return;
            }

            //------------------
            //主担当者パーミッションウィンドウ
            //------------------
            C030_012_TashitenPermition view = new C030_012_TashitenPermition(this.permitedUsers);

            // With Owner set, the modal dialog stays over this window while ShowDialog blocks.
            view.Owner = this;

            // ShowDialog returns a nullable bool, so only an explicit true counts as an edit;
            // false and null both give false.
            this.hasEdited = view.ShowDialog() == true;
            // EditedList is taken even when nothing was edited, so in that case the list keeps
            // every entry, not just the allowed ones.
            this.permitedUsers_Regist = view.EditedList;

            //編集した場合のみ
            if (this.hasEdited)
            {
                //許可したユーザーのみ残す
                this.permitedUsers_Regist = this.permitedUsers_Regist.Where(usr => usr.ALLOW_USER);
            }

            //物件NOをセット
            foreach (var chkUser in this.permitedUsers_Regist)
            {
                // Every remaining entry is stamped with the current project's number, whatever the
                // dialog returned.
                chkUser.PROJECT_NO = this.projectInf.PROJECT_NO;
            }

            //主担当者テーブルに表示リストを渡す
            this.TashitenPermitedUser.ItemsSource = this.permitedUsers_View;

            // Only the MechaRaldator option has the second permitted-user table, so it is bound to
            // the same display list only under that option code.
            if (((App)Application.Current).OptionCode == ClientConstant.OPT_CODE.MechaRaldator)
            {
                this.TashitenPermitedUser_Brinetro.ItemsSource = this.permitedUsers_View;
            }

        }

        /// <summary>
        /// 他支店物件一覧を取得する
        /// </summary>
        /// <returns></returns>
        private async Task<IEnumerable<UdtIOProjectBukenInf>> GetProjectBukenList()
        {
            EsHttpClient client = EsHttpClient.Instance;
            HttpResponseMessage response = null;

            // サーバ接続
            response = await client.SendRequestAsync(this, "C100_FileTransfer.svc/GetProjectBukenList");

            //レスポンスが返ってきた場合、ステータスコードを確認する
            string status = ServiceUtility.GetStatus(response);
            // Enum.Parse throws ArgumentException if the status string is not a member name of the
            // enum.
            if ((ServiceStatusConstant.C100_GET_PROJECT_BUKEN_LIST)Enum.Parse(typeof(ServiceStatusConstant.C100_GET_PROJECT_BUKEN_LIST), status)
                == ServiceStatusConstant.C100_GET_PROJECT_BUKEN_LIST.NO_DATA)
            {
                // データがない場合は処理終了
                return null;
            }

            // Every status other than NO_DATA falls through to deserializing the response body.
            return ServiceUtility.GetResponseObject<IEnumerable<UdtIOProjectBukenInf>>(response);
        }

        /// <summary>
        /// 主担当者を編集できるかどうか確認する
        /// </summary>
        /// <returns></returns>
        private async Task<bool> isPermitionEditable()
        {
            //表示されていない場合は編集不可
            if (await this.editableTashiten() == false)
            {
                // The checks run in order, and PermitedUSers_Binding is awaited only when this one
                // passes.
                return false;
            }

            //他支店ユーザーまたは権限なしの場合は編集不可
            if (await this.PermitedUSers_Binding())
            {
                // PermitedUSers_Binding returns true to mean restricted, so a true result blocks
                // editing here.
                return false;
            }
            return true;
        }

        /// <summary>
        /// 主担当を編集可能かどうか確認する
        /// </summary>
        /// <returns></returns>
        private async Task<bool> editableTashiten()
        {
            //施店管物件情報表示モード or 物件更新の場合、編集不可
            if ((KengenUtility.GetOptionCode() != 1 && await this.getShitenkanBukenHyojiMode()) || this.pjBkKbn == PJ_BK_KBN.BUKEN)
            {
                // With option code 1, the && short-circuits, so display mode is never checked; a
                // pjBkKbn of BUKEN blocks editing under any option code.
                return false;
            }
            else
            {
                return true;
            }
        }

        /// <summary>
        /// 主担当者ユーザーの表示制限リストを返す
        /// </summary>
        /// <returns></returns>
        private async Task<bool> PermitedUSers_Binding()
        {
            //施店管物件情報表示モードの場合は抜ける
            if (KengenUtility.GetOptionCode() != 1 && await this.getShitenkanBukenHyojiMode())
            {
                // This path reports no restriction, so isTashitenUser and HasBukenManage are not
                // reached.
                return false;
            }

            //他支店ユーザーの場合
            if (await this.isTashitenUser())
            {
                // Once isTashitenUser is true, the restriction applies whatever rights the user
                // has.
                return true;
            }

            //主担当権限がない場合
            if (!KengenUtility.HasBukenManage())
            {
                // The user is restricted when HasBukenManage reports no management right.
                return true;
            }
            return false;
        }

        /// <summary>
        /// 主担当者一覧を取得
        /// </summary>
        /// <returns></returns>
        private async Task<bool> GetPermitedUsers()
        {
            //施店管物件情報表示モードの場合は取得しない
            if (KengenUtility.GetOptionCode() != 1 && await this.getShitenkanBukenHyojiMode())
            {
                // No request is sent in this case, so permitedUsers keeps whatever it held before.
                return false;
            }

            // 検索条件
            WsSearchProjectBuken requestSearch = new WsSearchProjectBuken
            {
                ProjectNo = this.projectInf.PROJECT_NO, //物件NO
                OptionCode = KengenUtility.GetOptionCode() //OPコード
            };

            EsHttpClient client = EsHttpClient.Instance;
            HttpResponseMessage response = null;

            // サーバー接続
            response = await client.SendRequestAsync<WsSearchProjectBuken>
                (this, "C030_BukenUpdate.svc/SearchPermitedShitenTable", requestSearch);

            //レスポンスが返ってきた場合
            string status = ServiceUtility.GetStatus(response);

            // The status is parsed with the C030_CHK_TASHITENUSER enum, and only its NO_DATA value
            // ends the method early.
            if ((ServiceStatusConstant.C030_CHK_TASHITENUSER)Enum.Parse(typeof(ServiceStatusConstant.C030_CHK_TASHITENUSER), status) == ServiceStatusConstant.C030_CHK_TASHITENUSER.NO_DATA)
            {
                // データがない場合は処理終了
                return false;
            }
            // データの変換
            this.permitedUsers = ServiceUtility.GetResponseObject<IEnumerable<UdtPermitedUserList>>(response);
            
            return true;
        }


        /// <summary>
        /// 保税品発注先を取得する
        /// </summary>
        /// <param name="HachusakiCd"></param>
        /// <returns></returns>
        private async Task<UdtHachusaki> ReadMstHachusaki(string HachusakiCd)
        {
            EsHttpClient client = EsHttpClient.Instance;
            HttpResponseMessage response = null;

            // サーバ接続
            response = await client.SendRequestAsync<string>
                (this, "C030_BukenUpdate.svc/ReadMstHachusaki", HachusakiCd);

            //レスポンスが返ってきた場合
            string status = ServiceUtility.GetStatus(response);

            // SERVER_ERROR is checked before NO_DATA; in both cases a message box is shown first,
            // so callers must handle a null result after the user has already been warned.
            if ((ServiceStatusConstant.C030_READ_MST_HACHUSAKI)Enum.Parse(typeof(ServiceStatusConstant.C030_READ_MST_HACHUSAKI), status)
                == ServiceStatusConstant.C030_READ_MST_HACHUSAKI.SERVER_ERROR)
            {
                //サーバー側でエラーが発生したらNULLを返す
                MessageBox.Show(Resource.Message.EZ999_011, Resource.Display.DLG_GET_ERROR, MessageBoxButton.OK, MessageBoxImage.Hand);
                return null;
            }

            if ((ServiceStatusConstant.C030_READ_MST_HACHUSAKI)Enum.Parse(typeof(ServiceStatusConstant.C030_READ_MST_HACHUSAKI), status)
                == ServiceStatusConstant.C030_READ_MST_HACHUSAKI.NO_DATA)
            {
                // データがない場合はNULLを返す
                MessageBox.Show("入力された発注先コードは存在しません。", Resource.Display.DLG_GET_ERROR, MessageBoxButton.OK, MessageBoxImage.Hand);
                // The user has already been told that the entered code does not exist; the caller
                // only receives null.
                return null;
            }

            // データの変換
            return ServiceUtility.GetResponseObject<UdtHachusaki>(response);
        }
    }

}
