#!/usr/bin/env bash
# Stand-in for a printer: installs CUPS from Debian's packages, starts it and adds the queue
# "eCrypt-Beleg", whose output (PostScript) goes to the file below. Mono lists CUPS queues as
# PrinterSettings.InstalledPrinters, so the printer dialog shows it and the receipt preview
# uses it. Run as root, before the program.
set -eu
out=${ECRYPT_PRINTER_FILE:-/var/tmp/ecrypt-beleg.prn}
if ! command -v cupsd >/dev/null; then
  apt-get update -q
  DEBIAN_FRONTEND=noninteractive apt-get install -y -q cups
fi
# CUPS refuses queues that print into a file unless this is set.
grep -q '^FileDevice Yes' /etc/cups/cups-files.conf || echo 'FileDevice Yes' >> /etc/cups/cups-files.conf
pgrep -x cupsd >/dev/null || cupsd
for _ in $(seq 50); do lpstat -r 2>/dev/null | grep -q 'is running' && break; sleep 0.2; done
touch "$out" && chmod 666 "$out"
lpadmin -p eCrypt-Beleg -E -v "file://$out" -m drv:///sample.drv/generic.ppd
lpadmin -d eCrypt-Beleg
echo "stand-in printer eCrypt-Beleg prints into $out"
