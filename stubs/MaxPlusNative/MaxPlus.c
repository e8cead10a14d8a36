/*
 * Stand-in for the host's native scripting library "MaxPlus" (the native side of 023's
 * MaxPlusPINVOKE), for running the bridge's (025) script generation and plug-in evaluation on
 * Linux without the host.
 * Only the entry points that generating a plug-in script (Wrapper.Compile without evaluation)
 * and evaluating a tool through its plug-in instance (Execute, UpdateMesh, UpdateShape, GetValue)
 * reach are exported: the two name checks ViperToMAXScript.ToMAXScriptIdentifier asks the host,
 * the file mutex Wrapper.Compile holds while it writes the script, the listener the bridge's trace
 * output goes to (printed to stdout), the time context, the animation's ticks per frame, and
 * plain in-memory host objects (meshes with their selections, vertex-data and map channels, bit
 * arrays, Bezier shapes with their splines and knots, points and matrices) that only store and
 * hand back what the code sets; nothing is computed from them (no normals, no caches, no display).
 * Names arrive as UTF-16 (LPWStr); the script language ignores case. The reserved words are the documented keywords of
 * the host's scripting language; the read-only globals are a few of its constants. The file mutex
 * is a name derived from the file's path, held by binding it as an abstract socket address, so
 * writers of one path wait for each other across threads and processes, and a dead process leaves
 * no lock and no file behind.
 * Not the host's code. Built into libMaxPlus.so, which .NET loads for [DllImport("MaxPlus")].
 */
#include <errno.h>
#include <stddef.h>
#include <stdint.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <sys/socket.h>
#include <sys/un.h>
#include <time.h>
#include <unistd.h>

static const char *const keywords[] = {
    "about", "and", "animate", "as", "at", "by", "case", "catch", "collect", "continue",
    "coordsys", "do", "else", "exit", "fn", "for", "from", "function", "global", "if", "in",
    "local", "macroscript", "mapped", "max", "not", "of", "off", "on", "or", "parameters",
    "persistent", "plugin", "rcmenu", "return", "rollout", "set", "struct", "then", "throw",
    "to", "tool", "try", "undo", "utility", "when", "where", "while", "with", NULL
};

static const char *const read_only_globals[] = {
    "true", "false", "undefined", "unsupplied", "ok", "pi", "e", NULL
};

/* Compares a UTF-16 name with an ASCII word, ignoring ASCII case. */
static int name_equals(const uint16_t *name, const char *word)
{
    for (; *name && *word; ++name, ++word)
    {
        uint16_t c = *name;
        if (c >= 'A' && c <= 'Z')
            c += 'a' - 'A';
        if (c != (uint16_t)(unsigned char)*word)
            return 0;
    }
    return *name == 0 && *word == 0;
}

static int in_list(const uint16_t *name, const char *const *list)
{
    if (name == NULL)
        return 0;
    for (; *list; ++list)
        if (name_equals(name, *list))
            return 1;
    return 0;
}

/* bool results are marshalled as 4-byte BOOL. */
int CSharp_Core_IsMAXScriptParserKeyword(const uint16_t *var_name)
{
    return in_list(var_name, keywords);
}

/* A global can be assigned unless it is empty, a reserved word or a read-only constant. */
int CSharp_Core_IsGlobalVariableNameSettable(const uint16_t *var_name)
{
    if (var_name == NULL || *var_name == 0)
        return 0;
    return !in_list(var_name, keywords) && !in_list(var_name, read_only_globals);
}

/* ---- FileMutexObject ---- */

#define INFINITE_TIME 0xFFFFFFFFu

typedef struct
{
    int fd;
    int acquired;
} FileMutex;

unsigned int CSharp_FileMutexObject_INFINITE_TIME_get(void)
{
    return INFINITE_TIME;
}

static FileMutex *file_mutex_new(const uint16_t *file_name, unsigned int time_out)
{
    FileMutex *m = calloc(1, sizeof *m);
    if (m == NULL)
        return NULL;

    /* The mutex's name is FNV-1a of the UTF-16 path, bound as an abstract socket address:
       only one socket holds a name at a time, and closing it (or the process ending) frees it. */
    uint64_t hash = 14695981039346656037ull;
    for (const uint16_t *c = file_name; c && *c; ++c)
    {
        hash = (hash ^ (*c & 0xFF)) * 1099511628211ull;
        hash = (hash ^ (*c >> 8)) * 1099511628211ull;
    }
    struct sockaddr_un addr;
    memset(&addr, 0, sizeof addr);
    addr.sun_family = AF_UNIX;
    int n = snprintf(addr.sun_path + 1, sizeof addr.sun_path - 1, "MaxPlusFileMutex-%016llx", (unsigned long long)hash);
    socklen_t len = (socklen_t)(offsetof(struct sockaddr_un, sun_path) + 1 + n);

    m->fd = socket(AF_UNIX, SOCK_STREAM | SOCK_CLOEXEC, 0);
    if (m->fd < 0)
        return m;

    /* Waits in 10 ms steps; INFINITE_TIME waits until the name is free. */
    for (unsigned int waited = 0;; waited += 10)
    {
        if (bind(m->fd, (struct sockaddr *)&addr, len) == 0)
        {
            m->acquired = 1;
            break;
        }
        if (errno != EADDRINUSE || (time_out != INFINITE_TIME && waited >= time_out))
            break;
        struct timespec step = { 0, 10 * 1000 * 1000 };
        nanosleep(&step, NULL);
    }
    return m;
}

/* The one-argument constructor waits without a time limit. */
void *CSharp_new_FileMutexObject__SWIG_1(const uint16_t *file_name)
{
    return file_mutex_new(file_name, INFINITE_TIME);
}

/* The mutex is the whole object, so its base (Wrapper) pointer is the same pointer. */
void *CSharp_FileMutexObject_SWIGUpcast(void *p)
{
    return p;
}

/* Deleting releases the mutex if it is still held. */
void CSharp_delete_FileMutexObject(FileMutex *m)
{
    if (m == NULL)
        return;
    if (m->fd >= 0)
        close(m->fd);
    free(m);
}

/* ---- Listener ---- */

/* Prints a UTF-16 text to stdout as UTF-8 (the host shows it in its script listener). */
static void print_utf16(const uint16_t *text)
{
    for (const uint16_t *c = text; c && *c; ++c)
    {
        unsigned int u = *c;
        if (u >= 0xD800 && u < 0xDC00 && c[1] >= 0xDC00 && c[1] < 0xE000)
        {
            u = 0x10000 + ((u - 0xD800) << 10) + (c[1] - 0xDC00);
            ++c;
        }
        if (u < 0x80)
            putchar((int)u);
        else if (u < 0x800)
            printf("%c%c", 0xC0 | (u >> 6), 0x80 | (u & 0x3F));
        else if (u < 0x10000)
            printf("%c%c%c", 0xE0 | (u >> 12), 0x80 | ((u >> 6) & 0x3F), 0x80 | (u & 0x3F));
        else
            printf("%c%c%c%c", 0xF0 | (u >> 18), 0x80 | ((u >> 12) & 0x3F), 0x80 | ((u >> 6) & 0x3F), 0x80 | (u & 0x3F));
    }
}

void CSharp_Core_WriteLine__SWIG_1(const uint16_t *text)
{
    print_utf16(text);
    putchar('\n');
    fflush(stdout);
}

/* ---- Time ---- */

/* The scene's time context, in ticks; nothing here moves it but the setter. */
static int time_context = 0;

int CSharp_Core_GetCurrentTimeContext(void)
{
    return time_context;
}

/* Returns the time context it replaces. */
int CSharp_Core_SetCurrentTimeContext(int t)
{
    int old = time_context;
    time_context = t;
    return old;
}

/* The animation timing of a new scene: 4800 ticks a second at 30 frames a second. */
int CSharp_Animation_GetTicksPerFrame(void)
{
    return 160;
}

/* ---- Upcasts ---- */

/* Every stand-in object is the whole object, so its base pointer is the same pointer. */
void *CSharp_Mesh_SWIGUpcast(void *p) { return p; }
void *CSharp_BaseInterfaceServer_SWIGUpcast(void *p) { return p; }
void *CSharp_InterfaceServer_SWIGUpcast(void *p) { return p; }
void *CSharp_BitArray_SWIGUpcast(void *p) { return p; }
void *CSharp_Point3_SWIGUpcast(void *p) { return p; }
void *CSharp_Matrix3_SWIGUpcast(void *p) { return p; }
void *CSharp_BezierShape_SWIGUpcast(void *p) { return p; }
void *CSharp_Spline3D_SWIGUpcast(void *p) { return p; }
void *CSharp_SplineKnot_SWIGUpcast(void *p) { return p; }

/* ---- Point3, Matrix3 ---- */

typedef struct
{
    float x, y, z;
} Point3;

/* Point i of an array of count points: element 0, 1 or 2 of it, 0 outside. */
static float point_element(const Point3 *points, int count, int i, int element)
{
    if (i < 0 || i >= count || element < 0 || element > 2)
        return 0.0f;
    return element == 0 ? points[i].x : element == 1 ? points[i].y : points[i].z;
}

/* Sets point i of an array of count points; an index outside is ignored. */
static void set_point(Point3 *points, int count, int i, float x, float y, float z)
{
    if (i < 0 || i >= count)
        return;
    points[i].x = x;
    points[i].y = y;
    points[i].z = z;
}

void *CSharp_new_Point3__SWIG_1(float x, float y, float z)
{
    Point3 *p = malloc(sizeof *p);
    if (p != NULL)
    {
        p->x = x;
        p->y = y;
        p->z = z;
    }
    return p;
}

void CSharp_delete_Point3(Point3 *p)
{
    free(p);
}

float CSharp_Point3_GetX(Point3 *p) { return p->x; }
float CSharp_Point3_GetY(Point3 *p) { return p->y; }
float CSharp_Point3_GetZ(Point3 *p) { return p->z; }

/* Four rows of three: the three axes, then the translation. */
typedef struct
{
    float m[4][3];
} Matrix3;

void *CSharp_new_Matrix3__SWIG_3(const Point3 *u, const Point3 *v, const Point3 *n, const Point3 *t)
{
    Matrix3 *m = malloc(sizeof *m);
    const Point3 *rows[4] = { u, v, n, t };
    if (m == NULL)
        return NULL;
    for (int i = 0; i < 4; ++i)
    {
        m->m[i][0] = rows[i]->x;
        m->m[i][1] = rows[i]->y;
        m->m[i][2] = rows[i]->z;
    }
    return m;
}

void CSharp_delete_Matrix3(Matrix3 *m)
{
    free(m);
}

float CSharp_Matrix3_GetValue(Matrix3 *m, int i, int j)
{
    return m->m[i][j];
}

/* ---- BitArray ---- */

/* One byte a bit; bits past the size read as clear. */
typedef struct
{
    int size;
    unsigned char *bits;
} BitArray;

static void bits_resize(BitArray *b, int n)
{
    unsigned char *bits = realloc(b->bits, n > 0 ? (size_t)n : 1);
    if (bits == NULL)
        return;
    if (n > b->size)
        memset(bits + b->size, 0, (size_t)(n - b->size));
    b->bits = bits;
    b->size = n;
}

static void bits_copy(BitArray *to, const BitArray *from)
{
    bits_resize(to, from->size);
    if (to->size == from->size && from->size > 0)
        memcpy(to->bits, from->bits, (size_t)from->size);
}

void *CSharp_new_BitArray__SWIG_0(void)
{
    return calloc(1, sizeof(BitArray));
}

void CSharp_delete_BitArray(BitArray *b)
{
    if (b == NULL)
        return;
    free(b->bits);
    free(b);
}

void CSharp_BitArray_SetSize__SWIG_1(BitArray *b, int n)
{
    bits_resize(b, n);
}

void CSharp_BitArray_Set__SWIG_1(BitArray *b, int i, int value)
{
    if (i >= 0 && i < b->size)
        b->bits[i] = value != 0;
}

void CSharp_BitArray_ClearAll(BitArray *b)
{
    if (b->size > 0)
        memset(b->bits, 0, (size_t)b->size);
}

int CSharp_BitArray___getitem__(BitArray *b, int i)
{
    return i >= 0 && i < b->size && b->bits[i];
}

/* ---- Mesh ---- */

#define MAP_CHANNELS 102 /* map channels -2 (alpha) to 99 */
#define VDATA_CHANNELS 101 /* vertex-data channels 0 to 100 */

/* A map channel's texture vertices and faces, one texture face a face of its mesh; it belongs
   to its mesh. */
typedef struct
{
    int enabled;
    int num_tverts;
    Point3 *tverts;
    int stored_faces;
    int (*faces)[3];
    const int *mesh_faces;
} MappingChannel;

typedef struct
{
    int num_verts;
    Point3 *verts;
    int num_faces;
    int (*faces)[3];
    int *mat_ids;
    int *smooth_groups;
    unsigned char (*edge_vis)[3];
    Point3 *face_normals;
    BitArray vert_sel, edge_sel, face_sel;
    unsigned int sel_level;
    float *vdata[VDATA_CHANNELS]; /* NULL: channel absent */
    MappingChannel maps[MAP_CHANNELS];
} Mesh;

/* Grows or shrinks an array of n items of the given size, clearing new items. */
static void *resize(void *p, int old_n, int n, size_t size)
{
    char *q = realloc(p, n > 0 ? (size_t)n * size : 1);
    if (q == NULL)
        return p;
    if (n > old_n)
        memset(q + (size_t)old_n * size, 0, (size_t)(n - old_n) * size);
    return q;
}

void *CSharp_Factory_CreateNewMesh(void)
{
    Mesh *m = calloc(1, sizeof *m);
    if (m == NULL)
        return NULL;
    for (int i = 0; i < MAP_CHANNELS; ++i)
        m->maps[i].mesh_faces = &m->num_faces;
    return m;
}

void CSharp_delete_Mesh(Mesh *m)
{
    if (m == NULL)
        return;
    free(m->verts);
    free(m->faces);
    free(m->mat_ids);
    free(m->smooth_groups);
    free(m->edge_vis);
    free(m->face_normals);
    free(m->vert_sel.bits);
    free(m->edge_sel.bits);
    free(m->face_sel.bits);
    for (int i = 0; i < VDATA_CHANNELS; ++i)
        free(m->vdata[i]);
    for (int i = 0; i < MAP_CHANNELS; ++i)
    {
        free(m->maps[i].tverts);
        free(m->maps[i].faces);
    }
    free(m);
}

int CSharp_Mesh_GetNumVertices(Mesh *m)
{
    return m->num_verts;
}

int CSharp_Mesh_GetNumFaces(Mesh *m)
{
    return m->num_faces;
}

/* Vertex-data channels keep one value a vertex. */
void CSharp_Mesh_SetNumVerts(Mesh *m, int n)
{
    m->verts = resize(m->verts, m->num_verts, n, sizeof *m->verts);
    for (int i = 0; i < VDATA_CHANNELS; ++i)
        if (m->vdata[i] != NULL)
            m->vdata[i] = resize(m->vdata[i], m->num_verts, n, sizeof(float));
    m->num_verts = n;
}

/* The per-face data follows the face count; new faces start with all edges visible. */
void CSharp_Mesh_SetNumFaces(Mesh *m, int n)
{
    m->faces = resize(m->faces, m->num_faces, n, sizeof *m->faces);
    m->mat_ids = resize(m->mat_ids, m->num_faces, n, sizeof *m->mat_ids);
    m->smooth_groups = resize(m->smooth_groups, m->num_faces, n, sizeof *m->smooth_groups);
    m->edge_vis = resize(m->edge_vis, m->num_faces, n, sizeof *m->edge_vis);
    m->face_normals = resize(m->face_normals, m->num_faces, n, sizeof *m->face_normals);
    for (int i = m->num_faces; i < n; ++i)
        memset(m->edge_vis[i], 1, 3);
    m->num_faces = n;
}

void CSharp_Mesh_SetVert__SWIG_1(Mesh *m, int i, float x, float y, float z)
{
    set_point(m->verts, m->num_verts, i, x, y, z);
}

float CSharp_Mesh_GetVertexFloat(Mesh *m, int i, int element)
{
    return point_element(m->verts, m->num_verts, i, element);
}

void CSharp_Mesh_SetFaceVertexIndexes(Mesh *m, int face, int a, int b, int c)
{
    if (face < 0 || face >= m->num_faces)
        return;
    m->faces[face][0] = a;
    m->faces[face][1] = b;
    m->faces[face][2] = c;
}

int CSharp_Mesh_GetFaceVertexIndex(Mesh *m, int face, int i)
{
    return face >= 0 && face < m->num_faces && i >= 0 && i < 3 ? m->faces[face][i] : 0;
}

/* Nothing is cached, so there is nothing to invalidate. */
void CSharp_Mesh_InvalidateGeomCache(Mesh *m)
{
    (void)m;
}

void CSharp_Mesh_InvalidateTopologyCache(Mesh *m)
{
    (void)m;
}

void CSharp_Mesh_SetFaceMatID(Mesh *m, int i, int id)
{
    if (i >= 0 && i < m->num_faces)
        m->mat_ids[i] = id;
}

int CSharp_Mesh_GetFaceMatID(Mesh *m, int i)
{
    return i >= 0 && i < m->num_faces ? m->mat_ids[i] : 0;
}

void CSharp_Mesh_SetFaceSmoothGroup(Mesh *m, int i, int sg)
{
    if (i >= 0 && i < m->num_faces)
        m->smooth_groups[i] = sg;
}

int CSharp_Mesh_GetFaceSmoothGroup(Mesh *m, int i)
{
    return i >= 0 && i < m->num_faces ? m->smooth_groups[i] : 0;
}

void CSharp_Mesh_SetFaceEdgeVis(Mesh *m, int i, int a, int b, int c)
{
    if (i < 0 || i >= m->num_faces)
        return;
    m->edge_vis[i][0] = a != 0;
    m->edge_vis[i][1] = b != 0;
    m->edge_vis[i][2] = c != 0;
}

int CSharp_Mesh_GetFaceEdgeVis(Mesh *m, int i, int edge)
{
    return i >= 0 && i < m->num_faces && edge >= 0 && edge < 3 && m->edge_vis[i][edge];
}

/* Face normals are stored, never computed: a face reads (0, 0, 0) until one is set. */
float CSharp_Mesh_GetFaceNormalFloat(Mesh *m, int i, int element)
{
    return point_element(m->face_normals, m->num_faces, i, element);
}

/* Selections are copied in and handed out as new bit arrays (the caller deletes them). */
void CSharp_Mesh_SetVertSel(Mesh *m, const BitArray *sel)
{
    bits_copy(&m->vert_sel, sel);
}

void CSharp_Mesh_SetEdgeSel(Mesh *m, const BitArray *sel)
{
    bits_copy(&m->edge_sel, sel);
}

void CSharp_Mesh_SetFaceSel(Mesh *m, const BitArray *sel)
{
    bits_copy(&m->face_sel, sel);
}

static BitArray *bits_new_copy(const BitArray *from)
{
    BitArray *b = calloc(1, sizeof *b);
    if (b != NULL)
        bits_copy(b, from);
    return b;
}

void *CSharp_Mesh_VertSel(Mesh *m)
{
    return bits_new_copy(&m->vert_sel);
}

void *CSharp_Mesh_GetEdgeSel(Mesh *m)
{
    return bits_new_copy(&m->edge_sel);
}

void *CSharp_Mesh_FaceSel(Mesh *m)
{
    return bits_new_copy(&m->face_sel);
}

void CSharp_Mesh_SetSelLevel(Mesh *m, unsigned int level)
{
    m->sel_level = level;
}

unsigned int CSharp_Mesh_GetSelLevel(Mesh *m)
{
    return m->sel_level;
}

/* A vertex-data channel exists from its first value on, until it is freed. */
void CSharp_Mesh_SetVChannel(Mesh *m, int chan, int v, float w)
{
    if (chan < 0 || chan >= VDATA_CHANNELS || v < 0 || v >= m->num_verts)
        return;
    if (m->vdata[chan] == NULL)
        m->vdata[chan] = calloc((size_t)m->num_verts, sizeof(float));
    if (m->vdata[chan] != NULL)
        m->vdata[chan][v] = w;
}

float CSharp_Mesh_GetVChannel(Mesh *m, int chan, int v)
{
    if (chan < 0 || chan >= VDATA_CHANNELS || m->vdata[chan] == NULL || v < 0 || v >= m->num_verts)
        return 0.0f;
    return m->vdata[chan][v];
}

int CSharp_Mesh_HasVChannel(Mesh *m, int chan)
{
    return chan >= 0 && chan < VDATA_CHANNELS && m->vdata[chan] != NULL;
}

void CSharp_Mesh_FreeVChannel(Mesh *m, int chan)
{
    if (chan < 0 || chan >= VDATA_CHANNELS)
        return;
    free(m->vdata[chan]);
    m->vdata[chan] = NULL;
}

/* ---- MappingChannel ---- */

/* Map channel c sits at maps[c + 2]; custom map k is channel k + 2. */
static MappingChannel *mesh_map(Mesh *m, int channel)
{
    return channel >= -2 && channel < MAP_CHANNELS - 2 ? &m->maps[channel + 2] : NULL;
}

void *CSharp_Mesh_GetAlphaMap(Mesh *m) { return mesh_map(m, -2); }
void *CSharp_Mesh_GetShadingMap(Mesh *m) { return mesh_map(m, -1); }
void *CSharp_Mesh_GetColorPerVertexMap(Mesh *m) { return mesh_map(m, 0); }
void *CSharp_Mesh_GetDefaultMap(Mesh *m) { return mesh_map(m, 1); }

void *CSharp_Mesh_GetCustomMap(Mesh *m, int k)
{
    return mesh_map(m, k + 2);
}

int CSharp_Mesh_GetNumCustomMaps(Mesh *m)
{
    (void)m;
    return MAP_CHANNELS - 4;
}

/* A map belongs to its mesh; deleting its wrapper frees nothing. */
void CSharp_delete_MappingChannel(MappingChannel *map)
{
    (void)map;
}

void CSharp_MappingChannel_SetEnabled__SWIG_0(MappingChannel *map, int enabled)
{
    map->enabled = enabled != 0;
}

int CSharp_MappingChannel_IsEnabled(MappingChannel *map)
{
    return map->enabled;
}

void CSharp_MappingChannel_SetNumTextureVertices(MappingChannel *map, int n)
{
    map->tverts = resize(map->tverts, map->num_tverts, n, sizeof *map->tverts);
    map->num_tverts = n;
}

int CSharp_MappingChannel_GetNumTextureVertices(MappingChannel *map)
{
    return map->num_tverts;
}

void CSharp_MappingChannel_SetTextureVertex__SWIG_1(MappingChannel *map, int n, float x, float y, float z)
{
    set_point(map->tverts, map->num_tverts, n, x, y, z);
}

float CSharp_MappingChannel_GetTextureVertexFloat(MappingChannel *map, int n, int element)
{
    return point_element(map->tverts, map->num_tverts, n, element);
}

/* Texture faces are stored as they are set; one not set reads (0, 0, 0). */
void CSharp_MappingChannel_SetTextureFace__SWIG_0(MappingChannel *map, int face, int a, int b, int c)
{
    if (face < 0 || face >= *map->mesh_faces)
        return;
    if (face >= map->stored_faces)
    {
        map->faces = resize(map->faces, map->stored_faces, *map->mesh_faces, sizeof *map->faces);
        map->stored_faces = *map->mesh_faces;
    }
    map->faces[face][0] = a;
    map->faces[face][1] = b;
    map->faces[face][2] = c;
}

int CSharp_MappingChannel_GetNumFaces(MappingChannel *map)
{
    return *map->mesh_faces;
}

int CSharp_MappingChannel_GetTextureFaceVertexIndex(MappingChannel *map, int face, int i)
{
    return face >= 0 && face < map->stored_faces && i >= 0 && i < 3 ? map->faces[face][i] : 0;
}

/* ---- BezierShape, Spline3D, SplineKnot ---- */

typedef struct
{
    int ktype, ltype;
    Point3 p, in_vec, out_vec;
    int mat_id;
} SplineKnot;

/* A spline's line type and material id of segment i are those of knot i. */
typedef struct
{
    int closed;
    int num_knots;
    SplineKnot *knots;
} Spline3D;

typedef struct
{
    int num_splines;
    Spline3D **splines;
} BezierShape;

static void shape_clear(BezierShape *s)
{
    for (int i = 0; i < s->num_splines; ++i)
    {
        free(s->splines[i]->knots);
        free(s->splines[i]);
    }
    free(s->splines);
    s->splines = NULL;
    s->num_splines = 0;
}

/* A wrapper made without a shape (as the generated scripts make one) starts a new, empty shape. */
void *CSharp_BezierShape__CreateWrapper(void *shape)
{
    return shape != NULL ? shape : calloc(1, sizeof(BezierShape));
}

void CSharp_delete_BezierShape(BezierShape *s)
{
    if (s == NULL)
        return;
    shape_clear(s);
    free(s);
}

void CSharp_BezierShape_NewShape(BezierShape *s)
{
    shape_clear(s);
}

/* The new spline is empty and open; it belongs to its shape. */
void *CSharp_BezierShape_NewSpline__SWIG_2(BezierShape *s)
{
    Spline3D *spline = calloc(1, sizeof *spline);
    Spline3D **splines = realloc(s->splines, (size_t)(s->num_splines + 1) * sizeof *splines);
    if (spline == NULL || splines == NULL)
    {
        free(spline);
        return NULL;
    }
    s->splines = splines;
    s->splines[s->num_splines++] = spline;
    return spline;
}

int CSharp_BezierShape_GetNumSplines(BezierShape *s)
{
    return s->num_splines;
}

void *CSharp_BezierShape_GetSpline(BezierShape *s, int i)
{
    return i >= 0 && i < s->num_splines ? s->splines[i] : NULL;
}

/* Selections and caches are not kept. */
void CSharp_BezierShape_UpdateSels__SWIG_1(BezierShape *s)
{
    (void)s;
}

void CSharp_BezierShape_InvalidateGeomCache(BezierShape *s)
{
    (void)s;
}

/* A spline belongs to its shape; deleting its wrapper frees nothing. */
void CSharp_delete_Spline3D(Spline3D *spline)
{
    (void)spline;
}

/* Appends a copy of the knot. */
int CSharp_Spline3D_AddKnot__SWIG_1(Spline3D *spline, const SplineKnot *k)
{
    SplineKnot *knots = realloc(spline->knots, (size_t)(spline->num_knots + 1) * sizeof *knots);
    if (knots == NULL)
        return 0;
    spline->knots = knots;
    spline->knots[spline->num_knots++] = *k;
    return 1;
}

int CSharp_Spline3D_KnotCount(Spline3D *spline)
{
    return spline->num_knots;
}

int CSharp_Spline3D_SetClosed__SWIG_1(Spline3D *spline)
{
    spline->closed = 1;
    return 1;
}

int CSharp_Spline3D_Closed(Spline3D *spline)
{
    return spline->closed;
}

static SplineKnot *spline_knot(Spline3D *spline, int i)
{
    return i >= 0 && i < spline->num_knots ? &spline->knots[i] : NULL;
}

int CSharp_Spline3D_SetKnotType(Spline3D *spline, int i, int type)
{
    SplineKnot *k = spline_knot(spline, i);
    if (k != NULL)
        k->ktype = type;
    return k != NULL;
}

int CSharp_Spline3D_GetKnotType(Spline3D *spline, int i)
{
    SplineKnot *k = spline_knot(spline, i);
    return k != NULL ? k->ktype : 0;
}

int CSharp_Spline3D_SetLineType(Spline3D *spline, int i, int type)
{
    SplineKnot *k = spline_knot(spline, i);
    if (k != NULL)
        k->ltype = type;
    return k != NULL;
}

int CSharp_Spline3D_GetLineType(Spline3D *spline, int i)
{
    SplineKnot *k = spline_knot(spline, i);
    return k != NULL ? k->ltype : 0;
}

void CSharp_Spline3D_SetMatID(Spline3D *spline, int i, unsigned short id)
{
    SplineKnot *k = spline_knot(spline, i);
    if (k != NULL)
        k->mat_id = id;
}

void CSharp_Spline3D_SetInVec(Spline3D *spline, int i, const Point3 *p)
{
    SplineKnot *k = spline_knot(spline, i);
    if (k != NULL)
        k->in_vec = *p;
}

void CSharp_Spline3D_SetOutVec(Spline3D *spline, int i, const Point3 *p)
{
    SplineKnot *k = spline_knot(spline, i);
    if (k != NULL)
        k->out_vec = *p;
}

void *CSharp_Spline3D_GetKnotPoint(Spline3D *spline, int i)
{
    SplineKnot *k = spline_knot(spline, i);
    return k != NULL ? CSharp_new_Point3__SWIG_1(k->p.x, k->p.y, k->p.z) : CSharp_new_Point3__SWIG_1(0.0f, 0.0f, 0.0f);
}

void *CSharp_new_SplineKnot__SWIG_10(int ktype, int ltype, const Point3 *p, const Point3 *in_vec, const Point3 *out_vec)
{
    SplineKnot *k = calloc(1, sizeof *k);
    if (k == NULL)
        return NULL;
    k->ktype = ktype;
    k->ltype = ltype;
    k->p = *p;
    k->in_vec = *in_vec;
    k->out_vec = *out_vec;
    return k;
}

void CSharp_delete_SplineKnot(SplineKnot *k)
{
    free(k);
}

void CSharp_SplineKnot_SetMatID(SplineKnot *k, unsigned short id)
{
    k->mat_id = id;
}
