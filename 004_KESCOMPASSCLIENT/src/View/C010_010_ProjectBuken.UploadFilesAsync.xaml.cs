/*
 * Lets a window mark project or property rows as being edited and upload user-chosen files to the
 * server. setEditingState asks the server, via getEditingState, whether each unclaimed row is
 * being edited, then relabels rows. uploadFilesAsync rejects oversized selections up front, then
 * hands each file to uploadFileAsync one by one and stops at the first failure. Both paths post
 * requests through the shared EsHttpClient.Instance and turn the returned status string into an
 * enum.
 */
#pragma warning disable 1591

namespace K_ESCOMPASS_CLIENT.View
{
    using System;
    using System.Collections.Generic;
    using System.IO;
    using System.Linq;
    using System.Threading.Tasks;
    using System.Windows;
    using System.Windows.Controls;
    using System.Windows.Media.Animation;
    using K_ESCOMPASS_CLIENT.Common.Utility;
    using K_ESCOMPASS_CLIENT.Resource;
    using K_ESCOMPASS_COMMON_LIB.Constant;
    using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
    using K_ESCOMPASS_COMMON_LIB.DataObject.ViewModel;
    using BRATEFEN.Utility;
    using Microsoft.Win32;
    
    
    /// <summary>
    /// C010_010_ProjectBuken
    /// </summary>
    public partial class C010_010_ProjectBuken : IG_CLIENT_CUSTOM.KXamRibbonWindow
    {
        
        #region Fields
        
        
        #endregion

        /// <summary>
        /// Rows with a null USE_LOGIN_ID get one awaited server query each, in sequence; the second
        /// loop then sets every row with any non-null value, new or existing, to the same editing
        /// text.
        /// </summary>
        private async void setEditingState(IEnumerable<UdtIOProjectBukenInf_List> pjBukenList)
        {
            // ToArray fixes the filtered set before the loop writes USE_LOGIN_ID, the very field
            // the filter tests.
            foreach (var bukenInf in pjBukenList.Where(x => x.USE_LOGIN_ID == null).ToArray())
            {
                var state = await getEditingState(bukenInf.BUKEN_NO);
                if (state == ServiceStatusConstant.C010_GET_EDITING_STATE.EDITING)
                {
                    bukenInf.USE_LOGIN_ID = Display.TXT_EDITING;
                }
            }

            // This runs after the first loop, so it also catches rows that loop just marked and
            // relabels them all alike.
            foreach (var bukenInf in pjBukenList.Where(x => x.USE_LOGIN_ID != null).ToArray())
            {
                bukenInf.USE_LOGIN_ID = Display.TXT_EDITING;
            }
        }

        private async Task<ServiceStatusConstant.C010_GET_EDITING_STATE> getEditingState(int? bukenNo)
        {
            var client = EsHttpClient.Instance;
            var response = await client.SendRequestAsync<int?>((Window)null, "C010_ProjectBuken.svc/GetEditingState", bukenNo);
            var status = ServiceUtility.GetStatus(response);
            // Enum.Parse throws if the returned status is not a member name of
            // C010_GET_EDITING_STATE.
            return (ServiceStatusConstant.C010_GET_EDITING_STATE)Enum.Parse(typeof(ServiceStatusConstant.C010_GET_EDITING_STATE), status);
        }

        private async Task uploadFilesAsync(bool isProject, int? no)
        {
            var dialog = new OpenFileDialog();
            dialog.Filter = "All Files|*.*";
            dialog.Multiselect = true;
            if (dialog.ShowDialog() != true)
            {
                return;
            }

            // The streams are opened only to read their lengths, and the finally block disposes
            // them even if reading Length throws.
            Stream[] streams = dialog.OpenFiles();
            bool isTooLarge;
            try
            {
                // The limit is inclusive: with a limit of 100, a 100-byte file already counts as
                // too large, and the whole selection is then refused.
                isTooLarge = streams.Any(x => x.Length >= Properties.Settings.Default.MAX_FILE_SIZE);
            }
            finally
            {
                foreach (var stream in streams)
                {
                    stream.Dispose();
                }
            }

            if (isTooLarge)
            {
                MessageBox.Show(this, Message.EC100_002, Display.DLG_UPLOAD, MessageBoxButton.OK, MessageBoxImage.Error);
                return;
            }

            // Zip pairs each full path with the name at the same index, so the full path is used
            // for reading and the bare name is sent.
            var files = dialog.FileNames.Zip(dialog.SafeFileNames, (x, y) => new { FileName = x, SafeFileName = y });
            foreach (var file in files)
            {
                var uploadFile = new VmUploadFile();
                uploadFile.linkFlg = false;
                if (isProject)
                {
                    uploadFile.pjNo = no;
                }
                else
                {
                    uploadFile.bukkenNo = no;
                }
                uploadFile.fileName = file.SafeFileName;
                // The whole file is loaded into memory before it is sent.
                uploadFile.fileData = File.ReadAllBytes(file.FileName);

                // Uploads are awaited one at a time; on ERROR or SIZE_OVER the remaining files are
                // skipped, and files already sent stay sent.
                var result = await uploadFileAsync(uploadFile);
                switch (result)
                {
                    case EsCommonConstant.FILE_UPLOAD_RESULT.ERROR:
                        MessageBox.Show(Message.EC100_001, Display.DLG_UPLOAD, MessageBoxButton.OK, MessageBoxImage.Error);
                        return;
                    case EsCommonConstant.FILE_UPLOAD_RESULT.SIZE_OVER:
                        MessageBox.Show(Message.EC100_002, Display.DLG_UPLOAD, MessageBoxButton.OK, MessageBoxImage.Error);
                        return;
                    case EsCommonConstant.FILE_UPLOAD_RESULT.SUCCESS:
                        break;
                }
            }

            // Reached only when every selected file returned SUCCESS.
            MessageBox.Show(Message.IC100_001, Display.DLG_UPLOAD, MessageBoxButton.OK, MessageBoxImage.Information);
        }

        private async Task<EsCommonConstant.FILE_UPLOAD_RESULT> uploadFileAsync(VmUploadFile uploadFileInfo)
        {
            uploadFileInfo.fileTypeKbn = 0;
            // This check is strict, so a size equal to the limit still passes here.
            if (uploadFileInfo.fileSize > Properties.Settings.Default.MAX_FILE_SIZE)
            {
                return EsCommonConstant.FILE_UPLOAD_RESULT.SIZE_OVER;
            }

            var client = EsHttpClient.Instance;
            var response = await client.SendRequestAsync<VmUploadFile>(this, "C100_FileTransfer.svc/UploadFile", uploadFileInfo);
            var status = ServiceUtility.GetStatus(response);
            // Any status other than ERROR is reported as SUCCESS.
            if ((ServiceStatusConstant.C100_UPLOAD_FILE)Enum.Parse(typeof(ServiceStatusConstant.C100_UPLOAD_FILE), status) == ServiceStatusConstant.C100_UPLOAD_FILE.ERROR)
            {
                return EsCommonConstant.FILE_UPLOAD_RESULT.ERROR;
            }
            return EsCommonConstant.FILE_UPLOAD_RESULT.SUCCESS;
        }

    }
}
#pragma warning restore 1591
