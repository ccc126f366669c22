#!/usr/bin/env python3
"""Stand-in for the vendor's registration web service CalmeVikServer.asmx (注册中心: ActivateProduct, RegBook),
reached by 020's CalmeVikClient proxy at the address of its setting (http://127.0.0.1:8091/CalmeVikService/CalmeVikServer.asmx).
The real licence server can't be had, so this one refuses every request with a SOAP fault: no key code is ever
handed out, nothing is registered or activated. Port: LICENCE_PORT (default 8091)."""
import os
from http.server import BaseHTTPRequestHandler, HTTPServer

FAULT = ('<?xml version="1.0" encoding="utf-8"?>'
         '<soap:Envelope xmlns:soap="http://schemas.xmlsoap.org/soap/envelope/"><soap:Body><soap:Fault>'
         '<faultcode>soap:Server</faultcode><faultstring>{}</faultstring>'
         '</soap:Fault></soap:Body></soap:Envelope>')


class Handler(BaseHTTPRequestHandler):
    def do_POST(self):
        self.rfile.read(int(self.headers.get('Content-Length', 0)))
        action = self.headers.get('SOAPAction', '').strip('"').rsplit('/', 1)[-1] or '?'
        body = FAULT.format('注册中心拒绝了请求(%s)：本机不能注册或激活。' % action).encode('utf-8')
        self.send_response(500)
        self.send_header('Content-Type', 'text/xml; charset=utf-8')
        self.send_header('Content-Length', str(len(body)))
        self.end_headers()
        self.wfile.write(body)

    def log_message(self, fmt, *args):
        print('licence_server: ' + fmt % args, flush=True)


if __name__ == '__main__':
    port = int(os.environ.get('LICENCE_PORT', '8091'))
    print('licence_server: listening on 127.0.0.1:%d' % port, flush=True)
    HTTPServer(('127.0.0.1', port), Handler).serve_forever()
