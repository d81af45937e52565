# Builds the launcher and the stand-ins, then runs each of the launcher's jobs; needs an X display.
cd "$(dirname "$0")/.." || exit 1
dotnet build src -nologo -v q || exit 1
launcher=src/bin/Debug/net48/InstallManager.exe bin=/torneTec/InstallationManager/bin out=$(mktemp) passed=0 failed=0
check() { if [ "$2" = "$3" ]; then passed=$((passed + 1)); else failed=$((failed + 1)); echo "FAIL $1: got [$2], want [$3]"; fi; }
# A tool that can't be started: the launcher shows a dialog (Ctrl+C copies its text, Return closes it) and exits 1.
dialog() {
  mono $launcher a & pid=$!
  window=$(timeout 30 xdotool search --sync --name '^Error$' | head -1)
  sleep 1; xdotool key --window "$window" ctrl+c 2>/dev/null; sleep 1
  text=$(timeout 5 xclip -o -selection clipboard | grep '!')
  xdotool key --window "$window" Return 2>/dev/null; wait $pid
  check "$1" "$? $text" "1 $2"
}
rm -rf $bin
dialog "tool missing" "torneTec InstallationManager not found!"
mkdir -p $bin && : > $bin/IM.exe
dialog "tool not startable" "Error while executing torneTec InstallationManager!"
bash stubs/install.sh || exit 1
mono $launcher '/F1a b' '/f1C:\My Files\a.txt' c > $out
check arguments "$? $(tr '\n' '|' < $out)" '4 \torneTec\InstallationManager\bin\IM.exe|/F1a|b|/f1C:\My Files\a.txt|c|'
mono $launcher > $out
status=$?
for i in $(seq 50); do grep -q . $out && break; sleep 0.2; done
check "no arguments" "$status $(cat $out)" '0 \torneTec\InstallationManager\bin\InstallationManager.exe'
echo "$passed passed, $failed failed"
[ $failed = 0 ]
