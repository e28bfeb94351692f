/*
 * Adds a pair of full-control rules for one SID to a registry key under HKEY_LOCAL_MACHINE, as
 * deny rules in DenyFullControl or allow rules in GrantFullControl. Each method checks its
 * arguments, opens the key for writing or creates it, and reads its access rules. If the rules are
 * in canonical order, it adds one rule for the key itself and one inherit-only rule for its
 * subkeys, then writes the list back. The static helpers create a new instance and call the
 * matching method; the class keeps no state between calls.
 */
using System;
using System.ServiceModel;
using System.Security.AccessControl;
using System.Security.Principal;
using Microsoft.Win32;

using Galdevia.SBCC.Diagnostics;

namespace Galdevia.SBCC.Security
{
    /// <summary>
    /// Provides permission-granting facilities for registry
    /// </summary>
    public class RegistrySecurityGranter
    {
        /// <summary>
        /// Denies the full control to the registry key with specified path to the sid.
        /// </summary>
        /// <param name="keyPath">Path of the registry key.</param>
        /// <param name="sid">Security Identifier.</param>
        public void DenyFullControl(string keyPath, string sid)
        {
            // Every exception raised below, including the argument checks, is logged as an Error
            // and rethrown unchanged, so callers still see the original exception type.
            try
            {
                if (string.IsNullOrEmpty(keyPath))
                {
                    throw new ArgumentException("Key path must be non-null and non-empty", "keyPath");
                }
                if (string.IsNullOrEmpty(sid))
                {
                    throw new ArgumentNullException("sid", "SID must be non-null and non-empty");
                }

                // The second argument opens the key with write access, which SetAccessControl
                // needs at the end of the method.
                RegistryKey registrySubKey = Registry.LocalMachine.OpenSubKey(keyPath, true);

                if (registrySubKey == null)
                {
                    // A missing key is created rather than reported, so a new path ends up as an
                    // empty key holding the rules added below plus anything it inherits.
                    registrySubKey = Registry.LocalMachine.CreateSubKey(keyPath);
                }

                if (registrySubKey != null)
                {
                    // Only the Access section is read and written back, so owner, group and audit
                    // settings are left untouched.
                    RegistrySecurity currentSecurity = registrySubKey.GetAccessControl(AccessControlSections.Access);
                    // No reordering is attempted here: a non-canonical list goes to the warning
                    // branch, and the method returns without changing the key or throwing.
                    if (currentSecurity.AreAccessRulesCanonical)
                    {
                        bool ignored;
                        // A string that is not a valid SID makes this constructor throw, and the
                        // outer catch logs and rethrows that exception.
                        SecurityIdentifier id = new SecurityIdentifier(sid);
                        // This rule has no inheritance flags, so it covers this key only and is
                        // never copied to subkeys.
                        RegistryAccessRule rule = new RegistryAccessRule(id, RegistryRights.FullControl,
                            InheritanceFlags.None, PropagationFlags.NoPropagateInherit,
                            AccessControlType.Deny);
                        // Add merges into an existing rule with the same SID, type and flags
                        // instead of adding a duplicate; the reported result is not checked.
                        currentSecurity.ModifyAccessRule(AccessControlModification.Add, rule, out ignored);

                        // This inherit-only rule does not apply to the key itself but passes to
                        // every subkey below it, so the two rules together cover the whole
                        // subtree.
                        rule = new RegistryAccessRule(id, RegistryRights.FullControl,
                            InheritanceFlags.ContainerInherit | InheritanceFlags.ObjectInherit,
                            PropagationFlags.InheritOnly, AccessControlType.Deny);

                        currentSecurity.ModifyAccessRule(AccessControlModification.Add, rule, out ignored);
                        // The registry is not changed until this call, which writes both new rules
                        // at once.
                        registrySubKey.SetAccessControl(currentSecurity);
                    }
                    else
                    {
                        LoggingManager.Instance.AddEntry(System.Diagnostics.TraceEventType.Warning, "Access rules are not in canonical order");
                    }
                }
                else
                {
                    // This branch runs when CreateSubKey returns null; a warning is logged and the
                    // caller is not told that nothing happened.
                    LoggingManager.Instance.AddEntry(System.Diagnostics.TraceEventType.Warning, "Specifed key path does not exist and cannot be created");
                }
            }
            catch (Exception e)
            {
                LoggingManager.Instance.AddEntry(System.Diagnostics.TraceEventType.Error, e.ToString());
                throw;
            }
        }

        /// <summary>
        /// Grants the full control to the registry key with specified path to the sid.
        /// </summary>
        /// <param name="keyPath">Path of the registry key.</param>
        /// <param name="sid">Security Identifier.</param>
        public void GrantFullControl(string keyPath, string sid)
        {
            try
            {
                if (string.IsNullOrEmpty(keyPath))
                {
                    throw new ArgumentException("Key path must be non-null and non-empty", "keyPath");
                }
                if (string.IsNullOrEmpty(sid))
                {
                    throw new ArgumentNullException("sid", "SID must be non-null and non-empty");
                }

                RegistryKey registrySubKey = Registry.LocalMachine.OpenSubKey(keyPath, true);

                if (registrySubKey == null)
                {
                    registrySubKey = Registry.LocalMachine.CreateSubKey(keyPath);
                }

                if (registrySubKey != null)
                {
                    RegistrySecurity currentSecurity = registrySubKey.GetAccessControl(AccessControlSections.Access);
                    if (currentSecurity.AreAccessRulesCanonical)
                    {
                        bool ignored;
                        SecurityIdentifier id = new SecurityIdentifier(sid);
                        RegistryAccessRule rule = new RegistryAccessRule(id, RegistryRights.FullControl,
                            InheritanceFlags.None, PropagationFlags.NoPropagateInherit,
                            AccessControlType.Allow);
                        // The steps match DenyFullControl, but both rules are Allow rules.
                        currentSecurity.ModifyAccessRule(AccessControlModification.Add, rule, out ignored);

                        rule = new RegistryAccessRule(id, RegistryRights.FullControl,
                            InheritanceFlags.ContainerInherit | InheritanceFlags.ObjectInherit,
                            PropagationFlags.InheritOnly, AccessControlType.Allow);

                        currentSecurity.ModifyAccessRule(AccessControlModification.Add, rule, out ignored);
                        registrySubKey.SetAccessControl(currentSecurity);
                    }
                    else
                    {
                        LoggingManager.Instance.AddEntry(System.Diagnostics.TraceEventType.Warning, "Access rules are not in canonical order");
                    }
                }
                else
                {
                    LoggingManager.Instance.AddEntry(System.Diagnostics.TraceEventType.Warning, "Specifed key path does not exist and cannot be created");
                }
            }
            catch (Exception e)
            {
                LoggingManager.Instance.AddEntry(System.Diagnostics.TraceEventType.Error, e.ToString());
                throw;
            }
        }

        /// <summary>
        /// Grants Full Control access to registry key for a specified SID
        /// </summary>
        /// <param name="keyPath">Path of the key</param>
        /// <param name="sid">The SID for which access needs to be granted.</param>
        public static void GrantFullControlKey(string keyPath, string sid)
        {
            // A throwaway instance is enough because the class has no fields.
            RegistrySecurityGranter granter = new RegistrySecurityGranter();
            granter.GrantFullControl(keyPath, sid);
        }

        /// <summary>
        /// Denies Full Control access to registry key for a specified SID
        /// </summary>
        /// <param name="keyPath">Path of the key</param>
        /// <param name="sid">The SID for which access needs to be denied.</param>
        public static void DenyFullControlKey(string keyPath, string sid)
        {
            // Any exception from DenyFullControl has already been logged there and passes through
            // to the caller.
            RegistrySecurityGranter granter = new RegistrySecurityGranter();
            granter.DenyFullControl(keyPath, sid);
        }

    }
}
