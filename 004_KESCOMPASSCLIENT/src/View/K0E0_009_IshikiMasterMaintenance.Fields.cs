/*
 * Reads the first sheet of the workbook chosen in the open dialog into design master rows, and
 * writes rows to a temporary CSV. getImportMasterData copies the chosen file to excelForPrint,
 * opens the copy, and turns every data row into an insert row stamped with the generation of the
 * displayed list. IshikiMstFile puts spread rows and imported rows, in that order, into one UTF-8
 * CSV file and returns its path.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;

namespace K_ESCOMPASS_CLIENT.View
{
    /// <summary>
    /// 意匠マスタメンテナンス画面：Excel取込（ImportMasterDataMain）が使うフィールドと処理
    /// </summary>
    public partial class K0E0_009_IshikiMasterMaintenance
    {
        /// <summary>
        /// 処理状態の名前（Excel取込では更新）
        /// </summary>
        private string _Status { get; set; }

        /// <summary>
        /// Excel取込で作ったマスタ情報の一時ファイル
        /// </summary>
        private string tempFile { get; set; }

        /// <summary>
        /// 非同期処理の完了を報告するか
        /// </summary>
        private bool _asyncReport { get; set; }

        /// <summary>
        /// 非同期処理の完了報告
        /// </summary>
        private bool _asyncReportCheck { get; set; }

        /// <summary>
        /// 意匠マスタのファイル処理
        /// </summary>
        private readonly IshikiMstFile _logic = new IshikiMstFile();

        /// <summary>
        /// Excel取込の更新データ取得：選んだブックの1シート目の2行目以降（1列目は行番号）を、Excel出力と同じ列順で読む。
        /// 世代Noは表示中の（取得した）意匠マスタの世代
        /// </summary>
        private IEnumerable<UdtMstIshiki> getImportMasterData()
        {
            // The workbook is opened from the copy at excelForPrint, not from the chosen file.
            File.Copy(opendiag.FileName, excelForPrint.FullName);
            excelCreator.OpenBook(excelForPrint.FullName, string.Empty);
            excelCreator.SheetNo = 0;
            // The first row's SEDAI_NO is used for every imported row; an empty mstIshikiList
            // gives 0.
            int sedaiNo = this.mstIshikiList.Select(m => m.SEDAI_NO).FirstOrDefault();
            List<UdtMstIshiki> list = new List<UdtMstIshiki>();
            // Row 0 is the header, so reading runs from row 1 through the last used row; column 0
            // holds the row number, so fields start at column 1.
            for (int i = 1; i <= excelCreator.GetMaxArea().Y; i++)
            {
                // IKATSU_SHORI_NO is the only parsed cell: "12" gives 12 and non-integer text
                // gives null; every other cell is kept as text.
                list.Add(new UdtMstIshiki()
                {
                    UPDATE_CD = "I",
                    SEDAI_NO = sedaiNo,
                    MEISHO_CD = excelCreator.Pos(1, i).Str,
                    TEKIYO_CD = excelCreator.Pos(2, i).Str,
                    YOTO_CD = excelCreator.Pos(3, i).Str,
                    SEKO_CD = excelCreator.Pos(4, i).Str,
                    ISHIKI_MEISHO_CD = excelCreator.Pos(5, i).Str,
                    ISHIKI_TEKIYO_CD = excelCreator.Pos(6, i).Str,
                    IKATSU_SHORI_NO = int.TryParse(excelCreator.Pos(7, i).Str, out int ikatsuShoriNo) ? ikatsuShoriNo : (int?)null,
                    MOTO_ISHIKI_KAKE_RT = excelCreator.Pos(8, i).Str,
                    TEI_ISHIKI_KAKE_RT = excelCreator.Pos(9, i).Str,
                    MOTO_MEISHO_CD = excelCreator.Pos(10, i).Str,
                    MOTO_TEKIYO_CD = excelCreator.Pos(11, i).Str
                });
            }
            return list;
        }

        /// <summary>
        /// 意匠マスタのファイル処理
        /// </summary>
        private sealed class IshikiMstFile
        {
            /// <summary>
            /// マスタ情報の一時ファイル（CSV）を作る：スプレッドの行、続けて取り込んだ行を、Excel出力と同じ列順で書く
            /// </summary>
            /// <returns>一時ファイルのパス</returns>
            internal string CreateTempCsvForMstIshiki(IEnumerable<UdtMstIshiki> spreadData, IEnumerable<UdtMstIshiki> importData)
            {
                // GetTempFileName creates an empty, uniquely named file in the temp folder, which
                // WriteAllLines then overwrites.
                string path = Path.GetTempFileName();
                // A null spreadData counts as empty, and importData follows it; each row becomes
                // one comma-joined line in the export column order.
                File.WriteAllLines(path, (spreadData ?? Enumerable.Empty<UdtMstIshiki>()).Concat(importData).Select(d => string.Join(",",
                    d.MEISHO_CD, d.TEKIYO_CD, d.YOTO_CD, d.SEKO_CD, d.ISHIKI_MEISHO_CD, d.ISHIKI_TEKIYO_CD, d.IKATSU_SHORI_NO,
                    d.MOTO_ISHIKI_KAKE_RT, d.TEI_ISHIKI_KAKE_RT, d.MOTO_MEISHO_CD, d.MOTO_TEKIYO_CD)), Encoding.UTF8);
                return path;
            }
        }
    }
}
