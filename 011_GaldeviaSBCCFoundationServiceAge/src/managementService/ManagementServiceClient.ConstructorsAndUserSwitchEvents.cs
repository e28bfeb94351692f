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
            get {
                // GetProperty yields null when the channel stack has no cookie container manager.
                // According to the message below, that happens when the binding lacks an
                // HttpCookieContainerBindingElement. The property is looked up again on every get
                // and set, and nothing is cached in this class.
                System.ServiceModel.Channels.IHttpCookieContainerManager httpCookieContainerManager = InnerChannel.GetProperty<System.ServiceModel.Channels.IHttpCookieContainerManager>();
                if ((httpCookieContainerManager != null)) {
                    return httpCookieContainerManager.CookieContainer;
                }
                else {
                    // A null result means cookies are not managed through this channel. Callers
                    // must check for null before reading from or adding to the result.
                    return null;
                }
            }
            set {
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
                System.EventHandler<GetLoginRolesCompletedEventArgs> h0 = this.getLoginRolesCompletedHandler;
                System.EventHandler<GetLoginRolesCompletedEventArgs> h1;
                do {
                    // h1 is reset to the latest value on each pass. After a failed exchange, that
                    // value came back from CompareExchange, so the field does not need to be read
                    // again.
                    h1 = h0;

                    // Delegates are immutable, so Combine builds a new list from the snapshot and
                    // never alters h1. A failed exchange therefore leaves nothing to undo.
                    // Combining a null value returns h1 unchanged, and combining onto a null h1
                    // returns value on its own.
                    System.EventHandler<GetLoginRolesCompletedEventArgs> h2 = (System.EventHandler<GetLoginRolesCompletedEventArgs>) System.Delegate.Combine(h1, value);
                    // CompareExchange stores h2 only if the field still holds h1, and it returns
                    // what the field held. If another thread added or removed a handler after the
                    // snapshot was taken, the write is skipped and the loop retries from that
                    // newer list. This way no subscription is lost and no lock is needed.
                    h0 = System.Threading.Interlocked.CompareExchange(ref this.getLoginRolesCompletedHandler, h2, h1);
                } while (h0 != h1);
            }
            // This mirrors add, with Remove in place of Combine, and the same retry rule applies.
            remove {
                System.EventHandler<GetLoginRolesCompletedEventArgs> h0 = this.getLoginRolesCompletedHandler;
                System.EventHandler<GetLoginRolesCompletedEventArgs> h1;
                do {
                    h1 = h0;

                    // Remove takes out only the last matching occurrence, so a handler added twice
                    // must be removed twice. Removing a handler that was never added returns h1 as
                    // it is. Removing the final handler yields null, which the next add accepts as
                    // an empty list.
                    System.EventHandler<GetLoginRolesCompletedEventArgs> h2 = (System.EventHandler<GetLoginRolesCompletedEventArgs>) System.Delegate.Remove(h1, value);
                    // Same exchange rule as in add. A removal that races an add retries until it
                    // applies to the current list, so neither change overwrites the other.
                    h0 = System.Threading.Interlocked.CompareExchange(ref this.getLoginRolesCompletedHandler, h2, h1);
                } while (h0 != h1);
            }
        }
        
        /// <remarks/>
        public event System.EventHandler<RecoverSessionCompletedEventArgs> RecoverSessionCompleted {
            // RecoverSessionCompleted keeps its own handler list. It uses the same lock-free add
            // as GetLoginRolesCompleted above.
            add {
                System.EventHandler<RecoverSessionCompletedEventArgs> h0 = this.recoverSessionCompletedHandler;
                System.EventHandler<RecoverSessionCompletedEventArgs> h1;
                do {
                    h1 = h0;

                    System.EventHandler<RecoverSessionCompletedEventArgs> h2 = (System.EventHandler<RecoverSessionCompletedEventArgs>) System.Delegate.Combine(h1, value);
                    h0 = System.Threading.Interlocked.CompareExchange(ref this.recoverSessionCompletedHandler, h2, h1);
                } while (h0 != h1);
            }
            remove {
                System.EventHandler<RecoverSessionCompletedEventArgs> h0 = this.recoverSessionCompletedHandler;
                System.EventHandler<RecoverSessionCompletedEventArgs> h1;
                do {
                    h1 = h0;

                    System.EventHandler<RecoverSessionCompletedEventArgs> h2 = (System.EventHandler<RecoverSessionCompletedEventArgs>) System.Delegate.Remove(h1, value);
                    h0 = System.Threading.Interlocked.CompareExchange(ref this.recoverSessionCompletedHandler, h2, h1);
                } while (h0 != h1);
            }
        }
        
        /// <remarks/>
        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> LogoutCompleted {
            // The logout result is plain AsyncCompletedEventArgs. Handlers get only Error,
            // Cancelled and UserState, with no returned value to read.
            add {
                System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> h0 = this.logoutCompletedHandler;
                System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> h1;
                do {
                    h1 = h0;

                    System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> h2 = (System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs>) System.Delegate.Combine(h1, value);
                    h0 = System.Threading.Interlocked.CompareExchange(ref this.logoutCompletedHandler, h2, h1);
                } while (h0 != h1);
            }
            remove {
                System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> h0 = this.logoutCompletedHandler;
                System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> h1;
                do {
                    h1 = h0;

                    System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> h2 = (System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs>) System.Delegate.Remove(h1, value);
                    h0 = System.Threading.Interlocked.CompareExchange(ref this.logoutCompletedHandler, h2, h1);
                } while (h0 != h1);
            }
        }
        
        /// <remarks/>
        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> ForceLogoutCompleted {
            // ForceLogoutCompleted has the same argument type as LogoutCompleted but a separate
            // list. A handler must be attached to each event it should hear, and detached from
            // each one separately.
            add {
                System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> h0 = this.forceLogoutCompletedHandler;
                System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> h1;
                do {
                    h1 = h0;

                    System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> h2 = (System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs>) System.Delegate.Combine(h1, value);
                    h0 = System.Threading.Interlocked.CompareExchange(ref this.forceLogoutCompletedHandler, h2, h1);
                } while (h0 != h1);
            }
            remove {
                System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> h0 = this.forceLogoutCompletedHandler;
                System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> h1;
                do {
                    h1 = h0;

                    System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> h2 = (System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs>) System.Delegate.Remove(h1, value);
                    h0 = System.Threading.Interlocked.CompareExchange(ref this.forceLogoutCompletedHandler, h2, h1);
                } while (h0 != h1);
            }
        }
        
        /// <remarks/>
        public event System.EventHandler<CreateSuperAdminCompletedEventArgs> CreateSuperAdminCompleted {
            add {
                System.EventHandler<CreateSuperAdminCompletedEventArgs> h0 = this.createSuperAdminCompletedHandler;
                System.EventHandler<CreateSuperAdminCompletedEventArgs> h1;
                do {
                    h1 = h0;

                    System.EventHandler<CreateSuperAdminCompletedEventArgs> h2 = (System.EventHandler<CreateSuperAdminCompletedEventArgs>) System.Delegate.Combine(h1, value);
                    h0 = System.Threading.Interlocked.CompareExchange(ref this.createSuperAdminCompletedHandler, h2, h1);
                } while (h0 != h1);
            }
            remove {
                System.EventHandler<CreateSuperAdminCompletedEventArgs> h0 = this.createSuperAdminCompletedHandler;
                System.EventHandler<CreateSuperAdminCompletedEventArgs> h1;
                do {
                    h1 = h0;

                    System.EventHandler<CreateSuperAdminCompletedEventArgs> h2 = (System.EventHandler<CreateSuperAdminCompletedEventArgs>) System.Delegate.Remove(h1, value);
                    h0 = System.Threading.Interlocked.CompareExchange(ref this.createSuperAdminCompletedHandler, h2, h1);
                } while (h0 != h1);
            }
        }
        
        /// <remarks/>
        public event System.EventHandler<UpdateSuperAdminCompletedEventArgs> UpdateSuperAdminCompleted {
            add {
                System.EventHandler<UpdateSuperAdminCompletedEventArgs> h0 = this.updateSuperAdminCompletedHandler;
                System.EventHandler<UpdateSuperAdminCompletedEventArgs> h1;
                do {
                    h1 = h0;

                    System.EventHandler<UpdateSuperAdminCompletedEventArgs> h2 = (System.EventHandler<UpdateSuperAdminCompletedEventArgs>) System.Delegate.Combine(h1, value);
                    h0 = System.Threading.Interlocked.CompareExchange(ref this.updateSuperAdminCompletedHandler, h2, h1);
                } while (h0 != h1);
            }
            remove {
                System.EventHandler<UpdateSuperAdminCompletedEventArgs> h0 = this.updateSuperAdminCompletedHandler;
                System.EventHandler<UpdateSuperAdminCompletedEventArgs> h1;
                do {
                    h1 = h0;

                    System.EventHandler<UpdateSuperAdminCompletedEventArgs> h2 = (System.EventHandler<UpdateSuperAdminCompletedEventArgs>) System.Delegate.Remove(h1, value);
                    h0 = System.Threading.Interlocked.CompareExchange(ref this.updateSuperAdminCompletedHandler, h2, h1);
                } while (h0 != h1);
            }
        }
        
        /// <remarks/>
        public event System.EventHandler<GetSuperAdminCompletedEventArgs> GetSuperAdminCompleted {
            add {
                System.EventHandler<GetSuperAdminCompletedEventArgs> h0 = this.getSuperAdminCompletedHandler;
                System.EventHandler<GetSuperAdminCompletedEventArgs> h1;
                do {
                    h1 = h0;

                    System.EventHandler<GetSuperAdminCompletedEventArgs> h2 = (System.EventHandler<GetSuperAdminCompletedEventArgs>) System.Delegate.Combine(h1, value);
                    h0 = System.Threading.Interlocked.CompareExchange(ref this.getSuperAdminCompletedHandler, h2, h1);
                } while (h0 != h1);
            }
            remove {
                System.EventHandler<GetSuperAdminCompletedEventArgs> h0 = this.getSuperAdminCompletedHandler;
                System.EventHandler<GetSuperAdminCompletedEventArgs> h1;
                do {
                    h1 = h0;

                    System.EventHandler<GetSuperAdminCompletedEventArgs> h2 = (System.EventHandler<GetSuperAdminCompletedEventArgs>) System.Delegate.Remove(h1, value);
                    h0 = System.Threading.Interlocked.CompareExchange(ref this.getSuperAdminCompletedHandler, h2, h1);
                } while (h0 != h1);
            }
        }
        
        /// <remarks/>
        public event System.EventHandler<IsSuperAdminCreatedCompletedEventArgs> IsSuperAdminCreatedCompleted {
            add {
                System.EventHandler<IsSuperAdminCreatedCompletedEventArgs> h0 = this.isSuperAdminCreatedCompletedHandler;
                System.EventHandler<IsSuperAdminCreatedCompletedEventArgs> h1;
                do {
                    h1 = h0;

                    System.EventHandler<IsSuperAdminCreatedCompletedEventArgs> h2 = (System.EventHandler<IsSuperAdminCreatedCompletedEventArgs>) System.Delegate.Combine(h1, value);
                    h0 = System.Threading.Interlocked.CompareExchange(ref this.isSuperAdminCreatedCompletedHandler, h2, h1);
                } while (h0 != h1);
            }
            remove {
                System.EventHandler<IsSuperAdminCreatedCompletedEventArgs> h0 = this.isSuperAdminCreatedCompletedHandler;
                System.EventHandler<IsSuperAdminCreatedCompletedEventArgs> h1;
                do {
                    h1 = h0;

                    System.EventHandler<IsSuperAdminCreatedCompletedEventArgs> h2 = (System.EventHandler<IsSuperAdminCreatedCompletedEventArgs>) System.Delegate.Remove(h1, value);
                    h0 = System.Threading.Interlocked.CompareExchange(ref this.isSuperAdminCreatedCompletedHandler, h2, h1);
                } while (h0 != h1);
            }
        }
        
        /// <remarks/>
        public event System.EventHandler<ListAllSupervisorsCompletedEventArgs> ListAllSupervisorsCompleted {
            add {
                System.EventHandler<ListAllSupervisorsCompletedEventArgs> h0 = this.listAllSupervisorsCompletedHandler;
                System.EventHandler<ListAllSupervisorsCompletedEventArgs> h1;
                do {
                    h1 = h0;

                    System.EventHandler<ListAllSupervisorsCompletedEventArgs> h2 = (System.EventHandler<ListAllSupervisorsCompletedEventArgs>) System.Delegate.Combine(h1, value);
                    h0 = System.Threading.Interlocked.CompareExchange(ref this.listAllSupervisorsCompletedHandler, h2, h1);
                } while (h0 != h1);
            }
            remove {
                System.EventHandler<ListAllSupervisorsCompletedEventArgs> h0 = this.listAllSupervisorsCompletedHandler;
                System.EventHandler<ListAllSupervisorsCompletedEventArgs> h1;
                do {
                    h1 = h0;

                    System.EventHandler<ListAllSupervisorsCompletedEventArgs> h2 = (System.EventHandler<ListAllSupervisorsCompletedEventArgs>) System.Delegate.Remove(h1, value);
                    h0 = System.Threading.Interlocked.CompareExchange(ref this.listAllSupervisorsCompletedHandler, h2, h1);
                } while (h0 != h1);
            }
        }

        /// <remarks/>
        public event System.EventHandler<CreateSupervisorCompletedEventArgs> CreateSupervisorCompleted {
            add {
                System.EventHandler<CreateSupervisorCompletedEventArgs> h0 = this.createSupervisorCompletedHandler;
                System.EventHandler<CreateSupervisorCompletedEventArgs> h1;
                do {
                    h1 = h0;

                    System.EventHandler<CreateSupervisorCompletedEventArgs> h2 = (System.EventHandler<CreateSupervisorCompletedEventArgs>) System.Delegate.Combine(h1, value);
                    h0 = System.Threading.Interlocked.CompareExchange(ref this.createSupervisorCompletedHandler, h2, h1);
                } while (h0 != h1);
            }
            remove {
                System.EventHandler<CreateSupervisorCompletedEventArgs> h0 = this.createSupervisorCompletedHandler;
                System.EventHandler<CreateSupervisorCompletedEventArgs> h1;
                do {
                    h1 = h0;

                    System.EventHandler<CreateSupervisorCompletedEventArgs> h2 = (System.EventHandler<CreateSupervisorCompletedEventArgs>) System.Delegate.Remove(h1, value);
                    h0 = System.Threading.Interlocked.CompareExchange(ref this.createSupervisorCompletedHandler, h2, h1);
                } while (h0 != h1);
            }
        }
        
        /// <remarks/>
        public event System.EventHandler<UpdateSupervisorCompletedEventArgs> UpdateSupervisorCompleted {
            add {
                System.EventHandler<UpdateSupervisorCompletedEventArgs> h0 = this.updateSupervisorCompletedHandler;
                System.EventHandler<UpdateSupervisorCompletedEventArgs> h1;
                do {
                    h1 = h0;

                    System.EventHandler<UpdateSupervisorCompletedEventArgs> h2 = (System.EventHandler<UpdateSupervisorCompletedEventArgs>) System.Delegate.Combine(h1, value);
                    h0 = System.Threading.Interlocked.CompareExchange(ref this.updateSupervisorCompletedHandler, h2, h1);
                } while (h0 != h1);
            }
            remove {
                System.EventHandler<UpdateSupervisorCompletedEventArgs> h0 = this.updateSupervisorCompletedHandler;
                System.EventHandler<UpdateSupervisorCompletedEventArgs> h1;
                do {
                    h1 = h0;

                    System.EventHandler<UpdateSupervisorCompletedEventArgs> h2 = (System.EventHandler<UpdateSupervisorCompletedEventArgs>) System.Delegate.Remove(h1, value);
                    h0 = System.Threading.Interlocked.CompareExchange(ref this.updateSupervisorCompletedHandler, h2, h1);
                } while (h0 != h1);
            }
        }
        
        /// <remarks/>
        public event System.EventHandler<DeleteSupervisorCompletedEventArgs> DeleteSupervisorCompleted {
            add {
                System.EventHandler<DeleteSupervisorCompletedEventArgs> h0 = this.deleteSupervisorCompletedHandler;
                System.EventHandler<DeleteSupervisorCompletedEventArgs> h1;
                do {
                    h1 = h0;

                    System.EventHandler<DeleteSupervisorCompletedEventArgs> h2 = (System.EventHandler<DeleteSupervisorCompletedEventArgs>) System.Delegate.Combine(h1, value);
                    h0 = System.Threading.Interlocked.CompareExchange(ref this.deleteSupervisorCompletedHandler, h2, h1);
                } while (h0 != h1);
            }
            remove {
                System.EventHandler<DeleteSupervisorCompletedEventArgs> h0 = this.deleteSupervisorCompletedHandler;
                System.EventHandler<DeleteSupervisorCompletedEventArgs> h1;
                do {
                    h1 = h0;

                    System.EventHandler<DeleteSupervisorCompletedEventArgs> h2 = (System.EventHandler<DeleteSupervisorCompletedEventArgs>) System.Delegate.Remove(h1, value);
                    h0 = System.Threading.Interlocked.CompareExchange(ref this.deleteSupervisorCompletedHandler, h2, h1);
                } while (h0 != h1);
            }
        }
        
        /// <remarks/>
        public event System.EventHandler<GetSupervisorCompletedEventArgs> GetSupervisorCompleted {
            add {
                System.EventHandler<GetSupervisorCompletedEventArgs> h0 = this.getSupervisorCompletedHandler;
                System.EventHandler<GetSupervisorCompletedEventArgs> h1;
                do {
                    h1 = h0;

                    System.EventHandler<GetSupervisorCompletedEventArgs> h2 = (System.EventHandler<GetSupervisorCompletedEventArgs>) System.Delegate.Combine(h1, value);
                    h0 = System.Threading.Interlocked.CompareExchange(ref this.getSupervisorCompletedHandler, h2, h1);
                } while (h0 != h1);
            }
            remove {
                System.EventHandler<GetSupervisorCompletedEventArgs> h0 = this.getSupervisorCompletedHandler;
                System.EventHandler<GetSupervisorCompletedEventArgs> h1;
                do {
                    h1 = h0;

                    System.EventHandler<GetSupervisorCompletedEventArgs> h2 = (System.EventHandler<GetSupervisorCompletedEventArgs>) System.Delegate.Remove(h1, value);
                    h0 = System.Threading.Interlocked.CompareExchange(ref this.getSupervisorCompletedHandler, h2, h1);
                } while (h0 != h1);
            }
        }
        
        /// <remarks/>
        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> SupervisorKeepAliveCompleted {
            // The keep-alive completion also carries no result. Only Error, Cancelled and
            // UserState are available to handlers.
            add {
                System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> h0 = this.supervisorKeepAliveCompletedHandler;
                System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> h1;
                do {
                    h1 = h0;

                    System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> h2 = (System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs>) System.Delegate.Combine(h1, value);
                    h0 = System.Threading.Interlocked.CompareExchange(ref this.supervisorKeepAliveCompletedHandler, h2, h1);
                } while (h0 != h1);
            }
            remove {
                System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> h0 = this.supervisorKeepAliveCompletedHandler;
                System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> h1;
                do {
                    h1 = h0;

                    System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> h2 = (System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs>) System.Delegate.Remove(h1, value);
                    h0 = System.Threading.Interlocked.CompareExchange(ref this.supervisorKeepAliveCompletedHandler, h2, h1);
                } while (h0 != h1);
            }
        }
        
        /// <remarks/>
        public event System.EventHandler<ChangePasswordCompletedEventArgs> ChangePasswordCompleted {
            add {
                System.EventHandler<ChangePasswordCompletedEventArgs> h0 = this.changePasswordCompletedHandler;
                System.EventHandler<ChangePasswordCompletedEventArgs> h1;
                do {
                    h1 = h0;

                    System.EventHandler<ChangePasswordCompletedEventArgs> h2 = (System.EventHandler<ChangePasswordCompletedEventArgs>) System.Delegate.Combine(h1, value);
                    h0 = System.Threading.Interlocked.CompareExchange(ref this.changePasswordCompletedHandler, h2, h1);
                } while (h0 != h1);
            }
            remove {
                System.EventHandler<ChangePasswordCompletedEventArgs> h0 = this.changePasswordCompletedHandler;
                System.EventHandler<ChangePasswordCompletedEventArgs> h1;
                do {
                    h1 = h0;

                    System.EventHandler<ChangePasswordCompletedEventArgs> h2 = (System.EventHandler<ChangePasswordCompletedEventArgs>) System.Delegate.Remove(h1, value);
                    h0 = System.Threading.Interlocked.CompareExchange(ref this.changePasswordCompletedHandler, h2, h1);
                } while (h0 != h1);
            }
        }
        
        /// <remarks/>
        public event System.EventHandler<ResetPasswordCompletedEventArgs> ResetPasswordCompleted {
            add {
                System.EventHandler<ResetPasswordCompletedEventArgs> h0 = this.resetPasswordCompletedHandler;
                System.EventHandler<ResetPasswordCompletedEventArgs> h1;
                do {
                    h1 = h0;

                    System.EventHandler<ResetPasswordCompletedEventArgs> h2 = (System.EventHandler<ResetPasswordCompletedEventArgs>) System.Delegate.Combine(h1, value);
                    h0 = System.Threading.Interlocked.CompareExchange(ref this.resetPasswordCompletedHandler, h2, h1);
                } while (h0 != h1);
            }
            remove {
                System.EventHandler<ResetPasswordCompletedEventArgs> h0 = this.resetPasswordCompletedHandler;
                System.EventHandler<ResetPasswordCompletedEventArgs> h1;
                do {
                    h1 = h0;

                    System.EventHandler<ResetPasswordCompletedEventArgs> h2 = (System.EventHandler<ResetPasswordCompletedEventArgs>) System.Delegate.Remove(h1, value);
                    h0 = System.Threading.Interlocked.CompareExchange(ref this.resetPasswordCompletedHandler, h2, h1);
                } while (h0 != h1);
            }
        }
        
        /// <remarks/>
        public event System.EventHandler<ListAllSwitchesCompletedEventArgs> ListAllSwitchesCompleted {
            add {
                System.EventHandler<ListAllSwitchesCompletedEventArgs> h0 = this.listAllSwitchesCompletedHandler;
                System.EventHandler<ListAllSwitchesCompletedEventArgs> h1;
                do {
                    h1 = h0;

                    System.EventHandler<ListAllSwitchesCompletedEventArgs> h2 = (System.EventHandler<ListAllSwitchesCompletedEventArgs>) System.Delegate.Combine(h1, value);
                    h0 = System.Threading.Interlocked.CompareExchange(ref this.listAllSwitchesCompletedHandler, h2, h1);
                } while (h0 != h1);
            }
            remove {
                System.EventHandler<ListAllSwitchesCompletedEventArgs> h0 = this.listAllSwitchesCompletedHandler;
                System.EventHandler<ListAllSwitchesCompletedEventArgs> h1;
                do {
                    h1 = h0;

                    System.EventHandler<ListAllSwitchesCompletedEventArgs> h2 = (System.EventHandler<ListAllSwitchesCompletedEventArgs>) System.Delegate.Remove(h1, value);
                    h0 = System.Threading.Interlocked.CompareExchange(ref this.listAllSwitchesCompletedHandler, h2, h1);
                } while (h0 != h1);
            }
        }
        
        /// <remarks/>
        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> DeleteSwitchCompleted {
            // DeleteSwitchCompleted, UpdateSwitchCompleted and UpdateSwitchLocationCompleted all
            // use AsyncCompletedEventArgs but keep three separate lists. One handler can be
            // attached to all three, and it must then be removed from each one.
            add {
                System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> h0 = this.deleteSwitchCompletedHandler;
                System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> h1;
                do {
                    h1 = h0;

                    System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> h2 = (System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs>) System.Delegate.Combine(h1, value);
                    h0 = System.Threading.Interlocked.CompareExchange(ref this.deleteSwitchCompletedHandler, h2, h1);
                } while (h0 != h1);
            }
            remove {
                System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> h0 = this.deleteSwitchCompletedHandler;
                System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> h1;
                do {
                    h1 = h0;

                    System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> h2 = (System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs>) System.Delegate.Remove(h1, value);
                    h0 = System.Threading.Interlocked.CompareExchange(ref this.deleteSwitchCompletedHandler, h2, h1);
                } while (h0 != h1);
            }
        }
        
        /// <remarks/>
        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> UpdateSwitchCompleted {
            add {
                System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> h0 = this.updateSwitchCompletedHandler;
                System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> h1;
                do {
                    h1 = h0;

                    System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> h2 = (System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs>) System.Delegate.Combine(h1, value);
                    h0 = System.Threading.Interlocked.CompareExchange(ref this.updateSwitchCompletedHandler, h2, h1);
                } while (h0 != h1);
            }
            remove {
                System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> h0 = this.updateSwitchCompletedHandler;
                System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> h1;
                do {
                    h1 = h0;

                    System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> h2 = (System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs>) System.Delegate.Remove(h1, value);
                    h0 = System.Threading.Interlocked.CompareExchange(ref this.updateSwitchCompletedHandler, h2, h1);
                } while (h0 != h1);
            }
        }
        
        /// <remarks/>
        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> UpdateSwitchLocationCompleted {
            add {
                System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> h0 = this.updateSwitchLocationCompletedHandler;
                System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> h1;
                do {
                    h1 = h0;

                    System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> h2 = (System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs>) System.Delegate.Combine(h1, value);
                    h0 = System.Threading.Interlocked.CompareExchange(ref this.updateSwitchLocationCompletedHandler, h2, h1);
                } while (h0 != h1);
            }
            remove {
                System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> h0 = this.updateSwitchLocationCompletedHandler;
                System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> h1;
                do {
                    h1 = h0;

                    System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> h2 = (System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs>) System.Delegate.Remove(h1, value);
                    h0 = System.Threading.Interlocked.CompareExchange(ref this.updateSwitchLocationCompletedHandler, h2, h1);
                } while (h0 != h1);
            }
        }
        
        /// <remarks/>
        public event System.EventHandler<GetHuntGroupsCompletedEventArgs> GetHuntGroupsCompleted {
            add {
                System.EventHandler<GetHuntGroupsCompletedEventArgs> h0 = this.getHuntGroupsCompletedHandler;
                System.EventHandler<GetHuntGroupsCompletedEventArgs> h1;
                do {
                    h1 = h0;

                    System.EventHandler<GetHuntGroupsCompletedEventArgs> h2 = (System.EventHandler<GetHuntGroupsCompletedEventArgs>) System.Delegate.Combine(h1, value);
                    h0 = System.Threading.Interlocked.CompareExchange(ref this.getHuntGroupsCompletedHandler, h2, h1);
                } while (h0 != h1);
            }
            remove {
                System.EventHandler<GetHuntGroupsCompletedEventArgs> h0 = this.getHuntGroupsCompletedHandler;
                System.EventHandler<GetHuntGroupsCompletedEventArgs> h1;
                do {
                    h1 = h0;

                    System.EventHandler<GetHuntGroupsCompletedEventArgs> h2 = (System.EventHandler<GetHuntGroupsCompletedEventArgs>) System.Delegate.Remove(h1, value);
                    h0 = System.Threading.Interlocked.CompareExchange(ref this.getHuntGroupsCompletedHandler, h2, h1);
                } while (h0 != h1);
            }
        }
    }
}

#pragma warning restore 1591
