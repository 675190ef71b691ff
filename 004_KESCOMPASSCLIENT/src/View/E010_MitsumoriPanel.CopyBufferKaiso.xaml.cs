// Paste depth check: SetMeisaiCopyBufferKaiso checks the copied rows against the maximum nesting level.
using System;
using System.Linq;
using System.Data;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Threading.Tasks;
using Infragistics.Windows.DockManager;
using off = Infragistics.Windows.DockManager;
using GrapeCity.Windows.SpreadGrid;
using K_ESCOMPASS_CLIENT.Common;
using K_ESCOMPASS_CLIENT.Resource;
using K_ESCOMPASS_COMMON_LIB.DataObject;
using K_ESCOMPASS_COMMON_LIB.DataObject.DObject;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using static K_ESCOMPASS_CLIENT.Factory.EscFactory;

namespace K_ESCOMPASS_CLIENT.View
{
    partial class E010_MitsumoriPanel
    {
        /// <summary>
        /// Checks whether pasting the copy buffer would nest rows deeper than the configured
        /// maximum. It returns true only when the buffer holds DObjUchiwakeRec or DObjMeisaiRec
        /// records and the resulting depth stays within the setting. It returns false, with an
        /// error box, when the limit is exceeded, and false without a message when the depth read
        /// yields null or the buffer holds anything else.
        /// </summary>
        private async Task<bool> SetMeisaiCopyBufferKaiso()
        {
            if ( ViewModel.CopyBuffer.SaveData is IEnumerable<DObjUchiwakeRec> )
            {
                // Only records that already carry an UCHIWAKE_NO are turned into keys for the
                // depth read.
                DObjUchiwakeRec[] records = ( ViewModel.CopyBuffer.SaveData as IEnumerable<DObjUchiwakeRec> )
                    .Where( A => A.UchiwakeInf.UCHIWAKE_NO != null )
                        .ToArray();

                List<UdtKeyBukenUchiwakePrm> keys = new List<UdtKeyBukenUchiwakePrm>();
                UdtKeyBukenUchiwakePrm key = null;
                foreach ( DObjUchiwakeRec record in records )
                {
                    key = new UdtKeyBukenUchiwakePrm();
                    key.BUKEN_NO = record.UchiwakeInf.BUKEN_NO;
                    key.UCHIWAKE_NO = record.UchiwakeInf.UCHIWAKE_NO;
                    keys.Add( key );
                }

                // The value read for these keys is added to the target level below; a null result
                // makes the whole check return false with no message shown here.
                int? maxKaisoUchiwake = await ReadMaxUchiwakeKaisoAsync( keys );

                if ( maxKaisoUchiwake != null )
                {
                    // The base level is one below the current tree node, so TREE_LEVEL must hold a
                    // value. Example: TREE_LEVEL 2 gives 3, and a read value of 2 gives level 5.
                    // The paste is refused only when MAX_KAISO_UCHIWAKE is below 5, so reaching
                    // the limit exactly is allowed.
                    int uchiwakeLevel = CurrentNode.Tree.TREE_LEVEL.Value + 1;
                    int? level = ( uchiwakeLevel + maxKaisoUchiwake );
                    if ( level > Properties.Settings.Default.MAX_KAISO_UCHIWAKE )
                    {
                        string message = string.Format( Message.EE010_008, Properties.Settings.Default.MAX_KAISO_UCHIWAKE );
                        MessageBox.Show( Win, message, Display.DLG_ERROR, MessageBoxButton.OK, MessageBoxImage.Error );
                        return false;
                    }
                }
                else
                {
                    return false;
                }

            }

            else if ( ViewModel.CopyBuffer.SaveData is IEnumerable<DObjMeisaiRec> )
            {
                IEnumerable<DObjMeisaiRec> records = ViewModel.CopyBuffer.SaveData as IEnumerable<DObjMeisaiRec>;

                // Pairs each copied record with the items ExistArrayRecords returns for its child
                // array. It keeps pairs whose record has a MEISAI_NO and whose paired item is
                // null, orders them by DISP_NO, and keeps the records themselves for the key list.
                DObjMeisaiRec[] meisaiRecs = records
                    .SelectMany( A => ExistArrayRecords( A.ArrayDObjMeisaiRec ), ( A, B ) => new { A, B } )
                        .Where( a => a.A.MeisaiInf.MEISAI_NO != null && a.B == null )
                            .OrderBy( a => a.A.MeisaiInf.DISP_NO )
                                .Select( A => A.A )
                                    .ToArray();

                List<UdtKeyBukenUchiwakeMeisaiPrm> keys = new List<UdtKeyBukenUchiwakeMeisaiPrm>();
                UdtKeyBukenUchiwakeMeisaiPrm key = null;
                foreach ( DObjMeisaiRec record in meisaiRecs )
                {
                    key = new UdtKeyBukenUchiwakeMeisaiPrm();
                    key.BUKEN_NO = record.MeisaiInf.BUKEN_NO;
                    key.UCHIWAKE_NO = record.MeisaiInf.UCHIWAKE_NO;
                    key.MEISAI_NO = record.MeisaiInf.MEISAI_NO;
                    keys.Add( key );
                }

                int? maxKaisoMeisai = await ReadMaxMeisaiKaiso( keys );

                if ( maxKaisoMeisai != null )
                {
                    // Same rule for detail rows: MeisaiKaisoKbn 1 gives base level 2, and a read
                    // value of 3 gives level 5, which is compared against MAX_KAISO_MEISAI with a
                    // strict greater-than.
                    int meisaiLevel = MeisaiKaisoKbn.Value + 1;
                    int? level = ( meisaiLevel + maxKaisoMeisai );
                    if ( level > Properties.Settings.Default.MAX_KAISO_MEISAI )
                    {
                        string message = string.Format( Message.EE010_009, Properties.Settings.Default.MAX_KAISO_MEISAI );
                        MessageBox.Show( Win, message, Display.DLG_ERROR, MessageBoxButton.OK, MessageBoxImage.Error );
                        return false;
                    }
                }
                else
                {
                    return false;
                }
            }
            else
            {
                // Any other buffer content fails the check, including a null SaveData, since both
                // type tests are false for null.
                return false;
            }

            return true;
        }
    }
}
