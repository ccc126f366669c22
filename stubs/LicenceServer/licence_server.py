#!/usr/bin/env python3
"""Stand-in for the vendor's registration web service CalmeVikServer.asmx (注册中心: ActivateProduct, RegBook, Update),
reached by the CalmeVikClient proxies of UpdateBRIMETEC, CalmeVik.Windows.OnLineUpdate and CalmeVik.BRIMETEC.Register at the address of
their settings (http://127.0.0.1:8091/CalmeVikService/CalmeVikServer.asmx).
The real licence server can't be had, so this one refuses every request: ActivateProduct and RegBook get a SOAP fault,
and the licence check Update gets a verification that does not match (Alike -2, state Stop, no key code). No key code
is ever handed out, nothing is registered or activated. Port: LICENCE_PORT (default 8091)."""
import datetime
import os
import re
from http.server import BaseHTTPRequestHandler, HTTPServer

ENVELOPE = ('<?xml version="1.0" encoding="utf-8"?>'
            '<soap:Envelope xmlns:soap="http://schemas.xmlsoap.org/soap/envelope/"><soap:Body>{}</soap:Body></soap:Envelope>')
FAULT = '<soap:Fault><faultcode>soap:Server</faultcode><faultstring>{}</faultstring></soap:Fault>'
REFUSED = ('<UpdateResponse xmlns="http://tempuri.org/"><UpdateResult><KeyCode /><ArchivesID>{}</ArchivesID>'
           '<State>Stop</State><ValidDate>{}</ValidDate><Alike>-2</Alike></UpdateResult></UpdateResponse>')


class Handler(BaseHTTPRequestHandler):
    def answer(self, status, text):
        body = text.encode('utf-8')
        self.send_response(status)
        self.send_header('Content-Type', 'text/xml; charset=utf-8')
        self.send_header('Content-Length', str(len(body)))
        self.end_headers()
        if self.command != 'HEAD':
            self.wfile.write(body)

    def do_GET(self):
        # the service page: the callers look for it before they call (Tool.RemoteFileExists)
        self.answer(200, '<CalmeVikServer />')

    do_HEAD = do_GET

    def do_POST(self):
        request = self.rfile.read(int(self.headers.get('Content-Length', 0))).decode('utf-8', 'replace')
        action = self.headers.get('SOAPAction', '').strip('"').rsplit('/', 1)[-1] or '?'
        if action == 'Update':
            found = re.search(r'<ArchivesID>([^<]*)</ArchivesID>', request)
            self.answer(200, ENVELOPE.format(REFUSED.format(found.group(1) if found else '', datetime.date.today().isoformat())))
        else:
            self.answer(500, ENVELOPE.format(FAULT.format('注册中心拒绝了请求(%s)：本机不能注册或激活。' % action)))

    def log_message(self, fmt, *args):
        print('licence_server: ' + fmt % args, flush=True)


if __name__ == '__main__':
    port = int(os.environ.get('LICENCE_PORT', '8091'))
    print('licence_server: listening on 127.0.0.1:%d' % port, flush=True)
    HTTPServer(('127.0.0.1', port), Handler).serve_forever()
