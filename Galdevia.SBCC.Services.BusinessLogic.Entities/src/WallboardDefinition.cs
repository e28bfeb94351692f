/*
 * Holds one wallboard's stored settings as a plain data object that other code fills and reads.
 * Each public property gets and sets its own private field with no checks, so nulls and any
 * numbers pass straight through. XmlSerializer writes these public read/write properties as
 * elements under the root namespace set below.
 */
using System;
using System.Xml.Serialization;

namespace Galdevia.SBCC.Services.BusinessLogic.Entities
{
    [XmlRoot(Namespace = "http://Galdevia.SBCC.Services.ServiceContracts/2007/10", IsNullable = false), Serializable()]
    public class WallboardDefinition
    {
        #region Class variables

        private int wallboardId;
        private string wallboardName;
        private int userId;
        private int viewId;
        private string definition;
        private bool available;
        /// <summary>
        /// Stays DateTime.MinValue until set, because nothing in this class assigns it.
        /// </summary>
        private DateTime createDate;
        private Guid uniqueID;
        private bool loggedIn;
        #endregion

        #region Interface

        /// <summary>
        /// Renaming any public property changes the XML element name the serializer writes, so
        /// existing XML would no longer match.
        /// </summary>
        public int WallboardId
        {
            get { return wallboardId; }
            set { wallboardId = value; }
        }
        public string WallboardName
        {
            get { return wallboardName; }
            set { wallboardName = value; }
        }
        public int UserId
        {
            get { return userId; }
            set { userId = value; }
        }
        public int ViewId
        {
            get { return viewId; }
            set { viewId = value; }
        }
        public string Definition
        {
            get { return definition; }
            set { definition = value; }
        }
        public bool Available
        {
            get { return available; }
            set { available = value; }
        }
        public DateTime CreateDate
        {
            get { return createDate; }
            set { createDate = value; }
        }
        public Guid UniqueID
        {
            get { return uniqueID; }
            set { uniqueID = value; }
        }
        public bool LoggedIn
        {
            get { return loggedIn; }
            set { loggedIn = value; }
        }

        #endregion

    }
}
