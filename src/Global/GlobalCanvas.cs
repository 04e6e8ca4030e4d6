using System.Drawing;
using System.Windows.Forms;

namespace BlockMania.Global
{
    /// <summary>
    /// Off-screen picture of the panel's size that every screen draws on during a tick. Show hands
    /// a copy of it to the panel's own thread, since the tick runs on the timer's thread.
    /// </summary>
    internal static class GlobalCanvas
    {
        internal static Graphics canvas;
        internal static Bitmap picture;
        private static Panel panel;

        internal static void Init(Panel panelToShowOn)
        {
            panel = panelToShowOn;
            picture = new Bitmap(panel.Width, panel.Height);
            canvas = Graphics.FromImage(picture);
        }

        internal static void Clear()
        {
            canvas.Clear(GlobalColors.PANEL_COLOR);
        }

        internal static void Show()
        {
            if (!panel.IsHandleCreated) return;

            // BeginInvoke does not wait for the UI thread, so a tick never blocks the closing window.
            Bitmap frame = (Bitmap)picture.Clone();
            panel.BeginInvoke((MethodInvoker)delegate
            {
                using (Graphics graphics = panel.CreateGraphics()) graphics.DrawImageUnscaled(frame, 0, 0);
                frame.Dispose();
            });
        }
    }
}
