/*
 * Lets callers subscribe to and unsubscribe from twenty-two completion events on the
 * ReportingService2005SoapClient, each carrying its own event-args type. Each event stores its
 * subscribers in one backing delegate field and updates it without a lock. The add and remove
 * accessors all follow one loop: take a snapshot of the field, build a new combined or reduced
 * delegate from it, and publish that with Interlocked.CompareExchange only if the field still
 * holds the snapshot. If another thread changed the field in between, the loop retries from the
 * value that thread wrote, so concurrent subscriptions are not lost.
 */
namespace C1.Win.ImportServices.ReportingService4 {
    public partial class ReportingService2005SoapClient : System.ServiceModel.ClientBase<ReportingService2005Soap>, ReportingService2005Soap {

        /// <summary>
        /// Custom accessors replace the default field-like event so every update to the subscriber
        /// list is one compare-and-swap on the backing field. Delegates are immutable, so each
        /// change builds a new delegate and swaps it in.
        /// </summary>
        public event System.EventHandler<GetReportHistoryLimitCompletedEventArgs> GetReportHistoryLimitCompleted {
            add {
                // Read the field once before the loop. Later passes take their snapshot from the
                // value CompareExchange returns instead of reading the field again.
                System.EventHandler<GetReportHistoryLimitCompletedEventArgs> c = this.getReportHistoryLimitCompletedHandler;
                System.EventHandler<GetReportHistoryLimitCompletedEventArgs> p;
                // Worked case: the field holds A, and threads add B and C at once. Both read A.
                // One swaps in A+B and exits. The other's swap fails, returns A+B, so it retries
                // and publishes A+B+C.
                do {
                    p = c;
                    // Delegate.Combine returns value itself when p is null (first subscriber) and
                    // returns p unchanged when value is null. A null subscription therefore
                    // rewrites the same reference and changes nothing.
                    System.EventHandler<GetReportHistoryLimitCompletedEventArgs> d = ((System.EventHandler<GetReportHistoryLimitCompletedEventArgs>)(System.Delegate.Combine(p, value)));
                    // CompareExchange writes d only if the field still references p, and it always
                    // returns the field's prior content. A return equal to p means the write
                    // happened.
                    c = System.Threading.Interlocked.CompareExchange(ref this.getReportHistoryLimitCompletedHandler, d, p);
                } while ((object)c != (object)p);
            }
            // The remove accessor mirrors add, using Delegate.Remove instead of Combine inside the
            // same retry loop.
            remove {
                System.EventHandler<GetReportHistoryLimitCompletedEventArgs> c = this.getReportHistoryLimitCompletedHandler;
                System.EventHandler<GetReportHistoryLimitCompletedEventArgs> p;
                do {
                    p = c;
                    // Delegate.Remove drops the last occurrence of value's invocation list. It
                    // returns p unchanged if value is not subscribed or is null, and returns null
                    // once the final handler is gone.
                    System.EventHandler<GetReportHistoryLimitCompletedEventArgs> d = ((System.EventHandler<GetReportHistoryLimitCompletedEventArgs>)(System.Delegate.Remove(p, value)));
                    // When nothing was removed, d is the same reference as p, so the swap succeeds
                    // trivially and the loop ends after one pass.
                    c = System.Threading.Interlocked.CompareExchange(ref this.getReportHistoryLimitCompletedHandler, d, p);
                } while ((object)c != (object)p);
            }
        }

        /// <summary>
        /// Same lock-free pattern for ListReportHistoryCompleted. Subscribers run in the order they
        /// were added, because Combine appends value after p's invocation list.
        /// </summary>
        public event System.EventHandler<ListReportHistoryCompletedEventArgs> ListReportHistoryCompleted {
            add {
                // Snapshot of the current subscriber list. It may be null when no one has
                // subscribed yet.
                System.EventHandler<ListReportHistoryCompletedEventArgs> c = this.listReportHistoryCompletedHandler;
                System.EventHandler<ListReportHistoryCompletedEventArgs> p;
                do {
                    p = c;
                    // The cast is required because Delegate.Combine is typed to return
                    // System.Delegate, while the backing field is the strongly typed EventHandler.
                    System.EventHandler<ListReportHistoryCompletedEventArgs> d = ((System.EventHandler<ListReportHistoryCompletedEventArgs>)(System.Delegate.Combine(p, value)));
                    c = System.Threading.Interlocked.CompareExchange(ref this.listReportHistoryCompletedHandler, d, p);
                } while ((object)c != (object)p);
            }
            // Removing a handler that was added twice takes away only one copy; a second remove is
            // needed to drop the other.
            remove {
                System.EventHandler<ListReportHistoryCompletedEventArgs> c = this.listReportHistoryCompletedHandler;
                System.EventHandler<ListReportHistoryCompletedEventArgs> p;
                do {
                    p = c;
                    // If the handler to remove was added as part of a multicast delegate, Remove
                    // only matches that exact contiguous sequence, searching from the end of p's
                    // list.
                    System.EventHandler<ListReportHistoryCompletedEventArgs> d = ((System.EventHandler<ListReportHistoryCompletedEventArgs>)(System.Delegate.Remove(p, value)));
                    // Swap in the reduced list only if no other add or remove happened since p was
                    // read; otherwise retry against the newer list.
                    c = System.Threading.Interlocked.CompareExchange(ref this.listReportHistoryCompletedHandler, d, p);
                } while ((object)c != (object)p);
            }
        }

        /// <summary>
        /// Same retry logic as the other events; this one names its working variable x rather than
        /// c.
        /// </summary>
        public event System.EventHandler<DeleteReportHistorySnapshotCompletedEventArgs> DeleteReportHistorySnapshotCompleted {
            add {
                // x always holds the latest observed field value: first from this read, then from
                // each CompareExchange return.
                System.EventHandler<DeleteReportHistorySnapshotCompletedEventArgs> x = this.deleteReportHistorySnapshotCompletedHandler;
                System.EventHandler<DeleteReportHistorySnapshotCompletedEventArgs> p;
                do {
                    p = x;
                    System.EventHandler<DeleteReportHistorySnapshotCompletedEventArgs> d = ((System.EventHandler<DeleteReportHistorySnapshotCompletedEventArgs>)(System.Delegate.Combine(p, value)));
                    // A failed swap leaves the field untouched, so a losing thread never
                    // overwrites a list another thread has published.
                    x = System.Threading.Interlocked.CompareExchange(ref this.deleteReportHistorySnapshotCompletedHandler, d, p);
                } while ((object)x != (object)p);
            }
            remove {
                System.EventHandler<DeleteReportHistorySnapshotCompletedEventArgs> x = this.deleteReportHistorySnapshotCompletedHandler;
                System.EventHandler<DeleteReportHistorySnapshotCompletedEventArgs> p;
                do {
                    p = x;
                    System.EventHandler<DeleteReportHistorySnapshotCompletedEventArgs> d = ((System.EventHandler<DeleteReportHistorySnapshotCompletedEventArgs>)(System.Delegate.Remove(p, value)));
                    x = System.Threading.Interlocked.CompareExchange(ref this.deleteReportHistorySnapshotCompletedHandler, d, p);
                } while ((object)x != (object)p);
            }
        }

        /// <summary>
        /// FindItemsCompleted uses the identical add/remove loop, so the same rules on null,
        /// duplicates and ordering apply.
        /// </summary>
        public event System.EventHandler<FindItemsCompletedEventArgs> FindItemsCompleted {
            add {
                System.EventHandler<FindItemsCompletedEventArgs> c = this.findItemsCompletedHandler;
                System.EventHandler<FindItemsCompletedEventArgs> p;
                do {
                    p = c;
                    // Combine builds a fresh delegate. p itself is never mutated, so any code
                    // already holding p keeps a consistent list.
                    System.EventHandler<FindItemsCompletedEventArgs> d = ((System.EventHandler<FindItemsCompletedEventArgs>)(System.Delegate.Combine(p, value)));
                    // The loop condition casts both sides to object to force reference comparison,
                    // which is exactly what CompareExchange uses. The overloaded delegate ==
                    // compares invocation lists instead and could end the loop on an equal but
                    // different instance.
                    c = System.Threading.Interlocked.CompareExchange(ref this.findItemsCompletedHandler, d, p);
                } while ((object)c != (object)p);
            }
            remove {
                System.EventHandler<FindItemsCompletedEventArgs> c = this.findItemsCompletedHandler;
                System.EventHandler<FindItemsCompletedEventArgs> p;
                do {
                    p = c;
                    // On an empty event (p null), Remove returns null, the field stays null and
                    // the loop ends at once.
                    System.EventHandler<FindItemsCompletedEventArgs> d = ((System.EventHandler<FindItemsCompletedEventArgs>)(System.Delegate.Remove(p, value)));
                    c = System.Threading.Interlocked.CompareExchange(ref this.findItemsCompletedHandler, d, p);
                } while ((object)c != (object)p);
            }
        }
        
        /// <summary>
        /// CreateScheduleCompleted subscription; every add is retried until it is published against
        /// the latest list.
        /// </summary>
        public event System.EventHandler<CreateScheduleCompletedEventArgs> CreateScheduleCompleted {
            add {
                System.EventHandler<CreateScheduleCompletedEventArgs> c = this.createScheduleCompletedHandler;
                System.EventHandler<CreateScheduleCompletedEventArgs> p;
                do {
                    p = c;
                    // Adding the same handler twice yields two entries, so it will be invoked
                    // twice per raise.
                    System.EventHandler<CreateScheduleCompletedEventArgs> d = ((System.EventHandler<CreateScheduleCompletedEventArgs>)(System.Delegate.Combine(p, value)));
                    // Under heavy contention the loop can spin several times, but each failed pass
                    // means another thread's update succeeded, so overall progress is assured.
                    c = System.Threading.Interlocked.CompareExchange(ref this.createScheduleCompletedHandler, d, p);
                } while ((object)c != (object)p);
            }
            remove {
                System.EventHandler<CreateScheduleCompletedEventArgs> c = this.createScheduleCompletedHandler;
                System.EventHandler<CreateScheduleCompletedEventArgs> p;
                do {
                    p = c;
                    // Equal delegates (same target and method) are matched, not only the identical
                    // instance passed to add.
                    System.EventHandler<CreateScheduleCompletedEventArgs> d = ((System.EventHandler<CreateScheduleCompletedEventArgs>)(System.Delegate.Remove(p, value)));
                    c = System.Threading.Interlocked.CompareExchange(ref this.createScheduleCompletedHandler, d, p);
                } while ((object)c != (object)p);
            }
        }
        
        /// <summary>
        /// DeleteScheduleCompleted follows the same compare-and-swap pattern.
        /// </summary>
        public event System.EventHandler<DeleteScheduleCompletedEventArgs> DeleteScheduleCompleted {
            add {
                System.EventHandler<DeleteScheduleCompletedEventArgs> c = this.deleteScheduleCompletedHandler;
                System.EventHandler<DeleteScheduleCompletedEventArgs> p;
                do {
                    p = c;
                    // The new list d depends only on the snapshot p, which is why it must be
                    // rebuilt on every retry rather than computed once.
                    System.EventHandler<DeleteScheduleCompletedEventArgs> d = ((System.EventHandler<DeleteScheduleCompletedEventArgs>)(System.Delegate.Combine(p, value)));
                    c = System.Threading.Interlocked.CompareExchange(ref this.deleteScheduleCompletedHandler, d, p);
                } while ((object)c != (object)p);
            }
            remove {
                System.EventHandler<DeleteScheduleCompletedEventArgs> c = this.deleteScheduleCompletedHandler;
                System.EventHandler<DeleteScheduleCompletedEventArgs> p;
                do {
                    p = c;
                    // Removing from a two-handler list A+B with value B yields A; removing A
                    // afterwards yields null.
                    System.EventHandler<DeleteScheduleCompletedEventArgs> d = ((System.EventHandler<DeleteScheduleCompletedEventArgs>)(System.Delegate.Remove(p, value)));
                    c = System.Threading.Interlocked.CompareExchange(ref this.deleteScheduleCompletedHandler, d, p);
                } while ((object)c != (object)p);
            }
        }
        
        /// <summary>
        /// SetSchedulePropertiesCompleted; the accessors take no lock, so subscribing from several
        /// threads does not block.
        /// </summary>
        public event System.EventHandler<SetSchedulePropertiesCompletedEventArgs> SetSchedulePropertiesCompleted {
            add {
                System.EventHandler<SetSchedulePropertiesCompletedEventArgs> c = this.setSchedulePropertiesCompletedHandler;
                System.EventHandler<SetSchedulePropertiesCompletedEventArgs> p;
                do {
                    p = c;
                    // Combining onto a list of n handlers produces a new invocation list of n plus
                    // the length of value's list.
                    System.EventHandler<SetSchedulePropertiesCompletedEventArgs> d = ((System.EventHandler<SetSchedulePropertiesCompletedEventArgs>)(System.Delegate.Combine(p, value)));
                    c = System.Threading.Interlocked.CompareExchange(ref this.setSchedulePropertiesCompletedHandler, d, p);
                } while ((object)c != (object)p);
            }
            remove {
                System.EventHandler<SetSchedulePropertiesCompletedEventArgs> c = this.setSchedulePropertiesCompletedHandler;
                System.EventHandler<SetSchedulePropertiesCompletedEventArgs> p;
                do {
                    p = c;
                    // If another thread added a handler while this one was removing, the retry
                    // removes from the list that includes the new handler, so neither change is
                    // lost.
                    System.EventHandler<SetSchedulePropertiesCompletedEventArgs> d = ((System.EventHandler<SetSchedulePropertiesCompletedEventArgs>)(System.Delegate.Remove(p, value)));
                    c = System.Threading.Interlocked.CompareExchange(ref this.setSchedulePropertiesCompletedHandler, d, p);
                } while ((object)c != (object)p);
            }
        }
        
        /// <summary>
        /// GetSchedulePropertiesCompleted backed by its own field; updates to one event never touch
        /// another event's list.
        /// </summary>
        public event System.EventHandler<GetSchedulePropertiesCompletedEventArgs> GetSchedulePropertiesCompleted {
            add {
                System.EventHandler<GetSchedulePropertiesCompletedEventArgs> c = this.getSchedulePropertiesCompletedHandler;
                System.EventHandler<GetSchedulePropertiesCompletedEventArgs> p;
                do {
                    p = c;
                    // The result is cast back to the event's handler type; Combine would throw
                    // only for mismatched delegate types, which the typed value rules out here.
                    System.EventHandler<GetSchedulePropertiesCompletedEventArgs> d = ((System.EventHandler<GetSchedulePropertiesCompletedEventArgs>)(System.Delegate.Combine(p, value)));
                    c = System.Threading.Interlocked.CompareExchange(ref this.getSchedulePropertiesCompletedHandler, d, p);
                } while ((object)c != (object)p);
            }
            remove {
                System.EventHandler<GetSchedulePropertiesCompletedEventArgs> c = this.getSchedulePropertiesCompletedHandler;
                System.EventHandler<GetSchedulePropertiesCompletedEventArgs> p;
                do {
                    p = c;
                    // Remove with a value never subscribed returns p, so the field is rewritten
                    // with the same reference.
                    System.EventHandler<GetSchedulePropertiesCompletedEventArgs> d = ((System.EventHandler<GetSchedulePropertiesCompletedEventArgs>)(System.Delegate.Remove(p, value)));
                    c = System.Threading.Interlocked.CompareExchange(ref this.getSchedulePropertiesCompletedHandler, d, p);
                } while ((object)c != (object)p);
            }
        }
        
        /// <summary>
        /// ListScheduledReportsCompleted subscription uses the same lock-free add and remove.
        /// </summary>
        public event System.EventHandler<ListScheduledReportsCompletedEventArgs> ListScheduledReportsCompleted {
            add {
                System.EventHandler<ListScheduledReportsCompletedEventArgs> c = this.listScheduledReportsCompletedHandler;
                System.EventHandler<ListScheduledReportsCompletedEventArgs> p;
                do {
                    p = c;
                    // Worked case: an empty field plus handler H gives d == H, and the swap from
                    // null to H completes the first subscription.
                    System.EventHandler<ListScheduledReportsCompletedEventArgs> d = ((System.EventHandler<ListScheduledReportsCompletedEventArgs>)(System.Delegate.Combine(p, value)));
                    c = System.Threading.Interlocked.CompareExchange(ref this.listScheduledReportsCompletedHandler, d, p);
                } while ((object)c != (object)p);
            }
            remove {
                System.EventHandler<ListScheduledReportsCompletedEventArgs> c = this.listScheduledReportsCompletedHandler;
                System.EventHandler<ListScheduledReportsCompletedEventArgs> p;
                do {
                    p = c;
                    // Remove never throws when value is absent; the call is simply a no-op.
                    System.EventHandler<ListScheduledReportsCompletedEventArgs> d = ((System.EventHandler<ListScheduledReportsCompletedEventArgs>)(System.Delegate.Remove(p, value)));
                    c = System.Threading.Interlocked.CompareExchange(ref this.listScheduledReportsCompletedHandler, d, p);
                } while ((object)c != (object)p);
            }
        }
        
        /// <summary>
        /// ListSchedulesCompleted; same snapshot, rebuild and swap sequence as every other event
        /// here.
        /// </summary>
        public event System.EventHandler<ListSchedulesCompletedEventArgs> ListSchedulesCompleted {
            add {
                System.EventHandler<ListSchedulesCompletedEventArgs> c = this.listSchedulesCompletedHandler;
                System.EventHandler<ListSchedulesCompletedEventArgs> p;
                do {
                    p = c;
                    // d is computed outside any lock, so building it may race with other threads;
                    // only the following swap decides whether it is kept.
                    System.EventHandler<ListSchedulesCompletedEventArgs> d = ((System.EventHandler<ListSchedulesCompletedEventArgs>)(System.Delegate.Combine(p, value)));
                    c = System.Threading.Interlocked.CompareExchange(ref this.listSchedulesCompletedHandler, d, p);
                } while ((object)c != (object)p);
            }
            remove {
                System.EventHandler<ListSchedulesCompletedEventArgs> c = this.listSchedulesCompletedHandler;
                System.EventHandler<ListSchedulesCompletedEventArgs> p;
                do {
                    p = c;
                    // A null result is published when the last handler leaves, returning the event
                    // to its unsubscribed state.
                    System.EventHandler<ListSchedulesCompletedEventArgs> d = ((System.EventHandler<ListSchedulesCompletedEventArgs>)(System.Delegate.Remove(p, value)));
                    c = System.Threading.Interlocked.CompareExchange(ref this.listSchedulesCompletedHandler, d, p);
                } while ((object)c != (object)p);
            }
        }
        
        /// <summary>
        /// PauseScheduleCompleted subscription list, maintained by compare-and-swap.
        /// </summary>
        public event System.EventHandler<PauseScheduleCompletedEventArgs> PauseScheduleCompleted {
            add {
                System.EventHandler<PauseScheduleCompletedEventArgs> c = this.pauseScheduleCompletedHandler;
                System.EventHandler<PauseScheduleCompletedEventArgs> p;
                do {
                    p = c;
                    // Handler order is preserved across retries because each pass appends value to
                    // whatever list is current.
                    System.EventHandler<PauseScheduleCompletedEventArgs> d = ((System.EventHandler<PauseScheduleCompletedEventArgs>)(System.Delegate.Combine(p, value)));
                    c = System.Threading.Interlocked.CompareExchange(ref this.pauseScheduleCompletedHandler, d, p);
                } while ((object)c != (object)p);
            }
            remove {
                System.EventHandler<PauseScheduleCompletedEventArgs> c = this.pauseScheduleCompletedHandler;
                System.EventHandler<PauseScheduleCompletedEventArgs> p;
                do {
                    p = c;
                    // The removal is based on p, not on the field directly, so the swap below must
                    // confirm p is still current.
                    System.EventHandler<PauseScheduleCompletedEventArgs> d = ((System.EventHandler<PauseScheduleCompletedEventArgs>)(System.Delegate.Remove(p, value)));
                    c = System.Threading.Interlocked.CompareExchange(ref this.pauseScheduleCompletedHandler, d, p);
                } while ((object)c != (object)p);
            }
        }
        
        /// <summary>
        /// ResumeScheduleCompleted uses the same accessor pattern.
        /// </summary>
        public event System.EventHandler<ResumeScheduleCompletedEventArgs> ResumeScheduleCompleted {
            add {
                System.EventHandler<ResumeScheduleCompletedEventArgs> c = this.resumeScheduleCompletedHandler;
                System.EventHandler<ResumeScheduleCompletedEventArgs> p;
                do {
                    p = c;
                    // If value is itself multicast, all of its handlers are appended in their
                    // existing order.
                    System.EventHandler<ResumeScheduleCompletedEventArgs> d = ((System.EventHandler<ResumeScheduleCompletedEventArgs>)(System.Delegate.Combine(p, value)));
                    c = System.Threading.Interlocked.CompareExchange(ref this.resumeScheduleCompletedHandler, d, p);
                } while ((object)c != (object)p);
            }
            remove {
                System.EventHandler<ResumeScheduleCompletedEventArgs> c = this.resumeScheduleCompletedHandler;
                System.EventHandler<ResumeScheduleCompletedEventArgs> p;
                do {
                    p = c;
                    // When the swap fails, c receives the competing thread's list and the next
                    // pass removes from that list instead.
                    System.EventHandler<ResumeScheduleCompletedEventArgs> d = ((System.EventHandler<ResumeScheduleCompletedEventArgs>)(System.Delegate.Remove(p, value)));
                    c = System.Threading.Interlocked.CompareExchange(ref this.resumeScheduleCompletedHandler, d, p);
                } while ((object)c != (object)p);
            }
        }
        
        /// <summary>
        /// CreateSubscriptionCompleted; add and remove are atomic with respect to each other on
        /// this field.
        /// </summary>
        public event System.EventHandler<CreateSubscriptionCompletedEventArgs> CreateSubscriptionCompleted {
            add {
                System.EventHandler<CreateSubscriptionCompletedEventArgs> c = this.createSubscriptionCompletedHandler;
                System.EventHandler<CreateSubscriptionCompletedEventArgs> p;
                do {
                    p = c;
                    // Combine(p, value) keeps p's handlers first, so earlier subscribers are
                    // invoked before later ones.
                    System.EventHandler<CreateSubscriptionCompletedEventArgs> d = ((System.EventHandler<CreateSubscriptionCompletedEventArgs>)(System.Delegate.Combine(p, value)));
                    c = System.Threading.Interlocked.CompareExchange(ref this.createSubscriptionCompletedHandler, d, p);
                } while ((object)c != (object)p);
            }
            remove {
                System.EventHandler<CreateSubscriptionCompletedEventArgs> c = this.createSubscriptionCompletedHandler;
                System.EventHandler<CreateSubscriptionCompletedEventArgs> p;
                do {
                    p = c;
                    // Only the exact handler list passed in is removed; other subscribers in p are
                    // kept in their original order.
                    System.EventHandler<CreateSubscriptionCompletedEventArgs> d = ((System.EventHandler<CreateSubscriptionCompletedEventArgs>)(System.Delegate.Remove(p, value)));
                    c = System.Threading.Interlocked.CompareExchange(ref this.createSubscriptionCompletedHandler, d, p);
                } while ((object)c != (object)p);
            }
        }
        
        /// <summary>
        /// CreateDataDrivenSubscriptionCompleted subscription, same retry loop.
        /// </summary>
        public event System.EventHandler<CreateDataDrivenSubscriptionCompletedEventArgs> CreateDataDrivenSubscriptionCompleted {
            add {
                System.EventHandler<CreateDataDrivenSubscriptionCompletedEventArgs> c = this.createDataDrivenSubscriptionCompletedHandler;
                System.EventHandler<CreateDataDrivenSubscriptionCompletedEventArgs> p;
                do {
                    p = c;
                    // The loop must recompute d after a failed swap; reusing the old d would drop
                    // handlers another thread added in between.
                    System.EventHandler<CreateDataDrivenSubscriptionCompletedEventArgs> d = ((System.EventHandler<CreateDataDrivenSubscriptionCompletedEventArgs>)(System.Delegate.Combine(p, value)));
                    c = System.Threading.Interlocked.CompareExchange(ref this.createDataDrivenSubscriptionCompletedHandler, d, p);
                } while ((object)c != (object)p);
            }
            remove {
                System.EventHandler<CreateDataDrivenSubscriptionCompletedEventArgs> c = this.createDataDrivenSubscriptionCompletedHandler;
                System.EventHandler<CreateDataDrivenSubscriptionCompletedEventArgs> p;
                do {
                    p = c;
                    // Removing a handler from a list it appears in once shortens the list by
                    // exactly one entry.
                    System.EventHandler<CreateDataDrivenSubscriptionCompletedEventArgs> d = ((System.EventHandler<CreateDataDrivenSubscriptionCompletedEventArgs>)(System.Delegate.Remove(p, value)));
                    c = System.Threading.Interlocked.CompareExchange(ref this.createDataDrivenSubscriptionCompletedHandler, d, p);
                } while ((object)c != (object)p);
            }
        }
        
        /// <summary>
        /// SetSubscriptionPropertiesCompleted; stored in its own field and updated only through
        /// these accessors.
        /// </summary>
        public event System.EventHandler<SetSubscriptionPropertiesCompletedEventArgs> SetSubscriptionPropertiesCompleted {
            add {
                System.EventHandler<SetSubscriptionPropertiesCompletedEventArgs> c = this.setSubscriptionPropertiesCompletedHandler;
                System.EventHandler<SetSubscriptionPropertiesCompletedEventArgs> p;
                do {
                    p = c;
                    // A null value leaves d equal to p, so subscribing null is harmless and ends
                    // after one pass.
                    System.EventHandler<SetSubscriptionPropertiesCompletedEventArgs> d = ((System.EventHandler<SetSubscriptionPropertiesCompletedEventArgs>)(System.Delegate.Combine(p, value)));
                    c = System.Threading.Interlocked.CompareExchange(ref this.setSubscriptionPropertiesCompletedHandler, d, p);
                } while ((object)c != (object)p);
            }
            remove {
                System.EventHandler<SetSubscriptionPropertiesCompletedEventArgs> c = this.setSubscriptionPropertiesCompletedHandler;
                System.EventHandler<SetSubscriptionPropertiesCompletedEventArgs> p;
                do {
                    p = c;
                    // Remove takes the last match: with list A+B+A, removing A gives A+B.
                    System.EventHandler<SetSubscriptionPropertiesCompletedEventArgs> d = ((System.EventHandler<SetSubscriptionPropertiesCompletedEventArgs>)(System.Delegate.Remove(p, value)));
                    c = System.Threading.Interlocked.CompareExchange(ref this.setSubscriptionPropertiesCompletedHandler, d, p);
                } while ((object)c != (object)p);
            }
        }
        
        /// <summary>
        /// SetDataDrivenSubscriptionPropertiesCompleted uses the same compare-and-swap accessors.
        /// </summary>
        public event System.EventHandler<SetDataDrivenSubscriptionPropertiesCompletedEventArgs> SetDataDrivenSubscriptionPropertiesCompleted {
            add {
                System.EventHandler<SetDataDrivenSubscriptionPropertiesCompletedEventArgs> c = this.setDataDrivenSubscriptionPropertiesCompletedHandler;
                System.EventHandler<SetDataDrivenSubscriptionPropertiesCompletedEventArgs> p;
                do {
                    p = c;
                    // Because no lock is held, a handler being added here may or may not be
                    // included in a raise that is happening at the same time.
                    System.EventHandler<SetDataDrivenSubscriptionPropertiesCompletedEventArgs> d = ((System.EventHandler<SetDataDrivenSubscriptionPropertiesCompletedEventArgs>)(System.Delegate.Combine(p, value)));
                    c = System.Threading.Interlocked.CompareExchange(ref this.setDataDrivenSubscriptionPropertiesCompletedHandler, d, p);
                } while ((object)c != (object)p);
            }
            remove {
                System.EventHandler<SetDataDrivenSubscriptionPropertiesCompletedEventArgs> c = this.setDataDrivenSubscriptionPropertiesCompletedHandler;
                System.EventHandler<SetDataDrivenSubscriptionPropertiesCompletedEventArgs> p;
                do {
                    p = c;
                    // As with add, the reduced list is published only if the field still equals
                    // the snapshot p.
                    System.EventHandler<SetDataDrivenSubscriptionPropertiesCompletedEventArgs> d = ((System.EventHandler<SetDataDrivenSubscriptionPropertiesCompletedEventArgs>)(System.Delegate.Remove(p, value)));
                    c = System.Threading.Interlocked.CompareExchange(ref this.setDataDrivenSubscriptionPropertiesCompletedHandler, d, p);
                } while ((object)c != (object)p);
            }
        }
        
        /// <summary>
        /// GetSubscriptionPropertiesCompleted; same rules on null, duplicates and ordering as the
        /// other events.
        /// </summary>
        public event System.EventHandler<GetSubscriptionPropertiesCompletedEventArgs> GetSubscriptionPropertiesCompleted {
            add {
                System.EventHandler<GetSubscriptionPropertiesCompletedEventArgs> c = this.getSubscriptionPropertiesCompletedHandler;
                System.EventHandler<GetSubscriptionPropertiesCompletedEventArgs> p;
                do {
                    p = c;
                    // A successful swap returns p, which ends the loop because the returned value
                    // is identical to the snapshot.
                    System.EventHandler<GetSubscriptionPropertiesCompletedEventArgs> d = ((System.EventHandler<GetSubscriptionPropertiesCompletedEventArgs>)(System.Delegate.Combine(p, value)));
                    c = System.Threading.Interlocked.CompareExchange(ref this.getSubscriptionPropertiesCompletedHandler, d, p);
                } while ((object)c != (object)p);
            }
            remove {
                System.EventHandler<GetSubscriptionPropertiesCompletedEventArgs> c = this.getSubscriptionPropertiesCompletedHandler;
                System.EventHandler<GetSubscriptionPropertiesCompletedEventArgs> p;
                do {
                    p = c;
                    // Removing from a single-handler list returns null, so the field becomes empty
                    // again.
                    System.EventHandler<GetSubscriptionPropertiesCompletedEventArgs> d = ((System.EventHandler<GetSubscriptionPropertiesCompletedEventArgs>)(System.Delegate.Remove(p, value)));
                    c = System.Threading.Interlocked.CompareExchange(ref this.getSubscriptionPropertiesCompletedHandler, d, p);
                } while ((object)c != (object)p);
            }
        }
        
        /// <summary>
        /// Same lock-free logic as the other events; the working variable is named x here.
        /// </summary>
        public event System.EventHandler<GetDataDrivenSubscriptionPropertiesCompletedEventArgs> GetDataDrivenSubscriptionPropertiesCompleted {
            add {
                System.EventHandler<GetDataDrivenSubscriptionPropertiesCompletedEventArgs> x = this.getDataDrivenSubscriptionPropertiesCompletedHandler;
                System.EventHandler<GetDataDrivenSubscriptionPropertiesCompletedEventArgs> p;
                do {
                    p = x;
                    System.EventHandler<GetDataDrivenSubscriptionPropertiesCompletedEventArgs> d = ((System.EventHandler<GetDataDrivenSubscriptionPropertiesCompletedEventArgs>)(System.Delegate.Combine(p, value)));
                    // If the swap fails, x is set to the list another thread wrote, and the next
                    // pass combines onto that list.
                    x = System.Threading.Interlocked.CompareExchange(ref this.getDataDrivenSubscriptionPropertiesCompletedHandler, d, p);
                } while ((object)x != (object)p);
            }
            remove {
                System.EventHandler<GetDataDrivenSubscriptionPropertiesCompletedEventArgs> x = this.getDataDrivenSubscriptionPropertiesCompletedHandler;
                System.EventHandler<GetDataDrivenSubscriptionPropertiesCompletedEventArgs> p;
                do {
                    p = x;
                    // Remove on a null snapshot returns null; the swap writes null over null and
                    // the loop exits.
                    System.EventHandler<GetDataDrivenSubscriptionPropertiesCompletedEventArgs> d = ((System.EventHandler<GetDataDrivenSubscriptionPropertiesCompletedEventArgs>)(System.Delegate.Remove(p, value)));
                    x = System.Threading.Interlocked.CompareExchange(ref this.getDataDrivenSubscriptionPropertiesCompletedHandler, d, p);
                } while ((object)x != (object)p);
            }
        }
        
        /// <summary>
        /// DeleteSubscriptionCompleted subscription, maintained with the same retry loop.
        /// </summary>
        public event System.EventHandler<DeleteSubscriptionCompletedEventArgs> DeleteSubscriptionCompleted {
            add {
                System.EventHandler<DeleteSubscriptionCompletedEventArgs> c = this.deleteSubscriptionCompletedHandler;
                System.EventHandler<DeleteSubscriptionCompletedEventArgs> p;
                do {
                    p = c;
                    // The typed cast keeps the field strongly typed so subscribers receive
                    // DeleteSubscriptionCompletedEventArgs without further casts.
                    System.EventHandler<DeleteSubscriptionCompletedEventArgs> d = ((System.EventHandler<DeleteSubscriptionCompletedEventArgs>)(System.Delegate.Combine(p, value)));
                    c = System.Threading.Interlocked.CompareExchange(ref this.deleteSubscriptionCompletedHandler, d, p);
                } while ((object)c != (object)p);
            }
            remove {
                System.EventHandler<DeleteSubscriptionCompletedEventArgs> c = this.deleteSubscriptionCompletedHandler;
                System.EventHandler<DeleteSubscriptionCompletedEventArgs> p;
                do {
                    p = c;
                    // Unsubscribing twice after a single subscribe is allowed; the second call
                    // finds no match and leaves the list as it was.
                    System.EventHandler<DeleteSubscriptionCompletedEventArgs> d = ((System.EventHandler<DeleteSubscriptionCompletedEventArgs>)(System.Delegate.Remove(p, value)));
                    c = System.Threading.Interlocked.CompareExchange(ref this.deleteSubscriptionCompletedHandler, d, p);
                } while ((object)c != (object)p);
            }
        }
        
        /// <summary>
        /// PrepareQueryCompleted; add and remove follow the snapshot, rebuild and swap pattern.
        /// </summary>
        public event System.EventHandler<PrepareQueryCompletedEventArgs> PrepareQueryCompleted {
            add {
                System.EventHandler<PrepareQueryCompletedEventArgs> c = this.prepareQueryCompletedHandler;
                System.EventHandler<PrepareQueryCompletedEventArgs> p;
                do {
                    p = c;
                    // With existing list A and value B, d becomes A+B; A is left intact, so any
                    // code already holding A keeps calling only A.
                    System.EventHandler<PrepareQueryCompletedEventArgs> d = ((System.EventHandler<PrepareQueryCompletedEventArgs>)(System.Delegate.Combine(p, value)));
                    c = System.Threading.Interlocked.CompareExchange(ref this.prepareQueryCompletedHandler, d, p);
                } while ((object)c != (object)p);
            }
            remove {
                System.EventHandler<PrepareQueryCompletedEventArgs> c = this.prepareQueryCompletedHandler;
                System.EventHandler<PrepareQueryCompletedEventArgs> p;
                do {
                    p = c;
                    // Remove compares by delegate equality, so a handler built from the same
                    // target and method as the subscribed one still removes it.
                    System.EventHandler<PrepareQueryCompletedEventArgs> d = ((System.EventHandler<PrepareQueryCompletedEventArgs>)(System.Delegate.Remove(p, value)));
                    c = System.Threading.Interlocked.CompareExchange(ref this.prepareQueryCompletedHandler, d, p);
                } while ((object)c != (object)p);
            }
        }
        
        /// <summary>
        /// GetExtensionSettingsCompleted, kept in its own backing field and changed only by atomic
        /// swaps.
        /// </summary>
        public event System.EventHandler<GetExtensionSettingsCompletedEventArgs> GetExtensionSettingsCompleted {
            add {
                System.EventHandler<GetExtensionSettingsCompletedEventArgs> c = this.getExtensionSettingsCompletedHandler;
                System.EventHandler<GetExtensionSettingsCompletedEventArgs> p;
                do {
                    p = c;
                    // Each retry combines onto the freshest observed list, so subscriptions made
                    // by other threads during the loop are kept.
                    System.EventHandler<GetExtensionSettingsCompletedEventArgs> d = ((System.EventHandler<GetExtensionSettingsCompletedEventArgs>)(System.Delegate.Combine(p, value)));
                    c = System.Threading.Interlocked.CompareExchange(ref this.getExtensionSettingsCompletedHandler, d, p);
                } while ((object)c != (object)p);
            }
            remove {
                System.EventHandler<GetExtensionSettingsCompletedEventArgs> c = this.getExtensionSettingsCompletedHandler;
                System.EventHandler<GetExtensionSettingsCompletedEventArgs> p;
                do {
                    p = c;
                    // The reduced list is built from p. If the field has moved on, the swap below
                    // fails and this result is thrown away.
                    System.EventHandler<GetExtensionSettingsCompletedEventArgs> d = ((System.EventHandler<GetExtensionSettingsCompletedEventArgs>)(System.Delegate.Remove(p, value)));
                    c = System.Threading.Interlocked.CompareExchange(ref this.getExtensionSettingsCompletedHandler, d, p);
                } while ((object)c != (object)p);
            }
        }
        
        /// <summary>
        /// ValidateExtensionSettingsCompleted uses the same accessor pattern as every other event
        /// here.
        /// </summary>
        public event System.EventHandler<ValidateExtensionSettingsCompletedEventArgs> ValidateExtensionSettingsCompleted {
            add {
                System.EventHandler<ValidateExtensionSettingsCompletedEventArgs> c = this.validateExtensionSettingsCompletedHandler;
                System.EventHandler<ValidateExtensionSettingsCompletedEventArgs> p;
                do {
                    p = c;
                    // First subscriber: p is null, so d is value itself and becomes the whole list
                    // once the swap succeeds.
                    System.EventHandler<ValidateExtensionSettingsCompletedEventArgs> d = ((System.EventHandler<ValidateExtensionSettingsCompletedEventArgs>)(System.Delegate.Combine(p, value)));
                    c = System.Threading.Interlocked.CompareExchange(ref this.validateExtensionSettingsCompletedHandler, d, p);
                } while ((object)c != (object)p);
            }
            remove {
                System.EventHandler<ValidateExtensionSettingsCompletedEventArgs> c = this.validateExtensionSettingsCompletedHandler;
                System.EventHandler<ValidateExtensionSettingsCompletedEventArgs> p;
                do {
                    p = c;
                    // Once the last subscriber is removed the field returns to null, matching its
                    // state before any subscription.
                    System.EventHandler<ValidateExtensionSettingsCompletedEventArgs> d = ((System.EventHandler<ValidateExtensionSettingsCompletedEventArgs>)(System.Delegate.Remove(p, value)));
                    c = System.Threading.Interlocked.CompareExchange(ref this.validateExtensionSettingsCompletedHandler, d, p);
                } while ((object)c != (object)p);
            }
        }
    }
}
