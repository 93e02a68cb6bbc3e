# Stand-in for the Zoho Creator API: its add call, answered from each posted record.
import sys
from http.server import BaseHTTPRequestHandler, HTTPServer
from urllib.parse import parse_qsl
from xml.sax.saxutils import escape

records = []


class AddCall(BaseHTTPRequestHandler):
    def do_POST(self):
        body = self.rfile.read(int(self.headers["Content-Length"])).decode()
        records.append(parse_qsl(body, keep_blank_values=True))
        fields = "".join(f'<field name="{name}">{escape(value)}</field>' for name, value in records[-1])
        self.send_response(200)
        self.end_headers()
        self.wfile.write(f'<add id="{len(records)}">{fields}<status>Success</status></add>'.encode())


HTTPServer(("127.0.0.1", int(sys.argv[1])), AddCall).serve_forever()
