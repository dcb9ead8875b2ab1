#!/bin/bash
# Starts the site with ./run, asks for the page over HTTP as a browser does, stops the site and
# prints "N passed, N failed".
cd "$(dirname "$0")/.."
setsid ./run > /tmp/myPart-run.log 2>&1 &
run=$!
trap 'kill -- -$run 2>/dev/null; wait' EXIT
for i in $(seq 90); do curl -sf -o /dev/null http://127.0.0.1:8080/ && break; sleep 2; done
passed=0 failed=0
check() {
    if eval "$2"; then passed=$((passed + 1)); echo "ok: $1"; else failed=$((failed + 1)); echo "FAIL: $1"; fi
}
# The part's frame, as the page renders it.
frame() { sed -n "/<div id=\"$1\">/,/<\/div>/p" <<< "$page"; }
# Exactly one object in the frame, with this source, width and height.
embeds() {
    [ "$(frame "$1" | grep -o '<object' | wc -l)" = 1 ] &&
        frame "$1" | grep -q "width=\"$3\" height=\"$4\"><param name=\"source\" value=\"$2\">"
}
page=$(curl -s -w %{http_code} http://127.0.0.1:8080/)

check "Finder embeds its package" 'embeds Finder ClientBin/SLChicago.xap 500px 400px'
check "Flipper embeds its package at the part's height" 'embeds Flipper ClientBin/demo1.xap 600px 300px'
check "one ScriptManager serves both parts" \
    '[ "${page: -3}" = 200 ] && frame Finder | grep -q object && frame Flipper | grep -q object && grep -q "ScriptResource.axd" <<< "$page"'

curl -s -o /dev/null --data-urlencode Flipper.mySource=ClientBin/other.xap http://127.0.0.1:8080/Default.aspx
page=$(curl -s http://127.0.0.1:8080/)
check "an edited mySource is shared with every user" \
    'embeds Flipper ClientBin/other.xap 600px 300px && embeds Finder ClientBin/SLChicago.xap 500px 400px'

echo "$passed passed, $failed failed"
[ "$failed" = 0 ]
