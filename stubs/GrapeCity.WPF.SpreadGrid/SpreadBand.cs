// Stand-in for the spread grid's row and column base (GrapeCity.WPF.SpreadGrid).
using GrapeCity.Windows.SpreadGrid.Data;

namespace GrapeCity.Windows.SpreadGrid
{
    public abstract class SpreadBand : SpreadElement
    {
        protected SpreadBand()
        {
            IsVisible = true;
            CanUserResize = true;
            CanUserAutoFit = true;
        }

        public abstract int Index { get; }

        public virtual bool IsVisible { get; set; }

        public bool CanUserResize { get; set; }

        public bool CanUserAutoFit { get; set; }
    }
}
