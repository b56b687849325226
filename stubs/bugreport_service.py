#!/usr/bin/env python3
"""Stand-in for the bug-report web service (SOAP, BugReport.BugReportSoap), which can't be had here.

It answers the ReportError action on 127.0.0.1 at the endpoint that norviTia/App.config names,
appends each report (Application, Version, Report, tab-separated) to LOG and prints it; any other
action gets a SOAP fault.

Usage: python3 stubs/bugreport_service.py LOG [PORT]
"""
import os
import sys
import xml.etree.ElementTree as ET
from http.server import BaseHTTPRequestHandler, HTTPServer
from urllib.parse import urlparse

ACTION = "http://reports.example/ReportError"
ENVELOPE = ('<s:Envelope xmlns:s="http://schemas.xmlsoap.org/soap/envelope/"><s:Body>{}</s:Body>'
            '</s:Envelope>')
RESPONSE = ENVELOPE.format('<ReportErrorResponse xmlns="http://reports.example/"/>')
FAULT = ENVELOPE.format('<s:Fault><faultcode>s:Client</faultcode><faultstring>Unknown action {}'
                        '</faultstring></s:Fault>')


def configured_address():
    config = os.path.join(os.path.dirname(os.path.abspath(__file__)), "..", "norviTia", "App.config")
    endpoint = ET.parse(config).find("system.serviceModel/client/endpoint")
    return urlparse(endpoint.get("address"))


class Handler(BaseHTTPRequestHandler):
    protocol_version = "HTTP/1.1"

    def do_POST(self):
        body = self.rfile.read(int(self.headers.get("Content-Length", 0)))
        action = self.headers.get("SOAPAction", "").strip('"')
        if action == ACTION:
            parts = {e.tag.split("}")[-1]: e.text or "" for e in ET.fromstring(body).iter()}
            line = "\t".join(parts.get(k, "") for k in ("Application", "Version", "Report"))
            with open(self.server.log, "a", encoding="utf-8") as log:
                log.write(line + "\n")
            print(line, flush=True)
            self.answer(200, RESPONSE)
        else:
            self.answer(500, FAULT.format(action.replace("&", "&amp;").replace("<", "&lt;")))

    def answer(self, status, text):
        data = text.encode("utf-8")
        self.send_response(status)
        self.send_header("Content-Type", "text/xml; charset=utf-8")
        self.send_header("Content-Length", str(len(data)))
        self.end_headers()
        self.wfile.write(data)


if __name__ == "__main__":
    if len(sys.argv) < 2:
        sys.exit(__doc__)
    address = configured_address()
    port = int(sys.argv[2]) if len(sys.argv) > 2 else address.port
    server = HTTPServer(("127.0.0.1", port), Handler)
    server.log = sys.argv[1]
    print(f"bug-report stand-in on http://127.0.0.1:{port}{address.path}", flush=True)
    server.serve_forever()
