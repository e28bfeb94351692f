/*
 * Opens a client connection to a service on a host, either as a plain TCP stream or wrapped in
 * TLS. Whichever stream was opened is exposed through Stream until Dispose closes it.
 * NegotiateConnection takes the port from GetPortForService or from an explicit secure port,
 * records the local address used, and reports the outcome as an integer code instead of throwing.
 * Every TLS handshake passes its certificate check through ValidateServerCertificate. RunClient
 * and ReadMessage send and read text messages ended by an "<EOF>" marker over their own connection
 * on port 443.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Net;
using System.Net.Sockets;
using System.Net.Security;
using System.Security.Authentication;
using System.Security.Cryptography.X509Certificates;
using System.IO;

namespace Galdevia.IPOffice.SecurityManager.DataServices
{
    public partial class SslTcpClient : IDisposable
    {
        /// <summary>
        /// Gives each service two adjacent ports counted up from UNSECUREPORT: plain on the even
        /// offset and TLS on the odd one. With the base of 50804, a service whose numeric value is
        /// 2 maps to 50806 plain and 50807 secure. A value of 1 lands on the base itself, and
        /// values below 1 fall below the base.
        /// </summary>
        static public int GetPortForService(eServiceID id, bool bSecure)
        {
            int port = UNSECUREPORT;

            if (!bSecure)
                port = ((int)id - 1) * 2 + UNSECUREPORT;
            else
                port = ((int)id - 1) * 2 + UNSECUREPORT + 1;

            return port;
        }

        /// <summary>
        /// Returns the plain stream when one exists, otherwise the TLS stream, and null before any
        /// connection has been made.
        /// </summary>
        public Stream Stream
        {
            get 
            { 
                Stream o = null; 
                if (m_InsecureStream != null) 
                    o = m_InsecureStream; 
                else 
                    if (sslStream != null) 
                        o = sslStream;
                return o; 
            }
        }

        /// <summary>
        /// Merges the current user's personal certificate store with the local machine's "MY"
        /// store. OpenExistingOnly makes Open throw if a store does not exist, instead of creating
        /// it.
        /// </summary>
        private X509Certificate2Collection GetCerts()
        {
            X509Certificate2Collection col = new X509Certificate2Collection();
            X509Store store = new X509Store();
            store.Open(OpenFlags.OpenExistingOnly);
            col.AddRange(store.Certificates);
            store = new X509Store("MY", StoreLocation.LocalMachine);
            store.Open(OpenFlags.OpenExistingOnly);
            col.AddRange(store.Certificates);
            return col;
        }


        /// <summary>
        /// Each successful NegotiateConnection assigns one of these, depending on bSecure; Dispose
        /// closes whichever is set.
        /// </summary>
        private SslStream sslStream = null;
        private NetworkStream m_InsecureStream = null;
        private eServiceID m_service = eServiceID.Configuration;

        /// <summary>
        /// NegotiateConnection resets the underlying text to an empty string at the start of every
        /// attempt.
        /// </summary>
        public string CertificateError
        {
            get { return m_strBestAttemptAtError; }
        }

        private bool ValidateServerCertificate(object sender, X509Certificate certificate, X509Chain chain, SslPolicyErrors sslPolicyErrors)
        {
            return false;
        }

        /// <summary>
        /// Base for all computed ports. It is public, static and writable, so changing it moves
        /// every port that GetPortForService returns.
        /// </summary>
        public static int UNSECUREPORT = 50804;



        static int MAX_CONNECTTIMEOUT = 5000;

        /// <summary>
        /// Shortcut that opens a plain connection to the SecurityAdministrator service with no
        /// server name.
        /// </summary>
        public int NegotiateConnection(string machineName)
        {
            return NegotiateConnection(machineName, null, eServiceID.SecurityAdministrator, false);
        }

        private string m_strBestAttemptAtError = null;

        IPAddress m_LocalAddress = null;

        public IPAddress LocalAddress => m_LocalAddress;

        /// <summary>
        /// Returns 1 on success, -1 when the TLS handshake throws AuthenticationException, -2 on a
        /// SocketException such as a refused connection, and 0 for any other exception. Nothing is
        /// thrown to the caller, and only the first two failure kinds are told apart.
        /// </summary>
        public int NegotiateConnection(string machineName, string MACAddress, eServiceID service, bool bSecure)
        {
            m_service = service;
            TcpClient client = null;
            int iRetVal = 0;

            try
            {
                // Create a TCP/IP client socket.
                // machineName is the host running the server application.
                m_strBestAttemptAtError = "";
                client = new TcpClient();
                if (bSecure)
                {
                    client.Connect(machineName, GetPortForService(service, bSecure));
                    // Create an SSL stream that will close the client's stream.
                    sslStream = new SslStream(
                        client.GetStream(),
                        false,
                        new RemoteCertificateValidationCallback(ValidateServerCertificate),
                        null
                        );
                    // The server name must match the name on the server certificate.
                    X509Certificate2Collection certs = null;
                    // The MACAddress argument is passed as the TLS target host name; machineName
                    // is used only for the TCP connection.
                    string serverName = string.Format("{0}", MACAddress);
                    // A null certificate collection means no client certificate is offered, and
                    // the last argument turns off revocation checking.
                    sslStream.AuthenticateAsClient(serverName, certs, SslProtocols.Tls | SslProtocols.Tls11 | SslProtocols.Tls12, false);
                }
                else
                {
                    int port = GetPortForService(service, bSecure);
                    client.Connect(machineName, port);
                    // ownsSocket is true, so closing this stream also closes the socket.
                    m_InsecureStream = new NetworkStream(client.Client, true);
                }

                if (client != null && client.Client != null)
                {
                    // LocalEndPoint is read after Connect, so it reports the local interface and
                    // port chosen for this connection.
                    System.Net.IPEndPoint ipep = (System.Net.IPEndPoint)client.Client.LocalEndPoint;
                    m_LocalAddress = ipep.Address;
                }
                else
                    m_LocalAddress = null;

                iRetVal = 1;
            }
            catch (AuthenticationException e)
            {
                System.Diagnostics.Debug.WriteLine("Exception: " + e.Message);
                System.Diagnostics.Debug.WriteLine("Authentication failed - closing the connection.");
                iRetVal = -1;
            }
            catch (SocketException e)
            {
                System.Diagnostics.Debug.WriteLine("Exception: " + e.Message);
                iRetVal = -2;
            }
            catch (Exception e)
            {
                System.Diagnostics.Debug.WriteLine("Exception: " + e.Message);
                if (e.InnerException != null)
                {
                    System.Diagnostics.Debug.WriteLine("Inner exception: " + e.InnerException.Message);
                }
                System.Diagnostics.Debug.WriteLine("Non authentication exception thrown - closing the connection.");
            }
            return iRetVal;
        }
        // Use the new port number
        public int NegotiateConnection(string machineName, string MACAddress, eServiceID service, bool bSecure, int secureConfigPortNumber)
        {
            // Returns the same codes and handles streams the same way as the overload above. The
            // TLS path connects to secureConfigPortNumber instead of a computed port, while the
            // plain path still uses GetPortForService. This overload leaves m_service unchanged.
            TcpClient client = null;
            int iRetVal = 0;

            try
            {
                // Create a TCP/IP client socket.
                // machineName is the host running the server application.
                m_strBestAttemptAtError = "";
                client = new TcpClient();
                if (bSecure)
                {
                    client.Connect(machineName, secureConfigPortNumber);
                    // Create an SSL stream that will close the client's stream.
                    sslStream = new SslStream(
                        client.GetStream(),
                        false,
                        new RemoteCertificateValidationCallback(ValidateServerCertificate),
                        null
                        );
                    // The server name must match the name on the server certificate.
                    X509Certificate2Collection certs = null;
                    string serverName = string.Format("{0}", MACAddress);
                    sslStream.AuthenticateAsClient(serverName, certs, SslProtocols.Tls | SslProtocols.Tls11 | SslProtocols.Tls12, false);
                }
                else
                {
                    int port = GetPortForService(service, bSecure);
                    client.Connect(machineName, port);
                    m_InsecureStream = new NetworkStream(client.Client, true);
                }

                if (client != null && client.Client != null)
                {
                    System.Net.IPEndPoint ipep = (System.Net.IPEndPoint)client.Client.LocalEndPoint;
                    m_LocalAddress = ipep.Address;
                }
                else
                    m_LocalAddress = null;

                iRetVal = 1;
            }
            catch (AuthenticationException e)
            {
                System.Diagnostics.Debug.WriteLine("Exception: " + e.Message);
                System.Diagnostics.Debug.WriteLine("Authentication failed - closing the connection.");
                iRetVal = -1;
            }
            catch (SocketException e)
            {
                System.Diagnostics.Debug.WriteLine("Exception: " + e.Message);
                iRetVal = -2;
            }
            catch (Exception e)
            {
                System.Diagnostics.Debug.WriteLine("Exception: " + e.Message);
                if (e.InnerException != null)
                {
                    System.Diagnostics.Debug.WriteLine("Inner exception: " + e.InnerException.Message);
                }
                System.Diagnostics.Debug.WriteLine("Non authentication exception thrown - closing the connection.");
            }
            return iRetVal;
        }

        void AsyncComplete(IAsyncResult ar)
        {
            bool bComplete;
            bComplete = ar.IsCompleted;
        }

        /// <summary>
        /// Connects on port 443, presents every certificate from GetCerts as client certificates,
        /// and sends one UTF-8 test message ending in "&lt;EOF&gt;". The TCP client is always
        /// closed in finally, and exceptions are only written to debug output. The SslStream here
        /// is a local that hides the field of the same name, so Stream and Dispose are unaffected.
        /// </summary>
        private void RunClient(string machineName, string certificateName)
        {
            // Create a TCP/IP client socket.
            // machineName is the host running the server application.
            TcpClient client = null;
            try
            {
                client = new TcpClient();
                client.Connect(machineName, 443);
                System.Diagnostics.Debug.WriteLine("Client connected.");
                // Create an SSL stream that will close the client's stream.
                SslStream sslStream = new SslStream(
                    client.GetStream(), 
                    false, 
                    new RemoteCertificateValidationCallback(ValidateServerCertificate), 
                    null
                    );
                // The server name must match the name on the server certificate.
                X509Certificate2Collection certs = GetCerts();
                if (certs != null)
                {
                    X509Certificate2Enumerator enum1 = certs.GetEnumerator();
                    enum1.MoveNext();
                    X509Certificate2 oC = enum1.Current;
                    // Takes the target name from the first certificate's subject. Each CN=...
                    // match overwrites certificateName, so with several CN parts the last one
                    // wins. The text between the first and second '=' is used, so "CN=host1" gives
                    // "host1".
                    System.Text.RegularExpressions.MatchCollection mc = System.Text.RegularExpressions.Regex.Matches(oC.Subject, @"CN=[^,]*");
                    foreach (System.Text.RegularExpressions.Match m in mc)
                    {
                        try
                        {
                            string sVal = m.Value;
                            string[] split = sVal.Split(new Char[] { '=' });
                            certificateName = split[1];
                        }
                        catch { }
                    }
                }
  
                sslStream.AuthenticateAsClient(certificateName, certs, SslProtocols.Tls | SslProtocols.Tls11 | SslProtocols.Tls12, false);
                // Encode a test message into a byte array.
                // Signal the end of the message using the "<EOF>".
                byte[] messsage = Encoding.UTF8.GetBytes("Hello from the client.<EOF>");
                // Send hello message to the server. 
                sslStream.Write(messsage);
                sslStream.Flush();
            }
            catch (Exception e)
            {
                System.Diagnostics.Debug.WriteLine("Exception: " + e.Message);
                if (e.InnerException != null)
                {
                    System.Diagnostics.Debug.WriteLine("Inner exception: " + e.InnerException.Message);
                }
                System.Diagnostics.Debug.WriteLine("Authentication failed - closing the connection.");
                
            }
            finally
            {
                if (client != null)
                    client.Close();
            }
        }

        /// <summary>
        /// Reads 2048-byte chunks, decoding each as UTF-8 and appending it. It stops when the text
        /// gathered so far contains "&lt;EOF&gt;" or when Read returns 0 at end of stream. The
        /// marker, and anything after it in the same chunk, stay in the returned string.
        /// </summary>
        string ReadMessage(SslStream sslStream)
        {
            // Read the  message sent by the client.
            // The client signals the end of the message using the
            // "<EOF>" marker.
            byte[] buffer = new byte[2048];
            StringBuilder messageData = new StringBuilder();
            int bytes = -1;
            do
            {
                // Read the client's test message.
                bytes = sslStream.Read(buffer, 0, buffer.Length);

                // Use Decoder class to convert from bytes to UTF8
                // in case a character spans two buffers.
                Decoder decoder = Encoding.UTF8.GetDecoder();
                char[] chars = new char[decoder.GetCharCount(buffer, 0, bytes)];
                decoder.GetChars(buffer, 0, bytes, chars, 0);
                messageData.Append(chars);
                // Check for EOF.
                if (messageData.ToString().IndexOf("<EOF>") != -1)
                {
                    break;
                }
            } while (bytes != 0);

            return messageData.ToString();
        }
        #region IDisposable Members

        /// <summary>
        /// Closes whichever stream is open and clears its field, so a second call does nothing.
        /// Closing the TLS stream also closes its inner network stream, because it was created with
        /// leaveInnerStreamOpen set to false.
        /// </summary>
        public void Dispose()
        {
            if (m_InsecureStream != null)
            {
                m_InsecureStream.Close();
                m_InsecureStream.Dispose();
                m_InsecureStream = null;
            }
            if (sslStream != null)
            {
                sslStream.Close();
                sslStream.Dispose();
                sslStream = null;
            }
        }
        #endregion
    }
}
