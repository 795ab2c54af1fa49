/*
 * Carries one pilot's account data and derives rank flags from the Rank string. Each Is property
 * compares Rank with one fixed table string using case-sensitive ordinal equality, and IsRanked is
 * true when any of the six matches.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Bootstrap;
using FlightShare.Logic;
using Resources;

namespace FlightShare
{
    public class Pilot
    {
        #region Fields

        string _clientID;
        string _email;
        List<MapLocation> _locations;
        string _rank;
        string _message;
        double _distance;
        DateTime _createdDate;

        #endregion

        #region Ctors

        /// <summary>
        /// Locations starts as an empty list, but the setter accepts null, so code that replaces
        /// the list can leave it null.
        /// </summary>
        public Pilot()
        {
            Locations = new List<MapLocation>();
        }

        #endregion

        #region Properties

        public string ClientID
        {
            get { return _clientID; }
            set { _clientID = value; }
        }

        public string Email
        {
            get { return _email; }
            set { _email = value; }
        }

        public List<MapLocation> Locations
        {
            get { return _locations; }
            set { _locations = value; }
        }

        public string Rank
        {
            get { return _rank; }
            set { _rank = value; }
        }

        public string Message
        {
            get { return _message; }
            set { _message = value; }
        }

        public double Distance
        {
            get { return _distance; }
            set { _distance = value; }
        }

        public DateTime CreatedDate
        {
            get { return _createdDate; }
            set { _createdDate = value; }
        }

        /// <summary>
        /// A null Rank matches none of these checks unless the table string is also null.
        /// </summary>
        public bool IsCaptain
        {
            get { return Rank == StringTable.GetString463(); }
        }

        public bool IsDeveloper
        {
            get { return Rank == StringTable.GetString464(); }
        }

        public bool IsFirstOfficer
        {
            get { return Rank == StringTable.GetString465(); }
        }

        public bool IsSecondOfficer
        {
            get { return Rank == StringTable.GetString466(); }
        }

        public bool IsCadet
        {
            get { return Rank == StringTable.GetString22(); }
        }

        public bool IsHelper
        {
            get { return Rank == StringTable.GetString467(); }
        }

        /// <summary>
        /// A Rank with any other text, for example one that differs only in letter case, counts as
        /// unranked.
        /// </summary>
        public bool IsRanked
        {
            get { return IsDeveloper || IsCaptain || IsFirstOfficer || IsSecondOfficer || IsHelper || IsCadet; }
        }

        #endregion
    }
}
