#!/usr/bin/env bash
# Printer stand-in, part of the virtual serial line: builds linhas_modem.so (see linhas_modem.c)
# and runs the given command with it preloaded, so that System.IO.Ports can open a socat port.
# Uso: bash stubs/preload.sh <comando> [argumentos]
set -euo pipefail
aqui=$(cd "$(dirname "$0")" && pwd)
gcc -shared -fPIC -o "$aqui/linhas_modem.so" "$aqui/linhas_modem.c" -ldl
export LD_PRELOAD="$aqui/linhas_modem.so"
exec "$@"
