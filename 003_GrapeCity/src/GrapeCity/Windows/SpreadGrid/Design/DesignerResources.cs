/*
 * Public static properties that pass four Resource strings straight through, reading Resource on
 * every get so they always return its current value; nothing is stored here.
 */
namespace GrapeCity.Windows.SpreadGrid.Design
{    
    public static class DesignerResources
    {
        public static string InvalidDocument
        {
            get
            {
                return Resource.InvalidDocument;
            }
        }

        public static string SpreadDesigner
        {
            get
            {
                return Resource.SpreadDesigner;
            }
        }

        public static string ShowAboutBox
        {
            get
            {
                return Resource.ShowAboutBox;
            }
        }

        public static string SpreadDescription
        {
            get
            {
                return Resource.SpreadDescription;
            }
        }
    }
}
