/*
 * Holds one search result row as public string fields for document status columns and value
 * columns, with two enums naming the same columns.
 */
namespace K_ESCOMPASS_CLIENT.Model
{
    public class DObjsrchDocCls_OPCD6
    {
        /// <summary>
        /// The member names of both enums match the string fields below one for one, and
        /// document_Id appears in both enums.
        /// </summary>
        public enum WF_SRCHDOC_DOCUMENT_OPCD_6
        {
            docstat,
            issuestat,
            wfstat,
            document_Id,
            attachfile,
            revid,
            folder_Id
        }

        public enum WF_SRCHDOC_VALUE_OPCD_6
        {
            ditemid,
            code,
            filename,
            value_Text,
            document_Id
        }
        public string document_Id;
        public string docstat;
        public string issuestat;
        public string wfstat;
        public string attachfile;
        public string revid;
        public string folder_Id;
        public string ditemid;
        public string code;
        public string filename;
        public string value_Text;
    }
}
