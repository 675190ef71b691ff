// Out of the build: getVisibleBukenList, getProjectBukenList, editUser_Click, isEditable, isVisible, IsReadOnly and
// IsTashitenOrNoKengen in another version, written against another framework (ProjectContext with its
// ServiceDao, ProjectAPIDao, ProjectSubject, ProjectBukken, ProjectUserAuthority, MessageConstans, DialogShowAsync).
// The program's own members do these jobs and their callers call them: getVisibleBukenList (.Events.cs) and
// GetProjectBukenList (.EditablePermition, C100_FileTransfer.svc/GetProjectBukenList) the lists, editUser_Click
// (.Events.cs) -> editablePermition (.EditablePermition), isEditable -> isPermitionEditable (.EditablePermition),
// isVisible -> editableTashiten (.EditablePermition), IsTashitenOrNoKengen -> PermitedUSers_Binding
// (.EditablePermition), IsReadOnly (.TankaCheck.cs, the window's read-only flag).
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Net.Http;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Input;
using System.Windows.Threading;
using GrapeCity.Windows.SpreadGrid;
using GC_CLIENT_CUSTOM;
using IG_CLIENT_CUSTOM;
using SYMETEC_CLIENT_CUSTOM;
using K_COLLECTION_COMMON_LIB.FileData;
using K_COLLECTION_COMMON_LIB.Utility;
using K_ESCOMPASS_CLIENT.ViewModel;
using K_ESCOMPASS_CLIENT_LIB.Control;
using K_ESCOMPASS_CLIENT_LIB.Dao.Interface;
using K_ESCOMPASS_CLIENT_LIB.Utility;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using Newtonsoft.Json;

namespace K_ESCOMPASS_CLIENT.View
{
    /// <summary>
    /// C030_010_BukenUpdate.xaml の相互作用ロジック
    /// </summary>
    public partial class C030_010_BukenUpdate : KXamRibbonWindow
    {
        /// <summary>
        /// 物件リストを取得
        /// </summary>
        /// <param name="bukenList"></param>
        private async Task<IEnumerable<UdtIOProjectBukenInf>> getVisibleBukenList(IEnumerable<UdtIOProjectBukenInf> bukenList)
        {
            // The result is built by walking the building list fetched from ProjectAPIDao, not the
            // bukenList argument. An entry of bukenList that the fetch does not return is
            // therefore never in the result. The argument is only used to look up matching
            // entries.
            ProjectAPIDao dao = new ProjectAPIDao((App)Application.Current);

            // 物件一覧を取得
            IEnumerable<UdtIOProjectBukenInf> bukenInfs = await dao.GetBukenInfAsync();

            // The login user's authority rows are fetched once, with -1 as the project, building
            // and branch codes. They are then searched in memory for each building, so the query
            // is not repeated inside the loop.
            ProjectSubject progSubDao = new ProjectSubject((App)Application.Current);
            List<UdtProjectUserInf> authorityInfs = progSubDao.GetData(new UdtIOProjectSubject()
            {
                USER_ID = ((App)Application.Current).LoginInfo.UserID,
                PROJECTCODE = -1,
                BUKENCODE = -1,
                BUKENBRANCHCODE = -1,
            });

            // The returned list keeps the order of the fetched building list.
            List<UdtIOProjectBukenInf> viewBukenList = new List<UdtIOProjectBukenInf>();
            // GetType().Equals(typeof(C030_010_BukenUpdate)) is true only for an instance of
            // exactly this class; an instance of a subclass takes the else branch. Example in the
            // exact class: a building with status Mi_Sakusei is kept, and a building not found in
            // bukenList is kept. A building that matches an entry in bukenList on all three code
            // texts is kept only if the user has an authority row for those codes with SUBJECTCODE
            // -1.
            foreach (UdtIOProjectBukenInf bukenInf in bukenInfs)
            {
                // 社員用Windowの場合
                if (GetType().Equals(typeof(C030_010_BukenUpdate)))
                {
                    // 調査価格提出状態が未作成でない場合
                    if (!K_ESCOMPASS_COMMON_LIB.Constants.Constant.ProjectStatus.Mi_Sakusei.Equals(bukenInf.STATUS))
                    {
                        // 該当の積算情報を取得
                        UdtIOProjectBukenInf projectInf = bukenList.FirstOrDefault(p => p.PROJECTCODE_TXT == bukenInf.PROJECTCODE_TXT
                                                                                 && p.BUKENCODE_TXT == bukenInf.BUKENCODE_TXT
                                                                                 && p.BUKENBRANCHCODE_TXT == bukenInf.BUKENBRANCHCODE_TXT);

                        // 物件一覧取得APIで取得した物件情報に該当積算情報がある場合
                        if (projectInf != null)
                        {
                            // 権限設定（物件のみ）
                            UdtProjectUserInf authorityInf = authorityInfs.FirstOrDefault(
                                                                a => a.USERID == ((App)Application.Current).LoginInfo.UserID
                                                                    && a.PROJECTCODE == projectInf.PROJECTCODE_TXT
                                                                    && a.BUKENCODE == projectInf.BUKENCODE_TXT
                                                                    && a.BUKENBRANCHCODE == projectInf.BUKENBRANCHCODE_TXT
                                                                    && a.SUBJECTCODE == -1);

                            // 権限があれば表示
                            if (authorityInf != null) { viewBukenList.Add(bukenInf); }
                        }
                        // 該当の積算情報がない場合
                        else
                        {
                            // 表示
                            viewBukenList.Add(bukenInf);
                        }
                    }
                    // 調査価格提出状態が未作成の場合
                    else
                    {
                        // 表示
                        viewBukenList.Add(bukenInf);
                    }
                }
                // 積算員用Windowの場合
                else
                {
                    // 登録簿から作成した物件（登録簿時）が未作成でない場合
                    if (!K_ESCOMPASS_COMMON_LIB.Constants.Constant.ProjectStatus.Mi_Sakusei.Equals(bukenInf.STATUS))
                    {
                        // 表示
                        viewBukenList.Add(bukenInf);
                    }
                }
            }
            return viewBukenList;
        }

        /// <summary>
        /// 物件一覧を取得
        /// </summary>
        private async Task<IEnumerable<UdtIOProjectBukenInf>> getProjectBukenList()
        {
            // Both DAOs are built on the current App. As in getVisibleBukenList, the authority
            // rows are read once and then searched in memory.
            ProjectSubject progSubDao = new ProjectSubject((App)Application.Current);
            ProjectBukken bukenDao = new ProjectBukken((App)Application.Current);

            List<UdtProjectUserInf> authorityInfs = progSubDao.GetData(new UdtIOProjectSubject()
            {
                USER_ID = ((App)Application.Current).LoginInfo.UserID,
                PROJECTCODE = -1,
                BUKENCODE = -1,
                BUKENBRANCHCODE = -1,
            });

            // 登録簿作成で取得する物件一覧を取得
            var bukenList = bukenDao.GetDataByPaging(0, 0, new UdtIOProjectBukenInf());

            List<UdtIOProjectBukenInf> viewBukenList = new List<UdtIOProjectBukenInf>();
            // In both kinds of window, a building whose status is Mi_Sakusei or Fukushutsu is
            // dropped. In the exact class, every remaining building also needs an authority row
            // with SUBJECTCODE -1, while in a subclass all remaining buildings are kept. Unlike
            // getVisibleBukenList, nothing is compared against a passed-in list.
            foreach (UdtIOProjectBukenInf bukenInf in bukenList)
            {
                // 社員用Windowの場合
                if (GetType().Equals(typeof(C030_010_BukenUpdate)))
                {
                    // 調査価格提出状態が未作成でない場合
                    if (!K_ESCOMPASS_COMMON_LIB.Constants.Constant.ProjectStatus.Mi_Sakusei.Equals(bukenInf.STATUS)
                        && !K_ESCOMPASS_COMMON_LIB.Constants.Constant.ProjectStatus.Fukushutsu.Equals(bukenInf.STATUS))
                    {
                        // 権限設定（物件のみ）
                        UdtProjectUserInf authorityInf = authorityInfs.FirstOrDefault(
                            a => a.USERID == ((App)Application.Current).LoginInfo.UserID
                                && a.PROJECTCODE == bukenInf.PROJECTCODE_TXT
                                && a.BUKENCODE == bukenInf.BUKENCODE_TXT
                                && a.BUKENBRANCHCODE == bukenInf.BUKENBRANCHCODE_TXT
                                && a.SUBJECTCODE == -1);

                        // 権限があれば表示
                        if (authorityInf != null) { viewBukenList.Add(bukenInf); }
                    }
                }
                // 積算員用Windowの場合
                else
                {
                    // 登録簿から作成した物件（登録簿時）が未作成でない場合
                    if (!K_ESCOMPASS_COMMON_LIB.Constants.Constant.ProjectStatus.Mi_Sakusei.Equals(bukenInf.STATUS)
                        && !K_ESCOMPASS_COMMON_LIB.Constants.Constant.ProjectStatus.Fukushutsu.Equals(bukenInf.STATUS))
                    {
                        // 表示
                        viewBukenList.Add(bukenInf);
                    }
                }
            }
            return viewBukenList;
        }

        /// <summary>
        /// ユーザ管理イベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private async void editUser_Click(object sender, RoutedEventArgs e)
        {
            // 編集可能状態であれば
            if (await isEditable())
            {
                // 表示確認
                IEnumerable<UdtIOProjectBukenInf> projectList = await getVisibleBukenList(new[] { projectInf });
                // データ表示可能な場合
                if (projectList.Any())
                {
                    // The visibility check is given a one-element list holding projectInf. So
                    // projectList is non-empty only if the fetched building list contains this
                    // building and it passes the filter. ProjectUserAuthority then receives the
                    // App, projectInf and the full list from getProjectBukenList.
                    ProjectUserAuthority userAuthority = new ProjectUserAuthority((App)Application.Current, projectInf, await getProjectBukenList());

                    // ユーザ管理
                    if (!userAuthority.C060_ProjectUserEditShow())
                    {
                        // If C060_ProjectUserEditShow returns false, the handler ends without
                        // reloading the building data.
                        return;
                    }

                    // 確認、更新がなければ、終了する
                    if (!userAuthority.Auth_DataChange)
                    {
                        return;
                    }

                    // UpdateBukenInfo runs only when the dialog returned true and Auth_DataChange
                    // is set, so closing the dialog without changes does not reload.
                    UpdateBukenInfo();
                }
                else
                {
                    // Only this no-data message gets a ButtonCustomize, with Display set to
                    // EnumYesNo.Yes. The message for a blocked edit below is shown without one.
                    ButtonCustomize buttons = new ButtonCustomize();
                    buttons.Display = (int)EnumYesNo.Yes;

                    // 更新するデータがありません。
                    await this.DialogShowAsync(K_ESCOMPASS_COMMON_LIB.Constants.MessageConstans.C030ATTENSION001,
                                             GetType().Name,
                                             buttons);
                }
            }
            // 編集不可能な状態
            else
            {
                // 他のウィンドウで編集中のため、起動できません。
                await this.DialogShowAsync(K_ESCOMPASS_COMMON_LIB.Constants.MessageConstans.C001ATTENSION10, GetType().Name);
            }
        }

        /// <summary>
        /// 編集可能かどうか
        /// </summary>
        /// <returns></returns>
        private async Task<bool> isEditable()
        {
            // The status text comes from Project_Limit_Status and is compared with the ToString
            // text of Mi_Sakusei. A null status is replaced by Limit_Sakusei's text, so it falls
            // into the false branch. Example: a status equal to Mi_Sakusei's text returns true;
            // any other text, or null, returns false.
            ProjectContext Context = null;
            try
            {
                Context = new ProjectContext((App)Application.Current);

                // ステータス判定
                if (!(Context.ServiceDao.Project_Limit_Status(projectInf.PROJECTCODE_TXT,
                    projectInf.BUKENCODE_TXT, projectInf.BUKENBRANCHCODE_TXT) ??
                    K_ESCOMPASS_COMMON_LIB.Constants.Constant.ProjectLimitStatus.Limit_Sakusei.ToString()).Equals(
                    K_ESCOMPASS_COMMON_LIB.Constants.Constant.ProjectLimitStatus.Mi_Sakusei.ToString()))
                {
                    return false;
                }

                return true;
            }
            catch (Exception ex)
            {
                // Any exception is logged and a system-exception dialog is awaited. Then false is
                // returned, so the caller treats an error the same as "not editable".
                WritingLog(ex);

                // システム例外
                await this.DialogShowAsync(K_ESCOMPASS_COMMON_LIB.Constants.MessageConstans.CMN_SYSTEM_EXCEPTION);

                return false;
            }
            finally
            {
                // The finally block disposes the context on every path, including the early
                // returns inside try and the catch path.
                Context.Dispose();
            }
        }

        /// <summary>
        /// ユーザ管理可能かどうか
        /// </summary>
        /// <returns></returns>
        private async Task<bool> isVisible()
        {
            // Only a CallError result from Project_Data_Display, or an exception, makes this
            // return false, after a system-exception dialog. Every other ProjectDataDisplay value
            // returns true. The login user ID and true are passed along with the three project
            // codes.
            ProjectContext Context = null;
            try
            {
                Context = new ProjectContext((App)Application.Current);

                // データ表示可能判定
                ProjectDataDisplay dataDisplay = Context.ServiceDao.Project_Data_Display(projectInf.PROJECTCODE_TXT,
                    projectInf.BUKENCODE_TXT, projectInf.BUKENBRANCHCODE_TXT, ((App)Application.Current).LoginInfo.UserID,
                    true);

                if (dataDisplay == ProjectDataDisplay.CallError)
                {
                    // システム例外
                    await this.DialogShowAsync(K_ESCOMPASS_COMMON_LIB.Constants.MessageConstans.CMN_SYSTEM_EXCEPTION);
                    return false;
                }

                return true;
            }
            catch (Exception ex)
            {
                WritingLog(ex);

                // システム例外
                await this.DialogShowAsync(K_ESCOMPASS_COMMON_LIB.Constants.MessageConstans.CMN_SYSTEM_EXCEPTION);

                return false;
            }
            finally
            {
                Context.Dispose();
            }
        }

        /// <summary>
        /// 読み取り専用かどうか
        /// </summary>
        /// <returns></returns>
        private async Task<bool> IsReadOnly()
        {
            // A null mode from Project_Mode is treated as Edit's text. So true is returned only
            // when the mode text equals Disp's. An exception returns false, which means "not
            // read-only", after the system-exception dialog.
            ProjectContext Context = null;
            try
            {
                Context = new ProjectContext((App)Application.Current);

                // 読み取り専用判定
                if ((Context.ServiceDao.Project_Mode(projectInf.PROJECTCODE_TXT, projectInf.BUKENCODE_TXT,
                    projectInf.BUKENBRANCHCODE_TXT, ((App)Application.Current).LoginInfo.UserID) ??
                    K_ESCOMPASS_COMMON_LIB.Constants.Constant.ProjectMode.Edit.ToString()).Equals(
                    K_ESCOMPASS_COMMON_LIB.Constants.Constant.ProjectMode.Disp.ToString()))
                {
                    return true;
                }

                return false;
            }
            catch (Exception ex)
            {
                WritingLog(ex);

                // システム例外
                await this.DialogShowAsync(K_ESCOMPASS_COMMON_LIB.Constants.MessageConstans.CMN_SYSTEM_EXCEPTION);

                return false;
            }
            finally
            {
                Context.Dispose();
            }
        }

        /// <summary>
        /// 他taskeiサーバからアウトされているかどうか
        /// </summary>
        /// <returns></returns>
        private async Task<bool> IsTashitenOrNoKengen()
        {
            // A return value of true tells the caller to stop; every path that shows a dialog
            // returns true, and false is returned only when the user passes both checks.
            ProjectContext Context = null;
            try
            {
                Context = new ProjectContext((App)Application.Current);

                string[] kengens = Context.ServiceDao.Project_Kengen_Users(((App)Application.Current).LoginInfo.UserID);

                // Example: a null array, or a first entry of "9", shows the TASKEIOUTED message.
                // Otherwise a second entry of "0" shows the no-authority message. Any other pair
                // returns false. When the first entry is not "9", the array must have at least two
                // entries: a shorter one throws IndexOutOfRangeException, which the catch turns
                // into a system-exception dialog and true.
                if (kengens == null || kengens[0].Equals("9"))
                {
                    // 他taskeiサーバからアウトされている場合
                    await this.DialogShowAsync(K_ESCOMPASS_COMMON_LIB.Constants.MessageConstans.CMN_SYSTEM_TASKEIOUTED);
                    return true;
                }
                else if (kengens[1].Equals("0"))
                {
                    // 権限なし
                    // メッセージ「権限が設定されていません。変更するには、システム管理者に連絡してください。」を表示し、
                    await this.DialogShowAsync(K_ESCOMPASS_COMMON_LIB.Constants.MessageConstans.CMN_NO_AUTHORITY);

                    return true;
                }

                return false;
            }
            catch (Exception ex)
            {
                WritingLog(ex);

                // システム例外
                await this.DialogShowAsync(K_ESCOMPASS_COMMON_LIB.Constants.MessageConstans.CMN_SYSTEM_EXCEPTION);
                return true;
            }
            finally
            {
                Context.Dispose();
            }
        }
    }
}
