#!/usr/bin/env bash
# Prepares the folder that 018 ImportHistory runs in, $STUBS_RUN/importhistory: the program beside what it starts or
# creates from its own folder (PKUnzip.exe, the SQLXML Bulk Load stand-in; OSQL.exe is on the env's PATH), the test
# store's restore files that it reads as C:\OST\Restore\... (under Mono one file name each in the working directory)
# and the folder ./C:/OST/Datacom that it starts PKUnzip in (a working directory C:\OST\Datacom).
set -eu
here=$(cd "$(dirname "$0")" && pwd)
root=$(dirname "$(dirname "$here")")
: "${STUBS_RUN:?}"
dir=$STUBS_RUN/importhistory
mkdir -p "$dir/C:/OST/Datacom"
cp "$root"/018_ImportHistory/bin/Debug/net48/*.exe "$root"/018_ImportHistory/bin/Debug/net48/*.dll "$dir/"
cp "$root"/018_ImportHistory/bin/Debug/net48/ImportHistory.exe.config "$dir/"
cp "$root"/stubs/SqlXmlBulkLoad/bin/Debug/net48/SqlXmlBulkLoad.dll "$dir/"
cp "$root"/stubs/PKUnzip/PKUnzip.sh "$dir/PKUnzip.exe"
for f in "$root"/tests/data/importhistory/restore/*; do cp "$f" "$dir/C:\\OST\\Restore\\${f##*/}"; done
grep -q IMPORTHISTORY_DIR "$STUBS_RUN/env" 2>/dev/null || echo "export IMPORTHISTORY_DIR=$dir" >> "$STUBS_RUN/env"
