using System;
using System.Collections;
using System.Runtime.CompilerServices;
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;
using System.Collections.Generic;
using System.CodeDom.Compiler;
using System.Diagnostics;
using System.Globalization;
using System.Resources;

namespace DorbeNex.Controls
{
    public class DataGridViewPrint
    {
        // Internal Variables
        internal StringFormat HeaderFormat;
        internal StringFormat CellFormat;
        internal int LeftMargin;
        internal int TopMargin;
        internal Boolean HasMorePages;
        internal int RowIndex;
        internal ArrayList PageRows;
        internal ArrayList ColumnWidths;
        internal ArrayList PageBreaks;
        internal int ColumnIndex;
        internal int PageNumber;
        // Printer Support
        internal PrintDocument Document;
        // The DataGridView to Print
        internal NDataGridView Grid;
        // The cells to print in the DataGridView
        internal DataGridViewCellCollection Cells;
        internal List<string> Lines;
        internal bool IsPrinting;
        internal int CurrentPage;
        internal bool HasPrinted;
    }
}


namespace DorbeNex.Controls.T
{
    [DebuggerNonUserCode()]
    [GeneratedCode("System.Resources.Tools.StronglyTypedResourceBuilder", "2.0.0.0")]
    internal partial class ImageResources
    {
        internal static ResourceManager ResourceMan;
        internal static CultureInfo ResourceCulture;
        internal static Bitmap CloseIcon
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                object o = ResourceManager.GetObject("PageHeader", ImageResources.ResourceCulture);
                return ((Bitmap)(o));
            }
        }
        internal static Bitmap MenuIcon
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                object o = ResourceManager.GetObject("PageFooter", ImageResources.ResourceCulture);
                return ((Bitmap)(o));
            }
        }
        internal static Bitmap TabIcon
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                object o = ResourceManager.GetObject("DorbeNex", ImageResources.ResourceCulture);
                return ((Bitmap)(o));
            }
        }
    }
}

namespace DorbeNex.Controls.Helpers
{
    public delegate void CollectionClear();
    public delegate void CollectionChange(int index, object value);
}

namespace DorbeNex.Controls.Design
{
    public interface ICaptionSupport
    {
        string Caption { [MethodImpl(MethodImplOptions.NoInlining)] get; }
    }
}
namespace DorbeNex.Controls
{
    public enum FATabStripItemChangeTypes
    {
        Added,
        Removed,
        Changed,
        SelectionChanged
    }
    public class TabStripItemChangedEventArgs : EventArgs
    {
        internal MTabStripItem StripItem;
        internal FATabStripItemChangeTypes ChangeCode;

        public FATabStripItemChangeTypes ChangeType { [MethodImpl(MethodImplOptions.NoInlining)] get { return ChangeCode; } }

        public MTabStripItem Item { [MethodImpl(MethodImplOptions.NoInlining)] get { return StripItem; } }
    }

    
}
namespace DorbeNex.Controls
{
    public enum ControlBorderStyle
    {
        Default = 0,
        XPBorder = 1,
        OnlyBottom = 2,
        None = 3
    }

    internal sealed class ThemeColors
    {
        public static Color BorderDark
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                int alpha = Color.FromArgb(Program.MyColor(13)).A;
                Color color = Color.FromArgb(Program.MyColor(14));
                return Color.FromArgb(alpha, color);
            }
        }

        public static Color BorderLight
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                int alpha = Color.FromArgb(Program.MyColor(15)).A;
                Color color = Color.FromArgb(Program.MyColor(16));
                return Color.FromArgb(alpha, color);
            }
        }

        public static Color FillTop
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                int alpha = Color.FromArgb(Program.MyColor(17)).A;
                Color color = Color.FromArgb(Program.MyColor(18));
                return Color.FromArgb(alpha, color);
            }
        }

        public static Color FillBottom
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                int alpha = Color.FromArgb(Program.MyColor(19)).A;
                Color color = Color.FromArgb(Program.MyColor(20));
                return Color.FromArgb(alpha, color);
            }
        }

        public static Color TextColor
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                int alpha = Color.FromArgb(Program.MyColor(21)).A;
                Color color = Color.FromArgb(Program.MyColor(22));
                return Color.FromArgb(alpha, color);
            }
        }

        public static Color HighlightColor
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                int alpha = Color.FromArgb(Program.MyColor(23)).A;
                Color color = Color.FromArgb(Program.MyColor(24));
                return Color.FromArgb(alpha, color);
            }
        }
    }
    public enum HitTestResult
    {
        CloseButton,
        MenuGlyph,
        TabItem,
        None
    }

    public delegate void TabStripItemClosingHandler(TabStripItemClosingEventArgs e);
    public delegate void TabStripItemChangedHandler(TabStripItemChangedEventArgs e);
    class RenderStateFirst
    {
        internal Rectangle Bounds;
        internal bool IsPressed;
        internal ToolStripProfessionalRenderer Renderer;
    }
    class RenderStateSecond
    {
        internal Rectangle Bounds;
        internal bool IsPressed;
        internal ToolStripProfessionalRenderer Renderer;
    }

    public enum SplitterState
    {
        Collapsed,
        Expanding,
        Expanded,
        Collapsing
    }
    public delegate void PanelStateChangedEventHandler(object sender, PanelEventArgs e);
    public enum VisualStyles
    {
        Mozilla = 0,
        XP = 1,
        Win9x = 2,
        DoubleDots = 3,
        Lines = 4
    }
    public enum ThemeTypes
    {
        WindowsXP,
        Office2000,
        Office2003
    }

    public class emunType
    {
         public enum XPStyle
        {
            Default,
            Blue,
            OliveGreen,
            Silver,
            Custom
        }
        public enum BtnShape
        {
            Rectangle,
            Ellipse
        }
    }
}
