using System;
using System.Collections;
using System.Text;
using data.objects;

namespace data
{
	/// <summary>
	/// The switch's trace of call, line and extension events as text lines, newest last, at most
	/// MAX_LINES. Events are kept only while the buffer is started and not paused; generated
	/// events (those made from decoded objects) are dropped while a requested data block is being
	/// received (setEnableGenEvents(false)).
	/// </summary>
	public class TraceBuffer
	{
		public const int MAX_LINES = 1000;

		private readonly ArrayList lines = new ArrayList();
		private Switch parent;
		private bool started = true;
		private bool paused;
		private bool enableGenEvents = true;

		public TraceBuffer(Switch parent)
		{
			this.parent = parent;
		}

		public virtual void setParent(Switch parent) { this.parent = parent; }

		public virtual bool isStarted() { return started; }

		public virtual void start() { started = true; }

		public virtual void stop() { started = false; }

		public virtual bool isPaused() { return paused; }

		public virtual void pause() { paused = true; }

		public virtual void resume() { paused = false; }

		public virtual void setEnableGenEvents(bool value) { enableGenEvents = value; }

		public virtual void clear()
		{
			lock (lines)
			{
				lines.Clear();
			}
		}

		/// <summary>Adds a text line with the current time.</summary>
		public virtual void add(string text)
		{
			if (!started || paused)
			{
				return;
			}
			lock (lines)
			{
				lines.Add(DateTime.Now.ToString("HH:mm:ss.fff") + " " + text);
				if (lines.Count > MAX_LINES)
				{
					lines.RemoveAt(0);
				}
			}
		}

		private void addGenerated(string eventName, object source)
		{
			if (enableGenEvents)
			{
				add(eventName + ": " + source);
			}
		}

		/// <summary>Tells the switch's listener that the trace changed (a new call-processing epoch).</summary>
		public virtual void triggerCallEventUpdates()
		{
			DataObjectListener listener = DataObject.GetDefaultListener(parent);
			if (listener != null)
			{
				listener.dataUpdated(new DataObjectEvent(this));
			}
		}

		public virtual void addCallStateChange(Call call) { addGenerated("Call state change", call); }

		public virtual void addCallRetargeting(Call call) { addGenerated("Call retargeting", call); }

		public virtual void addCallAlerting(object source) { addGenerated("Call alerting", source); }

		public virtual void addCallAnswered(Call call) { addGenerated("Call answered", call); }

		public virtual void addCallShortcodeMatched(Call call, bool first) { addGenerated(first ? "First short code matched" : "Last short code matched", call); }

		public virtual void addCallDisconnect(Call call) { addGenerated("Call disconnect", call); }

		public virtual void addCallAnnouncement(Call call) { addGenerated("Call announcement", call); }

		public virtual void addLinePrealerting(object line) { addGenerated("Line prealerting", line); }

		public virtual void addFeatureDND(object extension) { addGenerated("Do not disturb", extension); }

		public virtual void addPhoneState(object extension) { addGenerated("Phone state", extension); }

		public virtual void addFeatureMWI(object extension) { addGenerated("Message waiting", extension); }

		public virtual void addButtonState(object button) { addGenerated("Button state", button); }

		public virtual void addButtonIdle(object button) { addGenerated("Button idle", button); }

		public virtual void addFeatureForwarding(object setting, bool on) { addGenerated(on ? "Forwarding on" : "Forwarding off", setting); }

		public override string ToString()
		{
			StringBuilder sb = new StringBuilder();
			lock (lines)
			{
				foreach (string line in lines)
				{
					sb.AppendLine(line);
				}
			}
			return sb.ToString();
		}
	}
}
