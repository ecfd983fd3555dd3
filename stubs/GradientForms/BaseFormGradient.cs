// Stand-in for GradientForms.BaseFormGradient (not served by any registry here): a Form that
// paints a gradient background, nothing more.
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace GradientForms
{
    public class BaseFormGradient : Form
    {
        /// <summary>
        /// Paints from white at the top to the form's BackColor at the bottom.
        /// </summary>
        protected override void OnPaintBackground(PaintEventArgs e)
        {
            if (ClientRectangle.Width == 0 || ClientRectangle.Height == 0)
                return;
            using (LinearGradientBrush brush = new LinearGradientBrush(ClientRectangle, Color.White, BackColor, LinearGradientMode.Vertical))
                e.Graphics.FillRectangle(brush, ClientRectangle);
        }
    }
}
