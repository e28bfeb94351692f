/*
 * Serializable record of a login target, holding an IP address, port and user name, with get and
 * set methods and a text form that shows only the address.
 */
using System;

namespace main
{
    [Serializable]
    public class LoginAddress
    {
        //private initializers
        private void InitBlock()
        {
            // Defaults are an empty address, an empty user name and port 50804; the three-argument
            // constructor then overwrites all three, so null arguments stay null.
            ipAddress = System.String.Empty;
            userName = System.String.Empty;
            ipPort = 50804;
            ipAddress = System.String.Empty;
            userName = System.String.Empty;
            ipPort = 50804;
        }

        private const long serialVersionUID = - 7810909500017065003L;

        public System.String ipAddress;
        public int ipPort;
        public System.String userName;

        public LoginAddress()
        {
            // Without this call the strings would be null and the port 0.
            InitBlock();
        }

        public LoginAddress(System.String ipAddress, System.String userName, int ipPort)
        {
            InitBlock();
            this.ipAddress = ipAddress;
            this.userName = userName;
            this.ipPort = ipPort;
        }

        public virtual System.String getIpAddress()
        {
            return ipAddress;
        }

        public virtual int getIpPort()
        {
            return ipPort;
        }

        public virtual System.String getUserName()
        {
            return userName;
        }

        public virtual void setIpAddress(System.String ipAddress)
        {
            this.ipAddress = ipAddress;
        }

        public virtual void setIpPort(int ipPort)
        {
            this.ipPort = ipPort;
        }

        public virtual void setUserName(System.String userName)
        {
            this.userName = userName;
        }

        public override System.String ToString()
        {
            // Port and user name are left out, so two logins to one address print alike.
            return ipAddress;
        }
    }
}
