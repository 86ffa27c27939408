#!/usr/bin/env python3
"""Stand-in for the SQL Server of SolneNex's newer layer (ODBC: SQLcon, SQLdr, SQLexecute, the
program's Controller/, View/, Sys/, Common/ and TeldaTix). A second MariaDB server answers in its place; this proxy stands in
front of it, forwards the MariaDB client protocol and rewrites, in the text of a query or of a
statement to prepare (the ODBC driver prepares on the server), the two T-SQL forms that MariaDB
(sql_mode MSSQL) does not take:

  SELECT TOP n ... / SELECT TOP (n) ...       ->  SELECT ... LIMIT n
  UPDATE ... IF @@ROWCOUNT = 0 INSERT ...     ->  BEGIN NOT ATOMIC UPDATE ...;
                                                  IF ROW_COUNT() = 0 THEN INSERT ...; END IF; END

@@ROWCOUNT counts the rows an UPDATE matched, so the proxy asks the server for found rows
(CLIENT_FOUND_ROWS) in the client's handshake; it takes SSL and compression out of the server's
greeting so that the packets stay readable. Everything else passes unchanged.

Usage: proxy.py [LISTEN_PORT [SERVER_PORT]]   (defaults 1433 and 3307, both on 127.0.0.1)
"""
import re
import socket
import socketserver
import sys
import threading

HOST = "127.0.0.1"
LISTEN_PORT = int(sys.argv[1]) if len(sys.argv) > 1 else 1433
SERVER_PORT = int(sys.argv[2]) if len(sys.argv) > 2 else 3307

CLIENT_FOUND_ROWS = 0x2
CLIENT_COMPRESS = 0x20
CLIENT_SSL = 0x800
CLIENT_ZSTD_COMPRESSION = 1 << 26
NOT_READABLE = CLIENT_COMPRESS | CLIENT_SSL | CLIENT_ZSTD_COMPRESSION
COM_QUERY = 0x03
COM_STMT_PREPARE = 0x16
MAX_PAYLOAD = 0xFFFFFF

TOP = re.compile(rb"^(\s*SELECT\s+(?:(?:DISTINCT|ALL)\s+)?)TOP\s*(?:\(\s*(\d+)\s*\)|(\d+))\s+", re.I)
ROWCOUNT = re.compile(rb"^\s*(UPDATE\s.*?)\s+IF\s+@@ROWCOUNT\s*=\s*0\s+(INSERT\s.*?)[\s;]*$", re.I | re.S)
TAIL = re.compile(rb"[\s;]*$")


def mask(sql):
    """The text with the inside of quoted strings and names blanked, so that the patterns only
    see SQL and never a value: same length, so positions match the original."""
    out = bytearray(sql)
    close = {ord("'"): ord("'"), ord('"'): ord('"'), ord("`"): ord("`"), ord("["): ord("]")}
    i = 0
    while i < len(sql):
        end = close.get(sql[i])
        if end is None:
            i += 1
            continue
        j = i + 1
        while j < len(sql):
            if sql[j] == ord("\\") and end != ord("]"):
                j += 2
                continue
            if sql[j] == end:
                if j + 1 < len(sql) and sql[j + 1] == end and end != ord("]"):
                    j += 2
                    continue
                break
            j += 1
        for k in range(i + 1, min(j, len(sql))):
            out[k] = ord("x")
        i = j + 1
    return bytes(out)


def rewrite(sql):
    """The statement text MariaDB is to run; unchanged unless it is one of the two forms."""
    masked = mask(sql)
    m = ROWCOUNT.match(masked)
    if m:
        update = sql[m.start(1):m.end(1)]
        insert = sql[m.start(2):m.end(2)]
        return b"BEGIN NOT ATOMIC " + update + b"; IF ROW_COUNT() = 0 THEN " + insert + b"; END IF; END"
    m = TOP.match(masked)
    if m:
        n = m.group(2) or m.group(3)
        tail = TAIL.search(masked, m.end()).start()
        return sql[:m.end(1)] + sql[m.end():tail] + b" LIMIT " + n
    return sql


def read_packet(sock):
    """One protocol packet: (sequence id, payload), or None when the peer has closed."""
    head = read_exact(sock, 4)
    if head is None:
        return None
    payload = read_exact(sock, int.from_bytes(head[:3], "little"))
    if payload is None:
        return None
    return head[3], payload


def read_exact(sock, n):
    data = b""
    while len(data) < n:
        chunk = sock.recv(n - len(data))
        if not chunk:
            return None
        data += chunk
    return data


def send_packet(sock, seq, payload):
    sock.sendall(len(payload).to_bytes(3, "little") + bytes([seq]) + payload)


def greeting(payload):
    """The server's handshake with SSL and compression no longer offered."""
    if payload[0] != 10:
        return payload
    p = bytearray(payload)
    pos = p.index(0, 1) + 1 + 4 + 8 + 1
    low = int.from_bytes(p[pos:pos + 2], "little") & ~NOT_READABLE
    p[pos:pos + 2] = low.to_bytes(2, "little")
    if len(p) >= pos + 7:
        high = int.from_bytes(p[pos + 5:pos + 7], "little") & ~(NOT_READABLE >> 16)
        p[pos + 5:pos + 7] = high.to_bytes(2, "little")
    return bytes(p)


def handshake_response(payload):
    """The client's handshake answer asking for rows matched, not only rows changed."""
    p = bytearray(payload)
    flags = (int.from_bytes(p[:4], "little") | CLIENT_FOUND_ROWS) & ~NOT_READABLE
    p[:4] = flags.to_bytes(4, "little")
    return bytes(p)


def pump(src, dst):
    """Copies the server's answers to the client as they come."""
    try:
        while True:
            data = src.recv(65536)
            if not data:
                break
            dst.sendall(data)
    except OSError:
        pass
    finally:
        for s in (src, dst):
            try:
                s.shutdown(socket.SHUT_RDWR)
            except OSError:
                pass


class Connection(socketserver.BaseRequestHandler):
    def handle(self):
        client = self.request
        server = socket.create_connection((HOST, SERVER_PORT))
        try:
            packet = read_packet(server)
            if packet is None:
                return
            send_packet(client, packet[0], greeting(packet[1]))
            threading.Thread(target=pump, args=(server, client), daemon=True).start()
            packet = read_packet(client)
            if packet is None:
                return
            send_packet(server, packet[0], handshake_response(packet[1]))
            while True:
                packet = read_packet(client)
                if packet is None:
                    break
                seq, payload = packet
                # A command starts with sequence 0; a packet continuing a largest-size one does not.
                if seq == 0 and payload[:1] in (bytes([COM_QUERY]), bytes([COM_STMT_PREPARE])) and len(payload) < MAX_PAYLOAD:
                    sql = rewrite(payload[1:])
                    if sql != payload[1:] and len(sql) < MAX_PAYLOAD:
                        print("rewrote: %s\n     as: %s" % (payload[1:].decode("utf-8", "replace"),
                                                           sql.decode("utf-8", "replace")), flush=True)
                        payload = payload[:1] + sql
                send_packet(server, seq, payload)
        except OSError:
            pass
        finally:
            for s in (client, server):
                try:
                    s.shutdown(socket.SHUT_RDWR)
                except OSError:
                    pass
            server.close()


class Server(socketserver.ThreadingTCPServer):
    allow_reuse_address = True
    daemon_threads = True
    request_queue_size = 64


if __name__ == "__main__":
    with Server((HOST, LISTEN_PORT), Connection) as proxy:
        print("SQL Server stand-in on %s:%d, answered by MariaDB on port %d" % (HOST, LISTEN_PORT, SERVER_PORT), flush=True)
        proxy.serve_forever()
