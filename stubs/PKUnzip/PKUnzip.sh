#!/usr/bin/env bash
# Stands in for PKUnzip.exe (PKWARE's command-line unzip) over Debian's unzip; the start script puts it beside
# ImportHistory.exe as PKUnzip.exe. Switches as 018 passes them: -s<password>, -o (overwrite), then the archive.
# Entries go, without their folders, into the working directory, as PKUnzip does.
# Windows paths under Mono (shared/DESIGN.md): a file C:\A\b is the name "C:\A\b" in the program's folder, while a
# working directory C:\A is the folder ./C:/A. Mono passes an unquoted argument without its backslashes.
set -u
password="" overwrite=0 archive=""
for a in "$@"; do
    case "$a" in
        -s*) password="${a#-s}" ;;
        -o) overwrite=1 ;;
        -*) ;;
        *) archive="$a" ;;
    esac
done
[ -n "$archive" ] || { echo "PKUnzip: no archive given" >&2; exit 10; }
root=$PWD winDir=""
case "$PWD" in
    */[A-Za-z]:/*|*/[A-Za-z]:) root="${PWD%/[A-Za-z]:*}"; winDir="${PWD#"$root"/}"; winDir="${winDir//\//\\}" ;;
esac
if [ ! -f "$archive" ]; then
    for f in "$root"/*; do
        name="${f##*/}"
        if [ "${name//\\/}" = "$archive" ] || [ "$name" = "$archive" ]; then archive="$f"; break; fi
    done
fi
[ -f "$archive" ] || { echo "PKUnzip: cannot find $archive" >&2; exit 9; }
tmp=$(mktemp -d) || exit 11
trap 'rm -rf "$tmp"' EXIT
unzip -qq -j -P "$password" "$archive" -d "$tmp" || exit $?
for f in "$tmp"/*; do
    [ -e "$f" ] || continue
    if [ -n "$winDir" ]; then target="$root/$winDir\\${f##*/}"; else target="$PWD/${f##*/}"; fi
    if [ $overwrite = 0 ] && [ -e "$target" ]; then continue; fi
    mv -f "$f" "$target" || exit 50
done
exit 0
