using System;
using System.IO;
using System.Collections.Generic;
using System.ServiceModel;
using System.Security.AccessControl;
using System.Security.Principal;

using Galdevia.SBCC.Diagnostics;

namespace Galdevia.SBCC.Security
{
    /// <summary>
    /// Manages granting of permissions to specific files and directories.
    /// </summary>
    public class FileSecurityGranter
    {
        /// <summary>
        /// Grants the access read level to the file with specified path and SID.
        /// </summary>
        /// <param name="filePath">Path of the file to which the permissions need to be granted.</param>
        /// <param name="sid">Security Identifier.</param>
        public void AddReadAccessSID(string filePath, string sid)
        {
            // Every failure, including the argument checks below, is logged here and then rethrown
            // to the caller, so callers still see the original exception.
            try
            {
                if (string.IsNullOrEmpty(filePath))
                {
                    throw new ArgumentNullException("filePath", "Folder path must be non-null and non-empty");
                }
                // Despite the parameter name, only a directory is accepted; a path to an existing
                // file fails this check.
                if (!Directory.Exists(filePath))
                {
                    throw new ArgumentException("Folder path must be a valid directory", "filePath");
                }
                if (string.IsNullOrEmpty(sid))
                {
                    throw new ArgumentNullException("sid", "SID must be non-null and non-empty");
                }
                // Only the Access section is read, so the owner and audit rules are neither loaded
                // nor written back by the SetAccessControl calls below.
                DirectorySecurity accessControl = Directory.GetAccessControl(filePath,
                    AccessControlSections.Access);
                // ModifyAccessRule works only on a canonically ordered DACL, so an out-of-order
                // list is first reordered and saved.
                if (!accessControl.AreAccessRulesCanonical)
                {
                    try
                    {
                        // CanonicalizeDacl changes only the in-memory object; SetAccessControl
                        // writes it, and the re-read picks up what the system actually stored.
                        CanonicalizeDacl(accessControl);
                        Directory.SetAccessControl(filePath, accessControl);
                        accessControl = Directory.GetAccessControl(filePath, AccessControlSections.Access);
                    }
                    catch (Exception)
                    {
                        // Ignore. Access rules might already be in canonical order and we have not detected it.
                    }
                }
                // This is checked again because the repair attempt above may have failed silently;
                // if the order is still wrong the method throws instead of adding rules.
                if (accessControl.AreAccessRulesCanonical)
                {
                    bool ignored;
                    // The SecurityIdentifier constructor rejects a string that is not in SID form,
                    // so a malformed sid fails here, after any DACL repair has already been saved.
                    SecurityIdentifier id = new SecurityIdentifier(sid);
                    // The first rule covers the folder itself and is not inherited by anything
                    // below it.
                    FileSystemAccessRule rule = new FileSystemAccessRule(id, FileSystemRights.ReadAndExecute,
                        InheritanceFlags.None, PropagationFlags.NoPropagateInherit,
                        AccessControlType.Allow);
                    // Add merges with an existing allow entry that has the same identity and
                    // flags, so repeated calls do not stack up duplicate entries.
                    accessControl.ModifyAccessRule(AccessControlModification.Add, rule, out ignored);

                    // The second rule is inherit-only: it does not apply to the folder itself but
                    // passes to subfolders and files, and from them on down. Together the two
                    // rules cover the folder and its whole subtree.
                    rule = new FileSystemAccessRule(id, FileSystemRights.ReadAndExecute,
                        InheritanceFlags.ContainerInherit | InheritanceFlags.ObjectInherit,
                        PropagationFlags.InheritOnly, AccessControlType.Allow);

                    accessControl.ModifyAccessRule(AccessControlModification.Add, rule, out ignored);
                    // Both rules are written in a single call, so the folder never ends up with
                    // only one of them.
                    Directory.SetAccessControl(filePath, accessControl);
                }
                else
                {
                    throw new ApplicationException("Access rules are not in canonical order");
                }
            }
            catch (Exception e)
            {
                LoggingManager.Instance.AddEntry(System.Diagnostics.TraceEventType.Error, e.ToString());
                throw;
            }
        }

        /// <summary>
        /// Grants the access read write level to the file with specified path and SID.
        /// </summary>
        /// <param name="filePath">Path of the file to which the permissions need to be granted.</param>
        /// <param name="sid">Security Identifier.</param>
        public void AddReadWriteAccessSID(string filePath, string sid)
        {
            // This method does the same steps as AddReadAccessSID but grants Modify rather
            // than ReadAndExecute.
            try
            {
                if (string.IsNullOrEmpty(filePath))
                {
                    throw new ArgumentNullException("filePath", "Folder path must be non-null and non-empty");
                }
                if (!Directory.Exists(filePath))
                {
                    throw new ArgumentException("Folder path must be a valid directory", "filePath");
                }
                if (string.IsNullOrEmpty(sid))
                {
                    throw new ArgumentNullException("sid", "Identity must be non-null and non-empty");
                }
                DirectorySecurity accessControl = Directory.GetAccessControl(filePath,
                    AccessControlSections.Access);
                if (!accessControl.AreAccessRulesCanonical)
                {
                    try
                    {
                        CanonicalizeDacl(accessControl);
                        Directory.SetAccessControl(filePath, accessControl);
                        accessControl = Directory.GetAccessControl(filePath, AccessControlSections.Access);
                    }
                    catch (Exception)
                    {
                        // Ignore. Access rules might already be in canonical order and we have not detected it.
                    }
                }
                if (accessControl.AreAccessRulesCanonical)
                {
                    bool ignored;
                    SecurityIdentifier id = new SecurityIdentifier(sid);
                    // Modify covers reading, writing and deleting, but not changing permissions
                    // or taking ownership.
                    FileSystemAccessRule rule = new FileSystemAccessRule(id, FileSystemRights.Modify,
                        InheritanceFlags.None, PropagationFlags.NoPropagateInherit,
                        AccessControlType.Allow);
                    accessControl.ModifyAccessRule(AccessControlModification.Add, rule, out ignored);

                    rule = new FileSystemAccessRule(id, FileSystemRights.Modify,
                        InheritanceFlags.ContainerInherit | InheritanceFlags.ObjectInherit,
                        PropagationFlags.InheritOnly, AccessControlType.Allow);

                    accessControl.ModifyAccessRule(AccessControlModification.Add, rule, out ignored);
                    Directory.SetAccessControl(filePath, accessControl);
                }
                else
                {
                    throw new ApplicationException("Access rules are not in canonical order");
                }
            }
            catch (Exception e)
            {
                LoggingManager.Instance.AddEntry(System.Diagnostics.TraceEventType.Error, e.ToString());
                throw;
            }
        }

        /// <summary>
        /// Grants the access read level to the file with specified path and identity.
        /// </summary>
        /// <param name="filePath">Path of the file to which the permissions need to be granted.</param>
        /// <param name="identity">Identity to which the permissions need to be granted.</param>
        public void AddReadAccess(string filePath, string identity)
        {
            // The identity is passed to the rule as an account name and is resolved to a SID by
            // the system. An account that cannot be resolved fails on the rule constructor or on
            // SetAccessControl.
            try
            {
                if (string.IsNullOrEmpty(filePath))
                {
                    throw new ArgumentNullException("filePath", "Folder path must be non-null and non-empty");
                }
                if (!Directory.Exists(filePath))
                {
                    throw new ArgumentException("Folder path must be a valid directory", "filePath");
                }
                if (string.IsNullOrEmpty(identity))
                {
                    throw new ArgumentNullException("identity", "Identity must be non-null and non-empty");
                }
                DirectorySecurity accessControl = Directory.GetAccessControl(filePath,
                    AccessControlSections.Access);
                if (!accessControl.AreAccessRulesCanonical)
                {
                    try
                    {
                        CanonicalizeDacl(accessControl);
                        Directory.SetAccessControl(filePath, accessControl);
                        accessControl = Directory.GetAccessControl(filePath, AccessControlSections.Access);
                    }
                    catch (Exception)
                    {
                        // Ignore. Access rules might already be in canonical order and we have not detected it.
                    }
                }
                if (accessControl.AreAccessRulesCanonical)
                {
                    bool ignored;
                    FileSystemAccessRule rule = new FileSystemAccessRule(identity, FileSystemRights.ReadAndExecute,
                        InheritanceFlags.None, PropagationFlags.NoPropagateInherit,
                        AccessControlType.Allow);
                    accessControl.ModifyAccessRule(AccessControlModification.Add, rule, out ignored);

                    rule = new FileSystemAccessRule(identity, FileSystemRights.ReadAndExecute,
                        InheritanceFlags.ContainerInherit | InheritanceFlags.ObjectInherit,
                        PropagationFlags.InheritOnly, AccessControlType.Allow);

                    accessControl.ModifyAccessRule(AccessControlModification.Add, rule, out ignored);
                    Directory.SetAccessControl(filePath, accessControl);
                }
                else
                {
                    throw new ApplicationException("Access rules are not in canonical order");
                }
            }
            catch (Exception e)
            {
                LoggingManager.Instance.AddEntry(System.Diagnostics.TraceEventType.Error, e.ToString());
                throw;
            }
        }

        /// <summary>
        /// Grants the access read write level to the file with specified path and identity.
        /// </summary>
        /// <param name="filePath">Path of the file to which the permissions need to be granted.</param>
        /// <param name="identity">Identity to which the permissions need to be granted.</param>
        public void AddReadWriteAccess(string filePath, string identity)
        {
            // This method is the name-based form of AddReadWriteAccessSID and grants Modify
            // on the folder and its subtree.
            try
            {
                if (string.IsNullOrEmpty(filePath))
                {
                    throw new ArgumentNullException("filePath", "Folder path must be non-null and non-empty");
                }
                if (!Directory.Exists(filePath))
                {
                    throw new ArgumentException("Folder path must be a valid directory", "filePath");
                }
                if (string.IsNullOrEmpty(identity))
                {
                    throw new ArgumentNullException("identity", "Identity must be non-null and non-empty");
                }
                DirectorySecurity accessControl = Directory.GetAccessControl(filePath,
                    AccessControlSections.Access);
                if (!accessControl.AreAccessRulesCanonical)
                {
                    try
                    {
                        CanonicalizeDacl(accessControl);
                        Directory.SetAccessControl(filePath, accessControl);
                        accessControl = Directory.GetAccessControl(filePath, AccessControlSections.Access);
                    }
                    catch (Exception)
                    {
                        // Ignore. Access rules might already be in canonical order and we have not detected it.
                    }
                }
                if (accessControl.AreAccessRulesCanonical)
                {
                    bool ignored;
                    FileSystemAccessRule rule = new FileSystemAccessRule(identity, FileSystemRights.Modify,
                        InheritanceFlags.None, PropagationFlags.NoPropagateInherit,
                        AccessControlType.Allow);
                    accessControl.ModifyAccessRule(AccessControlModification.Add, rule, out ignored);

                    rule = new FileSystemAccessRule(identity, FileSystemRights.Modify,
                        InheritanceFlags.ContainerInherit | InheritanceFlags.ObjectInherit,
                        PropagationFlags.InheritOnly, AccessControlType.Allow);

                    accessControl.ModifyAccessRule(AccessControlModification.Add, rule, out ignored);
                    Directory.SetAccessControl(filePath, accessControl);
                }
                else
                {
                    throw new ApplicationException("Access rules are not in canonical order");
                }
            }
            catch (Exception e)
            {
                LoggingManager.Instance.AddEntry(System.Diagnostics.TraceEventType.Error, e.ToString());
                throw;
            }
        }

		/// <summary>
		/// Adds Read AccessControlEntry for the specified file and identity
		/// </summary>
		/// <param name="filePath">Absolute path to the file</param>
		/// <param name="identity">The Permission group value.Can be security Identifier or access right name</param>
		/// <param name="isSId">Indicates if the identity type is SID</param>
		public static void AddReadAccessACE(string filePath, string identity, bool isSId)
		{
			FileSecurityGranter granter = new FileSecurityGranter();
			// The flag alone decides how the identity string is read; a SID string passed with
			// false is treated as an account name.
			if (isSId)
			{
				granter.AddReadAccessSID(filePath, identity);
			}
			else
			{
				granter.AddReadAccess(filePath, identity);
			}
		}

		/// <summary>
		/// Adds ReadWrite AccessControlEntry for the specified file and identity
		/// </summary>
		/// <param name="filePath">Absolute path to the file</param>
		/// <param name="identity">The Permission group value.Can be security Identifier or access right name</param>
		/// <param name="isSId">Indicates if the identity type is SID</param>
		public static void AddReadWriteAccessACE(string filePath, string identity, bool isSId)
		{
			FileSecurityGranter granter = new FileSecurityGranter();
			if (isSId)
			{
				granter.AddReadWriteAccessSID(filePath, identity);
			}
			else
			{
				granter.AddReadWriteAccess(filePath, identity);
			}
		}

        /// <summary>
        /// Canonicalize the DACL for the given ObjectSecurity
        /// </summary>
        private static void CanonicalizeDacl(ObjectSecurity objectSecurity)
        {
            // This method reorders the entries only in the given object. The caller has to persist
            // the result.
            if (objectSecurity == null)
            {
                throw new ArgumentNullException("objectSecurity", "objectSecurity must be non-null");
            }
            if (objectSecurity.AreAccessRulesCanonical)
            {
                return;
            }

            // 
            // A canonical ordering of ACES is one in which:
            // 
            // 1) All access-denied ACEs are placed in front of all access-allowed 
            // ACEs. 
            // 
            // 2) All object-specific ACEs are placed in front of inherited 
            // ACEs.
            // 
            // 3) Access-denied ACEs that are object-specific are placed in 
            // front of object-specific access-allowed ACEs, access-denied ACEs 
            // that are not object-specific are placed in front of not object-
            // specific access-allowed ACEs, object-specific access-allowed ACEs 
            // are placed in front of not object-specific access-allowed ACEs, 
            // and object-specific access-denied ACEs are placed in front of not 
            // object-specific access-denied ACEs, and object-specific access-
            // allowed ACEs are placed in front of not object-specific access-
            // allowed ACEs.
            // 
            // 4) Inherited ACEs are placed in the order that ensures the correct 
            // ACE order for the parent object.
            // 
            // 
            // from http://msdn2.microsoft.com/en-us/library/ms446631.aspx
            // 

            RawSecurityDescriptor descriptor = new RawSecurityDescriptor(objectSecurity.GetSecurityDescriptorSddlForm(AccessControlSections.Access));
            List<CommonAce> nonObjectDeniedAccessAces = new List<CommonAce>();
            List<CommonAce> inheritedAces = new List<CommonAce>();
            List<CommonAce> nonObjectAllowedAccessAces = new List<CommonAce>();
            List<CommonAce> objectDeniedAccessAces = new List<CommonAce>();
            List<CommonAce> objectAllowedAccessAces = new List<CommonAce>();

            foreach (CommonAce gace in descriptor.DiscretionaryAcl)
            {
                // Inherited entries are set aside first, whatever their type, and keep their
                // original relative order, which is what rule 4 above requires.
                if (((byte)(gace.AceFlags & AceFlags.Inherited)) == (byte)AceFlags.Inherited)
                {
                    inheritedAces.Add(gace);
                    continue;
                }

                // Any other entry type, such as an audit or callback entry, falls through this
                // switch unsorted. The count check below then stops the rewrite rather than
                // dropping it.
                switch (gace.AceType)
                {
                    case AceType.AccessAllowed:
                        nonObjectAllowedAccessAces.Add(gace);
                        break;

                    case AceType.AccessDenied:
                        nonObjectDeniedAccessAces.Add(gace);
                        break;

                    case AceType.AccessAllowedObject:
                        objectAllowedAccessAces.Add(gace);
                        break;

                    case AceType.AccessDeniedObject:
                        objectDeniedAccessAces.Add(gace);
                        break;
                }
            }

            int aceIndex = 0;
            // Explicit entries are inserted in this order: deny, object deny, allow, object allow.
            // Inherited entries come last, and each group keeps its original order.
            RawAcl newDacl = new RawAcl(descriptor.DiscretionaryAcl.Revision, descriptor.DiscretionaryAcl.Count);

            // First we add all the interesting not inherited ACEs in the right other
            nonObjectDeniedAccessAces.ForEach(ace => newDacl.InsertAce(aceIndex++, ace));
            objectDeniedAccessAces.ForEach(ace => newDacl.InsertAce(aceIndex++, ace));
            nonObjectAllowedAccessAces.ForEach(ace => newDacl.InsertAce(aceIndex++, ace));
            objectAllowedAccessAces.ForEach(ace => newDacl.InsertAce(aceIndex++, ace));
            // Now the uninteresting inherited ACEs are added
            inheritedAces.ForEach(ace => newDacl.InsertAce(aceIndex++, ace));

            // Should not happen ...
            if (aceIndex != descriptor.DiscretionaryAcl.Count)
            {
                // This is reached when an entry was not placed in any list. Throwing leaves the
                // object unchanged.
                throw new ApplicationException("The DACL cannot be canonicalized since it would potentially result in a loss of information");
            }

            descriptor.DiscretionaryAcl = newDacl;

            // All clear if we got this far ...
            objectSecurity.SetSecurityDescriptorSddlForm(descriptor.GetSddlForm(AccessControlSections.Access));
        }

    }
}
