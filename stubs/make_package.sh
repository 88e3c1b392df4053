#!/usr/bin/env bash
# Remakes 003_BRAREVAN/data/tx3WallPaper_package.zip, the installer's package, from the stand-in
# program in stubs/tx3WallPaper, and prints what BRAREVAN.Config.ConfigManager must hold: the
# zip's MD5 and its unpacked size.
set -euo pipefail
cd "$(dirname "$0")/.."
dotnet build -c Release stubs/tx3WallPaper/tx3WallPaper.csproj -o /tmp/tx3WallPaper_stub >/dev/null
mkdir -p 003_BRAREVAN/data
python3 - <<'PY'
import zipfile
with zipfile.ZipFile('003_BRAREVAN/data/tx3WallPaper_package.zip', 'w', zipfile.ZIP_DEFLATED) as z:
    info = zipfile.ZipInfo('tx3WallPaper.exe', date_time=(2021, 8, 2, 11, 19, 0))
    info.compress_type = zipfile.ZIP_DEFLATED
    z.writestr(info, open('/tmp/tx3WallPaper_stub/tx3WallPaper.exe', 'rb').read())
PY
echo "MD5:           $(md5sum 003_BRAREVAN/data/tx3WallPaper_package.zip | cut -d' ' -f1)"
echo "DataBytesSize: $(stat -c %s /tmp/tx3WallPaper_stub/tx3WallPaper.exe)"
