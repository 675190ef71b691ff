/*
 * Moves, repeatedly pastes and compares meisai rows of the spread. The move reuses the insert
 * path, and the repeated paste hands the copy buffer's records to the panel's row copy once per
 * repetition. The comparison scans the current main rows and counts matches.
 */
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading.Tasks;
using K_ESCOMPASS_COMMON_LIB.DataObject.DObject;
using K_ESCOMPASS_COMMON_LIB.DataObject.ViewModel;

namespace K_ESCOMPASS_CLIENT.Model
{
    /// <summary>
    /// 見積入力で利用するデータ格納クラス（明細行の移動・繰り返し貼付・親品名の照合）
    /// </summary>
    public partial class E010_MitsumoriDataControl
    {
        /// <summary>
        /// 明細行を指定位置へ移動する（切り取った明細の移動 InsertMeisaiRow と同じく、移動を書き込み、現在ノードを更新する）
        /// </summary>
        /// <param name="insIdx">移動先の行</param>
        /// <param name="records">移動する明細</param>
        public Task MoveMeisaiRow(int insIdx, IEnumerable<DObjMeisaiRec> records)
        {
            return InsertMeisaiRow(insIdx, records);
        }

        /// <summary>
        /// コピーバッファの明細を、アクティブ行へ指定回数続けて貼り付ける
        /// </summary>
        /// <param name="buffer">コピーバッファ</param>
        /// <param name="meisaiView">明細画面の行</param>
        /// <param name="count">貼付回数</param>
        public async Task PasteRepeatMeisaiRow(DObjCopyBuffer buffer, ObservableCollection<VmMeisaiView> meisaiView, int count)
        {
            // The as cast gives null when the buffer's saved data is not a sequence of
            // DObjMeisaiRec. Both that case and an empty sequence end the paste before any row is
            // touched.
            var recList = buffer == null ? null : buffer.SaveData as IEnumerable<DObjMeisaiRec>;
            if (recList == null || !recList.Any())
            {
                return;
            }
            // With no active cell the paste goes after the last row, e.g. 5 rows give index 5. The
            // same index is reused on every pass, and a count of zero or less pastes nothing.
            int rowIdx = Panel.spread.ActiveCell == null ? meisaiView.Count : Panel.spread.ActiveCell.Position.Row;
            for (int i = 0; i < count; i++)
            {
                // 行コピー (CopyRecord) が毎回新しい明細番号の複製を作って挿入する
                await Panel.CopyRecord(rowIdx, recList, false);
            }
        }

        /// <summary>
        /// 明細行が、先に出力した親部件の品名・メーカー・品番・号機と同じか数える
        /// </summary>
        /// <returns>1: 開始行から数えて親品名が同じ行数、2: そのうちメーカー・品番・号機も同じ行数</returns>
        public Dictionary<int, int> CheckHinmeiWithBukenGroup(string hinmei, string maker, string hinban, string gouki, int startIdx, int cnt, DObjMeisaiRec rec)
        {
            var rows = GetMeisaiMainRowWithNo()
                .Where(A => A.Key >= startIdx && A.Value != null && A.Value.MeisaiKihon != null && A.Value.MeisaiKihon.MEISAI_NO != rec.MEISAI_NO)
                .Select(A => A.Value)
                .ToList();
            var sameOya = rows.Where(A => A.OyabukenName == hinmei).ToList();
            // Key 2 is always a subset of key 1. For example, three rows with OyabukenName equal
            // to hinmei, one of which also matches MakerName, HinbanName and GoukiName, give {1:
            // 3, 2: 1}. Rows keyed below startIdx and the row whose MEISAI_NO equals rec's are
            // never counted.
            return new Dictionary<int, int>
            {
                { 1, sameOya.Count },
                { 2, sameOya.Count(A => A.MakerName == maker && A.HinbanName == hinban && A.GoukiName == gouki) },
            };
        }
    }
}
