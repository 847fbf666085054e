#!/usr/bin/env bash
# OSQL.exe / SQLCMD.exe stand-ins: no server to start; made executable (Mono then starts a managed .exe found on PATH
# by running it with mono) and their folder put on PATH in $STUBS_RUN/env.
set -eu
: "${STUBS_RUN:?}"
here=$(cd "$(dirname "$0")" && pwd)
dir=$here/bin/Debug/net48
[ -f "$dir/SQLCMD.exe" ] || dotnet build "$here/OSQL.csproj" -nologo -v q -clp:ErrorsOnly >&2
chmod +x "$dir/OSQL.exe" "$dir/SQLCMD.exe"
cat >> "$STUBS_RUN/env" <<ENV
export STUB_OSQL_DIR=$dir
export PATH=$dir:\$PATH
ENV
