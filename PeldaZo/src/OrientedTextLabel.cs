/*
 * Label control that paints its own text in one of three layouts chosen by TextOrientation:
 * characters spread round a full circle, characters along an arc, or the whole string rotated
 * about the control's centre. Each setter stores its value and calls Invalidate, so any change
 * repaints. OnPaint reads only the private fields. Circle and Arc draw one character at a time on
 * a circle sized from the smaller client side. TextDirection decides whether successive characters
 * climb or descend from the circle's left point.
 */
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;

namespace PeldaZo
{
    /// <summary>
    /// Flips the sign of each character's vertical offset and rotation in the Circle and Arc
    /// layouts; Rotate ignores it.
    /// </summary>
    public enum Direction
    {
        Clockwise,
        AntiClockwise
    }

    public enum Orientation
    {
        Circle,
        Arc,
        Rotate
    }

    /// <summary>
    /// Customized label with enhanced features such as orientation and configurable angle.
    /// </summary>
    [ToolboxBitmap(typeof(OrientedTextLabel), "OrientedTextLabel.bmp")]
    [ToolboxItem(true)]
    public class OrientedTextLabel : Label
    {
        #region Declarations
        //declarations
        private double _rotationAngle;
        /// <summary>
        /// Holds the displayed text instead of the base Label text. The Text setter keeps it
        /// non-null.
        /// </summary>
        private string _text = string.Empty;
        private Direction _textDirection;
        private Orientation _textOrientation;
        #endregion

        /// <summary>
        /// Defaults are angle 0, whole-string Rotate layout, direction Clockwise as the enum
        /// default, and a 105 by 12 size.
        /// </summary>
        public OrientedTextLabel()
        {
            _rotationAngle = 0.0;
            _textOrientation = Orientation.Rotate;
            Size = new Size(105, 12);
        }


        #region Custom Properties
        /// <summary>
        /// Rotation Angle
        /// </summary>
        [Category("Appearance"), Description("Rotation Angle")]
        public double RotationAngle
        {
            get { return _rotationAngle; }
            set
            {
                _rotationAngle = value;
                Invalidate();
            }
        }

        /// <summary>
        /// Display Text.
        /// </summary>
        [Category("Appearance"), Description("Display Text")]
        public override string Text
        {
            get { return _text; }
            set
            {
                // Null becomes empty so _text.Length and MeasureString in OnPaint get a string. An
                // empty text draws nothing, because the loops run zero times.
                _text = value ?? string.Empty;
                Invalidate();
            }
        }

        /// <summary>
        /// Direction of the Text
        /// </summary>
        [Category("Appearance"), Description("Direction of the Text")]
        public Direction TextDirection
        {
            get { return _textDirection; }
            set
            {
                _textDirection = value;
                Invalidate();
            }
        }

        /// <summary>
        /// Kind of Text Orientation
        /// </summary>
        [Category("Appearance"), Description("Kind of Text Orientation")]
        public Orientation TextOrientation
        {
            get { return _textOrientation; }
            set
            {
                _textOrientation = value;
                Invalidate();
            }
        }
        #endregion

        /// <summary>
        /// Custom overriden rendering using GDI.
        /// </summary>
        /// <param name="e"></param>
        protected override void OnPaint(PaintEventArgs e)
        {
            var g = e.Graphics;
            var brush = new SolidBrush(ForeColor);

            //measure the size of the text
            var stringWidth = g.MeasureString(_text, Font).Width;
            var stringHeight = g.MeasureString(_text, Font).Height;
            //display orientaton and maximum radius
            float radius;
            // Radius is 90% of half the smaller client side, so a circle centred at (radius,
            // radius) fits inside the control; the default 105 by 12 size gives 12 * 0.9 / 2 =
            // 5.4.
            if (ClientRectangle.Width < ClientRectangle.Height)
                radius = (ClientRectangle.Width * 0.9f) / 2;
            else
                radius = (ClientRectangle.Height * 0.9f) / 2;

            switch (_textOrientation)
            {
                //based on the desired kind of "orientation" display each of the character accordingly
                case Orientation.Arc:
                    // Step between characters in radians is the total span 2 * stringWidth /
                    // radius split evenly. For example, a 100-pixel string of 10 characters on
                    // radius 50 gives 4 / 10 = 0.4.
                    float angle = (2.0f * stringWidth / radius) / _text.Length;

                    if (_textDirection == Direction.Clockwise)
                    {
                        for (int i = 0; i < _text.Length; i++)
                        {
                            // Character i goes to (r(1 - cos θ), r(1 - sin θ)), where θ is i steps
                            // plus RotationAngle in radians. θ = 0 is the left point (0, r), and
                            // rising θ moves up and clockwise. The glyph is turned by -90 degrees
                            // plus θ so it lies tangent to the circle.
                            g.TranslateTransform((float)(radius * (1 - System.Math.Cos(angle * i + (_rotationAngle * System.Math.PI / 180.0)))), (float)(radius * (1 - System.Math.Sin(angle * i + (_rotationAngle * System.Math.PI / 180.0)))));
                            g.RotateTransform(-90 + (float)_rotationAngle + (180 * angle * i / (float)System.Math.PI));
                            g.DrawString(_text[i].ToString(), Font, brush, 0.0f, 0.0f);
                            // Clears the translate and rotate so the next character starts from
                            // the untransformed origin instead of compounding.
                            g.ResetTransform();
                        }
                    }
                    else
                    {
                        for (int i = 0; i < _text.Length; i++)
                        {
                            // Adding sin moves characters downward from the left point, i.e.
                            // anticlockwise on screen, and the rotation is negated to match.
                            g.TranslateTransform((float)(radius * (1 - System.Math.Cos(angle * i + (_rotationAngle * System.Math.PI / 180.0)))), (float)(radius * (1 + System.Math.Sin(angle * i + (_rotationAngle * System.Math.PI / 180.0)))));
                            g.RotateTransform(-90 - (float)_rotationAngle - (180 * angle * i / (float)System.Math.PI));
                            g.DrawString(_text[i].ToString(), Font, brush, 0.0f, 0.0f);
                            g.ResetTransform();
                        }
                    }
                    break;

                case Orientation.Circle:
                    if (_textDirection == Direction.Clockwise)
                    {
                        for (int i = 0; i < _text.Length; i++)
                        {
                            // Same placement as Arc, but the step is a full turn divided by the
                            // character count. With 4 characters they sit 90 degrees apart.
                            g.TranslateTransform((float)(radius * (1 - System.Math.Cos(2.0 * System.Math.PI / _text.Length * i + (_rotationAngle * System.Math.PI / 180.0)))), (float)(radius * (1 - System.Math.Sin(2.0 * System.Math.PI / _text.Length * i + (_rotationAngle * System.Math.PI / 180.0)))));
                            g.RotateTransform(-90 + (float)_rotationAngle + (360f / _text.Length) * i);
                            g.DrawString(_text[i].ToString(), Font, brush, 0.0f, 0.0f);
                            g.ResetTransform();
                        }
                    }
                    else
                    {
                        for (int i = 0; i < _text.Length; i++)
                        {
                            g.TranslateTransform((float)(radius * (1 - System.Math.Cos(2.0 * System.Math.PI / _text.Length * i + (_rotationAngle * System.Math.PI / 180.0)))), (float)(radius * (1 + System.Math.Sin(2.0 * System.Math.PI / _text.Length * i + (_rotationAngle * System.Math.PI / 180.0)))));
                            g.RotateTransform(-90 - (float)_rotationAngle - (360f / _text.Length) * i);
                            g.DrawString(_text[i].ToString(), Font, brush, 0.0f, 0.0f);
                            g.ResetTransform();
                        }
                    }
                    break;

                case Orientation.Rotate:
                    double angleInRad = _rotationAngle * System.Math.PI / 180;
                    // Places the origin so the rotated text box is centred in the client area; the
                    // box centre lies at origin plus ((w cos a - h sin a) / 2, (w sin a + h cos a)
                    // / 2). At a = 0 this reduces to ((Width - w) / 2, (Height - h) / 2).
                    g.TranslateTransform((ClientRectangle.Width + (float)(stringHeight * System.Math.Sin(angleInRad)) - (float)(stringWidth * System.Math.Cos(angleInRad))) / 2, (ClientRectangle.Height - (float)(stringHeight * System.Math.Cos(angleInRad)) - (float)(stringWidth * System.Math.Sin(angleInRad))) / 2);
                    g.RotateTransform((float)_rotationAngle);
                    g.DrawString(_text, Font, brush, 0.0f, 0.0f);
                    g.ResetTransform();
                    break;
            }
        }
    }
}
