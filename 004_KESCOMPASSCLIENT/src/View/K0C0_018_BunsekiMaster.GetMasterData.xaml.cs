// Other version: another GetMasterData of K0C0_018_BunsekiMaster. It returns
// Task<bool> where the base K000_BaseMasterMaintenance declares the abstract void GetMasterData(), so the two
// cannot stand in one class. The program does its job in K0C0_018_BunsekiMaster.Members.cs: the override
// GetMasterData runs OnCreated (.OnCreated.xaml.cs), whose getBunsekiGaiyoMasterData reads G090_Bunseki.readtBunsekiGaiyoMaster
// into mstBunseki. Out of the build.
using System.Linq;
using System.Threading.Tasks;
using K_ESCOMPASS_CLIENT.Model;

namespace K_ESCOMPASS_CLIENT.View
{
    public partial class K0C0_018_BunsekiMaster
    {
        ///<summary>
        ///画面に表示しているデータを取得
        /// </summary>
        public async Task<bool> GetMasterData()
        {
            // Replaces the whole list with a fresh copy read from the server each time.
            mstBunseki = (await G090_Bunseki.readtBunsekiGaiyoMaster()).ToList();
            return true;
        }
    }
}
