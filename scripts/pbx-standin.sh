#!/usr/bin/env bash
# Starts the PBX stand-in (stubs/PbxStandIn): the status interface on 127.0.0.1:(port+4), default 50808.
# Usage: bash scripts/pbx-standin.sh [/port:50804] [/user:sbcc] [/password:sbcc] [/config:<file>]
#                                    [/playcall:<seconds>] [/step:<ms>] [/whois:50794]
# A line "call" on its stdin plays a call through the system.
set -e
cd "$(dirname "$0")/.."
exe=stubs/PbxStandIn/bin/PbxStandIn.exe
[ -f "$exe" ] || dotnet build stubs/PbxStandIn/PbxStandIn.csproj -v q -clp:ErrorsOnly
exec mono "$exe" "$@"
