/*
 * Fills the header fields of an access request for one of four client kinds. Each kind has a
 * static method that creates a throwaway manager and fills the request it is given. The security
 * variant stamps the version of the assembly holding the manager's runtime type, and the other
 * three stamp fixed versions. IPOVersion holds a major, minor and build number and converts them
 * to and from a six-byte layout: one byte for major, one for minor, then the build number
 * big-endian in four bytes.
 */
using System;

namespace Galdevia.IPOffice.SecurityManager.DataServices
{
    public sealed class IPOVersion
    {
        public byte     m_major;
        public byte     m_minor;
        public int      m_buildnumber;

        public IPOVersion()
        {
            m_major = 0;
            m_minor = 0;
            m_buildnumber = 0;
        }

        public IPOVersion(byte major, byte minor, int buildNumber)
        {
            m_major = major;
            m_minor = minor;
            m_buildnumber = buildNumber;
        }

        /// <summary>
        /// Reads six bytes from offset, shifting each build byte in from the right, so bytes 00 00
        /// 01 02 give build 258. A short or null array raises an exception, which is traced and
        /// returned as false; any fields assigned before the failing index keep their new values.
        /// </summary>
        public bool UnPack(byte[] raw, int offset)
        {
            bool bResult = false;

            try
            {
                m_major         = raw[offset];
                m_minor         = raw[offset + 1];
                m_buildnumber   = raw[offset + 2];
                // If the first build byte is 0x80 or more, it reaches the sign bit after the three
                // shifts and the build number comes out negative.
                m_buildnumber <<= 8;
                m_buildnumber  += raw[offset + 3];
                m_buildnumber <<= 8;
                m_buildnumber  += raw[offset + 4];
                m_buildnumber <<= 8;
                m_buildnumber  += raw[offset + 5];
                bResult         = true;
            }
            catch (Exception ex)
            {
                System.Diagnostics.Trace.WriteLine(ex.Message);
            }

            return bResult;
        }

        /// <summary>
        /// Writes the same layout that UnPack reads. Casting each quotient to byte keeps only its
        /// low eight bits, so 258 is written as 00 00 01 02. The array is written in place and must
        /// hold offset + 6 bytes; otherwise the exception is traced and false is returned.
        /// </summary>
        public bool Pack(ref byte[] raw, int offset)
        {
            bool bResult = false;

            try
            {
                raw[offset]     = m_major;
                raw[offset + 1] = m_minor;
                raw[offset + 2] = (byte)(m_buildnumber / 0x01000000);
                raw[offset + 3] = (byte)(m_buildnumber / 0x00010000);
                raw[offset + 4] = (byte)(m_buildnumber / 0x00000100);
                raw[offset + 5] = (byte)(m_buildnumber % 0x00000100);
                bResult         = true;
            }
            catch (Exception ex)
            {
                System.Diagnostics.Trace.WriteLine(ex.Message);
            }

            return bResult;
        }
    }

    public class IPOAccessRequestManager
    {
        private System.Version  m_Ver       = null;

        /// <summary>
        /// Protected, so instances come only from the static methods below or from derived classes.
        /// It captures the assembly version once for InitialiseSecurityInt.
        /// </summary>
        protected IPOAccessRequestManager()
        {
            System.Reflection.Assembly	a   = System.Reflection.Assembly.GetAssembly(GetType());
            m_Ver = a.GetName().Version;
        }

        private AccessRequest InitialiseSecurityInt(AccessRequest req, byte[] accessType)
        {
            req.ApplicationID   = eApplicationID.SecurityManager;
            // The byte casts keep only the low eight bits, so a major or minor above 255 wraps.
            req.ApplicationVersion = new IPOVersion((byte)m_Ver.Major, (byte)m_Ver.Minor, m_Ver.Build);
            req.AccessType      = accessType;
            req.Capabilities    = new byte[] { 0x12, 0x34, 0x56, 0x78 };
            req.UserInfo        = new byte[1];

            return req;
        }

        /// <summary>
        /// Uses a fixed version and a single zero byte for both AccessType and UserInfo, instead of
        /// caller-supplied access bytes.
        /// </summary>
        private AccessRequest InitialiseConfigurationInt(AccessRequest req)
        {
            req.ApplicationID   = eApplicationID.IPOfficeManager;
            req.ApplicationVersion = new IPOVersion(3, 2, 42);
            req.AccessType      = new byte[1];
            req.Capabilities    = new byte[] { 0x12, 0x34, 0x56, 0x78 };
            req.UserInfo        = new byte[1];

            return req;
        }

        private AccessRequest InitialiseSSIInt(AccessRequest req)
        {
            req.ApplicationID   = eApplicationID.SystemStatusApplication;
            req.ApplicationVersion = new IPOVersion(4, 2, 0);
            req.AccessType      = new byte[1];
            req.Capabilities    = new byte[] { 1 };
            req.UserInfo        = new byte[1];

            return req;
        }

        private AccessRequest InitialiseSBCCInt(AccessRequest req)
        {
            req.ApplicationID   = eApplicationID.IPOFFICECUSTOMERCALLREPORTER;
            req.ApplicationVersion = new IPOVersion(4, 2, 0);
            req.AccessType      = new byte[1];
            req.Capabilities    = new byte[] { 1 };
            req.UserInfo        = new byte[1];

            return req;
        }

        /// <summary>
        /// Each static entry point fills the request it was given and returns it; callers should
        /// keep the returned value.
        /// </summary>
        public static AccessRequest InitialiseSecurity(AccessRequest req, byte[] accessType)
        {
            IPOAccessRequestManager instance = new IPOAccessRequestManager();
            return instance.InitialiseSecurityInt(req, accessType);
        }
        public static AccessRequest InitialiseConfiguration(AccessRequest req)
        {
            IPOAccessRequestManager instance = new IPOAccessRequestManager();
            return instance.InitialiseConfigurationInt(req);
        }
        public static AccessRequest InitialiseSystemStatusInterface(AccessRequest req)
        {
            IPOAccessRequestManager instance = new IPOAccessRequestManager();
            return instance.InitialiseSSIInt(req);
        }
        public static AccessRequest InitialiseIPOCCRInterface(AccessRequest req)
        {
            IPOAccessRequestManager instance = new IPOAccessRequestManager();
            return instance.InitialiseSBCCInt(req);
        }

    }
}
