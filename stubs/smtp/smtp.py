#!/usr/bin/env python3
"""Stand-in for the mail server that frmChangePW sends through (smtp.gmail.com, port 25, STARTTLS).
The services script points that name at this machine (a hosts entry) and makes the certificate
this server shows; Mono's SmtpClient speaks only TLS 1.0, so that is the lowest version taken.

It takes each message (EHLO/HELO, STARTTLS, MAIL, RCPT, DATA, RSET, NOOP, QUIT) and keeps it as
one file, <n>.eml, in MAIL_DIR: the envelope as "X-Mail-From:" and "X-Rcpt-To:" lines, then the
message as sent. It relays nothing.

Usage: smtp.py CERT KEY MAIL_DIR [PORT]   (port 25 on 127.0.0.1 by default)
"""
import os
import socketserver
import ssl
import sys
import threading

HOST = "127.0.0.1"
CERT, KEY, MAIL_DIR = sys.argv[1:4]
PORT = int(sys.argv[4]) if len(sys.argv) > 4 else 25
NAME = "smtp.gmail.com"

TLS = ssl.SSLContext(ssl.PROTOCOL_TLS_SERVER)
TLS.minimum_version = ssl.TLSVersion.TLSv1
TLS.set_ciphers("DEFAULT:@SECLEVEL=0")
TLS.load_cert_chain(CERT, KEY)

lock = threading.Lock()


def keep(sender, recipients, data):
    """Writes one message to a new numbered file and returns its path."""
    with lock:
        n = len(os.listdir(MAIL_DIR)) + 1
        while os.path.exists(os.path.join(MAIL_DIR, "%d.eml" % n)):
            n += 1
        path = os.path.join(MAIL_DIR, "%d.eml" % n)
        with open(path + ".part", "wb") as f:
            f.write(b"X-Mail-From: " + sender + b"\r\n")
            for r in recipients:
                f.write(b"X-Rcpt-To: " + r + b"\r\n")
            f.write(data)
        os.rename(path + ".part", path)
    return path


class Session(socketserver.StreamRequestHandler):
    def reply(self, text):
        self.wfile.write(text.encode() + b"\r\n")
        self.wfile.flush()

    def handle(self):
        tls = False
        sender, recipients = None, []
        self.reply("220 %s ESMTP stand-in" % NAME)
        while True:
            line = self.rfile.readline()
            if not line:
                return
            verb, _, arg = line.strip().partition(b" ")
            verb = verb.upper()
            if verb == b"EHLO":
                sender, recipients = None, []
                self.reply("250-%s" % NAME + ("" if tls else "\r\n250-STARTTLS") + "\r\n250 8BITMIME")
            elif verb == b"HELO":
                sender, recipients = None, []
                self.reply("250 %s" % NAME)
            elif verb == b"STARTTLS" and not tls:
                self.reply("220 Ready to start TLS")
                self.request = TLS.wrap_socket(self.request, server_side=True)
                self.rfile = self.request.makefile("rb")
                self.wfile = self.request.makefile("wb")
                tls, sender, recipients = True, None, []
            elif verb == b"MAIL" and arg.upper().startswith(b"FROM:"):
                sender, recipients = arg[5:].strip(), []
                self.reply("250 OK")
            elif verb == b"RCPT" and arg.upper().startswith(b"TO:") and sender is not None:
                recipients.append(arg[3:].strip())
                self.reply("250 OK")
            elif verb == b"DATA" and recipients:
                self.reply("354 End data with <CR><LF>.<CR><LF>")
                data = b""
                while True:
                    line = self.rfile.readline()
                    if not line or line in (b".\r\n", b".\n"):
                        break
                    data += line[1:] if line.startswith(b".") else line
                keep(sender, recipients, data)
                sender, recipients = None, []
                self.reply("250 OK: queued")
            elif verb == b"RSET":
                sender, recipients = None, []
                self.reply("250 OK")
            elif verb == b"NOOP":
                self.reply("250 OK")
            elif verb == b"QUIT":
                self.reply("221 Bye")
                return
            elif verb in (b"MAIL", b"RCPT", b"DATA"):
                self.reply("503 Bad sequence of commands")
            else:
                self.reply("502 Command not implemented")


class Server(socketserver.ThreadingTCPServer):
    allow_reuse_address = True
    daemon_threads = True

    def handle_error(self, request, client_address):
        if not isinstance(sys.exc_info()[1], ConnectionError):  # a client that hung up
            super().handle_error(request, client_address)


if __name__ == "__main__":
    os.makedirs(MAIL_DIR, exist_ok=True)
    with Server((HOST, PORT), Session) as server:
        print("SMTP stand-in for %s on %s:%d, messages in %s" % (NAME, HOST, PORT, MAIL_DIR), flush=True)
        server.serve_forever()
