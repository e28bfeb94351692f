/*
 * Keeps the subscriber lists for twenty-one completion events of the management service client,
 * each in its own private delegate field, and lets callers attach and detach handlers with += and
 * -= without taking a lock. Every add and remove accessor follows the same steps: read the field,
 * build a new immutable chain with Delegate.Combine or Delegate.Remove, and publish it with
 * Interlocked.CompareExchange. The accessor loops until no other thread has changed the field in
 * between. Fields start out null, meaning no subscribers, and accessors for different events share
 * no state, so activity on one event never forces a retry on another.
 */
namespace Galdevia.SBCC.Foundation.ServiceAgents.managementService {
    using System;
    
    
    public partial class ManagementServiceClient : System.ServiceModel.ClientBase<ManagementService>, ManagementService {
        /// <summary>
        /// Head of the invocation list for ListAllHuntGroupStatesCompleted. It is null until the
        /// first handler is added, and null again after the last one is removed. The accessors swap
        /// in a whole new delegate instead of editing the chain it points to, so a copy taken from
        /// this field stays a complete, unchanging list.
        /// </summary>
        private System.EventHandler<ListAllHuntGroupStatesCompletedEventArgs> listAllHuntGroupStatesCompleted;
        
        /// <summary>
        /// Backing field of GetTrunkGroupsCompleted, held to the same rule: that event's accessors
        /// replace it as a unit, and it is null when nobody listens.
        /// </summary>
        private System.EventHandler<GetTrunkGroupsCompletedEventArgs> getTrunkGroupsCompleted;
        
        /// <summary>
        /// Each field here pairs with one event of the same name in upper camel case. The accessors
        /// pass the field by ref to CompareExchange, so it has to stay a field; a property cannot
        /// be passed by ref.
        /// </summary>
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
        /// With explicit accessors the event name supports only += and -=, even inside this class,
        /// so any code that runs the handlers has to go through listAllHuntGroupStatesCompleted.
        /// </summary>
        public event System.EventHandler<ListAllHuntGroupStatesCompletedEventArgs> ListAllHuntGroupStatesCompleted {
            // Runs once per +=. No lock is held, so a subscriber never waits on another. Under
            // contention a thread may repeat the loop instead, and each pass costs one Combine and
            // one exchange.
            add {
                // The field is read directly only here. Each later pass reuses the value that
                // CompareExchange returned, which is the newest chain that exchange observed.
                System.EventHandler<ListAllHuntGroupStatesCompletedEventArgs> current = this.listAllHuntGroupStatesCompleted;
                System.EventHandler<ListAllHuntGroupStatesCompletedEventArgs> expected;
                // Worked race: the field holds A. Thread 1 builds A+B and thread 2 builds A+C from
                // the same snapshot. Thread 1's exchange finds A, stores A+B and returns A, so it
                // exits. Thread 2's exchange finds A+B, stores nothing and returns A+B, so it
                // loops, builds A+B+C and stores that on its second pass.
                do {
                    // The exit test compares current and expected as object references. Delegate
                    // == compares invocation lists by content, so a distinct chain holding the
                    // same handlers would look equal. The loop could then stop after an exchange
                    // that wrote nothing, and this subscription would be dropped.
                    expected = current;
                    // Delegate.Combine never changes expected. It builds a new invocation list
                    // with value appended, so a thread that is raising the event from an older
                    // copy keeps a stable list. When expected is null the result is value itself.
                    // When value is null the result is expected, and the exchange writes back the
                    // chain that is already there. Subscribing the same handler twice stores it
                    // twice, so it then runs twice per completion.
                    System.EventHandler<ListAllHuntGroupStatesCompletedEventArgs> updated = (System.EventHandler<ListAllHuntGroupStatesCompletedEventArgs>)System.Delegate.Combine(expected, value);
                    // CompareExchange stores updated only if the field still holds expected. In
                    // either case it returns what the field held just before the call. If another
                    // thread subscribed or unsubscribed after the read above, the return value
                    // differs from expected, nothing is written, and the loop retries against
                    // that newer chain. Without this check, two threads adding at once could each
                    // build on the same old chain, and one handler would be silently lost.
                    current = System.Threading.Interlocked.CompareExchange(ref this.listAllHuntGroupStatesCompleted, updated, expected);
                }
                while (((object)current != (object)expected));
            }
            // Runs once per -=, with the same snapshot, rebuild and publish loop as add.
            // Concurrent adds and removes on this event can therefore interleave in any order
            // without overwriting one another's changes.
            remove {
                // Starts from one read of the field. If that chain is stale, the first exchange
                // fails and hands back the current one.
                System.EventHandler<ListAllHuntGroupStatesCompletedEventArgs> current = this.listAllHuntGroupStatesCompleted;
                System.EventHandler<ListAllHuntGroupStatesCompletedEventArgs> expected;
                do {
                    expected = current;
                    // Delegate.Remove takes out the last occurrence of value's invocation list and
                    // returns a new chain. If value is not subscribed, it returns expected
                    // unchanged, and the exchange then writes the same reference back, so removing
                    // a handler that was never added does nothing. If the only handler is removed,
                    // the result is null, which returns the event to the no-subscriber state.
                    System.EventHandler<ListAllHuntGroupStatesCompletedEventArgs> updated = (System.EventHandler<ListAllHuntGroupStatesCompletedEventArgs>)System.Delegate.Remove(expected, value);
                    // Worked race: the field holds A+B and this thread removes B, building A.
                    // Meanwhile another thread stores A+B+C. The exchange finds A+B+C, not A+B, so
                    // it writes nothing. The next pass removes B from A+B+C and stores A+C.
                    // Writing A unconditionally would have discarded C.
                    current = System.Threading.Interlocked.CompareExchange(ref this.listAllHuntGroupStatesCompleted, updated, expected);
                }
                while (((object)current != (object)expected));
            }
        }

        /// <summary>
        /// Same lock-free pattern over getTrunkGroupsCompleted. Each accessor names its field
        /// twice, in the first read and in the ref argument of CompareExchange. Both must name the
        /// same field, or the snapshot would come from one chain while the exchange tests another.
        /// </summary>
        public event System.EventHandler<GetTrunkGroupsCompletedEventArgs> GetTrunkGroupsCompleted {
            add {
                System.EventHandler<GetTrunkGroupsCompletedEventArgs> current = this.getTrunkGroupsCompleted;
                System.EventHandler<GetTrunkGroupsCompletedEventArgs> expected;
                do {
                    expected = current;
                    // Building updated has no side effects, so a failed exchange needs no
                    // rollback. The loop just drops updated and rebuilds from the chain it was
                    // handed.
                    System.EventHandler<GetTrunkGroupsCompletedEventArgs> updated = (System.EventHandler<GetTrunkGroupsCompletedEventArgs>)System.Delegate.Combine(expected, value);
                    // Interlocked.CompareExchange acts as a full memory fence. Once it succeeds,
                    // the new chain and every delegate it references are visible to any thread
                    // that reads getTrunkGroupsCompleted afterwards.
                    current = System.Threading.Interlocked.CompareExchange(ref this.getTrunkGroupsCompleted, updated, expected);
                }
                while (((object)current != (object)expected));
            }
            remove {
                System.EventHandler<GetTrunkGroupsCompletedEventArgs> current = this.getTrunkGroupsCompleted;
                System.EventHandler<GetTrunkGroupsCompletedEventArgs> expected;
                do {
                    expected = current;
                    // Example: the chain is A, B, A and value is A. Remove drops the later A and
                    // leaves A, B; a second -= of A then leaves B.
                    System.EventHandler<GetTrunkGroupsCompletedEventArgs> updated = (System.EventHandler<GetTrunkGroupsCompletedEventArgs>)System.Delegate.Remove(expected, value);
                    current = System.Threading.Interlocked.CompareExchange(ref this.getTrunkGroupsCompleted, updated, expected);
                }
                while (((object)current != (object)expected));
            }
        }

        /// <summary>
        /// Handlers on GetTrunkGroupsSupervisorCompleted sit in the chain in the order their
        /// exchanges succeeded. Under contention that need not match the order in which the +=
        /// calls started.
        /// </summary>
        public event System.EventHandler<GetTrunkGroupsSupervisorCompletedEventArgs> GetTrunkGroupsSupervisorCompleted {
            add {
                System.EventHandler<GetTrunkGroupsSupervisorCompletedEventArgs> current = this.getTrunkGroupsSupervisorCompleted;
                System.EventHandler<GetTrunkGroupsSupervisorCompletedEventArgs> expected;
                do {
                    expected = current;
                    // Combine's return type is Delegate, hence the cast. It cannot fail here,
                    // because both operands already have this event's delegate type. A null
                    // result, from two null operands, casts to null.
                    System.EventHandler<GetTrunkGroupsSupervisorCompletedEventArgs> updated = (System.EventHandler<GetTrunkGroupsSupervisorCompletedEventArgs>)System.Delegate.Combine(expected, value);
                    current = System.Threading.Interlocked.CompareExchange(ref this.getTrunkGroupsSupervisorCompleted, updated, expected);
                }
                while (((object)current != (object)expected));
            }
            // As in every remove accessor here, the loop ends on its first pass unless another
            // thread changed getTrunkGroupsSupervisorCompleted between the read and the exchange.
            remove {
                System.EventHandler<GetTrunkGroupsSupervisorCompletedEventArgs> current = this.getTrunkGroupsSupervisorCompleted;
                System.EventHandler<GetTrunkGroupsSupervisorCompletedEventArgs> expected;
                do {
                    expected = current;
                    System.EventHandler<GetTrunkGroupsSupervisorCompletedEventArgs> updated = (System.EventHandler<GetTrunkGroupsSupervisorCompletedEventArgs>)System.Delegate.Remove(expected, value);
                    current = System.Threading.Interlocked.CompareExchange(ref this.getTrunkGroupsSupervisorCompleted, updated, expected);
                }
                while (((object)current != (object)expected));
            }
        }

        /// <summary>
        /// Subscribing one handler twice makes it run twice. Each -= takes out one occurrence, so a
        /// handler added twice needs two -= calls to be detached fully.
        /// </summary>
        public event System.EventHandler<CreateTrunkGroupSupervisorCompletedEventArgs> CreateTrunkGroupSupervisorCompleted {
            add {
                System.EventHandler<CreateTrunkGroupSupervisorCompletedEventArgs> current = this.createTrunkGroupSupervisorCompleted;
                System.EventHandler<CreateTrunkGroupSupervisorCompletedEventArgs> expected;
                do {
                    expected = current;
                    System.EventHandler<CreateTrunkGroupSupervisorCompletedEventArgs> updated = (System.EventHandler<CreateTrunkGroupSupervisorCompletedEventArgs>)System.Delegate.Combine(expected, value);
                    current = System.Threading.Interlocked.CompareExchange(ref this.createTrunkGroupSupervisorCompleted, updated, expected);
                }
                while (((object)current != (object)expected));
            }
            // Removing while the chain is null does nothing. Remove(null, value) returns null, the
            // exchange of null for null succeeds while the field is still null, and the loop
            // exits.
            remove {
                System.EventHandler<CreateTrunkGroupSupervisorCompletedEventArgs> current = this.createTrunkGroupSupervisorCompleted;
                System.EventHandler<CreateTrunkGroupSupervisorCompletedEventArgs> expected;
                do {
                    expected = current;
                    System.EventHandler<CreateTrunkGroupSupervisorCompletedEventArgs> updated = (System.EventHandler<CreateTrunkGroupSupervisorCompletedEventArgs>)System.Delegate.Remove(expected, value);
                    current = System.Threading.Interlocked.CompareExchange(ref this.createTrunkGroupSupervisorCompleted, updated, expected);
                }
                while (((object)current != (object)expected));
            }
        }

        /// <summary>
        /// Delegate.Remove matches by target object and method, not by delegate instance. So -=
        /// this.OnX detaches a handler added earlier with += this.OnX, even though the two
        /// expressions create different delegate objects.
        /// </summary>
        public event System.EventHandler<DeleteTrunkGroupSupervisorCompletedEventArgs> DeleteTrunkGroupSupervisorCompleted {
            add {
                System.EventHandler<DeleteTrunkGroupSupervisorCompletedEventArgs> current = this.deleteTrunkGroupSupervisorCompleted;
                System.EventHandler<DeleteTrunkGroupSupervisorCompletedEventArgs> expected;
                do {
                    expected = current;
                    System.EventHandler<DeleteTrunkGroupSupervisorCompletedEventArgs> updated = (System.EventHandler<DeleteTrunkGroupSupervisorCompletedEventArgs>)System.Delegate.Combine(expected, value);
                    current = System.Threading.Interlocked.CompareExchange(ref this.deleteTrunkGroupSupervisorCompleted, updated, expected);
                }
                while (((object)current != (object)expected));
            }
            remove {
                System.EventHandler<DeleteTrunkGroupSupervisorCompletedEventArgs> current = this.deleteTrunkGroupSupervisorCompleted;
                System.EventHandler<DeleteTrunkGroupSupervisorCompletedEventArgs> expected;
                do {
                    expected = current;
                    System.EventHandler<DeleteTrunkGroupSupervisorCompletedEventArgs> updated = (System.EventHandler<DeleteTrunkGroupSupervisorCompletedEventArgs>)System.Delegate.Remove(expected, value);
                    current = System.Threading.Interlocked.CompareExchange(ref this.deleteTrunkGroupSupervisorCompleted, updated, expected);
                }
                while (((object)current != (object)expected));
            }
        }

        /// <summary>
        /// These accessors take no lock on this or on the client, so subscribing to this event from
        /// inside a handler of another event cannot block on them.
        /// </summary>
        public event System.EventHandler<GetHuntGroupsSupervisorCompletedEventArgs> GetHuntGroupsSupervisorCompleted {
            add {
                System.EventHandler<GetHuntGroupsSupervisorCompletedEventArgs> current = this.getHuntGroupsSupervisorCompleted;
                System.EventHandler<GetHuntGroupsSupervisorCompletedEventArgs> expected;
                do {
                    expected = current;
                    // updated is built from expected, not from a fresh read of the field. The
                    // chain handed to the exchange and the chain it is compared against therefore
                    // describe the same starting point.
                    System.EventHandler<GetHuntGroupsSupervisorCompletedEventArgs> updated = (System.EventHandler<GetHuntGroupsSupervisorCompletedEventArgs>)System.Delegate.Combine(expected, value);
                    current = System.Threading.Interlocked.CompareExchange(ref this.getHuntGroupsSupervisorCompleted, updated, expected);
                }
                while (((object)current != (object)expected));
            }
            remove {
                System.EventHandler<GetHuntGroupsSupervisorCompletedEventArgs> current = this.getHuntGroupsSupervisorCompleted;
                System.EventHandler<GetHuntGroupsSupervisorCompletedEventArgs> expected;
                do {
                    expected = current;
                    System.EventHandler<GetHuntGroupsSupervisorCompletedEventArgs> updated = (System.EventHandler<GetHuntGroupsSupervisorCompletedEventArgs>)System.Delegate.Remove(expected, value);
                    current = System.Threading.Interlocked.CompareExchange(ref this.getHuntGroupsSupervisorCompleted, updated, expected);
                }
                while (((object)current != (object)expected));
            }
        }

        public event System.EventHandler<CreateHuntGroupSupervisorCompletedEventArgs> CreateHuntGroupSupervisorCompleted {
            add {
                System.EventHandler<CreateHuntGroupSupervisorCompletedEventArgs> current = this.createHuntGroupSupervisorCompleted;
                System.EventHandler<CreateHuntGroupSupervisorCompletedEventArgs> expected;
                do {
                    expected = current;
                    System.EventHandler<CreateHuntGroupSupervisorCompletedEventArgs> updated = (System.EventHandler<CreateHuntGroupSupervisorCompletedEventArgs>)System.Delegate.Combine(expected, value);
                    current = System.Threading.Interlocked.CompareExchange(ref this.createHuntGroupSupervisorCompleted, updated, expected);
                }
                while (((object)current != (object)expected));
            }
            // A failed pass of this remove loop writes nothing, so a thread that retries several
            // times still takes out exactly one occurrence of value.
            remove {
                System.EventHandler<CreateHuntGroupSupervisorCompletedEventArgs> current = this.createHuntGroupSupervisorCompleted;
                System.EventHandler<CreateHuntGroupSupervisorCompletedEventArgs> expected;
                do {
                    expected = current;
                    System.EventHandler<CreateHuntGroupSupervisorCompletedEventArgs> updated = (System.EventHandler<CreateHuntGroupSupervisorCompletedEventArgs>)System.Delegate.Remove(expected, value);
                    current = System.Threading.Interlocked.CompareExchange(ref this.createHuntGroupSupervisorCompleted, updated, expected);
                }
                while (((object)current != (object)expected));
            }
        }

        /// <summary>
        /// The loop repeats only when another thread's exchange on this field succeeded in between.
        /// Each retry therefore follows someone else's completed change, and the loop keeps going
        /// only while other threads keep changing deleteHuntGroupSupervisorCompleted.
        /// </summary>
        public event System.EventHandler<DeleteHuntGroupSupervisorCompletedEventArgs> DeleteHuntGroupSupervisorCompleted {
            add {
                System.EventHandler<DeleteHuntGroupSupervisorCompletedEventArgs> current = this.deleteHuntGroupSupervisorCompleted;
                System.EventHandler<DeleteHuntGroupSupervisorCompletedEventArgs> expected;
                do {
                    expected = current;
                    System.EventHandler<DeleteHuntGroupSupervisorCompletedEventArgs> updated = (System.EventHandler<DeleteHuntGroupSupervisorCompletedEventArgs>)System.Delegate.Combine(expected, value);
                    current = System.Threading.Interlocked.CompareExchange(ref this.deleteHuntGroupSupervisorCompleted, updated, expected);
                }
                while (((object)current != (object)expected));
            }
            remove {
                System.EventHandler<DeleteHuntGroupSupervisorCompletedEventArgs> current = this.deleteHuntGroupSupervisorCompleted;
                System.EventHandler<DeleteHuntGroupSupervisorCompletedEventArgs> expected;
                do {
                    expected = current;
                    System.EventHandler<DeleteHuntGroupSupervisorCompletedEventArgs> updated = (System.EventHandler<DeleteHuntGroupSupervisorCompletedEventArgs>)System.Delegate.Remove(expected, value);
                    current = System.Threading.Interlocked.CompareExchange(ref this.deleteHuntGroupSupervisorCompleted, updated, expected);
                }
                while (((object)current != (object)expected));
            }
        }

        /// <summary>
        /// Adding a chain rather than a single handler, such as value = X+Y, appends both in order.
        /// A later -= of X+Y removes them together only while they sit next to each other in that
        /// order: A, X, Y becomes A, but X, A, Y is left unchanged.
        /// </summary>
        public event System.EventHandler<GetHuntGroupsViewCompletedEventArgs> GetHuntGroupsViewCompleted {
            add {
                System.EventHandler<GetHuntGroupsViewCompletedEventArgs> current = this.getHuntGroupsViewCompleted;
                System.EventHandler<GetHuntGroupsViewCompletedEventArgs> expected;
                do {
                    expected = current;
                    System.EventHandler<GetHuntGroupsViewCompletedEventArgs> updated = (System.EventHandler<GetHuntGroupsViewCompletedEventArgs>)System.Delegate.Combine(expected, value);
                    current = System.Threading.Interlocked.CompareExchange(ref this.getHuntGroupsViewCompleted, updated, expected);
                }
                while (((object)current != (object)expected));
            }
            remove {
                System.EventHandler<GetHuntGroupsViewCompletedEventArgs> current = this.getHuntGroupsViewCompleted;
                System.EventHandler<GetHuntGroupsViewCompletedEventArgs> expected;
                do {
                    expected = current;
                    System.EventHandler<GetHuntGroupsViewCompletedEventArgs> updated = (System.EventHandler<GetHuntGroupsViewCompletedEventArgs>)System.Delegate.Remove(expected, value);
                    current = System.Threading.Interlocked.CompareExchange(ref this.getHuntGroupsViewCompleted, updated, expected);
                }
                while (((object)current != (object)expected));
            }
        }

        /// <summary>
        /// A copy of createSupervisorViewCompleted taken just before a -= still contains the
        /// removed handler. That handler can therefore still run from that copy after -= has
        /// returned.
        /// </summary>
        public event System.EventHandler<CreateSupervisorViewCompletedEventArgs> CreateSupervisorViewCompleted {
            add {
                System.EventHandler<CreateSupervisorViewCompletedEventArgs> current = this.createSupervisorViewCompleted;
                System.EventHandler<CreateSupervisorViewCompletedEventArgs> expected;
                do {
                    expected = current;
                    System.EventHandler<CreateSupervisorViewCompletedEventArgs> updated = (System.EventHandler<CreateSupervisorViewCompletedEventArgs>)System.Delegate.Combine(expected, value);
                    current = System.Threading.Interlocked.CompareExchange(ref this.createSupervisorViewCompleted, updated, expected);
                }
                while (((object)current != (object)expected));
            }
            remove {
                System.EventHandler<CreateSupervisorViewCompletedEventArgs> current = this.createSupervisorViewCompleted;
                System.EventHandler<CreateSupervisorViewCompletedEventArgs> expected;
                do {
                    expected = current;
                    System.EventHandler<CreateSupervisorViewCompletedEventArgs> updated = (System.EventHandler<CreateSupervisorViewCompletedEventArgs>)System.Delegate.Remove(expected, value);
                    current = System.Threading.Interlocked.CompareExchange(ref this.createSupervisorViewCompleted, updated, expected);
                }
                while (((object)current != (object)expected));
            }
        }

        /// <summary>
        /// Reading updateSupervisorViewCompleted without Interlocked still yields a whole chain,
        /// since reference reads are atomic. It may just be older than a chain that a concurrent
        /// accessor is about to store.
        /// </summary>
        public event System.EventHandler<UpdateSupervisorViewCompletedEventArgs> UpdateSupervisorViewCompleted {
            add {
                System.EventHandler<UpdateSupervisorViewCompletedEventArgs> current = this.updateSupervisorViewCompleted;
                System.EventHandler<UpdateSupervisorViewCompletedEventArgs> expected;
                do {
                    expected = current;
                    System.EventHandler<UpdateSupervisorViewCompletedEventArgs> updated = (System.EventHandler<UpdateSupervisorViewCompletedEventArgs>)System.Delegate.Combine(expected, value);
                    current = System.Threading.Interlocked.CompareExchange(ref this.updateSupervisorViewCompleted, updated, expected);
                }
                while (((object)current != (object)expected));
            }
            remove {
                System.EventHandler<UpdateSupervisorViewCompletedEventArgs> current = this.updateSupervisorViewCompleted;
                System.EventHandler<UpdateSupervisorViewCompletedEventArgs> expected;
                do {
                    expected = current;
                    System.EventHandler<UpdateSupervisorViewCompletedEventArgs> updated = (System.EventHandler<UpdateSupervisorViewCompletedEventArgs>)System.Delegate.Remove(expected, value);
                    current = System.Threading.Interlocked.CompareExchange(ref this.updateSupervisorViewCompleted, updated, expected);
                }
                while (((object)current != (object)expected));
            }
        }

        /// <summary>
        /// Neither accessor checks value for null. += null and -= null each complete in one pass
        /// without changing which handlers are subscribed, because Combine and Remove return the
        /// existing chain in that case.
        /// </summary>
        public event System.EventHandler<GetSupervisorViewsCompletedEventArgs> GetSupervisorViewsCompleted {
            add {
                System.EventHandler<GetSupervisorViewsCompletedEventArgs> current = this.getSupervisorViewsCompleted;
                System.EventHandler<GetSupervisorViewsCompletedEventArgs> expected;
                do {
                    expected = current;
                    System.EventHandler<GetSupervisorViewsCompletedEventArgs> updated = (System.EventHandler<GetSupervisorViewsCompletedEventArgs>)System.Delegate.Combine(expected, value);
                    current = System.Threading.Interlocked.CompareExchange(ref this.getSupervisorViewsCompleted, updated, expected);
                }
                while (((object)current != (object)expected));
            }
            remove {
                System.EventHandler<GetSupervisorViewsCompletedEventArgs> current = this.getSupervisorViewsCompleted;
                System.EventHandler<GetSupervisorViewsCompletedEventArgs> expected;
                do {
                    expected = current;
                    System.EventHandler<GetSupervisorViewsCompletedEventArgs> updated = (System.EventHandler<GetSupervisorViewsCompletedEventArgs>)System.Delegate.Remove(expected, value);
                    current = System.Threading.Interlocked.CompareExchange(ref this.getSupervisorViewsCompleted, updated, expected);
                }
                while (((object)current != (object)expected));
            }
        }

        /// <summary>
        /// The exit test uses the identity of the whole chain, not its contents. If other threads
        /// add and then remove a handler, leaving the same handlers in a new chain object, this
        /// accessor still retries.
        /// </summary>
        public event System.EventHandler<GetSupervisorViewSettingsCompletedEventArgs> GetSupervisorViewSettingsCompleted {
            add {
                System.EventHandler<GetSupervisorViewSettingsCompletedEventArgs> current = this.getSupervisorViewSettingsCompleted;
                System.EventHandler<GetSupervisorViewSettingsCompletedEventArgs> expected;
                do {
                    expected = current;
                    System.EventHandler<GetSupervisorViewSettingsCompletedEventArgs> updated = (System.EventHandler<GetSupervisorViewSettingsCompletedEventArgs>)System.Delegate.Combine(expected, value);
                    current = System.Threading.Interlocked.CompareExchange(ref this.getSupervisorViewSettingsCompleted, updated, expected);
                }
                while (((object)current != (object)expected));
            }
            remove {
                System.EventHandler<GetSupervisorViewSettingsCompletedEventArgs> current = this.getSupervisorViewSettingsCompleted;
                System.EventHandler<GetSupervisorViewSettingsCompletedEventArgs> expected;
                do {
                    expected = current;
                    System.EventHandler<GetSupervisorViewSettingsCompletedEventArgs> updated = (System.EventHandler<GetSupervisorViewSettingsCompletedEventArgs>)System.Delegate.Remove(expected, value);
                    current = System.Threading.Interlocked.CompareExchange(ref this.getSupervisorViewSettingsCompleted, updated, expected);
                }
                while (((object)current != (object)expected));
            }
        }

        /// <summary>
        /// The event's delegate type appears in the field, in every local declaration and in every
        /// cast of both accessors. A mismatch between the field type and the casts does not
        /// compile, which keeps all these uses in step.
        /// </summary>
        public event System.EventHandler<UpdateSupervisorViewSettingsCompletedEventArgs> UpdateSupervisorViewSettingsCompleted {
            add {
                System.EventHandler<UpdateSupervisorViewSettingsCompletedEventArgs> current = this.updateSupervisorViewSettingsCompleted;
                System.EventHandler<UpdateSupervisorViewSettingsCompletedEventArgs> expected;
                do {
                    expected = current;
                    System.EventHandler<UpdateSupervisorViewSettingsCompletedEventArgs> updated = (System.EventHandler<UpdateSupervisorViewSettingsCompletedEventArgs>)System.Delegate.Combine(expected, value);
                    current = System.Threading.Interlocked.CompareExchange(ref this.updateSupervisorViewSettingsCompleted, updated, expected);
                }
                while (((object)current != (object)expected));
            }
            remove {
                System.EventHandler<UpdateSupervisorViewSettingsCompletedEventArgs> current = this.updateSupervisorViewSettingsCompleted;
                System.EventHandler<UpdateSupervisorViewSettingsCompletedEventArgs> expected;
                do {
                    expected = current;
                    System.EventHandler<UpdateSupervisorViewSettingsCompletedEventArgs> updated = (System.EventHandler<UpdateSupervisorViewSettingsCompletedEventArgs>)System.Delegate.Remove(expected, value);
                    current = System.Threading.Interlocked.CompareExchange(ref this.updateSupervisorViewSettingsCompleted, updated, expected);
                }
                while (((object)current != (object)expected));
            }
        }

        /// <summary>
        /// Between the read of createHuntGroupViewCompleted and the exchange, other threads may add
        /// and remove freely. This accessor's change is stored only onto the exact chain it read,
        /// never onto one that changed in between.
        /// </summary>
        public event System.EventHandler<CreateHuntGroupViewCompletedEventArgs> CreateHuntGroupViewCompleted {
            add {
                System.EventHandler<CreateHuntGroupViewCompletedEventArgs> current = this.createHuntGroupViewCompleted;
                System.EventHandler<CreateHuntGroupViewCompletedEventArgs> expected;
                do {
                    expected = current;
                    System.EventHandler<CreateHuntGroupViewCompletedEventArgs> updated = (System.EventHandler<CreateHuntGroupViewCompletedEventArgs>)System.Delegate.Combine(expected, value);
                    current = System.Threading.Interlocked.CompareExchange(ref this.createHuntGroupViewCompleted, updated, expected);
                }
                while (((object)current != (object)expected));
            }
            remove {
                System.EventHandler<CreateHuntGroupViewCompletedEventArgs> current = this.createHuntGroupViewCompleted;
                System.EventHandler<CreateHuntGroupViewCompletedEventArgs> expected;
                do {
                    expected = current;
                    System.EventHandler<CreateHuntGroupViewCompletedEventArgs> updated = (System.EventHandler<CreateHuntGroupViewCompletedEventArgs>)System.Delegate.Remove(expected, value);
                    current = System.Threading.Interlocked.CompareExchange(ref this.createHuntGroupViewCompleted, updated, expected);
                }
                while (((object)current != (object)expected));
            }
        }

        /// <summary>
        /// Uncontended example: the field is null and handler H is added. current and expected are
        /// null, and Combine gives H. The exchange finds null, stores H and returns null, which
        /// equals expected, so the loop ends after one pass.
        /// </summary>
        public event System.EventHandler<UpdateHuntGroupViewCompletedEventArgs> UpdateHuntGroupViewCompleted {
            add {
                System.EventHandler<UpdateHuntGroupViewCompletedEventArgs> current = this.updateHuntGroupViewCompleted;
                System.EventHandler<UpdateHuntGroupViewCompletedEventArgs> expected;
                do {
                    expected = current;
                    System.EventHandler<UpdateHuntGroupViewCompletedEventArgs> updated = (System.EventHandler<UpdateHuntGroupViewCompletedEventArgs>)System.Delegate.Combine(expected, value);
                    current = System.Threading.Interlocked.CompareExchange(ref this.updateHuntGroupViewCompleted, updated, expected);
                }
                while (((object)current != (object)expected));
            }
            // Uncontended example: the field holds H and -= H runs. Remove gives null, and the
            // exchange finds H, stores null and returns H, which equals expected. The event is
            // back to no subscribers after one pass.
            remove {
                System.EventHandler<UpdateHuntGroupViewCompletedEventArgs> current = this.updateHuntGroupViewCompleted;
                System.EventHandler<UpdateHuntGroupViewCompletedEventArgs> expected;
                do {
                    expected = current;
                    System.EventHandler<UpdateHuntGroupViewCompletedEventArgs> updated = (System.EventHandler<UpdateHuntGroupViewCompletedEventArgs>)System.Delegate.Remove(expected, value);
                    current = System.Threading.Interlocked.CompareExchange(ref this.updateHuntGroupViewCompleted, updated, expected);
                }
                while (((object)current != (object)expected));
            }
        }

        /// <summary>
        /// With A, B, C subscribed, suppose -= B races += D. Either order of the two exchanges ends
        /// with A, C, D; only which thread retries differs.
        /// </summary>
        public event System.EventHandler<DeleteHuntGroupViewCompletedEventArgs> DeleteHuntGroupViewCompleted {
            add {
                System.EventHandler<DeleteHuntGroupViewCompletedEventArgs> current = this.deleteHuntGroupViewCompleted;
                System.EventHandler<DeleteHuntGroupViewCompletedEventArgs> expected;
                do {
                    expected = current;
                    System.EventHandler<DeleteHuntGroupViewCompletedEventArgs> updated = (System.EventHandler<DeleteHuntGroupViewCompletedEventArgs>)System.Delegate.Combine(expected, value);
                    current = System.Threading.Interlocked.CompareExchange(ref this.deleteHuntGroupViewCompleted, updated, expected);
                }
                while (((object)current != (object)expected));
            }
            remove {
                System.EventHandler<DeleteHuntGroupViewCompletedEventArgs> current = this.deleteHuntGroupViewCompleted;
                System.EventHandler<DeleteHuntGroupViewCompletedEventArgs> expected;
                do {
                    expected = current;
                    System.EventHandler<DeleteHuntGroupViewCompletedEventArgs> updated = (System.EventHandler<DeleteHuntGroupViewCompletedEventArgs>)System.Delegate.Remove(expected, value);
                    current = System.Threading.Interlocked.CompareExchange(ref this.deleteHuntGroupViewCompleted, updated, expected);
                }
                while (((object)current != (object)expected));
            }
        }

        /// <summary>
        /// Once added, a handler stays in getStatLookupViewCompleted until it is removed with -=.
        /// Nothing in these accessors clears the field on its own.
        /// </summary>
        public event System.EventHandler<GetStatLookupViewCompletedEventArgs> GetStatLookupViewCompleted {
            add {
                System.EventHandler<GetStatLookupViewCompletedEventArgs> current = this.getStatLookupViewCompleted;
                System.EventHandler<GetStatLookupViewCompletedEventArgs> expected;
                do {
                    expected = current;
                    System.EventHandler<GetStatLookupViewCompletedEventArgs> updated = (System.EventHandler<GetStatLookupViewCompletedEventArgs>)System.Delegate.Combine(expected, value);
                    current = System.Threading.Interlocked.CompareExchange(ref this.getStatLookupViewCompleted, updated, expected);
                }
                while (((object)current != (object)expected));
            }
            remove {
                System.EventHandler<GetStatLookupViewCompletedEventArgs> current = this.getStatLookupViewCompleted;
                System.EventHandler<GetStatLookupViewCompletedEventArgs> expected;
                do {
                    expected = current;
                    System.EventHandler<GetStatLookupViewCompletedEventArgs> updated = (System.EventHandler<GetStatLookupViewCompletedEventArgs>)System.Delegate.Remove(expected, value);
                    current = System.Threading.Interlocked.CompareExchange(ref this.getStatLookupViewCompleted, updated, expected);
                }
                while (((object)current != (object)expected));
            }
        }

        /// <summary>
        /// Each failed pass allocates a chain that is then thrown away. Heavy concurrent
        /// subscribing therefore costs extra allocations but does not lose entries.
        /// </summary>
        public event System.EventHandler<CreateStatLookupViewCompletedEventArgs> CreateStatLookupViewCompleted {
            add {
                System.EventHandler<CreateStatLookupViewCompletedEventArgs> current = this.createStatLookupViewCompleted;
                System.EventHandler<CreateStatLookupViewCompletedEventArgs> expected;
                do {
                    expected = current;
                    System.EventHandler<CreateStatLookupViewCompletedEventArgs> updated = (System.EventHandler<CreateStatLookupViewCompletedEventArgs>)System.Delegate.Combine(expected, value);
                    current = System.Threading.Interlocked.CompareExchange(ref this.createStatLookupViewCompleted, updated, expected);
                }
                while (((object)current != (object)expected));
            }
            remove {
                System.EventHandler<CreateStatLookupViewCompletedEventArgs> current = this.createStatLookupViewCompleted;
                System.EventHandler<CreateStatLookupViewCompletedEventArgs> expected;
                do {
                    expected = current;
                    System.EventHandler<CreateStatLookupViewCompletedEventArgs> updated = (System.EventHandler<CreateStatLookupViewCompletedEventArgs>)System.Delegate.Remove(expected, value);
                    current = System.Threading.Interlocked.CompareExchange(ref this.createStatLookupViewCompleted, updated, expected);
                }
                while (((object)current != (object)expected));
            }
        }

        /// <summary>
        /// Changes are atomic per event only. If one thread subscribes to both
        /// UpdateStatLookupViewCompleted and CreateStatLookupViewCompleted, another thread can
        /// observe the moment when just one of them is subscribed.
        /// </summary>
        public event System.EventHandler<UpdateStatLookupViewCompletedEventArgs> UpdateStatLookupViewCompleted {
            add {
                System.EventHandler<UpdateStatLookupViewCompletedEventArgs> current = this.updateStatLookupViewCompleted;
                System.EventHandler<UpdateStatLookupViewCompletedEventArgs> expected;
                do {
                    expected = current;
                    System.EventHandler<UpdateStatLookupViewCompletedEventArgs> updated = (System.EventHandler<UpdateStatLookupViewCompletedEventArgs>)System.Delegate.Combine(expected, value);
                    current = System.Threading.Interlocked.CompareExchange(ref this.updateStatLookupViewCompleted, updated, expected);
                }
                while (((object)current != (object)expected));
            }
            remove {
                System.EventHandler<UpdateStatLookupViewCompletedEventArgs> current = this.updateStatLookupViewCompleted;
                System.EventHandler<UpdateStatLookupViewCompletedEventArgs> expected;
                do {
                    expected = current;
                    System.EventHandler<UpdateStatLookupViewCompletedEventArgs> updated = (System.EventHandler<UpdateStatLookupViewCompletedEventArgs>)System.Delegate.Remove(expected, value);
                    current = System.Threading.Interlocked.CompareExchange(ref this.updateStatLookupViewCompleted, updated, expected);
                }
                while (((object)current != (object)expected));
            }
        }

        /// <summary>
        /// Same add and remove loops as every other event here, so the worked examples above apply
        /// unchanged to deleteStatLookupViewCompleted.
        /// </summary>
        public event System.EventHandler<DeleteStatLookupViewCompletedEventArgs> DeleteStatLookupViewCompleted {
            add {
                System.EventHandler<DeleteStatLookupViewCompletedEventArgs> current = this.deleteStatLookupViewCompleted;
                System.EventHandler<DeleteStatLookupViewCompletedEventArgs> expected;
                do {
                    expected = current;
                    // Example: the field holds A+B and value is C. Combine returns A+B+C and
                    // leaves the A+B object untouched for any reader still holding it.
                    System.EventHandler<DeleteStatLookupViewCompletedEventArgs> updated = (System.EventHandler<DeleteStatLookupViewCompletedEventArgs>)System.Delegate.Combine(expected, value);
                    current = System.Threading.Interlocked.CompareExchange(ref this.deleteStatLookupViewCompleted, updated, expected);
                }
                while (((object)current != (object)expected));
            }
            remove {
                System.EventHandler<DeleteStatLookupViewCompletedEventArgs> current = this.deleteStatLookupViewCompleted;
                System.EventHandler<DeleteStatLookupViewCompletedEventArgs> expected;
                do {
                    expected = current;
                    // If value appears nowhere in the chain, updated is the very reference held in
                    // expected. A successful exchange then leaves the field's identity unchanged,
                    // so no concurrent accessor on this event is forced to retry.
                    System.EventHandler<DeleteStatLookupViewCompletedEventArgs> updated = (System.EventHandler<DeleteStatLookupViewCompletedEventArgs>)System.Delegate.Remove(expected, value);
                    // The result is stored only if no other thread changed the field since
                    // expected was taken; otherwise the loop repeats.
                    current = System.Threading.Interlocked.CompareExchange(ref this.deleteStatLookupViewCompleted, updated, expected);
                }
                while (((object)current != (object)expected));
            }
        }
    }
}
