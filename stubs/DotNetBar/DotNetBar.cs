// Stand-in for DevComponents DotNetBar, which no registry serves here: the members this project
// calls, as working Windows Forms controls built on the framework's own. Style enums and style
// objects only store what is set.
using System;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace DevComponents.DotNetBar
{
    public enum eCornerType { Square, Rectangular, Rounded, Diagonal }
    public enum eDotNetBarStyle { Office2007, Office2010, StyleManagerControlled }
    public enum eButtonColor { BlueWithBackground, OrangeWithBackground }
    public enum eColorSchemePart { PanelBackground, PanelBackground2, BarDockedBorder, ItemText, PanelBorder, PanelText }
    public enum eBorderType { None, SingleLine, RaisedInner }
    public enum eTabLayoutType { FixedWithNavigationBox, MultilineWithNavigationBox }

    public class ColorEx { public eColorSchemePart ColorSchemePart { get; set; } }

    public class ElementStyle
    {
        public string Class { get; set; }
        public eCornerType CornerType { get; set; }
        public StringAlignment Alignment { get; set; }
        public ColorEx BackColor1 { get; } = new ColorEx();
        public ColorEx BackColor2 { get; } = new ColorEx();
        public ColorEx BorderColor { get; } = new ColorEx();
        public ColorEx ForeColor { get; } = new ColorEx();
        public eBorderType Border { get; set; }
        public int GradientAngle { get; set; }
    }

    public class Office2007RibbonForm : Form { }

    /// <summary>Shows a control's text in a tooltip next to it.</summary>
    public class BalloonTip : Component
    {
        private readonly ToolTip tip = new ToolTip();
        /// <summary>
        /// Shows the control's own Text as a plain tooltip at its centre for three seconds, unlike
        /// DotNetBar, which shows the balloon text and caption set for that control.
        /// </summary>
        public void ShowBalloon(Control control) { tip.Show(control.Text, control, control.Width / 2, control.Height / 2, 3000); }
    }

    /// <summary>A panel whose text is drawn as a title bar along its bottom edge.</summary>
    public class RibbonBar : Panel
    {
        private readonly Label title = new Label { Dock = DockStyle.Bottom, Height = 15, TextAlign = ContentAlignment.MiddleCenter, BackColor = Color.FromArgb(60, 60, 80), ForeColor = Color.White };
        public RibbonBar() { Controls.Add(title); }
        public override string Text { get { return title.Text; } set { title.Text = value; } }
        /// <summary>
        /// Only stored: the bar never folds up when it is too narrow, unlike DotNetBar, which
        /// collapses it into a single button.
        /// </summary>
        public bool AutoOverflowEnabled { get; set; }
        public bool ContainerControlProcessDialogKey { get; set; }
        public eDotNetBarStyle Style { get; set; }
        public ElementStyle BackgroundStyle { get; } = new ElementStyle();
        public ElementStyle BackgroundMouseOverStyle { get; } = new ElementStyle();
        public ElementStyle TitleStyle { get; } = new ElementStyle();
        public ElementStyle TitleStyleMouseOver { get; } = new ElementStyle();
    }

    public class LabelX : Label
    {
        public ElementStyle BackgroundStyle { get; } = new ElementStyle();
        public bool WordWrap { get; set; }
        /// <summary>
        /// Only stored: text stays at the top, as the TextAlignment setter only picks top
        /// alignments, unlike LabelX, which places the lines vertically by this value.
        /// </summary>
        public StringAlignment TextLineAlignment { get; set; }
        public StringAlignment TextAlignment
        {
            get { return TextAlign == ContentAlignment.TopCenter ? StringAlignment.Center : StringAlignment.Near; }
            set { TextAlign = value == StringAlignment.Center ? ContentAlignment.TopCenter : value == StringAlignment.Far ? ContentAlignment.TopRight : ContentAlignment.TopLeft; }
        }
    }

    public class ButtonX : Button
    {
        // Mono paints a button over a transparent parent black, so buttons keep their own colour.
        public ButtonX() { BackColor = SystemColors.Control; }
        public eButtonColor ColorTable { get; set; }
        public eDotNetBarStyle Style { get; set; }
    }

    /// <summary>A panel with a title bar on top.</summary>
    public class ExpandablePanel : Panel
    {
        /// <summary>
        /// A plain label: clicking the title neither collapses nor expands the panel, unlike
        /// DotNetBar's ExpandablePanel.
        /// </summary>
        private readonly Label title = new Label { Dock = DockStyle.Top, Height = 26, TextAlign = ContentAlignment.MiddleCenter, BackColor = SystemColors.ActiveCaption };
        // The title stays last in z-order, so it docks first and the contents lay out below it.
        public ExpandablePanel() { Controls.Add(title); ControlAdded += (s, e) => title.SendToBack(); }
        public string TitleText { get { return title.Text; } set { title.Text = value; } }
        public Color CanvasColor { get; set; }
        public eDotNetBarStyle ColorSchemeStyle { get; set; }
        public ElementStyle Style { get; } = new ElementStyle();
        public ElementStyle TitleStyle { get; } = new ElementStyle();
    }

    public class ComboBoxItem
    {
        public string Name { get; set; }
        public string Text { get; set; }
        public object Tag { get; set; }
        public bool SelectedItem { get; set; }
        public override string ToString() { return Text; }
    }

    /// <summary>A menu item whose sub items are found by name.</summary>
    public class ButtonItem : ToolStripMenuItem
    {
        private EventHandler click;
        public ButtonItem() { SubItems = new SubItemsCollection(DropDownItems); }
        public SubItemsCollection SubItems { get; }
        public new event EventHandler Click { add { click += value; } remove { click -= value; } }
        protected override void OnClick(EventArgs e) { base.OnClick(e); click?.Invoke(this, e); }
        public object Clone() { return new ButtonItem { Text = Text, Name = Name, Tag = Tag, click = click }; }
    }

    public class SubItemsCollection
    {
        private readonly ToolStripItemCollection items;
        public SubItemsCollection(ToolStripItemCollection items) { this.items = items; }
        public ToolStripItem this[string name] { get { return items[name]; } }
        public void Add(ToolStripItem item) { items.Add(item); }
        public bool Contains(string name) { return items.ContainsKey(name); }
        public void Remove(string name) { items.RemoveByKey(name); }
    }

    /// <summary>Previous, current and next page buttons.</summary>
    public class PageNavigator : FlowLayoutPanel
    {
        private readonly ToolTip tips = new ToolTip();
        private readonly Button previous = new Button { Text = "<", Width = 30 }, today = new Button { Text = "o", Width = 30 }, next = new Button { Text = ">", Width = 30 };
        public event EventHandler NavigatePreviousPage, NavigateToday, NavigateNextPage;
        public PageNavigator()
        {
            previous.Click += (s, e) => NavigatePreviousPage?.Invoke(this, e);
            today.Click += (s, e) => NavigateToday?.Invoke(this, e);
            next.Click += (s, e) => NavigateNextPage?.Invoke(this, e);
            Controls.AddRange(new Control[] { previous, today, next });
        }
        public string PreviousPageTooltip { get { return tips.GetToolTip(previous); } set { tips.SetToolTip(previous, value); } }
        public string TodayTooltip { get { return tips.GetToolTip(today); } set { tips.SetToolTip(today, value); } }
        public string NextPageTooltip { get { return tips.GetToolTip(next); } set { tips.SetToolTip(next, value); } }
    }

    /// <summary>
    /// Empty here, unlike DotNetBar, whose arguments carry the old and the new tab.
    /// </summary>
    public class TabStripTabChangedEventArgs : EventArgs
    {
    }

    public class TabStrip : FlowLayoutPanel
    {
        public delegate void SelectedTabChangedEventHandler(object sender, TabStripTabChangedEventArgs e);
    }

    public class TabItem
    {
        internal readonly Button Header = new ButtonX { AutoSize = true };
        public string Text { get { return Header.Text; } set { Header.Text = value; } }
        public object Tag { get; set; }
        public TabControlPanel AttachedControl { get; set; }
    }

    public class TabControlPanel : Panel
    {
        public TabItem TabItem { get; set; }
    }

    public class TabsCollection : Collection<TabItem>
    {
        private readonly TabControl owner;
        public TabsCollection(TabControl owner) { this.owner = owner; }
        protected override void InsertItem(int index, TabItem item) { base.InsertItem(index, item); owner.Attach(item); }
        protected override void RemoveItem(int index) { TabItem item = this[index]; base.RemoveItem(index); owner.Detach(item); }
    }

    /// <summary>Tabs in a strip along the top; each tab shows its own panel below.</summary>
    public class TabControl : Panel, ISupportInitialize
    {
        private readonly TabStrip strip = new TabStrip { Dock = DockStyle.Top, Height = 26 };
        private TabItem selected;
        public event TabStrip.SelectedTabChangedEventHandler SelectedTabChanged;
        public TabControl() { Tabs = new TabsCollection(this); Controls.Add(strip); }
        public TabsCollection Tabs { get; }
        /// <summary>
        /// Only stored: tabs can't be dragged to a new place and the selected header keeps its
        /// font, whereas DotNetBar lets users drag tabs when CanReorderTabs is set and draws the
        /// selected header in SelectedTabFont.
        /// </summary>
        public bool CanReorderTabs { get; set; }
        public Font SelectedTabFont { get; set; }
        public eTabLayoutType TabLayoutType { get; set; }
        public TabControlPanel SelectedPanel { get { return selected?.AttachedControl; } }
        public int SelectedTabIndex { get { return Tabs.IndexOf(selected); } set { if (value >= 0 && value < Tabs.Count) SelectedTab = Tabs[value]; } }

        public TabItem SelectedTab
        {
            get { return selected; }
            set
            {
                if (selected == value) return;
                selected = value;
                foreach (TabItem tab in Tabs) tab.AttachedControl.Visible = tab == value;
                SelectedTabChanged?.Invoke(this, new TabStripTabChangedEventArgs());
            }
        }

        public TabItem CreateTab(string text)
        {
            var tab = new TabItem { Text = text, AttachedControl = new TabControlPanel { Dock = DockStyle.Fill } };
            tab.AttachedControl.TabItem = tab;
            Tabs.Add(tab);
            return tab;
        }

        internal void Attach(TabItem tab)
        {
            tab.Header.Click += (s, e) => SelectedTab = tab;
            strip.Controls.Add(tab.Header);
            Controls.Add(tab.AttachedControl);
            tab.AttachedControl.BringToFront();
            if (selected == null) SelectedTab = tab; else tab.AttachedControl.Visible = false;
        }

        internal void Detach(TabItem tab)
        {
            strip.Controls.Remove(tab.Header);
            Controls.Remove(tab.AttachedControl);
            if (selected == tab) { selected = null; SelectedTab = Tabs.Count > 0 ? Tabs[0] : null; }
        }

        public void BeginInit() { }
        public void EndInit() { }
    }

    public class ProgressBarX : ProgressBar { }
}

namespace DevComponents.DotNetBar.Controls
{
    public class ComboBoxEx : ComboBox { }
}

namespace DevComponents.Editors
{
    public class ComboItem
    {
        public string Text { get; set; }
        public override string ToString() { return Text; }
    }
}
