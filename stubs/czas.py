#!/usr/bin/env python3
# Zastępnik serwera czasu NIST (ustawienie adres_czasu, 127.0.0.1:8013): protokół daytime (RFC 867)
# w formacie NIST, czas z zegara tego komputera:
# "\nJJJJJ RR-MM-DD GG:MM:SS TT L H msADV UTC(NIST) *\n" (JJJJJ - zmodyfikowana data juliańska).
import socketserver
import time
from datetime import datetime, timezone


class Czas(socketserver.BaseRequestHandler):
    def handle(self):
        t = datetime.fromtimestamp(time.time(), timezone.utc)
        mjd = (t.date() - datetime(1858, 11, 17).date()).days
        # TT=00 (czas standardowy), L=0 (bez sekundy przestępnej), H=0 (zdrowy), msADV=0.0
        linia = "\n%05d %s 00 0 0   0.0 UTC(NIST) * \n" % (mjd, t.strftime("%y-%m-%d %H:%M:%S"))
        self.request.sendall(linia.encode("ascii"))
        print(self.client_address[0], linia.strip(), flush=True)


class Serwer(socketserver.ThreadingTCPServer):
    allow_reuse_address = True
    daemon_threads = True


if __name__ == "__main__":
    Serwer(("127.0.0.1", 8013), Czas).serve_forever()
