#region Namespaces

using System;
using System.Collections.Generic;

#endregion

namespace Galdevia.SBCC.Diagnostics
{
	#region Traces

	/// <summary>
	/// Encapsulates a collection of trace objects.
	/// </summary>
	[Serializable()]
	public sealed class Traces
	{
		/// <summary>
		/// The list starts null and is never created here, so callers must assign one before adding
		/// traces.
		/// </summary>
		private List<Trace> traceField = null;

		/// <summary>
		/// Gets or sets the collection of traces.
		/// </summary>
		public List<Trace> TraceCollection
		{
			get { return this.traceField; }
			set { this.traceField = value; }
		}
	}

	#endregion
}
