#!/usr/bin/env python3
# Stand-in for a DP48xx Wi-Fi scale, for WiFi.WaitScaleData. A TCP server on 127.0.0.1:5001 (the
# program reaches it when its ScaleAPIP setting is 127.0.0.1). Once a client connects it sends the
# JSON lines of the given file a second apart, each ended with CR LF, all but the "status" line;
# it answers each "CT+CMD=STATUS\r\n" with the file's "status" line. Other lines of the file are
# access-point names, for the cmd.exe stand-in. Usage: dp48xx_scale.py FILE
import json
import socket
import sys
import threading
import time

with open(sys.argv[1], encoding="utf-8") as f:
    lines = [l.strip() for l in f if l.strip().startswith("{")]
status = [l for l in lines if json.loads(l).get("title") == "status"]
others = [l for l in lines if l not in status]


def serve(conn):
    def send():
        for l in others:
            time.sleep(1)
            conn.sendall(l.encode("ascii") + b"\r\n")
    threading.Thread(target=send, daemon=True).start()
    buf = b""
    while True:
        data = conn.recv(1024)
        if not data:
            break
        buf += data
        while b"\r\n" in buf:
            cmd, buf = buf.split(b"\r\n", 1)
            print("dp48xx stand-in got:", cmd.decode("ascii", "replace"), flush=True)
            if cmd == b"CT+CMD=STATUS" and status:
                conn.sendall(status[0].encode("ascii") + b"\r\n")
    conn.close()


server = socket.socket()
server.setsockopt(socket.SOL_SOCKET, socket.SO_REUSEADDR, 1)
server.bind(("127.0.0.1", 5001))
server.listen(1)
while True:
    conn, _ = server.accept()
    threading.Thread(target=serve, args=(conn,), daemon=True).start()
