/*
 * Writes an Excel error workbook when the BCS export has flagged breakdown or detail rows or has
 * entries in its three class-held error lists, and reports through an out flag whether there was
 * anything to write. OutputErrFile takes the flagged rows as arguments. It rebuilds each row's
 * full breakdown path by following parent links in datateikyoUchiwakeInfRet, then writes a heading
 * line and entry lines for each non-empty section in a fixed order. setDummySaveFile points
 * saveFile at a placeholder path.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using JalvoRia.ExcelCreator.Xlsx;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;

namespace K_ESCOMPASS_CLIENT.Model
{
    /// <summary>
    /// BCSファイル出力モデルクラス
    /// </summary>
    public partial class H030_BcsFileExport : H000_FileExportBase
    {
        /// <summary>
        /// TS見積生成モードEnum
        /// </summary>
        public enum RNCP_BCS_SEL_MODE
        {
            /// <summary>
            /// Members take the default values 0, 1 and 2 in declaration order, so reordering them
            /// changes their numeric values.
            /// </summary>
            BCS,
            RNCP,
            GACCI
        }

        private enum tuikaType
        {
            nomal,
            nomalOver,
            kikaku,
            kikakuOver
        }

        /// <summary>
        /// エラーファイル作成
        /// </summary>
        /// <param name="uchiwakeBikoList"></param>
        /// <param name="meisaiBikoList"></param>
        /// <returns></returns>
        public bool OutputErrFile(IEnumerable<UdtDatateikyoUchiwakeDetailRet> uchiwakeBikoList,
            IEnumerable<UdtDatateikyoMeisaiDetailRet> meisaiBikoList, out bool IsErrExists)
        {
            // errStatus stays true unless an exception is caught, so true is also returned when
            // there is nothing to write and no workbook is created.
            bool errStatus = true;
            // This is set before the try so that the out parameter is assigned on every path,
            // including the catch.
            IsErrExists = false;

            try
            {
                // A workbook is produced only when at least one of the five sources is non-empty;
                // otherwise IsErrExists stays false.
                if (uchiwakeBikoList.Any() || meisaiBikoList.Any()
                    || ErrShumokuUchiList.Count > 0
                    || ErrKamokuUchiList.Count > 0
                    || ErrSaimokuUchiList.Count > 0)
                {
                    IsErrExists = true;
                    // The error workbook is named by plain concatenation, e.g. a saveFilePath of
                    // "C:\out\est" gives "C:\out\est_エラー.xlsx".
                    var errFilePath = saveFilePath + "_エラー.xlsx";
                    //XlsxCreator本体
                    XlsxCreator creator = new XlsxCreator();
                    // ブック作成
                    creator.CreateBook(errFilePath, 1, JalvoRia.ExcelCreator.xlsxVersion.Excel2007);
                    //シートを指定します
                    int mojiSheetNo = 0;
                    #region エラー情報の記載
                    // Headings are written with first coordinate mojiSheetNo (0) and entries with
                    // errCellRow (1), so each entry sits one step in from its heading.
                    int errCellRow = 1;
                    // Shared counter for the second coordinate; every write post-increments it, so
                    // the headings and entries of all sections follow one another without gaps or
                    // overlap.
                    int mojiCellLine = 0;
                    //エラーメッセージの記載
                    if (uchiwakeBikoList.Any() || meisaiBikoList.Any())
                    {
                        // One heading covers both the flagged breakdown entries and the flagged
                        // detail entries below it.
                        creator.Pos(mojiSheetNo, mojiCellLine++).Str = Resource.Message.WH030_001;

                        foreach (var errUchi in uchiwakeBikoList)
                        {
                            string uchinm = string.Empty;
                            var uchiwakeInf = datateikyoUchiwakeInfRet;
                            // This finds the flagged breakdown itself, and the parent walk below
                            // starts from it.
                            uchiwakeInf = uchiwakeInf.Where(x => x.BUKEN_NO == errUchi.BUKEN_NO
                                                              && x.UCHIWAKE_NO == errUchi.UCHIWAKE_NO);
                            //親を取得していく
                            while (uchiwakeInf != null && uchiwakeInf.Count() == 1)
                            {
                                // The loop runs only while exactly one row matches; no match or a
                                // duplicate ends the walk and keeps the path built so far, which
                                // is empty if the flagged row itself is missing.
                                var uchi = uchiwakeInf.First();

                                if (uchinm != string.Empty)
                                {
                                    // Each ancestor is prepended, so leaf C under B under
                                    // top-level A ends as "A/B/C"; a null name adds an empty
                                    // segment.
                                    uchinm = (uchi.UCHIWAKE_NM ?? string.Empty) + "/" + uchinm;
                                }
                                else
                                {
                                    uchinm = uchi.UCHIWAKE_NM ?? string.Empty;
                                }

                                //自分が一番上の内訳だったら親IDはnullになる
                                //なので、親情報を探さない。即ループを抜ける
                                if (uchi.OYA_UCHIWAKE_NO == null)
                                {
                                    // Nulling uchiwakeInf makes the loop condition fail, so
                                    // continue ends the walk at the top-level breakdown.
                                    uchiwakeInf = null;
                                    continue;
                                }

                                //ひとつ上の内訳情報を取得
                                uchiwakeInf = datateikyoUchiwakeInfRet;
                                // The parent is looked up by OYA_UCHIWAKE_NO within the same
                                // BUKEN_NO.
                                uchiwakeInf = uchiwakeInf.Where(x => x.BUKEN_NO == uchi.BUKEN_NO
                                                                  && x.UCHIWAKE_NO == uchi.OYA_UCHIWAKE_NO);
                            }
                            // エラー記載
                            creator.Pos(errCellRow, mojiCellLine++).Str = uchinm.Replace(System.Environment.NewLine, string.Empty);
                        }

                        foreach (var errMei in meisaiBikoList)
                        {
                            string uchinm = string.Empty;
                            // Only the first detail row that matches the flagged one is used.
                            var meisaiInf = datateikyoMeisaiInfRet.Where(x => x.BUKEN_NO == errMei.BUKEN_NO
                                                                           && x.MEISAI_NO == errMei.MEISAI_NO).FirstOrDefault();

                            // A flagged detail with no matching detail row is skipped and writes
                            // nothing, not even an empty entry.
                            if (meisaiInf != null)
                            {
                                // The walk starts from the breakdown that owns the detail and then
                                // runs the same way as for flagged breakdowns.
                                var uchiwakeInf = datateikyoUchiwakeInfRet.Where(x => x.BUKEN_NO == meisaiInf.BUKEN_NO
                                                                                   && x.UCHIWAKE_NO == meisaiInf.UCHIWAKE_NO);
                                //親を取得していく
                                while (uchiwakeInf != null && uchiwakeInf.Count() == 1)
                                {
                                    var uchi = uchiwakeInf.First();

                                    if (uchinm != string.Empty)
                                    {
                                        uchinm = (uchi.UCHIWAKE_NM ?? string.Empty) + "/" + uchinm;
                                    }
                                    else
                                    {
                                        uchinm = uchi.UCHIWAKE_NM ?? string.Empty;
                                    }

                                    //自分が一番上の内訳だったら親IDはnullになる
                                    //なので、親情報を探さない。即ループを抜ける
                                    if (uchi.OYA_UCHIWAKE_NO == null)
                                    {
                                        uchiwakeInf = null;
                                        continue;
                                    }

                                    //ひとつ上の内訳情報を取得
                                    uchiwakeInf = datateikyoUchiwakeInfRet;
                                    uchiwakeInf = uchiwakeInf.Where(x => x.BUKEN_NO == uchi.BUKEN_NO
                                                                      && x.UCHIWAKE_NO == uchi.OYA_UCHIWAKE_NO);
                                }

                                // The detail name is appended last, e.g. "A/B/X"; if no breakdown
                                // was found, the result starts with a bare "/".
                                uchinm = uchinm + "/" + (errMei.MEISAI_NM ?? string.Empty);

                                // エラー記載
                                creator.Pos(errCellRow, mojiCellLine++).Str = uchinm.Replace(System.Environment.NewLine, string.Empty);
                            }
                        }
                    }

                    // エラー記載(種目内訳)
                    if (this.ErrShumokuUchiList.Count > 0)
                    {
                        // Each class-held list gets its own heading only when it is non-empty, and
                        // the lists are written in the order ErrShumokuUchiList,
                        // ErrKamokuUchiList, ErrSaimokuUchiList.
                        creator.Pos(mojiSheetNo, mojiCellLine++).Str = Resource.Message.WH030_002;

                        foreach (string shu in this.ErrShumokuUchiList)
                        {
                            // Entries are written as stored, apart from the removal of newlines.
                            creator.Pos(errCellRow, mojiCellLine++).Str = shu.Replace(System.Environment.NewLine, string.Empty);
                        }
                    }

                    // エラー記載(科目内訳)
                    if (this.ErrKamokuUchiList.Count > 0)
                    {
                        creator.Pos(mojiSheetNo, mojiCellLine++).Str = Resource.Message.WH030_003;

                        foreach (string kamoku in this.ErrKamokuUchiList)
                        {
                            creator.Pos(errCellRow, mojiCellLine++).Str = kamoku.Replace(System.Environment.NewLine, string.Empty);
                        }
                    }

                    // エラー記載(細目内訳)
                    if (this.ErrSaimokuUchiList.Count > 0)
                    {
                        creator.Pos(mojiSheetNo, mojiCellLine++).Str = Resource.Message.WH030_004;

                        foreach (string saimoku in this.ErrSaimokuUchiList)
                        {
                            creator.Pos(errCellRow, mojiCellLine++).Str = saimoku.Replace(System.Environment.NewLine, string.Empty);
                        }
                    }

                    #endregion

                    // Closing the book completes the file at errFilePath, so all writes must come
                    // before this call.
                    creator.CloseBook(true);

                }
            }
            catch
            {
                // Any exception from the lookups or the workbook writes becomes a false result,
                // and IsErrExists may already be true at that point.
                errStatus = false;
            }

            return errStatus;
        }

        /// <summary>
        /// ダミー保存ファイルセット（重複ファイルチェックを回避する為）
        /// </summary>
        public void setDummySaveFile()
        {
            // FileInfo only records the path "dummy", resolved against the current directory, and
            // does not create a file.
            saveFile = new System.IO.FileInfo("dummy");
        }
    }
}
