/*
 * Schedules TimerTask objects to run once or repeatedly on a dedicated thread. Each Timer owns a
 * TaskQueue, a binary min-heap ordered by each task's next run time, and a Scheduler runnable that
 * the thread started in the constructor executes. The public schedule methods turn a delay or Date
 * into an absolute millisecond time, check that the task is fresh, and enqueue it. The Scheduler
 * blocks in serve until the earliest task is due, runs it, and enqueues it again with a new time
 * if it is periodic. Calling cancel, or an exception from a task, stops the queue, and that ends
 * the thread.
 */
using System;
using com.ms.vjsharp.lang;
namespace comm
{
	
	/// <summary> Runs scheduled tasks, once or repeatedly, on its own background thread. </summary>
	public class Timer
	{
		/// <summary>
		/// Set by cancel so that later schedule calls throw; the queue itself is stopped
		/// separately.
		/// </summary>
		private bool canceled;
		/// <summary>
		/// Shared by every Timer; only the constructors that take no name increment it, so their
		/// threads are named Timer-1, Timer-2 and so on.
		/// </summary>
		private static int lastTimerNumber;
		private TaskQueue queue;
		private Scheduler scheduler;
		private java.lang.Thread thread;
		
		public Timer():this(false)
		{
		}
		
		public Timer(bool daemon):this(daemon, 5)
		{
		}
		
		public Timer(System.String name):this(false, 5, name)
		{
		}
		
		private Timer(bool daemon, int priority):this(daemon, priority, "Timer-" + (++lastTimerNumber))
		{
		}
		
		public Timer(System.String name, bool daemon):this(daemon, 5, name)
		{
		}
		
		/// <summary>
		/// The thread starts at once and sits in serve until a task is enqueued. Every public
		/// constructor passes priority 5.
		/// </summary>
		private Timer(bool daemon, int priority, System.String name)
		{
			canceled = false;
			queue = new TaskQueue();
			scheduler = new Scheduler(queue);
			thread = new java.lang.Thread(scheduler, name);
			thread.setDaemon(daemon);
			thread.setPriority(priority);
			thread.start();
		}
		
		/// <summary> Stops the timer; tasks that are still queued are discarded. </summary>
		public virtual void  cancel()
		{
			canceled = true;
			// After stop the heap is null, so the Scheduler's pending serve returns null and its
			// loop ends, and re-enqueuing a running periodic task throws and is ignored.
			queue.stop();
		}
		
		~Timer()
		{
			try
			{
				// Lets serve return null once the queue is empty, so the scheduler thread can
				// finish instead of waiting forever; any exception here is swallowed.
				queue.setNullOnEmpty(true);
			}
			catch (java.lang.Exception)
			{
			}
		}
		
		private static void  positiveDelay(long delay)
		{
			// Zero is allowed and means the task runs as soon as the scheduler sees it.
			if (delay < 0)
				throw new java.lang.IllegalArgumentException("delay is negative");
		}
		
		private static void  positivePeriod(long period)
		{
			if (period < 0)
				throw new java.lang.IllegalArgumentException("period is negative");
		}
		
		/// <summary> Removes canceled tasks from the queue.
		/// 
		/// </summary>
		/// <returns> the number of tasks removed
		/// </returns>
		public virtual int purge()
		{
			return queue.purge();
		}
		
		public virtual void  schedule(TimerTask task, java.util.Date date)
		{
			long time = date.getTime();
			// A period of -1 marks a one-shot task; the Date overloads skip positiveDelay, so a
			// negative time is caught by the time check in the private schedule.
			schedule(task, time, - 1L, false);
		}
		
		public virtual void  schedule(TimerTask task, long delay)
		{
			positiveDelay(delay);
			// A relative delay becomes absolute epoch milliseconds; for example, now 10000 plus a
			// delay of 500 gives 10500.
			long time = java.lang.System.currentTimeMillis() + delay;
			schedule(task, time, - 1L, false);
		}
		
		public virtual void  schedule(TimerTask task, java.util.Date date, long period)
		{
			positivePeriod(period);
			long time = date.getTime();
			schedule(task, time, period, false);
		}
		
		public virtual void  schedule(TimerTask task, long delay, long period)
		{
			positiveDelay(delay);
			positivePeriod(period);
			long time = java.lang.System.currentTimeMillis() + delay;
			schedule(task, time, period, false);
		}
		
		private void  schedule(TimerTask task, long time, long period, bool @fixed)
		{
			if (time < 0)
				throw new java.lang.IllegalArgumentException("negative time");
			
			// A fresh task has scheduled 0 and lastExecutionTime -1; a canceled task (scheduled
			// -1) or one that has already run fails this check, so each TimerTask can be scheduled
			// only once.
			if (task.scheduled != 0 || task.lastExecutionTime != - 1)
				throw new java.lang.IllegalStateException("task was already scheduled or canceled");
			
			task.scheduled = time;
			task.period = period;
			// With @fixed true the Scheduler adds the period to the previous scheduled time; with
			// false it measures the period from the moment the run ends.
			task.@fixed = @fixed;
			
			if (canceled || thread == null)
				throw new java.lang.IllegalStateException("timer was canceled or scheduler thread has died");
			
			// enqueue notifies the queue, so the scheduler thread wakes and recomputes how long to
			// wait.
			queue.enqueue(task);
		}
		
		public virtual void  scheduleAtFixedRate(TimerTask task, java.util.Date date, long period)
		{
			positivePeriod(period);
			long time = date.getTime();
			schedule(task, time, period, true);
		}
		
		public virtual void  scheduleAtFixedRate(TimerTask task, long delay, long period)
		{
			positiveDelay(delay);
			positivePeriod(period);
			long time = java.lang.System.currentTimeMillis() + delay;
			schedule(task, time, period, true);
		}
		
		public override System.String ToString()
		{
			return ObjectImpl.jloToString(this);
		}
		
		/// <summary> Takes due tasks off the queue and runs them, rescheduling periodic ones. </summary>
		private sealed class Scheduler : java.lang.Runnable
		{
			private TaskQueue queue;
			
			public Scheduler(TaskQueue queue)
			{
				this.queue = queue;
			}
			
			public void  run()
			{
				TimerTask task;
				// A null from serve means the queue was stopped, or it was empty while nullOnEmpty
				// was set; either way the thread ends.
				while ((task = queue.serve()) != null)
				{
					// A negative time means the task was canceled while it was queued, so it is
					// dropped without running.
					if (task.scheduled >= 0)
					{
						task.lastExecutionTime = task.scheduled;
						
						// a one-shot task is done after this run
						if (task.period < 0)
							task.scheduled = - 1;
						
						// Any exception from a task stops the whole queue and discards all other
						// pending tasks; ThreadDeath is rethrown after the stop.
						try
						{
							task.run();
						}
						catch (java.lang.ThreadDeath)
						{
							queue.stop();
							throw;
						}
						catch (java.lang.Exception)
						{
							queue.stop();
						}
					}
					
					// Only periodic tasks that were not canceled during their run reach here. For
					// example, with period 1000, scheduled 5000 and a run ending at 5300, fixed
					// rate gives 6000 and fixed delay gives 6300.
					if (task.scheduled >= 0)
					{
						if (task.@fixed)
							task.scheduled += task.period;
						else
							task.scheduled = task.period + java.lang.System.currentTimeMillis();
						
						try
						{
							// This throws once the queue is stopped, and the task is then simply
							// dropped.
							queue.enqueue(task);
						}
						catch (java.lang.IllegalStateException)
						{
							// the queue has been stopped
						}
					}
				}
			}
		}
		
		/// <summary> Priority queue of tasks ordered by their next execution time.
		/// Index 0 of the heap is used as a sentinel.
		/// </summary>
		private sealed class TaskQueue
		{
			/// <summary>
			/// Initial capacity, and also the slack used when deciding whether to halve the array.
			/// </summary>
			private const int DEFAULT_SIZE = 32;
			
			/// <summary>
			/// Tasks occupy heap[1..elements], and for every i &gt; 1, heap[i/2] is due no later
			/// than heap[i].
			/// </summary>
			private int elements;
			private TimerTask[] heap;
			private bool nullOnEmpty;
			
			public TaskQueue()
			{
				heap = new TimerTask[DEFAULT_SIZE];
				elements = 0;
				nullOnEmpty = false;
			}
			
			private void  add(TimerTask task)
			{
				elements++;
				// Slot 0 is reserved, so a 32-slot array holds at most 31 tasks; the 32nd insert
				// doubles the array to 64.
				if (elements == heap.Length)
				{
					TimerTask[] newHeap = new TimerTask[heap.Length * 2];
					java.lang.System.arraycopy(heap, 0, newHeap, 0, heap.Length);
					heap = newHeap;
				}
				heap[elements] = task;
			}
			
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			public void  enqueue(TimerTask task)
			{
				if (heap == null)
					throw new java.lang.IllegalStateException("cannot enqueue when stop() has been called on queue");
				
				// Putting the task in slot 0 stops the sift-up at the root without a bounds check,
				// because heap[0].scheduled is never greater than task.scheduled. For example,
				// inserting 150 into [_,100,200,400] starts at index 4, moves 200 down from index
				// 2, stops at 100 and places 150 at index 2.
				heap[0] = task;
				add(task);
				int current = elements;
				int parent = current / 2;
				while (heap[parent].scheduled > task.scheduled)
				{
					heap[current] = heap[parent];
					current = parent;
					parent = current / 2;
				}
				heap[current] = task;
				heap[0] = null;
				// Wakes the scheduler thread waiting in serve so it reads the top again.
				ObjectImpl.notify(this);
			}
			
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			public int purge()
			{
				int removed = 0;
				// Scans from the last slot down. For each canceled task it pulls the earlier-due
				// child up into the hole along one path, which leaves a null lower in the array.
				for (int i = elements; i > 0; i--)
				{
					if (heap[i].scheduled < 0)
					{
						removed++;
						
						// pull the preferred child up until the bottom of the heap is reached
						int index = i;
						while (heap[index] != null)
						{
							int child = 2 * index;
							if (child >= heap.Length)
							{
								heap[index] = null;
								break;
							}
							
							if (child + 1 < heap.Length && heap[child + 1] != null && (heap[child] == null || heap[child].scheduled > heap[child + 1].scheduled))
								child++;
							
							heap[index] = heap[child];
							index = child;
						}
					}
				}
				
				// Gathers the remaining tasks and rebuilds the heap so it is contiguous again.
				TimerTask[] live = new TimerTask[elements];
				int count = 0;
				for (int i = 1; i <= elements; i++)
				{
					if (heap[i] != null)
						live[count++] = heap[i];
					heap[i] = null;
				}
				// Reinserts the surviving tasks one at a time with a sift-up, which rebuilds both
				// the heap order and a contiguous layout.
				elements = 0;
				for (int k = 0; k < count; k++)
				{
					TimerTask task = live[k];
					elements++;
					int current = elements;
					while (current > 1 && heap[current / 2].scheduled > task.scheduled)
					{
						heap[current] = heap[current / 2];
						current /= 2;
					}
					heap[current] = task;
				}
				
				int newLength = heap.Length;
				// Halves the array while it is at least four times the task count plus 16. For
				// example, 10 tasks in 256 slots shrink the array to 64 (26 <= 64, 26 <= 32, then
				// 26 > 16 stops).
				while (elements + DEFAULT_SIZE / 2 <= newLength / 4)
					newLength /= 2;
				
				if (newLength != heap.Length)
				{
					TimerTask[] newHeap = new TimerTask[newLength];
					java.lang.System.arraycopy(heap, 0, newHeap, 0, elements + 1);
					heap = newHeap;
				}
				return removed;
			}
			
			private void  remove()
			{
				heap[elements] = null;
				elements--;
				// Uses the same rule as purge but halves at most once per removal; for example, 16
				// tasks left in 128 slots gives 64.
				if (elements + DEFAULT_SIZE / 2 <= heap.Length / 4)
				{
					TimerTask[] newHeap = new TimerTask[heap.Length / 2];
					java.lang.System.arraycopy(heap, 0, newHeap, 0, elements + 1);
					heap = newHeap;
				}
			}
			
			/// <summary> Waits for the next due task and removes it from the queue.
			/// 
			/// </summary>
			/// <returns> the due task, or null if the queue was stopped or is empty
			/// while nullOnEmpty is set
			/// </returns>
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			public TimerTask serve()
			{
				TimerTask task = null;
				// The method runs under the queue's lock, and the waits release it, so enqueue,
				// stop and setNullOnEmpty can run and notify.
				while (task == null)
				{
					task = top();
					
					if (heap == null || (task == null && nullOnEmpty))
						return null;
					
					if (task != null)
					{
						// Waits only until the top task is due; a notify cuts the wait short, and
						// the loop re-reads the top in case an earlier task arrived.
						long timeToSleep = task.scheduled - java.lang.System.currentTimeMillis();
						if (timeToSleep > 0)
						{
							task = null;
							try
							{
								ObjectImpl.wait(this, timeToSleep);
							}
							catch (java.lang.InterruptedException)
							{
							}
						}
					}
					else
					{
						try
						{
							ObjectImpl.wait(this);
						}
						catch (java.lang.InterruptedException)
						{
						}
					}
				}
				
				// move the last task to the top and sift it down
				TimerTask lastTask = heap[elements];
				// remove clears the last slot and may shrink the array; the due task at index 1 is
				// then overwritten by lastTask.
				remove();
				int current = 1;
				int child = 2;
				heap[current] = lastTask;
				// Moves lastTask past its earlier-due child until neither child is due before it.
				while (child <= elements)
				{
					if (child < elements && heap[child].scheduled > heap[child + 1].scheduled)
						child++;
					
					if (lastTask.scheduled <= heap[child].scheduled)
						break;
					
					heap[current] = heap[child];
					current = child;
					child = current * 2;
				}
				heap[current] = lastTask;
				return task;
			}
			
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			public void  setNullOnEmpty(bool nullOnEmpty)
			{
				this.nullOnEmpty = nullOnEmpty;
				ObjectImpl.notify(this);
			}
			
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			public void  stop()
			{
				// A null heap is the stopped state: from then on enqueue throws and serve returns
				// null.
				heap = null;
				elements = 0;
				ObjectImpl.notify(this);
			}
			
			private TimerTask top()
			{
				if (elements == 0)
					return null;
				return heap[1];
			}
		}
	}
	
	/// <summary> A task that can be scheduled on a Timer. </summary>
	public abstract class TimerTask : java.lang.Runnable
	{
		public bool @fixed;
		public long period;
		/// <summary>
		/// Set by the Scheduler to the scheduled time just before each run; stays -1 until the
		/// first run.
		/// </summary>
		public long lastExecutionTime = - 1L;
		/// <summary>
		/// 0 means never scheduled, -1 means canceled or a finished one-shot, and any other value
		/// is the next run time in epoch milliseconds.
		/// </summary>
		public long scheduled = 0L;
		
		protected TimerTask()
		{
		}
		
		public abstract void  run();
		
		/// <summary> Cancels the task.
		/// 
		/// </summary>
		/// <returns> true if the task was still scheduled
		/// </returns>
		public virtual bool cancel()
		{
			// A task that was never scheduled (0) also returns true. Setting -1 makes the
			// Scheduler skip the task without rescheduling it, and makes purge remove it.
			bool wasScheduled = scheduled >= 0;
			scheduled = - 1;
			return wasScheduled;
		}
		
		public virtual long scheduledExecutionTime()
		{
			return lastExecutionTime;
		}
		
		public override System.String ToString()
		{
			return ObjectImpl.jloToString(this);
		}
	}
}
