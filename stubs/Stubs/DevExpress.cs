// Stand-in for the DevExpress WinForms controls (not served here): thin subclasses of the Windows
// Forms controls with only the members that the plug-ins' designer and code files use. See README.
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Mask;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.Utils
{
    public enum WordWrap { Default, Wrap, NoWrap }

    public class TextOptions
    {
        public WordWrap WordWrap { get; set; }
    }

    public class AppearanceOptions
    {
        public bool UseTextOptions { get; set; }
        public bool UseForeColor { get; set; }
    }

    public class AppearanceObject
    {
        /// <summary>
        /// Nothing in this stub reads these settings, so a ForeColor or WordWrap set here leaves
        /// the control's painting unchanged, unlike DevExpress, where appearance options change how
        /// the text is drawn.
        /// </summary>
        public Color ForeColor { get; set; }
        public AppearanceOptions Options { get; } = new AppearanceOptions();
        public TextOptions TextOptions { get; } = new TextOptions();
    }

    public class ToolTipItem
    {
        public string Text { get; set; }
    }

    public class SuperToolTip
    {
        public List<ToolTipItem> Items { get; } = new List<ToolTipItem>();
    }

    /// <summary>
    /// Zeigt die SuperTips der Editoren, denen er zugewiesen ist, als Tooltip.
    /// </summary>
    public class ToolTipController : ToolTip
    {
        public ToolTipController(IContainer container) : base(container)
        {
        }

        internal void SetSuperTip(Control control, SuperToolTip tip)
        {
            SetToolTip(control, string.Join(Environment.NewLine, tip.Items.Select(i => i.Text)));
        }
    }

    /// <summary>
    /// Bilder einer ImageCollection aus einer .resx-Datei: ein PNG-Streifen quadratischer Bilder.
    /// </summary>
    [TypeConverter(typeof(ImageCollectionStreamerConverter))]
    public class ImageCollectionStreamer
    {
        internal Image[] Images;
    }

    internal class ImageCollectionStreamerConverter : TypeConverter
    {
        public override bool CanConvertFrom(ITypeDescriptorContext context, Type sourceType)
        {
            return sourceType == typeof(byte[]);
        }

        public override object ConvertFrom(ITypeDescriptorContext context, CultureInfo culture, object value)
        {
            using (Bitmap strip = new Bitmap(new MemoryStream((byte[])value)))
            {
                return new ImageCollectionStreamer
                {
                    Images = Enumerable.Range(0, strip.Width / strip.Height)
                        .Select(i => (Image)strip.Clone(new Rectangle(i * strip.Height, 0, strip.Height, strip.Height), strip.PixelFormat)).ToArray()
                };
            }
        }
    }

    public class ImageCollection : Component, ISupportInitialize
    {
        private readonly ImageList _list = new ImageList();

        public ImageCollection(IContainer container)
        {
            container.Add(this);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                _list.Dispose();
            }
            base.Dispose(disposing);
        }

        public ImageCollectionStreamer ImageStream
        {
            set { _list.Images.AddRange(value.Images); }
        }

        public ImageList.ImageCollection Images
        {
            get { return _list.Images; }
        }

        public void BeginInit() { }
        public void EndInit() { }
    }
}

namespace DevExpress.XtraEditors.Controls
{
    public enum BorderStyles { Default, NoBorder }

    public enum ButtonPredefines { Combo }

    public enum TextEditStyles { Standard, DisableTextEditor, HideTextEditor }

    public class EditorButton
    {
        public EditorButton(ButtonPredefines kind) { }
    }

    public class ComboBoxItemCollection : ObservableCollection<object>
    {
        public void AddRange(object[] items)
        {
            foreach (object item in items)
            {
                Add(item);
            }
        }
    }
}

namespace DevExpress.XtraEditors.Mask
{
    public enum MaskType { None, Numeric }

    public class MaskProperties
    {
        public string EditMask { get; set; }
        public MaskType MaskType { get; set; }
    }
}

namespace DevExpress.XtraEditors.Repository
{
    public class RepositoryItem : Component, ISupportInitialize
    {
        public string Name { get; set; }
        public AppearanceObject Appearance { get; } = new AppearanceObject();
        public void BeginInit() { }
        public void EndInit() { }
    }

    public class RepositoryItemTextEdit : RepositoryItem
    {
        public MaskProperties Mask { get; } = new MaskProperties();
    }

    public class RepositoryItemCheckEdit : RepositoryItem
    {
        internal CheckEdit Owner;

        public string Caption
        {
            get { return Owner.Text; }
            set { Owner.Text = value; }
        }
    }

    public class RepositoryItemComboBox : RepositoryItemTextEdit
    {
        public ComboBoxItemCollection Items { get; } = new ComboBoxItemCollection();
        public List<EditorButton> Buttons { get; } = new List<EditorButton>();
        public TextEditStyles TextEditStyle { get; set; }

        /// <summary>
        /// Wird mit dem ComboBoxEdit als Sender ausgelöst, dessen Auswahl sich geändert hat.
        /// </summary>
        public event EventHandler SelectedIndexChanged;

        internal void RaiseSelectedIndexChanged(ComboBoxEdit editor, EventArgs e)
        {
            SelectedIndexChanged?.Invoke(editor, e);
        }
    }
}

namespace DevExpress.XtraEditors
{
    public class XtraUserControl : UserControl { }

    public class XtraForm : Form { }

    public class SimpleButton : Button { }

    public enum LabelAutoSizeMode { Default, None, Horizontal, Vertical }

    public class LabelControl : Label
    {
        public LabelControl()
        {
            AutoSize = true;
        }

        public AppearanceObject Appearance { get; } = new AppearanceObject();

        /// <summary>
        /// Vertical bricht an MaximumSize.Width um und wächst in der Höhe.
        /// </summary>
        public LabelAutoSizeMode AutoSizeMode
        {
            // Horizontal and Vertical read back as Default, unlike DevExpress, which returns the
            // mode that was set.
            get { return AutoSize ? LabelAutoSizeMode.Default : LabelAutoSizeMode.None; }
            set { AutoSize = value != LabelAutoSizeMode.None; }
        }
    }

    public class CheckEdit : CheckBox
    {
        private SuperToolTip _superTip;

        public CheckEdit()
        {
            Properties = new RepositoryItemCheckEdit { Owner = this };
        }

        public RepositoryItemCheckEdit Properties { get; }

        public SuperToolTip SuperTip
        {
            get { return _superTip; }
            set { _superTip = value; }
        }

        public ToolTipController ToolTipController
        {
            // The tip text is copied from SuperTip when this is set, so a SuperTip assigned later
            // is not shown and a missing one throws, unlike DevExpress, where both properties may
            // be set in any order.
            set { value.SetSuperTip(this, _superTip); }
        }
    }

    public class TextEdit : TextBox
    {
        public RepositoryItemTextEdit Properties { get; } = new RepositoryItemTextEdit();

        public object EditValue
        {
            get { return Text; }
            // Values always come back as strings, and null reads back as an empty string rather
            // than null as in DevExpress.
            set { Text = Convert.ToString(value); }
        }

        /// <summary>
        /// Only typed keys are checked, so pasted or assigned text is not, EditMask is ignored and
        /// no sign or separator can be typed, unlike a DevExpress numeric mask, which follows its
        /// EditMask.
        /// </summary>
        protected override void OnKeyPress(KeyPressEventArgs e)
        {
            // Die numerische Maske lässt nur Ziffern zu.
            e.Handled = Properties.Mask.MaskType == MaskType.Numeric && !char.IsDigit(e.KeyChar) && !char.IsControl(e.KeyChar);
            base.OnKeyPress(e);
        }
    }

    public class GroupControl : GroupBox, ISupportInitialize
    {
        public void BeginInit() { }
        public void EndInit() { }
    }

    public class PanelControl : Panel, ISupportInitialize
    {
        public new BorderStyles BorderStyle { get; set; }
        public void BeginInit() { }
        public void EndInit() { }
    }

    /// <summary>
    /// Auswahlliste, deren Einträge in Properties.Items stehen; ErrorText wird als Fehlersymbol mit Tooltip angezeigt.
    /// </summary>
    public class ComboBoxEdit : ComboBox
    {
        private readonly ErrorProvider _error = new ErrorProvider();

        /// <summary>
        /// Solange true, wird das SelectedIndexChanged der Properties nicht ausgelöst.
        /// </summary>
        internal bool Silent;

        public ComboBoxEdit() : this(new RepositoryItemComboBox()) { }

        internal ComboBoxEdit(RepositoryItemComboBox properties)
        {
            // Typing is never possible and TextEditStyle is not read, unlike DevExpress, where the
            // default Standard style lets the user type free text.
            DropDownStyle = ComboBoxStyle.DropDownList;
            Properties = properties;
            Items.AddRange(properties.Items.Select(Shown).ToArray());
            properties.Items.CollectionChanged += Properties_ItemsChanged;
        }

        public RepositoryItemComboBox Properties { get; }

        public object EditValue
        {
            get { return SelectedItem; }
            set { SelectedItem = value; }
        }

        public string ErrorText
        {
            get { return _error.GetError(this); }
            set { _error.SetError(this, value); }
        }

        private void Properties_ItemsChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            switch (e.Action)
            {
                case NotifyCollectionChangedAction.Add:
                    Items.Insert(e.NewStartingIndex, Shown(e.NewItems[0]));
                    break;
                case NotifyCollectionChangedAction.Replace:
                    Items[e.NewStartingIndex] = Shown(e.NewItems[0]);
                    break;
                case NotifyCollectionChangedAction.Remove:
                    Items.RemoveAt(e.OldStartingIndex);
                    break;
                default:
                    Items.Clear();
                    Items.AddRange(Properties.Items.Select(Shown).ToArray());
                    break;
            }
        }

        // Properties.Items nimmt auch null an, die Liste zeigt es als leeren Eintrag.
        private static object Shown(object item)
        {
            return item ?? "";
        }

        protected override void OnSelectedIndexChanged(EventArgs e)
        {
            base.OnSelectedIndexChanged(e);
            if (!Silent)
            {
                Properties.RaiseSelectedIndexChanged(this, e);
            }
        }
    }
}

namespace DevExpress.XtraBars
{
    public enum BarDockStyle { Top }

    public enum BarItemPaintStyle { CaptionGlyph }

    public delegate void ItemClickEventHandler(object sender, ItemClickEventArgs e);

    public class ItemClickEventArgs : EventArgs
    {
        /// <summary>
        /// Both arguments are dropped and the class exposes no Item, unlike DevExpress, where
        /// handlers read the clicked item from e.Item.
        /// </summary>
        public ItemClickEventArgs(BarItem item, object link)
        {
        }
    }

    public class LinkPersistInfo
    {
        public LinkPersistInfo(BarItem item)
        {
            Item = item;
        }

        public BarItem Item { get; }
    }

    public class BarOptions
    {
        public bool AllowQuickCustomization { get; set; }
        public bool DisableClose { get; set; }
        public bool DisableCustomization { get; set; }
        public bool DrawDragBorder { get; set; }
        public bool MultiLine { get; set; }
        public bool UseWholeRow { get; set; }
    }

    public class BarItemImageOptions
    {
        public int ImageIndex { get; set; } = -1;
    }

    /// <summary>
    /// Element einer Leiste; der BarManager zeigt es als Element einer ToolStrip.
    /// </summary>
    public abstract class BarItem : Component
    {
        private bool _enabled = true;
        internal ToolStripItem ToolStripItem;

        /// <summary>
        /// Caption and ImageOptions.ImageIndex are read only once, when BarManager.EndInit builds
        /// the ToolStripItem, so later changes do not show, and only Enabled is passed on
        /// afterwards. DevExpress updates the item on every change.
        /// </summary>
        public string Caption { get; set; }
        public int Id { get; set; }
        public string Name { get; set; }
        public BarItemPaintStyle PaintStyle { get; set; }
        public BarItemImageOptions ImageOptions { get; } = new BarItemImageOptions();

        public event ItemClickEventHandler ItemClick;

        public bool Enabled
        {
            get { return _enabled; }
            set
            {
                _enabled = value;
                if (ToolStripItem != null)
                {
                    ToolStripItem.Enabled = value;
                }
            }
        }

        internal abstract ToolStripItem CreateToolStripItem(BarManager manager);

        internal void OnItemClick()
        {
            ItemClick?.Invoke(this, new ItemClickEventArgs(this, null));
        }
    }

    public class BarLargeButtonItem : BarItem
    {
        internal override ToolStripItem CreateToolStripItem(BarManager manager)
        {
            Image image = ImageOptions.ImageIndex >= 0 ? manager.Images.Images[ImageOptions.ImageIndex] : null;
            return new ToolStripButton(Caption, image, (s, e) => OnItemClick()) { TextImageRelation = TextImageRelation.ImageAboveText };
        }
    }

    /// <summary>
    /// Zeigt einen ComboBoxEdit mit den Einträgen seines RepositoryItemComboBox.
    /// </summary>
    public class BarEditItem : BarItem
    {
        private ComboBoxEdit _editor;

        public RepositoryItem Edit { get; set; }
        public int EditWidth { get; set; }

        /// <summary>
        /// Das Setzen zeigt den Wert an, ohne das SelectedIndexChanged der Properties auszulösen.
        /// </summary>
        public object EditValue
        {
            get { return _editor.EditValue; }
            set
            {
                _editor.Silent = true;
                _editor.EditValue = value;
                _editor.Silent = false;
            }
        }

        internal override ToolStripItem CreateToolStripItem(BarManager manager)
        {
            // Only a RepositoryItemComboBox can be hosted, and any other Edit throws
            // InvalidCastException. EditValue throws before EndInit has created the editor.
            // DevExpress hosts any repository item and keeps EditValue at any time.
            _editor = new ComboBoxEdit((RepositoryItemComboBox)Edit) { Width = EditWidth };
            return new ToolStripControlHost(_editor);
        }
    }

    public class Bar : Component
    {
        internal ToolStrip ToolStrip = new ToolStrip { Dock = System.Windows.Forms.DockStyle.Fill, GripStyle = ToolStripGripStyle.Hidden };

        public string BarName { get; set; }
        public int DockCol { get; set; }
        public int DockRow { get; set; }
        public BarDockStyle DockStyle { get; set; }
        public List<LinkPersistInfo> LinksPersistInfo { get; } = new List<LinkPersistInfo>();
        public BarOptions OptionsBar { get; } = new BarOptions();
        public string Text { get; set; }

        public bool Visible
        {
            get { return ToolStrip.Visible; }
            set { ToolStrip.Visible = value; }
        }
    }

    public class BarDockControl : Panel
    {
        public BarManager Manager { get; set; }
    }

    /// <summary>
    /// Zeigt am Ende der Initialisierung jede Leiste als ToolStrip in der BarDockControl ihrer Dock-Seite.
    /// </summary>
    public class BarManager : Component, ISupportInitialize
    {
        public BarManager(IContainer container)
        {
            container.Add(this);
        }

        public bool AllowCustomization { get; set; }
        public bool AllowQuickCustomization { get; set; }
        public bool AllowShowToolbarsPopup { get; set; }
        public List<Bar> Bars { get; } = new List<Bar>();
        public List<BarDockControl> DockControls { get; } = new List<BarDockControl>();
        public Control Form { get; set; }
        public ImageCollection Images { get; set; }
        public List<BarItem> Items { get; } = new List<BarItem>();
        public Bar MainMenu { get; set; }
        public int MaxItemId { get; set; }
        public List<RepositoryItem> RepositoryItems { get; } = new List<RepositoryItem>();

        public void BeginInit() { }

        public void EndInit()
        {
            foreach (Bar bar in Bars)
            {
                foreach (LinkPersistInfo link in bar.LinksPersistInfo)
                {
                    link.Item.ToolStripItem = link.Item.CreateToolStripItem(this);
                    link.Item.ToolStripItem.Enabled = link.Item.Enabled;
                    bar.ToolStrip.Items.Add(link.Item.ToolStripItem);
                }
                DockControls.First(d => d.Dock.ToString() == bar.DockStyle.ToString()).Controls.Add(bar.ToolStrip);
            }
        }
    }
}
