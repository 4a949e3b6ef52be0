#!/usr/bin/env bash
# Stand-in for the program's installer. It writes what BZ's constructor and the main window read
# from the registry (Mono keeps the registry as files under $MONO_REGISTRY_PATH, default
# /etc/mono/registry): "Common AppData" (the settings folder's parent), the install folder as
# "Directory", and "Version". It creates the settings folder with the shipped amclient.xml and
# ClientDefs.xml when they are absent there, and the engine stand-in's /Virtual/Untrusted.
# Usage: bash stubs/install.sh [install folder]   (default: the build's output folder)
set -eu
top=$(cd "$(dirname "$0")/.." && pwd)
install_dir=$(cd "${1:-$top/src/Keep_It_Safe/bin/Debug/net48}" && pwd)
common_appdata=${COMMON_APPDATA:-/var/lib}
registry=${MONO_REGISTRY_PATH:-/etc/mono/registry}

# set_values KEY NAME VALUE [NAME VALUE ...]: KEY is below HKEY_LOCAL_MACHINE, in lower case.
set_values() {
  local dir="$registry/LocalMachine/$1"; shift
  mkdir -p "$dir"
  {
    echo "<values>"
    while [ $# -ge 2 ]; do
      printf '<value name="%s" type="string">%s</value>\n' "$1" \
        "$(printf '%s' "$2" | sed 's/&/\&amp;/g; s/</\&lt;/g; s/>/\&gt;/g')"
      shift 2
    done
    echo "</values>"
  } > "$dir/values.xml"
}

set_values "software/microsoft/windows/currentversion/explorer/shell folders" "Common AppData" "$common_appdata"
set_values "software/dortevio/settings" "Directory" "$install_dir" "Version" "1.0.0.0"

settings="$common_appdata/DorteVio"
mkdir -p "$settings" /Virtual/Untrusted
for f in amclient.xml ClientDefs.xml; do
  if [ ! -e "$settings/$f" ] && [ -e "$install_dir/$f" ]; then cp "$install_dir/$f" "$settings/$f"; fi
done
echo "installed: $install_dir, settings in $settings"
