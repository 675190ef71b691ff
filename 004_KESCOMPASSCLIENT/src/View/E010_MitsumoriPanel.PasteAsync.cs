/*
 * Pastes buffered estimate detail rows into the current breakdown node by building one copy
 * request and sending it to the server. It first collects the rows in display order and adds a new
 * entry for each pasted row, with its own temporary number and display slot. The source rows are
 * marked "D", so the same request also writes them back as cancelled. While the server call runs,
 * the source panel is disabled and, if needed, its breakdown is exclusively locked. At the end,
 * both panels are refreshed.
 */
using GrapeCity.Windows.SpreadGrid;
using K_ESCOMPASS_CLIENT.Common;
using K_ESCOMPASS_CLIENT.Resource;
using K_ESCOMPASS_CLIENT_LIB.Constant;
using K_ESCOMPASS_COMMON_LIB.Constant;
using K_ESCOMPASS_COMMON_LIB.DataObject.DObject;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using K_ESCOMPASS_COMMON_LIB.DataObject.ViewModel;
using K_ESCOMPASS_COMMON_LIB.DataObject.WebService;
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data.Entity;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Ink;
using System.Windows.Threading;

namespace K_ESCOMPASS_CLIENT.View
{
    public partial class E010_MitsumoriPanel : UserControl, INotifyPropertyChanged
    {
    /// <summary>
    /// Returns false if the lock or the copy fails, otherwise the result of this panel's refresh;
    /// insIdx is the active grid row to insert at.
    /// </summary>
    private async Task<bool> pasteAsync(int insIdx, IEnumerable<DObjMeisaiRec> records)
    {
      //挿入位置コピーデータの作成
      // --------------------------------
      Int32? insDispNo;
      // The first record sets the source property and breakdown, so records must be non-empty,
      // since First throws otherwise.
      int? srcBukenNo = records.First().MeisaiInf.BUKEN_NO;
      Int64? insUchiwakeNo = records.First().MeisaiInf.UCHIWAKE_NO;
      // Finds the open estimate panel for the source property; DefaultIfEmpty makes this null when
      // no panel matches.
      var OtherPanel = this.Win.PanelList.Where(A => (A.Panel is E010_MitsumoriPanel) &&
                                           ((A.Panel as E010_MitsumoriPanel).BukenInfo.BUKEN_NO == srcBukenNo)).Select(A => A.Panel as E010_MitsumoriPanel).DefaultIfEmpty().First();

      insDispNo = this.DataControl.GetMeisaiDispNoByActiveRow(insIdx);
      // Rows marked "D" are left out, so only live rows keep their place in the display-number
      // list sent to the server.
      var EnableMeisai = this.MeisaiData.MeisaiList.Where(A => A.UPDATE_CD != "D").OrderBy(A => A.DISP_NO);
      List<UdtMeisaiDispNo> insMeisaiList = EnableMeisai.Select(
          A =>
          {
            return new UdtMeisaiDispNo() { BUKEN_NO = A.BUKEN_NO, KARI_MEISAI_NO = A.KARI_MEISAI_NO, DISP_NO = A.DISP_NO };
          }).ToList();

      UdtMeisaiDispNo delMeisai = null;
      WsCopyUchiwakeMeisai insPrm = new WsCopyUchiwakeMeisai();
      insPrm.BukenNo = this.BukenInfo.BUKEN_NO;
      insPrm.IsMinusCopy = false;
      // Starting temporary detail number, counted up once per pasted record.
      long? CopyKariNo = this.DataControl.GetKariMeisaiNo();
      // 仮明細NOを取得してインクリメント
      //  仮明細Noを取得

      List<UdtCopyUchiwakeMeisaiPrm> copyMeisaiPrmList = new List<UdtCopyUchiwakeMeisaiPrm>();
      UdtCopyUchiwakeMeisaiPrm meisaiPrm = null;
      // Example: insDispNo 5, CopyKariNo 100 and two records add entries (100, 5) and (101, 6).
      foreach (var record in records) {
        meisaiPrm = new UdtCopyUchiwakeMeisaiPrm();

        meisaiPrm.IN_BUKEN_NO = record.MeisaiInf.BUKEN_NO;
        meisaiPrm.IN_UCHIWAKE_NO = record.MeisaiInf.UCHIWAKE_NO;
        meisaiPrm.IN_MEISAI_NO = record.MeisaiInf.MEISAI_NO;
        meisaiPrm.OUT_OYA_UCHIWAKE_NO = this.CurrentNode.Tree.UCHIWAKE_NO;
        // The parent detail uses the stored detail number when there is one, otherwise the
        // temporary one.
        meisaiPrm.OUT_OYA_MEISAI_NO = OyaMeisaiNo != null ? OyaMeisaiNo : OyaKariMeisaiNo;
        meisaiPrm.KARI_SEQ_NO = CopyKariNo;
        copyMeisaiPrmList.Add(meisaiPrm);

        delMeisai = new UdtMeisaiDispNo();
        delMeisai.BUKEN_NO = this.BukenInfo.BUKEN_NO;
        delMeisai.KARI_MEISAI_NO = CopyKariNo;
        delMeisai.DISP_NO = insDispNo;
        insMeisaiList.Add(delMeisai);
        insDispNo++;
        CopyKariNo++;
        //元が張り付け用バッファはキャンセル扱い
        record.MeisaiInf.UPDATE_CD = "D";
      }
      //更新処理

      insPrm.CopyUchiwakeMeisaiPrm = copyMeisaiPrmList;
      insPrm.MeisaiDispNo = insMeisaiList;

      WsWriteMitsumoriPrm writePrm = this.createWriteData();

      WsWriteMitsumoriPrm afterWritePrm = new WsWriteMitsumoriPrm();
      afterWritePrm.BukenNo = srcBukenNo;
      // Carries the source rows, now marked "D", so the server writes them as cancelled in the
      // same request.
      afterWritePrm.MeisaiInf = records.Select(A => A.MeisaiInf).ToList();

      insPrm.AfterWriteMitsumoriPrm = afterWritePrm;
      insPrm.WsWriteMitsumoriPrm = writePrm;

      //明細を更新する。
      OtherPanel.IsEnabled = false;
      // Blocks user edits on the source panel and its tree until the copy finishes or fails.
      OtherPanel.Tree.IsEnabled = false;
      // A lock is needed only when the source breakdown is not the node open in the source panel.
      if (insUchiwakeNo != OtherPanel.CurrentNode.Tree.UCHIWAKE_NO) {
        //変更元の見積を一時排他
        UdtKeyBukenUchiwakePrm prm = new UdtKeyBukenUchiwakePrm();
        prm.BUKEN_NO = srcBukenNo;
        prm.UCHIWAKE_NO = insUchiwakeNo;
        var aL = new List<UdtKeyBukenUchiwakePrm>();
        aL.Add(prm);
        // If the lock cannot be taken, the panel is re-enabled and nothing is sent.
        if (await OtherPanel.AddUchiwakeHaitaAsync(aL) == false)
        {
          MessageBox.Show((Window)this.Win, Message.IE010_011, Display.DLG_MESSAGE, MessageBoxButton.OK, MessageBoxImage.Information);
          OtherPanel.Tree.IsEnabled = true;
          OtherPanel.IsEnabled = true;
          return false;
        }
      }
      //新規データを登録
      if (await copyMitsumoriDataAsync(insPrm) == false) {
        // Releases the lock taken above so a failed copy leaves no breakdown locked.
        if (insUchiwakeNo != OtherPanel.CurrentNode.Tree.UCHIWAKE_NO) {
          await OtherPanel.DelHaitaAsync(insUchiwakeNo);
        }
        MessageBox.Show((Window)this.Win, Message.EZ999_006, Display.DLG_UPDATE_ERROR, MessageBoxButton.OK, MessageBoxImage.Error);
        OtherPanel.Tree.IsEnabled = true;
        OtherPanel.IsEnabled = true;
        return false;
      }
      // After a successful copy the source breakdown needs no update, so its lock is released.
      if (insUchiwakeNo != OtherPanel.CurrentNode.Tree.UCHIWAKE_NO) {
        //変更元の見積は更新する必要ない
        await OtherPanel.DelHaitaAsync(insUchiwakeNo);


      }



      //操作ボタン制御

      var optCode = ((App)System.Windows.Application.Current).OptionCode;
      // The option code picks the refresh variant; the value returned comes from this panel's
      // refresh.
      if (optCode == ClientConstant.OPT_CODE.garretia)
      {        
        OtherPanel.RefreshMitsumori_OP5(true, true);

        return await this.RefreshMitsumori_OP5(true, true);
      }
      else
      {//この結果を決して使わない
        OtherPanel.RefreshMitsumori(true);
        return await this.RefreshMitsumori(true);
      }

    }
    }

}
