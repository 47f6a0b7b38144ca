/*
 * A Splitter whose middle handle collapses and restores ControlToHide. OnMouseDown sends a left
 * press on the handle to ToggleState, and sends any other press to the base drag while expanded.
 * The dragging flag then controls whether MouseMove and MouseUp reach the base. ToggleState saves
 * the control's width, can animate the change and can resize the parent form. OnPaint draws a 3D
 * border and a column of dots on the handle.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace eTax3.Controls
{
    /// <summary>
    /// A Splitter with a handle in its middle: a click on the handle hides ControlToHide, the next
    /// click shows it again. Dragging elsewhere on the splitter resizes as a plain Splitter does.
    /// </summary>
    public class CollapsibleSplitter : Splitter
    {
        private Control controlToHide;
        /// <summary>
        /// Between calls only Expanded and Collapsed are ever stored. Collapsing and Expanding last
        /// only while ToggleState runs.
        /// </summary>
        private SplitterState currentState = SplitterState.Expanded;
        private int animationDelay = 20;
        private int animationStep = 20;
        private bool useAnimations;
        private bool expandParentForm;
        private Border3DStyle borderStyle3D = Border3DStyle.Flat;
        private VisualStyles visualStyle = VisualStyles.Mozilla;
        /// <summary>
        /// ControlToHide's width, taken at collapse. It restores the control and widens the parent
        /// form on expand.
        /// </summary>
        private int savedWidth;
        private bool dragging;

        public CollapsibleSplitter()
        {
            this.Width = 8;
            // Zero minimums let a drag shrink either side down to nothing.
            this.MinExtra = 0;
            this.MinSize = 0;
        }

        public Control ControlToHide
        {
            get { return controlToHide; }
            set { controlToHide = value; }
        }

        public int AnimationDelay
        {
            get { return animationDelay; }
            set { animationDelay = value; }
        }

        public int AnimationStep
        {
            get { return animationStep; }
            set { animationStep = value; }
        }

        public bool UseAnimations
        {
            get { return useAnimations; }
            set { useAnimations = value; }
        }

        /// <summary>
        /// When set, the parent form widens by the shown control's width on expanding and narrows
        /// again on collapsing, so the other docked controls keep their size.
        /// </summary>
        public bool ExpandParentForm
        {
            get { return expandParentForm; }
            set { expandParentForm = value; }
        }

        public Border3DStyle BorderStyle3D
        {
            get { return borderStyle3D; }
            set { borderStyle3D = value; Invalidate(); }
        }

        public VisualStyles VisualStyle
        {
            get { return visualStyle; }
            set { visualStyle = value; Invalidate(); }
        }

        public bool IsCollapsed
        {
            get { return currentState == SplitterState.Collapsed; }
        }

        private Rectangle HandleRectangle
        {
            // The handle is 115 pixels tall, spans the full width and is centred vertically. For
            // example, a 400-pixel splitter gives Y = (400 - 115) / 2 = 142, covering rows 142 to
            // 256. A splitter shorter than 115 gets a negative Y.
            get { return new Rectangle(0, (Height - 115) / 2, Width, 115); }
        }

        public void ToggleState()
        {
            // With no control set, the state does not change and nothing is repainted.
            if (controlToHide == null)
                return;
            Form parentForm = FindForm();
            if (currentState == SplitterState.Expanded)
            {
                currentState = SplitterState.Collapsing;
                savedWidth = controlToHide.Width;
                if (useAnimations)
                    animate(savedWidth, 0);
                controlToHide.Visible = false;
                // The width is restored while the control is hidden, so the next expand starts
                // from the saved width, not the animation's last small step.
                controlToHide.Width = savedWidth;
                if (expandParentForm && parentForm != null)
                    parentForm.Width -= savedWidth;
                currentState = SplitterState.Collapsed;
            }
            else if (currentState == SplitterState.Collapsed)
            {
                currentState = SplitterState.Expanding;
                if (expandParentForm && parentForm != null)
                    parentForm.Width += savedWidth;
                if (useAnimations)
                {
                    // The control is made visible at width 0 so the animation grows it in view.
                    // The lines after it set the exact final width, because the loop stops one
                    // step short of savedWidth.
                    controlToHide.Width = 0;
                    controlToHide.Visible = true;
                    animate(0, savedWidth);
                }
                controlToHide.Width = savedWidth;
                controlToHide.Visible = true;
                currentState = SplitterState.Expanded;
            }
            Invalidate();
        }

        private void animate(int from, int to)
        {
            // The step is at least one pixel, so zero or negative settings still advance, and it
            // is signed toward the target. For example, 200 to 0 with step 20 sets 200, 180, ...,
            // 20 and stops before 0.
            int step = Math.Max(1, animationStep) * (to > from ? 1 : -1);
            for (int w = from; (step > 0) ? w < to : w > to; w += step)
            {
                controlToHide.Width = w;
                controlToHide.Refresh();
                // DoEvents lets pending messages run, so the control repaints between steps. The
                // loop holds the UI thread, sleeping AnimationDelay milliseconds per step.
                Application.DoEvents();
                System.Threading.Thread.Sleep(animationDelay);
            }
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            dragging = false;
            if (controlToHide != null && e.Button == MouseButtons.Left && HandleRectangle.Contains(e.X, e.Y))
                ToggleState();
            else if (currentState == SplitterState.Expanded)
            {
                // Only here does the base Splitter see a press. A press off the handle while
                // collapsed reaches neither branch, so a collapsed splitter cannot be dragged.
                dragging = true;
                base.OnMouseDown(e);
            }
        }

        // Only a press the base Splitter saw may move the split: a click on the handle must not.
        protected override void OnMouseMove(MouseEventArgs e)
        {
            if (dragging || e.Button == MouseButtons.None)
                base.OnMouseMove(e);
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            if (dragging)
                base.OnMouseUp(e);
            dragging = false;
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            Graphics g = e.Graphics;
            ControlPaint.DrawBorder3D(g, ClientRectangle, borderStyle3D);
            Rectangle r = HandleRectangle;
            using (Brush dark = new SolidBrush(SystemColors.ControlDark))
            {
                // Draws 2x2 dots every 3 pixels down the handle's centre, inset 10 pixels at each
                // end. A 115-pixel handle gets dots from Top+10 up to Top+103, which is 32 dots.
                for (int y = r.Top + 10; y < r.Bottom - 10; y += 3)
                    g.FillRectangle(dark, Width / 2 - 1, y, 2, 2);
            }
        }
    }
}
