#!/usr/bin/env bash
# Runs the built launcher under Mono in a new temporary folder, as a user would: one check a job.
exe=$(cd "$(dirname "$0")/.." && pwd)/bin/DOSBOXBATLauncher.exe
export MONO_IOMAP=all
pass=0 fail=0
check() { if [ "$2" = 0 ]; then pass=$((pass + 1)); else fail=$((fail + 1)); echo "FAILED: $1"; fi; }
launch() { timeout 20 mono "$exe"; }
cd "$(mktemp -d)" || exit 1

printf '#!/bin/sh\nsleep 1\ntouch done\n' > DOSBOX.BAT
chmod +x DOSBOX.BAT
launch; [ -f done ]
check "launch: DOSBOX.BAT had not ended when the launcher returned" $?

chmod -x DOSBOX.BAT
launch; launch
[ "$(wc -l < error.log)" = 4 ] && [ "$(grep -c '^Error: ' error.log)" = 2 ]
check "failure log: two runs did not leave two pairs of lines in error.log" $?

rm DOSBOX.BAT error.log
xvfb-run -a bash -c "timeout 20 mono '$exe' & p=\$!
  timeout 20 xdotool search --sync --onlyvisible --name '^OK\$' key --window %1 Return &&
  wait \$p" 2>/dev/null && [ ! -e error.log ]
check "missing file: no message box closed with OK" $?

echo "$pass passed, $fail failed"
[ "$fail" = 0 ]
