/*
 * Builds temporary .msstyles files for the tests. Record lays out one property record, and Write
 * packs the class names into CMAP and the records into VARIANT NORMAL. Pe wraps the three
 * resources in a minimal PE32 image with a single .rsrc section. That section holds the
 * three-level resource tree of type, name and language, then the data entries, the length-prefixed
 * UTF-16 names, and finally the data at 8-byte aligned offsets.
 */
using System;
using System.IO;
using System.Linq;
using System.Text;

namespace Properties.Tests {
    // Writes a small .msstyles for the tests: a PE32 file whose one section holds the resources
    // VARIANT "NORMAL" (the records), CMAP "CMAP" (the class names) and RMAP "RMAP".
    static class Msstyles {
        public const int ENUM = 200, INT = 202, BOOL = 203, COLOR = 204, MARGINS = 205, FILENAME = 206, SIZE = 207, POSITION = 208, RECT = 209;

        // A record as GenProperties reads it: name id, type id, class, part and state ids, and the
        // value at offset 32 (FILENAME: 20). RECT and MARGINS records are 48 bytes, others 40.
        public static byte[] Record(int name, int type, int cls, int part, int state, params int[] value) {
            byte[] r = new byte[type == RECT || type == MARGINS ? 48 : 40];
            int[] head = { name, type, cls, part, state };
            // The five header ints go at offsets 0, 4, 8, 12 and 16.
            for (int i = 0; i < head.Length; i++) BitConverter.GetBytes(head[i]).CopyTo(r, i * 4);
            for (int i = 0; i < value.Length; i++) BitConverter.GetBytes(value[i]).CopyTo(r, (type == FILENAME ? 20 : 32) + i * 4);
            return r;
        }

        public static string Write(string[] classes, params byte[][] records) {
            // Names are UTF-16 and each ends with a NUL, so an empty name is a lone NUL.
            byte[] cmap = Encoding.Unicode.GetBytes(string.Concat(classes.Select(c => c + "\0")));
            byte[] file = Pe(Tuple.Create("CMAP", "CMAP", cmap), Tuple.Create("RMAP", "RMAP", new byte[] { 1, 2, 3, 4 }),
                Tuple.Create("VARIANT", "NORMAL", records.SelectMany(r => r).ToArray()));
            string path = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N") + ".msstyles");
            File.WriteAllBytes(path, file);
            return path;
        }

        // Resources as (type, name, data), types in sorted order; each has one language entry.
        static byte[] Pe(params Tuple<string, string, byte[]>[] resources) {
            const int rva = 0x1000, raw = 0x200;
            // Names start after the root directory (16 bytes) and its n entries (8 each), plus 64
            // bytes per resource: two one-entry directories of 24 and a data entry of 16.
            int n = resources.Length, strings = 16 + 8 * n + 64 * n;
            var rsrc = new MemoryStream();
            var w = new BinaryWriter(rsrc);
            Action<int> directory = entries => { w.Write(new byte[12]); w.Write((short)entries); w.Write((short)0); };
            // Each name costs a 2-byte length plus 2 bytes per character; data starts after all
            // names, rounded up to a multiple of 8 by & ~7.
            int text = strings, data = (strings + resources.Sum(r => 4 + 2 * (r.Item1.Length + r.Item2.Length)) + 7) & ~7;
            int[] typeName = new int[n], resName = new int[n], dataAt = new int[n];
            for (int i = 0; i < n; i++) {
                typeName[i] = text; text += 2 + 2 * resources[i].Item1.Length;
                resName[i] = text; text += 2 + 2 * resources[i].Item2.Length;
                dataAt[i] = data; data += (resources[i].Item3.Length + 7) & ~7;
            }
            directory(n);
            // The high bit marks a name as a string offset and a target as a subdirectory; type
            // i's name directory sits at 16 + 8n + 48i.
            for (int i = 0; i < n; i++) { w.Write(typeName[i] | int.MinValue); w.Write((16 + 8 * n + 48 * i) | int.MinValue); }
            for (int i = 0; i < n; i++) {
                directory(1); w.Write(resName[i] | int.MinValue); w.Write((16 + 8 * n + 48 * i + 24) | int.MinValue);
                // Language 0x409 points, without the high bit, to data entry i, which lies after
                // all 48n bytes of subdirectories.
                directory(1); w.Write(0x409); w.Write(16 + 8 * n + 48 * n + 16 * i);
            }
            for (int i = 0; i < n; i++) { w.Write(rva + dataAt[i]); w.Write(resources[i].Item3.Length); w.Write(0L); }
            foreach (var r in resources)
                foreach (string s in new[] { r.Item1, r.Item2 }) { w.Write((short)s.Length); w.Write(Encoding.Unicode.GetBytes(s)); }
            // Seeking to each aligned offset leaves zero bytes in the gaps.
            for (int i = 0; i < n; i++) { rsrc.Position = dataAt[i]; w.Write(resources[i].Item3); }
            // & -raw rounds up to a multiple of 0x200, which works because raw is a power of two.
            int size = (int)rsrc.Length, rawSize = (size + raw - 1) & -raw;

            var pe = new MemoryStream();
            var h = new BinaryWriter(pe);
            h.Write((short)0x5A4D); pe.Position = 0x3C; h.Write(0x40);
            // PE signature, i386 machine, one section, zeroed time and symbol fields, and a
            // 224-byte optional header.
            h.Write(0x4550); h.Write((short)0x14C); h.Write((short)1); h.Write(new byte[12]); h.Write((short)224); h.Write((short)0x2102);
            long opt = pe.Position;
            h.Write((short)0x10B); pe.Position = opt + 32; h.Write(0x1000); h.Write(raw);
            pe.Position = opt + 56; h.Write(rva + ((size + 0xFFF) & -0x1000)); h.Write(raw);
            // Sixteen data directories; skipping the export and import entries puts rva and size
            // into the resource entry.
            pe.Position = opt + 92; h.Write(16); pe.Position += 16; h.Write(rva); h.Write(size);
            pe.Position = opt + 224; h.Write(Encoding.ASCII.GetBytes(".rsrc\0\0\0"));
            // Section size, address, raw size and file offset, no relocations or line numbers,
            // then the flags for initialized, readable data.
            h.Write(size); h.Write(rva); h.Write(rawSize); h.Write(raw); h.Write(new byte[12]); h.Write(0x40000040);
            pe.Position = raw; h.Write(rsrc.ToArray()); h.Write(new byte[rawSize - size]);
            return pe.ToArray();
        }
    }
}
