#!/bin/bash
# Runs bin/Launcher.exe as its users do, with the stand-in game waiting on a fifo for Enter.
cd "$(dirname "$0")/.." && rm -rf tests/out && mkdir tests/out && cd tests/out
passed=0 failed=0
check() { if eval "$2"; then passed=$((passed + 1)); else failed=$((failed + 1)); echo "FAIL: $1"; fi; }
waitfor() { for i in $(seq 300); do eval "$1" && return 0; sleep 0.1; done; return 1; }

mkfifo enter && exec 3<>enter
mono ../../bin/Launcher.exe <enter >first &
id=$!
waitfor 'grep -q "game started" first'
check "the game gets the keys of the launcher's id $id" \
	'grep -qx "game started: $(( ((id + 179) * 5 + 73) * 3 )) $(( ((id + 43) * 11 + 7) * 13 )) $(( (id * 17 + 357) * 7 ))" first'

timeout 30 mono ../../bin/Launcher.exe </dev/null >second
check "a second launcher exits with 0 at once" '[ $? = 0 ]'
check "a second launcher starts no game" '[ ! -s second ]'
check "the first launcher stays while the game runs" 'kill -0 $id'

echo >&3
check "the first launcher exits with 0 once the game gets Enter" 'waitfor "! kill -0 $id 2>/dev/null" && wait $id'

echo | timeout 30 mono ../../bin/Launcher.exe >third
check "a launcher started after that starts the game again" 'grep -q "game started" third'

echo "$passed passed, $failed failed"
[ $failed = 0 ]
