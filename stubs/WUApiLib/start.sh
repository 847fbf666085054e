#!/usr/bin/env bash
# Stands in for the Windows folder of the Windows Update agent: puts the WUApiLib stand-in (file version 7.6) where
# 007 looks for the agent, %windir%\system32\wuapi.dll, and names the agent's update list (updates.txt). No process.
# On Mono %windir%\system32\ + wuapi.dll is the file wuapi.dll in a folder literally named "windows\system32\".
set -eu
here=$(cd "$(dirname "$0")" && pwd)
run=${STUBS_RUN:-$here/../../tests/bin/run}
mkdir -p "$run/windows\\system32\\"
cp "$here/bin/Debug/net48/WUApiLib.dll" "$run/windows\\system32\\/wuapi.dll"
{
    echo "export windir='$run/windows'"
    echo "export WUAPILIB_DATA='$here/updates.txt'"
} >> "$run/env"
