#!/usr/bin/env python3
"""Stand-in for the Discord desktop client's local IPC endpoint (the client itself is a host
program and isn't run here).

Listens on the Unix socket discord-ipc-0 in the folder given as the first argument (else
$XDG_RUNTIME_DIR), speaks the client's frames (little-endian int32 opcode, int32 length, JSON
payload), answers the handshake with a READY dispatch, each SET_ACTIVITY with its reply and each
PING with a PONG, and prints every activity it is sent as one JSON line on standard output.
"""
import json
import os
import socket
import struct
import sys
import threading

HANDSHAKE, FRAME, CLOSE, PING, PONG = 0, 1, 2, 3, 4


def read_exact(conn, size):
    data = b""
    while len(data) < size:
        chunk = conn.recv(size - len(data))
        if not chunk:
            return None
        data += chunk
    return data


def send(conn, opcode, payload):
    body = json.dumps(payload).encode("utf-8")
    conn.sendall(struct.pack("<ii", opcode, len(body)) + body)


def serve(conn):
    client_id = ""
    with conn:
        while True:
            header = read_exact(conn, 8)
            if header is None:
                return
            opcode, length = struct.unpack("<ii", header)
            body = read_exact(conn, length)
            if body is None:
                return
            message = json.loads(body.decode("utf-8")) if length else {}
            if opcode == HANDSHAKE:
                client_id = message.get("client_id", "")
                send(conn, FRAME, {
                    "cmd": "DISPATCH", "evt": "READY", "nonce": None,
                    "data": {
                        "v": 1,
                        "config": {"cdn_host": "cdn.localhost", "api_endpoint": "//localhost/api", "environment": "stand-in"},
                        "user": {"id": "1", "username": "stand-in", "discriminator": "0", "avatar": None},
                    },
                })
            elif opcode == FRAME and message.get("cmd") == "SET_ACTIVITY":
                activity = message.get("args", {}).get("activity")
                print(json.dumps(activity), flush=True)
                reply = dict(activity or {}, application_id=client_id, name="stand-in")
                # The library merges both image keys of the reply into the presence it holds and
                # can't take an absent one, so an image that wasn't sent is answered as "none".
                reply["assets"] = dict({"large_image": "none", "small_image": "none"}, **reply.get("assets", {}))
                send(conn, FRAME, {"cmd": "SET_ACTIVITY", "evt": None, "nonce": message.get("nonce"),
                                   "data": reply if activity else None})
            elif opcode == PING:
                send(conn, PONG, message)
            elif opcode == CLOSE:
                return


def main():
    folder = sys.argv[1] if len(sys.argv) > 1 else os.environ["XDG_RUNTIME_DIR"]
    path = os.path.join(folder, "discord-ipc-0")
    if os.path.exists(path):
        os.remove(path)
    server = socket.socket(socket.AF_UNIX, socket.SOCK_STREAM)
    server.bind(path)
    server.listen()
    print(f"listening on {path}", file=sys.stderr, flush=True)
    try:
        while True:
            conn, _ = server.accept()
            threading.Thread(target=serve, args=(conn,), daemon=True).start()
    except KeyboardInterrupt:
        pass
    finally:
        server.close()
        os.remove(path)


if __name__ == "__main__":
    main()
