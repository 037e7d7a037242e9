#!/usr/bin/env bash
# Stand-in for the standard web browser: builds stubs/browser/StandInBrowser.cs into
# $ECRYPT_BROWSER_DIR/browser.exe (the path must be lowercase, as FormMain lowercases it) and
# registers it in Mono's registry as the open command for http. Each URL the program hands it
# lands in $ECRYPT_BROWSER_DIR/urls.txt. Needs mono-devel (mcs).
set -eu
dir=${ECRYPT_BROWSER_DIR:-/usr/local/lib/ecrypt-stubs}
mkdir -p "$dir"
mcs -nologo -out:"$dir/browser.exe" "$(dirname "$0")/browser/StandInBrowser.cs"
mono "$dir/browser.exe" --register
