#!/bin/sh
# Builds the installer and starts its window under Mono. Needs a display: here, xvfb-run -a ./start.sh
# First it runs the Visual C++ Redistributable stand-ins, as a user installs the prerequisites.
set -e
cd "$(dirname "$0")"
dotnet build -v q -nologo
export MONO_IOMAP=all PATH="$PWD/stubs/MsiExec:$PATH"
mono stubs/VC_redist/bin/Debug/net48/VC_redist.exe x86
mono stubs/VC_redist/bin/Debug/net48/VC_redist.exe x64
exec mono src/bin/Debug/net48/BeamageInstaller.exe
