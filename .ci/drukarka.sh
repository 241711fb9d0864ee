#!/bin/bash
# Drukarka do prób i testów: CUPS z kolejką PDF (cups-pdf), domyślną; każdy wydruk trafia jako
# PDF do ${HOME}/PDF (ustawienie Out w /etc/cups/cups-pdf.conf).
pgrep -x cupsd >/dev/null || cupsd
sleep 1
lpstat -p PDF >/dev/null 2>&1 || lpadmin -p PDF -v cups-pdf:/ -P /usr/share/ppd/cups-pdf/CUPS-PDF_opt.ppd -E 2>/dev/null
lpoptions -d PDF >/dev/null
