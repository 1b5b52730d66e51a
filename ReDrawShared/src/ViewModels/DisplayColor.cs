/*
 * Selectable colour entry for a list: IsSelected raises change notifications through MvvmLight's
 * Set, while the name and colour are plain properties.
 */
using System.Drawing;
using GalaSoft.MvvmLight;

namespace ReDraw.Shared.ViewModels
{
    public class DisplayColor : ViewModelBase
    {
        private bool _IsSelected;

        public bool IsSelected
        {
            get { return _IsSelected;
            }
            set
            {
                // Set only raises PropertyChanged when the new value differs from the stored one.
                Set(ref _IsSelected, value);
            }
        }
        public string DisplayName { get; set; }
        public Color Color { get; set; }
    }
}
