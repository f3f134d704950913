#!/usr/bin/env bash
# Starts the game on this machine: the game server stand-in (login line on 127.0.0.1:10000, as ControlData names),
# a patch server over cdn/ on a fixed loopback port, and the player reading commands from standard input.
# The bundle cache is keyed by the bundle's URL, so the patch server keeps its port from run to run (CDN_PORT, default
# 8080): a second start with the same data folder finds the bundles it downloaded.
set -euo pipefail
cd "$(dirname "$0")"
dotnet build Game.sln -v q -nologo >/dev/null
PORT=${CDN_PORT:-8080}
python3 -m http.server "$PORT" --bind 127.0.0.1 --directory cdn >/dev/null 2>&1 &
CDN=$!
sleep infinity | dotnet stubs/GameServer/bin/Debug/net10.0/GameServer.dll --host 127.0.0.1 --login-port 10000 >/dev/null 2>&1 &
SERVER=$!
trap 'kill $CDN $SERVER 2>/dev/null; pkill -P $$ sleep 2>/dev/null' EXIT
dotnet stubs/Player/bin/Debug/net10.0/Player.dll --cdn "http://127.0.0.1:$PORT/" --data "${DATA:-/tmp/player-data}" "$@"
