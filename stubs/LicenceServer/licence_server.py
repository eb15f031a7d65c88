#!/usr/bin/env python3
"""Stand-in for the licence web service (a licence server can't be had here).

Answers every SOAP operation of the licence service on 127.0.0.1 and always refuses: no licence is
issued (an empty getLicenseIssue* result) and every other operation answers false. Each request is
logged to standard error. Usage: licence_server.py PORT
"""
import re
import sys
from http.server import BaseHTTPRequestHandler, HTTPServer

NS = "http://www.aldator.com/webservices/"


class Refuse(BaseHTTPRequestHandler):
    def do_POST(self):
        body = self.rfile.read(int(self.headers.get("Content-Length", 0))).decode("utf-8", "replace")
        operation = self.headers.get("SOAPAction", "").strip('"').rsplit("/", 1)[-1]
        machine = re.search(r"<machineID>(.*?)</machineID>", body)
        sys.stderr.write("licence request %s from %s: refused\n" % (operation, machine.group(1) if machine else "?"))
        result = "" if operation.startswith("getLicenseIssue") else "false"
        reply = ('<?xml version="1.0" encoding="utf-8"?>'
                 '<soap:Envelope xmlns:soap="http://schemas.xmlsoap.org/soap/envelope/"><soap:Body>'
                 '<{0}Response xmlns="{1}"><{0}Result>{2}</{0}Result></{0}Response>'
                 '</soap:Body></soap:Envelope>').format(operation, NS, result).encode("utf-8")
        self.send_response(200)
        self.send_header("Content-Type", "text/xml; charset=utf-8")
        self.send_header("Content-Length", str(len(reply)))
        self.end_headers()
        self.wfile.write(reply)


if __name__ == "__main__":
    HTTPServer(("127.0.0.1", int(sys.argv[1])), Refuse).serve_forever()
