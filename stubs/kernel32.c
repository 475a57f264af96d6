/* Stand-in for Windows' kernel32 resource calls (LoadLibraryEx as a data file, FindResource,
 * LoadResource, LockResource, SizeofResource, FreeLibrary), for running the program under Mono
 * on Linux. It reads the named PE file (PE32 or PE32+) and finds a resource in its resource
 * directory: type and name compared without regard to case, the first language entry, the data's
 * RVA mapped to its file offset through the section table. Strings arrive as UTF-8.
 * Build: gcc -shared -fPIC -o stubs/libkernel32.so stubs/kernel32.c
 * Use:   LD_PRELOAD=/abs/path/stubs/libkernel32.so mono Properties.exe */
#include <stdio.h>
#include <stdlib.h>
#include <stdint.h>
#include <wctype.h>

typedef struct { unsigned char *data; uint32_t size; uint32_t rsrc; } Module;

static uint32_t u16(const Module *m, uint32_t off) {
    return off + 2 <= m->size ? (uint32_t)(m->data[off] | m->data[off + 1] << 8) : 0;
}

static uint32_t u32(const Module *m, uint32_t off) {
    return off + 4 <= m->size ? u16(m, off) | u16(m, off + 2) << 16 : 0;
}

/* File offset of an RVA, or 0 when no section holds it. */
static uint32_t rva_to_offset(const Module *m, uint32_t rva) {
    uint32_t pe = u32(m, 0x3C);
    uint32_t sections = pe + 24 + u16(m, pe + 20);
    for (uint32_t i = 0; i < u16(m, pe + 6); i++) {
        uint32_t s = sections + i * 40;
        uint32_t va = u32(m, s + 12), vsize = u32(m, s + 8), raw = u32(m, s + 16);
        if (rva >= va && rva < va + (vsize > raw ? vsize : raw)) return rva - va + u32(m, s + 20);
    }
    return 0;
}

/* Compares a directory entry's UTF-16 name with a UTF-8 string, without regard to case. */
static int name_equals(const Module *m, uint32_t str, const char *name) {
    const unsigned char *p = (const unsigned char *)name;
    uint32_t length = u16(m, str);
    for (uint32_t i = 0; i < length; i++) {
        uint32_t c = *p++;
        if (c >= 0xE0 && p[0] && p[1]) { c = (c & 0x0F) << 12 | (p[0] & 0x3F) << 6 | (p[1] & 0x3F); p += 2; }
        else if (c >= 0xC0 && p[0]) { c = (c & 0x1F) << 6 | (p[0] & 0x3F); p++; }
        if (c == 0 || towupper(c) != towupper(u16(m, str + 2 + i * 2))) return 0;
    }
    return *p == 0;
}

/* Offset of the directory entry below dir whose string name equals name; with name NULL, the
 * first entry. 0 when there is none. */
static uint32_t find_entry(const Module *m, uint32_t dir, const char *name) {
    uint32_t count = u16(m, dir + 12) + u16(m, dir + 14);
    for (uint32_t i = 0; i < count; i++) {
        uint32_t entry = dir + 16 + i * 8, id = u32(m, entry);
        if (name == NULL || (id & 0x80000000u && name_equals(m, m->rsrc + (id & 0x7FFFFFFFu), name)))
            return entry;
    }
    return 0;
}

void *LoadLibraryEx(const char *lpFileName, void *hFile, uint32_t dwFlags) {
    (void)hFile; (void)dwFlags;
    FILE *f = fopen(lpFileName, "rb");
    if (f == NULL) return NULL;
    Module *m = calloc(1, sizeof(Module));
    fseek(f, 0, SEEK_END);
    long size = ftell(f);
    fseek(f, 0, SEEK_SET);
    m->data = malloc(size > 0 ? size : 1);
    m->size = fread(m->data, 1, size > 0 ? size : 0, f);
    fclose(f);
    uint32_t pe = u32(m, 0x3C), opt = pe + 24, magic = u16(m, opt);
    if (u16(m, 0) != 0x5A4D || u32(m, pe) != 0x4550 || (magic != 0x10B && magic != 0x20B)) {
        free(m->data);
        free(m);
        return NULL;
    }
    uint32_t dirs = opt + (magic == 0x20B ? 112 : 96);
    if (u32(m, dirs - 4) > 2 && u32(m, dirs + 16) != 0) m->rsrc = rva_to_offset(m, u32(m, dirs + 16));
    return m;
}

void *FindResource(void *hModule, const char *lpName, const char *lpType) {
    Module *m = hModule;
    if (m == NULL || m->rsrc == 0 || lpName == NULL || lpType == NULL) return NULL;
    uint32_t type = find_entry(m, m->rsrc, lpType);
    if (type == 0 || !(u32(m, type + 4) & 0x80000000u)) return NULL;
    uint32_t name = find_entry(m, m->rsrc + (u32(m, type + 4) & 0x7FFFFFFFu), lpName);
    if (name == 0 || !(u32(m, name + 4) & 0x80000000u)) return NULL;
    uint32_t language = find_entry(m, m->rsrc + (u32(m, name + 4) & 0x7FFFFFFFu), NULL);
    if (language == 0 || u32(m, language + 4) & 0x80000000u) return NULL;
    uint32_t data = m->rsrc + u32(m, language + 4);
    return data + 16 <= m->size ? m->data + data : NULL;
}

void *LoadResource(void *hModule, void *hResInfo) {
    Module *m = hModule;
    if (m == NULL || hResInfo == NULL) return NULL;
    uint32_t entry = (uint32_t)((unsigned char *)hResInfo - m->data);
    uint32_t offset = rva_to_offset(m, u32(m, entry));
    return offset != 0 && offset + u32(m, entry + 4) <= m->size ? m->data + offset : NULL;
}

void *LockResource(void *hResData) {
    return hResData;
}

uint32_t SizeofResource(void *hModule, void *hResInfo) {
    Module *m = hModule;
    if (m == NULL || hResInfo == NULL) return 0;
    return u32(m, (uint32_t)((unsigned char *)hResInfo - m->data) + 4);
}

int FreeLibrary(void *hModule) {
    Module *m = hModule;
    if (m == NULL) return 0;
    free(m->data);
    free(m);
    return 1;
}
