#!/usr/bin/env python3
# Demo data for the stand-in analysis host (stubs/MassHunter), written for this project; see README.md.
# Writes small synthetic *.D data files: AcqData/sample_info.xml (read by the add-in) and AcqData/host.txt (what the
# stand-in host holds for the file: TIC, integrator peaks, hump, deconvoluted compounds, library hits; format in
# stubs/MassHunter/README.md). Run from anywhere: python3 stubs/DemoData/generate.py
import math, os, random

OUT = os.path.dirname(os.path.abspath(__file__))
T0, T1, STEP = 3.0, 19.0, 0.025         # TIC time range and step (min)
SIGMA = 0.03                             # peak width (min)
LIB = "NIST20"

def rt_of(ri):                           # linear temperature program: RI 600 at 2 min, +16 min per 1000 units
    return round(2.0 + (ri - 600) / 1000.0 * 16.0, 3)

# name, CAS, formula, MW, RI, spectrum (m/z:abundance, base peak 999), similar library entries (name, CAS, formula, MW, RI, match drop)
C = {
 "heptane":   ("Heptane", "142-82-5", "C7H16", 100.2, 700, "41:520 43:999 57:610 71:450 85:60 100:140", []),
 "octane":    ("Octane", "111-65-9", "C8H18", 114.23, 800, "41:390 43:999 57:360 71:200 85:310 114:80", []),
 "nonane":    ("Nonane", "111-84-2", "C9H20", 128.26, 900, "41:330 43:999 57:850 71:270 85:210 128:60", []),
 "decane":    ("Decane", "124-18-5", "C10H22", 142.28, 1000, "41:300 43:999 57:920 71:420 85:250 142:40", []),
 "undecane":  ("Undecane", "1120-21-4", "C11H24", 156.31, 1100, "41:280 43:960 57:999 71:470 85:280 156:30", []),
 "dodecane":  ("Dodecane", "112-40-3", "C12H26", 170.33, 1200, "41:250 43:880 57:999 71:560 85:330 170:25", []),
 "tridecane": ("Tridecane", "629-50-5", "C13H28", 184.36, 1300, "43:840 57:999 71:590 85:380 184:20", []),
 "tetradecane": ("Tetradecane", "629-59-4", "C14H30", 198.39, 1400, "43:800 57:999 71:610 85:400 198:15", []),
 "pentadecane": ("Pentadecane", "629-62-9", "C15H32", 212.41, 1500, "43:780 57:999 71:630 85:420 212:12", []),
 "hexadecane": ("Hexadecane", "544-76-3", "C16H34", 226.44, 1600, "43:760 57:999 71:650 85:440 226:10", []),
 "toluene":   ("Toluene", "108-88-3", "C7H8", 92.14, 763, "39:60 51:40 63:50 65:110 91:999 92:620", [("Cycloheptatriene", "544-25-2", "C7H8", 92.14, 752, 9)]),
 "hexanal":   ("Hexanal", "66-25-1", "C6H12O", 100.16, 801, "41:780 43:720 44:999 56:930 57:520 72:270 82:130", [("2-Methylpentanal", "123-15-9", "C6H12O", 100.16, 762, 14)]),
 "ethylbenzene": ("Ethylbenzene", "100-41-4", "C8H10", 106.17, 855, "51:60 65:50 77:80 91:999 106:310", [("m-Xylene", "108-38-3", "C8H10", 106.17, 866, 6), ("o-Xylene", "95-47-6", "C8H10", 106.17, 887, 8)]),
 "xylene":    ("p-Xylene", "106-42-3", "C8H10", 106.17, 865, "51:70 77:90 91:999 105:270 106:640", [("m-Xylene", "108-38-3", "C8H10", 106.17, 866, 1), ("Ethylbenzene", "100-41-4", "C8H10", 106.17, 855, 7)]),
 "styrene":   ("Styrene", "100-42-5", "C8H8", 104.15, 893, "51:150 63:50 77:120 78:260 103:410 104:999", [("Cyclooctatetraene", "629-20-9", "C8H8", 104.15, 885, 12)]),
 "pinene":    ("alpha-Pinene", "80-56-8", "C10H16", 136.23, 937, "41:180 77:240 79:210 91:480 92:360 93:999 121:140 136:90", [("Camphene", "79-92-5", "C10H16", 136.23, 952, 8), ("beta-Pinene", "127-91-3", "C10H16", 136.23, 979, 10)]),
 "benzaldehyde": ("Benzaldehyde", "100-52-7", "C7H6O", 106.12, 962, "50:190 51:480 77:999 105:950 106:870", []),
 "ethylhexanol": ("2-Ethyl-1-hexanol", "104-76-7", "C8H18O", 130.23, 1030, "41:520 43:540 55:450 57:999 70:330 83:210", [("4-Methyl-1-heptanol", "817-91-3", "C8H18O", 130.23, 1001, 11)]),
 "limonene":  ("D-Limonene", "5989-27-5", "C10H16", 136.23, 1031, "53:240 67:720 68:999 79:260 93:660 107:230 121:180 136:210", [("Dipentene", "138-86-3", "C10H16", 136.23, 1030, 1)]),
 "d5":        ("Decamethylcyclopentasiloxane", "541-02-6", "C10H30O5Si5", 370.77, 1166, "73:480 267:260 355:999 356:310 357:240", [("Dodecamethylcyclohexasiloxane", "540-97-6", "C12H36O6Si6", 444.92, 1338, 18)]),
 "d4":        ("Octamethylcyclotetrasiloxane", "556-67-2", "C8H24O4Si4", 296.62, 993, "73:350 133:120 207:80 249:90 265:160 281:999", []),
 "naphthalene": ("Naphthalene", "91-20-3", "C10H8", 128.17, 1182, "51:60 64:50 102:70 127:110 128:999", [("Azulene", "275-51-4", "C10H8", 128.17, 1298, 4)]),
 "bht":       ("Butylated Hydroxytoluene", "128-37-0", "C15H24O", 220.35, 1513, "57:320 91:110 145:90 177:80 205:999 220:250", []),
 "dep":       ("Diethyl phthalate", "84-66-2", "C12H14O4", 222.24, 1594, "65:90 76:80 105:120 149:999 177:260 222:30", [("Diethyl isophthalate", "636-53-3", "C12H14O4", 222.24, 1668, 15)]),
 "hump":      ("Heneicosane", "629-94-7", "C21H44", 296.57, 2100, "43:830 57:999 71:640 85:450 99:150", [("Eicosane", "112-95-8", "C20H42", 282.55, 2000, 2), ("Docosane", "629-97-0", "C22H46", 310.6, 2200, 3)]),
}

ALKANES = ["heptane", "octane", "nonane", "decane", "undecane", "dodecane", "tridecane", "tetradecane", "pentadecane", "hexadecane"]

def hits(key, match):
    name, cas, formula, mw, ri, _, similar = C[key]
    rows = [(name, cas, formula, mw, ri, match)] + [(n, c, f, m, r, match - d) for n, c, f, m, r, d in similar]
    return ["hit %s | %s | %s | %s | %s | %.1f | %s" % (n, c, f, m, LIB, mf, r) for n, c, f, m, r, mf in rows]

def spectrum(key, rnd):
    peaks = [p.split(":") for p in C[key][5].split()]
    return "spectrum " + " ".join("%s:%d" % (mz, max(1, int(int(a) * rnd.uniform(0.92, 1.0)))) for mz, a in peaks)

def write(name, sample_name, comment, acq_time, components, hump=None, chroms=("peak spectra searched",), compounds="", extra=()):
    """components: (key, height[, rt shift]); hump: (centre min, sigma min, height)"""
    rnd = random.Random(name)
    folder = os.path.join(OUT, name + ".D", "AcqData")
    os.makedirs(folder, exist_ok=True)
    fields = [("Sample Name", sample_name), ("AcqTime", acq_time), ("Comment", comment), ("Method", "Emission_VOC.m"),
              ("InstrumentName", "GCMS-5977-1"), ("OperatorName", "demo"), ("Barcode", ""), ("Dilution", "1"),
              ("Sample SampleType", "Sample"), ("30932", "0"), ("30933", "P1-A%d" % (sum(map(ord, name)) % 9 + 1))]
    with open(os.path.join(folder, "sample_info.xml"), "w", newline="\r\n") as f:
        f.write('<?xml version="1.0" encoding="utf-8"?>\n<!-- Demo data for the stand-in analysis host, generated by stubs/DemoData/generate.py; see stubs/MassHunter/README.md -->\n<SampleInfo>\n')
        for k, v in fields:
            f.write("  <Field><Name>%s</Name><DisplayName>%s</DisplayName><Value>%s</Value></Field>\n" % (k, k, v))
        f.write("</SampleInfo>\n")
    base = 1800.0
    def background(t):
        b = base + 120.0 * (t - T0) / (T1 - T0)
        if hump:
            b += hump[2] * math.exp(-0.5 * ((t - hump[0]) / hump[1]) ** 2)
        return b
    peaks = []
    for comp in components:
        key, height = comp[0], comp[1]
        peaks.append((rt_of(C[key][4]) + (comp[2] if len(comp) > 2 else 0.0), height, key))
    n = int(round((T1 - T0) / STEP)) + 1
    tic = []
    for i in range(n):
        t = T0 + i * STEP
        y = background(t) + sum(h * math.exp(-0.5 * ((t - rt) / SIGMA) ** 2) for rt, h, _ in peaks)
        tic.append(int(y + rnd.gauss(0, 25)))
    lines = ["# Stand-in host data for %s (generated by stubs/DemoData/generate.py; format: stubs/MassHunter/README.md)" % name]
    for k in range(0, n, 20):
        lines.append("tic %.2f %r %s" % (T0 + k * STEP, STEP, " ".join(str(v) for v in tic[k:k + 20])))
    area = lambda h, s: h * s * math.sqrt(2 * math.pi) * 60
    def peak_lines(kind, rt, h, key, s=SIGMA, match=None):
        st, en = round(rt - 3 * s, 3), round(rt + 3 * s, 3)
        out = ["%s %.3f %.3f %.3f %d %d %d %d" % (kind, st, rt, en, h, area(h, s), background(st), background(en)), spectrum(key, rnd)]
        return out + hits(key, match if match is not None else round(rnd.uniform(80, 95), 1))
    for rt, h, key in sorted(peaks):
        lines += peak_lines("peak", rt, h, key)
    if hump:
        h = hump[2]
        st, en = round(hump[0] - 2.5 * hump[1], 3), round(hump[0] + 2.5 * hump[1], 3)
        lines += ["hump %.3f %.3f %.3f %d %d %d %d" % (st, hump[0], en, h, area(h, hump[1]), background(st) - h * math.exp(-3.125), background(en) - h * math.exp(-3.125)),
                  spectrum("hump", rnd)] + hits("hump", 62.0)
    for rt, h, key in sorted(peaks + list(extra)):
        lines += peak_lines("compound", rt, h, key)
    lines += ["chrom " + c for c in chroms]
    if compounds:
        lines.append("compounds " + compounds)
    with open(os.path.join(folder, "host.txt"), "w") as f:
        f.write("\n".join(lines) + "\n")

if __name__ == "__main__":
    write("Blank_VOC", "Blank", "Tenax blank", "2024-03-05T08:10:00Z",
          [("toluene", 3500), ("d4", 9000), ("d5", 12000), ("dep", 2500)])
    write("Std_VOC", "Std Toluene", "Toluene 2mg", "2024-03-05T08:50:00Z",
          [("toluene", 420000), ("ethylbenzene", 6000), ("d5", 10000)])
    write("Alkane_VOC", "Alkane C7-C16", "RI standard", "2024-03-05T09:30:00Z",
          [(k, 150000 + 15000 * i) for i, k in enumerate(ALKANES)])
    write("Kontrol_VOC", "Kontrol", "QC mix", "2024-03-05T10:10:00Z",
          [("toluene", 180000), ("decane", 90000), ("dodecane", 85000), ("tetradecane", 80000), ("naphthalene", 60000)])
    write("LPW1234_1_VOC", "LPW1234_1", "Door seal 12.5mg", "2024-03-05T10:50:00Z",
          [("toluene", 95000), ("hexanal", 30000), ("ethylbenzene", 21000), ("xylene", 46000), ("styrene", 15000), ("pinene", 8000),
           ("benzaldehyde", 12000), ("limonene", 26000), ("d5", 18000), ("naphthalene", 5000), ("bht", 40000), ("dep", 22000)],
          hump=(16.2, 0.9, 30000), chroms=("peak", "peak spectra searched", "hump spectra searched"), compounds="searched",
          extra=[(rt_of(1030) + 0.03, 14000, "ethylhexanol")])
    write("LPW1235_1_VOC", "LPW1235_1", "Foam 8.0mg", "2024-03-05T11:30:00Z",
          [("toluene", 40000), ("hexanal", 55000), ("xylene", 12000), ("pinene", 30000), ("limonene", 60000), ("d5", 9000),
           ("bht", 15000), ("dep", 48000)],
          hump=(15.5, 1.1, 22000), chroms=("none",), extra=[(rt_of(1030) + 0.03, 25000, "ethylhexanol")])
