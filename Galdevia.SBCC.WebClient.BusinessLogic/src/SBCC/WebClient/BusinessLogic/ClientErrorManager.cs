/*
 * Keeps process-wide registries of client exceptions, each wrapped in a ClientError that carries a
 * fresh GUID string as its ID. There are two independent queues. Keyed errors are added by
 * AddException, looked up by ID, and moved to a handled dictionary by Handled. Background errors
 * are added by AddBackgroundException and moved in bulk to a handled list by
 * HandleBackgroundExceptions. Each queue has its own lock object, and the getters return copies so
 * callers can enumerate them freely.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using Galdevia.SBCC.Diagnostics;

namespace Galdevia.SBCC.WebClient.BusinessLogic
{
    public static class ClientErrorManager 
    {
        #region ClientError
        /// <summary>
        /// Pairs an exception with a unique ID; equality and hashing use only the ID, so
        /// List.Contains and List.Remove match a ClientError by its ID, not by its exception.
        /// </summary>
        public class ClientError
        {
            public string ID { get; private set; }
            public Exception Exception { get; private set; }

            public ClientError(Exception ex)
            {
                this.ID = Guid.NewGuid().ToString();
                this.Exception = ex;
            }

            public override bool Equals(object obj)
            {
                ClientError errorObj = obj as ClientError;
                return (errorObj != null && errorObj.ID.Equals(this.ID));
            }

            public override int GetHashCode()
            {
                return this.ID.GetHashCode();
            }
        }
        #endregion ClientError

        #region Private Static Variables
        /// <summary>
        /// The background lists are guarded by m_syncBackground; these dictionaries are guarded by
        /// m_syncErrors.
        /// </summary>
        private static readonly Dictionary<string, ClientError> m_errors = new Dictionary<string, ClientError>();
        private static readonly List<ClientError> m_backgroundErrors = new List<ClientError>();

        private static readonly Dictionary<string, ClientError> m_handledErrors = new Dictionary<string, ClientError>();
        private static readonly List<ClientError> m_handledBackgroundErrors = new List<ClientError>();

        private static readonly object m_syncBackground = new object();
        private static readonly object m_syncErrors = new object();
        #endregion Private Static Variables

        #region Public Static Methods
        public static void AddBackgroundException(Exception ex)
        {
            lock(m_syncBackground)
            {
                ClientError error = new ClientError(ex);
                m_backgroundErrors.Add(error);
            }
        }

        public static List<ClientError> GetBackgroundExceptions()
        {
            return new List<ClientError>(m_backgroundErrors);
        }

        public static List<ClientError> GetHandledBackgroundExceptions()
        {
            return new List<ClientError>(m_handledBackgroundErrors);
        }

        public static void HandleBackgroundExceptions(List<ClientError> errors)
        {
            lock(m_syncBackground)
            {
                foreach(ClientError error in errors)
                {
                    // Errors not in the pending list, including ones already handled, are skipped,
                    // so passing the same error twice moves it only once.
                    if(m_backgroundErrors.Contains(error))
                    {
                        m_handledBackgroundErrors.Add(error);
                        m_backgroundErrors.Remove(error);
                    }
                }
            }
        }

        /// <summary>
        /// Lock and Unlock let a caller hold the same monitor that AddBackgroundException and
        /// HandleBackgroundExceptions take; each Lock must be matched by an Unlock on the same
        /// thread, or Monitor.Exit throws SynchronizationLockException.
        /// </summary>
        public static void Lock()
        {
            System.Threading.Monitor.Enter(m_syncBackground);
        }

        public static void Unlock()
        {
            System.Threading.Monitor.Exit(m_syncBackground);
        }

        public static Dictionary<string, ClientError> GetExceptions()
        {
            lock(m_syncErrors)
            {
                return new Dictionary<string, ClientError>(m_errors);
            }
        }

        public static Dictionary<string, ClientError> GetHandledExceptions()
        {
            lock(m_syncErrors)
            {
                return new Dictionary<string, ClientError>(m_handledErrors);
            }
        }

        public static string AddException(Exception ex)
        {
            // The ID is a new GUID, so the Add below does not meet an existing key; Dictionary.Add
            // would throw on a repeated key.
            ClientError error = new ClientError(ex);
            lock(m_syncErrors)
            {
                m_errors.Add(error.ID, error);
            }
            return error.ID;
        }

        public static ClientError Get(string id)
        {
            lock(m_syncErrors)
            {
                // An unknown ID yields null rather than throwing.
                if(m_errors.ContainsKey(id))
                {
                    return m_errors[id];
                }

                return null;
            }
        }

        public static void Handled(string id)
        {
            lock(m_syncErrors)
            {
                // Unknown or already-handled IDs are ignored; a known one is moved under the same
                // key, so it leaves GetExceptions and appears in GetHandledExceptions.
                if(m_errors.ContainsKey(id))
                {
                    m_handledErrors.Add(m_errors[id].ID, m_errors[id]);
                    m_errors.Remove(id);
                }
            }
        }
        #endregion Public Static Methods
    }
}
