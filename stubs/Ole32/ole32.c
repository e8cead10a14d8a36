/*
 * Stand-in for Windows' ole32 structured storage, for running the converter under Mono on Linux:
 * StgOpenStorageEx opens a compound file (MS-CFB) read-only and returns a COM IStorage whose
 * OpenStream gives a COM IStream (Read, Stat). Only what RevitConverter's Ole* classes call does work;
 * the other methods answer E_NOTIMPL. Not Windows' code.
 */
#include <stdint.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>

typedef uint32_t HRESULT;
#define S_OK 0u
#define E_NOTIMPL 0x80004001u
#define E_NOINTERFACE 0x80004002u
#define E_POINTER 0x80004003u
#define STG_E_FILENOTFOUND 0x80030002u
#define STG_E_READFAULT 0x8003001Eu
#define STG_E_FILEALREADYEXISTS 0x80030050u
#define ENDOFCHAIN 0xFFFFFFFEu
#define NOSTREAM 0xFFFFFFFFu

typedef struct { uint8_t b[16]; } GUID;
typedef struct { uint32_t lo, hi; } FILETIME_;
typedef struct {
    uint16_t *pwcsName; uint32_t type; uint64_t cbSize;
    FILETIME_ mtime, ctime, atime;
    uint32_t grfMode, grfLocksSupported; GUID clsid; uint32_t grfStateBits, reserved;
} STATSTG_;

/* IUnknown {00000000-0000-0000-C000-000000000046}, IStorage ...0B..., IStream ...0C... */
static int is_iid(const GUID *iid, uint8_t first)
{
    static const uint8_t tail[12] = {0, 0, 0, 0, 0xC0, 0, 0, 0, 0, 0, 0, 0x46};
    return iid->b[0] == first && iid->b[1] == 0 && iid->b[2] == 0 && iid->b[3] == 0 && memcmp(iid->b + 4, tail, 12) == 0;
}

/* ---- compound file ---- */
typedef struct {
    int refs;
    uint8_t *data; size_t size;
    uint32_t sector_size, mini_size, cutoff;
    uint32_t *fat; size_t fat_count;
    uint32_t *minifat; size_t minifat_count;
    uint8_t *dir; size_t dir_size;
    uint8_t *ministream; size_t ministream_size;
} CFile;

static uint32_t u32(const uint8_t *p) { return p[0] | p[1] << 8 | p[2] << 16 | (uint32_t)p[3] << 24; }
static uint16_t u16(const uint8_t *p) { return (uint16_t)(p[0] | p[1] << 8); }

static const uint8_t *sector(CFile *f, uint32_t n)
{
    size_t off = ((size_t)n + 1) * f->sector_size;
    return off + f->sector_size <= f->size ? f->data + off : NULL;
}

/* Reads a chain of big sectors; *len gets the bytes read. NULL on a broken chain. */
static uint8_t *read_chain(CFile *f, uint32_t start, size_t *len)
{
    size_t cap = 0, n = 0, guard = f->size / f->sector_size + 1;
    uint8_t *out = NULL;
    for (uint32_t s = start; s != ENDOFCHAIN; s = f->fat[s]) {
        const uint8_t *p = s < f->fat_count ? sector(f, s) : NULL;
        if (!p || guard-- == 0) { free(out); return NULL; }
        if (n + f->sector_size > cap) { cap = (cap + f->sector_size) * 2; out = realloc(out, cap); }
        memcpy(out + n, p, f->sector_size); n += f->sector_size;
    }
    *len = n;
    return out ? out : malloc(1);
}

static void cfile_release(CFile *f)
{
    if (--f->refs > 0) return;
    free(f->data); free(f->fat); free(f->minifat); free(f->dir); free(f->ministream); free(f);
}

static CFile *cfile_open(const char *path, HRESULT *hr)
{
    FILE *fp = fopen(path, "rb");
    if (!fp) { *hr = STG_E_FILENOTFOUND; return NULL; }
    CFile *f = calloc(1, sizeof(CFile));
    f->refs = 1;
    fseek(fp, 0, SEEK_END); f->size = (size_t)ftell(fp); fseek(fp, 0, SEEK_SET);
    f->data = malloc(f->size + 1);
    size_t got = fread(f->data, 1, f->size, fp);
    fclose(fp);
    static const uint8_t sig[8] = {0xD0, 0xCF, 0x11, 0xE0, 0xA1, 0xB1, 0x1A, 0xE1};
    const uint8_t *h = f->data;
    if (got != f->size || f->size < 512 || memcmp(h, sig, 8) != 0) { *hr = STG_E_FILEALREADYEXISTS; cfile_release(f); return NULL; }
    uint16_t shift = u16(h + 30), mini_shift = u16(h + 32);
    if (shift != 9 && shift != 12) { *hr = STG_E_FILEALREADYEXISTS; cfile_release(f); return NULL; }
    f->sector_size = 1u << shift; f->mini_size = 1u << mini_shift; f->cutoff = u32(h + 56);
    uint32_t num_fat = u32(h + 44), dir_start = u32(h + 48), minifat_start = u32(h + 60), difat = u32(h + 68);

    /* FAT sectors listed in the header, then in the DIFAT chain */
    size_t per = f->sector_size / 4;
    f->fat = calloc(num_fat * per + 1, 4);
    for (uint32_t i = 0; i < num_fat; i++) {
        uint32_t fs;
        if (i < 109) fs = u32(h + 76 + 4 * i);
        else {
            uint32_t k = i - 109, d = difat;
            while (k >= per - 1 && d != ENDOFCHAIN && sector(f, d)) { d = u32(sector(f, d) + 4 * (per - 1)); k -= (uint32_t)(per - 1); }
            const uint8_t *ds = d == ENDOFCHAIN ? NULL : sector(f, d);
            if (!ds) { *hr = STG_E_READFAULT; cfile_release(f); return NULL; }
            fs = u32(ds + 4 * k);
        }
        const uint8_t *p = sector(f, fs);
        if (!p) { *hr = STG_E_READFAULT; cfile_release(f); return NULL; }
        for (size_t j = 0; j < per; j++) f->fat[i * per + j] = u32(p + 4 * j);
    }
    f->fat_count = num_fat * per;

    f->dir = read_chain(f, dir_start, &f->dir_size);
    if (!f->dir || f->dir_size < 128) { *hr = STG_E_READFAULT; cfile_release(f); return NULL; }
    if (minifat_start < ENDOFCHAIN - 5) {
        size_t len = 0;
        uint8_t *m = read_chain(f, minifat_start, &len);
        if (!m) { *hr = STG_E_READFAULT; cfile_release(f); return NULL; }
        f->minifat = (uint32_t *)m; f->minifat_count = len / 4;
        for (size_t j = 0; j < f->minifat_count; j++) f->minifat[j] = u32(m + 4 * j);
    }
    uint32_t root_start = u32(f->dir + 116);
    if (root_start < ENDOFCHAIN - 5 && u32(f->dir + 120) > 0) {
        f->ministream = read_chain(f, root_start, &f->ministream_size);
        if (!f->ministream) { *hr = STG_E_READFAULT; cfile_release(f); return NULL; }
    }
    *hr = S_OK;
    return f;
}

static int name_equals(const uint8_t *entry, const uint16_t *name)
{
    size_t len = u16(entry + 64) / 2;
    for (size_t i = 0; i + 1 < len; i++) {
        uint16_t a = u16(entry + 2 * i), b = name[i];
        if (b == 0) return 0;
        if (a < 128 && b < 128 && a >= 'a' && a <= 'z') a -= 32;
        if (b < 128 && b >= 'a' && b <= 'z') b -= 32;
        if (a != b) return 0;
    }
    return len >= 1 && name[len - 1] == 0;
}

/* Looks for a stream among the children of a storage (its red-black tree). */
static const uint8_t *find_child(CFile *f, uint32_t id, const uint16_t *name, int depth)
{
    if (id == NOSTREAM || (size_t)id * 128 + 128 > f->dir_size || depth > 64) return NULL;
    const uint8_t *e = f->dir + (size_t)id * 128;
    if (name_equals(e, name)) return e;
    const uint8_t *r = find_child(f, u32(e + 68), name, depth + 1);
    return r ? r : find_child(f, u32(e + 72), name, depth + 1);
}

static uint8_t *read_stream(CFile *f, const uint8_t *e, size_t *size)
{
    uint64_t want = u32(e + 120) | (f->sector_size == 4096 ? (uint64_t)u32(e + 124) << 32 : 0);
    uint32_t start = u32(e + 116);
    uint8_t *out = malloc(want + 1);
    size_t n = 0, guard = f->size;
    if (want < f->cutoff) {
        for (uint32_t s = start; n < want && s != ENDOFCHAIN; s = f->minifat[s]) {
            size_t off = (size_t)s * f->mini_size;
            if (s >= f->minifat_count || off + f->mini_size > f->ministream_size || guard-- == 0) { free(out); return NULL; }
            size_t k = want - n < f->mini_size ? want - n : f->mini_size;
            memcpy(out + n, f->ministream + off, k); n += k;
        }
    } else {
        for (uint32_t s = start; n < want && s != ENDOFCHAIN; s = f->fat[s]) {
            const uint8_t *p = s < f->fat_count ? sector(f, s) : NULL;
            if (!p || guard-- == 0) { free(out); return NULL; }
            size_t k = want - n < f->sector_size ? want - n : f->sector_size;
            memcpy(out + n, p, k); n += k;
        }
    }
    if (n < want) { free(out); return NULL; }
    *size = n;
    return out;
}

/* ---- IStream ---- */
typedef struct Stream Stream;
typedef struct {
    HRESULT (*QueryInterface)(Stream *, const GUID *, void **);
    uint32_t (*AddRef)(Stream *);
    uint32_t (*Release)(Stream *);
    HRESULT (*Read)(Stream *, void *, uint32_t, uint32_t *);
    void *Write, *Seek, *SetSize, *CopyTo, *Commit, *Revert, *LockRegion, *UnlockRegion;
    HRESULT (*Stat)(Stream *, STATSTG_ *, uint32_t);
    void *Clone;
} StreamVtbl;
struct Stream { const StreamVtbl *vt; int refs; uint8_t *data; size_t size, pos; };

static HRESULT stream_qi(Stream *s, const GUID *iid, void **out)
{
    if (!out) return E_POINTER;
    if (!is_iid(iid, 0x00) && !is_iid(iid, 0x0C)) { *out = NULL; return E_NOINTERFACE; }
    s->refs++; *out = s; return S_OK;
}
static uint32_t stream_addref(Stream *s) { return (uint32_t)++s->refs; }
static uint32_t stream_release(Stream *s)
{
    int r = --s->refs;
    if (r == 0) { free(s->data); free(s); }
    return (uint32_t)r;
}
static HRESULT stream_read(Stream *s, void *pv, uint32_t cb, uint32_t *read)
{
    size_t k = s->size - s->pos < cb ? s->size - s->pos : cb;
    memcpy(pv, s->data + s->pos, k);
    s->pos += k;
    if (read) *read = (uint32_t)k;
    return S_OK;
}
static HRESULT stream_stat(Stream *s, STATSTG_ *st, uint32_t flag)
{
    memset(st, 0, sizeof *st);
    st->type = 2; /* STGTY_STREAM */
    st->cbSize = s->size;
    return S_OK;
}
static HRESULT notimpl(void) { return E_NOTIMPL; }
#define NI ((void *)notimpl)
static const StreamVtbl stream_vtbl = {stream_qi, stream_addref, stream_release, stream_read, NI, NI, NI, NI, NI, NI, NI, NI, stream_stat, NI};

/* ---- IStorage ---- */
typedef struct Storage Storage;
typedef struct {
    HRESULT (*QueryInterface)(Storage *, const GUID *, void **);
    uint32_t (*AddRef)(Storage *);
    uint32_t (*Release)(Storage *);
    void *CreateStream;
    HRESULT (*OpenStream)(Storage *, const uint16_t *, void *, uint32_t, uint32_t, Stream **);
    void *CreateStorage, *OpenStorage, *CopyTo, *MoveElementTo;
    HRESULT (*Commit)(Storage *, uint32_t);
    void *Revert, *EnumElements, *DestroyElement, *RenameElement, *SetElementTimes, *SetClass, *SetStateBits, *Stat;
} StorageVtbl;
struct Storage { const StorageVtbl *vt; int refs; CFile *file; uint32_t entry; };

static HRESULT storage_qi(Storage *s, const GUID *iid, void **out)
{
    if (!out) return E_POINTER;
    if (!is_iid(iid, 0x00) && !is_iid(iid, 0x0B)) { *out = NULL; return E_NOINTERFACE; }
    s->refs++; *out = s; return S_OK;
}
static uint32_t storage_addref(Storage *s) { return (uint32_t)++s->refs; }
static uint32_t storage_release(Storage *s)
{
    int r = --s->refs;
    if (r == 0) { cfile_release(s->file); free(s); }
    return (uint32_t)r;
}
static HRESULT storage_open_stream(Storage *s, const uint16_t *name, void *r1, uint32_t mode, uint32_t r2, Stream **out)
{
    if (!out || !name) return E_POINTER;
    *out = NULL;
    const uint8_t *dir = s->file->dir + (size_t)s->entry * 128;
    const uint8_t *e = find_child(s->file, u32(dir + 76), name, 0);
    if (!e || e[66] != 2) return STG_E_FILENOTFOUND;
    Stream *st = calloc(1, sizeof(Stream));
    st->vt = &stream_vtbl; st->refs = 1;
    st->data = read_stream(s->file, e, &st->size);
    if (!st->data) { free(st); return STG_E_READFAULT; }
    *out = st;
    return S_OK;
}
/* Opened read-only: there is nothing to commit. */
static HRESULT storage_commit(Storage *s, uint32_t flags) { return S_OK; }
static const StorageVtbl storage_vtbl = {storage_qi, storage_addref, storage_release, NI, storage_open_stream, NI, NI, NI, NI,
                                         storage_commit, NI, NI, NI, NI, NI, NI, NI, NI};

HRESULT StgOpenStorageEx(const uint16_t *name, int32_t mode, int32_t fmt, uint32_t attrs, void *options, void *reserved,
                         const GUID *riid, void **out)
{
    if (!out || !name) return E_POINTER;
    *out = NULL;
    if (riid && !is_iid(riid, 0x0B) && !is_iid(riid, 0x00)) return E_NOINTERFACE;
    char path[4096];
    size_t n = 0;
    for (size_t i = 0; name[i] && n + 4 < sizeof path; i++) { /* UTF-16 to UTF-8 (BMP) */
        uint16_t c = name[i];
        if (c < 0x80) path[n++] = (char)c;
        else if (c < 0x800) { path[n++] = (char)(0xC0 | c >> 6); path[n++] = (char)(0x80 | (c & 0x3F)); }
        else { path[n++] = (char)(0xE0 | c >> 12); path[n++] = (char)(0x80 | (c >> 6 & 0x3F)); path[n++] = (char)(0x80 | (c & 0x3F)); }
    }
    path[n] = 0;
    HRESULT hr;
    CFile *f = cfile_open(path, &hr);
    if (!f) return hr;
    Storage *s = calloc(1, sizeof(Storage));
    s->vt = &storage_vtbl; s->refs = 1; s->file = f; s->entry = 0;
    *out = s;
    return S_OK;
}
