// Stand-in for Telerik's WinForms controls (Telerik.WinControls.UI, Telerik.WinControls.Enumerations):
// the grid, columns, text box, button and radio button the forms use, built on Windows Forms'
// DataGridView, TextBox, Button and RadioButton.
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace Telerik.WinControls.Enumerations
{
    public enum ToggleState
    {
        Off,
        On,
        Indeterminate
    }
}

namespace Telerik.WinControls.UI
{
    using Telerik.WinControls.Enumerations;

    public enum ScrollState
    {
        AutoHide,
        AlwaysHide,
        AlwaysShow
    }

    public enum GridViewSelectionMode
    {
        FullRowSelect,
        CellSelect
    }

    /// <summary>Kept only as the value of ViewDefinition.</summary>
    public class TableViewDefinition
    {
    }

    /// <summary>A grid: a DataGridView with rows, columns and the current row reached as the forms expect.</summary>
    public class RadGridView : DataGridView
    {
        public RadGridView()
        {
            MasterTemplate = new GridViewTemplate(this);
            Rows = new GridViewRowCollection(base.Rows);
            SelectionMode = DataGridViewSelectionMode.FullRowSelect;
        }

        public GridViewTemplate MasterTemplate { get; }

        public new GridViewColumnCollection Columns => MasterTemplate.Columns;

        public new GridViewRowCollection Rows { get; }

        public new List<GridViewRowInfo> SelectedRows => base.SelectedRows.Cast<DataGridViewRow>().Select(r => new GridViewRowInfo(r)).ToList();

        /// <summary>The current row; setting null leaves no row current or selected.</summary>
        public new GridViewRowInfo CurrentRow
        {
            // Each read wraps the row in a new GridViewRowInfo, which does not override Equals, so
            // two reads of the same row compare unequal. Telerik keeps one GridViewRowInfo per
            // row, so there such comparisons hold.
            get => base.CurrentRow == null ? null : new GridViewRowInfo(base.CurrentRow);
            set
            {
                if (value != null)
                {
                    value.IsCurrent = true;
                    return;
                }
                CurrentCell = null;
                ClearSelection();
            }
        }

        public bool AutoSizeRows
        {
            get => AutoSizeRowsMode != DataGridViewAutoSizeRowsMode.None;
            set => AutoSizeRowsMode = value ? DataGridViewAutoSizeRowsMode.AllCells : DataGridViewAutoSizeRowsMode.None;
        }

        public bool ShowItemToolTips
        {
            get => ShowCellToolTips;
            set => ShowCellToolTips = value;
        }

        /// <summary>
        /// This is only stored, so no group panel is drawn and rows cannot be grouped by dragging.
        /// Telerik's RadGridView shows a grouping panel above the grid when this is true.
        /// </summary>
        public bool ShowGroupPanel { get; set; }

        public bool ShowGroupPanelScrollbars { get; set; }

        // A check is committed as soon as it is clicked; other edits are committed when the cell
        // or the grid is left.
        protected override void OnCellContentClick(DataGridViewCellEventArgs e)
        {
            base.OnCellContentClick(e);
            if (CurrentCell is DataGridViewCheckBoxCell)
            {
                CommitEdit(DataGridViewDataErrorContexts.Commit);
            }
        }
    }

    /// <summary>The grid's settings as the designers set them; those that only change the look are kept and not acted on.</summary>
    public class GridViewTemplate : ISupportInitialize
    {
        private readonly RadGridView grid;
        private ScrollState horizontalScrollState;
        private ScrollState verticalScrollState;

        internal GridViewTemplate(RadGridView grid)
        {
            this.grid = grid;
            Columns = new GridViewColumnCollection(((DataGridView)grid).Columns);
        }

        public GridViewColumnCollection Columns { get; }

        public bool AllowAddNewRow
        {
            get => grid.AllowUserToAddRows;
            set => grid.AllowUserToAddRows = value;
        }

        public bool AllowDeleteRow
        {
            get => grid.AllowUserToDeleteRows;
            set => grid.AllowUserToDeleteRows = value;
        }

        public bool AllowColumnReorder
        {
            get => grid.AllowUserToOrderColumns;
            set => grid.AllowUserToOrderColumns = value;
        }

        public bool AllowColumnResize
        {
            get => grid.AllowUserToResizeColumns;
            set => grid.AllowUserToResizeColumns = value;
        }

        public bool AllowRowResize
        {
            get => grid.AllowUserToResizeRows;
            set => grid.AllowUserToResizeRows = value;
        }

        public bool AllowEditRow
        {
            get => grid.EditMode != DataGridViewEditMode.EditProgrammatically;
            set => grid.EditMode = value ? DataGridViewEditMode.EditOnKeystrokeOrF2 : DataGridViewEditMode.EditProgrammatically;
        }

        public bool ShowRowHeaderColumn
        {
            get => grid.RowHeadersVisible;
            set => grid.RowHeadersVisible = value;
        }

        public bool AutoGenerateColumns
        {
            get => grid.AutoGenerateColumns;
            set => grid.AutoGenerateColumns = value;
        }

        public GridViewSelectionMode SelectionMode
        {
            get => grid.SelectionMode == DataGridViewSelectionMode.CellSelect ? GridViewSelectionMode.CellSelect : GridViewSelectionMode.FullRowSelect;
            set => grid.SelectionMode = value == GridViewSelectionMode.CellSelect ? DataGridViewSelectionMode.CellSelect : DataGridViewSelectionMode.FullRowSelect;
        }

        public ScrollState HorizontalScrollState
        {
            get => horizontalScrollState;
            set
            {
                horizontalScrollState = value;
                SetScrollBars();
            }
        }

        public ScrollState VerticalScrollState
        {
            get => verticalScrollState;
            set
            {
                verticalScrollState = value;
                SetScrollBars();
            }
        }

        public bool AllowColumnChooser { get; set; }

        public bool AllowColumnHeaderContextMenu { get; set; }

        public bool AllowCellContextMenu { get; set; }

        public bool AllowRowHeaderContextMenu { get; set; }

        public bool AllowDragToGroup { get; set; }

        public bool AllowSearchRow { get; set; }

        public bool EnableGrouping { get; set; }

        public bool EnableSorting { get; set; }

        public bool ShowFilteringRow { get; set; }

        public TableViewDefinition ViewDefinition { get; set; }

        public void BeginInit()
        {
        }

        public void EndInit()
        {
        }

        private void SetScrollBars()
        {
            // AutoHide and AlwaysShow both allow a bar, and DataGridView draws an allowed bar only
            // when rows or columns overflow, so AlwaysShow acts like AutoHide here, unlike
            // Telerik, which always shows that bar. Example: horizontal AlwaysHide with vertical
            // AlwaysShow gives 0 | 2, which is ScrollBars.Vertical.
            grid.ScrollBars = (ScrollBars)((horizontalScrollState == ScrollState.AlwaysHide ? 0 : 1) | (verticalScrollState == ScrollState.AlwaysHide ? 0 : 2));
        }
    }

    public class GridViewColumnCollection
    {
        private readonly DataGridViewColumnCollection columns;

        internal GridViewColumnCollection(DataGridViewColumnCollection columns)
        {
            this.columns = columns;
        }

        public GridViewDataColumn this[int index] => (GridViewDataColumn)columns[index];

        public void Add(GridViewDataColumn column)
        {
            columns.Add(column);
        }

        public void AddRange(GridViewDataColumn[] columns)
        {
            this.columns.AddRange(columns);
        }
    }

    public class GridViewRowCollection
    {
        private readonly DataGridViewRowCollection rows;

        internal GridViewRowCollection(DataGridViewRowCollection rows)
        {
            this.rows = rows;
        }

        public int Count => rows.Count;

        public GridViewRowInfo this[int index] => new GridViewRowInfo(rows[index]);

        public int Add(params object[] values)
        {
            return rows.Add(values);
        }

        public void Clear()
        {
            rows.Clear();
        }
    }

    /// <summary>A row of a RadGridView.</summary>
    public class GridViewRowInfo
    {
        private readonly DataGridViewRow row;

        internal GridViewRowInfo(DataGridViewRow row)
        {
            this.row = row;
        }

        public DataGridViewCellCollection Cells => row.Cells;

        /// <summary>Whether this is the current row; setting true makes it the current and selected row.</summary>
        public bool IsCurrent
        {
            get => row.DataGridView.CurrentCell != null && row.DataGridView.CurrentCell.RowIndex == row.Index;
            set
            {
                if (value)
                {
                    row.DataGridView.CurrentCell = row.Cells[0];
                    row.Selected = true;
                }
            }
        }
    }

    /// <summary>The common base of the grid's columns.</summary>
    public class GridViewDataColumn : DataGridViewColumn
    {
        public GridViewDataColumn() : base(new TextCell())
        {
        }

        protected GridViewDataColumn(DataGridViewCell cellTemplate) : base(cellTemplate)
        {
        }

        public ContentAlignment TextAlignment
        {
            get => (ContentAlignment)DefaultCellStyle.Alignment;
            set => DefaultCellStyle.Alignment = (DataGridViewContentAlignment)value;
        }

        public ContentAlignment HeaderTextAlignment
        {
            get => (ContentAlignment)HeaderCell.Style.Alignment;
            set => HeaderCell.Style.Alignment = (DataGridViewContentAlignment)value;
        }

        public bool WrapText
        {
            get => DefaultCellStyle.WrapMode == DataGridViewTriState.True;
            set => DefaultCellStyle.WrapMode = value ? DataGridViewTriState.True : DataGridViewTriState.False;
        }
    }

    /// <summary>A text cell that the user cleared holds null.</summary>
    internal class TextCell : DataGridViewTextBoxCell
    {
        public override object ParseFormattedValue(object formattedValue, DataGridViewCellStyle cellStyle, TypeConverter formattedValueTypeConverter, TypeConverter valueTypeConverter)
        {
            return string.Empty.Equals(formattedValue) ? null : base.ParseFormattedValue(formattedValue, cellStyle, formattedValueTypeConverter, valueTypeConverter);
        }
    }

    public class GridViewTextBoxColumn : GridViewDataColumn
    {
    }

    /// <summary>A column of numbers; the cells hold what is added or typed.</summary>
    public class GridViewDecimalColumn : GridViewDataColumn
    {
        /// <summary>
        /// These three are only stored, so typed values are neither rounded to DecimalPlaces nor
        /// kept between Minimum and Maximum. Telerik's decimal column applies them through its spin
        /// editor.
        /// </summary>
        public int DecimalPlaces { get; set; }

        public decimal Minimum { get; set; }

        public decimal Maximum { get; set; }
    }

    /// <summary>A column of check boxes; each cell holds a bool.</summary>
    public class GridViewCheckBoxColumn : GridViewDataColumn
    {
        public GridViewCheckBoxColumn() : base(new DataGridViewCheckBoxCell())
        {
        }
    }

    public class RadTextBox : TextBox, ISupportInitialize
    {
        public void BeginInit()
        {
        }

        public void EndInit()
        {
        }
    }

    /// <summary>A button; it grows to fit its label, which Mono draws only when it fits.</summary>
    public class RadButton : Button, ISupportInitialize
    {
        public RadButton()
        {
            AutoSize = true;
        }

        public void BeginInit()
        {
        }

        public void EndInit()
        {
        }
    }

    /// <summary>A radio button; those on the same parent are one exclusive choice.</summary>
    public class RadRadioButton : RadioButton, ISupportInitialize
    {
        public bool IsChecked => Checked;

        public CheckState CheckState
        {
            get => Checked ? CheckState.Checked : CheckState.Unchecked;
            set => Checked = value == CheckState.Checked;
        }

        public ToggleState ToggleState
        {
            get => Checked ? ToggleState.On : ToggleState.Off;
            set => Checked = value == ToggleState.On;
        }

        public void BeginInit()
        {
        }

        public void EndInit()
        {
        }
    }
}
