/*
 * Holds the fields and properties of a Windows Forms window that also implements IUndoHandler.
 * This part declares its toolbar, menu, status bar, scroll bar, ruler and property-grid controls,
 * plus document state: zoom, units, page settings, an XY lock flag, a file name and an undo
 * manager. The public properties only pass values to and from their backing fields, with no checks
 * and no side effects. Because every field is internal, other code in the assembly can read or
 * change that state directly and bypass the properties.
 */
using System.Windows.Forms;
using System.Drawing.Printing;
using System.Data.Sql;
using System.Data.SqlClient;
using DocToolkit;
using DrawTools;

namespace ezBarcodePrinting
{
    public partial class Form1 : System.Windows.Forms.Form, IUndoHandler
    {
        #region globals

        /// <summary>
        /// Static, so a single reference is shared by every Form1 instance. Any code can reach it
        /// as Form1.drawArea1 without a form reference. If more than one form assigns it, the last
        /// assignment wins for everyone.
        /// </summary>
        public static DrawArea drawArea1;
        /// <summary>
        /// Static in the same way as drawArea1: one shared reference for the whole program, which
        /// stays null until some code assigns it.
        /// </summary>
        public static LabelComponent LabelComponent1;

        /// <summary>
        /// Each control field below is internal rather than private, so other types in this
        /// assembly can change these controls directly.
        /// </summary>
        internal System.Windows.Forms.ToolStripButton toolStripButton1;
        internal System.Windows.Forms.ToolStripButton toolStripButton2;
        internal System.Windows.Forms.ToolStripButton toolStripButton3;
        internal System.Windows.Forms.ToolStripButton toolStripButton4;
        internal System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        internal System.Windows.Forms.ToolStripButton toolStripButton5;
        internal System.Windows.Forms.ToolStripButton toolStripButton6;
        internal System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        internal System.Windows.Forms.ToolStripButton toolStripButton7;
        internal System.Windows.Forms.ToolStripButton toolStripButton8;
        internal System.Windows.Forms.ToolStripButton toolStripButton9;
        internal System.Windows.Forms.ToolStripButton toolStripButton10;
        internal System.Windows.Forms.ToolStripButton toolStripButton11;
        internal System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
        internal System.Windows.Forms.ToolStripButton toolStripButton12;
        internal System.Windows.Forms.ToolStripButton toolStripButton13;
        internal System.Windows.Forms.ToolStripButton toolStripButton14;
        internal System.Windows.Forms.ToolStripMenuItem toolStripMenuItem1;
        internal System.Windows.Forms.ToolStrip toolStrip1;
        internal System.Windows.Forms.ToolStrip toolStrip2;
        internal System.Windows.Forms.ToolStripSeparator toolStripSeparator4;
        internal System.Windows.Forms.ToolStripSeparator toolStripSeparator5;
        internal System.Windows.Forms.ToolStripButton toolStripButton15;
        internal System.Windows.Forms.ToolStripButton toolStripButton16;
        internal System.Windows.Forms.ToolStripButton toolStripButton17;
        internal System.Windows.Forms.ToolStripButton toolStripButton18;
        internal System.Windows.Forms.ToolStripButton toolStripButton19;
        internal System.Windows.Forms.ToolStripButton toolStripButton20;
        internal System.Windows.Forms.ToolStripMenuItem toolStripMenuItem2;
        internal System.Windows.Forms.StatusStrip statusStrip1;
        internal System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabel1;
        internal System.Windows.Forms.ToolStripMenuItem toolStripMenuItem3;
        internal System.Windows.Forms.ToolStripMenuItem toolStripMenuItem4;
        internal System.Windows.Forms.ToolStripMenuItem toolStripMenuItem5;
        internal System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabel2;
        internal System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabel3;
        internal System.Windows.Forms.ToolTip toolTip1;
        internal System.Windows.Forms.ToolStripMenuItem toolStripMenuItem6;
        internal System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabel4;
        internal System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabel5;
        internal System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabel6;
        internal System.Windows.Forms.ToolStripMenuItem toolStripMenuItem7;
        internal System.Windows.Forms.SplitContainer splitContainer1;
        internal System.Windows.Forms.ToolStripSeparator toolStripSeparator6;
        internal System.Windows.Forms.ToolStripLabel toolStripLabel1;
        internal System.Windows.Forms.ToolStripSeparator toolStripSeparator7;
        internal System.Windows.Forms.ToolStripButton toolStripButton21;
        internal System.Windows.Forms.ToolStripButton toolStripButton22;
        internal System.Windows.Forms.NumericUpDown numericUpDown1;
        internal System.Windows.Forms.HScrollBar hScrollBar1;
        internal System.Windows.Forms.Button button1;
        internal System.Windows.Forms.PropertyGrid propertyGrid1;
        internal rulerControl rulerControl1;
        internal rulerControl rulerControl2;
        internal System.Windows.Forms.VScrollBar vScrollBar1;
        internal System.Windows.Forms.ToolStripMenuItem toolStripMenuItem8;
        internal System.Windows.Forms.ToolStripSeparator toolStripSeparator8;
        internal System.Windows.Forms.ToolStripMenuItem toolStripMenuItem9;
        internal System.Windows.Forms.ToolStripMenuItem toolStripMenuItem10;
        internal System.Windows.Forms.ToolStripSeparator toolStripSeparator9;
        internal System.Windows.Forms.ToolStripMenuItem toolStripMenuItem11;
        internal System.Windows.Forms.ToolStripSeparator toolStripSeparator10;
        internal System.Windows.Forms.ToolStripMenuItem toolStripMenuItem12;
        internal System.Windows.Forms.ToolStripSeparator toolStripSeparator11;
        internal System.Windows.Forms.ToolStripMenuItem toolStripMenuItem13;
        internal System.Windows.Forms.ToolStripMenuItem toolStripMenuItem14;
        internal System.Windows.Forms.ToolStripMenuItem toolStripMenuItem15;
        internal System.Windows.Forms.ToolStripMenuItem toolStripMenuItem16;
        internal System.Windows.Forms.ToolStripMenuItem toolStripMenuItem17;
        /// <summary>
        /// Both DocToolkit helpers are stored here for the lifetime of the form; nothing in this
        /// part creates or assigns them.
        /// </summary>
        internal DocToolkit.DragDropManager dragDropManager;
        internal DocToolkit.MruManager mruManager;
        /// <summary>
        /// Backing field for ArgumentFile. It is null until something assigns it, so readers must
        /// allow for a missing value.
        /// </summary>
        internal string _argumentFile;
        /// <summary>
        /// Backing field for Zoom. With no initializer it starts at 0.0f, and it stays there until
        /// a value is set through Zoom or by direct field access.
        /// </summary>
        internal float _zoom;
        /// <summary>
        /// Backing field for Units. Until it is assigned, it holds the enum's zero value.
        /// </summary>
        internal supportedUnits _units;
        internal DocToolkit.DocManager docManager;
        /// <summary>
        /// Backing field for LockXY. It starts false.
        /// </summary>
        internal bool _lockXY;
        internal System.ComponentModel.IContainer components;
        internal System.Windows.Forms.MenuStrip menuStrip1;
        internal System.Windows.Forms.ToolStripMenuItem toolStripMenuItem18;
        /// <summary>
        /// Backing field for pageSettings. It is null until it is assigned.
        /// </summary>
        internal System.Drawing.Printing.PageSettings _pageSettings;
        /// <summary>
        /// Backing field for undoManager. The public property has only a getter, so only code
        /// inside Form1, or other code in the assembly writing this internal field, can replace the
        /// manager. It is null until that happens.
        /// </summary>
        internal UndoManager _undoManager;
        internal System.Windows.Forms.PrintPreviewDialog printPreviewDialog1;
        internal System.Windows.Forms.ToolStripMenuItem toolStripMenuItem19;
        internal System.Windows.Forms.ToolStripSeparator toolStripSeparator12;
        internal System.Windows.Forms.ToolStripMenuItem toolStripMenuItem20;
        internal System.Windows.Forms.ToolStripMenuItem toolStripMenuItem21;
        internal System.Windows.Forms.ToolStripMenuItem toolStripMenuItem22;
        internal System.Windows.Forms.ToolStripMenuItem toolStripMenuItem23;
        internal System.Windows.Forms.ToolStripMenuItem toolStripMenuItem24;
        internal System.Windows.Forms.ToolStripMenuItem toolStripMenuItem25;
        internal System.Windows.Forms.ToolStripMenuItem toolStripMenuItem26;
        internal System.Windows.Forms.ToolStripMenuItem toolStripMenuItem27;
        internal System.Windows.Forms.ToolStripSeparator toolStripSeparator13;
        internal System.Windows.Forms.ToolStripMenuItem toolStripMenuItem28;
        internal System.Windows.Forms.ToolStripMenuItem toolStripMenuItem29;
        internal System.Windows.Forms.ToolStripMenuItem toolStripMenuItem30;
        internal System.Windows.Forms.ToolStripMenuItem toolStripMenuItem31;
        internal System.Windows.Forms.ToolStripMenuItem toolStripMenuItem32;
        internal System.Windows.Forms.ToolStripMenuItem toolStripMenuItem33;
        internal System.Windows.Forms.ToolStripMenuItem toolStripMenuItem34;
        internal System.Windows.Forms.ToolStripMenuItem toolStripMenuItem35;
        internal System.Windows.Forms.ToolStripSeparator toolStripSeparator14;
        internal System.Windows.Forms.ToolStripMenuItem toolStripMenuItem36;
        internal System.Windows.Forms.ToolStripMenuItem toolStripMenuItem37;
        internal System.Windows.Forms.ToolStripMenuItem toolStripMenuItem38;
        internal System.Windows.Forms.ToolStripMenuItem toolStripMenuItem39;
        internal System.Windows.Forms.ToolStripMenuItem toolStripMenuItem40;
        internal System.Windows.Forms.ToolStripMenuItem toolStripMenuItem41;
        internal System.Windows.Forms.ToolStripMenuItem toolStripMenuItem42;
        internal System.Windows.Forms.ToolStripSeparator toolStripSeparator15;

        /// <summary>
        /// Plain pass-through to _zoom with no range check. A value of 0 or below is stored as
        /// given, and setting it does not redraw or rescale anything by itself.
        /// </summary>
        public float Zoom
        {
            get { return _zoom; }
            set { _zoom = value; }
        }

        /// <summary>
        /// Plain pass-through to _units. Changing it only updates the stored value; nothing in this
        /// property converts existing measurements.
        /// </summary>
        public supportedUnits Units
        {
            get { return _units; }
            set { _units = value; }
        }

        /// <summary>
        /// Plain pass-through to _argumentFile. The value is neither validated nor checked against
        /// the file system.
        /// </summary>
        public string ArgumentFile
        {
            get { return _argumentFile; }
            set { _argumentFile = value; }
        }

        /// <summary>
        /// Plain pass-through to _lockXY. The setter only records the flag; any code that depends
        /// on it must read it each time.
        /// </summary>
        public bool LockXY
        {
            get { return _lockXY; }
            set { _lockXY = value; }
        }

        /// <summary>
        /// Returns and replaces the stored PageSettings reference itself. Because PageSettings is a
        /// class, a caller that changes the returned object changes the instance this form holds.
        /// </summary>
        public System.Drawing.Printing.PageSettings pageSettings
        {
            get { return _pageSettings; }
            set { _pageSettings = value; }
        }

        /// <summary>
        /// Read-only view of _undoManager. It returns the field as it stands, so it can return null
        /// before the field is assigned.
        /// </summary>
        public UndoManager undoManager
        {
            get { return _undoManager; }
        }

        #endregion
    }
}
