/*
 * Renumbers, inserts and moves estimate detail rows in this panel's detail grid.
 * ChangeMeisaiDispNo gives new DISP_NO values to a moved block of rows and to the neighbouring
 * rows it passes over. The three async methods set HAND_KBN and SAME_KBN flags on incoming
 * records, then hand the insert, move or repeated paste to DataControl. Each path that succeeds
 * ends with rebuildSpreadData, so the grid is rebuilt from DataControl's updated data. A failing
 * await is traced and rethrown, which skips the rebuild. Every method indexes MeisaiView by grid
 * row position.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading.Tasks;
using K_ESCOMPASS_CLIENT.Model;
using K_ESCOMPASS_COMMON_LIB;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using K_ESCOMPASS_COMMON_LIB.DataObject.DObject;
using K_ESCOMPASS_COMMON_LIB.DataObject.ViewModel;
using K_ESCOMPASS_CLIENT.Resource;

namespace K_ESCOMPASS_CLIENT.View {
  /// <summary>
  /// E010_MitsumoriPanel.xaml の相互作用ロジック
  /// </summary>
  public partial class E010_MitsumoriPanel : UserControl {

    /// <summary>
    /// Gives new DISP_NO values when the rows in kihonList move to grid row actIdx. It finds the
    /// grid positions those rows hold now. It then numbers the moved block and the rows between the
    /// old and new positions one after another, starting from the display number of the earliest
    /// affected row. It shows a message and returns false when actIdx lies inside the block's own
    /// span.
    /// </summary>
    public bool ChangeMeisaiDispNo(int actIdx, IEnumerable<UdtIOMeisaiInf> kihonList) {
      int kensu = kihonList.Count();

      // 現在アクティブな親行のIndexで表示番号を取得する
      DataControl.GetMeisaiDispNoByActiveRow(actIdx);

      // アクティブ枝番
      int? edaban = DataControl.GetMainRowEdaban();

      // 見積明細表示中の現在明細情報から最小表示番号と最大表示番号を取得
      List<int> meisaiViewNo = (from n in MeisaiView.Select((n, index) => new { index, n }).ToDictionary(n => n.index, n => n.n)
                                from A in kihonList.Where(A => n.Value.KanriNo == (A.MEISAI_NO ?? A.KARI_MEISAI_NO))
                                where n.Value.KanriRowState == "D" && n.Value.KanriRowType != "T" && n.Value.KanriRowEdaban == edaban
                                select n.Key).ToList();
      // meisaiViewNo holds the grid indexes of the moved rows under the active branch number. If
      // no row matched, Min throws InvalidOperationException.
      int meisaiViewNoMin = meisaiViewNo.Min();
      int meisaiViewNoMax = meisaiViewNo.Max();

      // Moving upward: the rows from actIdx to the block's last index are fetched again, so rows
      // already deleted drop out.
      if (actIdx < meisaiViewNoMin) {
        // 対象データより前に入力対象データがある場合は
        //（既に削除済みの明細行を除くため明細情報を再度取得する。）
        IEnumerable<UdtIOMeisaiInf> after = DataControl.GetMeisaiKihonByViewRange(actIdx, meisaiViewNoMax, false);
        // Keeps only the rows in that range that are not part of the moved block, matched on both
        // MEISAI_NO and KARI_MEISAI_NO, and sorts them by their current DISP_NO so their relative
        // order is kept.
        var diffData = (from A in after
                        from B in kihonList.Where(B => B.MEISAI_NO == A.MEISAI_NO && B.KARI_MEISAI_NO == A.KARI_MEISAI_NO).DefaultIfEmpty()
                        where B is null
                        orderby A.DISP_NO
                        select A).ToList();

        // 表示開始番号
        int beginDispNo = DataControl.GetMeisaiDispNoByActiveRow(actIdx);

        // The moved block takes the first numbers and the rows it jumped over follow. Example:
        // with beginDispNo 5, two moved rows and three others, the moved rows get 5 and 6 and the
        // rest get 7, 8 and 9.
        int i = 0;
        foreach (var item in kihonList) {
          item.DISP_NO = beginDispNo + i;
          i++;
        }
        foreach (var item in diffData) {
          item.DISP_NO = beginDispNo + i;
          i++;
        }
      } else if (actIdx > meisaiViewNoMax) {
        // 対象データより後に入力対象データがある場合は
        //（既に削除済みの明細行を除くため明細情報を再度取得する。）
        IEnumerable<UdtIOMeisaiInf> before = DataControl.GetMeisaiKihonByViewRange(meisaiViewNoMin, actIdx - 1, false);
        // Moving downward: the rows fetched again run from the block's first index to the row
        // before actIdx. Without the block itself, these are the rows that shift up.
        var diffData = (from A in before
                        from B in kihonList.Where(B => B.MEISAI_NO == A.MEISAI_NO && B.KARI_MEISAI_NO == A.KARI_MEISAI_NO).DefaultIfEmpty()
                        where B is null
                        orderby A.DISP_NO
                        select A).ToList();

        // 表示開始番号
        int beginDispNo = DataControl.GetMeisaiDispNoByActiveRow(meisaiViewNoMin);

        // Here the shifted rows come first, starting from the display number at the block's old
        // first index. Example: with beginDispNo 3, two shifted rows and two moved rows, the
        // shifted rows get 3 and 4 and the moved rows get 5 and 6.
        int i = 0;
        foreach (var item in diffData) {
          item.DISP_NO = beginDispNo + i;
          i++;
        }
        foreach (var item in kihonList) {
          item.DISP_NO = beginDispNo + i;
          i++;
        }
      } else {
        // An actIdx between the block's first and last index, inclusive, is rejected without
        // changing any number or rebuilding the grid.
        MessageBox.Show(this.Win, Resource.Message.IE010_008, Display.DLG_MESSAGE, MessageBoxButton.OK, MessageBoxImage.Asterisk);
        return false;
      }

      // マイナスコピー
      if (IsMinusCopy) {
        // Runs on the moved rows only, after their DISP_NO values are set.
        DataControl.SetMeisaiMinus(kihonList);
      }

      // 明細画面表示データを作成する
      rebuildSpreadData();

      return true;
    }

    /// <summary>
    /// Sets flags on copied records and inserts them at grid row insIdx through DataControl. Unless
    /// the first record's HAND_KBN is 4, the parent item name and maker are copied when the
    /// same-parent output setting is on. They are also copied when the maker, part number and unit
    /// name at insIdx, after trimming, all differ from Constants.NOT_CONTROL. records.First()
    /// throws on an empty sequence.
    /// </summary>
    public async Task<bool> ChangeSpreadOyaMeisaiAsync(int insIdx, IEnumerable<DObjMeisaiRec> records) {
      try {
        // 挿入先の選択行のメーカー名、品番、号機名を取得
        var actMaker = MeisaiView[insIdx].MakerName;
        var actHinban = MeisaiView[insIdx].HinbanName;
        var actGouki = MeisaiView[insIdx].GoukiName;

        // メモ明細の場合は、親品名メーカーコピーしない
        if (records.First().HAND_KBN != "4") {
          // 親品名メーカーコピーフラグ(コピーする品名メーカーは、行ｺﾋﾟｰ後のアクティブ行)
          bool isOyabukenCopy = false;
          // フラグ：同じ親部件で並べて出力
          var isSameBukenOutput = ViewModel.MeisaiEtcInput.SAME_BUKEN_OUTPUT.GetValueOrDefault();

          // 自動出力の場合
          if (isSameBukenOutput == true) {
            // 親の品名コピーをする
            isOyabukenCopy = true;
          }
          // 入力パネルのメーカー、品番、号機名がN.シ．Ｃ以外
          else if (actMaker.TrimSpace() != Constants.NOT_CONTROL && actHinban.TrimSpace() != Constants.NOT_CONTROL &&
                   actGouki.TrimSpace() != Constants.NOT_CONTROL) {
            isOyabukenCopy = true;
          }

          // 親品名メーカーコピー
          if (isOyabukenCopy == true) {
            DataControl.SetAutoInputValue(insIdx, true);
            // ToList forces the lazy Select to run; without it the HAND_KBN assignments would
            // never execute. Every record gets 2.
            records.Select(r => {
              r[Def.J_Meisai.HAND_KBN] = "2";
              return r;
            }).ToList();
          }
        }

        // 明細に行挿入
        await DataControl.InsertMeisaiRow(insIdx, records);
      } catch (Exception ex) {
        // The exception is traced and rethrown, so rebuildSpreadData below runs only after a
        // successful insert.
        System.Diagnostics.Trace.WriteLine(ex.Message);
        System.Diagnostics.Trace.WriteLine(ex.StackTrace);
        throw;
      }
      // 明細画面表示データを作成する
      rebuildSpreadData();

      return true;
    }

    /// <summary>
    /// Sets flags on records being moved to grid row insIdx. When the first record has HAND_KBN 2
    /// and a SAME_KBN other than 2, it is checked against its parent item group. The check uses a
    /// temporary record built from the first record's man-hour, quantity, discount and material
    /// fields. If the check finds no match, the records get new flags before DataControl moves
    /// them.
    /// </summary>
    public async Task<bool> MoveOtherBukenMeisaiRowAsync(int insIdx, IEnumerable<DObjMeisaiRec> records) {
      try {
        // 選択行の親品名、メーカー名、品番、号機名を取得
        var actOyabukenName = MeisaiView[insIdx].OyabukenName;
        var actMaker = MeisaiView[insIdx].MakerName;
        var actHinban = MeisaiView[insIdx].HinbanName;
        var actGouki = MeisaiView[insIdx].GoukiName;

        if (records.First().HAND_KBN == "2" && records.First().SAME_KBN != "2") {
          var waHinmei = Convert.ToString(records.First().HINMEI);
          var mk = Convert.ToString(records.First().MAKER_NAME);
          var hb = Convert.ToString(records.First().HINBAN);
          var gk = Convert.ToString(records.First().GOUKI);

          //コピー対象行(=移動対象行)が前に出力した親品名と同じ場合に親部件の考慮
          DObjMeisaiRec tmpMeisai = new DObjMeisaiRec(new Dictionary<string, object> {
            { Def.J_Meisai.MEISAI_NO, records.First().MEISAI_NO },
            { Def.J_Meisai.KARI_MEISAI_NO, records.First().KARI_MEISAI_NO },
            { Def.J_Meisai.EIGYOU_KOUSU, records.First().EIGYOU_KOUSU },
            { Def.J_Meisai.MEMO_EIGYOU_KOUSU_KBN, records.First().MEMO_EIGYOU_KOUSU_KBN },
            { Def.J_Meisai.COPY_KOUSU, records.First().COPY_KOUSU },
            { Def.J_Meisai.MEMO_COPY_KOUSU_KBN, records.First().MEMO_COPY_KOUSU_KBN },
            { Def.J_Meisai.SOUTEI_KOUSU, records.First().SOUTEI_KOUSU },
            { Def.J_Meisai.MEMO_SOUTEI_KOUSU_KBN, records.First().MEMO_SOUTEI_KOUSU_KBN },
            { Def.J_Meisai.SEISAKU_KOUSU, records.First().SEISAKU_KOUSU },
            { Def.J_Meisai.MEMO_SEISAKU_KOUSU_KBN, records.First().MEMO_SEISAKU_KOUSU_KBN },
            { Def.J_Meisai.KENSA_KOUSU, records.First().KENSA_KOUSU },
            { Def.J_Meisai.MEMO_KENSA_KOUSU_KBN, records.First().MEMO_KENSA_KOUSU_KBN },
            { Def.J_Meisai.OTHER_KOUSU, records.First().OTHER_KOUSU },
            { Def.J_Meisai.MEMO_OTHER_KOUSU_KBN, records.First().MEMO_OTHER_KOUSU_KBN },
            { Def.J_Meisai.BZ_KOUSU_1, records.First().BZ_KOUSU_1 },
            { Def.J_Meisai.MEMO_BZ_KOUSU_1_KBN, records.First().MEMO_BZ_KOUSU_1_KBN },
            { Def.J_Meisai.BZ_KOUSU_2, records.First().BZ_KOUSU_2 },
            { Def.J_Meisai.MEMO_BZ_KOUSU_2_KBN, records.First().MEMO_BZ_KOUSU_2_KBN },
            { Def.J_Meisai.SUURYOU, records.First().SUURYOU },
            { Def.J_Meisai.SOZAI_WARIMASI_KEISUU, records.First().SOZAI_WARIMASI_KEISUU },
            { Def.J_Meisai.KUMIAWASE_SURYOU, records.First().KUMIAWASE_SURYOU },
            { Def.J_Meisai.NEBIKI_KBN_1, records.First().NEBIKI_KBN_1 },
            { Def.J_Meisai.NEBIKI_RITSU_1, records.First().NEBIKI_RITSU_1 },
            { Def.J_Meisai.NEBIKI_KIN_1, records.First().NEBIKI_KIN_1 },
            { Def.J_Meisai.NEBIKI_KBN_2, records.First().NEBIKI_KBN_2 },
            { Def.J_Meisai.NEBIKI_RITSU_2, records.First().NEBIKI_RITSU_2 },
            { Def.J_Meisai.NEBIKI_KIN_2, records.First().NEBIKI_KIN_2 },
            { Def.J_Meisai.NEBIKI_KBN_3, records.First().NEBIKI_KBN_3 },
            { Def.J_Meisai.NEBIKI_RITSU_3, records.First().NEBIKI_RITSU_3 },
            { Def.J_Meisai.NEBIKI_KIN_3, records.First().NEBIKI_KIN_3 },
            { Def.J_Meisai.LOGIN_BUSYO_CD, records.First().LOGIN_BUSYO_CD },
            { Def.J_Meisai.GENRYOU_1, records.First().GENRYOU_1 },
            { Def.J_Meisai.MEMO_GENRYOU_1_KBN, records.First().MEMO_GENRYOU_1_KBN },
            { Def.J_Meisai.GENRYOU_2, records.First().GENRYOU_2 },
            { Def.J_Meisai.MEMO_GENRYOU_2_KBN, records.First().MEMO_GENRYOU_2_KBN },
            { Def.J_Meisai.GENRYOU_3, records.First().GENRYOU_3 },
            { Def.J_Meisai.MEMO_GENRYOU_3_KBN, records.First().MEMO_GENRYOU_3_KBN },
            { Def.J_Meisai.GENRYOU_4, records.First().GENRYOU_4 },
            { Def.J_Meisai.MEMO_GENRYOU_4_KBN, records.First().MEMO_GENRYOU_4_KBN },
            { Def.J_Meisai.SERIES_HYOUJI, records.First().SERIES_HYOUJI },
            { Def.J_Meisai.OYABUKEN_GROUP, records.First().OYABUKEN_GROUP },
            { Def.J_Meisai.ATARAI_ERR, records.First().ATARAI_ERR }
          });
          // The name, maker, part number and unit values come from the first record only, while
          // the count covers all records. The indexer on key 2 below throws KeyNotFoundException
          // if the returned dictionary lacks that key.
          Dictionary<int, int> meisaiCheck = DataControl.CheckHinmeiWithBukenGroup(waHinmei, mk, hb, gk, 0, records.Count(), tmpMeisai);

          //コピー対象行(=移動対象行)が前に出力した親品名と異なる場合
          if (meisaiCheck[2] == 0) {
            // Every record gets SAME_KBN D; ToList again forces the assignments to run.
            records.Select(r => { r[Def.J_Meisai.SAME_KBN] = "D"; return r; }).ToList();

            // 自動入力値を入れるかどうか
            DataControl.SetAutoInputValue(insIdx, true);

            // もとの部件
            records.Take(1).Select(r => {
              // Only the first record is marked 1 and each later record gets 0, so in a block of
              // three the flags become 1, 0, 0.
              r[Def.J_Meisai.HAND_KBN] = "1";
              return r;
            }).ToList();
            // ２番目以降からは同じなので
            records.Skip(1).Select(r => {
              r[Def.J_Meisai.HAND_KBN] = "0";
              return r;
            }).ToList();
          }
        }
        // 明細行の移動
        await DataControl.MoveMeisaiRow(insIdx, records);
      } catch (Exception ex) {
        System.Diagnostics.Trace.WriteLine(ex.Message);
        System.Diagnostics.Trace.WriteLine(ex.StackTrace);
        throw;
      }
      // 明細画面表示データを作成する
      rebuildSpreadData();

      return true;
    }

    /// <summary>
    /// Pastes the copy buffer count times through DataControl, which also receives MeisaiView, and
    /// rebuilds the grid only if that await does not throw.
    /// </summary>
    public async Task<bool> PasteRepeatMeisaiRowAsync(DObjCopyBuffer buffer, int count) {
      try {
        await DataControl.PasteRepeatMeisaiRow(buffer, MeisaiView, count);
      } catch (Exception ex) {
        System.Diagnostics.Trace.WriteLine(ex.Message);
        System.Diagnostics.Trace.WriteLine(ex.StackTrace);
        throw;
      }
      // 明細画面表示データを作成する
      rebuildSpreadData();

      return true;
    }
  }
}
