#!/usr/bin/env bash
# Stands in for an OpenStore terminal's setup as 016 OpenstoreConfig finds it at load: loads openstoreconfig.reg
# into Mono's file registry (HKLM under $MONO_REGISTRY_PATH, HKCU under $STUBS_RUN/home, the HOME the program
# and the tests run with), the WinPrint ini and the program folder. Values already there from other stand-ins
# (the SQL stand-in's ODBC DSN) are kept; the ones named here are set.
set -eu
here=$(cd "$(dirname "$0")" && pwd)
root=$(cd "$here/../.." && pwd)
export STUBS_RUN=${STUBS_RUN:-$root/tests/bin/run}
export MONO_REGISTRY_PATH=${MONO_REGISTRY_PATH:-$STUBS_RUN/registry}
mkdir -p "$STUBS_RUN/openstore" "$STUBS_RUN/winprint" "$STUBS_RUN/home"
cp "$here/LORROLIOWinPrint.ini" "$STUBS_RUN/winprint/LORROLIOWinPrint.ini"
python3 - "$here/openstoreconfig.reg" "$MONO_REGISTRY_PATH" "$STUBS_RUN/home/.mono/registry/CurrentUser" <<'PY'
import os, re, sys, xml.etree.ElementTree as ET
reg, hklm, hkcu = sys.argv[1:4]
roots = {"HKEY_LOCAL_MACHINE": os.path.join(hklm, "LocalMachine"), "HKEY_CURRENT_USER": hkcu}
keys, cur = {}, None
for line in open(reg, encoding="utf-8"):
    line = os.path.expandvars(line.strip())
    m = re.match(r"^\[(\w+)\\(.*)\]$", line)
    if m:
        cur = os.path.join(roots[m.group(1)], *m.group(2).lower().split("\\"))
        keys.setdefault(cur, [])
        continue
    m = re.match(r'^"((?:[^"\\]|\\.)*)"=(?:dword:([0-9a-fA-F]{8})|"((?:[^"\\]|\\.)*)")$', line)
    if m and cur:
        unesc = lambda s: re.sub(r"\\(.)", r"\1", s)
        keys[cur].append((unesc(m.group(1)), "int", str(int(m.group(2), 16))) if m.group(2) else (unesc(m.group(1)), "string", unesc(m.group(3))))
for path, values in keys.items():
    os.makedirs(path, exist_ok=True)
    f = os.path.join(path, "values.xml")
    root = ET.parse(f).getroot() if os.path.exists(f) else ET.Element("values")
    for name, typ, val in values:
        for old in [v for v in root if v.get("name") == name]:
            root.remove(old)
        v = ET.SubElement(root, "value", name=name, type=typ)
        v.text = val
    if len(root):
        ET.ElementTree(root).write(f, encoding="unicode")
PY
