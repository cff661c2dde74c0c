#!/usr/bin/env bash
# Builds the program and runs its tests under Mono with the xunit console runner (on Xvfb when
# there is no display: the spooler printer builds a print-preview form).
. "$(dirname "$0")/setup.sh"
runner=$(find "$(dotnet nuget locals global-packages -l | sed 's/^[^/]*//')" -path '*xunit.runner.console/2.9.3/tools/net48/xunit.console.exe')
cd tests/bin/Debug/net48
export MONO_IOMAP=all MONO_CONFIG=$OLDPWD/stubs/bin/mono.config LD_PRELOAD=$OLDPWD/stubs/bin/ioctl_shim.so
if [ -n "$DISPLAY" ]; then
    exec mono "$runner" Tests.dll -noshadow
fi
exec xvfb-run -a mono "$runner" Tests.dll -noshadow
