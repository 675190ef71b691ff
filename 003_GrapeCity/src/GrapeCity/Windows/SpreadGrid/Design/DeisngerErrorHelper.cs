/*
 * Shows a message box captioned with the designer title, with the invalid-document text on one
 * line and the given error message below it.
 */
using System.Windows.Forms;

namespace GrapeCity.Windows.SpreadGrid.Design
{
    public static class DeisngerErrorHelper
    {
        public static void ShowInvalidateDocumentError(string errorMessage)
        {
            MessageBox.Show(Resource.InvalidDocument + "\r\n" + errorMessage, Resource.SpreadDesigner);
        }
    }
}
