/*
 * Uploads a generated PDF to the current project's file list through the
 * C100_FileTransfer.svc/UploadFile service, and shows an error dialog when the file is over the
 * size limit or the service reports ERROR. It also declares the two cover processing category
 * constants that other pieces of this window use. The upload reads bukkenNo from the window's
 * ioProjectBukenInf field, so the project should be loaded before it is called.
 */
using System;
using System.IO;
using System.Net.Http;
using System.Windows;
using BRATEFEN.Utility;
using IG_CLIENT_CUSTOM;
using K_ESCOMPASS_CLIENT.Common.Utility;
using K_ESCOMPASS_COMMON_LIB.Constant;
using K_ESCOMPASS_COMMON_LIB.DataObject.ViewModel;

namespace K_ESCOMPASS_CLIENT.View
{
    /// <summary>
    /// G010_000_MitsuMorishoInsatsu: the members its pieces use that no piece holds
    /// </summary>
    public partial class G010_000_MitsuMorishoInsatsu : KXamRibbonWindow
    {
        /// <summary>
        /// 表紙処理区分: 編集・検索で作成した表紙
        /// </summary>
        private const int HYOSHI_SHORI_KBN_HENSHU_KENSAKU = 1;

        /// <summary>
        /// 表紙処理区分: 編集・検索で選択した表紙
        /// </summary>
        private const int HYOSHI_SHORI_KBN_HENSHU_KENSAKU_CHOICE = 2;

        /// <summary>
        /// 作成したpdfファイルを物件のファイル一覧へアップロードする（C100_FileTransfer.svc/UploadFile）
        /// </summary>
        /// <param name="pdfFileInfo">アップロードするpdfファイル</param>
        private async void uploadPdfFile(FileInfo pdfFileInfo)
        {
            // A null or missing file ends the method with no dialog and no request.
            if (pdfFileInfo == null || !pdfFileInfo.Exists)
            {
                return;
            }

            VmUploadFile uploadFile = new VmUploadFile();
            uploadFile.linkFlg = false;
            uploadFile.fileTypeKbn = 0;
            // When no project info is loaded, bukkenNo is sent as null.
            uploadFile.bukkenNo = this.ioProjectBukenInf == null ? null : this.ioProjectBukenInf.BUKEN_NO;
            uploadFile.fileName = pdfFileInfo.Name;
            uploadFile.fileData = File.ReadAllBytes(pdfFileInfo.FullName);
            uploadFile.fileSize = pdfFileInfo.Length;
            // The size comes from the FileInfo length. Over MAX_FILE_SIZE, EC100_002 is shown and
            // nothing is sent, even though the bytes were already read.
            if (uploadFile.fileSize > Properties.Settings.Default.MAX_FILE_SIZE)
            {
                MessageBox.Show(Resource.Message.EC100_002, Resource.Display.DLG_UPLOAD, MessageBoxButton.OK, MessageBoxImage.Error);
                return;
            }

            HttpResponseMessage response = await EsHttpClient.Instance.SendRequestAsync<VmUploadFile>(this, "C100_FileTransfer.svc/UploadFile", uploadFile);
            string status = ServiceUtility.GetStatus(response);
            // The status text is parsed by name into C100_UPLOAD_FILE, and Enum.Parse throws on a
            // name it does not know. Only ERROR shows EC100_001, and any other status ends with no
            // message.
            if ((ServiceStatusConstant.C100_UPLOAD_FILE)Enum.Parse(typeof(ServiceStatusConstant.C100_UPLOAD_FILE), status) == ServiceStatusConstant.C100_UPLOAD_FILE.ERROR)
            {
                MessageBox.Show(Resource.Message.EC100_001, Resource.Display.DLG_UPLOAD, MessageBoxButton.OK, MessageBoxImage.Error);
            }
        }
    }
}
