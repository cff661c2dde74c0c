#!/usr/bin/env bash
# Builds the program and runs its tests under Mono with the xunit console runner.
. "$(dirname "$0")/setup.sh"
runner=$(find "$(dotnet nuget locals global-packages -l | sed 's/^[^/]*//')" -path '*xunit.runner.console/2.9.3/tools/net48/xunit.console.exe')
cd tests/bin/Debug/net48
MONO_IOMAP=all LD_PRELOAD=$OLDPWD/stubs/bin/ioctl_shim.so mono "$runner" Tests.dll
