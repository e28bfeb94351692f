/*
 * Adds twenty-two public completion events to a WCF client (ClientBase) for the ManagementService
 * contract, one per operation name, each with hand-written add and remove accessors. Every
 * accessor updates its own private delegate field with the same lock-free cycle: read the field,
 * build a new immutable delegate with Delegate.Combine or Delegate.Remove, and publish it with
 * Interlocked.CompareExchange, retrying until no other thread changed the field in between. The
 * events share no state; each pairs with exactly one handler field. Twenty events use a typed args
 * class, while SetSystemSettingCompleted and UpdateWallboardDefinitionCompleted use plain
 * AsyncCompletedEventArgs.
 */
namespace Galdevia.SBCC.Foundation.ServiceAgents.managementService {
    
    
    public partial class ManagementServiceClient : System.ServiceModel.ClientBase<ManagementService>, ManagementService {
        
        /// <summary>
        /// Subscribers are kept in getStatLookupCompletedHandler, which holds null when nobody has
        /// subscribed and otherwise a multicast delegate. The accessors replace the whole delegate
        /// rather than editing it, so code that already read the field keeps a list that never
        /// changes under it.
        /// </summary>
        public event System.EventHandler<GetStatLookupCompletedEventArgs> GetStatLookupCompleted {
            add {
                // Snapshot of the current list; it may be stale by the time it is used, which is
                // why the loop checks the value CompareExchange returns instead of trusting this
                // read.
                System.EventHandler<GetStatLookupCompletedEventArgs> current = this.getStatLookupCompletedHandler;
                System.EventHandler<GetStatLookupCompletedEventArgs> expected;
                do {
                    expected = current;
                    // Combine never alters expected; it returns a new delegate with value appended
                    // at the end. If expected is null the result is value itself, and if value is
                    // null the result is expected, so adding null leaves the field unchanged and
                    // the next exchange succeeds at once.
                    System.EventHandler<GetStatLookupCompletedEventArgs> updated = ((System.EventHandler<GetStatLookupCompletedEventArgs>)(System.Delegate.Combine(expected, value)));
                    // CompareExchange writes updated only if the field still holds expected, and
                    // in every case returns what the field held before the call. A result equal to
                    // expected means the write happened; anything else is the newer list another
                    // thread stored, which becomes the next pass's starting point.
                    current = System.Threading.Interlocked.CompareExchange(ref this.getStatLookupCompletedHandler, updated, expected);
                }
                    while ((object.ReferenceEquals(current, expected) == false));
            }
            // Removal follows the same read, rebuild and exchange cycle as add, so an add and a
            // remove racing on this field cannot lose each other's change.
            remove {
                System.EventHandler<GetStatLookupCompletedEventArgs> current = this.getStatLookupCompletedHandler;
                System.EventHandler<GetStatLookupCompletedEventArgs> expected;
                do {
                    expected = current;
                    // Remove returns a new delegate without the last occurrence of value's
                    // invocation list. If value is not subscribed the result is expected
                    // unchanged, and removing the only handler yields null, leaving the field as
                    // it was before the first subscription.
                    System.EventHandler<GetStatLookupCompletedEventArgs> updated = ((System.EventHandler<GetStatLookupCompletedEventArgs>)(System.Delegate.Remove(expected, value)));
                    current = System.Threading.Interlocked.CompareExchange(ref this.getStatLookupCompletedHandler, updated, expected);
                }
                    while ((object.ReferenceEquals(current, expected) == false));
            }
        }
        
        /// <summary>
        /// A handler added twice appears twice in createStatParameterCompletedHandler and runs
        /// twice per invocation; each removal takes away one copy, so add and remove calls must be
        /// balanced to fully unsubscribe.
        /// </summary>
        public event System.EventHandler<CreateStatParameterCompletedEventArgs> CreateStatParameterCompleted {
            add {
                System.EventHandler<CreateStatParameterCompletedEventArgs> current = this.createStatParameterCompletedHandler;
                System.EventHandler<CreateStatParameterCompletedEventArgs> expected;
                do {
                    expected = current;
                    // Delegate.Combine returns the base Delegate type, so the cast restores the
                    // event's handler type. Combine throws ArgumentException when the two runtime
                    // delegate types differ, for example when an EventHandler<EventArgs> is passed
                    // through variance as this event's handler while the field already holds an
                    // exact-typed handler.
                    System.EventHandler<CreateStatParameterCompletedEventArgs> updated = ((System.EventHandler<CreateStatParameterCompletedEventArgs>)(System.Delegate.Combine(expected, value)));
                    current = System.Threading.Interlocked.CompareExchange(ref this.createStatParameterCompletedHandler, updated, expected);
                }
                    while ((object.ReferenceEquals(current, expected) == false));
            }
            // Removing a handler that was never added, or removing from an empty event, changes
            // nothing: Remove hands back expected itself (null when empty), the exchange stores
            // the same reference and the loop ends after one pass.
            remove {
                System.EventHandler<CreateStatParameterCompletedEventArgs> current = this.createStatParameterCompletedHandler;
                System.EventHandler<CreateStatParameterCompletedEventArgs> expected;
                do {
                    expected = current;
                    System.EventHandler<CreateStatParameterCompletedEventArgs> updated = ((System.EventHandler<CreateStatParameterCompletedEventArgs>)(System.Delegate.Remove(expected, value)));
                    // Worked race: thread A reads [H1,H2] and computes [H1] to drop H2; before A
                    // exchanges, thread B stores [H1,H2,H3]. A's CompareExchange writes nothing
                    // and returns [H1,H2,H3], so A retries and stores [H1,H3]. Without the retry A
                    // would write [H1] and silently drop H3.
                    current = System.Threading.Interlocked.CompareExchange(ref this.createStatParameterCompletedHandler, updated, expected);
                }
                    while ((object.ReferenceEquals(current, expected) == false));
            }
        }
        
        /// <summary>
        /// When the delegate in updateStatParameterCompletedHandler is invoked, handlers run in the
        /// order they were subscribed, because every add appends to the end of the invocation list.
        /// </summary>
        public event System.EventHandler<UpdateStatParameterCompletedEventArgs> UpdateStatParameterCompleted {
            add {
                System.EventHandler<UpdateStatParameterCompletedEventArgs> current = this.updateStatParameterCompletedHandler;
                System.EventHandler<UpdateStatParameterCompletedEventArgs> expected;
                do {
                    expected = current;
                    System.EventHandler<UpdateStatParameterCompletedEventArgs> updated = ((System.EventHandler<UpdateStatParameterCompletedEventArgs>)(System.Delegate.Combine(expected, value)));
                    current = System.Threading.Interlocked.CompareExchange(ref this.updateStatParameterCompletedHandler, updated, expected);
                }
                    while ((object.ReferenceEquals(current, expected) == false));
            }
            // With list [A,B,A], removing A yields [A,B]: Remove searches from the end, so the
            // most recent matching subscription goes first and the relative order of the rest is
            // kept.
            remove {
                System.EventHandler<UpdateStatParameterCompletedEventArgs> current = this.updateStatParameterCompletedHandler;
                System.EventHandler<UpdateStatParameterCompletedEventArgs> expected;
                do {
                    expected = current;
                    // Matching is by delegate equality, meaning the same method on the same
                    // target, so a newly created delegate for the same instance method removes the
                    // earlier one, while a separately written lambda with an identical body does
                    // not match.
                    System.EventHandler<UpdateStatParameterCompletedEventArgs> updated = ((System.EventHandler<UpdateStatParameterCompletedEventArgs>)(System.Delegate.Remove(expected, value)));
                    current = System.Threading.Interlocked.CompareExchange(ref this.updateStatParameterCompletedHandler, updated, expected);
                }
                    while ((object.ReferenceEquals(current, expected) == false));
            }
        }
        
        /// <summary>
        /// No lock is taken, so subscribing from several threads at once cannot deadlock. Under
        /// contention a thread may loop more than once, but each failed exchange means another
        /// thread's update succeeded, so overall progress never stalls.
        /// </summary>
        public event System.EventHandler<GetStatParametersCompletedEventArgs> GetStatParametersCompleted {
            add {
                System.EventHandler<GetStatParametersCompletedEventArgs> current = this.getStatParametersCompletedHandler;
                System.EventHandler<GetStatParametersCompletedEventArgs> expected;
                // The loop test uses object.ReferenceEquals because CompareExchange decides by
                // reference identity; the delegate == operator compares invocation lists by value,
                // so a different but equal list in the field could end the loop even though
                // updated was never written.
                do {
                    expected = current;
                    System.EventHandler<GetStatParametersCompletedEventArgs> updated = ((System.EventHandler<GetStatParametersCompletedEventArgs>)(System.Delegate.Combine(expected, value)));
                    current = System.Threading.Interlocked.CompareExchange(ref this.getStatParametersCompletedHandler, updated, expected);
                }
                    while ((object.ReferenceEquals(current, expected) == false));
            }
            remove {
                System.EventHandler<GetStatParametersCompletedEventArgs> current = this.getStatParametersCompletedHandler;
                System.EventHandler<GetStatParametersCompletedEventArgs> expected;
                do {
                    expected = current;
                    System.EventHandler<GetStatParametersCompletedEventArgs> updated = ((System.EventHandler<GetStatParametersCompletedEventArgs>)(System.Delegate.Remove(expected, value)));
                    current = System.Threading.Interlocked.CompareExchange(ref this.getStatParametersCompletedHandler, updated, expected);
                }
                    while ((object.ReferenceEquals(current, expected) == false));
            }
        }
        
        /// <summary>
        /// Any writer of listAllCSRsCompletedHandler has to use the same CompareExchange cycle; a
        /// plain assignment racing with these accessors could overwrite a subscription made between
        /// its read and its write.
        /// </summary>
        public event System.EventHandler<ListAllCSRsCompletedEventArgs> ListAllCSRsCompleted {
            add {
                System.EventHandler<ListAllCSRsCompletedEventArgs> current = this.listAllCSRsCompletedHandler;
                System.EventHandler<ListAllCSRsCompletedEventArgs> expected;
                do {
                    expected = current;
                    System.EventHandler<ListAllCSRsCompletedEventArgs> updated = ((System.EventHandler<ListAllCSRsCompletedEventArgs>)(System.Delegate.Combine(expected, value)));
                    current = System.Threading.Interlocked.CompareExchange(ref this.listAllCSRsCompletedHandler, updated, expected);
                }
                    while ((object.ReferenceEquals(current, expected) == false));
            }
            // Because removal stores a new delegate rather than editing the old one, a caller that
            // read listAllCSRsCompletedHandler before the removal still holds the old list and may
            // call the removed handler once more, so handlers should tolerate a call that arrives
            // just after they unsubscribed.
            remove {
                System.EventHandler<ListAllCSRsCompletedEventArgs> current = this.listAllCSRsCompletedHandler;
                System.EventHandler<ListAllCSRsCompletedEventArgs> expected;
                do {
                    expected = current;
                    System.EventHandler<ListAllCSRsCompletedEventArgs> updated = ((System.EventHandler<ListAllCSRsCompletedEventArgs>)(System.Delegate.Remove(expected, value)));
                    current = System.Threading.Interlocked.CompareExchange(ref this.listAllCSRsCompletedHandler, updated, expected);
                }
                    while ((object.ReferenceEquals(current, expected) == false));
            }
        }
        
        /// <summary>
        /// Worked add for a first subscriber H: the field is null, so expected is null,
        /// Combine(null, H) is H, CompareExchange swaps null for H and returns null, which matches
        /// expected, and the loop exits after one pass.
        /// </summary>
        public event System.EventHandler<ListAllQueueCSRsCompletedEventArgs> ListAllQueueCSRsCompleted {
            add {
                System.EventHandler<ListAllQueueCSRsCompletedEventArgs> current = this.listAllQueueCSRsCompletedHandler;
                System.EventHandler<ListAllQueueCSRsCompletedEventArgs> expected;
                do {
                    expected = current;
                    System.EventHandler<ListAllQueueCSRsCompletedEventArgs> updated = ((System.EventHandler<ListAllQueueCSRsCompletedEventArgs>)(System.Delegate.Combine(expected, value)));
                    current = System.Threading.Interlocked.CompareExchange(ref this.listAllQueueCSRsCompletedHandler, updated, expected);
                }
                    while ((object.ReferenceEquals(current, expected) == false));
            }
            // Worked remove with a single subscriber H: expected is H, Remove(H, H) is null, the
            // exchange stores null and returns H, the loop ends and the event is empty again.
            remove {
                System.EventHandler<ListAllQueueCSRsCompletedEventArgs> current = this.listAllQueueCSRsCompletedHandler;
                System.EventHandler<ListAllQueueCSRsCompletedEventArgs> expected;
                do {
                    expected = current;
                    System.EventHandler<ListAllQueueCSRsCompletedEventArgs> updated = ((System.EventHandler<ListAllQueueCSRsCompletedEventArgs>)(System.Delegate.Remove(expected, value)));
                    current = System.Threading.Interlocked.CompareExchange(ref this.listAllQueueCSRsCompletedHandler, updated, expected);
                }
                    while ((object.ReferenceEquals(current, expected) == false));
            }
        }
        
        /// <summary>
        /// The generic CompareExchange takes its field by ref, so
        /// getCSRsInHuntGroupCompletedHandler must have exactly this
        /// EventHandler&lt;GetCSRsInHuntGroupCompletedEventArgs&gt; type; subscribers receive that
        /// args class.
        /// </summary>
        public event System.EventHandler<GetCSRsInHuntGroupCompletedEventArgs> GetCSRsInHuntGroupCompleted {
            add {
                System.EventHandler<GetCSRsInHuntGroupCompletedEventArgs> current = this.getCSRsInHuntGroupCompletedHandler;
                System.EventHandler<GetCSRsInHuntGroupCompletedEventArgs> expected;
                do {
                    expected = current;
                    System.EventHandler<GetCSRsInHuntGroupCompletedEventArgs> updated = ((System.EventHandler<GetCSRsInHuntGroupCompletedEventArgs>)(System.Delegate.Combine(expected, value)));
                    current = System.Threading.Interlocked.CompareExchange(ref this.getCSRsInHuntGroupCompletedHandler, updated, expected);
                }
                    while ((object.ReferenceEquals(current, expected) == false));
            }
            // Removal may leave the field null, so anything that reads
            // getCSRsInHuntGroupCompletedHandler to invoke it must check for null first.
            remove {
                System.EventHandler<GetCSRsInHuntGroupCompletedEventArgs> current = this.getCSRsInHuntGroupCompletedHandler;
                System.EventHandler<GetCSRsInHuntGroupCompletedEventArgs> expected;
                do {
                    expected = current;
                    System.EventHandler<GetCSRsInHuntGroupCompletedEventArgs> updated = ((System.EventHandler<GetCSRsInHuntGroupCompletedEventArgs>)(System.Delegate.Remove(expected, value)));
                    current = System.Threading.Interlocked.CompareExchange(ref this.getCSRsInHuntGroupCompletedHandler, updated, expected);
                }
                    while ((object.ReferenceEquals(current, expected) == false));
            }
        }
        
        /// <summary>
        /// The first read of getHuntGroupsForCSRCompletedHandler is an ordinary, non-volatile read;
        /// a stale value only costs a failed exchange and one more pass, never a lost update.
        /// </summary>
        public event System.EventHandler<GetHuntGroupsForCSRCompletedEventArgs> GetHuntGroupsForCSRCompleted {
            add {
                System.EventHandler<GetHuntGroupsForCSRCompletedEventArgs> current = this.getHuntGroupsForCSRCompletedHandler;
                System.EventHandler<GetHuntGroupsForCSRCompletedEventArgs> expected;
                do {
                    expected = current;
                    System.EventHandler<GetHuntGroupsForCSRCompletedEventArgs> updated = ((System.EventHandler<GetHuntGroupsForCSRCompletedEventArgs>)(System.Delegate.Combine(expected, value)));
                    current = System.Threading.Interlocked.CompareExchange(ref this.getHuntGroupsForCSRCompletedHandler, updated, expected);
                }
                    while ((object.ReferenceEquals(current, expected) == false));
            }
            // Delegate.Remove does not throw for an absent handler, so unsubscribing twice is
            // allowed; the second call finds nothing to remove and stores the list unchanged.
            remove {
                System.EventHandler<GetHuntGroupsForCSRCompletedEventArgs> current = this.getHuntGroupsForCSRCompletedHandler;
                System.EventHandler<GetHuntGroupsForCSRCompletedEventArgs> expected;
                do {
                    expected = current;
                    System.EventHandler<GetHuntGroupsForCSRCompletedEventArgs> updated = ((System.EventHandler<GetHuntGroupsForCSRCompletedEventArgs>)(System.Delegate.Remove(expected, value)));
                    current = System.Threading.Interlocked.CompareExchange(ref this.getHuntGroupsForCSRCompletedHandler, updated, expected);
                }
                    while ((object.ReferenceEquals(current, expected) == false));
            }
        }
        
        /// <summary>
        /// Each call adds or removes the whole invocation list of value. If value is itself a
        /// multicast delegate [X,Y], add appends both, and remove takes them out only where they
        /// appear as a contiguous run, choosing the last such run.
        /// </summary>
        public event System.EventHandler<ListAllCSRActivitiesCompletedEventArgs> ListAllCSRActivitiesCompleted {
            add {
                System.EventHandler<ListAllCSRActivitiesCompletedEventArgs> current = this.listAllCSRActivitiesCompletedHandler;
                System.EventHandler<ListAllCSRActivitiesCompletedEventArgs> expected;
                do {
                    expected = current;
                    System.EventHandler<ListAllCSRActivitiesCompletedEventArgs> updated = ((System.EventHandler<ListAllCSRActivitiesCompletedEventArgs>)(System.Delegate.Combine(expected, value)));
                    current = System.Threading.Interlocked.CompareExchange(ref this.listAllCSRActivitiesCompletedHandler, updated, expected);
                }
                    while ((object.ReferenceEquals(current, expected) == false));
            }
            remove {
                System.EventHandler<ListAllCSRActivitiesCompletedEventArgs> current = this.listAllCSRActivitiesCompletedHandler;
                System.EventHandler<ListAllCSRActivitiesCompletedEventArgs> expected;
                do {
                    expected = current;
                    // Worked case: with [X,Y,Z] subscribed, removing the combined [X,Y] gives [Z],
                    // but removing [X,Z] leaves [X,Y,Z] untouched because X and Z are not
                    // adjacent.
                    System.EventHandler<ListAllCSRActivitiesCompletedEventArgs> updated = ((System.EventHandler<ListAllCSRActivitiesCompletedEventArgs>)(System.Delegate.Remove(expected, value)));
                    current = System.Threading.Interlocked.CompareExchange(ref this.listAllCSRActivitiesCompletedHandler, updated, expected);
                }
                    while ((object.ReferenceEquals(current, expected) == false));
            }
        }
        
        /// <summary>
        /// getCSRCompletedHandler starts as null. Neither accessor raises or invokes anything; they
        /// only change who is subscribed, and may be called from any thread.
        /// </summary>
        public event System.EventHandler<GetCSRCompletedEventArgs> GetCSRCompleted {
            add {
                System.EventHandler<GetCSRCompletedEventArgs> current = this.getCSRCompletedHandler;
                System.EventHandler<GetCSRCompletedEventArgs> expected;
                do {
                    expected = current;
                    System.EventHandler<GetCSRCompletedEventArgs> updated = ((System.EventHandler<GetCSRCompletedEventArgs>)(System.Delegate.Combine(expected, value)));
                    current = System.Threading.Interlocked.CompareExchange(ref this.getCSRCompletedHandler, updated, expected);
                }
                    while ((object.ReferenceEquals(current, expected) == false));
            }
            // No exception escapes for a null handler: Delegate.Remove returns its first argument
            // unchanged when value is null, so the exchange rewrites the same reference.
            remove {
                System.EventHandler<GetCSRCompletedEventArgs> current = this.getCSRCompletedHandler;
                System.EventHandler<GetCSRCompletedEventArgs> expected;
                do {
                    expected = current;
                    System.EventHandler<GetCSRCompletedEventArgs> updated = ((System.EventHandler<GetCSRCompletedEventArgs>)(System.Delegate.Remove(expected, value)));
                    current = System.Threading.Interlocked.CompareExchange(ref this.getCSRCompletedHandler, updated, expected);
                }
                    while ((object.ReferenceEquals(current, expected) == false));
            }
        }
        
        /// <summary>
        /// Typed by UpdateCSRCompletedEventArgs, so handlers for UpdateCSRCompleted and
        /// GetCSRCompleted cannot be swapped. Each event has its own field and retry loop, so
        /// contention on one event never delays subscribers of another.
        /// </summary>
        public event System.EventHandler<UpdateCSRCompletedEventArgs> UpdateCSRCompleted {
            add {
                System.EventHandler<UpdateCSRCompletedEventArgs> current = this.updateCSRCompletedHandler;
                System.EventHandler<UpdateCSRCompletedEventArgs> expected;
                do {
                    expected = current;
                    System.EventHandler<UpdateCSRCompletedEventArgs> updated = ((System.EventHandler<UpdateCSRCompletedEventArgs>)(System.Delegate.Combine(expected, value)));
                    current = System.Threading.Interlocked.CompareExchange(ref this.updateCSRCompletedHandler, updated, expected);
                }
                    while ((object.ReferenceEquals(current, expected) == false));
            }
            remove {
                System.EventHandler<UpdateCSRCompletedEventArgs> current = this.updateCSRCompletedHandler;
                System.EventHandler<UpdateCSRCompletedEventArgs> expected;
                do {
                    expected = current;
                    System.EventHandler<UpdateCSRCompletedEventArgs> updated = ((System.EventHandler<UpdateCSRCompletedEventArgs>)(System.Delegate.Remove(expected, value)));
                    current = System.Threading.Interlocked.CompareExchange(ref this.updateCSRCompletedHandler, updated, expected);
                }
                    while ((object.ReferenceEquals(current, expected) == false));
            }
        }
        
        /// <summary>
        /// Each pass allocates a new delegate even when the exchange then fails; the discarded
        /// updated object was never seen by any other code and is simply left to the garbage
        /// collector.
        /// </summary>
        public event System.EventHandler<GetMonitoringAlarmsCompletedEventArgs> GetMonitoringAlarmsCompleted {
            add {
                System.EventHandler<GetMonitoringAlarmsCompletedEventArgs> current = this.getMonitoringAlarmsCompletedHandler;
                System.EventHandler<GetMonitoringAlarmsCompletedEventArgs> expected;
                do {
                    expected = current;
                    System.EventHandler<GetMonitoringAlarmsCompletedEventArgs> updated = ((System.EventHandler<GetMonitoringAlarmsCompletedEventArgs>)(System.Delegate.Combine(expected, value)));
                    current = System.Threading.Interlocked.CompareExchange(ref this.getMonitoringAlarmsCompletedHandler, updated, expected);
                }
                    while ((object.ReferenceEquals(current, expected) == false));
            }
            // CompareExchange returns no success flag, so comparing its return value with expected
            // is the only way the accessor learns whether updated was stored in
            // getMonitoringAlarmsCompletedHandler.
            remove {
                System.EventHandler<GetMonitoringAlarmsCompletedEventArgs> current = this.getMonitoringAlarmsCompletedHandler;
                System.EventHandler<GetMonitoringAlarmsCompletedEventArgs> expected;
                do {
                    expected = current;
                    System.EventHandler<GetMonitoringAlarmsCompletedEventArgs> updated = ((System.EventHandler<GetMonitoringAlarmsCompletedEventArgs>)(System.Delegate.Remove(expected, value)));
                    current = System.Threading.Interlocked.CompareExchange(ref this.getMonitoringAlarmsCompletedHandler, updated, expected);
                }
                    while ((object.ReferenceEquals(current, expected) == false));
            }
        }
        
        /// <summary>
        /// The accessor returns only after its own change is in getSchemaVersionCompletedHandler,
        /// so a handler subscribed here is present for any later read of that field on the same
        /// thread.
        /// </summary>
        public event System.EventHandler<GetSchemaVersionCompletedEventArgs> GetSchemaVersionCompleted {
            add {
                System.EventHandler<GetSchemaVersionCompletedEventArgs> current = this.getSchemaVersionCompletedHandler;
                System.EventHandler<GetSchemaVersionCompletedEventArgs> expected;
                do {
                    expected = current;
                    System.EventHandler<GetSchemaVersionCompletedEventArgs> updated = ((System.EventHandler<GetSchemaVersionCompletedEventArgs>)(System.Delegate.Combine(expected, value)));
                    current = System.Threading.Interlocked.CompareExchange(ref this.getSchemaVersionCompletedHandler, updated, expected);
                }
                    while ((object.ReferenceEquals(current, expected) == false));
            }
            remove {
                System.EventHandler<GetSchemaVersionCompletedEventArgs> current = this.getSchemaVersionCompletedHandler;
                System.EventHandler<GetSchemaVersionCompletedEventArgs> expected;
                do {
                    expected = current;
                    System.EventHandler<GetSchemaVersionCompletedEventArgs> updated = ((System.EventHandler<GetSchemaVersionCompletedEventArgs>)(System.Delegate.Remove(expected, value)));
                    current = System.Threading.Interlocked.CompareExchange(ref this.getSchemaVersionCompletedHandler, updated, expected);
                }
                    while ((object.ReferenceEquals(current, expected) == false));
            }
        }
        
        /// <summary>
        /// Subscribing from inside a handler of this event is allowed, since no lock is held; the
        /// new handler goes into a new list and does not join a delegate that is already being
        /// invoked.
        /// </summary>
        public event System.EventHandler<GetDatabaseVersionCompletedEventArgs> GetDatabaseVersionCompleted {
            add {
                System.EventHandler<GetDatabaseVersionCompletedEventArgs> current = this.getDatabaseVersionCompletedHandler;
                System.EventHandler<GetDatabaseVersionCompletedEventArgs> expected;
                do {
                    expected = current;
                    System.EventHandler<GetDatabaseVersionCompletedEventArgs> updated = ((System.EventHandler<GetDatabaseVersionCompletedEventArgs>)(System.Delegate.Combine(expected, value)));
                    current = System.Threading.Interlocked.CompareExchange(ref this.getDatabaseVersionCompletedHandler, updated, expected);
                }
                    while ((object.ReferenceEquals(current, expected) == false));
            }
            remove {
                System.EventHandler<GetDatabaseVersionCompletedEventArgs> current = this.getDatabaseVersionCompletedHandler;
                System.EventHandler<GetDatabaseVersionCompletedEventArgs> expected;
                do {
                    expected = current;
                    System.EventHandler<GetDatabaseVersionCompletedEventArgs> updated = ((System.EventHandler<GetDatabaseVersionCompletedEventArgs>)(System.Delegate.Remove(expected, value)));
                    current = System.Threading.Interlocked.CompareExchange(ref this.getDatabaseVersionCompletedHandler, updated, expected);
                }
                    while ((object.ReferenceEquals(current, expected) == false));
            }
        }
        
        /// <summary>
        /// getSystemSettingCompletedHandler is separate from the field behind the plural
        /// GetSystemSettingsCompleted event; subscribing to one does not subscribe to the other.
        /// </summary>
        public event System.EventHandler<GetSystemSettingCompletedEventArgs> GetSystemSettingCompleted {
            add {
                System.EventHandler<GetSystemSettingCompletedEventArgs> current = this.getSystemSettingCompletedHandler;
                System.EventHandler<GetSystemSettingCompletedEventArgs> expected;
                do {
                    expected = current;
                    System.EventHandler<GetSystemSettingCompletedEventArgs> updated = ((System.EventHandler<GetSystemSettingCompletedEventArgs>)(System.Delegate.Combine(expected, value)));
                    current = System.Threading.Interlocked.CompareExchange(ref this.getSystemSettingCompletedHandler, updated, expected);
                }
                    while ((object.ReferenceEquals(current, expected) == false));
            }
            remove {
                System.EventHandler<GetSystemSettingCompletedEventArgs> current = this.getSystemSettingCompletedHandler;
                System.EventHandler<GetSystemSettingCompletedEventArgs> expected;
                do {
                    expected = current;
                    System.EventHandler<GetSystemSettingCompletedEventArgs> updated = ((System.EventHandler<GetSystemSettingCompletedEventArgs>)(System.Delegate.Remove(expected, value)));
                    current = System.Threading.Interlocked.CompareExchange(ref this.getSystemSettingCompletedHandler, updated, expected);
                }
                    while ((object.ReferenceEquals(current, expected) == false));
            }
        }
        
        /// <summary>
        /// This event carries plain System.ComponentModel.AsyncCompletedEventArgs, so subscribers
        /// get only its members, such as Error, Cancelled and UserState, and no typed result
        /// object.
        /// </summary>
        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> SetSystemSettingCompleted {
            add {
                System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> current = this.setSystemSettingCompletedHandler;
                System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> expected;
                do {
                    expected = current;
                    System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> updated = ((System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs>)(System.Delegate.Combine(expected, value)));
                    current = System.Threading.Interlocked.CompareExchange(ref this.setSystemSettingCompletedHandler, updated, expected);
                }
                    while ((object.ReferenceEquals(current, expected) == false));
            }
            remove {
                System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> current = this.setSystemSettingCompletedHandler;
                System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> expected;
                do {
                    expected = current;
                    System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> updated = ((System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs>)(System.Delegate.Remove(expected, value)));
                    current = System.Threading.Interlocked.CompareExchange(ref this.setSystemSettingCompletedHandler, updated, expected);
                }
                    while ((object.ReferenceEquals(current, expected) == false));
            }
        }
        
        /// <summary>
        /// Same cycle over getSystemSettingsCompletedHandler, typed by
        /// GetSystemSettingsCompletedEventArgs; a handler for the singular
        /// GetSystemSettingCompleted event has a different type and cannot be attached here.
        /// </summary>
        public event System.EventHandler<GetSystemSettingsCompletedEventArgs> GetSystemSettingsCompleted {
            add {
                System.EventHandler<GetSystemSettingsCompletedEventArgs> current = this.getSystemSettingsCompletedHandler;
                System.EventHandler<GetSystemSettingsCompletedEventArgs> expected;
                do {
                    expected = current;
                    System.EventHandler<GetSystemSettingsCompletedEventArgs> updated = ((System.EventHandler<GetSystemSettingsCompletedEventArgs>)(System.Delegate.Combine(expected, value)));
                    current = System.Threading.Interlocked.CompareExchange(ref this.getSystemSettingsCompletedHandler, updated, expected);
                }
                    while ((object.ReferenceEquals(current, expected) == false));
            }
            remove {
                System.EventHandler<GetSystemSettingsCompletedEventArgs> current = this.getSystemSettingsCompletedHandler;
                System.EventHandler<GetSystemSettingsCompletedEventArgs> expected;
                do {
                    expected = current;
                    System.EventHandler<GetSystemSettingsCompletedEventArgs> updated = ((System.EventHandler<GetSystemSettingsCompletedEventArgs>)(System.Delegate.Remove(expected, value)));
                    current = System.Threading.Interlocked.CompareExchange(ref this.getSystemSettingsCompletedHandler, updated, expected);
                }
                    while ((object.ReferenceEquals(current, expected) == false));
            }
        }
        
        /// <summary>
        /// The new list is built entirely from expected before CompareExchange runs, so no
        /// partially built delegate is ever stored in listAllWallboardsCompletedHandler.
        /// </summary>
        public event System.EventHandler<ListAllWallboardsCompletedEventArgs> ListAllWallboardsCompleted {
            add {
                System.EventHandler<ListAllWallboardsCompletedEventArgs> current = this.listAllWallboardsCompletedHandler;
                System.EventHandler<ListAllWallboardsCompletedEventArgs> expected;
                do {
                    expected = current;
                    System.EventHandler<ListAllWallboardsCompletedEventArgs> updated = ((System.EventHandler<ListAllWallboardsCompletedEventArgs>)(System.Delegate.Combine(expected, value)));
                    current = System.Threading.Interlocked.CompareExchange(ref this.listAllWallboardsCompletedHandler, updated, expected);
                }
                    while ((object.ReferenceEquals(current, expected) == false));
            }
            remove {
                System.EventHandler<ListAllWallboardsCompletedEventArgs> current = this.listAllWallboardsCompletedHandler;
                System.EventHandler<ListAllWallboardsCompletedEventArgs> expected;
                do {
                    expected = current;
                    System.EventHandler<ListAllWallboardsCompletedEventArgs> updated = ((System.EventHandler<ListAllWallboardsCompletedEventArgs>)(System.Delegate.Remove(expected, value)));
                    current = System.Threading.Interlocked.CompareExchange(ref this.listAllWallboardsCompletedHandler, updated, expected);
                }
                    while ((object.ReferenceEquals(current, expected) == false));
            }
        }
        
        /// <summary>
        /// Worked contention: if three threads add from the same snapshot at once, one exchange
        /// succeeds in the first round, one in the second and the last in the third, so the slowest
        /// thread loops three times and the final list holds all three handlers in the order their
        /// exchanges succeeded.
        /// </summary>
        public event System.EventHandler<GetWallboardsForSupervisorCompletedEventArgs> GetWallboardsForSupervisorCompleted {
            add {
                System.EventHandler<GetWallboardsForSupervisorCompletedEventArgs> current = this.getWallboardsForSupervisorCompletedHandler;
                System.EventHandler<GetWallboardsForSupervisorCompletedEventArgs> expected;
                do {
                    expected = current;
                    System.EventHandler<GetWallboardsForSupervisorCompletedEventArgs> updated = ((System.EventHandler<GetWallboardsForSupervisorCompletedEventArgs>)(System.Delegate.Combine(expected, value)));
                    current = System.Threading.Interlocked.CompareExchange(ref this.getWallboardsForSupervisorCompletedHandler, updated, expected);
                }
                    while ((object.ReferenceEquals(current, expected) == false));
            }
            remove {
                System.EventHandler<GetWallboardsForSupervisorCompletedEventArgs> current = this.getWallboardsForSupervisorCompletedHandler;
                System.EventHandler<GetWallboardsForSupervisorCompletedEventArgs> expected;
                do {
                    expected = current;
                    System.EventHandler<GetWallboardsForSupervisorCompletedEventArgs> updated = ((System.EventHandler<GetWallboardsForSupervisorCompletedEventArgs>)(System.Delegate.Remove(expected, value)));
                    current = System.Threading.Interlocked.CompareExchange(ref this.getWallboardsForSupervisorCompletedHandler, updated, expected);
                }
                    while ((object.ReferenceEquals(current, expected) == false));
            }
        }
        
        /// <summary>
        /// Handlers here receive GetWallboardDefinitionCompletedEventArgs; the create and update
        /// events below use their own fields, and only the create event has a typed args class.
        /// </summary>
        public event System.EventHandler<GetWallboardDefinitionCompletedEventArgs> GetWallboardDefinitionCompleted {
            add {
                System.EventHandler<GetWallboardDefinitionCompletedEventArgs> current = this.getWallboardDefinitionCompletedHandler;
                System.EventHandler<GetWallboardDefinitionCompletedEventArgs> expected;
                do {
                    expected = current;
                    System.EventHandler<GetWallboardDefinitionCompletedEventArgs> updated = ((System.EventHandler<GetWallboardDefinitionCompletedEventArgs>)(System.Delegate.Combine(expected, value)));
                    current = System.Threading.Interlocked.CompareExchange(ref this.getWallboardDefinitionCompletedHandler, updated, expected);
                }
                    while ((object.ReferenceEquals(current, expected) == false));
            }
            remove {
                System.EventHandler<GetWallboardDefinitionCompletedEventArgs> current = this.getWallboardDefinitionCompletedHandler;
                System.EventHandler<GetWallboardDefinitionCompletedEventArgs> expected;
                do {
                    expected = current;
                    System.EventHandler<GetWallboardDefinitionCompletedEventArgs> updated = ((System.EventHandler<GetWallboardDefinitionCompletedEventArgs>)(System.Delegate.Remove(expected, value)));
                    current = System.Threading.Interlocked.CompareExchange(ref this.getWallboardDefinitionCompletedHandler, updated, expected);
                }
                    while ((object.ReferenceEquals(current, expected) == false));
            }
        }
        
        /// <summary>
        /// Like SetSystemSettingCompleted, this event uses
        /// System.EventHandler&lt;System.ComponentModel.AsyncCompletedEventArgs&gt;, so the same
        /// handler instance can be attached to both.
        /// </summary>
        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> UpdateWallboardDefinitionCompleted {
            add {
                System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> current = this.updateWallboardDefinitionCompletedHandler;
                System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> expected;
                do {
                    expected = current;
                    System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> updated = ((System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs>)(System.Delegate.Combine(expected, value)));
                    current = System.Threading.Interlocked.CompareExchange(ref this.updateWallboardDefinitionCompletedHandler, updated, expected);
                }
                    while ((object.ReferenceEquals(current, expected) == false));
            }
            // Removing a handler that is also attached to SetSystemSettingCompleted affects only
            // updateWallboardDefinitionCompletedHandler; the other event's list is a separate
            // delegate.
            remove {
                System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> current = this.updateWallboardDefinitionCompletedHandler;
                System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> expected;
                do {
                    expected = current;
                    System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> updated = ((System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs>)(System.Delegate.Remove(expected, value)));
                    current = System.Threading.Interlocked.CompareExchange(ref this.updateWallboardDefinitionCompletedHandler, updated, expected);
                }
                    while ((object.ReferenceEquals(current, expected) == false));
            }
        }
        
        /// <summary>
        /// Last event of the set; createWallboardDefinitionCompletedHandler follows the same
        /// null-start, append-on-add rules as every other event here.
        /// </summary>
        public event System.EventHandler<CreateWallboardDefinitionCompletedEventArgs> CreateWallboardDefinitionCompleted {
            add {
                System.EventHandler<CreateWallboardDefinitionCompletedEventArgs> current = this.createWallboardDefinitionCompletedHandler;
                System.EventHandler<CreateWallboardDefinitionCompletedEventArgs> expected;
                do {
                    expected = current;
                    System.EventHandler<CreateWallboardDefinitionCompletedEventArgs> updated = ((System.EventHandler<CreateWallboardDefinitionCompletedEventArgs>)(System.Delegate.Combine(expected, value)));
                    current = System.Threading.Interlocked.CompareExchange(ref this.createWallboardDefinitionCompletedHandler, updated, expected);
                }
                    while ((object.ReferenceEquals(current, expected) == false));
            }
            remove {
                System.EventHandler<CreateWallboardDefinitionCompletedEventArgs> current = this.createWallboardDefinitionCompletedHandler;
                System.EventHandler<CreateWallboardDefinitionCompletedEventArgs> expected;
                do {
                    expected = current;
                    System.EventHandler<CreateWallboardDefinitionCompletedEventArgs> updated = ((System.EventHandler<CreateWallboardDefinitionCompletedEventArgs>)(System.Delegate.Remove(expected, value)));
                    // If this exchange fails because another subscription landed, current already
                    // holds the newer list, so the next pass removes from it without reading the
                    // field again.
                    current = System.Threading.Interlocked.CompareExchange(ref this.createWallboardDefinitionCompletedHandler, updated, expected);
                }
                    while ((object.ReferenceEquals(current, expected) == false));
            }
        }
    }
}
