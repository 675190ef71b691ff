/*
 * Handles pasting copied or cut estimate rows from a DObjCopyBuffer into the active panel. Copy
 * pastes ask the source panel for a flag and hand the rows to the active panel. Move pastes either
 * reorder rows under the same parent, or register keys on the source panel, move or copy the rows,
 * and then release those keys. Each method returns false when the paste is stopped or fails.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Windows;

using K_ESCOMPASS_COMMON_LIB.DataObject.DObject;
using K_ESCOMPASS_CLIENT.Model;
using K_ESCOMPASS_CLIENT.Resource;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using IG_CLIENT_CUSTOM;
using Infragistics.Windows.Ribbon.Events;

namespace K_ESCOMPASS_CLIENT.View
{
    public partial class E010_010_InputMitsumori : KXamRibbonWindow
    {
        /// <summary>
        /// The buffer must hold an E010_MitsumoriPanel in UserControl and DObjUchiwakeRec items in
        /// SaveData, or the casts throw.
        /// </summary>
        private async Task<bool> pasteCopyUchiwakeAsync(int insIdx, DObjCopyBuffer buffer)
        {
            E010_MitsumoriPanel sourcePanel = (E010_MitsumoriPanel)buffer.UserControl;
            IEnumerable<DObjUchiwakeRec> uchiwakeRecs = (IEnumerable<DObjUchiwakeRec>)buffer.SaveData;
            bool? kai = await sourcePanel.CheckUchiwakeKaiAsync(uchiwakeRecs);
            // A null result from CheckUchiwakeKaiAsync stops the paste before the active panel is
            // touched.
            if (!kai.HasValue)
            {
                return false;
            }
            return await ActivePanel.CopySpreadUchiwakeAsync(insIdx, uchiwakeRecs, kai.Value);
        }

        private async Task<bool> pasteMoveUchiwakeAsync(int insIdx, DObjCopyBuffer buffer)
        {
            E010_MitsumoriPanel targetPanel = ActivePanel;
            IEnumerable<DObjUchiwakeRec> uchiwakeRecs = (IEnumerable<DObjUchiwakeRec>)buffer.SaveData;
            // Ordering by DISP_NO keeps the moved rows in their displayed order.
            IEnumerable<UdtIOUchiwakeInf> uchiwakeInfs = uchiwakeRecs.OrderBy(A => A.UchiwakeInf.DISP_NO).Select(A => A.UchiwakeInf).ToList();
            int? bukenNo = buffer.BukenNo;
            long? uchiwakeNo = buffer.UchiwakeNo;

            if (targetPanel.BukenInfo.BUKEN_NO == bukenNo)
            {
                // Same record and same current node means the rows stay under their parent, so
                // only their display numbers change, followed by a recalculation, renumbering and
                // an undo entry.
                if (targetPanel.CurrentNode.Tree.UCHIWAKE_NO == uchiwakeNo)
                {
                    targetPanel.ChangeUchiwakeDispNo(uchiwakeInfs);
                    ActivePanel.MitsumoriCalc.TateKeisanAllUchiwake();
                    targetPanel.DataControl.ReNumberBeshiOyaTree(ActivePanel.CurrentNode);
                    targetPanel.PushUndo(true);
                    return true;
                }
                // Within the same record, rows still marked "I" in UPDATE_CD are refused for a
                // move to another node.
                if (uchiwakeInfs.Where(A => A.UPDATE_CD == "I").Count() > 0)
                {
                    MessageBox.Show(this, Message.IE010_009, Display.DLG_MESSAGE, MessageBoxButton.OK, MessageBoxImage.Asterisk);
                    return false;
                }
            }
            else if (!E010_MitsumoriCommon.IsUpdatedUchiwakeRecords(uchiwakeRecs))
            {
                // Reached only for a move to another record when IsUpdatedUchiwakeRecords returns
                // false.
                MessageBox.Show(this, Message.IE010_010, Display.DLG_MESSAGE, MessageBoxButton.OK, MessageBoxImage.Asterisk);
                return false;
            }

            bool result = true;
            try
            {
                // The panel and its tree stay disabled during the awaits below; the finally block
                // turns them back on, even on the early return.
                targetPanel.IsEnabled = false;
                ((UIElement)targetPanel.Tree).IsEnabled = false;

                // One key per distinct parent number, for example parents 5, 5, 7 give two keys,
                // (bukenNo, 5) and (bukenNo, 7).
                IEnumerable<long?> oyaUchiwakeNos = uchiwakeInfs.Select(A => A.OYA_UCHIWAKE_NO).Distinct().ToList();
                List<UdtKeyBukenUchiwakePrm> haitaKeys = new List<UdtKeyBukenUchiwakePrm>();
                UdtKeyBukenUchiwakePrm haitaKey = null;
                foreach (long? oyaUchiwakeNo in oyaUchiwakeNos)
                {
                    haitaKey = new UdtKeyBukenUchiwakePrm();
                    haitaKey.BUKEN_NO = bukenNo;
                    haitaKey.UCHIWAKE_NO = oyaUchiwakeNo;
                    haitaKeys.Add(haitaKey);
                }

                // The source panel is looked up by the buffer's record number, not taken from the
                // buffer.
                E010_MitsumoriPanel sourcePanel = getMitsumoriPanel(bukenNo, false);
                if (!await sourcePanel.AddUchiwakeHaitaAsync(haitaKeys))
                {
                    MessageBox.Show(this, Message.IE010_011, Display.DLG_MESSAGE, MessageBoxButton.OK, MessageBoxImage.Asterisk);
                    return false;
                }

                if (targetPanel.BukenInfo.BUKEN_NO == bukenNo)
                {
                    result = await targetPanel.ChangeSpreadOyaUchiwakeAsync(insIdx, uchiwakeRecs);
                    IList<DObjMitsumoriPanel> editPanels = PanelList.Where(A => A.BukenNo == targetPanel.BukenInfo.BUKEN_NO && A.IsReadOnly == false).ToList();
                    // The keys are released here only when exactly one editable panel shows this
                    // record; otherwise they stay registered.
                    if (editPanels.Count() == 1)
                    {
                        await sourcePanel.DelUchiwakeHaitaAsync(haitaKeys);
                    }
                }
                else
                {
                    // A move to another record copies the rows into the target and always releases
                    // the keys afterwards.
                    result = await targetPanel.copyMitsumoriData(uchiwakeRecs, insIdx);
                    await sourcePanel.DelUchiwakeHaitaAsync(haitaKeys);
                }
            }
            finally
            {
                targetPanel.IsEnabled = true;
                ((UIElement)targetPanel.Tree).IsEnabled = true;
            }
            return result;
        }

        private async Task<bool> pasteCopyMeisaiAsync(int insIdx, DObjCopyBuffer buffer)
        {
            E010_MitsumoriPanel sourcePanel = (E010_MitsumoriPanel)buffer.UserControl;
            IEnumerable<DObjMeisaiRec> meisaiRecs = (IEnumerable<DObjMeisaiRec>)buffer.SaveData;
            // Same flow as the breakdown copy, using the meisai check and CopyRecord instead.
            bool? kai = await sourcePanel.CheckMeisaiKaiAsync(meisaiRecs);
            if (!kai.HasValue)
            {
                return false;
            }
            return await ActivePanel.CopyRecord(insIdx, meisaiRecs, kai.Value);
        }
    }
}
