/*
 * Helpers for Windows Forms screens. The three CriaGrid overloads each append one data-bound
 * column to a DataGridView, all through the bool overload, which picks a text or check box column.
 * setLista binds a control property to a BindingSource member. The ref parameters are only read,
 * never reassigned.
 */
using System.Windows.Forms;

namespace ClassGenerica
{
    public class RotinasFormWindows
    {
        /// <summary>Adds a column bound to sDataProperty.</summary>
        public void CriaGrid<T>(ref T dtg, string sHeader, string sDataProperty, int iWidth) where T : DataGridView
        {
            CriaGrid(ref dtg, sHeader, sDataProperty, iWidth, true);
        }

        public void CriaGrid<T>(ref T dtg, string sHeader, string sDataProperty, int iWidth, DataGridViewContentAlignment aAlinha) where T : DataGridView
        {
            CriaGrid(ref dtg, sHeader, sDataProperty, iWidth, true);
            // The column just added is the last one in the collection, so that is the one whose
            // cell style gets the alignment.
            dtg.Columns[dtg.Columns.Count - 1].DefaultCellStyle.Alignment = aAlinha;
        }

        /// <summary>bTexto false makes a check box column (boolean fields).</summary>
        public void CriaGrid<T>(ref T dtg, string sHeader, string sDataProperty, int iWidth, bool bTexto) where T : DataGridView
        {
            DataGridViewColumn col = bTexto ? (DataGridViewColumn)new DataGridViewTextBoxColumn() : new DataGridViewCheckBoxColumn();
            col.HeaderText = sHeader;
            col.DataPropertyName = sDataProperty;
            col.Width = iWidth;
            dtg.Columns.Add(col);
        }

        /// <summary>Binds ctl.sProperty to sMember of bds, replacing an earlier binding of that property.</summary>
        public void setLista<T>(ref T ctl, string sProperty, ref BindingSource bds, string sMember) where T : Control
        {
            // The old binding is removed first because the bindings collection does not accept a
            // second binding for the same property.
            Binding b = ctl.DataBindings[sProperty];
            if (b != null) ctl.DataBindings.Remove(b);
            ctl.DataBindings.Add(sProperty, bds, sMember);
        }
    }

    public class RotinaGenerica
    {
    }
}
