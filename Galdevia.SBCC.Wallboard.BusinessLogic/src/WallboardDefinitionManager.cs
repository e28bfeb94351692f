/*
 * Wraps one WallboardDefinition with a dirty state and a lock, and converts definitions to and
 * from XML. Callers mark changes with SetEntitiesDirty or SetMovableEntriesDirty and reset them
 * with ClearEntitiesDirty. DefinitionDirtyChanged fires only when the state actually changes, with
 * true for dirty and false for clean. Lock and Unlock expose the same monitor that
 * ClearEntitiesDirty takes.
 */
using System;
using System.IO;
using System.Threading;
using System.Xml.Serialization;
using System.Windows;

using Galdevia.SBCC.Wallboard.BusinessLogic.Entities;


namespace Galdevia.SBCC.Wallboard.BusinessLogic
{
    public class WallboardDefinitionManager
    {
        #region members

        private readonly WallboardDefinition m_definition;
        private DirtyState m_dirtyState = DirtyState.Clean;
        /// <summary>
        /// The states are ranked: MovableEntitiesDirty overrides EntitiesDirty, and only clearing
        /// brings the state back down.
        /// </summary>
        public enum DirtyState
        {
            Clean               = 0,
            EntitiesDirty       = 1,
            MovableEntitiesDirty    = 2,
        };
        public class DirtyEventArgs : EventArgs
        {
            private readonly bool m_definitionDirty = false;

            public DirtyEventArgs(bool definitionDirty)
            {
                m_definitionDirty = definitionDirty;
            }

            public bool DefinitionDirty
            {
                get { return m_definitionDirty; }
            }
        }
        public delegate void DirtyEventHandler(object sender, DirtyEventArgs e);
        public event DirtyEventHandler DefinitionDirtyChanged = null;
        
        private readonly object m_syncObject = new object();

        #endregion

        #region ctors

        public WallboardDefinitionManager(WallboardDefinition definition)
        {
            m_definition = definition;
        }

        #endregion

        #region IDefinitionManager implementation
        
        public WallboardDefinition Definition 
        {
            get { return m_definition; }
        }

        /// <summary>
        /// Each Lock must be paired with Unlock on the same thread. The monitor is reentrant, so
        /// ClearEntitiesDirty can be called while holding it.
        /// </summary>
        public void Lock()
        {
            Monitor.Enter(m_syncObject);
        }
        public void Unlock()
        {
            Monitor.Exit(m_syncObject);
        }
        /// <summary>
        /// Moving from EntitiesDirty to MovableEntitiesDirty raises the event again with true;
        /// repeated calls in that state raise nothing. This method does not take the lock.
        /// </summary>
        public void SetMovableEntriesDirty()
        {
            if (DirtyState.MovableEntitiesDirty != m_dirtyState)
            {
                m_dirtyState = DirtyState.MovableEntitiesDirty;

                RaiseDefinitonDirtyChanged(new DirtyEventArgs(true));
            }
        }

        /// <summary>
        /// Does nothing when the state is already either dirty state, so it never downgrades
        /// MovableEntitiesDirty.
        /// </summary>
        public void SetEntitiesDirty()
        {
            if (DirtyState.EntitiesDirty != m_dirtyState && DirtyState.MovableEntitiesDirty != m_dirtyState)
            {
                m_dirtyState = DirtyState.EntitiesDirty;

                RaiseDefinitonDirtyChanged(new DirtyEventArgs(true));
            }
        }

        public DirtyState GetDirty()
        {
            return m_dirtyState;
        }

        /// <summary>
        /// Takes the monitor, so handlers of the false event run while it is held.
        /// </summary>
        public void ClearEntitiesDirty()
        {
            Lock();

            if (m_dirtyState != DirtyState.Clean)
            {
                m_dirtyState = DirtyState.Clean;

                RaiseDefinitonDirtyChanged(new DirtyEventArgs(false));
            }

            Unlock();
        }

        #endregion

        #region public methods

        /// <summary>
        /// The definition a new wallboard starts with (no users, no tiles), serialized as stored in
        /// the wallboard's Definition.
        /// </summary>
        public static string CreateDefaultDefinition()
        {
            return Serialize(new WallboardDefinition());
        }

        /// <summary>
        /// Builds a new XmlSerializer on each call and returns the whole XML document as a string;
        /// Deserialize reverses it.
        /// </summary>
        public static string Serialize(WallboardDefinition definition)
        {
            if (definition == null)
            {
                throw new ArgumentNullException("definition", "Wallboard definition entity was null");
            }

            StringWriter str = new StringWriter();
            using (str)
            {
                XmlSerializer serializer = new XmlSerializer(typeof(WallboardDefinition));
                serializer.Serialize(str, definition);
                return str.ToString();
            }
        }

        public static WallboardDefinition Deserialize(string definition)
        {
            // An empty string is rejected with ArgumentNullException, the same as null.
            if (String.IsNullOrEmpty(definition))
            {
                throw new ArgumentNullException("definition", "Wallboard definition was null or empty");
            }

            StringReader str = new StringReader(definition);
            using (str)
            {
                XmlSerializer serializer = new XmlSerializer(typeof(WallboardDefinition));
                return (WallboardDefinition)serializer.Deserialize(str);
            }
        }

        #endregion

        #region raise events

        /// <summary>
        /// Handlers run synchronously on the caller's thread.
        /// </summary>
        private void RaiseDefinitonDirtyChanged(DirtyEventArgs e)
        {
            if (DefinitionDirtyChanged != null)
            {
                DefinitionDirtyChanged(this, e);
            }
        }

        #endregion
    }

}
