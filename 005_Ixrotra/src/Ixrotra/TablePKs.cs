/*
 * Wraps a two-column DataGridView, with an editable P.K. column and a narrow read-only column, and
 * forwards its edit events, certain keys and its context-menu commands to a native parent window.
 * Each notification is the BEGINEDIT message, with a code in wParam and zero in lParam: 20 on
 * begin edit, 13 on end edit, 9 on cell enter, or one of the TBK_ constants. KeyDown records the
 * recognized key in teclaPulsada, and KeyPress then reads it to swallow the matching character.
 * editando holds the column being edited, or -1; Escape and MouseLeave use it to move the current
 * cell to the other column. Row headers are painted with zero-padded row numbers.
 */
using System;
using System.Collections.Generic;

namespace Ixrotra
{
    using System;
    using System.Collections.Generic;
    using System.Windows.Forms;
    using System.Drawing;
    using System.Runtime.InteropServices;

    public class TablePKs : UserControl
    {
// === class ===
public unsafe CWnd* Papa = null;

/// <summary>
/// Code of the key recognized by the latest KeyDown, or -1 when none; KeyPress uses it to decide
/// whether to suppress the character.
/// </summary>
public int teclaPulsada = -1;
/// <summary>
/// Column index of the cell in edit mode, set in CellBeginEdit and reset to -1 in CellEndEdit.
/// </summary>
public int editando = -1;

/// <summary>
/// Single message id shared by every notification; the parent tells them apart by wParam.
/// </summary>
private const uint BEGINEDIT = 2059;

/// <summary>
/// REGRESAR and EDITEND are only stored in teclaPulsada; the other codes are sent to the parent as
/// wParam.
/// </summary>
private const int TBK_SUPR = 1;
private const int TBK_INSERT = 2;
private const int TBK_CTRLADD = 3;
private const int TBK_REGRESAR = 10;
private const int TBK_EDITEND = 11;
private const int TBK_CTRLSUPR = 21;
private const int TBK_CTRLC = 22;
private const int TBK_SHIFT_UP = 23;
private const int TBK_SHIFT_DOWN = 24;
private const int TBK_PGUP = 25;
private const int TBK_PGDN = 26;
private const int TBK_END = 27;
private const int TBK_HOME = 28;
private const int TBK_CTRLEND = 29;

/// <summary>
/// Converts the handle to int before delegating to Module1.SendMessageW.
/// </summary>
private static int SendMessageW(IntPtr hWnd, uint Msg, uint wParam, int lParam) => Module1.SendMessageW((int)hWnd, Msg, wParam, lParam);

public TablePKs() {
    this.InitializeComponent();
}

/////////////////////////////////////////////////////////////////////////////////
// IMPLEMENTACION
/////////////////////////////////////////////////////////////////////////////////
private void DisposeComponents()
{
   if (components !=null) { components.Dispose(); }
}

/// <summary>
/// Designer components are disposed only when disposing is true; the finally block ensures base
/// disposal still runs if that throws.
/// </summary>
protected override void Dispose(bool disposing)
{
    if (disposing) {
        try {
            DisposeComponents();
        } finally {
            base.Dispose(true);
        }
    } else {
        base.Dispose(false);
    }
}

/// <summary>
/// Reads a 32-bit handle at byte offset 32 of the object Papa points to, so Papa has to point at a
/// live object before any forwarding handler runs.
/// </summary>
private unsafe void SendMessageToPapa(uint msg, uint wParam, uint lParam)
{
    IntPtr hWnd = new IntPtr(*(int*)((byte*)this.Papa + 32));
    SendMessageW(hWnd, msg, wParam, (int)lParam);
}

#region Component Designer evviroed code

/// <summary> 
/// Required method for Designer support - do not modify 
/// the contents of this method with the code editor.
/// </summary>
private void InitializeComponent()
{
    System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = null;
    System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = null;
    this.components = new System.ComponentModel.Container();
    dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
    dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
    this.dataGridView1 = new System.Windows.Forms.DataGridView();
    this.pk = new System.Windows.Forms.DataGridViewTextBoxColumn();
    this.invisible = new System.Windows.Forms.DataGridViewTextBoxColumn();
    this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
    this.añadirFilatCtrlToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
    this.insertarFilatInsertToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
    this.borrarFilastSuprToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
    this.EliminarPKstoolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
    this.rToolStripMenuItem = new System.Windows.Forms.ToolStripSeparator();
    this.copiarPKsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
    this.copiarCapasToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
    this.renumerarToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
    this.añadirOrigenToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
    this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
    this.prolongarToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
    this.recortarToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
    this.tamañoToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
    this.sumarToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
    ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).BeginInit();
    this.contextMenuStrip1.SuspendLayout();
    this.SuspendLayout();
    // 
    // dataGridView1
    // 
    this.dataGridView1.AllowUserToAddRows = false;
    this.dataGridView1.AllowUserToDeleteRows = false;
    this.dataGridView1.CausesValidation = false;
    dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
    dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
    dataGridViewCellStyle1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
    dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
    dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
    dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
    dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
    this.dataGridView1.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
    this.dataGridView1.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
    this.dataGridView1.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] { this.pk, this.invisible });
    this.dataGridView1.Cursor = System.Windows.Forms.Cursors.Hand;
    this.dataGridView1.Dock = System.Windows.Forms.DockStyle.Fill;
    this.dataGridView1.Location = new System.Drawing.Point(0, 0);
    this.dataGridView1.Name = "dataGridView1";
    dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
    dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Control;
    dataGridViewCellStyle2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
    dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.WindowText;
    dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
    dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.WindowText;
    dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
    this.dataGridView1.RowHeadersDefaultCellStyle = dataGridViewCellStyle2;
    this.dataGridView1.RowHeadersWidth = 50;
    this.dataGridView1.RowTemplate.Height = 18;
    this.dataGridView1.ShowCellToolTips = false;
    this.dataGridView1.ShowEditingIcon = false;
    this.dataGridView1.Size = new System.Drawing.Size(135, 167);
    this.dataGridView1.TabIndex = 0;
    this.dataGridView1.CellBeginEdit += new System.Windows.Forms.DataGridViewCellCancelEventHandler(this.dataGridView1_CellBeginEdit);
    this.dataGridView1.RowPostPaint += new System.Windows.Forms.DataGridViewRowPostPaintEventHandler(this.dataGridView1_RowPostPaint);
    this.dataGridView1.CellValidating += new System.Windows.Forms.DataGridViewCellValidatingEventHandler(this.dataGridView1_CellValidating);
    this.dataGridView1.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridView1_CellEndEdit);
    this.dataGridView1.MouseLeave += new System.EventHandler(this.dataGridView1_MouseLeave);
    this.dataGridView1.KeyDown += new System.Windows.Forms.KeyEventHandler(this.dataGridView1_KeyDown);
    this.dataGridView1.CellEnter += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridView1_CellEnter);
    this.dataGridView1.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.dataGridView1_KeyPress); 
    // 
    // pk
    // 
    this.pk.HeaderText = "P.K.";
    this.pk.MaxInputLength = 20;
    this.pk.Name = "pk";
    this.pk.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
    this.pk.Width = 70;
    // 
    // invisible
    // 
    this.invisible.HeaderText = "";
    this.invisible.MaxInputLength = 1;
    this.invisible.Name = "invisible";
    this.invisible.ReadOnly = true;
    this.invisible.Resizable = System.Windows.Forms.DataGridViewTriState.False;
    this.invisible.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
    this.invisible.Width = 5; 
    // 
    // contextMenuStrip1
    // 
    this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] { this.añadirFilatCtrlToolStripMenuItem, this.insertarFilatInsertToolStripMenuItem, this.borrarFilastSuprToolStripMenuItem, this.EliminarPKstoolStripMenuItem, this.rToolStripMenuItem, this.copiarPKsToolStripMenuItem, this.copiarCapasToolStripMenuItem, this.renumerarToolStripMenuItem, this.añadirOrigenToolStripMenuItem, this.toolStripSeparator1, this.prolongarToolStripMenuItem, this.recortarToolStripMenuItem, this.tamañoToolStripMenuItem, this.sumarToolStripMenuItem });
    this.contextMenuStrip1.Name = "contextMenuStrip1";
    this.contextMenuStrip1.ShowImageMargin = false;
    this.contextMenuStrip1.ShowItemToolTips = false;
    this.contextMenuStrip1.Size = new System.Drawing.Size(195, 302); 
    // 
    // añadirFilatCtrlToolStripMenuItem
    // 
    this.añadirFilatCtrlToolStripMenuItem.Name = "añadirFilatCtrlToolStripMenuItem";
    this.añadirFilatCtrlToolStripMenuItem.ShortcutKeyDisplayString = "<Ctrl><+>";
    this.añadirFilatCtrlToolStripMenuItem.Size = new System.Drawing.Size(194, 22);
    this.añadirFilatCtrlToolStripMenuItem.Text = "Añadir PK";
    this.añadirFilatCtrlToolStripMenuItem.Click += new System.EventHandler(this.añadirFilatCtrlToolStripMenuItem_Click);
    // 
    // insertarFilatInsertToolStripMenuItem
    // 
    this.insertarFilatInsertToolStripMenuItem.Name = "insertarFilatInsertToolStripMenuItem";
    this.insertarFilatInsertToolStripMenuItem.ShortcutKeyDisplayString = "<Insert>";
    this.insertarFilatInsertToolStripMenuItem.Size = new System.Drawing.Size(194, 22);
    this.insertarFilatInsertToolStripMenuItem.Text = "Insertar PK";
    this.insertarFilatInsertToolStripMenuItem.Click += new System.EventHandler(this.insertarFilatInsertToolStripMenuItem_Click);
    // 
    // borrarFilastSuprToolStripMenuItem
    // 
    this.borrarFilastSuprToolStripMenuItem.Name = "borrarFilastSuprToolStripMenuItem";
    this.borrarFilastSuprToolStripMenuItem.ShortcutKeyDisplayString = "<Supr>";
    this.borrarFilastSuprToolStripMenuItem.Size = new System.Drawing.Size(194, 22);
    this.borrarFilastSuprToolStripMenuItem.Text = "Borrar PKs";
    this.borrarFilastSuprToolStripMenuItem.Click += new System.EventHandler(this.borrarFilastSuprToolStripMenuItem_Click);
    // 
    // EliminarPKstoolStripMenuItem
    // 
    this.EliminarPKstoolStripMenuItem.Name = "EliminarPKstoolStripMenuItem";
    this.EliminarPKstoolStripMenuItem.ShortcutKeyDisplayString = "<Ctrl><Supr>";
    this.EliminarPKstoolStripMenuItem.Size = new System.Drawing.Size(194, 22);
    this.EliminarPKstoolStripMenuItem.Text = "Eliminar PKs";
    this.EliminarPKstoolStripMenuItem.Click += new System.EventHandler(this.EliminarPKstoolStripMenuItem_Click);
    // 
    // rToolStripMenuItem
    // 
    this.rToolStripMenuItem.Name = "rToolStripMenuItem";
    this.rToolStripMenuItem.Size = new System.Drawing.Size(191, 6);
    // 
    // copiarPKsToolStripMenuItem
    // 
    this.copiarPKsToolStripMenuItem.Name = "copiarPKsToolStripMenuItem";
    this.copiarPKsToolStripMenuItem.Size = new System.Drawing.Size(194, 22);
    this.copiarPKsToolStripMenuItem.Text = "Copiar PKs";
    this.copiarPKsToolStripMenuItem.Click += new System.EventHandler(this.copiarPKsToolStripMenuItem_Click);
    // 
    // copiarCapasToolStripMenuItem
    // 
    this.copiarCapasToolStripMenuItem.Name = "copiarCapasToolStripMenuItem";
    this.copiarCapasToolStripMenuItem.Size = new System.Drawing.Size(194, 22);
    this.copiarCapasToolStripMenuItem.Text = "Copiar capa";
    this.copiarCapasToolStripMenuItem.Click += new System.EventHandler(this.copiarCapasToolStripMenuItem_Click);
    // 
    // renumerarToolStripMenuItem
    // 
    this.renumerarToolStripMenuItem.Name = "renumerarToolStripMenuItem";
    this.renumerarToolStripMenuItem.Size = new System.Drawing.Size(194, 22);
    this.renumerarToolStripMenuItem.Text = "Renumerar";
    this.renumerarToolStripMenuItem.Click += new System.EventHandler(this.renumerarToolStripMenuItem_Click);
    // 
    // añadirOrigenToolStripMenuItem
    // 
    this.añadirOrigenToolStripMenuItem.Name = "añadirOrigenToolStripMenuItem";
    this.añadirOrigenToolStripMenuItem.Size = new System.Drawing.Size(194, 22);
    this.añadirOrigenToolStripMenuItem.Text = "Añadir origen";
    this.añadirOrigenToolStripMenuItem.Click += new System.EventHandler(this.añadirOrigenToolStripMenuItem_Click);
    // 
    // toolStripSeparator1
    // 
    this.toolStripSeparator1.Name = "toolStripSeparator1";
    this.toolStripSeparator1.Size = new System.Drawing.Size(191, 6);
    // 
    // prolongarToolStripMenuItem
    // 
    this.prolongarToolStripMenuItem.Name = "prolongarToolStripMenuItem";
    this.prolongarToolStripMenuItem.Size = new System.Drawing.Size(194, 22);
    this.prolongarToolStripMenuItem.Text = "Prolongar";
    this.prolongarToolStripMenuItem.Click += new System.EventHandler(this.prolongarToolStripMenuItem_Click);
    // 
    // recortarToolStripMenuItem
    // 
    this.recortarToolStripMenuItem.Name = "recortarToolStripMenuItem";
    this.recortarToolStripMenuItem.Size = new System.Drawing.Size(194, 22);
    this.recortarToolStripMenuItem.Text = "Recortar";
    this.recortarToolStripMenuItem.Click += new System.EventHandler(this.recortarToolStripMenuItem_Click);
    // 
    // tamañoToolStripMenuItem
    // 
    this.tamañoToolStripMenuItem.Name = "tamañoToolStripMenuItem";
    this.tamañoToolStripMenuItem.Size = new System.Drawing.Size(194, 22);
    this.tamañoToolStripMenuItem.Text = "Tamaño";
    this.tamañoToolStripMenuItem.Click += new System.EventHandler(this.tamañoToolStripMenuItem_Click);
    // 
    // sumarToolStripMenuItem
    // 
    this.sumarToolStripMenuItem.Name = "sumarToolStripMenuItem";
    this.sumarToolStripMenuItem.Size = new System.Drawing.Size(194, 22);
    this.sumarToolStripMenuItem.Text = "Sumar";
    this.sumarToolStripMenuItem.Click += new System.EventHandler(this.sumarToolStripMenuItem_Click);
    // 
    // TablePKs
    // 
    this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
    this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
    this.ContextMenuStrip = this.contextMenuStrip1;
    this.Controls.Add(this.dataGridView1);
    this.Name = "TablePKs";
    this.Size = new System.Drawing.Size(135, 167);
    ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).EndInit();
    this.contextMenuStrip1.ResumeLayout(false);
    this.ResumeLayout(false);

}
#endregion

// === names ===
private System.ComponentModel.IContainer components;
public System.Windows.Forms.DataGridView dataGridView1;
private System.Windows.Forms.ContextMenuStrip contextMenuStrip1;
private System.Windows.Forms.ToolStripMenuItem añadirFilatCtrlToolStripMenuItem;
private System.Windows.Forms.ToolStripMenuItem insertarFilatInsertToolStripMenuItem;
private System.Windows.Forms.ToolStripMenuItem borrarFilastSuprToolStripMenuItem;
private System.Windows.Forms.ToolStripSeparator rToolStripMenuItem;
private System.Windows.Forms.ToolStripMenuItem EliminarPKstoolStripMenuItem;
private System.Windows.Forms.ToolStripMenuItem copiarPKsToolStripMenuItem;
private System.Windows.Forms.ToolStripMenuItem copiarCapasToolStripMenuItem;
private System.Windows.Forms.ToolStripMenuItem renumerarToolStripMenuItem;
private System.Windows.Forms.DataGridViewTextBoxColumn pk;
private System.Windows.Forms.DataGridViewTextBoxColumn invisible;
private System.Windows.Forms.ToolStripMenuItem añadirOrigenToolStripMenuItem;
private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
private System.Windows.Forms.ToolStripMenuItem prolongarToolStripMenuItem;
private System.Windows.Forms.ToolStripMenuItem recortarToolStripMenuItem;
private System.Windows.Forms.ToolStripMenuItem tamañoToolStripMenuItem;
private System.Windows.Forms.ToolStripMenuItem sumarToolStripMenuItem;

// === events ===
private void    dataGridView1_CellBeginEdit(object sender, DataGridViewCellCancelEventArgs e)
{
    // The begin code is sent before editando records the column.
    SendMessageToPapa(BEGINEDIT,(uint)20,(uint)0);
    this.editando = e.ColumnIndex;    
}

private void dataGridView1_CellEndEdit(object sender, DataGridViewCellEventArgs e)
{
    SendMessageToPapa(BEGINEDIT,(uint)13,(uint)0);
    this.editando =-1;
}

private void dataGridView1_CellEnter(object sender, DataGridViewCellEventArgs e)
{
    SendMessageToPapa(BEGINEDIT, (uint)9, (uint)0);
}

private void dataGridView1_KeyDown(object sender, KeyEventArgs e)
{
    // With no rows CurrentCell is null, so row and column fall back to 0.
    int fila = this.dataGridView1.RowCount != 0 ? this.dataGridView1.CurrentCell.RowIndex : 0;
    int col = this.dataGridView1.RowCount != 0 ? this.dataGridView1.CurrentCell.ColumnIndex : 0;
    this.teclaPulsada = -1;
    if (e.KeyCode == Keys.Escape) {
        if (this.editando >= 0) {
            // Moves to the other column (editing 0 moves to 1, anything else to 0), so the grid
            // leaves edit mode through its own cell change.
            this.dataGridView1.CurrentCell = this.dataGridView1.Rows[fila].Cells[this.editando == 0 ? 1 : 0];
        }
        this.teclaPulsada = TBK_REGRESAR;  // escape
        e.Handled = true;
    }
    else if (e.KeyCode == Keys.Return) {
        if (this.dataGridView1.RowCount == 0) {
            // No hay filas así que no se puede posicionar
        } else {
            // Handled keeps the grid from applying its default Enter move to the next row.
            this.dataGridView1.CurrentCell = this.dataGridView1.Rows[fila].Cells[col];
            this.teclaPulsada = TBK_EDITEND;  // INTRO
            e.Handled = true;
        }
    }
    else {
        // Delete and Insert count only without modifiers; Ctrl plus the keypad Add key is accepted
        // whatever Alt and Shift are.
        if (e.KeyCode == Keys.Delete && e.Alt == false && e.Control == false && e.Shift == false) { 
            this.teclaPulsada = TBK_SUPR;
        }
        if (e.KeyCode == Keys.Insert && e.Alt == false && e.Control == false && e.Shift == false) { 
            this.teclaPulsada = TBK_INSERT;
        }
        if (e.KeyCode == Keys.Add && e.Control == true) { 
            this.teclaPulsada = TBK_CTRLADD;
        }
        // Unrecognized keys leave -1, so the grid handles them normally and nothing is sent.
        e.Handled = this.teclaPulsada != -1;
        if (this.teclaPulsada != -1) {
            SendMessageToPapa(BEGINEDIT, (uint)teclaPulsada, (uint)0);
        }
    }
}

private void dataGridView1_KeyPress(object sender, KeyPressEventArgs e)
{
    // Pairs with KeyDown: a character is swallowed only if its key was recognized there.
    e.Handled = this.teclaPulsada != -1;
}

private void dataGridView1_MouseLeave(object sender, EventArgs e)
{
    // Mono raises MouseLeave when the cell's edit box appears under the pointer: act only once it has left the grid.
    if (this.dataGridView1.CurrentCell == null || this.dataGridView1.ClientRectangle.Contains(this.dataGridView1.PointToClient(Control.MousePosition))) { return; }
    {
    int fila = this.dataGridView1.CurrentCell.RowIndex;
        if (this.editando >= 0) {
            // Same column swap as the Escape branch, ending an edit when the pointer leaves the
            // grid.
            this.dataGridView1.CurrentCell = this.dataGridView1.Rows[fila].Cells[this.editando == 0 ? 1 : 0];
        }
    }
}

private void dataGridView1_RowPostPaint(object sender, DataGridViewRowPostPaintEventArgs e)
{
    // Pads to the digit count of RowCount: with 120 rows, row 7 is drawn as "007".
    string rowNumber = (e.RowIndex + 1).ToString();
    while (rowNumber.Length < this.dataGridView1.RowCount.ToString().Length) {
      rowNumber = "0" + rowNumber;
    }
    SizeF size = e.Graphics.MeasureString(rowNumber, this.dataGridView1.Font);
    // Header width only grows, to text width plus 10 pixels, and is never shrunk back.
    if (this.dataGridView1.RowHeadersWidth < (int)(size.Width + 10)) { 
        this.dataGridView1.RowHeadersWidth = (int)(size.Width + 10);
    }
    // Uses the selection fore color for selected rows so the number stays readable on the
    // highlight.
    Brush b = new SolidBrush((e.State & DataGridViewElementStates.Selected) == DataGridViewElementStates.Selected
        ? this.dataGridView1.RowHeadersDefaultCellStyle.SelectionForeColor
        : this.dataGridView1.RowHeadersDefaultCellStyle.ForeColor);
    // Drawn 15 pixels from the row's left edge and vertically centered: (row height − text height)
    // / 2.
    e.Graphics.DrawString(rowNumber, this.dataGridView1.RowHeadersDefaultCellStyle.Font
        , b
        , e.RowBounds.Location.X + 15
        , e.RowBounds.Location.Y + ((float)(e.RowBounds.Height) - size.Height) / 2);
}

/// <summary>
/// Left empty, so no cell value is rejected.
/// </summary>
private void dataGridView1_CellValidating(object sender, DataGridViewCellValidatingEventArgs e)
{
}

/// <summary>
/// Insertar, Añadir and Borrar send the same codes as Insert, Ctrl+Add and Delete, so the parent
/// handles the menu and key paths alike.
/// </summary>
private void insertarFilatInsertToolStripMenuItem_Click(object sender, EventArgs e)
{
    SendMessageToPapa(BEGINEDIT, (uint)TBK_INSERT, (uint)0);    // boton anhadir   
}

private void añadirFilatCtrlToolStripMenuItem_Click(object sender, EventArgs e)
{
    SendMessageToPapa(BEGINEDIT, (uint)TBK_CTRLADD, (uint)0);    // boton anhadir   
}

private void borrarFilastSuprToolStripMenuItem_Click(object sender, EventArgs e)
{
    SendMessageToPapa(BEGINEDIT, (uint)TBK_SUPR, (uint)0);    // boton borrar        
}

private void EliminarPKstoolStripMenuItem_Click(object sender, EventArgs e)
{
    SendMessageToPapa(BEGINEDIT, (uint)TBK_CTRLSUPR, (uint)0);
}

/// <summary>
/// This and the following commands have no key path here; their codes are named after keys but
/// arrive only from the menu.
/// </summary>
private void copiarPKsToolStripMenuItem_Click(object sender, EventArgs e)
{
    SendMessageToPapa(BEGINEDIT, (uint)TBK_CTRLC, (uint)0);    // copiar PKs
}

private void copiarCapasToolStripMenuItem_Click(object sender, EventArgs e)
{
    SendMessageToPapa(BEGINEDIT, (uint)TBK_SHIFT_UP, (uint)0);  // copiar capas
}

private void renumerarToolStripMenuItem_Click(object sender, EventArgs e)
{
    SendMessageToPapa(BEGINEDIT, (uint)TBK_SHIFT_DOWN, (uint)0);  // renumerar los pks
}

private void añadirOrigenToolStripMenuItem_Click(object sender, EventArgs e)
{
    SendMessageToPapa(BEGINEDIT, (uint)TBK_PGUP, (uint)0);
}

private void prolongarToolStripMenuItem_Click(object sender, EventArgs e)
{
    SendMessageToPapa(BEGINEDIT, (uint)TBK_PGDN, (uint)0);  
}

private void recortarToolStripMenuItem_Click(object sender, EventArgs e)
{
    SendMessageToPapa(BEGINEDIT, (uint)TBK_END, (uint)0);  
}

private void tamañoToolStripMenuItem_Click(object sender, EventArgs e)
{
    SendMessageToPapa(BEGINEDIT, (uint)TBK_HOME, (uint)0);  
}

private void sumarToolStripMenuItem_Click(object sender, EventArgs e)
{
    SendMessageToPapa(BEGINEDIT, (uint)TBK_CTRLEND, (uint)0);  
}


    }
}
