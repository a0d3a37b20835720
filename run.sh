#!/usr/bin/env bash
# Starts the program here with its stand-ins: a fresh HOME, SettingsDefinition.json seeded with the SkyHub and the
# QuameNex server on 127.0.0.1 (never the SkyHub's factory address), the QuameNex server stand-in, then the program
# (under Xvfb when there is no display). Stops the stand-ins when the program closes.
set -euo pipefail
cd "$(dirname "$0")"
root="$PWD"

for project in stubs/quamenex-server stubs/skyhub 007_CustomPayloadMonitor; do dotnet build "$project" -v q -nologo >/dev/null; done
export HOME="${CPM_HOME:-$(mktemp -d)}"
export XDG_CONFIG_HOME="$HOME/.config"
settings="$XDG_CONFIG_HOME/quamenex-cpm/1.0.0"
mkdir -p "$settings"

# The program keeps passwords only AES-encrypted (HashPasswordService: key and IV all zero).
encrypt() { printf '%s' "$1" | openssl enc -aes-128-cbc -K 00000000000000000000000000000000 -iv 00000000000000000000000000000000 | base64 -w0; }

# Seeded once: a CPM_HOME used again keeps what the program saved there (widgets, window, settings).
[ -f "$settings/SettingsDefinition.json" ] || cat > "$settings/SettingsDefinition.json" <<JSON
{
  "Settings": [
    { "\$type": "SkyHubSettings", "EncryptedPassword": "$(encrypt skyhub)", "User": "skyhub", "IpAddress": "127.0.0.1",
      "Port": 2222, "TelemetryPort": 7001, "CommandsPort": 7002, "Identifier": { "Id": "Sky Hub", "DisplayName": "Sky Hub" } },
    { "\$type": "QuamenexSettings", "EncryptedPassword": "$(encrypt admin)", "User": "admin", "Host": "127.0.0.1", "Port": 3334,
      "Identifier": { "Id": "QuameNex", "DisplayName": "QuameNex" } },
    { "\$type": "ManageLogsSettings", "TargetPath": "$HOME", "Identifier": { "Id": "ManageLogsSettings", "DisplayName": "ManageLogsSettings" } },
    { "\$type": "ApplicationWindow", "Identifier": { "Id": "ApplicationWindow", "DisplayName": "ApplicationWindow" } },
    { "\$type": "WidgetsList", "Identifier": { "Id": "WidgetsList", "DisplayName": "WidgetsList" } }
  ]
}
JSON

dotnet stubs/quamenex-server/bin/Debug/net8.0/quamenex-server.dll --port 3334 --user admin --password admin &
server=$!
dotnet stubs/skyhub/bin/Debug/net8.0/skyhub.dll --telemetry 7001 --commands 7002 --firmware "${SKYHUB_FIRMWARE:-3.2.0}" \
    --metadata 007_CustomPayloadMonitor/Settings/PayloadMetadata.json &
skyhub=$!
stubs/skyhub/ssh.sh start 2222
trap 'kill $server $skyhub 2>/dev/null; "$root/stubs/skyhub/ssh.sh" stop' EXIT

cd 007_CustomPayloadMonitor/bin/Debug/net8.0
if [ -n "${DISPLAY:-}" ]; then dotnet quamenex-cpm.dll; else xvfb-run -a -s "-screen 0 1280x900x24" dotnet quamenex-cpm.dll; fi
