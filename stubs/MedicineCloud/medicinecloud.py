#!/usr/bin/env python3
# Stands in for the medicine cloud web service (MedicineService.asmx, SOAP 1.1, namespace http://tempuri.org/) that
# NormeTra.MIRIVEX.MedicineCloud's MedicineCloudClient calls: Find (drug dictionary by bar code or licence title), GetMdcChs (herbal dictionary,
# paged by the last ID) and Insert. It serves a small dictionary of its own on 127.0.0.1 (port MEDICINECLOUD_PORT,
# default 8092) and answers requests without a Credentials header with Result 1.
import os
from http.server import BaseHTTPRequestHandler, HTTPServer
from xml.etree import ElementTree as ET
from xml.sax.saxutils import escape

NS = {'s': 'http://schemas.xmlsoap.org/soap/envelope/', 't': 'http://tempuri.org/'}
DRUGS = [  # ID, BarCode, SupervisionCode, Name, LicenseTitle, Standards, DrugForm, YBLSH, UseWay, ProductionFactory, Unit
    ('1', '6901234567892', '81000001', '阿莫西林胶囊', '国药准字H00000001', '0.25g*24粒', '胶囊剂', 'YB0001', '口服', '示例制药厂', '盒'),
    ('2', '6901234567908', '81000002', '布洛芬缓释胶囊', '国药准字H00000002', '0.3g*20粒', '胶囊剂', 'YB0002', '口服', '示例制药厂', '盒'),
    ('3', '6901234567915', '81000003', '复方甘草片', '国药准字H00000003', '100片', '片剂', 'YB0003', '口服', '示例药业', '瓶'),
]
DRUG_FIELDS = ('ID', 'BarCode', 'SupervisionCode', 'Name', 'LicenseTitle', 'Standards', 'DrugForm', 'YBLSH', 'UseWay',
               'ProductionFactory', 'Unit')
HERBS = [(str(i), name, 'YBZ%04d' % i, code, '', 'g') for i, (name, code) in enumerate(
    [('甘草', 'GC'), ('黄芪', 'HQ'), ('当归', 'DG'), ('白术', 'BZ'), ('茯苓', 'FL'), ('陈皮', 'CP'), ('党参', 'DS'),
     ('川芎', 'CX'), ('白芍', 'BS'), ('熟地黄', 'SDH'), ('金银花', 'JYH'), ('连翘', 'LQ'), ('薄荷', 'BH'), ('柴胡', 'CH'),
     ('黄芩', 'HQ'), ('半夏', 'BX'), ('生姜', 'SJ'), ('大枣', 'DZ'), ('桂枝', 'GZ'), ('麻黄', 'MH'), ('杏仁', 'XR'),
     ('石膏', 'SG'), ('知母', 'ZM'), ('枸杞子', 'GQZ')], 1)]
HERB_FIELDS = ('ID', 'Name', 'YBLSH', 'ChsCode', 'Standards', 'Unit')


def rows(records, fields):
    return ''.join('<Row>' + ''.join('<%s>%s</%s>' % (f, escape(v), f) for f, v in zip(fields, r)) + '</Row>'
                   for r in records)


def response(result, body=''):
    return '<Response><Result>%d</Result><List>%s</List></Response>' % (result, body)


def arg(op, name):
    node = op.find('t:' + name, NS)
    return node.text or '' if node is not None else ''


class Handler(BaseHTTPRequestHandler):
    def do_POST(self):
        envelope = ET.fromstring(self.rfile.read(int(self.headers.get('Content-Length', 0))))
        signed = envelope.find('s:Header/t:Credentials', NS) is not None
        op = list(envelope.find('s:Body', NS))[0]
        name = op.tag.split('}')[1]
        if name == 'Find':
            key = arg(op, 'barCodeOrLicenseTitle')
            found = [d for d in DRUGS if key in (d[1], d[4])]
            result = escape(response(0, rows(found, DRUG_FIELDS)) if signed else response(1))
        elif name == 'GetMdcChs':
            last, size = int(arg(op, 'lastNo') or 0), int(arg(op, 'pageSize') or 20)
            page = [h for h in HERBS if int(h[0]) > last][:size]
            result = escape(response(0, rows(page, HERB_FIELDS)) if signed else response(1))
        elif name == 'Insert':
            result = '1' if signed else '0'
        else:
            self.send_error(500)
            return
        reply = ('<?xml version="1.0" encoding="utf-8"?><soap:Envelope xmlns:soap="%s"><soap:Body>'
                 '<%sResponse xmlns="http://tempuri.org/"><%sResult>%s</%sResult></%sResponse></soap:Body>'
                 '</soap:Envelope>') % (NS['s'], name, name, result, name, name)
        data = reply.encode('utf-8')
        self.send_response(200)
        self.send_header('Content-Type', 'text/xml; charset=utf-8')
        self.send_header('Content-Length', str(len(data)))
        self.end_headers()
        self.wfile.write(data)

    def log_message(self, *args):
        pass


if __name__ == '__main__':
    HTTPServer(('127.0.0.1', int(os.environ.get('MEDICINECLOUD_PORT', 8092))), Handler).serve_forever()
