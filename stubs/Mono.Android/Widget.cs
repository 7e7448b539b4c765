// Stand-in for Android's Android.Widget and Android.Text types, for running the app off-device.
using System;
using System.Collections.Generic;
using System.Linq;
using Android.Content;
using Android.Graphics.Drawables;
using Android.Text;
using Android.Views;

namespace Android.Widget
{
    public class LinearLayout : ViewGroup
    {
        public new class LayoutParams : ViewGroup.LayoutParams
        {
            public LayoutParams(int width, int height) : base(width, height)
            {
            }

            /// <summary>
            /// Margins are dropped in this stub; Android stores them on the params.
            /// </summary>
            public void SetMargins(int left, int top, int right, int bottom)
            {
            }
        }

        public LinearLayout(Context context) : base(context)
        {
        }
    }

    public class FrameLayout : ViewGroup
    {
        public FrameLayout(Context context) : base(context)
        {
        }
    }

    public class TextView : View
    {
        public enum BufferType
        {
            Spannable
        }

        Android.Graphics.Color? color;

        public TextView(Context context) : base(context)
        {
        }

        internal TextView(Context context, string text) : base(context)
        {
            Label = text;
        }

        public void SetTextColor(Android.Graphics.Color color) => this.color = color;

        /// <summary>
        /// The buffer type is ignored and only the flattened text is kept, while Android keeps the
        /// spans on the view.
        /// </summary>
        public void SetText(SpannableString text, BufferType type) => Label = text.ToString();

        protected override string TextColor => color != null ? " color=" + color : "";
    }

    public class ImageView : View
    {
        Drawable drawable;

        public ImageView(Context context) : base(context)
        {
        }

        public void SetImageDrawable(Drawable drawable) => this.drawable = drawable;

        protected override string Drawable => drawable != null ? " drawable=" + drawable.Name : "";
    }

    public class TabWidget : LinearLayout
    {
        public TabWidget(Context context) : base(context)
        {
        }

        /// <summary>
        /// The name is looked up and then dropped, so no divider is set, unlike Android, which
        /// draws it between the tabs.
        /// </summary>
        public void SetDividerDrawable(int resId) => Runtime.Device.Resources.Name(resId, "drawable", "mipmap");
    }

    // Tabs: a tap on a tab's indicator makes it current, shows its content only and tells the listener.
    public class TabHost : FrameLayout
    {
        public interface IOnTabChangeListener
        {
            void OnTabChanged(string tabId);
        }

        public class TabSpec : Java.Lang.Object
        {
            internal readonly string Tag;
            internal string Indicator;
            internal int Content;

            internal TabSpec(string tag)
            {
                Tag = tag;
            }

            public TabSpec SetIndicator(string label)
            {
                Indicator = label;
                return this;
            }

            public TabSpec SetContent(int viewId)
            {
                Content = viewId;
                return this;
            }
        }

        class Indicator : LinearLayout, View.IOnClickListener
        {
            readonly TabHost host;
            readonly int index;

            internal Indicator(Context context, TabHost host, int index, string label) : base(context)
            {
                this.host = host;
                this.index = index;
                AddView(new TextView(context, label) { Id = Android.Resource.Id.Title });
                SetOnClickListener(this);
            }

            public void OnClick(View v) => host.SetCurrentTab(index);
        }

        readonly List<TabSpec> tabs = new List<TabSpec>();
        readonly List<View> contents = new List<View>();
        IOnTabChangeListener listener;
        int current;
        FrameLayout tabContent;

        public TabHost(Context context) : base(context)
        {
        }

        public TabWidget TabWidget { get; private set; }

        internal IEnumerable<string> Tags => tabs.Select(t => t.Tag);

        public void Setup()
        {
            TabWidget = FindViewById(Android.Resource.Id.Tabs) as TabWidget
                ?? throw new InvalidOperationException("Your TabHost must have a TabWidget whose id attribute is 'android.R.id.tabs'");
            tabContent = FindViewById(Android.Resource.Id.Tabcontent) as FrameLayout
                ?? throw new InvalidOperationException("Your TabHost must have a FrameLayout whose id attribute is 'android.R.id.tabcontent'");
        }

        public TabSpec NewTabSpec(string tag) => new TabSpec(tag);

        public void AddTab(TabSpec tabSpec)
        {
            var content = tabContent.FindViewById(tabSpec.Content) ?? throw new InvalidOperationException($"could not create tab content: no view with id 0x{tabSpec.Content:x8}");
            content.Visibility = tabs.Count == 0 ? ViewStates.Visible : ViewStates.Gone;
            TabWidget.AddView(new Indicator(context, this, tabs.Count, tabSpec.Indicator));
            tabs.Add(tabSpec);
            contents.Add(content);
        }

        public void SetOnTabChangedListener(IOnTabChangeListener l) => listener = l;

        void SetCurrentTab(int index)
        {
            if (index == current)
                return;
            contents[current].Visibility = ViewStates.Gone;
            contents[index].Visibility = ViewStates.Visible;
            current = index;
            listener?.OnTabChanged(tabs[index].Tag);
        }

        internal void Tap(string tag) => TabWidget.GetChildAt(tabs.FindIndex(t => t.Tag == tag)).PerformClick();
    }
}

namespace Android.Text
{
    public enum SpanTypes
    {
        ExclusiveExclusive = 33
    }

    public class SpannableString : Java.Lang.Object
    {
        readonly string text;
        readonly List<(object what, int start, int end)> spans = new List<(object, int, int)>();

        public SpannableString(string source)
        {
            text = source;
        }

        /// <summary>
        /// The flags are ignored here; Android stores them with the span and returns them from
        /// GetSpanFlags.
        /// </summary>
        public void SetSpan(Java.Lang.Object what, int start, int end, SpanTypes flags) => spans.Add((what, start, end));

        // The text as seen, superscript spans shown as ^{...}.
        public override string ToString()
        {
            // Android's ToString gives only the plain text, with no markers for any span.
            var seen = text;
            foreach (var (_, start, end) in spans.Where(s => s.what is Style.SuperscriptSpan).OrderByDescending(s => s.start))
                seen = seen.Substring(0, start) + "^{" + seen.Substring(start, end - start) + "}" + seen.Substring(end);
            return seen;
        }
    }
}

namespace Android.Text.Style
{
    public class SuperscriptSpan : Java.Lang.Object
    {
    }

    public class RelativeSizeSpan : Java.Lang.Object
    {
        /// <summary>
        /// The proportion is dropped in this stub; Android keeps it and returns it from
        /// GetSizeChange.
        /// </summary>
        public RelativeSizeSpan(float proportion)
        {
        }
    }
}
