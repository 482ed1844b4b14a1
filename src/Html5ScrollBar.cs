/*
 * Draws a flat vertical scrollbar whose thumb the user drags to pick an integer Value between
 * Minimum and Maximum. Painting and mouse handling each recompute the same thumb geometry from
 * Height and the range, so they agree on where the thumb is. A drag turns the thumb's top pixel
 * back into a Value. The Value setter clamps it, repaints, and raises ValueChanged only when the
 * number changes.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace LanraTo
{
    public class Html5ScrollBar : Control
    {
        private int _minimum;
        private int _maximum = 100;
        /// <summary>
        /// Value is clamped only in its setter; changing Minimum or Maximum repaints but leaves
        /// _value as it was.
        /// </summary>
        private int _value;

        private bool dragging = false;
        private int dragOffset = 0;

        public event EventHandler? ValueChanged;

        public int Minimum
        {
            get => _minimum;
            set
            {
                _minimum = value;
                Invalidate();
            }
        }

        public int Maximum
        {
            get => _maximum;
            set
            {
                _maximum = value;
                Invalidate();
            }
        }

        public int Value
        {
            get => _value;
            set
            {
                // With Minimum 0 and Maximum 600, a request of 750 becomes 600, and no event fires
                // if Value is already 600.
                int newValue = Math.Max(_minimum, Math.Min(_maximum, value));
                if (_value != newValue)
                {
                    _value = newValue;
                    Invalidate();
                    OnValueChanged(EventArgs.Empty);
                }
            }
        }

        public Html5ScrollBar()
        {
            // Enable double buffering
            SetStyle(ControlStyles.OptimizedDoubleBuffer | ControlStyles.AllPaintingInWmPaint | ControlStyles.UserPaint, true);
            BackColor = Color.FromArgb(31, 31, 31); // Dark background
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);

            var g = e.Graphics;

            // Background
            using (var bgBrush = new SolidBrush(BackColor))
            {
                g.FillRectangle(bgBrush, ClientRectangle);
            }

            // Compute thumb size & position
            int thumbHeight = Math.Max(20, (int)(Height * ((float)Height / (Maximum - Minimum + Height))));
            // The thumb's top moves over Height minus thumb height in proportion to Value: Height
            // 400 and range 600 give a 160-pixel thumb, so Value 300 puts its top at 240*0.5=120.
            int thumbPos = (int)((Height - thumbHeight) * ((float)(Value - Minimum) / (Maximum - Minimum)));
            var thumbRect = new Rectangle(0, thumbPos, Width, thumbHeight);

            // Draw thumb
            using (var thumbBrush = new SolidBrush(ColorTranslator.FromHtml("#A0A0A0")))
            {
                g.FillRectangle(thumbBrush, thumbRect);
            }
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            int thumbHeight = Math.Max(20, (int)(Height * ((float)Height / (Maximum - Minimum + Height))));
            int thumbPos = (int)((Height - thumbHeight) * ((float)(Value - Minimum) / (Maximum - Minimum)));
            var thumbRect = new Rectangle(0, thumbPos, Width, thumbHeight);

            if (thumbRect.Contains(e.Location))
            {
                dragging = true;
                // Storing the grab point's distance from the thumb's top keeps the thumb from
                // jumping under the cursor while dragging; presses outside the thumb start no
                // drag.
                dragOffset = e.Y - thumbRect.Y;
            }
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);

            if (dragging)
            {
                int thumbHeight = Math.Max(20, (int)(Height * ((float)Height / (Maximum - Minimum + Height))));
                int scrollableHeight = Height - thumbHeight;
                int newTop = e.Y - dragOffset;
                newTop = Math.Max(0, Math.Min(scrollableHeight, newTop));

                // This reverses the paint mapping: in the example above, a top at 120 of 240 gives
                // 0+0.5*600=300.
                int newValue = Minimum + (int)((float)newTop / scrollableHeight * (Maximum - Minimum));
                Value = newValue; 
            }
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            base.OnMouseUp(e);
            dragging = false;
        }

        protected virtual void OnValueChanged(EventArgs e)
        {
            ValueChanged?.Invoke(this, e);
        }
    }
}
