/*
 * For each row of compassWorkDT whose Zokusei_Kbn is neither 3 nor 4, fills in missing TANKA_1 to
 * TANKA_4 values from the KINGAKU and SURYO of the same index, changing the rows in place. A slot
 * is touched only when its KINGAKU is non-null and nonzero and its TANKA is null or zero, so TANKA
 * values already set are kept. If SURYO is also null or zero, it becomes 1 and TANKA copies
 * KINGAKU. Otherwise TANKA is KINGAKU divided by SURYO, passed to hasuKeisan.AdjustNumeric with
 * defaultHasuChoseiCd.
 */
using System.Data;
using System.Linq;
using K_ESCOMPASS_CLIENT;
using K_ESCOMPASS_CLIENT_LIB.Utility;
using K_ESCOMPASS_COMMON_LIB.DataObject.DObject;
using SYMETEC_COMMON_LIB;
using Microsoft.VisualBasic.FileIO;

namespace K_ESCOMPASS_CLIENT.Model
{
    public partial class D060_CompassFileImport : ID000_FileImporter
    {
        /// <summary>
        /// SetTanka to columns 1,2,3,4 of work rows except zokusei 3,4
        /// </summary>
        private void setTanka()
        {
            // The filter runs lazily as the loop enumerates. Rows with Zokusei_Kbn 3 or 4 keep a
            // zero or null TANKA even when KINGAKU has a value.
            var enumCompassWork = compassWorkDT
                .Where(item => item.Zokusei_Kbn != 3 && item.Zokusei_Kbn != 4);
            foreach (var itemCompassWork in enumCompassWork)
            {
                //Zokusei 1
                if (itemCompassWork.KINGAKU_1 != null && itemCompassWork.KINGAKU_1 != 0 &&
                (itemCompassWork.TANKA_1 == 0 || itemCompassWork.TANKA_1 == null))
                {
                    // Testing SURYO first keeps zero and null out of the division. For example,
                    // KINGAKU_1 = 500 with no SURYO_1 gives SURYO_1 = 1 and TANKA_1 = 500.
                    // KINGAKU_1 = 1000 with SURYO_1 = 3 sends the quotient 333.33… to
                    // AdjustNumeric, which sets the stored value.
                    if (itemCompassWork.SURYO_1 == 0 || itemCompassWork.SURYO_1 == null)
                    {
                        // SURYO is written before TANKA, so the row holds a quantity of 1 that
                        // matches TANKA equal to KINGAKU.
                        itemCompassWork.SURYO_1 = 1;
                        itemCompassWork.TANKA_1 = itemCompassWork.KINGAKU_1;
                    }
                    else
                    {
                        //20230116001 change to default 
                        itemCompassWork.TANKA_1 = hasuKeisan.AdjustNumeric(itemCompassWork.KINGAKU_1 / itemCompassWork.SURYO_1, defaultHasuChoseiCd);
                    }
                }
                //Zokusei 2
                if (itemCompassWork.KINGAKU_2 != null && itemCompassWork.KINGAKU_2 != 0 &&
               (itemCompassWork.TANKA_2 == 0 || itemCompassWork.TANKA_2 == null))
                {
                    // Slot 2 follows the same rule as slot 1, using only KINGAKU_2, SURYO_2 and
                    // TANKA_2.
                    if (itemCompassWork.SURYO_2 == 0 || itemCompassWork.SURYO_2 == null)
                    {
                        itemCompassWork.SURYO_2 = 1;
                        itemCompassWork.TANKA_2 = itemCompassWork.KINGAKU_2;
                    }
                    else
                    {
                        //20230116001 change to default 
                        itemCompassWork.TANKA_2 = hasuKeisan.AdjustNumeric(itemCompassWork.KINGAKU_2 / itemCompassWork.SURYO_2, defaultHasuChoseiCd);
                    }
                }
                //Zokusei 3
                if (itemCompassWork.KINGAKU_3 != null && itemCompassWork.KINGAKU_3 != 0 &&
               (itemCompassWork.TANKA_3 == 0 || itemCompassWork.TANKA_3 == null))
                {
                    // Slot 3 follows the same rule, using only its own three columns.
                    if (itemCompassWork.SURYO_3 == 0 || itemCompassWork.SURYO_3 == null)
                    {
                        itemCompassWork.SURYO_3 = 1;
                        itemCompassWork.TANKA_3 = itemCompassWork.KINGAKU_3;
                    }
                    else
                    {
                        //20230116001 change to default 
                        itemCompassWork.TANKA_3 = hasuKeisan.AdjustNumeric(itemCompassWork.KINGAKU_3 / itemCompassWork.SURYO_3, defaultHasuChoseiCd);
                    }
                }
                //Zokusei 4
                if(itemCompassWork.KINGAKU_4 != null && itemCompassWork.KINGAKU_4 != 0 &&
               (itemCompassWork.TANKA_4 == 0 || itemCompassWork.TANKA_4 == null))
                {
                    // Slot 4 follows the same rule; each slot is checked on its own, so one row
                    // can have any mix of slots filled.
                    if (itemCompassWork.SURYO_4 == 0 || itemCompassWork.SURYO_4 == null)
                    {
                        itemCompassWork.SURYO_4 = 1;
                        itemCompassWork.TANKA_4 = itemCompassWork.KINGAKU_4;
                    }
                    else
                    {
                        //20230116001 change to default 
                        itemCompassWork.TANKA_4 = hasuKeisan.AdjustNumeric(itemCompassWork.KINGAKU_4 / itemCompassWork.SURYO_4, defaultHasuChoseiCd);
                    }
                }
            }
        }
    }
}
