#!/usr/bin/env bash
# Builds XmlModifier once, runs it on XML files in a temporary folder and checks what it left in each.
cd "$(dirname "$0")/.." || exit 1
t=$(mktemp -d); trap 'rm -rf "$t"' EXIT
dotnet build src -o "$t/bin" -v q > "$t/log" || { cat "$t/log"; exit 1; }
pass=0 fail=0
check() { if "${@:2}"; then pass=$((pass + 1)); else fail=$((fail + 1)); echo "FAIL: $1"; fi; }
run() { dotnet "$t/bin/XmlModifier.dll" "$@"; } 2> /dev/null
# flat FILE: the file's text with indentation and line breaks taken out
flat() { sed 's/^ *//' "$1" | tr -d '\n'; }

printf '<a><b><ResImageMaker><Res root="x"/><Res root="y"/></ResImageMaker></b></a>' > "$t/1.xml"
run "$t/1.xml" new
check "first nested Res gets the new root" [ "$(flat "$t/1.xml")" = '<a><b><ResImageMaker><Res root="new" /><Res root="y" /></ResImageMaker></b></a>' ]

printf '<ResImageMaker><Res root="x"/></ResImageMaker>' > "$t/2.xml"
run "$t/2.xml"; run "$t/2.xml" new extra
check "wrong argument count leaves the file" [ "$(cat "$t/2.xml")" = '<ResImageMaker><Res root="x"/></ResImageMaker>' ]

printf '<ResImageMaker><Res other="1"/></ResImageMaker>' > "$t/3.xml"
run "$t/3.xml" new
check "Res without root is left as it was" [ "$(flat "$t/3.xml")" = '<ResImageMaker><Res other="1" /></ResImageMaker>' ]

printf '<ResImageMaker><Res root="x"/></ResImageMaker><extra/>' > "$t/4.xml"
run "$t/4.xml" new; rc=$?
check "malformed XML fails and is not overwritten" [ $rc -ne 0 -a "$(cat "$t/4.xml")" = '<ResImageMaker><Res root="x"/></ResImageMaker><extra/>' ]

echo "$pass passed, $fail failed"
[ "$fail" -eq 0 ]
