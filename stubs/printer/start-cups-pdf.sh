#!/usr/bin/env bash
# Printer stand-in: Mono prints through CUPS, and this machine has no printer. This starts
# cupsd with Debian's cups-pdf queue "PDF" as the default printer; printed pages become PDF
# files (as root: /root/PDF, else ~/PDF). Needs the packages cups and printer-driver-cups-pdf.
set -e
running() { lpstat -r 2>/dev/null | grep -q "scheduler is running"; }
if ! running; then
  cupsd
  for i in $(seq 1 50); do running && break; sleep 0.2; done
fi
lpadmin -p PDF -v cups-pdf:/ -E -P /usr/share/ppd/cups-pdf/CUPS-PDF_opt.ppd
lpoptions -d PDF >/dev/null
lpstat -d
