#!/usr/bin/python3
"""Stand-in for Microsoft SQL Server: speaks TDS 7.4 on 127.0.0.1 (port TDSPG_PORT, default 1433) to System.Data.SqlClient
and runs each T-SQL statement on the local PostgreSQL after a rewrite (database BRIMETEC -> PostgreSQL database brimetec).
Usage: tdspg.py                       serve
       tdspg.py sqlcmd -d DB [-Q sql] [-i file ...]   send a query or GO-separated scripts through the server
"""
import json, os, queue, re, socket, socketserver, struct, subprocess, sys, threading, datetime, decimal, uuid
import psycopg2, psycopg2.extensions

HERE = os.path.dirname(os.path.abspath(__file__))
PORT = int(os.environ.get('TDSPG_PORT', '1433'))
TRACE = os.environ.get('TDSPG_TRACE')
SYSDB = ('', 'master', 'tempdb', 'model', 'msdb')
TWEAK = "update pg_cast set castcontext = 'a' where castsource = 'int4'::regtype and casttarget = 'bool'::regtype"
COLLATION = b'\x04\x08\xd0\x00\x00'  # Chinese_PRC_CI_AS (cp936)
TYPES_OF = {}
NAMES = {}  # pg database -> {lower name: spelling seen in DDL}


class Return(Exception): pass


class SqlError(Exception):
    def __init__(self, number, msg, state=1):
        Exception.__init__(self, msg); self.number = number; self.msg = msg; self.state = state


def log(*a):
    if TRACE: print(*a, file=sys.stderr, flush=True)

# ---------------------------------------------------------------- T-SQL tokens and rewrite
TOKRE = re.compile(r"""([\s\u3000]+|--[^\n]*|/\*.*?\*/)|([Nn]?'(?:[^']|'')*'|\[[^\]]*\]|"[^"]*"|0[xX][0-9a-fA-F]*|\d+\.?\d*(?:[eE][-+]?\d+)?|\.\d+
  |[@#]{0,2}[^\W\d][\w$#@]*|<>|!=|>=|<=|!<|!>|.)""", re.S | re.X)
WORD = re.compile(r'^[A-Za-z_\u0080-\uffff][\w$#@]*$')
STARTERS = {'insert', 'update', 'delete', 'truncate', 'drop', 'create', 'alter', 'exec', 'execute', 'backup', 'restore', 'if',
            'else', 'declare', 'print', 'use', 'begin', 'commit', 'rollback', 'dbcc', 'return', 'select', 'set', 'while', 'checkpoint', 'kill'}
KEYWORDS = {'select', 'distinct', 'top', 'all', 'as', 'from', 'where', 'and', 'or', 'not', 'on', 'join', 'inner', 'left', 'right',
            'outer', 'full', 'cross', 'by', 'group', 'order', 'having', 'when', 'then', 'else', 'case', 'in', 'is', 'like', 'between',
            'exists', 'into', 'update', 'set', 'delete', 'insert', 'values', 'table', 'union', 'asc', 'desc', 'with', 'percent', 'escape'}
CLAUSE_END = {'from', 'into', 'where', 'group', 'having', 'order', 'union', 'except', 'intersect', 'for', 'option'}
DATEPARTS = {'yy': 'year', 'yyyy': 'year', 'year': 'year', 'mm': 'month', 'm': 'month', 'month': 'month', 'dd': 'day', 'd': 'day',
             'day': 'day', 'hh': 'hour', 'hour': 'hour', 'mi': 'minute', 'n': 'minute', 'minute': 'minute', 'ss': 'second',
             's': 'second', 'second': 'second', 'wk': 'week', 'ww': 'week', 'week': 'week', 'dy': 'doy', 'y': 'doy',
             'dayofyear': 'doy', 'dw': 'dow', 'weekday': 'dow', 'qq': 'quarter', 'q': 'quarter', 'quarter': 'quarter'}
STYLES = {'120': 'YYYY-MM-DD HH24:MI:SS', '121': 'YYYY-MM-DD HH24:MI:SS.MS', '23': 'YYYY-MM-DD', '112': 'YYYYMMDD', '111': 'YYYY/MM/DD',
          '102': 'YYYY.MM.DD', '108': 'HH24:MI:SS', '101': 'MM/DD/YYYY', '103': 'DD/MM/YYYY', '110': 'MM-DD-YYYY', '20': 'YYYY-MM-DD HH24:MI:SS'}
STRTYPES = {'nvarchar', 'varchar', 'nchar', 'char', 'ntext', 'text', 'sysname', 'character'}
TYPES = {'datetime': 'timestamp(3)', 'smalldatetime': 'timestamp(0)', 'datetime2': 'timestamp', 'bit': 'boolean',
         'tinyint': 'smallint', 'money': 'numeric(19,4)', 'smallmoney': 'numeric(10,4)', 'image': 'bytea', 'varbinary': 'bytea',
         'binary': 'bytea', 'uniqueidentifier': 'uuid', 'float': 'float8', 'real': 'float4', 'xml': 'text', 'rowversion': 'bytea',
         'sql_variant': 'text', 'int': 'int', 'integer': 'int', 'bigint': 'bigint', 'smallint': 'smallint', 'date': 'date',
         'time': 'time', 'decimal': 'numeric', 'numeric': 'numeric', 'datetimeoffset': 'timestamptz'}


def tokens(sql):
    return [m.group(2) for m in TOKRE.finditer(sql) if m.group(2)]


def low(t):
    return t.lower() if isinstance(t, str) else ''


def ident(t):
    """T-SQL identifier token -> its name, or None"""
    if not isinstance(t, str): return None
    if t[:1] == '[' or t[:1] == '"': return t[1:-1]
    return t if WORD.match(t) and t[0] not in '@#' else None


def asclower(s):
    return ''.join(c.lower() if c < '\x80' else c for c in s)


def nest(toks):
    root = []; st = [root]
    for t in toks:
        if t == '(':
            g = ['(']; st[-1].append(g); st.append(g)
        elif t == ')' and len(st) > 1:
            st[-1].append(')'); st.pop()
        else:
            st[-1].append(t)
    return root


def flat(tree):
    out = []
    for x in tree:
        if isinstance(x, list): out.extend(flat(x))
        else: out.append(x)
    return out


def join(toks):
    s = ''
    for t in toks:
        if s and not (t in ('.', ')', ',') or s[-1] in '.(' ): s += ' '
        s += t
    return s


def split_commas(seq):
    items = [[]]
    for x in seq:
        if x == ',': items.append([])
        else: items[-1].append(x)
    return items


def maptype(seq, ddl):
    """seq: [typename, (args)?] -> PostgreSQL type tokens"""
    name = low(ident(seq[0]) or seq[0]); args = seq[1] if len(seq) > 1 and isinstance(seq[1], list) else None
    if name in STRTYPES:
        if ddl or name in ('text', 'ntext', 'sysname') or (args and low(args[1]) == 'max'): return ['citext' if ddl else 'text']
        return ['varchar' if name in ('nvarchar', 'varchar') else 'char'] + ([args] if args else [])
    if name in ('decimal', 'numeric') and args: return ['numeric', args]
    if name in ('datetime2', 'time') and args: return [TYPES[name], args]
    return [TYPES.get(name, name)]


def split_statements(toks):
    """T-SQL batch -> list of statements (token lists). begin/end/else of blocks become statements of their own."""
    out = []; cur = []; depth = 0; case = 0; block = 0
    def flush():
        if cur: out.append(cur[:]); cur.clear()
    for i, t in enumerate(toks):
        k = low(t); first = low(cur[0]) if cur else ''
        body = first in ('create', 'alter') and len(cur) > 1 and low(cur[1]) in ('proc', 'procedure', 'view', 'function', 'trigger')
        if t == '(': depth += 1
        elif t == ')': depth -= 1
        if depth or body or t in ('(', ')'): cur.append(t); continue
        if k == 'case': case += 1
        if case:
            case -= k == 'end'; cur.append(t); continue
        if t != ';' and k not in STARTERS and k != 'end': cur.append(t); continue
        prev = low(cur[-1]) if cur else ''
        nxt = low(toks[i + 1]) if i + 1 < len(toks) else ''
        if t == ';': flush(); continue
        if k == 'end':
            if block: block -= 1; flush(); out.append([t]); continue
            cur.append(t); continue
        if k in ('delete', 'update') and prev in ('on', 'for'): cur.append(t); continue
        if k == 'select' and (first in ('insert', 'declare') and prev != ';' or prev in ('union', 'all', 'except', 'intersect', 'as')):
            cur.append(t); continue
        if k in ('set', 'commit', 'rollback') and first in ('update', 'alter') or k in ('commit', 'rollback') and prev == 'on':
            cur.append(t); continue
        if k == 'begin' and nxt not in ('tran', 'transaction'):
            flush(); out.append([t]); block += 1; continue
        if k == 'else': flush(); out.append([t]); continue
        flush(); cur.append(t)
    flush()
    return out


class Rewriter:
    def __init__(self, params, lit):
        self.params = params; self.lit = lit

    def tok(self, t):
        if t[:1] == '[' or (t[:1] == '"' and len(t) > 1): return '"' + asclower(t[1:-1]).replace('"', '""') + '"'
        if t[:2] in ("N'", "n'"): return t[1:]
        if t[:2] in ('0x', '0X'): return "'\\x%s'::bytea" % t[2:]
        if t[:1] == '#': return '"%s"' % asclower(t)
        if t[:2] == '@@':
            k = t[2:].lower()
            return {'identity': 'scope_identity()', 'error': '0', 'trancount': '0', 'spid': 'pg_backend_pid()',
                    'rowcount': self.params.get('@@rowcount', '0'), 'version': "'Microsoft SQL Server 2019 (stand-in)'"}.get(k, 'NULL')
        if t[:1] == '@':
            k = t[1:].lower().strip()
            if k not in self.params: raise SqlError(137, 'Must declare the scalar variable "%s".' % t)
            return self.params[k]
        return t

    def sql(self, stmt):
        toks = [self.tok(t) if not isinstance(t, list) else t for t in stmt]
        k0 = low(toks[0])
        for i in range(len(toks) - 3, -1, -1):  # db..name and db.dbo.name -> name
            if toks[i + 1] == '.' and ident(toks[i]) and low(toks[i]) != 'dbo' and (toks[i + 2] == '.' or low(toks[i + 2]) == 'dbo' and toks[i + 3:i + 4] == ['.']):
                del toks[i:i + (3 if toks[i + 2] == '.' else 4)]
        if k0 == 'delete' and len(toks) > 1 and low(toks[1]) != 'from': toks.insert(1, 'from')
        tree = nest(toks)
        if k0 == 'create' and len(tree) > 2 and low(tree[1]) == 'table': self.table(tree)
        if k0 == 'alter' and low(tree[1:2] and tree[1]) == 'table':
            a = next((j for j, x in enumerate(tree) if low(x) in ('add', 'alter') and j > 1), None)
            if a and low(tree[a]) == 'alter' and low(tree[a + 1]) == 'column':
                c = tree[a + 2:]; tree[a:] = ['alter', 'column', c[0], 'type'] + maptype(c[1:3], True)
            elif a and low(tree[a + 1]) not in ('constraint', 'primary', 'unique', 'foreign', 'check'):
                tree[a:] = flat([([','] if j else []) + ['add'] + self.column(c) for j, c in enumerate(split_commas(tree[a + 1:]))])
        self.xform(tree)
        if k0 in ('create', 'drop', 'alter') and len(tree) > 1 and low(tree[1]) in ('unique', 'clustered', 'nonclustered', 'index'):
            tree = [x for x in tree if low(x) not in ('clustered', 'nonclustered')]
        return join(flat(tree))

    def table(self, tree):
        g = next((i for i, x in enumerate(tree) if isinstance(x, list)), None)
        if g is None: return
        del tree[g + 1:]
        items = split_commas(tree[g][1:-1]); new = []
        for it in items:
            if not it: continue
            k = low(it[0])
            if k in ('constraint', 'primary', 'unique', 'foreign', 'check', 'index'):
                w = next((j for j, x in enumerate(it) if low(x) in ('with', 'on') and j > 2 and low(it[j + 1] if j + 1 < len(it) else '') not in ('delete', 'update')), len(it))
                it = [[y for y in x if low(y) not in ('asc', 'desc')] if isinstance(x, list) else x for x in it[:w]
                      if low(x) not in ('clustered', 'nonclustered')]
            else: it = self.column(it)
            new += ([','] if new else []) + it
        tree[g] = ['('] + new + [')']

    @staticmethod
    def column(it):
        """column definition: T-SQL -> PostgreSQL"""
        it = [it[0]] + maptype(it[1:3], True) + it[2 + (len(it) > 2 and isinstance(it[2], list)):]
        out = []; i = 0
        while i < len(it):
            x = it[i]; k = low(x)
            if k == 'identity':
                out += ['generated', 'by', 'default', 'as', 'identity']
                i += 2 if i + 1 < len(it) and isinstance(it[i + 1], list) else 1; continue
            if k == 'collate': i += 2; continue
            if k not in ('clustered', 'nonclustered', 'rowguidcol'): out.append(x)
            i += 1
        return out

    def xform(self, L):
        for x in L:
            if isinstance(x, list): self.xform(x)
        i = 0
        while i < len(L):
            x = L[i]; k = low(x)
            g = L[i + 1] if i + 1 < len(L) and isinstance(L[i + 1], list) else None
            if g and k == 'cast':
                a = max((j for j, y in enumerate(g) if low(y) == 'as'), default=None)
                if a: g[a + 1:-1] = maptype(g[a + 1:-1], False)
            elif g and k == 'convert':
                parts = split_commas(g[1:-1]); e = parts[1]
                if len(parts) > 2 and parts[2][0] in STYLES: e = ['to_char', ['('] + e + [',', "'%s'" % STYLES[parts[2][0]], ')']]
                L[i] = 'cast'; L[i + 1] = ['('] + e + ['as'] + maptype(parts[0], False) + [')']
            elif g and k in ('datediff', 'dateadd', 'datepart', 'datename') and low(g[1]) in DATEPARTS:
                g[1] = "'%s'" % DATEPARTS[low(g[1])]
                if k == 'datename': L[i] = 'datepart'
            elif g and k == 'count' and low(L[i - 1] if i else '') != '.':
                L[i:i + 1] = ['dbo', '.', 'count']; i += 2
            elif k == 'with' and g and any(low(y) == 'nolock' for y in g):
                del L[i:i + 2]; continue
            i += 1
        sel = [i for i, x in enumerate(L) if low(x) == 'select']
        for n, i in enumerate(reversed(sel)):
            end = next((j for j in range(i + 1, len(L)) if low(L[j]) in ('union', 'except', 'intersect', 'select')), len(L))
            if L[0] == '(' and end == len(L): end -= 1
            k = i + 1
            if k < len(L) and low(L[k]) in ('distinct', 'all'): k += 1
            top = None
            if k < end and low(L[k]) == 'top':
                top = L[k + 1][1:-1] if isinstance(L[k + 1], list) else [L[k + 1]]; del L[k:k + 2]; end -= 2
                while k < end and low(L[k]) in ('percent', 'with', 'ties'): del L[k]; end -= 1
            le = next((j for j in range(k, end) if low(L[j]) in CLAUSE_END), end)
            items = split_commas(L[k:le]); new = []
            for it in items:
                if len(it) > 2 and it[1] == '=' and (ident(it[0]) or it[0][:1] == "'"):
                    name = it[0].strip("'\"[]")
                    it = it[2:] + ['as', name if WORD.match(name) else '"%s"' % asclower(name)]
                new += ([','] if new else []) + it
            L[k:le] = new; end += len(new) - (le - k)
            if top:
                if low(L[i - 1] if i else '') in ('union', 'all', 'except', 'intersect') or (end < len(L) and low(L[end]) in ('union', 'except', 'intersect')):
                    L[i:end] = [['('] + L[i:end] + ['limit'] + top + [')']]
                else:
                    L[end:end] = ['limit'] + top
        # NULLs sort first, as in T-SQL
        o = next((j for j in range(len(L) - 1) if low(L[j]) == 'order' and low(L[j + 1]) == 'by'), None)
        if o is not None:
            e = next((j for j in range(o, len(L)) if low(L[j]) in ('limit', ')', 'union', 'for', 'option')), len(L))
            items = split_commas(L[o + 2:e]); new = []
            for it in items: new += ([','] if new else []) + it + (['nulls', 'last'] if low(it[-1]) == 'desc' else ['nulls', 'first'])
            L[o + 2:e] = new


# ---------------------------------------------------------------- TDS encoding
def bvar(s):
    b = s.encode('utf-16-le'); return bytes([len(s)]) + b


def usvar(s):
    b = s.encode('utf-16-le'); return struct.pack('<H', len(b) // 2) + b


def tok_done(tok, status, curcmd, count):
    return struct.pack('<BHHQ', tok, status, curcmd, count)


def tok_error(number, msg, cls=16, state=1, info=False):
    body = struct.pack('<iBB', number, state, cls) + usvar(msg) + bvar('BRIMETEC') + bvar('') + struct.pack('<i', 1)
    return struct.pack('<BH', 0xAB if info else 0xAA, len(body)) + body


def envchange(typ, new, old=''):
    if isinstance(new, str): body = bytes([typ]) + bvar(new) + bvar(old)
    else: body = bytes([typ, len(new)]) + new + bytes([len(old)]) + old
    return struct.pack('<BH', 0xE3, len(body)) + body


EPOCH = datetime.datetime(1900, 1, 1)


def plp(b):
    return struct.pack('<Q', len(b)) + (struct.pack('<I', len(b)) + b if b else b'') + b'\0\0\0\0'


class Col:
    """result column: TDS type chosen from the PostgreSQL type and the values"""
    def __init__(self, name, typ, vals, scale=None):
        self.name = name; self.kind = typ; self.scale = 0
        if typ == 'numeric':
            sc = [-v.as_tuple().exponent for v in vals if v is not None and v.is_finite()]
            self.scale = scale if scale is not None and 0 <= scale <= 38 else min(max(sc + [0]), 12)
        if typ == 'str':
            self.plp = any(v is not None and len(str(v)) > 4000 for v in vals)

    def meta(self):
        k = self.kind
        t = {'int2': b'\x26\x02', 'int4': b'\x26\x04', 'int8': b'\x26\x08', 'bool': b'\x68\x01', 'float4': b'\x6d\x04',
             'float8': b'\x6d\x08', 'ts': b'\x6f\x08', 'uuid': b'\x24\x10', 'bytes': b'\xa5\xff\xff'}.get(k)
        if k == 'numeric': t = bytes([0x6A, 17, 38, self.scale])
        if k == 'str': t = b'\xe7' + (b'\xff\xff' if self.plp else struct.pack('<H', 8000)) + COLLATION
        return struct.pack('<IH', 0, 9) + t + bvar(self.name)

    def val(self, v):
        k = self.kind
        if k == 'str':
            if v is None: return b'\xff' * (8 if self.plp else 2)
            b = (v if isinstance(v, str) else str(v)).encode('utf-16-le')
            return plp(b) if self.plp else struct.pack('<H', len(b)) + b
        if k == 'bytes': return b'\xff' * 8 if v is None else plp(bytes(v))
        if v is None: return b'\0'
        if k in ('int2', 'int4', 'int8'):
            n = {'int2': 2, 'int4': 4, 'int8': 8}[k]; return bytes([n]) + int(v).to_bytes(n, 'little', signed=True)
        if k == 'bool': return b'\x01' + (b'\x01' if v else b'\0')
        if k == 'float4': return b'\x04' + struct.pack('<f', v)
        if k == 'float8': return b'\x08' + struct.pack('<d', v)
        if k == 'uuid': return b'\x10' + uuid.UUID(str(v)).bytes_le
        if k == 'numeric':
            n = int((v * (decimal.Decimal(10) ** self.scale)).to_integral_value(decimal.ROUND_HALF_UP))
            return b'\x11' + (b'\x01' if n >= 0 else b'\x00') + abs(n).to_bytes(16, 'little')
        if k == 'ts':
            if isinstance(v, datetime.date) and not isinstance(v, datetime.datetime): v = datetime.datetime(v.year, v.month, v.day)
            v = v.replace(tzinfo=None)
            d = v - EPOCH; days = d.days
            ticks = round((d.seconds * 1000000 + d.microseconds) * 300 / 1000000)
            if ticks >= 300 * 86400: days += 1; ticks -= 300 * 86400
            return b'\x08' + struct.pack('<iI', days, ticks)


PGKIND = {'int2': 'int2', 'int4': 'int4', 'int8': 'int8', 'bool': 'bool', 'float4': 'float4', 'float8': 'float8', 'numeric': 'numeric',
          'timestamp': 'ts', 'timestamptz': 'ts', 'date': 'ts', 'uuid': 'uuid', 'bytea': 'bytes', 'oid': 'int8'}

# ---------------------------------------------------------------- TDS request decoding


class Reader:
    def __init__(self, b, pos=0): self.b = b; self.p = pos

    def take(self, n):
        v = self.b[self.p:self.p + n]; self.p += n; return v

    def u(self, fmt):
        v = struct.unpack_from('<' + fmt, self.b, self.p); self.p += struct.calcsize(fmt); return v[0]

    def plp(self):
        n = self.u('Q')
        if n == 0xFFFFFFFFFFFFFFFF: return None
        out = b''
        while True:
            c = self.u('I')
            if c == 0: return out
            out += self.take(c)

    def value(self):
        """TYPE_INFO + value of an RPC parameter -> Python value"""
        t = self.u('B')
        fixed = {0x30: 1, 0x32: 1, 0x34: 2, 0x38: 4, 0x7F: 8, 0x3B: 4, 0x3E: 8, 0x3D: 8, 0x3A: 4, 0x3C: 8, 0x7A: 4}
        if t in fixed: return self.scalar(t, fixed[t], self.take(fixed[t]))
        if t in (0x26, 0x68, 0x6D, 0x6E, 0x6F, 0x24):
            self.u('B'); n = self.u('B'); return None if n == 0 else self.scalar(t, n, self.take(n))
        if t in (0x6A, 0x6C):
            self.u('B'); self.u('B'); scale = self.u('B'); n = self.u('B')
            if n == 0: return None
            b = self.take(n); v = decimal.Decimal(int.from_bytes(b[1:], 'little')).scaleb(-scale)
            return v if b[0] else -v
        if t == 0x28:
            n = self.u('B'); return None if n == 0 else datetime.datetime(1, 1, 1) + datetime.timedelta(days=int.from_bytes(self.take(3), 'little'))
        if t in (0x29, 0x2A, 0x2B):
            scale = self.u('B'); n = self.u('B')
            if n == 0: return None
            b = self.take(n); tl = {0: 3, 1: 3, 2: 3, 3: 4, 4: 4}.get(scale, 5)
            tm = datetime.timedelta(microseconds=int.from_bytes(b[:tl], 'little') * 10 ** (6 - scale) if scale <= 6 else int.from_bytes(b[:tl], 'little') // 10 ** (scale - 6))
            if t == 0x29: return str((datetime.datetime(1, 1, 1) + tm).time())
            v = datetime.datetime(1, 1, 1) + datetime.timedelta(days=int.from_bytes(b[tl:tl + 3], 'little')) + tm
            return v
        if t in (0xA7, 0xAF, 0xE7, 0xEF, 0xA5, 0xAD):
            mx = self.u('H')
            if t in (0xA7, 0xAF, 0xE7, 0xEF): self.take(5)
            if mx == 0xFFFF: b = self.plp()
            else:
                n = self.u('H'); b = None if n == 0xFFFF else self.take(n)
            return self.text(t, b)
        if t in (0x23, 0x63, 0x22):
            self.u('I')
            if t != 0x22: self.take(5)
            n = self.u('I'); b = None if n == 0xFFFFFFFF else self.take(n)
            return self.text(t, b)
        if t == 0xF1:
            self.u('B'); return self.text(0xE7, self.plp())
        raise SqlError(8016, 'The incoming RPC request has an unsupported parameter type 0x%02X.' % t)

    @staticmethod
    def text(t, b):
        if b is None: return None
        if t in (0xE7, 0xEF, 0x63): return b.decode('utf-16-le')
        if t in (0xA7, 0xAF, 0x23): return b.decode('gbk', 'replace')
        return bytes(b)

    @staticmethod
    def scalar(t, n, b):
        if t in (0x26, 0x30, 0x34, 0x38, 0x7F): return int.from_bytes(b, 'little', signed=t != 0x30 and not (t == 0x26 and n == 1))
        if t in (0x68, 0x32): return b[0] != 0
        if t in (0x6D, 0x3B, 0x3E): return struct.unpack('<f' if n == 4 else '<d', b)[0]
        if t in (0x6E, 0x3C, 0x7A):
            v = int.from_bytes(b, 'little', signed=True) if n == 4 else struct.unpack('<q', b[4:] + b[:4])[0]
            return decimal.Decimal(v).scaleb(-4)
        if t in (0x6F, 0x3D, 0x3A):
            if n == 4:
                d, m = struct.unpack('<HH', b); return EPOCH + datetime.timedelta(days=d, minutes=m)
            d, tk = struct.unpack('<iI', b); return EPOCH + datetime.timedelta(days=d, milliseconds=round(tk * 10 / 3))
        if t == 0x24: return uuid.UUID(bytes_le=bytes(b))


# ---------------------------------------------------------------- session: one client connection
class Session:
    def __init__(self, sock):
        self.sock = sock; self.pg = None; self.spell = {}; self.reset = False; self.last = ''; self.db = ''; self.out = []; self.size = 4096

    # -- PostgreSQL side
    def connect(self, db):
        pgdb = 'postgres' if db.lower() in SYSDB else db.lower()
        try:
            pg = psycopg2.connect(dbname=pgdb, options='-c search_path=dbo,pg_catalog,public -c DateStyle=ISO,MDY')
        except psycopg2.OperationalError as e:
            raise SqlError(4060, 'Cannot open database "%s" requested by the login. The login failed.' % db)
        pg.autocommit = True
        if pgdb == 'postgres':  # master: the same definitions, loaded on first use
            try:
                with pg.cursor() as c:
                    c.execute("select to_regnamespace('tds')"); c.fetchone()[0] or self.compat(c)
            except psycopg2.Error: pass
        if self.pg: self.pg.close()
        self.pg = pg; self.db = db; self.pgdb = pgdb
        if pgdb not in NAMES: self.load_names()

    def load_names(self):
        m = {}
        try:
            with self.pg.cursor() as c:
                c.execute('select lname, name from tds.names'); m = dict(c.fetchall())
        except psycopg2.Error: pass
        NAMES[self.pgdb] = m

    def cur(self):
        if self.pg is None or self.pg.closed: self.connect(self.db)
        return self.pg.cursor()

    def lit(self, v):
        if v is None: return 'NULL'
        if isinstance(v, bytes): return "'\\x%s'::bytea" % v.hex()
        if isinstance(v, float): return "'%r'::float8" % v
        if isinstance(v, uuid.UUID): return "'%s'::uuid" % v
        with self.cur() as c: return c.mogrify('%s', (v,)).decode()

    def run_pg(self, sql, retry=True):
        log('PG:', sql); self.last = sql
        c = self.cur()
        try:
            c.execute(sql); return c
        except (psycopg2.OperationalError, psycopg2.InterfaceError) as e:
            if retry and self.pg.closed:
                self.pg = None; return self.run_pg(sql, False)
            raise

    # -- batches
    def batch(self, sql, params, rpc):
        stmts = split_statements(tokens(sql))
        if stmts and len(stmts[0]) and ident(stmts[0][0]) and low(stmts[0][0]) not in STARTERS | {'with'}:
            stmts[0] = ['exec'] + stmts[0]
        self.vars = params; self.rpc = rpc
        i = 0
        try:
            while i < len(stmts): i = self.unit(stmts, i, True)
        except Return: pass

    def unit(self, S, i, run):
        s = S[i]; k = low(s[0])
        if k == 'begin' and len(s) == 1:
            i += 1
            while i < len(S) and low(S[i][0]) != 'end': i = self.unit(S, i, run)
            return i + 1
        if k == 'if':
            c = run and self.cond(s[1:])
            i = self.unit(S, i + 1, run and c) if i + 1 < len(S) else i + 1
            if i < len(S) and low(S[i][0]) == 'else':
                i = self.unit(S, i + 1, run and not c)
            return i
        if run: self.stmt(s)
        return i + 1

    def cond(self, toks):
        c = self.run_pg('select case when ' + Rewriter(self.vars, self.lit).sql(toks) + ' then 1 else 0 end')
        return c.fetchone()[0] == 1

    def done(self, status, curcmd, count):
        self.out.append(tok_done(0xFF if self.rpc else 0xFD, 0x01 | status, curcmd, count))

    def stmt(self, s):
        k = low(s[0]); k1 = low(s[1]) if len(s) > 1 else ''
        if k == 'set':
            if k1[:1] == '@' and len(s) > 2: self.vars[k1[1:]] = self.scalar(s[3:])
            return
        if k in ('print', 'dbcc', 'checkpoint', 'kill'): return self.done(0, 0, 0)
        if k == 'use': self.connect(ident(s[1]) or s[1]); self.out.append(envchange(1, self.db)); return
        if k == 'declare':
            for it in split_commas(nest(s[1:])):
                if it and str(it[0])[:1] == '@':
                    eq = next((j for j, x in enumerate(it) if x == '='), None)
                    self.vars[it[0][1:].lower()] = self.scalar(flat(it[eq + 1:])) if eq else 'NULL'
            return
        if k == 'select' and k1[:1] == '@' and len(s) > 2 and s[2] == '=':
            c = self.run_pg(Rewriter(self.vars, self.lit).sql(['select'] + s[3:]))
            r = c.fetchone(); self.vars[k1[1:]] = self.lit(r[0]) if r else self.vars.get(k1[1:], 'NULL'); return
        if k == 'return': raise Return()
        if k in ('exec', 'execute'): return self.exec_proc(s[1:])
        if k in ('create', 'alter') and k1 in ('proc', 'procedure'): return self.create_proc(s)
        if k == 'drop' and k1 in ('proc', 'procedure'):
            self.run_pg('delete from tds.procs where name = %s' % self.lit(ident(s[-1]))); return self.done(0, 0, 0)
        if k in ('create', 'drop') and k1 == 'database': return self.database(k, ident(s[2]))
        if k in ('backup', 'restore'): return self.backup(k, s)
        if k == 'alter' and k1 == 'database': return self.done(0, 0, 0)
        if k == 'begin' or k in ('commit', 'rollback'):
            self.run_pg({'begin': 'begin', 'commit': 'commit', 'rollback': 'rollback'}[k]); return self.done(0, 0, 0)
        sql = Rewriter(self.vars, self.lit).sql(s); self.spell = self.names(s)[1]
        if k in ('create', 'alter'): self.remember(s)
        c = self.run_pg(sql)
        self.result(c, s)

    def scalar(self, toks):
        c = self.run_pg('select ' + Rewriter(self.vars, self.lit).sql(toks))
        return self.lit(c.fetchone()[0])

    def remember(self, s):
        m = NAMES.setdefault(self.pgdb, {}); new = {}
        for t in s:
            n = ident(t)
            if n and low(n) not in m and n != n.lower(): new[asclower(n)] = n
        if new:
            m.update(new)
            with self.cur() as c:
                c.executemany('insert into tds.names values (%s, %s) on conflict do nothing', list(new.items()))

    def names(self, s):
        """spellings in statement s: (aliases, all names)"""
        al = {}; m = {}
        for i, t in enumerate(s):
            n = ident(t)
            if not n: continue
            m.setdefault(asclower(n), n)
            p = low(s[i - 1]) if i else ''; nx = low(s[i + 1]) if i + 1 < len(s) else ''
            if p == 'as' or nx == '=' and p in (',', 'select', 'distinct') or (nx in ('', ',', 'from', 'into') and n not in KEYWORDS
                    and (p in (')', 'end', 'null') or p[:1] in "'0123456789@" or p[:2] == "n'" or ident(s[i - 1]) and p not in KEYWORDS)):
                al[asclower(n)] = n
        return al, m

    def result(self, c, s):
        st = (c.statusmessage or '').split()
        if c.description is not None:
            rows = c.fetchall()
            if self.pgdb not in NAMES: self.load_names()
            al, here = self.names(s); glob = NAMES[self.pgdb]
            cols = []
            for j, d in enumerate(c.description):
                n = d.name if d.name != '?column?' else ''
                n = al.get(n) or glob.get(n) or here.get(n, n)
                cols.append(Col(n, self.kind(d.type_code), [r[j] for r in rows], d.scale))
            out = [b'\x81' + struct.pack('<H', len(cols)) + b''.join(x.meta() for x in cols)]
            for r in rows: out.append(b'\xd1' + b''.join(x.val(v) for x, v in zip(cols, r)))
            self.out += out; self.vars['@@rowcount'] = str(len(rows))
            return self.done(0x10, 0xC1, len(rows))
        cmd = {'INSERT': 0xC3, 'UPDATE': 0xC5, 'DELETE': 0xC4, 'SELECT': 0xC3, 'MERGE': 0xC5}.get(st[0] if st else '')
        if cmd:
            self.vars['@@rowcount'] = str(max(c.rowcount, 0)); return self.done(0x10, cmd, max(c.rowcount, 0))
        self.done(0, 0, 0)

    def kind(self, oid):
        types = TYPES_OF.setdefault(self.pgdb, {})
        if oid not in types:
            with self.cur() as c:
                c.execute("select t.oid, coalesce(b.typname, t.typname) from pg_type t left join pg_type b on b.oid = t.typbasetype")
                types.update(c.fetchall())
        return PGKIND.get(types.get(oid), 'str')

    # -- procedures, databases, backup
    def create_proc(self, s):
        i = 2
        while s[i + 1:i + 2] == ['.']: i += 2
        name = ident(s[i]); i += 1; j = i
        while i < len(s) and low(s[i]) != 'as': i += 1
        params = []
        for it in split_commas(nest(s[j + 1:i - 1] if s[j:j + 1] == ['('] else s[j:i])):
            if it and str(it[0])[:1] == '@':
                eq = next((j for j, x in enumerate(it) if x == '='), None)
                params.append([it[0][1:]] + ([join([x for x in flat(it[eq + 1:]) if low(x) not in ('output', 'out')])] if eq else []))
        self.remember(s)
        self.run_pg('insert into tds.procs values (%s, %s, %s) on conflict (name) do update set params = excluded.params, body = excluded.body'
                    % (self.lit(name), self.lit(json.dumps(params)), self.lit(join(s[i + 1:]))))
        self.done(0, 0, 0)

    def exec_proc(self, s, given=None):
        if len(s) > 2 and str(s[0])[:1] == '@' and s[1] == '=': s = s[2:]
        while len(s) > 2 and s[1] == '.': s = s[2:]
        name = ident(s[0]) or s[0]
        with self.cur() as c:
            c.execute('select params, body from tds.procs where name = %s', (name,)); r = c.fetchone()
        if not r: raise SqlError(2812, "Could not find stored procedure '%s'." % name)
        decl = json.loads(r[0])
        vals = dict((p[0].lower(), Rewriter({}, self.lit).sql(tokens(p[1]))) for p in decl if len(p) > 1)
        if given is None:
            given = {}; args = split_commas(s[1:])
            for n, a in enumerate(a for a in args if a):
                a = [x for x in a if low(x) not in ('output', 'out')]
                if len(a) > 2 and str(a[0])[:1] == '@' and a[1] == '=': given[a[0][1:].lower()] = a[2:]
                elif n < len(decl): given[decl[n][0].lower()] = a
            given = {k: Rewriter(self.vars, self.lit).sql(v) if low(v[0]) != 'default' else vals.get(k, 'NULL') for k, v in given.items()}
        vals.update(given)
        for p in decl:
            if p[0].lower() not in vals: raise SqlError(201, "Procedure or function '%s' expects parameter '@%s', which was not supplied." % (name, p[0]))
        saved = self.vars, self.rpc
        try:
            self.vars = vals; self.rpc = True
            stmts = split_statements(tokens(r[1])); i = 0
            while i < len(stmts): i = self.unit(stmts, i, True)
        except Return: pass
        finally:
            self.vars, self.rpc = saved

    def admin(self, sql):
        pg = psycopg2.connect(dbname='postgres'); pg.autocommit = True
        try:
            with pg.cursor() as c: c.execute(sql); return c.fetchall() if c.description else None
        finally: pg.close()

    def kick(self, db):
        if self.pg and self.pgdb == db: self.pg.close()
        self.admin("select pg_terminate_backend(pid) from pg_stat_activity where datname = '%s' and pid <> pg_backend_pid()" % db)

    def database(self, k, name):
        db = name.lower()
        if k == 'drop':
            self.kick(db); self.admin('drop database if exists "%s"' % db); NAMES.pop(db, None); return self.done(0, 0, 0)
        if self.admin("select 1 from pg_database where datname = '%s'" % db):
            raise SqlError(1801, "Database '%s' already exists. Choose a different database name." % name)
        self.admin('create database "%s" template template0 encoding \'UTF8\'' % db)
        pg = psycopg2.connect(dbname=db); pg.autocommit = True
        with pg.cursor() as c: self.compat(c)
        pg.close(); self.done(0, 0, 0)

    @staticmethod
    def compat(c):
        c.execute(open(os.path.join(HERE, 'compat.sql'), encoding='utf-8').read()); c.execute(TWEAK)

    def backup(self, k, s):
        if len(s) < 3 or low(s[1]) != 'database': return self.done(0, 0, 0)
        db = (ident(s[2]) or self.db).lower(); fi = next((j for j, t in enumerate(s) if low(t) == 'disk'), None)
        path = s[fi + 2][1:-1].replace("''", "'") if fi and s[fi + 1] == '=' else None
        if s[2][:1] == '@': db = self.vars[s[2][1:].lower()].strip("'").lower()
        if fi and s[fi + 2][:1] == '@': path = self.vars[s[fi + 2][1:].lower()].strip("'")
        if not path: raise SqlError(3201, 'Cannot open backup device. No file given.')
        path = path.replace('\\', '/')  # the callers' Windows separators
        if k == 'backup':
            p = subprocess.run(['pg_dump', '-Fc', '-f', path, db], capture_output=True, text=True)
            if p.returncode: raise SqlError(3201, "Cannot open backup device '%s'. %s BACKUP DATABASE is terminating abnormally." % (path, p.stderr.strip()))
        else:
            if not os.path.isfile(path): raise SqlError(3201, "Cannot open backup device '%s'. Operating system error 2(The system cannot find the file specified.)." % path)
            own = self.pg is not None and self.pgdb == db
            self.kick(db); self.admin('drop database if exists "%s"' % db)
            self.admin('create database "%s" template template0 encoding \'UTF8\'' % db)
            p = subprocess.run(['pg_restore', '--no-owner', '-d', db, path], capture_output=True, text=True)
            pg = psycopg2.connect(dbname=db); pg.autocommit = True
            with pg.cursor() as c: c.execute(TWEAK)
            pg.close(); NAMES.pop(db, None)
            if own: self.pg = None; self.connect(self.db)
            if p.returncode: raise SqlError(3013, 'RESTORE DATABASE is terminating abnormally. ' + p.stderr.strip()[:300])
        self.out.append(tok_error(4035, 'Processed pages for database \'%s\'.' % db, 0, 1, True)); self.done(0, 0, 0)

    # -- errors
    def error(self, e, stmt=None):
        if isinstance(e, SqlError): n, msg = e.number, e.msg
        else:
            code = getattr(e, 'pgcode', None) or ''
            diag = getattr(e, 'diag', None); msg = (diag.message_primary if diag and diag.message_primary else str(e)).strip()
            n = {'42P01': 208, '42703': 207, '23505': 2627, '23503': 547, '23502': 515, '42601': 102, '22012': 8134,
                 '42P07': 2714, '42883': 195, '22P02': 245, '22007': 241, '22008': 242, '22001': 8152, '42804': 206,
                 '42725': 8144, '3D000': 4060, '42702': 209, '42803': 8120}.get(code, 50000)
            if n == 208:
                m = re.search(r'"([^"]*)"', msg); n1 = m.group(1) if m else msg
                msg = "Invalid object name '%s'." % self.spell.get(n1, n1)
            if n == 2627:
                msg = "Violation of PRIMARY KEY constraint. Cannot insert duplicate key. (%s)" % (diag.message_detail or msg)
        print('error %d: %s\n  in: %s' % (n, msg, self.last[:2000]), file=sys.stderr, flush=True)
        self.out.append(tok_error(n, msg))
        return n

    # -- wire
    def send(self, typ, data):
        size = self.size; pid = 1
        for i in range(0, max(len(data), 1), size - 8):
            chunk = data[i:i + size - 8]; last = i + size - 8 >= len(data)
            self.sock.sendall(struct.pack('>BBHHBB', typ, 1 if last else 0, len(chunk) + 8, 0, pid & 255, 0) + chunk); pid += 1

    def recv(self):
        data = b''
        while True:
            h = self.recvn(8)
            if not h: return None, None
            typ, status, ln = struct.unpack('>BBH', h[:4])
            if status & 0x08: self.reset = True  # pooled connection reused: end an open transaction
            data += self.recvn(ln - 8)
            if status & 1: return typ, data

    def recvn(self, n):
        b = b''
        while len(b) < n:
            c = self.sock.recv(n - len(b))
            if not c: return b''
            b += c
        return b

    def reader(self, q):
        try:
            while True:
                typ, data = self.recv()
                if typ == 0x06 and self.pg: self.pg.cancel()  # attention: cancel the running statement
                q.put((typ, data))
                if typ is None: return
        except (OSError, psycopg2.Error): q.put((None, None))

    def serve(self):
        q = queue.Queue(); threading.Thread(target=self.reader, args=(q,), daemon=True).start()
        while True:
            typ, data = q.get()
            if typ is None: break
            self.out = []
            if self.reset and self.pg and not self.pg.closed and self.pg.get_transaction_status():
                self.pg.rollback()
            self.reset = False
            try:
                if typ == 0x12: self.send(4, self.prelogin()); continue
                if typ == 0x10: self.login(data)
                elif typ == 0x01: self.sqlbatch(data)
                elif typ == 0x03: self.rpcreq(data)
                elif typ == 0x06: self.out = [tok_done(0xFD, 0x20, 0, 0)]
                elif typ == 0x0E: self.tm(data)
            except Exception as e:
                if not isinstance(e, (SqlError, psycopg2.Error)): log('internal', repr(e)); import traceback; traceback.print_exc()
                self.error(e if isinstance(e, (SqlError, psycopg2.Error)) else SqlError(50000, 'stand-in: %r' % e))
                self.out.append(tok_done(0xFE if typ == 3 else 0xFD, 0x02, 0, 0))
                if typ == 0x10: self.send(4, b''.join(self.out)); break
            self.send(4, b''.join(self.out))

    def prelogin(self):
        opts = [(0, b'\x0f\x00\x07\xd0\x00\x00'), (1, b'\x02'), (2, b'\x00'), (3, b''), (4, b'\x00')]
        off = len(opts) * 5 + 1; head = b''; body = b''
        for t, v in opts:
            head += struct.pack('>BHH', t, off + len(body), len(v)); body += v
        return head + b'\xff' + body

    def login(self, d):
        ib, cch = struct.unpack_from('<HH', d, 68)
        self.size = min(max(struct.unpack_from('<I', d, 8)[0], 512), 4096) if struct.unpack_from('<I', d, 8)[0] else 4096
        db = d[ib:ib + cch * 2].decode('utf-16-le') or os.environ.get('TDSPG_DEFAULT_DB', 'master')
        self.connect(db)
        ack = b'\x01\x74\x00\x00\x04' + bvar('Microsoft SQL Server') + bytes([15, 0, 7, 208])
        self.out += [envchange(1, db, 'master'), envchange(7, COLLATION, b''), envchange(2, 'us_english'),
                     envchange(4, str(struct.unpack_from('<I', d, 8)[0] or 4096), '4096'),
                     struct.pack('<BH', 0xAD, len(ack)) + ack, tok_done(0xFD, 0, 0, 0)]

    def final(self, tok):
        if self.out and self.out[-1][:1] == b'\xfd':
            self.out[-1] = b'\xfd' + struct.pack('<H', struct.unpack_from('<H', self.out[-1], 1)[0] & ~1) + self.out[-1][3:]
        else:
            self.out.append(tok_done(tok, 0, 0, 0))

    def sqlbatch(self, d):
        sql = d[struct.unpack_from('<I', d)[0]:].decode('utf-16-le')
        log('BATCH:', sql); self.last = sql
        self.batch(sql, {}, False)
        self.final(0xFD)

    def rpcreq(self, d):
        r = Reader(d, struct.unpack_from('<I', d)[0])
        while r.p < len(d):
            n = r.u('H')
            name = {10: 'sp_executesql'}.get(r.u('H'), '?') if n == 0xFFFF else r.take(n * 2).decode('utf-16-le')
            r.u('H'); params = []
            while r.p < len(d) and d[r.p] not in (0xFF, 0x80, 0xFE):
                pn = r.take(r.u('B') * 2).decode('utf-16-le'); r.u('B'); params.append((pn.strip().lstrip('@').lower(), r.value()))
            log('RPC:', name, params)
            if name.lower() == 'sp_executesql':
                sql = params[0][1] or ''
                self.batch(sql, {k: self.lit(v) for k, v in params[2:]}, True)
            else:
                self.vars = {}; self.rpc = True
                self.exec_proc([name.split('.')[-1]], {k: self.lit(v) for k, v in params})
            self.out.append(struct.pack('<Bi', 0x79, 0)); self.out.append(tok_done(0xFE, 0x01 if r.p < len(d) else 0, 0xE0, 0))
            if r.p < len(d): r.p += 1

    def tm(self, d):
        r = Reader(d, struct.unpack_from('<I', d)[0]); req = r.u('H')
        if req == 5:
            self.run_pg('begin'); self.out.append(envchange(8, b'\x01' + b'\0' * 7, b''))
        elif req in (7, 8):
            self.run_pg('commit' if req == 7 else 'rollback'); self.out.append(envchange(9 if req == 7 else 10, b'', b'\x01' + b'\0' * 7))
        self.out.append(tok_done(0xFD, 0, 0, 0))


class Handler(socketserver.BaseRequestHandler):
    def handle(self):
        s = Session(self.request)
        try: s.serve()
        except (ConnectionError, OSError): pass
        finally:
            if s.pg: s.pg.close()


class Server(socketserver.ThreadingTCPServer):
    allow_reuse_address = True; daemon_threads = True

# ---------------------------------------------------------------- sqlcmd: a small client for the start script


def sqlcmd(argv):
    db = 'master'; batches = []; quiet = False
    i = 0
    while i < len(argv):
        if argv[i] == '-d': db = argv[i + 1]; i += 2
        elif argv[i] == '-Q': batches.append(argv[i + 1]); i += 2
        elif argv[i] == '-i':
            i += 1
            while i < len(argv) and not argv[i].startswith('-'):
                batches += re.split(r'(?im)^\s*GO\s*$', open(argv[i], encoding='utf-8-sig').read()); i += 1
        else: i += 1
    sock = socket.create_connection(('127.0.0.1', PORT))
    c = Session(sock)
    def ask(typ, payload):
        c.send(typ, payload); return c.recv()[1]
    ask(0x12, b'')
    login = bytearray(94); dbb = db.encode('utf-16-le')
    struct.pack_into('<IIIIIIBBBBiI', login, 0, 94 + len(dbb), 0x74000004, 4096, 0, 0, 0, 0xE0, 3, 0, 0, 0, 0)
    for off in range(36, 68, 4): struct.pack_into('<HH', login, off, 94, 0)
    struct.pack_into('<HH', login, 68, 94, len(db))
    struct.pack_into('<HH', login, 78, 94 + len(dbb), 0); struct.pack_into('<HH', login, 82, 94 + len(dbb), 0)
    struct.pack_into('<HH', login, 86, 94 + len(dbb), 0)
    rc = show(ask(0x10, bytes(login) + dbb))
    for b in batches:
        if rc or not b.strip(): continue
        rc = show(ask(0x01, struct.pack('<IIHQI', 22, 18, 2, 0, 1) + b.encode('utf-16-le')))
    return rc


def show(d):
    """print the rows and messages of a response from this server; 1 on error"""
    r = Reader(d); cols = []; rc = 0
    while r.p < len(d):
        t = r.u('B')
        if t in (0xAA, 0xAB, 0xE3, 0xAD):
            n = r.u('H'); body = Reader(r.take(n))
            if t in (0xAA, 0xAB):
                num, state, cls = body.u('i'), body.u('B'), body.u('B'); msg = body.take(body.u('H') * 2).decode('utf-16-le')
                print('Msg %d, Level %d: %s' % (num, cls, msg), file=sys.stderr if t == 0xAA else sys.stdout); rc |= t == 0xAA
        elif t in (0xFD, 0xFE, 0xFF): r.take(12)
        elif t == 0x79: r.take(4)
        elif t == 0x81:
            cols = []
            for _ in range(r.u('H')):
                r.take(6); ty = r.u('B')
                if ty == 0xE7: ln = r.u('H'); r.take(5)
                elif ty == 0x6A: ln = r.take(3)[2]
                elif ty == 0xA5: ln = r.u('H')
                else: ln = r.u('B')
                cols.append((ty, ln, r.take(r.u('B') * 2).decode('utf-16-le')))
            print('\t'.join(c[2] for c in cols))
        elif t == 0xD1:
            vals = []
            for ty, ln, _ in cols:
                if ty in (0xE7, 0xA5):
                    b = r.plp() if ln == 0xFFFF else (lambda n: None if n == 0xFFFF else r.take(n))(r.u('H'))
                    vals.append(None if b is None else b.decode('utf-16-le') if ty == 0xE7 else b.hex())
                else:
                    n = r.u('B'); b = r.take(n)
                    vals.append(None if n == 0 else Reader.scalar(ty, n, b) if ty != 0x6A else
                                decimal.Decimal(int.from_bytes(b[1:], 'little') * (1 if b[0] else -1)).scaleb(-ln))
            print('\t'.join('NULL' if v is None else str(v) for v in vals))
        else: break
    return rc


if __name__ == '__main__':
    if sys.argv[1:2] == ['sqlcmd']: sys.exit(sqlcmd(sys.argv[2:]))
    srv = Server(('127.0.0.1', PORT), Handler)
    print('tdspg: listening on 127.0.0.1:%d' % PORT, flush=True)
    srv.serve_forever()
