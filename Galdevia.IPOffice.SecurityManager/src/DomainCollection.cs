/*
 * Supplies fixed lookup and sample data. Small collection classes fill lists of domains,
 * authentication levels, MAC algorithm levels and encryption levels in their constructors, and
 * hand those lists out by reference, so callers can change them. CRawRights converts a GUID string
 * and a rights value to and from a 37-byte record, and SelectedServiceRights edits such a record
 * through properties. SecurityServer builds empty DataTables for services, service rights, groups
 * and users; each Populate method fills the table from the matching Create method with fixed rows.
 */
using System;
using System.Collections.Generic;
using System.Text;

namespace Galdevia.IPOffice.SecurityManager
{
    class DomainCollection
    {
        /// <summary>
        /// DomainCol returns this list directly, so a caller's additions or removals change this
        /// instance's list.
        /// </summary>
        private List<Domain> m_DomainCol = new List<Domain>();
        public List<Domain> DomainCol
        {
            get
            {
                return m_DomainCol;
            }
        }

        /// <summary>
        /// Adds four entries with IDs 1 to 4, in ascending order.
        /// </summary>
        public DomainCollection()
        {
            m_DomainCol.Add(
                item: new Domain(domainID: 1, domainName: "Domain 1?"));
            m_DomainCol.Add(
                item: new Domain(domainID: 2, domainName: "Domain 2?"));
            m_DomainCol.Add(
                item: new Domain(domainID: 3, domainName: "Domain 3?"));
            m_DomainCol.Add(
                item: new Domain(domainID: 4, domainName: "Domain 4?"));
        }

        /// <summary>
        /// Pairs a UInt32 ID with a name. Both are set only through the internal constructor and
        /// have no setters.
        /// </summary>
        internal class Domain
        {
            private UInt32 m_DomainID;
            private string m_DomainName;

            internal Domain(UInt32 domainID, String domainName)
            {
                m_DomainID = domainID;
                m_DomainName = domainName;
            }

            public UInt32 DomainID
            {
                get 
                { 
                    return m_DomainID;
                }
            }

            public String DomainName
            {
                get
                {
                    return m_DomainName;
                }
            }
        }
    }

    class ClientServerAuthenticationLevelCollection
    {
        private List<AuthenticationLevel> m_AuthenticationLevel = new List<AuthenticationLevel>();

        public List<AuthenticationLevel> AuthenticationLevelCol
        {
            get
            {
                return m_AuthenticationLevel;
            }
        }

        public ClientServerAuthenticationLevelCollection()
        {
            // Each entry's Level equals its position in the list, 0 to 2, so an index into
            // AuthenticationLevelCol equals the level stored there.
            m_AuthenticationLevel.Add(
                item: new AuthenticationLevel(uiLevel: 0, strDescription: "None"));
            m_AuthenticationLevel.Add(
                item: new AuthenticationLevel(uiLevel: 1, strDescription: "server certificate check"));
            m_AuthenticationLevel.Add(
                item: new AuthenticationLevel(uiLevel: 2, strDescription: "client & server certificate check"));
        }

        /// <summary>
        /// Read-only level and description; the internal constructor keeps creation inside this
        /// assembly.
        /// </summary>
        internal class AuthenticationLevel
        {
            private UInt32 m_uilevel;
            private string m_strDescription;

            #region Public methods...
            public UInt32 Level
            {
                get { return m_uilevel; }
            }
            public string Description
            {
                get { return m_strDescription; }
            }
            #endregion

            internal AuthenticationLevel(UInt32 uiLevel, String strDescription)
            {
                m_uilevel = uiLevel;
                m_strDescription = strDescription;
            }
        }
    }

    class MACAlgorithmCollection
    {
        private List<MACAlgorithm> _MACAlgorithmCol = new List<MACAlgorithm>();

        public List<MACAlgorithm> MACAlgorithmCol
        {
            get
            {
                return _MACAlgorithmCol;
            }
        }

        public MACAlgorithmCollection() 
        {
            // Levels 0 to 2 match their list positions here too, and the description text names a
            // hash for levels 1 and 2.
            _MACAlgorithmCol.Add(
                item: new MACAlgorithm(uiLevel: 0, strDescription: "None"));
            _MACAlgorithmCol.Add(
                item: new MACAlgorithm(uiLevel: 1, strDescription: "Medium (MD5)"));
            _MACAlgorithmCol.Add(
                item: new MACAlgorithm(uiLevel: 2, strDescription: "Strong (SHA-1)"));
        }

        internal class MACAlgorithm
        {
            private UInt32 m_uilevel;
            private string m_strDescription;

            #region Public methods...
            public UInt32 Level
            {
                get { return m_uilevel; }
            }
            public string Description
            {
                get { return m_strDescription; }
            }
            #endregion

            internal MACAlgorithm(UInt32 uiLevel, String strDescription)
            {
                m_uilevel = uiLevel;
                m_strDescription = strDescription;
            }
        }
    }

    /// <summary>
    /// Same shape as the collections above, with only two levels, 0 and 1, matching their list
    /// positions.
    /// </summary>
    class EncryptionCollection
    {
        private List<EncryptionLevel> m_EncryptionLevelCol = new List<EncryptionLevel>();

        public List<EncryptionLevel> EncryptionLevelCol
        {
            get 
            {
                return m_EncryptionLevelCol;
            }
        }

        public EncryptionCollection() 
        {
            m_EncryptionLevelCol.Add(
                item: new EncryptionLevel(uiLevel: 0, strDescription: "None"));
            m_EncryptionLevelCol.Add(
                item: new EncryptionLevel(uiLevel: 1, strDescription: "What are the levels in here"));
        }

        internal class EncryptionLevel
        {
            private UInt32 m_uilevel;
            private string m_strDescription;

            #region Public methods...
            public UInt32 Level
            {
                get { return m_uilevel; }
            }
            public string Description
            {
                get { return m_strDescription; }
            }
            #endregion

            internal EncryptionLevel(UInt32 uiLevel, String strDescription)
            {
                m_uilevel = uiLevel;
                m_strDescription = strDescription;
            }
        }
    }

    /// <summary>
    /// Holds a GUID string and a rights value for one service. Only the GUID and the rights take
    /// part in Raw; m_service is kept in memory only.
    /// </summary>
    class CRawRights
    {
        internal String m_guid;
        internal String m_service;
        internal UInt32 m_Rights;

        public CRawRights() { }

        public CRawRights(String strGUID, String strService, UInt32 uiRights)
        {
            m_guid      = strGUID;
            m_service   = strService;
            m_Rights    = uiRights;
        }

        public byte[] Raw
        {
            get
            {
                // The layout is 36 ASCII bytes for the GUID followed by one rights byte at index
                // 36. A GUID string in the form used by SecurityServer is exactly 36 characters; a
                // shorter one leaves zero bytes before the rights byte.
                byte[] raw = new byte[37];

                // The MemoryStream wraps the fixed array and cannot grow. A GUID of 38 or more
                // characters makes the flush throw NotSupportedException, and a 37th character
                // would be overwritten by the rights byte. Non-ASCII characters are written as
                // '?'.
                System.IO.MemoryStream      ms  = new System.IO.MemoryStream(raw);
                Encoding                    enc = Encoding.ASCII;
                System.IO.StreamWriter      sw  = new System.IO.StreamWriter(ms, enc, 36);

                sw.Write(m_guid);
                sw.Flush();
                // The cast keeps only the low eight bits, so rights of 0x101 is stored as 1, and
                // any value above 255 does not survive a round trip.
                raw[36] = (byte)m_Rights;

                return raw;
            }
            // Reads at most 36 characters as the GUID, with no byte-order-mark detection, and
            // takes the rights from index 36, which must exist or an IndexOutOfRangeException
            // escapes. Zero padding comes back as NUL characters, so a 10-character GUID written
            // by the getter returns as 36 characters ending in 26 NULs.
            set
            {
                Encoding                enc = Encoding.ASCII;
                System.IO.MemoryStream  ms  = new System.IO.MemoryStream(value);
                System.IO.StreamReader  sr  = new System.IO.StreamReader(ms, enc, false, 36);
                char[]                  buf = new char[37];

                int iRead = sr.ReadBlock(buf, 0, 36);

                m_guid = new String(buf, 0, iRead);

                UInt32 uiRight = value[36];
                m_Rights    = uiRight;
            }
        }
    }

    /// <summary>
    /// Pairs a numeric rights code with its display text; both are fixed at construction.
    /// </summary>
    class Rights
    {
        private UInt32  m_uiRights;
        private String  m_strRightsDescription;

        public Rights(UInt32 uiCode, String strDescription) 
        {
            m_uiRights              = uiCode;
            m_strRightsDescription  = strDescription;
        }

        public UInt32 Code
        {
            get
            {
                return m_uiRights;
            }
        }

        public String Description
        {
            get
            {
                return m_strRightsDescription;
            }
        }
    }

    /// <summary>
    /// AvailableRights returns the rights list by reference, so changes a caller makes persist for
    /// this instance.
    /// </summary>
    class AvailableServiceRights
    {
        private String                  m_ServiceName;
        private String                  m_Guid;
        private List<Rights>            m_Rights            = new List<Rights>();

        /// <summary>
        /// Always starts with the same four rights, codes 1 to 4. ServiceName and Guid stay null
        /// until set.
        /// </summary>
        public AvailableServiceRights()
        {
            // List of Rights
            m_Rights.Add(
                item:    new Rights(   uiCode:           1, 
                                        strDescription:  "Write to Service1"));
            m_Rights.Add(
                item:   new Rights(   uiCode:           2, 
                                        strDescription:  "Read to Service1"));
            m_Rights.Add(
                item:   new Rights(   uiCode:           3, 
                                        strDescription:  "Delete to Service1"));
            m_Rights.Add(
                item:   new Rights(   uiCode:           4, 
                                        strDescription:  "Modify to Service1"));
        }

        public List<Rights> AvailableRights
        {
            get
            {
                return m_Rights;
            }
        }

        public String ServiceName
        {
            get
            {
                return m_ServiceName;
            }
            set
            {
                m_ServiceName = value;
            }
        }

        public String Guid
        {
            get
            {
                return m_Guid;
            }
            set
            {
                m_Guid = value;
            }
        }
    }

    class SelectedServiceRights 
    {
        /// <summary>
        /// Starts empty, so Guid reads null and Rights reads 0 until set. Both properties read and
        /// write this record's fields directly.
        /// </summary>
        private CRawRights m_Rights = new CRawRights();

        public SelectedServiceRights() { }

        /// <summary>
        /// Sets only the GUID and rights of the wrapped record; its service stays null.
        /// </summary>
        public SelectedServiceRights(String guid, UInt32 rights)
        {
            m_Rights.m_guid   =  guid;
            m_Rights.m_Rights =  rights;
        }

        public String Guid
        {
            set
            {
                m_Rights.m_guid = value;
            }

            get
            {
                return m_Rights.m_guid;
            }
        }

        public UInt32 Rights
        {
            set
            {
                m_Rights.m_Rights = value;
            }

            get
            {
                return m_Rights.m_Rights;
            }
        }
    }

    /// <summary>
    /// Each Create method returns an empty table with only a schema and no primary key, so calling
    /// a Populate method twice adds duplicate rows.
    /// </summary>
    class SecurityServer
    {

        public System.Data.DataTable CreateServices()
        {
            System.Data.DataTable dtService;
            dtService = new System.Data.DataTable("Services");
            // Columns added without a type hold strings.
            dtService.Columns.Add("ServiceGUID");
            dtService.Columns.Add("Description");
            return dtService;
        }

        public System.Data.DataTable CreateServiceRights()
        {
            System.Data.DataTable dtServiceRights;
            dtServiceRights = new System.Data.DataTable("ServiceRights");
            dtServiceRights.Columns.Add("ServiceGUID");
            // Right is typed UInt32 and RightEnabled is typed Boolean, so values stored later,
            // such as the int literals in PopulateServiceRights, are converted to these types.
            dtServiceRights.Columns.Add("Right", Type.GetType("System.UInt32"));
            dtServiceRights.Columns.Add("Description");
            dtServiceRights.Columns.Add("RightEnabled", Type.GetType("System.Boolean"));


            return dtServiceRights;
        }

        public System.Data.DataTable CreateGroups()
        {
            System.Data.DataTable dtGroups;
            dtGroups = new System.Data.DataTable("Groups");

            dtGroups.Columns.Add("GroupGUID");
            dtGroups.Columns.Add("Description");

            return dtGroups;
        }

        public System.Data.DataTable CreateUsers()
        {
            System.Data.DataTable dtUsers;
            dtUsers = new System.Data.DataTable("Users");

            dtUsers.Columns.Add("UserGUID");
            dtUsers.Columns.Add("Description");

            return dtUsers;
        }

        /// <summary>
        /// Adds seven rows by position, GUID first and description second, so the table's first two
        /// columns must be in that order, as CreateServices gives. Any exception, such as too few
        /// columns, is traced and returns false, and rows already added stay in the table.
        /// </summary>
        public Boolean PopulateAvailableServices(ref System.Data.DataTable dtServices)
        {
            Boolean bResult     = false;
            String[] Services   = null;

            try
            {
                // These GUID strings are the keys that PopulateServiceRights uses to attach rights
                // to a service.
                Services = new String[] { "CC511A85-8AAD-444e-AD33-5F85B16A7458", "Directory List Service" };
                dtServices.Rows.Add(values: Services);

                Services = new String[] { "963F45C8-EAFD-4a35-B5E7-9DB3C3782A0D", "Configuration Service" };
                dtServices.Rows.Add(values: Services);

                Services = new String[] { "FD877922-5369-4da2-8DF8-12DC34D4D2AE", "SSI Service" };
                dtServices.Rows.Add(values: Services);

                Services = new String[] { "A16ECFFC-1594-4ef5-BC2B-F0D8D1E4B849", "PC Partner Service" };
                dtServices.Rows.Add(values: Services);

                Services = new String[] { "98510609-C1D4-4685-B47D-E3711245C040", "Program Code Service" };
                dtServices.Rows.Add(values: Services);

                Services = new String[] { "4FDD282B-D07C-406b-AC6C-891690E2A0BE", "Enhanced Conferencing Service" };
                dtServices.Rows.Add(values: Services);

                Services = new String[] { "F8A91E31-2E98-4b79-A78E-9CEE4F60A2C6", "SysMonitor Service" };
                dtServices.Rows.Add(values: Services);

                bResult = true;
            }
            catch (Exception ex)
            {
                System.Diagnostics.Trace.WriteLine(ex.Message);
            }

            return bResult;
        }

        /// <summary>
        /// Adds four rights for each of the first two services, linked through ServiceGUID values
        /// equal to those services' rows in PopulateAvailableServices. The other five services get
        /// no rights rows. Column names must match CreateServiceRights; otherwise the name lookup
        /// throws and false is returned, with earlier rows kept.
        /// </summary>
        public Boolean PopulateServiceRights(ref System.Data.DataTable dtServiceRights)
        {
            Boolean bResult = false;

            System.Data.DataRow dr = null;
            try
            {
                // NewRow gives a row with this table's schema, but the row joins the table only
                // when Rows.Add is called, so each row is filled completely before it is added.
                dr = dtServiceRights.NewRow();
                dr["ServiceGUID"] = "CC511A85-8AAD-444e-AD33-5F85B16A7458";
                dr["Right"] = 1;
                dr["Description"] = "Read Directory";
                dr["RightEnabled"] = true;
                dtServiceRights.Rows.Add(row: dr);
                dr = dtServiceRights.NewRow();
                dr["ServiceGUID"] = "CC511A85-8AAD-444e-AD33-5F85B16A7458";
                dr["Right"] = 2;
                dr["Description"] = "Write Directory";
                dr["RightEnabled"] = false;
                dtServiceRights.Rows.Add(row: dr);
                dr = dtServiceRights.NewRow();
                dr["ServiceGUID"] = "CC511A85-8AAD-444e-AD33-5F85B16A7458";
                dr["Right"] = 3;
                dr["Description"] = "Read Locations";
                dr["RightEnabled"] = true;
                dtServiceRights.Rows.Add(row: dr);
                dr = dtServiceRights.NewRow();
                dr["ServiceGUID"] = "CC511A85-8AAD-444e-AD33-5F85B16A7458";
                dr["Right"] = 4;
                dr["Description"] = "Write Locations";
                dr["RightEnabled"] = false;
                dtServiceRights.Rows.Add(row: dr);

                dr = dtServiceRights.NewRow();
                dr["ServiceGUID"] = "963F45C8-EAFD-4a35-B5E7-9DB3C3782A0D";
                dr["Right"] = 1;
                dr["Description"] = "Read Configuration";
                dr["RightEnabled"] = false;
                dtServiceRights.Rows.Add(row: dr);
                dr = dtServiceRights.NewRow();
                dr["ServiceGUID"] = "963F45C8-EAFD-4a35-B5E7-9DB3C3782A0D";
                dr["Right"] = 2;
                dr["Description"] = "Write Configuration";
                dr["RightEnabled"] = true;
                dtServiceRights.Rows.Add(row: dr);
                dr = dtServiceRights.NewRow();
                dr["ServiceGUID"] = "963F45C8-EAFD-4a35-B5E7-9DB3C3782A0D";
                dr["Right"] = 3;
                dr["Description"] = "Read Other Configuration";
                dr["RightEnabled"] = false;
                dtServiceRights.Rows.Add(row: dr);
                dr = dtServiceRights.NewRow();
                dr["ServiceGUID"] = "963F45C8-EAFD-4a35-B5E7-9DB3C3782A0D";
                dr["Right"] = 4;
                dr["Description"] = "Write Other Configuration";
                dr["RightEnabled"] = true;
                dtServiceRights.Rows.Add(row: dr);

                bResult = true;
            }
            catch (Exception ex)
            {
                System.Diagnostics.Trace.WriteLine(ex.Message);
            }

            return bResult;
        }

        /// <summary>
        /// Fills four fixed groups keyed by GroupGUID. It needs the GroupGUID and Description
        /// columns from CreateGroups and returns false on any exception.
        /// </summary>
        public Boolean PopulateGroups(ref System.Data.DataTable dtGroups)
        {
            Boolean bResult = false;

            System.Data.DataRow dr = null;
            try
            {
                dr = dtGroups.NewRow();
                dr["GroupGUID"] = "D1C70CDB-F8D0-472a-9842-BC6779FB3EDD";
                dr["Description"] = "Administrator";
                dtGroups.Rows.Add(row: dr);

                dr = dtGroups.NewRow();
                dr["GroupGUID"] = "192548FF-7846-4f33-B9F6-073677AF6D24";
                dr["Description"] = "Guest";
                dtGroups.Rows.Add(row: dr);

                dr = dtGroups.NewRow();
                dr["GroupGUID"] = "37EFAA11-C071-447f-BBCD-12F50734CB4A";
                dr["Description"] = "Developer";
                dtGroups.Rows.Add(row: dr);

                dr = dtGroups.NewRow();
                dr["GroupGUID"] = "D75CD080-83E8-4253-8919-821630A7DDA3";
                dr["Description"] = "HelpDesk";
                dtGroups.Rows.Add(row: dr);

                bResult = true;
            }
            catch (Exception ex)
            {
                System.Diagnostics.Trace.WriteLine(ex.Message);
            }

            return bResult;
        }

        /// <summary>
        /// Same pattern as PopulateGroups, adding four fixed users keyed by UserGUID into the
        /// columns from CreateUsers.
        /// </summary>
        public Boolean PopulateUsers(ref System.Data.DataTable dtUsers) 
        {
            Boolean bResult = false;

            System.Data.DataRow dr = null;
            try
            {
                dr = dtUsers.NewRow();
                dr["UserGUID"] = "BB9A79A8-4518-4b5f-BC67-2882F0F23BB9";
                dr["Description"] = "Alex";
                dtUsers.Rows.Add(row: dr);
                dr = dtUsers.NewRow();
                dr["UserGUID"] = "7C2B3F7A-0FBB-404f-A823-F17CEEC386E5";
                dr["Description"] = "Sam";
                dtUsers.Rows.Add(row: dr);
                dr = dtUsers.NewRow();
                dr["UserGUID"] = "E5C0F346-7551-488a-85B0-1A1261438933";
                dr["Description"] = "Jordan";
                dtUsers.Rows.Add(row: dr);
                dr = dtUsers.NewRow();
                dr["UserGUID"] = "5F180D90-AF9A-4588-B029-E06227B5C643";
                dr["Description"] = "Another";
                dtUsers.Rows.Add(row: dr);

                bResult = true;
            }
            catch (Exception ex)
            {
                System.Diagnostics.Trace.WriteLine(ex.Message);
            }

            return bResult;
        }


    }
}
