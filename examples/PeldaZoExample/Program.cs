/*
 * Builds one white window with three OrientedTextLabel controls, one per orientation value, and a
 * RoundButton, then runs the message loop on it until the window closes.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using PeldaZo;

namespace PeldaZoExample
{
    /// <summary>
    ///     Shows a RoundButton and an OrientedTextLabel in each of its three orientations.
    /// </summary>
    internal static class Program
    {
        /// <summary>
        /// Windows Forms needs a single-threaded apartment on the UI thread for features such as
        /// the clipboard and drag-and-drop.
        /// </summary>
        [STAThread]
        private static void Main()
        {
            // Must come before any control is created, or the controls draw without visual styles.
            Application.EnableVisualStyles();
            var form = new Form {Text = "PeldaZo example", ClientSize = new Size(560, 220), BackColor = Color.White};

            // Text is set before the first paint: Arc and Circle cannot paint without it.
            var rotate = new OrientedTextLabel {Text = "Active (12)", RotationAngle = 90, TextOrientation = PeldaZo.Orientation.Rotate,
                Location = new Point(20, 20), Size = new Size(24, 120)};
            var arc = new OrientedTextLabel {Text = "Arc text along the top", TextOrientation = PeldaZo.Orientation.Arc,
                Location = new Point(70, 20), Size = new Size(140, 140)};
            var circle = new OrientedTextLabel {Text = "Circle text, anticlockwise * ", TextOrientation = PeldaZo.Orientation.Circle,
                TextDirection = Direction.AntiClockwise, Location = new Point(230, 20), Size = new Size(140, 140)};
            var button = new RoundButton {Text = "Round", Location = new Point(400, 60), Size = new Size(140, 50), CornerRadius = 30,
                BorderSize = 3, BorderColor = Color.SteelBlue};
            // Passing form as owner keeps the message box above the window and reuses its caption
            // as the title.
            button.Click += (s, e) => MessageBox.Show(form, "RoundButton clicked", form.Text);

            // The controls sit at fixed Location values, left to right across the 560-wide client
            // area: x 20, 70, 230 and 400.
            form.Controls.AddRange(new Control[] {rotate, arc, circle, button});
            Application.Run(form);
        }
    }
}
