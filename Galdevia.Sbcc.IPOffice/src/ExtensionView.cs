/*
 * Discovers the users bound to a switch's extensions and directory entries and registers them with
 * a device handler. PopulateExtensions scans the switch's plain port group list and then the VoIP
 * extension groups of types 1, 3 and 2, in that order. Every discovered user goes into one
 * name-keyed dictionary, and each entry then gets an add-user or add-agent message and an AddUser
 * call. Directory entries are merged last, so they see the users the extension scan already
 * collected. FindExtension searches the same groups in the same order for a single name and caches
 * each hit in a static dictionary. extractModuleandPortFromExtension walks an extension's parent
 * chain to get its module slot, port index, default number, IP and MAC address, and its phone
 * family.
 */
using System;
using System.Collections.Generic;
using Galdevia.Sbcc.Notification;
using Galdevia.Sbcc.EventLogging;
using data.objects;
using data.enums;

namespace Galdevia.Sbcc.Devices
{
        /// <summary>
        /// Has no instance state, so the cache below is shared by every caller in the process.
        /// </summary>
        public static class ExtensionView
        {
                /// <summary>
                /// Maps a user name to the Extension that FindExtension last returned for it. A
                /// later find for the same name replaces the earlier value.
                /// </summary>
                static Dictionary<String, data.objects.Extension> foundExtensions = new Dictionary<String, data.objects.Extension>();
                /// <summary>
                /// Hands the whole scan to the four-argument PopulateExtensions, using the switch,
                /// event time, handler and checkDeletion.
                /// </summary>
                public static void PopulateDirectory(data.objects.Switch currentSwitch, DateTime eventTime, long transactionValue, IDeviceHandler currentDeviceHandler, data.objects.Directory adirectoryList, bool deleting, bool checkDeletion)
                {
                        PopulateExtensions(currentSwitch, eventTime, currentDeviceHandler, checkDeletion);
                }


                /// <summary>
                /// Convenience overload that runs the full scan with checkDelete set to false.
                /// </summary>
                public static void PopulateExtensions(data.objects.Switch currentSwitch, DateTime eventTime, IDeviceHandler currentDeviceHandler)
                {
                        PopulateExtensions(currentSwitch, eventTime, currentDeviceHandler, false);
                }


                /// <summary>
                /// Searches the groups in the same order as PopulateExtensions and stops at the
                /// first entry whose user name matches exactly. If a name appears in several
                /// groups, the earliest group wins. Returns null when the switch has no port groups
                /// or nothing matches. A null switch throws at the first getPortGroups call.
                /// </summary>
                public static data.objects.Extension FindExtension(data.objects.Switch sw, String name)
                {
                        data.objects.Extension theExtension = null;
                                if (theExtension == null&& sw.getPortGroups() != null)
                                {
                                       PortGroupList thePlist = sw.getPortGroups();
                                   PortGroup[] thePList = null;

                                   // The plain port group list is tried first. The VoIP extension
                                   // groups below are only searched while nothing has matched.
                                   theExtension = CheckPortListForName(thePlist, name);
                                        if (theExtension == null)
                                        {
                                                // Each VoIP lookup fetches the port group list again
                                                // and asks for one group type. A null array is
                                                // skipped by CheckPortListForName.
                                                thePList = sw.getPortGroups().getVoipExtGroups(new IpGroupTypeEnum(new data.basictypes.Cardinal(1L)));
                                                theExtension = CheckPortListForName(thePList, name);

                                                if (theExtension == null)
                                                {
                                                        thePList = sw.getPortGroups().getVoipExtGroups(new IpGroupTypeEnum(new data.basictypes.Cardinal(3L)));
                                                        theExtension = CheckPortListForName(thePList, name);

                                                        if (theExtension == null)
                                                        {
                                                                thePList = sw.getPortGroups().getVoipExtGroups(new IpGroupTypeEnum(new data.basictypes.Cardinal(2L)));
                                                                theExtension = CheckPortListForName(thePList, name);
                                                        }
                                                }
                                        }
                                }

                                // Only successful finds are cached. The if/else both adds and
                                // overwrites, so the dictionary holds the latest match per name. A
                                // failure while caching is logged, and the found extension is
                                // still returned.
                                if (theExtension != null)
                                {
                                      try
                                      {
                                        if (!foundExtensions.ContainsKey(name))
                                        {
                                                foundExtensions.Add(name, theExtension);
                                        }
                                        else
                                        {
                                                foundExtensions[name] = theExtension;
                                        }
                                      }
                                      catch(Exception ex)
                                {
                                    TraceLogger.LogException(ex);
                                }
                                }
                        return theExtension;
                }


                /// <summary>
                /// Does nothing unless both the handler and the switch are non-null. Work runs in
                /// three stages: collect users from the extension groups, send each collected user
                /// to the handler, then merge directory entries.
                /// </summary>
                public static void PopulateExtensions(data.objects.Switch currentSwitch, DateTime eventTime, IDeviceHandler currentDeviceHandler, bool checkDelete)
                {
                        if (currentDeviceHandler != null)
                        {
                                data.objects.Switch sw = currentSwitch;
                                if (sw != null)
                                {
                                        // The switch address is converted to a string before the
                                        // null check further down. A switch with no address is
                                        // looked up with an empty string here.
                                        int switchIdentifier = currentDeviceHandler.RetrieveSwitchIdentifier(Convert.ToString(currentSwitch.getSwitchAddress()));
                                        // Keyed by user name and shared across every CheckPortList
                                        // call and CheckDirectories. A name met in an earlier
                                        // group is updated in place rather than added a second
                                        // time.
                                        Dictionary<String, UserNotification> extList = new Dictionary<String, UserNotification>();
                                        if (sw.getPortGroups() != null)
                                        {
                                           PortGroupList thePlist = sw.getPortGroups();
                                           PortGroup[] thePList = null;

                                           // Same group order as FindExtension: plain list, then
                                           // VoIP types 1, 3 and 2. Because existing entries are
                                           // updated, the module, port and address data from a
                                           // later group overwrite those from an earlier group for
                                           // the same name.
                                           CheckPortList(eventTime, currentDeviceHandler, switchIdentifier, extList, thePlist);

                                                thePList = sw.getPortGroups().getVoipExtGroups(new IpGroupTypeEnum(new data.basictypes.Cardinal(1L)));
                                                CheckPortList(eventTime, currentDeviceHandler, switchIdentifier, extList, thePList);

                                                thePList = sw.getPortGroups().getVoipExtGroups(new IpGroupTypeEnum(new data.basictypes.Cardinal(3L)));
                                                CheckPortList(eventTime, currentDeviceHandler, switchIdentifier, extList, thePList);

                                                thePList = sw.getPortGroups().getVoipExtGroups(new IpGroupTypeEnum(new data.basictypes.Cardinal(2L)));
                                                CheckPortList(eventTime, currentDeviceHandler, switchIdentifier, extList, thePList);
                                                // The whole send pass shares one try, so one failing
                                                // user stops the remaining users. The directory
                                                // merge after the catch still runs.
                                                try
                                                {
                                                    // When the switch has no address, no messages are
                                                    // built and AddUser is not called here, even though
                                                    // extList may be filled. The directory merge still
                                                    // happens.
                                                    if (currentSwitch.getSwitchAddress() != null)
                                                    {
                                                        if (extList.Count>0)
                                                        {
                                                            // Every collected user is passed to AddUser,
                                                            // including those CheckExtensionGroup has just added
                                                            // to the handler.
                                                            foreach(UserNotification obj in extList.Values)
                                                            {
                                                                String extension = obj.Extension;
                                                                // A null extension becomes an empty string before it
                                                                // goes into the message and AddUser.
                                                                if (String.IsNullOrEmpty(extension))
                                                                {
                                                                    extension = "";
                                                                }

                                                                String thename = obj.Name;
                                                                UserAgentState state = obj.AGENT;

                                                                Object ddao = null;
                                                                // The user's state selects an add-agent or add-user
                                                                // message. The name fills both name arguments, and
                                                                // the logged-in flag is true only when Logon is
                                                                // LOGON_IN.
                                                                if (UserAgentStates.IsUserAgentState(state))
                                                                {
                                                                    ddao = currentDeviceHandler.DataPump.Encoder.GenerateAddAgentMessage(switchIdentifier, thename, thename, extension, obj.Logon == LogonState.LOGON_IN, "", eventTime);
                                                                }
                                                                else
                                                                {
                                                                        ddao = currentDeviceHandler.DataPump.Encoder.GenerateAddUserMessage(switchIdentifier, thename, thename, extension, obj.Logon == LogonState.LOGON_IN, "", eventTime);
                                                                }


                                                                // The message built above is handed to AddUser
                                                                // together with the user's current state.
                                                                currentDeviceHandler.AddUser(switchIdentifier, eventTime, thename, extension, state, ddao, false);
                                                            }
                                                        }
                                                    }
                                                }
                                                catch (Exception ex)
                                                {
                                                    TraceLogger.LogException(ex);
                                                }

                                                // Directories are merged after the extension scan on
                                                // purpose. CheckUser relies on extList already
                                                // holding extension-derived users to decide which
                                                // entries it may touch.
                                                data.objects.Directory dir = sw.getDirectory();
                                                if(dir!=null)
                                                {
                                                   CheckDirectories(currentSwitch,extList,dir,currentDeviceHandler,switchIdentifier,eventTime);
                                                }
                                        }

                                }

                        }
                }

                //checks a list of port groups
                static void CheckPortList(DateTime eventTime, IDeviceHandler currentDeviceHandler, int switchIdentifier, Dictionary<String, UserNotification> extList, PortGroup[] list)
                {
                        if (list != null)
                        {
                                try
                                {
                                        for (int i = 0; i < list.Length; i++)
                                        {
                                                Object obj = list[i];
                                                if (obj is PortGroup)
                                                {
                                                        PortGroup pg = (PortGroup)obj;
                                                        CheckPortGroup(switchIdentifier, eventTime, currentDeviceHandler, extList, pg);
                                                }
                                        }
                                }
                                catch (Exception ex)
                                {
                                    TraceLogger.LogException(ex);
                                }
                        }
                }

                /// <summary>
                /// Returns the first matching extension across the array in index order. On an
                /// exception it logs and returns null, even if a later group would have matched.
                /// </summary>
                static data.objects.Extension CheckPortListForName(PortGroup[] list, String name)
                {
                        if (list != null)
                        {
                                try
                                {
                                        for (int i = 0; i < list.Length; i++)
                                        {
                                                Object obj = list[i];
                                                if (obj is PortGroup)
                                                {
                                                        PortGroup pg = (PortGroup)obj;

                                                        data.objects.Extension theExtension = CheckPortGroupForName(pg, name);
                                                        if (theExtension != null)
                                                        {
                                                                return theExtension;
                                                        }
                                                }
                                        }
                                }
                                catch (Exception ex)
                                {
                                    TraceLogger.LogException(ex);
                                }
                        }
                        return null;
                }
                ////////////////////PortGroupList begin///////////////////////////////////////////

                //e.g.,getPortGroups()
                static void CheckPortList(DateTime eventTime, IDeviceHandler currentDeviceHandler, int switchIdentifier, Dictionary<String, UserNotification> extList, PortGroupList list)
                {
                        if (list != null)
                        {
                                try
                                {
                                        Object[] objs = list.values().toArray();

                                        foreach(Object obj in objs)
                                        {
                                                    PortGroup pg = (PortGroup)obj;
                                                    if (pg != null)
                                                    {
                                                        CheckPortGroup(switchIdentifier, eventTime, currentDeviceHandler, extList, pg);
                                                    }
                                        }
                        }
                            catch (Exception ex)
                            {
                                    TraceLogger.LogException(ex);
                            }
                }
                }

                /// <summary>
                /// Name-search counterpart of the PortGroupList scan. It returns at the first hit,
                /// and an exception gives null after logging.
                /// </summary>
                static data.objects.Extension CheckPortListForName(PortGroupList list, String name)
                {
                        if (list != null)
                        {
                                try
                                {
                                        Object[] objs = list.values().toArray();

                                        foreach(Object objValue in objs)
                                    {
                                        PortGroup pg = (PortGroup)objValue;
                                        if (pg != null)
                                        {

                                                data.objects.Extension theExtension = CheckPortGroupForName(pg, name);
                                                if (theExtension != null)
                                                {
                                                        return theExtension;
                                                }
                                       }
                                    }
                            }
                            catch (Exception ex)
                            {
                                    TraceLogger.LogException(ex);
                            }
                        }
                        return null;
                }
                ////////////////////PortGroupList end///////////////////////////////////////////

                static void CheckDirectories(data.objects.Switch currentSwitch, Dictionary<String, UserNotification> extList, data.objects.Directory adirectoryList, IDeviceHandler currentDeviceHandler, int switchIdentifier, DateTime eventTime)
                {
                        data.objects.Directory.DirectoryEntriesList deList = adirectoryList.directoryEntries;
                        if (deList != null)
                        {
                                // The directory model exposes Java collection types, so the values
                                // are copied to an object array before iterating.
                                java.util.Collection collection = deList.values();
                                Object[] objs = collection.toArray();
                                for (int i = 0; i < objs.Length; i++)
                                {
                                        Object obj = objs[i];
                                        if (obj is data.objects.Directory.DirectoryEntryInfo)
                                        {
                                                data.objects.Directory.DirectoryEntryInfo anEntryInfo = (data.objects.Directory.DirectoryEntryInfo)obj;
                                                if (anEntryInfo.entryInfo != null && anEntryInfo.entryInfo.entryType != null)
                                                {
                                                        if (((data.enums.SSIEnum)anEntryInfo.entryInfo.entryType).equals(1))
                                                        {
                                                                CheckUser(currentSwitch, extList, anEntryInfo, currentDeviceHandler, switchIdentifier, eventTime, true);
                                                        }
                                                }

                                        }
                                }
                        }
                }

                /// <summary>
                /// Merges one directory entry into extList and the handler. A missing name or
                /// number becomes an empty string.
                /// </summary>
                static void CheckUser(data.objects.Switch currentSwitch, Dictionary<String, UserNotification> extList, data.objects.Directory.DirectoryEntryInfo anEntryInfo, IDeviceHandler currentDeviceHandler, int switchIdentifier, DateTime eventTime, bool login)
                {
                        String name = String.Empty;
                        if (anEntryInfo.entryInfo.name != null)
                        {
                                name = anEntryInfo.entryInfo.name.ToString();
                        }
                        String num = String.Empty;
                        if (anEntryInfo.entryInfo.number != null)
                        {
                                num = anEntryInfo.entryInfo.number.ToString();
                        }

                        // When the entry has an SCN owner, the switch identifier is replaced by
                        // the one LogonView resolves, with the original identifier passed along.
                        // The user is then created and stamped under the owner's identifier.
                        int backupswid = switchIdentifier;
                        data.Identifier scn = anEntryInfo.entryInfo.scnOwner;
                        if (scn != null)
                        {
                                switchIdentifier = LogonView.ObtainSwitchIdentifier(currentSwitch, currentDeviceHandler, backupswid, scn);
                        }

                        UserNotification user = null;
                        // Names that the extension scan did not collect are looked up in the
                        // handler and created there if missing.
                        if (!extList.ContainsKey(name))
                        {
                                user = (UserNotification)currentDeviceHandler.GetUserObject(switchIdentifier, name);
                                if (user == null)
                                {
                                        // These two names are never created from the directory. If
                                        // the handler already knows them, they are still updated
                                        // below, because this check only runs when the lookup
                                        // returned null.
                                        if (name.Equals("NoUser") || name.Equals("RemoteManager"))
                                        {
                                                return;
                                        }

                                        // csr selects CONSOLE or USER. No message object is
                                        // supplied for directory-created users.
                                        if (anEntryInfo.entryInfo.csr)
                                        {
                                            currentDeviceHandler.AddUser(switchIdentifier, eventTime, name, num, UserAgentState.CONSOLE,null, false);
                                        }
                                        else
                                        {
                                            currentDeviceHandler.AddUser(switchIdentifier, eventTime, name, num, UserAgentState.USER, null, false);
                                         }
                                        // Looked up again after AddUser. If the handler still
                                        // returns null, the rest of the method does nothing.
                                        user = (UserNotification)currentDeviceHandler.GetUserObject(switchIdentifier, name);
                                }

                                if (user != null)
                                {
                                        // Directory data overwrites the stored name and extension
                                        // of a user that was found or created here.
                                        user.Name = name;
                                        user.Extension = num;
                                }
                        }
                        else
                        {
                                // Names already found through extensions are only touched when the
                                // user is logged out. Otherwise user becomes null and the entry is
                                // ignored. This branch looks the user up by the same name that
                                // matched an existing key in the earlier check.
                                if (extList.TryGetValue(name, out user))
                                {
                                        if (user.Logon != LogonState.LOGON_OUT)
                                        {
                                                user = null; //the use has logged on AFTER we already looked at this extension so we don't want to touch it. 
                                        }
                                }
                        }
                        // Force-login, switch identifier and agent state are only set for a user
                        // this entry is allowed to touch: one found or created above, or a
                        // logged-out user the extension scan already collected.
                        if (user != null)
                        {
                                if (anEntryInfo.entryInfo.forceLogin)
                                {
                                        // forceLogin maps to USE_AUTH_ID, anything else to BLANK.
                                        user.ForceLogin = ForceLoginState.USE_AUTH_ID;
                                }
                                else
                                {
                                        user.ForceLogin = ForceLoginState.BLANK;
                                }

                                user.SwitchIdentifier = switchIdentifier;
                                if (anEntryInfo.entryInfo.csr)
                                {
                                        // The directory state replaces the EXTENSION_* state set
                                        // during the extension scan for logged-out users.
                                        user.SetAgentState(UserAgentState.CONSOLE);
                                }
                                else
                                {
                                        user.SetAgentState(UserAgentState.USER);
                                }
                                // Marks the user as seen in this discovery run, the same flag the
                                // extension scan sets.
                                user.DiscoveredThisTime = true;
                                // An existing key is left in place, so a user collected from
                                // extensions keeps its dictionary slot.
                                if (!extList.ContainsKey(user.Name))
                                {
                                        extList.Add(user.Name, user);
                                }
                        }
                }
                /// <summary>
                /// Guards against a missing group or a missing extensions map before handing the
                /// extension group on.
                /// </summary>
                static void CheckPortGroup(int switchIdentifer, DateTime eventTime, IDeviceHandler currentDeviceHandler, Dictionary<String, UserNotification> extList, data.objects.PortGroup pg)
                {
                        if (pg != null && pg.getExtensionsGroup() != null)
                        {
                                data.objects.ExtensionGroup eg = pg.getExtensionsGroup();
                                if (eg != null && eg.getExtensions() != null)
                                {
                                        CheckExtensionGroup(switchIdentifer, eventTime, currentDeviceHandler, extList, eg);
                                }
                        }

                }


                /// <summary>
                /// Returns null for a missing group or extensions map. Otherwise it returns the
                /// extension group's match result.
                /// </summary>
                static data.objects.Extension CheckPortGroupForName(data.objects.PortGroup pg, String name)
                {
                        if (pg != null && pg.getExtensionsGroup() != null)
                        {
                                data.objects.ExtensionGroup eg = pg.getExtensionsGroup();
                                if (eg != null && eg.getExtensions() != null)
                                {
                                        return CheckExtensionGroupForName(eg, name);
                                }
                        }
                        return null;
                }

                /// <summary>
                /// Registers one user per extension entry that has a default number, extension info
                /// and a non-empty user name. All other entries are skipped.
                /// </summary>
                static void CheckExtensionGroup(int switchIdentifier, DateTime eventTime, IDeviceHandler currentDeviceHandler, Dictionary<String, UserNotification> extList, data.objects.ExtensionGroup eg)
                {
                        if (eg != null)
                        {
                            if (eg.getExtensions() != null)
                            {
                                    Object[] objs = eg.getExtensions().values().toArray();
                                    // The typed foreach casts each value. A value that is not an
                                    // ExtensionEntry throws, and the caller's catch in
                                    // CheckPortList logs it and abandons the remaining groups.
                                    foreach(data.objects.ExtensionGroup.ExtensionEntry obj in objs)
                                    {
                                        if (obj != null && obj.getDefaultNumber() != null)
                                        {
                                            String name = String.Empty;
                                            String num = String.Empty;
                                            // BLANK survives only when extensionInfo is missing,
                                            // and such an entry is skipped entirely. Otherwise csr
                                            // selects EXTENSION_CONSOLE or EXTENSION_USER.
                                            UserAgentState state = UserAgentState.BLANK;
                                            if (obj.extensionInfo != null)
                                            {
                                                if (obj.extensionInfo.getUserName() != null)
                                                {
                                                    name = obj.extensionInfo.getUserName().ToString();
                                                }
                                                if (obj.extensionInfo.getUserNumber() != null)
                                                {
                                                    num = obj.extensionInfo.getUserNumber().ToString();
                                                }
                                                if (obj.extensionInfo.csr)
                                                {
                                                        state = UserAgentState.EXTENSION_CONSOLE;
                                                }
                                                else
                                                {
                                                        state = UserAgentState.EXTENSION_USER;
                                                }

                                            

                                                if (String.IsNullOrEmpty(name) == false)
                                                {
                                                        UserNotification theUser = null;
                                                    bool addedthisTime = false;
                                                        // A name collected earlier in this scan reuses that
                                                        // object. addedthisTime stays false, so it is not
                                                        // added again.
                                                        if (extList.ContainsKey(name))
                                                        {
                                                                extList.TryGetValue(name, out theUser);
                                                        }
                                                        else
                                                        {
                                                            // Set before the handler lookup, so the user is
                                                            // added to extList whether the handler already had
                                                            // it or it is created below.
                                                            addedthisTime = true;
                                                            //may already exist because of dynamic data to pull from
                                                            theUser = (UserNotification)currentDeviceHandler.GetUserObject(switchIdentifier, name);
                                                            if (theUser == null)
                                                            {
                                                                Object ddao = null;
                                                                // The user's state decides whether an add-agent or
                                                                // add-user message is generated. The user is given
                                                                // as logged in.
                                                                if (UserAgentStates.IsUserAgentState(state))
                                                                {
                                                                        currentDeviceHandler.DataPump.Encoder.GenerateAddAgentMessage(switchIdentifier, name, name, num, true, "", eventTime);
                                                                }
                                                                else
                                                                {
                                                                        currentDeviceHandler.DataPump.Encoder.GenerateAddUserMessage(switchIdentifier, name, name, num, true, "", eventTime);
                                                                }

                                                                // Creates the user in the handler with the extension
                                                                // state, then reads it back. A null read-back leaves
                                                                // theUser null, and the entry is then not collected.
                                                                currentDeviceHandler.AddUser(switchIdentifier, eventTime, name, num, state, ddao, false);
                                                                theUser = (UserNotification)currentDeviceHandler.GetUserObject(switchIdentifier, name);
                                                            }
                                                    }

                                                    if (theUser != null)
                                                    {
                                                        // Name and extension are overwritten from this
                                                        // entry. For a name found in several groups, the
                                                        // last group scanned sets these values.
                                                        theUser.DiscoveredThisTime = true;
                                                        theUser.Name = name;
                                                        theUser.Extension = num;
                                                    }

                                                    // These defaults are replaced by the out parameters
                                                    // of the call below in every case.
                                                    int defaultExtension = -1;
                                                    int extensionModule = -1;
                                                    int extensionPort = -1;
                                                    String extensionIPAddress = "";
                                                    String extensionMacAddress = "";
                                                    bool isT3 = false;
                                                    bool isIPDect = false;
                                                    bool isD100 = false;

                                                        // The extension info object is what gets inspected,
                                                        // and its parent is expected to be this entry. If it
                                                        // is not, the location fields keep their defaults,
                                                        // -1 and empty.
                                                        extractModuleandPortFromExtension(obj.getExtensionInfo(), out defaultExtension, out extensionModule, out extensionPort, out extensionIPAddress, out extensionMacAddress, out isT3, out isIPDect, out isD100);

                                                    if (theUser != null)
                                                    {
                                                        theUser.DefaultExtension = defaultExtension;
                                                        theUser.Module = extensionModule;
                                                        theUser.Port = extensionPort;
                                                        theUser.IPAddress = extensionIPAddress;
                                                        theUser.MacAddress = extensionMacAddress;
                                                        // Port data, addresses and the EXTENSION_* state are
                                                        // written to the user whether it was new or already
                                                        // collected.
                                                        theUser.SetAgentState(state);
                                                        theUser.IsT3 = isT3;
                                                    }

                                                    // The key is theUser.Name, which was just set to
                                                    // name. It therefore matches the ContainsKey check
                                                    // that set addedthisTime, and Add cannot collide
                                                    // within this method.
                                                    if (addedthisTime)
                                                    {
                                                        if (theUser != null)
                                                        {
                                                            extList.Add(theUser.Name, theUser);
                                                        }
                                                    }
                                                }
                                            }

                                        }
                                }
                        }
                }
                }

                /// <summary>
                /// Compares with String.Equals, which is exact and case-sensitive. Returns the
                /// extension info of the first qualifying entry in the group's value order, or
                /// null.
                /// </summary>
                static data.objects.Extension CheckExtensionGroupForName(data.objects.ExtensionGroup eg, String name)
                {
                        if (eg != null)
                        {
                                if (eg.getExtensions() != null)
                                {
                                        Object[] objs = eg.getExtensions().values().toArray();
                                        foreach(data.objects.ExtensionGroup.ExtensionEntry obj in objs)
                                        {
                                                if (obj != null && obj.getDefaultNumber() != null)
                                                {
                                                        String theName = String.Empty;
                                                        String num = String.Empty;
                                                        if (obj.extensionInfo != null)
                                                        {
                                                                if (obj.extensionInfo.getUserName() != null)
                                                                {
                                                                        theName = obj.extensionInfo.getUserName().ToString();
                                                                }
                                                                if (obj.extensionInfo.getUserNumber() != null)
                                                                {
                                                                        num = obj.extensionInfo.getUserNumber().ToString();
                                                                }
                                                                if (theName.Equals(name))
                                                                {
                                                                        return obj.extensionInfo;
                                                                }
                                                        }
                                                }
                                        }
                                }
                        }
                        return null;
                }

                /// <summary>
                /// Every out value is reset first, so a null extension or a broken parent chain
                /// gives -1, empty strings and false flags. The device flags come from the
                /// connected-device type. The location comes from the chain Extension,
                /// ExtensionEntry, ExtensionList, ExtensionGroup, PortGroup, Module.
                /// </summary>
                public static void extractModuleandPortFromExtension(data.objects.Extension anextension,
                                                                     out int defaultExtension,
                                                                     out int extensionModule,
                                                                     out int extensionPort,
                                                                     out String extensionIPAddress,
                                                                     out String extensionMacAddress,
                                                                     out bool isT3,
                                                                     out bool isIPDect,
                                                                     out bool isD100)
                {
                        defaultExtension = -1;
                        extensionModule = -1;
                        extensionPort = -1;
                        extensionIPAddress = "";
                        extensionMacAddress = "";
                        isT3 = false;
                        isIPDect = false;
                        isD100 = false;

                        if (anextension != null)
                        {
                                Object parent = anextension.getParent();

                                if (anextension.getConnectedDevice() != null)
                                {
                                        data.enums.SetTypeEnum connectedDevice = anextension.getConnectedDevice();
                                        if (connectedDevice != null)
                                        {
                                                if (connectedDevice.getValue() != null)
                                                {
                                                        // Sets at most one of the three flags. Any set type
                                                        // not listed leaves all three false.
                                                        switch (connectedDevice.getValue().getIntValue())
                                                        {
                                                                case data.enums.SetTypeEnum.DECTIP:
                                                                case data.enums.SetTypeEnum._3720:
                                                                case data.enums.SetTypeEnum._3725:
                                                                case data.enums.SetTypeEnum._3740:
                                                                case data.enums.SetTypeEnum._3749:
                                                                        {
                                                                                isIPDect = true;
                                                                        }
                                                                        break;
                                                                case data.enums.SetTypeEnum.T3_CLASSIC:
                                                                case data.enums.SetTypeEnum.T3_COMFORT:
                                                                case data.enums.SetTypeEnum.T3_COMPACT:
                                                                case data.enums.SetTypeEnum.T3_IP_CLASSIC:
                                                                case data.enums.SetTypeEnum.T3_IP_COMFORT:
                                                                case data.enums.SetTypeEnum.T3_IP_COMPACT:
                                                                        {
                                                                                isT3 = true;
                                                                        }
                                                                        break;
                                                                case data.enums.SetTypeEnum._D160:
                                                                        {
                                                                                isD100 = true;
                                                                        }
                                                                        break;
                                                        }
                                                }
                                        }
                                }



                                // Location data is only read when the extension's parent is an
                                // ExtensionEntry. In any other case the device flags may be set
                                // while the module, port and addresses stay at their defaults.
                                if (parent != null)
                                {
                                        if (parent is data.objects.ExtensionGroup.ExtensionEntry)
                                        {
                                                data.objects.ExtensionGroup.ExtensionEntry parentEntry = (data.objects.ExtensionGroup.ExtensionEntry)parent;

                                                if (parentEntry != null)
                                                {
                                                        // The IP and MAC addresses stay empty strings when
                                                        // the entry lacks them.
                                                        if (parentEntry.getPhoneIPAddress() != null)
                                                        {
                                                                extensionIPAddress = parentEntry.getPhoneIPAddress().ToString();
                                                        }

                                                        if (parentEntry.getMacAddress() != null)
                                                        {
                                                                extensionMacAddress = parentEntry.getMacAddress().ToString();
                                                        }

                                                        String num = "";

                                                        if (parentEntry.getDefaultNumber() != null)
                                                        {
                                                                num = parentEntry.getDefaultNumber().ToString();
                                                                // A number that fails to parse sets defaultExtension
                                                                // to 0, not -1. For example, "2001" gives 2001 and
                                                                // "20A1" gives 0. A missing number leaves -1.
                                                                Int32.TryParse(num, out defaultExtension);
                                                        }
                                                        // The port is the entry's index within its
                                                        // container, read through the DataObject base type.
                                                        extensionPort = ((data.DataObject)parentEntry).getIndex();

                                                        if (parentEntry != null)
                                                        {
                                                                // The current value, -1 here, is passed in so that
                                                                // getExtensionModule can return it unchanged when no
                                                                // module is found.
                                                                extensionModule = getExtensionModule(extensionModule, parentEntry);
                                                        }
                                                }
                                        }
                                }
                        }
                }

                /// <summary>
                /// Climbs entry, ExtensionList, ExtensionGroup, PortGroup, Module, and parses the
                /// module's slot address. Returns the value it was given when the entry's parent is
                /// not an ExtensionList or the port group or module is null.
                /// </summary>
                private static int getExtensionModule(int extensionModule, data.objects.ExtensionGroup.ExtensionEntry parentEntry)
                {
                        Object anentryparent = parentEntry.getParent();

                        if (anentryparent != null)
                        {
                                if (anentryparent is data.objects.ExtensionGroup.ExtensionList)
                                {
                                        data.objects.ExtensionGroup.ExtensionList tempext = (data.objects.ExtensionGroup.ExtensionList)anentryparent;
                                        if (tempext != null)
                                        {
                                                // These casts have no type check. A parent of
                                                // another type throws InvalidCastException, and a
                                                // null extension group throws when its parent is
                                                // read. Either exception propagates to the caller of
                                                // extractModuleandPortFromExtension.
                                                data.objects.ExtensionGroup anExtensionGroup = (data.objects.ExtensionGroup)tempext.getParent();
                                                data.objects.PortGroup apg = (data.objects.PortGroup)anExtensionGroup.getParent();
                                                if (apg != null)
                                                {
                                                        data.objects.Module mod = apg.getModule();
                                                        if (mod != null)
                                                        {
                                                                // A non-numeric slot address makes TryParse return 0
                                                                // rather than keep -1. For example, "3" gives 3,
                                                                // while a slot string with letters gives 0.
                                                                Int32.TryParse(mod.getModuleSlotAddress(), out extensionModule);
                                                        }
                                                }
                                        }
                                }
                        }
                        return extensionModule;
                }
        }
}
