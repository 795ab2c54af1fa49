/*
 * Holds map data in plain property bags: each property reads and writes its private field with no
 * validation, range check or change notification. MapSettings is internal to its assembly, while
 * MapLocation is public and is the element type of Pilot.Locations.
 */
using System;

namespace Bootstrap
{
    /// <summary>
    /// Unset numbers stay 0 and IsVisible stays false; Id is unsigned, so negative identifiers
    /// cannot be stored.
    /// </summary>
    class MapSettings
    {
        private uint _id;
        private double _latitude;
        private double _longitude;
        private int _zoom;
        private int _radius;
        private bool _isVisible;

        public uint Id
        {
            get { return _id; }
            set { _id = value; }
        }

        public double Latitude
        {
            get { return _latitude; }
            set { _latitude = value; }
        }

        public double Longitude
        {
            get { return _longitude; }
            set { _longitude = value; }
        }

        public int Zoom
        {
            get { return _zoom; }
            set { _zoom = value; }
        }

        public int Radius
        {
            get { return _radius; }
            set { _radius = value; }
        }

        public bool IsVisible
        {
            get { return _isVisible; }
            set { _isVisible = value; }
        }
    }
    /// <summary>
    /// Adds heading, speed, name, notes and a timestamp to the same map fields; Name and Notes stay
    /// null and Timestamp stays DateTime.MinValue until set.
    /// </summary>
    public class MapLocation
    {
        private uint _id;
        private double _latitude;
        private double _longitude;
        private int _zoom;
        private int _radius;
        private int _heading;
        private int _speed;
        private string _name;
        private string _notes;
        private DateTime _timestamp;

        public uint Id
        {
            get { return _id; }
            set { _id = value; }
        }

        /// <summary>
        /// Latitude and Longitude accept any double, including NaN or values outside the usual
        /// coordinate ranges.
        /// </summary>
        public double Latitude
        {
            get { return _latitude; }
            set { _latitude = value; }
        }

        public double Longitude
        {
            get { return _longitude; }
            set { _longitude = value; }
        }

        public int Zoom
        {
            get { return _zoom; }
            set { _zoom = value; }
        }

        public int Radius
        {
            get { return _radius; }
            set { _radius = value; }
        }

        public int Heading
        {
            get { return _heading; }
            set { _heading = value; }
        }

        public int Speed
        {
            get { return _speed; }
            set { _speed = value; }
        }

        public string Name
        {
            get { return _name; }
            set { _name = value; }
        }

        public string Notes
        {
            get { return _notes; }
            set { _notes = value; }
        }

        public DateTime Timestamp
        {
            get { return _timestamp; }
            set { _timestamp = value; }
        }
    }
}
