/*
 * Creates five named trace sources once, in the static constructor before the class is first used;
 * code in the assembly writes engine, ASA, monitored-entity and overflow traces through these
 * public static fields.
 */
using System.Diagnostics;

internal static class StatEngineTrace {
	public static TraceSource _statsEngineTrace;
	public static TraceSource _asaStatTrace;
	public static TraceSource _statsMonitoredEntityTrace;
	public static TraceSource _asaOverFlowAnsTrace;
	public static TraceSource _asaOverFlowConsolidateTrace;

	static StatEngineTrace() {
		_statsEngineTrace= new TraceSource("STAT Engine");
		_asaStatTrace= new TraceSource("ASA Stat");
		_statsMonitoredEntityTrace= new TraceSource("Stats MonitoredEntity");
		_asaOverFlowAnsTrace= new TraceSource("ASAOverflow");
		_asaOverFlowConsolidateTrace= new TraceSource("ASAOverflowConsolidate");
	}
}
