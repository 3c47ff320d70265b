// Stand-in for Android.Widget and Android.Text: text, buttons, compound buttons, images, layouts,
// spinners with their adapters, and toasts.
using System;
using System.Collections.Generic;
using System.Linq;
using Android.Content;
using Android.Views;
using StandIn;

namespace Android.Text
{
    public interface INoCopySpan { }

    public interface ISpanned : Java.Lang.ICharSequence { }

    public interface IEditable : ISpanned
    {
        void Clear();
    }

    public interface IInputFilter
    {
        Java.Lang.ICharSequence FilterFormatted(Java.Lang.ICharSequence source, int start, int end, ISpanned dest, int dstart, int dend);
    }

    /// <summary>Keeps the text to at most Max characters, as Android's LengthFilter.</summary>
    public class InputFilterLengthFilter : Java.Lang.Object, IInputFilter
    {
        readonly int max;
        public InputFilterLengthFilter(int max) { this.max = max; }

        public Java.Lang.ICharSequence FilterFormatted(Java.Lang.ICharSequence source, int start, int end, ISpanned dest, int dstart, int dend)
        {
            int keep = max - (dest.Length() - (dend - dstart));
            if (keep >= end - start) return null;
            return new Java.Lang.String(keep <= 0 ? "" : source.ToString().Substring(start, keep));
        }
    }

    [Flags]
    public enum InputTypes { TextFlagCapCharacters = 4096, TextFlagCapWords = 8192 }

    public interface ITextWatcher : INoCopySpan
    {
        void AfterTextChanged(IEditable s);
        void BeforeTextChanged(Java.Lang.ICharSequence s, int start, int count, int after);
        void OnTextChanged(Java.Lang.ICharSequence s, int start, int before, int count);
    }

    public class TextChangedEventArgs : EventArgs
    {
        public TextChangedEventArgs(IEnumerable<char> text, int start, int before, int after) { Text = text; Start = start; BeforeCount = before; AfterCount = after; }
        public IEnumerable<char> Text { get; }
        public int Start { get; }
        public int BeforeCount { get; }
        public int AfterCount { get; }
    }

    public class AfterTextChangedEventArgs : EventArgs
    {
        public AfterTextChangedEventArgs(IEditable editable) { Editable = editable; }
        public IEditable Editable { get; }
    }
}

namespace Android.Widget
{
    using Android.Text;

    public enum ToastLength { Short = 0, Long = 1 }

    public class Toast : Java.Lang.Object
    {
        readonly string text;
        Toast(string text) { this.text = text; }
        public static Toast MakeText(Context context, string text, ToastLength duration) => new Toast(text);
        public static Toast MakeText(Context context, int resId, ToastLength duration) => new Toast(AppRes.String(resId));
        public static Toast MakeText(Context context, Java.Lang.ICharSequence text, ToastLength duration) => new Toast(text?.ToString());
        /// <summary>
        /// Prints a line and ignores the duration; Android shows the text on screen for a short or
        /// long time.
        /// </summary>
        public void Show() => Host.Print("[toast] " + text);
    }

    public class TextView : View, IXmlAttributes
    {
        readonly List<ITextWatcher> watchers = new List<ITextWatcher>();
        IInputFilter[] filters = new IInputFilter[0];
        string text = "";
        public TextView(Context context) : base(context) { }

        public event EventHandler<TextChangedEventArgs> BeforeTextChanged, TextChanged;
        public event EventHandler<AfterTextChangedEventArgs> AfterTextChanged;

        public string Hint { get; set; }
        public InputTypes InputType { get; set; }
        public void SetHint(int resId) => Hint = AppRes.String(resId);

        /// <summary>Setting the text calls the watchers at once, as Android does.</summary>
        public virtual string Text
        {
            get => text;
            set
            {
                value ??= "";
                // As Android's setText: each filter sees the new text replacing an empty one.
                foreach (var f in filters)
                    if (f.FilterFormatted(new Java.Lang.String(value), 0, value.Length, new Editable(""), 0, 0) is Java.Lang.ICharSequence s) value = s.ToString();
                string old = text;
                foreach (var w in watchers.ToList()) w.BeforeTextChanged(new Java.Lang.String(old), 0, old.Length, value.Length);
                BeforeTextChanged?.Invoke(this, new TextChangedEventArgs(old, 0, old.Length, value.Length));
                text = value;
                foreach (var w in watchers.ToList()) w.OnTextChanged(new Java.Lang.String(value), 0, old.Length, value.Length);
                TextChanged?.Invoke(this, new TextChangedEventArgs(value, 0, old.Length, value.Length));
                var editable = new Editable(this, null);
                foreach (var w in watchers.ToList()) w.AfterTextChanged(editable);
                AfterTextChanged?.Invoke(this, new AfterTextChangedEventArgs(editable));
            }
        }

        public void SetText(string value, BufferType type) => Text = value;
        public void SetFilters(IInputFilter[] filters) => this.filters = filters;
        /// <summary>
        /// The colour is ignored here.
        /// </summary>
        public void SetTextColor(Android.Graphics.Color color) { }
        public void SetText(int resId) => Text = AppRes.String(resId);
        public void AddTextChangedListener(ITextWatcher watcher) => watchers.Add(watcher);
        public void RemoveTextChangedListener(ITextWatcher watcher) => watchers.Remove(watcher);

        public virtual void Apply(string name, string value)
        {
            if (name == "text") text = AppRes.ResolveText(value);
            else if (name == "hint") Hint = AppRes.ResolveText(value);
        }

        public enum BufferType { Normal, Spannable, Editable }

        sealed class Editable : IEditable
        {
            readonly TextView view;
            readonly string fixedText;
            public Editable(TextView view, string fixedText) { this.view = view; this.fixedText = fixedText; }
            public Editable(string fixedText) : this(null, fixedText) { }
            public int Length() => ToString().Length;
            public override string ToString() => view?.text ?? fixedText;
            public void Clear() { if (view != null) view.Text = ""; }
        }
    }

    public class EditText : TextView
    {
        public EditText(Context context) : base(context) { }
        /// <summary>
        /// Does nothing here; Android moves the cursor and throws when the index is outside the
        /// text.
        /// </summary>
        public void SetSelection(int index) { }
    }

    public class Button : TextView
    {
        public Button(Context context) : base(context) { }
    }

    public class CompoundButton : Button
    {
        bool isChecked;
        public CompoundButton(Context context) : base(context) { }

        public class CheckedChangeEventArgs : EventArgs
        {
            public CheckedChangeEventArgs(bool isChecked) { IsChecked = isChecked; }
            public bool IsChecked { get; }
        }

        public event EventHandler<CheckedChangeEventArgs> CheckedChange;

        public virtual bool Checked
        {
            get => isChecked;
            set
            {
                if (isChecked == value) return;
                isChecked = value;
                CheckedChange?.Invoke(this, new CheckedChangeEventArgs(value));
                (Parent as RadioGroup)?.OnChildChecked(this);
            }
        }

        public virtual void Toggle() => Checked = !Checked;

        /// <summary>A click toggles the button, then calls its click listeners.</summary>
        public override bool PerformClick()
        {
            Toggle();
            return base.PerformClick();
        }

        public override void Apply(string name, string value)
        {
            if (name == "checked") isChecked = bool.Parse(value);
            else base.Apply(name, value);
        }
    }

    public class CheckBox : CompoundButton { public CheckBox(Context context) : base(context) { } }
    public class Switch : CompoundButton { public Switch(Context context) : base(context) { } }

    public class RadioButton : CompoundButton
    {
        public RadioButton(Context context) : base(context) { }
        public override void Toggle() { if (!Checked) Checked = true; }
    }

    public class ImageView : View
    {
        public ImageView(Context context) : base(context) { }
        public int ImageResource { get; private set; }
        public void SetImageResource(int resId) => ImageResource = resId;
    }

    public class ProgressBar : View { public ProgressBar(Context context) : base(context) { } }

    public class ImageButton : ImageView { public ImageButton(Context context) : base(context) { } }

    public class LinearLayout : ViewGroup { public LinearLayout(Context context) : base(context) { } }
    public class FrameLayout : ViewGroup { public FrameLayout(Context context) : base(context) { } }
    public class RelativeLayout : ViewGroup { public RelativeLayout(Context context) : base(context) { } }
    public class ScrollView : FrameLayout { public ScrollView(Context context) : base(context) { } }

    public class RadioGroup : LinearLayout
    {
        public RadioGroup(Context context) : base(context) { }
        internal void OnChildChecked(CompoundButton button)
        {
            if (!button.Checked) return;
            foreach (var other in Children.OfType<RadioButton>().Where(b => b != button)) other.Checked = false;
        }
    }

    public interface IAdapter
    {
        int Count { get; }
        Java.Lang.Object GetItem(int position);
    }

    public interface ISpinnerAdapter : IAdapter { }
    public interface IListAdapter : IAdapter { }

    public abstract class BaseAdapter : Java.Lang.Object, ISpinnerAdapter, IListAdapter
    {
        public abstract int Count { get; }
        public abstract Java.Lang.Object GetItem(int position);
        public abstract long GetItemId(int position);
        public abstract View GetView(int position, View convertView, ViewGroup parent);
        /// <summary>
        /// Does nothing here; Android redraws the views that show the data.
        /// </summary>
        public void NotifyDataSetChanged() { }
    }

    public abstract class BaseAdapter<T> : BaseAdapter
    {
        public abstract T this[int position] { get; }
        public override Java.Lang.Object GetItem(int position) => this[position]?.ToString();
    }

    public class ArrayAdapter : BaseAdapter
    {
        protected readonly List<string> items;
        public ArrayAdapter(Context context, int resource, IEnumerable<string> objects) { items = objects.ToList(); }

        public static ArrayAdapter CreateFromResource(Context context, int textArrayResId, int textViewResId)
            => new ArrayAdapter(context, textViewResId, AppRes.Array(textArrayResId));

        /// <summary>
        /// Ignored in this stub.
        /// </summary>
        public void SetDropDownViewResource(int resource) { }
        public override int Count => items.Count;
        public override Java.Lang.Object GetItem(int position) => new Java.Lang.String(items[position]);
        public override long GetItemId(int position) => position;
        /// <summary>
        /// Gives null in this stub, unlike Android's ArrayAdapter, which inflates a view that shows
        /// the item's text.
        /// </summary>
        public override View GetView(int position, View convertView, ViewGroup parent) => null;
        public int GetPosition(Java.Lang.Object item) => items.IndexOf(item?.ToString());
    }

    public class ArrayAdapter<T> : ArrayAdapter
    {
        public ArrayAdapter(Context context, int resource, IList<T> objects) : base(context, resource, objects.Select(o => o?.ToString())) { }
        public ArrayAdapter(Context context, int resource, T[] objects) : base(context, resource, objects.Select(o => o?.ToString())) { }
    }

    public abstract class AdapterView : ViewGroup
    {
        protected AdapterView(Context context) : base(context) { }

        public class ItemSelectedEventArgs : EventArgs
        {
            public ItemSelectedEventArgs(AdapterView parent, View view, int position, long id) { Parent = parent; View = view; Position = position; Id = id; }
            public AdapterView Parent { get; }
            public View View { get; }
            public int Position { get; }
            public long Id { get; }
        }

        public class ItemClickEventArgs : ItemSelectedEventArgs
        {
            public ItemClickEventArgs(AdapterView parent, View view, int position, long id) : base(parent, view, position, id) { }
        }
    }

    public class AdapterView<T> : AdapterView, IXmlAttributes where T : class, IAdapter
    {
        T adapter;
        public AdapterView(Context context) : base(context) { }

        public event EventHandler<ItemSelectedEventArgs> ItemSelected;
        public event EventHandler<ItemClickEventArgs> ItemClick;

        public int SelectedItemPosition { get; private set; } = -1;
        public Java.Lang.Object SelectedItem => adapter != null && SelectedItemPosition >= 0 && SelectedItemPosition < adapter.Count ? adapter.GetItem(SelectedItemPosition) : null;
        public int Count => adapter?.Count ?? 0;

        /// <summary>Setting an adapter selects its first item; the selection is reported after the
        /// screen is laid out, as Android does.</summary>
        public T Adapter
        {
            get => adapter;
            set
            {
                adapter = value;
                SelectedItemPosition = -1;
                if (value != null && value.Count > 0) SetSelection(0);
            }
        }

        public void SetSelection(int position) => SetSelection(position, false);

        public void SetSelection(int position, bool animate)
        {
            if (position == SelectedItemPosition) return;
            SelectedItemPosition = position;
            // The view argument is always null here; Android passes the view of the selected item.
            Host.Loop.Post(() => { if (SelectedItemPosition == position) ItemSelected?.Invoke(this, new ItemSelectedEventArgs(this, null, position, position)); });
        }

        /// <summary>
        /// Passes null as the view; Android passes the view that was clicked.
        /// </summary>
        public void PerformItemClick(int position) => ItemClick?.Invoke(this, new ItemClickEventArgs(this, null, position, position));

        public void Apply(string name, string value)
        {
            if (name == "entries") Adapter = new ArrayAdapter(Context, 0, AppRes.Array(AppRes.Id("array", value.Split('/').Last()))) as T;
        }
    }

    public class AbsSpinner : AdapterView<ISpinnerAdapter> { public AbsSpinner(Context context) : base(context) { } }
    public class Spinner : AbsSpinner { public Spinner(Context context) : base(context) { } }
    public class ListView : AdapterView<IListAdapter> { public ListView(Context context) : base(context) { } }
}

namespace Android.Widget
{
    using System.Linq;

    public class TabWidget : LinearLayout
    {
        public TabWidget(Context context) : base(context) { }
        public int TabCount => ChildCount;

        /// <summary>Marks the indicator of that tab selected; it does not change the tab.</summary>
        public void SetCurrentTab(int index)
        {
            for (int i = 0; i < ChildCount; i++) GetChildAt(i).Selected = i == index;
        }
    }

    /// <summary>Tabs: each has an indicator in the TabWidget (clicking it selects the tab) and a
    /// content view in the tab content frame, shown while its tab is current.</summary>
    public class TabHost : FrameLayout, StandIn.ITagTarget
    {
        readonly List<TabSpec> tabs = new List<TabSpec>();
        FrameLayout content;
        public TabHost(Context context) : base(context) { }

        public TabWidget TabWidget { get; private set; }
        public int CurrentTab { get; private set; } = -1;
        public string CurrentTabTag => CurrentTab >= 0 ? tabs[CurrentTab].Tag : null;

        public class TabChangeEventArgs : EventArgs
        {
            public TabChangeEventArgs(string tabId) { TabId = tabId; }
            public string TabId { get; }
        }

        public event EventHandler<TabChangeEventArgs> TabChanged;

        public class TabSpec : Java.Lang.Object
        {
            internal TabSpec(string tag) { Tag = tag; }
            public string Tag { get; }
            internal string Indicator;
            internal int ContentId;
            public TabSpec SetIndicator(string label) { Indicator = label; return this; }
            public TabSpec SetContent(int viewId) { ContentId = viewId; return this; }
        }

        public void Setup()
        {
            TabWidget = (TabWidget)FindViewById(Android.Resource.Id.Tabs);
            content = (FrameLayout)FindViewById(Android.Resource.Id.TabContent);
        }

        public TabSpec NewTabSpec(string tag) => new TabSpec(tag);

        public void AddTab(TabSpec spec)
        {
            var indicator = new LinearLayout(Context);
            indicator.AddView(new TextView(Context) { Id = Android.Resource.Id.Title, Text = spec.Indicator });
            int index = tabs.Count;
            indicator.Click += delegate { SetCurrentTab(index); };
            TabWidget.AddView(indicator);
            tabs.Add(spec);
            var view = content.FindViewById(spec.ContentId);
            if (view != null) view.Visibility = ViewStates.Gone;
            if (CurrentTab == -1) SetCurrentTab(0);
        }

        public void SetCurrentTab(int index)
        {
            if (index < 0 || index >= tabs.Count || index == CurrentTab) return;
            for (int i = 0; i < tabs.Count; i++)
                if (content.FindViewById(tabs[i].ContentId) is View v) v.Visibility = i == index ? ViewStates.Visible : ViewStates.Gone;
            CurrentTab = index;
            TabWidget.SetCurrentTab(index);
            TabChanged?.Invoke(this, new TabChangeEventArgs(tabs[index].Tag));
        }

        public bool TapTag(string tag)
        {
            int index = tabs.FindIndex(t => t.Tag == tag);
            if (index < 0) return false;
            TabWidget.GetChildAt(index).PerformClick();
            return true;
        }
    }
}
