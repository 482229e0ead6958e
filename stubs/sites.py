#!/usr/bin/env python3
"""Stand-in for the operators' self-care sites (MTS Moscow, Megafon Moscow, Megafon Kavkaz),
which cannot be reached here. It is an HTTP proxy on 127.0.0.1 that answers CONNECT for the
three sites' host names, ends TLS itself with TMP/cert.pem and TMP/key.pem, and serves their
pages for the accounts in a data file. It writes the port it listens on to TMP/port.
Usage: sites.py TMP ACCOUNTS"""
import os, secrets, socketserver, ssl, sys, time
from decimal import Decimal
from http.cookies import SimpleCookie
from http.server import BaseHTTPRequestHandler
from urllib.parse import parse_qs, urlsplit
from xml.sax.saxutils import escape

MTS = "ip.mts.ru"
MEGAFON = ("moscowsg.megafon.ru", "kavkazsg.megafon.ru")
LOGIN = "/SelfCarePda/Account/Login"
TOKEN = "__RequestVerificationToken"

tmp, data = sys.argv[1:3]
accounts = {}  # (site, login, password) -> (owner, number, balance)
with open(data, encoding="utf-8") as lines:
    for line in lines:
        if line.strip() and not line.startswith("#"):
            site, login, password, owner, number, balance = line.rstrip("\n").split("\t")
            accounts[site, login, password] = owner, number, Decimal(balance)
tls = ssl.SSLContext(ssl.PROTOCOL_TLS_SERVER)
tls.load_cert_chain(os.path.join(tmp, "cert.pem"), os.path.join(tmp, "key.pem"))
tokens = set()


class Handler(BaseHTTPRequestHandler):
    protocol_version = "HTTP/1.1"
    site = None

    def log_message(self, *args):
        pass

    def do_CONNECT(self):
        host = self.path.rsplit(":", 1)[0]
        if host != MTS and host not in MEGAFON:
            return self.reply(502, "text/plain", "unknown host")
        self.send_response(200)
        self.end_headers()
        self.wfile.flush()
        self.connection = tls.wrap_socket(self.connection, server_side=True)
        self.rfile = self.connection.makefile("rb")
        self.wfile = self.connection.makefile("wb")
        self.site, self.close_connection = host, False

    def do_GET(self):
        url = urlsplit(self.path)
        if self.site == MTS and url.path == "/SelfCarePda":
            self.send_response(302)
            self.send_header("Location", LOGIN)
            self.send_header("Content-Length", "0")
            self.end_headers()
        elif self.site == MTS and url.path == LOGIN:
            self.login_page()
        elif self.site in MEGAFON and url.path == "/ROBOTS/SC_TRAY_INFO":
            query = parse_qs(url.query)
            account = accounts.get((self.site, query.get("X_Username", [""])[0], query.get("X_Password", [""])[0]))
            if account:
                owner, number, balance = account
                body = "<NAME>%s</NAME><NUMBER>%s</NUMBER><BALANCE>%s</BALANCE><DATE>%s</DATE>" % (
                    escape(owner), escape(number), balance, time.strftime("%d/%m/%Y %H:%M:%S"))
            else:
                body = "<MSEC-COMMAND>Неверный логин или пароль</MSEC-COMMAND>"
            self.reply(200, "text/xml", '<?xml version="1.0" encoding="utf-8"?><SELFCARE>%s</SELFCARE>' % body)
        else:
            self.reply(404, "text/plain", "not found")

    def do_POST(self):
        form = parse_qs(self.rfile.read(int(self.headers.get("Content-Length", 0))).decode())
        cookie = SimpleCookie(self.headers.get("Cookie", "")).get(TOKEN)
        account = accounts.get((MTS, form.get("username", [""])[0], form.get("password", [""])[0]))
        if self.site != MTS or urlsplit(self.path).path != LOGIN:
            self.reply(404, "text/plain", "not found")
        elif account and cookie and cookie.value in tokens and form.get(TOKEN, [""])[0] == cookie.value:
            # Russian number format: a space between thousands, a comma before the kopecks.
            balance = "{:,.2f}".format(account[2]).replace(",", " ").replace(".", ",")
            self.reply(200, "text/html", "<html><body><p>%s</p><p>Баланс: <strong>%s руб</strong></p></body></html>"
                       % (escape(account[0]), balance))
        else:
            self.login_page()

    def login_page(self):
        token = secrets.token_hex(16)
        tokens.add(token)
        self.reply(200, "text/html", '<html><body><form method="post"><input name="username"/>'
                   '<input name="password" type="password"/><input type="submit" value="Войти"/></form></body></html>',
                   ("Set-Cookie", "%s=%s; path=/" % (TOKEN, token)))

    def reply(self, code, content_type, body, *headers):
        data = body.encode()
        self.send_response(code)
        for header in (("Content-Type", content_type + "; charset=utf-8"), ("Content-Length", str(len(data)))) + headers:
            self.send_header(*header)
        self.end_headers()
        self.wfile.write(data)


server = socketserver.ThreadingTCPServer(("127.0.0.1", 0), Handler)
server.daemon_threads = True
with open(os.path.join(tmp, "port.new"), "w") as port:
    port.write(str(server.server_address[1]))
os.rename(os.path.join(tmp, "port.new"), os.path.join(tmp, "port"))
server.serve_forever()
