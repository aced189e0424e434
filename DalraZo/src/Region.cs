using System;
using System.Collections.Generic;
using System.Drawing;
using DalraZo.Data;

namespace DalraZo.Region
{
    /// <summary>
    ///     A part of a schedule control that can be hit by the pointer.
    /// </summary>
    public abstract class BaseRegion
    {
        public virtual Rectangle Bounds { get; set; }
    }

    /// <summary>
    ///     One day cell or day column.
    /// </summary>
    public class DayRegion : BaseRegion
    {
        private readonly string _name;

        public DayRegion(string name)
        {
            _name = name;
            Appointments = new List<AppointmentRegion>();
        }

        public DateTime Date { get; set; }
        public List<AppointmentRegion> Appointments { get; }
        public Rectangle TitleBounds { get; set; }
        public Rectangle BodyBounds { get; set; }

        /// <summary>
        ///     Header text, e.g. "Monday, 04.03.2024".
        /// </summary>
        public string FormattedName
        {
            get { return _name + ", " + Date.ToString("dd.MM.yyyy"); }
        }
    }

    /// <summary>
    ///     One drawn appointment.
    /// </summary>
    public class AppointmentRegion : BaseRegion
    {
        private const int ColorBlockWidth = 5;
        private const int SelectHeight = 3;
        private Rectangle _bounds;

        public AppointmentRegion(Appointment a)
        {
            Appointment = a;
        }

        public Appointment Appointment { get; }
        public Rectangle BodyBounds { get; private set; }
        public Rectangle ColorBlockBounds { get; private set; }
        public Rectangle SelectTopBounds { get; private set; }
        public Rectangle SelectBottomBounds { get; private set; }

        /// <summary>
        ///     Setting it places the colour block on the left, the body beside it and the
        ///     selection markers along the top and bottom edges.
        /// </summary>
        public override Rectangle Bounds
        {
            get { return _bounds; }
            set
            {
                _bounds = value;
                var block = Appointment.ColorBlockBrush != null && value.Width > 2*ColorBlockWidth ? ColorBlockWidth : 0;
                ColorBlockBounds = block > 0 ? new Rectangle(value.X, value.Y, block, value.Height) : Rectangle.Empty;
                BodyBounds = new Rectangle(value.X + block, value.Y, value.Width - block, value.Height);
                SelectTopBounds = new Rectangle(value.X, value.Y, value.Width, SelectHeight);
                SelectBottomBounds = new Rectangle(value.X, value.Bottom - SelectHeight, value.Width, SelectHeight);
            }
        }

        /// <summary>
        ///     One line: "HH:mm Subject".
        /// </summary>
        public string FormattedSubject
        {
            get
            {
                return Appointment.DateStart.ToString("HH:mm") + " " +
                       (Appointment.Subject ?? "").Replace("\r\n", " ").Replace('\r', ' ').Replace('\n', ' ');
            }
        }
    }
}
