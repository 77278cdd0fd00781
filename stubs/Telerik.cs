// Stand-in for Telerik UI for WinForms, which no registry serves. It holds only the members that
// the program's forms call, built on the plain WinForms controls, and an element tree that the
// designer code can walk. Themes, shapes and the type resolver are only stored.

using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace Telerik.WinControls
{
    public enum ElementVisibility
    {
        Visible,
        Hidden,
        Collapsed
    }

    public enum RadDropDownStyle
    {
        DropDown,
        DropDownList
    }

    public sealed class RadTypeResolver
    {
        public static readonly RadTypeResolver Instance = new RadTypeResolver();

        public bool ResolveTypesInCurrentAssembly { get; set; }
    }

    /// <summary>
    /// A node of a control's element tree. The children are fixed when the element is made.
    /// </summary>
    public class RadElement
    {
        private readonly List<RadElement> children;

        public RadElement(params RadElement[] children)
        {
            this.children = new List<RadElement>(children);
        }

        public string Name { get; set; }
        public Padding Padding { get; set; }
        public bool StretchHorizontally { get; set; }
        public bool StretchVertically { get; set; }
        public ElementVisibility Visibility { get; set; }
        public Size MinSize { get; set; }

        public RadElement GetChildAt(int index)
        {
            return children[index];
        }
    }

    public class VisualElement : RadElement
    {
        public VisualElement(params RadElement[] children) : base(children) { }

        public Color ForeColor { get; set; }
        public Font Font { get; set; }
    }

    public class RadItem : VisualElement
    {
        public RadItem(params RadElement[] children) : base(children) { }

        public string Text { get; set; }
    }

    public class RootRadElement : RadItem
    {
        public RootRadElement(params RadElement[] children) : base(children) { }

        public bool ApplyShapeToControl { get; set; }
    }

    /// <summary>
    /// A control with an element tree: the root holds the control's main element at index 0.
    /// Text is drawn on the control itself, placed by TextAlignment.
    /// </summary>
    public class RadControl : ScrollableControl, ISupportInitialize
    {
        private readonly RootRadElement rootElement;

        public RadControl()
        {
            rootElement = new RootRadElement(CreateMainElement());
        }

        public RootRadElement RootElement
        {
            get { return rootElement; }
        }

        public ContentAlignment TextAlignment { get; set; } = ContentAlignment.MiddleLeft;

        /// <summary>
        /// A filled area with its border at index 1.
        /// </summary>
        protected virtual RadElement CreateMainElement()
        {
            return new RadItem(new VisualElement(), new Primitives.BorderPrimitive());
        }

        public RadElement GetChildAt(int index)
        {
            return rootElement.GetChildAt(index);
        }

        public void BeginInit() { }

        public void EndInit() { }

        protected override void OnTextChanged(EventArgs e)
        {
            base.OnTextChanged(e);
            Invalidate();
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            // ContentAlignment keeps left, centre and right in its bits 0x111, 0x222 and 0x444,
            // and top, middle and bottom in rows of 16.
            int alignment = (int)TextAlignment;
            TextFormatFlags flags = (alignment & 0x111) != 0 ? TextFormatFlags.Left : (alignment & 0x222) != 0 ? TextFormatFlags.HorizontalCenter : TextFormatFlags.Right;
            flags |= alignment < 16 ? TextFormatFlags.Top : alignment < 256 ? TextFormatFlags.VerticalCenter : TextFormatFlags.Bottom;
            TextRenderer.DrawText(e.Graphics, Text, Font, ClientRectangle, ForeColor, flags | TextFormatFlags.WordBreak);
        }
    }

    /// <summary>
    /// A RadControl that fills itself with one plain WinForms control and hands its Text to it.
    /// </summary>
    public abstract class RadHostControl<T> : RadControl where T : Control, new()
    {
        protected readonly T HostedControl = new T();

        protected RadHostControl()
        {
            HostedControl.Dock = DockStyle.Fill;
            Controls.Add(HostedControl);
        }

        public override string Text
        {
            get { return HostedControl.Text; }
            set { HostedControl.Text = value; }
        }

        protected override void OnGotFocus(EventArgs e)
        {
            base.OnGotFocus(e);
            HostedControl.Focus();
        }
    }
}

namespace Telerik.WinControls.Primitives
{
    public class BorderPrimitive : VisualElement
    {
        public Color InnerColor { get; set; }
    }
}

namespace Telerik.WinControls.OldShapeEditor
{
    public class CustomShape
    {
        public Rectangle Dimension { get; set; }
    }
}

namespace Telerik.WinControls.UI.Docking
{
    public enum SplitPanelSizeMode
    {
        Auto,
        Absolute
    }
}

namespace Telerik.WinControls.UI
{
    using Telerik.WinControls.UI.Docking;

    public enum RadGroupBoxStyle
    {
        Standard,
        Office
    }

    public class LightVisualElement : RadItem
    {
        public LightVisualElement(params RadElement[] children) : base(children) { }

        public Image Image { get; set; }
        public ImageLayout ImageLayout { get; set; }
        public ContentAlignment ImageAlignment { get; set; }
    }

    public class RadTreeViewElement : LightVisualElement
    {
        public bool ShowLines { get; set; }
        public bool ShowRootLines { get; set; }
        public int TreeIndent { get; set; }
        public int NodeSpacing { get; set; }
    }

    public class RadForm : Form, ISupportInitialize
    {
        private readonly RootRadElement rootElement = new RootRadElement();

        public RootRadElement RootElement
        {
            get { return rootElement; }
        }

        public string ThemeName { get; set; }

        public void BeginInit() { }

        public void EndInit() { }
    }

    public class RadLabel : RadControl
    {
    }

    public class RadPanel : RadControl
    {
    }

    public class RadGroupBox : RadControl
    {
        public RadGroupBox()
        {
            TextAlignment = ContentAlignment.TopLeft;
        }

        /// <summary>
        /// The header is the control's Text.
        /// </summary>
        public string HeaderText
        {
            get { return Text; }
            set { Text = value; }
        }

        /// <summary>
        /// The image, margin and style settings are only stored. Telerik uses them to lay out and
        /// draw the header and footer, while this stub only paints Text at the top left.
        /// </summary>
        public int FooterImageIndex { get; set; }
        public string FooterImageKey { get; set; }
        public int HeaderImageIndex { get; set; }
        public string HeaderImageKey { get; set; }
        public Padding HeaderMargin { get; set; }
        public RadGroupBoxStyle GroupBoxStyle { get; set; }

        /// <summary>
        /// The group element holds the filled, bordered area at index 0.
        /// </summary>
        protected override RadElement CreateMainElement()
        {
            return new RadItem(base.CreateMainElement());
        }
    }

    public class RadButton : Button, ISupportInitialize
    {
        public ContentAlignment ImageAlignment
        {
            get { return ImageAlign; }
            set { ImageAlign = value; }
        }

        public void BeginInit() { }

        public void EndInit() { }
    }

    public class RadTextBoxBase : RadHostControl<TextBox>
    {
        public bool Multiline
        {
            get { return HostedControl.Multiline; }
            set { HostedControl.Multiline = value; }
        }
    }

    public class RadTextBox : RadTextBoxBase
    {
    }

    public class RadDropDownList : RadHostControl<ComboBox>
    {
        public ComboBox.ObjectCollection Items
        {
            get { return HostedControl.Items; }
        }

        public int SelectedIndex
        {
            get { return HostedControl.SelectedIndex; }
            set { HostedControl.SelectedIndex = value; }
        }

        public RadDropDownStyle DropDownStyle
        {
            get { return HostedControl.DropDownStyle == ComboBoxStyle.DropDownList ? RadDropDownStyle.DropDownList : RadDropDownStyle.DropDown; }
            set { HostedControl.DropDownStyle = value == RadDropDownStyle.DropDownList ? ComboBoxStyle.DropDownList : ComboBoxStyle.DropDown; }
        }

        /// <summary>
        /// Both are only stored here. In Telerik the first animates the opening list and the second
        /// shows the selected item's image in the edit area.
        /// </summary>
        public bool DropDownAnimationEnabled { get; set; }
        public bool ShowImageInEditorArea { get; set; }
    }

    public class RadProgressBar : ProgressBar, ISupportInitialize
    {
        public int Value1
        {
            get { return Value; }
            set { Value = value; }
        }

        public int ImageIndex { get; set; }
        public string ImageKey { get; set; }
        public ImageLayout ImageLayout { get; set; }
        /// <summary>
        /// The four separator colours are only stored. Telerik paints its bar's separators with
        /// them, while this stub draws a plain WinForms progress bar.
        /// </summary>
        public Color SeparatorColor1 { get; set; }
        public Color SeparatorColor2 { get; set; }
        public Color SeparatorColor3 { get; set; }
        public Color SeparatorColor4 { get; set; }

        public void BeginInit() { }

        public void EndInit() { }
    }

    public class RadTreeNode : TreeNode
    {
        public RadTreeNode(string text) : base(text) { }
    }

    public class RadTreeViewEventArgs : EventArgs
    {
        public RadTreeViewEventArgs(RadTreeNode node)
        {
            Node = node;
        }

        public RadTreeNode Node { get; private set; }
    }

    public delegate void RadTreeViewEventHandler(object sender, RadTreeViewEventArgs e);

    public class RadTreeView : RadHostControl<TreeView>
    {
        public RadTreeView()
        {
            // Only the hosted TreeView's AfterSelect raises SelectedNodeChanged, and a node that
            // is not a RadTreeNode arrives as null. Nodes here is a plain TreeNodeCollection that
            // takes any TreeNode, unlike Telerik's, which holds RadTreeNode items.
            HostedControl.AfterSelect += (sender, e) => SelectedNodeChanged?.Invoke(this, new RadTreeViewEventArgs(e.Node as RadTreeNode));
        }

        public event RadTreeViewEventHandler SelectedNodeChanged;

        public TreeNodeCollection Nodes
        {
            get { return HostedControl.Nodes; }
        }

        public bool HideSelection
        {
            get { return HostedControl.HideSelection; }
            set { HostedControl.HideSelection = value; }
        }

        public bool ShowLines
        {
            get { return HostedControl.ShowLines; }
            set { HostedControl.ShowLines = value; }
        }

        public bool ShowNodeToolTips
        {
            get { return HostedControl.ShowNodeToolTips; }
            set { HostedControl.ShowNodeToolTips = value; }
        }

        public bool ShowRootLines
        {
            get { return HostedControl.ShowRootLines; }
            set { HostedControl.ShowRootLines = value; }
        }

        public int TreeIndent
        {
            get { return HostedControl.Indent; }
            set { HostedControl.Indent = value; }
        }

        /// <summary>
        /// Both are only stored, so nodes get no extra gap and cannot be dragged. In Telerik these
        /// space the nodes apart and turn on node drag and drop.
        /// </summary>
        public int SpacingBetweenNodes { get; set; }
        public bool AllowDragDrop { get; set; }

        protected override RadElement CreateMainElement()
        {
            return new RadTreeViewElement();
        }
    }

    public class SplitPanelSizeInfo
    {
        public SizeF AutoSizeScale { get; set; }
        public Size SplitterCorrection { get; set; }
        public Size AbsoluteSize { get; set; }
        public SplitPanelSizeMode SizeMode { get; set; }
    }

    public class SplitPanel : RadControl
    {
        public SplitPanelSizeInfo SizeInfo { get; } = new SplitPanelSizeInfo();
    }

    /// <summary>
    /// Lays its visible split panels side by side: an absolute panel keeps its width and the others
    /// share the rest.
    /// </summary>
    public class RadSplitContainer : RadControl
    {
        /// <summary>
        /// Unlike Telerik, this stub places no splitters and ignores AutoSizeScale and
        /// SplitterCorrection, so auto panels split the remaining width equally by integer
        /// division. For example, width 501 with one absolute panel of 100 and two auto panels
        /// gives each auto panel 200, leaving one pixel unused; panels are placed left to right in
        /// Controls order.
        /// </summary>
        protected override void OnLayout(LayoutEventArgs e)
        {
            base.OnLayout(e);
            List<SplitPanel> panels = Controls.OfType<SplitPanel>().Where(panel => panel.Visible).ToList();
            int fixedWidth = panels.Where(panel => panel.SizeInfo.SizeMode == SplitPanelSizeMode.Absolute).Sum(panel => panel.SizeInfo.AbsoluteSize.Width);
            int autoCount = panels.Count(panel => panel.SizeInfo.SizeMode != SplitPanelSizeMode.Absolute);
            int left = 0;
            foreach (SplitPanel panel in panels)
            {
                int width = panel.SizeInfo.SizeMode == SplitPanelSizeMode.Absolute ? panel.SizeInfo.AbsoluteSize.Width : Math.Max(0, ClientSize.Width - fixedWidth) / Math.Max(1, autoCount);
                panel.SetBounds(left, 0, width, ClientSize.Height);
                left += width;
            }
        }
    }
}
