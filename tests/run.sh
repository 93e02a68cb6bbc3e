#!/bin/bash
# Builds DradaVik, starts the stand-in and runs the program as a user would.
cd "$(dirname "$0")/.." && dotnet build -nologo -v q || exit 1
port=$(python3 -c 'import socket; s=socket.socket(); s.bind(("127.0.0.1", 0)); print(s.getsockname()[1])')
python3 stubs/zoho_creator.py $port 2>/dev/null &
trap 'kill $!' EXIT
for _ in {1..50}; do (: </dev/tcp/127.0.0.1/$port) 2>/dev/null && break; sleep .1; done
export ZOHO_CREATOR_URL=http://127.0.0.1:$port
passed=0 failed=0
check() { if [[ $2 == $3 ]]; then ((passed++)); else ((failed++)); echo "FAIL: $1: $2"; fi; }
run() { bin/Debug/net10.0/DradaVik "$@" 2>/dev/null; }
check "no argument" "$(run)" -2
check "adds record 1" "$(run 'Café & Co')" '<add id="1">*"panel_name">Café &amp; Co<*"zc_ownername">sample_owner<*'
check "server down" "$(ZOHO_CREATOR_URL=http://127.0.0.1:1 run Panel)" ""
echo "$passed passed, $failed failed"
((failed == 0))
