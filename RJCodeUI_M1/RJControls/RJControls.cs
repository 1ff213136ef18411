/*
 * Extends WinForms controls with styling properties (borders, colors, icons, style enums) that
 * only store their values, since no code here reads them to draw or lay anything out. The only
 * properties with behavior are Check and Texts, which forward to the base Checked and Text.
 * RJChart adds nothing to Chart, so it draws however the Chart in use draws.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;

namespace RJCodeUI_M1.RJControls
{
    /// <summary>
    /// Solid or Glass is only stored in each control's Style property; nothing here changes
    /// appearance by it.
    /// </summary>
    public enum ControlStyle { Solid, Glass }
    public enum LabelStyle { Normal, Subtitle }
    public enum ButtonDesign { Confirm }

    public class RJPanel : Panel
    {
        public int BorderRadius { get; set; }
        public bool Customizable { get; set; }
    }

    public class RJCheckBox : CheckBox
    {
        public Color BorderColor { get; set; }
        public int BorderSize { get; set; }
        public Color IconColor { get; set; }
        public bool Customizable { get; set; }
        public ControlStyle Style { get; set; }

        /// <summary>
        /// Alias of Checked, so setting a different value raises CheckedChanged just as Checked
        /// does.
        /// </summary>
        public bool Check
        {
            get { return Checked; }
            set { Checked = value; }
        }
    }

    public class RJLabel : Label
    {
        public bool LinkLabel { get; set; }
        public LabelStyle Style { get; set; }
    }

    public class RJButton : Button
    {
        public Color BorderColor { get; set; }
        public int BorderRadius { get; set; }
        public int BorderSize { get; set; }
        public ButtonDesign Design { get; set; }
        /// <summary>
        /// The icon settings are stored only; no icon is painted by this class.
        /// </summary>
        public FontAwesome.Sharp.IconChar IconChar { get; set; }
        public Color IconColor { get; set; }
        public FontAwesome.Sharp.IconFont IconFont { get; set; }
        public int IconSize { get; set; }
        public ControlStyle Style { get; set; }
    }

    public class RJComboBox : ComboBox
    {
        public Color BorderColor { get; set; }
        public int BorderRadius { get; set; }
        public int BorderSize { get; set; }
        public bool Customizable { get; set; }
        public Color DropDownBackColor { get; set; }
        public Color DropDownTextColor { get; set; }
        public Color IconColor { get; set; }
        public ControlStyle Style { get; set; }

        /// <summary>
        /// Alias of Text, so it behaves exactly like Text for every DropDownStyle, including
        /// raising TextChanged.
        /// </summary>
        public string Texts
        {
            get { return Text; }
            set { Text = value; }
        }
    }

    public class RJDatePicker : DateTimePicker
    {
        public Color BorderColor { get; set; }
        public int BorderRadius { get; set; }
        public int BorderSize { get; set; }
        public bool Customizable { get; set; }
        public Color IconColor { get; set; }
        public ControlStyle Style { get; set; }
    }

    public class RJImageColorOverlay : Panel
    {
        public int BorderRadius { get; set; }
        public bool Customizable { get; set; }
        public Image Image { get; set; }
        public ImageLayout ImageMode { get; set; }
        /// <summary>
        /// Stored as given, with no range check.
        /// </summary>
        public int Opacity { get; set; }
        public Color OverlayColor { get; set; }
    }

    /// <summary>
    /// Inherits all rendering and members from Chart unchanged.
    /// </summary>
    public class RJChart : Chart
    {
    }

    public class RJRadioButton : RadioButton
    {
        public Color CheckedColor { get; set; }
        public Color UnCheckedColor { get; set; }
        public bool Customizable { get; set; }
    }

    /// <summary>
    /// These properties are separate from the grid's own style objects: setting RowsColor or
    /// ColumnHeaderFont does not change DefaultCellStyle or ColumnHeadersDefaultCellStyle, so real
    /// styling must go through the base properties.
    /// </summary>
    public class RJDataGridView : DataGridView
    {
        public Color AlternatingRowsColor { get; set; }
        public bool AlternatingRowsColorApply { get; set; }
        public int BorderRadius { get; set; }
        public Color ColumnHeaderColor { get; set; }
        public Font ColumnHeaderFont { get; set; }
        public int ColumnHeaderHeight { get; set; }
        public Color ColumnHeaderTextColor { get; set; }
        /// <summary>
        /// Independent of AutoSizeColumnsMode, which still controls column sizing.
        /// </summary>
        public DataGridViewAutoSizeColumnsMode ColumnsMode { get; set; }
        public bool Customizable { get; set; }
        public Color DgvBackColor { get; set; }
        public Color RowHeaderColor { get; set; }
        /// <summary>
        /// Independent of RowTemplate.Height, which still sets the height of new rows.
        /// </summary>
        public int RowHeight { get; set; }
        public Color RowsColor { get; set; }
        public Color RowsTextColor { get; set; }
        public Color SelectionBackColor { get; set; }
        public Color SelectionTextColor { get; set; }
    }
}
