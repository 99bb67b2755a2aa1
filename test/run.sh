#!/usr/bin/env bash
# Builds ResizeFoto and runs it under mono as a user does.
cd "$(dirname "$0")/.." || exit 1
dotnet build src || exit 1
exe=$PWD/src/bin/Debug/net48/ResizeFoto.exe
tmp=$(mktemp -d)
passed=0 failed=0
check() { if eval "$2"; then passed=$((passed + 1)); else failed=$((failed + 1)); echo "FAIL: $1"; fi; }
num() { od -An -tu$2 -j$1 -N$2 "$tmp/out.bmp" | tr -d ' '; }

# test/red.png is 8x5 pixels of colour (200, 40, 60).
mono $exe test/red.png "$tmp/out.bmp"
check "output is a BMP" '[ "$(head -c2 "$tmp/out.bmp")" = BM ]'
check "size is 190x120" '[ "$(num 18 4)x$(num 22 4)" = 190x120 ]'
bytes=$(($(num 28 2) / 8))
middle=$(($(num 10 4) + 60 * ((190 * bytes + 3) / 4 * 4) + 95 * bytes))
check "middle pixel keeps the colour" '[ "$(od -An -tu1 -j$middle -N3 "$tmp/out.bmp" | xargs)" = "60 40 200" ]'

mkdir "$tmp/one"
(cd "$tmp/one" && mono $exe "$OLDPWD/test/red.png")
rc=$?
check "one argument: exit 0, nothing written" '[ $rc = 0 ] && [ -z "$(ls "$tmp/one")" ]'
mono $exe "$tmp/missing.png" "$tmp/none.bmp"
rc=$?
check "missing input: exit 0, nothing written" '[ $rc = 0 ] && [ ! -e "$tmp/none.bmp" ]'

rm -rf "$tmp"
echo "$passed passed, $failed failed"
[ $failed = 0 ]
