#!/usr/bin/env bash
# Installs what the program and its tests need here (Mono, Xvfb, CUPS with a PDF printer, unixODBC with
# SQLite) and starts cupsd with a queue named PDF as the default printer.
set -e
export DEBIAN_FRONTEND=noninteractive
if ! dpkg -s mono-devel libmono-system-windows-forms4.0-cil xvfb xauth cups printer-driver-cups-pdf unixodbc libsqliteodbc >/dev/null 2>&1; then
	apt-get update -q
	apt-get install -y -q mono-devel libmono-system-windows-forms4.0-cil xvfb xauth cups printer-driver-cups-pdf unixodbc libsqliteodbc
fi
lpstat -r 2>/dev/null | grep -qx "scheduler is running" || cupsd
for i in $(seq 40); do lpstat -r 2>/dev/null | grep -qx "scheduler is running" && break; sleep 0.5; done
lpadmin -p PDF -E -v cups-pdf:/ -P /usr/share/ppd/cups-pdf/CUPS-PDF_opt.ppd
lpadmin -d PDF
