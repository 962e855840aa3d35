/*
 * Draws label text with a brush that a WinForms timer switches between a solid fore-colour brush
 * and a diagonal gradient from ForeColor to AnimationColor. Animate(true) starts the timer, and
 * each tick moves the gradient's bright band one step along the text. After the last step the
 * label rests in the solid colour for AnimationDelay seconds, then the sweep repeats. Size,
 * fore-colour and AnimationColor changes rebuild both brushes, and OnPaint uses whichever brush
 * the last tick chose.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace BelviRo
{
    [ToolboxBitmap(typeof(Label))]
    public class AnimatedLabel : Label
    {
        LinearGradientBrush running_brush;
        SolidBrush still_brush;
        Brush current_brush;

        bool running;

        Timer timer;
        /// <summary>
        /// Runs from -1 up to StepCount - 1. Animate(true) sets -1 so the first tick lands on 0,
        /// and StepCount - 1 is the pause step.
        /// </summary>
        int step_no;
        int short_delay_msec;
        int long_delay_sec;
        int StepCount;

        // members exposed:

        Color end_color = Color.White;

        [Description("Gets or sets the running color"),
        Category("Appearance")]
        public Color AnimationColor
        {
            get
            {
                return end_color;
            }
            set
            {
                end_color = value;
                // Rebuilding also puts the solid brush back as current until the next tick chooses
                // again.
                init_brushes();
            }
        }

        [Category("Appearance"),
        Description("Delay between animations, in seconds")]
        public int AnimationDelay
        {
            get
            {
                return long_delay_sec;
            }
            set
            {
                // Read only when a sweep ends, so a new value takes effect at the next pause.
                long_delay_sec = value;
            }
        }

        public bool Animating
        {
            get
            {
                return running;
            }
        }

        // private code

        public AnimatedLabel()
        {
            StepCount = 8;
            long_delay_sec = 5;
            short_delay_msec = 80;

            init_brushes();

            timer = new Timer();
            timer.Tick += animation_step;
        }

        private void init_brushes()
        {
            // With no client area there is nothing to size the gradient to, so the old brushes are
            // kept, or stay null before the first real size.
            if (ClientRectangle.Width == 0 || ClientRectangle.Height == 0)
                return;

            if (running_brush != null)
                running_brush.Dispose();

            if (still_brush != null)
                still_brush.Dispose();

            running_brush = new LinearGradientBrush(ClientRectangle, ForeColor, AnimationColor, LinearGradientMode.ForwardDiagonal);
            running_brush.WrapMode = WrapMode.TileFlipX;

            still_brush = new SolidBrush(ForeColor);

            current_brush = still_brush;
        }

        protected override void OnForeColorChanged(EventArgs e)
        {
            base.OnForeColorChanged(e);
            init_brushes();
        }

        protected override void OnSizeChanged(EventArgs e)
        {
            base.OnSizeChanged(e);
            init_brushes();
        }

        public void Animate(bool run)
        {
            if (run)
            {
                init_brushes();
                running = true;
                step_no = -1;
                current_brush = running_brush;
                timer.Start();
            }
            else
            {
                timer.Stop();
                running = false;
                step_no = 0;
                current_brush = still_brush;
                Invalidate();
            }
        }

        private void animation_step(object sender, EventArgs e)
        {
            // With StepCount 8 the steps cycle 0 to 7. Steps 0 to 6 put the bell peak at 0, 1/7
            // and so on up to 6/7 of the gradient, and step 7 is the pause.
            step_no = (step_no + 1) % StepCount;

            if (step_no == 0)
                timer.Interval = short_delay_msec;

            if (step_no < StepCount - 1)
            {
                running_brush.SetSigmaBellShape((float)step_no / (StepCount - 1), 0.8f);
                current_brush = running_brush;
            }
            else
            {
                // An AnimationDelay of 5 gives a 5000 ms interval before the next tick restarts at
                // step 0.
                timer.Interval = long_delay_sec * 1000;
                current_brush = still_brush;
            }

            Invalidate();
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            // Draws at the client origin with the brush chosen by the last tick, without calling
            // the base painting.
            e.Graphics.DrawString(Text, Font, current_brush, 0, 0);
        }
    }
}
