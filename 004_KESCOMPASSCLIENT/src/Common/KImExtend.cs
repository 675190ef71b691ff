/*
 * Reads per-table extension settings from an XML file into a dictionary keyed by table name, each
 * entry holding the tags declared under that table.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml.Linq;

namespace K_ESCOMPASS_CLIENT.Common
{
    /// <summary>
    /// im_extend.xml のテーブルごとの拡張設定 (テーブル名 → タグの一覧)
    /// </summary>
    public class KImExtend
    {
        /// <summary>
        /// タグ
        /// </summary>
        public class Tag
        {
            /// <summary>部番号名</summary>
            public string BukenNoNm { get; set; }
        }

        /// <summary>テーブル名</summary>
        public string TableNm { get; set; }

        /// <summary>タグの一覧</summary>
        public List<Tag> TagList { get; } = new List<Tag>();

        /// <summary>
        /// im_extend.xml を読む (ファイルがない場合は空)。
        /// 形式: &lt;Tables&gt;&lt;Table Name="..."&gt;&lt;Tag BukenNoNm="..."/&gt;...&lt;/Table&gt;&lt;/Tables&gt;
        /// </summary>
        public static Dictionary<string, KImExtend> GetImExtendDic(string path)
        {
            var dic = new Dictionary<string, KImExtend>();
            if (!File.Exists(path))
            {
                return dic;
            }
            // Only a missing file counts as empty; a malformed file throws from XDocument.Load.
            foreach (var table in XDocument.Load(path).Root.Elements("Table"))
            {
                var ext = new KImExtend { TableNm = (string)table.Attribute("Name") };
                // A Tag without the BukenNoNm attribute still gets an entry with a null name,
                // because the explicit string cast of a missing attribute yields null.
                ext.TagList.AddRange(table.Elements("Tag").Select(t => new Tag { BukenNoNm = (string)t.Attribute("BukenNoNm") }));
                // Tables without a Name are skipped; when a name repeats, the last table read wins
                // because the indexer overwrites.
                if (ext.TableNm != null)
                {
                    dic[ext.TableNm] = ext;
                }
            }
            return dic;
        }
    }
}
