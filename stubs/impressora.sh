#!/usr/bin/env bash
# Printer stand-in: a virtual serial port (socat) whose other end records every byte that the
# printer would receive. Runs the example for the model on that port, then shows the bytes as hex.
# Uso: bash stubs/impressora.sh <2800TH|2100TH|4200TH|4000TH> [texto]
set -euo pipefail
cd "$(dirname "$0")/.."
pasta=$(mktemp -d)
socat -u pty,raw,echo=0,link="$pasta/porta" OPEN:"$pasta/recebido",creat &
socat_pid=$!
trap 'kill $socat_pid; rm -rf "$pasta"' EXIT
for _ in $(seq 50); do [ -e "$pasta/porta" ] && break; sleep 0.1; done
dotnet build -v q --nologo -clp:"ErrorsOnly;NoSummary" Exemplo
bash stubs/preload.sh dotnet Exemplo/bin/Debug/net10.0/Exemplo.dll "$1" "$pasta/porta" "${@:2}"
sleep 0.5
od -An -tx1 "$pasta/recebido"
