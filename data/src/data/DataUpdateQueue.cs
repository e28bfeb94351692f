using System;
using System.Collections;
using System.Threading;

namespace data
{
	/// <summary>
	/// Queues data update notifications and delivers them on a worker thread.
	/// </summary>
	public class DataUpdateQueue
	{
		// contains a list of sessions
		private static ArrayList sessions = new ArrayList();

		// contains the current list of updates
		private static ArrayList queue = null;
		/// <summary>
		/// Guards the shared static queue; all threads adding, clearing or taking items must hold
		/// it.
		/// </summary>
		private static object _queueLock = new object();
		/// <summary>
		/// Shared worker thread reference, so all queue objects use one worker for the static
		/// queue.
		/// </summary>
		static Thread doUpdates;
		private static object _doUpdatesLock = new object();

		/// <summary>
		/// Signals the worker that the queue has changed; shared by all instances.
		/// </summary>
		private static ManualResetEvent _queueResetEvent = new ManualResetEvent(false);

		// the session this queue was created for
		private main.Session session = null;
		private object _dataUpdateQueueLock = new object();
		private ManualResetEvent _ResetEvent = new ManualResetEvent(false);

		/**Creates a queue that can be used to queue DataObjectListener updates.
		 * Doesn't move to next runnable until dataChanged() has returned. If a update takes a long time
		 * the other updates will have to wait. The most common use of these updates is to force gui updates
		 * in should not perform too much work as this will the timing off. It is expected that the threaded
		 * run method of a session will be running when this queue is created. This queue is static, if there are
		 * multiple sessions the updates will be taken in the order they were created.*/
		public DataUpdateQueue(main.Session session)
		{			
			this.session = session;
			DataObject.updateQueue = this;
			// This lock is shared, so it serialises constructors running for different sessions.
			lock (_doUpdatesLock)
			{
				if (!sessions.Contains(session))
				{
					sessions.Add(session);
				}

				if (queue == null)
				{
					queue = new ArrayList();
				}

				if (doUpdates == null)
				{
					doUpdates = new Thread(new ParameterizedThreadStart(this.run));
					doUpdates.Name = "doDataUpdates";
					try
					{
						// A failure to start is swallowed, leaving the queue with no worker for
						// this instance.
						doUpdates.Start(this);
					}
					catch
					{			
					}
				}
			}
		}
		/** release all resources used by this */
		public virtual void dispose()
		{
			if (sessions.Contains(session))
			{
				sessions.Remove(session);	
			}

			// The worker is stopped only when the last session has been removed.
			if (sessions.Count == 0)
			{
				if (doUpdates != null)
				{
					lock (_doUpdatesLock)
					{
						// Clearing first also sets the event, waking a waiting worker before the
						// interrupt.
						clearQueue();
						doUpdates.Interrupt();
						try
						{
							// Waits up to one second; the reference is cleared whether or not the
							// thread has ended.
							doUpdates.Join(1000);
						}
						catch(Exception e)
						{
							Galdevia.Sbcc.EventLogging.TraceLogger.LogException(e);
						}
						doUpdates = null;
					}
				}

				if (queue != null)
				{
					lock (_queueLock)
					{
						queue = null;
					}
				}
			}
		}
		/** add a new runnable to the updated queue */
		public void add(DataUpdateRunnable update)
		{
			// Updates are dropped silently when no session is registered or the queue has been
			// released.
			if (update != null && sessions.Count > 0 && queue != null)
			{
				lock (_queueLock)
				{
					queue.Add(update);
					_queueResetEvent.Set();
				}
			}
		}
		public int getQueueSize()
		{
			if (queue != null)
			{
				return queue.Count;
			}
			else
			{
				// Minus one means the queue has been released, as opposed to zero for an empty
				// queue.
				return -1;
			}
		}
		/** clears queue of all runnables */
		public void clearQueue()
		{
			if (queue != null)
			{
				lock (_queueLock)
				{
					queue.Clear();
					_queueResetEvent.Set();
				}
			}
		}
		/** removes the given listener from the update bottle neck queue for the given source */
		public static void removeListener(object src, DataObjectListener listener)
		{
			if (queue != null)
			{
				lock (_queueLock)
				{
					// Runs under the queue lock so no item is taken while listeners are being
					// removed.
					foreach (DataUpdateRunnable updatr in queue)
					{
						if (updatr.getSource() == src)
						{
							updatr.removeListener(listener);
						}
					}
				}
			}
		}
		public virtual void run(Object obj)
		{		
			try
			{
				DataUpdateRunnable update = null;

				// The loop ends once dispose clears doUpdates or a later queue replaces it.
				while(doUpdates == Thread.CurrentThread)
				{
					{
						update = null;
						bool wait = false;
						lock (_queueLock)
						{
							if (queue.Count == 0)
							{
								wait = true;
								// Reset under the lock that add holds while it queues and sets, so an
								// add after the emptiness check always wakes the wait below.
								_queueResetEvent.Reset();
							}
						}

						if (wait)
						{			
							_queueResetEvent.WaitOne(30000);
						}
					
						lock (_queueLock)
						{
							if (queue.Count > 0)
							{
								update = (DataUpdateRunnable)queue[0];
								// Items are taken first in, first out, and removed before running
								// so the lock is not held during delivery.
								queue.RemoveAt(0);
							}
						}

						if (update != null && sessions.Count > 0)
						{
							try
							{
								// Items whose listeners were all removed while queued are skipped.
								if (update.getListenerCount() > 0)
								{
									update.run();
								}
							}
							catch (Exception ie)
							{
								// A failing listener is logged and the worker carries on with the
								// next item.
								Galdevia.Sbcc.EventLogging.TraceLogger.LogException(ie);
							}
						}
					}
				}
			}
			catch(Exception ex)
			{
				Galdevia.Sbcc.EventLogging.TraceLogger.LogException(ex);
			}
		}
	}

	/** contains a list of DataObjectListeners and a single event for them to be update from */
	public class DataUpdateRunnable	{
		/**
		* @param	list  	a check list of who to update from the dataUpdates list, the list is cloned
		* @param	sender	the object that caused the update
		* @param	update if true update all listeners
		*/
		public DataUpdateRunnable(ArrayList listeners, object source, bool update)
		{
			// The list is copied so later changes to the caller's list do not affect this queued
			// event.
			this.listeners = (ArrayList)listeners.Clone();
			this.source = source;
			this.update = update;
		}

		/** tells all of the listeners there has been a dataUpdate. If a listener has been
		 * removed while on the queue it will be skipped */
		public virtual void run()
		{
			util.MonitorHelper.Enter(listeners);
			try
			{
				// The list is locked for the whole delivery so removeListener cannot change it
				// mid-iteration.
				foreach (data.DataObjectListener listener in listeners) // go through the list checking each to see if they are updatable
				{
					// if all lnisteners sould be updated OR this listen is updatable
					if (update || listener.updateChilds())
					{
						// update that listener
						listener.dataUpdated(new DataObjectEvent(source));
					}
				}
			}
			finally
			{
				System.Threading.Monitor.Exit(listeners);
			}
		}
		/** returns the source DataObject of this DataUpdateRunnable */
		public virtual Object getSource()
		{
			return source;
		}

		public virtual void removeListener(DataObjectListener listener)
		{
			util.MonitorHelper.Enter(listeners);
			try
			{
				listeners.Remove(listener);
			}
			finally
			{
				System.Threading.Monitor.Exit(listeners);
			}
		}

		public virtual int getListenerCount()
		{
			// Read without the lock; the count may change concurrently.
			return listeners.Count;
		}

		// check list of who to update from the dataUpdates list
		private ArrayList listeners;
		// the object that caused the update
		private Object source;
		// should the listeners be called anyway
		private bool update;
	}
}
