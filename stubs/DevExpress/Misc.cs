// Stand-in for the smaller DevExpress namespaces easyTrack calls: Utils (enums, appearance),
// Data (UnboundColumnType), XtraTab, XtraSplashScreen, XtraWaitForm, XtraBars (BarButtonItem for
// MainForm's toolbar), XtraPrinting (export formats), Skins and LookAndFeel (the user's skin as
// a form colour scheme), and one marker type for each namespace the code imports without using
// anything from it. Written from the callers in src/.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace DevExpress.Utils
{
    public enum DefaultBoolean { Default, True, False }
    public enum HorzAlignment { Default, Near, Center, Far }
    public enum FormatType { None, Numeric, DateTime, Custom }
    public enum Locations { Default, Left, Top, Right, Bottom }

    public class AppearanceOptions
    {
        public bool UseBackColor { get; set; }
        public bool UseForeColor { get; set; }
        public bool UseFont { get; set; }
        public bool HighPriority { get; set; }
    }

    /// <summary>Colours and font; when it belongs to a control they are applied to that control.</summary>
    public class AppearanceObject
    {
        readonly Control target;
        Color back, fore;
        Font font;
        public AppearanceObject(Control target) { this.target = target; }
        public AppearanceOptions Options { get; } = new AppearanceOptions();
        public Color BackColor { get { return back; } set { back = value; if (target != null) try { target.BackColor = value; } catch (ArgumentException) { } } }
        public Color ForeColor { get { return fore; } set { fore = value; if (target != null) target.ForeColor = value; } }
        public Font Font { get { return font; } set { font = value; if (target != null) target.Font = value; } }
    }
}

namespace DevExpress.Data
{
    public enum UnboundColumnType { Bound, Integer, Decimal, DateTime, String, Boolean, Object }
}

namespace DevExpress.XtraPrinting
{
    public enum ExportTarget { Xlsx, Xls, Csv, Html, Text }
}

namespace DevExpress.XtraTab
{
    public class XtraTabPage : TabPage
    {
        bool pageVisible = true;
        internal XtraTabControl Owner;
        public bool PageVisible { get { return pageVisible; } set { pageVisible = value; Owner?.ShowPages(); } }
    }

    public class XtraTabPageCollection
    {
        readonly List<XtraTabPage> pages = new List<XtraTabPage>();
        readonly XtraTabControl owner;
        internal XtraTabPageCollection(XtraTabControl owner) { this.owner = owner; }
        public int Count { get { return pages.Count; } }
        public XtraTabPage this[int index] { get { return pages[index]; } }
        internal int IndexOf(XtraTabPage page) { return pages.IndexOf(page); }
        public void Add(XtraTabPage page) { pages.Add(page); page.Owner = owner; owner.ShowPages(); }
        public void AddRange(XtraTabPage[] range) { foreach (XtraTabPage p in range) Add(p); }
    }

    /// <summary>Tab control whose pages can be hidden (PageVisible) without losing their place.</summary>
    public class XtraTabControl : TabControl, ISupportInitialize
    {
        readonly XtraTabPageCollection pages;
        public XtraTabControl() { pages = new XtraTabPageCollection(this); }
        public new XtraTabPageCollection TabPages { get { return pages; } }
        public XtraTabPage SelectedTabPage { get { return SelectedTab as XtraTabPage; } set { if (value != null && base.TabPages.Contains(value)) SelectedTab = value; } }
        public int SelectedTabPageIndex { get { return pages.IndexOf(SelectedTabPage); } set { SelectedTabPage = value >= 0 && value < pages.Count ? pages[value] : null; } }
        public void BeginInit() { }
        public void EndInit() { }

        internal void ShowPages()
        {
            XtraTabPage selected = SelectedTabPage;
            for (int i = 0, at = 0; i < pages.Count; i++)
            {
                XtraTabPage p = pages[i];
                bool shown = base.TabPages.Contains(p);
                if (p.PageVisible && !shown) base.TabPages.Insert(at, p);
                else if (!p.PageVisible && shown) base.TabPages.Remove(p);
                if (p.PageVisible) at++;
            }
            if (selected != null && selected.PageVisible) SelectedTab = selected;
        }
    }
}

namespace DevExpress.XtraWaitForm
{
    /// <summary>
    /// WaitForm adds nothing to XtraForm in this stub; the DevExpress class also offers members
    /// such as SetCaption and SetDescription.
    /// </summary>
    public class WaitForm : XtraForm { }
}

namespace DevExpress.XtraSplashScreen
{
    /// <summary>Shows one wait form at a time, non-modally, over the parent form.</summary>
    public class SplashScreenManager
    {
        readonly Form form;
        SplashScreenManager(Form form) { this.form = form; }
        public static SplashScreenManager Default { get; private set; }

        /// <summary>
        /// useFadeIn and useFadeOut are ignored, and the form is shown on the calling thread;
        /// DevExpress fades the form in and out and runs it on a separate thread.
        /// </summary>
        public static void ShowForm(Form parentForm, Type splashFormType, bool useFadeIn, bool useFadeOut)
        {
            if (Default != null) return;
            Form f = (Form)Activator.CreateInstance(splashFormType);
            f.ShowInTaskbar = false;
            f.StartPosition = parentForm != null ? FormStartPosition.Manual : FormStartPosition.CenterScreen;
            if (parentForm != null)
                f.Location = new Point(parentForm.Left + (parentForm.Width - f.Width) / 2, parentForm.Top + (parentForm.Height - f.Height) / 2);
            if (parentForm != null) f.Show(parentForm); else f.Show();
            f.Refresh();
            Default = new SplashScreenManager(f);
        }

        public static void CloseForm()
        {
            if (Default == null) return;
            Form f = Default.form;
            Default = null;
            f.Close();
            f.Dispose();
        }
    }
}

namespace DevExpress.XtraBars
{
    public delegate void ItemClickEventHandler(object sender, ItemClickEventArgs e);

    public class ItemClickEventArgs : EventArgs
    {
        public ItemClickEventArgs(BarButtonItem item) { Item = item; }
        public BarButtonItem Item { get; }
    }

    public class BarButtonItem : ToolStripButton
    {
        public string Caption { get { return Text; } set { Text = value; } }
        public event ItemClickEventHandler ItemClick;
        protected override void OnClick(EventArgs e) { base.OnClick(e); ItemClick?.Invoke(this, new ItemClickEventArgs(this)); }
    }
}

namespace DevExpress.Skins
{
    /// <summary>A skin: here a name and the two colours forms are painted with.</summary>
    public class SkinContainer
    {
        public SkinContainer(string name, Color back, Color fore) { SkinName = name; BackColor = back; ForeColor = fore; }
        public string SkinName { get; }
        public Color BackColor { get; }
        public Color ForeColor { get; }
    }

    public class SkinManager
    {
        public static SkinManager Default { get; } = new SkinManager();
        /// <summary>
        /// Only these two skins exist in this stub, whereas DevExpress ships many more, so
        /// SetSkinStyle here accepts no other name.
        /// </summary>
        public List<SkinContainer> Skins { get; } = new List<SkinContainer>
        {
            new SkinContainer("DevExpress Style", SystemColors.Control, SystemColors.ControlText),
            new SkinContainer("Office 2019 Black", Color.FromArgb(45, 45, 48), Color.Gainsboro),
        };
    }
}

namespace DevExpress.LookAndFeel
{
    using DevExpress.Skins;

    /// <summary>The skin in force for the application: set it, and open and later forms take it.</summary>
    public class UserLookAndFeel
    {
        public static UserLookAndFeel Default { get; } = new UserLookAndFeel();
        public string SkinName { get; private set; } = "DevExpress Style";

        public void SetSkinStyle(string skinName)
        {
            if (SkinManager.Default.Skins.Find(s => s.SkinName == skinName) == null) return;
            SkinName = skinName;
            foreach (Form f in Application.OpenForms) Apply(f);
        }

        internal void Apply(Form form)
        {
            SkinContainer skin = SkinManager.Default.Skins.Find(s => s.SkinName == SkinName);
            form.BackColor = skin.BackColor;
            form.ForeColor = skin.ForeColor;
        }
    }
}

namespace DevExpress.XtraTreeList { public class TreeListMarker { } }
namespace DevExpress.XtraGrid.Registrator { public class GridRegistrationMarker { } }
namespace DevExpress.XtraGrid.Repository { public class GridRepositoryMarker { } }
namespace DevExpress.XtraGrid.Views.Card { public class CardViewMarker { } }
namespace DevExpress.XtraGrid.Views.Card.ViewInfo { public class CardViewInfoMarker { } }
namespace DevExpress.XtraReports.UI { public class ReportsMarker { } }
