#!/usr/bin/env python3
"""Stand-in for the outside web services the program reaches, run on 127.0.0.1 as the HTTP proxy
that Mono takes from http_proxy/https_proxy (set by scripts/services.sh for the program only):
  - http://vendor.example/...  the maker's site: serves the files under DIR/vendor (the update XML
    that CodeTecUpdater reads at /Apps/update.xml);
  - https://api.twilio.com/... the SMS API that Twilio's client calls: POST
    /2010-04-01/Accounts/{AccountSid}/Messages.json is checked as the service does (basic
    authentication by that account, To/From/Body given), appended to DATA/sms.jsonl and answered
    with a message resource with a fresh id. TLS is ended here with CERT, a self-signed
    certificate (and key) for api.twilio.com that the scripts make and add to Mono's trust store
    of this user.
Any other host gets 502, as when there is no network.
Usage: outside.py PORT DATA CERT"""
import base64, email.utils, http.server, json, os, ssl, sys, urllib.parse, uuid
from datetime import datetime, timezone

HERE = os.path.dirname(os.path.abspath(__file__))
PORT, DATA, CERT = int(sys.argv[1]), sys.argv[2], sys.argv[3]


class Twilio(http.server.BaseHTTPRequestHandler):
    protocol_version = "HTTP/1.1"

    def answer(self, status, obj):
        body = json.dumps(obj).encode()
        self.send_response(status)
        self.send_header("Content-Type", "application/json")
        self.send_header("Content-Length", str(len(body)))
        self.end_headers()
        self.wfile.write(body)

    def error(self, status, code, message):
        self.answer(status, {"code": code, "message": message, "status": status,
                             "more_info": "https://www.twilio.com/docs/errors/%d" % code})

    def do_POST(self):
        parts = urllib.parse.urlparse(self.path).path.split("/")
        form = urllib.parse.parse_qs(self.rfile.read(int(self.headers.get("Content-Length", 0))).decode())
        if len(parts) != 5 or parts[1] != "2010-04-01" or parts[2] != "Accounts" or parts[4] != "Messages.json":
            return self.error(404, 20404, "The requested resource %s was not found" % self.path)
        auth = self.headers.get("Authorization", "")
        user = base64.b64decode(auth[6:]).decode().split(":")[0] if auth.startswith("Basic ") else ""
        if not user or user != parts[3]:
            return self.error(401, 20003, "Authenticate")
        to, frm, text = (form.get(k, [""])[0] for k in ("To", "From", "Body"))
        if not to:
            return self.error(400, 21604, "A 'To' phone number is required.")
        if not frm:
            return self.error(400, 21603, "A 'From' phone number is required.")
        if not text:
            return self.error(400, 21602, "Message body is required.")
        now = email.utils.format_datetime(datetime.now(timezone.utc))
        sid = "SM" + uuid.uuid4().hex
        uri = "/2010-04-01/Accounts/%s/Messages/%s.json" % (user, sid)
        message = {"sid": sid, "account_sid": user, "api_version": "2010-04-01", "to": to, "from": frm,
                   "body": text, "status": "queued", "direction": "outbound-api", "num_segments": "1",
                   "num_media": "0", "date_created": now, "date_updated": now, "date_sent": None,
                   "error_code": None, "error_message": None, "price": None, "price_unit": "USD",
                   "messaging_service_sid": None, "uri": uri,
                   "subresource_uris": {"media": uri.replace(".json", "/Media.json")}}
        with open(os.path.join(DATA, "sms.jsonl"), "a") as f:
            f.write(json.dumps(message) + "\n")
        self.answer(201, message)


class Proxy(http.server.BaseHTTPRequestHandler):
    def do_GET(self):
        url = urllib.parse.urlparse(self.path)
        path = os.path.normpath(os.path.join(HERE, "vendor", url.path.lstrip("/")))
        if url.hostname != "vendor.example":
            return self.send_error(502)
        if not path.startswith(os.path.join(HERE, "vendor")) or not os.path.isfile(path):
            return self.send_error(404)
        with open(path, "rb") as f:
            body = f.read()
        self.send_response(200)
        self.send_header("Content-Type", "text/xml" if path.endswith(".xml") else "application/octet-stream")
        self.send_header("Content-Length", str(len(body)))
        self.end_headers()
        self.wfile.write(body)

    def do_CONNECT(self):
        if self.path != "api.twilio.com:443":
            return self.send_error(502)
        self.send_response(200, "Connection established")
        self.end_headers()
        context = ssl.SSLContext(ssl.PROTOCOL_TLS_SERVER)
        context.load_cert_chain(CERT)
        Twilio(context.wrap_socket(self.connection, server_side=True), self.client_address, self.server)
        self.close_connection = True


http.server.ThreadingHTTPServer(("127.0.0.1", PORT), Proxy).serve_forever()
