#!/bin/bash
# Uruchamia w tle zastępniki usług zewnętrznych na 127.0.0.1 (te, które są w stubs/):
# licencja.py (serwer licencji, 8091), kursy.py (kursy walut, 8092), czas.py (czas, 8013),
# serwer FTP z pakietu python3-pyftpdlib (8021, użytkownik ftp_user / ftp_pass, folder /tmp/taltarel_ftp).
cd "$(dirname "$0")"
for s in licencja kursy czas; do
    [ -f $s.py ] || continue
    pgrep -f "stubs/$s.py|^python3 $s.py" >/dev/null || (setsid python3 "$PWD/$s.py" >/tmp/stub_$s.log 2>&1 &)
done
mkdir -p /tmp/taltarel_ftp
pgrep -f "pyftpdlib" >/dev/null || (setsid /usr/bin/python3 -m pyftpdlib -i 127.0.0.1 -p 8021 -u ftp_user -P ftp_pass -d /tmp/taltarel_ftp -w >/tmp/stub_ftp.log 2>&1 &)
sleep 1
