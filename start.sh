#!/usr/bin/env bash
# Starts the game on this machine: the game server stand-in (login line on 127.0.0.1:10000, as ControlData names),
# a patch server over cdn/ on a free loopback port, and the player reading commands from standard input.
set -euo pipefail
cd "$(dirname "$0")"
dotnet build Game.sln -v q -nologo >/dev/null
PORT=$(python3 -c 'import socket; s=socket.socket(); s.bind(("127.0.0.1", 0)); print(s.getsockname()[1])')
python3 -m http.server "$PORT" --bind 127.0.0.1 --directory cdn >/dev/null 2>&1 &
CDN=$!
sleep infinity | dotnet stubs/GameServer/bin/Debug/net10.0/GameServer.dll --host 127.0.0.1 --login-port 10000 >/dev/null 2>&1 &
SERVER=$!
trap 'kill $CDN $SERVER 2>/dev/null; pkill -P $$ sleep 2>/dev/null' EXIT
dotnet stubs/Player/bin/Debug/net10.0/Player.dll --cdn "http://127.0.0.1:$PORT/" --data "${DATA:-/tmp/player-data}" "$@"
