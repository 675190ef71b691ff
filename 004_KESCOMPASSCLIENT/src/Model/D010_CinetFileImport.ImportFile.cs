/*
 * Lets the user pick a CI-NET file and then turns it into the breakdown detail and summary lists
 * that the import data carries back. SelectImportTarget stores the settings and the chosen path in
 * torikomiSetei. ImportFile later reads torikomiSetei to choose the version 1 or version 2 reader,
 * so SelectImportTarget must run first. ImportFile resets the shared error list, reads the file,
 * sets temporary quantities and unit prices, asks whether to recalculate when the amount check
 * fails, writes the breakdown rows to Meisai.bin and builds the transfer lists. Errors gathered
 * after a successful read turn the result into a warning rather than stopping the import.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Runtime.Serialization.Formatters.Binary;
using System.Windows;
using Microsoft.Win32;
using K_ESCOMPASS_COMMON_LIB.Constant;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using K_ESCOMPASS_CLIENT_LIB.Utility;
using K_ESCOMPASS_COMMON_LIB.DataObject.DObject;
using K_ESCOMPASS_COMMON_LIB.DataObject.ViewModel;
using K_ESCOMPASS_COMMON_LIB.Utility;
using K_ESCOMPASS_CLIENT.Resource;
using K_ESCOMPASS_CLIENT_LIB.Constant;
using K_ESCOMPASS_COMMON_LIB.DataObject.WebService;


namespace K_ESCOMPASS_CLIENT.Model
{
    public partial class D010_CinetFileImport : ID000_FileImporter
    {
        /// <summary><para>端数計算処理クラス</para></summary>
        public HasuKeisan hasuKeisan { get; set; }



        /// <summary>
        /// CI-NET取込対象ファイル選択処理
        /// </summary>
        /// <param name="torikomiSetei">取込設定情報</param>
        /// <returns>成否結果</returns>
        public D000_FileImportCommon.IMPORT_RESULT SelectImportTarget(UdtDataTorikomiSeteiPrm torikomiSetei)
        {
            // 引数を格納
            this.torikomiSetei = torikomiSetei;


            //ファイルダイアログを生成
            var dialog = new OpenFileDialog();


            // CI-NET Ver 1(CII)
            if (this.torikomiSetei.VERSION == 1 && this.torikomiSetei.VERSION != null)
            {
                // 拡張子フィルターを選択式で指定
                dialog.Filter = "CI-NET Ver1 files（*.cii）|*.cii";
            }
            // CI-NET Ver 2(DAT)
            else
            {
                // 拡張子フィルターを選択式で指定
                dialog.Filter = "CI-NET Ver2 files（*.DAT）|*.DAT";
            }

            // [ダイアログオープン]
            var showFg = dialog.ShowDialog();
            // ShowDialog returns a nullable bool: true stores the chosen path, false cancels, and
            // a null result falls through with whatever DIRECTORY_PATH already held.
            if (showFg == true)
            {  // 取込実行

                // 取込対象のパスを格納
                this.torikomiSetei.DIRECTORY_PATH = dialog.FileName;
            }
            else if (showFg == false)
            {  // 処理中止
                // Cancelling returns before the extension check, so DIRECTORY_PATH keeps its
                // earlier value.
                return D000_FileImportCommon.IMPORT_RESULT.CANCEL;
            }


            // 拡張子判別
            switch (Path.GetExtension(this.torikomiSetei.DIRECTORY_PATH).ToLower())
            {
                // The extension is lowercased before matching, and either CII or DAT is accepted
                // whichever VERSION set the filter; the file is not opened here, so SUCCESS only
                // means the extension matched.
                case EXTENSION_WITH_PERIOD_CII_LOWER:
                case EXTENSION_WITH_PERIOD_CII_UPPER:
                case EXTENSION_WITH_PERIOD_DAT_LOWER:
                case EXTENSION_WITH_PERIOD_DAT_UPPER:
                    // 取込成功を返却
                    return D000_FileImportCommon.IMPORT_RESULT.SUCCESS;
                // Any other extension, including none (GetExtension gives an empty string),
                // returns ERR_FILE_FORMAT.
                default:
                    // フォーマットエラーを返却
                    return D000_FileImportCommon.IMPORT_RESULT.ERR_FILE_FORMAT;
            }
        }


        /// <summary>
        /// データ取込処理
        /// </summary>
        /// <param name="importData">取込データ</param>
        /// <returns>成否結果</returns>
        public D000_FileImportCommon.IMPORT_RESULT ImportFile(WsImportData importData)
        {
            // These fields are shared state that the reader and calculation methods called below
            // read, so they are set before any reading starts.
            torikomisakiList = importData.TorikomiCheckList;
            defaultHasuChoseiCd = importData.BukenSetei.DEFAULT_HASU_CHOSEI_CD;
            defaultKinHasuChoseiCd = importData.BukenSetei.DEFAULT_KIN_HASU_CHOSEI_CD;
            // A fresh list on each call keeps errors from an earlier import out of this result;
            // the readers and later steps add to it.
            importErrorList = new List<VmImportErrorList>();

            // CI-NET取込ファイルの読み込み
            // CI-NET Ver 1(CII)
            if (torikomiSetei.VERSION == 1 && torikomiSetei.VERSION != null)
            {
                // Version 1 keeps a header object as well as the work rows, and both are reset
                // before reading.
                cinetKagami1 = new DObjCinetFileKagamiV1();
                cinetWork1 = new List<DObjCinetFileWorkV1>();
                
                D000_FileImportCommon.IMPORT_RESULT importCII = readCinetFileV1();
                if (importCII != D000_FileImportCommon.IMPORT_RESULT.SUCCESS)
                {
                    // On a failed read, the errors gathered so far are handed back and every later
                    // step is skipped.
                    importData.TorikomiErrorList = importErrorList;
                    return importCII;
                }
            }
            // CI-NET Ver 2(DAT)
            else
            {
                // Version 2 resets only its work row list.
                cinetWork2 = new List<DObjCinetFileWorkV2>();
                
                D000_FileImportCommon.IMPORT_RESULT importDAT = readCinetFileV2();
                if (importDAT != D000_FileImportCommon.IMPORT_RESULT.SUCCESS)
                {
                    importData.TorikomiErrorList = importErrorList;
                    return importDAT;
                }
            }


            // 内訳の数量一時入力数値をセットする
            numberTemporarily();
            // 施工単価・金額値引処理
            setTanka();
            // 金額一位チェック処理
            if (!checkKingakuIchi())
            {
                // [YesNo]表示
                var result = System.Windows.MessageBox.Show(K_ESCOMPASS_CLIENT.Resource.Message.QD000_008, K_ESCOMPASS_CLIENT.Resource.Display.DLG_QUESTION, MessageBoxButton.YesNo, MessageBoxImage.Question);
                // Only Yes sets FlgReCalc; with No the imported amounts stay as read, and the
                // import goes on either way.
                if (result == MessageBoxResult.Yes)
                {
                    // 内訳の再計算フラグをtrueにセット
                    importData.FlgReCalc = true;
                }
            }

            
            //作成の必要な中からサイズを絞り込み
            // 転記用の内訳明細情報と内訳摘要情報を作成するワークデータを作る
            BinaryFormatter formatter = new BinaryFormatter();

            // CI-NET Ver 1(CII)
            if (torikomiSetei.VERSION == 1 && torikomiSetei.VERSION != null)
            {
                //narrow管理対象の有償オプションの場合は、包括指定をanvt_to_sn変換する
                if (((App)System.Windows.Application.Current).SystemType == 1 && ((App)System.Windows.Application.Current).OptionCode == ClientConstant.OPT_CODE.NARROW)
                {
                    // The conversion runs only when SystemType is 1 and the option code is NARROW,
                    // and it runs before filtering so the written rows are already converted.
                    setTaniNarrowConvertV1();
                }

                // 内訳明細・摘要情報作成用ワーク出力
                var uchiwakeArrayWork = cinetWork1.Where(item => item.Uchiwake_Meisai == 1).ToArray();   //鏡のみ除く
                // Only rows whose Uchiwake_Meisai is 1 are written, and they are always written to
                // this fixed name inside the import's DataDirectory.
                string strLocationWork = Path.Combine(importData.DataDirectory.FullName, "Meisai.bin");   //固定名で保存
                using (var stream = File.OpenWrite(strLocationWork))
                {
                    // BinaryFormatter writes the whole row array in one call, and it throws if the
                    // row type is not marked serializable.
                    formatter.Serialize(stream, uchiwakeArrayWork);
                }
            }
            // CI-NET Ver 2(DAT)
            else
            {
                //narrow管理対象の有償オプションの場合は、包括指定をanvt_to_sn変換する
                if (((App)System.Windows.Application.Current).SystemType == 1 && ((App)System.Windows.Application.Current).OptionCode == ClientConstant.OPT_CODE.NARROW)
                {
                    // This is the same conditional conversion as for version 1, applied to the
                    // version 2 rows before they are filtered and written.
                    setTaniNarrowConvertV2();
                }

                // 内訳明細・摘要情報作成用ワーク出力
                var uchiwakeArrayWork = cinetWork2.Where(item => item.Uchiwake_Meisai == 1).ToArray();  //鏡のみ除く
                string strLocationWork = Path.Combine(importData.DataDirectory.FullName, "Meisai.bin");    //固定名で保存
                using (var stream = File.OpenWrite(strLocationWork))
                {
                    formatter.Serialize(stream, uchiwakeArrayWork);
                }
            }


            // 転記用の内訳明細情報と内訳摘要情報を作成するリストの初期化
            torikomiUchiwakeDetail = new List<UdtDataTorikomiUchiwakeDetail>();
            // Both lists are recreated before setDataUchiwake fills them, so rows from an earlier
            // call are not mixed in.
            torikomiUchiwakeTekiyo = new List<UdtDataTorikomiUchiwakeTekiyo>();

            // 転記用の内訳明細情報と内訳摘要情報を作成
            setDataUchiwake();

            // The lists are handed over by reference, and the caller reads the results from
            // importData rather than from the return value.
            importData.TorikomiUchiwakeDetail = torikomiUchiwakeDetail;
            importData.TorikomiUchiwakeTekiyo = torikomiUchiwakeTekiyo;
            importData.TorikomiErrorList = importErrorList;

            // Errors here do not discard the built data; for example, a single error entry returns
            // WARNING_DATA_FORMAT while the detail and summary lists are still filled.
            if (importErrorList.Count > 0)
            {
                // 取込フォーマットエラーを返却
                return D000_FileImportCommon.IMPORT_RESULT.WARNING_DATA_FORMAT;
            }

            // 取込成功を返却
            return D000_FileImportCommon.IMPORT_RESULT.SUCCESS;
        }
    }
}
