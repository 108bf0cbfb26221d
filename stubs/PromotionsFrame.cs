// Stand-in for the maker's promotions frame, an ad service that is not rebuilt here: an empty
// control that lets the gadget's XAML load.
using System.Windows.Controls;

namespace taltaVel.Utilities.PromoLibrary
{
    public class PromotionsFrame : UserControl
    {
    }
}
