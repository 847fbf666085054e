#!/usr/bin/env bash
# Builds every project and runs all tests under Mono; closes with "N passed, N failed".
set -eu
cd "$(dirname "$0")"
root=$PWD
dotnet build StoreSuite.sln -nologo -v q -clp:ErrorsOnly
run=$root/tests/bin/run
STUBS_RUN=$run bash stubs/stop.sh; rm -rf "$run"; mkdir -p "$run"
# Tests touch the registry only in a folder of this run, never /etc/mono/registry.
export MONO_REGISTRY_PATH=$run/registry
export MONO_IOMAP=all
# The stand-ins (SQL Server on MariaDB, FTP, ...) run for the tests; their ports and NTLM_USER_FILE come from $run/env.
export STUBS_RUN=$run
trap 'bash "$root/stubs/stop.sh"' EXIT
bash stubs/start.sh
source "$run/env"
runner=$(ls ~/.nuget/packages/xunit.runner.console/2.9.3/tools/net472/xunit.console.exe)
status=0
# HKCU (Mono keeps it under $HOME/.mono) lives in the run folder too; stubs/OpenstoreConfig seeds it there.
(cd tests/bin/Debug/net48 && HOME=$run/home xvfb-run -a mono "$runner" Tests.dll -noshadow -xml "$run/results.xml") || status=$?
python3 - "$run/results.xml" <<'PY'
import sys, xml.etree.ElementTree as ET
a = ET.parse(sys.argv[1]).getroot().find("assembly")
print(f"{a.get('passed')} passed, {a.get('failed')} failed")
PY
exit $status
