# Stand-in for SQL Server: enough TDS 7.4 for System.Data.SqlClient, the T-SQL run on SQLite.
# python3 stubs/sqlserver.py PORT DBFILE [SCHEMA.sql ...]  (listens on 127.0.0.1)
import re, socketserver, sqlite3, struct, sys
from datetime import datetime, timedelta
P, U = struct.pack, struct.unpack_from
COLL, D = b'\x09\x04\xd0\x00\x34', P('<Q', 1)
def u(s): return s.encode('utf-16le')
def bv(s): return bytes([len(s)]) + u(s)
def tok(t, b): return bytes([t]) + P('<H', len(b)) + b
def done(t, st, n=0): return bytes([t]) + P('<HHQ', st, 0, n)
PRELOGIN = P('>BHHBHHB', 0, 11, 6, 1, 17, 1, 255) + b'\x10\0\0\0\0\0\x02'
LOGIN = (tok(0xE3, b'\x01' + bv('master') + bv('master')) + tok(0xE3, b'\x07\x05' + COLL + b'\0')
         + tok(0xAD, b'\x01' + P('>I', 0x74000004) + bv('sqlserver.py') + b'\x10\0\0\0') + done(0xFD, 0))
TRAN = {5: ('BEGIN', b'\x08\x08' + D + b'\0'), 7: ('COMMIT', b'\x09\0\x08' + D), 8: ('ROLLBACK', b'\x0a\0\x08' + D)}

def param(b, i):  # one RPC parameter at i: name, value, next i
    n = b[i]; name = b[i + 1:i + 1 + 2 * n].decode('utf-16le'); t = b[i + 2 + 2 * n]; i += 3 + 2 * n
    if t == 0xE7:
        l, = U('<H', b, i + 7); i += 9
        return name, None if l == 0xFFFF else b[i:i + l].decode('utf-16le'), i + (l % 0xFFFF)
    s = b[i + 2] if t == 0x6C else 0; i += 3 if t == 0x6C else 1
    l = b[i]; v = b[i + 1:i + 1 + l]; i += 1 + l
    if not l: return name, None, i
    if t == 0x26: return name, int.from_bytes(v, 'little', signed=True), i
    if t == 0x6C: return name, (1 if v[0] else -1) * int.from_bytes(v[1:], 'little') / 10 ** s, i
    d, f = U('<iI', v); return name, str(datetime(1900, 1, 1) + timedelta(days=d, seconds=f / 300)), i

def run(db, q, a):  # T-SQL to SQLite; returns result tokens and row count
    q = re.sub(r'DELETE\s+(\w+)\s+FROM\s+(\w+)\s+\1\b', r'DELETE FROM \2 AS \1', q.replace('TOP 100 PERCENT', ''))
    q = re.sub(r'UPDATE\s+(\w+)\s+(SET\b.*?)FROM\s+(\w+)\s+\1\b', r'UPDATE \3 AS \1 \2', q, flags=re.S)
    c = db.execute(q, a)
    if not c.description: return b'', c.rowcount
    rows = c.fetchall()
    out = b'\x81' + P('<H', len(c.description)) + b''.join(
        P('<IHBH', 0, 1, 0xE7, 8000) + COLL + bv(d[0]) for d in c.description)
    for r in rows:
        out += b'\xd1' + b''.join(b'\xff\xff' if v is None else P('<H', len(u(str(v)))) + u(str(v)) for v in r)
    return out, len(rows)

class Handler(socketserver.BaseRequestHandler):
    def send(self, d):
        for i in range(0, len(d), 4000):
            c = d[i:i + 4000]; self.request.sendall(P('>BBHI', 4, i + 4000 >= len(d), len(c) + 8, 256) + c)

    def handle(self):
        f, db = self.request.makefile('rb'), sqlite3.connect(sys.argv[2], isolation_level=None)
        while True:
            t, b = 0, b''
            while True:
                h = f.read(8)
                if len(h) < 8: return db.close()  # closing rolls back an open transaction
                t = h[0]; b += f.read(U('>H', h, 2)[0] - 8)
                if h[1] & 1: break
            if t == 18: self.send(PRELOGIN)
            elif t == 16: self.send(LOGIN)
            elif t == 6: self.send(done(0xFD, 0x20))
            elif t == 14:
                q, e = TRAN[U('<H', b, U('<I', b)[0])[0]]; db.execute(q); self.send(tok(0xE3, e) + done(0xFD, 0))
            else:
                i, end = U('<I', b)[0], 0xFD if t == 1 else 0xFE
                try:
                    if t == 1: out, n = run(db, b[i:].decode('utf-16le'), {})
                    else:
                        _, q, i = param(b, i + 6); a = {}  # @stmt, then @params and the values
                        while i < len(b): k, a[k[1:]], i = param(b, i)
                        out, n = run(db, q, a)
                        out += done(0xFF, 0x11, n) + b'\x79\0\0\0\0'
                    self.send(out + done(end, 0x10 if t == 1 else 0, n))
                except sqlite3.Error as e:
                    m = str(e)
                    self.send(tok(0xAA, P('<iBBH', 50000, 1, 16, len(m)) + u(m) + bv('') + bv('') + P('<i', 1)) + done(end, 2))

db = sqlite3.connect(sys.argv[2])
for s in sys.argv[3:]: db.executescript(open(s).read())
db.close()
socketserver.ThreadingTCPServer.allow_reuse_address = True
socketserver.ThreadingTCPServer(('127.0.0.1', int(sys.argv[1])), Handler).serve_forever()
