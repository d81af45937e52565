# Compiles the stand-in under both tool names into the bin folder that Program.cs names.
bin=/torneTec/InstallationManager/bin
mkdir -p $bin
for tool in IM InstallationManager; do mcs -nologo -out:$bin/$tool.exe "$(dirname "$0")/Tool.cs" || exit; done
