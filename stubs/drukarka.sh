#!/bin/bash
# Stand-in printer: CUPS with a PDF printer (printer-driver-cups-pdf), so that Mono has an installed
# printer for the grid's print preview.
set -e
pgrep -x cupsd >/dev/null || cupsd
for i in $(seq 30); do lpstat -r >/dev/null 2>&1 && break; sleep 1; done
lpstat -p PDF >/dev/null 2>&1 || lpadmin -p PDF -v cups-pdf:/ -E -P /usr/share/ppd/cups-pdf/CUPS-PDF_opt.ppd
lpoptions -d PDF >/dev/null
