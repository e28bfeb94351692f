namespace Galdevia.SBCC.Foundation.ServiceAgents.managementService {
    using System;
    
    
    public partial class ManagementServiceClient : System.ServiceModel.ClientBase<ManagementService>, ManagementService {
        /// <summary>
        /// Each field below holds the handler chain for one Completed event and is changed only by
        /// that event's add and remove accessors. Those accessors never lock; they swap in a new
        /// chain with Interlocked.CompareExchange. A null field means the event has no subscribers,
        /// so code that raises an event must copy the field to a local and check it for null first.
        /// </summary>
        private System.EventHandler<ListAllHuntGroupStatesCompletedEventArgs> listAllHuntGroupStatesCompleted;
        
        private System.EventHandler<GetTrunkGroupsCompletedEventArgs> getTrunkGroupsCompleted;
        
        private System.EventHandler<GetTrunkGroupsSupervisorCompletedEventArgs> getTrunkGroupsSupervisorCompleted;
        
        private System.EventHandler<CreateTrunkGroupSupervisorCompletedEventArgs> createTrunkGroupSupervisorCompleted;
        
        private System.EventHandler<DeleteTrunkGroupSupervisorCompletedEventArgs> deleteTrunkGroupSupervisorCompleted;
        
        private System.EventHandler<GetHuntGroupsSupervisorCompletedEventArgs> getHuntGroupsSupervisorCompleted;
        
        private System.EventHandler<CreateHuntGroupSupervisorCompletedEventArgs> createHuntGroupSupervisorCompleted;
        
        private System.EventHandler<DeleteHuntGroupSupervisorCompletedEventArgs> deleteHuntGroupSupervisorCompleted;
        
        private System.EventHandler<GetHuntGroupsViewCompletedEventArgs> getHuntGroupsViewCompleted;
        
        private System.EventHandler<CreateSupervisorViewCompletedEventArgs> createSupervisorViewCompleted;
        
        private System.EventHandler<UpdateSupervisorViewCompletedEventArgs> updateSupervisorViewCompleted;
        
        private System.EventHandler<GetSupervisorViewsCompletedEventArgs> getSupervisorViewsCompleted;
        
        private System.EventHandler<GetSupervisorViewSettingsCompletedEventArgs> getSupervisorViewSettingsCompleted;
        
        private System.EventHandler<UpdateSupervisorViewSettingsCompletedEventArgs> updateSupervisorViewSettingsCompleted;
        
        private System.EventHandler<CreateHuntGroupViewCompletedEventArgs> createHuntGroupViewCompleted;
        
        private System.EventHandler<UpdateHuntGroupViewCompletedEventArgs> updateHuntGroupViewCompleted;
        
        private System.EventHandler<DeleteHuntGroupViewCompletedEventArgs> deleteHuntGroupViewCompleted;
        
        private System.EventHandler<GetStatLookupViewCompletedEventArgs> getStatLookupViewCompleted;
        
        private System.EventHandler<CreateStatLookupViewCompletedEventArgs> createStatLookupViewCompleted;
        
        private System.EventHandler<UpdateStatLookupViewCompletedEventArgs> updateStatLookupViewCompleted;
        
        private System.EventHandler<DeleteStatLookupViewCompletedEventArgs> deleteStatLookupViewCompleted;

        /// <summary>
        /// Raised when a ListAllHuntGroupStates asynchronous call finishes. Subscribing and
        /// unsubscribing may happen from any thread. A handler added twice must be removed twice
        /// before it stops running.
        /// </summary>
        public event System.EventHandler<ListAllHuntGroupStatesCompletedEventArgs> ListAllHuntGroupStatesCompleted {
            add {
                // The field is read without a lock or a volatile read. A stale value is harmless
                // here, because the CompareExchange below detects the mismatch and the loop starts
                // again from the current chain.
                System.EventHandler<ListAllHuntGroupStatesCompletedEventArgs> inValue = this.listAllHuntGroupStatesCompleted;
                System.EventHandler<ListAllHuntGroupStatesCompletedEventArgs> comparand;
                do {
                    comparand = inValue;
                    // Delegate.Combine never changes comparand. It builds a new invocation list
                    // with value appended, so a thread that is raising the event from an older
                    // copy keeps a stable list. When comparand is null the result is value itself.
                    // When value is null the result is comparand, and the exchange writes back the
                    // chain that is already there. Subscribing the same handler twice stores it
                    // twice, so it then runs twice per completion.
                    System.EventHandler<ListAllHuntGroupStatesCompletedEventArgs> value2 = (System.EventHandler<ListAllHuntGroupStatesCompletedEventArgs>)System.Delegate.Combine(comparand, value);
                    // CompareExchange stores value2 only if the field still holds comparand. In
                    // either case it returns what the field held just before the call. If another
                    // thread subscribed or unsubscribed after the read above, the return value
                    // differs from comparand, nothing is written, and the loop retries against
                    // that newer chain. Without this check, two threads adding at once could each
                    // build on the same old chain, and one handler would be silently lost.
                    inValue = System.Threading.Interlocked.CompareExchange(ref this.listAllHuntGroupStatesCompleted, value2, comparand);
                }
                while (((object)inValue != (object)comparand));
            }
            remove {
                // The starting read may be stale, just as it may in add; the exchange below
                // corrects for it.
                System.EventHandler<ListAllHuntGroupStatesCompletedEventArgs> inValue = this.listAllHuntGroupStatesCompleted;
                System.EventHandler<ListAllHuntGroupStatesCompletedEventArgs> comparand;
                do {
                    comparand = inValue;
                    // Delegate.Remove takes out the last occurrence of value's invocation list and
                    // returns a new chain. If value is not subscribed, it returns comparand
                    // unchanged, and the exchange then writes the same reference back, so removing
                    // a handler that was never added does nothing. If the only handler is removed,
                    // the result is null, which returns the event to the no-subscriber state.
                    System.EventHandler<ListAllHuntGroupStatesCompletedEventArgs> value2 = (System.EventHandler<ListAllHuntGroupStatesCompletedEventArgs>)System.Delegate.Remove(comparand, value);
                    // This uses the same compare-and-retry rule as the add accessor. A remove that
                    // races with an add on another thread retries against the chain that thread
                    // produced, so neither change overwrites the other.
                    inValue = System.Threading.Interlocked.CompareExchange(ref this.listAllHuntGroupStatesCompleted, value2, comparand);
                }
                while (((object)inValue != (object)comparand));
            }
        }

        /// <summary>
        /// Raised when a GetTrunkGroups call finishes. Add and remove follow the same lock-free
        /// retry pattern as ListAllHuntGroupStatesCompleted.
        /// </summary>
        public event System.EventHandler<GetTrunkGroupsCompletedEventArgs> GetTrunkGroupsCompleted {
            add {
                System.EventHandler<GetTrunkGroupsCompletedEventArgs> inValue = this.getTrunkGroupsCompleted;
                System.EventHandler<GetTrunkGroupsCompletedEventArgs> comparand;
                do {
                    comparand = inValue;
                    System.EventHandler<GetTrunkGroupsCompletedEventArgs> value2 = (System.EventHandler<GetTrunkGroupsCompletedEventArgs>)System.Delegate.Combine(comparand, value);
                    // A lost exchange means another thread changed the chain. The loop retries
                    // with the chain it got back.
                    inValue = System.Threading.Interlocked.CompareExchange(ref this.getTrunkGroupsCompleted, value2, comparand);
                }
                while (((object)inValue != (object)comparand));
            }
            remove {
                System.EventHandler<GetTrunkGroupsCompletedEventArgs> inValue = this.getTrunkGroupsCompleted;
                System.EventHandler<GetTrunkGroupsCompletedEventArgs> comparand;
                do {
                    comparand = inValue;
                    // Removing a handler that is not in the chain returns the same chain, so the
                    // exchange succeeds without changing anything.
                    System.EventHandler<GetTrunkGroupsCompletedEventArgs> value2 = (System.EventHandler<GetTrunkGroupsCompletedEventArgs>)System.Delegate.Remove(comparand, value);
                    inValue = System.Threading.Interlocked.CompareExchange(ref this.getTrunkGroupsCompleted, value2, comparand);
                }
                while (((object)inValue != (object)comparand));
            }
        }

        /// <summary>
        /// Raised when a GetTrunkGroupsSupervisor call finishes. It uses the same lock-free
        /// subscription pattern.
        /// </summary>
        public event System.EventHandler<GetTrunkGroupsSupervisorCompletedEventArgs> GetTrunkGroupsSupervisorCompleted {
            add {
                System.EventHandler<GetTrunkGroupsSupervisorCompletedEventArgs> inValue = this.getTrunkGroupsSupervisorCompleted;
                System.EventHandler<GetTrunkGroupsSupervisorCompletedEventArgs> comparand;
                do {
                    comparand = inValue;
                    System.EventHandler<GetTrunkGroupsSupervisorCompletedEventArgs> value2 = (System.EventHandler<GetTrunkGroupsSupervisorCompletedEventArgs>)System.Delegate.Combine(comparand, value);
                    inValue = System.Threading.Interlocked.CompareExchange(ref this.getTrunkGroupsSupervisorCompleted, value2, comparand);
                }
                while (((object)inValue != (object)comparand));
            }
            remove {
                System.EventHandler<GetTrunkGroupsSupervisorCompletedEventArgs> inValue = this.getTrunkGroupsSupervisorCompleted;
                System.EventHandler<GetTrunkGroupsSupervisorCompletedEventArgs> comparand;
                do {
                    comparand = inValue;
                    System.EventHandler<GetTrunkGroupsSupervisorCompletedEventArgs> value2 = (System.EventHandler<GetTrunkGroupsSupervisorCompletedEventArgs>)System.Delegate.Remove(comparand, value);
                    inValue = System.Threading.Interlocked.CompareExchange(ref this.getTrunkGroupsSupervisorCompleted, value2, comparand);
                }
                while (((object)inValue != (object)comparand));
            }
        }

        /// <summary>
        /// Raised when a CreateTrunkGroupSupervisor call finishes. It uses the same lock-free
        /// subscription pattern.
        /// </summary>
        public event System.EventHandler<CreateTrunkGroupSupervisorCompletedEventArgs> CreateTrunkGroupSupervisorCompleted {
            add {
                System.EventHandler<CreateTrunkGroupSupervisorCompletedEventArgs> inValue = this.createTrunkGroupSupervisorCompleted;
                System.EventHandler<CreateTrunkGroupSupervisorCompletedEventArgs> comparand;
                do {
                    comparand = inValue;
                    System.EventHandler<CreateTrunkGroupSupervisorCompletedEventArgs> value2 = (System.EventHandler<CreateTrunkGroupSupervisorCompletedEventArgs>)System.Delegate.Combine(comparand, value);
                    inValue = System.Threading.Interlocked.CompareExchange(ref this.createTrunkGroupSupervisorCompleted, value2, comparand);
                }
                while (((object)inValue != (object)comparand));
            }
            remove {
                System.EventHandler<CreateTrunkGroupSupervisorCompletedEventArgs> inValue = this.createTrunkGroupSupervisorCompleted;
                System.EventHandler<CreateTrunkGroupSupervisorCompletedEventArgs> comparand;
                do {
                    comparand = inValue;
                    System.EventHandler<CreateTrunkGroupSupervisorCompletedEventArgs> value2 = (System.EventHandler<CreateTrunkGroupSupervisorCompletedEventArgs>)System.Delegate.Remove(comparand, value);
                    inValue = System.Threading.Interlocked.CompareExchange(ref this.createTrunkGroupSupervisorCompleted, value2, comparand);
                }
                while (((object)inValue != (object)comparand));
            }
        }

        /// <summary>
        /// Raised when a DeleteTrunkGroupSupervisor call finishes. It uses the same lock-free
        /// subscription pattern.
        /// </summary>
        public event System.EventHandler<DeleteTrunkGroupSupervisorCompletedEventArgs> DeleteTrunkGroupSupervisorCompleted {
            add {
                System.EventHandler<DeleteTrunkGroupSupervisorCompletedEventArgs> inValue = this.deleteTrunkGroupSupervisorCompleted;
                System.EventHandler<DeleteTrunkGroupSupervisorCompletedEventArgs> comparand;
                do {
                    comparand = inValue;
                    System.EventHandler<DeleteTrunkGroupSupervisorCompletedEventArgs> value2 = (System.EventHandler<DeleteTrunkGroupSupervisorCompletedEventArgs>)System.Delegate.Combine(comparand, value);
                    inValue = System.Threading.Interlocked.CompareExchange(ref this.deleteTrunkGroupSupervisorCompleted, value2, comparand);
                }
                while (((object)inValue != (object)comparand));
            }
            remove {
                System.EventHandler<DeleteTrunkGroupSupervisorCompletedEventArgs> inValue = this.deleteTrunkGroupSupervisorCompleted;
                System.EventHandler<DeleteTrunkGroupSupervisorCompletedEventArgs> comparand;
                do {
                    comparand = inValue;
                    System.EventHandler<DeleteTrunkGroupSupervisorCompletedEventArgs> value2 = (System.EventHandler<DeleteTrunkGroupSupervisorCompletedEventArgs>)System.Delegate.Remove(comparand, value);
                    inValue = System.Threading.Interlocked.CompareExchange(ref this.deleteTrunkGroupSupervisorCompleted, value2, comparand);
                }
                while (((object)inValue != (object)comparand));
            }
        }

        /// <summary>
        /// Raised when a GetHuntGroupsSupervisor call finishes. It uses the same lock-free
        /// subscription pattern.
        /// </summary>
        public event System.EventHandler<GetHuntGroupsSupervisorCompletedEventArgs> GetHuntGroupsSupervisorCompleted {
            add {
                System.EventHandler<GetHuntGroupsSupervisorCompletedEventArgs> inValue = this.getHuntGroupsSupervisorCompleted;
                System.EventHandler<GetHuntGroupsSupervisorCompletedEventArgs> comparand;
                do {
                    comparand = inValue;
                    System.EventHandler<GetHuntGroupsSupervisorCompletedEventArgs> value2 = (System.EventHandler<GetHuntGroupsSupervisorCompletedEventArgs>)System.Delegate.Combine(comparand, value);
                    inValue = System.Threading.Interlocked.CompareExchange(ref this.getHuntGroupsSupervisorCompleted, value2, comparand);
                }
                while (((object)inValue != (object)comparand));
            }
            remove {
                System.EventHandler<GetHuntGroupsSupervisorCompletedEventArgs> inValue = this.getHuntGroupsSupervisorCompleted;
                System.EventHandler<GetHuntGroupsSupervisorCompletedEventArgs> comparand;
                do {
                    comparand = inValue;
                    System.EventHandler<GetHuntGroupsSupervisorCompletedEventArgs> value2 = (System.EventHandler<GetHuntGroupsSupervisorCompletedEventArgs>)System.Delegate.Remove(comparand, value);
                    // Removing the last remaining handler leaves the field null. Raising code must
                    // treat null as having no subscribers.
                    inValue = System.Threading.Interlocked.CompareExchange(ref this.getHuntGroupsSupervisorCompleted, value2, comparand);
                }
                while (((object)inValue != (object)comparand));
            }
        }

        /// <summary>
        /// Raised when a CreateHuntGroupSupervisor call finishes. It uses the same lock-free
        /// subscription pattern.
        /// </summary>
        public event System.EventHandler<CreateHuntGroupSupervisorCompletedEventArgs> CreateHuntGroupSupervisorCompleted {
            add {
                System.EventHandler<CreateHuntGroupSupervisorCompletedEventArgs> inValue = this.createHuntGroupSupervisorCompleted;
                System.EventHandler<CreateHuntGroupSupervisorCompletedEventArgs> comparand;
                do {
                    comparand = inValue;
                    System.EventHandler<CreateHuntGroupSupervisorCompletedEventArgs> value2 = (System.EventHandler<CreateHuntGroupSupervisorCompletedEventArgs>)System.Delegate.Combine(comparand, value);
                    inValue = System.Threading.Interlocked.CompareExchange(ref this.createHuntGroupSupervisorCompleted, value2, comparand);
                }
                while (((object)inValue != (object)comparand));
            }
            remove {
                System.EventHandler<CreateHuntGroupSupervisorCompletedEventArgs> inValue = this.createHuntGroupSupervisorCompleted;
                System.EventHandler<CreateHuntGroupSupervisorCompletedEventArgs> comparand;
                do {
                    comparand = inValue;
                    System.EventHandler<CreateHuntGroupSupervisorCompletedEventArgs> value2 = (System.EventHandler<CreateHuntGroupSupervisorCompletedEventArgs>)System.Delegate.Remove(comparand, value);
                    inValue = System.Threading.Interlocked.CompareExchange(ref this.createHuntGroupSupervisorCompleted, value2, comparand);
                }
                while (((object)inValue != (object)comparand));
            }
        }

        /// <summary>
        /// Raised when a DeleteHuntGroupSupervisor call finishes. It uses the same lock-free
        /// subscription pattern.
        /// </summary>
        public event System.EventHandler<DeleteHuntGroupSupervisorCompletedEventArgs> DeleteHuntGroupSupervisorCompleted {
            add {
                System.EventHandler<DeleteHuntGroupSupervisorCompletedEventArgs> inValue = this.deleteHuntGroupSupervisorCompleted;
                System.EventHandler<DeleteHuntGroupSupervisorCompletedEventArgs> comparand;
                do {
                    comparand = inValue;
                    System.EventHandler<DeleteHuntGroupSupervisorCompletedEventArgs> value2 = (System.EventHandler<DeleteHuntGroupSupervisorCompletedEventArgs>)System.Delegate.Combine(comparand, value);
                    inValue = System.Threading.Interlocked.CompareExchange(ref this.deleteHuntGroupSupervisorCompleted, value2, comparand);
                }
                while (((object)inValue != (object)comparand));
            }
            remove {
                System.EventHandler<DeleteHuntGroupSupervisorCompletedEventArgs> inValue = this.deleteHuntGroupSupervisorCompleted;
                System.EventHandler<DeleteHuntGroupSupervisorCompletedEventArgs> comparand;
                do {
                    comparand = inValue;
                    System.EventHandler<DeleteHuntGroupSupervisorCompletedEventArgs> value2 = (System.EventHandler<DeleteHuntGroupSupervisorCompletedEventArgs>)System.Delegate.Remove(comparand, value);
                    inValue = System.Threading.Interlocked.CompareExchange(ref this.deleteHuntGroupSupervisorCompleted, value2, comparand);
                }
                while (((object)inValue != (object)comparand));
            }
        }

        /// <summary>
        /// Raised when a GetHuntGroupsView call finishes. It uses the same lock-free subscription
        /// pattern.
        /// </summary>
        public event System.EventHandler<GetHuntGroupsViewCompletedEventArgs> GetHuntGroupsViewCompleted {
            add {
                System.EventHandler<GetHuntGroupsViewCompletedEventArgs> inValue = this.getHuntGroupsViewCompleted;
                System.EventHandler<GetHuntGroupsViewCompletedEventArgs> comparand;
                do {
                    comparand = inValue;
                    // For example, with handlers A and B in the chain, adding C builds a new chain
                    // A, B, C. Any thread that already holds A, B keeps invoking just A and B.
                    System.EventHandler<GetHuntGroupsViewCompletedEventArgs> value2 = (System.EventHandler<GetHuntGroupsViewCompletedEventArgs>)System.Delegate.Combine(comparand, value);
                    inValue = System.Threading.Interlocked.CompareExchange(ref this.getHuntGroupsViewCompleted, value2, comparand);
                }
                while (((object)inValue != (object)comparand));
            }
            remove {
                System.EventHandler<GetHuntGroupsViewCompletedEventArgs> inValue = this.getHuntGroupsViewCompleted;
                System.EventHandler<GetHuntGroupsViewCompletedEventArgs> comparand;
                do {
                    comparand = inValue;
                    System.EventHandler<GetHuntGroupsViewCompletedEventArgs> value2 = (System.EventHandler<GetHuntGroupsViewCompletedEventArgs>)System.Delegate.Remove(comparand, value);
                    inValue = System.Threading.Interlocked.CompareExchange(ref this.getHuntGroupsViewCompleted, value2, comparand);
                }
                while (((object)inValue != (object)comparand));
            }
        }

        /// <summary>
        /// Raised when a CreateSupervisorView call finishes. It uses the same lock-free
        /// subscription pattern.
        /// </summary>
        public event System.EventHandler<CreateSupervisorViewCompletedEventArgs> CreateSupervisorViewCompleted {
            add {
                System.EventHandler<CreateSupervisorViewCompletedEventArgs> inValue = this.createSupervisorViewCompleted;
                System.EventHandler<CreateSupervisorViewCompletedEventArgs> comparand;
                do {
                    comparand = inValue;
                    System.EventHandler<CreateSupervisorViewCompletedEventArgs> value2 = (System.EventHandler<CreateSupervisorViewCompletedEventArgs>)System.Delegate.Combine(comparand, value);
                    inValue = System.Threading.Interlocked.CompareExchange(ref this.createSupervisorViewCompleted, value2, comparand);
                }
                while (((object)inValue != (object)comparand));
            }
            remove {
                System.EventHandler<CreateSupervisorViewCompletedEventArgs> inValue = this.createSupervisorViewCompleted;
                System.EventHandler<CreateSupervisorViewCompletedEventArgs> comparand;
                do {
                    comparand = inValue;
                    System.EventHandler<CreateSupervisorViewCompletedEventArgs> value2 = (System.EventHandler<CreateSupervisorViewCompletedEventArgs>)System.Delegate.Remove(comparand, value);
                    inValue = System.Threading.Interlocked.CompareExchange(ref this.createSupervisorViewCompleted, value2, comparand);
                }
                while (((object)inValue != (object)comparand));
            }
        }

        /// <summary>
        /// Raised when an UpdateSupervisorView call finishes. It uses the same lock-free
        /// subscription pattern.
        /// </summary>
        public event System.EventHandler<UpdateSupervisorViewCompletedEventArgs> UpdateSupervisorViewCompleted {
            add {
                System.EventHandler<UpdateSupervisorViewCompletedEventArgs> inValue = this.updateSupervisorViewCompleted;
                System.EventHandler<UpdateSupervisorViewCompletedEventArgs> comparand;
                do {
                    comparand = inValue;
                    System.EventHandler<UpdateSupervisorViewCompletedEventArgs> value2 = (System.EventHandler<UpdateSupervisorViewCompletedEventArgs>)System.Delegate.Combine(comparand, value);
                    inValue = System.Threading.Interlocked.CompareExchange(ref this.updateSupervisorViewCompleted, value2, comparand);
                }
                while (((object)inValue != (object)comparand));
            }
            remove {
                System.EventHandler<UpdateSupervisorViewCompletedEventArgs> inValue = this.updateSupervisorViewCompleted;
                System.EventHandler<UpdateSupervisorViewCompletedEventArgs> comparand;
                do {
                    comparand = inValue;
                    // For example, with handlers A, B, A in the chain, removing A gives A, B,
                    // because the last occurrence is the one taken out.
                    System.EventHandler<UpdateSupervisorViewCompletedEventArgs> value2 = (System.EventHandler<UpdateSupervisorViewCompletedEventArgs>)System.Delegate.Remove(comparand, value);
                    inValue = System.Threading.Interlocked.CompareExchange(ref this.updateSupervisorViewCompleted, value2, comparand);
                }
                while (((object)inValue != (object)comparand));
            }
        }

        /// <summary>
        /// Raised when a GetSupervisorViews call finishes. It uses the same lock-free subscription
        /// pattern.
        /// </summary>
        public event System.EventHandler<GetSupervisorViewsCompletedEventArgs> GetSupervisorViewsCompleted {
            add {
                System.EventHandler<GetSupervisorViewsCompletedEventArgs> inValue = this.getSupervisorViewsCompleted;
                System.EventHandler<GetSupervisorViewsCompletedEventArgs> comparand;
                do {
                    comparand = inValue;
                    System.EventHandler<GetSupervisorViewsCompletedEventArgs> value2 = (System.EventHandler<GetSupervisorViewsCompletedEventArgs>)System.Delegate.Combine(comparand, value);
                    inValue = System.Threading.Interlocked.CompareExchange(ref this.getSupervisorViewsCompleted, value2, comparand);
                }
                while (((object)inValue != (object)comparand));
            }
            remove {
                System.EventHandler<GetSupervisorViewsCompletedEventArgs> inValue = this.getSupervisorViewsCompleted;
                System.EventHandler<GetSupervisorViewsCompletedEventArgs> comparand;
                do {
                    comparand = inValue;
                    System.EventHandler<GetSupervisorViewsCompletedEventArgs> value2 = (System.EventHandler<GetSupervisorViewsCompletedEventArgs>)System.Delegate.Remove(comparand, value);
                    inValue = System.Threading.Interlocked.CompareExchange(ref this.getSupervisorViewsCompleted, value2, comparand);
                }
                while (((object)inValue != (object)comparand));
            }
        }

        /// <summary>
        /// Raised when a GetSupervisorViewSettings call finishes. It uses the same lock-free
        /// subscription pattern.
        /// </summary>
        public event System.EventHandler<GetSupervisorViewSettingsCompletedEventArgs> GetSupervisorViewSettingsCompleted {
            add {
                System.EventHandler<GetSupervisorViewSettingsCompletedEventArgs> inValue = this.getSupervisorViewSettingsCompleted;
                System.EventHandler<GetSupervisorViewSettingsCompletedEventArgs> comparand;
                do {
                    comparand = inValue;
                    System.EventHandler<GetSupervisorViewSettingsCompletedEventArgs> value2 = (System.EventHandler<GetSupervisorViewSettingsCompletedEventArgs>)System.Delegate.Combine(comparand, value);
                    inValue = System.Threading.Interlocked.CompareExchange(ref this.getSupervisorViewSettingsCompleted, value2, comparand);
                }
                while (((object)inValue != (object)comparand));
            }
            remove {
                System.EventHandler<GetSupervisorViewSettingsCompletedEventArgs> inValue = this.getSupervisorViewSettingsCompleted;
                System.EventHandler<GetSupervisorViewSettingsCompletedEventArgs> comparand;
                do {
                    comparand = inValue;
                    System.EventHandler<GetSupervisorViewSettingsCompletedEventArgs> value2 = (System.EventHandler<GetSupervisorViewSettingsCompletedEventArgs>)System.Delegate.Remove(comparand, value);
                    inValue = System.Threading.Interlocked.CompareExchange(ref this.getSupervisorViewSettingsCompleted, value2, comparand);
                }
                while (((object)inValue != (object)comparand));
            }
        }

        /// <summary>
        /// Raised when an UpdateSupervisorViewSettings call finishes. It uses the same lock-free
        /// subscription pattern.
        /// </summary>
        public event System.EventHandler<UpdateSupervisorViewSettingsCompletedEventArgs> UpdateSupervisorViewSettingsCompleted {
            add {
                System.EventHandler<UpdateSupervisorViewSettingsCompletedEventArgs> inValue = this.updateSupervisorViewSettingsCompleted;
                System.EventHandler<UpdateSupervisorViewSettingsCompletedEventArgs> comparand;
                do {
                    comparand = inValue;
                    System.EventHandler<UpdateSupervisorViewSettingsCompletedEventArgs> value2 = (System.EventHandler<UpdateSupervisorViewSettingsCompletedEventArgs>)System.Delegate.Combine(comparand, value);
                    inValue = System.Threading.Interlocked.CompareExchange(ref this.updateSupervisorViewSettingsCompleted, value2, comparand);
                }
                while (((object)inValue != (object)comparand));
            }
            remove {
                System.EventHandler<UpdateSupervisorViewSettingsCompletedEventArgs> inValue = this.updateSupervisorViewSettingsCompleted;
                System.EventHandler<UpdateSupervisorViewSettingsCompletedEventArgs> comparand;
                do {
                    comparand = inValue;
                    System.EventHandler<UpdateSupervisorViewSettingsCompletedEventArgs> value2 = (System.EventHandler<UpdateSupervisorViewSettingsCompletedEventArgs>)System.Delegate.Remove(comparand, value);
                    inValue = System.Threading.Interlocked.CompareExchange(ref this.updateSupervisorViewSettingsCompleted, value2, comparand);
                }
                while (((object)inValue != (object)comparand));
            }
        }

        /// <summary>
        /// Raised when a CreateHuntGroupView call finishes. It uses the same lock-free subscription
        /// pattern.
        /// </summary>
        public event System.EventHandler<CreateHuntGroupViewCompletedEventArgs> CreateHuntGroupViewCompleted {
            add {
                System.EventHandler<CreateHuntGroupViewCompletedEventArgs> inValue = this.createHuntGroupViewCompleted;
                System.EventHandler<CreateHuntGroupViewCompletedEventArgs> comparand;
                do {
                    comparand = inValue;
                    System.EventHandler<CreateHuntGroupViewCompletedEventArgs> value2 = (System.EventHandler<CreateHuntGroupViewCompletedEventArgs>)System.Delegate.Combine(comparand, value);
                    inValue = System.Threading.Interlocked.CompareExchange(ref this.createHuntGroupViewCompleted, value2, comparand);
                }
                while (((object)inValue != (object)comparand));
            }
            remove {
                System.EventHandler<CreateHuntGroupViewCompletedEventArgs> inValue = this.createHuntGroupViewCompleted;
                System.EventHandler<CreateHuntGroupViewCompletedEventArgs> comparand;
                do {
                    comparand = inValue;
                    System.EventHandler<CreateHuntGroupViewCompletedEventArgs> value2 = (System.EventHandler<CreateHuntGroupViewCompletedEventArgs>)System.Delegate.Remove(comparand, value);
                    inValue = System.Threading.Interlocked.CompareExchange(ref this.createHuntGroupViewCompleted, value2, comparand);
                }
                while (((object)inValue != (object)comparand));
            }
        }

        /// <summary>
        /// Raised when an UpdateHuntGroupView call finishes. It uses the same lock-free
        /// subscription pattern.
        /// </summary>
        public event System.EventHandler<UpdateHuntGroupViewCompletedEventArgs> UpdateHuntGroupViewCompleted {
            add {
                System.EventHandler<UpdateHuntGroupViewCompletedEventArgs> inValue = this.updateHuntGroupViewCompleted;
                System.EventHandler<UpdateHuntGroupViewCompletedEventArgs> comparand;
                do {
                    comparand = inValue;
                    System.EventHandler<UpdateHuntGroupViewCompletedEventArgs> value2 = (System.EventHandler<UpdateHuntGroupViewCompletedEventArgs>)System.Delegate.Combine(comparand, value);
                    inValue = System.Threading.Interlocked.CompareExchange(ref this.updateHuntGroupViewCompleted, value2, comparand);
                }
                while (((object)inValue != (object)comparand));
            }
            remove {
                System.EventHandler<UpdateHuntGroupViewCompletedEventArgs> inValue = this.updateHuntGroupViewCompleted;
                System.EventHandler<UpdateHuntGroupViewCompletedEventArgs> comparand;
                do {
                    comparand = inValue;
                    System.EventHandler<UpdateHuntGroupViewCompletedEventArgs> value2 = (System.EventHandler<UpdateHuntGroupViewCompletedEventArgs>)System.Delegate.Remove(comparand, value);
                    inValue = System.Threading.Interlocked.CompareExchange(ref this.updateHuntGroupViewCompleted, value2, comparand);
                }
                while (((object)inValue != (object)comparand));
            }
        }

        /// <summary>
        /// Raised when a DeleteHuntGroupView call finishes. It uses the same lock-free subscription
        /// pattern.
        /// </summary>
        public event System.EventHandler<DeleteHuntGroupViewCompletedEventArgs> DeleteHuntGroupViewCompleted {
            add {
                System.EventHandler<DeleteHuntGroupViewCompletedEventArgs> inValue = this.deleteHuntGroupViewCompleted;
                System.EventHandler<DeleteHuntGroupViewCompletedEventArgs> comparand;
                do {
                    comparand = inValue;
                    System.EventHandler<DeleteHuntGroupViewCompletedEventArgs> value2 = (System.EventHandler<DeleteHuntGroupViewCompletedEventArgs>)System.Delegate.Combine(comparand, value);
                    inValue = System.Threading.Interlocked.CompareExchange(ref this.deleteHuntGroupViewCompleted, value2, comparand);
                }
                while (((object)inValue != (object)comparand));
            }
            remove {
                System.EventHandler<DeleteHuntGroupViewCompletedEventArgs> inValue = this.deleteHuntGroupViewCompleted;
                System.EventHandler<DeleteHuntGroupViewCompletedEventArgs> comparand;
                do {
                    comparand = inValue;
                    System.EventHandler<DeleteHuntGroupViewCompletedEventArgs> value2 = (System.EventHandler<DeleteHuntGroupViewCompletedEventArgs>)System.Delegate.Remove(comparand, value);
                    inValue = System.Threading.Interlocked.CompareExchange(ref this.deleteHuntGroupViewCompleted, value2, comparand);
                }
                while (((object)inValue != (object)comparand));
            }
        }

        /// <summary>
        /// Raised when a GetStatLookupView call finishes. It uses the same lock-free subscription
        /// pattern.
        /// </summary>
        public event System.EventHandler<GetStatLookupViewCompletedEventArgs> GetStatLookupViewCompleted {
            add {
                System.EventHandler<GetStatLookupViewCompletedEventArgs> inValue = this.getStatLookupViewCompleted;
                System.EventHandler<GetStatLookupViewCompletedEventArgs> comparand;
                do {
                    comparand = inValue;
                    System.EventHandler<GetStatLookupViewCompletedEventArgs> value2 = (System.EventHandler<GetStatLookupViewCompletedEventArgs>)System.Delegate.Combine(comparand, value);
                    inValue = System.Threading.Interlocked.CompareExchange(ref this.getStatLookupViewCompleted, value2, comparand);
                }
                while (((object)inValue != (object)comparand));
            }
            remove {
                System.EventHandler<GetStatLookupViewCompletedEventArgs> inValue = this.getStatLookupViewCompleted;
                System.EventHandler<GetStatLookupViewCompletedEventArgs> comparand;
                do {
                    comparand = inValue;
                    System.EventHandler<GetStatLookupViewCompletedEventArgs> value2 = (System.EventHandler<GetStatLookupViewCompletedEventArgs>)System.Delegate.Remove(comparand, value);
                    inValue = System.Threading.Interlocked.CompareExchange(ref this.getStatLookupViewCompleted, value2, comparand);
                }
                while (((object)inValue != (object)comparand));
            }
        }

        /// <summary>
        /// Raised when a CreateStatLookupView call finishes. It uses the same lock-free
        /// subscription pattern.
        /// </summary>
        public event System.EventHandler<CreateStatLookupViewCompletedEventArgs> CreateStatLookupViewCompleted {
            add {
                System.EventHandler<CreateStatLookupViewCompletedEventArgs> inValue = this.createStatLookupViewCompleted;
                System.EventHandler<CreateStatLookupViewCompletedEventArgs> comparand;
                do {
                    comparand = inValue;
                    System.EventHandler<CreateStatLookupViewCompletedEventArgs> value2 = (System.EventHandler<CreateStatLookupViewCompletedEventArgs>)System.Delegate.Combine(comparand, value);
                    inValue = System.Threading.Interlocked.CompareExchange(ref this.createStatLookupViewCompleted, value2, comparand);
                }
                while (((object)inValue != (object)comparand));
            }
            remove {
                System.EventHandler<CreateStatLookupViewCompletedEventArgs> inValue = this.createStatLookupViewCompleted;
                System.EventHandler<CreateStatLookupViewCompletedEventArgs> comparand;
                do {
                    comparand = inValue;
                    System.EventHandler<CreateStatLookupViewCompletedEventArgs> value2 = (System.EventHandler<CreateStatLookupViewCompletedEventArgs>)System.Delegate.Remove(comparand, value);
                    inValue = System.Threading.Interlocked.CompareExchange(ref this.createStatLookupViewCompleted, value2, comparand);
                }
                while (((object)inValue != (object)comparand));
            }
        }

        /// <summary>
        /// Raised when an UpdateStatLookupView call finishes. It uses the same lock-free
        /// subscription pattern.
        /// </summary>
        public event System.EventHandler<UpdateStatLookupViewCompletedEventArgs> UpdateStatLookupViewCompleted {
            add {
                System.EventHandler<UpdateStatLookupViewCompletedEventArgs> inValue = this.updateStatLookupViewCompleted;
                System.EventHandler<UpdateStatLookupViewCompletedEventArgs> comparand;
                do {
                    comparand = inValue;
                    System.EventHandler<UpdateStatLookupViewCompletedEventArgs> value2 = (System.EventHandler<UpdateStatLookupViewCompletedEventArgs>)System.Delegate.Combine(comparand, value);
                    inValue = System.Threading.Interlocked.CompareExchange(ref this.updateStatLookupViewCompleted, value2, comparand);
                }
                while (((object)inValue != (object)comparand));
            }
            remove {
                System.EventHandler<UpdateStatLookupViewCompletedEventArgs> inValue = this.updateStatLookupViewCompleted;
                System.EventHandler<UpdateStatLookupViewCompletedEventArgs> comparand;
                do {
                    comparand = inValue;
                    System.EventHandler<UpdateStatLookupViewCompletedEventArgs> value2 = (System.EventHandler<UpdateStatLookupViewCompletedEventArgs>)System.Delegate.Remove(comparand, value);
                    inValue = System.Threading.Interlocked.CompareExchange(ref this.updateStatLookupViewCompleted, value2, comparand);
                }
                while (((object)inValue != (object)comparand));
            }
        }

        /// <summary>
        /// Raised when a DeleteStatLookupView call finishes. It uses the same lock-free
        /// subscription pattern.
        /// </summary>
        public event System.EventHandler<DeleteStatLookupViewCompletedEventArgs> DeleteStatLookupViewCompleted {
            add {
                System.EventHandler<DeleteStatLookupViewCompletedEventArgs> inValue = this.deleteStatLookupViewCompleted;
                System.EventHandler<DeleteStatLookupViewCompletedEventArgs> comparand;
                do {
                    comparand = inValue;
                    System.EventHandler<DeleteStatLookupViewCompletedEventArgs> value2 = (System.EventHandler<DeleteStatLookupViewCompletedEventArgs>)System.Delegate.Combine(comparand, value);
                    inValue = System.Threading.Interlocked.CompareExchange(ref this.deleteStatLookupViewCompleted, value2, comparand);
                }
                while (((object)inValue != (object)comparand));
            }
            remove {
                System.EventHandler<DeleteStatLookupViewCompletedEventArgs> inValue = this.deleteStatLookupViewCompleted;
                System.EventHandler<DeleteStatLookupViewCompletedEventArgs> comparand;
                do {
                    comparand = inValue;
                    System.EventHandler<DeleteStatLookupViewCompletedEventArgs> value2 = (System.EventHandler<DeleteStatLookupViewCompletedEventArgs>)System.Delegate.Remove(comparand, value);
                    // The result is stored only if no other thread changed the field since
                    // comparand was taken; otherwise the loop repeats.
                    inValue = System.Threading.Interlocked.CompareExchange(ref this.deleteStatLookupViewCompleted, value2, comparand);
                }
                while (((object)inValue != (object)comparand));
            }
        }
    }
}
