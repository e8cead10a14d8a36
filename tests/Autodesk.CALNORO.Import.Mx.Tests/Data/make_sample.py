#!/usr/bin/env python3
"""Writes sample.mx, the small MX model file the MX tests and the CivilImport example read.

Layout: the one MxReader documents (Autodesk.CALNORO.Data.Mx/src/MxReader.cs): 2016-byte chunks,
chunk 1 the model directory, then string index chunks, then data chunks in the layout of the
element readers. Run: python3 make_sample.py (writes sample.mx beside this script).
"""
import os
import struct

CHUNK = 2016
chunks = {}


def put(chunk, offset, data):
    buf = chunks.setdefault(chunk, bytearray(CHUNK))
    buf[offset:offset + len(data)] = data


def text(value, length):
    return value.encode('ascii').ljust(length, b' ')


def doubles(values):
    return struct.pack('<%dd' % len(values), *values)


# Directory: two models; SURVEY's index is chunk 2, EMPTY's is chunk 3.
put(1, 0, b'MXMODELS' + struct.pack('<i', 2))
put(1, 12, text('SURVEY', 28) + struct.pack('<ii', 2, 413153600))
put(1, 48, text('EMPTY', 28) + struct.pack('<ii', 3, 413153600))
put(3, 0, struct.pack('<ii', 0, 0))

# SURVEY strings: name, sub-reference, type code, records, data chunk, data offset, contour level.
strings = [
    ('PT01', 'PT', 403, 4, 4, 1, 0.0),
    ('C100', '', 102, 5, 4, 25, 100.0),
    ('MC10', 'MC', 1106, 3, 4, 45, 0.0),
    ('MC20', 'MC', 1106, 45, 5, 1, 0.0),
    ('TRIN', 'TR', 2409, 2, 7, 1, 0.0),
    ('VIS1', '', 1710, 1, 4, 81, 0.0),
    ('XX01', '', 9903, 1, 4, 81, 0.0),
    ('PT01', 'DUP', 403, 1, 4, 1, 0.0),
    ('BAD1', 'PT', 403, 2, 99, 1, 0.0),
]
put(2, 0, struct.pack('<ii', len(strings), 0))
for i, (name, subref, code, records, chunk, offset, level) in enumerate(strings):
    put(2, 8 + 44 * i, text(name, 16) + text(subref, 4) + struct.pack('<iiiid', code, records, chunk, offset, level))

# Chunk 4: PT01 (words 1-24), C100 (words 25-44), MC10 (words 45-80).
put(4, 0, doubles([512345.7, 6712345.2, 10.5,
                   512355.0, 6712345.2, -999.0,
                   512355.0, 6712355.0, 12.0,
                   512345.7, 6712355.0, 11.0]))
put(4, 96, doubles([512340.0, 6712340.0, 512350.0, 6712340.0, 512350.0, 6712350.0,
                    512340.0, 6712350.0, 512340.0, 6712340.0]))
put(4, 176, doubles([512300.0, 6712300.0, 20.0, 0.0, 0.0, 0.0,
                     512310.0, 6712300.0, 20.5, 10.0, 0.0, 0.0,
                     512320.0, 6712300.0, 21.0, 20.0, 0.0, 0.0]))

# Chunks 5-6: MC20, 45 records of 6 doubles; record 41 starts in chunk 5 and ends in chunk 6.
# Record 20 has a negative X: a discontinuity (Start) that splits the string in two runs.
mc20 = []
for i in range(45):
    mc20 += [(-1 if i == 20 else 1) * (512400.0 + i), 6712400.0 + 0.5 * i, 30.0 + 0.1 * i, float(i), 90.0, 0.0]
put(5, 0, doubles(mc20[:250]))
put(6, 0, doubles(mc20[250:]))

# Chunk 7: TRIN, two triangles; the second runs clockwise in plan.
triangles = [
    ([512340.0, 6712340.0, 100.0, 512350.0, 6712340.0, 101.0, 512350.0, 6712350.0, 102.0], 'GRAS', ['MC10', '', 'MC10']),
    ([512340.0, 6712340.0, 100.0, 512340.0, 6712350.0, 103.0, 512350.0, 6712350.0, 102.0], 'ROAD', ['', '', '']),
]
for k, (xyz, group, refs) in enumerate(triangles):
    put(7, 136 * k, doubles(xyz))
    put(7, 1376 + 64 * k, struct.pack('<iii', 2 - k, 0, 0))
    put(7, 1376 + 64 * k + 36, b''.join(r.encode('ascii').ljust(4, b'\0') for r in refs))
    put(7, 1376 + 64 * k + 48, text(group, 4))

with open(os.path.join(os.path.dirname(os.path.abspath(__file__)), 'sample.mx'), 'wb') as f:
    for n in range(1, max(chunks) + 1):
        f.write(bytes(chunks.get(n, bytearray(CHUNK))))
