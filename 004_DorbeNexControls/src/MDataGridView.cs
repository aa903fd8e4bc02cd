/*
 * Wraps an NDataGridView in a plain Control, so that a grid with merged headers and merged cells
 * gets a bottom summary row drawn in its own strip below the scrolling area. The constructor
 * builds both children, docks the grid to fill and a hidden Panel to the bottom, and links their
 * painting so the summary strip is redrawn each time the grid paints. Almost every public property
 * reads and writes the inner grid directly, so the grid holds the state and the wrapper does not.
 * Each grid event wired in the constructor is raised again from this control, with itself as
 * sender and the grid's own argument object, so values that subscribers set in those arguments
 * reach the grid.
 */
using System;
using System.Drawing;
using System.Drawing.Design;
using System.ComponentModel;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using System.Windows.Forms.Design;

namespace DorbeNex.Controls
{
    /// <summary>
    /// 可合并标题和单元格，并带底部汇总行的扩展DataGridView
    /// </summary>
    [ToolboxBitmap(typeof(DataGridView))]
    [Description("可合并标题和单元格，并带底部汇总行的扩展DataGridView")]
    public class MDataGridView : Control
    {
        #region 构造

        /// <summary>
        /// Both children are created here, before any property can be touched. The designer also
        /// applies saved property values only after construction, so every proxy below can rely on
        /// SpanGrid and StatisticsBar existing. The subscriptions made here are never removed, so
        /// they last as long as the child controls do.
        /// </summary>
        public MDataGridView()
        {
            // SpanGrid must exist before the lambdas below capture it. Every forwarding lambda and
            // every proxy property reaches the grid through this one field.
            SpanGrid = new NDataGridView();
            SpanGrid.Dock = DockStyle.Fill;
            // Added first, so the grid sits at index 0 of Controls. WinForms docks children from
            // the end of the collection backwards, so StatisticsBar, added later, claims its
            // bottom strip first and the grid fills whatever is left. If the two Add calls were
            // swapped, the grid would take the whole client area and the bar would cover its last
            // rows.
            Controls.Add(SpanGrid);
            // 底部汇总行画在SpanGrid之下的一行中, 不遮住最后一行; 表格重绘时一并重绘
            StatisticsBar = new Panel { Dock = DockStyle.Bottom, Visible = false };
            // The panel only supplies a surface. Its Paint handler passes the panel's Graphics to
            // the grid's PaintStatisticsRow with a second argument of 0, so the grid decides where
            // and how the summary cells are drawn, in the panel's coordinates.
            StatisticsBar.Paint += (s, e) => SpanGrid.PaintStatisticsRow(e.Graphics, 0);
            // Invalidate only queues a repaint of the bar, so each grid repaint, for example after
            // scrolling, resizing a column or editing a value, is followed by a fresh summary row.
            // Without this line the strip would keep showing its last picture while the grid above
            // it changed.
            SpanGrid.Paint += (s, e) => StatisticsBar.Invalidate();
            // It starts hidden with Visible = false. Only the StatisticsColumns setter turns it on
            // and sets its height, so a wrapper with no summary columns shows the grid over the
            // full client area.
            Controls.Add(StatisticsBar);
            // 转发SpanGrid的事件, sender为本控件
            SpanGrid.StatisticsChanged += (s, e) => StatisticsChanged?.Invoke(this, e);
            // Each lambda drops the grid's sender s and passes this instead, so handlers that
            // compare sender with the wrapper work. The argument object is passed on unchanged, so
            // setting e.Cancel in a CellBeginEdit handler on this control still stops the edit
            // inside the grid.
            SpanGrid.CellBeginEdit += (s, e) => CellBeginEdit?.Invoke(this, e);
            SpanGrid.CellDoubleClick += (s, e) => CellDoubleClick?.Invoke(this, e);
            SpanGrid.CellEndEdit += (s, e) => CellEndEdit?.Invoke(this, e);
            SpanGrid.CellEnter += (s, e) => CellEnter?.Invoke(this, e);
            // The grid reads e.Value and e.FormattingApplied after its handlers return. Formatting
            // done by a subscriber of this wrapper writes into those same arguments and shows up
            // in the cell.
            SpanGrid.CellFormatting += (s, e) => CellFormatting?.Invoke(this, e);
            SpanGrid.CellLeave += (s, e) => CellLeave?.Invoke(this, e);
            SpanGrid.CellClick += (s, e) => CellClick?.Invoke(this, e);
            SpanGrid.CellContentClick += (s, e) => CellContentClick?.Invoke(this, e);
            SpanGrid.CellContentDoubleClick += (s, e) => CellContentDoubleClick?.Invoke(this, e);
            SpanGrid.CellMouseEnter += (s, e) => CellMouseEnter?.Invoke(this, e);
            SpanGrid.CellMouseLeave += (s, e) => CellMouseLeave?.Invoke(this, e);
            SpanGrid.CellMouseMove += (s, e) => CellMouseMove?.Invoke(this, e);
            // As with formatting, a handler here can set e.Value and e.ParsingApplied on the
            // grid's own arguments, and the grid then stores the parsed value.
            SpanGrid.CellParsing += (s, e) => CellParsing?.Invoke(this, e);
            SpanGrid.CellContextMenuStripNeeded += (s, e) => CellContextMenuStripNeeded?.Invoke(this, e);
            SpanGrid.CellStateChanged += (s, e) => CellStateChanged?.Invoke(this, e);
            SpanGrid.CellToolTipTextNeeded += (s, e) => CellToolTipTextNeeded?.Invoke(this, e);
            SpanGrid.RowHeaderMouseClick += (s, e) => RowHeaderMouseClick?.Invoke(this, e);
            SpanGrid.RowHeaderMouseDoubleClick += (s, e) => RowHeaderMouseDoubleClick?.Invoke(this, e);
            SpanGrid.ColumnHeaderMouseClick += (s, e) => ColumnHeaderMouseClick?.Invoke(this, e);
            SpanGrid.ColumnHeaderMouseDoubleClick += (s, e) => ColumnHeaderMouseDoubleClick?.Invoke(this, e);
            SpanGrid.CellMouseClick += (s, e) => CellMouseClick?.Invoke(this, e);
            SpanGrid.CellMouseDoubleClick += (s, e) => CellMouseDoubleClick?.Invoke(this, e);
            SpanGrid.CellMouseDown += (s, e) => CellMouseDown?.Invoke(this, e);
            SpanGrid.CellMouseUp += (s, e) => CellMouseUp?.Invoke(this, e);
            // Setting e.Handled in a subscriber of this wrapper stops the grid's default painting
            // for that cell, because the arguments are the grid's own object.
            SpanGrid.CellPainting += (s, e) => CellPainting?.Invoke(this, e);
            SpanGrid.CellValidated += (s, e) => CellValidated?.Invoke(this, e);
            // Setting e.Cancel here keeps the input focus in the invalid cell inside the grid,
            // since the same CellValidatingEventArgs instance is passed through.
            SpanGrid.CellValidating += (s, e) => CellValidating?.Invoke(this, e);
            SpanGrid.CellValueChanged += (s, e) => CellValueChanged?.Invoke(this, e);
            SpanGrid.ColumnWidthChanged += (s, e) => ColumnWidthChanged?.Invoke(this, e);
            SpanGrid.CurrentCellChanged += (s, e) => CurrentCellChanged?.Invoke(this, e);
            SpanGrid.ColumnAdded += (s, e) => ColumnAdded?.Invoke(this, e);
            SpanGrid.ColumnRemoved += (s, e) => ColumnRemoved?.Invoke(this, e);
            SpanGrid.ColumnStateChanged += (s, e) => ColumnStateChanged?.Invoke(this, e);
            SpanGrid.DataBindingComplete += (s, e) => DataBindingComplete?.Invoke(this, e);
            // The grid shows its built-in error dialog only when its DataError event has no
            // subscriber. This lambda is always subscribed, so that dialog never appears, and an
            // error is seen only if a handler on this control acts on it.
            SpanGrid.DataError += (s, e) => DataError?.Invoke(this, e);
            SpanGrid.DataMemberChanged += (s, e) => DataMemberChanged?.Invoke(this, e);
            SpanGrid.DataSourceChanged += (s, e) => DataSourceChanged?.Invoke(this, e);
            SpanGrid.EditingControlShowing += (s, e) => EditingControlShowing?.Invoke(this, e);
            // Enter and Leave here report focus moving into or out of the inner grid. The events
            // are declared with new, so code that holds this control typed as Control and
            // subscribes to Enter attaches to the base event, which these lambdas never raise.
            SpanGrid.Enter += (s, e) => Enter?.Invoke(this, e);
            SpanGrid.Leave += (s, e) => Leave?.Invoke(this, e);
            // Key events come from the grid, which takes the keyboard focus. e.Handled and
            // e.SuppressKeyPress set by a subscriber here act on the grid's own key arguments.
            SpanGrid.KeyDown += (s, e) => KeyDown?.Invoke(this, e);
            SpanGrid.KeyPress += (s, e) => KeyPress?.Invoke(this, e);
            SpanGrid.KeyUp += (s, e) => KeyUp?.Invoke(this, e);
            SpanGrid.RowEnter += (s, e) => RowEnter?.Invoke(this, e);
            SpanGrid.RowHeightChanged += (s, e) => RowHeightChanged?.Invoke(this, e);
            SpanGrid.RowLeave += (s, e) => RowLeave?.Invoke(this, e);
            SpanGrid.RowPostPaint += (s, e) => RowPostPaint?.Invoke(this, e);
            SpanGrid.RowPrePaint += (s, e) => RowPrePaint?.Invoke(this, e);
            SpanGrid.RowValidated += (s, e) => RowValidated?.Invoke(this, e);
            SpanGrid.RowValidating += (s, e) => RowValidating?.Invoke(this, e);
            SpanGrid.RowsAdded += (s, e) => RowsAdded?.Invoke(this, e);
            SpanGrid.RowsRemoved += (s, e) => RowsRemoved?.Invoke(this, e);
            SpanGrid.RowStateChanged += (s, e) => RowStateChanged?.Invoke(this, e);
            // ScrollEventArgs are passed through as they are. A handler here sees the grid's
            // scroll type and its old and new values, not a scroll of the wrapper.
            SpanGrid.Scroll += (s, e) => Scroll?.Invoke(this, e);
            SpanGrid.SelectionChanged += (s, e) => SelectionChanged?.Invoke(this, e);
            SpanGrid.UserAddedRow += (s, e) => UserAddedRow?.Invoke(this, e);
            SpanGrid.UserDeletedRow += (s, e) => UserDeletedRow?.Invoke(this, e);
            // Setting e.Cancel here keeps the row in the grid, because the cancel flag belongs to
            // the grid's argument object.
            SpanGrid.UserDeletingRow += (s, e) => UserDeletingRow?.Invoke(this, e);
        }
        #endregion

        #region 公共属性/方法

        /// <summary>
        /// 设置统计列
        /// </summary>
        [Category("自定义"), Description("设置统计列")]
        public int[] StatisticsColumns
        {
            // Returns the array the grid holds; the wrapper keeps no reference of its own.
            get { return SpanGrid.StatisticsColumns; }
            set
            {
                // The grid receives the value first, and the visibility test two lines down reads
                // it back from the grid. Whatever the grid stores therefore decides whether the
                // strip shows. Example: assigning {2, 3} with a RowTemplate height of 22 shows a
                // 22-pixel strip, and assigning an empty array hides it.
                SpanGrid.StatisticsColumns = value;
                // The bar's height is copied from RowTemplate only at this moment. A later change
                // to RowTemplate.Height leaves the strip at its old height until StatisticsColumns
                // is assigned again.
                StatisticsBar.Height = SpanGrid.RowTemplate.Height;
                StatisticsBar.Visible = SpanGrid.StatisticsColumns.Length > 0;
            }
        }

        /// <summary>
        /// 设定冻结的行数
        /// </summary>
        [Category("自定义"), Description("设定冻结的行数"), DefaultValue(0)]
        public int FrozenRows
        {
            // FrozenRows and FrozenColumns are stored only on the grid. DefaultValue(0) means the
            // designer writes them to generated code only when they are not zero.
            get { return SpanGrid.FrozenRows; }
            set { SpanGrid.FrozenRows = value; }
        }

        /// <summary>
        /// 设定冻结的列数
        /// </summary>
        [Category("自定义"), Description("设定冻结的列数"), DefaultValue(0)]
        public int FrozenColumns
        {
            get { return SpanGrid.FrozenColumns; }
            set { SpanGrid.FrozenColumns = value; }
        }

        /// <summary>
        /// DataGridView底部统计单元格集合
        /// </summary>
        [Description("DataGridView底部统计单元格集合"), Browsable(false)]
        public DataGridViewCellCollection StatisticsCellCollection
        {
            // Read-only and hidden from the property grid by Browsable(false). It returns the
            // grid's own collection, so changing a cell in it changes what the summary row is
            // built from inside the grid.
            get { return SpanGrid.StatisticsCellCollection; }
        }
        #endregion

        #region 绘制控件覆盖成底色

        /// <summary>
        /// WinForms reads CreateParams when it creates the window handle, so the added style
        /// applies to each handle this control creates.
        /// </summary>
        protected override CreateParams CreateParams
        {
            get
            {
                CreateParams cp = base.CreateParams;
                // 0x02000000 is WS_EX_COMPOSITED. Windows then paints this window and all its
                // children bottom to top through one off-screen buffer, so the grid and the
                // summary strip, which repaint one after the other, do not flicker separately.
                cp.ExStyle |= 0x02000000;       //avoid sometimes flicker
                return cp;
            }
        }
        #endregion

        #region 代理DataGridView属性

        /// <summary>
        /// 用于更改鼠标光标
        /// </summary>
        public override Cursor Cursor
        {
            // Overrides the Control property so the cursor is set on the grid, which covers all of
            // this control except the summary strip. Reading Cursor returns the grid's value, not
            // one stored on the wrapper.
            get { return SpanGrid.Cursor; }
            set { SpanGrid.Cursor = value; }
        }
        /// <summary>
        /// 是否填充底部区域
        /// </summary>
        [Category("自定义"), Description("是否填充底部空白区域"), DefaultValue(true)]
        public bool IsFillBottomSpace
        {
            // DefaultValue(true) only tells the designer when to omit the property from generated
            // code and what Reset restores. The value in effect at run time is whatever the grid
            // holds.
            get { return SpanGrid.IsFillBottomSpace; }
            set { SpanGrid.IsFillBottomSpace = value; }
        }
        /// <summary>
        /// 获取或设置一个值，该值提供与控件关联的提示。
        /// </summary>
        [Category("自定义"), Description("与控件关联的提示文本")]
        public string TextTip
        {
            // The text is stored on the grid; the wrapper keeps no copy.
            get { return SpanGrid.TextTip; }
            set { SpanGrid.TextTip = value; }
        }
        /// <summary>
        /// 定义顶级标题下第一排子标题的文字内容
        /// </summary>
        public string SubTitle1
        {
            // SubTitle1 to SubTitle4 carry no Category or Description attribute, so the property
            // grid lists them under its default category. Each is read from and written to the
            // grid directly.
            get { return SpanGrid.SubTitle1; }
            set { SpanGrid.SubTitle1 = value; }
        }
        /// <summary>
        /// 定义顶级标题下第二排子标题的文字内容
        /// </summary>
        public string SubTitle2
        {
            get { return SpanGrid.SubTitle2; }
            set { SpanGrid.SubTitle2 = value; }
        }
        /// <summary>
        /// 定义顶级标题下第三排子标题的文字内容
        /// </summary>
        public string SubTitle3
        {
            get { return SpanGrid.SubTitle3; }
            set { SpanGrid.SubTitle3 = value; }
        }
        /// <summary>
        /// 定义顶级标题下第四排子标题的文字内容
        /// </summary>
        public string SubTitle4
        {
            get { return SpanGrid.SubTitle4; }
            set { SpanGrid.SubTitle4 = value; }
        }
        /// <summary>
        /// 获取或设置一个值,指示是否跳过选择焦点以直接输入数据
        /// </summary>
        [Category("自定义"), Description("是否跳过选择焦点以直接输入数据"), DefaultValue(true)]
        public bool IsDirectnessType
        {
            get { return SpanGrid.IsDirectnessType; }
            set { SpanGrid.IsDirectnessType = value; }
        }
        /// <summary>
        /// 设置表头合并信息
        /// </summary>
        [Category("自定义"), Description("设置表头合并信息")]
        public NDataGridView.SpanInfo[] HeaderSpanInfo
        {
            // The array is handed to the grid as given, and the wrapper holds no reference to it.
            // Editing the elements of an array obtained from the getter therefore works on
            // whatever the grid returned.
            get { return SpanGrid.HeaderSpanInfo; }
            set { SpanGrid.HeaderSpanInfo = value; }
        }
        /// <summary>
        /// 设置单元格合并列
        /// </summary>
        [Category("自定义"), Description("设置单元格合并列")]
        public int[] IncorporateColumns
        {
            // Like HeaderSpanInfo, the array of column indexes goes straight to the grid, and no
            // copy is kept here.
            get { return SpanGrid.IncorporateColumns; }
            set { SpanGrid.IncorporateColumns = value; }
        }
        /// <summary>
        /// 获取或设置一个值，该值指示是否向用户显示添加行的选项。
        /// </summary>
        [Category("行为"), Description("获取或设置一个值，该值指示是否向用户显示添加行的选项。")]
        [DefaultValue(true)]
        public bool AllowUserToAddRows
        {
            // This and the AllowUser properties below share one pattern: their DefaultValue
            // attributes steer designer serialization and Reset only, and each get or set goes to
            // the matching DataGridView property on the grid.
            get { return SpanGrid.AllowUserToAddRows; }
            set { SpanGrid.AllowUserToAddRows = value; }
        }
        /// <summary>
        /// 获取或设置一个值，该值指示是否允许用户删除行。
        /// </summary>
        [DefaultValue(true)]
        [Category("行为"), Description("获取或设置一个值，该值指示是否允许用户删除行。")]
        public bool AllowUserToDeleteRows
        {
            get { return SpanGrid.AllowUserToDeleteRows; }
            set { SpanGrid.AllowUserToDeleteRows = value; }
        }
        /// <summary>
        /// 获取或设置一个值，该值指示是否允许通过手动对列重新定位。
        /// </summary>
        [DefaultValue(false)]
        [Category("行为"), Description("获取或设置一个值，该值指示是否允许通过手动对列重新定位。")]
        public bool AllowUserToOrderColumns
        {
            get { return SpanGrid.AllowUserToOrderColumns; }
            set { SpanGrid.AllowUserToOrderColumns = value; }
        }
        /// <summary>
        /// 获取或设置一个值，该值指示用户是否可以调整列的大小。
        /// </summary>
        [Category("行为"), Description("获取或设置一个值，该值指示用户是否可以调整列的大小。")]
        [DefaultValue(true)]
        public bool AllowUserToResizeColumns
        {
            get { return SpanGrid.AllowUserToResizeColumns; }
            set { SpanGrid.AllowUserToResizeColumns = value; }
        }
        /// <summary>
        /// 获取或设置一个值，该值指示用户是否可以调整行的高度。
        /// </summary>
        [Category("行为"), Description("获取或设置一个值，该值指示用户是否可以调整行的高度。")]
        [DefaultValue(false)]
        public bool AllowUserToResizeRows
        {
            get { return SpanGrid.AllowUserToResizeRows; }
            set { SpanGrid.AllowUserToResizeRows = value; }
        }
        /// <summary>
        /// 获取或设置应用于奇数行的默认单元格样式。
        /// </summary>
        [Category("外观"), Description("获取或设置应用于奇数行的默认单元格样式。")]
        public DataGridViewCellStyle AlternatingRowsDefaultCellStyle
        {
            // Style objects are returned by reference from the grid. Changing a property of the
            // returned style, such as BackColor, changes the grid's style without calling the
            // setter.
            get { return SpanGrid.AlternatingRowsDefaultCellStyle; }
            set { SpanGrid.AlternatingRowsDefaultCellStyle = value; }
        }
        /// <summary>
        /// 获取或设置一个值，该值指示在绘制标题时是否使用样式。
        /// </summary>
        [Category("外观"), Description("是否启用系统外观效果")]
        [DefaultValue(true)]
        public bool EnableHeadersVisualStyles
        {
            get { return SpanGrid.EnableHeadersVisualStyles; }
            set { SpanGrid.EnableHeadersVisualStyles = value; }
        }
        /// <summary>
        /// 获取或设置一个值，该值指示在绑定数据时是否自动创建列。
        /// </summary>
        [DefaultValue(true)]
        [Category("数据"), Description("获取或设置一个值，该值指示在绑定数据时是否自动创建列。")]
        public bool AutoGenerateColumns
        {
            // Forwarded to the grid. When it is true, binding DataSource lets the grid create a
            // column for each bindable field.
            get { return SpanGrid.AutoGenerateColumns; }
            set { SpanGrid.AutoGenerateColumns = value; }
        }
        /// <summary>
        /// 获取或设置一个值，该值指示如何确定列宽。
        /// </summary>
        [Category("布局"), Description("获取或设置一个值，该值指示如何确定列宽。")]
        [DefaultValue(DataGridViewAutoSizeColumnsMode.None)]
        public DataGridViewAutoSizeColumnsMode AutoSizeColumnsMode
        {
            get { return SpanGrid.AutoSizeColumnsMode; }
            set { SpanGrid.AutoSizeColumnsMode = value; }
        }
        /// <summary>
        /// 获取或设置一个值，该值指示如何确定行高。
        /// </summary>
        [Category("布局"), Description("获取或设置一个值，该值指示如何确定行高。")]
        [DefaultValue(DataGridViewAutoSizeRowsMode.None)]
        public DataGridViewAutoSizeRowsMode AutoSizeRowsMode
        {
            get { return SpanGrid.AutoSizeRowsMode; }
            set { SpanGrid.AutoSizeRowsMode = value; }
        }
        /// <summary>
        /// 获取或设置与该元素关联的背景颜色。
        /// </summary>
        [Category("外观"), Description("获取或设置背景色。")]
        [DefaultValue(typeof(Color), "Window")]
        public Color BackgroundColor
        {
            // The string "Window" is converted to a Color by the designer's type converter. Only
            // the grid's value counts at run time.
            get { return SpanGrid.BackgroundColor; }
            set { SpanGrid.BackgroundColor = value; }
        }
        /// <summary>
        /// 获取或设置网格边框。
        /// </summary>
        [Category("外观"), Description("获取或设置网格边框。")]
        [DefaultValue(BorderStyle.FixedSingle)]
        public BorderStyle BorderStyle
        {
            // This is the grid's border, not one around the wrapper. The summary strip below it is
            // a plain Panel that draws no border of its own.
            get { return SpanGrid.BorderStyle; }
            set { SpanGrid.BorderStyle = value; }
        }
        /// <summary>
        /// 获取或设置单元格边框样式。
        /// </summary>
        [Category("外观"), Description("获取或设置单元格边框样式。")]
        [DefaultValue(DataGridViewCellBorderStyle.Single)]
        public DataGridViewCellBorderStyle CellBorderStyle
        {
            get { return SpanGrid.CellBorderStyle; }
            set { SpanGrid.CellBorderStyle = value; }
        }
        /// <summary>
        /// 获取或设置应用于列标题的边框样式。
        /// </summary>
        [Category("外观"), Description("获取应用于列标题的边框样式。")]
        [DefaultValue(DataGridViewHeaderBorderStyle.Raised)]
        public DataGridViewHeaderBorderStyle ColumnHeadersBorderStyle
        {
            get { return SpanGrid.ColumnHeadersBorderStyle; }
            set { SpanGrid.ColumnHeadersBorderStyle = value; }
        }
        /// <summary>
        /// 获取或设置默认列标题样式。
        /// </summary>
        [Category("外观"), Description("获取或设置默认列标题样式。"),
        AmbientValue(null)]
        public DataGridViewCellStyle ColumnHeadersDefaultCellStyle
        {
            // AmbientValue(null) tells the designer this style can inherit from its surroundings
            // when unset. The object itself is the grid's and is returned by reference.
            get { return SpanGrid.ColumnHeadersDefaultCellStyle; }
            set { SpanGrid.ColumnHeadersDefaultCellStyle = value; }
        }
        /// <summary>
        /// 获取或设置列标题行的高度（以像素为单位）。
        /// </summary>
        [Category("外观"), Description("获取或设置列标题行的高度（以像素为单位）。")]
        [DefaultValue(23)]
        public int ColumnHeadersHeight
        {
            // The height applies to the grid's header row; the wrapper does not adjust it when
            // header span information is set.
            get { return SpanGrid.ColumnHeadersHeight; }
            set { SpanGrid.ColumnHeadersHeight = value; }
        }
        /// <summary>
        /// 获取或设置一个值，该值确定是否允许用户调整列标题的高度。
        /// </summary>
        [Category("行为"), Description("确定调整列标题的高度的行为。")]
        [DefaultValue(DataGridViewColumnHeadersHeightSizeMode.EnableResizing)]
        public DataGridViewColumnHeadersHeightSizeMode ColumnHeadersHeightSizeMode
        {
            get { return SpanGrid.ColumnHeadersHeightSizeMode; }
            set { SpanGrid.ColumnHeadersHeightSizeMode = value; }
        }
        /// <summary>
        /// 获取或设置一个值，该值指示是否显示列标题行。
        /// </summary>
        [Category("外观"), Description("获取或设置一个值，该值指示是否显示列标题行。")]
        [DefaultValue(true)]
        public bool ColumnHeadersVisible
        {
            get { return SpanGrid.ColumnHeadersVisible; }
            set { SpanGrid.ColumnHeadersVisible = value; }
        }
        /// <summary>
        /// 获取或设置DataGridView中显示的列数。此属性不能用于绑定
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Always)]
        [DefaultValue(0)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public int ColumnCount
        {
            // Hidden from the property grid and from generated designer code, so designer-made
            // columns are saved through Columns instead. Setting it at run time goes straight to
            // the grid.
            get { return SpanGrid.ColumnCount; }
            set { SpanGrid.ColumnCount = value; }
        }
        /// <summary>
        /// 获取一个集合，该集合包含DataGridView 控件中当前可见的列。
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        [Category("数据"), Description("获取一个控件中包含所有列的集合")]
        public DataGridViewColumnCollection Columns
        {
            // DesignerSerializationVisibility.Content makes the designer write out each column in
            // the collection, not the collection reference. The collection is the grid's own, so
            // columns added here are the grid's columns.
            get { return SpanGrid.Columns; }
        }
        /// <summary>
        /// 获取或设置当前处于活动状态的单元格。
        /// </summary>
        [DefaultValue(null)]
        [Browsable(false)]
        [Description("获取或设置当前处于活动状态的单元格。")]
        public DataGridViewCell CurrentCell
        {
            // The cell must belong to the grid. Cells obtained from this wrapper's indexers or
            // Rows come from the grid, so they can be assigned here.
            get { return SpanGrid.CurrentCell; }
            set { SpanGrid.CurrentCell = value; }
        }
        /// <summary>
        /// 获取当前处于活动状态的单元格的行索引和列索引。
        /// </summary>
        [Browsable(false), Description("获取当前处于活动状态的单元格的行索引和列索引。")]
        public Point CurrentCellAddress
        {
            // X is the column index and Y the row index. Both are -1 when the grid has no current
            // cell.
            get { return SpanGrid.CurrentCellAddress; }
        }
        /// <summary>
        /// 获取包含当前单元格的行。
        /// </summary>
        [Browsable(false)]
        [Description("获取包含当前单元格的行。")]
        public DataGridViewRow CurrentRow
        {
            // Null when the grid has no current cell.
            get { return SpanGrid.CurrentRow; }
        }
        /// <summary>
        /// 获取或设置数据源中显示其数据的列或表的名称。
        /// </summary>
        [DefaultValue("")]
        [Category("数据"), Description("获取或设置数据源中显示其数据的列表或表的名称。")]
        public string DataMember
        {
            // DefaultValue("") means the designer omits an empty member name. The value takes
            // effect together with DataSource on the grid.
            get { return SpanGrid.DataMember; }
            set { SpanGrid.DataMember = value; }
        }
        /// <summary>
        /// 获取或设置DataGridView 所显示数据的数据源。
        /// </summary>
        [DefaultValue(null)]
        [Description("获取或设置DataGridView 所显示数据的数据源。")]
        [Category("数据")]
        [AttributeProvider(typeof(IListSource))]
        public object DataSource
        {
            // AttributeProvider(typeof(IListSource)) gives this property the same data-source
            // picker in the designer that list sources use. The object is bound by the grid, not
            // by the wrapper.
            get { return SpanGrid.DataSource; }
            set { SpanGrid.DataSource = value; }
        }
        /// <summary>
        /// 获取或设置单元格的默认单元格样式。
        /// </summary>
        [Category("外观"), Description("获取或设置单元格的默认单元格样式。"),
        AmbientValue(null)]
        public DataGridViewCellStyle DefaultCellStyle
        {
            get { return SpanGrid.DefaultCellStyle; }
            set { SpanGrid.DefaultCellStyle = value; }
        }
        /// <summary>
        /// 获取或设置一个值，该值指示如何开始编辑单元格。
        /// </summary>
        [Category("行为"), DefaultValue(DataGridViewEditMode.EditOnKeystrokeOrF2)]
        [Description("获取或设置一个值，该值指示如何开始编辑单元格。")]
        public DataGridViewEditMode EditMode
        {
            // Forwarded to the grid. The default EditOnKeystrokeOrF2 starts editing on a typed
            // character or F2.
            get { return SpanGrid.EditMode; }
            set { SpanGrid.EditMode = value; }
        }
        /// <summary>
        /// 获取或设置当前显示在DataGridView中的第一个单元格。
        /// </summary>
        [Description("获取或设置当前显示在DataGridView中的第一个单元格。")]
        [Browsable(false), DefaultValue(null)]
        public DataGridViewCell FirstDisplayedCell
        {
            // Setting it scrolls the grid so that the given cell is shown first.
            get { return SpanGrid.FirstDisplayedCell; }
            set { SpanGrid.FirstDisplayedCell = value; }
        }
        /// <summary>
        /// 获取该列中当前不在视图区域内的部分的宽度。
        /// </summary>
        [Description("获取该列中当前不在视图区域内的部分的宽度。")]
        [Browsable(false)]
        public int FirstDisplayedScrollingColumnHiddenWidth
        {
            // Measured in pixels within the grid's first scrolling column.
            get { return SpanGrid.FirstDisplayedScrollingColumnHiddenWidth; }
        }
        /// <summary>
        /// 获取或设置某一列的索引，该列是显示在DataGridView 上的第一列。
        /// </summary>
        [Browsable(false)]
        [DefaultValue(-1)]
        [Description("获取或设置某一列的索引，该列是显示在DataGridView 上的第一列。")]
        public int FirstDisplayedScrollingColumnIndex
        {
            // -1 is the declared default and stands for no displayed scrolling column.
            get { return SpanGrid.FirstDisplayedScrollingColumnIndex; }
            set { SpanGrid.FirstDisplayedScrollingColumnIndex = value; }
        }
        /// <summary>
        /// 获取或设置某一列的索引，该列是显示在DataGridView 上的第一行。
        /// </summary>
        [Browsable(false), DefaultValue(-1)]
        [Description("获取或设置某一列的索引，该列是显示在DataGridView 上的第一行。")]
        public int FirstDisplayedScrollingRowIndex
        {
            // Scrolls the grid vertically. The summary strip sits outside the grid's scrolling
            // area and is not affected by it.
            get { return SpanGrid.FirstDisplayedScrollingRowIndex; }
            set { SpanGrid.FirstDisplayedScrollingRowIndex = value; }
        }
        /// <summary>
        /// 获取和设置网格线的颜色。
        /// </summary>
        [DefaultValue(typeof(Color), "ControlDark")]
        [Category("外观"), Description("获取和设置网格线的颜色。")]
        public System.Drawing.Color GridColor
        {
            // Applies to the grid lines inside the grid; the strip below is drawn by the grid's
            // PaintStatisticsRow.
            get { return SpanGrid.GridColor; }
            set { SpanGrid.GridColor = value; }
        }
        /// <summary>
        /// 获取或设置控件水平滚动的像素数。
        /// </summary>
        [Browsable(false)]
        [DefaultValue(0)]
        [Description("获取或设置控件水平滚动的像素数。")]
        public int HorizontalScrollingOffset
        {
            // Measured in pixels. Setting it scrolls the grid horizontally, and the resulting grid
            // repaint also invalidates the summary strip.
            get { return SpanGrid.HorizontalScrollingOffset; }
            set { SpanGrid.HorizontalScrollingOffset = value; }
        }
        /// <summary>
        /// 是否允许用户一次选择多个单元格、行或列
        /// </summary>
        [DefaultValue(true)]
        [Category("行为"), Description("是否允许用户一次选择多个单元格、行或列")]
        public bool MultiSelect
        {
            // Forwarded to the grid and combined there with SelectionMode.
            get { return SpanGrid.MultiSelect; }
            set { SpanGrid.MultiSelect = value; }
        }
        /// <summary>
        /// 获取新记录所在行的索引。
        /// </summary>
        [Browsable(false)]
        [Description("获取新记录所在行的索引。")]
        public int NewRowIndex
        {
            // -1 when the grid shows no new-row placeholder, for example when AllowUserToAddRows
            // is false.
            get { return SpanGrid.NewRowIndex; }
        }

        /// <summary>
        /// 获取或设置一个值，该值指示网格是否可编辑。
        /// </summary>
        [Category("行为"), Description("获取或设置一个值，该值指示网格是否可编辑。")]
        [DefaultValue(false)]
        public bool ReadOnly
        {
            get
            {
                // Reads the grid's flag; the wrapper has no read-only state of its own.
                return SpanGrid.ReadOnly;
            }
            set { SpanGrid.ReadOnly = value; }
        }
        /// <summary>
        /// 获取或设置DataGridView中显示的行数。
        /// </summary>
        [Description("获取或设置DataGridView中显示的行数。"),
        DefaultValue(0),
        Browsable(false),
        DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden),
        EditorBrowsable(EditorBrowsableState.Always)]
        public int RowCount
        {
            // Hidden from designer serialization like ColumnCount. Each assignment goes to the
            // grid's row count.
            get { return SpanGrid.RowCount; }
            set { SpanGrid.RowCount = value; }
        }
        /// <summary>
        /// 获取或设置行标题单元格的边框样式。
        /// </summary>
        [Category("外观"), Description("获取或设置行标题单元格的边框样式。")]
        [DefaultValue(DataGridViewHeaderBorderStyle.Raised)]
        public DataGridViewHeaderBorderStyle RowHeadersBorderStyle
        {
            get { return SpanGrid.RowHeadersBorderStyle; }
            set { SpanGrid.RowHeadersBorderStyle = value; }
        }
        /// <summary>
        /// 获取或设置应用于行标题单元格的默认样式。
        /// </summary>
        [Category("外观"), Description("获取或设置应用于行标题单元格的默认样式。")]
        public DataGridViewCellStyle RowHeadersDefaultCellStyle
        {
            get { return SpanGrid.RowHeadersDefaultCellStyle; }
            set { SpanGrid.RowHeadersDefaultCellStyle = value; }
        }
        /// <summary>
        /// 获取或设置一个值，该值指示是否显示包含行标题的列。
        /// </summary>
        [Category("外观"), Description("指示是否显示包含行标题的列。"), DefaultValue(true)]
        public bool RowHeadersVisible
        {
            get { return SpanGrid.RowHeadersVisible; }
            set { SpanGrid.RowHeadersVisible = value; }
        }
        /// <summary>
        /// 获取或设置包含行标题的列的宽度（以像素为单位）。
        /// </summary>
        [Category("外观"), Description("获取或设置包含行标题的列的宽度（以像素为单位）。"),
        DefaultValue(41)]
        public int RowHeadersWidth
        {
            // DefaultValue(41) only affects designer serialization and Reset; the grid's actual
            // width is what is returned.
            get { return SpanGrid.RowHeadersWidth; }
            set { SpanGrid.RowHeadersWidth = value; }
        }
        /// <summary>
        /// 获取或设置一个值，该值指示行标题列的宽度是否可更改，以及是否由用户更改或根据标题自动更改。
        /// </summary>
        [Category("外观"), Description("是否可以调整行标题的宽度，以及它是由用户调整还是根据标题的内容自动调整。"),
        DefaultValue(DataGridViewRowHeadersWidthSizeMode.EnableResizing)]
        public DataGridViewRowHeadersWidthSizeMode RowHeadersWidthSizeMode
        {
            get { return SpanGrid.RowHeadersWidthSizeMode; }
            set { SpanGrid.RowHeadersWidthSizeMode = value; }
        }
        /// <summary>
        /// 获取一个集合，该集合包含DataGridView 控件中的所有行。
        /// </summary>
        [Description("获取一个集合，该集合包含DataGridView 控件中的所有行。")]
        [Browsable(false)]
        public DataGridViewRowCollection Rows
        {
            get { return SpanGrid.Rows; }
        }
        /// <summary>
        /// 获取或设置应用于DataGridView 的行单元格的默认样式。
        /// </summary>
        [Category("外观"), Description("获取或设置应用于DataGridView 的行单元格的默认样式。")]
        public DataGridViewCellStyle RowsDefaultCellStyle
        {
            get { return SpanGrid.RowsDefaultCellStyle; }
            set { SpanGrid.RowsDefaultCellStyle = value; }
        }
        /// <summary>
        /// 获取或设置应用于DataGridView 的行单元格的默认样式。
        /// </summary>
        [Category("外观"), Description("获取或设置应用于DataGridView 的行单元格的默认样式。")]
        public DataGridViewRow RowTemplate
        {
            // The StatisticsColumns setter takes the summary strip's height from
            // RowTemplate.Height. Set RowTemplate before StatisticsColumns if the strip should
            // match the new row height.
            get { return SpanGrid.RowTemplate; }
            set { SpanGrid.RowTemplate = value; }
        }
        /// <summary>
        /// 获取用户选定的单元格的集合。
        /// </summary>
        [Description("获取用户选定的单元格的集合。")]
        [Browsable(false)]
        public DataGridViewSelectedCellCollection SelectedCells
        {
            // This and the two selection collections below are the grid's live collections. Their
            // contents follow the grid's selection and SelectionMode.
            get { return SpanGrid.SelectedCells; }
        }
        /// <summary>
        /// 获取用户选定的列的集合。
        /// </summary>
        [Description("获取用户选定的列的集合。")]
        [Browsable(false)]
        public DataGridViewSelectedColumnCollection SelectedColumns
        {
            get { return SpanGrid.SelectedColumns; }
        }
        /// <summary>
        /// 获取用户选定的行的集合。
        /// </summary>
        [Description("获取用户选定的行的集合。")]
        [Browsable(false)]
        public DataGridViewSelectedRowCollection SelectedRows
        {
            get { return SpanGrid.SelectedRows; }
        }
        /// <summary>
        /// 获取或设置一个值，该值指示如何选择DataGridView 的单元格。
        /// </summary>
        [Category("行为"), Description("获取或设置一个值，该值指示如何选择DataGridView 的单元格。")]
        [DefaultValue(DataGridViewSelectionMode.RowHeaderSelect)]
        public DataGridViewSelectionMode SelectionMode
        {
            // Decides whether clicks select cells, rows or columns in the grid, and so which of
            // the selection collections above fill.
            get { return SpanGrid.SelectionMode; }
            set { SpanGrid.SelectionMode = value; }
        }
        /// <summary>
        /// 获取或设置一个值，该值指示是否显示单元格错误。
        /// </summary>
        [DefaultValue(true)]
        [Category("外观"), Description("获取或设置一个值，该值指示是否显示单元格错误。")]
        public bool ShowCellErrors
        {
            get { return SpanGrid.ShowCellErrors; }
            set { SpanGrid.ShowCellErrors = value; }
        }
        /// <summary>
        /// 获取或设置一个值，该值指示当鼠标指针停留在单元格上时，工具提示是否自动显示。
        /// </summary>
        [Category("外观"), Description("当鼠标指针停留在单元格上时，是否显示工具提示。")]
        [DefaultValue(true)]
        public bool ShowCellToolTips
        {
            get { return SpanGrid.ShowCellToolTips; }
            set { SpanGrid.ShowCellToolTips = value; }
        }
        /// <summary>
        /// 获取或设置一个值，该值指示编辑标志符号是否在所编辑的单元格的行标题中可见。
        /// </summary>
        [DefaultValue(true)]
        [Category("外观"), Description("编辑标志符号是否在所编辑的单元格的行标题中可见。")]
        public bool ShowEditingIcon
        {
            get { return SpanGrid.ShowEditingIcon; }
            set { SpanGrid.ShowEditingIcon = value; }
        }
        /// <summary>
        /// 获取或设置一个值，该值指示如果包含数据输入错误的每一行的行标题是否显示错误标志符号。
        /// </summary>
        [DefaultValue(true)]
        [Category("外观"), Description("行标题是否为包含数据输入错误的每一行显示错误标志符号。")]
        public bool ShowRowErrors
        {
            get { return SpanGrid.ShowRowErrors; }
            set { SpanGrid.ShowRowErrors = value; }
        }

        /// <summary>
        /// 获取DataGridView内容的当前排序所依据的列。
        /// </summary>
        [Description("获取DataGridView内容的当前排序所依据的列。")]
        [Browsable(false)]
        public DataGridViewColumn SortedColumn
        {
            // Null while the grid is not sorted by any column.
            get { return SpanGrid.SortedColumn; }
        }
        /// <summary>
        /// 获取一个值，该值指示是按升序或降序对DataGridView 控件中的项进行排序，还是不排序。
        /// </summary>
        [Description("获取一个值，该值指示是按升序或降序对DataGridView 控件中的项进行排序，还是不排序。")]
        [Browsable(false)]
        public SortOrder SortOrder
        {
            // SortOrder.None while the grid is unsorted, matching a null SortedColumn.
            get { return SpanGrid.SortOrder; }
        }
        /// <summary>
        /// 获取或设置位于DataGridView控件左上角的标题单元格。
        /// </summary>
        [Description("获取或设置位于DataGridView控件左上角的标题单元格。")]
        [Browsable(false)]
        public DataGridViewHeaderCell TopLeftHeaderCell
        {
            // The header cell is the grid's own, at the corner where the row-header column and the
            // column-header row meet.
            get { return SpanGrid.TopLeftHeaderCell; }
            set { SpanGrid.TopLeftHeaderCell = value; }
        }
        /// <summary>
        /// 获取控件垂直滚动的像素数。
        /// </summary>
        [Description("获取控件垂直滚动的像素数。")]
        [Browsable(false)]
        public int VerticalScrollingOffset
        {
            // Read-only here, unlike HorizontalScrollingOffset.
            get { return SpanGrid.VerticalScrollingOffset; }
        }
        /// <summary>
        /// 获取或设置位于具有指定索引的行和列的交叉点处的单元格。
        /// </summary>
        [Description("获取或设置位于具有指定索引的行和列的交叉点处的单元格。")]
        [Browsable(false)]
        public DataGridViewCell this[int columnIndex, int rowIndex]
        {
            // The column comes first, as in DataGridView. For example, this[2, 5] is the cell in
            // column 2 of row 5, taken from the grid.
            get { return SpanGrid[columnIndex, rowIndex]; }
            set { SpanGrid[columnIndex, rowIndex] = value; }
        }
        /// <summary>
        /// 获取或设置位于具有指定索引的行和具有指定名称的列的交叉点处的单元格。
        /// </summary>
        [Description("获取或设置位于具有指定索引的行和具有指定名称的列的交叉点处的单元格。")]
        [Browsable(false)]
        public DataGridViewCell this[string columnName, int rowIndex]
        {
            // The column is found by its Name on the grid's columns; the row is still given by
            // index.
            get { return SpanGrid[columnName, rowIndex]; }
            set { SpanGrid[columnName, rowIndex] = value; }
        }
        #endregion

        #region 代理DataGridView事件

        /// <summary>
        /// 当DataGridView底部统计行的值更改时发生
        /// </summary>
        [Category("数据"), Description("当DataGridView底部统计行的值更改时发生")]
        public event EventHandler StatisticsChanged;
        /// <summary>
        /// 在为选定的单元格启动编辑模式时发生
        /// </summary>
        [Category("数据"), Description("在为选定的单元格启动编辑模式时发生")]
        public new event DataGridViewCellCancelEventHandler CellBeginEdit;
        /// <summary>
        /// 在用户双击单元格中的任何位置时发生
        /// </summary>
        [Category("鼠标"), Description("在用户双击单元格中的任何位置时发生")]
        public new event DataGridViewCellEventHandler CellDoubleClick;
        /// <summary>
        /// 在为当前选定的单元格停止编辑模式时发生
        /// </summary>
        [Category("数据"), Description("在为当前选定的单元格停止编辑模式时发生")]
        public new event DataGridViewCellEventHandler CellEndEdit;
        /// <summary>
        /// 在当前单元格更改或者该控件接收到输入焦点时发生
        /// </summary>
        [Category("焦点"), Description("在当前单元格更改或者该控件接收到输入焦点时发生")]
        public new event DataGridViewCellEventHandler CellEnter;
        /// <summary>
        /// 在单元格的内容需要设置格式以便于显示时发生
        /// </summary>
        [Category("显示"), Description("在单元格的内容需要设置格式以便于显示时发生")]
        public new event DataGridViewCellFormattingEventHandler CellFormatting;
        /// <summary>
        /// 在单元格失去输入焦点因而不再是当前单元格时发生
        /// </summary>
        [Category("焦点"), Description("在单元格失去输入焦点因而不再是当前单元格时发生")]
        public new event DataGridViewCellEventHandler CellLeave;
        /// <summary>
        /// 在单元格的任何部分被单击时发生
        /// </summary>
        [Category("鼠标"), Description("在单元格的任何部分被单击时发生")]
        public new event DataGridViewCellEventHandler CellClick;
        /// <summary>
        /// 在单元格中的内容被单击时发生
        /// </summary>
        [Category("鼠标"), Description("在单元格中的内容被单击时发生")]
        public new event DataGridViewCellEventHandler CellContentClick;
        /// <summary>
        /// 在用户双击单元格的内容时发生
        /// </summary>
        [Category("鼠标"), Description("在用户双击单元格的内容时发生")]
        public new event DataGridViewCellEventHandler CellContentDoubleClick;
        /// <summary>
        /// 在鼠标指针进入单元格时发生
        /// </summary>
        [Category("鼠标"), Description("在鼠标指针进入单元格时发生")]
        public new event DataGridViewCellEventHandler CellMouseEnter;
        /// <summary>
        /// 在鼠标指针离开单元格时发生
        /// </summary>
        [Category("鼠标"), Description("在鼠标指针离开单元格时发生")]
        public new event DataGridViewCellEventHandler CellMouseLeave;
        /// <summary>
        /// 在鼠标指针移到DataGridView 控件上时发生
        /// </summary>
        [Category("鼠标"), Description("在鼠标指针移到DataGridView 控件上时发生")]
        public new event DataGridViewCellMouseEventHandler CellMouseMove;
        /// <summary>
        /// 在单元格值已修改的情况下，当单元格退出编辑模式时发生
        /// </summary>
        [Category("显示"), Description("在单元格值已修改的情况下，当单元格退出编辑模式时发生")]
        public new event DataGridViewCellParsingEventHandler CellParsing;
        /// <summary>
        /// 在需要单元格的快捷菜单时发生
        /// </summary>
        [Category("行为"), Description("在需要单元格的快捷菜单时发生")]
        public new event DataGridViewCellContextMenuStripNeededEventHandler CellContextMenuStripNeeded;
        /// <summary>
        /// 在单元格的状态更改时（例如，当单元格失去或获得焦点时）发生
        /// </summary>
        [Category("行为"), Description("在单元格的状态更改时（例如，当单元格失去或获得焦点时）发生")]
        public new event DataGridViewCellStateChangedEventHandler CellStateChanged;
        /// <summary>
        /// 在需要单元格的工具提示文本时发生
        /// </summary>
        [Category("行为"), Description("在需要单元格的工具提示文本时发生")]
        public new event DataGridViewCellToolTipTextNeededEventHandler CellToolTipTextNeeded;
        /// <summary>
        /// 当用户在行标题边界内单击时发生
        /// </summary>
        [Category("鼠标"), Description("当用户在行标题边界内单击时发生")]
        public new event DataGridViewCellMouseEventHandler RowHeaderMouseClick;
        /// <summary>
        /// 在双击行标题时发生
        /// </summary>
        [Category("鼠标"), Description("在双击行标题时发生")]
        public new event DataGridViewCellMouseEventHandler RowHeaderMouseDoubleClick;
        /// <summary>
        /// 在用户单击列标题时发生
        /// </summary>
        [Category("鼠标"), Description("在用户单击列标题时发生")]
        public new event DataGridViewCellMouseEventHandler ColumnHeaderMouseClick;
        /// <summary>
        /// 在双击列标题时发生
        /// </summary>
        [Category("鼠标"), Description("在双击列标题时发生")]
        public new event DataGridViewCellMouseEventHandler ColumnHeaderMouseDoubleClick;
        /// <summary>
        /// 在用户用鼠标单击单元格中的任何位置时发生
        /// </summary>
        [Category("鼠标"), Description("在用户用鼠标单击单元格中的任何位置时发生")]
        public new event DataGridViewCellMouseEventHandler CellMouseClick;
        /// <summary>
        /// 在双击DataGridView 中的单元格时发生
        /// </summary>
        [Category("鼠标"), Description("在双击DataGridView 中的单元格时发生")]
        public new event DataGridViewCellMouseEventHandler CellMouseDoubleClick;
        /// <summary>
        /// 当鼠标指针位于单元格的边界内时，在用户按鼠标按钮时发生
        /// </summary>
        [Category("鼠标"), Description("当鼠标指针位于单元格的边界内时，在用户按鼠标按钮时发生")]
        public new event DataGridViewCellMouseEventHandler CellMouseDown;
        /// <summary>
        /// 当鼠标指针停留在单元格上时，在用户松开鼠标按钮时发生
        /// </summary>
        [Category("鼠标"), Description("当鼠标指针停留在单元格上时，在用户松开鼠标按钮时发生")]
        public new event DataGridViewCellMouseEventHandler CellMouseUp;
        /// <summary>
        /// 在单元格需要绘制时发生
        /// </summary>
        [Category("显示"), Description("在单元格需要绘制时发生")]
        public new event DataGridViewCellPaintingEventHandler CellPainting;
        /// <summary>
        /// 在单元格完成验证后发生
        /// </summary>
        [Category("焦点"), Description("在单元格完成验证后发生")]
        public new event DataGridViewCellEventHandler CellValidated;
        /// <summary>
        /// 在单元格失去输入焦点时发生，并启用内容验证功能
        /// </summary>
        [Category("焦点"), Description("在单元格失去输入焦点时发生，并启用内容验证功能")]
        public new event DataGridViewCellValidatingEventHandler CellValidating;
        /// <summary>
        /// 在单元格的值更改时发生
        /// </summary>
        [Category("操作"), Description("在单元格的值更改时发生")]
        public new event DataGridViewCellEventHandler CellValueChanged;
        /// <summary>
        /// 当列的DataGridViewColumn.Width 属性值更改时发生
        /// </summary>
        [Category("操作"), Description(" 当列的DataGridViewColumn.Width 属性值更改时发生")]
        public new event DataGridViewColumnEventHandler ColumnWidthChanged;
        /// <summary>
        /// 当DataGridView.CurrentCell 属性更改时发生
        /// </summary>
        [Category("操作"), Description("当DataGridView.CurrentCell 属性更改时发生")]
        public new event EventHandler CurrentCellChanged;
        /// <summary>
        /// 当添加列时发生
        /// </summary>
        [Category("操作"), Description("当添加列时发生")]
        public new event DataGridViewColumnEventHandler ColumnAdded;
        /// <summary>
        /// 当移除列时发生
        /// </summary>
        [Category("操作"), Description("当移除列时发生")]
        public new event DataGridViewColumnEventHandler ColumnRemoved;
        /// <summary>
        /// 当列的状态更改（例如，获得或失去焦点）时发生
        /// </summary>
        [Category("行为"), Description(" 当列的状态更改（例如，获得或失去焦点）时发生")]
        public new event DataGridViewColumnStateChangedEventHandler ColumnStateChanged;
        /// <summary>
        /// 在数据绑定操作完成之后发生
        /// </summary>
        [Category("数据"), Description("在数据绑定操作完成之后发生")]
        public new event DataGridViewBindingCompleteEventHandler DataBindingComplete;
        /// <summary>
        /// 当外部数据分析或验证操作引发异常时，或者当尝试将数据提交到数据源失败时
        /// </summary>
        [Category("数据"), Description("当外部数据分析或验证操作引发异常时，或者当尝试将数据提交到数据源失败时")]
        public new event DataGridViewDataErrorEventHandler DataError;
        /// <summary>
        /// 当DataGridView.DataMember 属性的值更改时发生
        /// </summary>
        [Category("数据"), Description("当DataGridView.DataMember 属性的值更改时发生")]
        public new event EventHandler DataMemberChanged;
        /// <summary>
        /// 当DataGridView.DataSource 属性的值更改时发生
        /// </summary>
        [Category("数据"), Description("当DataGridView.DataSource 属性的值更改时发生")]
        public new event EventHandler DataSourceChanged;
        /// <summary>
        /// 显示用于编辑单元格的控件时发生
        /// </summary>
        [Category("操作"), Description("显示用于编辑单元格的控件时发生")]
        public new event DataGridViewEditingControlShowingEventHandler EditingControlShowing;
        /// <summary>
        /// These five hide the Control events of the same names and carry no designer attributes.
        /// The constructor raises them from the grid's focus and keyboard events, so they report
        /// activity inside the grid, not on the wrapper's own window.
        /// </summary>
        public new event EventHandler Enter;
        public new event EventHandler Leave;
        public new event KeyEventHandler KeyDown;
        public new event KeyPressEventHandler KeyPress;
        public new event KeyEventHandler KeyUp;
        /// <summary>
        /// 在某一行接收到输入焦点并变成当前行时发生。
        /// </summary>
        [Category("焦点"), Description("在某一行接收到输入焦点并变成当前行时发生。")]
        public new event DataGridViewCellEventHandler RowEnter;
        /// <summary>
        /// 当行的DataGridViewRow.Height 属性值更改时发生。
        /// </summary>
        [Category("操作"), Description("当行的DataGridViewRow.Height 属性值更改时发生。")]
        public new event DataGridViewRowEventHandler RowHeightChanged;
        /// <summary>
        /// 在行失去输入焦点因而不再是当前行时发生。
        /// </summary>
        [Category("焦点"), Description("在行失去输入焦点因而不再是当前行时发生。")]
        public new event DataGridViewCellEventHandler RowLeave;
        /// <summary>
        /// 在绘制DataGridViewRow 后发生。
        /// </summary>
        [Category("显示"), Description("在绘制DataGridViewRow 后发生。")]
        public new event DataGridViewRowPostPaintEventHandler RowPostPaint;
        /// <summary>
        /// 在绘制DataGridViewRow 之前发生。
        /// </summary>
        [Category("显示"), Description("在绘制DataGridViewRow 之前发生。")]
        public new event DataGridViewRowPrePaintEventHandler RowPrePaint;
        /// <summary>
        /// 在行完成验证后发生。
        /// </summary>
        [Category("焦点"), Description("在行完成验证后发生。")]
        public new event DataGridViewCellEventHandler RowValidated;
        /// <summary>
        /// 在验证行时发生。
        /// </summary>
        [Category("焦点"), Description("在验证行时发生。")]
        public new event DataGridViewCellCancelEventHandler RowValidating;
        /// <summary>
        /// 在向DataGridView中添加新行之后发生。
        /// </summary>
        [Category("操作"), Description("在向DataGridView中添加新行之后发生。")]
        public new event DataGridViewRowsAddedEventHandler RowsAdded;
        /// <summary>
        /// 在从DataGridView中删除一行或多行时发生。
        /// </summary>
        [Category("操作"), Description("在从DataGridView中删除一行或多行时发生。")]
        public new event DataGridViewRowsRemovedEventHandler RowsRemoved;
        /// <summary>
        /// 在行的状态更改（例如，失去或获得输入焦点）时发生。
        /// </summary>
        [Category("行为"), Description("在行的状态更改（例如，失去或获得输入焦点）时发生。")]
        public new event DataGridViewRowStateChangedEventHandler RowStateChanged;
        /// <summary>
        /// 在用户滚动控件内容时发生。
        /// </summary>
        [Category("操作"), Description("在用户滚动控件内容时发生。")]
        public new event ScrollEventHandler Scroll;
        /// <summary>
        /// 在当前选择出现更改时发生。
        /// </summary>
        [Category("操作"), Description("在当前选择出现更改时发生。")]
        public new event EventHandler SelectionChanged;
        /// <summary>
        /// 在用户完成向DataGridView 控件中添加行时发生。
        /// </summary>
        [Category("操作"), Description("在用户完成向DataGridView 控件中添加行时发生。")]
        public new event DataGridViewRowEventHandler UserAddedRow;
        /// <summary>
        /// 在用户完成从DataGridView 控件中删除行时发生。
        /// </summary>
        [Category("操作"), Description("在用户完成从DataGridView 控件中删除行时发生。")]
        public new event DataGridViewRowEventHandler UserDeletedRow;
        /// <summary>
        /// 在用户从DataGridView 控件中删除行时发生。
        /// </summary>
        [Category("操作"), Description("在用户从DataGridView 控件中删除行时发生。")]
        public new event DataGridViewRowCancelEventHandler UserDeletingRow;
        #endregion

        #region 代理用到的事件
        internal EventHandler StatisticsChangedHandler;
        internal DataGridViewCellCancelEventHandler CellBeginEditHandler;
        internal DataGridViewCellEventHandler CellDoubleClickHandler;
        internal DataGridViewCellEventHandler CellEndEditHandler;
        internal DataGridViewCellEventHandler CellEnterHandler;
        internal DataGridViewCellFormattingEventHandler CellFormattingHandler;
        internal DataGridViewCellEventHandler CellLeaveHandler;
        internal DataGridViewCellEventHandler CellClickHandler;
        internal DataGridViewCellEventHandler CellContentClickHandler;
        internal DataGridViewCellEventHandler CellContentDoubleClickHandler;
        internal DataGridViewCellEventHandler CellMouseEnterHandler;
        internal DataGridViewCellEventHandler CellMouseLeaveHandler;
        internal DataGridViewCellMouseEventHandler CellMouseMoveHandler;
        internal DataGridViewCellParsingEventHandler CellParsingHandler;
        internal DataGridViewCellContextMenuStripNeededEventHandler CellContextMenuStripNeededHandler;
        internal DataGridViewCellStateChangedEventHandler CellStateChangedHandler;
        internal DataGridViewCellToolTipTextNeededEventHandler CellToolTipTextNeededHandler;
        internal DataGridViewCellMouseEventHandler RowHeaderMouseClickHandler;
        internal DataGridViewCellMouseEventHandler RowHeaderMouseDoubleClickHandler;
        internal DataGridViewCellMouseEventHandler ColumnHeaderMouseClickHandler;
        internal DataGridViewCellMouseEventHandler ColumnHeaderMouseDoubleClickHandler;
        internal DataGridViewCellMouseEventHandler CellMouseClickHandler;
        internal DataGridViewCellMouseEventHandler CellMouseDoubleClickHandler;
        internal DataGridViewCellMouseEventHandler CellMouseDownHandler;
        internal DataGridViewCellMouseEventHandler CellMouseUpHandler;
        internal DataGridViewCellPaintingEventHandler CellPaintingHandler;
        internal DataGridViewCellEventHandler CellValidatedHandler;
        internal DataGridViewCellValidatingEventHandler CellValidatingHandler;
        internal DataGridViewCellEventHandler CellValueChangedHandler;
        internal DataGridViewColumnEventHandler ColumnWidthChangedHandler;
        internal EventHandler CurrentCellChangedHandler;
        internal DataGridViewColumnEventHandler ColumnAddedHandler;
        internal DataGridViewColumnEventHandler ColumnRemovedHandler;
        internal DataGridViewColumnStateChangedEventHandler ColumnStateChangedHandler;
        internal DataGridViewBindingCompleteEventHandler DataBindingCompleteHandler;
        internal DataGridViewDataErrorEventHandler DataErrorHandler;
        internal EventHandler DataMemberChangedHandler;
        internal EventHandler DataSourceChangedHandler;
        internal DataGridViewEditingControlShowingEventHandler EditingControlShowingHandler;
        internal EventHandler EnterHandler;
        internal EventHandler LeaveHandler;
        internal KeyEventHandler KeyDownHandler;
        internal KeyPressEventHandler KeyPressHandler;
        internal KeyEventHandler KeyUpHandler;
        internal DataGridViewCellEventHandler RowEnterHandler;
        internal DataGridViewRowEventHandler RowHeightChangedHandler;
        internal DataGridViewCellEventHandler RowLeaveHandler;
        internal DataGridViewRowPostPaintEventHandler RowPostPaintHandler;
        internal DataGridViewRowPrePaintEventHandler RowPrePaintHandler;
        internal DataGridViewCellEventHandler RowValidatedHandler;
        internal DataGridViewCellCancelEventHandler RowValidatingHandler;
        internal DataGridViewRowsAddedEventHandler RowsAddedHandler;
        internal DataGridViewRowsRemovedEventHandler RowsRemovedHandler;
        internal DataGridViewRowStateChangedEventHandler RowStateChangedHandler;
        internal ScrollEventHandler ScrollHandler;
        internal EventHandler SelectionChangedHandler;
        internal DataGridViewRowEventHandler UserAddedRowHandler;
        internal DataGridViewRowEventHandler UserDeletedRowHandler;
        internal DataGridViewRowCancelEventHandler UserDeletingRowHandler;
        #endregion

        #region 代理用到的字段
        internal readonly int[] MergedColumnIndexes = null;
        internal readonly NDataGridView.SpanInfo[] HeaderSpanInfos = null;
        internal readonly DataGridViewCellStyle AlternatingStyleCache = new DataGridViewCellStyle();
        internal readonly DataGridViewCellStyle ColumnHeaderStyleCache = new DataGridViewCellStyle();
        internal readonly DataGridViewCellStyle DefaultStyleCache = new DataGridViewCellStyle();
        internal readonly DataGridViewCellStyle RowHeaderStyleCache = new DataGridViewCellStyle();
        internal readonly DataGridViewCellStyle RowsStyleCache = new DataGridViewCellStyle();
        internal readonly DataGridViewHeaderCell TopLeftHeaderCache = null;
        internal readonly DataGridViewRow TemplateRowCache = null;
        internal int[] StatisticsColumnCache = null;
        internal int FrozenRowLimit = 0;
        internal int FrozenColumnLimit = 0;
        internal BorderStyle BorderStyleCache = BorderStyle.FixedSingle;
        #endregion

        #region 代理用到的控件
        internal IContainer ComponentContainer;
        /// <summary>
        /// Assigned once in the constructor. All proxy members and forwarding lambdas read it, so
        /// replacing it later would leave the old grid's subscriptions in place.
        /// </summary>
        internal NDataGridView SpanGrid;
        /// <summary>
        /// The bottom strip whose only content is what PaintStatisticsRow draws. The constructor
        /// creates it hidden, and the StatisticsColumns setter sets its Visible flag and Height.
        /// </summary>
        internal Panel StatisticsBar;
        internal DataGridView InnerGrid;
        internal VScrollBar VerticalScrollBar;
        #endregion
    }
}
