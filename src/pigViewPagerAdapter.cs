/*
 * Supplies a ViewPager with three pig slides: each page is an ImageView built when asked for from
 * the drawable at its position and added to the container. The view itself is returned as the
 * page's key, which IsViewFromObject matches by identity and DestroyItem later removes.
 */
using System;

using Android.Content;
using Android.Views;
using Android.Widget;
using Android.Support.V4.View;
using Android.Support.V4.Content;

namespace Zoonoses
{
    public class pigViewPagerAdapter : PagerAdapter
    {
        Context context;
        int[] images = { Resource.Drawable.pigslide1, Resource.Drawable.pigslide2, Resource.Drawable.pigslide3 };

        public pigViewPagerAdapter(Context context)
        {
            this.context = context;
        }

        public override int Count
        {
            get { return images.Length; }
        }

        public override bool IsViewFromObject(View view, Java.Lang.Object @object)
        {
            return view == @object;
        }

        public override Java.Lang.Object InstantiateItem(ViewGroup container, int position)
        {
            ImageView imageView = new ImageView(context);
            // position is an index into images, so it must lie between 0 and 2; the pager keeps to
            // that through Count.
            imageView.SetImageDrawable(ContextCompat.GetDrawable(context, images[position]));
            container.AddView(imageView);
            return imageView;
        }

        public override void DestroyItem(ViewGroup container, int position, Java.Lang.Object @object)
        {
            container.RemoveView((View)@object);
        }
    }
}
