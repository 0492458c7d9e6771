using System.Drawing;
using System.Windows.Forms;
using ezBarcodePrinting;

namespace DrawTools
{
    /// <summary>
    /// The form's canvas: the current label, at the form's zoom, as a white rectangle on grey.
    /// </summary>
    public class DrawArea : Control
    {
        public DrawArea()
        {
            DoubleBuffered = true;
            BackColor = Color.Gray;
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            Form1 owner = FindForm() as Form1;
            if (owner == null || Form1.LabelComponent1 == null)
                return;
            StockDefn stock = Form1.LabelComponent1.printOptions.LabelStockDefinition;
            e.Graphics.PageUnit = GraphicsUnit.Inch;
            e.Graphics.PageScale = owner.Zoom;
            e.Graphics.FillRectangle(Brushes.White, 0.25f, 0.25f, (float)stock.Width, (float)stock.Height);
        }
    }
}
