#!/usr/bin/env bash
# Prepares Mono's file-based event log for the programs that write through Galdevia.SBCC.Diagnostics.EventLogger:
# the "Application" log and one folder per event source (the names of EventLogger's source list, which the
# product's installer registers on Windows). Use: bash scripts/eventlog.sh [dir]  (default: .eventlog in the
# work tree), then run the programs and sites with MONO_EVENTLOG_TYPE=local:<dir>.
set -euo pipefail
cd "$(dirname "$0")/.."
dir="${1:-.eventlog}"
for s in "Data Analyzer Service" "Realtime Calculation Service" "Management Service" "Historical Reporting Service" \
         "Client" "Report Scheduler Task" "Database Monitor Service" "Printer Discovery and Task Scheduler Service" \
         "Maintenance Task" "Wallboard Message Task" "Wallboard Message Broker" "Dashboard Helper" \
         "Realtime Alarms Keep Alive Service" "CSTA Integration Service" "Custom Report Scheduler Task" "Custom Reporting Service"; do
  mkdir -p "$dir/Application/Galdevia IPOCCR $s"
done
echo "MONO_EVENTLOG_TYPE=local:$(cd "$dir" && pwd)"
