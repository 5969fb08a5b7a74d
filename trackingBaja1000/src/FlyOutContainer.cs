using Android.Content;
using Android.Util;
using Android.Views;
using Android.Widget;

namespace trackingBaja1000
{
    /// <summary>
    /// MapActivity's side menu: holds the menu (FlyOutMenu) over the content (FlyOutContent); the
    /// menu starts closed as the layout has it.
    /// </summary>
    public class FlyOutContainer : FrameLayout
    {
        public FlyOutContainer(Context context, IAttributeSet attrs) : base(context, attrs) { }

        public bool AnimatedOpened
        {
            get { return FindViewById(Resource.Id.FlyOutMenu).Visibility == ViewStates.Visible; }
            set { FindViewById(Resource.Id.FlyOutMenu).Visibility = value ? ViewStates.Visible : ViewStates.Gone; }
        }
    }
}
