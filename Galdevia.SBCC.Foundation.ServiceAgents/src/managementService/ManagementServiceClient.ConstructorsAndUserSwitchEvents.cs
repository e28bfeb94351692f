#pragma warning disable 1591

namespace Galdevia.SBCC.Foundation.ServiceAgents.managementService {
    public partial class ManagementServiceClient : System.ServiceModel.ClientBase<ManagementService>, ManagementService {
        
        /// <remarks/>
        public ManagementServiceClient() {
        }
        
        /// <remarks/>
        public ManagementServiceClient(string endpointConfigurationName) : 
                base(endpointConfigurationName) {
        }
        
        /// <remarks/>
        public ManagementServiceClient(string endpointConfigurationName, string remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        /// <remarks/>
        public ManagementServiceClient(string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        /// <remarks/>
        public ManagementServiceClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(binding, remoteAddress) {
        }
        
        /// <summary>
        /// This exposes the cookie store of the underlying HTTP channel. Assigning one
        /// CookieContainer instance to several proxies makes them read and write the same set of
        /// cookies.
        /// </summary>
        public System.Net.CookieContainer CookieContainer {
            // Reading never throws when the manager is missing, while the setter below does.
            // Callers can therefore test whether cookies are supported by reading the property and
            // checking for null.
            get {
                // GetProperty yields null when the channel stack has no cookie container manager.
                // According to the message below, that happens when the binding lacks an
                // HttpCookieContainerBindingElement. The property is looked up again on every get
                // and set, and nothing is cached in this class.
                System.ServiceModel.Channels.IHttpCookieContainerManager httpCookieContainerManager = InnerChannel.GetProperty<System.ServiceModel.Channels.IHttpCookieContainerManager>();
                // Only the manager's presence is tested. The result is the reference that the
                // manager's own property returns, so cookies added through it are seen by every
                // holder of that reference, including other proxies given the same instance.
                if ((httpCookieContainerManager != null)) {
                    return httpCookieContainerManager.CookieContainer;
                }
                else {
                    // A null result means cookies are not managed through this channel. Callers
                    // must check for null before reading from or adding to the result.
                    return null;
                }
            }
            // Assigning swaps the container reference the manager holds. A proxy that was given a
            // different instance, or none, is not affected; sharing cookies means assigning the
            // same instance to each proxy.
            set {
                // The lookup is repeated here instead of reusing the getter's result, so the
                // throw-or-assign choice is based on the channel as it is at the moment of the
                // set.
                System.ServiceModel.Channels.IHttpCookieContainerManager httpCookieContainerManager = InnerChannel.GetProperty<System.ServiceModel.Channels.IHttpCookieContainerManager>();
                if ((httpCookieContainerManager != null)) {
                    // The assigned container is used for later requests on this channel. A null
                    // value is passed through unchanged to the manager.
                    httpCookieContainerManager.CookieContainer = value;
                }
                else {
                    // Setting throws instead of ignoring the value. With no manager there is
                    // nowhere to keep the container, and later calls would go out without those
                    // cookies while the caller assumed otherwise.
                    throw new System.InvalidOperationException("Unable to set the CookieContainer. Please make sure the binding contains an HttpC" +
                            "ookieContainerBindingElement.");
                }
            }
        }
        
        /// <remarks/>
        public event System.EventHandler<GetLoginRolesCompletedEventArgs> GetLoginRolesCompleted {
            // Add and remove may run at the same time on different threads. Each event in this
            // class uses its own field, so contention on one event never delays another.
            add {
                // The field is read once before the loop, and all later work is based on this
                // snapshot. That lets the exchange detect whether the field changed in between.
                System.EventHandler<GetLoginRolesCompletedEventArgs> current = this.getLoginRolesCompletedHandler;
                // expected is what the field held when updated was built. It serves as the
                // comparand for the exchange and as the value the loop condition tests against.
                System.EventHandler<GetLoginRolesCompletedEventArgs> expected;
                // Worked case: thread A snapshots [h1] and builds [h1,hA], but before its exchange
                // thread B stores [h1,hB]. A's exchange finds [h1,hB], returns it and stores
                // nothing, and A's next pass builds [h1,hB,hA], which is stored if no one else has
                // changed the field.
                do {
                    // expected is reset to the latest value on each pass. After a failed exchange, that
                    // value came back from CompareExchange, so the field does not need to be read
                    // again.
                    expected = current;

                    // Delegates are immutable, so Combine builds a new list from the snapshot and
                    // never alters expected. A failed exchange therefore leaves nothing to undo.
                    // Combining a null value returns expected unchanged, and combining onto a null expected
                    // returns value on its own.
                    System.EventHandler<GetLoginRolesCompletedEventArgs> updated = (System.EventHandler<GetLoginRolesCompletedEventArgs>) System.Delegate.Combine(expected, value);
                    // CompareExchange stores updated only if the field still holds expected, and it returns
                    // what the field held. If another thread added or removed a handler after the
                    // snapshot was taken, the write is skipped and the loop retries from that
                    // newer list. This way no subscription is lost and no lock is needed.
                    current = System.Threading.Interlocked.CompareExchange(ref this.getLoginRolesCompletedHandler, updated, expected);
                } while (current != expected);
            }
            // This mirrors add, with Remove in place of Combine, and the same retry rule applies.
            remove {
                // Like add, this reads the field once. A null value is allowed, because
                // Delegate.Remove with a null value returns expected unchanged and the exchange
                // then writes back the same list.
                System.EventHandler<GetLoginRolesCompletedEventArgs> current = this.getLoginRolesCompletedHandler;
                // This is declared outside the loop because the while condition, which is
                // evaluated after the body, compares it with current.
                System.EventHandler<GetLoginRolesCompletedEventArgs> expected;
                // Each pass costs one Remove and one exchange. Retries happen only while other
                // threads keep changing this same field, and the thread never blocks.
                do {
                    // The snapshot is refreshed from current, so a retry removes from the list the
                    // other thread stored and not from a stale one.
                    expected = current;

                    // Remove takes out only the last matching occurrence, so a handler added twice
                    // must be removed twice. Removing a handler that was never added returns expected as
                    // it is. Removing the final handler yields null, which the next add accepts as
                    // an empty list.
                    System.EventHandler<GetLoginRolesCompletedEventArgs> updated = (System.EventHandler<GetLoginRolesCompletedEventArgs>) System.Delegate.Remove(expected, value);
                    // Same exchange rule as in add. A removal that races an add retries until it
                    // applies to the current list, so neither change overwrites the other.
                    current = System.Threading.Interlocked.CompareExchange(ref this.getLoginRolesCompletedHandler, updated, expected);
                } while (current != expected);
            }
        }
        
        /// <remarks/>
        public event System.EventHandler<RecoverSessionCompletedEventArgs> RecoverSessionCompleted {
            // RecoverSessionCompleted keeps its own handler list. It uses the same lock-free add
            // as GetLoginRolesCompleted above.
            add {
                // This must read recoverSessionCompletedHandler and the exchange must target the
                // same field. Pointing either at another event's field would move handlers into
                // the wrong list without any error.
                System.EventHandler<RecoverSessionCompletedEventArgs> current = this.recoverSessionCompletedHandler;
                System.EventHandler<RecoverSessionCompletedEventArgs> expected;
                do {
                    expected = current;

                    // Combine returns the base Delegate type, so the cast back is required. It
                    // cannot fail, because both operands have this event's handler type.
                    System.EventHandler<RecoverSessionCompletedEventArgs> updated = (System.EventHandler<RecoverSessionCompletedEventArgs>) System.Delegate.Combine(expected, value);
                    // The field is written only by this exchange and the one in remove below, and
                    // every write stores a complete list. Any reader therefore sees either the old
                    // list or the new one, never a partial one.
                    current = System.Threading.Interlocked.CompareExchange(ref this.recoverSessionCompletedHandler, updated, expected);
                } while (current != expected);
            }
            remove {
                // Detaching from RecoverSessionCompleted has no effect on any other event's list,
                // even when the same method was also attached elsewhere.
                System.EventHandler<RecoverSessionCompletedEventArgs> current = this.recoverSessionCompletedHandler;
                System.EventHandler<RecoverSessionCompletedEventArgs> expected;
                do {
                    expected = current;

                    // Worked case: with the list [h1,h2,h1], removing h1 takes the last h1 and
                    // gives [h1,h2]. Removing h1 again gives [h2].
                    System.EventHandler<RecoverSessionCompletedEventArgs> updated = (System.EventHandler<RecoverSessionCompletedEventArgs>) System.Delegate.Remove(expected, value);
                    current = System.Threading.Interlocked.CompareExchange(ref this.recoverSessionCompletedHandler, updated, expected);
                } while (current != expected);
            }
        }
        
        /// <remarks/>
        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> LogoutCompleted {
            // The logout result is plain AsyncCompletedEventArgs. Handlers get only Error,
            // Cancelled and UserState, with no returned value to read.
            add {
                // Combine appends value at the end of the list, so when the list is invoked,
                // handlers run in the order they were attached.
                System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> current = this.logoutCompletedHandler;
                System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> expected;
                do {
                    expected = current;

                    // Attaching the same handler twice stores it twice, and it will then run twice
                    // for one completion.
                    System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> updated = (System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs>) System.Delegate.Combine(expected, value);
                    // A stored handler keeps its target object reachable for as long as this proxy
                    // is reachable. Detaching is the only way this class releases it.
                    current = System.Threading.Interlocked.CompareExchange(ref this.logoutCompletedHandler, updated, expected);
                } while (current != expected);
            }
            remove {
                // The remove path never throws for an unknown handler. In that case the list is
                // left as it was.
                System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> current = this.logoutCompletedHandler;
                System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> expected;
                do {
                    expected = current;

                    // If value is itself a list of several handlers, Remove takes out the last
                    // place where that whole sequence appears together. If it does not appear
                    // together, nothing is removed.
                    System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> updated = (System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs>) System.Delegate.Remove(expected, value);
                    current = System.Threading.Interlocked.CompareExchange(ref this.logoutCompletedHandler, updated, expected);
                } while (current != expected);
            }
        }
        
        /// <remarks/>
        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> ForceLogoutCompleted {
            // ForceLogoutCompleted has the same argument type as LogoutCompleted but a separate
            // list. A handler must be attached to each event it should hear, and detached from
            // each one separately.
            add {
                // This reads forceLogoutCompletedHandler, not logoutCompletedHandler. The two
                // events share a handler type, so a mix-up between them would compile and go
                // unnoticed.
                System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> current = this.forceLogoutCompletedHandler;
                System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> expected;
                do {
                    expected = current;

                    // The cast is to the same handler type as LogoutCompleted uses. The type
                    // system therefore cannot tell these two lists apart, and only the field name
                    // keeps them separate.
                    System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> updated = (System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs>) System.Delegate.Combine(expected, value);
                    current = System.Threading.Interlocked.CompareExchange(ref this.forceLogoutCompletedHandler, updated, expected);
                } while (current != expected);
            }
            // Removal here leaves the same handler attached to LogoutCompleted if it was attached
            // there too.
            remove {
                System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> current = this.forceLogoutCompletedHandler;
                System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> expected;
                do {
                    expected = current;

                    // The exchange writes forceLogoutCompletedHandler, the same field that was
                    // snapshotted above. Both must name the same field, or the comparison would
                    // check one list and replace another.
                    System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> updated = (System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs>) System.Delegate.Remove(expected, value);
                    current = System.Threading.Interlocked.CompareExchange(ref this.forceLogoutCompletedHandler, updated, expected);
                } while (current != expected);
            }
        }
        
        /// <remarks/>
        public event System.EventHandler<CreateSuperAdminCompletedEventArgs> CreateSuperAdminCompleted {
            // CreateSuperAdminCompleted uses its own args type, so only handlers declared for that
            // type can be attached here.
            add {
                System.EventHandler<CreateSuperAdminCompletedEventArgs> current = this.createSuperAdminCompletedHandler;
                System.EventHandler<CreateSuperAdminCompletedEventArgs> expected;
                do {
                    expected = current;

                    // The snapshot in expected is never changed by Combine. If the exchange fails,
                    // expected still describes the old list exactly, and the next pass replaces it
                    // with current.
                    System.EventHandler<CreateSuperAdminCompletedEventArgs> updated = (System.EventHandler<CreateSuperAdminCompletedEventArgs>) System.Delegate.Combine(expected, value);
                    current = System.Threading.Interlocked.CompareExchange(ref this.createSuperAdminCompletedHandler, updated, expected);
                } while (current != expected);
            }
            // A handler that was never attached can be detached without error. The exchange then
            // simply writes back the list it read.
            remove {
                System.EventHandler<CreateSuperAdminCompletedEventArgs> current = this.createSuperAdminCompletedHandler;
                System.EventHandler<CreateSuperAdminCompletedEventArgs> expected;
                do {
                    expected = current;

                    // When the last handler is removed, the field is left null. Code that reads
                    // this field has to allow for null after the last remove.
                    System.EventHandler<CreateSuperAdminCompletedEventArgs> updated = (System.EventHandler<CreateSuperAdminCompletedEventArgs>) System.Delegate.Remove(expected, value);
                    current = System.Threading.Interlocked.CompareExchange(ref this.createSuperAdminCompletedHandler, updated, expected);
                } while (current != expected);
            }
        }
        
        /// <remarks/>
        public event System.EventHandler<UpdateSuperAdminCompletedEventArgs> UpdateSuperAdminCompleted {
            // The add path for UpdateSuperAdminCompleted follows the same snapshot, combine and
            // exchange order. Swapping the order of those steps would let one thread's change
            // overwrite another's.
            add {
                System.EventHandler<UpdateSuperAdminCompletedEventArgs> current = this.updateSuperAdminCompletedHandler;
                System.EventHandler<UpdateSuperAdminCompletedEventArgs> expected;
                do {
                    expected = current;

                    // The argument order matters: Combine(expected, value) puts value last.
                    // Reversing it would make the newest handler run first.
                    System.EventHandler<UpdateSuperAdminCompletedEventArgs> updated = (System.EventHandler<UpdateSuperAdminCompletedEventArgs>) System.Delegate.Combine(expected, value);
                    current = System.Threading.Interlocked.CompareExchange(ref this.updateSuperAdminCompletedHandler, updated, expected);
                } while (current != expected);
            }
            // Detaching from UpdateSuperAdminCompleted is independent of the other super admin
            // events.
            remove {
                System.EventHandler<UpdateSuperAdminCompletedEventArgs> current = this.updateSuperAdminCompletedHandler;
                System.EventHandler<UpdateSuperAdminCompletedEventArgs> expected;
                do {
                    expected = current;

                    // Each pass works only on local variables until the exchange, so a thread can
                    // stop at any point before it without leaving the field changed.
                    System.EventHandler<UpdateSuperAdminCompletedEventArgs> updated = (System.EventHandler<UpdateSuperAdminCompletedEventArgs>) System.Delegate.Remove(expected, value);
                    current = System.Threading.Interlocked.CompareExchange(ref this.updateSuperAdminCompletedHandler, updated, expected);
                } while (current != expected);
            }
        }
        
        /// <remarks/>
        public event System.EventHandler<GetSuperAdminCompletedEventArgs> GetSuperAdminCompleted {
            // GetSuperAdminCompleted follows the same pattern, with getSuperAdminCompletedHandler
            // as its only field.
            add {
                System.EventHandler<GetSuperAdminCompletedEventArgs> current = this.getSuperAdminCompletedHandler;
                System.EventHandler<GetSuperAdminCompletedEventArgs> expected;
                do {
                    expected = current;

                    // If value is null, Combine returns expected itself, and the exchange writes
                    // back the same list.
                    System.EventHandler<GetSuperAdminCompletedEventArgs> updated = (System.EventHandler<GetSuperAdminCompletedEventArgs>) System.Delegate.Combine(expected, value);
                    current = System.Threading.Interlocked.CompareExchange(ref this.getSuperAdminCompletedHandler, updated, expected);
                } while (current != expected);
            }
            // Removing and then adding the same handler on two threads gives a result that depends
            // on which exchange is applied first. Each exchange applies to the list the other one
            // left.
            remove {
                System.EventHandler<GetSuperAdminCompletedEventArgs> current = this.getSuperAdminCompletedHandler;
                System.EventHandler<GetSuperAdminCompletedEventArgs> expected;
                do {
                    expected = current;

                    // Remove removes only an exact match. A new delegate for the same target and
                    // method also counts as a match, because delegates compare by target and
                    // method, not by instance.
                    System.EventHandler<GetSuperAdminCompletedEventArgs> updated = (System.EventHandler<GetSuperAdminCompletedEventArgs>) System.Delegate.Remove(expected, value);
                    current = System.Threading.Interlocked.CompareExchange(ref this.getSuperAdminCompletedHandler, updated, expected);
                } while (current != expected);
            }
        }
        
        /// <remarks/>
        public event System.EventHandler<IsSuperAdminCreatedCompletedEventArgs> IsSuperAdminCreatedCompleted {
            // IsSuperAdminCreatedCompleted has its own field. Attaching here has no effect on the
            // create, update or get lists above.
            add {
                System.EventHandler<IsSuperAdminCreatedCompletedEventArgs> current = this.isSuperAdminCreatedCompletedHandler;
                System.EventHandler<IsSuperAdminCreatedCompletedEventArgs> expected;
                do {
                    expected = current;

                    // The cast result is assigned to updated and not to the field directly,
                    // because only the exchange may write the field.
                    System.EventHandler<IsSuperAdminCreatedCompletedEventArgs> updated = (System.EventHandler<IsSuperAdminCreatedCompletedEventArgs>) System.Delegate.Combine(expected, value);
                    current = System.Threading.Interlocked.CompareExchange(ref this.isSuperAdminCreatedCompletedHandler, updated, expected);
                } while (current != expected);
            }
            // This remove has the same rule for a handler that was attached twice: it must be
            // removed twice.
            remove {
                System.EventHandler<IsSuperAdminCreatedCompletedEventArgs> current = this.isSuperAdminCreatedCompletedHandler;
                System.EventHandler<IsSuperAdminCreatedCompletedEventArgs> expected;
                do {
                    expected = current;

                    // If the exchange fails, current holds the other thread's list, and the loop
                    // runs again from that list.
                    System.EventHandler<IsSuperAdminCreatedCompletedEventArgs> updated = (System.EventHandler<IsSuperAdminCreatedCompletedEventArgs>) System.Delegate.Remove(expected, value);
                    current = System.Threading.Interlocked.CompareExchange(ref this.isSuperAdminCreatedCompletedHandler, updated, expected);
                } while (current != expected);
            }
        }
        
        /// <remarks/>
        public event System.EventHandler<ListAllSupervisorsCompletedEventArgs> ListAllSupervisorsCompleted {
            // listAllSupervisorsCompletedHandler is read here and written only by the exchange
            // below, so field and event stay paired.
            add {
                System.EventHandler<ListAllSupervisorsCompletedEventArgs> current = this.listAllSupervisorsCompletedHandler;
                System.EventHandler<ListAllSupervisorsCompletedEventArgs> expected;
                do {
                    expected = current;

                    // Combining onto an empty list gives value itself. The first subscriber's
                    // delegate is then stored as it is.
                    System.EventHandler<ListAllSupervisorsCompletedEventArgs> updated = (System.EventHandler<ListAllSupervisorsCompletedEventArgs>) System.Delegate.Combine(expected, value);
                    current = System.Threading.Interlocked.CompareExchange(ref this.listAllSupervisorsCompletedHandler, updated, expected);
                } while (current != expected);
            }
            // Detaching from ListAllSupervisorsCompleted does not touch the per-supervisor create,
            // update, delete or get events.
            remove {
                System.EventHandler<ListAllSupervisorsCompletedEventArgs> current = this.listAllSupervisorsCompletedHandler;
                System.EventHandler<ListAllSupervisorsCompletedEventArgs> expected;
                do {
                    expected = current;

                    // If the list held one handler and this removes it, updated is null. That null
                    // is stored like any other list.
                    System.EventHandler<ListAllSupervisorsCompletedEventArgs> updated = (System.EventHandler<ListAllSupervisorsCompletedEventArgs>) System.Delegate.Remove(expected, value);
                    current = System.Threading.Interlocked.CompareExchange(ref this.listAllSupervisorsCompletedHandler, updated, expected);
                } while (current != expected);
            }
        }

        /// <remarks/>
        public event System.EventHandler<CreateSupervisorCompletedEventArgs> CreateSupervisorCompleted {
            // CreateSupervisorCompleted follows the same pattern, with
            // createSupervisorCompletedHandler as its field.
            add {
                System.EventHandler<CreateSupervisorCompletedEventArgs> current = this.createSupervisorCompletedHandler;
                System.EventHandler<CreateSupervisorCompletedEventArgs> expected;
                do {
                    expected = current;

                    // The loop has no retry limit. It ends on the first pass in which no other
                    // thread changed this field between the snapshot and the exchange.
                    System.EventHandler<CreateSupervisorCompletedEventArgs> updated = (System.EventHandler<CreateSupervisorCompletedEventArgs>) System.Delegate.Combine(expected, value);
                    current = System.Threading.Interlocked.CompareExchange(ref this.createSupervisorCompletedHandler, updated, expected);
                } while (current != expected);
            }
            // Removal here is independent of UpdateSupervisorCompleted and
            // DeleteSupervisorCompleted, even for one handler attached to all three.
            remove {
                System.EventHandler<CreateSupervisorCompletedEventArgs> current = this.createSupervisorCompletedHandler;
                System.EventHandler<CreateSupervisorCompletedEventArgs> expected;
                do {
                    expected = current;

                    System.EventHandler<CreateSupervisorCompletedEventArgs> updated = (System.EventHandler<CreateSupervisorCompletedEventArgs>) System.Delegate.Remove(expected, value);
                    current = System.Threading.Interlocked.CompareExchange(ref this.createSupervisorCompletedHandler, updated, expected);
                } while (current != expected);
            }
        }
        
        /// <remarks/>
        public event System.EventHandler<UpdateSupervisorCompletedEventArgs> UpdateSupervisorCompleted {
            // UpdateSupervisorCompleted pairs with updateSupervisorCompletedHandler. Both the read
            // and the exchange must name that field.
            add {
                System.EventHandler<UpdateSupervisorCompletedEventArgs> current = this.updateSupervisorCompletedHandler;
                System.EventHandler<UpdateSupervisorCompletedEventArgs> expected;
                do {
                    expected = current;

                    // The list being built is a new delegate. Anyone still holding the old list
                    // can invoke it safely and sees no newly added handler.
                    System.EventHandler<UpdateSupervisorCompletedEventArgs> updated = (System.EventHandler<UpdateSupervisorCompletedEventArgs>) System.Delegate.Combine(expected, value);
                    current = System.Threading.Interlocked.CompareExchange(ref this.updateSupervisorCompletedHandler, updated, expected);
                } while (current != expected);
            }
            // This mirrors the add above, with the same exchange against
            // updateSupervisorCompletedHandler.
            remove {
                System.EventHandler<UpdateSupervisorCompletedEventArgs> current = this.updateSupervisorCompletedHandler;
                System.EventHandler<UpdateSupervisorCompletedEventArgs> expected;
                do {
                    expected = current;

                    System.EventHandler<UpdateSupervisorCompletedEventArgs> updated = (System.EventHandler<UpdateSupervisorCompletedEventArgs>) System.Delegate.Remove(expected, value);
                    current = System.Threading.Interlocked.CompareExchange(ref this.updateSupervisorCompletedHandler, updated, expected);
                } while (current != expected);
            }
        }
        
        /// <remarks/>
        public event System.EventHandler<DeleteSupervisorCompletedEventArgs> DeleteSupervisorCompleted {
            // DeleteSupervisorCompleted follows the same pattern, with
            // deleteSupervisorCompletedHandler as its field.
            add {
                System.EventHandler<DeleteSupervisorCompletedEventArgs> current = this.deleteSupervisorCompletedHandler;
                System.EventHandler<DeleteSupervisorCompletedEventArgs> expected;
                do {
                    expected = current;

                    // A handler attached while a completion is being raised from an older list is
                    // not called for that completion. It is called from the next one on.
                    System.EventHandler<DeleteSupervisorCompletedEventArgs> updated = (System.EventHandler<DeleteSupervisorCompletedEventArgs>) System.Delegate.Combine(expected, value);
                    current = System.Threading.Interlocked.CompareExchange(ref this.deleteSupervisorCompletedHandler, updated, expected);
                } while (current != expected);
            }
            // A handler removed while an older list is being invoked can still be called once from
            // that older list.
            remove {
                System.EventHandler<DeleteSupervisorCompletedEventArgs> current = this.deleteSupervisorCompletedHandler;
                System.EventHandler<DeleteSupervisorCompletedEventArgs> expected;
                do {
                    expected = current;

                    System.EventHandler<DeleteSupervisorCompletedEventArgs> updated = (System.EventHandler<DeleteSupervisorCompletedEventArgs>) System.Delegate.Remove(expected, value);
                    current = System.Threading.Interlocked.CompareExchange(ref this.deleteSupervisorCompletedHandler, updated, expected);
                } while (current != expected);
            }
        }
        
        /// <remarks/>
        public event System.EventHandler<GetSupervisorCompletedEventArgs> GetSupervisorCompleted {
            // GetSupervisorCompleted pairs with getSupervisorCompletedHandler in both accessors.
            add {
                System.EventHandler<GetSupervisorCompletedEventArgs> current = this.getSupervisorCompletedHandler;
                System.EventHandler<GetSupervisorCompletedEventArgs> expected;
                do {
                    expected = current;

                    // Here too, Combine with a null value is harmless, and the event keeps the
                    // list it had.
                    System.EventHandler<GetSupervisorCompletedEventArgs> updated = (System.EventHandler<GetSupervisorCompletedEventArgs>) System.Delegate.Combine(expected, value);
                    current = System.Threading.Interlocked.CompareExchange(ref this.getSupervisorCompletedHandler, updated, expected);
                } while (current != expected);
            }
            // Removal from GetSupervisorCompleted has no effect on ListAllSupervisorsCompleted.
            remove {
                System.EventHandler<GetSupervisorCompletedEventArgs> current = this.getSupervisorCompletedHandler;
                System.EventHandler<GetSupervisorCompletedEventArgs> expected;
                do {
                    expected = current;

                    System.EventHandler<GetSupervisorCompletedEventArgs> updated = (System.EventHandler<GetSupervisorCompletedEventArgs>) System.Delegate.Remove(expected, value);
                    current = System.Threading.Interlocked.CompareExchange(ref this.getSupervisorCompletedHandler, updated, expected);
                } while (current != expected);
            }
        }
        
        /// <remarks/>
        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> SupervisorKeepAliveCompleted {
            // The keep-alive completion also carries no result. Only Error, Cancelled and
            // UserState are available to handlers.
            add {
                // The keep-alive event uses its own field, separate from the other events that use
                // AsyncCompletedEventArgs.
                System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> current = this.supervisorKeepAliveCompletedHandler;
                System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> expected;
                do {
                    expected = current;

                    System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> updated = (System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs>) System.Delegate.Combine(expected, value);
                    // The exchange targets supervisorKeepAliveCompletedHandler, the same field
                    // read above. A mismatch would compare against one list and overwrite another.
                    current = System.Threading.Interlocked.CompareExchange(ref this.supervisorKeepAliveCompletedHandler, updated, expected);
                } while (current != expected);
            }
            remove {
                // A handler that is also attached to LogoutCompleted or ForceLogoutCompleted stays
                // there when it is removed here.
                System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> current = this.supervisorKeepAliveCompletedHandler;
                System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> expected;
                do {
                    expected = current;

                    System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> updated = (System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs>) System.Delegate.Remove(expected, value);
                    current = System.Threading.Interlocked.CompareExchange(ref this.supervisorKeepAliveCompletedHandler, updated, expected);
                } while (current != expected);
            }
        }
        
        /// <remarks/>
        public event System.EventHandler<ChangePasswordCompletedEventArgs> ChangePasswordCompleted {
            // ChangePasswordCompleted follows the same pattern, with
            // changePasswordCompletedHandler as its field.
            add {
                System.EventHandler<ChangePasswordCompletedEventArgs> current = this.changePasswordCompletedHandler;
                System.EventHandler<ChangePasswordCompletedEventArgs> expected;
                do {
                    expected = current;

                    // Attaching one handler twice makes it run twice per completion. Callers that
                    // attach again on each request must also detach each time.
                    System.EventHandler<ChangePasswordCompletedEventArgs> updated = (System.EventHandler<ChangePasswordCompletedEventArgs>) System.Delegate.Combine(expected, value);
                    current = System.Threading.Interlocked.CompareExchange(ref this.changePasswordCompletedHandler, updated, expected);
                } while (current != expected);
            }
            // This detaches from ChangePasswordCompleted only, not from ResetPasswordCompleted.
            remove {
                System.EventHandler<ChangePasswordCompletedEventArgs> current = this.changePasswordCompletedHandler;
                System.EventHandler<ChangePasswordCompletedEventArgs> expected;
                do {
                    expected = current;

                    System.EventHandler<ChangePasswordCompletedEventArgs> updated = (System.EventHandler<ChangePasswordCompletedEventArgs>) System.Delegate.Remove(expected, value);
                    current = System.Threading.Interlocked.CompareExchange(ref this.changePasswordCompletedHandler, updated, expected);
                } while (current != expected);
            }
        }
        
        /// <remarks/>
        public event System.EventHandler<ResetPasswordCompletedEventArgs> ResetPasswordCompleted {
            // ResetPasswordCompleted follows the same pattern, with resetPasswordCompletedHandler
            // as its field.
            add {
                System.EventHandler<ResetPasswordCompletedEventArgs> current = this.resetPasswordCompletedHandler;
                System.EventHandler<ResetPasswordCompletedEventArgs> expected;
                do {
                    expected = current;

                    // The cast is to the event's own handler type, and it cannot fail, for the
                    // same reason as in the other accessors.
                    System.EventHandler<ResetPasswordCompletedEventArgs> updated = (System.EventHandler<ResetPasswordCompletedEventArgs>) System.Delegate.Combine(expected, value);
                    current = System.Threading.Interlocked.CompareExchange(ref this.resetPasswordCompletedHandler, updated, expected);
                } while (current != expected);
            }
            // This is the remove counterpart for ResetPasswordCompleted. An unknown handler leaves
            // the list unchanged.
            remove {
                System.EventHandler<ResetPasswordCompletedEventArgs> current = this.resetPasswordCompletedHandler;
                System.EventHandler<ResetPasswordCompletedEventArgs> expected;
                do {
                    expected = current;

                    System.EventHandler<ResetPasswordCompletedEventArgs> updated = (System.EventHandler<ResetPasswordCompletedEventArgs>) System.Delegate.Remove(expected, value);
                    current = System.Threading.Interlocked.CompareExchange(ref this.resetPasswordCompletedHandler, updated, expected);
                } while (current != expected);
            }
        }
        
        /// <remarks/>
        public event System.EventHandler<ListAllSwitchesCompletedEventArgs> ListAllSwitchesCompleted {
            // ListAllSwitchesCompleted follows the same pattern, with
            // listAllSwitchesCompletedHandler as its field.
            add {
                System.EventHandler<ListAllSwitchesCompletedEventArgs> current = this.listAllSwitchesCompletedHandler;
                System.EventHandler<ListAllSwitchesCompletedEventArgs> expected;
                do {
                    expected = current;

                    // The first handler attached becomes the whole list, and later handlers are
                    // appended after it.
                    System.EventHandler<ListAllSwitchesCompletedEventArgs> updated = (System.EventHandler<ListAllSwitchesCompletedEventArgs>) System.Delegate.Combine(expected, value);
                    current = System.Threading.Interlocked.CompareExchange(ref this.listAllSwitchesCompletedHandler, updated, expected);
                } while (current != expected);
            }
            // Detaching from ListAllSwitchesCompleted does not affect the three per-switch events
            // below.
            remove {
                System.EventHandler<ListAllSwitchesCompletedEventArgs> current = this.listAllSwitchesCompletedHandler;
                System.EventHandler<ListAllSwitchesCompletedEventArgs> expected;
                do {
                    expected = current;

                    System.EventHandler<ListAllSwitchesCompletedEventArgs> updated = (System.EventHandler<ListAllSwitchesCompletedEventArgs>) System.Delegate.Remove(expected, value);
                    current = System.Threading.Interlocked.CompareExchange(ref this.listAllSwitchesCompletedHandler, updated, expected);
                } while (current != expected);
            }
        }
        
        /// <remarks/>
        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> DeleteSwitchCompleted {
            // DeleteSwitchCompleted, UpdateSwitchCompleted and UpdateSwitchLocationCompleted all
            // use AsyncCompletedEventArgs but keep three separate lists. One handler can be
            // attached to all three, and it must then be removed from each one.
            add {
                // This reads deleteSwitchCompletedHandler. It must not be confused with the other
                // two fields of the same type used by the following events.
                System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> current = this.deleteSwitchCompletedHandler;
                System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> expected;
                do {
                    expected = current;

                    System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> updated = (System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs>) System.Delegate.Combine(expected, value);
                    // The compiler cannot catch a wrong field here, because all three switch event
                    // fields have the same handler type. Only the name ties this exchange to
                    // DeleteSwitchCompleted.
                    current = System.Threading.Interlocked.CompareExchange(ref this.deleteSwitchCompletedHandler, updated, expected);
                } while (current != expected);
            }
            remove {
                // This removes from deleteSwitchCompletedHandler only, using the same loop as the
                // add above.
                System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> current = this.deleteSwitchCompletedHandler;
                System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> expected;
                do {
                    expected = current;

                    System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> updated = (System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs>) System.Delegate.Remove(expected, value);
                    current = System.Threading.Interlocked.CompareExchange(ref this.deleteSwitchCompletedHandler, updated, expected);
                } while (current != expected);
            }
        }
        
        /// <remarks/>
        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> UpdateSwitchCompleted {
            // This reads updateSwitchCompletedHandler, not the field for
            // UpdateSwitchLocationCompleted, which has a similar name.
            add {
                System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> current = this.updateSwitchCompletedHandler;
                System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> expected;
                do {
                    expected = current;

                    // The snapshot and the exchange both name updateSwitchCompletedHandler, which
                    // keeps this list apart from the other two of the same type.
                    System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> updated = (System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs>) System.Delegate.Combine(expected, value);
                    current = System.Threading.Interlocked.CompareExchange(ref this.updateSwitchCompletedHandler, updated, expected);
                } while (current != expected);
            }
            // This detaches from UpdateSwitchCompleted alone. A handler shared with the other
            // switch events stays attached to them.
            remove {
                System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> current = this.updateSwitchCompletedHandler;
                System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> expected;
                do {
                    expected = current;

                    System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> updated = (System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs>) System.Delegate.Remove(expected, value);
                    current = System.Threading.Interlocked.CompareExchange(ref this.updateSwitchCompletedHandler, updated, expected);
                } while (current != expected);
            }
        }
        
        /// <remarks/>
        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> UpdateSwitchLocationCompleted {
            // This reads updateSwitchLocationCompletedHandler, the third of the three same-typed
            // switch fields.
            add {
                System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> current = this.updateSwitchLocationCompletedHandler;
                System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> expected;
                do {
                    expected = current;

                    // The exchange writes updateSwitchLocationCompletedHandler. Its comparand is
                    // the snapshot of that same field.
                    System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> updated = (System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs>) System.Delegate.Combine(expected, value);
                    current = System.Threading.Interlocked.CompareExchange(ref this.updateSwitchLocationCompletedHandler, updated, expected);
                } while (current != expected);
            }
            // This mirrors the add above for UpdateSwitchLocationCompleted, with the same retry
            // rule.
            remove {
                System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> current = this.updateSwitchLocationCompletedHandler;
                System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> expected;
                do {
                    expected = current;

                    System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> updated = (System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs>) System.Delegate.Remove(expected, value);
                    current = System.Threading.Interlocked.CompareExchange(ref this.updateSwitchLocationCompletedHandler, updated, expected);
                } while (current != expected);
            }
        }
        
        /// <remarks/>
        public event System.EventHandler<GetHuntGroupsCompletedEventArgs> GetHuntGroupsCompleted {
            // GetHuntGroupsCompleted follows the same pattern, with getHuntGroupsCompletedHandler
            // as its field.
            add {
                System.EventHandler<GetHuntGroupsCompletedEventArgs> current = this.getHuntGroupsCompletedHandler;
                System.EventHandler<GetHuntGroupsCompletedEventArgs> expected;
                do {
                    expected = current;

                    // The subscription order here sets the order in which handlers run, as it does
                    // for every other event in this class.
                    System.EventHandler<GetHuntGroupsCompletedEventArgs> updated = (System.EventHandler<GetHuntGroupsCompletedEventArgs>) System.Delegate.Combine(expected, value);
                    current = System.Threading.Interlocked.CompareExchange(ref this.getHuntGroupsCompletedHandler, updated, expected);
                } while (current != expected);
            }
            // The last remove accessor follows the same snapshot, remove and exchange steps.
            remove {
                System.EventHandler<GetHuntGroupsCompletedEventArgs> current = this.getHuntGroupsCompletedHandler;
                System.EventHandler<GetHuntGroupsCompletedEventArgs> expected;
                do {
                    expected = current;

                    System.EventHandler<GetHuntGroupsCompletedEventArgs> updated = (System.EventHandler<GetHuntGroupsCompletedEventArgs>) System.Delegate.Remove(expected, value);
                    // A successful exchange returns expected itself, which ends the loop. Any
                    // other result means the field changed, and the loop runs again.
                    current = System.Threading.Interlocked.CompareExchange(ref this.getHuntGroupsCompletedHandler, updated, expected);
                } while (current != expected);
            }
        }
    }
}

#pragma warning restore 1591
