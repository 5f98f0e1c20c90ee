#!/bin/sh
# Builds the installer and starts its window under Mono. Needs a display: here, xvfb-run -a ./start.sh
set -e
cd "$(dirname "$0")"
dotnet build src -v q -nologo
export MONO_IOMAP=all
exec mono src/bin/Debug/net48/BeamageInstaller.exe
