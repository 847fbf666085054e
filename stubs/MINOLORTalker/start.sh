#!/usr/bin/env bash
# The MINOLORTalker control stand-in runs inside the program that hosts it (MINOLORTalker.csproj, referenced by 003
# where the OS is not Windows); this only gives it a fresh points ledger, a copy of ledger.txt in $STUBS_RUN, named by
# MINOLORTALKER_LEDGER in $STUBS_RUN/env.
set -eu
here=$(cd "$(dirname "$0")" && pwd)
run=${STUBS_RUN:?}
mkdir -p "$run/MINOLORTalker"
cp "$here/ledger.txt" "$run/MINOLORTalker/ledger.txt"
echo "export MINOLORTALKER_LEDGER=$run/MINOLORTalker/ledger.txt" >>"$run/env"
